/*
 * Moves a batch of staff members to one chosen branch store. Dictionary keys go to the web service
 * as staff identifiers, and the values fill the read-only list. The branch drop-down is filled
 * from the service module. On OK, each record is fetched, given the branch and written back one at
 * a time. Saved keys are removed from the dictionary, so a retry after a partial failure handles
 * only the rest.
 */
using System;
using System.Collections.Generic;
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
    /// 批量修改 职员 所属分部表
    /// </summary>
    public partial class CorpStaffManageForBranchStoreOp : Form
    {

        /// <summary>
        /// Provides the service module, the web service URL and the user credentials.
        /// </summary>
        private IModuleLaunch ModuleLaunch;

        /// <summary>
        /// The caller's own dictionary is kept here, so the caller sees saved keys disappear.
        /// </summary>
        private Dictionary<string, string> _CorpStaffDict;




        public CorpStaffManageForBranchStoreOp(IModuleLaunch moduleLaunch, Dictionary<string, string> corpStaffDict)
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
                // When the form is shown with ShowDialog, this closes it and returns OK to the
                // caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "出错：" + li.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Reloading lists only the staff still unsaved and resets the drop-down to the
                // branch the service preselects.
                this.myRenewalDataAndUI();
            }
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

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
                // Each value was prefixed with a newline, so the first one is stripped: values A
                // and B build newline, A, newline, B, which shows as two lines, A and B.
                this.zmCorpStaffList.Text = corpStaffList.Remove(0, Environment.NewLine.Length);
            }



            AllCorpBranchStoreRobj selectedBranchStore;
            {
                // The out parameter gives the branch to preselect in the drop-down.
                List<AllCorpBranchStoreRobj> robjList = this.ModuleLaunch.AppMain.AppServiceModule.BranchStoreGetList(AllCorpBranchForMotive.Void, "", out selectedBranchStore);

                this.zmBranchStore.DataSource = robjList;

                this.zmBranchStore.SelectedItem = selectedBranchStore;
            }
        }

        private Retinfo myFromSave()
        {
            Retinfo ri = new Retinfo();

            // Nothing is sent to the web service unless a branch with a non-empty ZGuid is
            // selected.
            if (!(this.zmBranchStore.SelectedItem is AllCorpBranchStoreRobj) || string.IsNullOrEmpty(((AllCorpBranchStoreRobj)this.zmBranchStore.SelectedItem).ZGuid))
            {
                ri.Message += "所属分部 无效！";

                ri.IsRight = false;

                return ri;
            }




            AppUserAndAdmin webAppUserAndAdmin = new AppUserAndAdmin();

            webAppUserAndAdmin.Url = this.ModuleLaunch.WebServiceURL(webAppUserAndAdmin.GetType());

            webAppUserAndAdmin.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);


            {
                string branchStoreZGuid = ((AllCorpBranchStoreRobj)this.zmBranchStore.SelectedItem).ZGuid;

                // The keys are copied to a separate list so the dictionary can change during the
                // loop.
                List<string> corpStaffList = new List<string>();
                foreach (KeyValuePair<string, string> li in this._CorpStaffDict)
                {
                    corpStaffList.Add(li.Key);
                }

                // After a success, i steps back so the next item, now shifted to the same index,
                // is not skipped. With a, b, c where a saves, the list becomes b, c and i returns
                // to 0 for b.
                for (int i = 0; i < corpStaffList.Count; i++)
                {
                    string item = corpStaffList[i];
                    try
                    {
                        AppCorpStaffManageRobj robj1 = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream
                            (webAppUserAndAdmin.CorpStaffManageGetRobj(item), SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));

                        AppCorpStaffManageRobj robj2 = new AppCorpStaffManageRobj();
                        // robj2 takes robj1's values through a dictionary round trip, and then
                        // only BranchStore changes.
                        robj2.ConvertFormDict(robj1.ConvertToDict());

                        robj2.BranchStore = branchStoreZGuid;

                        GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.Retinfo _ri =
                            webAppUserAndAdmin.CorpStaffManageRowOvr(robj2.ZGuid,
                            RobjConverter<AppCorpStaffManageRobj>.ToXmlstream(robj2, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic)), false);

                        if (!_ri.IsRight)
                        {
                            // A failure does not stop the loop; it appends its message, or a fixed
                            // fallback text when the message is empty.
                            ri.Message += _ri.Message == "" ? "未知错误！" : _ri.Message;
                        }
                        else
                        {
                            corpStaffList.Remove(item);

                            this._CorpStaffDict.Remove(item);

                            i -= 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        ri.Message += ex.Message == "" ? "未知错误！" : ex.Message;
                    }
                }
                // Every failure adds non-empty text, so success means every record was saved.
                ri.IsRight = ri.Message == "";
            }



            return ri;
        }
    }
}
