// Stand-in for the product's SOAP server: WebService/UserLoginManage.asmx.
using System.Data;
using System.ServiceModel;
using System.Text;
using System.Xml;

namespace SoapServer
{
    [ServiceContract(Namespace = Soap.Ns)]
    public class UserLoginManage
    {
        public const int StaffActive = 110203001;

        readonly DataStore _Store;
        readonly Sessions _Sessions;
        readonly Caller _Caller;
        readonly ServerSettings _Settings;

        public UserLoginManage(DataStore store, Sessions sessions, Caller caller, ServerSettings settings)
        {
            _Store = store;
            _Sessions = sessions;
            _Caller = caller;
            _Settings = settings;
        }

        [OperationContract]
        public Retinfo UserSignIn(UserCredentials credentials)
        {
            return _Store.Use(set =>
            {
                DataRow staff = set.Tables["CorpStaff"].AsEnumerable().FirstOrDefault(row =>
                    string.Equals((string)row["UserName"], credentials.UserName, StringComparison.OrdinalIgnoreCase));
                if (staff == null || !string.Equals((string)staff["UPassword"], credentials.Password, StringComparison.OrdinalIgnoreCase))
                {
                    return Retinfo.Wrong("用户名或密码错误！");
                }
                if ((int)staff["RecState"] != StaffActive)
                {
                    return Retinfo.Wrong("该职员不在职，不能登录！");
                }
                return Retinfo.Right(_Sessions.Open((string)staff["ZGuid"]), DataStore.ToBytes(Records.Staff(set, staff)));
            });
        }

        /// <summary>The AppZLib files of the current client build, the modules (none) and the navigates.</summary>
        [OperationContract]
        public byte[] GetAppClientArchitecture()
        {
            _Caller.Require();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Architecture");
            doc.AppendChild(root);
            XmlElement appZLib = Add(root, "AppZLib", null);
            XmlElement files = Add(appZLib, "FilesList", null);
            string folder = Path.Combine(_Settings.FilesFolder, "Client.CNF.CST.v" + _Settings.ClientCnfCstBuild, "AppZLib");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal))
                {
                    Add(files, "FileName", Path.GetFileName(file));
                }
            }
            Add(appZLib, "LaunchFileName", _Settings.AppZLibLaunchFileName);
            Add(appZLib, "LaunchClassName", _Settings.AppZLibLaunchClassName);
            Add(root, "ModulesList", null);
            XmlElement navigates = Add(root, "NavigatesList", null);
            _Store.Use(set =>
            {
                foreach (DataRow row in set.Tables["Navigate"].Select("", "Taxis ASC"))
                {
                    XmlElement navigate = Add(navigates, "Navigate", null);
                    Add(navigate, "ZGuid", (string)row["ZGuid"]);
                    Add(navigate, "ShowText", (string)row["ShowText"]);
                }
                return 0;
            });
            return Encoding.UTF8.GetBytes(doc.OuterXml);
        }

        static XmlElement Add(XmlElement parent, string name, string text)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            if (text != null) element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        [OperationContract]
        public void UserSignOut()
        {
            UserCredentials credentials = _Caller.Credentials;
            if (credentials != null) _Sessions.Close(credentials.SessionZGuid);
        }

        /// <summary>Ends every session but the caller's: all other users must log in again.</summary>
        [OperationContract]
        public void AllUserOffLine()
        {
            _Caller.Require();
            _Sessions.CloseAllBut(_Caller.Credentials.SessionZGuid);
        }
    }
}
