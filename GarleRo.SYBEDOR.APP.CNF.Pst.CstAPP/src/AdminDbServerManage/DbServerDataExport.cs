/*
 * Form that asks a web service to build an export of server data and saves the resulting file on
 * the local disk. On load, myRenewalDataAndUI reads the architecture mode, server class and
 * setting sign, shows them, and enables the downward-update button, the upward-submit button, both
 * or neither. Each button handler builds a default file name from its direction and the
 * all/changed radio choice, then passes it with the matching enum values to myDataExport.
 * myDataExport calls the service, lets the user pick a save path, downloads the server-side file
 * there and, after a good download, asks the server to delete its copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.APP.Dal;




namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    public partial class DbServerDataExport : Form, IChildForm
    {
        /// <summary>
        /// ModuleLaunch must be assigned first, because the icon line below and later Form_Load
        /// both read ModuleLaunch.AppMain.
        /// </summary>
        public DbServerDataExport(IModuleLaunch moduleLaunch)
        {
            ModuleLaunch = moduleLaunch;

            InitializeComponent();

            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }

        /// <summary>
        /// A constant, so every instance of this form reports the same identifier to the IChildForm
        /// host.
        /// </summary>
        public string ZGuid
        {
            get { return "C01ED2D3DA724CDB8D5DA2772A23AC01"; }
        }

        public string ShowText
        {
            get { return "服务器数据导出"; }
        }

        public IModuleLaunch ModuleLaunch { get; private set; }

        public System.Windows.Forms.Form AsShowUI
        {
            get { return this; }
        }

        /// <summary>
        /// Returns true unconditionally; this form sets no condition of its own on loading, and
        /// IsUnload does the same for closing.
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
        {
            //无
        }

        /// <summary>
        /// Returns null, so the form hands no extra data back to its host.
        /// </summary>
        public object PlusData
        {
            get { return null; }
        }




        /// <summary>
        /// DoEvents lets pending window messages run so the form paints before myRenewalDataAndUI
        /// blocks on synchronous web-service calls.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Activate();//为了输入状态条有光标
            Application.DoEvents();
            myRenewalDataAndUI();
        }
        /// <summary>
        /// Decides from AppMain.DbServerMode and DbServerClass which export directions are allowed
        /// and writes the reason into zmMsg. Both buttons are disabled and "changed" is preselected
        /// first, so a branch that returns early leaves both buttons off unless it turns one on.
        /// </summary>
        private void myRenewalDataAndUI()
        {
            zmUpHandInData.Enabled = false;
            zmDownUpdateData.Enabled = false;
            zmModeChanged.Checked = true;

            // Turns enum integer values into display text for the three read-only boxes and for
            // the messages.
            var tAppGlbEnumKeyValueOp = new AppGlbEnumKeyValueOp();

            // The proxy is given the URL for its type and a copy of the app credentials before any
            // call; myDataExport repeats the same setup on its own proxy.
            var tAppUserAdmin = new AppUserAndAdmin();
            tAppUserAdmin.Url = ModuleLaunch.WebServiceURL(tAppUserAdmin.GetType());
            tAppUserAdmin.UserCredentialsValue = new CredentialsCopy<
                GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            // Fetched for every mode, including the SQLite modes that return just below, so each
            // load makes at least this one service call.
            var tSettingSign = tAppUserAdmin.DbServerHostSettingSign();


            zmDbServerModeText.Text = tAppGlbEnumKeyValueOp.GetShowText((int)ModuleLaunch.AppMain.DbServerMode);
            zmDbServerClassText.Text = tAppGlbEnumKeyValueOp.GetShowText((int)ModuleLaunch.AppMain.DbServerClass);
            zmDbServerSettingSign.Text = tSettingSign;
     
     
            // Both SQLite modes need no export, so the message says so and both buttons stay off.
            if (
                (int)ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.LocalhostSQLite
                ||
                (int)ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLite
               )
            {
                zmMsg.Text = "服务器构架模式为："
                    + Environment.NewLine + Environment.NewLine
                    + "“" + tAppGlbEnumKeyValueOp.GetShowText((int)DbServerMode.LocalhostSQLite) + "”"
                    + "或"
                    + "“" + tAppGlbEnumKeyValueOp.GetShowText((int)DbServerMode.RemoteSQLite) + "”"
                    + Environment.NewLine + Environment.NewLine
                    + "不需要“服务器数据导出！”";
                zmUpHandInData.Enabled = false;
                zmDownUpdateData.Enabled = false;

                return;
            }
            else
                if (
                    (int)ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLServer
                    ||
                    (int)ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteService
                   )
                {
                    // WareHouse may only update downward, and only when a setting sign exists and
                    // the service reports the settings unchanged; each failed check returns with
                    // both buttons off.
                    if ((int)ModuleLaunch.AppMain.DbServerClass == (int)DbServerClass.WareHouse)
                    {
                        if (string.IsNullOrEmpty(tSettingSign))
                        {
                            zmMsg.Text = "请先设定“服务器设置标记”然后再导出设置！";
                            zmUpHandInData.Enabled = false;
                            zmDownUpdateData.Enabled = false;

                            return;
                        }
                        // Second service call, made only once a sign is present; false means the
                        // settings changed after the sign was set.
                        var t = tAppUserAdmin.DbServerSettingIsUnchanged();
                        if (!t)
                        {
                            zmMsg.Text = "服务器设置已经发生改变，请先设定新的“服务器设置标记”然后再导出设置！";
                            zmUpHandInData.Enabled = false;
                            zmDownUpdateData.Enabled = false;

                            return;
                        }

                        zmMsg.Text = "导出“服务器数据”可能需要较长时间，请耐心等待！"
                                   + Environment.NewLine + Environment.NewLine
                                   + "点击按钮开始导出。";
                        zmUpHandInData.Enabled = false;
                        zmDownUpdateData.Enabled = true;
                    }
                    else if ((int)ModuleLaunch.AppMain.DbServerClass == (int)DbServerClass.AssemblyLink)
                    {
                        zmMsg.Text = "导出“服务器数据”可能需要较长时间，请耐心等待！"
                                   + Environment.NewLine + Environment.NewLine
                                   + "点击按钮开始导出。";
                        // AssemblyLink may export in both directions.
                        zmUpHandInData.Enabled = true;
                        zmDownUpdateData.Enabled = true;
                    }
                    else if ((int)ModuleLaunch.AppMain.DbServerClass == (int)DbServerClass.BranchStore)
                    {
                        zmMsg.Text = "导出“服务器数据”可能需要较长时间，请耐心等待！"
                                   + Environment.NewLine + Environment.NewLine
                                   + "点击按钮开始导出。";
                        // BranchStore may only submit upward.
                        zmUpHandInData.Enabled = true;
                        zmDownUpdateData.Enabled = false;
                    }

                    // A server class matched by none of the three branches reaches here with both
                    // buttons still off from the top of the method.
                    return;
                }
                else
                {
                    // Any mode other than the two SQLite and the two remote ones is reported as
                    // unknown, with no export allowed.
                    zmMsg.Text = "未知的服务器构架模式！”";
                    zmUpHandInData.Enabled = false;
                    zmDownUpdateData.Enabled = false;
                }
        }

        /// <summary>
        /// Downward export. The default name joins the fixed prefix, today's date as yyyy-MM-dd and
        /// the WareHouse display text, giving e.g. "IGM数据_向下更新_部分[&lt;date&gt;][&lt;WareHouse
        /// text&gt;].IGMAPD". If neither radio is checked nothing happens, but loading preselects
        /// "changed".
        /// </summary>
        private void zmDownUpdateData_Click(object sender, EventArgs e)
        {
            var tAppGlbEnumKeyValueOp = new AppGlbEnumKeyValueOp();

            if (zmModeAll.Checked)
            {
                myDataExport("IGM数据_向下更新_全部["
                              + DateTime.Now.ToString("yyyy-MM-dd")
                              + "]["
                              + tAppGlbEnumKeyValueOp.GetShowText((int)DbServerClass.WareHouse) + "].IGMAPD",
                             SettingOrDataDocumentMotive.Lower,
                             SettingOrDataDocumentMode.All);
            }
            else if (zmModeChanged.Checked)
            {
                myDataExport("IGM数据_向下更新_部分["
                              + DateTime.Now.ToString("yyyy-MM-dd")
                              + "]["
                              + tAppGlbEnumKeyValueOp.GetShowText((int)DbServerClass.WareHouse) + "].IGMAPD",
                             SettingOrDataDocumentMotive.Lower,
                             SettingOrDataDocumentMode.Changed);
            }
        }

        /// <summary>
        /// Upward export differs from the downward one in using DbServerLinkCorpBranchText in the
        /// name and passing SettingOrDataDocumentMotive.Upper.
        /// </summary>
        private void zmUpHandInData_Click(object sender, EventArgs e)
        {
            if (zmModeAll.Checked)
            {
                myDataExport("IGM数据_向上提交_全部["
                              + DateTime.Now.ToString("yyyy-MM-dd")
                              + "]["
                              + ModuleLaunch.AppMain.DbServerLinkCorpBranchText + "].IGMAPD",
                             SettingOrDataDocumentMotive.Upper,
                             SettingOrDataDocumentMode.All);
            }
            else if (zmModeChanged.Checked)
            {
                myDataExport("IGM数据_向上提交_部分["
                              + DateTime.Now.ToString("yyyy-MM-dd")
                              + "]["
                              + ModuleLaunch.AppMain.DbServerLinkCorpBranchText + "].IGMAPD",
                             SettingOrDataDocumentMotive.Upper,
                             SettingOrDataDocumentMode.Changed);
            }
        }


        /// <summary>
        /// 服务器数据导出
        /// </summary>
        private void myDataExport(string fileName, SettingOrDataDocumentMotive motive,
                                  SettingOrDataDocumentMode mode)
        {
            // The whole form is disabled during the synchronous service call, so neither button
            // can start a second export meanwhile.
            this.Enabled = false;

            var tAppUserAdmin = new AppUserAndAdmin();
            tAppUserAdmin.Url = ModuleLaunch.WebServiceURL(tAppUserAdmin.GetType());
            tAppUserAdmin.UserCredentialsValue = new CredentialsCopy<
                GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy
                (
                    ModuleLaunch.AppMain.UserCredentials);

            
            // On success, PlusStr holds the server-side file URI that is downloaded below.
            // The form comes back even when the call throws.
            GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo tLogicReturn;
            // Motive and mode are sent to the service as their integer values.
            try { tLogicReturn = tAppUserAdmin.DbServerDataExport((int)motive,
                                                                (int)mode); }
            finally { this.Enabled = true; }

            // On a failed service result no save dialog opens; only the service's message is
            // shown.
            if (tLogicReturn.IsRight)
            {
                var tSaveFileDialog = new SaveFileDialog();
                tSaveFileDialog.AddExtension = true;
                tSaveFileDialog.CheckFileExists = false;
                tSaveFileDialog.CheckPathExists = true;
                tSaveFileDialog.CreatePrompt = false;
                tSaveFileDialog.DefaultExt = "IGMAPD";
                tSaveFileDialog.Filter = "IGM数据 (*.IGMAPD)|*.IGMAPD";
                // The caller's default name is offered, and OverwritePrompt asks before an
                // existing file is chosen.
                tSaveFileDialog.FileName = fileName;
                tSaveFileDialog.OverwritePrompt = true;
                tSaveFileDialog.ShowHelp = false;
                tSaveFileDialog.Title = "保存文件";

                if (tSaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Once the user has accepted overwriting, the old file is removed so the
                    // target path is empty when FilesDownload runs.
                    if (File.Exists(tSaveFileDialog.FileName))
                        File.Delete(tSaveFileDialog.FileName);

                    // One-entry list that maps the server URI from PlusStr to the chosen local
                    // path.
                    var tListFile = new System.Collections.Generic.List<FileUriAndFilePath>
                        {
                            new FileUriAndFilePath
                                {
                                    FilePath = tSaveFileDialog.FileName,
                                    FileUri = tLogicReturn.PlusStr,
                                }
                        };
                    var tHdOp = ModuleLaunch.AppMain.AppCSHdIoOperate;

                    // BatchOperateExisted.None is passed for the single file; z.IsRight decides
                    // between the success and error messages.
                    var z = tHdOp.FilesDownload(tListFile, GarleRo.SYBEDOR.ALL.ABase.BatchOperateExisted.None);
                    if (z.IsRight)
                    {
                        // The server-side cleanup runs only after a successful download.
                        MessageBox.Show(this, "成功！",
                                        "提示",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                        //服务端，接受文件缓存清理
                        tHdOp.ServiceFileDelete(tLogicReturn.PlusStr);
                    }
                    else
                    {
                        // On a failed download the server-side file is left in place, since
                        // ServiceFileDelete is not called.
                        MessageBox.Show(this, "出错：" + z.Message,
                                        "提示",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // Reached when the export call itself reports failure; the download step never
                // starts.
                MessageBox.Show(this, "出错：" + tLogicReturn.Message,
                                "提示",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }



    }
}
