/*
 * Holds four groups of tests for the client's shared classes. GlbClientCfgManage writes a setting
 * to GlbClientCfg.XML and reads it back with any key case. AppGlbEnumKeyValueOp answers enum
 * lookups by class and by ID. ProgressBarProtectWorker runs work off the UI thread behind a
 * progress dialog and passes its Retinfo, or the thrown error, to RunWorkerCompleted.
 * SortTaxisNumber refuses a number that is not positive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.APP.Dal;
using Xunit;

namespace GarleRo.Tests.PstABase
{
    public class GlbClientCfgManageTests
    {
        [Fact]
        public void WrittenKeyIsSavedAndReadBackWhateverItsCase()
        {
            string file = Path.Combine(Application.StartupPath, "GlbClientCfg.XML");
            // The existing config file is kept as bytes and restored in finally. If no file
            // existed, the one written by the test is deleted.
            byte[] before = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                GlbClientCfgManage cfg = new GlbClientCfgManage();
                cfg.Write("AppLogin_ServerURI", "http://127.0.0.1:7777/");
                cfg.Save();
                GlbClientCfgManage again = new GlbClientCfgManage();
                // A second instance reads the saved file. The key lookup ignores case, and an
                // absent key yields "" rather than null.
                Assert.Equal("http://127.0.0.1:7777/", again.Read("applogin_serveruri"));
                Assert.Equal("", again.Read("NoSuchKey"));
            }
            finally
            {
                if (before == null) File.Delete(file); else File.WriteAllBytes(file, before);
            }
        }
    }

    public class AppGlbEnumKeyValueOpTests
    {
        [Fact]
        public void CacheAnswersByClassAndIdAndItsRecordsAreFoundInItsLists()
        {
            AppGlbEnumKeyValueOp op = new AppGlbEnumKeyValueOp();
            // The cache is loaded from a read-only list holding two records of class 110203000 and
            // one of class 110202000.
            op.RenewalReadData(new List<AppGlbEnumKeyValueRobj>
            {
                new AppGlbEnumKeyValueRobj { ID = 110203001, EnumClass = 110203000, ShowText = "在职", RecState = 1 },
                new AppGlbEnumKeyValueRobj { ID = 110203002, EnumClass = 110203000, ShowText = "离职", RecState = 1 },
                new AppGlbEnumKeyValueRobj { ID = 110202001, EnumClass = 110202000, ShowText = "管理员", RecState = 1 },
            }.AsReadOnly());

            List<AppGlbEnumKeyValueRobj> states = op.GetListForClass(110203000);
            // GetListForClass returns only that class's records, in the order they were loaded.
            Assert.Equal(new[] { "在职", "离职" }, states.ConvertAll(r => r.ShowText));
            Assert.Equal("管理员", op.GetShowText(110202001));
            // An unknown ID yields an empty string.
            Assert.Equal("", op.GetShowText(1));
        }
    }

    public class ProgressBarProtectWorkerTests
    {
        [Fact]
        public void WorkRunsOffTheUiThreadAndCompletesWithItsRetinfo()
        {
            UiDriver.Run(() =>
            {
                int uiThread = Thread.CurrentThread.ManagedThreadId;
                int workThread = 0;
                ProgressBarStyle styleSeen = ProgressBarStyle.Blocks;
                Retinfo completed = new Retinfo();
                using (Form parent = new Form())
                {
                    ProgressBarProtectWorker worker = new ProgressBarProtectWorker();
                    worker.DoWork += (s, e) =>
                    {
                        workThread = Thread.CurrentThread.ManagedThreadId;
                        e.RenewalUi(ProgressBarStyle.Marquee);
                        // The dialog's progress bar belongs to the UI thread, so it is read
                        // through parent.Invoke.
                        parent.Invoke((MethodInvoker)(() =>
                        {
                            foreach (Form open in Application.OpenForms)
                                if (open is ProgressBarDialogForm) styleSeen = UiDriver.Field<ProgressBar>(open, "zmOneBar").Style;
                        }));
                        e.ShowInfo(10, 4, "导出", "第 4 项");
                        // The Retinfo set here is the one RunWorkerCompleted receives.
                        e.Retinfo = new Retinfo { IsRight = true, Message = "完成" };
                        e.CloseForm();
                    };
                    bool done = false;
                    worker.RunWorkerCompleted += (s, e) => { completed = e.Retinfo; done = true; };
                    // The worker is started from Shown so that parent already has a window handle,
                    // which Invoke needs.
                    parent.Shown += (s, e) => worker.RunWorkerAsync(parent);
                    parent.Show();
                    // Pumps messages until completion, so the dialog and the Invoke call can run
                    // on this thread.
                    UiDriver.PumpUntil(() => done);
                }
                Assert.NotEqual(uiThread, workThread);
                Assert.Equal(ProgressBarStyle.Marquee, styleSeen);
                Assert.True(completed.IsRight);
                Assert.Equal("完成", completed.Message);
            });
        }

        [Fact]
        public void FailingWorkClosesTheDialogAndCompletesWithItsError()
        {
            UiDriver.Run(() =>
            {
                // The Retinfo starts with IsRight true, so the assertion on IsRight proves the
                // completion handler replaced it.
                Retinfo completed = new Retinfo { IsRight = true };
                bool done = false;
                using (Form parent = new Form())
                {
                    ProgressBarProtectWorker worker = new ProgressBarProtectWorker();
                    worker.DoWork += (s, e) => { throw new InvalidOperationException("导出失败"); };
                    worker.RunWorkerCompleted += (s, e) => { completed = e.Retinfo; done = true; };
                    parent.Shown += (s, e) => worker.RunWorkerAsync(parent);
                    parent.Show();
                    UiDriver.PumpUntil(() => done);
                    // The dialog may still be open when completion is reported, so the test pumps
                    // until no ProgressBarDialogForm remains.
                    UiDriver.PumpUntil(() => !new List<Form>(UiDriver.EachOpenForm()).Exists(f => f is ProgressBarDialogForm));
                    Assert.DoesNotContain(new List<Form>(UiDriver.EachOpenForm()), f => f is ProgressBarDialogForm);
                }
                Assert.True(done);
                Assert.False(completed.IsRight);
                // The thrown exception's message becomes the completed Retinfo's message.
                Assert.Equal("导出失败", completed.Message);
            });
        }
    }

    public class SortTaxisNumberTests
    {
        [Theory]
        [InlineData("0")]
        [InlineData("-3")]
        public void NonPositiveNumberIsRefused(string typed)
        {
            UiDriver.Run(() =>
            {
                using (Form owner = new Form())
                using (SortTaxisNumber dialog = new SortTaxisNumber())
                using (UiDriver ui = new UiDriver(form =>
                {
                    if (form != dialog) return;
                    TextBox number = UiDriver.Field<TextBox>(dialog, "zmNumber");
                    Button ok = UiDriver.Field<Button>(dialog, "zmOk");
                    number.Text = typed;
                    // The first OK is refused with a message and the dialog stays open. The second
                    // OK, with 3, closes it with OK.
                    ok.PerformClick();
                    number.Text = "3";
                    ok.PerformClick();
                }))
                {
                    owner.Show();
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog(owner));
                    // Only the refused value produced a message, and ExeNumber holds the accepted
                    // 3.
                    Assert.Equal(new[] { "无效的整数值！" }, ui.Messages);
                    Assert.Equal(3, dialog.ExeNumber);
                }
            });
        }
    }
}
