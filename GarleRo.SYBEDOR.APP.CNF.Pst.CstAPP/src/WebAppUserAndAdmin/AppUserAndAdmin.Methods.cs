/*
 * Client proxy for the user-and-admin SOAP service, together with the header and result types it
 * exchanges. Each blocking method passes its operation name and an argument array to the base
 * class Invoke, which sends a document-literal wrapped request carrying the UserCredentials header
 * named in its SoapHeader attribute. It then casts the first element of the reply array to the
 * declared return type, and binary payloads cross as base64 elements. CorpStaffSettingDataSetData
 * also has an event-style asynchronous pair whose completion callback relays error, cancellation
 * and user state to a stored handler. Warning 1591, for public members without XML comments, is
 * off for the file and restored at its end.
 */
#pragma warning disable 1591

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebAppUserAndAdmin {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    /// <remarks/>
    public partial class AppUserAndAdmin : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Completion handlers for asynchronous calls, one field per operation, each typed by a
        /// delegate declared at the end of the namespace; every field starts null until something
        /// assigns it.
        /// </summary>
        private CorpStaffManageRowTaxisCompletedEventHandler corpStaffManageRowTaxisCompletedField;
        private CorpStaffSettingDataGetDataCompletedEventHandler corpStaffSettingDataGetDataCompletedField;
        /// <summary>
        /// OnCorpStaffSettingDataSetDataOperationCompleted reads this field, and while it is null a
        /// finished asynchronous save is reported to no one.
        /// </summary>
        private CorpStaffSettingDataSetDataCompletedEventHandler corpStaffSettingDataSetDataCompletedField;
        private CorpStaffSettingDataGetListCopyCompletedEventHandler corpStaffSettingDataGetListCopyCompletedField;
        private CorpBranchStoreGetListCopyCompletedEventHandler corpBranchStoreGetListCopyCompletedField;
        private CorpBranchStoreRowInsCompletedEventHandler corpBranchStoreRowInsCompletedField;
        private CorpBranchStoreRowOvrCompletedEventHandler corpBranchStoreRowOvrCompletedField;
        private CorpBranchStoreRowDelCompletedEventHandler corpBranchStoreRowDelCompletedField;
        private CorpBranchStoreGetRobjCompletedEventHandler corpBranchStoreGetRobjCompletedField;
        private CorpBranchStoreRowTaxisCompletedEventHandler corpBranchStoreRowTaxisCompletedField;
        private AppdbMirroredClearCompletedEventHandler appdbMirroredClearCompletedField;
        private ServerAndClientHdioFileMD5CompletedEventHandler serverAndClientHdioFileMD5CompletedField;
        private ServerAndClientHdioFileReadBytesCompletedEventHandler serverAndClientHdioFileReadBytesCompletedField;
        private ServerAndClientHdioFileReadLengthCompletedEventHandler serverAndClientHdioFileReadLengthCompletedField;
        private ServerAndClientHdioFileReadBlockCompletedEventHandler serverAndClientHdioFileReadBlockCompletedField;
        private ServerAndClientHdioFileWriteBytesCompletedEventHandler serverAndClientHdioFileWriteBytesCompletedField;
        private ServerAndClientHdioFileWriteBlankCompletedEventHandler serverAndClientHdioFileWriteBlankCompletedField;
        private ServerAndClientHdioFileWriteBlockCompletedEventHandler serverAndClientHdioFileWriteBlockCompletedField;
        private ServerAndClientHdioFileCopyCompletedEventHandler serverAndClientHdioFileCopyCompletedField;
        private ServerAndClientHdioFileMoveCompletedEventHandler serverAndClientHdioFileMoveCompletedField;
        private ServerAndClientHdioFileExistsCompletedEventHandler serverAndClientHdioFileExistsCompletedField;
        private ServerAndClientHdioFileDeleteCompletedEventHandler serverAndClientHdioFileDeleteCompletedField;
        private ServerAndClientHdioDirectoryExistsCompletedEventHandler serverAndClientHdioDirectoryExistsCompletedField;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ProductTitle", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProductTitle() {
            // Invoke finds this method's SOAP settings by the name string, so the string must
            // match the C# method name exactly; renaming one without the other makes every call
            // fail. The empty array must still be passed when the operation takes no arguments.
            object[] results = this.Invoke("ProductTitle", new object[] {});
            // The first element of the reply array is the return value, and a reference cast to
            // string gives null rather than throwing when that element is null.
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CopyrightType", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyrightType() {
            // Same shape as ProductTitle: no arguments, one blocking round trip, and the header
            // taken from UserCredentialsValue at the moment of the call.
            object[] results = this.Invoke("CopyrightType", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CopyrightDate", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyrightDate() {
            // The value is returned as the text the service sends, with no date parsing on this
            // side, so callers needing a date value convert it themselves.
            object[] results = this.Invoke("CopyrightDate", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ProductSupport", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ProductSupport() {
            // A SOAP fault from the service surfaces as a SoapException and a network failure as a
            // WebException; no method in this proxy catches either, so callers handle them.
            object[] results = this.Invoke("ProductSupport", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/LicensedToFullName", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LicensedToFullName() {
            // Blocks the calling thread for the whole round trip, so on a UI thread the window
            // stops responding until the reply or a timeout arrives.
            object[] results = this.Invoke("LicensedToFullName", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/LicensedToShortName", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string LicensedToShortName() {
            // Nothing is cached in the proxy, so each call goes back to the server and any reuse
            // of the value is up to the caller.
            object[] results = this.Invoke("LicensedToShortName", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CopyrightWarning", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CopyrightWarning() {
            object[] results = this.Invoke("CopyrightWarning", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ClientCnfCstBuild", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ClientCnfCstBuild() {
            // One of three build strings the service reports; the client, database and
            // server-service values come from separate calls and are not compared here.
            object[] results = this.Invoke("ClientCnfCstBuild", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DatabaseBuild", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DatabaseBuild() {
            // Database build string, fetched on its own round trip like the other two build
            // values.
            object[] results = this.Invoke("DatabaseBuild", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerServiceBuild", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ServerServiceBuild() {
            // Server-service build string, again a separate blocking call with no arguments.
            object[] results = this.Invoke("ServerServiceBuild", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/AppClientCloose", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AppClientCloose() {
            // The int comes back boxed in the reply array and is unboxed by this cast, which must
            // name exactly int, because unboxing to another numeric type throws
            // InvalidCastException.
            object[] results = this.Invoke("AppClientCloose", new object[] {});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/MachineID_Now", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string MachineID_Now() {
            // No argument is sent, so the request body carries nothing beyond the operation name
            // and the credentials header.
            object[] results = this.Invoke("MachineID_Now", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/LicenseKey", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo LicenseKey(string key) {
            // The key is the only argument and travels as a plain string element in the request
            // body; the reply is deserialized into the Retinfo type declared below.
            object[] results = this.Invoke("LicenseKey", new object[] {key});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbEnumGetListCopy", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)]
        public byte[][] GlbEnumGetListCopy(string filter, string sort) {
            // filter and sort go to the server as two strings, and the reply is an array of base64
            // items, each decoded into its own byte array for the caller to deserialize.
            object[] results = this.Invoke("GlbEnumGetListCopy", new object[] {filter, sort});
            return ((byte[][])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbSettingDataGetListCopy", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)]
        public byte[][] GlbSettingDataGetListCopy(string filter, string sort) {
            // The array order, filter then sort, must match the operation's parameter order,
            // because the wrapped request writes the elements in that order.
            object[] results = this.Invoke("GlbSettingDataGetListCopy", new object[] {filter, sort});
            return ((byte[][])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbSettingDataGetRobj", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GlbSettingDataGetRobj(string zguid) {
            // Fetches one object by its id as raw serialized bytes, decoded from the single base64
            // reply element.
            object[] results = this.Invoke("GlbSettingDataGetRobj", new object[] {zguid});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbSettingDataRowListOvr", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo GlbSettingDataRowListOvr(string[] zguids, [System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)] byte[][] rows) {
            // Ids and rows travel as two separate arrays, and the proxy checks neither that their
            // lengths match nor that either is non-null.
            object[] results = this.Invoke("GlbSettingDataRowListOvr", new object[] {zguids, rows});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerMode", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DbServerMode() {
            // The mode code is unboxed as an int and read fresh on every call, since the proxy
            // keeps no copy.
            object[] results = this.Invoke("DbServerMode", new object[] {});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerClass", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DbServerClass() {
            // Class code as an int, another separate round trip with no arguments.
            object[] results = this.Invoke("DbServerClass", new object[] {});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerLinkCorpBranchZGuid", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DbServerLinkCorpBranchZGuid() {
            // The linked branch's id and its text come from two separate calls, so a change on the
            // server between them can leave a caller with a mismatched pair.
            object[] results = this.Invoke("DbServerLinkCorpBranchZGuid", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerLinkCorpBranchText", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DbServerLinkCorpBranchText() {
            // Text counterpart of DbServerLinkCorpBranchZGuid, fetched independently of it.
            object[] results = this.Invoke("DbServerLinkCorpBranchText", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffLinkSybedorMode", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CorpStaffLinkSybedorMode() {
            // Another int code unboxed from the reply; the cast rules noted for AppClientCloose
            // apply here too.
            object[] results = this.Invoke("CorpStaffLinkSybedorMode", new object[] {});
            return ((int)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffSettingDataGetData", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CorpStaffSettingDataGetData() {
            // No argument is sent, so the only per-user input the request carries is the
            // UserCredentials header.
            object[] results = this.Invoke("CorpStaffSettingDataGetData", new object[] {});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffSettingDataSetData", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpStaffSettingDataSetData([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // Blocking counterpart of CorpStaffSettingDataSetDataAsync below, and unlike that path
            // it hands the service's Retinfo back to the caller.
            object[] results = this.Invoke("CorpStaffSettingDataSetData", new object[] {data});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageGetListCopy", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)]
        public byte[][] CorpStaffManageGetListCopy(string filter, string sort) {
            // Staff list with the same filter-then-sort argument order as the other list queries,
            // one byte array per returned item.
            object[] results = this.Invoke("CorpStaffManageGetListCopy", new object[] {filter, sort});
            return ((byte[][])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageGetRobj", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CorpStaffManageGetRobj(string zguid) {
            // One staff record by id, returned as raw bytes for the caller to deserialize.
            object[] results = this.Invoke("CorpStaffManageGetRobj", new object[] {zguid});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageGetRobjForUserName", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CorpStaffManageGetRobjForUserName(string userName) {
            // Looks a record up by user name instead of id, and the name travels in the body,
            // apart from the UserName in the header.
            object[] results = this.Invoke("CorpStaffManageGetRobjForUserName", new object[] {userName});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageRowIns", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpStaffManageRowIns([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] robj) {
            // Insert sends only the serialized object, with no separate id argument as RowOvr and
            // RowDel have.
            object[] results = this.Invoke("CorpStaffManageRowIns", new object[] {robj});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageRowOvr", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpStaffManageRowOvr(string zguid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] robj, bool isOvrPassword) {
            // isOvrPassword goes as a boolean element after the id and the object, and the proxy
            // attaches no meaning to it.
            object[] results = this.Invoke("CorpStaffManageRowOvr", new object[] {zguid, robj, isOvrPassword});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageRowDel", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpStaffManageRowDel(string zguid, string cdcSign) {
            // The id and the cdcSign string are passed through untouched in that order.
            object[] results = this.Invoke("CorpStaffManageRowDel", new object[] {zguid, cdcSign});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpStaffManageRowTaxis", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpStaffManageRowTaxis(string zguidA, string zguidB) {
            // Takes two ids, A then B, and the request writes them in that order, so swapping the
            // arguments changes what is sent.
            object[] results = this.Invoke("CorpStaffManageRowTaxis", new object[] {zguidA, zguidB});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpBranchStoreGetListCopy", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)]
        public byte[][] CorpBranchStoreGetListCopy(string filter, string sort) {
            // Branch list with the same filter-and-sort convention as the staff list.
            object[] results = this.Invoke("CorpBranchStoreGetListCopy", new object[] {filter, sort});
            return ((byte[][])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpBranchStoreGetRobj", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] CorpBranchStoreGetRobj(string zguid) {
            // One branch record by id, returned as raw serialized bytes.
            object[] results = this.Invoke("CorpBranchStoreGetRobj", new object[] {zguid});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpBranchStoreRowIns", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpBranchStoreRowIns([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] robj) {
            // Same insert shape as CorpStaffManageRowIns: a single base64 object and no separate
            // id.
            object[] results = this.Invoke("CorpBranchStoreRowIns", new object[] {robj});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpBranchStoreRowOvr", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpBranchStoreRowOvr(string zguid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] robj) {
            // Unlike CorpStaffManageRowOvr there is no password flag, so the array holds just the
            // id and the object.
            object[] results = this.Invoke("CorpBranchStoreRowOvr", new object[] {zguid, robj});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/CorpBranchStoreRowDel", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo CorpBranchStoreRowDel(string zguid, string cdcSign) {
            // Same delete shape as the staff version: the id, then cdcSign.
            object[] results = this.Invoke("CorpBranchStoreRowDel", new object[] {zguid, cdcSign});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbLogStorageGetListCopy", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)]
        public byte[][] GlbLogStorageGetListCopy([System.Xml.Serialization.XmlArrayItemAttribute(DataType="base64Binary", IsNullable=false)] byte[][] conditions) {
            // GlbLogManage.mySearch builds the byte-array conditions for this call and decodes
            // each returned item back into a storage log object with the same serializer settings.
            object[] results = this.Invoke("GlbLogStorageGetListCopy", new object[] {conditions});
            return ((byte[][])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbLogStorageRowIns", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo GlbLogStorageRowIns([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] robj) {
            // GlbLogManage.InsLog calls this either directly or from a thread-pool work item, and
            // in the queued case the Retinfo returned here is discarded.
            object[] results = this.Invoke("GlbLogStorageRowIns", new object[] {robj});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GlbLogStorageRowDel", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo GlbLogStorageRowDel(string zguid) {
            // Deletes one log row by id, and unlike the staff and branch deletes it sends no
            // cdcSign.
            object[] results = this.Invoke("GlbLogStorageRowDel", new object[] {zguid});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerAndClientHdioFileMD5", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ServerAndClientHdioFileMD5(string uri) {
            // Takes only the uri and returns the service's string unchanged.
            object[] results = this.Invoke("ServerAndClientHdioFileMD5", new object[] {uri});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerAndClientHdioFileReadLength", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long ServerAndClientHdioFileReadLength(string uri) {
            // The length comes back as a long, so sizes beyond the int range survive, while
            // ReadBlock's count is an int. A large file therefore takes several reads: 2,500,000
            // bytes with a count of 1,048,576 needs offsets 0, 1,048,576 and 2,097,152.
            object[] results = this.Invoke("ServerAndClientHdioFileReadLength", new object[] {uri});
            return ((long)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerAndClientHdioFileReadBlock", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ServerAndClientHdioFileReadBlock(string uri, long offset, int count) {
            // offset is a long and count an int, and the proxy does not check the size of the
            // returned array against count.
            object[] results = this.Invoke("ServerAndClientHdioFileReadBlock", new object[] {uri, offset, count});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerAndClientHdioFileWriteBlank", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo ServerAndClientHdioFileWriteBlank(string uri, long length) {
            // Sends only a uri and a length, with no data.
            object[] results = this.Invoke("ServerAndClientHdioFileWriteBlank", new object[] {uri, length});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerAndClientHdioFileWriteBlock", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo ServerAndClientHdioFileWriteBlock(string uri, long offset, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] data) {
            // data is base64 in the request, so the body grows by about a third: a 3,000-byte
            // block becomes 4,000 characters of text.
            object[] results = this.Invoke("ServerAndClientHdioFileWriteBlock", new object[] {uri, offset, data});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/ServerAndClientHdioFileDelete", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo ServerAndClientHdioFileDelete(string uri) {
            // Deletes by uri and returns the service's Retinfo as is.
            object[] results = this.Invoke("ServerAndClientHdioFileDelete", new object[] {uri});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerHostSettingSign", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DbServerHostSettingSign() {
            // String read with no arguments, returned unchanged.
            object[] results = this.Invoke("DbServerHostSettingSign", new object[] {});
            return ((string)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerSettingIsUnchanged", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DbServerSettingIsUnchanged() {
            // The reply's first element is unboxed to bool, so the cast must name exactly bool.
            object[] results = this.Invoke("DbServerSettingIsUnchanged", new object[] {});
            return ((bool)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerCreateHostSettingSign", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo DbServerCreateHostSettingSign() {
            // No arguments; the outcome comes back only in the returned Retinfo.
            object[] results = this.Invoke("DbServerCreateHostSettingSign", new object[] {});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerSettingClearUp", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo DbServerSettingClearUp() {
            // Takes no arguments, so the proxy cannot narrow what the server acts on.
            object[] results = this.Invoke("DbServerSettingClearUp", new object[] {});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerDataClearUp", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo DbServerDataClearUp() {
            // Same no-argument shape as DbServerSettingClearUp, with the outcome in the returned
            // Retinfo.
            object[] results = this.Invoke("DbServerDataClearUp", new object[] {});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerDataExport", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo DbServerDataExport(int motive, int mode) {
            // motive and mode are sent as two int elements in that order, and the codes they carry
            // are set by the service.
            object[] results = this.Invoke("DbServerDataExport", new object[] {motive, mode});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/DbServerDataImport", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo DbServerDataImport(string fileUri) {
            // Takes a file uri string, and the proxy does not check that the file exists.
            object[] results = this.Invoke("DbServerDataImport", new object[] {fileUri});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/AppdbMirroredClear", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo AppdbMirroredClear() {
            // No arguments; the result is the service's Retinfo.
            object[] results = this.Invoke("AppdbMirroredClear", new object[] {});
            return ((Retinfo)(results[0]));
        }


        /// <remarks/>
        public void CorpStaffSettingDataSetDataAsync(byte[] data) {
            // Passes a null userState, so a completion handler cannot tell concurrent saves apart
            // through UserState.
            this.CorpStaffSettingDataSetDataAsync(data, null);
        }

        /// <remarks/>
        public void CorpStaffSettingDataSetDataAsync(byte[] data, object userState) {
            // The callback delegate is created once and reused by every later asynchronous save.
            if ((this.CorpStaffSettingDataSetDataOperationCompleted == null)) {
                this.CorpStaffSettingDataSetDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCorpStaffSettingDataSetDataOperationCompleted);
            }
            // InvokeAsync returns at once, and the callback is later posted through the
            // synchronization context that was current at this call, so a save started on a UI
            // thread completes on that thread.
            this.InvokeAsync("CorpStaffSettingDataSetData", new object[] {
                        data}, this.CorpStaffSettingDataSetDataOperationCompleted, userState);
        }

        private void OnCorpStaffSettingDataSetDataOperationCompleted(object arg) {
            // With no handler assigned, the completion is dropped without notice.
            if ((this.corpStaffSettingDataSetDataCompletedField != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are passed on; the Retinfo the service
                // returned stays in invokeArgs.Results and never reaches the handler.
                this.corpStaffSettingDataSetDataCompletedField(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returns true only when the host is localhost, matched case-insensitively, and the port
        /// is 1024 or higher; a null or empty url gives false. Example: localhost on port 8080
        /// gives true, and localhost on port 80 gives false.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null)
                        || (url == string.Empty))) {
                return false;
            }
            // The Uri constructor throws UriFormatException for a relative or malformed string,
            // and nothing catches it here.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap-service.example/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://soap-service.example/", IsNullable=false)]
    public partial class UserCredentials : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// Each property is written as an element of the SOAP header on every call that names
        /// UserCredentialsValue.
        /// </summary>
        public string ClientTechnic { get; set; }
        public string ServerURI { get; set; }
        public string UserZGuid { get; set; }
        public string SessionZGuid { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Popedom { get; set; }
        public string BranchZGuid { get; set; }
        public string BranchText { get; set; }
        /// <summary>
        /// RecClass and RecState are ints, so they are always written, as 0 when unset, whereas
        /// string properties left null are omitted.
        /// </summary>
        public int RecClass { get; set; }
        public int RecState { get; set; }
        public string PlusStr { get; set; }
        /// <summary>
        /// PlusObj crosses as base64 text, while PlusStr is sent as plain text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PlusObj { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap-service.example/")]
    public partial class Retinfo {
        /// <summary>
        /// This Retinfo is the service's result type and is a different type from the application's
        /// own Retinfo; GlbLogManage copies only IsRight and Message from it.
        /// </summary>
        public bool IsRight { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// GlbLogManage does not copy PlusStr and PlusObj, so anything the service returns there is
        /// lost in that conversion.
        /// </summary>
        public string PlusStr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PlusObj { get; set; }
    }

    /// <remarks/>
    public delegate void AppClientClooseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void AppdbMirroredClearCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ClientCnfCstBuildCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CopyrightDateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CopyrightTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CopyrightWarningCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpBranchStoreGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpBranchStoreGetRobjCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpBranchStoreRowDelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpBranchStoreRowInsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpBranchStoreRowOvrCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpBranchStoreRowTaxisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffLinkSybedorModeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageGetRobjCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageGetRobjForUserNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageRowDelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageRowInsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageRowOvrCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffManageRowTaxisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffSettingDataGetDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffSettingDataGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void CorpStaffSettingDataSetDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DatabaseBuildCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerClassCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerDataIsUnchangedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerHostSettingSignCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerLinkCorpBranchTextCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerLinkCorpBranchZGuidCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerModeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void DbServerSettingIsUnchangedCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbEnumGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbLogStorageGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbLogStorageRowDelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbLogStorageRowInsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbMaxNumberGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbSettingDataGetListCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbSettingDataGetRobjCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbSettingDataRowListOvrCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void GlbSettingDataRowOvrCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void LicenseKeyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void LicensedToFullNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void LicensedToShortNameCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void MachineID_NowCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void MachineID_SaveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ProductSupportCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ProductTitleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioDirectoryCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioDirectoryCreateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioDirectoryDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioDirectoryExistsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioDirectoryMoveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileCopyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileDeleteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileExistsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileMD5CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileMoveCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileReadBlockCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileReadBytesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileReadLengthCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileWriteBlankCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileWriteBlockCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerAndClientHdioFileWriteBytesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    public delegate void ServerServiceBuildCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}

#pragma warning restore 1591
