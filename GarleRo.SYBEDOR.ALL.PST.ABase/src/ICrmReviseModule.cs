using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// Customer maintenance contract; a change of CRM number must be applied here as well, or
    /// records keyed on the old number become orphaned.
    /// </summary>
    public interface ICrmReviseModule
    {
        /// <summary>
        /// 客户管理号码改变
        /// </summary>
        /// <param name="oldCrmID">需要改变的 旧CRM编号</param>
        /// <param name="newCrmID">需要改变的 新CRM编号</param>
        void CrmChangeCrmID(string oldCrmID, string newCrmID);

        /// <summary>
        /// 本功能的菜单列表
        /// </summary>
        ToolStripItem[] CrmMenusList();

        /// <summary>
        /// 功能显示文本目录
        /// </summary>
        string ShowText { get; }
    }
}
