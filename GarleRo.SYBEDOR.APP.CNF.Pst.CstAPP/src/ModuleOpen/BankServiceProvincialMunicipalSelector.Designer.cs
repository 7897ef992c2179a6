namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleOpen
{
    partial class BankServiceProvincialMunicipalSelector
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
            this.zmProvincialList = new System.Windows.Forms.ComboBox();
            this.zmMunicipalList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.zmEsc.Location = new System.Drawing.Point(195, 151);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 91;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.zmOk.Location = new System.Drawing.Point(73, 151);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 90;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 11);
            this.groupBox1.TabIndex = 89;
            this.groupBox1.TabStop = false;
            // 
            // zmProvincialList
            // 
            this.zmProvincialList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmProvincialList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmProvincialList.FormattingEnabled = true;
            this.zmProvincialList.Location = new System.Drawing.Point(35, 38);
            this.zmProvincialList.Name = "zmProvincialList";
            this.zmProvincialList.Size = new System.Drawing.Size(264, 20);
            this.zmProvincialList.TabIndex = 211;
            this.zmProvincialList.SelectedIndexChanged += new System.EventHandler(this.zmProvincialList_SelectedIndexChanged);
            // 
            // zmMunicipalList
            // 
            this.zmMunicipalList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmMunicipalList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmMunicipalList.FormattingEnabled = true;
            this.zmMunicipalList.Location = new System.Drawing.Point(35, 87);
            this.zmMunicipalList.Name = "zmMunicipalList";
            this.zmMunicipalList.Size = new System.Drawing.Size(264, 20);
            this.zmMunicipalList.TabIndex = 212;
            this.zmMunicipalList.SelectedIndexChanged += new System.EventHandler(this.zmMunicipalList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 213;
            this.label1.Text = "省份：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 214;
            this.label2.Text = "地市：";
            // 
            // BankServiceProvincialMunicipalSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 186);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmMunicipalList);
            this.Controls.Add(this.zmProvincialList);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankServiceProvincialMunicipalSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "银行服务 - 银行区域 省份地市";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button zmEsc;
        private System.Windows.Forms.Button zmOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox zmProvincialList;
        private System.Windows.Forms.ComboBox zmMunicipalList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

    }
}
