namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class AppUserAndAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event ServerAndClientHdioDirectoryCreateCompletedEventHandler ServerAndClientHdioDirectoryCreateCompleted;

        /// <remarks/>
        public event ServerAndClientHdioDirectoryCopyCompletedEventHandler ServerAndClientHdioDirectoryCopyCompleted;

        /// <remarks/>
        public event ServerAndClientHdioDirectoryMoveCompletedEventHandler ServerAndClientHdioDirectoryMoveCompleted;

        /// <remarks/>
        public event ServerAndClientHdioDirectoryDeleteCompletedEventHandler ServerAndClientHdioDirectoryDeleteCompleted;

        /// <remarks/>
        public event DatabaseBuildCompletedEventHandler DatabaseBuildCompleted;

        /// <remarks/>
        public event ServerServiceBuildCompletedEventHandler ServerServiceBuildCompleted;

        /// <remarks/>
        public event CopyrightTypeCompletedEventHandler CopyrightTypeCompleted;

        /// <remarks/>
        public event CopyrightDateCompletedEventHandler CopyrightDateCompleted;

        /// <remarks/>
        public event ProductTitleCompletedEventHandler ProductTitleCompleted;

        /// <remarks/>
        public event ProductSupportCompletedEventHandler ProductSupportCompleted;

        /// <remarks/>
        public event LicensedToFullNameCompletedEventHandler LicensedToFullNameCompleted;

        /// <remarks/>
        public event LicensedToShortNameCompletedEventHandler LicensedToShortNameCompleted;

        /// <remarks/>
        public event CopyrightWarningCompletedEventHandler CopyrightWarningCompleted;

        /// <remarks/>
        public event ClientCnfCstBuildCompletedEventHandler ClientCnfCstBuildCompleted;

        /// <remarks/>
        public event MachineID_NowCompletedEventHandler MachineID_NowCompleted;

        /// <remarks/>
        public event MachineID_SaveCompletedEventHandler MachineID_SaveCompleted;

        /// <remarks/>
        public event LicenseKeyCompletedEventHandler LicenseKeyCompleted;

        /// <remarks/>
        public event AppClientClooseCompletedEventHandler AppClientClooseCompleted;

        /// <remarks/>
        public event CorpStaffLinkSybedorModeCompletedEventHandler CorpStaffLinkSybedorModeCompleted;

        /// <remarks/>
        public event DbServerModeCompletedEventHandler DbServerModeCompleted;

        /// <remarks/>
        public event DbServerClassCompletedEventHandler DbServerClassCompleted;

        /// <remarks/>
        public event DbServerLinkCorpBranchZGuidCompletedEventHandler DbServerLinkCorpBranchZGuidCompleted;

        /// <remarks/>
        public event DbServerLinkCorpBranchTextCompletedEventHandler DbServerLinkCorpBranchTextCompleted;

        /// <remarks/>
        public event DbServerHostSettingSignCompletedEventHandler DbServerHostSettingSignCompleted;

        /// <remarks/>
        public event DbServerSettingIsUnchangedCompletedEventHandler DbServerSettingIsUnchangedCompleted;

        /// <remarks/>
        public event DbServerDataIsUnchangedCompletedEventHandler DbServerDataIsUnchangedCompleted;
    }
}
