/*
 * Scrolls notice links from each module in the application's module list across a strip, from
 * right to left. RenewalDataAndUI stores the application object, loads the links at once and
 * starts both timers. One timer reloads the links every 230 seconds and the other moves the panel
 * every 100 ms. Hovering over the strip or any link pauses both timers, and moving the pointer
 * away resumes them.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon
{
    /// <summary>
    /// 滚动通知消息
    /// </summary>
    public partial class RotationNotice : UserControl
    {
        private Timer _TimerLoderData;
        private Timer _TimerRotation;

        private IAppMain _AppMain;


        public RotationNotice()
        {
            this.InitializeComponent();

            // The panel starts just beyond the right edge, so scrolling begins off-screen.
            this.zmPanel.Left = this.Width;
            this.zmPanel.FlowDirection = FlowDirection.LeftToRight;

            this._TimerLoderData = new Timer();
            this._TimerRotation = new Timer();
            this._TimerLoderData.Stop();
            this._TimerRotation.Stop();
            this._TimerLoderData.Tick += new EventHandler(this._TimerLoderData_Tick);
            this._TimerLoderData.Interval = 230000;
            this._TimerRotation.Tick += new EventHandler(this._TimerRotation_Tick);
            this._TimerRotation.Interval = 100;
        }





        /// <summary>
        /// 刷新 数据与界面
        /// </summary>
        public void RenewalDataAndUI(IAppMain appMain)
        {
            this._TimerLoderData.Stop();
            this._TimerRotation.Stop();



            // This must be set before the load handler runs, since that handler reads the module
            // list from here.
            this._AppMain = appMain;


            // The handler is called directly so links appear at once instead of after the first
            // 230-second interval.
            this._TimerLoderData_Tick(this._TimerLoderData, EventArgs.Empty);
            this._TimerLoderData.Start();
            this._TimerRotation.Start();
        }





        void _TimerRotation_Tick(object sender, EventArgs e)
        {
            //停止滚动的条件
            if (this.zmPanel.Controls.Count == 0)
            {
                // With no links there is nothing to move, so the panel stays where it is.
                return;
            }

            // Once the panel's right edge passes the control's left edge, the panel jumps back to
            // the right. For example, a 300-pixel panel in a 400-pixel control runs from 400 to
            // -300, which is 100 steps of 7 pixels, or about ten seconds.
            if (this.zmPanel.Left + this.zmPanel.Width <= 0)
            {
                this.zmPanel.Left = this.Width;
                return;
            }

            this.zmPanel.Left = this.zmPanel.Left - 7;
        }

        void _TimerLoderData_Tick(object sender, EventArgs e)
        {
            // Old links are removed first, so each reload replaces the links instead of adding to
            // them.
            this.zmPanel.Controls.Clear();

            foreach (IModuleLaunch moduleLaunch in this._AppMain.ModuleList)
            {
                ReadOnlyCollection<LinkLabel> moduleNotices = moduleLaunch.ShowToAppNotice();

                foreach (LinkLabel link in moduleNotices)
                {
                    link.ForeColor = Color.White;
                    link.LinkColor = Color.FromArgb(255, 255, 0);
                    link.AutoSize = true;
                    link.Font = new Font("宋体", 14, FontStyle.Regular);
                    link.LinkBehavior = LinkBehavior.HoverUnderline;

                    // Wiring the pause handlers onto each link keeps the strip paused while the
                    // pointer is over a link.
                    link.MouseEnter += new EventHandler(this.UserControl_MouseEnter);
                    link.MouseLeave += new EventHandler(this.UserControl_MouseLeave);

                    this.zmPanel.Controls.Add(link);
                }
            }
        }



        /// <summary>
        /// 鼠标进入事件
        /// </summary>
        void UserControl_MouseEnter(object sender, EventArgs e)
        {
            // Guards against the handlers running while the timer fields are still null.
            if (this._TimerLoderData != null && this._TimerRotation != null)
            {
                this._TimerLoderData.Stop();
                this._TimerRotation.Stop();
            }
        }
        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        void UserControl_MouseLeave(object sender, EventArgs e)
        {
            if (this._TimerLoderData != null && this._TimerRotation != null)
            {
                this._TimerLoderData.Start();
                this._TimerRotation.Start();
            }
        }
    }
}
