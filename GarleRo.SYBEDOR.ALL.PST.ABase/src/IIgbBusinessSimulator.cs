/*
 * Contract for a business simulator that exposes its window as a Form.
 */
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 个体的业务模拟器
    /// </summary>
    public interface IIgbBusinessSimulator
    {
        Form AsShowUI { get; }
    }
}
