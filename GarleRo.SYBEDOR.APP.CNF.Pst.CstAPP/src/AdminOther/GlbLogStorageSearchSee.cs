/*
 * Shows one work log record read-only. The constructor keeps the record, Form_Load copies its
 * module, user, branch, time and explanation into text boxes, and the close button ends the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
    /// <summary>
    /// 日志查看：只读显示一条工作日志
    /// </summary>
    public class GlbLogStorageSearchSee : Form
    {
        private IModuleLaunch ModuleLaunch;
        /// <summary>
        /// The record being displayed; this form only reads it and never changes it.
        /// </summary>
        private AppGlbLogStorageRobj _FormRobj;

        public GlbLogStorageSearchSee(IModuleLaunch moduleLaunch, AppGlbLogStorageRobj robj)
        {
            this.ModuleLaunch = moduleLaunch;
            this._FormRobj = robj;
            InitializeComponent();
            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            zmModuleName.Text = _FormRobj.ModuleName;
            zmUserName.Text = _FormRobj.UserName;
            zmBranchStoreText.Text = _FormRobj.BranchStoreText;
            // A missing time shows an empty box. Otherwise the time is shown as a 24-hour date and
            // time with seconds.
            zmIssueDateTime.Text = _FormRobj.IssueDateTime.HasValue ? _FormRobj.IssueDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss") : "";
            zmLogExplain.Text = _FormRobj.LogExplain;
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private TextBox zmModuleName;
        private TextBox zmUserName;
        private TextBox zmBranchStoreText;
        private TextBox zmIssueDateTime;
        private TextBox zmLogExplain;
        private Button zmEsc;

        /// <summary>
        /// Every field created here is read-only and stretches with the form's width.
        /// </summary>
        private TextBox myAddField(string caption, int top)
        {
            Label label = new Label();
            label.Location = new Point(12, top + 3);
            label.Size = new Size(70, 20);
            label.Text = caption;
            TextBox box = new TextBox();
            box.Location = new Point(85, top);
            box.Size = new Size(380, 21);
            box.ReadOnly = true;
            box.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// After creation, the explanation box is made multiline and taller and anchored on all
        /// sides, so it takes the extra height when the form is resized. Escape closes the form
        /// through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.zmModuleName = myAddField("系统模块：", 12);
            this.zmUserName = myAddField("职员：", 40);
            this.zmBranchStoreText = myAddField("分部：", 68);
            this.zmIssueDateTime = myAddField("时间：", 96);
            this.zmLogExplain = myAddField("日志说明：", 124);
            this.zmLogExplain.Multiline = true;
            this.zmLogExplain.ScrollBars = ScrollBars.Vertical;
            this.zmLogExplain.Size = new Size(380, 150);
            this.zmLogExplain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zmEsc = new Button();
            this.zmEsc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmEsc.Location = new Point(390, 288);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new Size(75, 25);
            this.zmEsc.Text = "关闭";
            this.zmEsc.Click += new EventHandler(this.zmEsc_Click);
            this.Controls.Add(this.zmEsc);
            this.CancelButton = this.zmEsc;
            this.ClientSize = new Size(477, 323);
            this.MinimizeBox = false;
            this.Name = "GlbLogStorageSearchSee";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "日志查看";
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
