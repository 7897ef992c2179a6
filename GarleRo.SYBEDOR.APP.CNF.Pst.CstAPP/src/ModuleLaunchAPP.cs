/*
 * Provides the system administration module: its permission keys, menus, shortcuts and the opening
 * of each administration form, plus shared services other modules call for enums, branches and
 * staff dialogs. Every administration function is one entry in AdminEntries. PopedomKeys,
 * MenusList, ShortcutDescribeList and Open all read that list, so adding an entry makes it appear
 * in each of those places. Menus and shortcuts appear only under the administration navigate and
 * only for entries the user may use. Web service clients are built per call from credentials,
 * which lets the contrast methods read servers other than the one the user is logged in to.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminGlbSetting;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther;
using UserCredentials = GarleRo.SYBEDOR.ALL.ABase.UserCredentials;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP
{
    /// <summary>
    /// 本软件自身的模块：系统管理导航的菜单与快捷方式，以及提供给各模块的应用程序服务
    /// </summary>
    public class ModuleLaunchAPP : IModuleLaunch, IAppServiceModule
    {
        /// <summary>
        /// 系统管理导航
        /// </summary>
        public const string AdminNavigateZGuid = "256B235C475BF5A830EC3619C7B3834D";
        /// <summary>
        /// 管理员的职员类别
        /// </summary>
        public const int AdministratorRecClass = 110202001;

        /// <summary>
        /// 一个管理功能：权限键（窗体ZGuid）、显示文本、菜单组、打开方式
        /// </summary>
        public class AdminEntry
        {
            public string ZGuid { get; set; }
            public string ShowText { get; set; }
            public string MenuGroup { get; set; }
            /// <summary>
            /// Builds a new form for this entry each time it is opened. For non-dialog entries the
            /// form must also implement IChildForm, because Open casts it to that type.
            /// </summary>
            public Func<ModuleLaunchAPP, Form> CreateForm { get; set; }
            /// <summary>
            /// When true, the form opens modally and skips the single-instance lookup.
            /// </summary>
            public bool IsDialog { get; set; }
        }

        /// <summary>
        /// The order here sets the order of menu groups, menu items and shortcuts. Each ZGuid
        /// becomes a dictionary key in PopedomKeys, so a repeated ZGuid, or one equal to
        /// AdminNavigateZGuid, makes that method throw.
        /// </summary>
        public static readonly ReadOnlyCollection<AdminEntry> AdminEntries = new List<AdminEntry>
        {
            new AdminEntry { ZGuid = "E25A0A18339D4ce8A6C2677EB3B07CC1", ShowText = "公司职员及权限", MenuGroup = "职员管理", CreateForm = m => new CorpStaffManageMain(m) },
            new AdminEntry { ZGuid = "A1A6AD48FB2D4b0dA835F72EE7BE7188", ShowText = "日志搜索", MenuGroup = "职员管理", CreateForm = m => new GlbLogStorageSearchMain(m) },
            new AdminEntry { ZGuid = "68C68E755D9A40F5869A72F6AEB25C03", ShowText = "数据库设置", MenuGroup = "数据库服务器", CreateForm = m => new DbServerParameters(m) },
            new AdminEntry { ZGuid = "AEB2F76E13514033A530CD11D8E5914D", ShowText = "服务器设置状况", MenuGroup = "数据库服务器", CreateForm = m => new DbServerSettingState(m) },
            new AdminEntry { ZGuid = "47C3BA612FE24CDC90EFC63D813BE8F7", ShowText = "服务器设置整理", MenuGroup = "数据库服务器", CreateForm = m => new DbServerSettingClearUp(m) },
            new AdminEntry { ZGuid = "18253EF8FA414440B6E89250869C7104", ShowText = "服务器数据整理", MenuGroup = "数据库服务器", CreateForm = m => new DbServerDataClearUp(m) },
            new AdminEntry { ZGuid = "C01ED2D3DA724CDB8D5DA2772A23AC01", ShowText = "服务器数据导出", MenuGroup = "数据库服务器", CreateForm = m => new DbServerDataExport(m) },
            new AdminEntry { ZGuid = "ED9587A7698841F6992761CCE13289B7", ShowText = "服务器数据导入", MenuGroup = "数据库服务器", CreateForm = m => new DbServerDataImport(m) },
            new AdminEntry { ZGuid = "5D1F0C3B8A2E4F6D9B7C1A3E5F7D9B2C", ShowText = "服务器数据对比", MenuGroup = "数据库服务器", CreateForm = m => new DbServerContrastEntityInput(m), IsDialog = true },
            new AdminEntry { ZGuid = "213EB9F6CF5D4F1197AA6BEA50AF762E", ShowText = "软件标题选择", MenuGroup = "系统设置", CreateForm = m => new SoftwareProductTitleSet(m) },
            new AdminEntry { ZGuid = "9E4C2A7B5D3F4B1E8C6A0D2F4B6E8A1C", ShowText = "清除服务器数据镜像", MenuGroup = "系统设置", CreateForm = m => new AppdbMirroredClear(m), IsDialog = true },
        }.AsReadOnly();

        private readonly AppMain _AppMain;

        public ModuleLaunchAPP(AppMain appMain)
        {
            _AppMain = appMain;
        }

        #region IModuleLaunch

        /// <summary>
        /// Fixed identifier of this module, separate from the navigate key and the entry keys.
        /// </summary>
        public string ZGuid { get { return "7B3E9D1A5C2F4E8B9A0D6C4F2E1B3A57"; } }
        public IAppMain AppMain { get { return _AppMain; } }
        public string ShowText { get { return "系统管理"; } }
        public string ShortName { get { return "APP"; } }
        public object PlusData { get { return null; } }

        /// <summary>
        /// 本模块的权限键与显示文本：系统管理导航及每个管理功能
        /// </summary>
        public static Dictionary<string, string> PopedomKeys()
        {
            // The dictionary is rebuilt on every call: the navigate key comes first, then each
            // entry in list order.
            Dictionary<string, string> keys = new Dictionary<string, string>();
            keys.Add(AdminNavigateZGuid, "系统管理（导航）");
            foreach (AdminEntry entry in AdminEntries)
            {
                keys.Add(entry.ZGuid, entry.ShowText);
            }
            return keys;
        }

        public IPopedomOpUI PopedomOpUI(ReadOnlyCollection<string> originalPopedomKey)
        {
            return new AppPopedomOpUI(this, originalPopedomKey);
        }

        public ReadOnlyCollection<string> PopedomKeyToShowText(ReadOnlyCollection<string> keyList)
        {
            // Keys that do not belong to this module are skipped, so the result can be shorter
            // than keyList. The remaining texts keep the input order.
            Dictionary<string, string> keys = PopedomKeys();
            List<string> texts = new List<string>();
            foreach (string key in keyList)
            {
                if (keys.ContainsKey(key))
                {
                    texts.Add(keys[key]);
                }
            }
            return texts.AsReadOnly();
        }

        public string WebServiceURL(Type classType)
        {
            // Uses the server of the current login. The two-argument overload lets callers target
            // another server.
            return WebServiceURL(classType, _AppMain.UserCredentials.ServerURI);
        }

        public string WebServiceURL(Type classType, string serverURI)
        {
            return serverURI + "WebService/" + classType.Name + ".asmx";
        }

        public bool IscanCloseNavigate(NavigateInfo navigateInfo)
        {
            // This module never blocks a navigate from closing.
            return true;
        }

        /// <summary>
        /// 是否可以使用这个管理功能：管理员，或拥有它的权限键
        /// </summary>
        public bool IsCanUse(AdminEntry entry)
        {
            // The administrator staff class passes regardless of permission keys.
            return _AppMain.UserCredentials.RecClass == AdministratorRecClass || _AppMain.IsHasPopedom(entry.ZGuid);
        }

        public ToolStripItem[] MenusList(NavigateInfo selectedNavigate)
        {
            List<ToolStripItem> menus = new List<ToolStripItem>();
            // Any other navigate gets no menus from this module.
            if (selectedNavigate.ZGuid != AdminNavigateZGuid)
            {
                return menus.ToArray();
            }
            Dictionary<string, ToolStripMenuItem> groups = new Dictionary<string, ToolStripMenuItem>();
            foreach (AdminEntry entry in AdminEntries)
            {
                if (!IsCanUse(entry))
                {
                    continue;
                }
                // A group menu is created at the first usable entry of that group, so a group with
                // no usable entries never appears.
                if (!groups.ContainsKey(entry.MenuGroup))
                {
                    groups.Add(entry.MenuGroup, new ToolStripMenuItem(entry.MenuGroup));
                    menus.Add(groups[entry.MenuGroup]);
                }
                // Each handler captures its own copy of the entry, so every menu item opens the
                // entry it was built for.
                AdminEntry thisEntry = entry;
                groups[entry.MenuGroup].DropDownItems.Add(entry.ShowText, null, (sender, e) => Open(thisEntry));
            }
            return menus.ToArray();
        }

        public List<ShortcutDescribe> ShortcutDescribeList(NavigateInfo selectedNavigate)
        {
            List<ShortcutDescribe> list = new List<ShortcutDescribe>();
            if (selectedNavigate.ZGuid != AdminNavigateZGuid)
            {
                return list;
            }
            foreach (AdminEntry entry in AdminEntries)
            {
                if (!IsCanUse(entry))
                {
                    continue;
                }
                ShortcutDescribe shortcut = new ShortcutDescribe();
                shortcut.ZGuid = entry.ZGuid;
                shortcut.ShowText = entry.ShowText;
                shortcut.ToolTipText = entry.MenuGroup + " - " + entry.ShowText;
                // Entries in the database-server group go to the bottom area, and all others go to
                // the top.
                shortcut.FlowLoca = entry.MenuGroup == "数据库服务器" ? ShortcutDescribe.FlowLocation.Bottom : ShortcutDescribe.FlowLocation.Top;
                // Each shortcut gets its own bitmap made from the product icon.
                shortcut.ShowImage = _AppMain.ProductICO.ToBitmap();
                AdminEntry thisEntry = entry;
                shortcut.Click += (sender, e) => Open(thisEntry);
                list.Add(shortcut);
            }
            return list;
        }

        /// <summary>
        /// 打开一个管理功能：对话框以模式显示；子窗体只打开一次（已打开的激活）
        /// </summary>
        public Form Open(AdminEntry entry)
        {
            if (entry.IsDialog)
            {
                // A dialog entry gets a new form on each open, owned by AppMain, and the call
                // returns only after that form closes.
                Form dialog = entry.CreateForm(this);
                dialog.ShowDialog(_AppMain);
                return dialog;
            }
            // Non-dialog entries are looked up by ZGuid, so a second open reuses the existing
            // window instead of creating another.
            IChildForm childForm = _AppMain.GetValidMdiChildForm(entry.ZGuid);
            if (childForm == null)
            {
                Form form = entry.CreateForm(this);
                form.MdiParent = _AppMain;
                ((IChildForm)form).ShowSign = entry.ZGuid;
                form.Show();
                return form;
            }
            // Restores a minimized or maximized window before bringing it forward.
            childForm.AsShowUI.WindowState = FormWindowState.Normal;
            childForm.AsShowUI.Activate();
            return childForm.AsShowUI;
        }

        public bool IsLoad() { return true; }
        public bool IsUnload() { return true; }

        public void DefaultMenuClick()
        {
        }

        public void ChildrenClose()
        {
            // Only children whose ModuleLaunch is this instance are closed; other modules' windows
            // stay open.
            foreach (Form form in _AppMain.MdiChildren)
            {
                if (form is IChildForm && ((IChildForm)form).ModuleLaunch == this)
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// 服务器的版权提示（未注册时）作为公告，点击打开注册激活向导
        /// </summary>
        public ReadOnlyCollection<LinkLabel> ShowToAppNotice()
        {
            List<LinkLabel> notices = new List<LinkLabel>();
            // The web call is not guarded here, so a service error propagates to the caller. A
            // null or empty notice gives an empty collection.
            string warning = myWebService(_AppMain.UserCredentials).CopyrightWarning();
            if (!string.IsNullOrEmpty(warning))
            {
                LinkLabel notice = new LinkLabel();
                notice.Text = warning;
                // Clicking the notice asks AppMain to show the activation guide.
                notice.LinkClicked += (sender, e) => _AppMain.LicActivationGuideShow();
                notices.Add(notice);
            }
            return notices.AsReadOnly();
        }

        public bool ModuleInit() { return true; }

        public string ModuleExecutingPath() { return Application.StartupPath; }

        /// <summary>
        /// 凭据所指服务器的 AppUserAndAdmin 服务（带凭据）
        /// </summary>
        internal AppUserAndAdmin myWebService(UserCredentials credentials)
        {
            AppUserAndAdmin appUserAndAdmin = new AppUserAndAdmin();
            // Uses the server named in the given credentials rather than the current login, so a
            // contrast can read either server.
            appUserAndAdmin.Url = WebServiceURL(appUserAndAdmin.GetType(), credentials.ServerURI);
            // Copies the shared credentials into the web proxy's own credentials type.
            appUserAndAdmin.UserCredentialsValue = new CredentialsCopy<WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(credentials);
            return appUserAndAdmin;
        }

        public List<AllEntitySignRobj> ContrastEntitySignList(UserCredentials credentials)
        {
            // The same four entities are returned regardless of the credentials. PrimaryColumnName
            // names each entity's key column.
            return new List<AllEntitySignRobj>
            {
                new AllEntitySignRobj { EntityName = "CorpStaffManage", EntityShowText = "公司职员", PrimaryColumnName = "ZGuid" },
                new AllEntitySignRobj { EntityName = "CorpBranchStore", EntityShowText = "公司分部", PrimaryColumnName = "ZGuid" },
                new AllEntitySignRobj { EntityName = "GlbEnum", EntityShowText = "全局枚举", PrimaryColumnName = "ID" },
                new AllEntitySignRobj { EntityName = "GlbSettingData", EntityShowText = "全局设置", PrimaryColumnName = "ZGuid" },
            };
        }

        /// <summary>
        /// 从凭据所指的服务器读取一个实体的全部记录
        /// </summary>
        public List<RobjBase> ContrastEntityRobjList(UserCredentials credentials, AllEntitySignRobj signRobj, string filter, string sort)
        {
            AppUserAndAdmin appUserAndAdmin = myWebService(credentials);
            SerializerWise wise = SerializerWise.GetWise(credentials.ClientTechnic);
            // Each entity name selects its own list call and record type, and the results are
            // upcast to RobjBase. An unknown name returns an empty list.
            switch (signRobj.EntityName)
            {
                case "CorpStaffManage": return RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(appUserAndAdmin.CorpStaffManageGetListCopy(filter, sort), wise).ConvertAll(r => (RobjBase)r);
                case "CorpBranchStore": return RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(appUserAndAdmin.CorpBranchStoreGetListCopy(filter, sort), wise).ConvertAll(r => (RobjBase)r);
                case "GlbEnum": return RobjConverter<AppGlbEnumKeyValueRobj>.FormXmlstream(appUserAndAdmin.GlbEnumGetListCopy(filter, sort), wise).ConvertAll(r => (RobjBase)r);
                case "GlbSettingData": return RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(appUserAndAdmin.GlbSettingDataGetListCopy(filter, sort), wise).ConvertAll(r => (RobjBase)r);
                default: return new List<RobjBase>();
            }
        }

        #endregion

        #region IAppServiceModule

        /// <summary>
        /// Copies the fields into the shared record type through the record's dictionary form. A
        /// null record maps to null.
        /// </summary>
        private static AllGlbEnumKeyValueRobj myConvert(AppGlbEnumKeyValueRobj robj)
        {
            if (robj == null)
            {
                return null;
            }
            AllGlbEnumKeyValueRobj allRobj = new AllGlbEnumKeyValueRobj();
            allRobj.ConvertFormDict(robj.ConvertToDict());
            return allRobj;
        }

        /// <summary>
        /// Applies the same dictionary copy to branch records.
        /// </summary>
        private static AllCorpBranchStoreRobj myConvert(AppCorpBranchStoreRobj robj)
        {
            AllCorpBranchStoreRobj allRobj = new AllCorpBranchStoreRobj();
            allRobj.ConvertFormDict(robj.ConvertToDict());
            return allRobj;
        }

        public List<AllGlbEnumKeyValueRobj> AppGlbEnumGetListForClass(int enumClass)
        {
            // Reads the enums through the local operator class rather than the web service, then
            // converts each one.
            return new AppGlbEnumKeyValueOp().GetListForClass(enumClass).ConvertAll(myConvert);
        }

        public AllGlbEnumKeyValueRobj AppGlbEnumGetRobj(int id)
        {
            return myConvert(new AppGlbEnumKeyValueOp().GetRobj(id));
        }

        public string AppGlbEnumGetShowText(int id)
        {
            return new AppGlbEnumKeyValueOp().GetShowText(id);
        }

        /// <summary>
        /// 管理员可以维护任何分部，其他职员只能维护自己的分部
        /// </summary>
        public bool IsCanOpForBranchStore(string nowBranchStore)
        {
            // Staff who are not administrators pass only for the branch ZGuid in their own
            // credentials.
            return _AppMain.UserCredentials.RecClass == AdministratorRecClass || nowBranchStore == _AppMain.UserCredentials.BranchZGuid;
        }

        /// <summary>
        /// 正常状态的分部（可再加过滤条件）
        /// </summary>
        public List<AllCorpBranchStoreRobj> BranchStoreGetList(string filter, string sort)
        {
            // Example: the filter "A=1 OR B=2" becomes "RecState=110401001 AND (A=1 OR B=2)". The
            // parentheses keep an OR inside the filter from bypassing the state condition. An
            // empty sort falls back to "Taxis ASC".
            string where = "RecState=110401001" + (string.IsNullOrEmpty(filter) ? "" : " AND (" + filter + ")");
            return RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(myWebService(_AppMain.UserCredentials).CorpBranchStoreGetListCopy(where, string.IsNullOrEmpty(sort) ? "Taxis ASC" : sort),
                SerializerWise.GetWise(_AppMain.UserCredentials.ClientTechnic)).ConvertAll(myConvert);
        }

        public List<AllCorpBranchStoreRobj> BranchStoreGetList(AllCorpBranchForMotive listMotive)
        {
            AllCorpBranchStoreRobj defaultRobj;
            // The default branch is worked out by the overload but discarded here.
            return BranchStoreGetList(listMotive, "", out defaultRobj);
        }

        /// <summary>
        /// 可选的分部；缺省选中指定的分部，没有指定时选中当前职员的分部
        /// </summary>
        public List<AllCorpBranchStoreRobj> BranchStoreGetList(AllCorpBranchForMotive listMotive, string nowBranchStore, out AllCorpBranchStoreRobj defaultRobj)
        {
            // The list is limited by BranchStoreZGuidForSelectFilter, so staff who are not
            // administrators get at most their own branch.
            List<AllCorpBranchStoreRobj> list = BranchStoreGetList(BranchStoreZGuidForSelectFilter(), "Taxis ASC");
            // An empty nowBranchStore means the current user's branch is wanted as the default.
            string defaultZGuid = string.IsNullOrEmpty(nowBranchStore) ? _AppMain.UserCredentials.BranchZGuid : nowBranchStore;
            defaultRobj = list.Find(robj => robj.ZGuid == defaultZGuid);
            // When the wanted branch is not in the list, the first branch becomes the default. An
            // empty list leaves defaultRobj null.
            if (defaultRobj == null && list.Count > 0)
            {
                defaultRobj = list[0];
            }
            return list;
        }

        /// <summary>
        /// 管理员可选全部分部，其他职员只能选自己的分部
        /// </summary>
        public string BranchStoreZGuidForSelectFilter()
        {
            // Administrators get an empty filter, which BranchStoreGetList treats as no extra
            // condition.
            if (_AppMain.UserCredentials.RecClass == AdministratorRecClass)
            {
                return "";
            }
            // Single quotes are doubled so the branch value stays one string literal in the
            // filter. Example: O'K becomes 'O''K'.
            return "ZGuid='" + (_AppMain.UserCredentials.BranchZGuid ?? "").Replace("'", "''") + "'";
        }

        public IAppCorpStaffSelectorDialog AppCorpStaffSelectorDialog(FormSelectorMode formSelectorMode, bool isOvrSelectorMode)
        {
            return new AppCorpStaffSelector(this, formSelectorMode, isOvrSelectorMode);
        }

        public IAppServiceStaffSeeDialog AppCorpStaffSeeDialog(string userName)
        {
            // Reads the staff record by user name from the current login's server.
            AppCorpStaffManageRobj robj = RobjConverter<AppCorpStaffManageRobj>.FormXmlstream(myWebService(_AppMain.UserCredentials).CorpStaffManageGetRobjForUserName(userName),
                SerializerWise.GetWise(_AppMain.UserCredentials.ClientTechnic));
            // When no record comes back, an empty record is shown instead of passing null.
            return new CorpStaffManageOp(this, ExecuteType.See, robj ?? new AppCorpStaffManageRobj());
        }

        #endregion
    }
}
