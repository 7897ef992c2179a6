/*
 * Shows a dialog for creating, editing or viewing a staff account and the permission codes
 * attached to it. The constructor stores the module launcher, the mode and the record. The Load
 * handler then runs myRenewalDataAndUI, which fills the branch and state lists, sets each field by
 * mode and by whether the current user is an administrator, and builds one tab per module that
 * supplies a permission page, keeping the pages in _PopedomOpDict. The OK button calls myFromSave,
 * which copies the record, fills and checks it through myFormGetRobj, sends it to the insert or
 * update web method and reloads the saved record. Failures come back as a Retinfo message that
 * zmOk_Click shows, and success closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff
{
    /// <summary>
    /// 操作界面
    /// </summary>
    public class CorpStaffManageOp : Form, IAppServiceStaffSeeDialog
    {
        /// <summary>
        /// Disposed in Dispose only when it has been set.
        /// </summary>
        IContainer components;
        private Label label1;
        private TextBox zmUserName;
        private TextBox zmPassword1;
        private Label label2;
        private TextBox zmPassword2;
        private Label label3;
        private Label label4;
        private ComboBox zmUserState;
        private TabControl zmTabPopedomOp;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private Button zmOk;
        private Button zmEsc;
        private CheckBox zmIsOvrUPassword;
        private ComboBox zmBranchStoreList;
        private Label label5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed controls and hooks up the Load, button and checkbox handlers; tabPage1
        /// is only a layout placeholder, because myRenewalDataAndUI clears the tab control's pages
        /// before adding the module pages.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.zmUserName = new System.Windows.Forms.TextBox();
            this.zmPassword1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.zmPassword2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.zmUserState = new System.Windows.Forms.ComboBox();
            this.zmTabPopedomOp = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zmOk = new System.Windows.Forms.Button();
            this.zmEsc = new System.Windows.Forms.Button();
            this.zmIsOvrUPassword = new System.Windows.Forms.CheckBox();
            this.zmBranchStoreList = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.zmTabPopedomOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "职员姓名：";
            // 
            // zmUserName
            // 
            this.zmUserName.Location = new System.Drawing.Point(84, 22);
            this.zmUserName.Name = "zmUserName";
            this.zmUserName.Size = new System.Drawing.Size(150, 21);
            this.zmUserName.TabIndex = 1;
            // 
            // zmPassword1
            // 
            this.zmPassword1.Location = new System.Drawing.Point(84, 124);
            this.zmPassword1.Name = "zmPassword1";
            this.zmPassword1.PasswordChar = '●';
            this.zmPassword1.Size = new System.Drawing.Size(150, 21);
            this.zmPassword1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "密    码：";
            // 
            // zmPassword2
            // 
            this.zmPassword2.Location = new System.Drawing.Point(84, 160);
            this.zmPassword2.Name = "zmPassword2";
            this.zmPassword2.PasswordChar = '●';
            this.zmPassword2.Size = new System.Drawing.Size(150, 21);
            this.zmPassword2.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "密码确认：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 199);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "职员状态：";
            // 
            // zmUserState
            // 
            this.zmUserState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmUserState.FormattingEnabled = true;
            this.zmUserState.Location = new System.Drawing.Point(84, 196);
            this.zmUserState.Name = "zmUserState";
            this.zmUserState.Size = new System.Drawing.Size(150, 20);
            this.zmUserState.TabIndex = 8;
            // 
            // zmTabPopedomOp
            // 
            this.zmTabPopedomOp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.zmTabPopedomOp.Controls.Add(this.tabPage1);
            this.zmTabPopedomOp.Location = new System.Drawing.Point(250, 16);
            this.zmTabPopedomOp.Name = "zmTabPopedomOp";
            this.zmTabPopedomOp.SelectedIndex = 0;
            this.zmTabPopedomOp.Size = new System.Drawing.Size(377, 346);
            this.zmTabPopedomOp.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(369, 321);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "权限列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 363);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(618, 11);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(193, 382);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 11;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(374, 382);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 12;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmIsOvrUPassword
            // 
            this.zmIsOvrUPassword.AutoSize = true;
            this.zmIsOvrUPassword.Location = new System.Drawing.Point(84, 93);
            this.zmIsOvrUPassword.Name = "zmIsOvrUPassword";
            this.zmIsOvrUPassword.Size = new System.Drawing.Size(96, 16);
            this.zmIsOvrUPassword.TabIndex = 13;
            this.zmIsOvrUPassword.Text = "是否修改密码";
            this.zmIsOvrUPassword.UseVisualStyleBackColor = true;
            this.zmIsOvrUPassword.CheckedChanged += new System.EventHandler(this.zmIsOvrUPassword_CheckedChanged);
            // 
            // zmBranchStoreList
            // 
            this.zmBranchStoreList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmBranchStoreList.FormattingEnabled = true;
            this.zmBranchStoreList.Location = new System.Drawing.Point(84, 58);
            this.zmBranchStoreList.Name = "zmBranchStoreList";
            this.zmBranchStoreList.Size = new System.Drawing.Size(150, 20);
            this.zmBranchStoreList.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "所属分部：";
            // 
            // CorpStaffManageOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 416);
            this.Controls.Add(this.zmBranchStoreList);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.zmIsOvrUPassword);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zmTabPopedomOp);
            this.Controls.Add(this.zmUserState);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.zmPassword2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.zmPassword1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zmUserName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorpStaffManageOp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "职员信息及权限-新建";
            this.Load += new System.EventHandler(this.Form_Load);
            this.zmTabPopedomOp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        //权限Key
        Dictionary<IPopedomOpUI, TabPage> _PopedomOpDict = new Dictionary<IPopedomOpUI, TabPage>();

        /// <summary>
        /// Chooses the branch taken in myRenewalDataAndUI and myFromSave (New, Modify or See).
        /// </summary>
        ExecuteType _ExecuteType;
        /// <summary>
        /// The record being edited; its ZGuid must be non-empty or the dialog closes on load, and
        /// after a successful save it is replaced by the copy fetched from the server.
        /// </summary>
        AppCorpStaffManageRobj _FormRobj;
        #region 生成器

        /// <summary>
        /// 生成器1
        /// </summary>
        public CorpStaffManageOp(IModuleLaunch moduleLaunch, ExecuteType executeType, AppCorpStaffManageRobj robj)
        {
            // These fields are set before InitializeComponent, and the Load handler reads
            // ModuleLaunch and _FormRobj, so the form must not be shown without them.
            ModuleLaunch = moduleLaunch;
            _ExecuteType = executeType;
            _FormRobj = robj;
            //记录对象

            //组建化初始
            this.InitializeComponent();
        }

        #endregion
        #region 控件事件
        /// <summary>
        /// Load事件
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // The form is made visible before the slower filling below, so the module tabs appear
            // as each DoEvents call processes pending messages.
            this.Show();
            myRenewalDataAndUI();
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void zmOk_Click(object sender, EventArgs e)
        {           
            // In See mode OK is disabled, so myFromSave is reached here only in the New and Modify
            // modes.
            Retinfo r = myFromSave();;
            // Success needs both IsRight and an empty message; any other result keeps the dialog
            // open and shows the collected message.
            if (r.IsRight && r.Message == "")
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(this, "出错：" + r.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void zmEsc_Click(object sender, EventArgs e)
        {
            // A modal dialog closes by getting a DialogResult, while a modeless one must be closed
            // explicitly.
            if (this.Modal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 修改密码变动
        /// </summary>
        private void zmIsOvrUPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Both password boxes follow the checkbox. myRenewalDataAndUI also calls this directly
            // because assigning Checked its current value raises no CheckedChanged event.
            zmPassword1.Enabled = zmIsOvrUPassword.Checked;
            zmPassword2.Enabled = zmIsOvrUPassword.Checked;
        }
        #endregion
        #region 界面处理
        /// <summary>
        /// 界面生成
        /// </summary>
        void myRenewalDataAndUI()
        {
            // Without a record key nothing else is loaded; the dialog is closed the same way as
            // the cancel button does it, and the method returns early.
            if (string.IsNullOrEmpty(_FormRobj.ZGuid))
            {
                MessageBox.Show(this, "错误：客户信息无效！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (this.Modal)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.Close();
                }
                return;
            }
            AllCorpBranchStoreRobj myBranchstore = null;
            // Returns the branch list and, through the out parameter, a default branch, which
            // becomes the selection in New mode.
            List<AllCorpBranchStoreRobj> listBranchstore = ModuleLaunch.AppMain.AppServiceModule.BranchStoreGetList(AllCorpBranchForMotive.FormStaffManage, "", out myBranchstore);
            zmBranchStoreList.DataSource = listBranchstore;
            zmBranchStoreList.SelectedItem = myBranchstore;

            AppGlbEnumKeyValueOp ev = new AppGlbEnumKeyValueOp();
            // Fills the state list from the enumeration class given by this code; the matching
            // record is looked up with GetRobj below.
            zmUserState.DataSource = ev.GetListForClass(110203000);

            //权限编码列表
            List<string> listPopedom = new List<string>();
            // The stored codes are '/'-separated, and empty pieces are dropped; for example
            // "A//B/" gives [A, B]. This matches the format that myFormGetRobj writes back.
            foreach (string item in _FormRobj.UPopedom.Split('/'))
            {
                if (!string.IsNullOrEmpty(item))
                {
                    try
                    {
                        listPopedom.Add(item);
                    }
                    catch
                    {
                    }
                }
            }

            //权限界面是否可用
            bool popedomEnabled = false;
            // Modes: an administrator creating edits everything; an administrator modifying edits
            // everything except the name and state of an administrator record; a non-administrator
            // modifying changes only the password; See locks all fields and OK. Every other
            // combination throws.
            if ((_ExecuteType == ExecuteType.New) && (ModuleLaunch.AppMain.UserCredentials.RecClass == ModuleLaunchAPP.AdministratorRecClass))
            {
                this.Text = "职员信息及权限 - 新建";

                zmUserName.Text = "";
                zmPassword1.Text = "";
                zmPassword2.Text = "";
                // On create the password checkbox is forced on and locked, so both password boxes
                // stay enabled.
                zmIsOvrUPassword.Enabled = false;//新建时不可选
                zmIsOvrUPassword.Checked = true;
                zmBranchStoreList.SelectedItem = myBranchstore;
                zmBranchStoreList.Enabled = true;
                zmUserState.SelectedItem = ev.GetRobj(110203001);//新建缺省值设置
                popedomEnabled = true;

                zmIsOvrUPassword_CheckedChanged(zmIsOvrUPassword, EventArgs.Empty);//界面UI处理
            }
            else if ((_ExecuteType == ExecuteType.Modify) && (ModuleLaunch.AppMain.UserCredentials.RecClass == ModuleLaunchAPP.AdministratorRecClass))
            {
                this.Text = "职员信息及权限 - 修改 [" + _FormRobj.UserName + "]";

                zmUserName.Text = _FormRobj.UserName;
                zmPassword1.Text = "";
                zmPassword2.Text = "";
                zmIsOvrUPassword.Enabled = true;
                zmIsOvrUPassword.Checked = false;
                // Find returns null when no branch has the record's BranchStore key, leaving no
                // selection, which myFormGetRobj then reports as an empty branch.
                zmBranchStoreList.SelectedItem = listBranchstore.Find(delegate(AllCorpBranchStoreRobj robj) { if (robj.ZGuid == _FormRobj.BranchStore)return true; else return false; });
                zmUserState.SelectedItem = ev.GetRobj((int)_FormRobj.RecState);

                zmUserName.Enabled = true;
                zmBranchStoreList.Enabled = true;
                zmUserState.Enabled = true;
                popedomEnabled = true;
                // When the edited record is itself an administrator, its name and state stay
                // locked even for an administrator.
                if (_FormRobj.RecClass == ModuleLaunchAPP.AdministratorRecClass)
                {
                    zmUserName.Enabled = false;
                    zmUserState.Enabled = false;
                }
                zmIsOvrUPassword_CheckedChanged(zmIsOvrUPassword, EventArgs.Empty);//界面UI处理
                zmOk.Enabled = true;
            }
            else if (_ExecuteType == ExecuteType.Modify)
            {
                this.Text = "职员信息及权限 - 修改 [" + _FormRobj.UserName + "]";

                zmUserName.Text = _FormRobj.UserName;
                zmPassword1.Text = "";
                zmPassword2.Text = "";
                // For a non-administrator the password change is forced on, so saving always sends
                // new password hashes.
                zmIsOvrUPassword.Enabled = false;
                zmIsOvrUPassword.Checked = true;
                zmBranchStoreList.SelectedItem = listBranchstore.Find(delegate(AllCorpBranchStoreRobj robj) { if (robj.ZGuid == _FormRobj.BranchStore)return true; else return false; });
                zmUserState.SelectedItem = ev.GetRobj((int)_FormRobj.RecState);

                zmUserName.Enabled = false;
                zmBranchStoreList.Enabled = false;
                zmUserState.Enabled = false;
                popedomEnabled = false;
                zmIsOvrUPassword_CheckedChanged(zmIsOvrUPassword, EventArgs.Empty);//界面UI处理
                zmOk.Enabled = true;
            }
            else if (_ExecuteType == ExecuteType.See)
            {
                this.Text = "职员信息及权限 - 查看 [" + _FormRobj.UserName + "]";

                zmUserName.Text = _FormRobj.UserName;
                zmPassword1.Text = "";
                zmPassword2.Text = "";
                zmIsOvrUPassword.Enabled = false;
                zmIsOvrUPassword.Checked = false;
                zmBranchStoreList.SelectedItem = listBranchstore.Find(delegate(AllCorpBranchStoreRobj robj) { if (robj.ZGuid == _FormRobj.BranchStore)return true; else return false; });
                zmUserState.SelectedItem = ev.GetRobj((int)_FormRobj.RecState);

                zmUserName.Enabled = false;
                zmBranchStoreList.Enabled = false;
                zmUserState.Enabled = false;
                popedomEnabled = false;
                zmIsOvrUPassword_CheckedChanged(zmIsOvrUPassword, EventArgs.Empty);//界面UI处理
                // With OK disabled the view can only be left by cancelling.
                zmOk.Enabled = false;
            }
            else
            {
                // Reached, for example, when a non-administrator opens the dialog in New mode.
                throw new Exception("发生未知错误！");
            }

            #region 权限设置
            {
                // Both the dictionary and the tab pages, including the designer's tabPage1, are
                // cleared so the pages are rebuilt from the modules each time.
                _PopedomOpDict.Clear();
                this.zmTabPopedomOp.Controls.Clear();
                foreach (IModuleLaunch item in ModuleLaunch.AppMain.ModuleList)
                {
                    // Each module gets a read-only view of the current codes and returns null when
                    // it has no permission page, in which case no tab is added.
                    IPopedomOpUI popedomOpUI = item.PopedomOpUI(listPopedom.AsReadOnly());
                    if (popedomOpUI != null)
                    {
                        TabPage tabPage = new TabPage();
                        tabPage.Text = item.ShowText;
                        this.zmTabPopedomOp.Controls.Add(tabPage);
                        tabPage.Controls.Add(popedomOpUI.AsShowUI);
                        // Administrator create and modify leave the pages editable; the other
                        // modes show them read-only.
                        popedomOpUI.UIEnabled = popedomEnabled;//设置权限界面是否可用
                        _PopedomOpDict.Add(popedomOpUI, tabPage);//记录对应关系 
                        // Selecting each new tab and pumping messages lets each page lay out and
                        // paint as it is added; afterwards the first tab is selected again.
                        this.zmTabPopedomOp.SelectedTab = tabPage;
                        Application.DoEvents();
                    }
                }
                // If no module supplied a page, the tab control is empty at this point.
                this.zmTabPopedomOp.SelectedIndex = 0;
            }
            #endregion
        }

        /// <summary>
        /// Casts the selected branch, giving null when nothing is selected.
        /// </summary>
        AllCorpBranchStoreRobj mySelectedBranchStore
        {
            get { return (AllCorpBranchStoreRobj)zmBranchStoreList.SelectedItem; }
        }

        /// <summary>
        /// 值获取
        /// </summary>
        Retinfo myFormGetRobj(ref AppCorpStaffManageRobj robj)
        {
            // Errors are added to one message string, so several failed checks appear together.
            Retinfo r = new Retinfo();

            // The trimmed values are written back to the text boxes, so the user sees what is
            // checked and hashed.
            zmUserName.Text = zmUserName.Text.Trim();
            zmPassword1.Text = zmPassword1.Text.Trim();
            zmPassword2.Text = zmPassword2.Text.Trim();
            if (zmUserName.Text == "")
            {
                r.Message += "名称不能为空！";
            }
            if (!(zmBranchStoreList.SelectedItem is AllCorpBranchStoreRobj))
            {
                r.Message += "所属分部不能为空！";
            }

            // When the password checkbox is off, both boxes are empty and this check passes.
            if (zmPassword1.Text != zmPassword2.Text)
            {
                r.Message += "密码有错！";
            }
            if (!(zmUserState.SelectedItem is AppGlbEnumKeyValueRobj))
            {
                r.Message += "状态错误！";
            }
            if (r.Message == "")
            {
                EncryptDecrypt e = new EncryptDecrypt();
                // An administrator sets name, passwords, branch, permissions and state, while any
                // other user changes only the password hashes on the copied record.
                if (ModuleLaunch.AppMain.UserCredentials.RecClass == ModuleLaunchAPP.AdministratorRecClass)
                {
                    robj.UserName = zmUserName.Text;
                    // The hash input is the fixed prefix, then the lower-cased user name, then the
                    // password, and the result is upper-cased; for user "Li" and password "abc"
                    // the input ends with "liabc". The confirmation box is hashed the same way
                    // into UPassword2.
                    string p1 = e.MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + robj.UserName.ToLower() + zmPassword1.Text).ToUpper();
                    robj.UPassword = p1;
                    p1 = e.MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + robj.UserName.ToLower() + zmPassword2.Text).ToUpper();
                    robj.UPassword2 = p1;
                    robj.BranchStore = ((AllCorpBranchStoreRobj)zmBranchStoreList.SelectedItem).ZGuid;
                    string spop = "";
                    // Codes from every permission page are joined with a leading '/', and the
                    // first slash is then removed; pages returning [A] and [B, C] give "/A/B/C",
                    // which becomes "A/B/C". With no codes the result stays empty.
                    foreach (IPopedomOpUI item in _PopedomOpDict.Keys)
                    {
                        foreach (string strPop in item.SelectedKey())
                        {
                            spop += "/" + strPop;
                        }
                    }
                    spop = (spop == "") ? "" : spop.Remove(0, 1);
                    robj.UPopedom = spop;
                    robj.RecState = ((AppGlbEnumKeyValueRobj)zmUserState.SelectedItem).ID;
                }
                else
                {
                    // The name comes from the record and not from the text box, which this user
                    // cannot edit.
                    string p1 = e.MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + robj.UserName.ToLower() + zmPassword1.Text).ToUpper();
                    robj.UPassword = p1;
                    p1 = e.MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + robj.UserName.ToLower() + zmPassword2.Text).ToUpper();
                    robj.UPassword2 = p1;
                }
            }
            // IsRight holds exactly when no check added a message.
            r.IsRight = r.Message == "";
            return r;
        }

        /// <summary>
        /// 表单保存
        /// </summary>
        Retinfo myFromSave()
        {
            Retinfo r = new Retinfo();
            // The form is filled into a copy made through the dictionary round trip, so _FormRobj
            // keeps its old values when the checks or the server call fail.
            if ((_ExecuteType == ExecuteType.New) && (ModuleLaunch.AppMain.UserCredentials.RecClass == ModuleLaunchAPP.AdministratorRecClass))
            {
                AppCorpStaffManageRobj otobj = new AppCorpStaffManageRobj();
                otobj.ConvertFormDict(_FormRobj.ConvertToDict());
                r = myFormGetRobj(ref otobj);
                if (!r.IsRight)
                {
                    return r;
                }
                AppUserAndAdmin userAdmin = new AppUserAndAdmin();
                // The service address comes from the module launcher, and the current user's
                // credentials are copied into the service's own credentials type.
                userAdmin.Url = ModuleLaunch.WebServiceURL(userAdmin.GetType());
                userAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
                try
                {
                    // The record is serialized in the form chosen by the client's ClientTechnic
                    // setting, and the same setting is used when the saved record is read back.
                    WebAppUserAndAdmin.Retinfo rw = userAdmin.CorpStaffManageRowIns(RobjConverter<AppCorpStaffManageRobj>.ToXmlstream(otobj, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic)));
                    if (!rw.IsRight)
                    {
                        // An empty server message is replaced with a generic one, so zmOk_Click
                        // never treats this failure as success.
                        r.Message = rw.Message == "" ? "未知错误！" : rw.Message;
                        return r;
                    }
                    // The new row is read back using the key of the record passed in, which the
                    // copy carried into the insert.
                    _FormRobj = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(userAdmin.CorpStaffManageGetRobj(_FormRobj.ZGuid),SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
                }
                catch (Exception ex)
                {
                    r.Message = ex.Message == "" ? "未知错误！" : ex.Message;
                    return r;
                }
            }
            else if (_ExecuteType == ExecuteType.Modify)
            {
                AppCorpStaffManageRobj otobj = new AppCorpStaffManageRobj();
                otobj.ConvertFormDict(_FormRobj.ConvertToDict());
                r = myFormGetRobj(ref otobj);
                if (!r.IsRight)
                {
                    return r;
                }
                bool mm = false;
                // Tells the update whether the password hashes in the record should be applied.
                if (zmIsOvrUPassword.Checked)
                {
                    mm = true;
                }
                AppUserAndAdmin userAdmin = new AppUserAndAdmin();
                userAdmin.Url = ModuleLaunch.WebServiceURL(userAdmin.GetType());
                userAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
                try
                {
                    WebAppUserAndAdmin.Retinfo rw = userAdmin.CorpStaffManageRowOvr(otobj.ZGuid, RobjConverter<AppCorpStaffManageRobj>.ToXmlstream(otobj, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic)), mm);
                    if (!rw.IsRight)
                    {
                        r.Message = rw.Message == "" ? "未知错误！" : rw.Message;
                        return r;
                    }
                    // Editing one's own account asks the user to log in again and restarts the
                    // application.
                    if (otobj.ZGuid == ModuleLaunch.AppMain.UserCredentials.UserZGuid)
                    {
                        MessageBox.Show(this, "当前用户信息已经改变，需要重新登陆！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ModuleLaunch.AppMain.ApplicationRestart();
                    }
                    _FormRobj = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(userAdmin.CorpStaffManageGetRobj(_FormRobj.ZGuid), SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
                }
                catch (Exception ex)
                {
                    r.Message = ex.Message == "" ? "未知错误！" : ex.Message;
                    return r;
                }
            }
            else
            {
                // Reached in See mode, where OK is disabled, and for New by a non-administrator.
                throw new Exception("未知的操作！");
            }
            r.IsRight = r.Message == "";
            return r;
        }
        #endregion
        #region 实体属性

        /// <summary>
        /// Set in the constructor and used for the service URL, the credentials, the module list
        /// and the branch service.
        /// </summary>
        private IModuleLaunch ModuleLaunch;
        /// <summary>
        /// Lets callers holding the IAppServiceStaffSeeDialog interface show this form.
        /// </summary>
        public Form AsShowUI
        {
            get { return this; }
        }
        #endregion
    }
}
