namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon
{
    partial class RotationNotice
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
            this.zmPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // zmPanel
            // 
            this.zmPanel.AutoSize = true;
            this.zmPanel.BackColor = System.Drawing.Color.Transparent;
            this.zmPanel.Location = new System.Drawing.Point(0, 3);
            this.zmPanel.MinimumSize = new System.Drawing.Size(10, 26);
            this.zmPanel.Name = "zmPanel";
            this.zmPanel.Size = new System.Drawing.Size(10, 26);
            this.zmPanel.TabIndex = 0;
            this.zmPanel.MouseLeave += new System.EventHandler(this.UserControl_MouseLeave);
            this.zmPanel.MouseEnter += new System.EventHandler(this.UserControl_MouseEnter);
            // 
            // RotationNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.zmPanel);
            this.MinimumSize = new System.Drawing.Size(0, 34);
            this.Name = "RotationNotice";
            this.Size = new System.Drawing.Size(400, 34);
            this.MouseLeave += new System.EventHandler(this.UserControl_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.UserControl_MouseEnter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel zmPanel;
    }
}
