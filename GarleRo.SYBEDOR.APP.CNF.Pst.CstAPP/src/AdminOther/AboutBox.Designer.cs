namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
	partial class AboutBox
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.zmUseCompany = new System.Windows.Forms.Label();
			this.zmCopyrightDate = new System.Windows.Forms.Label();
			this.zmCopyrightType = new System.Windows.Forms.Label();
			this.zmProductName = new System.Windows.Forms.Label();
			this.zmLicActivation = new System.Windows.Forms.Button();
			this.zmOK = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.zmDescription = new System.Windows.Forms.Label();
			this.zmProductSupport = new System.Windows.Forms.Label();
			this.zmProductVersion = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// zmUseCompany
			// 
			this.zmUseCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zmUseCompany.Location = new System.Drawing.Point(14, 86);
			this.zmUseCompany.Name = "zmUseCompany";
			this.zmUseCompany.Size = new System.Drawing.Size(415, 16);
			this.zmUseCompany.TabIndex = 42;
			this.zmUseCompany.Text = "使用公司：";
			// 
			// zmCopyrightDate
			// 
			this.zmCopyrightDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zmCopyrightDate.Location = new System.Drawing.Point(14, 62);
			this.zmCopyrightDate.Name = "zmCopyrightDate";
			this.zmCopyrightDate.Size = new System.Drawing.Size(415, 16);
			this.zmCopyrightDate.TabIndex = 41;
			this.zmCopyrightDate.Text = "版本日期：";
			// 
			// zmCopyrightType
			// 
			this.zmCopyrightType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zmCopyrightType.Location = new System.Drawing.Point(14, 38);
			this.zmCopyrightType.Name = "zmCopyrightType";
			this.zmCopyrightType.Size = new System.Drawing.Size(415, 16);
			this.zmCopyrightType.TabIndex = 40;
			this.zmCopyrightType.Text = "版本类型：";
			// 
			// zmProductName
			// 
			this.zmProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zmProductName.Location = new System.Drawing.Point(14, 14);
			this.zmProductName.Name = "zmProductName";
			this.zmProductName.Size = new System.Drawing.Size(415, 16);
			this.zmProductName.TabIndex = 39;
			this.zmProductName.Text = "软件名称：";
			// 
			// zmLicActivation
			// 
			this.zmLicActivation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.zmLicActivation.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.zmLicActivation.Location = new System.Drawing.Point(274, 282);
			this.zmLicActivation.Name = "zmLicActivation";
			this.zmLicActivation.Size = new System.Drawing.Size(75, 21);
			this.zmLicActivation.TabIndex = 38;
			this.zmLicActivation.Text = "授权激活";
			this.zmLicActivation.Click += new System.EventHandler(this.zmLicActivation_Click);
			// 
			// zmOK
			// 
			this.zmOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.zmOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.zmOK.Location = new System.Drawing.Point(355, 282);
			this.zmOK.Name = "zmOK";
			this.zmOK.Size = new System.Drawing.Size(75, 21);
			this.zmOK.TabIndex = 37;
			this.zmOK.Text = "确定(&O)";
			this.zmOK.Click += new System.EventHandler(this.zmOK_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.zmDescription);
			this.panel1.Location = new System.Drawing.Point(14, 158);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(6);
			this.panel1.Size = new System.Drawing.Size(415, 110);
			this.panel1.TabIndex = 43;
			// 
			// zmDescription
			// 
			this.zmDescription.AutoSize = true;
			this.zmDescription.Location = new System.Drawing.Point(6, 6);
			this.zmDescription.Name = "zmDescription";
			this.zmDescription.Size = new System.Drawing.Size(89, 12);
			this.zmDescription.TabIndex = 0;
			this.zmDescription.Text = "版权警告或说明";
			// 
			// zmProductSupport
			// 
			this.zmProductSupport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zmProductSupport.Location = new System.Drawing.Point(14, 110);
			this.zmProductSupport.Name = "zmProductSupport";
			this.zmProductSupport.Size = new System.Drawing.Size(415, 16);
			this.zmProductSupport.TabIndex = 44;
			this.zmProductSupport.Text = "技术支持：";
			// 
			// zmProductVersion
			// 
			this.zmProductVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.zmProductVersion.Location = new System.Drawing.Point(14, 134);
			this.zmProductVersion.Name = "zmProductVersion";
			this.zmProductVersion.Size = new System.Drawing.Size(415, 16);
			this.zmProductVersion.TabIndex = 45;
			this.zmProductVersion.Text = "软件版本：";
			// 
			// AboutBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(442, 316);
			this.Controls.Add(this.zmProductVersion);
			this.Controls.Add(this.zmProductSupport);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.zmUseCompany);
			this.Controls.Add(this.zmCopyrightDate);
			this.Controls.Add(this.zmCopyrightType);
			this.Controls.Add(this.zmProductName);
			this.Controls.Add(this.zmLicActivation);
			this.Controls.Add(this.zmOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "关于";
			this.Load += new System.EventHandler(this.Form_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label zmUseCompany;
		private System.Windows.Forms.Label zmCopyrightDate;
		private System.Windows.Forms.Label zmCopyrightType;
		private System.Windows.Forms.Label zmProductName;
		private System.Windows.Forms.Button zmLicActivation;
		private System.Windows.Forms.Button zmOK;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label zmDescription;
		private System.Windows.Forms.Label zmProductSupport;
		private System.Windows.Forms.Label zmProductVersion;
	}
}
