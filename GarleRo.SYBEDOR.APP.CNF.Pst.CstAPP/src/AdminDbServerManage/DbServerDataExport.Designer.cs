namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
    partial class DbServerDataExport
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.zmMsg = new System.Windows.Forms.Label();
            this.zmDbServerSettingSign = new System.Windows.Forms.TextBox();
            this.zmDbServerClassText = new System.Windows.Forms.TextBox();
            this.zmDbServerModeText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.zmUpHandInData = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.zmDownUpdateData = new System.Windows.Forms.Button();
            this.zmModeAll = new System.Windows.Forms.RadioButton();
            this.zmModeChanged = new System.Windows.Forms.RadioButton();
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
            this.zmMsg.Location = new System.Drawing.Point(11, 158);
            this.zmMsg.Name = "zmMsg";
            this.zmMsg.Size = new System.Drawing.Size(466, 120);
            this.zmMsg.TabIndex = 77;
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
            this.zmDbServerSettingSign.TabIndex = 76;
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
            this.zmDbServerClassText.TabIndex = 75;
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
            this.zmDbServerModeText.TabIndex = 74;
            this.zmDbServerModeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 73;
            this.label1.Text = "服务器设置标记：";
            // 
            // zmUpHandInData
            // 
            this.zmUpHandInData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmUpHandInData.Location = new System.Drawing.Point(350, 281);
            this.zmUpHandInData.Name = "zmUpHandInData";
            this.zmUpHandInData.Size = new System.Drawing.Size(130, 23);
            this.zmUpHandInData.TabIndex = 72;
            this.zmUpHandInData.Text = "向上提交 服务器数据";
            this.zmUpHandInData.UseVisualStyleBackColor = true;
            this.zmUpHandInData.Click += new System.EventHandler(this.zmUpHandInData_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 71;
            this.label4.Text = "服务器构架模式：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 70;
            this.label3.Text = "当前服务器级别：";
            // 
            // zmDownUpdateData
            // 
            this.zmDownUpdateData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDownUpdateData.Location = new System.Drawing.Point(214, 281);
            this.zmDownUpdateData.Name = "zmDownUpdateData";
            this.zmDownUpdateData.Size = new System.Drawing.Size(130, 23);
            this.zmDownUpdateData.TabIndex = 78;
            this.zmDownUpdateData.Text = "向下更新 服务器数据";
            this.zmDownUpdateData.UseVisualStyleBackColor = true;
            this.zmDownUpdateData.Click += new System.EventHandler(this.zmDownUpdateData_Click);
            // 
            // zmModeAll
            // 
            this.zmModeAll.AutoSize = true;
            this.zmModeAll.Location = new System.Drawing.Point(15, 281);
            this.zmModeAll.Name = "zmModeAll";
            this.zmModeAll.Size = new System.Drawing.Size(47, 16);
            this.zmModeAll.TabIndex = 79;
            this.zmModeAll.TabStop = true;
            this.zmModeAll.Text = "全部";
            this.zmModeAll.UseVisualStyleBackColor = true;
            // 
            // zmModeChanged
            // 
            this.zmModeChanged.AutoSize = true;
            this.zmModeChanged.Location = new System.Drawing.Point(68, 281);
            this.zmModeChanged.Name = "zmModeChanged";
            this.zmModeChanged.Size = new System.Drawing.Size(131, 16);
            this.zmModeChanged.TabIndex = 80;
            this.zmModeChanged.TabStop = true;
            this.zmModeChanged.Text = "部分（发生改变的）";
            this.zmModeChanged.UseVisualStyleBackColor = true;
            // 
            // DbServerDataExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 316);
            this.Controls.Add(this.zmModeChanged);
            this.Controls.Add(this.zmModeAll);
            this.Controls.Add(this.zmDownUpdateData);
            this.Controls.Add(this.zmMsg);
            this.Controls.Add(this.zmDbServerSettingSign);
            this.Controls.Add(this.zmDbServerClassText);
            this.Controls.Add(this.zmDbServerModeText);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmUpHandInData);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.Name = "DbServerDataExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "服务器数据导出";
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
        private System.Windows.Forms.Button zmUpHandInData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button zmDownUpdateData;
        private System.Windows.Forms.RadioButton zmModeAll;
        private System.Windows.Forms.RadioButton zmModeChanged;
    }
}
