namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff
{
    partial class CorpStaffManageMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorpStaffManageMain));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.zmButRenewalData = new System.Windows.Forms.ToolStripButton();
            this.zmButUserIns = new System.Windows.Forms.ToolStripButton();
            this.zmButUserOvr = new System.Windows.Forms.ToolStripButton();
            this.zmButUserDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.zmButBranchStore = new System.Windows.Forms.ToolStripButton();
            this.zmButRecState = new System.Windows.Forms.ToolStripButton();
            this.zmDGV = new System.Windows.Forms.DataGridView();
            this.UserZGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BranchStoreText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UPopedom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecClassText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecStateText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zmButSortList = new System.Windows.Forms.ToolStripSplitButton();
            this.zmButSortUpMore = new System.Windows.Forms.ToolStripMenuItem();
            this.zmButSortDownMore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.zmButSortUpOne = new System.Windows.Forms.ToolStripMenuItem();
            this.zmButSortDownOne = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zmButSortUpTop = new System.Windows.Forms.ToolStripMenuItem();
            this.zmButSortDownBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zmDGV)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmButRenewalData,
            this.zmButUserIns,
            this.zmButUserOvr,
            this.zmButUserDel,
            this.zmButSortList,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.zmButBranchStore,
            this.zmButRecState});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(699, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // zmButRenewalData
            // 
            this.zmButRenewalData.Image = ((System.Drawing.Image)(resources.GetObject("zmButRenewalData.Image")));
            this.zmButRenewalData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButRenewalData.Name = "zmButRenewalData";
            this.zmButRenewalData.Size = new System.Drawing.Size(73, 22);
            this.zmButRenewalData.Text = "刷新数据";
            this.zmButRenewalData.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButUserIns
            // 
            this.zmButUserIns.Image = ((System.Drawing.Image)(resources.GetObject("zmButUserIns.Image")));
            this.zmButUserIns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButUserIns.Name = "zmButUserIns";
            this.zmButUserIns.Size = new System.Drawing.Size(73, 22);
            this.zmButUserIns.Text = "新建职员";
            this.zmButUserIns.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButUserOvr
            // 
            this.zmButUserOvr.Image = ((System.Drawing.Image)(resources.GetObject("zmButUserOvr.Image")));
            this.zmButUserOvr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButUserOvr.Name = "zmButUserOvr";
            this.zmButUserOvr.Size = new System.Drawing.Size(73, 22);
            this.zmButUserOvr.Text = "修改职员";
            this.zmButUserOvr.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButUserDel
            // 
            this.zmButUserDel.Image = ((System.Drawing.Image)(resources.GetObject("zmButUserDel.Image")));
            this.zmButUserDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButUserDel.Name = "zmButUserDel";
            this.zmButUserDel.Size = new System.Drawing.Size(73, 22);
            this.zmButUserDel.Text = "删除职员";
            this.zmButUserDel.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(65, 22);
            this.toolStripLabel1.Text = "批量修改：";
            // 
            // zmButBranchStore
            // 
            this.zmButBranchStore.Image = ((System.Drawing.Image)(resources.GetObject("zmButBranchStore.Image")));
            this.zmButBranchStore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButBranchStore.Name = "zmButBranchStore";
            this.zmButBranchStore.Size = new System.Drawing.Size(73, 22);
            this.zmButBranchStore.Text = "所属分部";
            this.zmButBranchStore.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButRecState
            // 
            this.zmButRecState.Image = ((System.Drawing.Image)(resources.GetObject("zmButRecState.Image")));
            this.zmButRecState.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButRecState.Name = "zmButRecState";
            this.zmButRecState.Size = new System.Drawing.Size(73, 22);
            this.zmButRecState.Text = "职员状态";
            this.zmButRecState.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmDGV
            // 
            this.zmDGV.AllowUserToAddRows = false;
            this.zmDGV.AllowUserToDeleteRows = false;
            this.zmDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zmDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UserZGuid,
            this.UserName,
            this.BranchStoreText,
            this.UPopedom,
            this.RecClassText,
            this.RecStateText});
            this.zmDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmDGV.Location = new System.Drawing.Point(0, 25);
            this.zmDGV.MultiSelect = false;
            this.zmDGV.Name = "zmDGV";
            this.zmDGV.ReadOnly = true;
            this.zmDGV.RowTemplate.Height = 23;
            this.zmDGV.Size = new System.Drawing.Size(699, 91);
            this.zmDGV.TabIndex = 1;
            // 
            // UserZGuid
            // 
            this.UserZGuid.DataPropertyName = "ZGuid";
            this.UserZGuid.HeaderText = "ZGuid";
            this.UserZGuid.Name = "UserZGuid";
            this.UserZGuid.ReadOnly = true;
            this.UserZGuid.Visible = false;
            // 
            // UserName
            // 
            this.UserName.DataPropertyName = "UserName";
            this.UserName.HeaderText = "姓名";
            this.UserName.Name = "UserName";
            this.UserName.ReadOnly = true;
            this.UserName.Width = 200;
            // 
            // BranchStoreText
            // 
            this.BranchStoreText.DataPropertyName = "BranchStoreText";
            this.BranchStoreText.HeaderText = "所属分部";
            this.BranchStoreText.Name = "BranchStoreText";
            this.BranchStoreText.ReadOnly = true;
            // 
            // UPopedom
            // 
            this.UPopedom.DataPropertyName = "UPopedomText";
            this.UPopedom.HeaderText = "权限";
            this.UPopedom.Name = "UPopedom";
            this.UPopedom.ReadOnly = true;
            this.UPopedom.Width = 600;
            // 
            // RecClassText
            // 
            this.RecClassText.DataPropertyName = "RecClassText";
            this.RecClassText.HeaderText = "类别";
            this.RecClassText.Name = "RecClassText";
            this.RecClassText.ReadOnly = true;
            // 
            // RecStateText
            // 
            this.RecStateText.DataPropertyName = "RecStateText";
            this.RecStateText.HeaderText = "状态";
            this.RecStateText.Name = "RecStateText";
            this.RecStateText.ReadOnly = true;
            // 
            // zmButSortList
            // 
            this.zmButSortList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmButSortUpMore,
            this.zmButSortDownMore,
            this.toolStripSeparator2,
            this.zmButSortUpOne,
            this.zmButSortDownOne,
            this.toolStripSeparator3,
            this.zmButSortUpTop,
            this.zmButSortDownBottom});
            this.zmButSortList.Image = ((System.Drawing.Image)(resources.GetObject("zmButSortList.Image")));
            this.zmButSortList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zmButSortList.Name = "zmButSortList";
            this.zmButSortList.Size = new System.Drawing.Size(61, 22);
            this.zmButSortList.Text = "排序";
            this.zmButSortList.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButSortUpMore
            // 
            this.zmButSortUpMore.Name = "zmButSortUpMore";
            this.zmButSortUpMore.Size = new System.Drawing.Size(152, 22);
            this.zmButSortUpMore.Text = "上移多位";
            this.zmButSortUpMore.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButSortDownMore
            // 
            this.zmButSortDownMore.Name = "zmButSortDownMore";
            this.zmButSortDownMore.Size = new System.Drawing.Size(152, 22);
            this.zmButSortDownMore.Text = "下移多位";
            this.zmButSortDownMore.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // zmButSortUpOne
            // 
            this.zmButSortUpOne.Name = "zmButSortUpOne";
            this.zmButSortUpOne.Size = new System.Drawing.Size(152, 22);
            this.zmButSortUpOne.Text = "上移一位";
            this.zmButSortUpOne.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButSortDownOne
            // 
            this.zmButSortDownOne.Name = "zmButSortDownOne";
            this.zmButSortDownOne.Size = new System.Drawing.Size(152, 22);
            this.zmButSortDownOne.Text = "下移一位";
            this.zmButSortDownOne.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(149, 6);
            // 
            // zmButSortUpTop
            // 
            this.zmButSortUpTop.Name = "zmButSortUpTop";
            this.zmButSortUpTop.Size = new System.Drawing.Size(152, 22);
            this.zmButSortUpTop.Text = "移至顶部";
            this.zmButSortUpTop.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // zmButSortDownBottom
            // 
            this.zmButSortDownBottom.Name = "zmButSortDownBottom";
            this.zmButSortDownBottom.Size = new System.Drawing.Size(152, 22);
            this.zmButSortDownBottom.Text = "移至底部";
            this.zmButSortDownBottom.Click += new System.EventHandler(this.zmToolButs_Click);
            // 
            // CorpStaffManageMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 116);
            this.Controls.Add(this.zmDGV);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CorpStaffManageMain";
            this.Text = "职员信息及权限";
            this.Load += new System.EventHandler(this.Form_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zmDGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton zmButRenewalData;
        private System.Windows.Forms.DataGridView zmDGV;
        private System.Windows.Forms.ToolStripButton zmButUserIns;
        private System.Windows.Forms.ToolStripButton zmButUserOvr;
        private System.Windows.Forms.ToolStripButton zmButUserDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserZGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BranchStoreText;
        private System.Windows.Forms.DataGridViewTextBoxColumn UPopedom;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecClassText;
        private System.Windows.Forms.DataGridViewTextBoxColumn RecStateText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton zmButBranchStore;
        private System.Windows.Forms.ToolStripButton zmButRecState;
        private System.Windows.Forms.ToolStripSplitButton zmButSortList;
        private System.Windows.Forms.ToolStripMenuItem zmButSortUpMore;
        private System.Windows.Forms.ToolStripMenuItem zmButSortDownMore;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem zmButSortUpOne;
        private System.Windows.Forms.ToolStripMenuItem zmButSortDownOne;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem zmButSortUpTop;
        private System.Windows.Forms.ToolStripMenuItem zmButSortDownBottom;
    }
}
