/*
 * Reached through IAppMain.CoaServiceModule. Its one member returns an ICoaIgDocumentSee object.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface ICoaServiceModule
    {
        /// <summary>
        /// 查看业务公文
        /// </summary>
        ICoaIgDocumentSee CoaIgDocumentSee();
    }
}
