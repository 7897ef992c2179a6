/*
 * Searches stored log records and manages them from one form. The left panel's filters are turned
 * into a list of CommonFilterCondition, serialized and sent to the AppUserAndAdmin web service,
 * and the returned AppGlbLogStorageRobj list is bound to the grid. Loading and resetting only
 * refill the module list and set the dates to the current month, so the grid stays empty until
 * Search is pressed. Toolbar buttons open the current row in a detail view, build a drop-down of
 * file generators, or delete the selected rows through the service and then reload. ModuleLaunch,
 * set in the constructor, supplies the service URL, the credentials and the serializer choice for
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther
{
    public partial class GlbLogStorageSearchMain : Form, IChildForm
    {
        public GlbLogStorageSearchMain(IModuleLaunch moduleLaunch)
        {
            ModuleLaunch = moduleLaunch;

            InitializeComponent();
            // Reads the icon through ModuleLaunch, so the assignment above must come first; a null
            // moduleLaunch throws here.
            Icon = ModuleLaunch.AppMain.ProductICO;
        }

        #region IChildForm 成员

        public string ZGuid { get { return "A1A6AD48FB2D4b0dA835F72EE7BE7188"; } }
        public string ShowText { get { return "日志搜索"; } }

        public IModuleLaunch ModuleLaunch { get; private set; }
        public Form AsShowUI { get { return this; } }

        /// <summary>
        /// Both checks return true, so the host may always load and unload this form.
        /// </summary>
        public bool IsLoad() { return true; }
        public bool IsUnload() { return true; }


        public string ShowSign { get; set; }

        public void AllClose()
        {
        }

        public object PlusData { get { return null; } }
        #endregion

        private void Form_Load(object sender, EventArgs e)
        {
            // DoEvents lets pending messages run, so the activated form is painted before the
            // module list is filled.
            this.Activate();
            Application.DoEvents();

            // Resets the filters only; no query is sent on load.
            myRenewalDataAndUI();
        }

        /// <summary>
        /// 界面按钮事件
        /// </summary>
        private void zmToolButs_Click(object sender, EventArgs e)
        {
            #region 日志查看

            // All three toolbar buttons share this handler, which picks the branch by comparing
            // the sender reference.
            if (sender == zmButGlbLogSee)
            {
                if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppGlbLogStorageRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The check above ensures this cast succeeds.
                AppGlbLogStorageRobj robj = (AppGlbLogStorageRobj)this.zmDGV.CurrentRow.DataBoundItem;

                // Shown non-modally with this form as owner, so the search form stays usable.
                GlbLogStorageSearchSee dialog = new GlbLogStorageSearchSee(ModuleLaunch, robj);
                dialog.Show(this);
            }

            #endregion
            #region 生成文件

            else if (sender == zmButGenerateFileList)
            {
                // Cleared on every click so that repeated clicks do not pile up duplicate entries.
                zmButGenerateFileList.DropDownItems.Clear();

                // Each key becomes a menu item's Tag and each value its caption.
                Dictionary<string, string> tempDic = ModuleLaunch.AppMain.AppZLib.GenerateBrowserModeList();

                foreach (KeyValuePair<string, string> k in tempDic)
                {
                    ToolStripMenuItem butMod = new ToolStripMenuItem();
                    butMod.Text = k.Value;
                    butMod.Tag = k.Key;

                    butMod.Click += delegate(object sender2, EventArgs e2)
                    {
                        // The generator id is read back from the clicked item's Tag, so each item
                        // opens its own generator.
                        string tempID = ((ToolStripMenuItem)sender2).Tag.ToString();

                        // Passes the grid itself, so the generator works from whatever rows are
                        // currently bound.
                        IFormDialog dialog = ModuleLaunch.AppMain.AppZLib.GenerateBrowserEntity(tempID, "日志搜索", this.zmDGV);
                        dialog.AsShowUI.Show(this);
                    };

                    this.zmButGenerateFileList.DropDownItems.Add(butMod);
                }

                this.zmButGenerateFileList.ShowDropDown();
            }

            #endregion
            #region 批量删除

            else if (sender == zmButGlbLogDel)
            {
                // Only the current row is checked; the rows actually deleted come from the
                // selected cells below.
                if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppGlbLogStorageRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                List<AppGlbLogStorageRobj> robjList = new List<AppGlbLogStorageRobj>();

                // Every selected cell adds its owning row's record, and Contains removes repeats,
                // so three selected cells in one row give one record.
                foreach (DataGridViewCell c in this.zmDGV.SelectedCells)
                {
                    AppGlbLogStorageRobj robj = (AppGlbLogStorageRobj)c.OwningRow.DataBoundItem;

                    if (!robjList.Contains(robj))
                    {
                        robjList.Add(robj);
                    }
                }

                // The count shown is the number of distinct records, not of selected cells.
                if (MessageBox.Show(this, "确定要删除选中的 " + robjList.Count + " 条日志？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                AppUserAndAdmin svr = new AppUserAndAdmin();
                svr.Url = ModuleLaunch.WebServiceURL(svr.GetType());
                // The app credentials are copied into the proxy's own credentials type before any
                // call.
                svr.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);

                GarleRo.SYBEDOR.ALL.ABase.Retinfo rif = new GarleRo.SYBEDOR.ALL.ABase.Retinfo();
                try
                {
                    // Records are deleted one call at a time; at the first failure the loop stops,
                    // and records deleted before it stay deleted.
                    foreach (AppGlbLogStorageRobj r in robjList)
                    {
                        WebAppUserAndAdmin.Retinfo rif2 = svr.GlbLogStorageRowDel(r.ZGuid);

                        if (!rif2.IsRight)
                        {
                            // An empty service message is replaced with a generic error text, so
                            // the check below still sees a message and reports it.
                            rif.Message = rif2.Message == "" ? "未知错误！" : rif2.Message;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception also ends the remaining deletions.
                    rif.Message = ex.Message == "" ? "未知错误！" : ex.Message;
                }

                if (!String.IsNullOrEmpty(rif.Message))
                {
                    MessageBox.Show(this, rif.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reloads whatever the outcome, so the grid shows records already removed.
                myRenewalDataForDgv();
            }

            #endregion
        }

        /// <summary>
        /// 打开选择器
        /// </summary>
        private void zmOpenSelector_Click(object sender, EventArgs e)
        {
            #region 员工选择器

            if (sender == this.zmStaffSelectorA)
            {
                // Opened in multi-select mode; the staff text it returns may contain commas, which
                // the search treats as a list.
                IAppCorpStaffSelectorDialog dialog = ModuleLaunch.AppMain.AppServiceModule.AppCorpStaffSelectorDialog(FormSelectorMode.Multi, true);
                dialog.FormSelectorMode = FormSelectorMode.Multi;
                
                if (dialog.AsShowUI.ShowDialog(this) == DialogResult.OK && dialog.SelectedStaffList.Count > 0)
                {
                   // The text box is overwritten only when at least one staff member was chosen.
                   zmUserName.Text = dialog.SelectedStaffArr;
                }
            }

            #endregion

        }

        private void zmSearch_Click(object sender, EventArgs e)
        {
            // Unbinding first means that if the query fails, the grid stays empty instead of
            // showing stale rows.
            this.zmDGV.DataSource = null;
            myRenewalDataForDgv();
        }

        private void zmReset_Click(object sender, EventArgs e)
        {
            // Restores default filters without running a query.
            myRenewalDataAndUI(); 
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void myRenewalDataAndUI()
        {
            ReadOnlyCollection<IModuleLaunch> modList = ModuleLaunch.AppMain.ModuleList;
            zmSysModule.DisplayMember = "ShowText";
            // The selected module's ZGuid becomes a search filter.
            zmSysModule.DataSource = modList;

            DateTime dtNow = DateTime.Now;
            // Formats today as year and month plus day "1", so any day of a month gives the first
            // of that month.
            zmDateA.Value = Convert.ToDateTime(dtNow.ToString("yyyy-MM-") + "1");
            // Moving one month ahead before taking its first day and stepping back one day gives
            // the month's last day, whether it has 28, 29, 30 or 31 days, and December rolls
            // correctly into the next year.
            zmDateB.Value = Convert.ToDateTime(dtNow.AddMonths(1).ToString("yyyy-MM-") + "1").AddDays(-1);
            zmUserName.Text = "";
            zmExplain.Text = "";
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void myRenewalDataForDgv()
        {
            #region 获取记录

            List<CommonFilterCondition> cfcList = new List<CommonFilterCondition>();

            // Trimmed text is written back; input that is only spaces becomes empty and its filter
            // is skipped.
            zmUserName.Text = zmUserName.Text.Trim();
            zmExplain.Text = zmExplain.Text.Trim();

            if (zmSysModule.SelectedItem != null && zmSysModule.SelectedItem is IModuleLaunch)
            {
                // Conditions are built with fixed Logical and Compare codes, whose meaning is
                // settled by the service.
                cfcList.Add(new CommonFilterCondition
                {
                    Column = "ModuleZGuid",
                    Logical = 1,
                    Compare = 3,
                    ValueArr = ((IModuleLaunch)zmSysModule.SelectedItem).ZGuid
                });
            }

            // The date filter is always sent as "start 00:00:00/end 23:59:59", covering whole
            // days; with both pickers on the same day it spans that single day.
            cfcList.Add(new CommonFilterCondition
            {
                Column = "IssueDateTime",
                Logical = 1,
                Compare = 7,
                ValueArr = zmDateA.Value.ToString("yyyy-MM-dd") + " 00:00:00/" + zmDateB.Value.ToString("yyyy-MM-dd") + " 23:59:59"
            });
            if (zmUserName.Text != "")
            {
                // Text containing a comma, such as a multi-staff pick, is sent with Compare 8; a
                // single name is sent with 6.
                if (zmUserName.Text.IndexOf(",") != -1)
                {
                    cfcList.Add(new CommonFilterCondition
                    {
                        Column = "UserName",
                        Logical = 1,
                        Compare = 8,
                        ValueArr = zmUserName.Text
                    });
                }
                else
                {
                    cfcList.Add(new CommonFilterCondition
                    {
                        Column = "UserName",
                        Logical = 1,
                        Compare = 6,
                        ValueArr = zmUserName.Text
                    });
                }
            }
            if (zmExplain.Text != "")
            {
                cfcList.Add(new CommonFilterCondition
                {
                    Column = "LogExplain",
                    Logical = 1,
                    Compare = 6,
                    ValueArr = zmExplain.Text
                });
            }

            // Conditions are serialized in two stages, first to a list of byte arrays and then to
            // a jagged array, both with the serializer chosen from the client's ClientTechnic.
            List<byte[]> cfcSr = RobjConverter<CommonFilterCondition>.ToXmlstream(cfcList, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));

            byte[][] arr = RobjConverter<CommonFilterCondition>.ToXmlstream(cfcSr, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));

            AppUserAndAdmin svr = new AppUserAndAdmin();
            svr.Url = ModuleLaunch.WebServiceURL(svr.GetType());

            svr.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);

            List<AppGlbLogStorageRobj> robjList = new List<AppGlbLogStorageRobj>();

            try
            {
                robjList = RobjConverter<AppGlbLogStorageRobj>.FormXmlstream(svr.GlbLogStorageGetListCopy(arr), SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            }
            catch (Exception ex)
            {
                // On failure the method returns before binding, leaving the grid empty.
                MessageBox.Show(this, ex.Message == "" ? "未知错误！" : ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #endregion

            #region 装载到数据表容器

            // With AutoGenerateColumns off, only the designer columns appear, each filled through
            // its DataPropertyName.
            zmDGV.AutoGenerateColumns = false;
            zmDGV.AllowUserToAddRows = false;
            zmDGV.AllowUserToDeleteRows = false;
            // Turns multi-select on, which the bulk delete relies on to take more than one row.
            zmDGV.MultiSelect = true;
            zmDGV.ReadOnly = true;

            zmDGV.DataSource = robjList;

            #endregion
        }
    }
}
