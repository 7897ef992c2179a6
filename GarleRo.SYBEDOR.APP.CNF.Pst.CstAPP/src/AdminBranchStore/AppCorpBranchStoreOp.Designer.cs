namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminBranchStore
{
    partial class AppCorpBranchStoreOp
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
            this.zmRecState = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.zmShowText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.zmRecClass = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(186, 167);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 42;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(81, 167);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 41;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(318, 11);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            // 
            // zmRecState
            // 
            this.zmRecState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmRecState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmRecState.FormattingEnabled = true;
            this.zmRecState.Location = new System.Drawing.Point(84, 61);
            this.zmRecState.Name = "zmRecState";
            this.zmRecState.Size = new System.Drawing.Size(233, 20);
            this.zmRecState.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "状    态：";
            // 
            // zmShowText
            // 
            this.zmShowText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmShowText.Location = new System.Drawing.Point(84, 24);
            this.zmShowText.Name = "zmShowText";
            this.zmShowText.Size = new System.Drawing.Size(233, 21);
            this.zmShowText.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "分部名称：";
            // 
            // zmRecClass
            // 
            this.zmRecClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmRecClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmRecClass.FormattingEnabled = true;
            this.zmRecClass.Location = new System.Drawing.Point(84, 98);
            this.zmRecClass.Name = "zmRecClass";
            this.zmRecClass.Size = new System.Drawing.Size(233, 20);
            this.zmRecClass.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 43;
            this.label1.Text = "分    类：";
            // 
            // AppCorpBranchStoreOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 206);
            this.Controls.Add(this.zmRecClass);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.zmRecState);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.zmShowText);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppCorpBranchStoreOp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分部";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button zmEsc;
        private System.Windows.Forms.Button zmOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox zmRecState;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox zmShowText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox zmRecClass;
        private System.Windows.Forms.Label label1;
    }
}
