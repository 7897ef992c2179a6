/*
 * Edits one branch record in a dialog that either creates it or updates it, depending on the
 * ExecuteType passed to the constructor. On load, myRenewalDataAndUI fills the state list from the
 * enum table and fixes the class list to a single entry. On OK, myFromSave builds a new record
 * object from _FormRobj, lets myFormGetRobj copy and check the control values into it, and sends
 * it to the web service as XML. After a successful save, _FormRobj is replaced by the record read
 * back from the server and the dialog returns OK; on any failure an error box is shown and the
 * dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.Dal;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminBranchStore
{
    public partial class AppCorpBranchStoreOp : Form
    {
        IModuleLaunch ModuleLaunch;
        ExecuteType _ExecuteType;
        /// <summary>
        /// Record being edited; it seeds the object sent on save and is replaced by the server's
        /// copy after a successful save.
        /// </summary>
        AppCorpBranchStoreRobj _FormRobj;

        public AppCorpBranchStoreOp(IModuleLaunch moduleLaunch, ExecuteType executeType, AppCorpBranchStoreRobj corpBranchStoreRobj)
        {
            this.ModuleLaunch = moduleLaunch;
            this._ExecuteType = executeType;
            this._FormRobj = corpBranchStoreRobj;
            InitializeComponent();
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // Shows the form before myRenewalDataAndUI fills the controls; that call may also
            // close the form at once.
            this.Show();
            myRenewalDataAndUI();
        }

        private void zmOk_Click(object sender, EventArgs e)
        {
            Retinfo retinfo = myFromSave();
            if (retinfo.IsRight)
            {
                // On failure DialogResult is left unset, so a dialog shown with ShowDialog stays
                // open and the user can correct the input.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "出错：" + retinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void myRenewalDataAndUI()
        {
            List<AppGlbEnumKeyValueRobj> stateRobjs;
            AppGlbEnumKeyValueOp recEnumKeyValueOp;
            // A record whose class ID equals 110402001 is refused with a message, and the form
            // closes before any control is filled.
            if (_FormRobj.RecClass == 110402001 && _FormRobj.RecClass != null)
            {
                MessageBox.Show(this, "系统必须，不可修改！", "提示");
                this.Close();
                return;
            }

            recEnumKeyValueOp = new AppGlbEnumKeyValueOp();
            stateRobjs = recEnumKeyValueOp.GetListForClass(110401000);
            // The SelectedItem assignments below only take effect if GetRobj returns an object
            // that the bound list treats as equal to one of its items.
            zmRecState.DataSource = stateRobjs;

            switch (_ExecuteType)
            {
                case ExecuteType.Insert:
                    this.Text = "分部 - 新建";
                    zmShowText.Text = "";
                    zmRecState.SelectedItem = recEnumKeyValueOp.GetRobj(110401001);

                    // The class list holds exactly one entry, so the class cannot be changed here:
                    // 110402002 for a new record, and the record's current class on update.
                    stateRobjs = new List<AppGlbEnumKeyValueRobj>();
                    stateRobjs.Add(recEnumKeyValueOp.GetRobj(110402002));
                    zmRecClass.DataSource = stateRobjs;
                    if (stateRobjs.Count > 0)
                    {
                        zmRecClass.SelectedIndex = 0;
                    }
               break;
                case ExecuteType.Update:
                    this.Text = "分部 - 修改 ";
                    zmShowText.Text = _FormRobj.ShowText;
                    zmRecState.SelectedItem = recEnumKeyValueOp.GetRobj((Int32)_FormRobj.RecState);

                    stateRobjs = new List<AppGlbEnumKeyValueRobj>();
                    stateRobjs.Add(recEnumKeyValueOp.GetRobj((Int32)_FormRobj.RecClass));
                    zmRecClass.DataSource = stateRobjs;
                    if (stateRobjs.Count > 0)
                    {
                        zmRecClass.SelectedIndex = 0;
                    }
                break;
                default:
                // Any ExecuteType other than Insert or Update stops the load with an exception.
                throw new Exception("发生未知错误！");
            }
        }

        private Retinfo myFormGetRobj(ref AppCorpBranchStoreRobj robj)
        {
            Retinfo retinfo = new Retinfo();

            // The trimmed text is written back to the box, so the user sees the exact value that
            // gets checked and saved.
            zmShowText.Text = zmShowText.Text.Trim();
            if (zmShowText.Text == "")
                retinfo.Message += "枚举文本 不能为空！";

            // Messages are appended rather than replaced, so an empty name and a missing state are
            // reported together.
            if (!(zmRecState.SelectedItem is AppGlbEnumKeyValueRobj))
                retinfo.Message += "状态错误！";

            robj.ShowText = zmShowText.Text;

            if (zmRecState.SelectedItem is AppGlbEnumKeyValueRobj) robj.RecState = ((AppGlbEnumKeyValueRobj)zmRecState.SelectedItem).ID;

            // The class ID comes from the single item that myRenewalDataAndUI put in zmRecClass.
            robj.RecClass = ((AppGlbEnumKeyValueRobj)zmRecClass.SelectedItem).ID;

            // IsRight depends only on whether Message is still the empty string, so any appended
            // text marks the input as invalid.
            retinfo.IsRight = retinfo.Message == "" ? true : false;
            return retinfo;
        }

        private Retinfo myFromSave()
        {
            Retinfo retinfo = new Retinfo();
            if (_ExecuteType == ExecuteType.Insert)
            {
                AppCorpBranchStoreRobj robj = new AppCorpBranchStoreRobj();
                // A new object is filled from _FormRobj's dictionary, so the control values are
                // written into robj and not into _FormRobj.
                robj.ConvertFormDict(_FormRobj.ConvertToDict());

                retinfo = myFormGetRobj(ref robj);
                if (!retinfo.IsRight)
                {
                    return retinfo;
                }

                WebAppUserAndAdmin.AppUserAndAdmin appUserAndAdmin = new WebAppUserAndAdmin.AppUserAndAdmin();
                appUserAndAdmin.Url = ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
                appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
                try
                {
                    WebAppUserAndAdmin.Retinfo retinfoWeb = appUserAndAdmin.CorpBranchStoreRowIns(RobjConverter<AppCorpBranchStoreRobj>.ToXmlstream(robj, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic)));
                    if (!retinfoWeb.IsRight)
                    {
                        retinfo.Message = retinfoWeb.Message == "" ? "未知错误！" : retinfoWeb.Message;
                    }
                    else
                    {
                        // After the insert, the record is fetched again by _FormRobj.ZGuid and
                        // replaces _FormRobj, so the caller sees the server's version.
                        _FormRobj = RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(appUserAndAdmin.CorpBranchStoreGetRobj(_FormRobj.ZGuid), SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions become an ordinary failure message, with "未知错误！" ("unknown
                    // error") used when the exception text is empty.
                    retinfo.Message = exception.Message == "" ? "未知错误！" : exception.Message;
                }
            }
            else if (_ExecuteType == ExecuteType.Update)
            {
                AppCorpBranchStoreRobj robj = new AppCorpBranchStoreRobj();
                robj.ConvertFormDict(_FormRobj.ConvertToDict());

                retinfo = myFormGetRobj(ref robj);
                if (!retinfo.IsRight)
                {
                    return retinfo;
                }

                WebAppUserAndAdmin.AppUserAndAdmin appUserAndAdmin = new WebAppUserAndAdmin.AppUserAndAdmin();
                appUserAndAdmin.Url = ModuleLaunch.WebServiceURL(appUserAndAdmin.GetType());
                appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(ModuleLaunch.AppMain.UserCredentials);
                try
                {
                    // An update sends the record's ZGuid together with the serialized record.
                    WebAppUserAndAdmin.Retinfo retinfoWeb = appUserAndAdmin.CorpBranchStoreRowOvr(robj.ZGuid, RobjConverter<AppCorpBranchStoreRobj>.ToXmlstream(robj, SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic)));
                    if (!retinfoWeb.IsRight)
                    {
                        retinfo.Message = retinfoWeb.Message == "" ? "未知错误！" : retinfoWeb.Message;
                    }
                    else
                    {
                        _FormRobj = RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(appUserAndAdmin.CorpBranchStoreGetRobj(_FormRobj.ZGuid), SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic));
                    }
                }
                catch (Exception exception)
                {
                    retinfo.Message = exception.Message == "" ? "未知错误！" : exception.Message;
                }
            }
            else
            {
                // Only Insert and Update can be saved; any other type throws instead of returning
                // a failed Retinfo.
                throw new Exception("未知的操作！");
            }
            // Success is decided at the end from Message alone, which stays empty only when the
            // web call reported IsRight and threw nothing.
            retinfo.IsRight = retinfo.Message == "" ? true : false;
            return retinfo;
        }
    }
}
