/*
 * Turns a Label into a clickable picture button whose text color, background color and stretched
 * background image change with mouse enter, press, release and leave, with a checked state, and
 * with its own enabled flag. Each state's colors and original images live in fields.
 * myChangeImageSize stretches all five original images to the control's current size, and the
 * mouse, size and enabled handlers copy whichever stored value is defined onto BackColor,
 * ForeColor and Image. Checked adds a child PictureBox showing a sign image; mySetCheckedSign
 * rebuilds it whenever the checked state, its colors, its sign or the size changes. Several
 * inherited properties are hidden from the designer so the state values drive the look.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarleRo.LIB.DNF.Fenlenix;




namespace GarleRo.LIB.DNF.Fenlenix
{
	/// <summary>
	/// Picbutton 的摘要说明。
	/// </summary>
	public class Picbutton : System.Windows.Forms.Label
	{
		
		#region Components

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Members

		#region 颜色

		/// <summary>
		/// 离开状态控件的前景色
		/// </summary>
		private Color myForeColorMouseLeave=Color.Empty;
		/// <summary>
		/// 鼠标进入时控件的前景色
		/// </summary>
		private Color myForeColorMouseEnter=Color.Empty; 
		/// <summary>
		/// 鼠标按下时控件的前景色
		/// </summary>
		private Color myForeColorMouseDown=Color.Empty; 
		/// <summary>
		/// 当控件不可用时的前景色
		/// </summary>
		private Color myForeColorEnabledFalse=Color.Empty; 
		/// <summary>
		/// 当控件处于选中状态时的前景色
		/// </summary>
		private Color myForeColorCheckedTrue=Color.Empty; 
		/// <summary>
		/// 离开状态控件的背景色
		/// </summary>
		private Color myBackColorMouseLeave=Color.Empty;
		/// <summary>
		/// 鼠标进入时控件的背景色
		/// </summary>
		private Color myBackColorMouseEnter=Color.Empty;
		/// <summary>
		/// 鼠标按下时控件的背景色
		/// </summary>
		private Color myBackColorMouseDown=Color.Empty;
		/// <summary>
		/// 当控件不可用时的背景色
		/// </summary>
		private Color myBackColorEnabledFalse=Color.Empty;
		/// <summary>
		/// 当控件处于选中状态时的背景色
		/// </summary>
		private Color myBackColorCheckedTrue=Color.Empty;

		#endregion

		#region 图象
		/// <summary>
		/// 离开状态的背景图象
		/// </summary>
		private Image myImageMouseLeave;
		/// <summary>
		/// 鼠标进入时控件的背景图象
		/// </summary>
		private Image myImageMouseEnter; 
		/// <summary>
		/// 鼠标按下时控件的背景图象
		/// </summary>
		private Image myImageMouseDown;
		/// <summary>
		/// 当控件不可用时的背景图象
		/// </summary>
		private Image myImageEnabledFalse; 
		/// <summary>
		/// 当控件处于选中状态时的背景图象
		/// </summary>
		private Image myImageCheckedTrue;
		/// <summary>
		/// 改变后的离开状态的背景图象
		/// </summary>
		private Image myImageMouseLeaveNew; 
		/// <summary>
		/// 改变后鼠标进入时的背景图象
		/// </summary>
		private Image myImageMouseEnterNew;  
		/// <summary>
		/// 改变后鼠标按下时的背景图象
		/// </summary>
		private Image myImageMouseDownNew;
		/// <summary>
		/// 改变后当控件不可用时的背景图象
		/// </summary>
		private Image myImageEnableFalseNew;
		/// <summary>
		/// 改变后当控件处于选中状态时的背景图象
		/// </summary>
		private Image myImageCheckedTrueNew;
		/// <summary>
		/// 控件的处于选中状态的图象
		/// </summary>
		private Image myImageCheckedSign;


		#endregion

		#region checked及enabled

		/// <summary>
		/// 是否已选中
		/// </summary>
		private bool myChecked;
		/// <summary>
		/// Shadows Control.Enabled: setting the Enabled property here never changes the base
		/// Control.Enabled, so the control keeps receiving mouse events, and every handler and
		/// OnClick test this flag instead.
		/// </summary>
		private bool myEnabled=true;

		/// <summary>
		/// Child control that shows ImageCheckedSign while checked; it is null whenever unchecked
		/// and is replaced by a new instance on each mySetCheckedSign call.
		/// </summary>
		private PictureBox myPictureBox;

		#endregion

		#region 一些控件内的私有变量

		/// <summary>
		/// Identity fixed at construction and exposed read-only through Guid.
		/// </summary>
		private Guid myGuid;
		/// <summary>
		/// Caller-supplied payload with no effect on appearance.
		/// </summary>
		private object myValue;
		#endregion

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the identity first and turns auto sizing off, so text does not resize the
		/// control away from the size the stretched images are made for. It then sets the font,
		/// hand cursor, centered text and event wiring.
		/// </summary>
		public Picbutton()
		{
			myGuid=Guid.NewGuid();
			AutoSize = false;


			InitializeComponent();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// Control.Dispose also disposes child controls, which covers a check-sign PictureBox
			// that is still attached.
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.Font=new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (System.Byte)(134));
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


			this.SizeChanged +=new EventHandler(this.TabButton_SizeChanged);
			this.MouseEnter +=new EventHandler(this.TabButton_MouseEnter);
			this.MouseUp +=new MouseEventHandler(this.TabButton_MouseUp);
			this.MouseLeave +=new EventHandler(this.TabButton_MouseLeave);
			this.MouseDown +=new MouseEventHandler(this.TabButton_MouseDown);
			this.EnabledChanged +=new EventHandler(this.TabButton_EnabledChanged);
			this.Resize +=new EventHandler(this.TabButton_Resize);
		}
		#endregion



		#region 属性——Enabled


		/// <summary>
		/// Writing restyles the control at once through myTabButtonEnabledChanged; because the base
		/// property is untouched, no EnabledChanged event is raised.
		/// </summary>
		public new bool Enabled
		{
			get{return myEnabled;}
			set
			{
				myEnabled=value;
				myTabButtonEnabledChanged();

			}
		}

		#endregion

		#region 页面编译设计器生成属性——设为Never/False

		/// <summary>
		/// Each property only forwards to the Label, but all are hidden from the property grid and
		/// IntelliSense. Image, Cursor, BackColor and ForeColor are rewritten by the state
		/// handlers, so manual values are overwritten on the next state change.
		/// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new Image Image
		{
			get{return base.Image;}
			set{base.Image=value;}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new Cursor Cursor
		{
			get{return base.Cursor;}
			set{base.Cursor=value;}
		}

		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new ContentAlignment ImageAlign
		{
			get{return base.ImageAlign;}
			set{base.ImageAlign=value;}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new int ImageIndex
		{
			get{return base.ImageIndex;}
			set{base.ImageIndex=value;}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new ImageList ImageList
		{
			get{return base.ImageList;}
			set{base.ImageList=value;}
		}				

		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new ContentAlignment TextAlign
		{
			get{return base.TextAlign;}
			set{base.TextAlign=value;}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new Color BackColor
		{
			get{return base.BackColor;}
			set{base.BackColor=value;}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new Color ForeColor
		{
			get{return base.ForeColor;}
			set{base.ForeColor=value;}
		}
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public new FlatStyle FlatStyle
		{
			get{return base.FlatStyle;}
			set{base.FlatStyle=value;}
		}
		/// <summary>
		/// Shown in the designer with default false, matching the constructor, so the designer
		/// serializes it only when it is turned on.
		/// </summary>
		[Browsable(true),EditorBrowsable(EditorBrowsableState.Always),DefaultValue(false)]
		public new bool AutoSize
		{
			get{return base.AutoSize;}
			set{base.AutoSize=value;}
		}

		#endregion

		#region OnClick时判断是否可用

		/// <summary>
		/// Clicks still arrive while the shadowed Enabled is false, because the base control stays
		/// enabled; raising Click only when Enabled is true keeps a disabled button silent.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if(Enabled==true)
			{base.OnClick(e);}
		}

		#endregion

		#region 自变量private变量属性

		/// <summary>
		/// 只读，获得该控件的Guid
		/// </summary>
		public Guid Guid
		{
			get{return myGuid;}
		}
		/// <summary>
		/// 所赋值
		/// </summary>
		public object Value
		{
			get{return myValue;}
			set{myValue=value;}
		}

		#endregion

		#region TabButton事件

		/// <summary>
		/// Restores the resting look when the pointer leaves; a checked button returns to its
		/// checked colors and image instead. Each value is applied only if defined (not Empty or
		/// null), so an undefined one leaves whatever the previous state set, for example the
		/// MouseEnter background.
		/// </summary>
		private void TabButton_MouseLeave(object sender, System.EventArgs e)
		{

			//正常非鼠标按下状态
			if (Enabled==true)
			{
				//选中状态
				if (myChecked==true)
				{
					if (myBackColorCheckedTrue!=Color.Empty)
					{
						BackColor=myBackColorCheckedTrue;
					}
					if (myForeColorCheckedTrue!=Color.Empty)
					{
						ForeColor=myForeColorCheckedTrue;
					}
					if (myImageCheckedTrueNew!=null)
					{
						Image=myImageCheckedTrueNew;
					}
				}
				//非选中状态
				else
				{
					if (myBackColorMouseLeave!=Color.Empty)
					{
						BackColor=myBackColorMouseLeave;
					}
					if (myForeColorMouseLeave!=Color.Empty) 
					{
						ForeColor=myForeColorMouseLeave;
					}
					if (myImageMouseLeaveNew!=null)
					{
						Image=myImageMouseLeaveNew;
					}
				}
			}
		}

		/// <summary>
		/// Applies the hover look and ignores Checked; the checked look returns on MouseLeave.
		/// </summary>
		private void TabButton_MouseEnter(object sender, System.EventArgs e)
		{

			if (Enabled==true)
			{
				if (myBackColorMouseEnter!=Color.Empty) 
				{
					BackColor=myBackColorMouseEnter;
				}
				if (myForeColorMouseEnter!=Color.Empty) 
				{
					ForeColor=myForeColorMouseEnter;
				}
				if (myImageMouseEnterNew!=null)
				{
					Image=myImageMouseEnterNew;
				}
			}
		}

		/// <summary>
		/// Applies the pressed look, skipping any value left undefined.
		/// </summary>
		private void TabButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (Enabled==true)
			{
				if (myBackColorMouseDown!=Color.Empty)
				{
					BackColor=myBackColorMouseDown;
				}
				if (myForeColorMouseDown!=Color.Empty) 
				{
					ForeColor=myForeColorMouseDown;
				}
				if (myImageMouseDownNew!=null)
				{
					Image=myImageMouseDownNew;
				}
			}
		}

		/// <summary>
		/// Returns to the hover look rather than the resting one, since the pointer is still over
		/// the control after a normal release.
		/// </summary>
		private void TabButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (Enabled==true)
			{
				if (myBackColorMouseEnter!=Color.Empty)
				{
					BackColor=myBackColorMouseEnter;
				}
				if (myForeColorMouseEnter!=Color.Empty)
				{
					ForeColor=myForeColorMouseEnter;
				}
				if (myImageMouseEnterNew!=null)
				{
					Image=myImageMouseEnterNew;
				}
			}
		}



		#region 改变图片大小

		/// <summary>
		/// 从原始图片的副本中创建缩略图。
		/// </summary>
		private void myChangeImageSize()
		{
			// The size is read at call time, and every image is stretched to exactly this width
			// and height regardless of aspect ratio: a 32x32 original on a 120x30 button becomes
			// 120x30.
			int h=this.Height;
			int w=this.Width;

			//将原始图形转为需要的大小
			if(myImageMouseLeave!=null)
			{
				// Each original yields a new resized copy, and the originals are kept, so a later
				// resize starts again from the full picture rather than from an already shrunk
				// copy.
				System.Drawing.Image imageMouseLeaveThumbnail =
					myImageMouseLeave.GetThumbnailImage(w, h, null, IntPtr.Zero);
				myImageMouseLeaveNew=imageMouseLeaveThumbnail;			
			}
			else
			{
				// Clearing the copy when its original is removed keeps the handlers from showing a
				// stale picture.
				myImageMouseLeaveNew=null;
			}

			if(myImageCheckedTrue!=null)
			{
				System.Drawing.Image imageCheckedTrueThumbnail =
					myImageCheckedTrue.GetThumbnailImage(w, h, null, IntPtr.Zero);
				myImageCheckedTrueNew=imageCheckedTrueThumbnail;	
			}
			else
			{
				myImageCheckedTrueNew=null;
			}

			if(myImageMouseEnter!=null)
			{
				System.Drawing.Image imageMouseEnterThumbnail =
					myImageMouseEnter.GetThumbnailImage(w, h, null, IntPtr.Zero);
					myImageMouseEnterNew=imageMouseEnterThumbnail;	
			}
			else
			{
				myImageMouseEnterNew=null;
			}

			if(myImageMouseDown!=null)
			{
				System.Drawing.Image imageMouseDownThumbnail =
					myImageMouseDown.GetThumbnailImage(w, h, null, IntPtr.Zero);
				myImageMouseDownNew=imageMouseDownThumbnail;	
			}
			else
			{
				myImageMouseDownNew=null;
			}

			if(myImageEnabledFalse!=null)
			{
				System.Drawing.Image imageEnableFalseThumbnail =
					myImageEnabledFalse.GetThumbnailImage(w, h, null, IntPtr.Zero);
				myImageEnableFalseNew=imageEnableFalseThumbnail;	
			}
			else
			{
				myImageEnableFalseNew=null;
			}

			//生成checked标志
			mySetCheckedSign();


			//画背景
			if (Enabled==true)
			{
				//在选中状态开用ImageCheckedTrueNew画背景
				if (Checked==true && myImageCheckedTrueNew!=null)
				{
					// Runs after the check sign has been rebuilt at the new size; the checked
					// image wins only if one exists.
					Image=myImageCheckedTrueNew;
				}
					//其他情况用ImageMouseLeaveNew画背景
				else
				{
					// Assigned even when null, so removing the leave image clears the displayed
					// picture.
					Image=myImageMouseLeaveNew;
				}
			}
			else
			{
				//在Enabled状态为false时用ImageEnableFalseNew画背景
				if (myImageEnableFalseNew!=null)
				{
					Image=myImageEnableFalseNew;
				}
					//在Enabled状态为false时贴图可能为空，其他情况下也用ImageMouseLeaveNew画背景，
				else
				{
					// Falls back to the leave image when no disabled image exists.
					Image=myImageMouseLeaveNew;
				}
			}
		}


		#endregion

		/// <summary>
		/// SizeChanged and Resize both regenerate the images, so one size change can run
		/// myChangeImageSize twice.
		/// </summary>
		private void TabButton_SizeChanged(object sender, System.EventArgs e)
		{
			myChangeImageSize();
		}


		#endregion

		#region 属性——Appearance ，及background

		#region MouseLeave
		[Category("Appearance"),Description("正常状态时控件的文本的前景色")]
		public Color ForeColorMouseLeave
		{
			get	{return myForeColorMouseLeave;}
			set
			{
				myForeColorMouseLeave=value;
				// The resting text color takes effect at once, while the hover, press and disabled
				// colors only take effect on the next matching event.
				this.ForeColor=myForeColorMouseLeave;
			}
		}

		#endregion

		#region MouseEnter

		[Category("Appearance"),Description("鼠标进入时控件的文本的前景色")]
		public Color ForeColorMouseEnter
		{
			get{return myForeColorMouseEnter;}
			set{myForeColorMouseEnter=value;}
		}

	
		#endregion

		#region MouseDown
		
		[Category("Appearance"),Description("鼠标按下时控件的文本的前景色")]
		public Color ForeColorMouseDown
		{
			get{return myForeColorMouseDown;}
			set{myForeColorMouseDown=value;}
		}

		#endregion

		#region EnabledFalse

		[Category("Appearance"),Description("当控件不可用时的前景色")]
		public Color ForeColorEnabledFalse
		{
			get{return myForeColorEnabledFalse;}
			set{myForeColorEnabledFalse=value;}
		}


		#endregion

		#region CheckedTrue

		[Category("Appearance"),Description("当控件处于选中状态时的前景色")]
		public Color ForeColorCheckedTrue
		{
			get{return myForeColorCheckedTrue;}
			set
			{
				myForeColorCheckedTrue=value;
				// Rebuilds the checked look so a new checked color shows immediately on a checked
				// button.
				mySetCheckedSign();
			}
		}

		#endregion

		#region  background   MouseLeave

		[Category("Appearance"),Description("正常状态时控件的背景色")]
		public Color BackColorMouseLeave
		{
			get {return myBackColorMouseLeave;}
			set
			{
				myBackColorMouseLeave=value;
				// Shown immediately as the resting background.
				this.BackColor=myBackColorMouseLeave;
			}
		}
		#endregion

		#region  background   MouseEnter

		[Category("Appearance"),Description("鼠标进入时控件的背景色")]
		public Color BackColorMouseEnter
		{
			get {return myBackColorMouseEnter;}
			set
			{myBackColorMouseEnter=value;}

		}
		#endregion

		#region  background   Mousedown

		[Category("Appearance"),Description("鼠标按下时控件的背景色")]
		public Color BackColorMouseDown
		{
			get{return myBackColorMouseDown;}
			set{myBackColorMouseDown=value;}
		}

		#endregion		

		#region  background   EnabledFalse

		[Category("Appearance"),Description("当控件不可用时的背景色")]
		public Color BackColorEnabledFalse
		{
			get{return myBackColorEnabledFalse;}
			set{myBackColorEnabledFalse=value;}
		}


		#endregion

		#region  background   CheckedTrue

		[Category("Appearance"),Description("当控件处于选中状态时的背景色")]
		public Color BackColorCheckedTrue
		{
			get{return myBackColorCheckedTrue;}
			set
			{
				myBackColorCheckedTrue=value;
				mySetCheckedSign();
			}
		}

		#endregion

		#endregion

		#region 属性——Appearance background Image

		#region  background Image  MouseLeave

		[Category("Appearance"),Description("正常状态时控件的背景图象（用户添加的原图）")]
		public Image ImageMouseLeave
		{
			get{return myImageMouseLeave;}
			set
			{
				myImageMouseLeave=value;
				myChangeImageSize();
				// After all five copies are regenerated, the resized leave image is shown
				// directly, replacing whatever image myChangeImageSize chose for the checked or
				// disabled state.
				this.Image=myImageMouseLeaveNew;
			}
		} 
		#endregion

		#region  background Image  MouseEnter

		[Category("Appearance"),Description("鼠标进入时控件的背景图象（用户添加的原图）")]
		public Image ImageMouseEnter
		{
			get{return myImageMouseEnter;}
			set
			{
				myImageMouseEnter=value;
				// Only rebuilds the copies; the hover image appears on the next MouseEnter.
				myChangeImageSize();

			}
		
		}  


		#endregion

		#region  background Image MouseDown

		[Category("Appearance"),Description("鼠标按下时控件的背景图象（用户添加的原图）")]
		public Image ImageMouseDown
		{
			get{return myImageMouseDown;}
			set
			{
				myImageMouseDown=value;
				myChangeImageSize();

			}
		
		}  
	     	 

		#endregion

		#region  background Mou  EnabledFalse

		[Category("Appearance"),Description("当控件不可用时的背景图像（用户添加的原图）")]
		public Image ImageEnableFalse
		{
			get{return myImageEnabledFalse;}
			set
			{
				myImageEnabledFalse=value;
				myChangeImageSize();

			}
		
		}  	  

		#endregion

		#region  background Mou  CheckedTrue

		[Category("Appearance"),Description("当控件处于选中状态时的背景图像（用户添加的原图）")]
		public Image ImageCheckedTrue
		{
			get{return myImageCheckedTrue;}
			set
			{
				myImageCheckedTrue=value;
				myChangeImageSize();
			}
		
		}  	
     	   

		#endregion

		#endregion

		#region 属性——Appearance ,CheckedSign ,Checked

		#region Checked sign

		[Category("Appearance"),Description("控件出于选中状态的标志图像")]
		public Image ImageCheckedSign
		{
			get{return myImageCheckedSign;}
			set
			{
				myImageCheckedSign=value;
				// Recreates the sign box so a new sign shows at once when checked.
				mySetCheckedSign();
			}
		}

		#endregion

		#region Checked
		[Category("Appearance"),Description("是否已选中或未选中")]
		public bool Checked
		{
			get{return myChecked;}
			set
			{
				myChecked=value;
				// Updates the sign and colors at once. The background image is not chosen again
				// here, so the checked image appears after the next MouseLeave or resize.
				mySetCheckedSign();

			}

		}

		/// <summary>
		/// 设置控件选中状态属性Checked设为true时调用
		/// 如果选中状态背景色有定义则用选中状态颜色
		/// 选中状态 前景色也有定义则用选中状态前景色
		/// </summary>
		private void mySetCheckedSign()
		{
			//去除已定义的Checked标志
			if (myPictureBox!=null)
			{
				// Removing before disposing detaches the old sign from Controls; nulling the field
				// means an unchecked button ends with no sign.
				this.Controls.Remove(myPictureBox);
				myPictureBox.Dispose();
				myPictureBox=null;
			}

			//未选中状态的前景色背景色
			BackColor=myBackColorMouseLeave;
			// Both resting colors are applied unconditionally, even when Empty, unlike the mouse
			// handlers; the checked colors are then layered on top.
			ForeColor=myForeColorMouseLeave;

			if (myChecked==true)
			{
				//生成Checked标志属性
				myPictureBox=new PictureBox();
				myPictureBox.Image=myImageCheckedSign;
				myPictureBox.SizeMode=System.Windows.Forms.PictureBoxSizeMode.AutoSize;
				// Centers the sign horizontally using the size AutoSize gave it: on an 80 pixel
				// wide button a 16 pixel sign gets Left (80-16)/2 = 32. Top is a fixed 3 pixel
				// inset.
				myPictureBox.Left=(this.Width-myPictureBox.Width)/2;
				myPictureBox.Top=3;

				// Once added, the box moves only when it is recreated, which myChangeImageSize
				// does on every size change.
				this.Controls.Add(myPictureBox);

				//可以选择性的单独设置该控件的前景色及背景色而不是必须作出选中时的前景色及背景色
				//没有定义背景颜色时用未选中状态下定义的颜色
				if (myBackColorCheckedTrue!=Color.Empty)
				{
					BackColor=myBackColorCheckedTrue;
				}
				//没有定义文本前景色时用离开时的颜色
				if (myForeColorCheckedTrue!=Color.Empty)
				{
					ForeColor=myForeColorCheckedTrue;
				}						
			}
			// A disabled button keeps its disabled look.
			if (Enabled==false) myTabButtonEnabledChanged();

		}
		#endregion

		#endregion

		#region 类型发生更改时

		/// <summary>
		/// Runs when the base Control.Enabled changes, but restyles according to the shadowed flag.
		/// </summary>
		private void TabButton_EnabledChanged(object sender, System.EventArgs e)
		{
			myTabButtonEnabledChanged();
		}

		/// <summary>
		/// Shared by the Enabled setter, the base EnabledChanged event and mySetCheckedSign. It
		/// reads the shadowed flag and ignores Checked, so re-enabling a checked button shows the
		/// resting look until the next MouseLeave.
		/// </summary>
		private void myTabButtonEnabledChanged()
		{
			if (Enabled==false)   //Enabled设置成false时
			{
				// Undefined disabled values leave the current colors and image in place; only the
				// cursor always changes.
				if (myBackColorEnabledFalse!=Color.Empty)
				{
					BackColor=myBackColorEnabledFalse;
				}
				if (myForeColorEnabledFalse!=Color.Empty) 
				{
					ForeColor=myForeColorEnabledFalse;
				}
				if (myImageEnableFalseNew!=null)
				{
					Image=myImageEnableFalseNew;
				}

				//设置不可用状态图像
				this.Cursor=System.Windows.Forms.Cursors.No;
			}

			else				//Enabled设置为true时
			{
				if (myBackColorMouseLeave!=Color.Empty)
				{
					BackColor=myBackColorMouseLeave;
				}
				if (myForeColorMouseLeave!=Color.Empty) 
				{
					ForeColor=myForeColorMouseLeave;
				}
				if (myImageMouseLeaveNew!=null)
				{
					Image=myImageMouseLeaveNew;
				}

				//设置可用状态图像
				this.Cursor=System.Windows.Forms.Cursors.Hand;
			}
		}

		#endregion

		#region 大小发生变化时

		private void TabButton_Resize(object sender, System.EventArgs e)
		{
			myChangeImageSize();
		}

		#endregion

	}
}
