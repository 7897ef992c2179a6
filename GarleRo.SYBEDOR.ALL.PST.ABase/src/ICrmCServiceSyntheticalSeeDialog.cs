/*
 * Returned by ICrmServiceModule.CrmCServiceSyntheticalSeeDialog for a CRM ID, exposing only its
 * Form.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface ICrmCServiceSyntheticalSeeDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }
    }
}
