/*
 * Produces hex text: an MD5 digest as 32 uppercase hex characters, and new record keys from a
 * random Guid in the same 32-character uppercase form.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 摘要计算：MD5 的大写十六进制文本（字符串按 UTF-8 计算）。服务端用同一文件计算文件摘要。
    /// </summary>
    public class EncryptDecrypt
    {
        public string MD5ComputeHash(string text)
        {
            // Null is hashed as empty text, so null and "" give the same digest.
            return MD5ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public string MD5ComputeHash(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives pairs separated by dashes; removing the dashes leaves 32 hex
                // characters.
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
            }
        }
    }

    /// <summary>
    /// 记录主键：32 位大写十六进制
    /// </summary>
    public static class ZGuidManage
    {
        public static string GetNewZGuid()
        {
            return Guid.NewGuid().ToString("N").ToUpper();
        }
    }
}
