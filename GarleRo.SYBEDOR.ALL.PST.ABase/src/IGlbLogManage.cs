using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 读取管理
    /// </summary>
    public interface IGlbLogManage
    {
        /// <summary>
        /// 登录日志的插入
        /// </summary>
        /// <param name="moduleLaunch">应用模块</param>
        /// <param name="isRealtimeExe">是否在该函数中实时执行。[False 表示不关心该函数的返回值]</param>
        /// <param name="robj">值对象</param>
        Retinfo InsLog(IModuleLaunch moduleLaunch, bool isRealtimeExe, AllGlbLogRobj robj);

        /// <summary>
        /// 检索登录日志
        /// </summary>
        /// <param name="moduleLaunch">应用模块</param>
        /// <param name="conditionList">条件列表</param>
        /// <param name="isOnlyCurrentModule">是否仅限于当前模块</param>
        /// <param name="isOnlyCurrentUser">是否仅限于当前用户</param>
        List<AllGlbLogRobj> SearchLog(IModuleLaunch moduleLaunch, List<CommonFilterCondition> conditionList, bool isOnlyCurrentModule, bool isOnlyCurrentUser);

        /// <summary>
        /// 显示登录日志窗体界面
        /// </summary>
        /// <param name="moduleLaunch">应用模块</param>
        /// <param name="conditionList">条件列表</param>
        /// <param name="isOnlyCurrentModule">是否仅限于当前模块</param>
        /// <param name="isOnlyCurrentUser">是否仅限于当前用户</param>
        /// <param name="isShowFilter">看是否显示过滤器（查询分析结果）</param>
        /// <returns>IGlbLogShow</returns>
        IGlbLogShow ShowLog(IModuleLaunch moduleLaunch, List<CommonFilterCondition> conditionList, bool isOnlyCurrentModule, bool isOnlyCurrentUser, bool isShowFilter);
    }
}
