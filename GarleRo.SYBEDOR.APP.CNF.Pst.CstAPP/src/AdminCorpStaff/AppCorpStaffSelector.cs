/*
 * A dialog that lists staff names as check boxes and returns the checked names. On load the list
 * is refilled from the host's name array, and names already in SelectedStaffList start checked. In
 * Single mode, the ItemCheck handler unchecks every other item when one is checked. OK rejects an
 * empty choice with a message and otherwise rebuilds SelectedStaffList in list order before
 * closing; Cancel and Esc close with Cancel and leave the list as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff
{
    /// <summary>
    /// 职员选择：在职职员的用户名，单选或多选
    /// </summary>
    public class AppCorpStaffSelector : Form, IAppCorpStaffSelectorDialog
    {
        private IModuleLaunch ModuleLaunch;

        public AppCorpStaffSelector(IModuleLaunch moduleLaunch, FormSelectorMode formSelectorMode, bool isOvrSelectorMode)
        {
            this.ModuleLaunch = moduleLaunch;
            this.FormSelectorMode = formSelectorMode;
            this.IsOvrSelectorMode = isOvrSelectorMode;
            // The list starts empty before loading, and a caller can add names to it beforehand so
            // that those names appear checked.
            this.SelectedStaffList = new List<string>();
            InitializeComponent();
            // ModuleLaunch must not be null, since its AppMain supplies both the icon and the
            // names.
            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }

        public Form AsShowUI { get { return this; } }
        public List<string> SelectedStaffList { get; private set; }
        /// <summary>
        /// Joins the names with commas, for example "A,B"; it is "" when the list is empty.
        /// </summary>
        public string SelectedStaffArr { get { return string.Join(",", SelectedStaffList.ToArray()); } }
        public FormSelectorMode FormSelectorMode { get; set; }
        public bool IsOvrSelectorMode { get; set; }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Text = FormSelectorMode == FormSelectorMode.Multi ? "选择职员（多选）" : "选择职员";
            // Clearing first keeps a repeated load from adding duplicate names.
            zmStaffList.Items.Clear();
            foreach (string name in ModuleLaunch.AppMain.StaffNameArray())
            {
                zmStaffList.Items.Add(name, SelectedStaffList.Contains(name));
            }
        }

        //单选时，勾选一个就取消其它的勾选
        private void zmStaffList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck is raised before the state changes. The checked indices are copied to an
            // array first, because SetItemChecked changes that collection while it is being read;
            // the nested Unchecked events it raises are ignored by this test.
            if (FormSelectorMode == FormSelectorMode.Single && e.NewValue == CheckState.Checked)
            {
                foreach (int index in zmStaffList.CheckedIndices.Cast<int>().ToArray())
                {
                    if (index != e.Index) zmStaffList.SetItemChecked(index, false);
                }
            }
        }

        private void zmOk_Click(object sender, EventArgs e)
        {
            if (zmStaffList.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "没有选择任何职员！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A new list replaces the old one, so names that were unchecked drop out.
            SelectedStaffList = new List<string>();
            foreach (object item in zmStaffList.CheckedItems)
            {
                SelectedStaffList.Add(item.ToString());
            }
            // Setting DialogResult on a modal form closes it and passes OK back to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region Windows 窗体设计器生成的代码

        private CheckedListBox zmStaffList;
        private Button zmOk;
        private Button zmEsc;

        /// <summary>
        /// CheckOnClick toggles an item with a single click, and CancelButton lets the Esc key run
        /// the cancel handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.zmStaffList = new CheckedListBox();
            this.zmOk = new Button();
            this.zmEsc = new Button();
            this.SuspendLayout();
            this.zmStaffList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zmStaffList.CheckOnClick = true;
            this.zmStaffList.Location = new Point(12, 12);
            this.zmStaffList.Name = "zmStaffList";
            this.zmStaffList.Size = new Size(260, 260);
            this.zmStaffList.ItemCheck += new ItemCheckEventHandler(this.zmStaffList_ItemCheck);
            this.zmOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmOk.Location = new Point(116, 282);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new Size(75, 25);
            this.zmOk.Text = "确定";
            this.zmOk.Click += new EventHandler(this.zmOk_Click);
            this.zmEsc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmEsc.Location = new Point(197, 282);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new Size(75, 25);
            this.zmEsc.Text = "取消";
            this.zmEsc.Click += new EventHandler(this.zmEsc_Click);
            this.CancelButton = this.zmEsc;
            this.ClientSize = new Size(284, 317);
            this.Controls.AddRange(new Control[] { this.zmStaffList, this.zmOk, this.zmEsc });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppCorpStaffSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
