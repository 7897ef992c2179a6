// Stand-in for the product's SOAP server: live sessions and the caller of the current request.
using System.Collections.Concurrent;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using GarleRo.SYBEDOR.ALL.ABase;
using Microsoft.AspNetCore.Http;
using SoapCore.Extensibility;
using SoapCore.ServiceModel;

namespace SoapServer
{
    public class Sessions
    {
        readonly ConcurrentDictionary<string, string> _StaffBySession = new ConcurrentDictionary<string, string>();

        public string Open(string staffZGuid)
        {
            string session = ZGuidManage.GetNewZGuid();
            _StaffBySession[session] = staffZGuid;
            return session;
        }

        public bool IsLive(UserCredentials credentials)
        {
            string staff;
            return credentials != null && !string.IsNullOrEmpty(credentials.SessionZGuid)
                && _StaffBySession.TryGetValue(credentials.SessionZGuid, out staff) && staff == credentials.UserZGuid;
        }

        public void Close(string session)
        {
            string staff;
            if (session != null) _StaffBySession.TryRemove(session, out staff);
        }

        /// <summary>Ends every session but the one given.</summary>
        public void CloseAllBut(string session)
        {
            foreach (string other in _StaffBySession.Keys)
            {
                if (other != session) Close(other);
            }
        }
    }

    /// <summary>Reads the UserCredentials SOAP header of each request into the request's items.</summary>
    public class CredentialsInspector : IMessageInspector2
    {
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(UserCredentials), new XmlRootAttribute("UserCredentials") { Namespace = Soap.Ns });
        readonly IHttpContextAccessor _Accessor = new HttpContextAccessor();

        public object AfterReceiveRequest(ref Message message, ServiceDescription serviceDescription)
        {
            HttpContext httpContext = _Accessor.HttpContext;
            int index = message.Headers.FindHeader("UserCredentials", Soap.Ns);
            if (index >= 0)
            {
                using (var reader = message.Headers.GetReaderAtHeader(index))
                {
                    httpContext.Items[typeof(UserCredentials)] = (UserCredentials)Serializer.Deserialize(reader);
                }
            }
            return null;
        }

        public void BeforeSendReply(ref Message reply, ServiceDescription serviceDescription, object correlationState)
        {
        }
    }

    /// <summary>The caller of the current request, from its SOAP header.</summary>
    public class Caller
    {
        readonly IHttpContextAccessor _Accessor;
        readonly Sessions _Sessions;

        public Caller(IHttpContextAccessor accessor, Sessions sessions)
        {
            _Accessor = accessor;
            _Sessions = sessions;
        }

        public UserCredentials Credentials
        {
            get { return _Accessor.HttpContext.Items[typeof(UserCredentials)] as UserCredentials; }
        }

        /// <summary>The caller's staff ZGuid; refuses a call without a live session.</summary>
        public string Require()
        {
            UserCredentials credentials = Credentials;
            if (!_Sessions.IsLive(credentials))
            {
                throw new FaultException("未登录或登录已失效，请重新登录！");
            }
            return credentials.UserZGuid;
        }

        /// <summary>The server's address as the client reached it ("http://host:port/").</summary>
        public string ServerUri
        {
            get
            {
                HttpRequest request = _Accessor.HttpContext.Request;
                return request.Scheme + "://" + request.Host + "/";
            }
        }
    }
}
