/*
 * Returns a window's screen rectangle, first restoring the window if it is minimised so that the
 * size is that of the normal window.
 */
namespace GarleRo.SYBEDOR.CNF.CST.SetupCustom
{
  using System;
  using System.Drawing;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  /// <summary>
  /// Form窗体类
  /// </summary>
  public class WinFormRectangle
  {
    /// <summary>
    /// The explicit offsets lay out four ints in the order of the Win32 RECT that GetWindowRect
    /// fills.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    private struct Rect
    {
      [FieldOffset(0)]
      public int left;
      [FieldOffset(4)]
      public int top;
      [FieldOffset(8)]
      public int right;
      [FieldOffset(12)]
      public int bottom;
    }

    [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
    private static extern IntPtr GetWindowRect(IntPtr hwnd, ref Rect lpRect);

    [DllImport("user32.dll", EntryPoint = "IsIconic")]
    private static extern int IsIconic(IntPtr hwnd);

    [DllImport("user32.dll", EntryPoint = "OpenIcon")]
    private static extern int OpenIcon(IntPtr hwnd);

    /// <summary>
    /// 获取句柄的范围
    /// </summary>
    /// <param name="formHandle">窗体句柄</param>
    public static Rectangle GetFormRect(IntPtr formHandle)
    {
      DateTime overTime = DateTime.Now;
      int attempt;
      // The loop calls OpenIcon on each pass and ends once IsIconic stops returning 1 or ten
      // seconds have passed.
      for (attempt = 0; attempt > -1; attempt++)
      {
        if (DateTime.Now.Subtract(overTime).TotalSeconds > 10)
        {
          break;
        }
        int ret = IsIconic(formHandle);
        if (ret != 1) break;
        OpenIcon(formHandle);
      }
      Rect formRect = new Rect();
      GetWindowRect(formHandle,ref formRect);
      
      // RECT holds edges while Rectangle needs a size, so left 100 and right 500 give a width of
      // 400.
      return new Rectangle(formRect.left,formRect.top,
                formRect.right - formRect.left,
                formRect.bottom - formRect.top);
    }
  }
}
