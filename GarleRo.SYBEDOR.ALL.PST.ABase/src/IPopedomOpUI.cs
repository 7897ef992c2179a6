using System.Collections.ObjectModel;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 产品操作权限的初始设置用户界面
    /// </summary>
    public interface IPopedomOpUI
    {
        /// <summary>
        /// Gets the value of the module to start.
        /// </summary>
        IModuleLaunch ModuleLaunch { get; }

        /// <summary>
        ///  原始键
        /// </summary>
        ReadOnlyCollection<string> OriginalKey { get; }

        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Control AsShowUI { get; }

        /// <summary>
        /// 已经选择的键列表
        /// </summary>
        ReadOnlyCollection<string> SelectedKey();

        /// <summary>
        /// Controller:控件属性：可用性
        /// </summary>
        bool UIEnabled { get; set; }
    }
}
