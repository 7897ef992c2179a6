// Stand-in for the product's SOAP server: the types that travel in its messages.
using System.Xml.Serialization;

namespace SoapServer
{
    public static class Soap
    {
        public const string Ns = "http://soap-service.example/";
    }

    /// <summary>The SOAP header every client call carries (the members of ALL.ABase.UserCredentials).</summary>
    [XmlType(Namespace = Soap.Ns)]
    public class UserCredentials
    {
        public string ClientTechnic { get; set; }
        public string ServerURI { get; set; }
        public string UserZGuid { get; set; }
        public string SessionZGuid { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Popedom { get; set; }
        public string BranchZGuid { get; set; }
        public string BranchText { get; set; }
        public int RecClass { get; set; }
        public int RecState { get; set; }
        public string PlusStr { get; set; }
        public byte[] PlusObj { get; set; }
    }

    [XmlType(Namespace = Soap.Ns)]
    public class Retinfo
    {
        public bool IsRight { get; set; }
        public string Message { get; set; }
        public string PlusStr { get; set; }
        public byte[] PlusObj { get; set; }

        public static Retinfo Right(string plusStr = null, byte[] plusObj = null)
        {
            return new Retinfo { IsRight = true, Message = "", PlusStr = plusStr, PlusObj = plusObj };
        }

        public static Retinfo Wrong(string message)
        {
            return new Retinfo { IsRight = false, Message = message };
        }
    }
}
