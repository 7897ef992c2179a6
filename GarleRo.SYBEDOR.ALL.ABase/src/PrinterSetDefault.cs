/*
 * A dialog that lists the machine's printers through a WMI query on Win32_Printer and lets the
 * user make one the Windows default. The constructor builds the controls and then fills the
 * drop-down, preselecting the printer WMI flags as default. On OK, myFromSave calls the
 * SetDefaultPrinter WMI method on the chosen entry's ManagementObject and reports success or
 * failure through a Retinfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// 设置默认打印机
    public class PrinterSetDefault : Form
    {
        public PrinterSetDefault()
        {
            InitializeComponent();
            myRenewalDataAndUI();
        }

        /// <summary>
        /// Set only while the list is filled in the constructor. If several entries report Default,
        /// the last one wins. If none does, it stays null. Choosing another printer and pressing OK
        /// does not update it.
        /// </summary>
        public PrinterMO DefaultPrinter { get; private set; }

        private void Form_Load(object sender, EventArgs e) { }


        //确定
        private void zmOk_Click(object sender, EventArgs e)
        {
            // Cancel is set first, so the dialog returns OK only when the save succeeds. A failure
            // shows the error and keeps Cancel.
            this.DialogResult = DialogResult.Cancel;
            Retinfo ret = myFromSave();
            if (ret.IsRight)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "出错：" + ret.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //取消
        private void zmEsc_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        #region [UI
        private void myRenewalDataAndUI()
        {
            ManagementObjectCollection objs;
            string queryStr = "SELECT * FROM Win32_Printer";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(queryStr);
            objs = searcher.Get();

            zmPrinterList.Items.Clear();
            PrinterMO po;
            // Each WMI object is wrapped in a PrinterMO that keeps the live ManagementObject, so
            // the later SetDefaultPrinter call acts on the same printer the user picked.
            foreach (ManagementObject item in objs)
            {
                po = new PrinterMO();
                po.ManagementObject = item;
                po.Name = (item["Name"] == null) ? "" : item["Name"].ToString();
                // WMI booleans print as "True" or "False", which bool.Parse accepts. A missing
                // boolean property falls back to false.
                po.Default = (item["Default"] == null) ? false : bool.Parse(item["Default"].ToString());
                po.DriverName = (item["DriverName"] == null) ? "" : item["DriverName"].ToString();
                po.Local = (item["Local"] == null) ? false : bool.Parse(item["Local"].ToString());
                po.PortName = (item["PortName"] == null) ? "" : item["PortName"].ToString();
                po.Shared = (item["Shared"] == null) ? false : bool.Parse(item["Shared"].ToString());
                po.ShareName = (item["ShareName"] == null) ? "" : item["ShareName"].ToString();
                // Unlike the other flags, a missing WorkOffline value counts as true.
                po.WorkOffline = (item["WorkOffline"] == null) ? true : bool.Parse(item["WorkOffline"].ToString());

                zmPrinterList.Items.Add(po);
                if (po.Default)
                {
                    zmPrinterList.SelectedItem = po;
                    DefaultPrinter = po;
                }
            }
        }
        #endregion


        //===================== Private Methods =======================

        private Retinfo myFromSave()
        {
            Retinfo r;
            r = new Retinfo();

            try
            {
                // If nothing is selected, po is null and reading Default throws; the catch below
                // turns that into a failed Retinfo.
                PrinterMO po = (PrinterMO) zmPrinterList.SelectedItem;
                // A printer that is already the default needs no WMI call and is reported as
                // success.
                if (!po.Default)
                {
                    // The method answers 0 on success and a Win32 error code otherwise.
                    uint result = Convert.ToUInt32(po.ManagementObject.InvokeMethod("SetDefaultPrinter", null));
                    // The Win32Exception carries the system message for the returned code, which
                    // ends up in Retinfo.Message.
                    if (result != 0) throw new System.ComponentModel.Win32Exception((int)result);
                }
                r.IsRight = true;
            }
            catch (Exception exp)
            {
                r.Message = exp.Message;
                r.IsRight = false;
            }

            return r;
        }



        # region   Windows 窗体设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;


        private System.Windows.Forms.ComboBox zmPrinterList;
        private System.Windows.Forms.Button zmEsc;
        private System.Windows.Forms.Button zmOk;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Lays out the OK and Cancel buttons, the drop-down list and a thin group box used as a
        /// separator, and wires the click and load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.zmPrinterList = new System.Windows.Forms.ComboBox();
            this.zmEsc = new System.Windows.Forms.Button();
            this.zmOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // zmPrinterList
            // 
            this.zmPrinterList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zmPrinterList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zmPrinterList.FormattingEnabled = true;
            this.zmPrinterList.Location = new System.Drawing.Point(55, 39);
            this.zmPrinterList.Name = "zmPrinterList";
            this.zmPrinterList.Size = new System.Drawing.Size(283, 20);
            this.zmPrinterList.TabIndex = 34;
            // 
            // zmEsc
            // 
            this.zmEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.zmEsc.Location = new System.Drawing.Point(212, 127);
            this.zmEsc.Name = "zmEsc";
            this.zmEsc.Size = new System.Drawing.Size(75, 23);
            this.zmEsc.TabIndex = 33;
            this.zmEsc.Text = "取消";
            this.zmEsc.UseVisualStyleBackColor = true;
            this.zmEsc.Click += new System.EventHandler(this.zmEsc_Click);
            // 
            // zmOk
            // 
            this.zmOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.zmOk.Location = new System.Drawing.Point(105, 127);
            this.zmOk.Name = "zmOk";
            this.zmOk.Size = new System.Drawing.Size(75, 23);
            this.zmOk.TabIndex = 32;
            this.zmOk.Text = "确定";
            this.zmOk.UseVisualStyleBackColor = true;
            this.zmOk.Click += new System.EventHandler(this.zmOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(12, 107);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 11);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // PrinterSetDefault
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 166);
            this.Controls.Add(this.zmPrinterList);
            this.Controls.Add(this.zmEsc);
            this.Controls.Add(this.zmOk);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrinterSetDefault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设定默认打印机";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
