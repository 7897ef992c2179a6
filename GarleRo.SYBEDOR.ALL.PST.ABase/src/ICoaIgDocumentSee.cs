/*
 * Contract for a document viewer that exposes its window as a Form.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 查看业务公文
    /// </summary>
    public interface ICoaIgDocumentSee
    {
        Form AsShowUI { get; }
    }
}
