/*
 * Reads and changes Windows file and folder security through WMI's
 * Win32_LogicalFileSecuritySetting class, and reports a drive's file system through
 * Win32_LogicalDisk. SetupPathPopedom turns an account name into a SID with the advapi32
 * LookupAccountName call. It then reads the path's security descriptor, appends one entry for that
 * account to a copy of the DACL and writes it back, optionally walking through everything below a
 * folder. FindTrustee reads the same descriptor but only compares trustee names. The myManagePath
 * field is shared, and mySetSecurityDescriptor relies on SetupPathPopedom having set its server
 * and namespace first.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Management;
using System.Runtime.InteropServices;
namespace GarleRo.LIB.DNF.PathPopedomManagement
{
    public class PPManagement
    {
        #region 属性变量

        /// <summary>
        /// Shared by SetupPathPopedom and mySetSecurityDescriptor; only SetupPathPopedom sets
        /// Server and NamespacePath, and each call overwrites RelativePath, including calls nested
        /// in the recursive walk.
        /// </summary>
        ManagementPath myManagePath = new ManagementPath();

        #endregion
        #region Win32 API

        /// <summary>
        /// A null lpSystemName looks the account up on the local machine; cbSid and
        /// cbReferencedDomainName are buffer sizes going in and the lengths used coming out.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "LookupAccountName")]
        public static extern bool LookupAccountName(string lpSystemName, string lpAccountName,
            byte[] sid, ref int cbSid, StringBuilder ReferencedDomainName,
            ref int cbReferencedDomainName, ref int peUse);

        #endregion
        #region 方法

        public string GetFileSystem(string diskName)
        {
            // Stays empty when no disk matches the name, so callers get "" rather than an error
            // for an unknown drive.
            string resultString = "";
            // The drive letter goes inside single quotes in WQL, so backslashes and quotes are
            // escaped; "C" becomes the condition name='C:'.
            string safeDiskName = (diskName ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
            ManagementObjectSearcher mgrObject = new ManagementObjectSearcher
                ("select filesystem from Win32_LogicalDisk where name='" + safeDiskName + ":'");
            ManagementObjectCollection resultCollection = mgrObject.Get();
            foreach (ManagementObject resultObject in resultCollection)
            {
                PropertyDataCollection properties = resultObject.Properties;
                // Only filesystem is selected, so each object should carry that one property; if
                // several objects matched, the last one's value is returned.
                foreach (PropertyData m in properties)
                {
                    resultString = m.Value.ToString();
                }
            }
            return resultString;
        }

        public bool FindTrustee(string filePath, string userName)
        {
            // Holds the trustee Name values read from each access entry.
            ArrayList dACLColl = new ArrayList();
            ManagementPath managePath = new ManagementPath();
            managePath.Server = ".";
            managePath.NamespacePath = @"root\cimv2";
            // The path is placed inside single quotes in the WMI object path, its backslashes and
            // single quotes escaped.
            managePath.RelativePath = "Win32_LogicalFileSecuritySetting.Path='" + myObjectPathString(filePath) + "'";
            ManagementObject getObject = new ManagementObject(managePath);
            //读取文件描述符
            ManagementBaseObject outParams = getObject.InvokeMethod("GetSecurityDescriptor", null, null);
            //判断是否成功
            if ((uint)outParams.Properties["ReturnValue"].Value != 0)
            {
                throw new Exception("获取文件描述符失败");
            }
            else
            {
                //获取DACL
                ManagementBaseObject thisDesc = (ManagementBaseObject)outParams.Properties["Descriptor"].Value;
                ManagementBaseObject[] thisDACL = (ManagementBaseObject[])thisDesc.Properties["Dacl"].Value;
                //读取已经装载的DACL
                for (int i = 0; i < thisDACL.Length; i++)
                {
                    // Only the name is kept, not the domain or SID, so the same user name from two
                    // domains counts as a match.
                    dACLColl.Add(((ManagementBaseObject)thisDACL[i].Properties["Trustee"].Value).Properties["Name"].Value);
                }
                //判断dACLColl是否存在用户名
                return dACLColl.Contains(userName);
            }
        }

        public void SetupPathPopedom(string path, string userName, bool childSuccession)
        {

            // A 100-byte buffer for the SID; on success LookupAccountName writes the real length
            // back into cbSid.
            int cbSid = 100;
            byte[] sid = new byte[cbSid];
            StringBuilder strDomainName = new StringBuilder(255);
            int cbDomainNameSize = 255;
            // Overwritten with the account type by the lookup; its value is not used afterwards.
            int eUse = 255;
            //获取SID结构和域信息
            bool blSidLookupSucceded = LookupAccountName(null, userName, sid, ref cbSid, strDomainName, ref cbDomainNameSize, ref eUse);
            if (!blSidLookupSucceded)
            {
                // If the account cannot be resolved, nothing is changed and the caller is told.
                throw new Exception("获取用户SID失败");
            }
            // cbSid now holds the account's SID length.
            Array.Resize(ref sid, cbSid);

            myManagePath.Server = ".";
            myManagePath.NamespacePath = @"root\cimv2";
            // Each file or folder is addressed by its escaped path, e.g. C:\a'b becomes
            // Path='C:\\a\'b'.
            myManagePath.RelativePath = "Win32_LogicalFileSecuritySetting.Path='" + myObjectPathString(path) + "'";
            ManagementObject getObject = new ManagementObject(myManagePath);

            //读取文件描述符
            ManagementBaseObject outParams = getObject.InvokeMethod("GetSecurityDescriptor", null, null);
            //判断是否成功
            if ((uint)outParams.Properties["ReturnValue"].Value != 0)
            {
                throw new Exception("获取文件描述符失败");
            }
            else
            {
                //获取描述符
                ManagementBaseObject thisDesc = (ManagementBaseObject)outParams.Properties["Descriptor"].Value;
                //获取已经装载的DACL
                ManagementBaseObject[] thisDACL = (ManagementBaseObject[])thisDesc.Properties["Dacl"].Value;
                //创建一个新的“访问控制条目”(如果直接添加到原DACL中，将影响其他操作用户的原来的权限）
                ManagementBaseObject newDACL = (ManagementBaseObject)(thisDACL[0].Clone());
                //创建一个新的“受托者”
                ManagementBaseObject trustee = (ManagementBaseObject)newDACL.Properties["Trustee"].Value;
                trustee.Properties["Domain"].Value = strDomainName.ToString();//域信息
                trustee.Properties["Name"].Value = userName;//用户名信息
                trustee.Properties["SID"].Value = sid;//SID结构信息
                trustee.Properties["SidLength"].Value = cbSid;//SID结构长度
                newDACL.Properties["Trustee"].Value = trustee;
                //这里将AccessMask设置为2032127 完全控制
                newDACL.Properties["AccessMask"].Value = 2032127;
                //设置文件的继承激活为 
                //Object inherit=1, Container inherit=2, No propagate=4, Inherit-only ACE=8  
                //比如要实现子目录和文件全部继承权限那么就是1+2  
                newDACL.Properties["AceFlags"].Value = 3;
                newDACL.Properties["AceType"].Value = 0;
                //添加新的访问控制条目到原DACL中
                ManagementBaseObject[] resultDACL = new ManagementBaseObject[thisDACL.Length + 1];
                int i;
                for (i = 0; i < thisDACL.Length; i++)
                {
                    resultDACL[i] = thisDACL[i];
                }
                resultDACL[thisDACL.Length] = newDACL;
                thisDesc.Properties["Dacl"].Value = resultDACL;
                getObject.Scope.Options.EnablePrivileges = true;
                //将从文件中读取、改写过的DACL写入文件，完成权限修改
                ManagementBaseObject inParams = getObject.GetMethodParameters("SetSecurityDescriptor");
                // The same inParams, carrying this path's descriptor, is written to the top path
                // whether or not subfolders are processed.
                inParams["Descriptor"] = thisDesc;
                if (childSuccession)
                {
                    // This path gets this descriptor; every file and folder below gets its own
                    // access list plus the new entry.
                    myForeachPath(path, inParams, userName);
                }
                else
                {
                    if (!mySetSecurityDescriptor(path, inParams)) throw new Exception("设置文件描述符失败");
                }
            }
        }

        private void myForeachPath(string path, ManagementBaseObject inProperties, string userName)
        {
            // The top path is written first; a failure here stops the walk before any child is
            // touched.
            if (!mySetSecurityDescriptor(path, inProperties)) throw new Exception("设置文件描述符失败");
            if (Directory.Exists(path))
            {
                string[] files = Directory.GetFiles(path);
                for (int i = 0; i < files.Length; i++)
                {
                    // Each file goes through SetupPathPopedom again, which repeats the account
                    // lookup, reads that file's own descriptor and adds the new entry to it.
                    SetupPathPopedom(files[i], userName, false);
                }
                string[] dirs = Directory.GetDirectories(path);
                for (int i = 0; i < dirs.Length; i++)
                {
                    // Subfolders recurse with childSuccession true, so the walk goes down the
                    // whole tree; a failure deep in the tree throws after earlier paths were
                    // already changed.
                    SetupPathPopedom(dirs[i], userName, true);
                }
            }
        }

        /// <summary>
        /// Writes the descriptor; false when the write failed.
        /// </summary>
        private bool mySetSecurityDescriptor(string path, ManagementBaseObject inProperties)
        {
            try
            {
                myManagePath.RelativePath = "Win32_LogicalFileSecuritySetting.Path='" + myObjectPathString(path) + "'";
                ManagementObject getObject = new ManagementObject(myManagePath);
                // The write needs the privileges on the object that makes it.
                getObject.Scope.Options.EnablePrivileges = true;
                // Returns true only for a ReturnValue of 0; any exception, such as a missing
                // object or access denied, is caught and reported as false.
                return (uint)getObject.InvokeMethod("SetSecurityDescriptor", inProperties, null).Properties["ReturnValue"].Value == 0;
            }
            catch { return false; }
        }

        // A string inside single quotes in a WMI object path, with its backslashes and quotes escaped.
        private static string myObjectPathString(string path)
        {
            // Backslashes are doubled before quotes are escaped, so the backslashes added for
            // quotes are not doubled again; null is treated as "".
            return (path ?? "").Replace("\\", "\\\\").Replace("'", "\\'");
        }
        #endregion
    }
}
