namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
    partial class GlbLogStorageSearchMain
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlbLogStorageSearchMain));
            this.zmDGV = new System.Windows.Forms.DataGridView();
            this.zmDgvCumZGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IssueDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zmStaffSelectorA = new System.Windows.Forms.Button();
            this.zmButGlbLogSee = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.zmButGlbLogDel = new System.Windows.Forms.ToolStripButton();
            this.zmDateB = new System.Windows.Forms.DateTimePicker();
            this.zmDateA = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.zmReset = new System.Windows.Forms.Button();
            this.zmSearch = new System.Windows.Forms.Button();
            this.zmUserName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.zmExplain = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.zmSysModule = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.zmButGenerateFileList = new System.Windows.Forms.ToolStripSplitButton();
            ((System.ComponentModel.ISupportInitialize)(this.zmDGV)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zmDGV
            // 
            this.zmDGV.AllowUserToAddRows = false;
            this.zmDGV.AllowUserToDeleteRows = false;
            this.zmDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.zmDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zmDgvCumZGuid,
            this.ModuleName,
            this.Column2,
            this.Column4,
            this.IssueDateTime});
            this.zmDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmDGV.Location = new System.Drawing.Point(0, 25);
            this.zmDGV.MultiSelect = false;
            this.zmDGV.Name = "zmDGV";
            this.zmDGV.ReadOnly = true;
            this.zmDGV.RowTemplate.Height = 23;
            this.zmDGV.Size = new System.Drawing.Size(502, 491);
            this.zmDGV.TabIndex = 10;
            // 
            // zmDgvCumZGuid
            // 
            this.zmDgvCumZGuid.DataPropertyName = "ZGuid";
            this.zmDgvCumZGuid.HeaderText = "ZGuid";
            this.zmDgvCumZGuid.Name = "zmDgvCumZGuid";
            this.zmDgvCumZGuid.ReadOnly = true;
            this.zmDgvCumZGuid.Visible = false;
            this.zmDgvCumZGuid.Width = 60;
            // 
            // ModuleName
            // 
            this.ModuleName.DataPropertyName = "ModuleName";
            this.ModuleName.HeaderText = "模块名称";
            this.ModuleName.Name = "ModuleName";
            this.ModuleName.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "UserName";
            this.Column2.HeaderText = "操作员工";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.DataPropertyName = "LogExplain";
            this.Column4.HeaderText = "描述";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // IssueDateTime
            // 
            this.IssueDateTime.DataPropertyName = "IssueDateTime";
            dataGridViewCellStyle1.Format = "yyyy年MM月dd日 HH:mm:ss";
            dataGridViewCellStyle1.NullValue = null;
            this.IssueDateTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.IssueDateTime.HeaderText = "日期";
            this.IssueDateTime.Name = "IssueDateTime";
            this.IssueDateTime.ReadOnly = true;
            this.IssueDateTime.Width = 160;
            // 
            // zmStaffSelectorA
            // 
            this.zmStaffSelectorA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zmStaffSelectorA.Location = new System.Drawing.Point(176, 118);
            this.zmStaffSelectorA.Name = "zmStaffSelectorA";
            this.zmStaffSelectorA.Size = new System.Drawing.Size(21, 21);
            this.zmStaffSelectorA.TabIndex = 5;
            this.zmStaffSelectorA.Text = ">";
            this.zmStaffSelectorA.UseVisualStyleBackColor = true;
            this.zmStaffSelectorA.Click += new System.EventHandler(this.zmOpenSelector_Click);
            // 
            // zmButGlbLogSee
            // 
            this.zmButGlbLogSee.Image = ((System.Drawing.Image)(resources.GetObject("zmButGlbLogSee.Image")));
            this.zmButGlbLogSee.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButGlbLogSee.Name = "zmButGlbLogSee";
            this.zmButGlbLogSee.Size = new System.Drawing.Size(73, 22);
            this.zmButGlbLogSee.Text = "日志查看";
            this.zmButGlbLogSee.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmButGlbLogSee,
            this.zmButGenerateFileList,
            this.zmButGlbLogDel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(502, 25);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // zmButGlbLogDel
            // 
            this.zmButGlbLogDel.Image = ((System.Drawing.Image)(resources.GetObject("zmButGlbLogDel.Image")));
            this.zmButGlbLogDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButGlbLogDel.Name = "zmButGlbLogDel";
            this.zmButGlbLogDel.Size = new System.Drawing.Size(73, 22);
            this.zmButGlbLogDel.Text = "批量删除";
            this.zmButGlbLogDel.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmDateB
            // 
            this.zmDateB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDateB.Location = new System.Drawing.Point(6, 96);
            this.zmDateB.Name = "zmDateB";
            this.zmDateB.Size = new System.Drawing.Size(191, 21);
            this.zmDateB.TabIndex = 3;
            // 
            // zmDateA
            // 
            this.zmDateA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmDateA.Location = new System.Drawing.Point(6, 69);
            this.zmDateA.Name = "zmDateA";
            this.zmDateA.Size = new System.Drawing.Size(191, 21);
            this.zmDateA.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 51);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 21;
            this.label10.Text = "日期范围：";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.zmDGV);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Size = new System.Drawing.Size(722, 516);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(5, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(211, 511);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.zmReset);
            this.tabPage1.Controls.Add(this.zmSearch);
            this.tabPage1.Controls.Add(this.zmStaffSelectorA);
            this.tabPage1.Controls.Add(this.zmDateB);
            this.tabPage1.Controls.Add(this.zmDateA);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.zmUserName);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.zmExplain);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.zmSysModule);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(203, 486);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "过滤条件";
            // 
            // zmReset
            // 
            this.zmReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zmReset.Location = new System.Drawing.Point(151, 371);
            this.zmReset.Name = "zmReset";
            this.zmReset.Size = new System.Drawing.Size(45, 23);
            this.zmReset.TabIndex = 8;
            this.zmReset.Text = "重置";
            this.zmReset.UseVisualStyleBackColor = true;
            this.zmReset.Click += new System.EventHandler(this.zmReset_Click);
            // 
            // zmSearch
            // 
            this.zmSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zmSearch.Location = new System.Drawing.Point(94, 371);
            this.zmSearch.Name = "zmSearch";
            this.zmSearch.Size = new System.Drawing.Size(45, 23);
            this.zmSearch.TabIndex = 7;
            this.zmSearch.Text = "搜索";
            this.zmSearch.UseVisualStyleBackColor = true;
            this.zmSearch.Click += new System.EventHandler(this.zmSearch_Click);
            // 
            // zmUserName
            // 
            this.zmUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmUserName.Location = new System.Drawing.Point(6, 141);
            this.zmUserName.Multiline = true;
            this.zmUserName.Name = "zmUserName";
            this.zmUserName.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.zmUserName.Size = new System.Drawing.Size(190, 100);
            this.zmUserName.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 124);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "操作员工：";
            // 
            // zmExplain
            // 
            this.zmExplain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmExplain.Location = new System.Drawing.Point(6, 263);
            this.zmExplain.Multiline = true;
            this.zmExplain.Name = "zmExplain";
            this.zmExplain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.zmExplain.Size = new System.Drawing.Size(190, 100);
            this.zmExplain.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 248);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "描述包含文字：";
            // 
            // zmSysModule
            // 
            this.zmSysModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmSysModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmSysModule.FormattingEnabled = true;
            this.zmSysModule.Location = new System.Drawing.Point(6, 24);
            this.zmSysModule.Name = "zmSysModule";
            this.zmSysModule.Size = new System.Drawing.Size(190, 20);
            this.zmSysModule.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "系统模块：";
            // 
            // zmButGenerateFileList
            // 
            this.zmButGenerateFileList.Image = ((System.Drawing.Image)(resources.GetObject("zmButGenerateFileList.Image")));
            this.zmButGenerateFileList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButGenerateFileList.Name = "zmButGenerateFileList";
            this.zmButGenerateFileList.Size = new System.Drawing.Size(85, 22);
            this.zmButGenerateFileList.Text = "生成文件";
            this.zmButGenerateFileList.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // GlbLogStorageSearchMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 516);
            this.Controls.Add(this.splitContainer1);
            this.Name = "GlbLogStorageSearchMain";
            this.Text = "日志搜索";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.zmDGV)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView zmDGV;
        private System.Windows.Forms.Button zmStaffSelectorA;
        private System.Windows.Forms.ToolStripButton zmButGlbLogSee;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DateTimePicker zmDateB;
        private System.Windows.Forms.DateTimePicker zmDateA;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox zmUserName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox zmExplain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox zmSysModule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button zmReset;
        private System.Windows.Forms.Button zmSearch;
        private System.Windows.Forms.ToolStripButton zmButGlbLogDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn zmDgvCumZGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn IssueDateTime;
        private System.Windows.Forms.ToolStripSplitButton zmButGenerateFileList;
    }
}
