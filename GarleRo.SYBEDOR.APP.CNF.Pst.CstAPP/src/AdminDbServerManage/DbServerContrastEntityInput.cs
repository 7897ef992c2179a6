/*
 * Collects two server addresses and an administrator login for each, then runs a data contrast
 * between the two servers. The first server is prefilled from the current login. On OK the
 * addresses are normalized by myServerUri and passed with the logins to
 * DbServerContrastEntityRunning. Only when that dialog ends with OK is its ResultText shown in
 * DbServerContrastEntityResult and this form closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    /// <summary>
    /// 服务器数据对比：输入两个服务器及其管理员登录，运行对比并显示结果
    /// </summary>
    public class DbServerContrastEntityInput : Form
    {
        private IModuleLaunch ModuleLaunch;

        public DbServerContrastEntityInput(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
            InitializeComponent();
            this.Icon = ModuleLaunch.AppMain.ProductICO;
            zmFirstServerUri.Text = ModuleLaunch.AppMain.UserCredentials.ServerURI;
            zmFirstUserName.Text = ModuleLaunch.AppMain.UserCredentials.UserName;
        }

        /// <summary>
        /// 与登录窗体相同：补上 http:// 与结尾的 /
        /// </summary>
        private static string myServerUri(string text)
        {
            string uri = text.Trim();
            if (uri.ToUpper().IndexOf("HTTP://") != 0)
            {
                uri = "http://" + uri;
            }
            // Adds a slash only when the last character is not already one.
            if (uri.LastIndexOf("/") != uri.Length - 1)
            {
                uri = uri + "/";
            }
            return uri;
        }

        private void zmOk_Click(object sender, EventArgs e)
        {
            // Only the addresses and user names are required, and they are checked after trimming.
            // Passwords are passed untrimmed and may be empty.
            if (zmFirstServerUri.Text.Trim() == "" || zmSecondServerUri.Text.Trim() == "" || zmFirstUserName.Text.Trim() == "" || zmSecondUserName.Text.Trim() == "")
            {
                MessageBox.Show(this, "服务器地址与管理员用户名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DbServerContrastEntityRunning running = new DbServerContrastEntityRunning(ModuleLaunch,
                myServerUri(zmFirstServerUri.Text), zmFirstUserName.Text.Trim(), zmFirstPassword.Text,
                myServerUri(zmSecondServerUri.Text), zmSecondUserName.Text.Trim(), zmSecondPassword.Text);
            // A cancelled run leaves this form open so the inputs can be corrected and tried
            // again.
            if (running.ShowDialog(this) == DialogResult.OK)
            {
                new DbServerContrastEntityResult(ModuleLaunch, running.ResultText).ShowDialog(this);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows 窗体设计器生成的代码

        private TextBox zmFirstServerUri;
        private TextBox zmFirstUserName;
        private TextBox zmFirstPassword;
        private TextBox zmSecondServerUri;
        private TextBox zmSecondUserName;
        private TextBox zmSecondPassword;
        private Button zmOk;
        private Button zmEsc;

        /// <summary>
        /// Adds a caption label and a text box at the given top position. The label sits 3 pixels
        /// lower so it lines up with the text in the box.
        /// </summary>
        private TextBox myAddField(string caption, int top, bool isPassword)
        {
            Label label = new Label();
            label.Location = new Point(12, top + 3);
            label.Size = new Size(130, 20);
            label.Text = caption;
            TextBox box = new TextBox();
            box.Location = new Point(145, top);
            box.Size = new Size(280, 21);
            box.UseSystemPasswordChar = isPassword;
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// AcceptButton and CancelButton let Enter start the contrast and Escape cancel it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.zmFirstServerUri = myAddField("服务器（一）地址：", 12, false);
            this.zmFirstUserName = myAddField("服务器（一）管理员：", 40, false);
            this.zmFirstPassword = myAddField("服务器（一）密码：", 68, true);
            this.zmSecondServerUri = myAddField("服务器（二）地址：", 108, false);
            this.zmSecondUserName = myAddField("服务器（二）管理员：", 136, false);
            this.zmSecondPassword = myAddField("服务器（二）密码：", 164, true);
            this.zmOk = new Button();
            this.zmOk.Location = new Point(269, 205);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new Size(75, 25);
            this.zmOk.Text = "开始对比";
            this.zmOk.Click += new EventHandler(this.zmOk_Click);
            this.zmEsc = new Button();
            this.zmEsc.Location = new Point(350, 205);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new Size(75, 25);
            this.zmEsc.Text = "取消";
            this.zmEsc.Click += new EventHandler(this.zmEsc_Click);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.zmEsc);
            this.AcceptButton = this.zmOk;
            this.CancelButton = this.zmEsc;
            this.ClientSize = new Size(437, 240);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DbServerContrastEntityInput";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "服务器数据对比";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
