/*
 * Returned by IAppMain.BankServiceBankCorpNameDialog(). It pairs a Form with the name picked in
 * it.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface IBankServiceBankCorpNameDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// Read this after the Form has been used to get the chosen name.
        /// </summary>
        string SelectedBankCorpName { get; }
    }
}
