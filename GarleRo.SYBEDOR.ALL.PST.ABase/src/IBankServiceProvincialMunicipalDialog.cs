/*
 * Created by IAppMain.BankServiceProvincialMunicipalDialog with default province and municipality
 * names.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 银行服务省份、直辖市对话框
    /// </summary>
    public interface IBankServiceProvincialMunicipalDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// This is the province chosen in the Form.
        /// </summary>
        string SelectedProvincial { get; }

        /// <summary>
        /// This is the municipality chosen in the Form.
        /// </summary>
        string SelectedMunicipal { get; }
    }
}
