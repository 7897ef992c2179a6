using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 模块加载
    /// </summary>
    public interface IModuleLaunch
    {
        /// <summary>
        /// Unique identifier of the module; the main window uses it to tell loaded modules apart.
        /// </summary>
        string ZGuid { get; }

        /// <summary>
        /// The main window that hosts this module, giving access to the shared services.
        /// </summary>
        IAppMain AppMain{get;}

        /// <summary>
        /// 产品的显示文本
        /// </summary>
        string ShowText { get; }

        /// <summary>
        /// 简称
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// 产品操作权限的初始设置用户界面
        /// </summary>
        /// <param name="originalPopedomKey">订单交易信息中的原始权限键</param>
        IPopedomOpUI PopedomOpUI(ReadOnlyCollection<string> originalPopedomKey);

        /// <summary>
        /// 根据权限键求出其显示文本
        /// </summary>
        /// <param name="keyList">权限键列表</param>
        ReadOnlyCollection<string> PopedomKeyToShowText(ReadOnlyCollection<string> keyList);

        /// <summary>
        /// 获取WebService URL: 此处统一处理WEB服务器URI付出了额外代价的代码
        /// </summary>
        /// <param name="classType">WebService类的Class类型</param>
        /// <returns>WEB服务URL</returns>
        string WebServiceURL(System.Type classType);
        
        /// <summary>
        /// 获取WebService URL: 此处统一处理WEB服务器URI付出了额外代价的代码
        /// </summary>
        /// <param name="classType">WebService类的Class类型</param>
        /// <param name="serverURI">已经用字典技术自动取得的WEB服务器URI</param>
        /// <returns>WEB服务URL</returns>
        /// <remarks>与上个函数相比较，本函数取消了使用字典取消了取得WEB服务器URI的代价。</remarks>
        string WebServiceURL(System.Type classType, string serverURI);

        /// <summary>
        /// 当关闭窗体层级前，判断是否能够关闭导航
        /// </summary>
        /// <param name="navigateInfo">已经确定的导航信息</param>
        /// <returns>True 表示能够关闭</returns>
        bool IscanCloseNavigate(NavigateInfo navigateInfo);

        /// <summary>
        /// 本功能的菜单列表
        /// </summary>
        /// <param name="selectedNavigate">4个参数为空 表示没有选择导航</param>
        ToolStripItem[] MenusList(NavigateInfo selectedNavigate);

        /// <summary>
        /// 该功能的快捷描述列表
        /// </summary>
        List<ShortcutDescribe> ShortcutDescribeList(NavigateInfo selectedNavigate);

        /// <summary>
        /// 用于窗体加载出来以后，顶层的MDI窗体内存里对象的数值不会清除的子窗体
        /// </summary>
        bool IsLoad();

        /// <summary>
        /// 对应 窗体中 Form_FormClosing 操作
        /// </summary>
        bool IsUnload();

        /// <summary>
        /// 默认模块打开的菜单点击
        /// </summary>
        void DefaultMenuClick();

        /// <summary>
        /// 该模块的全部子窗体(in MDI)关闭
        /// </summary>
        void ChildrenClose();

        /// <summary>
        /// 显示到AppMain，子窗体 立即 标记操作异常事件的标签列表
        /// </summary>
        /// <remarks>标签文本 == null 表示不会显示任何标签</remarks>
        ReadOnlyCollection<LinkLabel> ShowToAppNotice();

        /// <summary>
        /// 模块自动初始化
        /// </summary>
        bool ModuleInit();

        /// <summary>
        /// 取得模块执行路径
        /// </summary>
        string ModuleExecutingPath();

        /// <summary>
        /// 可对比业务目录配置数据列表
        /// </summary>
        /// <param name="credentials">当前操作员身份识别信息</param>
        List<AllEntitySignRobj> ContrastEntitySignList(UserCredentials credentials);

        /// <summary>
        /// 可对比业务目录分类的数据列表
        /// </summary>
        /// <param name="credentials">当前操作员身份识别信息</param>
        /// <param name="signRobj">过滤条件（为null表示不起作用）</param>
        /// <param name="filter">附加的过滤条件</param>
        /// <param name="sort">排序索引配置</param>
        List<RobjBase> ContrastEntityRobjList(UserCredentials credentials, AllEntitySignRobj signRobj, string filter, string sort);

        /// <summary>
        /// Private Data
        /// </summary>
        object PlusData { get; }
    }
}
