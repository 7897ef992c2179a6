namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    partial class GlbLogShowList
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
            this.zmPanelSplit = new System.Windows.Forms.SplitContainer();
            this.zmPanelFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.zmPanelSplit.Panel2.SuspendLayout();
            this.zmPanelSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // zmPanelSplit
            // 
            this.zmPanelSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmPanelSplit.Location = new System.Drawing.Point(0, 0);
            this.zmPanelSplit.Name = "zmPanelSplit";
            // 
            // zmPanelSplit.Panel1
            // 
            this.zmPanelSplit.Panel1.AutoScroll = true;
            // 
            // zmPanelSplit.Panel2
            // 
            this.zmPanelSplit.Panel2.AutoScroll = true;
            this.zmPanelSplit.Panel2.Controls.Add(this.zmPanelFlow);
            this.zmPanelSplit.Panel2.SizeChanged += new System.EventHandler(this.zmPanelSplit_Panel2_SizeChanged);
            this.zmPanelSplit.Size = new System.Drawing.Size(743, 511);
            this.zmPanelSplit.SplitterDistance = 193;
            this.zmPanelSplit.TabIndex = 1;
            // 
            // zmPanelFlow
            // 
            this.zmPanelFlow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.zmPanelFlow.Location = new System.Drawing.Point(0, 0);
            this.zmPanelFlow.Name = "zmPanelFlow";
            this.zmPanelFlow.Size = new System.Drawing.Size(494, 396);
            this.zmPanelFlow.TabIndex = 0;
            this.zmPanelFlow.WrapContents = false;
            // 
            // GlbLogShowList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 511);
            this.Controls.Add(this.zmPanelSplit);
            this.MinimizeBox = false;
            this.Name = "GlbLogShowList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "工作日志";
            this.Load += new System.EventHandler(this.Form_Load);
            this.zmPanelSplit.Panel2.ResumeLayout(false);
            this.zmPanelSplit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer zmPanelSplit;
        private System.Windows.Forms.FlowLayoutPanel zmPanelFlow;
    }
}
