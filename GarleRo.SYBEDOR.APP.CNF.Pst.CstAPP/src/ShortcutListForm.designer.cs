namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    public partial class ShortcutListForm : System.Windows.Forms.Form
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.zmPanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.zmPanelBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.zmToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.zmPanelTop);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.zmPanelBottom);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 4);
            this.splitContainer1.Size = new System.Drawing.Size(700, 500);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.TabIndex = 0;
            // 
            // zmPanelTop
            // 
            this.zmPanelTop.AutoScroll = true;
            this.zmPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmPanelTop.Location = new System.Drawing.Point(4, 4);
            this.zmPanelTop.Name = "zmPanelTop";
            this.zmPanelTop.Size = new System.Drawing.Size(692, 246);
            this.zmPanelTop.TabIndex = 0;
            // 
            // zmPanelBottom
            // 
            this.zmPanelBottom.AutoScroll = true;
            this.zmPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmPanelBottom.Location = new System.Drawing.Point(4, 0);
            this.zmPanelBottom.Name = "zmPanelBottom";
            this.zmPanelBottom.Size = new System.Drawing.Size(692, 242);
            this.zmPanelBottom.TabIndex = 0;
            // 
            // ShortcutListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShortcutListForm";
            this.Text = "ShortcutListPanel";
            this.Activated += new System.EventHandler(this.Form_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.MdiChildActivate += new System.EventHandler(this.Form_MdiChildActivate);
            this.BackColorChanged += new System.EventHandler(this.Form_BackColorChanged);
            this.Enter += new System.EventHandler(this.Form_Enter);
            this.ParentChanged += new System.EventHandler(this.Form_ParentChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel zmPanelTop;
        private System.Windows.Forms.FlowLayoutPanel zmPanelBottom;
        private System.Windows.Forms.ToolTip zmToolTip;
    }
}
