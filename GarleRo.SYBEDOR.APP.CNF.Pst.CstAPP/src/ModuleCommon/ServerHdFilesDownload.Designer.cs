using System.Windows.Forms;
namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon
{
    partial class ServerHdFilesDownload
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
            this.zmNowLabel = new System.Windows.Forms.Label();
            this.zmNowProgress = new System.Windows.Forms.ProgressBar();
            this.zmAllLabel = new System.Windows.Forms.Label();
            this.zmAllProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // zmNowLabel
            // 
            this.zmNowLabel.AutoSize = true;
            this.zmNowLabel.Location = new System.Drawing.Point(12, 53);
            this.zmNowLabel.Name = "zmNowLabel";
            this.zmNowLabel.Size = new System.Drawing.Size(41, 12);
            this.zmNowLabel.TabIndex = 11;
            this.zmNowLabel.Text = "当前：";
            // 
            // zmNowProgress
            // 
            this.zmNowProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmNowProgress.Location = new System.Drawing.Point(12, 68);
            this.zmNowProgress.Name = "zmNowProgress";
            this.zmNowProgress.Size = new System.Drawing.Size(318, 23);
            this.zmNowProgress.TabIndex = 10;
            // 
            // zmAllLabel
            // 
            this.zmAllLabel.AutoSize = true;
            this.zmAllLabel.Location = new System.Drawing.Point(12, 12);
            this.zmAllLabel.Name = "zmAllLabel";
            this.zmAllLabel.Size = new System.Drawing.Size(41, 12);
            this.zmAllLabel.TabIndex = 9;
            this.zmAllLabel.Text = "全部：";
            // 
            // zmAllProgress
            // 
            this.zmAllProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmAllProgress.Location = new System.Drawing.Point(12, 27);
            this.zmAllProgress.Name = "zmAllProgress";
            this.zmAllProgress.Size = new System.Drawing.Size(318, 23);
            this.zmAllProgress.TabIndex = 8;
            // 
            // ServiceFilesDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 102);
            this.ControlBox = false;
            this.Controls.Add(this.zmNowLabel);
            this.Controls.Add(this.zmNowProgress);
            this.Controls.Add(this.zmAllLabel);
            this.Controls.Add(this.zmAllProgress);
            this.Name = "ServiceFilesDownload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "多文件分块下载";
            this.Load += new System.EventHandler(Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label zmNowLabel;
        private System.Windows.Forms.ProgressBar zmNowProgress;
        private System.Windows.Forms.Label zmAllLabel;
        private System.Windows.Forms.ProgressBar zmAllProgress;
    }
}
