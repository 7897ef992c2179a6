using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 表示窗体对话框对象
    /// </summary>
    public interface IFormDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }
    }
}
