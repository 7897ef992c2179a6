/*
 * Shows a comparison report, passed in as text, in a read-only multiline text box that fills the
 * window and scrolls vertically, under the application's product icon.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage
{
	/// <summary>
	/// 对比结果
	/// </summary>
	public class DbServerContrastEntityResult : Form
	{
		private IContainer components;
		private System.Windows.Forms.TextBox zmResultText;

		/// <summary>
		/// InitializeComponent must run before the text is assigned, because it creates the text
		/// box that receives resultText.
		/// </summary>
		public DbServerContrastEntityResult(IModuleLaunch moduleLaunch, string resultText)
		{
			this.ModuleLaunch = moduleLaunch;

			InitializeComponent();

			this.Icon = this.ModuleLaunch.AppMain.ProductICO;

			this.zmResultText.Text = resultText;
		}

		private IModuleLaunch ModuleLaunch { get; set; }

		/// <summary>
		/// 释放所有正在使用的资源。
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

		#region Windows Form Designer generated code

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.zmResultText = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// zmResultText
			// 
			this.zmResultText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zmResultText.Location = new System.Drawing.Point(0, 0);
			this.zmResultText.Multiline = true;
			this.zmResultText.Name = "zmResultText";
			this.zmResultText.ReadOnly = true;
			this.zmResultText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.zmResultText.Size = new System.Drawing.Size(432, 286);
			this.zmResultText.TabIndex = 0;
			// 
			// DbServerContrastEntityResult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(432, 286);
			this.Controls.Add(this.zmResultText);
			this.MinimizeBox = false;
			this.Name = "DbServerContrastEntityResult";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "服务器对比 对比结果";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
