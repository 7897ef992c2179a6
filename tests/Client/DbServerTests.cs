/*
 * Drives the database-server administration forms through their own controls and checks what
 * reaches the server. Each test logs in through Client.AsAdministrator and opens forms by their
 * menu entry with app.Open. The forms that open while a UiDriver is in use are handed to its
 * callback, which answers them, and ui.Messages records the message boxes in the order they
 * appeared. Pretend overwrites AppMain's private mode and level, so forms opened afterwards read
 * the pretended values while the server keeps its own. Tests that change stored settings write
 * fixed values back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminBranchStore;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminDbServerManage;
using GarleRo.SYBEDOR.APP.Dal;
using Xunit;
using Web = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;

namespace GarleRo.Tests.Client
{
    /// <summary>The database-server administration forms, opened from the administration module against the stand-in.</summary>
    public class DbServerTests
    {
        /// <summary>Makes the program take the server's mode and level as these (AppMain reads them once and keeps them).</summary>
        static void Pretend(AppMain main, DbServerMode mode, DbServerClass level)
        {
            // The fields are found by name through reflection. If one is renamed, GetField returns
            // null and SetValue throws a NullReferenceException, so the test fails at this line.
            typeof(AppMain).GetField("_DbServerMode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, mode);
            typeof(AppMain).GetField("_DbServerClass", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, level);
        }

        /// <summary>
        /// Selects the row of the combo's DataSource whose ID equals id. Single throws if no row or
        /// more than one row has that ID, and the cast throws if the DataSource is not a sequence
        /// of AllGlbEnumKeyValueRobj.
        /// </summary>
        static void Choose(ComboBox combo, int id)
        {
            combo.SelectedItem = ((IEnumerable<AllGlbEnumKeyValueRobj>)combo.DataSource).Single(r => r.ID == id);
        }

        [Fact]
        public void BranchesAreCreatedRenamedAndDeletedAndTheSystemBranchIsRefused()
        {
            // Insert, rename and delete run against a fresh branch. The same buttons are then
            // tried on 总部, which must survive them.
            Client.AsAdministrator((main, app) =>
            {
                Form parameters = app.Open(Client.Entry("数据库设置"));
                ComboBox branches = UiDriver.Field<ComboBox>(parameters, "zmLinkCorpBranchList");
                // Read again at each assert rather than once, because the selection moves after
                // the insert and the rename.
                Func<AppCorpBranchStoreRobj> selected = () => (AppCorpBranchStoreRobj)branches.SelectedItem;
                // Four hex characters of a new GUID keep the name apart from branches left by
                // earlier runs. The rename appends 改 so the two names differ.
                string name = "店" + Guid.NewGuid().ToString("N").Substring(0, 4), renamed = name + "改";
                using (UiDriver ui = new UiDriver(form =>
                {
                    // Only the branch edit dialog is driven; any other form shown in this scope is
                    // left alone.
                    if (!(form is AppCorpBranchStoreOp)) return;
                    TextBox text = UiDriver.Field<TextBox>(form, "zmShowText");
                    Button ok = UiDriver.Field<Button>(form, "zmOk");
                    // An empty text box marks the insert dialog, because the rename dialog opens
                    // with the current name filled in.
                    if (text.Text == "")
                    {
                        ComboBox state = UiDriver.Field<ComboBox>(form, "zmRecState");
                        // Clearing the state makes the first OK fail, which produces the first
                        // message in the list checked at the end.
                        state.SelectedIndex = -1;
                        ok.PerformClick();
                        state.SelectedIndex = 0;
                        text.Text = name;
                    }
                    else
                    {
                        text.Text = renamed;
                    }
                    // Clicked in both cases: after the name is filled on insert, or after the
                    // rename.
                    ok.PerformClick();
                }))
                {
                    // The asserts below rely on the list selecting the branch just inserted and
                    // keeping it selected after the rename.
                    UiDriver.Field<Button>(parameters, "zmCorpBranchIns").PerformClick();
                    Assert.Equal(name, selected().ShowText);
                    UiDriver.Field<Button>(parameters, "zmCorpBranchOvr").PerformClick();
                    Assert.Equal(renamed, selected().ShowText);
                    // The delete asks for confirmation first, and that prompt is the second
                    // recorded message.
                    UiDriver.Field<Button>(parameters, "zmCorpBranchDel").PerformClick();
                    Assert.DoesNotContain(branches.Items.Cast<AppCorpBranchStoreRobj>(), b => b.ShowText == renamed);

                    // Single throws unless 总部 is in the list exactly once.
                    branches.SelectedItem = branches.Items.Cast<AppCorpBranchStoreRobj>().Single(b => b.ShowText == "总部");
                    UiDriver.Field<Button>(parameters, "zmCorpBranchOvr").PerformClick();
                    UiDriver.Field<Button>(parameters, "zmCorpBranchDel").PerformClick();
                    // The five messages, in order, are the failed empty-state insert, the delete
                    // prompt for the renamed branch, the refused rename of 总部, its delete prompt
                    // and the refusal to delete it. Any extra message box would fail this
                    // comparison.
                    Assert.Equal(new[] { "出错：枚举文本 不能为空！状态错误！", "确定要删除“" + renamed + "”？", "系统必须，不可修改！", "确定要删除“总部”？", "系统必须的分部不能删除！" }, ui.Messages.ToArray());
                    // The refused delete must leave 总部 in the list.
                    Assert.Contains(branches.Items.Cast<AppCorpBranchStoreRobj>(), b => b.ShowText == "总部");
                }
            });
        }

        [Fact]
        public void SavingModeLevelAndBranchWritesTheSettingsAndPutsEveryoneOffLine()
        {
            // Declared outside the lambdas so that the second session can compare against the
            // branch made in the first.
            AppCorpBranchStoreRobj branch = null;
            Client.AsAdministrator((main, app) =>
            {
                // A new branch gives the saved link a target that belongs to this test alone.
                branch = Client.InsertBranch(Client.Server(main));
                Form parameters = app.Open(Client.Entry("数据库设置"));
                Choose(UiDriver.Field<ComboBox>(parameters, "zmDbServerModeList"), 118101031);
                Choose(UiDriver.Field<ComboBox>(parameters, "zmDbServerClassList"), 118102002);
                ComboBox branches = UiDriver.Field<ComboBox>(parameters, "zmLinkCorpBranchList");
                // Matched by ZGuid rather than by text, because the list may hold other branches.
                branches.SelectedItem = branches.Items.Cast<AppCorpBranchStoreRobj>().Single(b => b.ZGuid == branch.ZGuid);
                // A second logged-in client, used below to see that the save puts other sessions
                // off line.
                AppMain other = Client.Start();
                using (UiDriver ui = new UiDriver())
                {
                    // zmOk runs this save, then restarts the program (which would end the test host).
                    Retinfo saved = (Retinfo)typeof(DbServerParameters).GetMethod("myFromSave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(parameters, null);
                    // saved.Message is passed as the failure text, so a refused save shows its
                    // reason.
                    Assert.True(saved.IsRight, saved.Message);
                    // Single also requires the save to raise exactly one message box.
                    Assert.StartsWith("设置发生改变", ui.Messages.Single());
                }
                // Any exception counts: the second client's next server call must fail once the
                // save has put it off line.
                Assert.ThrowsAny<Exception>(() => Client.Server(other).DbServerMode());
                // The saving client stays connected and reads the newly stored mode back as an
                // int.
                Assert.Equal((int)DbServerMode.RemoteService, Client.Server(main).DbServerMode());
                other.Close();
                other.Dispose();
            });
            // A fresh login is needed because AppMain reads mode, level and branch once at start,
            // so the saved values show only in a new session.
            Client.AsAdministrator((main, app) =>
            {
                try
                {
                    Assert.Equal(DbServerMode.RemoteService, main.DbServerMode);
                    Assert.Equal(DbServerClass.AssemblyLink, main.DbServerClass);
                    Assert.Equal(branch.ZGuid, main.DbServerLinkCorpBranchZGuid);
                    Assert.Equal(branch.ShowText, main.DbServerLinkCorpBranchText);
                }
                finally
                {
                    // The three writes sit in finally so they run even when an assert above fails.
                    // This leaves the stored settings fixed for the tests that follow.
                    Web.AppUserAndAdmin server = Client.Server(main);
                    Client.WriteSetting(server, "2BF410E7F1534FC49DA155FEBDE46A49", "118101021");
                    Client.WriteSetting(server, "A775CFB5D2CD45FEB740043258555086", "118102001");
                    Client.WriteSetting(server, "ACCD23D48E5D467A8219ACA069C3D392", "2DD4F3A666E51BF37F99F7E1A55302C4");
                }
            });
        }

        /// <summary>Opens each of the five forms as the menu does and tells which of their buttons are on.</summary>
        static string Buttons(ModuleLaunchAPP app)
        {
            // Each row holds a menu entry followed by the button names read on its form. The order
            // of rows and names fixes the order of the result. For example, if only zmUpHandInData
            // and zmImportData are enabled the result is "zmUpHandInData,zmImportData"; if none
            // are, it is "".
            string[][] buttons =
            {
                new[] { "服务器设置状况", "zmCreateSettingSign" }, new[] { "服务器设置整理", "zmClearUpSetting" }, new[] { "服务器数据整理", "zmClearUpData" },
                new[] { "服务器数据导出", "zmUpHandInData", "zmDownUpdateData" }, new[] { "服务器数据导入", "zmImportData" },
            };
            List<string> on = new List<string>();
            foreach (string[] form in buttons)
            {
                // CreateForm builds the form the way the menu does. The using block disposes it
                // before the next form is built.
                using (Form shown = Client.Entry(form[0]).CreateForm(app))
                {
                    // The form is shown first, so whatever it does on showing has run before
                    // Enabled is read.
                    shown.Show();
                    // Skip(1) drops the entry name and leaves only the button names.
                    on.AddRange(form.Skip(1).Where(b => UiDriver.Field<Button>(shown, b).Enabled));
                    shown.Close();
                }
            }
            return string.Join(",", on);
        }

        [Fact]
        public void EachModeAndLevelEnablesItsOwnButtons()
        {
            Client.AsAdministrator((main, app) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                // A fresh setting sign is made first, so the first four cases see the settings as
                // unchanged.
                Assert.True(server.DbServerCreateHostSettingSign().IsRight);
                Pretend(main, DbServerMode.LocalhostSQLite, DbServerClass.WareHouse);
                // With LocalhostSQLite and WareHouse, no checked button on any of the five forms
                // is on.
                Assert.Equal("", Buttons(app));
                Pretend(main, DbServerMode.RemoteSQLServer, DbServerClass.WareHouse);
                Assert.Equal("zmCreateSettingSign,zmClearUpSetting,zmClearUpData,zmDownUpdateData,zmImportData", Buttons(app));
                Pretend(main, DbServerMode.RemoteService, DbServerClass.AssemblyLink);
                Assert.Equal("zmUpHandInData,zmDownUpdateData,zmImportData", Buttons(app));
                Pretend(main, DbServerMode.RemoteService, DbServerClass.BranchStore);
                Assert.Equal("zmUpHandInData,zmImportData", Buttons(app));

                // A setting changed after the sign: the warehouse may neither export nor import until a new sign is made.
                Client.WriteSetting(server, "6F1C2B9E8D4A4E0B9C3F7A51D2E8B604", "110101001");
                // The setting written above makes the settings count as changed relative to the
                // sign.
                Pretend(main, DbServerMode.RemoteService, DbServerClass.WareHouse);
                // Only the sign and the two clear-up buttons remain on, so a new sign can still be
                // made.
                Assert.Equal("zmCreateSettingSign,zmClearUpSetting,zmClearUpData", Buttons(app));
            });
        }

        [Fact]
        public void TheSettingSignIsMadeAndTheRecordedChangesAreCleared()
        {
            Client.AsAdministrator((main, app) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                // This setting is written after the last sign, so the state form opens reporting a
                // change.
                Client.WriteSetting(server, "6F1C2B9E8D4A4E0B9C3F7A51D2E8B604", "110101001");
                using (UiDriver ui = new UiDriver())
                {
                    // a new sign, after which the settings count as unchanged.
                    Form state = app.Open(Client.Entry("服务器设置状况"));
                    // The old sign is kept so the test can check that the click below replaces it.
                    string oldSign = UiDriver.Field<Control>(state, "zmDbServerSettingSign").Text;
                    Assert.Contains("已经发生改变", UiDriver.Field<Control>(state, "zmMsg").Text);
                    UiDriver.Field<Button>(state, "zmCreateSettingSign").PerformClick();
                    Assert.NotEqual(oldSign, UiDriver.Field<Control>(state, "zmDbServerSettingSign").Text);
                    // The shown sign must equal the one the server now holds.
                    Assert.Equal(server.DbServerHostSettingSign(), UiDriver.Field<Control>(state, "zmDbServerSettingSign").Text);
                    Assert.Contains("没有发生改变", UiDriver.Field<Control>(state, "zmMsg").Text);

                    // the recorded setting changes are dropped.
                    Client.WriteSetting(server, "6F1C2B9E8D4A4E0B9C3F7A51D2E8B604", "110101001");
                    // The second write is recorded as a change again, which gives the clear-up
                    // below something to drop.
                    Assert.False(server.DbServerSettingIsUnchanged());
                    Form settingClearUp = app.Open(Client.Entry("服务器设置整理"));
                    UiDriver.Field<Button>(settingClearUp, "zmClearUpSetting").PerformClick();
                    Assert.True(server.DbServerSettingIsUnchanged());

                    // the recorded data changes are dropped, so an export of the changed data holds none.
                    Assert.True(main.GlbLogManage.InsLog(app, true, new AllGlbLogRobj { LogExplain = "数据变更" }).IsRight);
                    // The InsLog call above recorded a data change, and this clear-up must drop
                    // it.
                    Form dataClearUp = app.Open(Client.Entry("服务器数据整理"));
                    UiDriver.Field<Button>(dataClearUp, "zmClearUpData").PerformClick();
                    // Only the changed data is exported, for the Upper motive. PlusStr carries the
                    // server URI of the file written.
                    Web.Retinfo exported = server.DbServerDataExport((int)SettingOrDataDocumentMotive.Upper, (int)SettingOrDataDocumentMode.Changed);
                    // A unique temp name; the file is deleted below along with its server copy.
                    string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".IGMAPD");
                    Assert.True(main.AppCSHdIoOperate.FilesDownload(new List<FileUriAndFilePath> { new FileUriAndFilePath { FileUri = exported.PlusStr, FilePath = local } }, BatchOperateExisted.None).IsRight);
                    // Had the clear-up kept the log entry inserted above, it would appear here as
                    // a GlbLogStorage element.
                    Assert.DoesNotContain("<GlbLogStorage>", File.ReadAllText(local));
                    File.Delete(local);
                    main.AppCSHdIoOperate.ServiceFileDelete(exported.PlusStr);
                    // Three success messages are expected from the clicks in this block.
                    Assert.Equal(3, ui.Messages.Count(m => m == "成功！"));
                }
            });
        }

        [Fact]
        public void AnUnreachableServerLeavesEachFormUsableAndIsReported()
        {
            Client.AsAdministrator((main, app) =>
            {
                // These four forms open while the server address is still right, so they load
                // normally and only the clicks below meet the dead address.
                Form state = app.Open(Client.Entry("服务器设置状况"));
                Form settingClearUp = app.Open(Client.Entry("服务器设置整理"));
                Form dataClearUp = app.Open(Client.Entry("服务器数据整理"));
                Form titles = app.Open(Client.Entry("软件标题选择"));
                // The export form opens after this call, so its zmDownUpdateData button is
                // enabled, as it is for this mode and level in
                // EachModeAndLevelEnablesItsOwnButtons.
                Pretend(main, DbServerMode.RemoteService, DbServerClass.AssemblyLink);
                Form export = app.Open(Client.Entry("服务器数据导出"));
                UiDriver.Field<RadioButton>(export, "zmModeAll").Checked = true;
                string server = main.UserCredentials.ServerURI;
                // Port 1 on the loopback address is not expected to accept connections, so each
                // server call fails with a WebException.
                main.UserCredentials.ServerURI = "http://127.0.0.1:1/";
                try
                {
                    using (UiDriver ui = new UiDriver())
                    {
                        foreach (Tuple<Form, string> button in new[] { Tuple.Create(state, "zmCreateSettingSign"), Tuple.Create(settingClearUp, "zmClearUpSetting"), Tuple.Create(dataClearUp, "zmClearUpData"), Tuple.Create(export, "zmDownUpdateData") })
                        {
                            // The exception must come out of the click itself. Afterwards the form
                            // must still be enabled, so that a later attempt is possible.
                            Assert.ThrowsAny<System.Net.WebException>(() => UiDriver.Field<Button>(button.Item1, button.Item2).PerformClick());
                            Assert.True(button.Item1.Enabled);
                        }
                        // The title form reports the failure as a message starting with 出错：
                        // instead of throwing.
                        UiDriver.Field<Button>(titles, "zmOk").PerformClick();
                        Assert.StartsWith("出错：", ui.Messages.Last());
                    }
                }
                finally
                {
                    // Restored in finally, so later calls in this session reach the server again.
                    main.UserCredentials.ServerURI = server;
                }
            });
        }

        [Fact]
        public void AnExportedFileImportedAgainRestoresAChangedRecord()
        {
            Client.AsAdministrator((main, app) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                // A branch made for this test; the exported file must contain its name.
                AppCorpBranchStoreRobj branch = Client.InsertBranch(server);
                // Pretending this mode and level enables the export form's download button.
                Pretend(main, DbServerMode.RemoteService, DbServerClass.AssemblyLink);
                string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".IGMAPD");
                // The callback answers every file dialog with the same path, so the export writes
                // to local and the import reads it back.
                using (UiDriver ui = new UiDriver(form => UiDriver.ChooseFile(form, local)))
                {
                    Form export = app.Open(Client.Entry("服务器数据导出"));
                    UiDriver.Field<RadioButton>(export, "zmModeAll").Checked = true;
                    UiDriver.Field<Button>(export, "zmDownUpdateData").PerformClick();
                    Assert.Contains(branch.ShowText, File.ReadAllText(local));

                    // The name is changed on this copy and written to the server, which gives the
                    // import something to put back.
                    branch.ShowText += "改";
                    // Serialized as NET20 XML, the form the row-overwrite call takes.
                    Assert.True(server.CorpBranchStoreRowOvr(branch.ZGuid, RobjConverter<AppCorpBranchStoreRobj>.ToXmlstream(branch, SerializerWise.GetWise("NET20"))).IsRight);

                    Form import = app.Open(Client.Entry("服务器数据导入"));
                    UiDriver.Field<Button>(import, "zmImportData").PerformClick();
                    // One success message comes from the export and one from the import.
                    Assert.Equal(new[] { "成功！", "成功！" }, ui.Messages.ToArray());
                }
                File.Delete(local);
                // The row is read back from the server after the import.
                AppCorpBranchStoreRobj imported = RobjConverter<AppCorpBranchStoreRobj>.FormXmlstream(server.CorpBranchStoreGetRobj(branch.ZGuid), SerializerWise.GetWise("NET20"));
                // TrimEnd strips the appended 改, giving the name the exported file held.
                Assert.Equal(branch.ShowText.TrimEnd('改'), imported.ShowText);
            });
        }

        [Fact]
        public void TwoServersAreComparedRecordByRecord()
        {
            // The second server's address comes from SYBEDOR_TEST_SERVER2, or defaults to local
            // port 7791.
            string second = Environment.GetEnvironmentVariable("SYBEDOR_TEST_SERVER2") ?? "http://127.0.0.1:7791/";
            Client.AsAdministrator((main, app) =>
            {
                // The branch and staff member are made only on the first server, so the comparison
                // must mark them as missing on the second.
                AppCorpBranchStoreRobj onlyHere = Client.InsertBranch(Client.Server(main));
                AppCorpStaffManageRobj staffHere = Client.InsertStaff(Client.Server(main), "对比" + Guid.NewGuid().ToString("N").Substring(0, 4));
                string result = null;
                using (UiDriver ui = new UiDriver(form =>
                {
                    if (form is DbServerContrastEntityInput)
                    {
                        UiDriver.Field<TextBox>(form, "zmSecondServerUri").Text = second.Replace("http://", "");
                        UiDriver.Field<TextBox>(form, "zmSecondUserName").Text = "admin";
                        UiDriver.Field<TextBox>(form, "zmFirstPassword").Text = "admin";
                        // A wrong password is tried first, so the first OK fails with the message
                        // checked below. The correct password is then set and OK is clicked again.
                        UiDriver.Field<TextBox>(form, "zmSecondPassword").Text = "wrong";
                        UiDriver.Field<Button>(form, "zmOk").PerformClick();
                        UiDriver.Field<TextBox>(form, "zmSecondPassword").Text = "admin";
                        UiDriver.Field<Button>(form, "zmOk").PerformClick();
                    }
                    else if (form is DbServerContrastEntityResult)
                    {
                        // The text of every text box is joined with newlines, so each record can
                        // be found on its own line.
                        result = string.Join("\n", form.Controls.OfType<TextBox>().Select(t => t.Text));
                        form.Close();
                    }
                }))
                {
                    app.Open(Client.Entry("服务器数据对比"));
                    // The login error must be the only message box; the comparison itself raises
                    // none.
                    Assert.Equal(new[] { "错误：服务器（二） 管理员登陆信息不正确" }, ui.Messages.ToArray());
                }
                // Result lines are tab-separated and carry a mark: × for a record the second
                // server lacks.
                Assert.Contains("\t\t×\t" + onlyHere.ZGuid + "\t", result);
                // The line for the branch must also say that the second server holds no matching
                // record.
                Assert.Contains("服务器（二） 中不包含 相同记录", result.Split('\n').Single(l => l.Contains(onlyHere.ZGuid)));
                // A record held by both servers is marked √.
                Assert.Contains("\t\t√\t2DD4F3A666E51BF37F99F7E1A55302C4\t", result);
                // Each record is written with its text: staff by name, settings by value.
                Assert.Contains("\t\t×\t" + staffHere.ZGuid + "\t" + staffHere.UserName + "\t\t", result);
                // No type name from the data layer may appear in the text.
                Assert.DoesNotContain("GarleRo.SYBEDOR.APP.Dal.", result);
            });
        }
    }
}
