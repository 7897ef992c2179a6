/*
 * Draws a wait message and a progress bar straight onto another window's device context, and
 * redraws it every second from a timer so the drawing stays visible while that window repaints
 * itself. Start gets the DC and sizes the work band, Value sets how much of the bar is filled, and
 * Close stops the timer and paints the band back in the control colour. All state is static, so
 * only one drawing can run at a time.
 */
namespace GarleRo.SYBEDOR.CNF.CST.SetupCustom
{
  using System;
  using System.Drawing;
  using System.Timers;
  using System.Drawing.Drawing2D;
  using System.Runtime.InteropServices;

  /// <summary>
  /// 类名:ParentWinFormDrawImg
  /// 功  能:父Form窗体上画图用
  /// </summary>
  public class ParentWinFormDrawImg
  {
    //重画定时器
    private static Timer myTimer = null;
    //刷新父窗口背景图形的范围
    private static Rectangle myWorkRectangle;
    //设备句柄
    private static IntPtr myDCHandle = IntPtr.Zero;
    //比例
    private static float myValue = 0F;

    /// <summary>
    /// Api将获取父窗体模板句柄
    /// </summary>
    [DllImport("User32.dll", EntryPoint = "GetDC")]
    private static extern IntPtr GetDC(IntPtr hWnd);

    /// <summary>
    /// 属性:值
    /// 说明:进度条图形长度百分比
    /// </summary>
    public static float Value
    {
      get { return myValue; }
      set { myValue = value; }
    }

    /// <summary>
    /// 启动并且打开定时器
    /// </summary>
    public static void Start(IntPtr formHandle,Rectangle parentFormRect)
    {
      myDCHandle = GetDC(formHandle);

      // Only the height and width of the passed rectangle are used: the band is 100 pixels tall,
      // starts 20 pixels above the middle and spans the full width, so a 400×300 rectangle gives
      // (0, 130, 400, 100).
      myWorkRectangle = new Rectangle(0,
                                      parentFormRect.Height / 2 - 20,
                                      parentFormRect.Width, 100);
      
      // Stops any timer left from an earlier Start, so two timers never redraw at once.
      Close();

      //制作背景图像
      DrawingImag(myDCHandle);

      myTimer = new Timer();
      myTimer.Elapsed += new ElapsedEventHandler(myTimer_Elapsed);
      // System.Timers raises Elapsed on a thread-pool thread every 1000 ms, so the redraws happen
      // off the UI thread.
      myTimer.Interval = 1000;
      myTimer.Enabled = true;
    }

    /// <summary>
    /// 图像关闭
    /// </summary>
    public static void Close()
    {
      if (myTimer != null)
      {
        myTimer.Enabled = false;
        myTimer = null;
        GC.KeepAlive(myTimer);
        myRefurbishWorkRectangle(myDCHandle);
      }
    }

    /// <summary>
    /// 时间响应处理
    /// </summary>
    private static void myTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      DrawingImag(myDCHandle);
    }

    /// <summary>
    /// 刷新显示区，删除图形
    /// </summary>
    private static void myRefurbishWorkRectangle(IntPtr dcHandle)
    {
      //更新背景图像
      Graphics g = Graphics.FromHdc(dcHandle);

      g.FillRectangle(SystemBrushes.Control,myWorkRectangle);
      g.Dispose();
    }

    /// <summary>
    /// 制作图形
    /// </summary>
    private static void DrawingImag(IntPtr dcHandle)
    {
      myRefurbishWorkRectangle(dcHandle);

      Graphics g = Graphics.FromHdc(dcHandle);

      //文字提示
      string zText = "正在进行设置，请等待...";
      int zLocaltionX = 24;

      Point p = new Point(myWorkRectangle.Left + zLocaltionX,
                          myWorkRectangle.Top + 5);

      g.DrawString(zText, SystemFonts.MessageBoxFont, 
                      SystemBrushes.ControlText, p);

      SizeF s = g.MeasureString(zText, SystemFonts.MessageBoxFont);

      //运行图像填充色
      Rectangle pr = new Rectangle(p.X, 
                                  p.Y + Convert.ToInt32(s.Height) + 5,
                                  myWorkRectangle.Width - zLocaltionX * 2 - 8,
                                  20);

      // The bar leaves 24 pixels on each side plus 8 more, so a 400-wide band gives a 344-wide
      // outline, and at Value 0.4 the fill is Convert.ToInt32(137.6) = 138.
      pr.Width = Convert.ToInt32(pr.Width * Value);

      g.FillRectangle(SystemBrushes.ActiveCaption, pr);

      //运行图像颜色区域
      Rectangle r = new Rectangle(p.X,
                                  p.Y + Convert.ToInt32(s.Height) + 5,
                                  myWorkRectangle.Width - zLocaltionX * 2 - 8,
                                  20);      

      using (Pen pen = new Pen(Color.Black, 1F)) g.DrawRectangle(pen, r);
      g.Dispose();

    }
  }
}
