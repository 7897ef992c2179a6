/*
 * A control that paints an optional face, an image and text itself. The four mouse overrides keep
 * two flags, pointer inside and button pressed, and invalidate the control so that OnPaint redraws
 * in the current state. OnPaint chooses the face colour from those flags, then places the image
 * and the text with myAlign, which turns a ContentAlignment into a top-left point inside the
 * border.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GarleRo.LIB.DNF.Fenlenix
{
	/// <summary>
	/// VistaButton：带图片与文字的按钮，鼠标进入时高亮，按下时加深
	/// </summary>
	public class VistaButton : System.Windows.Forms.Control
	{
		/// <summary>
		/// 按钮风格：Default 总是画出按钮底色，Flat 只在鼠标进入或按下时画出
		/// </summary>
		public enum Style
		{
			Default,
			Flat
		}

		private bool myMouseEnter;
		private bool myMouseDown;

		public VistaButton()
		{
			// All drawing happens in OnPaint into a double buffer to avoid flicker, and
			// ResizeRedraw repaints the whole control after a resize.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
			this.ButtonText = "";
			this.BaseColor = Color.Black;
			this.ButtonColor = Color.Black;
			this.ButtonStyle = Style.Default;
			this.TextAlign = ContentAlignment.MiddleCenter;
			this.ImageAlign = ContentAlignment.MiddleLeft;
			this.ImageSize = new Size(24, 24);
		}

		#region 属性

		/// <summary>按钮上的文字</summary>
		public string ButtonText { get { return this.Text; } set { this.Text = value; this.Invalidate(); } }
		/// <summary>按钮上的图片</summary>
		public Image Image { get; set; }
		/// <summary>按钮底层的颜色</summary>
		public Color BaseColor { get; set; }
		/// <summary>按钮的颜色</summary>
		public Color ButtonColor { get; set; }
		/// <summary>按钮风格</summary>
		public Style ButtonStyle { get; set; }
		/// <summary>文字的位置</summary>
		public ContentAlignment TextAlign { get; set; }
		/// <summary>图片的位置</summary>
		public ContentAlignment ImageAlign { get; set; }
		/// <summary>图片画出的大小</summary>
		public Size ImageSize { get; set; }

		#endregion

		#region 鼠标状态

		protected override void OnMouseEnter(EventArgs e) { myMouseEnter = true; this.Invalidate(); base.OnMouseEnter(e); }
		/// <summary>
		/// Leaving also clears the pressed flag, so a press dragged outside the control does not
		/// keep the darker face.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e) { myMouseEnter = false; myMouseDown = false; this.Invalidate(); base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e) { myMouseDown = true; this.Invalidate(); base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { myMouseDown = false; this.Invalidate(); base.OnMouseUp(e); }

		#endregion

		#region 画出按钮

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// The rectangle is one pixel smaller than the client area so that DrawRectangle's
			// right and bottom edges stay visible.
			Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			// In Flat style nothing is drawn behind the content while the control is idle.
			if (this.ButtonStyle == Style.Default || myMouseEnter || myMouseDown)
			{
				// Pressed takes priority over hover (alpha 90 against 50), and ButtonColor is used
				// only when neither flag is set.
				Color face = myMouseDown ? Color.FromArgb(90, Color.SteelBlue) : myMouseEnter ? Color.FromArgb(50, Color.SteelBlue) : this.ButtonColor;
				using (Brush brush = new SolidBrush(face)) { g.FillRectangle(brush, r); }
				using (Pen pen = new Pen(this.ButtonStyle == Style.Flat ? Color.SteelBlue : this.BaseColor)) { g.DrawRectangle(pen, r); }
			}
			if (this.Image != null)
			{
				Size size = this.ImageSize;
				// The image is drawn scaled to ImageSize, whatever its own size.
				g.DrawImage(this.Image, new Rectangle(myAlign(this.ImageAlign, size, r), size));
			}
			if (!string.IsNullOrEmpty(this.ButtonText))
			{
				// The text box is measured to fit the text exactly, so that myAlign can position
				// it like the image.
				Size size = TextRenderer.MeasureText(this.ButtonText, this.Font);
				TextRenderer.DrawText(g, this.ButtonText, this.Font, new Rectangle(myAlign(this.TextAlign, size, r), size), this.ForeColor);
			}
		}

		/// <summary>
		/// 在区域中按指定对齐方式放置一个大小，返回左上角
		/// </summary>
		private static Point myAlign(ContentAlignment align, Size size, Rectangle r)
		{
			// The default is the left or top edge plus a 3-pixel margin, which covers the Left and
			// Top alignments.
			int x = r.Left + 3, y = r.Top + 3;
			// For a 100-pixel-wide control, r.Width is 99; a 24-pixel image centres at x = (99 -
			// 24) / 2 = 37.
			if ((align & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x = r.Left + (r.Width - size.Width) / 2;
			// With the same sizes, right alignment gives x = 99 - 24 - 3 = 72.
			if ((align & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = r.Right - size.Width - 3;
			// Vertical placement follows the same pattern: middle centres the item and bottom
			// keeps a 3-pixel margin.
			if ((align & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y = r.Top + (r.Height - size.Height) / 2;
			if ((align & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = r.Bottom - size.Height - 3;
			return new Point(x, y);
		}

		#endregion
	}
}
