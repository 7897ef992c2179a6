using System.Web.Services.Protocols;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin
{
	public partial class AppUserAndAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
        /// <remarks/>
        public event CorpStaffManageRowTaxisCompletedEventHandler CorpStaffManageRowTaxisCompleted
        {
            // Add and remove must name the same member; if they differ, a removed handler stays
            // attached and keeps being called when this call completes.
            add { bp += value; }
            remove { bp -= value; }
        }
        
        /// <remarks/>
        public event CorpStaffSettingDataGetDataCompletedEventHandler CorpStaffSettingDataGetDataCompleted
        {
            // Each event keeps its own member, so a handler attached here is raised only for the
            // settings read, not for the settings write or list copy beside it.
            add { bq += value; }
            remove { bq -= value; }
        }
        
        /// <remarks/>
        public event CorpStaffSettingDataSetDataCompletedEventHandler CorpStaffSettingDataSetDataCompleted
        {
            add { br += value; }
            remove { br -= value; }
        }
        
        /// <remarks/>
        public event CorpStaffSettingDataGetListCopyCompletedEventHandler CorpStaffSettingDataGetListCopyCompleted
        {
            add { bs += value; }
            remove { bs -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreGetListCopyCompletedEventHandler CorpBranchStoreGetListCopyCompleted
        {
            add { bt += value; }
            remove { bt -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowInsCompletedEventHandler CorpBranchStoreRowInsCompleted
        {
            add { bu += value; }
            remove { bu -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowOvrCompletedEventHandler CorpBranchStoreRowOvrCompleted
        {
            add { bv += value; }
            remove { bv -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowDelCompletedEventHandler CorpBranchStoreRowDelCompleted
        {
            add { bw += value; }
            remove { bw -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreGetRobjCompletedEventHandler CorpBranchStoreGetRobjCompleted
        {
            add { bx += value; }
            remove { bx -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowTaxisCompletedEventHandler CorpBranchStoreRowTaxisCompleted
        {
            add { bz += value; }
            remove { bz -= value; }
        }
        
        /// <remarks/>
        public event AppdbMirroredClearCompletedEventHandler AppdbMirroredClearCompleted
        {
            add { ca += value; }
            remove { ca -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileMD5CompletedEventHandler ServerAndClientHdioFileMD5Completed
        {
            add { cb += value; }
            remove { cb -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileReadBytesCompletedEventHandler ServerAndClientHdioFileReadBytesCompleted
        {
            // The file read and write events are separate per operation, so a caller waiting on
            // both a block read and a block write must subscribe to each.
            add { cc += value; }
            remove { cc -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileReadLengthCompletedEventHandler ServerAndClientHdioFileReadLengthCompleted
        {
            add { cd += value; }
            remove { cd -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileReadBlockCompletedEventHandler ServerAndClientHdioFileReadBlockCompleted
        {
            add { ce += value; }
            remove { ce -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileWriteBytesCompletedEventHandler ServerAndClientHdioFileWriteBytesCompleted
        {
            add { cf += value; }
            remove { cf -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileWriteBlankCompletedEventHandler ServerAndClientHdioFileWriteBlankCompleted
        {
            add { cg += value; }
            remove { cg -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileWriteBlockCompletedEventHandler ServerAndClientHdioFileWriteBlockCompleted
        {
            add { ch += value; }
            remove { ch -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileCopyCompletedEventHandler ServerAndClientHdioFileCopyCompleted
        {
            add { ci += value; }
            remove { ci -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileMoveCompletedEventHandler ServerAndClientHdioFileMoveCompleted
        {
            add { cj += value; }
            remove { cj -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileExistsCompletedEventHandler ServerAndClientHdioFileExistsCompleted
        {
            add { ck += value; }
            remove { ck -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileDeleteCompletedEventHandler ServerAndClientHdioFileDeleteCompleted
        {
            add { cl += value; }
            remove { cl -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioDirectoryExistsCompletedEventHandler ServerAndClientHdioDirectoryExistsCompleted
        {
            add { cm += value; }
            remove { cm -= value; }
        }
    }
}
