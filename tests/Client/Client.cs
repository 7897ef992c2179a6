using System;
using System.Reflection;
using System.Windows.Forms;
using GarleRo.LIB.DNF.Fenlenix;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using System.Linq;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using Xunit;
using Web = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;

namespace GarleRo.Tests.Client
{
    /// <summary>Starts the program's main window against the running stand-in server, as a user logs in.</summary>
    public static class Client
    {
        public static string ServerUri
        {
            get { return Environment.GetEnvironmentVariable("SYBEDOR_TEST_SERVER") ?? "http://127.0.0.1:7790/"; }
        }

        /// <summary>Types into the login form and clicks its login button.</summary>
        public static void Login(Form login, string server, string user, string password)
        {
            UiDriver.Field<TextBox>(login, "zmServerURI").Text = server;
            UiDriver.Field<TextBox>(login, "zmUserName").Text = user;
            UiDriver.Field<TextBox>(login, "zmPassword").Text = password;
            Click(UiDriver.Field<Picbutton>(login, "zmButOK"));
        }

        public static void Click(Control control)
        {
            // Control.OnClick is protected, so it is invoked by reflection; this raises the Click
            // event without a real mouse click.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Creates AppMain, which shows AppLogin first, and logs in; other forms go to onForm.</summary>
        public static AppMain Start(string user = "admin", string password = "admin")
        {
            // The callback sees each form that opens, but only an AppLogin is filled in. The
            // driver lives only while the AppMain constructor runs, which is when the login form
            // is shown.
            using (UiDriver login = new UiDriver(form => { if (form is AppLogin) Login(form, ServerUri, user, password); }))
            {
                return new AppMain();
            }
        }

        /// <summary>The server proxy as the logged-in program builds it.</summary>
        public static Web.AppUserAndAdmin Server(AppMain main)
        {
            Web.AppUserAndAdmin server = new Web.AppUserAndAdmin();
            // The URL comes from the last module for this proxy type, which gives the logged-in
            // server followed by "WebService/" and the service's .asmx name.
            server.Url = main.ModuleList.Last().WebServiceURL(server.GetType());
            // Members with the same names are copied into the proxy's own credentials type, so
            // calls carry the session from the login.
            server.UserCredentialsValue = new CredentialsCopy<Web.UserCredentials>().UserCredentialsCopy(main.UserCredentials);
            return server;
        }

        public static AppCorpBranchStoreRobj InsertBranch(Web.AppUserAndAdmin server)
        {
            // A random four-character suffix keeps branch names apart across runs against the same
            // server.
            AppCorpBranchStoreRobj robj = new AppCorpBranchStoreRobj { ZGuid = ZGuidManage.GetNewZGuid(), ShowText = "分部" + Guid.NewGuid().ToString("N").Substring(0, 4), RecClass = 110402002, RecState = 110401001 };
            Assert.True(server.CorpBranchStoreRowIns(RobjConverter<AppCorpBranchStoreRobj>.ToXmlstream(robj, SerializerWise.GetWise("NET20"))).IsRight);
            return robj;
        }
    

        /// <summary>Writes one setting row straight through the server.</summary>
        public static void WriteSetting(Web.AppUserAndAdmin server, string zguid, string value)
        {
            // The current row is fetched first so its other columns go back unchanged. Only ZValue
            // is replaced, and the key and row arrays are parallel, one entry each.
            AppGlbSettingDataRobj row = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(server.GlbSettingDataGetRobj(zguid), SerializerWise.GetWise("NET20"));
            row.ZValue = value;
            Assert.True(server.GlbSettingDataRowListOvr(new[] { zguid }, new[] { RobjConverter<AppGlbSettingDataRobj>.ToXmlstream(row, SerializerWise.GetWise("NET20")) }).IsRight);
        }
    

        /// <summary>Adds a staff member whose password is "pw", straight through the server.</summary>
        public static AppCorpStaffManageRobj InsertStaff(Web.AppUserAndAdmin server, string name, int recState = 110203001, string branch = "2DC1713DEB324245A5C2FAFAC6EF4F7D", string popedom = "")
        {
            // The stored password is the upper-cased MD5 text of a fixed prefix, the lower-cased
            // name and "pw"; Start(name, "pw") then logs in with it.
            AppCorpStaffManageRobj robj = new AppCorpStaffManageRobj { ZGuid = ZGuidManage.GetNewZGuid(), UserName = name, BranchStore = branch, RecState = recState, UPopedom = popedom,
                UPassword = new EncryptDecrypt().MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + name.ToLower() + "pw").ToUpper() };
            Assert.True(server.CorpStaffManageRowIns(RobjConverter<AppCorpStaffManageRobj>.ToXmlstream(robj, SerializerWise.GetWise("NET20"))).IsRight);
            return robj;
        }
    

        /// <summary>Runs the test on the UI thread with the program started and logged in as the administrator.</summary>
        public static void AsAdministrator(Action<AppMain, ModuleLaunchAPP> test)
        {
            UiDriver.Run(() =>
            {
                AppMain main = Client.Start();
                try
                {
                    // The last module is cast to ModuleLaunchAPP. The finally block closes the
                    // window even when the test throws, so the next test starts with no window
                    // left open.
                    test(main, (ModuleLaunchAPP)main.ModuleList.Last());
                }
                finally
                {
                    main.Close();
                    main.Dispose();
                }
            });
        }

        public static ModuleLaunchAPP.AdminEntry Entry(string showText)
        {
            // Single throws if no admin entry has this text or if more than one has it.
            return ModuleLaunchAPP.AdminEntries.Single(e => e.ShowText == showText);
        }
    }
}
