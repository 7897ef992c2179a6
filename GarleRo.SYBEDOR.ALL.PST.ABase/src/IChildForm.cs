using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// app 子窗体，可以是MDI子窗体，也可以是一般窗体
    /// </summary>
    public interface IChildForm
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
        Form AsShowUI { get; }

        /// <summary>
        /// 用于窗体加载出来以后，顶层的MDI窗体内存里对象的数值不会清除的子窗体
        /// </summary>
        bool IsLoad();

        /// <summary>
        /// 对应 窗体中 Form_FormClosing 操作
        /// </summary>
        bool IsUnload();

        /// <summary>
        /// 顶层窗体打开的标识
        /// </summary>
        string ShowSign { get; set; }

        /// <summary>
        /// Closes every window this child form owns, not only the form itself.
        /// </summary>
        void AllClose();

        /// <summary>
        /// Private data for each implementation; callers must not rely on its type.
        /// </summary>
        object PlusData { get; }
    }
}
