/*
 * Tests the administration module's title, mirror and log forms, and the services AppMain offers
 * to modules: work logging, the province, city and bank pickers and their parsing of stored
 * settings, file transfer, and the input-method patch check. Each test logs in through
 * Client.AsAdministrator and drives forms by their controls, while UiDriver answers dialogs and
 * records message boxes in ui.Messages. InsertLog writes log rows straight to the server, and
 * Search reads them back through the search form. Tests that change stored settings or server
 * files restore or delete them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminOther;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleOpen;
using GarleRo.SYBEDOR.APP.Dal;
using Microsoft.Win32;
using Xunit;
using Web = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;

namespace GarleRo.Tests.Client
{
    /// <summary>The title, mirror and log forms of the administration module and the services AppMain offers to modules.</summary>
    public class ServiceTests
    {
        [Fact]
        public void AnotherTitleIsShownAfterTheNextLogin()
        {
            // The first session changes the product title. A second session, logged in afresh,
            // checks the new title in the main window and the about box.
            Client.AsAdministrator((main, app) =>
            {
                Form titles = app.Open(Client.Entry("软件标题选择"));
                ComboBox list = UiDriver.Field<ComboBox>(titles, "zmList");
                // The form must open with 110101001 selected.
                Assert.Equal(110101001, ((AppGlbEnumKeyValueRobj)list.SelectedItem).ID);
                // Single throws unless exactly one row of the DataSource has ID 110101002.
                list.SelectedItem = ((List<AppGlbEnumKeyValueRobj>)list.DataSource).Single(r => r.ID == 110101002);
                // A second client, used to watch it being put off line by the save.
                AppMain other = Client.Start();
                try
                {
                    UiDriver.Field<Button>(titles, "zmOk").PerformClick();
                    // Every other user is put off line; this client goes on and reads the new title.
                    Assert.ThrowsAny<Exception>(() => Client.Server(other).ProductTitle());
                    // When the form is reopened, it reads the stored choice back.
                    Form again = app.Open(Client.Entry("软件标题选择"));
                    Assert.Equal(110101002, ((AppGlbEnumKeyValueRobj)UiDriver.Field<ComboBox>(again, "zmList").SelectedItem).ID);
                    again.Close();
                }
                finally
                {
                    // The second client is closed in finally, so it is released even when an
                    // assert fails.
                    other.Close();
                    other.Dispose();
                }
            });
            Client.AsAdministrator((main, app) =>
            {
                try
                {
                    // The main window's text starts with the title this new session read.
                    Assert.StartsWith("星河业务管理系统", main.Text);
                    // The nested UiDriver closes the about box as soon as it is shown, so
                    // ShowDialog returns. The label can still be read because the box is disposed
                    // only at the end of the using block.
                    using (AboutBox about = new AboutBox(app))
                    using (new UiDriver(form => { if (form == about) form.Close(); }))
                    {
                        about.ShowDialog(main);
                        Assert.Equal("软件名称：星河业务管理系统", UiDriver.Field<Label>(about, "zmProductName").Text);
                    }
                }
                finally
                {
                    // Writes back the value the first session found selected, even if an assert
                    // above failed.
                    Client.WriteSetting(Client.Server(main), AppGlbSettingData_ZGuid.SoftwareProductTitleSet, "110101001");
                }
            });
        }

        [Fact]
        public void TheMirrorIsClearedOnlyAfterConfirmation()
        {
            Client.AsAdministrator((main, app) =>
            {
                // A log entry changed in the server's data file behind its in-memory mirror.
                string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
                // The row is inserted through the server, so the server's in-memory mirror holds
                // it with its original text.
                Assert.True(InsertLog(Client.Server(main), app, "admin", "镜像" + tag, DateTime.Now).IsRight);
                // The data file sits in the directory named by SYBEDOR_TEST_DATA. If no log has
                // this text, SelectSingleNode returns null and the assignment throws.
                string dataFile = Path.Combine(Environment.GetEnvironmentVariable("SYBEDOR_TEST_DATA"), "Data.xml");
                XmlDocument data = new XmlDocument();
                data.Load(dataFile);
                data.SelectSingleNode("//GlbLogStorage[LogExplain='镜像" + tag + "']/LogExplain").InnerText = "背后" + tag;
                data.Save(dataFile);
                // The search form is opened once and reused for both searches below.
                Form search = app.Open(Client.Entry("日志搜索"));

                // The confirmation dialog is answered with its cancel button.
                using (UiDriver ui = new UiDriver(form => { if (form is AppdbMirroredClear) UiDriver.Field<Button>(form, "zmEsc").PerformClick(); }))
                {
                    Assert.Equal(DialogResult.Cancel, app.Open(Client.Entry("清除服务器数据镜像")).DialogResult);
                }
                // The search is still served from the mirror, so the text edited in the file is
                // not found.
                Assert.Empty(Search(search, "", "背后" + tag));
                // The confirmation dialog is answered with its OK button this time.
                using (UiDriver ui = new UiDriver(form => { if (form is AppdbMirroredClear) UiDriver.Field<Button>(form, "zmOk").PerformClick(); }))
                {
                    Assert.Equal(DialogResult.OK, app.Open(Client.Entry("清除服务器数据镜像")).DialogResult);
                    // A successful clear shows no message box.
                    Assert.Empty(ui.Messages);
                }
                // After the clear, the search reaches the file's edited text.
                Assert.Single(Search(search, "", "背后" + tag));
            });
        }

        /// <summary>
        /// Builds a log row with a new ZGuid and the module's ZGuid and name, serializes it as
        /// NET20 XML and inserts it directly on the server.
        /// </summary>
        static Web.Retinfo InsertLog(Web.AppUserAndAdmin server, ModuleLaunchAPP app, string user, string explain, DateTime when)
        {
            AppGlbLogStorageRobj log = new AppGlbLogStorageRobj { ZGuid = ZGuidManage.GetNewZGuid(), ModuleZGuid = app.ZGuid, ModuleName = app.ShowText, UserName = user, LogExplain = explain, IssueDateTime = when };
            return server.GlbLogStorageRowIns(RobjConverter<AppGlbLogStorageRobj>.ToXmlstream(log, SerializerWise.GetWise("NET20")));
        }

        /// <summary>
        /// Fills the user and explain filters, runs the search and returns the rows bound to the
        /// grid. The date pickers keep whatever they were set to, so a change to zmDateA carries
        /// over into later calls.
        /// </summary>
        static List<AppGlbLogStorageRobj> Search(Form search, string users, string explain)
        {
            UiDriver.Field<TextBox>(search, "zmUserName").Text = users;
            UiDriver.Field<TextBox>(search, "zmExplain").Text = explain;
            UiDriver.Field<Button>(search, "zmSearch").PerformClick();
            return UiDriver.Field<DataGridView>(search, "zmDGV").Rows.Cast<DataGridViewRow>().Select(r => (AppGlbLogStorageRobj)r.DataBoundItem).ToList();
        }

        [Fact]
        public void TheLogIsSearchedViewedExportedAndDeleted()
        {
            Client.AsAdministrator((main, app) =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
                Web.AppUserAndAdmin server = Client.Server(main);
                Assert.True(InsertLog(server, app, "admin", "甲" + tag, DateTime.Now).IsRight);
                Assert.True(InsertLog(server, app, "other", "乙" + tag, DateTime.Now).IsRight);
                // This entry is a year old, so only a widened date range finds it.
                Assert.True(InsertLog(server, app, "admin", "丙" + tag, DateTime.Now.AddYears(-1)).IsRight);
                Form search = app.Open(Client.Entry("日志搜索"));

                // this month by default; a single name is "contains", a comma list is "one of".
                Assert.Equal(new[] { "乙" + tag, "甲" + tag }, Search(search, "", tag).Select(r => r.LogExplain).OrderBy(t => t).ToArray());
                // A single name matches by containment, so "adm" finds admin's entry.
                Assert.Equal(new[] { "甲" + tag }, Search(search, "adm", tag).Select(r => r.LogExplain).ToArray());
                // Both listed names match, so two entries are found.
                Assert.Equal(2, Search(search, "admin,other", tag).Count);
                // In a comma list, names must match whole, so "oth" does not find other's entry.
                Assert.Equal(new[] { "甲" + tag }, Search(search, "admin,oth", tag).Select(r => r.LogExplain).ToArray());
                // The start date is moved back one year and one day, so 丙 falls inside the range.
                UiDriver.Field<DateTimePicker>(search, "zmDateA").Value = DateTime.Now.AddYears(-1).AddDays(-1);
                Assert.Equal(3, Search(search, "", tag).Count);
                // Narrows the grid to the single 甲 row, which the view and delete buttons below
                // act on.
                List<AppGlbLogStorageRobj> found = Search(search, "admin", "甲" + tag);

                // one entry, read-only.
                UiDriver.Field<ToolStripButton>(search, "zmButGlbLogSee").PerformClick();
                // Single throws if no view form, or more than one, is open.
                GlbLogStorageSearchSee see = Application.OpenForms.OfType<GlbLogStorageSearchSee>().Single();
                Assert.Equal("甲" + tag, UiDriver.Field<TextBox>(see, "zmLogExplain").Text);
                see.Close();

                // the grid as an HTML document, saved to a file.
                string saved = Path.Combine(Path.GetTempPath(), tag + ".htm");
                // The split button is clicked first; the dropdown item tagged Html then picks the
                // format.
                ToolStripSplitButton generate = UiDriver.Field<ToolStripSplitButton>(search, "zmButGenerateFileList");
                generate.PerformClick();
                generate.DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == "Html").PerformClick();
                // AppZLib is loaded from the server by the program, as a plug-in.
                Form browser = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "AppZLibBrowser");
                // The document text shown in the browser form is kept to compare with the saved
                // file.
                string document = UiDriver.Field<TextBox>(browser, "zmDocument").Text;
                Assert.Contains(tag, document);
                // The save dialog is answered with the path saved.
                using (new UiDriver(form => UiDriver.ChooseFile(form, saved)))
                {
                    UiDriver.Field<Button>(browser, "zmSave").PerformClick();
                }
                // The saved file must hold exactly the text shown.
                Assert.Equal(document, File.ReadAllText(saved));
                browser.Close();
                File.Delete(saved);

                // the selected entry goes after confirmation.
                using (UiDriver ui = new UiDriver())
                {
                    // Deletes the single selected 甲 entry.
                    UiDriver.Field<ToolStripButton>(search, "zmButGlbLogDel").PerformClick();
                    // The prompt states that one entry is selected.
                    Assert.Equal(new[] { "确定要删除选中的 1 条日志？" }, ui.Messages.ToArray());
                }
                // With the widened date range still in force, 丙 and 乙 remain and 甲 is gone.
                Assert.Equal(new[] { "丙" + tag, "乙" + tag }, Search(search, "", tag).Select(r => r.LogExplain).OrderBy(t => t).ToArray());
            });
        }

        [Fact]
        public void AWorkLogWrittenByAModuleIsFoundAndShown()
        {
            Client.AsAdministrator((main, app) =>
            {
                string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
                // Written as another user, so searches limited to this user's entries leave it
                // out.
                Assert.True(InsertLog(Client.Server(main), app, "other", "他人" + tag, DateTime.Now).IsRight);
                // Two entries are logged through GlbLogManage, one with the second argument true
                // and one with it false.
                Assert.True(main.GlbLogManage.InsLog(app, true, new AllGlbLogRobj { LogExplain = "本人" + tag }).IsRight);
                Assert.True(main.GlbLogManage.InsLog(app, false, new AllGlbLogRobj { LogExplain = "后台" + tag }).IsRight);
                // A single filter on LogExplain against the tag, used for every search and show
                // below.
                List<CommonFilterCondition> byText = new List<CommonFilterCondition> { new CommonFilterCondition { Column = "LogExplain", Logical = 1, Compare = 6, ValueArr = tag } };
                // Pumps messages until all three entries are found, because a write may land later
                // than the call that made it.
                UiDriver.PumpUntil(() => main.GlbLogManage.SearchLog(app, byText, true, false).Count == 3);

                Assert.Equal(3, main.GlbLogManage.SearchLog(app, byText, true, false).Count);
                // With the last argument true, the search keeps only this user's two entries.
                List<AllGlbLogRobj> own = main.GlbLogManage.SearchLog(app, byText, true, true);
                Assert.Equal(new[] { "后台" + tag, "本人" + tag }, own.Select(r => r.LogExplain).OrderBy(t => t).ToArray());
                // Both entries carry 总部 as their branch text.
                Assert.All(own, r => Assert.Equal("总部", r.BranchStoreText));

                IGlbLogShow shown = main.GlbLogManage.ShowLog(app, byText, true, true, false);
                Assert.IsType<GlbLogShowList>(shown);
                // The list view that ShowLog returns holds the same two own entries.
                Assert.Equal(2, shown.GlbLogList.Count);
            });
        }

        /// <summary>
        /// Runs action once, about 300 ms later, from the message loop that is then running. The
        /// timer disposes itself on its first tick, so it cannot fire again.
        /// </summary>
        static void Later(Action action)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) => { timer.Dispose(); action(); };
            timer.Start();
        }

        [Fact]
        public void ThePickersListTheServersProvincesCitiesAndBanksAndReturnTheChoice()
        {
            Client.AsAdministrator((main, app) =>
            {
                // The place dialog is opened with 广东 and 深圳 preselected.
                IBankServiceProvincialMunicipalDialog place = main.BankServiceProvincialMunicipalDialog("广东", "深圳");
                List<string> cities = null;
                using (new UiDriver(form =>
                {
                    // Only the picker's own form is driven; other forms are ignored.
                    if (form != place.AsShowUI) return;
                    // The picker pumps messages inside its Load: act once the dialog's own loop runs.
                    Later(() =>
                    {
                        // The city list is read before the selection is changed, then checked
                        // after the dialog has closed.
                        ComboBox municipal = UiDriver.Field<ComboBox>(form, "zmMunicipalList");
                        cities = municipal.Items.Cast<string>().ToList();
                        municipal.SelectedItem = "珠海";
                        UiDriver.Field<Button>(form, "zmOk").PerformClick();
                    });
                }))
                {
                    // The dialog is shown modally; it returns OK once the deferred click runs.
                    Assert.Equal(DialogResult.OK, place.AsShowUI.ShowDialog(main));
                }
                // The cities listed for 广东, in the order the picker offers them.
                Assert.Equal(new[] { "广州", "深圳", "珠海" }, cities.ToArray());
                // The province stays as given, while the city follows the choice made in the
                // dialog.
                Assert.Equal("广东", place.SelectedProvincial);
                Assert.Equal("珠海", place.SelectedMunicipal);

                // The bank picker is driven the same way, but without a deferred action.
                IBankServiceBankCorpNameDialog bank = main.BankServiceBankCorpNameDialog();
                using (new UiDriver(form =>
                {
                    if (form != bank.AsShowUI) return;
                    UiDriver.Field<ListBox>(form, "zmBankCorpNameList").SelectedItem = "中国银行";
                    UiDriver.Field<Button>(form, "zmOk").PerformClick();
                }))
                {
                    Assert.Equal(DialogResult.OK, bank.AsShowUI.ShowDialog(main));
                }
                // The bank chosen in the list is returned by the dialog.
                Assert.Equal("中国银行", bank.SelectedBankCorpName);
            });
        }

        [Fact]
        public void BlankAndRepeatedProvincesCitiesAndBanksAreDropped()
        {
            Client.AsAdministrator((main, app) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                // The stored place and bank settings are read first, so the finally block can
                // write them back.
                string places = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(server.GlbSettingDataGetRobj("955EA57875D16B0A8D1B8FDCB3BBD24D"), SerializerWise.GetWise("NET20")).ZValue;
                string banks = RobjConverter<AppGlbSettingDataRobj>.FormXmlstream(server.GlbSettingDataGetRobj("402ABDC9E2264792948B5AB1B78E70A9"), SerializerWise.GetWise("NET20")).ZValue;
                try
                {
                    // Example input: blanks around names are trimmed, empty parts from "/ /" and
                    // "&&" are dropped, and the repeated 南京 is dropped. The second 江苏 entry, with
                    // 无锡, is dropped as a repeated province, as the asserts below show.
                    Client.WriteSetting(server, "955EA57875D16B0A8D1B8FDCB3BBD24D", " 江苏 : 南京 / /苏州/南京 && 江苏:无锡 & 浙江:杭州");
                    // Here the blank part, the repeated 甲银行 and the trailing empty part are all
                    // dropped.
                    Client.WriteSetting(server, "402ABDC9E2264792948B5AB1B78E70A9", "甲银行/ /乙银行/甲银行/");
                    Assert.Equal(new[] { "江苏", "浙江" }, main.BankServiceProvincialList().ToArray());
                    Assert.Equal(new[] { "南京", "苏州" }, main.BankServiceMunicipalList("江苏").ToArray());
                    // A province not in the list gives an empty list rather than an error.
                    Assert.Empty(main.BankServiceMunicipalList("北京"));
                    Assert.Equal(new[] { "甲银行", "乙银行" }, main.BankServiceBankCorpNameList().ToArray());
                }
                finally
                {
                    // The original values are written back even if an assert failed.
                    Client.WriteSetting(server, "955EA57875D16B0A8D1B8FDCB3BBD24D", places);
                    Client.WriteSetting(server, "402ABDC9E2264792948B5AB1B78E70A9", banks);
                }
            });
        }

        [Fact]
        public void AFileUploadedAndDownloadedKeepsItsBytes()
        {
            Client.AsAdministrator((main, app) =>
            {
                IAppCSHdIoOperate files = main.AppCSHdIoOperate;
                string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                string back = local + ".back";
                // The server URI lies under ApplicationTemp and is named after the local file.
                string uri = main.UserCredentials.ServerURI + "ApplicationTemp/" + Path.GetFileName(local) + ".bin";
                byte[] bytes = new byte[250000];
                // Seed 7 makes the bytes the same on every run.
                new Random(7).NextBytes(bytes);
                File.WriteAllBytes(local, bytes);
                try
                {
                    Assert.True(files.FilesUpload(new List<FileUriAndFilePath> { new FileUriAndFilePath { FilePath = local, FileUri = uri } }, BatchOperateExisted.Overrideit).IsRight);
                    // The MD5 on both sides must agree after the upload.
                    Assert.Equal(files.ClientFileMD5(local), files.ServiceFileMD5(uri));
                    // back does not exist yet, so the download meets no existing file.
                    Assert.True(files.FilesDownload(new List<FileUriAndFilePath> { new FileUriAndFilePath { FilePath = back, FileUri = uri } }, BatchOperateExisted.Cancel).IsRight);
                    Assert.Equal(bytes, File.ReadAllBytes(back));
                    Assert.True(files.ServiceFileDelete(uri).IsRight);
                    // Once the file is deleted, the server reports an empty MD5.
                    Assert.Equal("", files.ServiceFileMD5(uri));
                }
                finally
                {
                    // Both local files are removed even when an assert fails.
                    File.Delete(local);
                    File.Delete(back);
                }
            });
        }

        [Fact]
        public void AnExistingLocalFileIsHandledAsTheCallerSays()
        {
            Client.AsAdministrator((main, app) =>
            {
                IAppCSHdIoOperate files = main.AppCSHdIoOperate;
                string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                string uri = main.UserCredentials.ServerURI + "ApplicationTemp/" + Path.GetFileName(local) + ".bin";
                File.WriteAllText(local, "server");
                Assert.True(files.FilesUpload(new List<FileUriAndFilePath> { new FileUriAndFilePath { FilePath = local, FileUri = uri } }, BatchOperateExisted.Overrideit).IsRight);
                // Writes "local" before every download, so each mode starts with a local file that
                // differs from the server copy.
                Func<BatchOperateExisted, Retinfo> download = existed =>
                {
                    File.WriteAllText(local, "local");
                    return files.FilesDownload(new List<FileUriAndFilePath> { new FileUriAndFilePath { FilePath = local, FileUri = uri } }, existed);
                };
                try
                {
                    // With Take, the download is refused and the local file is left unchanged.
                    Retinfo taken = download(BatchOperateExisted.Take);
                    Assert.False(taken.IsRight);
                    Assert.Equal("已经存在文件“" + local + "”！", taken.Message);
                    Assert.Equal("local", File.ReadAllText(local));

                    // With Cancel, the download succeeds and the file then holds the server's
                    // text.
                    Assert.True(download(BatchOperateExisted.Cancel).IsRight);
                    Assert.Equal("server", File.ReadAllText(local));

                    using (UiDriver ui = new UiDriver())
                    {
                        // With Confirm, the user is asked first. The UiDriver answers the prompt,
                        // and the file then holds the server's text.
                        Assert.True(download(BatchOperateExisted.Confirm).IsRight);
                        Assert.Equal(new[] { "已经存在文件“" + local + "”，是否覆盖？" }, ui.Messages.ToArray());
                    }
                    Assert.Equal("server", File.ReadAllText(local));

                    // The same bytes are not fetched again, whatever the caller says.
                    Assert.True(files.FilesDownload(new List<FileUriAndFilePath> { new FileUriAndFilePath { FilePath = local, FileUri = uri } }, BatchOperateExisted.Take).IsRight);
                }
                finally
                {
                    // The server copy and the local file are removed in finally.
                    files.ServiceFileDelete(uri);
                    File.Delete(local);
                }
            });
        }

        [Fact]
        public void ThePatchIsOfferedOnlyWhenTheRegistrySaysItIsMissing()
        {
            // Called before this test touches Registry.LocalMachine.
            GarleRo.Tests.Setup.TestRegistry.Use();
            const string Ndp = @"Software\Microsoft\NET Framework Setup\NDP\v2.0.50727";
            // Deleting the key, with false so that a missing key is not an error, makes the check
            // treat the patch as missing.
            Registry.LocalMachine.DeleteSubKeyTree(Ndp, false);
            Client.AsAdministrator((main, app) =>
            {
                // The patch file is deleted first, so the comparison below sees a file fetched
                // during this run.
                string patch = Path.Combine(Path.GetTempPath(), "NDP20-KB925488-X86.msp");
                File.Delete(patch);
                using (UiDriver ui = new UiDriver())
                {
                    // Execute returns false: the prompt is answered, and a failure report follows
                    // as the second message.
                    Assert.False(new SbccaseCheckAndResolve(app).Execute());
                    Assert.Equal("需要重新启动程序，以安装“输入法全角问题”补丁。是否确定继续？", ui.Messages[0]);
                    Assert.StartsWith("解决中文输入法全角问题失败！", ui.Messages[1]);
                }
                // The downloaded patch must match the server's copy, checked by MD5.
                Assert.Equal(main.AppCSHdIoOperate.ServiceFileMD5(main.UserCredentials.ServerURI + "ClientSoftware/NDP20-KB925488-X86.msp"), main.AppCSHdIoOperate.ClientFileMD5(patch));

                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Ndp))
                {
                    // With the key present and SP set to 2, the check passes without offering the
                    // patch.
                    key.SetValue("SP", 2);
                }
                Assert.True(new SbccaseCheckAndResolve(app).Execute());
            });
        }
    }
}
