/*
 * Shows a borderless login window and signs in through a web service on a BackgroundWorker, so the
 * window stays responsive during the call. Load fills the version label and the last server and
 * user from the client config, and Shown focuses the first empty box. The OK button and the Enter
 * key share one busy marker, the ReadOnly flag of the boxes. A successful sign-in fills
 * UserCredentials, saves server and user, and asks the server for the expected client build; a
 * match closes with Yes, and a mismatch offers an update and exits the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.ALL.ABase;
using System.Web.Services.Protocols;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    /// <summary>
    /// 业务快捷办理综合分析系统_登录类
    /// </summary>
    public partial class AppLogin : Form
    {
        /// <summary>
        /// 用户登录身份信息
        /// </summary>
        public UserCredentials UserCredentials { get; private set; }
        /// <summary>
        /// 软件版本
        /// </summary>
        private string _SoftVersion;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AppLogin()
        {
            // Created before the controls so the public property is never null, even when the
            // window closes without a login; it is filled only after a successful sign-in.
            this.UserCredentials = new UserCredentials();

            InitializeComponent();
            this.Icon = Properties.Resources.ProductICO;//设定图标
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            zmSoftVersion.Text = "";
            Application.DoEvents();
            System.Version SoftVersion = new Version(Application.ProductVersion);
            _SoftVersion = SoftVersion.Major.ToString() + "." + SoftVersion.Minor + "." + SoftVersion.Build;
            zmSoftVersion.Text = _SoftVersion;
            if (zmSoftVersion.Text != "")
            {
                zmSoftVersion.Text = "v" + zmSoftVersion.Text;
            }
            else
            {
                zmSoftVersion.Text = "";
            }

            // These are the values saved after the last successful login, and Form_Shown uses them
            // to choose where focus goes.
            zmServerURI.Text = GlbClientCfgManage.Read("AppLogin_ServerURI");
            zmUserName.Text = GlbClientCfgManage.Read("AppLogin_UserName");

            this.Activate();
        }

        private void Form_Shown(object sender, EventArgs e)
        {
            // Focus goes to the first empty box in the order server, user, password, so a
            // returning user whose values were restored lands on the password.
            if (zmServerURI.Text.Trim() == "")
            {
                zmServerURI.Focus();
            }
            else if (zmUserName.Text.Trim() == "")
            {
                zmUserName.Focus();
            }
            else
            {
                zmPassword.Focus();
            }
            
        }
        /// <summary>
        /// 退出按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zmButClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        /// <summary>
        /// 登录按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zmButOK_Click(object sender, EventArgs e)
        {
            // The boxes are read-only while a login runs: one login at a time.
            if (zmServerURI.ReadOnly) return;
            // Values are trimmed in place so the boxes show what is used; only server and user
            // must be non-empty, and an empty password goes on to the server.
            zmServerURI.Text = zmServerURI.Text.Trim();
            zmUserName.Text = zmUserName.Text.Trim();
            zmPassword.Text = zmPassword.Text.Trim();
            if (zmServerURI.Text == "")
            {
                MessageBox.Show(this, "“服务器”不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (zmUserName.Text == "")
            {
                MessageBox.Show(this, "“用户”不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (zmServerURI.Text.ToUpper().IndexOf("HTTP://") != 0 && zmServerURI.Text.ToUpper().IndexOf("HTTPS://") != 0)
            {
                zmServerURI.Text = "http://" + zmServerURI.Text;
            }
            if (zmServerURI.Text.LastIndexOf("/") != zmServerURI.Text.Length - 1)
            {
                zmServerURI.Text = zmServerURI.Text + "/";
            }
            // The worker writes both strings and the completion handler reads them; an empty
            // MyErrMessage means the sign-in succeeded.
            string MyErrMessage = "";
            string MyClientBuildValid = "";
            // The worker reads the typed values, not the controls, which belong to this thread.
            string MyServerURI = zmServerURI.Text, MyUserName = zmUserName.Text, MyPassword = zmPassword.Text;
            System.ComponentModel.BackgroundWorker BWClientCnf = new System.ComponentModel.BackgroundWorker();
            BWClientCnf.DoWork += new System.ComponentModel.DoWorkEventHandler((senderB, eB) =>//BWClientCnf.DoWork()
            {
                WebUserLoginManage.UserCredentials MyUserCredentials = new WebUserLoginManage.UserCredentials();
                MyUserCredentials.ClientTechnic = "NET20";
                MyUserCredentials.ServerURI = MyServerURI;
                MyUserCredentials.UserName = MyUserName;
                // The typed password is not sent: the value sent is the upper-cased MD5 hash
                // string of a fixed prefix, the lower-cased user name and the password, so the
                // case of the user name does not change it.
                MyUserCredentials.Password = new EncryptDecrypt().MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + MyUserName.ToLower() + MyPassword).ToUpper();
                WebUserLoginManage.UserLoginManage MyUserLoginManage = new WebUserLoginManage.UserLoginManage();
                MyUserLoginManage.Url = MyUserCredentials.ServerURI + "WebService/UserLoginManage.asmx";
                try
                {
                    WebUserLoginManage.Retinfo MyRetinfo = MyUserLoginManage.UserSignIn(MyUserCredentials);
                    // On success the staff record in PlusObj is read with the serializer for
                    // ClientTechnic; it supplies user id, rights, branch and record class and
                    // state, while the session id comes from PlusStr.
                    if (MyRetinfo.IsRight)
                    {
                        AppCorpStaffManageRobj MyAppCorpStaffManageRobj = new AppCorpStaffManageRobj();
                        MyAppCorpStaffManageRobj.ElementdictFormXmlstream(MyRetinfo.PlusObj, ALL.ABase.SerializerWise.GetWise(MyUserCredentials.ClientTechnic));

                        this.UserCredentials.ClientTechnic = MyUserCredentials.ClientTechnic;
                        this.UserCredentials.ServerURI = MyUserCredentials.ServerURI;
                        this.UserCredentials.UserZGuid = MyAppCorpStaffManageRobj.ZGuid;
                        this.UserCredentials.SessionZGuid = MyRetinfo.PlusStr;
                        this.UserCredentials.UserName = MyUserCredentials.UserName;
                        this.UserCredentials.Password = MyUserCredentials.Password;
                        this.UserCredentials.Popedom = MyAppCorpStaffManageRobj.UPopedom;
                        this.UserCredentials.BranchZGuid = MyAppCorpStaffManageRobj.BranchStore;
                        this.UserCredentials.BranchText = MyAppCorpStaffManageRobj.BranchStoreText;
                        this.UserCredentials.RecClass = MyAppCorpStaffManageRobj.RecClass.Value;
                        this.UserCredentials.RecState = MyAppCorpStaffManageRobj.RecState.Value;
                        this.UserCredentials.PlusStr = "";
                        this.UserCredentials.PlusObj = new byte[0];
                        // Server and user are written only after a successful sign-in, so a failed
                        // attempt leaves the stored defaults unchanged.
                        GlbClientCfgManage.Write("AppLogin_ServerURI", UserCredentials.ServerURI);
                        GlbClientCfgManage.Write("AppLogin_UserName", UserCredentials.UserName);
                        GlbClientCfgManage.Save();

                        WebAppUserAndAdmin.AppUserAndAdmin MyAppUserAndAdmin = new WebAppUserAndAdmin.AppUserAndAdmin();
                        MyAppUserAndAdmin.Url = MyUserCredentials.ServerURI + "WebService/AppUserAndAdmin.asmx";
                        // This second call carries a copy of the filled credentials and returns
                        // the client build that the server expects.
                        MyAppUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.UserCredentials);
                        MyClientBuildValid = MyAppUserAndAdmin.ClientCnfCstBuild();
                    }
                    else
                    {
                        MyErrMessage += "登陆信息错误：" + MyRetinfo.Message;
                    }
                }
                catch (Exception err)
                {
                    // Any exception from either call or from reading the reply ends here, so the
                    // worker completes normally and the completion handler shows the message.
                    MyErrMessage += "网络访问出错：" + err.Message;
                }
            });
            BWClientCnf.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((senderC, eC) =>
            {
                // This handler runs back on the UI thread and unlocks the boxes first, so after an
                // error the user can edit the values and try again.
                zmServerURI.ReadOnly = false;
                zmUserName.ReadOnly = false;
                zmPassword.ReadOnly = false;
                zmLoadingIMG.Visible = false;
                if (MyErrMessage != "")
                {
                    MessageBox.Show(this, MyErrMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The check is an exact string compare: a reply of 5.12.15 against a local 5.12.16
                // fails, and so does any format difference, such as a leading v.
                string MyThisClientBuild = this._SoftVersion;
                if (MyClientBuildValid != MyThisClientBuild)
                {
                    DialogResult IsUpdateNow;
                    IsUpdateNow = MessageBox.Show(this, "客户端版本不正确，需要更新安装！", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    // Whatever the answer, the login ends with No and the whole application exits.
                    if (IsUpdateNow == DialogResult.Yes)
                    {
                        LORRARIA.Pdl.SYBEDORUpdate MySYBEDORUpdate = new LORRARIA.Pdl.SYBEDORUpdate();
                        MySYBEDORUpdate.ShowDialog(this);

                    }
                    this.DialogResult = DialogResult.No;
                    Application.Exit();
                    return;
                }
                this.DialogResult = DialogResult.Yes;
                this.Close();
            });
            // The boxes are locked only after both handlers are attached, just before the start,
            // and stay locked until the completion handler runs.
            zmServerURI.ReadOnly = true;
            zmUserName.ReadOnly = true;
            zmPassword.ReadOnly = true;
            zmLoadingIMG.Visible = true;
            BWClientCnf.RunWorkerAsync();
        }

        /// <summary>
        /// 客户端配置类
        /// </summary>
        public GarleRo.SYBEDOR.ALL.PST.ABase.GlbClientCfgManage GlbClientCfgManage
        {
            get 
            {
                // The instance is created on first use and then reused, so the reads in Form_Load
                // and the writes and Save after login all act on one object.
                if (this._GlbClientCfgManage == null)
                {
                    this._GlbClientCfgManage = new GlbClientCfgManage();
                }
                return this._GlbClientCfgManage; 
            }
        }
        private GarleRo.SYBEDOR.ALL.PST.ABase.GlbClientCfgManage _GlbClientCfgManage;

        /// <summary>
        /// 快捷键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppLogin_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview set on the form, Enter and Escape reach this handler from any box;
            // Enter passes the same busy check as the button, so pressing it again does not start
            // a second login.
            if (e.KeyCode == Keys.Enter)
            {
                zmButOK_Click(this.zmButOK, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                zmButClose_Click(this.zmButClose, EventArgs.Empty);
            }
        }

    }
}
