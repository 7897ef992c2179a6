/*
 * Shows the database server's architecture mode, its server level and its current settings marker
 * in a window opened as an IChildForm of the host module. When the form loads, myRenewalDataAndUI
 * reads the marker through the AppUserAndAdmin web service and fills the read-only boxes. It then
 * picks a message and enables the create button only for RemoteSQLServer or RemoteService mode at
 * WareHouse level. The button calls the service to create a marker, and on success the same
 * refresh runs again, so both paths rebuild the whole display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;
using GarleRo.SYBEDOR.ALL.ABase;
using System.Xml.Serialization;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    /// <summary>
    /// Window that shows the server architecture mode, the server level and the current settings
    /// marker, and lets the main server of a Client or DClient setup create a new marker.
    /// </summary>
    public class DbServerSettingState : Form, IChildForm
    {
        private IContainer components = null;
        private Label label1;
        private Button zmCreateSettingSign;
        private Label label4;
        private Label label3;
        /// <summary>
        /// The read-only boxes and zmMsg are rewritten in full on every refresh, so their designer
        /// text holds only until the first load.
        /// </summary>
        private TextBox zmDbServerModeText;
        private TextBox zmDbServerClassText;
        private TextBox zmDbServerSettingSign;
        private Label zmMsg;

        public DbServerSettingState(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
            InitializeComponent();
            // This must follow the assignment above, because the icon is read through
            // ModuleLaunch.
            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }

        #region IChildForm

        /// <summary>
        /// Fixed values for every instance; ShowText matches the window title set in
        /// InitializeComponent.
        /// </summary>
        public string ZGuid => "AEB2F76E13514033A530CD11D8E5914D";
        public string ShowText => "服务器设置状况";
        public IModuleLaunch ModuleLaunch { get; private set; }

        /// <summary>
        /// Hands the host this same form instance to display.
        /// </summary>
        public Form AsShowUI
        {
            get { return this; }
        }

        /// <summary>
        /// Always returns true, so this form never refuses to load.
        /// </summary>
        public bool IsLoad()
        {
            return true;
        }

        /// <summary>
        /// Always returns true, so this form never refuses to unload.
        /// </summary>
        public bool IsUnload()
        {
            return true;
        }

        public string ShowSign { get; set; }

        /// <summary>
        /// Does nothing, because the form keeps no open resources of its own.
        /// </summary>
        public void AllClose()
        {
        }

        /// <summary>
        /// Always null, because this form passes no extra data back to the host.
        /// </summary>
        public object PlusData
        {
            get
            {
                return null;
            }
        }

        #endregion IChildForm

        /// <summary>
        /// Hooked to Load in InitializeComponent, so the service is first called when the window is
        /// shown, not when it is constructed.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            // Activate and DoEvents let the window show before the blocking web service calls
            // below.
            this.Activate();
            Application.DoEvents();
            myRenewalDataAndUI();
        }

        /// <summary>
        /// Has no error handling, so a service failure propagates to the caller, Form_Load or the
        /// click handler.
        /// </summary>
        private void myRenewalDataAndUI()
        {
            // The button starts disabled, so it stays off if a service call below throws before a
            // branch enables it.
            zmCreateSettingSign.Enabled = false;

            AppGlbEnumKeyValueOp appGlbEnumKeyValueOp = new AppGlbEnumKeyValueOp();
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin();
            // Each call builds a new proxy, taking its URL from ModuleLaunch for this proxy type
            // and a copy of the logged-in user's credentials in the service's own type.
            appUserAndAdmin.Url = this.ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
            appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            // The marker is read once and used both for display and for the empty check below.
            string settingSign = appUserAndAdmin.DbServerHostSettingSign();

            // Each enum is cast to int and passed to GetShowText for its display text, the same
            // lookup the message below uses for mode names.
            zmDbServerModeText.Text = appGlbEnumKeyValueOp.GetShowText((int)this.ModuleLaunch.AppMain.DbServerMode);
            zmDbServerClassText.Text = appGlbEnumKeyValueOp.GetShowText((int)this.ModuleLaunch.AppMain.DbServerClass);
            zmDbServerSettingSign.Text = settingSign;

            // Local and Web modes need no marker, so creation is never offered there.
            if (
                (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.LocalhostSQLite
                || (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLite
                )
            {
                zmMsg.Text = "服务器构架模式为：" + Environment.NewLine + Environment.NewLine
                    + "“" + appGlbEnumKeyValueOp.GetShowText((int)DbServerMode.LocalhostSQLite) + "”或“" + appGlbEnumKeyValueOp.GetShowText((int)DbServerMode.RemoteSQLite)
                    + "”" + Environment.NewLine + Environment.NewLine + "不需要“服务器设置状态！”";
                zmCreateSettingSign.Enabled = false;
            }

            else if (
                (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteSQLServer
                || (int)this.ModuleLaunch.AppMain.DbServerMode == (int)DbServerMode.RemoteService
                )
            {
                // Only a Main-level server may create a marker. Any other level gets a message and
                // a disabled button.
                if ((int)this.ModuleLaunch.AppMain.DbServerClass == (int)DbServerClass.WareHouse)
                {
                    // Both null and "" count as no marker, and in that case the change check is
                    // skipped.
                    if (string.IsNullOrEmpty(settingSign))
                    {
                        zmMsg.Text = "当前的“服务器设置标记”为空，请单击按钮创建！";
                        zmCreateSettingSign.Enabled = true;
                    }
                    else
                    {
                        // A second service call, made only when a marker already exists.
                        if (appUserAndAdmin.DbServerSettingIsUnchanged())
                        {
                            zmMsg.Text = "当前的“服务器设置”没有发生改变，不建议创建新的设置标记！";
                            // Unchanged settings only earn a warning, and the button stays
                            // enabled.
                            zmCreateSettingSign.Enabled = true;
                        }
                        else
                        {
                            zmMsg.Text = "当前的“服务器设置”已经发生改变，请单击按钮创建新的设置标记！";
                            zmCreateSettingSign.Enabled = true;
                        }
                    }
                }

                else
                {
                    // Covers every level other than WareHouse while in one of the two remote
                    // modes.
                    zmMsg.Text = "“当前服务器级别”决定不可以在这个服务器上创建“服务器设置状态”";
                    zmCreateSettingSign.Enabled = false;
                }
            }
            else
            {
                // Any mode other than the four handled above lands here with the button disabled.
                zmMsg.Text = "未知的服务器构架模式！”";
                zmCreateSettingSign.Enabled = false;
            }
        }

        /// <summary>
        /// Builds its own proxy the same way myRenewalDataAndUI does, because no proxy is kept in a
        /// field.
        /// </summary>
        private void zmCreateSettingSign_Click(object sender, EventArgs e)
        {
            // Disabling the whole form blocks repeat clicks while the service call runs. It is
            // re-enabled once the call and the refresh are over, whether or not they succeeded.
            this.Enabled = false;
            try
            {
                AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin();
                appUserAndAdmin.Url = this.ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
                appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

                Retinfo retinfo = appUserAndAdmin.DbServerCreateHostSettingSign();
                // On failure the display is not refreshed, so the old marker and message stay, and
                // only retinfo.Message is reported.
                if (retinfo.IsRight)
                {
                    // Refreshing before the dialog shows the new marker and message behind it.
                    myRenewalDataAndUI();
                    MessageBox.Show(this, "成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(this, "出错：" + retinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                this.Enabled = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// When disposing is true, components is released only if it was created; base.Dispose then
        /// releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the button's Click and the form's Load handlers. The three text boxes stretch with
        /// the width, zmMsg stretches both ways and the button stays at the bottom right when the
        /// window is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.zmCreateSettingSign = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.zmDbServerModeText = new System.Windows.Forms.TextBox();
            this.zmDbServerClassText = new System.Windows.Forms.TextBox();
            this.zmDbServerSettingSign = new System.Windows.Forms.TextBox();
            this.zmMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 64;
            this.label1.Text = "服务器设置标记：";
            // 
            // zmCreateSettingSign
            // 
            this.zmCreateSettingSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmCreateSettingSign.Location = new System.Drawing.Point(350, 281);
            this.zmCreateSettingSign.Name = "zmCreateSettingSign";
            this.zmCreateSettingSign.Size = new System.Drawing.Size(130, 23);
            this.zmCreateSettingSign.TabIndex = 61;
            this.zmCreateSettingSign.Text = "创建 新的设置标记";
            this.zmCreateSettingSign.UseVisualStyleBackColor = true;
            this.zmCreateSettingSign.Click += new System.EventHandler(this.zmCreateSettingSign_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 59;
            this.label4.Text = "服务器构架模式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "当前服务器级别：";
            // 
            // zmDbServerModeText
            // 
            this.zmDbServerModeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerModeText.Location = new System.Drawing.Point(16, 26);
            this.zmDbServerModeText.Name = "zmDbServerModeText";
            this.zmDbServerModeText.ReadOnly = true;
            this.zmDbServerModeText.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerModeText.TabIndex = 66;
            this.zmDbServerModeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmDbServerClassText
            // 
            this.zmDbServerClassText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerClassText.Location = new System.Drawing.Point(16, 73);
            this.zmDbServerClassText.Name = "zmDbServerClassText";
            this.zmDbServerClassText.ReadOnly = true;
            this.zmDbServerClassText.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerClassText.TabIndex = 67;
            this.zmDbServerClassText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmDbServerSettingSign
            // 
            this.zmDbServerSettingSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerSettingSign.Location = new System.Drawing.Point(16, 120);
            this.zmDbServerSettingSign.Name = "zmDbServerSettingSign";
            this.zmDbServerSettingSign.ReadOnly = true;
            this.zmDbServerSettingSign.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerSettingSign.TabIndex = 68;
            this.zmDbServerSettingSign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmMsg
            // 
            this.zmMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.zmMsg.Font = new System.Drawing.Font("宋体", 10F);
            this.zmMsg.ForeColor = System.Drawing.Color.Red;
            this.zmMsg.Location = new System.Drawing.Point(14, 158);
            this.zmMsg.Name = "zmMsg";
            this.zmMsg.Size = new System.Drawing.Size(466, 120);
            this.zmMsg.TabIndex = 69;
            this.zmMsg.Text = "综合判断";
            this.zmMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DbServerSettingState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 316);
            this.Controls.Add(this.zmMsg);
            this.Controls.Add(this.zmDbServerSettingSign);
            this.Controls.Add(this.zmDbServerClassText);
            this.Controls.Add(this.zmDbServerModeText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmCreateSettingSign);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.Name = "DbServerSettingState";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器设置状况";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
