using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarleRo.LIB.DNF.Fenlenix;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleCommon;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain;
using Xunit;

namespace GarleRo.Tests.Client
{
    public class LoginTests
    {
        [Fact]
        public void EmptyServerAndWrongPasswordAreRefusedWithTheFormsMessages()
        {
            UiDriver.Run(() =>
            {
                // ui is declared and set to null first because the callback below reads
                // ui.Messages from within ui's own initializer.
                UiDriver ui = null;
                string https = Client.ServerUri.Replace("http://", "https://"), tried = null;
                using (AppLogin login = new AppLogin())
                using (ui = new UiDriver(form =>
                {
                    // The callback also sees other forms, such as message boxes; only this login
                    // form is driven.
                    if (form != login) return;
                    // An empty server address must give the first message, and a wrong password
                    // the second.
                    Client.Login(form, "", "admin", "admin");
                    Client.Login(form, Client.ServerUri, "admin", "wrong");
                    // Login results arrive later, so messages are pumped until both are in.
                    UiDriver.PumpUntil(() => ui.Messages.Count >= 2);
                    // A secure server keeps its scheme; a second login while one runs is ignored.
                    Client.Login(form, https.TrimEnd('/'), "admin", "admin");
                    Client.Login(form, https, "admin", "admin");
                    // Waits for the third message and for the server box to become editable again,
                    // taken as the sign that the attempt has ended.
                    UiDriver.PumpUntil(() => ui.Messages.Count >= 3 && !UiDriver.Field<TextBox>(form, "zmServerURI").ReadOnly);
                    tried = UiDriver.Field<TextBox>(form, "zmServerURI").Text;
                    // This correct login closes the dialog with DialogResult.Yes.
                    Client.Login(form, Client.ServerUri, "admin", "admin");
                }))
                {
                    Assert.Equal(DialogResult.Yes, login.ShowDialog());
                    Assert.Equal("“服务器”不能为空！", ui.Messages[0]);
                    Assert.StartsWith("登陆信息错误：", ui.Messages[1]);
                    Assert.StartsWith("网络访问出错：", ui.Messages[2]);
                    Assert.Equal(3, ui.Messages.Count);
                    Assert.Equal(https, tried);
                    Assert.Equal("admin", login.UserCredentials.UserName);
                    // This RecClass is the value the permission test restores after playing a
                    // non-administrator.
                    Assert.Equal(110202001, login.UserCredentials.RecClass);
                    Assert.Equal(32, login.UserCredentials.SessionZGuid.Length);
                    // The address saved for the next start is the one that worked, not the https
                    // one tried earlier.
                    Assert.Equal(Client.ServerUri, new GarleRo.SYBEDOR.ALL.PST.ABase.GlbClientCfgManage().Read("AppLogin_ServerURI"));
                }
            });
        }

        [Fact]
        public void LeavingAtTheLoginEndsTheProgramWithNoMessage()
        {
            UiDriver.Run(() =>
            {
                // Clicking the close button is the only action on the login form.
                using (UiDriver ui = new UiDriver(form => { if (form is AppLogin) Client.Click(UiDriver.Field<Picbutton>(form, "zmButClose")); }))
                {
                    // Runs the program's entry point with no arguments; it returns once the
                    // program has ended.
                    typeof(AppMain).Assembly.EntryPoint.Invoke(null, null);
                    Assert.Empty(ui.Messages);
                    Assert.DoesNotContain(UiDriver.EachOpenForm(), form => form is AppMain);
                }
            });
        }
    }
}

namespace GarleRo.Tests.Client
{
    public class MainWindowTests
    {
        /// <summary>
        /// Shorthand for reading a private field of a form by name.
        /// </summary>
        static T Field<T>(object owner, string name) { return UiDriver.Field<T>(owner, name); }

