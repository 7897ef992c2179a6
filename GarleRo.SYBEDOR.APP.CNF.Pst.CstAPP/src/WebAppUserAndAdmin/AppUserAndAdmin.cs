#pragma warning disable 1591

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AppUserAndAdminSoap", Namespace="http://soap-service.example/")]
    public partial class AppUserAndAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private UserCredentials userCredentialsValueField;
        
        private System.Threading.SendOrPostCallback GlbEnumGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbMaxNumberGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbSettingDataGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbSettingDataRowOvrOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbSettingDataRowListOvrOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbSettingDataGetRobjOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbLogStorageGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbLogStorageRowInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbLogStorageRowDelOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageRowInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageRowOvrOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageRowDelOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageGetRobjOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageGetRobjForUserNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffManageRowTaxisOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffSettingDataGetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffSettingDataSetDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffSettingDataGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpBranchStoreGetListCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpBranchStoreRowInsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpBranchStoreRowOvrOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpBranchStoreRowDelOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpBranchStoreGetRobjOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpBranchStoreRowTaxisOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppdbMirroredClearOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileMD5OperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileReadBytesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileReadLengthOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileReadBlockOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileWriteBytesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileWriteBlankOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileWriteBlockOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileMoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioFileDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioDirectoryExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioDirectoryCreateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioDirectoryCopyOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioDirectoryMoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerAndClientHdioDirectoryDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback DatabaseBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback ServerServiceBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyrightTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyrightDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductTitleOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProductSupportOperationCompleted;
        
        private System.Threading.SendOrPostCallback LicensedToFullNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback LicensedToShortNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback CopyrightWarningOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClientCnfCstBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback MachineID_NowOperationCompleted;
        
        private System.Threading.SendOrPostCallback MachineID_SaveOperationCompleted;
        
        private System.Threading.SendOrPostCallback LicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppClientClooseOperationCompleted;
        
        private System.Threading.SendOrPostCallback CorpStaffLinkSybedorModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerClassOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerLinkCorpBranchZGuidOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerLinkCorpBranchTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerHostSettingSignOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerSettingIsUnchangedOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerDataIsUnchangedOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerSettingClearUpOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerDataClearUpOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerCreateHostSettingSignOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerSettingExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerSettingImportOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerDataExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback DbServerDataImportOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public AppUserAndAdmin() {
            this.Url = global::GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Settings.Default.SYBEDOR_WebAppUserAndAdmin_AppUserAndAdmin;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public UserCredentials UserCredentialsValue {
            get {
                return this.userCredentialsValueField;
            }
            set {
                this.userCredentialsValueField = value;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GlbEnumGetListCopyCompletedEventHandler GlbEnumGetListCopyCompleted;
        
        public event GlbMaxNumberGetListCopyCompletedEventHandler GlbMaxNumberGetListCopyCompleted;
        
        public event GlbSettingDataGetListCopyCompletedEventHandler GlbSettingDataGetListCopyCompleted;
        
        public event GlbSettingDataRowOvrCompletedEventHandler GlbSettingDataRowOvrCompleted;
        
        public event GlbSettingDataRowListOvrCompletedEventHandler GlbSettingDataRowListOvrCompleted;
        
        public event GlbSettingDataGetRobjCompletedEventHandler GlbSettingDataGetRobjCompleted;
        
        public event GlbLogStorageGetListCopyCompletedEventHandler GlbLogStorageGetListCopyCompleted;
        
        public event GlbLogStorageRowInsCompletedEventHandler GlbLogStorageRowInsCompleted;
        
        public event GlbLogStorageRowDelCompletedEventHandler GlbLogStorageRowDelCompleted;
        
        public event CorpStaffManageGetListCopyCompletedEventHandler CorpStaffManageGetListCopyCompleted;
        
        public event CorpStaffManageRowInsCompletedEventHandler CorpStaffManageRowInsCompleted;
        
        public event CorpStaffManageRowOvrCompletedEventHandler CorpStaffManageRowOvrCompleted;
        
        public event CorpStaffManageRowDelCompletedEventHandler CorpStaffManageRowDelCompleted;
        
        public event CorpStaffManageGetRobjCompletedEventHandler CorpStaffManageGetRobjCompleted;
        
        public event CorpStaffManageGetRobjForUserNameCompletedEventHandler CorpStaffManageGetRobjForUserNameCompleted;
    }
}

#pragma warning restore 1591
