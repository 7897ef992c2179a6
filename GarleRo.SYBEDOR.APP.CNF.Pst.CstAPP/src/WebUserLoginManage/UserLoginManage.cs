#pragma warning disable 1591

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.WebUserLoginManage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Web.Services.WebServiceBindingAttribute(Name="UserLoginManageSoap", Namespace="http://soap-service.example/")]
    public partial class UserLoginManage : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Delegate for the asynchronous sign-out, created on first use by UserSignOutAsync and
        /// reused by later calls on this instance.
        /// </summary>
        private System.Threading.SendOrPostCallback UserSignOutOperationCompleted;

        /// <remarks/>
        public UserLoginManage() {
            // The endpoint is read from the settings entry once, at construction; assigning Url
            // afterwards sends the calls to another server.
            this.Url = global::GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.Properties.Settings.Default.SYBEDOR_WebUserLoginManage_UserLoginManage;
        }

        /// <remarks/>
        public UserCredentials UserCredentialsValue { get; set; }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/UserSignIn", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Retinfo UserSignIn(UserCredentials credentials) {
            // Invoke serializes the argument as the wrapped request element and returns the reply
            // parts; element 0 is the Retinfo reply.
            object[] results = this.Invoke("UserSignIn", new object[] {credentials});
            return ((Retinfo)(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/GetAppClientArchitecture", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetAppClientArchitecture() {
            // The reply travels as base64 text and is decoded back to bytes by the XML serializer
            // before the cast.
            object[] results = this.Invoke("GetAppClientArchitecture", new object[] {});
            return ((byte[])(results[0]));
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/UserSignOut", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UserSignOut() {
            // Nothing is returned; a SOAP fault from the server is raised by Invoke as an
            // exception.
            this.Invoke("UserSignOut", new object[] {});
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("UserCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soap-service.example/AllUserOffLine", RequestNamespace="http://soap-service.example/", ResponseNamespace="http://soap-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AllUserOffLine() {
            this.Invoke("AllUserOffLine", new object[] {});
        }

        /// <remarks/>
        public void UserSignOutAsync() {
            if ((this.UserSignOutOperationCompleted == null)) {
                this.UserSignOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserSignOutOperationCompleted);
            }
            // Starts the call without blocking and with no user state; when it ends, the callback
            // below runs.
            this.InvokeAsync("UserSignOut", new object[0], this.UserSignOutOperationCompleted, null);
        }

        /// <summary>
        /// Empty body, so the end of UserSignOutAsync raises no event from this class.
        /// </summary>
        private void OnUserSignOutOperationCompleted(object arg) {
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap-service.example/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://soap-service.example/", IsNullable=false)]
    public partial class UserCredentials : System.Web.Services.Protocols.SoapHeader {
        /// <summary>
        /// Each property is written as a child element of the header in the service namespace;
        /// string properties left null are left out of the XML.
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
        /// RecClass and RecState are plain ints, so they are always sent, as 0 when never set.
        /// </summary>
        public int RecClass { get; set; }
        public int RecState { get; set; }
        public string PlusStr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PlusObj { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap-service.example/")]
    public partial class Retinfo {
        /// <summary>
        /// Reply of UserSignIn; each property maps to the reply element of the same name.
        /// </summary>
        public bool IsRight { get; set; }
        public string Message { get; set; }
        public string PlusStr { get; set; }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PlusObj { get; set; }
    }
}

#pragma warning restore 1591
