/*
 * A settings clean-up window that the module launcher hosts as a child form. When it loads, it
 * reads the setting sign from the AppUserAndAdmin web service and shows it next to the main app's
 * server mode and server class. It then decides from the mode and class whether the clean-up
 * button may be used. Clicking that button asks for confirmation, calls DbServerSettingClearUp on
 * the same service with the current user's credentials copied in, and closes with DialogResult.OK
 * when the service reports success. Each of the two service calls builds its own client, so no
 * connection state is kept between them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    /// <summary>
    /// 服务器设置整理
    /// </summary>
    public partial class DbServerSettingClearUp : Form, IChildForm
    {
        /// <summary>
        /// 代表了 当前对象
        /// </summary>
        /// <param name="moduleLaunch"></param>
        public DbServerSettingClearUp(IModuleLaunch moduleLaunch)
        {
            // Must be set first: the icon below and every later web-service URL and credential
            // copy are read through ModuleLaunch.
            this.ModuleLaunch = moduleLaunch;
            InitializeComponent();

            //窗体设置的
            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }


        #region IChildForm 成员

        /// <summary>
        /// 主菜单标识
        /// </summary>
        public string ZGuid
        {
            // A constant; every instance of this form reports the same value.
            get { return "47C3BA612FE24CDC90EFC63D813BE8F7"; }
        }

        /// <summary>
        /// 该对象所对应的表示
        /// </summary>
        public string ShowText
        {
            get { return "服务器设置整理"; }
        }


        public GarleRo.SYBEDOR.ALL.PST.ABase.IModuleLaunch ModuleLaunch
        {
            get;
            private set;
        }


        /// <summary>
        /// 用于展示 附加对象对应的 用户界面
        /// </summary>
        public Form AsShowUI
        {
            get { return this; }
        }


        /// <summary>
        /// 加载
        /// </summary>
        /// <returns></returns>
        public bool IsLoad()
        {
            // Loading is always allowed; no precondition is checked.
            return true;
        }


        /// <summary>
        /// 关闭
        /// </summary>
        /// <returns></returns>
        public bool IsUnload()
        {
            // Unloading is always allowed, so the host may close this form at any time.
            return true;
        }


        /// <summary>
        /// 用于对象标记
        /// </summary>
        public string ShowSign
        {
            get;
            set;
        }
        
        /// <summary>
        /// 全部关闭
        /// </summary>
        public void AllClose()
        {

        }


        public object PlusData
        {
            // No extra data is offered to the host; the value is always null.
            get { return null; }
        }

        #endregion


        private void Form_Load(object sender, EventArgs e)
        {
            // Activating and pumping messages lets the window paint before myRenewalDataAndUI
            // makes its blocking web-service call.
            this.Activate();
            Application.DoEvents();

            myRenewalDataAndUI();
        }

        

        //----------------------------------------------------


        private void myRenewalDataAndUI()
        {
            // The button starts disabled and is switched on in one branch only, so an exception
            // from the service call below leaves it disabled.
            this.zmClearUpSetting.Enabled = false;

            AppGlbEnumKeyValueOp aguKeyValue = new AppGlbEnumKeyValueOp();
            AppUserAndAdmin appWebService = new AppUserAndAdmin();
            // The URL is looked up by the service type, and the main app's credentials are copied
            // into the service's own UserCredentials type before any call.
            appWebService.Url = this.ModuleLaunch.WebServiceURL(appWebService.GetType());
            appWebService.UserCredentialsValue
                = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            // The sign is only displayed; the decision below depends on mode and class alone.
            string webServiceSettingSign = appWebService.DbServerHostSettingSign();

            this.zmDbServerModeText.Text = aguKeyValue.GetShowText((int)this.ModuleLaunch.AppMain.DbServerMode);
            this.zmDbServerClassText.Text = aguKeyValue.GetShowText((int)this.ModuleLaunch.AppMain.DbServerClass);
            this.zmDbServerSettingSign.Text = webServiceSettingSign;

            // The SQLite modes, local or remote, need no clean-up, so the button stays off and the
            // message names both modes.
            if ((int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.LocalhostSQLite
                || (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLite
                )
            {
                this.zmMsg.Text = "服务器构架模式为：" + Environment.NewLine + Environment.NewLine
                                + "“" + aguKeyValue.GetShowText((int)DbServerMode.LocalhostSQLite) + "”"
                                + "或“" + aguKeyValue.GetShowText((int)DbServerMode.RemoteSQLite) + "”"
                                + Environment.NewLine + Environment.NewLine
                                + "不需要“服务器设置整理！”";
                this.zmClearUpSetting.Enabled = false;
            }
            else if ((int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLServer
                || (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteService
                )
            {
                // For a remote SQL Server or remote service, only the WareHouse class may clean
                // up. For example, RemoteService with WareHouse enables the button, while the same
                // mode with any other class keeps it disabled.
                if ((int)this.ModuleLaunch.AppMain.DbServerClass == (int)DbServerClass.WareHouse)
                {
                    this.zmMsg.Text = "服务器设置的新建标记、修改标记、删除日志等是为了导入导出服务！"
                                    + Environment.NewLine + Environment.NewLine
                                    + "请在确认已经正确执行一轮的导入导出后，点击按钮开始整理。";
                    this.zmClearUpSetting.Enabled = true;
                }
                else
                {
                    this.zmMsg.Text = "服务器级别 不是“" + aguKeyValue.GetShowText((int)DbServerClass.WareHouse) + "”"
                                    + Environment.NewLine + Environment.NewLine
                                    + "不可以进行“服务器设置整理！”";
                    this.zmClearUpSetting.Enabled = false;
                }
            }
            else
            {
                // Any other mode value is treated as unknown and blocks the operation.
                this.zmMsg.Text = "未知的服务器构架模式！”";
                this.zmClearUpSetting.Enabled = false;
            }

        }

        private void zmClearUpSetting_Click(object sender, EventArgs e)
        {
            string showLine = "服务器设置的新建标记、修改标记、删除日志等是为了导入导出服务！"
                            + Environment.NewLine + Environment.NewLine
                            + "请在确认已经正确执行一轮的导入导出后，点击按钮开始整理。";

            // Button2 (Cancel) is the default, so pressing Enter does not start the clean-up; any
            // answer other than OK returns without contacting the server.
            if (MessageBox.Show(this, showLine, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }

            #region 存储更改

            // Disabling the whole form blocks a second click while the synchronous call runs.
            this.Enabled = false;

            AppUserAndAdmin appWebService = new AppUserAndAdmin();
            appWebService.Url = this.ModuleLaunch.WebServiceURL(appWebService.GetType());
            appWebService.UserCredentialsValue
                = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            // The form comes back even when the call throws.
            Retinfo ri;
            try { ri = appWebService.DbServerSettingClearUp(); }
            finally { this.Enabled = true; }

            // On success the form closes with OK, so a caller that used ShowDialog can tell the
            // clean-up ran. On failure it stays open with the service message and the button still
            // enabled for another try.
            if (ri.IsRight)
            {
                MessageBox.Show(this, "成功！",
                                "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, "出错：" + ri.Message,
                                "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            #endregion
        }

    }
}
