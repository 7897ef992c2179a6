/*
 * Modal picker that lists the bank names the application supplies and returns the one chosen. Load
 * fills the list. OK, a double-click or Enter checks the selection, stores it in
 * SelectedBankCorpName and closes with OK; Cancel or Esc closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleOpen
{
    /// <summary>
    /// 银行服务 - 银行名称
    /// </summary>
    public partial class BankServiceBankCorpNameSelector : Form, IBankServiceBankCorpNameDialog
    {
        //全局系统对象
        private IModuleLaunch ModuleLaunch;

        /// <summary>
        /// 选择的银行名称
        /// </summary>
        public string SelectedBankCorpName { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BankServiceBankCorpNameSelector(IModuleLaunch moduleLaunch)
        {
            // Stored before InitializeComponent, because Form_Load reads it to fetch the names.
            this.ModuleLaunch = moduleLaunch;
            InitializeComponent();
        }

        /// <summary>
        /// UI窗体
        /// </summary>
        public Form AsShowUI { get { return this; } }

        private void Form_Load(object sender, EventArgs e)
        {
            // The window is made visible before the names are fetched and bound.
            this.Show();
            zmBankCorpNameList.DataSource = ModuleLaunch.AppMain.BankServiceBankCorpNameList();
        }

        private Retinfo myFromSave()
        {
            Retinfo MyRetinfo = new Retinfo();
            // A missing item or one whose text is empty fails the check, and SelectedBankCorpName
            // then keeps its earlier value.
            if (zmBankCorpNameList.SelectedItem == null || string.IsNullOrEmpty(zmBankCorpNameList.SelectedItem.ToString()))
            {
                MyRetinfo.Message += "选择的银行名称 无效！";
            }
            else
            {
                this.SelectedBankCorpName = zmBankCorpNameList.SelectedItem.ToString();
            }
            MyRetinfo.IsRight = (MyRetinfo.Message == "" ? true : false);
            return MyRetinfo;
        }

        private void zmOk_Click(object sender, EventArgs e)
        {
            Retinfo MyRetinfo = this.myFromSave();
            if (MyRetinfo.IsRight)
            {
                // Setting DialogResult closes a modally shown form, while on failure the form
                // stays open for another choice.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "出错：" + MyRetinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Windows 窗体设计器生成的代码

        private ListBox zmBankCorpNameList;
        private Button zmOk;
        private Button zmEsc;

        /// <summary>
        /// Double-clicking the list runs the same handler as the OK button, and AcceptButton and
        /// CancelButton map Enter and Esc to the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.zmBankCorpNameList = new ListBox();
            this.zmOk = new Button();
            this.zmEsc = new Button();
            this.SuspendLayout();
            this.zmBankCorpNameList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zmBankCorpNameList.Location = new Point(12, 12);
            this.zmBankCorpNameList.Name = "zmBankCorpNameList";
            this.zmBankCorpNameList.Size = new Size(260, 220);
            this.zmBankCorpNameList.DoubleClick += new EventHandler(this.zmOk_Click);
            this.zmOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmOk.Location = new Point(116, 242);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new Size(75, 25);
            this.zmOk.Text = "确定";
            this.zmOk.Click += new EventHandler(this.zmOk_Click);
            this.zmEsc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmEsc.Location = new Point(197, 242);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new Size(75, 25);
            this.zmEsc.Text = "取消";
            this.zmEsc.Click += new EventHandler(this.zmEsc_Click);
            this.AcceptButton = this.zmOk;
            this.CancelButton = this.zmEsc;
            this.ClientSize = new Size(284, 277);
            this.Controls.AddRange(new Control[] { this.zmBankCorpNameList, this.zmOk, this.zmEsc });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankServiceBankCorpNameSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "银行名称";
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
