namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    partial class DbServerDataImport
    {
        /// <summary>
        /// 设计器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is created only when the designer needs it, so it may be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器
        /// </summary>
        private void InitializeComponent()
        {
            this.zmMsg = new System.Windows.Forms.Label();
            this.zmDbServerSettingSign = new System.Windows.Forms.TextBox();
            this.zmDbServerClassText = new System.Windows.Forms.TextBox();
            this.zmDbServerModeText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.zmImportData = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmMsg
            // 
            this.zmMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmMsg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.zmMsg.Font = new System.Drawing.Font("宋体", 10F);
            this.zmMsg.ForeColor = System.Drawing.Color.Red;
            this.zmMsg.Location = new System.Drawing.Point(12, 158);
            this.zmMsg.Name = "zmMsg";
            this.zmMsg.Size = new System.Drawing.Size(466, 120);
            this.zmMsg.TabIndex = 88;
            this.zmMsg.Text = "综合判断";
            this.zmMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zmDbServerSettingSign
            // 
            this.zmDbServerSettingSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerSettingSign.Location = new System.Drawing.Point(16, 121);
            this.zmDbServerSettingSign.Name = "zmDbServerSettingSign";
            this.zmDbServerSettingSign.ReadOnly = true;
            this.zmDbServerSettingSign.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerSettingSign.TabIndex = 87;
            this.zmDbServerSettingSign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmDbServerClassText
            // 
            this.zmDbServerClassText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerClassText.Location = new System.Drawing.Point(16, 74);
            this.zmDbServerClassText.Name = "zmDbServerClassText";
            this.zmDbServerClassText.ReadOnly = true;
            this.zmDbServerClassText.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerClassText.TabIndex = 86;
            this.zmDbServerClassText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmDbServerModeText
            // 
            this.zmDbServerModeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerModeText.Location = new System.Drawing.Point(16, 27);
            this.zmDbServerModeText.Name = "zmDbServerModeText";
            this.zmDbServerModeText.ReadOnly = true;
            this.zmDbServerModeText.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerModeText.TabIndex = 85;
            this.zmDbServerModeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 84;
            this.label1.Text = "服务器设置标记：";
            // 
            // zmImportData
            // 
            this.zmImportData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmImportData.Location = new System.Drawing.Point(351, 281);
            this.zmImportData.Name = "zmImportData";
            this.zmImportData.Size = new System.Drawing.Size(130, 23);
            this.zmImportData.TabIndex = 83;
            this.zmImportData.Text = "导入 服务器数据";
            this.zmImportData.UseVisualStyleBackColor = true;
            this.zmImportData.Click += new System.EventHandler(this.zmImportData_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 82;
            this.label4.Text = "服务器构架模式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 81;
            this.label3.Text = "当前服务器级别：";
            // 
            // DbServerDataImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 316);
            this.Controls.Add(this.zmMsg);
            this.Controls.Add(this.zmDbServerSettingSign);
            this.Controls.Add(this.zmDbServerClassText);
            this.Controls.Add(this.zmDbServerModeText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmImportData);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.Name = "DbServerDataImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器数据导入";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// zmMsg shows the result of the mode and tier check. Its designer text stays until
        /// myRenewalDataAndUI sets it.
        /// </summary>
        private System.Windows.Forms.Label zmMsg;
        private System.Windows.Forms.TextBox zmDbServerSettingSign;
        private System.Windows.Forms.TextBox zmDbServerClassText;
        private System.Windows.Forms.TextBox zmDbServerModeText;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Only myRenewalDataAndUI enables this button, after the mode and tier check passes.
        /// </summary>
        private System.Windows.Forms.Button zmImportData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
