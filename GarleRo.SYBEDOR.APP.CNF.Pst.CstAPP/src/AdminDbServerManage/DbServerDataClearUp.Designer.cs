namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    partial class DbServerDataClearUp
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
            this.zmMsg = new System.Windows.Forms.Label();
            this.zmDbServerSettingSign = new System.Windows.Forms.TextBox();
            this.zmDbServerClassText = new System.Windows.Forms.TextBox();
            this.zmDbServerModeText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.zmClearUpData = new System.Windows.Forms.Button();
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
            this.zmMsg.Location = new System.Drawing.Point(13, 159);
            this.zmMsg.Name = "zmMsg";
            this.zmMsg.Size = new System.Drawing.Size(466, 120);
            this.zmMsg.TabIndex = 94;
            this.zmMsg.Text = "综合判断";
            this.zmMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zmDbServerSettingSign
            // 
            this.zmDbServerSettingSign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerSettingSign.Location = new System.Drawing.Point(15, 121);
            this.zmDbServerSettingSign.Name = "zmDbServerSettingSign";
            this.zmDbServerSettingSign.ReadOnly = true;
            this.zmDbServerSettingSign.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerSettingSign.TabIndex = 93;
            this.zmDbServerSettingSign.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmDbServerClassText
            // 
            this.zmDbServerClassText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerClassText.Location = new System.Drawing.Point(15, 74);
            this.zmDbServerClassText.Name = "zmDbServerClassText";
            this.zmDbServerClassText.ReadOnly = true;
            this.zmDbServerClassText.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerClassText.TabIndex = 92;
            this.zmDbServerClassText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // zmDbServerModeText
            // 
            this.zmDbServerModeText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDbServerModeText.Location = new System.Drawing.Point(15, 27);
            this.zmDbServerModeText.Name = "zmDbServerModeText";
            this.zmDbServerModeText.ReadOnly = true;
            this.zmDbServerModeText.Size = new System.Drawing.Size(462, 21);
            this.zmDbServerModeText.TabIndex = 91;
            this.zmDbServerModeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 90;
            this.label1.Text = "服务器设置标记：";
            // 
            // zmClearUpData
            // 
            this.zmClearUpData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmClearUpData.Location = new System.Drawing.Point(350, 282);
            this.zmClearUpData.Name = "zmClearUpData";
            this.zmClearUpData.Size = new System.Drawing.Size(130, 23);
            this.zmClearUpData.TabIndex = 89;
            this.zmClearUpData.Text = "整理 服务器数据";
            this.zmClearUpData.UseVisualStyleBackColor = true;
            this.zmClearUpData.Click += new System.EventHandler(this.zmClearUpData_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 88;
            this.label4.Text = "服务器构架模式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 87;
            this.label3.Text = "当前服务器级别：";
            // 
            // DbServerDataClearUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 316);
            this.Controls.Add(this.zmMsg);
            this.Controls.Add(this.zmDbServerSettingSign);
            this.Controls.Add(this.zmDbServerClassText);
            this.Controls.Add(this.zmDbServerModeText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmClearUpData);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.Name = "DbServerDataClearUp";
            this.Text = "服务器数据整理";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label zmMsg;
        private System.Windows.Forms.TextBox zmDbServerSettingSign;
        private System.Windows.Forms.TextBox zmDbServerClassText;
        private System.Windows.Forms.TextBox zmDbServerModeText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button zmClearUpData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
