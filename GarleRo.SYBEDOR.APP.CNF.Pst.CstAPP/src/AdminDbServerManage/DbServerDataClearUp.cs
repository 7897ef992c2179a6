/*
 * Shows the server's architecture mode, server class and host setting sign, and lets an admin
 * start a server-side data cleanup only when the mode and class allow it. On load, Form_Load calls
 * myRenewalDataAndUI, which builds a web service proxy from ModuleLaunch (URL plus a copy of the
 * user credentials), reads the setting sign, fills the read-only boxes and picks the message and
 * button state. The button handler asks for confirmation, calls DbServerDataClearUp on a fresh
 * proxy, and closes with DialogResult.OK only when the returned Retinfo reports success. The
 * remaining members meet the IChildForm contract with fixed values.
 */
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    public partial class DbServerDataClearUp : System.Windows.Forms.Form, GarleRo.SYBEDOR.ALL.PST.ABase.IChildForm
    {
        /// <summary>
        /// ModuleLaunch must be assigned before the icon line, because the icon is read from
        /// ModuleLaunch.AppMain.ProductICO.
        /// </summary>
        public DbServerDataClearUp(GarleRo.SYBEDOR.ALL.PST.ABase.IModuleLaunch moduleLaunch)
        {
            ModuleLaunch = moduleLaunch;

            InitializeComponent();
            this.Icon = this.ModuleLaunch.AppMain.ProductICO;
        }

        public string ZGuid
        {
            get
            {
                return "18253EF8FA414440B6E89250869C7104";
            }
        }

        public string ShowText
        {
            get
            {
                return "服务器数据整理";
            }
        }

        public GarleRo.SYBEDOR.ALL.PST.ABase.IModuleLaunch ModuleLaunch
        {
            get;
            private set;
        }
        public System.Windows.Forms.Form AsShowUI
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Loading and unloading are never refused: both checks return true unconditionally.
        /// </summary>
        public bool IsLoad()
        {
            return true;
        }

        public bool IsUnload()
        {
            return true;
        }

        public string ShowSign { get; set; }

        public void AllClose() { }

        public object PlusData
        {
            get
            {
                return null;
            }
        }



        /// <summary>
        /// Activate and DoEvents let the form show and paint before myRenewalDataAndUI makes its
        /// synchronous web service call on the UI thread.
        /// </summary>
        private void Form_Load(object sender, System.EventArgs e)
        {
            this.Activate();
            Application.DoEvents();

            myRenewalDataAndUI();
        }

        private void myRenewalDataAndUI()
        {
            // The button starts disabled, so it stays off if anything below throws; only the SQL
            // Server or remote service mode with the WareHouse class turns it on.
            this.zmClearUpData.Enabled = false;
            GarleRo.SYBEDOR.APP.Dal.AppGlbEnumKeyValueOp sysAppGEKVOp = new AppGlbEnumKeyValueOp();

            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin webAppUserAndAdmin;
            webAppUserAndAdmin = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin();
            webAppUserAndAdmin.Url = this.ModuleLaunch.WebServiceURL(webAppUserAndAdmin.GetType());
            // The application's credentials are copied into the proxy's own UserCredentials type,
            // which the call needs to carry them.
            webAppUserAndAdmin.UserCredentialsValue = new CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
            String appDbServerHostSettingSign = webAppUserAndAdmin.DbServerHostSettingSign();

            // Enum values are cast to int to look up their display text in the global key-value
            // table.
            this.zmDbServerModeText.Text = sysAppGEKVOp.GetShowText((int)this.ModuleLaunch.AppMain.DbServerMode);
            this.zmDbServerClassText.Text = sysAppGEKVOp.GetShowText((int)this.ModuleLaunch.AppMain.DbServerClass);
            this.zmDbServerSettingSign.Text = appDbServerHostSettingSign;
            // The two SQLite modes never need cleanup. SQL Server and the remote service allow it
            // only when the class is WareHouse. Any other mode is refused. The same values are
            // passed to GetShowText so the message names them.
            if ((int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.LocalhostSQLite || (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLite)
            {
                this.zmMsg.Text = "服务器构架模式为：" + System.Environment.NewLine + System.Environment.NewLine + "“" + sysAppGEKVOp.GetShowText((int)DbServerMode.LocalhostSQLite) + "”或“" + sysAppGEKVOp.GetShowText((int)DbServerMode.RemoteSQLite) + "”" + System.Environment.NewLine + System.Environment.NewLine + "不需要“服务器数据整理！”";
                this.zmClearUpData.Enabled = false;
            }
            else if ((int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLServer || (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteService)
            {
                if ((int)this.ModuleLaunch.AppMain.DbServerClass == (int)DbServerClass.WareHouse)
                {
                    this.zmMsg.Text = "服务器数据的新建标记、修改标记、删除日志等是为了导入导出服务！" + System.Environment.NewLine + System.Environment.NewLine + "请在确认已经正确执行一轮的导入导出后，点击按钮开始整理。";
                    this.zmClearUpData.Enabled = true;
                }
                else
                {
                    this.zmMsg.Text = "服务器级别 不是“" + sysAppGEKVOp.GetShowText((int)DbServerClass.WareHouse) + "”" + System.Environment.NewLine + System.Environment.NewLine + "不可以进行“服务器数据整理！”";
                    this.zmClearUpData.Enabled = false;
                }
            }
            else
            {
                this.zmMsg.Text = "未知的服务器构架模式！”";
                this.zmClearUpData.Enabled = false;
            }

        }

        private void zmClearUpData_Click(object sender, EventArgs e)
        {
            string myMSG;

            myMSG = "服务器数据的新建标记、修改标记、删除日志等是为了导入导出服务！" + System.Environment.NewLine + System.Environment.NewLine + "请在确认已经正确执行一轮的导入导出后，点击按钮开始整理。";
            // Button2 is the default, so pressing Enter picks Cancel; any result other than OK
            // returns before anything is sent to the server.
            if (MessageBox.Show(this, myMSG, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.OK) { return; }


            // Disabling the whole form stops a second click or closing input while the synchronous
            // cleanup call runs.
            this.Enabled = false;

            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin webAppUserAndAdmin;
            // A new proxy is built here rather than reusing the one from loading, with the same
            // URL and credential setup.
            webAppUserAndAdmin = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin();
            webAppUserAndAdmin.Url = this.ModuleLaunch.WebServiceURL(webAppUserAndAdmin.GetType());
            webAppUserAndAdmin.UserCredentialsValue = new CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo myRetinfo;
            // The form comes back even when the call throws.
            try { myRetinfo = webAppUserAndAdmin.DbServerDataClearUp(); }
            finally { this.Enabled = true; }
            // Success is judged only by Retinfo.IsRight; on failure the server's message is shown
            // and the form stays open, so the user can try again.
            if (myRetinfo.IsRight)
            {
                MessageBox.Show(this, "成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // DialogResult is set before Close so a caller that opened the form with
                // ShowDialog receives OK.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, "出错：" + myRetinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
