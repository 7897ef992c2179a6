/*
 * Holds the logged-in user's session data and copies it member by member into another type.
 * CredentialsCopy<T> reads every public property of UserCredentials. It writes each value to a
 * writable property of T with the same name, or, failing that, to a public field with the same
 * name, and skips names that match neither. Values are assigned unchanged, so each matching member
 * needs a compatible type or the set call throws.
 */
using System;
using System.Reflection;

namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 登录用户的凭证
    /// </summary>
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

    /// <summary>
    /// 把凭证按成员名复制到另一个同名成员的类（如 Web 服务的 SOAP 头）
    /// </summary>
    public class CredentialsCopy<T> where T : new()
    {
        public T UserCredentialsCopy(UserCredentials credentials)
        {
            T target = new T();
            foreach (PropertyInfo source in typeof(UserCredentials).GetProperties())
            {
                object value = source.GetValue(credentials, null);
                PropertyInfo property = typeof(T).GetProperty(source.Name);
                // A writable property takes priority; a field with the same name is used only when
                // no such property exists.
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, value, null);
                    continue;
                }
                FieldInfo field = typeof(T).GetField(source.Name);
                if (field != null)
                {
                    field.SetValue(target, value);
                }
            }
            return target;
        }
    }
}
