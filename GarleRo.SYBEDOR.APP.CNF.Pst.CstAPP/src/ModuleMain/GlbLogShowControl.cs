/*
 * Shows a read-only, scrollable multiline explanation above a borderless one-line caption at the
 * bottom. ExplainText and BottomText read and write those two text boxes directly, and the load
 * handler does nothing.
 */
using System;
using System.Windows.Forms;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    /// <summary>
    /// 全局日志 展览控件
    /// </summary>
    public partial class GlbLogShowControl : UserControl
    {
        public GlbLogShowControl()
        {
            this.InitializeComponent();
        }




        /// <summary>
        /// 获取或者设置 提示
        /// </summary>
        public string ExplainText
        {
            get { return this.zmExplain.Text; }
            set { this.zmExplain.Text = value; }
        }
        /// <summary>
        /// 获取或者设置 右下角的提示
        /// </summary>
        public string BottomText
        {
            get { return this.zmBottom.Text; }
            set { this.zmBottom.Text = value; }
        }



        private void UserControl_Load(object sender, EventArgs e)
        {

        }
    }
}
