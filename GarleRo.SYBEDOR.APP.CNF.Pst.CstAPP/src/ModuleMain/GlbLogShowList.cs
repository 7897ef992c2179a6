/*
 * Form that shows global log entries as a vertical stack of GlbLogShowControl items and keeps a
 * converted copy of them. RenewalDataAndUI shows or hides the filter panel, rebuilds the stack
 * from the given list, stores the converted entries in GlbLogList, then runs the size handler
 * once. That handler, also wired to Panel2 resizing, stretches the flow panel and each item to the
 * panel width and sets the flow panel height to the items' total height.
 */
using System;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.APP.Dal;




namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    public partial class GlbLogShowList : Form, IGlbLogShow
    {
        public GlbLogShowList()
        {
            InitializeComponent();
            // GlbLogList stays null until RenewalDataAndUI runs.
            GlbLogList = null;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            
        }

        #region IGlbLogShow 成员

        /// <summary>
        /// isShowFilter only decides whether Panel1 is collapsed. appList must not be null, and
        /// each entry needs an IssueDateTime value because .Value is read.
        /// </summary>
        public void RenewalDataAndUI(bool isShowFilter, System.Collections.Generic.List<AppGlbLogStorageRobj> appList)
        {
            if (isShowFilter)
            {
                zmPanelSplit.Panel1Collapsed = false;
            }
            else
            {
                zmPanelSplit.Panel1Collapsed = true;
            }

            var tAllList = new System.Collections.Generic.List<AllGlbLogRobj>();
            // Old items are cleared first, so repeated calls replace the list rather than append
            // to it.
            zmPanelFlow.Controls.Clear();

            GlbLogShowControl tGlbLogShowControl;
            // Each item is 100 high with 3 of padding above and below, so it adds 106 to the
            // height sum.
            var zHeight = 100;
            foreach (var zAppObj in appList)
            {
                tGlbLogShowControl = new GlbLogShowControl();
                tGlbLogShowControl.ExplainText = zAppObj.LogExplain;
                tGlbLogShowControl.BottomText = "职员: " + zAppObj.UserName + "   时间: " + zAppObj.IssueDateTime.Value.ToString("yyyy年MM月dd日 HH:mm:ss") + "   分部: " + zAppObj.BranchStoreText;
                tGlbLogShowControl.Height = zHeight;
                tGlbLogShowControl.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
                tGlbLogShowControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D; 

                zmPanelFlow.Controls.Add(tGlbLogShowControl);


                tAllList.Add(GlbLogManage.ConvertTo(zAppObj));
            }

            // Replaced with a new list in the same order as the shown items.
            GlbLogList = tAllList;

            // Called directly because adding items does not resize Panel2, so their widths would
            // otherwise stay unset until a resize.
            zmPanelSplit_Panel2_SizeChanged(zmPanelSplit.Panel2, System.EventArgs.Empty);
        }

        public System.Windows.Forms.Form AsShowUI
        {
            get { return this; }
        }

        /// <summary>
        /// 全局日志列表
        /// </summary>
        public System.Collections.Generic.List<AllGlbLogRobj> GlbLogList { get; private set; }

        #endregion

        /// <summary>
        /// Example: a Panel2 client width of 500 gives a 497-wide flow panel and 494-wide items;
        /// three items sum to 318, so the height becomes 319. Only GlbLogShowControl children are
        /// counted.
        /// </summary>
        private void zmPanelSplit_Panel2_SizeChanged(object sender, EventArgs e)
        {
            zmPanelFlow.Width = zmPanelSplit.Panel2.ClientSize.Width - 3;

            var tHeightSum = 0;
            GlbLogShowControl temGlbLogShowControl;
            foreach (Control tControl in zmPanelFlow.Controls)
            {
                temGlbLogShowControl = tControl as GlbLogShowControl;
                if (temGlbLogShowControl != null)
                {
                    temGlbLogShowControl.Width = zmPanelFlow.Width - 3;
                    tHeightSum = tHeightSum
                                + temGlbLogShowControl.Height
                                + temGlbLogShowControl.Padding.Top
                                + temGlbLogShowControl.Padding.Bottom;
                }
            }

            zmPanelFlow.Height = tHeightSum + 1;
        }



     
    }
}
