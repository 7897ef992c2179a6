/*
 * Writes, queries and shows work-log rows kept on the server, going through the SOAP client that
 * ModuleLaunch hands out for the current user's credentials. InsLog copies the caller's log object
 * into a storage object and stamps it with a new id, the calling module, the user name, the branch
 * text and the local time. It then serializes the object and sends it either at once or from a
 * thread-pool work item. SearchLog and ShowLog both go through mySearch, which adds optional
 * module and user filters, sends the conditions and decodes the returned rows.
 */
using System;
using System.Collections.Generic;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using Retinfo = GarleRo.SYBEDOR.ALL.ABase.Retinfo;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    /// <summary>
    /// 工作日志管理：写入、查询与显示服务器上的工作日志
    /// </summary>
    public class GlbLogManage : IGlbLogManage
    {
        /// <summary>
        /// Supplies the credentials and the SOAP client and is read on every call, so credentials
        /// changed there apply to the next log call.
        /// </summary>
        private ModuleLaunchAPP ModuleLaunch;

        public GlbLogManage(ModuleLaunchAPP moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
        }

        /// <summary>
        /// Copies a storage row into the shared log type through the dictionary form that both
        /// types expose; SearchLog applies it to each returned row.
        /// </summary>
        public static AllGlbLogRobj ConvertTo(AppGlbLogStorageRobj robj)
        {
            AllGlbLogRobj allRobj = new AllGlbLogRobj();
            allRobj.ConvertFormDict(robj.ConvertToDict());
            return allRobj;
        }

        private AppUserAndAdmin myWebService()
        {
            // A client bound to the current credentials is requested on each use, not kept in a
            // field.
            return ModuleLaunch.myWebService(ModuleLaunch.AppMain.UserCredentials);
        }

        private SerializerWise myWise
        {
            // Looked up on every access from the credentials' ClientTechnic, so writing and
            // reading use the same settings as long as that value does not change between calls.
            get { return SerializerWise.GetWise(ModuleLaunch.AppMain.UserCredentials.ClientTechnic); }
        }

        /// <summary>
        /// 写入一条日志：模块、职员、分部与时间由本机填写；不要求实时执行时在后台写入
        /// </summary>
        public Retinfo InsLog(IModuleLaunch moduleLaunch, bool isRealtimeExe, AllGlbLogRobj robj)
        {
            AppGlbLogStorageRobj appRobj = new AppGlbLogStorageRobj();
            // The caller's fields are copied first, and the lines that follow overwrite id,
            // module, user, branch and time, so caller values for those are discarded.
            appRobj.ConvertFormDict(robj.ConvertToDict());
            appRobj.ZGuid = ZGuidManage.GetNewZGuid();
            appRobj.ModuleZGuid = moduleLaunch.ZGuid;
            appRobj.ModuleName = moduleLaunch.ShowText;
            appRobj.UserName = ModuleLaunch.AppMain.UserCredentials.UserName;
            appRobj.BranchStoreText = ModuleLaunch.AppMain.UserCredentials.BranchText;
            appRobj.IssueDateTime = DateTime.Now;
            // Serialization runs before the try block, so an exception here reaches the caller
            // instead of coming back as a failed result.
            byte[] data = RobjConverter<AppGlbLogStorageRobj>.ToXmlstream(appRobj, myWise);

            Retinfo ret = new Retinfo();
            try
            {
                if (isRealtimeExe)
                {
                    // The service returns its own Retinfo type, and only IsRight and Message are
                    // carried over into the returned one.
                    WebAppUserAndAdmin.Retinfo webRet = myWebService().GlbLogStorageRowIns(data);
                    ret.IsRight = webRet.IsRight;
                    ret.Message = webRet.Message;
                }
                else
                {
                    // The client is fetched on the calling thread, so the queued write uses the
                    // credentials current at call time.
                    AppUserAndAdmin appUserAndAdmin = myWebService();
                    // Any exception in the background write is swallowed, and its Retinfo is
                    // discarded.
                    System.Threading.ThreadPool.QueueUserWorkItem(state => { try { appUserAndAdmin.GlbLogStorageRowIns(data); } catch { } });
                    // In this branch success means only that the write was queued.
                    ret.IsRight = true;
                }
                // The new row id is returned in both branches so the caller can refer to the
                // entry.
                ret.PlusStr = appRobj.ZGuid;
            }
            catch (Exception exp)
            {
                ret.IsRight = false;
                ret.Message = exp.Message;
            }
            return ret;
        }

        private List<AppGlbLogStorageRobj> mySearch(IModuleLaunch moduleLaunch, List<CommonFilterCondition> conditionList, bool isOnlyCurrentModule, bool isOnlyCurrentUser)
        {
            // A copy keeps the added filters out of the caller's list, and null counts as empty.
            // Example: a null list with both flags true sends two conditions, module first, then
            // user.
            List<CommonFilterCondition> conditions = new List<CommonFilterCondition>(conditionList ?? new List<CommonFilterCondition>());
            if (isOnlyCurrentModule)
            {
                conditions.Add(new CommonFilterCondition { Column = "ModuleZGuid", Logical = 1, Compare = 3, ValueArr = moduleLaunch.ZGuid });
            }
            if (isOnlyCurrentUser)
            {
                conditions.Add(new CommonFilterCondition { Column = "UserName", Logical = 1, Compare = 3, ValueArr = ModuleLaunch.AppMain.UserCredentials.UserName });
            }
            // Turns the conditions into the byte-array form GlbLogStorageGetListCopy takes, using
            // the same serializer settings as the decoding below.
            byte[][] data = RobjConverter<CommonFilterCondition>.ToXmlstream(RobjConverter<CommonFilterCondition>.ToXmlstream(conditions, myWise), myWise);
            return RobjConverter<AppGlbLogStorageRobj>.FormXmlstream(myWebService().GlbLogStorageGetListCopy(data), myWise);
        }

        public List<AllGlbLogRobj> SearchLog(IModuleLaunch moduleLaunch, List<CommonFilterCondition> conditionList, bool isOnlyCurrentModule, bool isOnlyCurrentUser)
        {
            return mySearch(moduleLaunch, conditionList, isOnlyCurrentModule, isOnlyCurrentUser).ConvertAll(ConvertTo);
        }

        public IGlbLogShow ShowLog(IModuleLaunch moduleLaunch, List<CommonFilterCondition> conditionList, bool isOnlyCurrentModule, bool isOnlyCurrentUser, bool isShowFilter)
        {
            GlbLogShowList glbLogShowList = new GlbLogShowList();
            // ShowLog hands over the raw storage rows unconverted and passes isShowFilter through.
            glbLogShowList.RenewalDataAndUI(isShowFilter, mySearch(moduleLaunch, conditionList, isOnlyCurrentModule, isOnlyCurrentUser));
            return glbLogShowList;
        }
    }
}
