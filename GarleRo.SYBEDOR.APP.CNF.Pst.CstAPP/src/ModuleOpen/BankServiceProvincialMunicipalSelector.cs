/*
 * A dialog that picks a province and then a city from lists supplied by ModuleLaunch.AppMain,
 * preselecting the defaults from the constructor when the lists contain them. Loading the province
 * list drives the city list through the province selection handler. OK checks both selections and
 * only then stores them in SelectedProvincial and SelectedMunicipal, and it works whether the
 * window is shown modally or modelessly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using GarleRo.SYBEDOR.ALL.PST.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleOpen
{
    /// <summary>
    /// 银行服务 - 银行区域 省份地市
    /// </summary>
    public partial class BankServiceProvincialMunicipalSelector : Form, IBankServiceProvincialMunicipalDialog
    {
        //全局系统对象
        private IModuleLaunch ModuleLaunch;


        /// <summary>
        /// 选择省份
        /// </summary>
        public string SelectedProvincial { get; private set; }
        /// <summary>
        /// 选择地市
        /// </summary>
        public string SelectedMunicipal { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public BankServiceProvincialMunicipalSelector(IModuleLaunch moduleLaunch, string defaultProvincial, string defaultMunicipal)
        {
            this.ModuleLaunch = moduleLaunch;
            // The defaults stay in the public properties until OK succeeds, so Cancel hands them
            // back unchanged; they also guide preselection each time a list is loaded.
            this.SelectedProvincial = defaultProvincial;
            this.SelectedMunicipal = defaultMunicipal;
            InitializeComponent();
        }


        /// <summary>
        /// UI窗体
        /// </summary>
        public Form AsShowUI { get { return this; } }

        #region 强制资料界面操作

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            //窗体显示
            this.Show();
            //重加载资料并显示UI
            this.myRenewalDataAndUI();
        }

        /// <summary>
        /// 重加载资料并显示UI
        /// </summary>
        private void myRenewalDataAndUI()
        {
            // Example: default province A with list [B, A] selects A, while a default that is
            // missing or empty selects the first item. An empty list leaves no selection, so no
            // city list is loaded and OK reports both as invalid.
            List<string> ProvincialList = ModuleLaunch.AppMain.BankServiceProvincialList();
            zmProvincialList.DataSource = ProvincialList;
            if (ProvincialList.Count > 0)
            {
                if (!string.IsNullOrEmpty(this.SelectedProvincial) && ProvincialList.Contains(this.SelectedProvincial))
                {
                    zmProvincialList.SelectedItem = this.SelectedProvincial;
                }
                else
                {
                    zmProvincialList.SelectedItem = ProvincialList[0];
                }
            }
            Application.DoEvents();
            // Setting DataSource or SelectedItem may already raise the index event; this direct
            // call makes sure the city list matches the final province either way.
            this.zmProvincialList_SelectedIndexChanged(this.zmProvincialList, EventArgs.Empty);
        }
        /// <summary>
        /// 重加载资料并显示市地
        /// </summary>
        private void myRenewalDataForMunicipal()
        {
            // With no province selected, the city list keeps whatever it held before.
            if (zmProvincialList.SelectedItem == null || string.IsNullOrEmpty(zmProvincialList.SelectedItem.ToString()))
            {
                return;
            }
            // The same default city is tried for every province: if the newly chosen province also
            // lists it, it stays selected, and otherwise the first city is taken.
            List<string> MunicipalList = ModuleLaunch.AppMain.BankServiceMunicipalList(zmProvincialList.SelectedItem.ToString());
            zmMunicipalList.DataSource = MunicipalList;
            if (MunicipalList.Count > 0)
            {
                if (!string.IsNullOrEmpty(this.SelectedMunicipal) && MunicipalList.Contains(this.SelectedMunicipal))
                {
                    zmMunicipalList.SelectedItem = this.SelectedMunicipal;
                }
                else
                {
                    zmMunicipalList.SelectedItem = MunicipalList[0];
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// 界面数据保存
        /// </summary>
        /// <returns></returns>
        private Retinfo myFromSave()
        {
            Retinfo MyRetinfo = new Retinfo();
            // Both checks run and their messages are joined, so both problems can be reported at
            // once; the properties change only when neither check failed.
            if (zmProvincialList.SelectedItem == null || string.IsNullOrEmpty(zmProvincialList.SelectedItem.ToString()))
            {
                MyRetinfo.Message += "选择的省份 无效！";
            }
            if (zmMunicipalList.SelectedItem == null || string.IsNullOrEmpty(zmMunicipalList.SelectedItem.ToString()))
            {
                MyRetinfo.Message += "选择的地市 无效！";
            }
            if (string.IsNullOrEmpty(MyRetinfo.Message))
            {
                this.SelectedProvincial = zmProvincialList.SelectedItem.ToString();
                this.SelectedMunicipal = zmMunicipalList.SelectedItem.ToString();
            }
            MyRetinfo.IsRight = (MyRetinfo.Message == "" ? true : false);

            return MyRetinfo;
        }

        #endregion

        #region 界面控件事件

        /// <summary>
        /// 省份列表顺序改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zmProvincialList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.myRenewalDataForMunicipal();
        }
        /// <summary>
        /// 地市列表顺序改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zmMunicipalList_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
         

        /// <summary>
        /// 保存按钮 - 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zmOk_Click(object sender, EventArgs e)
        {
            // When the window is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller; when shown modelessly, it is closed directly. On error the window
            // stays open.
            Retinfo MyRetinfo = this.myFromSave();
            if (MyRetinfo.IsRight)
            {
                if (this.Modal)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    this.Close();
                }
            }
            else 
            {
                MessageBox.Show(this, "出错：" + MyRetinfo.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
        /// <summary>
        /// 关闭按钮 - 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zmEsc_Click(object sender, EventArgs e)
        {
            // Cancel never touches the selection properties, so the caller still sees the values
            // from before.
            if (this.Modal)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                this.Close();
            }
        }

        #endregion

    }
}
