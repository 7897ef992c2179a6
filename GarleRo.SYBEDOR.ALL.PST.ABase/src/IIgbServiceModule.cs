using GarleRo.SYBEDOR.ALL.ABase;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 个体的业务模拟器
    /// </summary>
    public interface IIgbServiceModule
    {
        /// <summary>
        /// Customer maintenance module; it receives CRM number changes and supplies menu items.
        /// </summary>
        ICrmReviseModule CrmReviseModule { get; }

        /// <summary>
        /// IGB 客户CRM业务查询
        /// </summary>
        /// <param name="customerClass">客户类型</param>
        /// <param name="crmID">CRM客户管理号</param>
        IIgbCrmCustomerBusinessSearch CrmCustomerBusinessSearch(CrmCustomerClass customerClass, string crmID);

        /// <summary>
        /// 个体的业务模拟器
        /// </summary>
        IIgbBusinessSimulator IgbBusinessSimulator();
    }
}
