/*
 * Shows company staff records from a web service in a read-only grid and lets the user create,
 * edit, delete, batch-change branch or status, and reorder them. All toolbar buttons and sort menu
 * items share one click handler that dispatches on the sender. After a dialog returns OK or a
 * service call is made, the handler calls myRenewalDataAndUI, which reloads the whole list, builds
 * each record's permission text from the host's modules, rebinds the grid and reselects the row
 * whose ZGuid was stored in _SelectingDgvZGuid beforehand. Reordering moves the current record by
 * calling the service once per neighbour it passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff
{
    public partial class CorpStaffManageMain : Form, IChildForm
    {
        /// <summary>
        /// ModuleLaunch is assigned before InitializeComponent because the icon line right after
        /// reads it, and every later service call gets its URL and credentials through it.
        /// </summary>
        public CorpStaffManageMain(IModuleLaunch moduleLaunch)
        {
            ModuleLaunch = moduleLaunch;
            InitializeComponent();

            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }


        #region  子窗体的接口

        public string ZGuid
        {
            get
            {
                // Constant identifier handed to the host for this child form; it does not depend
                // on any instance state.
                return "E25A0A18339D4ce8A6C2677EB3B07CC1";
            }
        }

        public string ShowText
        {
            get
            {
                return "公司职员及权限";
            }
        }

        public IModuleLaunch ModuleLaunch { get; private set; }

        public Form AsShowUI
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Both IsLoad and IsUnload always return true, so this form never refuses to be loaded or
        /// closed.
        /// </summary>
        public bool IsLoad()
        {
            return true;
        }

        public bool IsUnload()
        {
            return true;
        }

        public string ShowSign { get; set; }

        public void AllClose()
        {

        }

        public object PlusData
        {
            get
            {
                return null;
            }
        }

        #endregion



        #region  控件事件

        /// <summary>
        /// Activate and DoEvents let pending window messages such as painting run before the
        /// refresh makes its blocking service call on the UI thread.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.Activate();
            Application.DoEvents();


            //执行数据刷新
            myRenewalDataAndUI();
        }






        //调用myRenewalDataAndUI方法之后，最后一次选中数据行的ZGuid；如果需要选中，则调用myRenewalDataAndUI方法之前，为此变量赋值
        private string _SelectingDgvZGuid = "";


        //执行刷新数据
        private void myRenewalDataAndUI()
        {
            // Every service call in this form builds a new proxy, points it at the URL the host
            // gives for this proxy type, and attaches a copy of the current user's credentials;
            // delete and sort repeat these three steps.
            AppUserAndAdmin cax = new AppUserAndAdmin();
            cax.Url = ModuleLaunch.WebServiceURL(cax.GetType());
            cax.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            // The list is requested with "Taxis ASC" ordering, and the returned XML is read with
            // the serializer chosen from the user's client technique, so grid row order matches
            // the stored order that sorting relies on.
            List<AppCorpStaffManageRobj> uiLst = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(cax.CorpStaffManageGetListCopy("", "Taxis ASC"), SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            //整理名称
            string tmpPopedomText = "";   //权限名称
            string[] tmpPopedomArray;   //权限名称数组
            // Reused for every record and cleared before each one, so keys never carry over
            // between records.
            List<string> showPopedomKeyLst = new List<string>();   //权限名称
            System.Collections.ObjectModel.ReadOnlyCollection<string> tmpReadOnlyPopedomText;   //权限名称
            // UPopedom holds '/'-separated keys; for example "/A/B/" splits into "", "A", "B", ""
            // and only "A" and "B" are kept.
            foreach (AppCorpStaffManageRobj robjtmp in uiLst)
            {
                // Reset per record, so a record with an empty UPopedom ends up with empty
                // permission text.
                tmpPopedomText = "";

                if (!string.IsNullOrEmpty(robjtmp.UPopedom))
                {
                    tmpPopedomArray = robjtmp.UPopedom.Split('/');
                    showPopedomKeyLst.Clear();
                    foreach (string p in tmpPopedomArray)
                    {
                        if (!string.IsNullOrEmpty(p))
                        {
                            showPopedomKeyLst.Add(p);
                        }
                    }
                    // Every loaded module is asked to turn the keys it knows into display text;
                    // texts are appended in module order, each prefixed by a comma, so "x" then
                    // "y" builds ",x,y".
                    foreach (IModuleLaunch m in ModuleLaunch.AppMain.ModuleList)
                    {
                        tmpReadOnlyPopedomText = m.PopedomKeyToShowText(showPopedomKeyLst.AsReadOnly());
                        foreach (string s in tmpReadOnlyPopedomText)
                        {
                            tmpPopedomText = tmpPopedomText + "," + s;
                        }
                    }
                }

                // Drops the leading comma, turning ",x,y" into "x,y"; the empty check is needed
                // because Remove(0, 1) on an empty string throws.
                tmpPopedomText = tmpPopedomText == "" ? "" : tmpPopedomText.Remove(0, 1);  //去掉第一个逗号

                robjtmp.UPopedomText = tmpPopedomText;
            }


            // With column generation off, only the designer's columns are shown, each bound
            // through its DataPropertyName.
            zmDGV.AutoGenerateColumns = false;
            zmDGV.AllowUserToAddRows = false;
            zmDGV.AllowUserToDeleteRows = false;
            // MultiSelect is turned on here, overriding the designer value, so the batch branch
            // and status buttons can collect several rows.
            zmDGV.MultiSelect = true;
            zmDGV.ReadOnly = true;
            // Rebinding replaces all rows and loses the old selection, which is why the requested
            // row is found again below.
            zmDGV.DataSource = uiLst;


            #region  选中特定数据行
            // Cells[0] is the hidden ZGuid column; the current cell is set on column 1 because a
            // hidden cell cannot become the current cell.
            if (!string.IsNullOrEmpty(_SelectingDgvZGuid))
            {
                object tmpO;
                for (int i = 0; i < zmDGV.Rows.Count; i++)
                {
                    tmpO = zmDGV.Rows[i].Cells[0].Value;
                    if (tmpO != null && tmpO.ToString() == _SelectingDgvZGuid)
                    {
                        zmDGV.CurrentCell = zmDGV.Rows[i].Cells[1];
                        zmDGV.CurrentCell.Selected = true;
                        zmDGV.Update();
                        Application.DoEvents();
                    }
                }
            }
            // Cleared after every refresh, so a later plain refresh does not reselect unless a
            // caller sets the ZGuid again first.
            _SelectingDgvZGuid = "";
            #endregion

        }



        //工具按钮组按下
        private void zmToolButs_Click(object sender, EventArgs e)
        {
            // Each branch compares the sender by reference with a toolbar button or menu item.
            if (sender == zmButRenewalData)
            {
                myRenewalDataAndUI();
            }
            else if (sender == zmButUserIns)
            {
                #region  新建职员
                AppCorpStaffManageRobj newRobj = new AppCorpStaffManageRobj();
                // The ZGuid is created before the dialog opens so the new row can be reselected
                // after it is saved.
                newRobj.ZGuid = ZGuidManage.GetNewZGuid();

                CorpStaffManageOp jsc = new CorpStaffManageOp(ModuleLaunch, ExecuteType.New, newRobj);
                if (jsc.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _SelectingDgvZGuid = newRobj.ZGuid;
                    myRenewalDataAndUI();
                }
                #endregion
            }
            else if (sender == zmButUserOvr)
            {
                #region  修改职员

                // Editing needs a current row bound to a staff record; the bound object itself is
                // passed to the dialog.
                if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppCorpStaffManageRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AppCorpStaffManageRobj oldRobj = (AppCorpStaffManageRobj)zmDGV.CurrentRow.DataBoundItem;

                CorpStaffManageOp jsc = new CorpStaffManageOp(ModuleLaunch, ExecuteType.Modify, oldRobj);
                if (jsc.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    _SelectingDgvZGuid = oldRobj.ZGuid;
                    myRenewalDataAndUI();
                }
                #endregion
            }
            else if (sender == zmButUserDel)
            {
                #region  删除职员

                if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppCorpStaffManageRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AppCorpStaffManageRobj oldRobj = (AppCorpStaffManageRobj)zmDGV.CurrentRow.DataBoundItem;
                // Deletion goes ahead only on an explicit Yes; any other answer returns with no
                // change.
                if (MessageBox.Show(this, "确定要删除“" + oldRobj.UserName + "”？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                AppUserAndAdmin cax = new AppUserAndAdmin();
                cax.Url = ModuleLaunch.WebServiceURL(cax.GetType());
                cax.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
                string returnMessage = "";
                try
                {
                    // The delete call sends the record's ZGuid and CdcSign as they were when the
                    // list was loaded.
                    Retinfo raxs = cax.CorpStaffManageRowDel(oldRobj.ZGuid, oldRobj.CdcSign);
                    // Service failures and exceptions both end up in returnMessage, with an empty
                    // message replaced by a generic one, so a non-empty value always means
                    // failure.
                    if (!raxs.IsRight) { returnMessage = raxs.Message == "" ? "未知错误！" : raxs.Message; }
                }
                catch (Exception ex)
                {
                    returnMessage = ex.Message == "" ? "未知错误！" : ex.Message;
                }
                // On failure the grid is not refreshed and keeps showing the record.
                if (!string.IsNullOrEmpty(returnMessage))
                {
                    MessageBox.Show(this, returnMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Nothing to reselect after a delete, so the selection target is cleared before
                // refreshing.
                _SelectingDgvZGuid = "";
                myRenewalDataAndUI();
                #endregion
            }
            else if (sender == zmButBranchStore)
            {
                #region 批量修改所属分部

                // Only the current row is checked, but every row that has a selected cell is
                // collected below.
                if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppCorpStaffManageRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Dictionary<string, string> userLst = new Dictionary<string, string>();   //待修改职员清单
                AppCorpStaffManageRobj tempRobj;   //临时实体
                // SelectedCells can hold several cells of one row; keying on ZGuid removes
                // duplicates, so three selected cells spread over two rows give two entries.
                foreach (DataGridViewCell c in zmDGV.SelectedCells)
                {
                    tempRobj = (AppCorpStaffManageRobj)c.OwningRow.DataBoundItem;   //临时实体

                    if (!userLst.ContainsKey(tempRobj.ZGuid))
                    {
                        userLst.Add(tempRobj.ZGuid, tempRobj.UserName);
                    }
                }


                // The dialog receives a ZGuid-to-name map; the grid is reloaded only on OK and no
                // row is reselected.
                CorpStaffManageForBranchStoreOp ojk = new CorpStaffManageForBranchStoreOp(ModuleLaunch, userLst);
                if (ojk.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    myRenewalDataAndUI();
                }


                #endregion
            }
            else if (sender == zmButRecState)
            {
                #region 批量修改职员状态

                if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppCorpStaffManageRobj))
                {
                    MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                Dictionary<string, string> userLst = new Dictionary<string, string>();   //待修改职员清单
                AppCorpStaffManageRobj tempRobj;   //临时实体
                foreach (DataGridViewCell c in zmDGV.SelectedCells)
                {
                    tempRobj = (AppCorpStaffManageRobj)c.OwningRow.DataBoundItem;   //临时实体

                    if (!userLst.ContainsKey(tempRobj.ZGuid))
                    {
                        userLst.Add(tempRobj.ZGuid, tempRobj.UserName);
                    }
                }


                // Same flow as the branch change, with the status dialog instead.
                CorpStaffManageForRecStateOp ojk = new CorpStaffManageForRecStateOp(ModuleLaunch, userLst);
                if (ojk.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    myRenewalDataAndUI();
                }


                #endregion
            }
            else if (sender == zmButSortList)
            {
                #region  物理排序

                // Clicking the main part of the split button only opens its menu; the menu items
                // do the moving.
                zmButSortList.ShowDropDown();

                #endregion
            }
            else if (sender == zmButSortUpMore)
            {
                myRobjSortExe(SortTaxisType.UpMore);
            }
            else if (sender == zmButSortDownMore)
            {
                myRobjSortExe(SortTaxisType.DownMore);
            }
            else if (sender == zmButSortUpOne)
            {
                myRobjSortExe(SortTaxisType.UpOne);
            }
            else if (sender == zmButSortDownOne)
            {
                myRobjSortExe(SortTaxisType.DownOne);
            }
            else if (sender == zmButSortUpTop)
            {
                myRobjSortExe(SortTaxisType.UpTop);
            }
            else if (sender == zmButSortDownBottom)
            {
                myRobjSortExe(SortTaxisType.DownBottom);
            }
        }


        //执行各种物理排序
        private void myRobjSortExe(SortTaxisType sortType)
        {
            // Moves are refused while the grid is sorted by a column header, because visible
            // neighbours would then differ from neighbours in the stored order.
            if (zmDGV.SortedColumn != null)
            {
                MessageBox.Show(this, "当前显示数据已经手动“视觉排序”，请刷新后再执行“物理排序”！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (zmDGV.CurrentRow == null || !(zmDGV.CurrentRow.DataBoundItem is AppCorpStaffManageRobj))
            {
                MessageBox.Show(this, "请先选中 1 条有效的数据记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // tmpExeNum is how many neighbours to pass; for top and bottom, Rows.Count is only an
            // upper bound, since the walk below stops at the grid edge.
            int tmpExeNum = 0;
            switch (sortType)   //确定需要的数据行数量
            {
                case SortTaxisType.UpMore:
                    {
                        // The count dialog is titled with the menu item's text; cancelling returns
                        // before any service call.
                        SortTaxisNumber f = new SortTaxisNumber();
                        f.Text = zmButSortUpMore.Text;
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                        tmpExeNum = f.ExeNumber;
                    }
                    break;
                case SortTaxisType.DownMore:
                    {
                        SortTaxisNumber f = new SortTaxisNumber();
                        f.Text = zmButSortDownMore.Text;
                        if (f.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                        tmpExeNum = f.ExeNumber;
                    }
                    break;
                case SortTaxisType.UpOne:
                    tmpExeNum = 1;
                    break;
                case SortTaxisType.DownOne:
                    tmpExeNum = 1;
                    break;
                case SortTaxisType.UpTop:
                    tmpExeNum = zmDGV.Rows.Count;
                    break;
                case SortTaxisType.DownBottom:
                    tmpExeNum = zmDGV.Rows.Count;
                    break;
                default:
                    MessageBox.Show(this, "未知的 " + sortType.GetType().ToString() + " 值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }


            AppCorpStaffManageRobj oldRobj = (AppCorpStaffManageRobj)zmDGV.CurrentRow.DataBoundItem;   //临时实体
            AppCorpStaffManageRobj tmpRobj;
            Queue<AppCorpStaffManageRobj> exeQue = new Queue<AppCorpStaffManageRobj>();
            // The walk starts at the current row; for example index 5 with UpMore of 3 enqueues
            // rows 4, 3, 2 in that order, and a row already at index 0 enqueues nothing.
            int tmpIndex = zmDGV.CurrentRow.Index;
            switch (sortType)   //入队列
            {
                case SortTaxisType.UpMore:
                case SortTaxisType.UpOne:
                case SortTaxisType.UpTop:
                    while (tmpExeNum > 0 && tmpIndex > 0)
                    {
                        tmpRobj = (AppCorpStaffManageRobj)zmDGV.Rows[tmpIndex - 1].DataBoundItem; //取上一条，入队列
                        exeQue.Enqueue(tmpRobj);

                        tmpExeNum--;  //目标行数向上移一行
                        tmpIndex--;   //取上一条实体
                    }
                    break;
                case SortTaxisType.DownMore:
                case SortTaxisType.DownOne:
                case SortTaxisType.DownBottom:
                    // Moving down stops at the last row, so the bottom row enqueues nothing.
                    while (tmpExeNum > 0 && tmpIndex < zmDGV.Rows.Count - 1)
                    {
                        tmpRobj = (AppCorpStaffManageRobj)zmDGV.Rows[tmpIndex + 1].DataBoundItem; //取下一条，入队列
                        exeQue.Enqueue(tmpRobj);

                        tmpExeNum--;  //目标行数向上移一行
                        tmpIndex++;   //取下一条实体
                    }
                    break;
                default:
                    MessageBox.Show(this, "未知的 " + sortType.GetType().ToString() + " 值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }


            AppUserAndAdmin cax = new AppUserAndAdmin();
            cax.Url = ModuleLaunch.WebServiceURL(cax.GetType());
            cax.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
            string returnMessage = "";   //返回消息
            // Each call passes the moving record's ZGuid first and a neighbour's second, nearest
            // neighbour first; the loop stops at the first failure and calls already made are not
            // reversed here.
            while (exeQue.Count > 0 && string.IsNullOrEmpty(returnMessage))
            {
                tmpRobj = exeQue.Dequeue();

                try
                {
                    Retinfo raxs = cax.CorpStaffManageRowTaxis(oldRobj.ZGuid, tmpRobj.ZGuid);
                    if (!raxs.IsRight) { returnMessage = raxs.Message == "" ? "未知错误！" : raxs.Message; }
                }
                catch (Exception ex)
                {
                    returnMessage = ex.Message == "" ? "未知错误！" : ex.Message;
                }
            }
            // The grid is reloaded and the moved record reselected even after an error, so the
            // view shows whatever order the service now holds.
            if (!string.IsNullOrEmpty(returnMessage))
            {
                MessageBox.Show(this, returnMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            _SelectingDgvZGuid = oldRobj.ZGuid;
            myRenewalDataAndUI();
        }


        #endregion

    }
}
