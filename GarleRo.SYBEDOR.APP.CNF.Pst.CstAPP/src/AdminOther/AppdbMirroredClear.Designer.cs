namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
    partial class AppdbMirroredClear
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
            this.zmEsc = new System.Windows.Forms.Button();
            this.zmOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zmMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(208, 180);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 25;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(109, 180);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 24;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 11);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            // 
            // zmMessage
            // 
            this.zmMessage.Font = new System.Drawing.Font("宋体", 11F);
            this.zmMessage.ForeColor = System.Drawing.Color.Red;
            this.zmMessage.Location = new System.Drawing.Point(12, 9);
            this.zmMessage.Name = "zmMessage";
            this.zmMessage.Size = new System.Drawing.Size(368, 135);
            this.zmMessage.TabIndex = 14;
            this.zmMessage.Text = "“数据内存镜像缓存”";
            this.zmMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AppdbMirroredClear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 216);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zmMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppdbMirroredClear";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "清理缓存";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button zmEsc;
        private System.Windows.Forms.Button zmOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label zmMessage;
    }
}
