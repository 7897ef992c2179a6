using System;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
    /// <summary>
    /// 注册激活 向导：显示服务器的版权提示与本机识别码，把激活码交给服务器
    /// </summary>
    public class LicActivationGuide : Form
    {
        private IModuleLaunch ModuleLaunch;

        public LicActivationGuide(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
            InitializeComponent();
            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }

        private AppUserAndAdmin myWebService()
        {
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin();
            appUserAndAdmin.Url = ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
            // The login credentials are copied into the web proxy's own credentials type before
            // the client is used.
            appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            return appUserAndAdmin;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            try
            {
                AppUserAndAdmin appUserAndAdmin = myWebService();
                zmCopyrightWarning.Text = appUserAndAdmin.CopyrightWarning();
                // If reading the notice throws, this line is never reached, so the identifier box
                // stays empty and the error appears in the notice box instead.
                zmMachineID.Text = appUserAndAdmin.MachineID_Now();
            }
            catch (Exception exp)
            {
                zmCopyrightWarning.Text = "错误：" + exp.Message;
            }
        }

        //激活
        private void zmOk_Click(object sender, EventArgs e)
        {
            // A key that is blank after trimming is rejected before the server is contacted, and
            // the trimmed key is what gets sent.
            if (zmLicenseKey.Text.Trim() == "")
            {
                MessageBox.Show(this, "请输入激活码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                Retinfo ret = myWebService().LicenseKey(zmLicenseKey.Text.Trim());
                if (ret.IsRight)
                {
                    MessageBox.Show(this, "注册激活成功！重新登录后生效。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    // A refusal with no text falls back to a fixed unknown-error message. The form
                    // stays open for another try.
                    MessageBox.Show(this, "出错：" + (ret.Message == "" ? "未知错误！" : ret.Message), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception exp)
            {
                // Connection and service exceptions are reported separately from a key the server
                // refused.
                MessageBox.Show(this, "错误：" + exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //关闭
        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码

        private TextBox zmCopyrightWarning;
        private TextBox zmMachineID;
        private TextBox zmLicenseKey;
        private Label label1;
        private Label label2;
        private Button zmOk;
        private Button zmEsc;

        /// <summary>
        /// The notice box is anchored on all sides while the rows below anchor to the bottom, so
        /// resizing gives any extra space to the notice.
        /// </summary>
        private void InitializeComponent()
        {
            this.zmCopyrightWarning = new TextBox();
            this.zmMachineID = new TextBox();
            this.zmLicenseKey = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.zmOk = new Button();
            this.zmEsc = new Button();
            this.SuspendLayout();
            this.zmCopyrightWarning.Location = new Point(12, 12);
            this.zmCopyrightWarning.Multiline = true;
            this.zmCopyrightWarning.ReadOnly = true;
            this.zmCopyrightWarning.Name = "zmCopyrightWarning";
            this.zmCopyrightWarning.Size = new Size(460, 150);
            this.zmCopyrightWarning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            this.label1.Location = new Point(12, 178);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "本机识别码：";
            this.label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zmMachineID.Location = new Point(95, 175);
            this.zmMachineID.ReadOnly = true;
            this.zmMachineID.Name = "zmMachineID";
            this.zmMachineID.Size = new Size(377, 21);
            this.zmMachineID.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label2.Location = new Point(12, 208);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "激活码：";
            this.label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zmLicenseKey.Location = new Point(95, 205);
            this.zmLicenseKey.Name = "zmLicenseKey";
            this.zmLicenseKey.Size = new Size(377, 21);
            this.zmLicenseKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zmOk.Location = new Point(296, 250);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new Size(85, 25);
            this.zmOk.Text = "注册激活";
            this.zmOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmOk.Click += new EventHandler(this.zmOk_Click);
            this.zmEsc.Location = new Point(387, 250);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new Size(85, 25);
            this.zmEsc.Text = "关闭";
            this.zmEsc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmEsc.Click += new EventHandler(this.zmEsc_Click);
            this.ClientSize = new Size(484, 287);
            this.Controls.AddRange(new Control[] { this.zmCopyrightWarning, this.label1, this.zmMachineID, this.label2, this.zmLicenseKey, this.zmOk, this.zmEsc });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicActivationGuide";
            this.ShowInTaskbar = false;
            this.Text = "注册激活 向导";
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
