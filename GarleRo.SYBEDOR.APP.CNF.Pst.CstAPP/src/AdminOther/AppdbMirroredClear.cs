/*
 * Asks the user to confirm, then asks the web service to clear the server's in-memory data mirror
 * cache, using the service URL and a copy of the current user's credentials from ModuleLaunch.
 * Success closes the dialog with OK, while a failure shows the exception text and leaves the
 * dialog open.
 */
using System;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.ALL.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
    public partial class AppdbMirroredClear : Form
    {
        IModuleLaunch ModuleLaunch;
        public AppdbMirroredClear(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Replaces the designer placeholder text with the full confirmation prompt.
            zmMessage.Text = "“数据内存镜像缓存”有助于提高访问速度。" + "\r\n\r\n你确定要清理么？";
        }

        private void zmOk_Click(object sender, EventArgs e)
        {
            string exceptionMessage = "";
            WebAppUserAndAdmin.AppUserAndAdmin appUserAndAdmin = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin();
            appUserAndAdmin.Url = ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
            appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            try
            {
                appUserAndAdmin.AppdbMirroredClear();
            }
            catch (Exception exceptionCatch)
            {
                // Any exception from the call counts as failure; only its message is kept for the
                // error box.
                exceptionMessage += exceptionCatch.Message;
            }

            // An empty message means the call returned without throwing.
            if (string.IsNullOrEmpty(exceptionMessage))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "出错：" + exceptionMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
