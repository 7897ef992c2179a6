/*
 * Entry point of the program: it turns on visual styles, builds the main AppMain form, runs it as
 * the message loop, and shows any startup exception in a message box.
 */
using System;
using System.Windows.Forms;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    /// <summary>
    /// 主程序的入口点。
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                AppMain appMain = new AppMain();                //登录未成功时，窗体已关闭
                // If the constructor already disposed the form, the message loop is skipped and
                // Main simply returns.
                if (!appMain.IsDisposed) Application.Run(appMain);
            }
            catch (Exception exception)
            {
                MessageBox.Show("错误：" + exception.Message);
            }
        }
    }
}
