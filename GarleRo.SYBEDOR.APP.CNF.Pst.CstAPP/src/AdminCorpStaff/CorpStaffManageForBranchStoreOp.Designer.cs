namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff
{
    partial class CorpStaffManageForBranchStoreOp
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
            this.zmBranchStore = new System.Windows.Forms.ComboBox();
            this.zmEsc = new System.Windows.Forms.Button();
            this.zmOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.zmCorpStaffList = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmBranchStore
            // 
            this.zmBranchStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmBranchStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmBranchStore.FormattingEnabled = true;
            this.zmBranchStore.Location = new System.Drawing.Point(84, 223);
            this.zmBranchStore.Name = "zmBranchStore";
            this.zmBranchStore.Size = new System.Drawing.Size(333, 20);
            this.zmBranchStore.TabIndex = 202;
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(247, 277);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 302;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(120, 275);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 301;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 257);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(418, 11);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            // 
            // zmCorpStaffList
            // 
            this.zmCorpStaffList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmCorpStaffList.Location = new System.Drawing.Point(84, 16);
            this.zmCorpStaffList.Multiline = true;
            this.zmCorpStaffList.Name = "zmCorpStaffList";
            this.zmCorpStaffList.ReadOnly = true;
            this.zmCorpStaffList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.zmCorpStaffList.Size = new System.Drawing.Size(333, 192);
            this.zmCorpStaffList.TabIndex = 201;
            this.zmCorpStaffList.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 227);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 46;
            this.label2.Text = "所属分部：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 45;
            this.label1.Text = "职员列表：";
            // 
            // CorpStaffManageForBranchStoreOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 316);
            this.Controls.Add(this.zmBranchStore);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zmCorpStaffList);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorpStaffManageForBranchStoreOp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量修改 业务方案 状态";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox zmBranchStore;
        private System.Windows.Forms.Button zmEsc;
        private System.Windows.Forms.Button zmOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox zmCorpStaffList;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
