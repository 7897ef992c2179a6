/*
 * Checks the registry for either a nonzero service-pack value or a specific installed-components
 * key, and if neither is found, brings a patch file from the server into the temp folder and
 * offers to install it. The patch is downloaded only when the local copy's MD5 is empty or differs
 * from the server's. After the user confirms, msiexec applies the patch and the application exits.
 * Execute returns true only when IsCorrect passes; a failure, a cancel or a started install all
 * return false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using GarleRo.SYBEDOR.ALL.PST.ABase;
using GarleRo.SYBEDOR.ALL.ABase;

namespace GarleRo.SYBEDOR.APP.CNF.Pst.CstAPP.ModuleMain
{
    public class SbccaseCheckAndResolve
    {
        /// <summary>
        /// Launch context that supplies AppMain: the server URI from the user credentials, the file
        /// I/O helper, and the owner window for dialogs.
        /// </summary>
        private IModuleLaunch ModuleLaunch;

        public SbccaseCheckAndResolve(IModuleLaunch moduleLaunch)
        {
            this.ModuleLaunch = moduleLaunch;
        }

        public bool Execute()
        {
            if (IsCorrect())
            {
                return true;
            }

            // The same file name builds both the temp path and the server URI under
            // "ClientSoftware/".
            string fileNameMSP = "NDP20-KB925488-X86.msp";

            List<FileUriAndFilePath> filesList = new List<FileUriAndFilePath>();
            FileUriAndFilePath filesItem = new FileUriAndFilePath();
            filesItem.FilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileNameMSP);
            filesItem.FileUri = this.ModuleLaunch.AppMain.UserCredentials.ServerURI + "ClientSoftware/"+fileNameMSP;

            // The file is queued only when the local hash is empty or differs from the server
            // hash; matching hashes reuse the cached temp copy without a download.
            string md5LocalData = this.ModuleLaunch.AppMain.AppCSHdIoOperate.ClientFileMD5(filesItem.FilePath);
            string md5ServiceData = this.ModuleLaunch.AppMain.AppCSHdIoOperate.ServiceFileMD5(filesItem.FileUri);
            if (string.IsNullOrEmpty(md5LocalData) || md5LocalData != md5ServiceData)
            {
                filesList.Add(filesItem);
            }

            Retinfo ret;
            if (filesList.Count > 0)
            {
                ret = this.ModuleLaunch.AppMain.AppCSHdIoOperate.FilesDownload(filesList, BatchOperateExisted.Cancel);
                // A download counts as failed if the result is not right or if no file exists at
                // the temp path afterwards; the error box appends ret.Message.
                if (!ret.IsRight || !File.Exists(filesItem.FilePath))
                {
                    MessageBox.Show(this.ModuleLaunch.AppMain.AsShowUI, "解决中文输入法全角问题失败！" + Environment.NewLine + Environment.NewLine + ret.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // OK starts the installer, while Cancel falls through to a fresh registry check
            // instead of assuming failure.
            if (MessageBox.Show(this.ModuleLaunch.AppMain.AsShowUI, "需要重新启动程序，以安装“输入法全角问题”补丁。是否确定继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Process process = new Process();
                    process.StartInfo.FileName = "msiexec.exe";
                    // The path is quoted so a temp folder containing spaces stays one argument to
                    // /update.
                    process.StartInfo.Arguments = " /update \"" + filesItem.FilePath + "\"";
                    process.Start();

                    //关闭正在运行的程序
                    System.Windows.Forms.Application.Exit();

                    // Returns false although the installer has started, because the application is
                    // shutting down.
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this.ModuleLaunch.AppMain.AsShowUI, "解决中文输入法全角问题失败！" + Environment.NewLine + Environment.NewLine + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                if (IsCorrect())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Walks HKLM\Software\Microsoft\Active Setup\Installed Components one level at a time; any
        /// missing level gives false, and true means only that the GUID-named subkey exists.
        /// </summary>
        private bool myIsInstalledMSP()
        {
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("Software");
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("Microsoft");
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("Active Setup");
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("Installed Components");
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("{87AE8BBF-6967-4580-8349-AF652A8E116E}");
            if (rk == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks to NET Framework Setup\NDP\v2.0.50727 under HKLM\Software\Microsoft; a missing key
        /// at any level gives false.
        /// </summary>
        private bool myIsNetFrameworkSp()
        {
            RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("Software");
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("Microsoft");
            if (rk == null)
            {
                return false;
            }

            rk = rk.OpenSubKey("NET Framework Setup");
            if (rk == null)
            {
                return false;
            }
            rk = rk.OpenSubKey("NDP");
            if (rk == null)
            {
                return false;
            }
            rk = rk.OpenSubKey("v2.0.50727");
            if (rk == null)
            {
                return false;
            }

            Int32 spiNDP = 0;
            try
            {
                // A missing SP value defaults to 0, and a value that cannot convert also leaves 0;
                // for example SP=1 gives true, while an absent SP gives false.
                spiNDP = Convert.ToInt32(rk.GetValue("SP", 0));
            }
            catch
            {
            }

            if (spiNDP == 0)
            {
                return false;
            }

            return true;
        }

        public bool IsCorrect()
        {
            // The service-pack check runs first; the installed-components key is read only when it
            // fails.
            if (this.myIsNetFrameworkSp() || myIsInstalledMSP())
            {
                return true;
            }

            return false;
        }
    }
}
