using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// Gets the global log display
    /// </summary>
    public interface IGlbLogShow
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// 全局日志列表
        /// </summary>
        List<AllGlbLogRobj> GlbLogList { get; }
    }
}
