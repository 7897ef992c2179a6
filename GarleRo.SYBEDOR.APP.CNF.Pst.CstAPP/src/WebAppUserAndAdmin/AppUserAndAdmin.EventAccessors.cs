/*
 * Gives a SOAP client proxy built on SoapHttpClientProtocol one completion event per remote
 * operation, covering corp staff settings, branch store rows, the Appdb mirror and the
 * ServerAndClientHdio file and directory calls. Each event is backed by its own private delegate
 * field, named after the event in camel case with a Field suffix. Its add and remove accessors
 * only combine or detach handlers on that field. So the field always holds exactly the handlers
 * currently subscribed, in the order they were added.
 */
using System.Web.Services.Protocols;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin
{
	public partial class AppUserAndAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {
		
        /// <remarks/>
        public event CorpStaffManageRowTaxisCompletedEventHandler CorpStaffManageRowTaxisCompleted
        {
            // The += builds a new combined delegate and stores it in the field, so adding the same
            // handler twice puts it in the list twice, and it then runs twice each time the
            // delegate is invoked.
            add { corpStaffManageRowTaxisCompletedField += value; }
            // The -= removes only the last occurrence of the handler. Removing one that was never
            // added leaves the field unchanged, and removing the only handler sets the field back
            // to null.
            remove { corpStaffManageRowTaxisCompletedField -= value; }
        }
        
        /// <remarks/>
        public event CorpStaffSettingDataGetDataCompletedEventHandler CorpStaffSettingDataGetDataCompleted
        {
            // With handlers A and then B subscribed, the field holds the invocation list [A, B],
            // and invoking it runs A before B.
            add { corpStaffSettingDataGetDataCompletedField += value; }
            // Removal matches delegates by target and method, so a lambda written a second time
            // compiles to a different method and does not detach the one added earlier.
            remove { corpStaffSettingDataGetDataCompletedField -= value; }
        }
        
        /// <remarks/>
        public event CorpStaffSettingDataSetDataCompletedEventHandler CorpStaffSettingDataSetDataCompleted
        {
            add { corpStaffSettingDataSetDataCompletedField += value; }
            remove { corpStaffSettingDataSetDataCompletedField -= value; }
        }
        
        /// <remarks/>
        public event CorpStaffSettingDataGetListCopyCompletedEventHandler CorpStaffSettingDataGetListCopyCompleted
        {
            add { corpStaffSettingDataGetListCopyCompletedField += value; }
            remove { corpStaffSettingDataGetListCopyCompletedField -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreGetListCopyCompletedEventHandler CorpBranchStoreGetListCopyCompleted
        {
            // Because each event has its own delegate type, the compiler checks at subscription
            // time that a handler fits that event's arguments.
            add { corpBranchStoreGetListCopyCompletedField += value; }
            remove { corpBranchStoreGetListCopyCompletedField -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowInsCompletedEventHandler CorpBranchStoreRowInsCompleted
        {
            add { corpBranchStoreRowInsCompletedField += value; }
            remove { corpBranchStoreRowInsCompletedField -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowOvrCompletedEventHandler CorpBranchStoreRowOvrCompleted
        {
            add { corpBranchStoreRowOvrCompletedField += value; }
            remove { corpBranchStoreRowOvrCompletedField -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowDelCompletedEventHandler CorpBranchStoreRowDelCompleted
        {
            add { corpBranchStoreRowDelCompletedField += value; }
            remove { corpBranchStoreRowDelCompletedField -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreGetRobjCompletedEventHandler CorpBranchStoreGetRobjCompleted
        {
            add { corpBranchStoreGetRobjCompletedField += value; }
            remove { corpBranchStoreGetRobjCompletedField -= value; }
        }

        /// <remarks/>
        public event CorpBranchStoreRowTaxisCompletedEventHandler CorpBranchStoreRowTaxisCompleted
        {
            add { corpBranchStoreRowTaxisCompletedField += value; }
            remove { corpBranchStoreRowTaxisCompletedField -= value; }
        }
        
        /// <remarks/>
        public event AppdbMirroredClearCompletedEventHandler AppdbMirroredClearCompleted
        {
            // Subscribing null leaves the field as it was, because combining any delegate with
            // null returns the other delegate unchanged.
            add { appdbMirroredClearCompletedField += value; }
            remove { appdbMirroredClearCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileMD5CompletedEventHandler ServerAndClientHdioFileMD5Completed
        {
            // The ServerAndClientHdio events from here on each have a separate field, so a handler
            // attached to one file operation's completion is never invoked through another's
            // field.
            add { serverAndClientHdioFileMD5CompletedField += value; }
            remove { serverAndClientHdioFileMD5CompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileReadBytesCompletedEventHandler ServerAndClientHdioFileReadBytesCompleted
        {
            add { serverAndClientHdioFileReadBytesCompletedField += value; }
            remove { serverAndClientHdioFileReadBytesCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileReadLengthCompletedEventHandler ServerAndClientHdioFileReadLengthCompleted
        {
            add { serverAndClientHdioFileReadLengthCompletedField += value; }
            remove { serverAndClientHdioFileReadLengthCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileReadBlockCompletedEventHandler ServerAndClientHdioFileReadBlockCompleted
        {
            add { serverAndClientHdioFileReadBlockCompletedField += value; }
            remove { serverAndClientHdioFileReadBlockCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileWriteBytesCompletedEventHandler ServerAndClientHdioFileWriteBytesCompleted
        {
            add { serverAndClientHdioFileWriteBytesCompletedField += value; }
            remove { serverAndClientHdioFileWriteBytesCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileWriteBlankCompletedEventHandler ServerAndClientHdioFileWriteBlankCompleted
        {
            // Unsubscribing from inside a handler while the delegate is being invoked does not
            // affect that invocation. Delegates are immutable, and -= stores a new list in the
            // field while the running call keeps using the old one.
            add { serverAndClientHdioFileWriteBlankCompletedField += value; }
            remove { serverAndClientHdioFileWriteBlankCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileWriteBlockCompletedEventHandler ServerAndClientHdioFileWriteBlockCompleted
        {
            add { serverAndClientHdioFileWriteBlockCompletedField += value; }
            remove { serverAndClientHdioFileWriteBlockCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileCopyCompletedEventHandler ServerAndClientHdioFileCopyCompleted
        {
            add { serverAndClientHdioFileCopyCompletedField += value; }
            remove { serverAndClientHdioFileCopyCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileMoveCompletedEventHandler ServerAndClientHdioFileMoveCompleted
        {
            add { serverAndClientHdioFileMoveCompletedField += value; }
            remove { serverAndClientHdioFileMoveCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileExistsCompletedEventHandler ServerAndClientHdioFileExistsCompleted
        {
            add { serverAndClientHdioFileExistsCompletedField += value; }
            remove { serverAndClientHdioFileExistsCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioFileDeleteCompletedEventHandler ServerAndClientHdioFileDeleteCompleted
        {
            add { serverAndClientHdioFileDeleteCompletedField += value; }
            remove { serverAndClientHdioFileDeleteCompletedField -= value; }
        }
        
        /// <remarks/>
        public event ServerAndClientHdioDirectoryExistsCompletedEventHandler ServerAndClientHdioDirectoryExistsCompleted
        {
            // While subscribed, the field holds a reference to each handler's target object. That
            // object then stays reachable for as long as this proxy is, unless it is removed here.
            add { serverAndClientHdioDirectoryExistsCompletedField += value; }
            remove { serverAndClientHdioDirectoryExistsCompletedField -= value; }
        }
    }
}
