using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 左侧面板控件子窗体
    /// </summary>
    public interface ILeftControl
    {
        /// <summary>
        /// Z GUID:
        /// </summary>
        string ZGuid { get; }

        /// <summary>
        /// 显示文本
        /// </summary>
        string ShowText { get; }

        /// <summary>
        /// 模块加载
        /// </summary>
        IModuleLaunch ModuleLaunch { get; }

        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Control AsShowUI { get; }

        /// <summary>
        /// 用于窗体加载出来以后，顶层的MDI窗体内存里对象的数值不会清除
        /// </summary>
        bool IsLoad();

        /// <summary>
        /// 对应 窗体中 Form_FormClosing 操作
        /// </summary>
        bool IsUnload();

        /// <summary>
        /// Closes every window this panel owns before it is replaced or unloaded.
        /// </summary>
        void AllClose();

        /// <summary>
        /// Private data for each implementation; callers must not rely on its type.
        /// </summary>
        object PlusData { get; }

        /// <summary>
        /// 默认的左侧面板宽度
        /// </summary>
        int DefaultWidth { get; }

        /// <summary>
        /// 上一次的左侧面板宽度 （一个软件启动以前）
        /// </summary>
        int HistoricalWidth { get; }
    }
}
