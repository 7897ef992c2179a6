using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// CRM service entry point; each call returns a new dialog object that the caller shows and
    /// then reads.
    /// </summary>
    public interface ICrmServiceModule
    {
        /// <summary>
        /// CRM客户选择窗体
        /// </summary>
        /// <param name="selectorMode">选择器类别</param>
        ICrmCustomerSelectorDialog CrmCustomerSelectorDialog(FormSelectorMode selectorMode);

        /// <summary>
        /// CRM客户选择窗体
        /// </summary>
        /// <param name="selectorMode">选择器类别</param>
        /// <param name="customerClass">客户类别</param>
        ICrmCustomerSelectorDialog CrmCustomerSelectorDialog(FormSelectorMode selectorMode, CrmCustomerClass customerClass);

        /// <summary>
        /// CRM客户录入窗体
        /// </summary>
        /// <param name="customerRobj">客户数据对象</param>
        ICrmCustomerInsDialog CrmCustomerInsDialog(CrmCustomerArchivesRobj customerRobj);

        /// <summary>
        /// Gets the UI element permissions
        /// </summary>  
        /// <param name="popedom">业务管理权限</param>
        bool CrmReviseIsHasPopedom(CrmRevisePopedom popedom);

        /// <summary>
        /// CRM客户浏览窗体
        /// </summary>
        /// <param name="CrmID">CRM客户管理编号</param>
        /// <param name="customerClass">客户类别</param>
        ICrmCustomerSeeDialog CrmCustomerSeeDialog(string CrmID, CrmCustomerClass customerClass);

        /// <summary>
        /// CRM客户浏览窗体
        /// </summary>
        /// <param name="primaryValue">一个RefererP2P 列</param>
        ICrmCustomerSeeDialog CrmCustomerSeeDialog(string primaryValue);

        /// <summary>
        /// 短信息录入到CRM客户编码中
        /// </summary>
        /// <param name="CrmID">CRM客户管理编号</param>
        /// <param name="robj">数据对象</param>
        ICrmSmsSendMsgInsForCrmIDDialog CrmSmsSendMsgInsForCrmID(string CrmID, CrmPhoneModemSmsSendMsgRobj robj);

        /// <summary>
        /// 短信息录入到手机中
        /// </summary>
        /// <param name="phoneList">手机列表</param>
        /// <param name="robj">数据对象</param>
        ICrmSmsSendMsgInsForPhoneNumberDialog CrmSmsSendMsgInsForPhoneNumber(List<string> phoneList, CrmPhoneModemSmsSendMsgRobj robj);

        /// <summary>
        /// 短信息录入到批量
        /// </summary>
        /// <param name="robj">数据对象[传入msg]</param>
        ICrmSmsSendMsgInsForBatchDialog CrmSmsSendMsgInsForBatch(CrmPhoneModemSmsSendMsgRobj robj);

        /// <summary>
        /// CRM客户综合浏览窗体
        /// </summary>
        /// <param name="CrmID">CRM客户管理编号</param>
        ICrmCServiceSyntheticalSeeDialog CrmCServiceSyntheticalSeeDialog(string CrmID);
    }
}
