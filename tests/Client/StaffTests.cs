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
    }
}
