/*
 * Hosts the application's MDI main window: after a login dialog it fetches a layout document from
 * the server, downloads any library or module file whose local MD5 differs from the server's,
 * creates the launch classes by reflection and builds the top navigation, menus and shortcuts from
 * the loaded modules. A bottom strip keeps one button per open child form, kept in step through
 * the MdiClient's ControlAdded and ControlRemoved events and each child's Activated and
 * TextChanged events. While start-up runs, a busy flag makes the navigation, user-link and
 * info-menu handlers return at once. Server data such as enum tables, database modes, branch
 * details and bank lists is read on first use and cached in fields. Web-service proxies are built
 * per call, taking their URL from ModuleLaunchAPP and a copy of the current credentials. A licence
 * check repeats on a five-minute timer and can close the window.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Reflection;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;



using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;

using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebUserLoginManage;
using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;


using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther;

using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleOpen;
using GarleRo.LIB.DNF.Fenlenix;




namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    /// <summary>
    /// 本软件的主窗体
    /// </summary>
    public class AppMain : Form, IAppMain
    {
        /// <summary>
        /// Shown as the first MDI child; the size handler keeps it 40 pixels inside the client
        /// area, and it never gets a bottom button.
        /// </summary>
        private ShortcutListForm _ShortcutListForm;
        /// <summary>
        /// Built-in module created at the start of myRenewalDataAndUI; nearly every server proxy
        /// takes its URL from it, so members that build a proxy throw NullReferenceException if
        /// used before it is set.
        /// </summary>
        private IModuleLaunch ModuleLaunchAPP;
        /// <summary>
        /// True while myRenewalDataAndUI runs; the navigation click, user link and info menu
        /// handlers return at once while it is set, so the layout cannot change under the start-up
        /// code.
        /// </summary>
        private bool _IsRunningRenewalDataAndUI;
        /// <summary>
        /// The modeless licence guide; LicActivationGuideShow closes and replaces any earlier
        /// instance, and myIsLicensedCopyright closes it when the server gives no limit.
        /// </summary>
        private LicActivationGuide _LicActivationGuideForm;
        /// <summary>
        /// Timer of the licence check; each run of myIsLicensedCopyright stops and disposes the
        /// current one before it may create another, so at most one is running.
        /// </summary>
        private System.Windows.Forms.Timer _LicActivationGuideTimer;
        private ILeftControl _LeftChild;
        /// <summary>
        /// Lazily created per-staff settings store; stays null until both ModuleLaunchAPP and
        /// UserCredentials are set, so size changes during designer layout write nothing.
        /// </summary>
        private IDictionaryDataManage _GlbClientCfgManage;
        /// <summary>
        /// While null, the AppCSHdIoOperate property hands out a new instance on every access
        /// instead of this field.
        /// </summary>
        private IAppCSHdIoOperate _ClientAndServerHdio;
        /// <summary>
        /// Cache of the staff link mode; a value that is not a defined member of the enum means it
        /// has not been loaded yet.
        /// </summary>
        private AllCorpStaffLinkSybedorMode _CorpStaffLinkSybedorMode;
        private IGlbLogManage _GlbLogManage;
        /// <summary>
        /// Province-to-city lists parsed from one server setting; null until the first bank
        /// province or city call reads it.
        /// </summary>
        private Dictionary<string, List<string>> _BankServiceProvincialMunicipal;
        /// <summary>
        /// Bank names parsed from one server setting; null until BankServiceBankCorpNameList first
        /// reads it.
        /// </summary>
        private List<string> _BankServiceBankCorpName;
        /// <summary>
        /// Cached server values; a value that is not a defined enum member makes the property ask
        /// the server.
        /// </summary>
        private DbServerMode _DbServerMode;
        private DbServerClass _DbServerClass;
        /// <summary>
        /// Cached branch id and name; null or empty means the property asks the server again.
        /// </summary>
        private string _DbServerLinkCorpBranchZGuid;
        private string _DbServerLinkCorpBranchText;
        /// <summary>
        /// Cached branch record built by the DbServerLinkCorpBranchRobj getter; reloaded while it
        /// is null or its ZGuid is empty.
        /// </summary>
        public AllCorpBranchStoreRobj _DbServerLinkCorpBranchRobj;

        /// <summary>
        /// Entries are added in MdiClient_ControlAdded and removed in MdiClient_ControlRemoved or
        /// when a click finds the form unusable; the shortcut form is never a key.
        /// </summary>
        private Dictionary<Form, Button> _MdiClientFormButton = new Dictionary<Form, Button>();     //子窗体与底部按钮的对应
        /// <summary>
        /// One entry per navigate in the layout document, including navigates the user may not use;
        /// for those the button is null, so code must check before touching the button.
        /// </summary>
        public Dictionary<NavigateInfo, Picbutton> _NavigatesDict = new Dictionary<NavigateInfo, Picbutton>();
        /// <summary>
        /// Every downloaded module's launch object plus the built-in module, keyed by its
        /// description; filled by myRenewalDataAndUI and emptied by myInterfaceClear.
        /// </summary>
        public Dictionary<ModuleInfo, IModuleLaunch> _ModulesDict = new Dictionary<ModuleInfo, IModuleLaunch>();

        /// <summary>
        /// Builds the window hidden, wires the MDI client, shows the shortcut form and runs the
        /// login dialog; only a Yes result shows the window and starts the server-driven build, any
        /// other result closes it.
        /// </summary>
        public AppMain()
        {
            // Kept hidden so nothing appears before the login has succeeded.
            this.Hide();

            InitializeComponent();                               //生成窗体

            // IsMdiContainer, set in InitializeComponent, adds an MdiClient to Controls; the first
            // one found becomes MdiClient and gets the three handlers, which must be in place
            // before any child form is parented.
            foreach (Control item in Controls)                  //读取MdiClient
            {
                if (item is MdiClient)
                {
                    MdiClient = item as MdiClient;
                    MdiClient.SizeChanged += new EventHandler(MdiClient_SizeChanged);
                    MdiClient.ControlAdded += new ControlEventHandler(MdiClient_ControlAdded);
                    MdiClient.ControlRemoved += new ControlEventHandler(MdiClient_ControlRemoved);
                    break;
                }
            }
            this.Icon = this.ProductICO;

            // The handlers are already attached, so setting MdiParent below raises ControlAdded
            // for this form; MdiClient_ControlAdded skips it by type, so it gets no bottom button.
            _ShortcutListForm = new ShortcutListForm(this);         //子窗体排列
            _ShortcutListForm.StartPosition = FormStartPosition.Manual;
            _ShortcutListForm.Location = new System.Drawing.Point(0, 0);
            _ShortcutListForm.MdiParent = this;
            _ShortcutListForm.Show();



            //登录的处理
            myInterfaceClear();                                     //界面处理
            // Only DialogResult.Yes counts as a successful login; OK, Cancel or closing the dialog
            // all lead to Close.
            AppLogin appLogin = new AppLogin();                     //生成登录窗体
            if (appLogin.ShowDialog(this) == DialogResult.Yes)      //处理登录
            {
                // Fills a new credentials object from the dialog's one, field by field; the
                // dialog's own credentials object is not kept.
                UserCredentials = new GarleRo.SYBEDOR.ALL.ABase.UserCredentials();
                UserCredentials.ClientTechnic = appLogin.UserCredentials.ClientTechnic;
                UserCredentials.ServerURI = appLogin.UserCredentials.ServerURI;
                UserCredentials.UserZGuid = appLogin.UserCredentials.UserZGuid;
                UserCredentials.SessionZGuid = appLogin.UserCredentials.SessionZGuid;
                UserCredentials.UserName = appLogin.UserCredentials.UserName;
                UserCredentials.Password = appLogin.UserCredentials.Password;
                UserCredentials.Popedom = appLogin.UserCredentials.Popedom;
                UserCredentials.BranchZGuid = appLogin.UserCredentials.BranchZGuid;
                UserCredentials.BranchText = appLogin.UserCredentials.BranchText;
                UserCredentials.RecClass = appLogin.UserCredentials.RecClass;
                UserCredentials.RecState = appLogin.UserCredentials.RecState;
                UserCredentials.PlusStr = appLogin.UserCredentials.PlusStr;
                UserCredentials.PlusObj = appLogin.UserCredentials.PlusObj;


                // Shown before the build so the DoEvents calls inside myRenewalDataAndUI can
                // repaint the window as parts are added.
                Show();                                             //显示窗体

                myRenewalDataAndUI(); //更新UI和数据


                Activate();            //激活本窗口
            }
            else
            {
                Close();
            }
        }






        /// <summary>
        /// Set once in the constructor from the control created by IsMdiContainer; stays null only
        /// if no MdiClient was found.
        /// </summary>
        public MdiClient MdiClient { get; private set; }        //mid容器，子窗体都放在这里，软件自动从中读取

        /// <summary>
        /// 窗体改变尺寸时自动完全显示
        /// </summary>
        private void MdiClient_SizeChanged(object sender, EventArgs e)
        {
            MdiClient mdiClient = sender as System.Windows.Forms.MdiClient;
            int width;
            int height;

            // Example: a 1000x700 client gives the shortcut form 920x620 at (40, 40) and caps
            // normal children at 970x670. The return inside this block ends the whole handler, so
            // a client narrower or lower than 230 pixels leaves the children uncapped as well.
            if (_ShortcutListForm != null && !_ShortcutListForm.IsDisposed)
            {
                width = mdiClient.Size.Width - 80;
                height = mdiClient.Size.Height - 80;
                if (width < 150 || height < 150)
                {
                    return;
                }
                _ShortcutListForm.Width = width;
                _ShortcutListForm.Height = height;
                _ShortcutListForm.Left = 40;
                _ShortcutListForm.Top = 40;
            }



            // Only children in Normal state are shrunk; minimized and maximized ones are left
            // alone, and children already smaller than the cap are never enlarged.
            width = mdiClient.Size.Width - 30;
            height = mdiClient.Size.Height - 30;
            if (width < 150 || height < 150)
            {
                return;
            }
            foreach (Form item in this.MdiChildren)
            {
                if (item.WindowState == FormWindowState.Normal)
                {
                    if (item.Width > width)
                    {
                        item.Width = width;
                    }
                    if (item.Height > height)
                    {
                        item.Height = height;
                    }
                }
            }
            // Runs again because the visible width of the bottom strip may have changed with the
            // window.
            myChildFormButtonPanelMove();
        }
        /// <summary>
        /// 有mid控件添加时处理
        /// </summary>
        private void MdiClient_ControlAdded(object sender, ControlEventArgs e)
        {
            // Non-form controls and the shortcut form get no button and no title or activation
            // tracking.
            Form childForm = e.Control as System.Windows.Forms.Form;
            if (childForm == null || childForm is ShortcutListForm)
            {
                return;
            }

            //子窗体标题改变时处理
            childForm.TextChanged +=
                (sender2, e2) =>
                {
                    // Keeps the bottom button caption equal to the form title; a form that has no
                    // entry in the map is ignored.
                    Form form = sender2 as Form;
                    if (!_MdiClientFormButton.ContainsKey(form))
                    {
                        return;
                    }
                    Button childButton = _MdiClientFormButton[form];
                    childButton.Text = form.Text;
                };

            //子窗体获得焦点时处理
            childForm.Activated +=
                (sender2, e2) =>
                {
                    // Greys every button first, then shows the active form's button in black and
                    // scrolls the strip so it is visible; the greying happens even when the form
                    // has no entry.
                    Form form = sender2 as Form;
                    foreach (KeyValuePair<Form, Button> item in _MdiClientFormButton)
                    {
                        item.Value.ForeColor = Color.FromArgb(100, 100, 100);
                        item.Value.BackColor = Color.Transparent;
                    }
                    if (!_MdiClientFormButton.ContainsKey(form))
                    {
                        return;
                    }
                    Button childButton = _MdiClientFormButton[form];
                    childButton.ForeColor = Color.FromArgb(0, 0, 0);
                    childButton.BackColor = Color.Transparent;
                    myChildFormButtonPanelMove();
                };


            // A 150x20 button with an ellipsis for long titles; its MouseDown handler finds the
            // form by scanning the map for this button.
            Button childFormButton = new Button();
            childFormButton.Text = childForm.Text;
            childFormButton.AutoEllipsis = true;
            childFormButton.BackColor = Color.Transparent;
            childFormButton.ForeColor = Color.FromArgb(100, 100, 100);
            childFormButton.FlatStyle = FlatStyle.Popup;
            childFormButton.Size = new Size(150, 20);
            childFormButton.Margin = new Padding(2, 0, 0, 0);
            childFormButton.MouseDown += myChildFormButton_MouseDown;

            this.zmChildFormButtonPanel.Controls.Add(childFormButton);
            // Dictionary.Add throws if the same form is still a key, so a form has to leave the
            // map through ControlRemoved before it can be added again.
            _MdiClientFormButton.Add(childForm, childFormButton);
        }
        private void myChildFormButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            {
                // Reverse lookup by a linear scan of the map; a button not found there ends the
                // click.
                Button childFormButton = sender as Button;
                Form myForm = null;
                foreach (KeyValuePair<Form, Button> formButton in _MdiClientFormButton)
                {
                    if (formButton.Value == childFormButton)
                    {
                        myForm = formButton.Key;
                        break;
                    }
                }//try-end//获得对应的Form
                if (myForm == null)
                {
                    return;
                }
                // A form that is disposed, has no handle or is hidden has its map entry dropped
                // and the click does nothing more.
                if (myForm.IsDisposed || !myForm.IsHandleCreated || !myForm.Visible)//意外出错的处理
                {
                    _MdiClientFormButton.Remove(myForm);
                    return;
                }
                // A minimized form is restored first so that Activate brings up a usable window.
                if (myForm.WindowState == FormWindowState.Minimized)     //最小化的话要还原一下
                {
                    myForm.WindowState = FormWindowState.Normal;
                }
                myForm.Activate();                         //让Form激活
                // Any mouse button activates the form; only the right button also opens a context
                // menu.
                switch (e.Button)                          //区分鼠标左右键
                {
                    case System.Windows.Forms.MouseButtons.Right:
                        {
                            // The menu is rebuilt on every right click; each state item is
                            // disabled when the form already has that state.
                            ContextMenuStrip childMenuStrip = new ContextMenuStrip();
                            {
                                ToolStripMenuItem item;
                                item = new ToolStripMenuItem("还原窗体");                    //做个还原菜单
                                item.Click += (sender2, e2) => { myForm.WindowState = FormWindowState.Normal; };
                                if (myForm.WindowState == FormWindowState.Normal)
                                {
                                    item.Enabled = false;
                                }
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripMenuItem item;
                                item = new ToolStripMenuItem("最小化窗体");                 //做个最小化菜单
                                item.Click += (sender2, e2) => { myForm.WindowState = FormWindowState.Minimized; };
                                if (myForm.WindowState == FormWindowState.Minimized)
                                {
                                    item.Enabled = false;
                                }
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripMenuItem item;
                                item = new ToolStripMenuItem("最大化窗体");                  //做个最大化菜单
                                item.Click += (sender2, e2) => { myForm.WindowState = FormWindowState.Maximized; };
                                if (myForm.WindowState == FormWindowState.Maximized)
                                {
                                    item.Enabled = false;
                                }
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripItem item;                  //这个菜单做分隔线
                                item = new ToolStripSeparator();
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripMenuItem item;
                                item = new ToolStripMenuItem("关闭窗体");                 //关闭菜单
                                item.Click += (sender2, e2) => { myForm.Close(); };
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripItem item;                  //这个菜单做分隔线
                                item = new ToolStripSeparator();
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripMenuItem item;
                                item = new ToolStripMenuItem("完美显示窗体");                 //做个完美显示菜单
                                item.Click += (sender2, e2) => { myForm.Location = new System.Drawing.Point(0, 0); myForm.Size = MdiChildFormMaxSize; };
                                // Moves the form to the top-left corner and sizes it to
                                // MdiChildFormMaxSize; enabled only for forms that have a maximize
                                // box.
                                item.Enabled = myForm.MaximizeBox;
                                childMenuStrip.Items.Add(item);
                            }
                            {
                                ToolStripMenuItem item;
                                item = new ToolStripMenuItem("关闭其他窗体");                 //关闭其他窗体菜单
                                item.Click +=
                                    (sender2, e2) =>
                                    {
                                        // The keys are copied to an array first because Close
                                        // raises ControlRemoved, which removes entries from the
                                        // map and would break enumeration of the live key
                                        // collection; an error on one form is swallowed so the
                                        // others still close.
                                        Form[] forms = new Form[_MdiClientFormButton.Count];
                                        _MdiClientFormButton.Keys.CopyTo(forms, 0);
                                        foreach (Form form in forms)
                                        {
                                            if (form != myForm)
                                            {
                                                try
                                                {
                                                    form.Close();
                                                }
                                                catch { }
                                            }
                                        }
                                    };
                                childMenuStrip.Items.Add(item);
                            }
                            // Anchored at the button's top-left, one pixel up, opening above and
                            // to the right so it stays clear of the status strip.
                            childMenuStrip.Show(childFormButton, new Point(0, -1), ToolStripDropDownDirection.AboveRight);//显示菜单
                        }
                        break;
                    default:
                        break;
                }
            }
        }



        /// <summary>
        /// 有控件被关闭时处理
        /// </summary>
        private void MdiClient_ControlRemoved(object sender, ControlEventArgs e)
        {
            Form childForm = e.Control as System.Windows.Forms.Form;
            if (childForm == null)
            {
                return;
            }

            // A form with no entry, such as the shortcut form, makes the indexer throw
            // KeyNotFoundException, which the empty catch absorbs.
            try
            {
                Button childFormButton = _MdiClientFormButton[childForm];
                this.zmChildFormButtonPanel.Controls.Remove(childFormButton);
                _MdiClientFormButton.Remove(childForm);
            }
            catch { }

        }
        /// <summary>
        /// Builds a menu that lists every open child by its button text, with the active one
        /// checked and the form kept in Tag; when at least one child exists it also adds cascade,
        /// tile, minimize-all, fit-all and close-all actions. The menu is rebuilt on every click.
        /// </summary>
        private void zmChildFormButtonList_Click(object sender, EventArgs e)
        {
            ContextMenuStrip childMenuStrip = new ContextMenuStrip();
            {
                ToolStripMenuItem item;
                foreach (KeyValuePair<Form, Button> pair in _MdiClientFormButton)
                {
                    item = new ToolStripMenuItem(pair.Value.Text);
                    item.Tag = pair.Key;
                    if (this.ActiveMdiChild == pair.Key)
                    {
                        item.Checked = true;
                    }
                    item.Click +=
                        (sender2, e2) =>
                        {
                            // Tag holds the form; a form disposed since the menu opened is
                            // skipped.
                            Form form = (sender2 as ToolStripMenuItem).Tag as Form;
                            if (form == null || form.IsDisposed)
                            {
                                return;
                            }
                            if (form.WindowState == FormWindowState.Minimized)     //最小化的话要还原一下
                            {
                                form.WindowState = FormWindowState.Normal;
                            }
                            form.Activate();
                        };
                    childMenuStrip.Items.Add(item);
                }
            }

            if (_MdiClientFormButton.Count > 0)
            {
                {
                    ToolStripItem item = new ToolStripSeparator();
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripMenuItem item;
                    item = new ToolStripMenuItem("层叠窗体");
                    item.Click +=
                        (sender2, e2) =>
                        {
                            // Every listed child is set to Normal before the MDI client arranges
                            // them, so a maximized or minimized window does not keep its state
                            // through the layout.
                            foreach (KeyValuePair<Form, Button> formButton in _MdiClientFormButton)
                            {
                                formButton.Key.WindowState = FormWindowState.Normal;
                            }
                            MdiClient.LayoutMdi(MdiLayout.Cascade);
                        };
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripMenuItem item;
                    item = new ToolStripMenuItem("横向平铺窗体");
                    item.Click +=
                        (sender2, e2) =>
                        {
                            foreach (KeyValuePair<Form, Button> formButton in _MdiClientFormButton)
                            {
                                formButton.Key.WindowState = FormWindowState.Normal;
                            }
                            MdiClient.LayoutMdi(MdiLayout.TileHorizontal);
                        };
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripMenuItem item;
                    item = new ToolStripMenuItem("纵向平铺窗体");
                    item.Click +=
                        (sender2, e2) =>
                        {
                            foreach (KeyValuePair<Form, Button> formButton in _MdiClientFormButton)
                            {
                                formButton.Key.WindowState = FormWindowState.Normal;
                            }
                            MdiClient.LayoutMdi(MdiLayout.TileVertical);
                        };
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripMenuItem item;
                    item = new ToolStripMenuItem("最小化窗体");
                    item.Click +=
                        (sender2, e2) =>
                        {
                            foreach (KeyValuePair<Form, Button> formButton in _MdiClientFormButton)
                            {
                                formButton.Key.WindowState = FormWindowState.Minimized;
                            }
                        };
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripItem item = new ToolStripSeparator();
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripMenuItem item;
                    item = new ToolStripMenuItem("完美显示窗体");
                    item.Click +=
                        (sender2, e2) =>
                        {
                            Form[] forms = new Form[_MdiClientFormButton.Count];
                            _MdiClientFormButton.Keys.CopyTo(forms, 0);
                            foreach (Form form in forms)
                            {
                                // Only forms with a maximize box are moved and resized; an error
                                // on one form does not stop the others.
                                if (form.MaximizeBox)
                                {
                                    try
                                    {
                                        form.Location = new System.Drawing.Point(0, 0);
                                        form.Size = MdiChildFormMaxSize;
                                    }
                                    catch { }
                                }
                            }
                        };
                    childMenuStrip.Items.Add(item);
                }
                {
                    ToolStripMenuItem item;
                    item = new ToolStripMenuItem("关闭全部窗体");
                    item.Click +=
                        (sender2, e2) =>
                        {
                            // The keys are copied first for the same reason as in close-others:
                            // each Close removes its entry from the map.
                            Form[] forms = new Form[_MdiClientFormButton.Count];
                            _MdiClientFormButton.Keys.CopyTo(forms, 0);
                            foreach (Form form in forms)
                            {
                                try
                                {
                                    form.Close();
                                }
                                catch { }
                            }
                        };
                    childMenuStrip.Items.Add(item);
                }
            }
            // Opened from the list button's right edge, one pixel up, growing upward and to the
            // left so the menu stays inside the window.
            childMenuStrip.Show(this.zmChildFormButtonList, new Point(this.zmChildFormButtonList.Width, -1), ToolStripDropDownDirection.AboveLeft);     //把窗体计算菜单完美显示

        }
        /// <summary>
        /// Scrolls the AutoSize button panel by changing its Left so the active button falls inside
        /// the visible band from 0 to panelMaxLeft, the bottom strip width less the list button.
        /// Example: strip 559 and list button 20 give 539; a button at Left 600 with Width 150 has
        /// switchRight 754, so the panel moves to 539 - 754 = -215. A button at Left 100 then has
        /// switchLeft 98, and -98 &gt; -215, so the panel moves to -98 and that button shows at x
        /// 2.
        /// </summary>
        private void myChildFormButtonPanelMove()
        {
            Form activeChildForm = this.ActiveMdiChild;
            if (activeChildForm == null || !_MdiClientFormButton.ContainsKey(activeChildForm))
            {
                return;
            }
            Button childFormButton = _MdiClientFormButton[activeChildForm];

            int panelMaxLeft = zmMainBottomRoot.Width - zmChildFormButtonList.Width;
            int panelAffectedLeft = zmChildFormButtonPanel.Left;
            int switchLeft = childFormButton.Left - 2;
            int switchRight = childFormButton.Left + childFormButton.Width + 4;
            if (panelMaxLeft - switchRight < panelAffectedLeft)
            {
                zmChildFormButtonPanel.Left = panelMaxLeft - switchRight;
                return;
            }
            if (-switchLeft > panelAffectedLeft)
            {
                zmChildFormButtonPanel.Left = -switchLeft;
                return;
            }
        }






        /// <summary>
        /// 将软件顶部界面恢复至初始状态，并且把已加载的模块内容全部清空
        /// </summary>
        private void myInterfaceClear()
        {
            {
                // Entries are taken one at a time with First because a Dictionary cannot change
                // while it is enumerated; the module objects are only dropped from the map.
                ModuleInfo key;
                while (_ModulesDict.Count > 0) //作用——清空模块
                {
                    key = System.Linq.Enumerable.First(_ModulesDict.Keys);
                    IModuleLaunch moduleLaunch = _ModulesDict[key];
                    _ModulesDict.Remove(key);
                }
            }//try-end//清空模块           
            {
                NavigateInfo navigate;
                Picbutton itemButton;
                while (_NavigatesDict.Count > 0)  //作用——清空导航
                {
                    // Navigates the user may not use hold a null button, so only real buttons are
                    // removed from the top panel.
                    navigate = System.Linq.Enumerable.First(_NavigatesDict.Keys);
                    itemButton = _NavigatesDict[navigate];
                    if (itemButton != null)
                    {
                        zmMainTopPanel.Controls.Remove(itemButton);
                    }
                    _NavigatesDict.Remove(navigate);
                }
            }//try-end//清空导航


            // Clears the left pane through its properties so the title, content panel, width and
            // splitter stay in step.
            LeftChild = null;       //设置左界面
            LeftRootWidth = 0;      //设置左界面
            LeftSplitterVisible = false;//设置左界面


            // Puts the prefix image back at (60, 72) and the postfix image right after it, the
            // state before navigation buttons are placed between them.
            zmMainNavStrip_Prefix.Left = this._MainNavigate_Left;          //左上角图片恢复位置
            zmMainNavStrip_Prefix.Top = this._MainNavigate_Top;
            zmMainNavStrip_Postfix.Left = zmMainNavStrip_Prefix.Left + zmMainNavStrip_Prefix.Width;//右上角图片恢复位置
            zmMainNavStrip_Postfix.Top = this._MainNavigate_Top;    //右上角图片恢复位置
            // Lets the cleared layout paint before the longer work that follows.
            Application.DoEvents();
        }

        /// <summary>
        /// Navigation strip origin and the size of each navigation button; myRenewalDataAndUI
        /// places buttons side by side, 80 wide and 37 high, at this Top.
        /// </summary>
        private int _MainNavigate_Left = 60;
        private int _MainNavigate_Top = 72;
        private int _MainNavigate_Width = 80;
        private int _MainNavigate_Height = 37;

        /// <summary>
        /// 更新UI和数据
        /// </summary>
        private void myRenewalDataAndUI()
        {
            // The flag is cleared only near the end of this method; each early return below leaves
            // it set, so the guarded handlers keep returning at once.
            _IsRunningRenewalDataAndUI = true;
            WindowState = FormWindowState.Maximized;
            Application.DoEvents();
            // Must exist before any proxy is built, because every proxy below takes its URL from
            // it through WebServiceURL.
            this.ModuleLaunchAPP = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleLaunchAPP(this);//生成客户端的服务Code
            string dbBackupCstZGuid = "";
            {
                {
                    // The build number is read first: it appears in the title and forms part of
                    // every download URI below.
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.UserCredentials);
                    this.ClientCnfCstBuild = appUserAndAdmin.ClientCnfCstBuild();

                    // Reads the enum rows with RecState=1 ordered by ID, deserialized with the
                    // serializer chosen for the client technique, and hands them to
                    // AppGlbEnumKeyValueOp.
                    List<AppGlbEnumKeyValueRobj> __GlbEnumKeyValueRobjList = RobjConverter<AppGlbEnumKeyValueRobj>.FormXmlstream(appUserAndAdmin.GlbEnumGetListCopy("RecState=1", "ID ASC"), SerializerWise.GetWise(UserCredentials.ClientTechnic));
                    AppGlbEnumKeyValueOp glbEnumKeyValueOp = new AppGlbEnumKeyValueOp(); glbEnumKeyValueOp.RenewalReadData(__GlbEnumKeyValueRobjList.AsReadOnly());
                }//try-end//读取常量枚举并作相关处理

                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.UserCredentials);
                    this.zmTitleCorp.Text = appUserAndAdmin.LicensedToShortName();


                    this.zmTitleProduct.Text = appUserAndAdmin.ProductTitle();

                    // With no build number the version label is empty. Example: product text P and
                    // build B give the window text "P vB - " followed by the fixed suffix.
                    if (!string.IsNullOrEmpty(this.ClientCnfCstBuild))
                    {
                        this.zmSoftVersion.Text = " v" + this.ClientCnfCstBuild;
                    }
                    else
                    {
                        this.zmSoftVersion.Text = "";
                    }
                    this.Text = this.zmTitleProduct.Text + this.zmSoftVersion.Text + " - " + "星河软件";



                    // The labels are AutoSize, so after their texts change each is placed at the
                    // right edge of the one before it.
                    this.zmTitleProduct.Left = this.zmTitleCorp.Left + this.zmTitleCorp.Width;
                    this.zmSoftVersion.Left = this.zmTitleProduct.Left + this.zmTitleProduct.Width;

                }//try-end//读取LOGO标题



                {
                    UserLoginManage userLoginManage = new UserLoginManage(); userLoginManage.Url = this.ModuleLaunchAPP.WebServiceURL(userLoginManage.GetType()); userLoginManage.UserCredentialsValue = new CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebUserLoginManage.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    XmlDocument xmlDocument_Architecture = new XmlDocument();   //加载构架清单
                    byte[] txtData;
                    try
                    {
                        // The layout document arrives as bytes and is parsed as XML; it lists the
                        // shared library files, the modules with their files and launch classes,
                        // and the navigates.
                        txtData = userLoginManage.GetAppClientArchitecture();
                        xmlDocument_Architecture.Load(new MemoryStream(txtData));
                    }
                    catch (Exception exception)
                    {
                        // Without the layout nothing can be built: end as a failed download does.
                        MessageBox.Show("错误：" + exception.Message);
                        Close();
                        return;
                    }

                    // Clears whatever an earlier build placed in the top area and the module map
                    // before rebuilding from this document.
                    this.myInterfaceClear();  //清空建构过的界面

                    List<FileUriAndFilePath> fileUriAndFilePathList = new List<FileUriAndFilePath>();  //组合下载列表
                    FileUriAndFilePath fileUriAndFilePath = new FileUriAndFilePath();

                    string fileMD5, fileMD5_Service;
                    // Shared library files live in the AppZLib folder under the start-up path,
                    // created when missing.
                    string fileDirectory = Path.Combine(Application.StartupPath, "AppZLib" + @"\");
                    if (!Directory.Exists(fileDirectory)) { Directory.CreateDirectory(fileDirectory); }

                    XmlNodeList Module_RcdList;
                    {
                        // A file is queued when it has no local MD5, as when it is missing, or its
                        // MD5 differs from the server's. Example URI: server S and build B give S
                        // + "Client.CNF.CST.vB/AppZLib/" + name, so ServerURI must already end
                        // with a slash.
                        Module_RcdList = xmlDocument_Architecture.SelectNodes(@"//Architecture/AppZLib/FilesList/FileName");
                        foreach (XmlNode item in Module_RcdList)
                        {
                            string fileName = item.SelectSingleNode("text()").Value;

                            fileUriAndFilePath = new FileUriAndFilePath();
                            // myPathInsideDirectory throws IOException for a name that resolves
                            // outside the folder; that exception leaves this method.
                            fileUriAndFilePath.FilePath = myPathInsideDirectory(fileDirectory, fileName);
                            fileUriAndFilePath.FileUri = this.UserCredentials.ServerURI + "Client.CNF.CST.v" + this.ClientCnfCstBuild + "/AppZLib" + @"/" + fileName;
                            fileMD5 = this.AppCSHdIoOperate.ClientFileMD5(fileUriAndFilePath.FilePath);
                            fileMD5_Service = this.AppCSHdIoOperate.ServiceFileMD5(fileUriAndFilePath.FileUri);
                            if (string.IsNullOrEmpty(fileMD5) || fileMD5 != fileMD5_Service)
                            {
                                fileUriAndFilePathList.Add(fileUriAndFilePath);
                            }
                        }
                    }
                    {
                        if (fileUriAndFilePathList.Count > 0)
                        {
                            // All changed files are fetched in one batch; a failure shows the
                            // message and closes the window before any file is loaded.
                            Retinfo retinfo = this.AppCSHdIoOperate.FilesDownload(fileUriAndFilePathList, BatchOperateExisted.RightNavigateRefresh);
                            if (!retinfo.IsRight)
                            {
                                MessageBox.Show(this, retinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Close();
                                return;
                            }
                        }
                    }
                    string LaunchFileName;
                    string LaunchClassName;

                    //初始化＆"SYBEDOR.APP.AppZLib.EXE"
                    LaunchFileName = xmlDocument_Architecture.SelectSingleNode(@"//Architecture/AppZLib/LaunchFileName/text()").Value;
                    LaunchClassName = xmlDocument_Architecture.SelectSingleNode(@"//Architecture/AppZLib/LaunchClassName/text()").Value;
                    {
                        // Creates the launch class by reflection: LoadFrom the downloaded file,
                        // find the type ignoring case and throwing if it is absent, then
                        // InvokeMember with CreateInstance runs a constructor that takes this
                        // window. The object must implement IAppZLib, and EnvironmentInit runs
                        // before any module is loaded.
                        Assembly assembly = Assembly.LoadFrom(myPathInsideDirectory(fileDirectory, LaunchFileName));
                        Type type = assembly.GetType(LaunchClassName, true, true);
                        BindingFlags bindingFlags = BindingFlags.DeclaredOnly |
                                                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance;
                        object[] args = { this };
                        object obj = type.InvokeMember(type.Name, bindingFlags, null, null, args);

                        AppZLib = (IAppZLib)obj;
                        AppZLib.EnvironmentInit();

                    }


                    Module_RcdList = xmlDocument_Architecture.SelectNodes(@"//Architecture/ModulesList/Module");
                    {
                        XmlNode item;
                        ModuleInfo moduleInfo;
                        string LaunchModuleWriteDirectory;


                        IModuleLaunch moduleLaunch;
                        XmlNodeList FileName_RcdList;
                        string moduleFileName;
                        {
                            // Walks the module nodes with an explicit enumerator, disposing it in
                            // finally as foreach would. Each module gets its own writable folder,
                            // its files are checked and downloaded like the library files, then
                            // its launch class is created the same way and registered. A failed
                            // download closes the window and returns, with the modules already
                            // registered left in the map.
                            IEnumerator enumerator = Module_RcdList.GetEnumerator();
                            try
                            {
                                while (enumerator.MoveNext())
                                {
                                    item = (XmlNode)enumerator.Current;
                                    fileUriAndFilePathList = new List<FileUriAndFilePath>();

                                    moduleInfo = new ModuleInfo();
                                    moduleInfo.ZGuid = item.SelectSingleNode("ZGuid/text()").Value;
                                    moduleInfo.ShowText = item.SelectSingleNode("ShowText/text()").Value;
                                    moduleInfo.ShortName = item.SelectSingleNode("ShortName/text()").Value;

                                    FileName_RcdList = item.SelectNodes("FilesList/FileName");
                                    LaunchModuleWriteDirectory = myPathInsideDirectory(Application.StartupPath, "Module" + moduleInfo.ShortName);//模块可写子目录，一般用于存储本地缓存、配置、数据等.
                                    if (!Directory.Exists(LaunchModuleWriteDirectory)) { Directory.CreateDirectory(LaunchModuleWriteDirectory); }
                                    foreach (XmlNode fileName_item in FileName_RcdList)
                                    {
                                        moduleFileName = fileName_item.SelectSingleNode("text()").Value;
                                        moduleInfo.FileNameList.Add(moduleFileName);

                                        fileUriAndFilePath = new FileUriAndFilePath();
                                        fileUriAndFilePath.FilePath = myPathInsideDirectory(LaunchModuleWriteDirectory, moduleFileName);
                                        // Example: module ShortName X and build B give S +
                                        // "Client.CNF.CST.vB/ModuleX/" + file name.
                                        fileUriAndFilePath.FileUri = this.UserCredentials.ServerURI + "Client.CNF.CST.v" + this.ClientCnfCstBuild + "/Module" + moduleInfo.ShortName + @"/" + moduleFileName;
                                        fileMD5 = this.AppCSHdIoOperate.ClientFileMD5(fileUriAndFilePath.FilePath);
                                        fileMD5_Service = this.AppCSHdIoOperate.ServiceFileMD5(fileUriAndFilePath.FileUri);
                                        if (string.IsNullOrEmpty(fileMD5) || fileMD5 != fileMD5_Service)
                                        {
                                            fileUriAndFilePathList.Add(fileUriAndFilePath);
                                        }
                                    }


                                    {
                                        if (fileUriAndFilePathList.Count > 0)
                                        {
                                            Retinfo retinfo = this.AppCSHdIoOperate.FilesDownload(fileUriAndFilePathList, BatchOperateExisted.RightNavigateRefresh);
                                            if (!retinfo.IsRight)
                                            {
                                                MessageBox.Show(this, retinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                Close();
                                                return;
                                            }
                                        }
                                    }
                                    moduleInfo.LaunchFileName = item.SelectSingleNode("LaunchFileName/text()").Value;
                                    moduleInfo.LaunchClassName = item.SelectSingleNode("LaunchClassName/text()").Value;

                                    {
                                        Assembly assembly = Assembly.LoadFrom(myPathInsideDirectory(LaunchModuleWriteDirectory, moduleInfo.LaunchFileName));
                                        Type type = assembly.GetType(moduleInfo.LaunchClassName, true, true);
                                        BindingFlags bindingFlags = BindingFlags.DeclaredOnly |
                                                                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance;
                                        object[] args = { this };
                                        object obj = type.InvokeMember(type.Name, bindingFlags, null, null, args);

                                        // The cast throws InvalidCastException unless the class
                                        // implements IModuleLaunch, and Add throws if an equal
                                        // ModuleInfo key is already present.
                                        moduleLaunch = (IModuleLaunch)obj;
                                        _ModulesDict.Add(moduleInfo, moduleLaunch);


                                        // Because of else-if only the first matching service
                                        // interface is stored for a module, and a later module
                                        // with the same interface replaces the earlier one.
                                        if (moduleLaunch is ICrmServiceModule)
                                        {
                                            CrmServiceModule = (ICrmServiceModule)moduleLaunch;
                                        }
                                        else if (moduleLaunch is ICoaServiceModule)
                                        {
                                            CoaServiceModule = (ICoaServiceModule)moduleLaunch;
                                        }
                                        else if (moduleLaunch is IIgbServiceModule)
                                        {
                                            IgbServiceModule = (IIgbServiceModule)moduleLaunch;
                                        }
                                    }//try-end
                                }
                            }
                            finally
                            {
                                IDisposable disposable = enumerator as IDisposable;
                                if (disposable != null) { disposable.Dispose(); }
                            }
                        }



                        {
                            // The built-in module is registered after the downloaded ones with
                            // fixed launch names and also becomes AppServiceModule, which the
                            // tool-tip text below needs.
                            moduleInfo = new ModuleInfo();
                            moduleInfo.ZGuid = this.ModuleLaunchAPP.ZGuid;
                            moduleInfo.ShowText = this.ModuleLaunchAPP.ShowText;
                            moduleInfo.ShortName = this.ModuleLaunchAPP.ShortName;
                            moduleInfo.LaunchFileName = "SYBEDOR.EXE";
                            moduleInfo.LaunchClassName = "GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleLaunchAPP";
                            _ModulesDict.Add(moduleInfo, this.ModuleLaunchAPP);
                            AppServiceModule = (IAppServiceModule)this.ModuleLaunchAPP;
                        }//try-end
                    }//try-end


                    Module_RcdList = xmlDocument_Architecture.SelectNodes(@"//Architecture/NavigatesList/Navigate");
                    // Buttons start at the prefix image's right edge; with the prefix at 60 and 65
                    // wide, the first button sits at 125, the second at 205, and the postfix image
                    // moves to the end.
                    int navigateLeft = zmMainNavStrip_Prefix.Left + zmMainNavStrip_Prefix.Width;//导航条上面的按钮开始横坐标
                    {
                        NavigateInfo navigateInfo;
                        Picbutton itemButton;
                        foreach (XmlNode item in Module_RcdList)
                        {
                            navigateInfo = new NavigateInfo();
                            navigateInfo.ZGuid = item.SelectSingleNode("ZGuid/text()").Value;
                            navigateInfo.ShowText = item.SelectSingleNode("ShowText/text()").Value;
                            itemButton = null;

                            // A button is made when the user holds the navigate's ZGuid as a
                            // right, or when it is the admin navigate and the user's RecClass is
                            // the administrator class; otherwise the entry is kept with a null
                            // button.
                            if (IsHasPopedom(navigateInfo.ZGuid) || (navigateInfo.ZGuid == GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleLaunchAPP.AdminNavigateZGuid && this.UserCredentials.RecClass == GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleLaunchAPP.AdministratorRecClass))
                            {
                                itemButton = new Picbutton();
                                zmMainTopPanel.Controls.Add(itemButton);
                                itemButton.Tag = navigateInfo;

                                itemButton.AutoSize = false;
                                itemButton.Left = navigateLeft;
                                itemButton.Top = this._MainNavigate_Top;
                                itemButton.Width = _MainNavigate_Width;
                                itemButton.Height = _MainNavigate_Height;

                                itemButton.Text = navigateInfo.ShowText;
                                itemButton.BackColorCheckedTrue = Color.Empty;
                                itemButton.BackColorEnabledFalse = Color.Empty;
                                itemButton.BackColorMouseDown = Color.Empty;
                                itemButton.BackColorMouseEnter = Color.Empty;
                                itemButton.BackColorMouseLeave = Color.Empty;
                                itemButton.Checked = false;
                                itemButton.Cursor = System.Windows.Forms.Cursors.Hand;
                                itemButton.Font = new System.Drawing.Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                                itemButton.ForeColorCheckedTrue = Color.FromArgb(255, 255, 0, 0);
                                itemButton.ForeColorEnabledFalse = Color.Empty;
                                itemButton.ForeColorMouseDown = Color.Empty;
                                itemButton.ForeColorMouseEnter = Color.Empty;
                                itemButton.ForeColorMouseLeave = Color.FromArgb(255, 255, 255, 255);
                                itemButton.Image = null;
                                itemButton.ImageCheckedSign = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.Top_Nav_Arrow;
                                itemButton.ImageCheckedTrue = null;
                                itemButton.ImageEnableFalse = null;
                                itemButton.ImageMouseDown = null;
                                itemButton.ImageMouseEnter = null;
                                itemButton.ImageMouseLeave = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.Top_Nav_BJ;
                                itemButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                itemButton.Value = null;

                                itemButton.Click += new EventHandler(_NavigateItem_Click);
                                // Lets each new button paint as soon as it is placed.
                                Application.DoEvents();
                                navigateLeft = navigateLeft + itemButton.Width;
                            }
                            // Add throws on an equal NavigateInfo, so the layout document must not
                            // repeat a navigate.
                            _NavigatesDict.Add(navigateInfo, itemButton);


                        }
                    }


                    zmMainNavStrip_Postfix.Left = navigateLeft;//右上角图片位置
                    zmUserName.Text = this.UserCredentials.UserName;//登录用户名
                    // The user label, name, logout and exit links are chained after the postfix
                    // image at y 84, with a 16-pixel gap before logout.
                    zmUserLabel.Left = zmMainNavStrip_Postfix.Left + zmMainNavStrip_Postfix.Width;
                    zmUserLabel.Top = 84;
                    zmUserName.Left = zmUserLabel.Left + zmUserLabel.Width;
                    zmUserName.Top = 84;
                    zmUserLogout.Left = zmUserName.Left + zmUserName.Width + 16;
                    zmUserLogout.Top = 84;
                    zmUserExit.Left = zmUserLogout.Left + zmUserLogout.Width;
                    zmUserExit.Top = 84;
                    Application.DoEvents();


                    // DbServerClass and DbServerLinkCorpBranchText load lazily, so building this
                    // text may call the server; zmProductLogo_MouseEnter shows it.
                    _ControlToolTip[zmProductLogo] = "服务器地址: " + this.UserCredentials.ServerURI +
                                                      Environment.NewLine + "服务器级别: " + AppServiceModule.AppGlbEnumGetShowText((int)this.DbServerClass) +
                                                      Environment.NewLine + "对应的分部: " + this.DbServerLinkCorpBranchText +
                                                      Environment.NewLine + "登陆用户名: " + zmUserName.Text;


                    // Modules initialise in ModuleList order; the first false result ends the
                    // method before any navigate is selected and before the licence check starts.
                    foreach (IModuleLaunch item in ModuleList)//操作初始化
                    {
                        if (!item.ModuleInit())
                        {
                            return;
                        }
                    }


                    // The navigate saved by Form_FormClosed is restored only while it still has a
                    // button, that is while the user still holds it; otherwise the first navigate
                    // with a button is chosen, and with none nothing is selected.
                    if (this.GlbClientCfgManage != null) dbBackupCstZGuid = this.GlbClientCfgManage.Read(GlbClientCfgKey.SelectedNavigate);
                    NavigateInfo? selectedNavigate = null;
                    if (!string.IsNullOrEmpty(dbBackupCstZGuid))
                    {
                        foreach (KeyValuePair<NavigateInfo, Picbutton> item in _NavigatesDict)
                        {
                            if (item.Key.ZGuid == dbBackupCstZGuid && item.Value != null)
                            {
                                selectedNavigate = item.Key;
                                break;
                            }
                        }
                    }
                    if (selectedNavigate != null)
                    {
                        ExecuteSelectNavigate(selectedNavigate.Value);//把上次选中的导航点亮
                    }
                    else
                    {
                        foreach (KeyValuePair<NavigateInfo, Picbutton> item in _NavigatesDict)
                        {
                            if (item.Value != null)
                            {
                                ExecuteSelectNavigate(item.Key);//把左上角的导航的第一个点亮
                                break;
                            }
                        }
                    }

                    zmMainRotationNotice.BackColor = System.Drawing.Color.Transparent;
                    zmMainRotationNotice.RenewalDataAndUI(this);//顶部滚动公告更新UI和数据

                    
                    _IsRunningRenewalDataAndUI = false;
                    // The licence check begins with count 0, after the busy flag is cleared.
                    this.myIsLicensedCopyright(0);
                }
            }
        }

        /// <summary>
        /// 组合文件路径，并确认结果位于指定目录之内
        /// </summary>
        private static string myPathInsideDirectory(string baseDirectory, string fileName)
        {
            // The base gets a trailing separator so the prefix test cannot accept a sibling:
            // without it, base D:\Base\Lib would accept D:\Base\LibX\a.dll. Example: "..\a.dll"
            // resolves to the parent folder and throws IOException; an absolute fileName replaces
            // the base in Path.Combine and fails unless it lies inside. The comparison ignores
            // case.
            string basePath = Path.GetFullPath(baseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("文件名无效：" + fileName);
            }
            return fullPath;
        }

        /// <summary>
        /// 切换导航时启用
        /// </summary>
        private void _NavigateItem_Click(object sender, EventArgs e)
        {
            // Ignored during start-up; the clicked button's Tag holds its NavigateInfo, set when
            // the button was made.
            if (_IsRunningRenewalDataAndUI)
            {
                return;
            }
            Picbutton senderControl = sender as Picbutton;
            NavigateInfo selectedNavigate = (NavigateInfo)senderControl.Tag;
            if (IscanSelectNavigate(selectedNavigate))
            {
                ExecuteSelectNavigate(selectedNavigate);
            }
        }



        /// <summary>
        /// 注册激活 验证
        /// </summary>
        private void myIsLicensedCopyright(int count)
        {
            // Stops and disposes any running check timer first, so each call leaves at most one
            // timer.
            try
            {
                if (_LicActivationGuideTimer != null)
                {
                    try
                    {
                        _LicActivationGuideTimer.Stop();
                        _LicActivationGuideTimer.Dispose();
                        _LicActivationGuideTimer = null;
                    }
                    catch { }
                }
            }
            catch { }
            // Asks the server for the number of timer rounds allowed; a failed call or a reply
            // that does not convert leaves 0.
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
            int myAppClientCloose = 0;
            try
            {
                myAppClientCloose = Convert.ToInt32(appUserAndAdmin.AppClientCloose());
            }
            catch
            {
            }
            // Zero or less closes any open guide and ends the check without starting a new timer.
            if (myAppClientCloose <= 0)
            {
                if (_LicActivationGuideForm != null)
                {
                    try
                    {
                        _LicActivationGuideForm.Close();
                        _LicActivationGuideForm.Dispose();
                        _LicActivationGuideForm = null;
                    }
                    catch { }
                }
                return;
            }



            // Otherwise the guide is shown and a five-minute timer starts. A tick whose count+1
            // exceeds the limit warns and closes the window; every tick then calls this method
            // with count+1, which re-reads the limit and replaces the timer. Example: limit 3 lets
            // the ticks at counts 0, 1 and 2 pass and closes on the tick at count 3, about 20
            // minutes after start.
            LicActivationGuideShow();
            _LicActivationGuideTimer = new System.Windows.Forms.Timer();
            _LicActivationGuideTimer.Tick +=
                (sender, e) =>
                {
                    // count is the value passed to this call, captured by the handler.
                    if (count + 1 > myAppClientCloose)
                    {
                        MessageBox.Show(this, "请尽快“注册激活”软件，以免影响公司的正常工作！" + Environment.NewLine + Environment.NewLine + "软件即将暂时关闭", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                    }
                    myIsLicensedCopyright(count + 1);
                };
            _LicActivationGuideTimer.Enabled = true;
            _LicActivationGuideTimer.Interval = 60 * 1000 * 5;
            _LicActivationGuideTimer.Start();


        }

        private void UserOpButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_IsRunningRenewalDataAndUI)
            {
                return;
            }
            if (sender == zmUserName)
            {
                {
                    // Loads the signed-in user's staff record by UserZGuid and opens it in Modify
                    // mode as a modal dialog.
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunchAPP.AppMain.UserCredentials);
                    AppCorpStaffManageRobj appCorpStaffManageRobj = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(appUserAndAdmin.CorpStaffManageGetRobj(UserCredentials.UserZGuid), SerializerWise.GetWise(ModuleLaunchAPP.AppMain.UserCredentials.ClientTechnic));
                    new CorpStaffManageOp(ModuleLaunchAPP, ExecuteType.Modify, appCorpStaffManageRobj).ShowDialog(this);
                }//try-end//职员资料维护
            }
            // Close() first: Application.Exit/Restart under Mono raise FormClosing only, and Form_FormClosed
            // saves the per-staff settings and signs out.
            if (sender == zmUserLogout)
            {
                this.Close();
                Application.Restart();
            }
            else if (sender == zmUserExit)
            {
                this.Close();
                Application.Exit();
            }
        }



        private void zmAppInfo_Click(object sender, EventArgs e)
        {
            if (!_IsRunningRenewalDataAndUI)
            {
                // Opens the info menu below and to the left of the icon, only after start-up has
                // finished.
                zmInfoMenuStrip.Show(zmAppInfo, new Point(0, 0), ToolStripDropDownDirection.BelowLeft);
            }
        }



        private void zmInfoMenu_Click(object sender, EventArgs e)
        {
            if (_IsRunningRenewalDataAndUI)
            {
                return;
            }
            // About receives the built-in module; the licence item replaces any open guide through
            // LicActivationGuideShow.
            if (zmInfoMenuAbout == sender)
            {
                AboutBox aboutBox = new AboutBox(ModuleLaunchAPP);
                aboutBox.ShowDialog(this);
            }
            else if (zmInfoMenuLicActivation == sender)
            {
                LicActivationGuideShow();
            }
        }






        /// <summary>
        /// Keys in the per-staff settings store for the last selected navigate and the left pane
        /// width.
        /// </summary>
        static class GlbClientCfgKey
        {
            public const string SelectedNavigate = "53655F3BB87C4758993BC05AF1A7D583";
            public const string MainLeftRootWidth = "51ADCC96A8AB4B34BA02D284327AE247";
        }
        /// <summary>
        /// Saves the selected navigate's ZGuid and then writes the store; this Save also persists
        /// the left width that zmMainLeftRoot_SizeChanged writes without saving. Sign-out is
        /// started asynchronously and any error is ignored.
        /// </summary>
        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.GlbClientCfgManage != null)
            {
                this.GlbClientCfgManage.Write(GlbClientCfgKey.SelectedNavigate, SelectedNavigate.ZGuid);
                this.GlbClientCfgManage.Save();
            }
            try
            {
                UserLoginManage userLoginManage = new UserLoginManage(); userLoginManage.Url = this.ModuleLaunchAPP.WebServiceURL(userLoginManage.GetType()); userLoginManage.UserCredentialsValue = new CredentialsCopy<WebUserLoginManage.UserCredentials>().UserCredentialsCopy(UserCredentials);
                userLoginManage.UserSignOutAsync();
            }
            catch
            {
            }
        }



        private void zmProductLogo_MouseEnter(object sender, EventArgs e)
        {
            // Replaces the designer's delays (5000, 100 and 100 ms) with a 50-second display and
            // half-second delays each time the pointer enters.
            this.zmToolTip.AutoPopDelay = 50000;
            this.zmToolTip.InitialDelay = 500;
            this.zmToolTip.ReshowDelay = 500;
            // Force the ToolTip text to be displayed whether or not the form is active.
            this.zmToolTip.ShowAlways = true;

            // 为组件设置ToolTip.
            // The text is there once the start-up has set it.
            if (this._ControlToolTip.ContainsKey(this.zmProductLogo)) this.zmToolTip.SetToolTip(this.zmProductLogo, this._ControlToolTip[this.zmProductLogo]);
        }

        /// <summary>
        /// Tool-tip text keyed by control; only zmProductLogo gets an entry, filled near the end of
        /// myRenewalDataAndUI.
        /// </summary>
        private Dictionary<object, string> _ControlToolTip = new Dictionary<object, string>();



        /// <summary>
        /// 左界面大小改变的处理
        /// </summary>
        private void zmMainLeftRoot_SizeChanged(object sender, EventArgs e)
        {
            // Writes the width on every change, including the zero set by ExecuteSelectNavigate
            // and myInterfaceClear; the value reaches storage only through the Save in
            // Form_FormClosed.
            int myWidth = zmMainLeftRoot.Width;
            if (GlbClientCfgManage != null)
            {
                GlbClientCfgManage.Write(GlbClientCfgKey.MainLeftRootWidth, myWidth.ToString());
            }
        }



        /// <summary>
        /// 当前登录用户的凭据
        /// </summary>
        public GarleRo.SYBEDOR.ALL.ABase.UserCredentials UserCredentials { get; internal set; }

        /// <summary>
        /// 已加载的模块清单
        /// </summary>
        public ReadOnlyCollection<IModuleLaunch> ModuleList
        {
            get
            {
                // Returns a read-only copy in the dictionary's enumeration order; later changes to
                // the module map do not affect it.
                List<IModuleLaunch> moduleList = new List<IModuleLaunch>();
                foreach (KeyValuePair<ModuleInfo, IModuleLaunch> item in _ModulesDict)
                {
                    moduleList.Add(item.Value);
                }
                return moduleList.AsReadOnly();
            }
        }

        public Form AsShowUI
        {
            get { return this; }
        }

        /// <summary>
        /// 当前选中的导航
        /// </summary>
        public NavigateInfo SelectedNavigate { get; private set; }

        /// <summary>
        /// 导航清单
        /// </summary>
        public ReadOnlyCollection<NavigateInfo> NavigateList
        {
            get
            {
                // Read-only copy of the navigates in enumeration order, including those without a
                // button.
                List<NavigateInfo> navigateList = new List<NavigateInfo>();
                foreach (KeyValuePair<NavigateInfo, Picbutton> item in _NavigatesDict)
                {
                    navigateList.Add(item.Key);
                }
                return navigateList.AsReadOnly();
            }
        }

        public int MainMenuItemsCount
        {
            get { return zmMainMenuStrip.Items.Count; }
        }

        public bool IscanSelectNavigate(NavigateInfo navigateInfo)
        {
            // Every navigate may be selected; the click handler still asks before calling
            // ExecuteSelectNavigate.
            return true;
        }

        /// <summary>
        /// 切换到指定的导航，重建菜单与快捷方式
        /// </summary>
        public void ExecuteSelectNavigate(NavigateInfo navigateInfo)
        {
            // Reselecting the current navigate does nothing, so menus and shortcuts are not
            // rebuilt.
            if (SelectedNavigate == navigateInfo)
            {
                return;
            }
            foreach (KeyValuePair<NavigateInfo, Picbutton> item in _NavigatesDict)
            {
                if (item.Value != null)
                {
                    item.Value.Checked = false;
                }
            }
            // Menus are cleared and the left pane hidden before the modules refill them for the
            // new navigate.
            zmMainMenuStrip.Items.Clear();
            zmMainLeftRoot.Width = 0;
            zmMainLeftSplitter.Visible = false;
            // Throws when the navigate has a null button or is not in the map, so only navigates
            // the user holds may be passed; SelectedNavigate is set before the modules are asked,
            // so they can read it.
            _NavigatesDict[navigateInfo].Checked = true;
            SelectedNavigate = navigateInfo;

            foreach (KeyValuePair<ModuleInfo, IModuleLaunch> item in _ModulesDict)    //各模块的菜单
            {
                zmMainMenuStrip.Items.AddRange(item.Value.MenusList(navigateInfo));
            }
            // Only children implementing IChildForm are minimized; other children keep their
            // state.
            foreach (Form childForm in MdiChildren)           //子窗体全部最小化
            {
                if (childForm is IChildForm)
                {
                    childForm.WindowState = FormWindowState.Minimized;
                }
            }
            // Then the module ModuleList yields first runs its default menu action.
            if (ModuleList.Count > 0)
            {
                ModuleList[0].DefaultMenuClick();
            }
            if (_ShortcutListForm != null)                    //各模块的快捷方式
            {
                List<ShortcutDescribe> shortcutDescribeList = new List<ShortcutDescribe>();
                foreach (KeyValuePair<ModuleInfo, IModuleLaunch> item in _ModulesDict)
                {
                    shortcutDescribeList.AddRange(item.Value.ShortcutDescribeList(navigateInfo));
                }
                // Shortcuts of every module for this navigate are collected and loaded into the
                // shortcut form in one call.
                _ShortcutListForm.ShortcutFlowLoad(shortcutDescribeList);
            }
        }

        /// <summary>
        /// 左界面的内容
        /// </summary>
        public ILeftControl LeftChild
        {
            get { return _LeftChild; }
            set
            {
                // Removes the previous content without disposing it, then docks the new control to
                // fill; null leaves the pane empty with a blank title.
                zmMainLeftOutside.Controls.Clear();
                zmMainLeftText.Text = "";
                if (value != null)
                {
                    zmMainLeftText.Text = value.ShowText;
                    zmMainLeftOutside.Controls.Add(value.AsShowUI);
                    value.AsShowUI.Dock = DockStyle.Fill;
                }
                _LeftChild = value;
            }
        }

        public int LeftRootWidth
        {
            get { return zmMainLeftRoot.Width; }
            set
            {
                // Gives the root, title, content panel and first content control the same width;
                // the root change raises zmMainLeftRoot_SizeChanged, which records it.
                zmMainLeftRoot.Width = value;
                zmMainLeftText.Width = value;
                zmMainLeftOutside.Width = value;
                if (zmMainLeftOutside.Controls.Count > 0)
                {
                    zmMainLeftOutside.Controls[0].Width = value;
                }
            }
        }

        public bool LeftSplitterVisible
        {
            get { return zmMainLeftSplitter.Visible; }
            set { zmMainLeftSplitter.Visible = value; }
        }

        /// <summary>
        /// 按显示标记查找已打开的子窗体
        /// </summary>
        public IChildForm GetValidMdiChildForm(string showSign)
        {
            // Returns the first MDI child implementing IChildForm whose ShowSign equals showSign
            // by ordinal string equality, or null when none does.
            IChildForm validChildForm = null;
            IChildForm childForm;
            foreach (Form form in MdiChildren)
            {
                if (form is IChildForm)
                {
                    childForm = (IChildForm)form;
                    if (childForm.ShowSign == showSign)
                    {
                        validChildForm = childForm;
                        break;
                    }
                }
            }
            return validChildForm;
        }

        /// <summary>
        /// 子窗体可完全显示的最大尺寸
        /// </summary>
        public Size MdiChildFormMaxSize
        {
            get
            {
                // 300x300 when no MdiClient exists; otherwise the client size less 30 each way,
                // the same cap the size handler applies, e.g. 970x670 for a 1000x700 client.
                Size maxSize = new Size(300, 300);
                foreach (Control item in this.Controls)
                {
                    if (item is MdiClient)
                    {
                        maxSize = new Size(item.Size.Width - 30, item.Size.Height - 30);
                        break;
                    }
                }
                return maxSize;
            }
        }

        /// <summary>
        /// 在职职员的用户名清单
        /// </summary>
        public string[] StaffNameArray()
        {
            // Fetches staff with that fixed RecState, ordered by Taxis, and returns their user
            // names in the same order; no matching staff gives an empty array.
            string filter = "RecState=" + 110203001;
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(this.ModuleLaunchAPP.AppMain.UserCredentials);
            List<AppCorpStaffManageRobj> staffList = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(appUserAndAdmin.CorpStaffManageGetListCopy(filter, "Taxis ASC"), SerializerWise.GetWise(this.ModuleLaunchAPP.AppMain.UserCredentials.ClientTechnic));
            string[] staffNames = new string[staffList.Count];
            for (int i = 0; i < staffList.Count; i++)
            {
                staffNames[i] = staffList[i].UserName;
            }
            return staffNames;
        }

        public int DataTransmitVelocity(IModuleLaunch moduleLaunch)
        {
            // Returns the same value whichever module asks.
            return 102400;
        }

        /// <summary>
        /// 当前用户是否拥有指定权限
        /// </summary>
        public bool IsHasPopedom(string popedomKey)
        {
            // Popedom is a slash-separated list; wrapping both sides in slashes makes only whole
            // entries match. Example: Popedom "A/BC" becomes "/A/BC/", which key "BC" matches and
            // key "B" does not. A null Popedom gives "//", and an empty key matches every list.
            return ("/" + UserCredentials.Popedom + "/").IndexOf("/" + popedomKey + "/") != -1;
        }

        /// <summary>
        /// 客户端配置管理
        /// </summary>
        public IDictionaryDataManage GlbClientCfgManage
        {
            get
            {
                // Created on first access once the built-in module and credentials exist; a
                // throwing constructor leaves null, and the next access tries again.
                if (_GlbClientCfgManage == null && this.ModuleLaunchAPP != null && UserCredentials != null)
                {
                    try
                    {
                        _GlbClientCfgManage = new StaffSettingDataManage(this.ModuleLaunchAPP);
                    }
                    catch
                    {
                        _GlbClientCfgManage = null;
                    }
                }
                return _GlbClientCfgManage;
            }
        }

        /// <summary>
        /// 显示注册激活向导
        /// </summary>
        public void LicActivationGuideShow()
        {
            // Closes and disposes any earlier guide with errors ignored, then shows a new 500x350
            // guide owned by this window and centred on the primary working area, e.g. at (710,
            // 345) on a 1920x1040 area.
            try
            {
                if (_LicActivationGuideForm != null)
                {
                    _LicActivationGuideForm.Close();
                    _LicActivationGuideForm.Dispose();
                }
            }
            catch { }
            _LicActivationGuideForm = null;
            _LicActivationGuideForm = new LicActivationGuide(this.ModuleLaunchAPP);
            _LicActivationGuideForm.Visible = false;
            _LicActivationGuideForm.Size = new Size(500, 350);
            _LicActivationGuideForm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - _LicActivationGuideForm.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - _LicActivationGuideForm.Size.Height) / 2);
            _LicActivationGuideForm.StartPosition = FormStartPosition.CenterScreen;
            _LicActivationGuideForm.Show(this);
            _LicActivationGuideForm.Activate();
        }

        public string LicensedToFullName()
        {
            // Asks the server on every call; nothing is cached.
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
            return appUserAndAdmin.LicensedToFullName();
        }

        public string LicensedToShortName()
        {
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
            return appUserAndAdmin.LicensedToShortName();
        }

        public string CompanyHeadquartersZGuid
        {
            get { return "2DC1713DEB324245A5C2FAFAC6EF4F7D"; }
        }

        public Icon ProductICO
        {
            get { return GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.ProductICO; }
        }

        public IAppCSHdIoOperate AppCSHdIoOperate
        {
            get
            {
                // While the field is null a new instance bound to the built-in module is returned
                // on every access, so callers must not rely on getting the same object twice.
                if (_ClientAndServerHdio == null)
                {
                    return new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon.AppCSHdIoOperate(this.ModuleLaunchAPP);
                }
                return _ClientAndServerHdio;
            }
        }

        public IAppZLib AppZLib { get; private set; }
        public IAppServiceModule AppServiceModule { get; private set; }
        public ICrmServiceModule CrmServiceModule { get; private set; }
        public ICoaServiceModule CoaServiceModule { get; private set; }
        public IIgbServiceModule IgbServiceModule { get; private set; }

        /// <summary>
        /// 当前Windows用户是否是管理员
        /// </summary>
        public bool IsAdministrator()
        {
            // Switches the domain's principal policy to Windows principals, then tests the
            // thread's principal for the built-in Administrators role.
            AppDomain appDomain = Thread.GetDomain();
            appDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal windowsPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// 让全部用户下线
        /// </summary>
        public void AllUserOffLine()
        {
            // Asks the server to take every user offline; any error is ignored.
            try
            {
                UserLoginManage userLoginManage = new UserLoginManage(); userLoginManage.Url = this.ModuleLaunchAPP.WebServiceURL(userLoginManage.GetType()); userLoginManage.UserCredentialsValue = new CredentialsCopy<WebUserLoginManage.UserCredentials>().UserCredentialsCopy(UserCredentials);
                userLoginManage.AllUserOffLine();
            }
            catch
            {
            }
        }

        public void ApplicationRestart()
        {
            // Restarts through myCloseThen, so the window closes only once no modal dialog holds
            // it.
            myCloseThen(Application.Restart);
        }

        public void ApplicationExit()
        {
            myCloseThen(Application.Exit);
        }

        /// <summary>
        /// Under Mono, Application.Restart/Exit raise FormClosing only (Form_FormClosed saves the per-staff settings and
        /// signs out), and a modal dialog's loop takes their quit: close this window once no dialog holds it, then end.
        /// </summary>
        void myCloseThen(MethodInvoker end)
        {
            // Uses the timer's default interval; the tick repeats until this window is enabled
            // again, then stops the timer, closes and runs end once.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += delegate { if (this.Enabled) { timer.Stop(); this.Close(); end(); } };
            timer.Start();
        }

        /// <summary>
        /// 结束与本程序同名的全部进程
        /// </summary>
        public void KillCurrentProcessForName()
        {
            try
            {
                // Kills every process sharing this process's name, this one included; an exception
                // ends the loop, so processes after it in the array may be left running.
                string processName = Process.GetCurrentProcess().ProcessName;
                Process[] processes = Process.GetProcessesByName(processName);
                foreach (Process process in processes)
                {
                    process.Kill();
                    process.Close();
                }
            }
            catch
            {
            }
        }

        public AllCorpStaffLinkSybedorMode CorpStaffLinkSybedorMode
        {
            get
            {
                // Loaded on first use; the field's default counts as unloaded only if it is not a
                // defined member. A server value outside the enum throws and leaves the cache
                // unloaded for the next call.
                if (!Enum.IsDefined(typeof(AllCorpStaffLinkSybedorMode), _CorpStaffLinkSybedorMode))
                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    int linkMode = appUserAndAdmin.CorpStaffLinkSybedorMode();
                    if (!Enum.IsDefined(typeof(AllCorpStaffLinkSybedorMode), linkMode))
                    {
                        throw new Exception("职员工作与IGM的对接方式 无效！");
                    }
                    _CorpStaffLinkSybedorMode = (AllCorpStaffLinkSybedorMode)linkMode;
                }
                return _CorpStaffLinkSybedorMode;
            }
        }

        public string ClientCnfCstBuild { get; private set; }

        /// <summary>
        /// 日志管理
        /// </summary>
        public IGlbLogManage GlbLogManage
        {
            get
            {
                if (_GlbLogManage == null && this.ModuleLaunchAPP != null && UserCredentials != null)
                {
                    try
                    {
                        _GlbLogManage = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain.GlbLogManage((GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleLaunchAPP)this.ModuleLaunchAPP);
                    }
                    catch
                    {
                        _GlbLogManage = null;
                    }
                }
                return _GlbLogManage;
            }
        }

        /// <summary>
        /// 读取银行服务的省市清单，格式：省:市/市&amp;省:市/市
        /// </summary>
        private void myBankServiceProvincialMunicipalRead()
        {
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
            // Example: "A:x/y/x & B:z & A:w" gives A to [x, y] and B to [z]: empty parts are
            // skipped, repeated cities dropped and a repeated province keeps its first list. An
            // item without a colon makes provincialPair[1] throw IndexOutOfRangeException, and the
            // dictionary assigned before the loop stays cached holding the provinces read so far.
            AppGlbSettingDataRobj settingDataRobj = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(appUserAndAdmin.GlbSettingDataGetRobj("953D74D0D5651B6A4391F7F9E0CE0DDD"), SerializerWise.GetWise(UserCredentials.ClientTechnic));
            _BankServiceProvincialMunicipal = new Dictionary<string, List<string>>();
            string[] provincialItems = settingDataRobj.ZValue.Split('&');
            string provincialItem;
            string[] provincialPair, municipalItems;
            string municipal;
            List<string> municipalList;
            foreach (string item in provincialItems)
            {
                provincialItem = item.Trim();
                if (provincialItem == "")
                {
                    continue;
                }
                // Text after a second colon is dropped: "A:x:y" keeps only x.
                provincialPair = provincialItem.Split(':');
                provincialPair[0] = provincialPair[0].Trim();
                provincialPair[1] = provincialPair[1].Trim();
                if (provincialPair[0] == "" || _BankServiceProvincialMunicipal.ContainsKey(provincialPair[0]))
                {
                    continue;
                }
                municipalItems = provincialPair[1].Split('/');
                municipalList = new List<string>();
                foreach (string municipalItem in municipalItems)
                {
                    municipal = municipalItem.Trim();
                    if (municipal != "" && !municipalList.Contains(municipal))
                    {
                        municipalList.Add(municipal);
                    }
                }
                _BankServiceProvincialMunicipal.Add(provincialPair[0], municipalList);
            }
        }

        public List<string> BankServiceProvincialList()
        {
            // Read once on first use; both list methods return fresh copies, and an unknown
            // province gives an empty city list.
            if (_BankServiceProvincialMunicipal == null)
            {
                myBankServiceProvincialMunicipalRead();
            }
            List<string> provincialList = new List<string>();
            foreach (string provincial in _BankServiceProvincialMunicipal.Keys)
            {
                provincialList.Add(provincial);
            }
            return provincialList;
        }

        public List<string> BankServiceMunicipalList(string provincial)
        {
            if (_BankServiceProvincialMunicipal == null)
            {
                myBankServiceProvincialMunicipalRead();
            }
            List<string> municipalList = new List<string>();
            if (_BankServiceProvincialMunicipal.ContainsKey(provincial))
            {
                foreach (string municipal in _BankServiceProvincialMunicipal[provincial])
                {
                    municipalList.Add(municipal);
                }
            }
            return municipalList;
        }

        /// <summary>
        /// 读取银行名称清单，以“/”分隔
        /// </summary>
        private void myBankServiceBankCorpNameRead()
        {
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
            AppGlbSettingDataRobj settingDataRobj = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(appUserAndAdmin.GlbSettingDataGetRobj("4018285268CF428C5B7C371D27483612"), SerializerWise.GetWise(UserCredentials.ClientTechnic));
            // Example: "P / Q / P / " gives [P, Q]; entries are trimmed, blanks and repeats
            // dropped, and the first order is kept.
            string[] bankCorpNames = settingDataRobj.ZValue.Split('/');
            _BankServiceBankCorpName = new List<string>();
            string bankCorpName;
            foreach (string item in bankCorpNames)
            {
                bankCorpName = item.Trim();
                if (bankCorpName != "" && !_BankServiceBankCorpName.Contains(bankCorpName))
                {
                    _BankServiceBankCorpName.Add(bankCorpName);
                }
            }
        }

        public List<string> BankServiceBankCorpNameList()
        {
            // Read once on first use; each call returns a fresh copy that callers may change.
            if (_BankServiceBankCorpName == null)
            {
                myBankServiceBankCorpNameRead();
            }
            List<string> bankCorpNameList = new List<string>();
            foreach (string bankCorpName in _BankServiceBankCorpName)
            {
                bankCorpNameList.Add(bankCorpName);
            }
            return bankCorpNameList;
        }

        public IBankServiceProvincialMunicipalDialog BankServiceProvincialMunicipalDialog(string defaultProvincial, string defaultMunicipal)
        {
            // A new selector is built on every call, starting from the given province and city.
            return new BankServiceProvincialMunicipalSelector(this.ModuleLaunchAPP, defaultProvincial, defaultMunicipal);
        }

        public IBankServiceBankCorpNameDialog BankServiceBankCorpNameDialog()
        {
            return new BankServiceBankCorpNameSelector(this.ModuleLaunchAPP);
        }

        public DbServerMode DbServerMode
        {
            get
            {
                // Same lazy pattern as CorpStaffLinkSybedorMode: loaded while the field is not a
                // defined member, and an undefined server value throws.
                if (!Enum.IsDefined(typeof(DbServerMode), _DbServerMode))
                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    int serverMode = appUserAndAdmin.DbServerMode();
                    if (!Enum.IsDefined(typeof(DbServerMode), serverMode))
                    {
                        throw new Exception("数据库服务器 构架模式 无效！");
                    }
                    _DbServerMode = (DbServerMode)serverMode;
                }
                return _DbServerMode;
            }
        }

        public DbServerClass DbServerClass
        {
            get
            {
                // Loaded while the field is not a defined member; an undefined server value throws
                // and leaves the cache unloaded.
                if (!Enum.IsDefined(typeof(DbServerClass), _DbServerClass))
                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    int serverClass = appUserAndAdmin.DbServerClass();
                    if (!Enum.IsDefined(typeof(DbServerClass), serverClass))
                    {
                        throw new Exception("数据库服务器 构架模式 无效！");
                    }
                    _DbServerClass = (DbServerClass)serverClass;
                }
                return _DbServerClass;
            }
        }

        public string DbServerLinkCorpBranchZGuid
        {
            get
            {
                // Null or empty means not loaded, so an empty server reply is requested again on
                // every access.
                if (string.IsNullOrEmpty(_DbServerLinkCorpBranchZGuid))
                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    _DbServerLinkCorpBranchZGuid = appUserAndAdmin.DbServerLinkCorpBranchZGuid();
                }
                return _DbServerLinkCorpBranchZGuid;
            }
        }

        public string DbServerLinkCorpBranchText
        {
            get
            {
                if (string.IsNullOrEmpty(_DbServerLinkCorpBranchText))
                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    _DbServerLinkCorpBranchText = appUserAndAdmin.DbServerLinkCorpBranchText();
                }
                return _DbServerLinkCorpBranchText;
            }
        }

        public AllCorpBranchStoreRobj DbServerLinkCorpBranchRobj
        {
            get
            {
                // Reloaded while the field is null or has no ZGuid; the record is looked up by
                // DbServerLinkCorpBranchZGuid, which may itself call the server, and seven fields
                // are copied into a new AllCorpBranchStoreRobj.
                if ((RobjBase)_DbServerLinkCorpBranchRobj == (RobjBase)null || string.IsNullOrEmpty(_DbServerLinkCorpBranchRobj.ZGuid))
                {
                    AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin(); appUserAndAdmin.Url = this.ModuleLaunchAPP.WebServiceURL(appUserAndAdmin.GetType()); appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(UserCredentials);
                    AppCorpBranchStoreRobj branchStoreRobj = RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(appUserAndAdmin.CorpBranchStoreGetRobj(DbServerLinkCorpBranchZGuid), SerializerWise.GetWise(this.ModuleLaunchAPP.AppMain.UserCredentials.ClientTechnic));
                    AllCorpBranchStoreRobj corpBranchStoreRobj = new AllCorpBranchStoreRobj();
                    corpBranchStoreRobj.ZGuid = branchStoreRobj.ZGuid;
                    corpBranchStoreRobj.ShowText = branchStoreRobj.ShowText;
                    corpBranchStoreRobj.RecState = branchStoreRobj.RecState;
                    corpBranchStoreRobj.RecStateText = branchStoreRobj.RecStateText;
                    corpBranchStoreRobj.CdcSign = branchStoreRobj.CdcSign;
                    corpBranchStoreRobj.AgoSign = branchStoreRobj.AgoSign;
                    corpBranchStoreRobj.Taxis = branchStoreRobj.Taxis;
                    _DbServerLinkCorpBranchRobj = corpBranchStoreRobj;
                }
                return _DbServerLinkCorpBranchRobj;
            }
        }

        public object PlusData
        {
            // Always null.
            get { return null; }
        }



        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the info menu and the tool tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The top panel is added to the form last, and docking runs from the
        /// last-added control, so the top panel takes the top first, then the menu strip, the
        /// status strip at the bottom, the left pane, the splitter and the bottom strip, leaving
        /// the rest to the MDI client. IsMdiContainer creates the MdiClient the constructor looks
        /// for, and FormClosed is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppMain));
            this.zmMainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.zmMainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.zmMainTopPanel = new System.Windows.Forms.Panel();
            this.zmSoftVersion = new System.Windows.Forms.Label();
            this.zmAppInfo = new System.Windows.Forms.PictureBox();
            this.zmTitleCorp = new System.Windows.Forms.Label();
            this.zmTitleProduct = new System.Windows.Forms.Label();
            this.zmProductLogo = new System.Windows.Forms.PictureBox();
            this.zmUserLabel = new System.Windows.Forms.Label();
            this.zmUserName = new System.Windows.Forms.LinkLabel();
            this.zmUserLogout = new System.Windows.Forms.LinkLabel();
            this.zmUserExit = new System.Windows.Forms.LinkLabel();
            this.zmMainRotationNotice = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon.RotationNotice();
            this.zmMainNavStrip_Postfix = new System.Windows.Forms.PictureBox();
            this.zmMainNavStrip_Prefix = new System.Windows.Forms.PictureBox();
            this.zmInfoMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zmInfoMenuLicActivation = new System.Windows.Forms.ToolStripMenuItem();
            this.zmInfoMenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.zmToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.zmMainLeftRoot = new System.Windows.Forms.Panel();
            this.zmMainLeftOutside = new System.Windows.Forms.Panel();
            this.zmMainLeftText = new System.Windows.Forms.Label();
            this.zmMainLeftSplitter = new System.Windows.Forms.Splitter();
            this.zmMainBottomRoot = new System.Windows.Forms.Panel();
            this.zmChildFormButtonList = new GarleRo.LIB.DNF.Fenlenix.Picbutton();
            this.zmChildFormButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.zmMainTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zmAppInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmProductLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmMainNavStrip_Postfix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmMainNavStrip_Prefix)).BeginInit();
            this.zmInfoMenuStrip.SuspendLayout();
            this.zmMainLeftRoot.SuspendLayout();
            this.zmMainBottomRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // zmMainStatusStrip
            // 
            this.zmMainStatusStrip.BackColor = System.Drawing.Color.FromArgb(200, 214, 251);
            this.zmMainStatusStrip.Location = new System.Drawing.Point(0, 414);
            this.zmMainStatusStrip.Name = "zmMainStatusStrip";
            this.zmMainStatusStrip.Size = new System.Drawing.Size(712, 22);
            this.zmMainStatusStrip.TabIndex = 5;
            this.zmMainStatusStrip.Text = "statusStrip1";
            // 
            // zmMainMenuStrip
            // 
            this.zmMainMenuStrip.BackColor = System.Drawing.Color.FromArgb(105, 149, 237);
            this.zmMainMenuStrip.Location = new System.Drawing.Point(0, 109);
            this.zmMainMenuStrip.Name = "zmMainMenuStrip";
            this.zmMainMenuStrip.Size = new System.Drawing.Size(712, 24);
            this.zmMainMenuStrip.TabIndex = 6;
            this.zmMainMenuStrip.Text = "menuStrip1";
            // 
            // zmMainTopPanel
            // 
            this.zmMainTopPanel.BackgroundImage = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.Top_BJ;
            this.zmMainTopPanel.Controls.Add(this.zmSoftVersion);
            this.zmMainTopPanel.Controls.Add(this.zmAppInfo);
            this.zmMainTopPanel.Controls.Add(this.zmTitleCorp);
            this.zmMainTopPanel.Controls.Add(this.zmTitleProduct);
            this.zmMainTopPanel.Controls.Add(this.zmProductLogo);
            this.zmMainTopPanel.Controls.Add(this.zmUserLabel);
            this.zmMainTopPanel.Controls.Add(this.zmUserName);
            this.zmMainTopPanel.Controls.Add(this.zmUserLogout);
            this.zmMainTopPanel.Controls.Add(this.zmUserExit);
            this.zmMainTopPanel.Controls.Add(this.zmMainRotationNotice);
            this.zmMainTopPanel.Controls.Add(this.zmMainNavStrip_Postfix);
            this.zmMainTopPanel.Controls.Add(this.zmMainNavStrip_Prefix);
            this.zmMainTopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.zmMainTopPanel.Location = new System.Drawing.Point(0, 0);
            this.zmMainTopPanel.Name = "zmMainTopPanel";
            this.zmMainTopPanel.Size = new System.Drawing.Size(712, 109);
            this.zmMainTopPanel.TabIndex = 0;
            // 
            // zmSoftVersion
            // 
            this.zmSoftVersion.AutoSize = true;
            this.zmSoftVersion.BackColor = System.Drawing.Color.Transparent;
            this.zmSoftVersion.ForeColor = System.Drawing.Color.FromArgb(200, 214, 251);
            this.zmSoftVersion.Location = new System.Drawing.Point(410, 30);
            this.zmSoftVersion.Name = "zmSoftVersion";
            this.zmSoftVersion.Size = new System.Drawing.Size(41, 12);
            this.zmSoftVersion.TabIndex = 18;
            this.zmSoftVersion.Text = "v5.5.6";
            // 
            // zmAppInfo
            // 
            this.zmAppInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmAppInfo.BackColor = System.Drawing.Color.Transparent;
            this.zmAppInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zmAppInfo.Image = ((System.Drawing.Image)(resources.GetObject("zmAppInfo.Image")));
            this.zmAppInfo.Location = new System.Drawing.Point(685, 76);
            this.zmAppInfo.Name = "zmAppInfo";
            this.zmAppInfo.Size = new System.Drawing.Size(24, 23);
            this.zmAppInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.zmAppInfo.TabIndex = 13;
            this.zmAppInfo.TabStop = false;
            this.zmAppInfo.Click += new System.EventHandler(this.zmAppInfo_Click);
            // 
            // zmTitleCorp
            // 
            this.zmTitleCorp.AutoSize = true;
            this.zmTitleCorp.BackColor = System.Drawing.Color.Transparent;
            this.zmTitleCorp.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.zmTitleCorp.ForeColor = System.Drawing.Color.White;
            this.zmTitleCorp.Location = new System.Drawing.Point(66, 23);
            this.zmTitleCorp.Name = "zmTitleCorp";
            this.zmTitleCorp.Size = new System.Drawing.Size(72, 20);
            this.zmTitleCorp.TabIndex = 10;
            this.zmTitleCorp.Text = "使用者";
            // 
            // zmTitleProduct
            // 
            this.zmTitleProduct.AutoSize = true;
            this.zmTitleProduct.BackColor = System.Drawing.Color.Transparent;
            this.zmTitleProduct.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.zmTitleProduct.ForeColor = System.Drawing.Color.White;
            this.zmTitleProduct.Location = new System.Drawing.Point(143, 23);
            this.zmTitleProduct.Name = "zmTitleProduct";
            this.zmTitleProduct.Size = new System.Drawing.Size(261, 20);
            this.zmTitleProduct.TabIndex = 9;
            this.zmTitleProduct.Text = "投资担保业务管理分析系统";
            // 
            // zmProductLogo
            // 
            this.zmProductLogo.Image = ((System.Drawing.Image)(resources.GetObject("zmProductLogo.Image")));
            this.zmProductLogo.Location = new System.Drawing.Point(20, 18);
            this.zmProductLogo.Name = "zmProductLogo";
            this.zmProductLogo.Size = new System.Drawing.Size(40, 40);
            this.zmProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.zmProductLogo.TabIndex = 8;
            this.zmProductLogo.TabStop = false;
            this.zmProductLogo.MouseEnter += new System.EventHandler(this.zmProductLogo_MouseEnter);
            // 
            // zmUserLabel
            // 
            this.zmUserLabel.AutoSize = true;
            this.zmUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.zmUserLabel.ForeColor = System.Drawing.Color.FromArgb(200, 214, 251);
            this.zmUserLabel.Location = new System.Drawing.Point(204, 84);
            this.zmUserLabel.Name = "zmUserLabel";
            this.zmUserLabel.Size = new System.Drawing.Size(53, 12);
            this.zmUserLabel.TabIndex = 5;
            this.zmUserLabel.Text = "欢迎您：";
            // 
            // zmUserName
            // 
            this.zmUserName.AutoSize = true;
            this.zmUserName.BackColor = System.Drawing.Color.Transparent;
            this.zmUserName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zmUserName.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.zmUserName.LinkColor = System.Drawing.Color.FromArgb(200, 214, 251);
            this.zmUserName.Location = new System.Drawing.Point(256, 84);
            this.zmUserName.Name = "zmUserName";
            this.zmUserName.Size = new System.Drawing.Size(53, 12);
            this.zmUserName.TabIndex = 4;
            this.zmUserName.TabStop = true;
            this.zmUserName.Text = "登陆名称";
            this.zmUserName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UserOpButton_LinkClicked);
            // 
            // zmUserLogout
            // 
            this.zmUserLogout.AutoSize = true;
            this.zmUserLogout.BackColor = System.Drawing.Color.Transparent;
            this.zmUserLogout.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zmUserLogout.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.zmUserLogout.LinkColor = System.Drawing.Color.FromArgb(200, 214, 251);
            this.zmUserLogout.Location = new System.Drawing.Point(318, 84);
            this.zmUserLogout.Name = "zmUserLogout";
            this.zmUserLogout.Size = new System.Drawing.Size(53, 12);
            this.zmUserLogout.TabIndex = 6;
            this.zmUserLogout.TabStop = true;
            this.zmUserLogout.Text = "【注销】";
            this.zmUserLogout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UserOpButton_LinkClicked);
            // 
            // zmUserExit
            // 
            this.zmUserExit.AutoSize = true;
            this.zmUserExit.BackColor = System.Drawing.Color.Transparent;
            this.zmUserExit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zmUserExit.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.zmUserExit.LinkColor = System.Drawing.Color.FromArgb(200, 214, 251);
            this.zmUserExit.Location = new System.Drawing.Point(366, 84);
            this.zmUserExit.Name = "zmUserExit";
            this.zmUserExit.Size = new System.Drawing.Size(53, 12);
            this.zmUserExit.TabIndex = 7;
            this.zmUserExit.TabStop = true;
            this.zmUserExit.Text = "【退出】";
            this.zmUserExit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UserOpButton_LinkClicked);
            // 
            // zmMainRotationNotice
            // 
            this.zmMainRotationNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.zmMainRotationNotice.BackColor = System.Drawing.Color.Transparent;
            this.zmMainRotationNotice.Location = new System.Drawing.Point(70, 0);
            this.zmMainRotationNotice.MinimumSize = new System.Drawing.Size(0, 24);
            this.zmMainRotationNotice.Name = "zmMainRotationNotice";
            this.zmMainRotationNotice.Size = new System.Drawing.Size(639, 24);
            this.zmMainRotationNotice.TabIndex = 2;
            // 
            // zmMainNavStrip_Postfix
            // 
            this.zmMainNavStrip_Postfix.BackgroundImage = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.Top_Nav_Postfix;
            this.zmMainNavStrip_Postfix.Location = new System.Drawing.Point(125, 72);
            this.zmMainNavStrip_Postfix.Name = "zmMainNavStrip_Postfix";
            this.zmMainNavStrip_Postfix.Size = new System.Drawing.Size(65, 37);
            this.zmMainNavStrip_Postfix.TabIndex = 1;
            this.zmMainNavStrip_Postfix.TabStop = false;
            // 
            // zmMainNavStrip_Prefix
            // 
            this.zmMainNavStrip_Prefix.BackgroundImage = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.Top_Nav_Prefix;
            this.zmMainNavStrip_Prefix.Location = new System.Drawing.Point(60, 72);
            this.zmMainNavStrip_Prefix.Name = "zmMainNavStrip_Prefix";
            this.zmMainNavStrip_Prefix.Size = new System.Drawing.Size(65, 37);
            this.zmMainNavStrip_Prefix.TabIndex = 0;
            this.zmMainNavStrip_Prefix.TabStop = false;
            // 
            // zmInfoMenuStrip
            // 
            this.zmInfoMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmInfoMenuLicActivation,
            this.zmInfoMenuAbout});
            this.zmInfoMenuStrip.Name = "zmInfoMenuStrip";
            this.zmInfoMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // zmInfoMenuLicActivation
            // 
            this.zmInfoMenuLicActivation.Name = "zmInfoMenuLicActivation";
            this.zmInfoMenuLicActivation.Size = new System.Drawing.Size(148, 22);
            this.zmInfoMenuLicActivation.Text = "注册激活 向导";
            this.zmInfoMenuLicActivation.Click += new System.EventHandler(this.zmInfoMenu_Click);
            // 
            // zmInfoMenuAbout
            // 
            this.zmInfoMenuAbout.Name = "zmInfoMenuAbout";
            this.zmInfoMenuAbout.Size = new System.Drawing.Size(148, 22);
            this.zmInfoMenuAbout.Text = "关于";
            this.zmInfoMenuAbout.Click += new System.EventHandler(this.zmInfoMenu_Click);
            // 
            // zmToolTip
            // 
            this.zmToolTip.AutoPopDelay = 5000;
            this.zmToolTip.InitialDelay = 100;
            this.zmToolTip.IsBalloon = true;
            this.zmToolTip.ReshowDelay = 100;
            this.zmToolTip.ShowAlways = true;
            // 
            // zmMainLeftRoot
            // 
            this.zmMainLeftRoot.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.zmMainLeftRoot.Controls.Add(this.zmMainLeftOutside);
            this.zmMainLeftRoot.Controls.Add(this.zmMainLeftText);
            this.zmMainLeftRoot.Dock = System.Windows.Forms.DockStyle.Left;
            this.zmMainLeftRoot.Location = new System.Drawing.Point(0, 133);
            this.zmMainLeftRoot.Name = "zmMainLeftRoot";
            this.zmMainLeftRoot.Size = new System.Drawing.Size(150, 281);
            this.zmMainLeftRoot.TabIndex = 11;
            this.zmMainLeftRoot.SizeChanged += new System.EventHandler(this.zmMainLeftRoot_SizeChanged);
            // 
            // zmMainLeftOutside
            // 
            this.zmMainLeftOutside.BackColor = System.Drawing.Color.FromArgb(157, 185, 235);
            this.zmMainLeftOutside.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zmMainLeftOutside.Location = new System.Drawing.Point(0, 22);
            this.zmMainLeftOutside.Name = "zmMainLeftOutside";
            this.zmMainLeftOutside.Size = new System.Drawing.Size(150, 259);
            this.zmMainLeftOutside.TabIndex = 1;
            // 
            // zmMainLeftText
            // 
            this.zmMainLeftText.BackColor = System.Drawing.Color.FromArgb(48, 137, 219);
            this.zmMainLeftText.Dock = System.Windows.Forms.DockStyle.Top;
            this.zmMainLeftText.ForeColor = System.Drawing.Color.White;
            this.zmMainLeftText.Location = new System.Drawing.Point(0, 0);
            this.zmMainLeftText.Name = "zmMainLeftText";
            this.zmMainLeftText.Size = new System.Drawing.Size(150, 22);
            this.zmMainLeftText.TabIndex = 0;
            this.zmMainLeftText.Text = "左边的标题";
            this.zmMainLeftText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zmMainLeftSplitter
            // 
            this.zmMainLeftSplitter.Location = new System.Drawing.Point(150, 133);
            this.zmMainLeftSplitter.Name = "zmMainLeftSplitter";
            this.zmMainLeftSplitter.Size = new System.Drawing.Size(3, 281);
            this.zmMainLeftSplitter.TabIndex = 12;
            this.zmMainLeftSplitter.TabStop = false;
            // 
            // zmMainBottomRoot
            // 
            this.zmMainBottomRoot.BackColor = System.Drawing.Color.FromArgb(157, 185, 235);
            this.zmMainBottomRoot.Controls.Add(this.zmChildFormButtonList);
            this.zmMainBottomRoot.Controls.Add(this.zmChildFormButtonPanel);
            this.zmMainBottomRoot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.zmMainBottomRoot.Location = new System.Drawing.Point(153, 392);
            this.zmMainBottomRoot.Name = "zmMainBottomRoot";
            this.zmMainBottomRoot.Size = new System.Drawing.Size(559, 22);
            this.zmMainBottomRoot.TabIndex = 13;
            // 
            // zmChildFormButtonList
            // 
            this.zmChildFormButtonList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.zmChildFormButtonList.BackColorCheckedTrue = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.BackColorEnabledFalse = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.BackColorMouseDown = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.BackColorMouseEnter = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.BackColorMouseLeave = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.Checked = false;
            this.zmChildFormButtonList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.zmChildFormButtonList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.zmChildFormButtonList.ForeColorCheckedTrue = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.ForeColorEnabledFalse = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.ForeColorMouseDown = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.ForeColorMouseEnter = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.ForeColorMouseLeave = System.Drawing.Color.Empty;
            this.zmChildFormButtonList.Image = ((System.Drawing.Image)(resources.GetObject("zmChildFormButtonList.Image")));
            this.zmChildFormButtonList.ImageCheckedSign = null;
            this.zmChildFormButtonList.ImageCheckedTrue = null;
            this.zmChildFormButtonList.ImageEnableFalse = null;
            this.zmChildFormButtonList.ImageMouseDown = null;
            this.zmChildFormButtonList.ImageMouseEnter = null;
            this.zmChildFormButtonList.ImageMouseLeave = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Resources.ChildFormButtonList;
            this.zmChildFormButtonList.Location = new System.Drawing.Point(539, 0);
            this.zmChildFormButtonList.Name = "zmChildFormButtonList";
            this.zmChildFormButtonList.Size = new System.Drawing.Size(20, 20);
            this.zmChildFormButtonList.TabIndex = 1;
            this.zmChildFormButtonList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.zmChildFormButtonList.Value = null;
            this.zmChildFormButtonList.Click += new System.EventHandler(this.zmChildFormButtonList_Click);
            // 
            // zmChildFormButtonPanel
            // 
            this.zmChildFormButtonPanel.AutoSize = true;
            this.zmChildFormButtonPanel.BackColor = System.Drawing.Color.Transparent;
            this.zmChildFormButtonPanel.Location = new System.Drawing.Point(0, 0);
            this.zmChildFormButtonPanel.Name = "zmChildFormButtonPanel";
            this.zmChildFormButtonPanel.Size = new System.Drawing.Size(559, 22);
            this.zmChildFormButtonPanel.TabIndex = 0;
            // 
            // AppMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 436);
            this.Controls.Add(this.zmMainBottomRoot);
            this.Controls.Add(this.zmMainLeftSplitter);
            this.Controls.Add(this.zmMainLeftRoot);
            this.Controls.Add(this.zmMainStatusStrip);
            this.Controls.Add(this.zmMainMenuStrip);
            this.Controls.Add(this.zmMainTopPanel);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.zmMainMenuStrip;
            this.Name = "AppMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投资担保业务管理分析系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.zmMainTopPanel.ResumeLayout(false);
            this.zmMainTopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zmAppInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmProductLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmMainNavStrip_Postfix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zmMainNavStrip_Prefix)).EndInit();
            this.zmInfoMenuStrip.ResumeLayout(false);
            this.zmMainLeftRoot.ResumeLayout(false);
            this.zmMainBottomRoot.ResumeLayout(false);
            this.zmMainBottomRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Hosts the title labels, user links, notice and the navigation buttons placed at
        /// start-up.
        /// </summary>
        private System.Windows.Forms.Panel zmMainTopPanel;
        /// <summary>
        /// Both strip images are moved by code: myInterfaceClear resets them, and
        /// myRenewalDataAndUI puts the postfix after the last navigation button.
        /// </summary>
        private System.Windows.Forms.PictureBox zmMainNavStrip_Prefix;
        private System.Windows.Forms.PictureBox zmMainNavStrip_Postfix;
        private System.Windows.Forms.StatusStrip zmMainStatusStrip;
        /// <summary>
        /// Emptied and refilled with module menus by every ExecuteSelectNavigate;
        /// MainMenuItemsCount reports its item count.
        /// </summary>
        private System.Windows.Forms.MenuStrip zmMainMenuStrip;
        private GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon.RotationNotice zmMainRotationNotice;
        private System.Windows.Forms.Label zmUserLabel;
        private System.Windows.Forms.LinkLabel zmUserName;
        private System.Windows.Forms.LinkLabel zmUserLogout;
        private System.Windows.Forms.LinkLabel zmUserExit;
        private System.Windows.Forms.Label zmTitleCorp;
        private System.Windows.Forms.Label zmTitleProduct;
        private System.Windows.Forms.PictureBox zmProductLogo;
        private System.Windows.Forms.PictureBox zmAppInfo;
        private System.Windows.Forms.ContextMenuStrip zmInfoMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem zmInfoMenuLicActivation;
        private System.Windows.Forms.ToolStripMenuItem zmInfoMenuAbout;
        private System.Windows.Forms.ToolTip zmToolTip;
        /// <summary>
        /// Root of the left pane; its width follows LeftRootWidth and each change is written to the
        /// settings store.
        /// </summary>
        private System.Windows.Forms.Panel zmMainLeftRoot;
        private System.Windows.Forms.Panel zmMainLeftOutside;
        private System.Windows.Forms.Label zmMainLeftText;
        private System.Windows.Forms.Splitter zmMainLeftSplitter;
        private System.Windows.Forms.Panel zmMainBottomRoot;
        /// <summary>
        /// AutoSize panel that grows with its buttons; myChildFormButtonPanelMove scrolls it by
        /// setting Left, which can become negative.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel zmChildFormButtonPanel;
        /// <summary>
        /// Opens the list of open child forms and the arrange actions; anchored to the right edge
        /// of the bottom strip.
        /// </summary>
        private GarleRo.LIB.DNF.Fenlenix.Picbutton zmChildFormButtonList;
        private System.Windows.Forms.Label zmSoftVersion;
    }
}
