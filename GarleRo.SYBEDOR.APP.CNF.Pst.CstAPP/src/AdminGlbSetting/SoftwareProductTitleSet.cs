/*
 * Lets an administrator pick the software product title from the SoftwareProductName enum values
 * and save that choice as a global setting on the server. On load, the combo box is bound to those
 * values and preselects the one whose ID matches the stored setting. Saving re-reads the stored
 * record, replaces only its value with the chosen ID, sends it through an overwrite call, and on
 * success takes all users offline. OK and Cancel either set DialogResult or close the form,
 * depending on whether it is shown modally.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;
using UserCredentials = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminGlbSetting
{
    /// <summary>
    /// 软件产品标题
    /// </summary>
    public partial class SoftwareProductTitleSet : Form,IChildForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        public SoftwareProductTitleSet(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
            this.InitializeComponent();

            // Reads through ModuleLaunch, so it must be assigned first.
            this.Icon = ModuleLaunch.AppMain.ProductICO;
        }

        #region 接口实现

        public string ZGuid { get { return @"213EB9F6CF5D4F1197AA6BEA50AF762E"; } }
        public string ShowText { get { return "职员工作与IGM的对接方式"; } }

        public IModuleLaunch ModuleLaunch { get; private set; }

        public Form AsShowUI{get {return this; }}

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
        { }

        public Object PlusData { get { return null; } }

        #endregion

        private void Form_Load(object sender, EventArgs e)
        {
            this.Activate();
            Application.DoEvents();

            //======
            this.myRenewalDataAndUI();

        }

        /// <summary>
        /// The form closes only when the save succeeds; on failure it stays open and shows the
        /// message.
        /// </summary>
        private void zmOk_Click(object sender, EventArgs e)
        {
            Retinfo tmpRetinfo = this.myFromSave();
            if (tmpRetinfo.IsRight)
            {
                // Setting DialogResult closes a modal dialog; a non-modal form has to call Close.
                if (this.Modal) { this.DialogResult = DialogResult.OK; }
                else { this.Close(); }
            }
            else
            {
                MessageBox.Show(this, "出错：" + tmpRetinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            if (this.Modal) { this.DialogResult = DialogResult.Cancel; }
            else { this.Close(); }
        }

        //=============================================================================================

        private void myRenewalDataAndUI()
        {
            //数据
            AppGlbEnumKeyValueOp tmpAppGlbEnumKeyValueOp = new AppGlbEnumKeyValueOp();
            List<AppGlbEnumKeyValueRobj> tmpListRobj;
            AppGlbEnumKeyValueRobj tmpSelectedRobj = null;
            tmpListRobj = tmpAppGlbEnumKeyValueOp.GetListForClass( (int)AppGlbEnumKeyValueClassDefaultZID.SoftwareProductName );
            // The list is bound before the stored value is read, so the combo box still has
            // choices if that read fails.
            zmList.DataSource = tmpListRobj;

            //数据
            AppUserAndAdmin tmpOperationOp = new AppUserAndAdmin();
            tmpOperationOp.Url = this.ModuleLaunch.WebServiceURL(tmpOperationOp.GetType());
            tmpOperationOp.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            //数据
            try
            {
                // The serializer is chosen from the client technique in the user's credentials,
                // the same choice myFromSave uses when writing.
                AppGlbSettingDataRobj tmpRobj = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(tmpOperationOp.GlbSettingDataGetRobj(AppGlbSettingData_ZGuid.SoftwareProductTitleSet), SerializerWise.GetWise(this.ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
                // ZValue holds the ID as text. A non-numeric value makes Convert throw, the empty
                // catch swallows it, and the binding's default selection stays.
                int ttValue = Convert.ToInt32(tmpRobj.ZValue);
                if (tmpListRobj.Count > 0)
                {
                    // Example: a stored ZValue of "3" selects the item with ID 3. If no item has
                    // that ID, the first item is used instead.
                    tmpSelectedRobj = tmpListRobj.Find(robj => (robj.ID == ttValue));
                    if (tmpSelectedRobj == null) { tmpSelectedRobj = tmpListRobj[0]; }
                }
                // With an empty list, tmpSelectedRobj stays null and nothing is selected.
                zmList.SelectedItem = tmpSelectedRobj;
            }
            catch { }

        }

        private Retinfo myFromSave()
        {
            Retinfo tmpRInfo;
            tmpRInfo = new Retinfo();

            //请选择
            //-------
            //数据
            if (zmList.SelectedItem == null || !(zmList.SelectedItem is AppGlbEnumKeyValueRobj))
            {
                // Messages are appended, so more checks can add to the same text. A non-empty
                // message is what marks the result as failed.
                tmpRInfo.Message += "“软件产品标题”无效！";
            }

            //==========
            if (!string.IsNullOrEmpty(tmpRInfo.Message))
            {
                tmpRInfo.IsRight = false;
                return tmpRInfo;
            }

            //================
            //数据
            AppUserAndAdmin tmpOperationOp = new AppUserAndAdmin();
            tmpOperationOp.Url = this.ModuleLaunch.WebServiceURL(tmpOperationOp.GetType());
            tmpOperationOp.UserCredentialsValue = new CredentialsCopy<UserCredentials>().UserCredentialsCopy(this.ModuleLaunch.AppMain.UserCredentials);

            //数据
            WebAppUserAndAdmin.Retinfo tmpOInfo;
            AppGlbSettingDataRobj tmpRobj;
            try
            {
                // The record is re-read so its other fields keep their server values; only ZValue
                // is changed below.
                tmpRobj = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(tmpOperationOp.GlbSettingDataGetRobj(AppGlbSettingData_ZGuid.SoftwareProductTitleSet), SerializerWise.GetWise(this.ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            }
            catch (Exception tmpEx)
            {
                // Reported like a failed save below.
                tmpRInfo.Message = tmpEx.Message == "" ? "未知错误！" : tmpEx.Message;
                return tmpRInfo;
            }
            // The check at the top ensures SelectedItem is an AppGlbEnumKeyValueRobj at this
            // point.
            tmpRobj.ZValue = ((AppGlbEnumKeyValueRobj)zmList.SelectedItem).ID.ToString();

            List<AppGlbSettingDataRobj> tmpSaveRowList = new List<AppGlbSettingDataRobj>();
            List<string> tmpDelRowList = new List<string>();
            // The record's own ZGuid is both deleted and saved, so the overwrite call replaces
            // that single row.
            tmpSaveRowList.Add(tmpRobj); tmpDelRowList.Add(tmpRobj.ZGuid);
            String[] dl = new String[tmpDelRowList.Count];
            tmpDelRowList.CopyTo(dl);
            // Each row is serialized to bytes first. The line after packs that list into the
            // jagged array the service expects.
            List<byte[]> tmpRobKipDs = RobjConverter<AppGlbSettingDataRobj>.ToXmlstream(tmpSaveRowList, SerializerWise.GetWise(this.ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            byte[][] ff = RobjConverter<AppGlbSettingDataRobj>.ToXmlstream(tmpRobKipDs, SerializerWise.GetWise(this.ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
            //保存数据
            try
            {
                tmpOInfo = tmpOperationOp.GlbSettingDataRowListOvr(dl, ff);

                if (!tmpOInfo.IsRight)
                {
                    tmpRInfo.Message = tmpOInfo.Message == "" ? "未知错误！" : tmpOInfo.Message;
                }
                else
                {
                    // All users are taken offline only after the server confirms the save.
                    this.ModuleLaunch.AppMain.AllUserOffLine();
                }
            }
            catch (Exception tmpEx)
            {
                tmpRInfo.Message = tmpEx.Message == "" ? "未知错误！" : tmpEx.Message;
            }
            //=============
            tmpRInfo.IsRight = string.IsNullOrEmpty(tmpRInfo.Message);
            // IsRight is true only when no step left a message.
            return tmpRInfo;
        }

    }
}
