/*
 * Enumerations shared across modules. Some use nine-digit values made of a global enumeration
 * class number plus an item number; for example, DbServerMode items are 118101000 plus 1, 2, 21
 * and 31. The other enums count from 1, and two of them have no members.
 */
namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 本地已有同名文件时：Cancel 覆盖，Confirm 询问，Take 放弃
    /// </summary>
    public enum BatchOperateExisted
    {
        Cancel = 1,
        Confirm = 2,
        Take = 3,
        None = 4,
        /// <summary>
        /// These aliases share the value 1 with Cancel, so a stored 1 cannot tell the three apart,
        /// and ToString may return any of their names.
        /// </summary>
        Overrideit = Cancel,
        RightNavigateRefresh = Cancel,
    }

    public enum ExecuteType
    {
        New = 1,
        Modify = 2,
        See = 3,
        Insert = 4,
        Update = 5,
    }

    public enum FormSelectorMode
    {
        Single = 1,
        Multi = 2,
    }

    /// <summary>
    /// 数据库服务器模式（全局枚举类 118101000）
    /// </summary>
    public enum DbServerMode
    {
        LocalhostSQLite = 118101001,
        RemoteSQLite = 118101002,
        RemoteSQLServer = 118101021,
        RemoteService = 118101031,
    }

    /// <summary>
    /// 数据库服务器级别（全局枚举类 118102000）
    /// </summary>
    public enum DbServerClass
    {
        WareHouse = 118102001,
        AssemblyLink = 118102002,
        BranchStore = 118102003,
    }

    /// <summary>
    /// 职员工作与 SYBEDOR 的对接方式（全局枚举类 110204000）
    /// </summary>
    public enum AllCorpStaffLinkSybedorMode
    {
        Independent = 110204001,
        Linked = 110204002,
    }

    public enum AllCorpBranchForMotive
    {
        Void = 1,
        FormStaffManage = 2,
    }

    public enum SortTaxisType
    {
        UpMore = 1,
        DownMore = 2,
        UpOne = 3,
        DownOne = 4,
        UpTop = 5,
        DownBottom = 6,
    }

    /// <summary>
    /// With no members, a variable of this type can only hold bare numeric values, such as the
    /// default 0.
    /// </summary>
    public enum CrmCustomerClass
    {
    }

    public enum CrmRevisePopedom
    {
    }
}
