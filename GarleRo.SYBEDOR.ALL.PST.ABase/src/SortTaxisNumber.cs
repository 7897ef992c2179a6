/*
 * Small dialog that asks for a positive whole number of places to move, prefilled with 2. OK
 * checks the text and, when the form was shown with ShowDialog, returns DialogResult.OK, after
 * which the caller reads ExeNumber. Cancel returns DialogResult.Cancel. When the form is shown
 * modeless, both buttons just close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
	/// <summary>
	///  输入调整位置的窗体
	/// </summary>
	public class SortTaxisNumber : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox zmNumber;
		private System.Windows.Forms.Button zmEsc;
		private System.Windows.Forms.Button zmOk;
		private System.Windows.Forms.GroupBox groupBox1;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法。不能使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.zmNumber = new System.Windows.Forms.TextBox();
			this.zmEsc = new System.Windows.Forms.Button();
			this.zmOk = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(222, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 211;
			this.label2.Text = "位数";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(102, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 210;
			this.label1.Text = "移动";
			// 
			// zmNumber
			// 
			this.zmNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.zmNumber.Location = new System.Drawing.Point(142, 44);
			this.zmNumber.Name = "zmNumber";
			this.zmNumber.Size = new System.Drawing.Size(69, 21);
			this.zmNumber.TabIndex = 206;
			this.zmNumber.Text = "2";
			this.zmNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// zmEsc
			// 
			this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.zmEsc.Location = new System.Drawing.Point(197, 151);
			this.zmEsc.Name = "zmEsc";
			this.zmEsc.Size = new System.Drawing.Size(75, 23);
			this.zmEsc.TabIndex = 209;
			this.zmEsc.Text = "取消";
			this.zmEsc.UseVisualStyleBackColor = true;
			this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
			// 
			// zmOk
			// 
			this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.zmOk.Location = new System.Drawing.Point(80, 151);
			this.zmOk.Name = "zmOk";
			this.zmOk.Size = new System.Drawing.Size(75, 23);
			this.zmOk.TabIndex = 208;
			this.zmOk.Text = "确定";
			this.zmOk.UseVisualStyleBackColor = true;
			this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(12, 130);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 11);
			this.groupBox1.TabIndex = 207;
			this.groupBox1.TabStop = false;
			// 
			// SortTaxisNumber
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(352, 186);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.zmNumber);
			this.Controls.Add(this.zmEsc);
			this.Controls.Add(this.zmOk);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SortTaxisNumber";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SortTaxisNumber";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public SortTaxisNumber()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}
		/// <summary>
		/// 获取输入的位数
		/// </summary>
		public int ExeNumber
		{
			get
			{
				// Parses the text again on every read, so it throws on text that never passed OK;
				// read it only after the dialog returned OK.
				return System.Convert.ToInt32(this.zmNumber.Text.Trim());
			}
		}
		private void zmOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ToInt32 throws on empty, non-numeric or too large text (ExeNumber reads an int), and
				// all of these land in the catch. The check below rejects zero and negative numbers.
				int i = System.Convert.ToInt32(this.zmNumber.Text.Trim());
				if(i<=0)throw new Exception("无效的整数值");
				// Writes the parsed value back, e.g. " 03 " becomes "3", so ExeNumber later reads
				// exactly what was accepted.
				this.zmNumber.Text = i.ToString();
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show(this,"无效的整数值！","提示",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error);
				// Leaves the dialog open so the entry can be corrected.
				return;
			}
			if(this.Modal)
			{
				// Setting DialogResult on a modal form ends ShowDialog with that value; a modeless
				// form has to be closed explicitly instead.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				this.Close();
			}
		}

		private void zmEsc_Click(object sender, System.EventArgs e)
		{
			if(this.Modal)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
			else
			{
				this.Close();
			}
		}
	}
}
