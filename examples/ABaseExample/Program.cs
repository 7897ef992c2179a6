using System;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;

// Example of the two library parts of 001 that the program itself does not open:
// a form with an RtfEditor, and a button that opens the PrinterSetDefault dialog.
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Form form = new Form { Text = "RtfEditor", Width = 800, Height = 600 };
        RtfEditor editor = new RtfEditor { Dock = DockStyle.Fill };
        Button printer = new Button { Text = "设定默认打印机", Dock = DockStyle.Bottom };
        printer.Click += (s, e) =>
        {
            try
            {
                using (PrinterSetDefault dialog = new PrinterSetDefault())
                {
                    if (dialog.ShowDialog(form) == DialogResult.OK)
                    {
                        MessageBox.Show(form, "默认打印机：" + dialog.DefaultPrinter, "提示");
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(form, "出错：" + exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        };
        form.Controls.Add(editor);
        form.Controls.Add(printer);
        Application.Run(form);
    }
}
