/*
 * Three SMS entry dialog contracts are each returned by one ICrmServiceModule method: one for a
 * CRM ID, one for a phone list, one for batch.
 */
using GarleRo.SYBEDOR.ALL.ABase;
using System.Collections.Generic;
using System.Windows.Forms;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface ICrmSmsSendMsgInsForCrmIDDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// Returns one record, matching the single CRM ID it was opened for.
        /// </summary>
        CrmPhoneModemSmsSendMsgRobj GetRobj();
    }

    public interface ICrmSmsSendMsgInsForPhoneNumberDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        /// <summary>
        /// Returns a list, since this dialog is opened with a phone list.
        /// </summary>
        List<CrmPhoneModemSmsSendMsgRobj> GetList();
    }

    public interface ICrmSmsSendMsgInsForBatchDialog
    {
        /// <summary>
        /// 作为显示用户界面
        /// </summary>
        Form AsShowUI { get; }

        List<CrmPhoneModemSmsSendMsgRobj> GetList();
    }
}