        [Fact]
        public void StartupBuildsTheAdministrationNavigateAndItsServices()
        {
            UiDriver.Run(() =>
            {
                List<Form> opened = new List<Form>();
                // Every form that opens is recorded, so forms shown after startup can be checked.
                using (UiDriver ui = new UiDriver(form => opened.Add(form)))
                {
                    AppMain main = Client.Start();
                    try
                    {
                        // title from the server, AppZLib downloaded by MD5 and loaded, the licence guide shown.
                        Assert.Equal("业务管理分析系统 v5.5.6 - 星河软件", main.Text);
                        Assert.Equal("未注册", Field<Label>(main, "zmTitleCorp").Text);
                        Assert.Equal("SYBEDOR.APP.AppZLib", main.AppZLib.GetType().Assembly.GetName().Name);
                        string appZLib = Path.Combine(Application.StartupPath, "AppZLib", "SYBEDOR.APP.AppZLib.dll");
                        // The file on the server and the downloaded copy must have the same MD5.
                        // The path uses v5.5.6, the build in the title.
                        Assert.Equal(main.AppCSHdIoOperate.ServiceFileMD5(main.UserCredentials.ServerURI + "Client.CNF.CST.v5.5.6/AppZLib/SYBEDOR.APP.AppZLib.dll"), main.AppCSHdIoOperate.ClientFileMD5(appZLib));
                        // The licence guide may open after startup returns, so messages are pumped
                        // until it has appeared.
                        UiDriver.PumpUntil(() => opened.OfType<LicActivationGuide>().Any());
                        Assert.Contains(opened, f => f is LicActivationGuide);

                        // the administration navigate is selected, its menus and shortcut tiles are built.
                        Assert.Equal(ModuleLaunchAPP.AdminNavigateZGuid, main.SelectedNavigate.ZGuid);
                        MenuStrip menus = Field<MenuStrip>(main, "zmMainMenuStrip");
                        Assert.Equal(new[] { "职员管理", "数据库服务器", "系统设置" }, menus.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                        ShortcutListForm shortcuts = main.MdiChildren.OfType<ShortcutListForm>().Single();
                        // Each admin entry appears as one tile, in either the top or the bottom
                        // panel.
                        Assert.Equal(ModuleLaunchAPP.AdminEntries.Count, Field<FlowLayoutPanel>(shortcuts, "zmPanelTop").Controls.Count + Field<FlowLayoutPanel>(shortcuts, "zmPanelBottom").Controls.Count);

                        // a menu opens its MDI form once, with its button on the window bar.
                        ToolStripMenuItem logSearch = ((ToolStripMenuItem)menus.Items[0]).DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == "日志搜索");
                        logSearch.PerformClick();
                        // The second click must reuse the open form rather than create another.
                        logSearch.PerformClick();
                        Assert.Single(main.MdiChildren.OfType<GlbLogStorageSearchMain>());
                        // A private map from each MDI child to its button on the window bar.
                        Dictionary<Form, Button> bar = Field<Dictionary<Form, Button>>(main, "_MdiClientFormButton");
                        Assert.Equal("日志搜索", bar[main.MdiChildren.OfType<GlbLogStorageSearchMain>().Single()].Text);

                        // the notice bar carries the server's licence warning.
                        ReadOnlyCollection<LinkLabel> notices = main.ModuleList.Last().ShowToAppNotice();
                        // Single also asserts there is exactly one notice.
                        Assert.StartsWith("本软件尚未注册激活", notices.Single().Text);

                        // the guide comes back every 5 minutes.
                        Timer nag = Field<Timer>(main, "_LicActivationGuideTimer");
                        Assert.True(nag.Enabled);
                        Assert.Equal(5 * 60 * 1000, nag.Interval);

                        // clicking the user name opens one's own staff record for editing.
                        string ownTitle = null;
                        // The staff edit form's title is captured and the form is closed at once,
                        // so the test can go on.
                        using (UiDriver own = new UiDriver(form => { if (form is GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff.CorpStaffManageOp) { ownTitle = form.Text; form.Close(); } }))
                        {
                            // The private link handler is called with the user-name label as
                            // sender. The exit test calls the same handler with zmUserExit.
                            typeof(AppMain).GetMethod("UserOpButton_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(main, new object[] { Field<LinkLabel>(main, "zmUserName"), null });
                        }
                        Assert.Equal("职员信息及权限 - 修改 [admin]", ownTitle);

                        // the about box shows the server's texts.
                        using (AboutBox about = new AboutBox(main.ModuleList.Last()))
                        using (UiDriver aboutUi = new UiDriver(form => { if (form is AboutBox) form.Close(); }))
                        {
                            about.ShowDialog(main);
                            // The whole control tree is searched, because the text may sit in a
                            // nested control.
                            Assert.Contains(about.Controls.Cast<Control>().SelectMany(AllControls), c => c.Text.Contains("试用版"));
                        }
                    }
                    finally
                    {
                        main.Close();
                        main.Dispose();
                    }
                }
            });
        }

        /// <summary>
        /// Depth-first: each control is yielded before its children.
        /// </summary>
        static IEnumerable<Control> AllControls(Control control)
        {
            yield return control;
            foreach (Control child in control.Controls)
                foreach (Control item in AllControls(child)) yield return item;
        }
    }
}

namespace GarleRo.Tests.Client
{
    public class AppServiceRuleTests
    {
        [Fact]
        public void PermissionsFilterTheMenusAndSettingsSurviveANewRead()
        {
            UiDriver.Run(() =>
            {
                using (UiDriver ui = new UiDriver())
                {
                    AppMain main = Client.Start();
                    try
                    {
                        ModuleLaunchAPP app = (ModuleLaunchAPP)main.ModuleList.Last();
                        Assert.Equal("http://x:1/WebService/AppUserAndAdmin.asmx", app.WebServiceURL(typeof(GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin), "http://x:1/"));
                        Assert.Equal(Client.ServerUri + "WebService/UserLoginManage.asmx", app.WebServiceURL(typeof(GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebUserLoginManage.UserLoginManage)));

                        // A staff member who is not an administrator sees only what his permission keys allow.
                        NavigateInfo admin = main.SelectedNavigate;
                        // Switches to a non-administrator class and grants two '/'-separated
                        // permission keys.
                        main.UserCredentials.RecClass = 110202002;
                        main.UserCredentials.Popedom = "A1I4PI66TC3U0z6pO616Q49IM7QR5739/Q";
                        Assert.True(main.IsHasPopedom("X"));
                        // Only a whole key grants a permission: a prefix of a granted key does
                        // not.
                        Assert.False(main.IsHasPopedom("A1A6AD48"));
                        // Only the menus the keys allow remain: 职员管理, holding just 日志搜索.
                        ToolStripItem[] menus = app.MenusList(admin);
                        Assert.Equal("职员管理", menus.Single().Text);
                        Assert.Equal(new[] { "日志搜索" }, ((ToolStripMenuItem)menus[0]).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                        Assert.Single(app.ShortcutDescribeList(admin));
                        // An unknown navigate yields no menus at all.
                        Assert.Empty(app.MenusList(new NavigateInfo { ZGuid = "OTHER", ShowText = "其它" }));
                        // Only keys that have a display text map to one; "X" has none, so only one
                        // text is expected.
                        Assert.Equal(new[] { "日志搜索" }, app.PopedomKeyToShowText(new List<string> { "A1A6AD48FB2D4b0dA835F72EE7BE7188", "X" }.AsReadOnly()).ToArray());
                        main.UserCredentials.RecClass = 110202001;
                    }
                    finally
                    {
                        main.Close();
                        main.Dispose();
                    }
                }
            });
        }

        [Fact]
        public void ExitKeepsTheSelectedNavigateForTheNextLogin()
        {
            const string SelectedNavigateKey = "53655F3BB87C4758993BC05AF1A7D583";
            // A fresh name per run keeps the new staff member apart from earlier ones.
            string name = "n" + Guid.NewGuid().ToString("N").Substring(0, 6);
            UiDriver.Run(() =>
            {
                AppMain admin = Client.Start();
                // The new staff member is granted the administration navigate so they can open it,
                // and the admin window is closed before logging in as them.
                try { Client.InsertStaff(Client.Server(admin), name, popedom: ModuleLaunchAPP.AdminNavigateZGuid); }
                finally { admin.Close(); admin.Dispose(); }

                AppMain main = Client.Start(name, "pw");
                Assert.Equal(ModuleLaunchAPP.AdminNavigateZGuid, main.SelectedNavigate.ZGuid);
                // 【退出】 ends the program (Application.Exit); this window refuses, so the tests go on.
                using (Form keep = new Form())
                {
                    // Any other close reason still closes this form, so the using block can
                    // dispose it normally.
                    keep.FormClosing += (sender, e) => e.Cancel = e.CloseReason == CloseReason.ApplicationExitCall;
                    keep.Show();
                    typeof(AppMain).GetMethod("UserOpButton_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(main, new object[] { UiDriver.Field<LinkLabel>(main, "zmUserExit"), null });
                    // The exit path is expected to have disposed the main window.
                    Assert.True(main.IsDisposed);
                }
                AppMain again = Client.Start(name, "pw");
                try
                {
                    // A fresh login is expected to read the navigate saved under this client
                    // setting key at exit.
                    Assert.Equal(ModuleLaunchAPP.AdminNavigateZGuid, again.GlbClientCfgManage.Read(SelectedNavigateKey));
                }
                finally
                {
                    again.Close();
                    again.Dispose();
                }
            });
        }
    }
}
