/*
 * Lets the user pick one staff state and applies it to every staff member in a dictionary shared
 * with the caller. Form_Load lists the selected names and fills the state list. The OK handler
 * calls myFromSave, which updates each member through the user-and-admin web service and removes
 * each member that succeeds from the dictionary. When any update fails, the form stays open and
 * redraws from the remaining entries, so pressing OK again retries only the members that failed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.APP.Dal;
using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff
{
    /// <summary>
    /// 批量修改 职员 状态
    /// </summary>
    public partial class CorpStaffManageForRecStateOp : Form
    {
        private IModuleLaunch ModuleLaunch;
        /// <summary>
        /// Key identifies the record for the web service calls, and value is the text shown in the
        /// list. This is the caller's own instance, so removals made here are visible to the
        /// caller.
        /// </summary>
        private Dictionary<string, string> _CorpStaffDict;

        /// <summary>
        /// 与批量修改所属分部相同：修改成功的职员从 corpStaffDict 中移除
        /// </summary>
        public CorpStaffManageForRecStateOp(IModuleLaunch moduleLaunch, Dictionary<string, string> corpStaffDict)
        {
            this.ModuleLaunch = moduleLaunch;
            this._CorpStaffDict = corpStaffDict;
            this.InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            this.Show();
            this.myRenewalDataAndUI();
        }

        private void zmOk_Click(object sender, EventArgs e)
        {
            Retinfo li = this.myFromSave();
            if (li.IsRight)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "出错：" + li.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Members that succeeded were already removed from the dictionary, so the redraw
                // lists only the ones still waiting.
                this.myRenewalDataAndUI();
            }
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Puts a newline before each value, which gives one name per line in the multiline box. An
        /// empty dictionary shows an error and closes the form.
        /// </summary>
        private void myRenewalDataAndUI()
        {
            string corpStaffList = "";
            foreach (KeyValuePair<string, string> li in this._CorpStaffDict)
            {
                corpStaffList += Environment.NewLine + li.Value;
            }
            if (corpStaffList == "")
            {
                MessageBox.Show(this, "没有任何选择对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            else
            {
                this.zmCorpStaffList.Text = corpStaffList.Remove(0, 1);
            }
            // Fills the drop-down from enum class 110203000 and preselects entry 110203001 on
            // every redraw, so a retry after a failure resets the chosen state.
            AppGlbEnumKeyValueOp ev = new AppGlbEnumKeyValueOp();
            this.zmUserState.DataSource = ev.GetListForClass(110203000);
            this.zmUserState.SelectedItem = ev.GetRobj(110203001);
        }

        private Retinfo myFromSave()
        {
            Retinfo ri = new Retinfo();
            // A missing selection, or one that is not an enum record, stops here before any
            // service call.
            if (!(this.zmUserState.SelectedItem is AppGlbEnumKeyValueRobj))
            {
                ri.Message += "职员状态 无效！";
                ri.IsRight = false;
                return ri;
            }
            int recState = ((AppGlbEnumKeyValueRobj)this.zmUserState.SelectedItem).ID.Value;
            AppUserAndAdmin webAppUserAndAdmin = new AppUserAndAdmin();
            webAppUserAndAdmin.Url = this.ModuleLaunch.WebServiceURL(webAppUserAndAdmin.GetType());
            webAppUserAndAdmin.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);
            SerializerWise wise = SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic);
            // Iterates over a copy of the keys because successful members are removed from the
            // dictionary inside the loop, and removing while enumerating the live key collection
            // would break the enumeration.
            foreach (string item in new List<string>(this._CorpStaffDict.Keys))
            {
                try
                {
                    // 读取完整的记录，只修改状态后写回
                    AppCorpStaffManageRobj robj = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(webAppUserAndAdmin.CorpStaffManageGetRobj(item), wise);
                    robj.RecState = recState;
                    // The service answers with its own Retinfo type, which is distinct from the
                    // Retinfo this method returns. The third argument is passed as false.
                    WebAppUserAndAdmin.Retinfo _ri = webAppUserAndAdmin.CorpStaffManageRowOvr(robj.ZGuid, RobjConverter<AppCorpStaffManageRobj>.ToXmlstream(robj, wise), false);
                    if (!_ri.IsRight)
                    {
                        // Each failure appends its text, or a fixed fallback when the text is
                        // empty, and the loop moves on, so one bad member does not stop the rest.
                        ri.Message += _ri.Message == "" ? "未知错误！" : _ri.Message;
                    }
                    else
                    {
                        this._CorpStaffDict.Remove(item);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from fetching, converting or saving are caught per member, and
                    // that member stays in the dictionary for a retry.
                    ri.Message += ex.Message == "" ? "未知错误！" : ex.Message;
                }
            }
            // Any appended error text makes IsRight false. Example: with three members where the
            // second fails, IsRight is false and only the second member remains in the dictionary.
            ri.IsRight = ri.Message == "";
            return ri;
        }

        #region Windows 窗体设计器生成的代码

        private ComboBox zmUserState;
        private TextBox zmCorpStaffList;
        private Button zmOk;
        private Button zmEsc;
        private Label label1;
        private Label label2;

        private void InitializeComponent()
        {
            this.zmUserState = new ComboBox();
            this.zmCorpStaffList = new TextBox();
            this.zmOk = new Button();
            this.zmEsc = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 20);
            this.label1.Text = "职员列表：";
            this.zmCorpStaffList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.zmCorpStaffList.Location = new Point(84, 16);
            this.zmCorpStaffList.Multiline = true;
            this.zmCorpStaffList.Name = "zmCorpStaffList";
            this.zmCorpStaffList.ReadOnly = true;
            this.zmCorpStaffList.ScrollBars = ScrollBars.Vertical;
            this.zmCorpStaffList.Size = new Size(333, 192);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 227);
            this.label2.Text = "职员状态：";
            this.zmUserState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.zmUserState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.zmUserState.Location = new Point(84, 223);
            this.zmUserState.Name = "zmUserState";
            this.zmUserState.Size = new Size(333, 20);
            this.zmOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.zmOk.Location = new Point(120, 275);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new Size(75, 25);
            this.zmOk.Text = "确定";
            this.zmOk.Click += new EventHandler(this.zmOk_Click);
            this.zmEsc.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.zmEsc.Location = new Point(247, 275);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new Size(75, 25);
            this.zmEsc.Text = "取消";
            this.zmEsc.Click += new EventHandler(this.zmEsc_Click);
            this.ClientSize = new Size(442, 316);
            this.Controls.AddRange(new Control[] { this.label1, this.zmCorpStaffList, this.label2, this.zmUserState, this.zmOk, this.zmEsc });
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorpStaffManageForRecStateOp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量修改 职员 状态";
            this.Load += new EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
