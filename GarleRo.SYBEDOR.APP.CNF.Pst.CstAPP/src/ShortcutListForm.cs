/*
 * A borderless form holding two flow panels of shortcut buttons, top and bottom, built from the
 * ShortcutDescribe items passed to ShortcutFlowLoad. Clicking a button forwards to that item's
 * PerformClick, and hovering sets its tooltip. Whenever the form is activated, entered, has an MDI
 * child activated, or the user tries to close it, mySetFormWindowState sends it behind its
 * siblings and restores it to Normal, so it stays in the background and the user cannot close it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.LIB.DNF.Fenlenix;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    public partial class ShortcutListForm : Form
    {
        public ShortcutListForm(IAppMain appMain)
        {
            this.AppMain = appMain;
            InitializeComponent();
        }


        private void Form_Load(object sender, EventArgs e)
        {
            // Colours change only when the form is hosted inside a parent form; both panels then
            // take the MDI client's background.
            if (this.ParentForm != null)
            {
                this.BackColor = Color.FromArgb(135, 135, 135);
                zmPanelTop.BackColor = this.AppMain.MdiClient.BackColor;
                zmPanelBottom.BackColor = this.AppMain.MdiClient.BackColor;
            }
        }


        private void Form_ParentChanged(object sender, EventArgs e)
        {

        }


        public IAppMain AppMain { get; private set; }

        private void Form_BackColorChanged(object sender, EventArgs e)
        {

        }

        private void Form_Activated(object sender, EventArgs e)
        {
            mySetFormWindowState();
        }

        private void Form_Enter(object sender, EventArgs e)
        {
            mySetFormWindowState();
        }        

        private void Form_MdiChildActivate(object sender, EventArgs e)
        {
            mySetFormWindowState();
        }


        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch (e.CloseReason)
            {
                case CloseReason.None:
                    break;
                case CloseReason.WindowsShutDown:
                    break;
                case CloseReason.MdiFormClosing:
                    break;
                case CloseReason.UserClosing:
                    // A user close is cancelled and the form is sent back again; closes for any
                    // other reason, such as the MDI parent closing or the application exiting,
                    // proceed.
                    e.Cancel = true;//取消关闭
                    mySetFormWindowState();
                    break;
                case CloseReason.TaskManagerClosing:
                    break;
                case CloseReason.FormOwnerClosing:
                    break;
                case CloseReason.ApplicationExitCall:
                    break;
                default:
                    break;
            }
        }

        public void ShortcutFlowLoad(List<ShortcutDescribe> shortcutList)
        {
            // Both panels are cleared first, so each call replaces the previous set; items whose
            // FlowLoca is neither Top nor Bottom get no button.
            zmPanelTop.Controls.Clear();
            zmPanelBottom.Controls.Clear();

            foreach (ShortcutDescribe item in shortcutList)
            {
                if (item.FlowLoca == ShortcutDescribe.FlowLocation.Top)
                {
                    zmPanelTop.Controls.Add(myGenButton(item));
                }
                else if (ShortcutDescribe.FlowLocation.Bottom == item.FlowLoca)
                {
                    zmPanelBottom.Controls.Add(myGenButton(item));
                }
            }
        }


        private Control myGenButton(ShortcutDescribe shortcutDescribe)
        {

            Panel zmPanel = new Panel();
            // Each shortcut occupies a fixed 110 x 110 panel with the button docked to fill it,
            // which lays the buttons out as even tiles in the flow panels.
            zmPanel.Size = new Size(110, 110);


            VistaButton zmBut = new VistaButton();
            zmPanel.Controls.Add(zmBut);

            // The item is kept in Tag so myBut_MouseEnter can find its tooltip text from the
            // sender alone.
            zmBut.Tag = shortcutDescribe;
            zmBut.ButtonText = shortcutDescribe.ShowText;
            zmBut.Image = shortcutDescribe.ShowImage;
            zmBut.Click += (sender, e) =>
                {
                    // The lambda captures this call's shortcutDescribe, so each button triggers
                    // its own item.
                    shortcutDescribe.PerformClick();
                };
            zmBut.MouseEnter += myBut_MouseEnter;

            zmBut.Cursor = Cursors.Hand;
            zmBut.Dock = DockStyle.Fill;
            zmBut.BackColor = Color.Transparent;
            zmBut.BaseColor = Color.Transparent;
            zmBut.ButtonColor = Color.Transparent;
            zmBut.ButtonStyle = VistaButton.Style.Flat;
            zmBut.Font = new System.Drawing.Font("宋体", 9F);
            zmBut.ForeColor = Color.Black;
            zmBut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            zmBut.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            zmBut.ImageSize = new Size(64, 64);

            return zmPanel;
        }

        private void myBut_MouseEnter(object sender, EventArgs e)
        {
            VistaButton zmBut = (VistaButton)sender;

            ShortcutDescribe shortcutDescribe = zmBut.Tag as ShortcutDescribe;

            // Buttons with no item in Tag, or with empty tooltip text, get no tooltip set.
            if (shortcutDescribe == null || string.IsNullOrEmpty(shortcutDescribe.ToolTipText))
            {
                return;
            }

            // Delays are in milliseconds: the tip appears after 0.5 s and stays up to 50 s, and
            // ShowAlways lets it appear even when the form is not active.
            zmToolTip.AutoPopDelay = 50000;
            zmToolTip.InitialDelay = 500;
            zmToolTip.ReshowDelay = 500;
            zmToolTip.ShowAlways = true;
            zmToolTip.SetToolTip(zmBut, shortcutDescribe.ToolTipText);
        }


        //设置窗口
        private void mySetFormWindowState()
        {
            try
            {
                // Each step has its own try, so a failure in SendToBack still lets the window
                // state be restored, and neither error escapes the calling event handler.
                SendToBack();
            }
            catch { }

            try
            {
                if (WindowState != FormWindowState.Normal)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
            catch { }

        }
    }
}
