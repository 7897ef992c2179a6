/*
 * A modal settings dialog that lets an administrator choose the database server mode, the server
 * class and the linked branch, and maintain the branch list. On load it fills the mode list and
 * selects the current mode, and the chosen mode decides which server classes the class list
 * offers. The branch list comes from a web service, and the current link is selected by its ZGuid.
 * On OK, only the settings that differ from the values held by ModuleLaunch.AppMain are sent back
 * in one web call. After a successful save, all users are taken offline and the application
 * restarts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    /// <summary>
    /// “应用服务器”参数设置窗体。
    /// </summary>
    public class DbServerParameters : Form, IChildForm
    {
        /// <summary>
        /// “分部”“修改”按钮。
        /// </summary>
        private Button zmCorpBranchOvr;
        /// <summary>
        /// “分部”“删除”按钮。
        /// </summary>
        private Button zmCorpBranchDel;
        /// <summary>
        /// “分部”“新建”按钮。
        /// </summary>
        private Button zmCorpBranchIns;
        /// <summary>
        /// “服务器模式”下拉框。
        /// </summary>
        private ComboBox zmDbServerModeList;
        /// <summary>
        /// “服务器模式：”标签。
        /// </summary>
        private Label label4;
        /// <summary>
        /// “取消”按钮。
        /// </summary>
        private Button zmEsc;
        /// <summary>
        /// “确定”按钮。
        /// </summary>
        private Button zmOk;
        /// <summary>
        /// “分割线”标签。
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// “服务器级别”下拉框。
        /// </summary>
        private ComboBox zmDbServerClassList;
        /// <summary>
        /// “服务器级别：”标签。
        /// </summary>
        private Label label3;
        /// <summary>
        /// “对应的分部”下拉框。
        /// </summary>
        private ComboBox zmLinkCorpBranchList;
        /// <summary>
        /// “对应的分部：”标签。
        /// </summary>
        private Label label1;
        /// <summary>
        /// “修改后重新启动”提示标签。
        /// </summary>
        private Label label2;

        /// <summary>
        /// 私有部件集合。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit dispose path. The finalizer
            // path (disposing false) goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.zmCorpBranchOvr = new System.Windows.Forms.Button();
            this.zmCorpBranchDel = new System.Windows.Forms.Button();
            this.zmCorpBranchIns = new System.Windows.Forms.Button();
            this.zmDbServerModeList = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.zmEsc = new System.Windows.Forms.Button();
            this.zmOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zmDbServerClassList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.zmLinkCorpBranchList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmCorpBranchOvr
            // 
            this.zmCorpBranchOvr.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.zmCorpBranchOvr.Location = new System.Drawing.Point(200, 116);
            this.zmCorpBranchOvr.Name = "zmCorpBranchOvr";
            this.zmCorpBranchOvr.Size = new System.Drawing.Size(75, 23);
            this.zmCorpBranchOvr.TabIndex = 105;
            this.zmCorpBranchOvr.Text = "修改分部";
            this.zmCorpBranchOvr.UseVisualStyleBackColor = true;
            this.zmCorpBranchOvr.Click += new System.EventHandler(this.zmCorpBranchOp_Click);
            // 
            // zmCorpBranchDel
            // 
            this.zmCorpBranchDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.zmCorpBranchDel.Location = new System.Drawing.Point(287, 116);
            this.zmCorpBranchDel.Name = "zmCorpBranchDel";
            this.zmCorpBranchDel.Size = new System.Drawing.Size(75, 23);
            this.zmCorpBranchDel.TabIndex = 106;
            this.zmCorpBranchDel.Text = "删除分部";
            this.zmCorpBranchDel.UseVisualStyleBackColor = true;
            this.zmCorpBranchDel.Click += new System.EventHandler(this.zmCorpBranchOp_Click);
            // 
            // zmCorpBranchIns
            // 
            this.zmCorpBranchIns.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.zmCorpBranchIns.Location = new System.Drawing.Point(113, 116);
            this.zmCorpBranchIns.Name = "zmCorpBranchIns";
            this.zmCorpBranchIns.Size = new System.Drawing.Size(75, 23);
            this.zmCorpBranchIns.TabIndex = 104;
            this.zmCorpBranchIns.Text = "新建分部";
            this.zmCorpBranchIns.UseVisualStyleBackColor = true;
            this.zmCorpBranchIns.Click += new System.EventHandler(this.zmCorpBranchOp_Click);
            // 
            // zmDbServerModeList
            // 
            this.zmDbServerModeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerModeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmDbServerModeList.FormattingEnabled = true;
            this.zmDbServerModeList.Location = new System.Drawing.Point(113, 18);
            this.zmDbServerModeList.Name = "zmDbServerModeList";
            this.zmDbServerModeList.Size = new System.Drawing.Size(250, 20);
            this.zmDbServerModeList.TabIndex = 101;
            this.zmDbServerModeList.SelectedIndexChanged += new System.EventHandler(this.zmDbServerModeList_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 47;
            this.label4.Text = "服务器模式：";
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(210, 199);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 202;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(108, 199);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 201;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 11);
            this.groupBox1.TabIndex = 44;
            this.groupBox1.TabStop = false;
            // 
            // zmDbServerClassList
            // 
            this.zmDbServerClassList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerClassList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmDbServerClassList.FormattingEnabled = true;
            this.zmDbServerClassList.Location = new System.Drawing.Point(113, 54);
            this.zmDbServerClassList.Name = "zmDbServerClassList";
            this.zmDbServerClassList.Size = new System.Drawing.Size(250, 20);
            this.zmDbServerClassList.TabIndex = 102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "服务器级别：";
            // 
            // zmLinkCorpBranchList
            // 
            this.zmLinkCorpBranchList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmLinkCorpBranchList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmLinkCorpBranchList.FormattingEnabled = true;
            this.zmLinkCorpBranchList.Location = new System.Drawing.Point(113, 90);
            this.zmLinkCorpBranchList.Name = "zmLinkCorpBranchList";
            this.zmLinkCorpBranchList.Size = new System.Drawing.Size(250, 20);
            this.zmLinkCorpBranchList.TabIndex = 103;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 52;
            this.label1.Text = "对应的分部：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(89, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 12);
            this.label2.TabIndex = 205;
            this.label2.Text = "（修改后，IGM服务器将自动重新启动）";
            // 
            // DbServerParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 236);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zmLinkCorpBranchList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmCorpBranchOvr);
            this.Controls.Add(this.zmCorpBranchDel);
            this.Controls.Add(this.zmCorpBranchIns);
            this.Controls.Add(this.zmDbServerModeList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zmDbServerClassList);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.Name = "DbServerParameters";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器构架设置";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 创建新的实例。
        /// </summary>
        /// <param name="moduleLaunch">进程间体系统一接口。</param>
        public DbServerParameters(IModuleLaunch moduleLaunch)
        {
            ModuleLaunch = moduleLaunch;
            InitializeComponent();
            // The icon comes from the product settings, so moduleLaunch must be non-null here. It
            // is stored before InitializeComponent so the property is ready when it is read.
            this.Icon = this.ModuleLaunch.AppMain.ProductICO;
        }

        /// <summary>
        /// Guid字符串。
        /// </summary>
        public string ZGuid
        {
            // A fixed identifier string that the IChildForm host uses to tell this page apart from
            // others.
            get { return "68C68E755D9A40F5869A72F6AEB25C03"; }
        }

        /// <summary>
        /// 显示名称。
        /// </summary>
        public string ShowText
        {
            get { return "数据库设置"; }
        }

        /// <summary>
        /// 进程间体系统一接口。
        /// </summary>
        public IModuleLaunch ModuleLaunch { get; private set; }

        #region IChildForm 成员

        /// <summary>
        /// 返回显示接口。
        /// </summary>
        public Form AsShowUI { get { return this; } }

        /// <summary>
        /// 完成加载后调用接口。
        /// </summary>
        /// <returns>返回是否成功。</returns>
        public bool IsLoad() { return true; }

        /// <summary>
        /// 完成卸载前调用接口。
        /// </summary>
        /// <returns>返回是否成功。</returns>
        public bool IsUnload() { return true; }

        /// <summary>
        /// 显示标识，用于区分页面。
        /// </summary>
        public string ShowSign { get; set; }

        /// <summary>
        /// 关闭所有显示。
        /// </summary>
        public void AllClose() { }
        #endregion

        /// <summary>
        /// 扩展数据，用于简化部分界面。
        /// </summary>
        public object PlusData { get { return null; } }

        /// <summary>
        /// 调用绑定的方法，在加载之后。
        /// </summary>
        private void Form_Load(Object sender, EventArgs e)
        {
            // Activating the form and pumping messages first lets it paint before the blocking
            // list loads below, which include a web service call.
            this.Activate();
            System.Windows.Forms.Application.DoEvents();

            myRenewalDataAndUI();
        }

        /// <summary>
        /// 调用绑定的方法，在点击“确定”后。
        /// </summary>
        private void zmOk_Click(object sender, EventArgs e)
        {
            // myFromSave reports IsRight only after validation, change detection, user
            // confirmation and the web save have all succeeded. Any other outcome leaves a message
            // to show.
            Retinfo ret = myFromSave();
            if (ret.IsRight)
            {
                MessageBox.Show(this, "设置已经发生改变，软件将立即重新启动！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The restart runs only after the user has closed the notice.
                ModuleLaunch.AppMain.ApplicationRestart();
            }
            else
            {
                // The message can hold several validation texts joined together, or the no-change
                // or cancelled text.
                MessageBox.Show(this, "出错：" + ret.Message, "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 调用绑定的方法，在点击“取消”后。
        /// </summary>
        private void zmEsc_Click(object sender, EventArgs e)
        {
            // Cancel closes without saving, so none of the lists' changes reach the server.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 调用绑定的方法，当改变选项后。
        /// </summary>
        private void zmDbServerModeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The class choices depend on the mode, so every change of mode rebuilds the class
            // list.
            myRenewalDataForModeChanged();
        }

        /// <summary>
        /// 刷新全部界面数据。
        /// </summary>
        private void myRenewalDataAndUI()
        {
            // The mode choices are one enum group read from the application service, identified by
            // its group number.
            zmDbServerModeList.DataSource = ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetListForClass(118101000);
            // This selects the mode the application currently runs with. If that lookup or
            // assignment throws, the error is swallowed and the list keeps its default selection.
            try { zmDbServerModeList.SelectedItem = ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetRobj((Int32)ModuleLaunch.AppMain.DbServerMode); }
            catch { }

            // The class list is built after the mode has been selected, because it reads
            // zmDbServerModeList.SelectedItem.
            myRenewalDataForModeChanged();
            myRenewalDataForCorpBranchList();
        }

        /// <summary>
        /// 根据服务器类型确定服务器级别。
        /// </summary>
        private void myRenewalDataForModeChanged()
        {
            // The list is cleared first so that an unusable mode leaves no class to pick.
            // myFromSave then rejects the empty class selection.
            zmDbServerClassList.DataSource = null;
            // The selected item must be an enum key-value object whose ID is defined in
            // DbServerMode, or the method returns early.
            if (!(zmDbServerModeList.SelectedItem is AllGlbEnumKeyValueRobj)
                || !Enum.IsDefined(typeof(DbServerMode), ((AllGlbEnumKeyValueRobj)zmDbServerModeList.SelectedItem).ID))
                return;
            // ID is read through .Value, so it is a nullable number. The IsDefined check above has
            // already rejected invalid values.
            DbServerMode mymode = (DbServerMode)((AllGlbEnumKeyValueRobj)zmDbServerModeList.SelectedItem).ID.Value;

            List<AllGlbEnumKeyValueRobj> kvs;
            switch (mymode)
            {
                // Both SQLite modes offer only the WareHouse class.
                case DbServerMode.LocalhostSQLite:
                case DbServerMode.RemoteSQLite:
                    kvs = new List<AllGlbEnumKeyValueRobj>() { ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetRobj((int)DbServerClass.WareHouse) };
                    break;
                // SQL Server mode offers WareHouse and BranchStore.
                case DbServerMode.RemoteSQLServer:
                    kvs = new List<AllGlbEnumKeyValueRobj>() { 
                        ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetRobj((int)DbServerClass.WareHouse),
                        ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetRobj((int)DbServerClass.BranchStore) 
                    };
                    break;
                case DbServerMode.RemoteService:
                    // Remote service mode offers the whole second enum group rather than a fixed
                    // subset.
                    kvs = ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetListForClass(118102000);
                    break;
                default:
                    // Any DbServerMode value without a case here throws. A new mode therefore
                    // needs its own case before it can be selected.
                    throw new Exception("未知的“服务器模式”！");
            }

            zmDbServerClassList.DataSource = kvs;
            // This tries to reselect the class the application currently uses. If that class is
            // not among the offered items, the selection stays wherever the new data source left
            // it.
            try { zmDbServerClassList.SelectedItem = ModuleLaunch.AppMain.AppServiceModule.AppGlbEnumGetRobj((Int32)ModuleLaunch.AppMain.DbServerClass); }
            catch { }
        }
        /// <summary>
        /// 刷新“对应的分部”下拉框。
        /// </summary>
        private void myRenewalDataForCorpBranchList()
        {
            // An empty filter requests every branch, sorted by Taxis ascending.
            String wheresql = "";
            String ordersql = "Taxis ASC";
            // A fresh service proxy is built per call, with its URL resolved from the proxy type
            // and a copy of the current user's credentials. The save and delete paths follow the
            // same pattern.
            WebAppUserAndAdmin.AppUserAndAdmin webuaa = new WebAppUserAndAdmin.AppUserAndAdmin();
            webuaa.Url = ModuleLaunch.WebServiceURL(webuaa.GetType());
            webuaa.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            // The reply is deserialized with the serializer chosen by the client's ClientTechnic
            // setting.
            List<AppCorpBranchStoreRobj> robjs = RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(webuaa.CorpBranchStoreGetListCopy(wheresql, ordersql),
                SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));

            this.zmLinkCorpBranchList.DataSource = robjs;
            // The first branch is preselected as a fallback for when no stored link exists or it
            // is not found.
            if (robjs.Count > 0)
                this.zmLinkCorpBranchList.SelectedItem = robjs[0];
            try
            {
                String myLinkCorpBranchZGuid = ModuleLaunch.AppMain.DbServerLinkCorpBranchZGuid;
                if (!String.IsNullOrEmpty(myLinkCorpBranchZGuid))
                {
                    // The stored link is matched by ZGuid, because the deserialized objects are
                    // new instances each time.
                    AppCorpBranchStoreRobj robj = robjs.Find((robj1) => { return robj1.ZGuid == myLinkCorpBranchZGuid; });
                    if (robj != null)
                        this.zmLinkCorpBranchList.SelectedItem = robj;
                }
            }
            catch { }
        }

        /// <summary>
        /// 保存用户数据。
        /// </summary>
        /// <returns>返回保存内容是否成功。</returns>
        private Retinfo myFromSave()
        {
            Retinfo ret = default(Retinfo);

            #region 输入项完整性验证。
            // Each check appends its own text instead of returning, so one failed save reports
            // every invalid field together.
            if (zmDbServerModeList.SelectedItem == null || !(zmDbServerModeList.SelectedItem is AllGlbEnumKeyValueRobj))
            {
                ret.Message += "“服务器模式”无效！";
            }
            if (zmDbServerClassList.SelectedItem == null || !(zmDbServerClassList.SelectedItem is AllGlbEnumKeyValueRobj))
            {
                ret.Message += "“服务器级别”无效！";
            }
            // A branch is valid only if it is a branch object with a non-empty ZGuid, because that
            // ZGuid becomes the saved value.
            if (zmLinkCorpBranchList.SelectedItem == null || !(zmLinkCorpBranchList.SelectedItem is AppCorpBranchStoreRobj)
                || String.IsNullOrEmpty(((AppCorpBranchStoreRobj)zmLinkCorpBranchList.SelectedItem).ZGuid))
            {
                ret.Message += "“对应的分部”无效！";
            }

            if (!String.IsNullOrEmpty(ret.Message))
            {
                ret.IsRight = false;
                return ret;
            }
            #endregion

            #region 检测待修改数据，并形成修改记录
            WebAppUserAndAdmin.AppUserAndAdmin webuaa = new WebAppUserAndAdmin.AppUserAndAdmin();
            webuaa.Url = ModuleLaunch.WebServiceURL(webuaa.GetType());
            webuaa.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            WebAppUserAndAdmin.Retinfo retWeb;

            // Each setting row is fetched by its fixed key, and only its ZValue is replaced. For
            // example, a selected mode ID of 2 becomes the text "2".
            AppGlbSettingDataRobj rob1 = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(webuaa.GlbSettingDataGetRobj("2BF410E7F1534FC49DA155FEBDE46A49"),
                SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            rob1.ZValue = ((AllGlbEnumKeyValueRobj)zmDbServerModeList.SelectedItem).ID.ToString();

            AppGlbSettingDataRobj rob2 = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(webuaa.GlbSettingDataGetRobj("A775CFB5D2CD45FEB740043258555086"),
                SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            rob2.ZValue = ((AllGlbEnumKeyValueRobj)zmDbServerClassList.SelectedItem).ID.ToString();

            AppGlbSettingDataRobj rob3 = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(webuaa.GlbSettingDataGetRobj("ACCD23D48E5D467A8219ACA069C3D392"),
                SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            // The branch link is stored as the branch's ZGuid text, not as a number.
            rob3.ZValue = ((AppCorpBranchStoreRobj)zmLinkCorpBranchList.SelectedItem).ZGuid;


            // Each changed row is added to robs1 together with its key in sugs at the same
            // position. This keeps the two arrays sent to the service paired by index.
            List<AppGlbSettingDataRobj> robs1 = new List<AppGlbSettingDataRobj>();
            List<String> sugs = new List<String>();
            // A row counts as changed only when it differs from the value AppMain currently runs
            // with. Unchanged rows are not sent.
            if ((Int32)ModuleLaunch.AppMain.DbServerMode != Convert.ToInt32(rob1.ZValue))
            {
                robs1.Add(rob1);
                sugs.Add(rob1.ZGuid);
            }
            if ((Int32)ModuleLaunch.AppMain.DbServerClass != Convert.ToInt32(rob2.ZValue))
            {
                robs1.Add(rob2);
                sugs.Add(rob2.ZGuid);
            }
            if (ModuleLaunch.AppMain.DbServerLinkCorpBranchZGuid != rob3.ZValue)
            {
                robs1.Add(rob3);
                sugs.Add(rob3.ZGuid);
            }

            // If nothing changed, the result is reported as a failure, so OK shows this text and
            // no restart happens.
            if (robs1.Count == 0)
            {
                ret.Message += "没有发生任何改变，不需要保存！";
                ret.IsRight = false;
                return ret;
            }

            // The user must confirm, because saving forces every online user to log in again.
            DialogResult dlgr = MessageBox.Show(this, "设置发生改变，保存数据后，全部在线用户将必须重新登陆，才能正确继续。"+Environment.NewLine+Environment.NewLine+"是否继续保存？", "提示",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dlgr != System.Windows.Forms.DialogResult.Yes)
            {
                ret.Message += "保存数据被取消！";
                ret.IsRight = false;
                return ret;
            }
            #endregion


            // The keys are copied into an array whose length equals the number of changed rows.
            String[] mysugs = new String[sugs.Count];
            sugs.CopyTo(mysugs);

            // The rows are serialized one byte array each, then packed into the jagged array form
            // the service call takes.
            List<Byte[]> myrobs = RobjConverter<AppGlbSettingDataRobj>.ToXmlstream(robs1, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            Byte[][] myrobsa = RobjConverter<AppGlbSettingDataRobj>.ToXmlstream(myrobs, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));

            #region 保存数据
            try
            {
                // All changed settings are sent in a single call.
                retWeb = webuaa.GlbSettingDataRowListOvr(mysugs, myrobsa);
                if (!retWeb.IsRight)
                {
                    // An empty server message is replaced with generic text. This keeps the
                    // IsRight check below false even when the server gives no reason.
                    ret.Message = (retWeb.Message == "") ? "未知错误！" : retWeb.Message;
                }
                else
                {
                    // Users are taken offline only after the server confirms the save.
                    ModuleLaunch.AppMain.AllUserOffLine();
                }

            }
            catch (Exception ex)
            {
                ret.Message = (ex.Message == "") ? "未知错误！" : ex.Message;
            }

            // Success is decided solely by whether any step left a message.
            ret.IsRight = String.IsNullOrEmpty(ret.Message);
            #endregion

            return ret;
        }

        /// <summary>
        /// 调用绑定的方法，当进行分部操作之后。
        /// </summary>
        private void zmCorpBranchOp_Click(object sender, EventArgs e)
        {
            // One handler serves all three branch buttons and tells them apart by reference
            // comparison of sender.
            if (sender == this.zmCorpBranchIns)
            {
                AppCorpBranchStoreRobj robj = new AppCorpBranchStoreRobj();
                // The new record gets its ZGuid before the editor opens, so it can be found again
                // after the list reloads.
                robj.ZGuid = ZGuidManage.GetNewZGuid();
                AdminBranchStore.AppCorpBranchStoreOp branchStoreOp = new AdminBranchStore.AppCorpBranchStoreOp(ModuleLaunch, ExecuteType.Insert, robj);
                if (branchStoreOp.ShowDialog(this) == DialogResult.OK)
                {
                    // Reloading replaces every item with new objects, so the new branch is
                    // reselected by ZGuid rather than by reference.
                    myRenewalDataForCorpBranchList();

                    AppCorpBranchStoreRobj robj1 = null;
                    // Every item is scanned, and the last one with a matching ZGuid wins.
                    foreach (AppCorpBranchStoreRobj robj2 in this.zmLinkCorpBranchList.Items)
                    {
                        if (robj2.ZGuid == robj.ZGuid)
                            robj1 = robj2;
                    }
                    if (robj1 != null)
                        this.zmLinkCorpBranchList.SelectedItem = robj1;
                }
            }
            else if (sender == this.zmCorpBranchOvr)
            {
                // Editing needs a selected branch object, otherwise a notice is shown and nothing
                // opens.
                if (this.zmLinkCorpBranchList.SelectedItem == null || !(this.zmLinkCorpBranchList.SelectedItem is AppCorpBranchStoreRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                AppCorpBranchStoreRobj robj = (AppCorpBranchStoreRobj)this.zmLinkCorpBranchList.SelectedItem;
                // The selected list item itself is passed to the editor in update mode.
                AdminBranchStore.AppCorpBranchStoreOp branchStoreOp = new AdminBranchStore.AppCorpBranchStoreOp(ModuleLaunch, ExecuteType.Update, robj);
                if (branchStoreOp.ShowDialog(this) == DialogResult.OK)
                {
                    // After a confirmed edit the list is reloaded and the edited branch is found
                    // again by its ZGuid.
                    myRenewalDataForCorpBranchList();

                    AppCorpBranchStoreRobj robj1 = null;
                    foreach (AppCorpBranchStoreRobj robj2 in this.zmLinkCorpBranchList.Items)
                    {
                        if (robj2.ZGuid == robj.ZGuid)
                            robj1 = robj2;
                    }
                    if (robj1 != null)
                        this.zmLinkCorpBranchList.SelectedItem = robj1;
                }
            }
            else if (sender == zmCorpBranchDel)
            {
                if (zmLinkCorpBranchList.SelectedItem == null || !(zmLinkCorpBranchList.SelectedItem is AppCorpBranchStoreRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                AppCorpBranchStoreRobj robj = ((AppCorpBranchStoreRobj)zmLinkCorpBranchList.SelectedItem);
                // Deletion asks for confirmation and shows the branch's display text.
                DialogResult dlgr = MessageBox.Show(this, "确定要删除“" + robj.ShowText + "”？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (dlgr != DialogResult.Yes)
                    return;

                WebAppUserAndAdmin.AppUserAndAdmin webuaa = new WebAppUserAndAdmin.AppUserAndAdmin();
                webuaa.Url = ModuleLaunch.WebServiceURL(webuaa.GetType());
                webuaa.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
                String error = "";
                try
                {
                    // The delete is sent with both the ZGuid and the record's CdcSign.
                    WebAppUserAndAdmin.Retinfo ret = webuaa.CorpBranchStoreRowDel(robj.ZGuid, robj.CdcSign);
                    if (!ret.IsRight)
                    {
                        error = (ret.Message == "") ? "未知错误！" : ret.Message;
                    }
                }
                catch (Exception ex)
                {
                    // Both a service-side failure and a thrown exception end in one error message,
                    // and the list is then left as it was.
                    error = (ex.Message == "") ? "未知错误！" : ex.Message;
                }

                if (!String.IsNullOrEmpty(error))
                {
                    MessageBox.Show(this, error, "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // After a successful delete the list reloads, and the selection falls back to the
                // stored link or to the first branch.
                myRenewalDataForCorpBranchList();
            }
        }
    }
}
