using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 应用程序服务模块
    /// </summary>
    public interface IAppServiceModule
    {
        /// <summary>
        /// app全局数据列表
        /// </summary>
        /// <param name="enumClass"> 表示枚举对象: 为空 表示所有 </param>
        List<AllGlbEnumKeyValueRobj> AppGlbEnumGetListForClass(int enumClass);

        /// <summary>
        /// app获取全局数据
        /// </summary>
        /// <param name="id">数据ID</param>
        AllGlbEnumKeyValueRobj AppGlbEnumGetRobj(int id);

        /// <summary>
        /// app获取全局数据显示文本 为空 表示没有找到
        /// </summary>
        /// <param name="id">数据ID</param>
        string AppGlbEnumGetShowText(int id);

        /// <summary>
        /// 能否对机构进行维护性操作
        /// </summary>
        /// <param name="nowBranchStore">现在的机构网点Z GUID</param>
        bool IsCanOpForBranchStore(string nowBranchStore);

        /// <summary>
        /// 获取 当前可用的 多个机构网点顶层
        /// </summary>
        /// <param name="filter">附加的过滤条件</param>
        /// <param name="sort">排序索引配置</param>
        List<AllCorpBranchStoreRobj> BranchStoreGetList(string filter, string sort);

        /// <summary>
        /// 获取多个机构网点列表
        /// </summary>
        /// <param name="listMotive">表示列出机构的动机</param>
        List<AllCorpBranchStoreRobj> BranchStoreGetList(AllCorpBranchForMotive listMotive);

        /// <summary>
        /// 获取多个机构网点列表
        /// </summary>
        /// <param name="listMotive">表示列出机构的动机</param>
        /// <param name="nowBranchStore">用于对机构数据集进行分析的服务器网点Z GUID</param>
        /// <param name="defaultRobj">已经选中的缺省目录</param>
        List<AllCorpBranchStoreRobj> BranchStoreGetList(AllCorpBranchForMotive listMotive, string nowBranchStore, out AllCorpBranchStoreRobj defaultRobj);

        /// <summary>
        /// 查询选择 当前可用的 机构网点Z GUID的过滤条件
        /// </summary>
        string BranchStoreZGuidForSelectFilter();

        /// <summary>
        /// Opens the staff selector dialog; formSelectorMode sets single or multiple choice, and
        /// isOvrSelectorMode is passed on as given to the implementation.
        /// </summary>
        IAppCorpStaffSelectorDialog AppCorpStaffSelectorDialog(FormSelectorMode formSelectorMode, bool isOvrSelectorMode);

        /// <summary>
        /// Opens a read-only view of one staff member, looked up by user name.
        /// </summary>
        IAppServiceStaffSeeDialog AppCorpStaffSeeDialog(string userName);
    }
}
