namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminGlbSetting
{
    partial class SoftwareProductTitleSet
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
            this.zmList = new System.Windows.Forms.ComboBox();
            this.zmEsc = new System.Windows.Forms.Button();
            this.zmOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmList
            // 
            this.zmList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmList.FormattingEnabled = true;
            this.zmList.Location = new System.Drawing.Point(36, 54);
            this.zmList.Name = "zmList";
            this.zmList.Size = new System.Drawing.Size(320, 20);
            this.zmList.TabIndex = 210;
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(220, 169);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 217;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(98, 169);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 216;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 146);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 11);
            this.groupBox1.TabIndex = 207;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(86, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 12);
            this.label2.TabIndex = 219;
            this.label2.Text = "（修改后，在重新启动服务器以后生效）";
            // 
            // SoftwareProductTitleSet
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 206);
            this.Controls.Add(label2);
            this.Controls.Add(this.zmList);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SoftwareProductTitleSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件标题选择";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox zmList;
        private System.Windows.Forms.Button zmEsc;
        private System.Windows.Forms.Button zmOk;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// label2 tells the user that a new title takes effect only after the server restarts.
        /// </summary>
        private System.Windows.Forms.Label label2;
    }
}
