namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    partial class AppLogin
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppLogin));
            this.zmUserName = new System.Windows.Forms.TextBox();
            this.zmPassword = new System.Windows.Forms.TextBox();
            this.zmServerURI = new System.Windows.Forms.TextBox();
            this.zmButOK = new GarleRo.LIB.DNF.Fenlenix.Picbutton();
            this.zmButClose = new GarleRo.LIB.DNF.Fenlenix.Picbutton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.zmSoftVersion = new System.Windows.Forms.Label();
            this.zmLoadingIMG = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.zmLoadingIMG)).BeginInit();
            this.SuspendLayout();
            // 
            // zmUserName
            // 
            this.zmUserName.Location = new System.Drawing.Point(204, 178);
            this.zmUserName.Name = "zmUserName";
            this.zmUserName.Size = new System.Drawing.Size(191, 21);
            this.zmUserName.TabIndex = 4;
            // 
            // zmPassword
            // 
            this.zmPassword.Location = new System.Drawing.Point(204, 212);
            this.zmPassword.Name = "zmPassword";
            this.zmPassword.PasswordChar = '●';
            this.zmPassword.Size = new System.Drawing.Size(191, 21);
            this.zmPassword.TabIndex = 6;
            // 
            // zmServerURI
            // 
            this.zmServerURI.Location = new System.Drawing.Point(204, 144);
            this.zmServerURI.Name = "zmServerURI";
            this.zmServerURI.Size = new System.Drawing.Size(191, 21);
            this.zmServerURI.TabIndex = 2;
            // 
            // zmButOK
            // 
            this.zmButOK.BackColorCheckedTrue = System.Drawing.Color.Empty;
            this.zmButOK.BackColorEnabledFalse = System.Drawing.Color.Empty;
            this.zmButOK.BackColorMouseDown = System.Drawing.Color.Empty;
            this.zmButOK.BackColorMouseEnter = System.Drawing.Color.Empty;
            this.zmButOK.BackColorMouseLeave = System.Drawing.Color.Empty;
            this.zmButOK.Checked = false;
            this.zmButOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zmButOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zmButOK.ForeColorCheckedTrue = System.Drawing.Color.Empty;
            this.zmButOK.ForeColorEnabledFalse = System.Drawing.Color.Empty;
            this.zmButOK.ForeColorMouseDown = System.Drawing.Color.Empty;
            this.zmButOK.ForeColorMouseEnter = System.Drawing.Color.Empty;
            this.zmButOK.ForeColorMouseLeave = System.Drawing.Color.Empty;
            this.zmButOK.Image = ((System.Drawing.Image)(resources.GetObject("zmButOK.Image")));
            this.zmButOK.ImageCheckedSign = null;
            this.zmButOK.ImageCheckedTrue = null;
            this.zmButOK.ImageEnableFalse = null;
            this.zmButOK.ImageMouseDown = null;
            this.zmButOK.ImageMouseEnter = null;
            this.zmButOK.ImageMouseLeave = global::GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.ButtonBG_88X26;
            this.zmButOK.Location = new System.Drawing.Point(178, 255);
            this.zmButOK.Name = "zmButOK";
            this.zmButOK.Size = new System.Drawing.Size(75, 23);
            this.zmButOK.TabIndex = 11;
            this.zmButOK.Text = "登录";
            this.zmButOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zmButOK.Value = null;
            this.zmButOK.Click += new System.EventHandler(this.zmButOK_Click);
            // 
            // zmButClose
            // 
            this.zmButClose.BackColorCheckedTrue = System.Drawing.Color.Empty;
            this.zmButClose.BackColorEnabledFalse = System.Drawing.Color.Empty;
            this.zmButClose.BackColorMouseDown = System.Drawing.Color.Empty;
            this.zmButClose.BackColorMouseEnter = System.Drawing.Color.Empty;
            this.zmButClose.BackColorMouseLeave = System.Drawing.Color.Empty;
            this.zmButClose.Checked = false;
            this.zmButClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zmButClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zmButClose.ForeColorCheckedTrue = System.Drawing.Color.Empty;
            this.zmButClose.ForeColorEnabledFalse = System.Drawing.Color.Empty;
            this.zmButClose.ForeColorMouseDown = System.Drawing.Color.Empty;
            this.zmButClose.ForeColorMouseEnter = System.Drawing.Color.Empty;
            this.zmButClose.ForeColorMouseLeave = System.Drawing.Color.Empty;
            this.zmButClose.Image = ((System.Drawing.Image)(resources.GetObject("zmButClose.Image")));
            this.zmButClose.ImageCheckedSign = null;
            this.zmButClose.ImageCheckedTrue = null;
            this.zmButClose.ImageEnableFalse = null;
            this.zmButClose.ImageMouseDown = null;
            this.zmButClose.ImageMouseEnter = null;
            this.zmButClose.ImageMouseLeave = global::GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.ButtonBG_88X26;
            this.zmButClose.Location = new System.Drawing.Point(290, 255);
            this.zmButClose.Name = "zmButClose";
            this.zmButClose.Size = new System.Drawing.Size(75, 23);
            this.zmButClose.TabIndex = 12;
            this.zmButClose.Text = "关闭";
            this.zmButClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zmButClose.Value = null;
            this.zmButClose.Click += new System.EventHandler(this.zmButClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
            this.label1.Location = new System.Drawing.Point(144, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "服务器：";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
            this.label2.Location = new System.Drawing.Point(144, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "姓  名：";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(60)))), ((int)(((byte)(120)))));
            this.label3.Location = new System.Drawing.Point(144, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 15;
            this.label3.Text = "密  码：";
            this.label3.Visible = false;
            // 
            // zmSoftVersion
            // 
            this.zmSoftVersion.AutoSize = true;
            this.zmSoftVersion.BackColor = System.Drawing.Color.Transparent;
            this.zmSoftVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(251)))));
            this.zmSoftVersion.Location = new System.Drawing.Point(431, 101);
            this.zmSoftVersion.Name = "zmSoftVersion";
            this.zmSoftVersion.Size = new System.Drawing.Size(53, 12);
            this.zmSoftVersion.TabIndex = 16;
            this.zmSoftVersion.Text = "v5.12.16";
            // 
            // zmLoadingIMG
            // 
            this.zmLoadingIMG.BackColor = System.Drawing.Color.Transparent;
            this.zmLoadingIMG.Image = global::GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.Loading_B;
            this.zmLoadingIMG.Location = new System.Drawing.Point(145, 255);
            this.zmLoadingIMG.Name = "zmLoadingIMG";
            this.zmLoadingIMG.Size = new System.Drawing.Size(260, 24);
            this.zmLoadingIMG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.zmLoadingIMG.TabIndex = 18;
            this.zmLoadingIMG.TabStop = false;
            this.zmLoadingIMG.Visible = false;
            // 
            // AppLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.LaunchBG;
            this.ClientSize = new System.Drawing.Size(551, 351);
            this.Controls.Add(this.zmLoadingIMG);
            this.Controls.Add(this.zmSoftVersion);
            this.Controls.Add(this.zmServerURI);
            this.Controls.Add(this.zmPassword);
            this.Controls.Add(this.zmUserName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmButClose);
            this.Controls.Add(this.zmButOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "AppLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "业务快捷办理综合分析系统";
            this.Load += new System.EventHandler(this.Form_Load);
            this.Shown += new System.EventHandler(this.Form_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AppLogin_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.zmLoadingIMG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox zmUserName;
        private System.Windows.Forms.TextBox zmPassword;
        private System.Windows.Forms.TextBox zmServerURI;
        private GarleRo.LIB.DNF.Fenlenix.Picbutton zmButOK;
        private GarleRo.LIB.DNF.Fenlenix.Picbutton zmButClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label zmSoftVersion;
        private System.Windows.Forms.PictureBox zmLoadingIMG;
    }
}
