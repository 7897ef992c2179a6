namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    partial class GlbLogShowControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.zmExplain = new System.Windows.Forms.TextBox();
            this.zmBottom = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // zmExplain
            // 
            this.zmExplain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmExplain.Location = new System.Drawing.Point(3, 3);
            this.zmExplain.Multiline = true;
            this.zmExplain.Name = "zmExplain";
            this.zmExplain.ReadOnly = true;
            this.zmExplain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.zmExplain.Size = new System.Drawing.Size(494, 244);
            this.zmExplain.TabIndex = 2;
            // 
            // zmBottom
            // 
            this.zmBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.zmBottom.Location = new System.Drawing.Point(3, 253);
            this.zmBottom.Name = "zmBottom";
            this.zmBottom.ReadOnly = true;
            this.zmBottom.Size = new System.Drawing.Size(494, 14);
            this.zmBottom.TabIndex = 3;
            this.zmBottom.Text = "职员：时间：";
            // 
            // GlbLogShowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zmBottom);
            this.Controls.Add(this.zmExplain);
            this.Name = "GlbLogShowControl";
            this.Size = new System.Drawing.Size(500, 270);
            this.Load += new System.EventHandler(this.UserControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox zmExplain;
        private System.Windows.Forms.TextBox zmBottom;
    }
}
