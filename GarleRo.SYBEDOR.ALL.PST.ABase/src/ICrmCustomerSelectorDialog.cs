/*
 * Returned by both ICrmServiceModule.CrmCustomerSelectorDialog overloads. They take a
 * FormSelectorMode and optionally a CrmCustomerClass, and the customers picked come back as a
 * list.
 */
using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface ICrmCustomerSelectorDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// 已经选中的客户列表
        /// </summary>
        List<CrmCustomerArchivesRobj> SelectedCustomerList { get; }
    }
}
