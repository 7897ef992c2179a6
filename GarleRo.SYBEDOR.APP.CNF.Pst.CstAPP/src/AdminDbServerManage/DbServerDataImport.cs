/*
 * Lets an administrator upload a local .IGMAPD data file to the server and have the server import
 * it, with the import button enabled only for server modes and classes that allow it. On load,
 * myRenewalDataAndUI builds a web-service client from a copy of the user's credentials, reads the
 * server setting sign, shows the mode, class and sign, and sets the button and message. The click
 * handler picks a file, uploads it under a fresh name in a server temp folder, then calls the
 * import service with that URI. The form stays disabled while that call runs, and the uploaded
 * file is removed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

//服务器数据导入
namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    /// <summary>
    /// 服务器数据导入
    /// </summary>
    public partial class DbServerDataImport : Form,IChildForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        public DbServerDataImport(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;

            InitializeComponent();

            // Reads through ModuleLaunch, so the assignment above must come first; a null
            // moduleLaunch throws here.
            Icon = ModuleLaunch.AppMain.ProductICO;
        }

        #region 接口实现

        /// <summary>
        /// A constant identifier for this child form, returned unchanged on every call.
        /// </summary>
        public string ZGuid { get { return @"ED9587A7698841F6992761CCE13289B7"; } }
        public string ShowText { get { return "服务器数据导入"; } }

        public IModuleLaunch ModuleLaunch { get; private set; }

        public Form  AsShowUI
        {
            get{return this;}
        }

        /// <summary>
        /// This method and IsUnload both return true unconditionally, so the form never refuses to
        /// open or close.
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

        public void AllClose()
        { }

        /// <summary>
        /// This form exposes no extra data.
        /// </summary>
        public Object PlusData { get { return null; } }
        #endregion

        private void Form_Load(object sender, EventArgs e)
        {
            // Activate and DoEvents let the window come forward and handle pending messages before
            // the web-service calls below run on the UI thread.
            this.Activate();
            Application.DoEvents();

            //=============
            this.myRenewalDataAndUI();
        }

        /// <summary>
        /// The button starts disabled and is enabled only in branch modes (BranchCentreZhu or
        /// BranchZhu). Input class also needs a non-empty setting sign and unchanged settings;
        /// Center and Output are enabled directly. A branch mode with any other class leaves the
        /// button disabled and zmMsg keeps its earlier text.
        /// </summary>
        private void myRenewalDataAndUI()
        {
            //按钮
            zmImportData.Enabled = false;
            // Maps the integer IDs of the enum values to the text shown to the user.
            AppGlbEnumKeyValueOp tmpAppGlbEnumKeyValueOp = new AppGlbEnumKeyValueOp();

            //数据
            AppUserAndAdmin tmpOperationOp = new AppUserAndAdmin();
            tmpOperationOp.Url = this.ModuleLaunch.WebServiceURL(tmpOperationOp.GetType());
            // Copies the application's credentials into the web-service proxy's UserCredentials
            // type, which is the type named by the using alias.
            tmpOperationOp.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
            //数据
            string tmpSettingSign = tmpOperationOp.DbServerHostSettingSign();

            //显示
            zmDbServerModeText.Text = tmpAppGlbEnumKeyValueOp.GetShowText((int)ModuleLaunch.AppMain.DbServerMode);
            zmDbServerClassText.Text = tmpAppGlbEnumKeyValueOp.GetShowText((int)ModuleLaunch.AppMain.DbServerClass);
            zmDbServerSettingSign.Text = tmpSettingSign;
            
            //判断:
            if ((int)ModuleLaunch.AppMain.DbServerMode == (int)AppGlbEnumKeyValueClassDefaultZID.ServerMode_CentreVirtual
                || (int)ModuleLaunch.AppMain.DbServerMode == (int)AppGlbEnumKeyValueClassDefaultZID.ServerMode_CentreTrue)
            {
                // Names both centre modes by their display text, so the message matches the labels
                // used elsewhere.
                zmMsg.Text = "服务器构架模式为：" + Environment.NewLine + Environment.NewLine
                    +"“" + tmpAppGlbEnumKeyValueOp.GetShowText((int)AppGlbEnumKeyValueClassDefaultZID.ServerMode_CentreVirtual) + "”或“" + tmpAppGlbEnumKeyValueOp.GetShowText((int)AppGlbEnumKeyValueClassDefaultZID.ServerMode_CentreTrue)+"”"
                    + Environment.NewLine + Environment.NewLine
                    + "不需要“服务器数据导入！”"
                    ;
                zmImportData.Enabled = false;
            }
            else if ((int)ModuleLaunch.AppMain.DbServerMode == (int)AppGlbEnumKeyValueClassDefaultZID.ServerMode_BranchCentreZhu
                || (int)ModuleLaunch.AppMain.DbServerMode == (int)AppGlbEnumKeyValueClassDefaultZID.ServerMode_BranchZhu ) 
            {
                if ((int)ModuleLaunch.AppMain.DbServerClass == (int)AppGlbEnumKeyValueClassDefaultZID.ServerPartition_Input)
                {
                    // A null or empty sign stops here, leaving the button disabled and skipping
                    // the second server call.
                    if(string.IsNullOrEmpty(tmpSettingSign))
                    {
                        zmMsg.Text = "请先设定“服务器设置标记”！";
                        zmImportData.Enabled = false;
                        return;
                    }
                    // This second server call is reached only when a sign exists.
                    bool tmpISui = tmpOperationOp.DbServerSettingIsUnchanged();
                    if(!tmpISui)
                    {
                        zmMsg.Text = "服务器设置已经发生改变，请先设定新的“服务器设置标记”！";
                        zmImportData.Enabled = false;
                        return;
                    }
                    zmMsg.Text = "导入“服务器数据”可能需要较长时间，请耐心等待！" + Environment.NewLine + Environment.NewLine + "点击按钮开始导入。";
                    zmImportData.Enabled = true;
                } 
                else if ((int)ModuleLaunch.AppMain.DbServerClass == (int)AppGlbEnumKeyValueClassDefaultZID.ServerPartition_Center)
                {
                    zmMsg.Text = "导入“服务器数据”可能需要较长时间，请耐心等待！" + Environment.NewLine + Environment.NewLine + "点击按钮开始导入。";
                    zmImportData.Enabled = true;
                }
                else if ((int)ModuleLaunch.AppMain.DbServerClass == (int)AppGlbEnumKeyValueClassDefaultZID.ServerPartition_Output)
                {
                    zmMsg.Text = "导入“服务器数据”可能需要较长时间，请耐心等待！" + Environment.NewLine + Environment.NewLine + "点击按钮开始导入。";
                    zmImportData.Enabled = true;
                }
            }
            else
            {
                // Any mode value outside the four handled above ends here.
                zmMsg.Text = "未知的服务器构架模式！”";
                zmImportData.Enabled = false;
            }
        }

        private void zmImportData_Click(object sender, EventArgs e)
        {
            // Only one existing .IGMAPD file can be chosen; with AddExtension false, DefaultExt is
            // not appended to a typed name.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.AddExtension = false;
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "IGMAPD";
            dlg.DereferenceLinks = true;
            dlg.Filter = "IGM数据 (*.IGMAPD)|*.IGMAPD";
            dlg.Multiselect = false;
            dlg.ReadOnlyChecked = false;
            dlg.ShowReadOnly = false;
            dlg.ShowHelp = false;
            dlg.Title = "选择文件";

            // If the dialog is cancelled, nothing is uploaded.
            if (DialogResult.OK != dlg.ShowDialog(this)) 
            {
                return;
            }

            //=========
            string tmpUri = this.ModuleLaunch.AppMain.UserCredentials.ServerURI
                + @"ApplicationTemp/SettingOrDataDocument/" + ZGuidManage.GetNewZGuid() + ".IGMAPD";
            // ServerURI is concatenated directly, so it is expected to end with a separator. The
            // new identifier keeps each upload from clashing with earlier ones in the temp folder.
            List<FileUriAndFilePath> tmpFileUriAndFilePathList = new List<FileUriAndFilePath>()
            { new FileUriAndFilePath(){FilePath = dlg.FileName,FileUri = tmpUri}};
            // The Overrideit option tells the upload to overwrite an existing file. If the upload
            // fails, the import is skipped and the error is shown at the final else.
            Retinfo tmpInfo = this.ModuleLaunch.AppMain.AppCSHdIoOperate.FilesUpload(tmpFileUriAndFilePathList, BatchOperateExisted.Overrideit);
            
            //导入
            if (tmpInfo.IsRight)
            {
                // Disabling the whole form keeps a second click from starting another import
                // during the blocking call.
                this.Enabled = false;

                AppUserAndAdmin tmpOperationOp = new AppUserAndAdmin();
                tmpOperationOp.Url = this.ModuleLaunch.WebServiceURL(tmpOperationOp.GetType());
                tmpOperationOp.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

                try
                {
                    // The server reads the uploaded file from tmpUri, the same URI used for the
                    // upload.
                    WebAppUserAndAdmin.Retinfo tmpInfo2 = tmpOperationOp.DbServerDataImport(tmpUri);

                    if (tmpInfo2.IsRight)
                    {
                        MessageBox.Show(this,"成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(this, "出错：" + tmpInfo2.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                finally
                {
                    // The uploaded file is deleted whether the import succeeded, failed or threw.
                    this.ModuleLaunch.AppMain.AppCSHdIoOperate.ServiceFileDelete(tmpUri);
                    // The form is re-enabled even if the import throws; the exception still
                    // propagates after this block.
                    this.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(this, "出错：" + tmpInfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
