/*
 * Returned by IAppServiceModule.AppCorpStaffSeeDialog for a user name, exposing only its Form.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface IAppServiceStaffSeeDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }
    }
}
