/*
 * A Windows Forms user control that puts a RichTextBox under a toolbar of font, style, alignment,
 * colour, wrap, indent, bullet, picture and zoom items, with a status strip below. Every toolbar
 * event goes through one handler that branches on the sender and edits the text box's current
 * selection. SelectionChanged works the other way, copying the selection's style, alignment,
 * bullet, font name and size into the toolbar. Setting a combo box from code raises TextChanged,
 * which applies the value back to the text box, so the Load handler and SelectionChanged also
 * write formatting. Print wraps EM_FORMATRANGE so a PrintPage handler can draw the text page by
 * page, passing each returned index back in as the next start.
 */
namespace GarleRo.SYBEDOR.ALL.ABase {
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Runtime.InteropServices;
  using System.Drawing;
  using System.Drawing.Printing;

  ///<summary>IText文档编辑</summary>
  public class RtfEditor : UserControl{
    /// <summary>
    /// Holds absolute edge coordinates, not a width and height; Print fills two of these in twips
    /// from the page's margin and page bounds.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)] private struct RECT{
      public int Left;//最左坐标
      public int Top ;//最上坐标
      public int Right;//最右坐标
      public int Bottom;//最下坐标
    }
        
    /// <summary>
    /// Print copies its charFrom and charTo straight into this pair, without checking them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)] private struct CHARRANGE{
      public int cpMin;//First character of range (0 for start of doc)
      public int cpMax;//Last character of range (-1 for end of doc)
    }

    /// <summary>
    /// Field order must match the native FORMATRANGE layout, since the structure is marshalled byte
    /// for byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)] private struct FORMATRANGE{
      public IntPtr hdc;//Actual DC to draw on
      public IntPtr hdcTarget;//Target DC for determining text formatting
      public RECT rc;//Region of the DC to draw to (in twips)
      public RECT rcPage;//Region of the whole DC (page size) (in twips)
      public CHARRANGE chrg;//Range of text to draw (see earlier declaration)
    }
        
    /// <summary>
    /// Control-specific messages are numbered from WM_USER, so EM_FORMATRANGE works out to 0x400 +
    /// 57 = 0x439.
    /// </summary>
    private const int WM_USER = 0x400;
    private const int EM_FORMATRANGE = WM_USER+57;
    /// <summary>
    /// Print bounds come in hundredths of an inch and EM_FORMATRANGE wants twips (1440 per inch),
    /// so each bound is multiplied by 14.4; a 100 margin (one inch) becomes 1440.
    /// </summary>
    private const double anInch = 14.4;

    /// <summary>
    /// Both message parameters are raw pointers, so the same declaration carries the draw flag in
    /// wParam and the address of the marshalled FORMATRANGE in lParam.
    /// </summary>
    [DllImport("USER32.dll")] private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

    #region  字段、构造函数

    #region 设计控件 //

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip zmToolStrip;
    private System.Windows.Forms.StatusStrip zmStatusStrip;
    /// <summary>
    /// The single text box that every toolbar action, SelectionChanged and Print work on;
    /// RtfLibrary exposes it unchanged.
    /// </summary>
    private System.Windows.Forms.RichTextBox zmRtfLibrary;
    /// <summary>
    /// The two font combos are written by SelectionChanged and read back whenever the font name or
    /// size is applied to the selection.
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox zmButFontName;
    private System.Windows.Forms.ToolStripComboBox zmButFontSize;
    private System.Windows.Forms.ToolStripButton zmButFontChoose;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton zmButBold;
    private System.Windows.Forms.ToolStripButton zmButItalic;
    private System.Windows.Forms.ToolStripButton zmButUnderline;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton zmButAlignLeft;
    private System.Windows.Forms.ToolStripButton zmButAlignCenter;
    private System.Windows.Forms.ToolStripButton zmButAlignRight;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton zmButFontColor;
    private System.Windows.Forms.ToolStripButton zmButWordWrap;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton zmButIndent;
    private System.Windows.Forms.ToolStripButton zmButOutdent;
    private System.Windows.Forms.ToolStripButton zmButBullets;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton zmButInsertPicture;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripButton zmButZoomIn;
    private System.Windows.Forms.ToolStripButton zmButZoomOut;
    /// <summary>
    /// Holds the zoom as percentage text; the handler divides it by 100 to get the ratio.
    /// </summary>
    private System.Windows.Forms.ToolStripComboBox zmButZoomFactor;

    #endregion

    /// <summary>
    /// Creates the child controls and wires their events; the combo lists are filled later, in the
    /// Load handler.
    /// </summary>
    public RtfEditor(){
      InitializeComponent();
    }
    #endregion

    /// <summary>
    /// The lists are filled before any SelectedItem assignment, because a combo can select only an
    /// item already in its list.
    /// </summary>
    private void UserControl_Load(object sender, EventArgs e) {
      // The designer already fills the size list, so the lists are cleared first to avoid
      // duplicates.
      zmButFontName.Items.Clear();
      zmButFontSize.Items.Clear();
      zmButZoomFactor.Items.Clear();

      // Names come from the fonts installed on the machine, so the list differs from one machine
      // to another.
      foreach(FontFamily a in FontFamily.Families)
        zmButFontName.Items.Add(a.Name);
      zmButFontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" });
      zmButZoomFactor.Items.AddRange(new object[] { "10", "20", "30", "40", "50", "60", "70", "80", "90", "100", "120", "140", "180", "200", "300", "500", "800" });
      // Selecting these items raises TextChanged, which applies the font, size and zoom to the
      // text box during load.
      zmButFontName.SelectedItem = "Microsoft Sans Serif";
      zmButFontSize.SelectedItem = "9";
      zmButZoomFactor.SelectedItem = "100";
      // The combo shows a percentage while ZoomFactor is a ratio: "100" gives 1.0.
      zmRtfLibrary.ZoomFactor = Convert.ToSingle( zmButZoomFactor.Text) / 100;
      // Matches the wrap button to the text box's actual WordWrap, so the first click toggles from
      // the real state.
      zmButWordWrap.Checked = zmRtfLibrary.WordWrap;
    }

    /// <summary>打印</summary>
    public int Print(int charFrom, int charTo, PrintPageEventArgs e) {
      // Renders characters charFrom to charTo into the page's margin rectangle and returns where
      // printing stopped.
      var rectToPrint = new RECT();
      // The cast to int truncates, so any fraction of a twip is dropped.
      rectToPrint.Top = (int) (e.MarginBounds.Top * anInch);
      rectToPrint.Bottom = (int) (e.MarginBounds.Bottom * anInch);
      rectToPrint.Left = (int) (e.MarginBounds.Left * anInch);
      rectToPrint.Right =(int) (e.MarginBounds.Right * anInch);

      // The page rectangle covers the whole sheet from PageBounds, while the rectangle above
      // limits drawing to the margins.
      var rectPage = new RECT();
      rectPage.Top = (int)(e.PageBounds.Top * anInch);
      rectPage.Bottom = (int)(e.PageBounds.Bottom * anInch);
      rectPage.Left = (int)(e.PageBounds.Left * anInch);
      rectPage.Right = (int)(e.PageBounds.Right * anInch);

      //Indirectly use the richTextBox by using its handle.
      IntPtr hdc = e.Graphics.GetHdc();

      var fmtRange = new FORMATRANGE();
      fmtRange.chrg.cpMax = charTo;
      fmtRange.chrg.cpMin = charFrom;
      // The structure holds only a copy of the handle, which must not be used once ReleaseHdc runs
      // below.
      fmtRange.hdc = hdc;
      // Using the printer DC as the target too makes line breaks follow the printer's metrics
      // rather than the screen's.
      fmtRange.hdcTarget = hdc;
      fmtRange.rc = rectToPrint;
      fmtRange.rcPage = rectPage;

      //use param to pass address of the struct.  
      IntPtr res = IntPtr.Zero;
      IntPtr wParam = IntPtr.Zero;
      // A non-zero wParam makes the control draw the range; zero would only measure it.
      wParam = new IntPtr(1);
      //allocate a buffer in memory and copy the struct into it.
      IntPtr lParam = IntPtr.Zero;
      // The control reads the structure through a raw pointer, so it is copied into unmanaged
      // memory first; the buffer is freed only after SendMessage returns, because the call is
      // synchronous.
      lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
      // Passing false tells StructureToPtr not to free any earlier contents of the buffer, and
      // this buffer has just been allocated.
      Marshal.StructureToPtr(fmtRange, lParam, false);

      // The return value is the index of the first character that did not fit on this page, so a
      // caller can pass it back as charFrom for the next page until it reaches charTo.
      res = SendMessage(zmRtfLibrary.Handle, EM_FORMATRANGE, wParam, lParam);

      Marshal.FreeCoTaskMem(lParam);

      // Every GetHdc must be matched by ReleaseHdc before the Graphics object is drawn on again.
      e.Graphics.ReleaseHdc(hdc);
      // Narrowed to int to match the charFrom and charTo parameters, so the caller can feed it
      // straight back in.
      return res.ToInt32();
    }

    #region    外部属性
    ///<summary>文本编辑框</summary>
    public RichTextBox RtfLibrary { get { return zmRtfLibrary; } }

    ///<summary>工具栏绘制样式</summary>
    [Category("自定属性"), Description("工具栏绘制样式")]
    public ToolStripRenderMode ToolStripRenderMode { get { return zmToolStrip.RenderMode; } set { zmToolStrip.RenderMode = value; } }

    ///<summary>工具栏是否显示</summary>
    [Category("自定属性"), Description("工具栏是否显示")]
    public bool ToolStripVisible { get { return zmToolStrip.Visible; } set { zmToolStrip.Visible = value; } }

    ///<summary>底版状态栏是否显示</summary>
    [Category("自定属性"), Description("底版状态栏是否显示")]
    public bool StatusStripVisible { get { return zmStatusStrip.Visible; } set { zmStatusStrip.Visible = value; } }

    #endregion

    #region    外围事件
    /// <summary>
    /// Keeps the toolbar in step with the caret, so the next toggle on a style or bullet button
    /// starts from the selection's actual state.
    /// </summary>
    private void zmRtfLibrary_SelectionChanged(object sender, EventArgs e) {
      // SelectionFont is null when the selection mixes fonts, in which case the toolbar state is
      // left as it was.
      if(zmRtfLibrary.SelectionFont != null) {
        zmButBold.Checked = zmRtfLibrary.SelectionFont.Bold;
        zmButItalic.Checked = zmRtfLibrary.SelectionFont.Italic;
        zmButUnderline.Checked = zmRtfLibrary.SelectionFont.Underline;

        // HorizontalAlignment has only Left, Right and Center, so each case leaves exactly one
        // alignment button checked.
        switch(zmRtfLibrary.SelectionAlignment) {
        case HorizontalAlignment.Left:
           zmButAlignLeft.Checked = true;
           zmButAlignCenter.Checked = false;
           zmButAlignRight.Checked = false;
           break;

        case HorizontalAlignment.Center:
           zmButAlignLeft.Checked = false;
           zmButAlignCenter.Checked = true;
           zmButAlignRight.Checked = false;
           break;
        
        case HorizontalAlignment.Right:
          zmButAlignLeft.Checked = false;
          zmButAlignCenter.Checked = false;
          zmButAlignRight.Checked = true;
          break;
        }
        // With CheckOnClick, the next click on the bullet button flips this state before the
        // handler reads it.
        zmButBullets.Checked = zmRtfLibrary.SelectionBullet;
        // Setting these combo items raises their TextChanged, which goes through zmToolButs_Event
        // and writes SelectionFont back onto the selection.
        zmButFontName.SelectedItem = zmRtfLibrary.SelectionFont.FontFamily.Name;
        // A float size such as 9 prints as "9" and matches the list entry; a fractional size such
        // as 10.5 has no matching entry in the list.
        zmButFontSize.SelectedItem = zmRtfLibrary.SelectionFont.Size.ToString();
      }
    }
    #endregion

    #region    工具事件

    /// <summary>
    /// These three adapters let a single handler serve the Click, Leave and TextChanged events of
    /// every toolbar item.
    /// </summary>
    private void zmToolButs_Click(object sender, EventArgs e) { zmToolButs_Event(sender, e); }  
    private void zmToolButs_Leave(object sender, EventArgs e) { zmToolButs_Event(sender, e); }
    private void zmToolButs_TextChanged(object sender, EventArgs e) { zmToolButs_Event(sender, e); }

    /// <summary>
    /// All toolbar items share this handler, which branches on sender; the combo boxes reach it
    /// from Click, Leave and TextChanged alike.
    /// </summary>
    private void zmToolButs_Event(object sender, EventArgs e) {

      // new FontFamily throws ArgumentException when no installed family has that name, so typing
      // part of a name reaches the message box below.
      if(zmButFontName == sender) {
        try {
          if(zmRtfLibrary.SelectionFont != null) {
            var f = zmRtfLibrary.SelectionFont;
            var ff = new FontFamily(zmButFontName.Text);
            // Keeps the current size and style, so only the family changes.
            zmRtfLibrary.SelectionFont = new Font(ff, f.Size, f.Style);
          }
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }

      } else if(zmButFontSize == sender) {
        try {
          if(zmRtfLibrary.SelectionFont != null) {
            var fz = zmRtfLibrary.SelectionFont;
            // TextChanged fires on each keystroke, so typing "12" applies size 1 and then 12; text
            // that is not a number raises an exception and is reported in a message box.
            var size = Convert.ToSingle(zmButFontSize.Text);
            zmRtfLibrary.SelectionFont = new Font(fz.FontFamily, size, fz.Style);
          }
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }

      } else if(zmButFontChoose == sender) {
        // The using block disposes the dialog; it starts from the selection's font only when the
        // selection has a single font.
        using(var fontDialog = new FontDialog()) {
          if(zmRtfLibrary.SelectionFont != null) {
            fontDialog.Font = zmRtfLibrary.SelectionFont;
          }

          if(fontDialog.ShowDialog() == DialogResult.OK) {
            // The dialog's font replaces family, size and style together in one assignment.
            zmRtfLibrary.SelectionFont = fontDialog.Font;
          }
        }

      } else if(zmButBold == sender || zmButItalic == sender || zmButUnderline == sender) {
        try {
          if(zmRtfLibrary.SelectionFont != null) {
            var fz = zmRtfLibrary.SelectionFont;
            // The starting value is always replaced, since the enclosing branch ensures the sender
            // is one of the three style buttons.
            var p = zmRtfLibrary.SelectionFont.Style;
            if(zmButBold == sender) {
              // XOR flips only the one style bit and keeps the rest; Bold|Italic ^ Bold gives
              // Italic.
              p = zmRtfLibrary.SelectionFont.Style ^ System.Drawing.FontStyle.Bold;
            } else if(zmButItalic == sender) {
              p = zmRtfLibrary.SelectionFont.Style ^ System.Drawing.FontStyle.Italic;
            } else if(zmButUnderline == sender) {
              p = zmRtfLibrary.SelectionFont.Style ^ System.Drawing.FontStyle.Underline;
            }
            // Keeps family and size; only the style bits change, and the button's Checked value is
            // never read here.
            zmRtfLibrary.SelectionFont = new Font(fz.FontFamily, fz.Size, p);
          }
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }

      } else if(zmButAlignLeft == sender || zmButAlignCenter == sender || zmButAlignRight == sender ) {
         try {
          // The alignment buttons use CheckOnClick, so clicking an already checked one would
          // uncheck it; all three are set explicitly to keep exactly one checked.
          if(zmButAlignLeft == sender) {
            zmRtfLibrary.SelectionAlignment = HorizontalAlignment.Left;
            zmButAlignLeft.Checked = true;
            zmButAlignCenter.Checked = false;
            zmButAlignRight.Checked = false;
          } else if(zmButAlignCenter == sender) {
            zmRtfLibrary.SelectionAlignment = HorizontalAlignment.Center;
            zmButAlignLeft.Checked = false;
            zmButAlignCenter.Checked = true;
            zmButAlignRight.Checked = false;
          } else if(zmButAlignRight == sender) {
            zmRtfLibrary.SelectionAlignment = HorizontalAlignment.Right;
            zmButAlignLeft.Checked = false;
            zmButAlignCenter.Checked = false;
            zmButAlignRight.Checked = true;
          }
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }

      } else if(zmButFontColor == sender) {
        try {
          using(var fontColorDialog = new ColorDialog()) {
            // The dialog opens on the selection's current colour, so cancelling leaves the text
            // exactly as it was.
            fontColorDialog.Color = zmRtfLibrary.SelectionColor;
            if(fontColorDialog.ShowDialog() == DialogResult.OK) {
              zmRtfLibrary.SelectionColor = fontColorDialog.Color;
            }
          }
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }

      } else if(zmButWordWrap == sender) {
        // CheckOnClick has already flipped Checked before Click fires, so Checked holds the new
        // state.
        zmRtfLibrary.WordWrap = zmButWordWrap.Checked;

      } else if(zmButIndent == sender || zmButOutdent == sender || zmButBullets == sender) {
        try {
          if(zmButBullets == sender) {
            // As with word wrap, CheckOnClick has already flipped Checked, so it holds the new
            // bullet state.
            zmRtfLibrary.SelectionBullet = zmButBullets.Checked;
          } else if(zmButIndent == sender) {  //增加缩进10
            // SelectionIndent is in pixels, so each click moves the paragraph by 10.
            zmRtfLibrary.SelectionIndent += 10;
          } else if(zmButOutdent == sender) { //减小缩进10
            // Subtracts 10 from the current indent, the counterpart of the indent step above.
            zmRtfLibrary.SelectionIndent -= 10;
          }
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }

      } else if(zmButInsertPicture == sender) {
        using(var openFileDialog = new OpenFileDialog()) {
          openFileDialog.Title = "插入图片";
          openFileDialog.DefaultExt = "jpg";
          openFileDialog.Filter = "所有图片(*.bmp;*.jpg;*.gif)|*.bmp;*.jpg;*.gif|Windows位图格式(*.bmp)|*.bmp|JPEG文件交换格式(*.jpg)|*.jpg|GIF图形交换格式(*.gif)|*.gif|所有文件(*.*)|*.*";
          // FilterIndex counts from 1, so 1 selects the first entry, the combined picture filter.
          openFileDialog.FilterIndex = 1;

          if(openFileDialog.ShowDialog() == DialogResult.OK) {
            try {
              var strFilName = openFileDialog.FileName;  //图像全路径名称
              // Loading a file that is not an image throws, and the catch below reports it in a
              // message box.
              var image = Image.FromFile(strFilName);
              // The image is pasted through the clipboard, so whatever the clipboard held before
              // is replaced; the paste goes in at the caret or over the selection.
              Clipboard.SetDataObject(image);
              // An Image placed on the clipboard is offered as a bitmap, so this format is checked
              // with CanPaste before Paste.
              DataFormats.Format myFormat = DataFormats.GetFormat(DataFormats.Bitmap);//Bitmap DIB

              if(zmRtfLibrary.CanPaste(myFormat)) {
                zmRtfLibrary.Paste(myFormat);
              }
            } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); }
          } 
        }
      } else if(zmButZoomIn == sender) {
        // RichTextBox accepts zoom factors only between 1/64 and 64, so stepping up stops while
        // one more 0.2 step still fits under 64.
        if(zmRtfLibrary.ZoomFactor < 63.8f) {
          // For example, 1.0 becomes 1.2, which the line below shows as "120".
          zmRtfLibrary.ZoomFactor += 0.2f;
          // Setting Text raises TextChanged on the zoom box, which parses it back: 1.2 shows as
          // "120" and is reapplied as 1.2.
          zmButZoomFactor.Text = string.Format("{0:F0}",(zmRtfLibrary.ZoomFactor) * 100);
        }
      } else if(zmButZoomOut == sender) {
        // Each step subtracts 0.2, so the lower guard keeps the factor above zero; 0.4 becomes 0.2
        // and then stops.
        if(zmRtfLibrary.ZoomFactor > .36f) {
          // For example, 1.0 becomes 0.8 and shows as "80"; the same text is then parsed back
          // through the zoom combo branch.
          zmRtfLibrary.ZoomFactor -= 0.2f;
          zmButZoomFactor.Text = string.Format("{0:F0}", (zmRtfLibrary.ZoomFactor) * 100);
        }
      } else if(sender == zmButZoomFactor) {
        try {
          // This branch runs on Click and Leave as well as TextChanged, so leaving the box
          // reapplies its text; "150" gives 1.5.
          zmRtfLibrary.ZoomFactor = Convert.ToSingle(zmButZoomFactor.Text) /100;
        } catch(Exception ex) { MessageBox.Show(this, ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);zmButZoomFactor.Focus();zmButZoomFactor.SelectAll();}
      }
    }

    #endregion

    #region 代码块  释放资源
    /// <summary> 清理所有正在使用的资源。</summary>
    protected override void Dispose(bool disposing) {
      // Components are disposed only when disposing is true, that is from Dispose() and not from a
      // finaliser; base.Dispose then disposes the child controls.
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region 代码块  组件设计器生成的代码

    /// <summary> 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。</summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtfEditor));
      zmToolStrip = new System.Windows.Forms.ToolStrip();
      zmButFontName = new System.Windows.Forms.ToolStripComboBox();
      zmButFontSize = new System.Windows.Forms.ToolStripComboBox();
      zmButFontChoose = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      zmButBold = new System.Windows.Forms.ToolStripButton();
      zmButItalic = new System.Windows.Forms.ToolStripButton();
      zmButUnderline = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      zmButAlignLeft = new System.Windows.Forms.ToolStripButton();
      zmButAlignCenter = new System.Windows.Forms.ToolStripButton();
      zmButAlignRight = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      zmButFontColor = new System.Windows.Forms.ToolStripButton();
      zmButWordWrap = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      zmButIndent = new System.Windows.Forms.ToolStripButton();
      zmButOutdent = new System.Windows.Forms.ToolStripButton();
      zmButBullets = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      zmButInsertPicture = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      zmButZoomIn = new System.Windows.Forms.ToolStripButton();
      zmButZoomOut = new System.Windows.Forms.ToolStripButton();
      zmButZoomFactor = new System.Windows.Forms.ToolStripComboBox();
      zmStatusStrip = new System.Windows.Forms.StatusStrip();
      this.zmRtfLibrary = new System.Windows.Forms.RichTextBox();
      this.zmToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // zmToolStrip
      // 
      this.zmToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmButFontName,
            this.zmButFontSize,
            this.zmButFontChoose,
            this.toolStripSeparator1,
            this.zmButBold,
            this.zmButItalic,
            this.zmButUnderline,
            this.toolStripSeparator2,
            this.zmButAlignLeft,
            this.zmButAlignCenter,
            this.zmButAlignRight,
            this.toolStripSeparator3,
            this.zmButFontColor,
            this.zmButWordWrap,
            this.toolStripSeparator4,
            this.zmButIndent,
            this.zmButOutdent,
            this.zmButBullets,
            this.toolStripSeparator5,
            this.zmButInsertPicture,
            this.toolStripSeparator7,
            this.zmButZoomIn,
            this.zmButZoomOut,
            this.zmButZoomFactor});
      this.zmToolStrip.Location = new System.Drawing.Point(0, 0);
      this.zmToolStrip.Name = "zmToolStrip";
      this.zmToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.zmToolStrip.Size = new System.Drawing.Size(763, 25);
      this.zmToolStrip.TabIndex = 0;
      this.zmToolStrip.Text = "toolStrip1";
      // 
      // zmButFontName
      // 
      this.zmButFontName.Name = "zmButFontName";
      this.zmButFontName.Size = new System.Drawing.Size(150, 25);
      this.zmButFontName.Tag = "";
      this.zmButFontName.ToolTipText = "字体";
      this.zmButFontName.Leave += new System.EventHandler(this.zmToolButs_Leave);
      this.zmButFontName.Click += new System.EventHandler(this.zmToolButs_Click);
      this.zmButFontName.TextChanged += new System.EventHandler(this.zmToolButs_TextChanged);
      // 
      // zmButFontSize
      // 
      this.zmButFontSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
      this.zmButFontSize.Name = "zmButFontSize";
      this.zmButFontSize.Size = new System.Drawing.Size(75, 25);
      this.zmButFontSize.Tag = "";
      this.zmButFontSize.ToolTipText = "字号";
      this.zmButFontSize.Leave += new System.EventHandler(this.zmToolButs_Leave);
      this.zmButFontSize.Click += new System.EventHandler(this.zmToolButs_Click);
      this.zmButFontSize.TextChanged += new System.EventHandler(this.zmToolButs_TextChanged);
      // 
      // zmButFontChoose
      // 
      this.zmButFontChoose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButFontChoose.Image = ((System.Drawing.Image) (resources.GetObject("zmButFontChoose.Image")));
      this.zmButFontChoose.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButFontChoose.Name = "zmButFontChoose";
      this.zmButFontChoose.Size = new System.Drawing.Size(23, 22);
      this.zmButFontChoose.Tag = "";
      this.zmButFontChoose.ToolTipText = "文字样式选择";
      this.zmButFontChoose.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // zmButBold
      // 
      this.zmButBold.CheckOnClick = true;
      this.zmButBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButBold.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (204)));
      this.zmButBold.Image = ((System.Drawing.Image) (resources.GetObject("zmButBold.Image")));
      this.zmButBold.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zmButBold.Name = "zmButBold";
      this.zmButBold.Size = new System.Drawing.Size(23, 22);
      this.zmButBold.Tag = "";
      this.zmButBold.Text = "B";
      this.zmButBold.ToolTipText = "加粗";
      this.zmButBold.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButItalic
      // 
      this.zmButItalic.CheckOnClick = true;
      this.zmButItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButItalic.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
      this.zmButItalic.Image = ((System.Drawing.Image) (resources.GetObject("zmButItalic.Image")));
      this.zmButItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zmButItalic.Name = "zmButItalic";
      this.zmButItalic.Size = new System.Drawing.Size(23, 22);
      this.zmButItalic.Tag = "";
      this.zmButItalic.Text = "I";
      this.zmButItalic.ToolTipText = "倾斜";
      this.zmButItalic.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButUnderline
      // 
      this.zmButUnderline.CheckOnClick = true;
      this.zmButUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButUnderline.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Underline);
      this.zmButUnderline.Image = ((System.Drawing.Image) (resources.GetObject("zmButUnderline.Image")));
      this.zmButUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.zmButUnderline.Name = "zmButUnderline";
      this.zmButUnderline.Size = new System.Drawing.Size(23, 22);
      this.zmButUnderline.Text = "U";
      this.zmButUnderline.ToolTipText = "下划线";
      this.zmButUnderline.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // zmButAlignLeft
      // 
      this.zmButAlignLeft.CheckOnClick = true;
      this.zmButAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButAlignLeft.Image = ((System.Drawing.Image) (resources.GetObject("zmButAlignLeft.Image")));
      this.zmButAlignLeft.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButAlignLeft.Name = "zmButAlignLeft";
      this.zmButAlignLeft.Size = new System.Drawing.Size(23, 22);
      this.zmButAlignLeft.Text = "toolStripButton1";
      this.zmButAlignLeft.ToolTipText = "左对齐";
      this.zmButAlignLeft.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButAlignCenter
      // 
      this.zmButAlignCenter.CheckOnClick = true;
      this.zmButAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButAlignCenter.Image = ((System.Drawing.Image) (resources.GetObject("zmButAlignCenter.Image")));
      this.zmButAlignCenter.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButAlignCenter.Name = "zmButAlignCenter";
      this.zmButAlignCenter.Size = new System.Drawing.Size(23, 22);
      this.zmButAlignCenter.Text = "toolStripButton2";
      this.zmButAlignCenter.ToolTipText = "居中";
      this.zmButAlignCenter.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButAlignRight
      // 
      this.zmButAlignRight.CheckOnClick = true;
      this.zmButAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButAlignRight.Image = ((System.Drawing.Image) (resources.GetObject("zmButAlignRight.Image")));
      this.zmButAlignRight.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButAlignRight.Name = "zmButAlignRight";
      this.zmButAlignRight.Size = new System.Drawing.Size(23, 22);
      this.zmButAlignRight.Text = "toolStripButton3";
      this.zmButAlignRight.ToolTipText = "右对齐";
      this.zmButAlignRight.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // zmButFontColor
      // 
      this.zmButFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButFontColor.Image = ((System.Drawing.Image) (resources.GetObject("zmButFontColor.Image")));
      this.zmButFontColor.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButFontColor.Name = "zmButFontColor";
      this.zmButFontColor.Size = new System.Drawing.Size(23, 22);
      this.zmButFontColor.Text = "toolStripButton4";
      this.zmButFontColor.ToolTipText = "文本颜色";
      this.zmButFontColor.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButWordWrap
      // 
      this.zmButWordWrap.CheckOnClick = true;
      this.zmButWordWrap.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButWordWrap.Image = ((System.Drawing.Image) (resources.GetObject("zmButWordWrap.Image")));
      this.zmButWordWrap.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButWordWrap.Name = "zmButWordWrap";
      this.zmButWordWrap.Size = new System.Drawing.Size(23, 22);
      this.zmButWordWrap.Text = "toolStripButton1";
      this.zmButWordWrap.ToolTipText = "是否换行";
      this.zmButWordWrap.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      // 
      // zmButIndent
      // 
      this.zmButIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButIndent.Image = ((System.Drawing.Image) (resources.GetObject("zmButIndent.Image")));
      this.zmButIndent.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButIndent.Name = "zmButIndent";
      this.zmButIndent.Size = new System.Drawing.Size(23, 22);
      this.zmButIndent.Text = "toolStripButton1";
      this.zmButIndent.ToolTipText = "增加缩进";
      this.zmButIndent.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButOutdent
      // 
      this.zmButOutdent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButOutdent.Image = ((System.Drawing.Image) (resources.GetObject("zmButOutdent.Image")));
      this.zmButOutdent.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButOutdent.Name = "zmButOutdent";
      this.zmButOutdent.Size = new System.Drawing.Size(23, 22);
      this.zmButOutdent.Text = "toolStripButton3";
      this.zmButOutdent.ToolTipText = "减小缩进";
      this.zmButOutdent.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButBullets
      // 
      this.zmButBullets.CheckOnClick = true;
      this.zmButBullets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButBullets.Image = ((System.Drawing.Image) (resources.GetObject("zmButBullets.Image")));
      this.zmButBullets.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButBullets.Name = "zmButBullets";
      this.zmButBullets.Size = new System.Drawing.Size(23, 22);
      this.zmButBullets.Text = "toolStripButton2";
      this.zmButBullets.ToolTipText = "项目符合";
      this.zmButBullets.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      // 
      // zmButInsertPicture
      // 
      this.zmButInsertPicture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButInsertPicture.Image = ((System.Drawing.Image) (resources.GetObject("zmButInsertPicture.Image")));
      this.zmButInsertPicture.ImageTransparentColor = System.Drawing.Color.Black;
      this.zmButInsertPicture.Name = "zmButInsertPicture";
      this.zmButInsertPicture.Size = new System.Drawing.Size(23, 22);
      this.zmButInsertPicture.Text = "toolStripButton1";
      this.zmButInsertPicture.ToolTipText = "插入图片";
      this.zmButInsertPicture.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
      // 
      // zmButZoomIn
      // 
      this.zmButZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButZoomIn.Image = ((System.Drawing.Image) (resources.GetObject("zmButZoomIn.Image")));
      this.zmButZoomIn.ImageTransparentColor = System.Drawing.Color.White;
      this.zmButZoomIn.Name = "zmButZoomIn";
      this.zmButZoomIn.Size = new System.Drawing.Size(23, 22);
      this.zmButZoomIn.Text = "toolStripButton1";
      this.zmButZoomIn.ToolTipText = "放大";
      this.zmButZoomIn.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButZoomOut
      // 
      this.zmButZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.zmButZoomOut.Image = ((System.Drawing.Image) (resources.GetObject("zmButZoomOut.Image")));
      this.zmButZoomOut.ImageTransparentColor = System.Drawing.Color.White;
      this.zmButZoomOut.Name = "zmButZoomOut";
      this.zmButZoomOut.Size = new System.Drawing.Size(23, 22);
      this.zmButZoomOut.Text = "toolStripButton2";
      this.zmButZoomOut.ToolTipText = "缩小";
      this.zmButZoomOut.Click += new System.EventHandler(this.zmToolButs_Click);
      // 
      // zmButZoomFactor
      // 
      this.zmButZoomFactor.DropDownWidth = 75;
      this.zmButZoomFactor.Name = "zmButZoomFactor";
      this.zmButZoomFactor.Size = new System.Drawing.Size(75, 25);
      this.zmButZoomFactor.ToolTipText = "缩放因子";
      this.zmButZoomFactor.Leave += new System.EventHandler(this.zmToolButs_Leave);
      this.zmButZoomFactor.Click += new System.EventHandler(this.zmToolButs_Click);
      this.zmButZoomFactor.TextChanged += new System.EventHandler(this.zmToolButs_TextChanged);
      // 
      // zmStatusStrip
      // 
      this.zmStatusStrip.Location = new System.Drawing.Point(0, 471);
      this.zmStatusStrip.Name = "zmStatusStrip";
      this.zmStatusStrip.Size = new System.Drawing.Size(763, 22);
      this.zmStatusStrip.TabIndex = 2;
      this.zmStatusStrip.Text = "statusStrip1";
      // 
      // zmRtfLibrary
      // 
      this.zmRtfLibrary.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.zmRtfLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.zmRtfLibrary.HideSelection = false;
      this.zmRtfLibrary.Location = new System.Drawing.Point(0, 25);
      this.zmRtfLibrary.Name = "zmRtfLibrary";
      this.zmRtfLibrary.Size = new System.Drawing.Size(763, 446);
      this.zmRtfLibrary.TabIndex = 3;
      this.zmRtfLibrary.Text = "";
      this.zmRtfLibrary.SelectionChanged += new System.EventHandler(this.zmRtfLibrary_SelectionChanged);
      // 
      // RtfEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.zmRtfLibrary);
      this.Controls.Add(this.zmStatusStrip);
      this.Controls.Add(this.zmToolStrip);
      this.Name = "RtfEditor";
      this.Size = new System.Drawing.Size(763, 493);
      this.Load += new System.EventHandler(this.UserControl_Load);
      this.zmToolStrip.ResumeLayout(false);
      this.zmToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
