/*
 * Drives the staff administration screens end to end against a running server. Most tests sign in
 * as the administrator through Client, open the staff list module and click its toolbar buttons. A
 * UiDriver callback fills in whichever dialog the click opens. Helpers read the grid's bound rows,
 * select a row by ZGuid, type a name and two passwords and press OK. They also sign in through the
 * login web service, which shows what the server actually stored. UiDriver.Messages collects the
 * message boxes shown inside each driver block, so tests assert the exact refusal and confirmation
 * texts. Every staff name gets a random suffix, so repeated runs never clash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff;
using GarleRo.SYBEDOR.APP.Dal;
using Xunit;
using Login = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebUserLoginManage;
using Web = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin;

namespace GarleRo.Tests.Client
{
    public class StaffTests
    {
        /// <summary>
        /// Calls the login web service directly, without the UI, so a result reflects only what the
        /// server holds. The password is sent as the upper-case MD5 hex of a fixed prefix, the
        /// lower-cased user name and the password, so the user name's case does not change the
        /// hash.
        /// </summary>
        static Login.Retinfo SignIn(string user, string password)
        {
            Login.UserLoginManage login = new Login.UserLoginManage { Url = Client.ServerUri + "WebService/UserLoginManage.asmx" };
            return login.UserSignIn(new Login.UserCredentials { ClientTechnic = "NET20", UserName = user, Password = new EncryptDecrypt().MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + user.ToLower() + password).ToUpper() });
        }

        /// <summary>
        /// Fill does not close the dialog itself. Whether the dialog stays open depends on the
        /// dialog's own validation, so a caller may call Fill several times in one callback until
        /// an attempt is accepted. UiDriver.Settle runs between the typing and the click.
        /// </summary>
        static void Fill(Form op, string name, string password1, string password2)
        {
            UiDriver.Field<TextBox>(op, "zmUserName").Text = name;
            UiDriver.Field<TextBox>(op, "zmPassword1").Text = password1;
            UiDriver.Field<TextBox>(op, "zmPassword2").Text = password2;
            UiDriver.Settle();
            UiDriver.Field<Button>(op, "zmOk").PerformClick();
        }

        [Fact]
        public void NewStaffIsRefusedUntilValidThenListedAndCanLogIn()
        {
            // The callback runs for every form that opens and ignores all but the staff edit
            // dialog. It makes three attempts on the same dialog: an empty name, then passwords
            // that differ, then a valid entry.
            Client.AsAdministrator((main, app) =>
            {
                CorpStaffManageMain staffMain = (CorpStaffManageMain)app.Open(ModuleLaunchAPP.AdminEntries[0]);
                string name = NewName("staff");
                UiDriver ui = null;
                using (ui = new UiDriver(form =>
                {
                    if (!(form is CorpStaffManageOp)) return;
                    Fill(form, "", "p1", "p1");
                    Fill(form, name, "p1", "p2");
                    Fill(form, name, "p1", "p1");
                }))
                {
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButUserIns").PerformClick();
                    // Exactly two messages are recorded, one for each refused attempt, so the
                    // third attempt was accepted without any message.
                    Assert.Equal(new[] { "出错：名称不能为空！", "出错：密码有错！" }, ui.Messages.ToArray());
                }
                List<AppCorpStaffManageRobj> rows = Rows(staffMain);
                AppCorpStaffManageRobj added = rows.Single(r => r.UserName == name);
                Assert.Equal("总部", added.BranchStoreText);
                Assert.Equal("在职", added.RecStateText);
                // A newly added staff member is appended as the last row of the list.
                Assert.Equal(rows.Count - 1, rows.IndexOf(added));
                Login.Retinfo signIn = SignIn(name, "p1");
                Assert.True(signIn.IsRight, signIn.Message);
                // The stored password is the matching one typed on the accepted attempt, not the
                // p2 from the refused attempt.
                Assert.False(SignIn(name, "p2").IsRight);
            });
        }

        /// <summary>The administration module's own permission tab of the staff dialog.</summary>
        static CheckedListBox PopedomList(Form op)
        {
            // Finds, among the dialog's permission tabs, the single one of type AppPopedomOpUI and
            // returns its checked list. Single throws if there is none or more than one.
            return UiDriver.Field<CheckedListBox>(UiDriver.Field<Dictionary<IPopedomOpUI, TabPage>>(op, "_PopedomOpDict").Keys.OfType<AppPopedomOpUI>().Single(), "zmPopedomList");
        }

        static string NewName(string prefix)
        {
            // Adds six hex characters of a new GUID, for example "staff" plus "3f9a0c", which
            // keeps names unique across runs.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        static List<AppCorpStaffManageRobj> Rows(CorpStaffManageMain staffMain)
        {
            // Each row is cast back to the record it is bound to, in display order, so list
            // positions match the grid's order.
            return UiDriver.Field<DataGridView>(staffMain, "zmDGV").Rows.Cast<DataGridViewRow>().Select(r => (AppCorpStaffManageRobj)r.DataBoundItem).ToList();
        }

        static void Select(CorpStaffManageMain staffMain, string zguid)
        {
            DataGridView grid = UiDriver.Field<DataGridView>(staffMain, "zmDGV");
            // Single throws unless exactly one row carries the given ZGuid.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((AppCorpStaffManageRobj)r.DataBoundItem).ZGuid == zguid);
            // The selection is cleared first, so only this row is selected and the batch and
            // delete buttons act on it alone.
            grid.ClearSelection();
            // WinForms refuses to make a cell in a hidden column the current cell, so the first
            // visible cell is used.
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            row.Selected = true;
        }

        [Fact]
        public void ReorderBatchStateAndDeleteThroughTheStaffForm()
        {
            Client.AsAdministrator((main, app) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                // Both records are inserted straight through the server. The refresh on the
                // following lines makes the grid show them before any row is selected.
                AppCorpStaffManageRobj a = Client.InsertStaff(server, NewName("a"));
                AppCorpStaffManageRobj b = Client.InsertStaff(server, NewName("b"));
                CorpStaffManageMain staffMain = (CorpStaffManageMain)app.Open(ModuleLaunchAPP.AdminEntries[0]);
                UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();

                using (UiDriver ui = new UiDriver(form =>
                {
                    if (!(form is CorpStaffManageForRecStateOp)) return;
                    ComboBox state = UiDriver.Field<ComboBox>(form, "zmUserState");
                    // This handler answers only the record-state dialog. It picks state 110203002,
                    // which later shows as 离职 in the row and blocks sign-in.
                    state.SelectedItem = ((List<AppGlbEnumKeyValueRobj>)state.DataSource).Single(r => r.ID == 110203002);
                    UiDriver.Field<Button>(form, "zmOk").PerformClick();
                }))
                {
                    // to the top; the order is the server's, so it survives a reload.
                    Select(staffMain, b.ZGuid);
                    // The sort-to-top button needs no dialog, so the handler is not involved here.
                    UiDriver.Field<ToolStripMenuItem>(staffMain, "zmButSortUpTop").PerformClick();
                    Assert.Equal(b.ZGuid, Rows(staffMain)[0].ZGuid);
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();
                    Assert.Equal(b.ZGuid, Rows(staffMain)[0].ZGuid);

                    // batch state change.
                    Select(staffMain, a.ZGuid);
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButRecState").PerformClick();
                    Assert.Equal("离职", Rows(staffMain).Single(r => r.ZGuid == a.ZGuid).RecStateText);
                    // Records from Client.InsertStaff sign in with "pw". After the state change b
                    // still can, but a cannot.
                    Assert.True(SignIn(b.UserName, "pw").IsRight);
                    Assert.False(SignIn(a.UserName, "pw").IsRight);

                    // delete after confirmation.
                    Select(staffMain, a.ZGuid);
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButUserDel").PerformClick();
                    Assert.DoesNotContain(Rows(staffMain), r => r.ZGuid == a.ZGuid);
                    // The delete confirmation is the only message in this whole block, so the sort
                    // and the state change showed none.
                    Assert.Equal(new[] { "确定要删除“" + a.UserName + "”？" }, ui.Messages.ToArray());
                }
            });
        }
            /// <summary>Opens the staff list as the administrator and runs the test with it.</summary>
        static void WithStaffList(Action<AppMain, CorpStaffManageMain> test)
        {
            // AdminEntries[0] is the staff list module, as the cast shows. The test receives both
            // the main form and the opened list.
            Client.AsAdministrator((main, app) => test(main, (CorpStaffManageMain)app.Open(ModuleLaunchAPP.AdminEntries[0])));
        }

        [Fact]
        public void EditShowsTheRecordsOwnBranchAndStateAndSavesNameStatePermissionAndPassword()
        {
            WithStaffList((main, staffMain) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                AppCorpBranchStoreRobj branch = Client.InsertBranch(server);
                // The record is created with state 110203002 and the new branch, so the dialog's
                // initial values can be told apart from the defaults for a new record.
                AppCorpStaffManageRobj staff = Client.InsertStaff(server, NewName("e"), 110203002, branch.ZGuid);
                string renamed = NewName("r");
                string shownBranch = null;
                int shownState = 0;
                UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();
                Select(staffMain, staff.ZGuid);
                // The callback first records the branch and state the dialog shows. It then
                // changes the state, ticks the password-overwrite box, ticks permission item 1 and
                // submits a new name and password.
                using (new UiDriver(form =>
                {
                    if (!(form is CorpStaffManageOp)) return;
                    shownBranch = ((AllCorpBranchStoreRobj)UiDriver.Field<ComboBox>(form, "zmBranchStoreList").SelectedItem).ZGuid;
                    ComboBox state = UiDriver.Field<ComboBox>(form, "zmUserState");
                    shownState = ((AppGlbEnumKeyValueRobj)state.SelectedItem).ID.Value;
                    state.SelectedItem = ((List<AppGlbEnumKeyValueRobj>)state.DataSource).Single(r => r.ID == 110203001);
                    UiDriver.Field<CheckBox>(form, "zmIsOvrUPassword").Checked = true;
                    PopedomList(form).SetItemChecked(1, true);
                    Fill(form, renamed, "np", "np");
                }))
                {
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButUserOvr").PerformClick();
                }
                // The branch and state shown match the record's own values, not the new-record
                // values seen in the first test.
                Assert.Equal(branch.ZGuid, shownBranch);
                Assert.Equal(110203002, shownState);
                AppCorpStaffManageRobj edited = Rows(staffMain).Single(r => r.ZGuid == staff.ZGuid);
                Assert.Equal(renamed, edited.UserName);
                Assert.Equal(branch.ShowText, edited.BranchStoreText);
                Assert.Equal("在职", edited.RecStateText);
                // Item 1 of the permission list corresponds to element 1 of
                // ModuleLaunchAPP.PopedomKeys(), so the list follows that order.
                Assert.Equal(ModuleLaunchAPP.PopedomKeys().ElementAt(1).Value, edited.UPopedomText);
                Login.Retinfo signIn = SignIn(renamed, "np");
                Assert.True(signIn.IsRight, signIn.Message);
            });
        }

        [Fact]
        public void MoveNPlacesAndOneAndToTheBottomThenChangeTheBranch()
        {
            WithStaffList((main, staffMain) =>
            {
                Web.AppUserAndAdmin server = Client.Server(main);
                // The three records are inserted in order a, b, c. After the refresh they are the
                // last three rows, which is what lastThree reads.
                AppCorpStaffManageRobj a = Client.InsertStaff(server, NewName("a")), b = Client.InsertStaff(server, NewName("b")), c = Client.InsertStaff(server, NewName("c"));
                AppCorpBranchStoreRobj branch = Client.InsertBranch(server);
                UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();
                // Joins the user names of the last three grid rows with commas. Rows is called
                // twice, once for the count and once for the skip.
                Func<string> lastThree = () => string.Join(",", Rows(staffMain).Skip(Rows(staffMain).Count - 3).Select(r => r.UserName));
                using (new UiDriver(form =>
                {
                    // The move-up-by-N button opens the number dialog, which is answered with 2.
                    if (form is SortTaxisNumber)
                    {
                        UiDriver.Field<TextBox>(form, "zmNumber").Text = "2";
                        UiDriver.Field<Button>(form, "zmOk").PerformClick();
                    }
                    else if (form is CorpStaffManageForBranchStoreOp)
                    {
                        ComboBox list = UiDriver.Field<ComboBox>(form, "zmBranchStore");
                        list.SelectedItem = ((List<AllCorpBranchStoreRobj>)list.DataSource).Single(r => r.ZGuid == branch.ZGuid);
                        UiDriver.Field<Button>(form, "zmOk").PerformClick();
                    }
                }))
                {
                    Select(staffMain, c.ZGuid);
                    UiDriver.Field<ToolStripMenuItem>(staffMain, "zmButSortUpMore").PerformClick();
                    // Moving c up two places takes the order from a,b,c to c,a,b.
                    Assert.Equal(string.Join(",", c.UserName, a.UserName, b.UserName), lastThree());
                    Select(staffMain, c.ZGuid);
                    UiDriver.Field<ToolStripMenuItem>(staffMain, "zmButSortDownOne").PerformClick();
                    // Moving c down one place gives a,c,b.
                    Assert.Equal(string.Join(",", a.UserName, c.UserName, b.UserName), lastThree());
                    Select(staffMain, a.ZGuid);
                    UiDriver.Field<ToolStripMenuItem>(staffMain, "zmButSortDownBottom").PerformClick();
                    // Moving a to the bottom gives c,b,a. The grid is reloaded before the check,
                    // so the order is read back from the server.
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();
                    Assert.Equal(string.Join(",", c.UserName, b.UserName, a.UserName), lastThree());

                    // the selected staff member moves to another branch.
                    Select(staffMain, b.ZGuid);
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButBranchStore").PerformClick();
                    Assert.Equal(branch.ShowText, Rows(staffMain).Single(r => r.ZGuid == b.ZGuid).BranchStoreText);
                    // Only the selected record changes branch. c keeps the branch text a record
                    // gets when none is chosen.
                    Assert.Equal("总部", Rows(staffMain).Single(r => r.ZGuid == c.ZGuid).BranchStoreText);
                }
            });
        }

        [Fact]
        public void SelectorOffersTheActiveStaffAndTheSeeDialogIsReadOnly()
        {
            Client.AsAdministrator((main, app) =>
            {
                // The record named left is created with state 110203002, and main.StaffNameArray
                // leaves it out.
                AppCorpStaffManageRobj active = Client.InsertStaff(Client.Server(main), NewName("s")), left = Client.InsertStaff(Client.Server(main), NewName("l"), 110203002);
                Assert.Contains(active.UserName, main.StaffNameArray());
                Assert.DoesNotContain(left.UserName, main.StaffNameArray());

                // The log search's 〉 button opens the selector, which writes the ticked names into the user box.
                Form search = app.Open(ModuleLaunchAPP.AdminEntries[1]);
                using (new UiDriver(form =>
                {
                    if (!(form is AppCorpStaffSelector)) return;
                    CheckedListBox list = UiDriver.Field<CheckedListBox>(form, "zmStaffList");
                    // IndexOf returns -1 for an absent name, and SetItemChecked then throws, so
                    // both names must be listed.
                    list.SetItemChecked(list.Items.IndexOf("admin"), true);
                    list.SetItemChecked(list.Items.IndexOf(active.UserName), true);
                    UiDriver.Field<Button>(form, "zmOk").PerformClick();
                }))
                {
                    UiDriver.Field<Button>(search, "zmStaffSelectorA").PerformClick();
                }
                // The user box receives the ticked names joined by commas.
                Assert.Equal("admin," + active.UserName, UiDriver.Field<TextBox>(search, "zmUserName").Text);

                // In single mode a second tick takes the place of the first.
                using (Form single = app.AppCorpStaffSelectorDialog(FormSelectorMode.Single, false).AsShowUI)
                using (new UiDriver(form =>
                {
                    // This dialog is created and shown directly, so the callback matches it by
                    // reference rather than by type.
                    if (form != single) return;
                    CheckedListBox list = UiDriver.Field<CheckedListBox>(form, "zmStaffList");
                    list.SetItemChecked(list.Items.IndexOf("admin"), true);
                    list.SetItemChecked(list.Items.IndexOf(active.UserName), true);
                    UiDriver.Field<Button>(form, "zmOk").PerformClick();
                }))
                {
                    single.ShowDialog(main);
                    // In single mode SelectedStaffArr holds only the last ticked name, as a single
                    // string.
                    Assert.Equal(active.UserName, ((IAppCorpStaffSelectorDialog)single).SelectedStaffArr);
                }

                // A name the server does not know is refused by the see dialog itself.
                using (Form unknown = app.AppCorpStaffSeeDialog(NewName("u")).AsShowUI)
                using (UiDriver ui = new UiDriver())
                {
                    Assert.Equal(DialogResult.Cancel, unknown.ShowDialog(main));
                    Assert.Equal(new[] { "错误：客户信息无效！" }, ui.Messages.ToArray());
                }

                string title = null;
                bool okEnabled = true, nameEnabled = true;
                // The callback captures the title and the enabled state of two controls, then
                // closes the dialog. The captured values are asserted after ShowDialog returns.
                using (Form see = app.AppCorpStaffSeeDialog(active.UserName).AsShowUI)
                using (new UiDriver(form =>
                {
                    if (form != see) return;
                    title = see.Text;
                    okEnabled = UiDriver.Field<Button>(see, "zmOk").Enabled;
                    nameEnabled = UiDriver.Field<TextBox>(see, "zmUserName").Enabled;
                    see.Close();
                }))
                {
                    see.ShowDialog(main);
                }
                Assert.Equal("职员信息及权限 - 查看 [" + active.UserName + "]", title);
                Assert.False(okEnabled);
                Assert.False(nameEnabled);
            });
        }

        [Fact]
        public void ADuplicateNameIsRefusedAndTheListStaysAsItWas()
        {
            WithStaffList((main, staffMain) =>
            {
                List<AppCorpStaffManageRobj> before = Rows(staffMain);
                using (UiDriver ui = new UiDriver(form =>
                {
                    if (!(form is CorpStaffManageOp)) return;
                    // "admin" already exists, so the OK is refused with the duplicate-name
                    // message. Esc then closes the dialog without saving.
                    Fill(form, "admin", "p", "p");
                    UiDriver.Field<Button>(form, "zmEsc").PerformClick();
                }))
                {
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButUserIns").PerformClick();
                    Assert.Equal(new[] { "出错：职员名称已经存在！" }, ui.Messages.ToArray());
                }
                UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();
                // The grid is reloaded from the server and compared with the snapshot taken before
                // the attempt.
                Assert.Equal(before, Rows(staffMain));
            });
        }

        [Fact]
        public void AStaffMemberWhoIsNotAdministratorMayChangeOnlyHisPassword()
        {
            string name = null;
            // Two separate runs are used. The first signs in through Client.Start() without
            // arguments, inserts a staff member and closes. The second starts the client as that
            // new member with password "pw".
            UiDriver.Run(() =>
            {
                AppMain admin = Client.Start();
                try { name = Client.InsertStaff(Client.Server(admin), NewName("n")).UserName; }
                finally { admin.Close(); admin.Dispose(); }
            });
            UiDriver.Run(() =>
            {
                AppMain main = Client.Start(name, "pw");
                try
                {
                    Dictionary<string, bool> enabled = new Dictionary<string, bool>();
                    using (new UiDriver(form =>
                    {
                        // The callback records the Enabled state of each edit control and the
                        // permission list, then closes the dialog.
                        if (!(form is CorpStaffManageOp)) return;
                        foreach (string field in new[] { "zmUserName", "zmBranchStoreList", "zmUserState", "zmIsOvrUPassword", "zmPassword1", "zmPassword2", "zmOk" })
                            enabled[field] = UiDriver.Field<Control>(form, field).Enabled;
                        enabled["zmPopedomList"] = PopedomList(form).Enabled;
                        form.Close();
                    }))
                    {
                        // Invokes the main form's private link handler through reflection, as a
                        // click on the user-name link would. The link label is passed as the
                        // sender and the event arguments are null.
                        typeof(AppMain).GetMethod("UserOpButton_LinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(main, new object[] { UiDriver.Field<LinkLabel>(main, "zmUserName"), null });
                    }
                    // Only enabled controls are kept and their names are sorted ordinally. "zmOk"
                    // sorts before "zmPassword1" because 'O' precedes 'P', which gives the
                    // expected string.
                    Assert.Equal("zmOk,zmPassword1,zmPassword2", string.Join(",", enabled.Where(e => e.Value).Select(e => e.Key).OrderBy(k => k, StringComparer.Ordinal)));
                }
                finally
                {
                    main.Close();
                    main.Dispose();
                }
            });
        }
    }
}
