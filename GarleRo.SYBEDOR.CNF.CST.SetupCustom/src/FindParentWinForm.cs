/*
 * Supplies one IWin32Window whose handle is looked up by window title each time it is read, so
 * FormTitle must be set before Handle is used.
 */
namespace GarleRo.SYBEDOR.CNF.CST.SetupCustom
{
  using System;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  /// <summary>
  /// 搜寻主Windows标题类名
  /// </summary>
  public class FindParentWinForm : IWin32Window
  {
    [DllImport("user32.dll", EntryPoint = "FindWindow")]
    private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
    
    //定义实例
    private static FindParentWinForm myWinForm = new FindParentWinForm();
    //窗口标题
    private static string myFormTitle;

    /// <summary>
    /// 构造函数
    /// </summary>
    private FindParentWinForm() { }

    /// <summary>
    /// 公开的实例
    /// </summary>
    public static IWin32Window Instance { get { return myWinForm; } }
    
    IntPtr IWin32Window.Handle
    {
      // A null class name matches any window class, and FindWindow returns IntPtr.Zero when no
      // top-level window has this exact title.
      get { return FindWindow(null, myFormTitle); }
    }

    /// <summary>
    /// Form窗口标题
    /// </summary>
    public static string FormTitle
    {
      get { return myFormTitle; }
      set { myFormTitle = value; }
    }
  }
}
