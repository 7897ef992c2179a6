/*
 * Returned by ICrmServiceModule.CrmCustomerInsDialog for a customer record. It pairs a Form with
 * GetRobj.
 */
using GarleRo.SYBEDOR.ALL.ABase;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface ICrmCustomerInsDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        CrmCustomerArchivesRobj GetRobj();
    }
}
