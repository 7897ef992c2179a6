/*
 * Declares a staff selection dialog: the form to show, the chosen staff as a list and as one
 * string, and its selector mode settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;


namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public interface IAppCorpStaffSelectorDialog
    {
        System.Windows.Forms.Form AsShowUI { get; }

        List<String> SelectedStaffList { get; }

        String SelectedStaffArr { get; }

        FormSelectorMode FormSelectorMode { get; set; }

        bool IsOvrSelectorMode { set; get; }
    }


}
