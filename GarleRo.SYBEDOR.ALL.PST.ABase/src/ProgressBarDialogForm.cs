/*
 * Progress dialog with no control box or taskbar entry, centred on its parent. The caller shows
 * it, then calls ShowInfo from its own work loop on the UI thread to set the bar's range and
 * position, the caption and the message for each step, and closes it with CloseForm. RenewalUi
 * switches the bar style between calls.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
	/// <summary>
	/// 基类进度条对话框形式的窗体
	/// </summary>
	public class ProgressBarDialogForm : System.Windows.Forms.Form
	{
		//设计器所需变量。

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar zmOneBar;
		private System.Windows.Forms.Label zmOneLab;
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
			this.zmOneBar = new System.Windows.Forms.ProgressBar();
			this.zmOneLab = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// zmOneBar
			// 
			this.zmOneBar.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.zmOneBar.Location = new System.Drawing.Point(12, 24);
			this.zmOneBar.Name = "zmOneBar";
			this.zmOneBar.Size = new System.Drawing.Size(368, 23);
			this.zmOneBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.zmOneBar.TabIndex = 0;
			// 
			// zmOneLab
			// 
			this.zmOneLab.AutoSize = true;
			this.zmOneLab.Location = new System.Drawing.Point(12, 9);
			this.zmOneLab.Name = "zmOneLab";
			this.zmOneLab.Size = new System.Drawing.Size(53, 12);
			this.zmOneLab.TabIndex = 1;
			this.zmOneLab.Text = "zmOneLab";
			// 
			// ProgressBarDialogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 58);
			this.ControlBox = false;
			this.Controls.Add(this.zmOneLab);
			this.Controls.Add(this.zmOneBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "ProgressBarDialogForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ProgressBarDialogForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public ProgressBarDialogForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// 刷新窗体显示
		/// </summary>
		/// <param name="style">进度条的显示模式</param>
		public void RenewalUi(ProgressBarStyle style)
		{
			this.zmOneBar.Style = style;
		}
		/// <summary>
		/// 显示信息
		/// </summary>
		/// <param name="sumCount">总进度</param>
		/// <param name="currentCount">当前已完成进度量</param>
		/// <param name="title">窗体标题</param>
		/// <param name="text">信息提示</param>
		public void ShowInfo(int sumCount, int currentCount, string title, string text)
		{
			// Maximum is set before Value so the position is checked against the new range.
			// ProgressBar throws ArgumentOutOfRangeException when Value lies outside
			// Minimum..Maximum, e.g. currentCount 11 with sumCount 10.
			this.zmOneBar.Maximum = sumCount;
			this.zmOneBar.Value = currentCount;
			this.Text = title;
			this.zmOneLab.Text = text;
			// Pumps pending window messages so the bar and label repaint while the caller's loop
			// keeps the UI thread busy.
			System.Windows.Forms.Application.DoEvents();
		}
		/// <summary>
		/// 关闭窗体
		/// </summary>
		public void CloseForm()
		{
			this.Close();
		}
		
	}
}
