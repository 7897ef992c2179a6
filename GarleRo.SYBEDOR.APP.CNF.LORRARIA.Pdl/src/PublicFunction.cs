/*
 * Holds the installer's string parameters in one map and offers helpers around it. One constructor
 * fills the map from an install context; the other fills it from registry values and the main
 * executable's file version. Both then create the ActionHistory that other steps use to record and
 * undo their changes. Keys are lowercased on every write and read, so callers may use any casing.
 * WriteFile dumps the whole map as key=value lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Threading;

namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    public class PublicFunction
    {
        private InstallContext _InstallNowContext;
        private IDictionary _InstallAllState;
        private Dictionary<string, string> _Dict;
        private static OSVERSIONINFOEX myOsVerInfo = new OSVERSIONINFOEX();
        private static bool myIsReadOsVerInfo = false;
        [DllImport("kernel32.dll", EntryPoint = "GetVersionEx")]
        private static extern int GetVersionEx(ref OSVERSIONINFOEX lpVersionInfoEx);
        public PublicFunction(InstallContext installNowContext, IDictionary installAllState)
        {
            this._InstallNowContext = installNowContext;
            this._InstallAllState = installAllState;

            if (this._Dict == null)
            {
                this._Dict = new Dictionary<string, string>();
            }
            foreach (string str in this._InstallNowContext.Parameters.Keys)
            {
                // Keys are compared ignoring case. TargetDir has doubled backslashes collapsed, so
                // "C:\\App\\" becomes "C:\App\". ProductName is replaced with a fixed name
                // whatever the context passed.
                if (str.ToUpper() == "TargetDir".ToUpper())
                {
                    this.SetAppParameters(str, this._InstallNowContext.Parameters[str].Replace(@"\\", @"\"));
                }
                else if (str.ToUpper() == "ProductName".ToUpper())
                {
                    this.SetAppParameters(str, "业务管理分析系统");
                }
                else
                {
                    this.SetAppParameters(str, this._InstallNowContext.Parameters[str]);
                }
            }
            this.ActionHistory = new ActionHistory(this._InstallNowContext, this._InstallAllState, this);
        }

        public PublicFunction(string installPath)
        {
            if (this._Dict == null)
            {
                this._Dict = new Dictionary<string, string>();
            }
            this.SetAppParameters("TargetDir", RegistryManage.Read("InstallPath"));
            // The registry InstallPath is used first; the installPath argument is used only when
            // the registry gives an empty string.
            if (this.GetAppParameters("TargetDir") == "")
            {
                this.SetAppParameters("TargetDir", installPath);
            }
            string productVersion;
            string appFilePath = System.IO.Path.Combine(this.GetAppParameters("TargetDir"), "SYBEDOR.CNF.CST.exe");
            if (File.Exists(appFilePath))
            {
                FileVersionInfo pdlAppFileInfo = FileVersionInfo.GetVersionInfo(appFilePath);
                productVersion = pdlAppFileInfo.FileMajorPart.ToString() + "." + pdlAppFileInfo.FileMinorPart + "." + pdlAppFileInfo.FileBuildPart;
            }
            else
            {
                throw new Exception("程序不完整，请重新安装！");
            }
            this.SetAppParameters("ProductName", "业务管理分析系统");
            this.SetAppParameters("UpgradeCode", RegistryManage.Read("InstallUpgradeCode"));
            this.SetAppParameters("ProductCode", RegistryManage.Read("InstallProductCode"));
            this.SetAppParameters("ProductVersion", productVersion);
            this.ActionHistory = new ActionHistory();
        }

        public ActionHistory ActionHistory { get; private set; }

        public OSVERSIONINFOEX OsVerInfo
        {
            get
            {
                if (!myIsReadOsVerInfo)
                {
                    // GetVersionEx requires the structure size field to be set before the call.
                    myOsVerInfo.dwOSVersionInfoSize = Marshal.SizeOf(myOsVerInfo);
                    GetVersionEx(ref myOsVerInfo);
                }
                return myOsVerInfo;
            }
        }

        public static string MachineName
        {
            get
            {
                return System.Environment.MachineName;
            }
        }

        public string GetAppParameters(string key)
        {
            // Lookups are lowercased to match SetAppParameters. An unknown key throws
            // KeyNotFoundException from the dictionary indexer.
            return this._Dict[key.ToLower()];
        }

        public void SetAppParameters(string key, string value)
        {
            // Indexer assignment adds or overwrites, so setting a key twice keeps the last value.
            this._Dict[key.ToLower()] = value;

        }

        public static bool IsAdministrator()
        {
            AppDomain currentDomain = Thread.GetDomain();
            // Without the WindowsPrincipal policy, Thread.CurrentPrincipal is not a
            // WindowsPrincipal and the cast below would fail.
            currentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal principal = (WindowsPrincipal)Thread.CurrentPrincipal;
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public bool WriteFile(string filePath)
        {
            string pdlPath = this.GetType().Assembly.CodeBase;
            pdlPath = pdlPath.Remove(0, 8);
            pdlPath = pdlPath.Replace("/", @"\");
            string content = "PdlPath=" + pdlPath;
            // Each parameter follows the PdlPath line as key=value, with the key in lowercase.
            foreach (KeyValuePair<string, string> pair in this._Dict)
            {
                content = content + "\r\n" + pair.Key + "=" + pair.Value;
            }
            try
            {
                StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8);
                writer.Write(content);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
