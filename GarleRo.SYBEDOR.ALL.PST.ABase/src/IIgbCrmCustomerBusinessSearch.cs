/*
 * Returned by IIgbServiceModule.CrmCustomerBusinessSearch for a customer class and CRM ID. It
 * exposes only its Form.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface IIgbCrmCustomerBusinessSearch
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }
    }
}
