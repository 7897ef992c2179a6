namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    partial class SYBEDORUpdate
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
            this.zmProgress = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.zmServerURI = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.zmButUpdate = new System.Windows.Forms.Button();
            this.zmButEsc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // zmProgress
            // 
            this.zmProgress.Location = new System.Drawing.Point(12, 69);
            this.zmProgress.Name = "zmProgress";
            this.zmProgress.Size = new System.Drawing.Size(268, 23);
            this.zmProgress.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "服务器：";
            // 
            // zmServerURI
            // 
            this.zmServerURI.Location = new System.Drawing.Point(12, 30);
            this.zmServerURI.Name = "zmServerURI";
            this.zmServerURI.Size = new System.Drawing.Size(268, 21);
            this.zmServerURI.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "下载进度：";
            // 
            // zmButUpdate
            // 
            this.zmButUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmButUpdate.Location = new System.Drawing.Point(64, 111);
            this.zmButUpdate.Name = "zmButUpdate";
            this.zmButUpdate.Size = new System.Drawing.Size(75, 23);
            this.zmButUpdate.TabIndex = 4;
            this.zmButUpdate.Text = "更新";
            this.zmButUpdate.UseVisualStyleBackColor = true;
            this.zmButUpdate.Click += new System.EventHandler(this.zmButUpdate_Click);
            // 
            // zmButEsc
            // 
            this.zmButEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmButEsc.Location = new System.Drawing.Point(154, 111);
            this.zmButEsc.Name = "zmButEsc";
            this.zmButEsc.Size = new System.Drawing.Size(75, 23);
            this.zmButEsc.TabIndex = 5;
            this.zmButEsc.Text = "取消";
            this.zmButEsc.UseVisualStyleBackColor = true;
            this.zmButEsc.Click += new System.EventHandler(this.zmButEsc_Click);
            // 
            // SYBEDORUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 146);
            this.Controls.Add(this.zmButEsc);
            this.Controls.Add(this.zmButUpdate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zmServerURI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmProgress);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SYBEDORUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IGM更新";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar zmProgress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox zmServerURI;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button zmButUpdate;
        private System.Windows.Forms.Button zmButEsc;
    }
}
