using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP;
using GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.AdminCorpStaff;
using GarleRo.SYBEDOR.APP.Dal;
using Xunit;
using Login = GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebUserLoginManage;

namespace GarleRo.Tests.Client
{
    public class StaffTests
    {
        static Login.Retinfo SignIn(string user, string password)
        {
            Login.UserLoginManage login = new Login.UserLoginManage { Url = Client.ServerUri + "WebService/UserLoginManage.asmx" };
            return login.UserSignIn(new Login.UserCredentials { ClientTechnic = "NET20", UserName = user, Password = new EncryptDecrypt().MD5ComputeHash("GarleRo.SYBEDOR.CorpStaff" + user.ToLower() + password).ToUpper() });
        }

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
            UiDriver.Run(() =>
            {
                AppMain main = Client.Start();
                try
                {
                    ModuleLaunchAPP app = (ModuleLaunchAPP)main.ModuleList.Last();
                    CorpStaffManageMain staffMain = (CorpStaffManageMain)app.Open(ModuleLaunchAPP.AdminEntries[0]);
                    string name = "staff" + Guid.NewGuid().ToString("N").Substring(0, 6);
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
                        Assert.Equal(new[] { "出错：名称不能为空！", "出错：密码有错！" }, ui.Messages.ToArray());
                    }
                    List<AppCorpStaffManageRobj> rows = UiDriver.Field<DataGridView>(staffMain, "zmDGV").Rows.Cast<DataGridViewRow>().Select(r => (AppCorpStaffManageRobj)r.DataBoundItem).ToList();
                    AppCorpStaffManageRobj added = rows.Single(r => r.UserName == name);
                    Assert.Equal("总部", added.BranchStoreText);
                    Assert.Equal("在职", added.RecStateText);
                    Assert.Equal(rows.Count - 1, rows.IndexOf(added));
                    Login.Retinfo signIn = SignIn(name, "p1");
                    Assert.True(signIn.IsRight, signIn.Message);
                    Assert.False(SignIn(name, "p2").IsRight);
                }
                finally
                {
                    main.Close();
                    main.Dispose();
                }
            });
        }

        static AppCorpStaffManageRobj Insert(GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin server, string name)
        {
            AppCorpStaffManageRobj robj = new AppCorpStaffManageRobj { ZGuid = ZGuidManage.GetNewZGuid(), UserName = name, UPassword = "X", BranchStore = "2DC1713DEB324245A5C2FAFAC6EF4F7D", RecState = 110203001 };
            Assert.True(server.CorpStaffManageRowIns(RobjConverter<AppCorpStaffManageRobj>.ToXmlstream(robj, SerializerWise.GetWise("NET20"))).IsRight);
            return robj;
        }

        static List<AppCorpStaffManageRobj> Rows(CorpStaffManageMain staffMain)
        {
            return UiDriver.Field<DataGridView>(staffMain, "zmDGV").Rows.Cast<DataGridViewRow>().Select(r => (AppCorpStaffManageRobj)r.DataBoundItem).ToList();
        }

        static void Select(CorpStaffManageMain staffMain, string zguid)
        {
            DataGridView grid = UiDriver.Field<DataGridView>(staffMain, "zmDGV");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((AppCorpStaffManageRobj)r.DataBoundItem).ZGuid == zguid);
            grid.ClearSelection();
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            row.Selected = true;
        }

        [Fact]
        public void ReorderBatchStateAndDeleteThroughTheStaffForm()
        {
            UiDriver.Run(() =>
            {
                AppMain main = Client.Start();
                try
                {
                    ModuleLaunchAPP app = (ModuleLaunchAPP)main.ModuleList.Last();
                    GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin server = new GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.AppUserAndAdmin();
                    server.Url = app.WebServiceURL(server.GetType());
                    server.UserCredentialsValue = new CredentialsCopy<GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin.UserCredentials>().UserCredentialsCopy(main.UserCredentials);
                    AppCorpStaffManageRobj a = Insert(server, "a" + Guid.NewGuid().ToString("N").Substring(0, 6));
                    AppCorpStaffManageRobj b = Insert(server, "b" + Guid.NewGuid().ToString("N").Substring(0, 6));
                    CorpStaffManageMain staffMain = (CorpStaffManageMain)app.Open(ModuleLaunchAPP.AdminEntries[0]);
                    UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();

                    using (UiDriver ui = new UiDriver(form =>
                    {
                        if (!(form is CorpStaffManageForRecStateOp)) return;
                        ComboBox state = UiDriver.Field<ComboBox>(form, "zmUserState");
                        state.SelectedItem = ((List<AppGlbEnumKeyValueRobj>)state.DataSource).Single(r => r.ID == 110203002);
                        UiDriver.Field<Button>(form, "zmOk").PerformClick();
                    }))
                    {
                        // J15: to the top; the order is the server's, so it survives a reload.
                        Select(staffMain, b.ZGuid);
                        UiDriver.Field<ToolStripMenuItem>(staffMain, "zmButSortUpTop").PerformClick();
                        Assert.Equal(b.ZGuid, Rows(staffMain)[0].ZGuid);
                        UiDriver.Field<ToolStripButton>(staffMain, "zmButRenewalData").PerformClick();
                        Assert.Equal(b.ZGuid, Rows(staffMain)[0].ZGuid);

                        // J17: batch state change.
                        Select(staffMain, a.ZGuid);
                        UiDriver.Field<ToolStripButton>(staffMain, "zmButRecState").PerformClick();
                        Assert.Equal("离职", Rows(staffMain).Single(r => r.ZGuid == a.ZGuid).RecStateText);
                        Assert.False(SignIn(a.UserName, "X").IsRight);

                        // J14: delete after confirmation.
                        Select(staffMain, a.ZGuid);
                        UiDriver.Field<ToolStripButton>(staffMain, "zmButUserDel").PerformClick();
                        Assert.DoesNotContain(Rows(staffMain), r => r.ZGuid == a.ZGuid);
                        Assert.Equal(new[] { "确定要删除“" + a.UserName + "”？" }, ui.Messages.ToArray());
                    }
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
