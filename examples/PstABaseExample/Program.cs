using System;
using System.Threading;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

// Example of 002's ProgressBarProtectWorker with its ProgressBarDialogForm, which the program
// itself does not use: the button runs ten steps off the UI thread while the dialog shows the
// progress, then reports the worker's result.
static class Program
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "ProgressBarProtectWorker", Width = 400, Height = 150 };
        Button run = new Button { Text = "运行", Dock = DockStyle.Fill };
        run.Click += (s, e) =>
        {
            ProgressBarProtectWorker worker = new ProgressBarProtectWorker();
            worker.DoWork += (sender, args) =>
            {
                args.RenewalUi(ProgressBarStyle.Continuous);
                for (int step = 1; step <= 10; step++)
                {
                    Thread.Sleep(300);
                    args.ShowInfo(10, step, "处理中", "第 " + step + " 步，共 10 步");
                }
                args.Retinfo = new Retinfo { IsRight = true, Message = "10 步已完成" };
                args.CloseForm();
            };
            worker.RunWorkerCompleted += (sender, args) =>
                MessageBox.Show(form, args.Retinfo.Message, args.Retinfo.IsRight ? "完成" : "出错");
            worker.RunWorkerAsync(form);
        };
        form.Controls.Add(run);
        Application.Run(form);
    }
}
