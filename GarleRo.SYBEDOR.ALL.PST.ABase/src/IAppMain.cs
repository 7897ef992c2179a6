using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 应用程序主体
    /// </summary>
    public interface IAppMain
    {
        /// <summary>
        /// 操作员身份识别信息
        /// </summary>
        UserCredentials UserCredentials { get; }

        /// <summary>
        /// 获得已经加载的模块列表
        /// </summary>
        ReadOnlyCollection<IModuleLaunch> ModuleList { get; }

        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// The MDI client area of the main window, where module child forms are hosted; AsShowUI is
        /// the form that owns it.
        /// </summary>
        MdiClient MdiClient { get; }

        /// <summary>
        /// 已经选中的导航
        /// </summary>
        NavigateInfo SelectedNavigate { get; }

        /// <summary>
        /// 获得已经加载的导航列表
        /// </summary>
        ReadOnlyCollection<NavigateInfo> NavigateList { get; }

        /// <summary>
        /// 主菜单项目总数
        /// </summary>
        int MainMenuItemsCount { get; }

        /// <summary>
        /// 当导航信息参数确定之后，是否能够选择新的导航
        /// </summary>
        /// <param name="navigateInfo">已经确定的导航信息</param>
        /// <returns>True 表示能够选择</returns>
        bool IscanSelectNavigate(NavigateInfo navigateInfo);

        /// <summary>
        /// 执行选择的导航
        /// </summary>
        /// <param name="navigateInfo">需要设定的导航信息</param>
        void ExecuteSelectNavigate(NavigateInfo navigateInfo);

        /// <summary>
        /// 获取或设置 左侧面板控件子窗体
        /// </summary>
        ILeftControl LeftChild { get; set; }

        /// <summary>
        /// 左侧面容器窗体宽度
        /// </summary>
        int LeftRootWidth { get; set; }

        /// <summary>
        /// 左侧面板分隔条可见性
        /// </summary>
        bool LeftSplitterVisible { get; set; }

        /// <summary>
        /// 获取一个有效的 MDI 子窗体对象
        /// </summary>
        IChildForm GetValidMdiChildForm(string showSign);

        /// <summary>
        /// 设置所有的MDI窗体子窗体的最大尺寸
        /// </summary>
        Size MdiChildFormMaxSize { get; }

        /// <summary>
        /// 远程参照列表
        /// </summary>
        string[] StaffNameArray();

        /// <summary>
        /// 数据传输速度
        /// </summary>
        int DataTransmitVelocity(IModuleLaunch moduleLaunch);

        /// <summary>
        /// Gets the UI element permissions
        /// </summary>
        /// <param name="popedomKey">Key of UI elements</param>
        /// <returns>Whether to operate the UI elements</returns>
        bool IsHasPopedom(string popedomKey);

        /// <summary>
        /// 客户端全局配置
        /// </summary>
        IDictionaryDataManage GlbClientCfgManage { get; }

        /// <summary>
        /// 软件激活指南显示
        /// </summary>
        void LicActivationGuideShow();

        /// <summary>
        /// 授权者的全称
        /// </summary>
        string LicensedToFullName();

        /// <summary>
        /// 授权者的简称
        /// </summary>
        string LicensedToShortName();

        /// <summary>
        /// Z GUID: 公司总部信息
        /// </summary>
        string CompanyHeadquartersZGuid { get; }

        /// <summary>
        /// 产品统一ICON
        /// </summary>
        Icon ProductICO { get; }

        /// <summary>
        /// 应用程序对象：客户端后台控制操作
        /// </summary>
        IAppCSHdIoOperate AppCSHdIoOperate { get; }

        /// <summary>
        /// SZ
        /// </summary>
        IAppZLib AppZLib { get; }

        /// <summary>
        /// SZ>应用程序服务对象模块
        /// </summary>
        IAppServiceModule AppServiceModule { get; }

        /// <summary>
        /// SZ>客户关系管理
        /// </summary>
        ICrmServiceModule CrmServiceModule { get; }

        /// <summary>
        /// SZ>协同服务模块
        /// </summary>
        ICoaServiceModule CoaServiceModule { get; }

        /// <summary>
        /// 个体的业务模拟器
        /// </summary>
        IIgbServiceModule IgbServiceModule { get; }

        /// <summary>
        /// 系统管理员身份校验
        /// </summary>
        bool IsAdministrator();

        /// <summary>
        /// 所有用户执行离线操作
        /// </summary>
        void AllUserOffLine();

        /// <summary>
        /// 应用程序重新启动
        /// </summary>
        void ApplicationRestart();

        /// <summary>
        /// 应用程序退出
        /// </summary>
        void ApplicationExit();

        /// <summary>
        /// 彻底杀死当前进程
        /// </summary>
        void KillCurrentProcessForName();

        /// <summary>
        /// 全公司机构岗位之间的关联模型
        /// </summary>
        AllCorpStaffLinkSybedorMode CorpStaffLinkSybedorMode { get; }

        /// <summary>
        /// 层数体系结构生成
        /// </summary>
        string ClientCnfCstBuild { get; }

        /// <summary>
        /// Gets Global log management
        /// </summary>
        IGlbLogManage GlbLogManage { get; }

        /// <summary>
        /// 获取银行服务省份列表
        /// </summary>
        List<string> BankServiceProvincialList();

        /// <summary>
        /// 获取银行服务直辖市列表
        /// </summary>
        /// <param name="provincial">需要获取 其 直辖市的指定省份</param>
        List<string> BankServiceMunicipalList(string provincial);

        /// <summary>
        /// 获取银行服务行商业机构列表
        /// </summary>
        List<string> BankServiceBankCorpNameList();

        /// <summary>
        /// 银行服务省份、直辖市对话框
        /// </summary>
        /// <param name="defaultProvincial">默认省份名称(即选择的)</param>
        /// <param name="defaultMunicipal">默认直辖市名称(即选择的)</param>
        IBankServiceProvincialMunicipalDialog BankServiceProvincialMunicipalDialog(string defaultProvincial, string defaultMunicipal);

        /// <summary>
        /// 银行服务行商业机构名称对话框
        /// </summary>
        IBankServiceBankCorpNameDialog BankServiceBankCorpNameDialog();

        /// <summary>
        /// 客户端数据访问模式
        /// </summary>
        DbServerMode DbServerMode { get; }

        /// <summary>
        /// 数据库服务器类别
        /// </summary>
        DbServerClass DbServerClass { get; }

        /// <summary>
        /// 数据库服务器关联的本地机构网点Z GUID
        /// </summary>
        string DbServerLinkCorpBranchZGuid { get; }

        /// <summary>
        /// 数据库服务器关联的本地机构网点目录
        /// </summary>
        string DbServerLinkCorpBranchText { get; }

        /// <summary>
        /// 数据库服务器关联的本地机构网点数据内容体
        /// </summary>
        AllCorpBranchStoreRobj DbServerLinkCorpBranchRobj { get; }

        /// <summary>
        /// Private Data
        /// </summary>
        object PlusData { get; }
    }
}
