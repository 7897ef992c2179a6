/*
 * Creates Windows shell shortcuts for the application in three places: the all-users desktop, a
 * product folder under the all-users Start menu programs, and the install directory. Every change
 * is logged in the shared ActionHistory under a keyword of "ShortcutManage_" plus the full path.
 * An existing shortcut moved to a temp file gets InstallBackup, with DataA the original and DataB
 * the temp path, as does an already existing Start menu folder. Created items get InstallCreate.
 * ExeRollback uses these records to delete new items and restore backups. ExeUninstall deletes
 * items only when no InstallCreate record is found.
 */
using Microsoft.Win32;
using System;
using System.Configuration.Install;
using System.IO;
using IWshRuntimeLibrary;
namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    public class ShortcutManage
    {
        private PublicFunction _PublicFunction;
        /// <summary>
        /// The Start menu subfolder name. Install, uninstall and rollback all build paths and
        /// keywords from it, so changing it between install and undo stops records from matching.
        /// </summary>
        private string _ProgramMenuProductFolder = "Contoso SYBEDOR.CST";

        public ShortcutManage(PublicFunction publicFunction)
        {
            this._PublicFunction = publicFunction;
        }

        /// <summary>
        /// Builds and saves "&lt;shortcutName&gt;.lnk" in shortcutPath, creating the folder first
        /// so Save has a place to write. Any COM or IO failure returns false instead of throwing.
        /// </summary>
        private bool _Execute(string shortcutName, string shortcutPath, string workingDirectory, string targetFilePath, string arguments, string description, string iconPath)
        {
            try
            {
                WshShellClass shell = new WshShellClass();

                if (!Directory.Exists(shortcutPath))
                {
                    Directory.CreateDirectory(shortcutPath);
                }
                // The WSH shell object creates the shortcut object; the cast exposes its
                // properties, which must all be set before Save writes the file.
                IWshShortcut_Class shortcut = (IWshShortcut_Class)shell.CreateShortcut(System.IO.Path.Combine(shortcutPath,
                    shortcutName + ".lnk"));
                shortcut.TargetPath = targetFilePath;
                shortcut.WorkingDirectory = workingDirectory;
                // WSH window style 1 opens the target in a normal window.
                shortcut.WindowStyle = 1;
                shortcut.Description = description;
                shortcut.IconLocation = iconPath;
                shortcut.Arguments = arguments;
                shortcut.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ExeInstall()
        {
            string targetDir = this._PublicFunction.GetAppParameters("TargetDir");
            string productName = this._PublicFunction.GetAppParameters("ProductName");
            string productCode = this._PublicFunction.GetAppParameters("ProductCode");
            // An empty string comes back when the registry value cannot be read. The Path.Combine
            // calls below then yield paths relative to the current directory, for example just
            // "<ProductName>.lnk".
            string commonDesktop = _ReadShellFolders("Common Desktop");
            string commonPrograms = _ReadShellFolders("Common Programs");
            string keyword = "";
            string linkPath = "";
            string backupPath = "";
            linkPath = System.IO.Path.Combine(commonDesktop, productName + ".lnk");
            // The keyword is the full link path, so the undo methods must rebuild exactly the same
            // path to find this record.
            keyword = "ShortcutManage_" + linkPath;//快捷方式在桌面创建
            if (System.IO.File.Exists(linkPath))
            {
                // An existing shortcut is moved aside to a GUID-named .tmp file in the temp folder
                // instead of being overwritten, which also frees the path for the new link.
                backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".tmp");
                System.IO.File.Move(linkPath, backupPath);
                // This record is the only place the temp path is kept; rollback needs DataB to
                // move the old link back.
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = keyword,
                    DataA = linkPath,
                    DataB = backupPath
                });
            }
            // The desktop shortcut targets SYBEDOR.CNF.CST.exe in TargetDir, starts in TargetDir
            // and takes its icon from the same executable.
            this._Execute(productName, commonDesktop, targetDir, System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.CST.exe"), "", "", System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.CST.exe"));
            // Recorded as InstallCreate with only DataA; ExeRollback deletes any link that has
            // this record.
            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = keyword,
                DataA = linkPath
            });

            linkPath = System.IO.Path.Combine(commonPrograms, this._ProgramMenuProductFolder);     //快捷方式在开始菜单创建
            keyword = "ShortcutManage_" + linkPath;
            {
                string programMenuProductFolder_Path = linkPath;
                // A folder that already exists is recorded as InstallBackup without DataB. Nothing
                // is moved, but the record tells rollback to keep the folder and to recreate it if
                // it is gone.
                if (Directory.Exists(linkPath))
                {
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = linkPath
                    });
                }
                else
                {
                    // Only a folder created here gets an InstallCreate record.
                    Directory.CreateDirectory(programMenuProductFolder_Path);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallCreate,
                        keyword = keyword,
                        DataA = linkPath
                    });
                }

                // The product shortcut inside the Start menu folder follows the same
                // backup-then-create pattern as the desktop one.
                linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, productName + ".lnk");
                keyword = "ShortcutManage_" + linkPath;
                if (System.IO.File.Exists(linkPath))
                {
                    // A fresh GUID for each backup keeps temp names distinct, so several moved
                    // shortcuts in one run never overwrite each other.
                    backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                    System.IO.File.Move(linkPath, backupPath);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = linkPath,
                        DataB = backupPath
                    });
                }
                // Created after any backup move, so the link is written to a free path.
                this._Execute(productName, programMenuProductFolder_Path, targetDir, System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.CST.exe"), "", "", System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.CST.exe"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = linkPath
                });
                // The maintenance shortcut has a fixed display name and points to
                // SYBEDOR.CNF.Maintain.EXE, which also supplies its icon.
                linkPath =System.IO.Path.Combine(programMenuProductFolder_Path, "维护更新.lnk");
                keyword = "ShortcutManage_" + linkPath;
                if (File.Exists(linkPath))
                {
                    backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                    File.Move(linkPath, backupPath);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = linkPath,
                        DataB = backupPath
                    });
                }
                this._Execute("维护更新", programMenuProductFolder_Path, targetDir, System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.Maintain.EXE"), "", "", System.IO.Path.Combine(targetDir,
                    "SYBEDOR.CNF.Maintain.EXE"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = linkPath
                });

                linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, "卸载.lnk");
                keyword = "ShortcutManage_" + linkPath;
                // The uninstall shortcut needs a product code. When ProductCode is empty, it is
                // neither backed up nor created, and no record is written.
                if (!string.IsNullOrEmpty(productCode))
                {
                    if (File.Exists(linkPath))
                    {
                        backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                        File.Move(linkPath, backupPath);
                        _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                        {
                            ActionType = ActionHistory.ActionType.InstallBackup,
                            keyword = keyword,
                            DataA = linkPath,
                            DataB = backupPath
                        });
                    }
                    // The target is msiexec.exe with the arguments "/X <ProductCode>" and no
                    // working directory. The icon path is plain concatenation, so TargetDir
                    // "C:\App\" gives "C:\App\Uninstall.ico".
                    this._Execute("卸载", programMenuProductFolder_Path, "", "msiexec.exe", "/X " + productCode, "",
                        targetDir + "Uninstall.ico");
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallCreate,
                        keyword = keyword,
                        DataA = linkPath
                    });
                }

                //快捷方式在安装目录创建
                linkPath = System.IO.Path.Combine(targetDir, productName + ".lnk");      
                keyword = "ShortcutManage_" + linkPath;
                // Shortcuts in TargetDir follow the same move-aside, create and record steps as
                // the Start menu ones, with keywords built from TargetDir paths.
                if (File.Exists(linkPath))
                {
                    backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),Guid.NewGuid().ToString() + ".tmp");
                    File.Move(linkPath, backupPath);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = linkPath,
                        DataB = backupPath
                    });
                }
                // The product shortcut is saved in TargetDir, pointing at the executable beside
                // it.
                this._Execute(productName, targetDir, targetDir, System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.CST.exe"), "", "", System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.CST.exe"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = linkPath
                });
                linkPath = System.IO.Path.Combine(targetDir, "维护更新.lnk");
                keyword = "ShortcutManage_" + linkPath;
                if (File.Exists(linkPath))
                {
                    backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                    File.Move(linkPath, backupPath);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = linkPath,
                        DataB = backupPath
                    });
                }
                this._Execute("维护更新", targetDir, targetDir, System.IO.Path.Combine(targetDir, "SYBEDOR.CNF.Maintain.EXE"), "", "", System.IO.Path.Combine(targetDir,"SYBEDOR.CNF.Maintain.EXE"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = linkPath
                });

                linkPath = System.IO.Path.Combine(targetDir, "卸载.lnk");                        
                keyword = "ShortcutManage_" + linkPath;
                // Skipped, like the Start menu one, when ProductCode is empty.
                if (!string.IsNullOrEmpty(productCode))
                {
                    if (File.Exists(linkPath))
                    {
                        backupPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                        File.Move(linkPath, backupPath);
                        _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                        {
                            ActionType = ActionHistory.ActionType.InstallBackup,
                            keyword = keyword,
                            DataA = linkPath,
                            DataB = backupPath
                        });
                    }
                    // The same msiexec target as the Start menu uninstall shortcut, saved into
                    // TargetDir.
                    this._Execute("卸载", targetDir, "", "msiexec.exe", "/X " + productCode, "",
                        targetDir + "Uninstall.ico");
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallCreate,
                        keyword = keyword,
                        DataA = linkPath
                    });
                }
                // Any exception from File.Move or Directory.CreateDirectory above propagates to
                // the caller instead of reaching this return.
                return true;
            }
        }

        /// <summary>
        /// Deletes each shortcut, and the Start menu folder, only when the shared ActionHistory
        /// holds no InstallCreate record for its keyword. Delete errors are swallowed so every item
        /// is still attempted, and the method returns true once all have been tried.
        /// </summary>
        public bool ExeUninstall()
        {
            string targetDir = this._PublicFunction.GetAppParameters("TargetDir");
            string productName = this._PublicFunction.GetAppParameters("ProductName");
            // Paths are rebuilt from the same registry folders and parameters as ExeInstall, so
            // the keywords match its records only if these have not changed.
            string commonDesktop = _ReadShellFolders("Common Desktop");
            string commonPrograms = _ReadShellFolders("Common Programs");
            string keyword = "";
            string linkPath = "";
            linkPath = System.IO.Path.Combine(commonDesktop, productName + ".lnk");
            keyword = "ShortcutManage_" + linkPath;
            // A null result from GetRobj is what allows the delete below.
            ActionHistory.ActionRobj rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate,
                keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }


            linkPath = System.IO.Path.Combine(commonPrograms, _ProgramMenuProductFolder);
            string programMenuProductFolder_Path = linkPath;
            // The folder path is kept separately because linkPath is reused for each shortcut
            // inside it.
            linkPath = System.IO.Path.Combine(linkPath, productName + ".lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }

            linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, "维护更新.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }

            linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, "卸载.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }


            // The folder is removed after its three shortcuts. The non-recursive Directory.Delete
            // fails if anything else remains in it, and that error is swallowed.
            linkPath = programMenuProductFolder_Path;
            keyword = "ShortcutManage_" + programMenuProductFolder_Path;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    Directory.Delete(linkPath, false);
                }
                catch
                {
                }
            }


            // TargetDir shortcuts are handled last with the same record check.
            linkPath = System.IO.Path.Combine(targetDir, productName + ".lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj =_PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }


            linkPath = System.IO.Path.Combine(targetDir, "维护更新.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }


            // This method does not read ProductCode, so the uninstall shortcut is checked even
            // when none was ever created.
            linkPath = System.IO.Path.Combine(targetDir, "卸载.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }

            return true;
        }

        /// <summary>
        /// Undoes ExeInstall from its records. For each shortcut, a link with an InstallCreate
        /// record is deleted, then a link with an InstallBackup record is moved back from its temp
        /// file. The delete must come first because File.Move throws when the destination already
        /// exists.
        /// </summary>
        public bool ExeRollback()
        {
            string targetDir = this._PublicFunction.GetAppParameters("TargetDir");
            string productName = this._PublicFunction.GetAppParameters("ProductName");
            // Folders are looked up again, not saved at install time, so the registry values and
            // TargetDir must match those at install for the keywords to match.
            string commonDesktop = _ReadShellFolders("Common Desktop");
            string commonPrograms = _ReadShellFolders("Common Programs");
            string keyword = "";
            string linkPath = "";
            ActionHistory.ActionRobj rObj;
            linkPath = System.IO.Path.Combine(commonDesktop, productName + ".lnk");
            keyword = "ShortcutManage_" + linkPath;

            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }
            // Looked up with the same keyword as the create record; both exist when install
            // replaced an existing link.
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    // DataB is the temp backup and DataA the original location, so the .tmp file
                    // returns to the desktop link path.
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }


            linkPath = System.IO.Path.Combine(commonPrograms, _ProgramMenuProductFolder);
            keyword = "ShortcutManage_" + linkPath;
            string programMenuProductFolder_Path = linkPath;
            // The folder is recreated before its shortcuts are restored, so the File.Move calls
            // below have a destination. This happens only when the folder existed before install,
            // shown by an InstallBackup record.
            if (!Directory.Exists(programMenuProductFolder_Path))
            {
                // For the folder, only the presence of the record matters: DataA is set but there
                // is no DataB to move.
                rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
                if (rObj != null)
                {
                    try
                    {
                        Directory.CreateDirectory(linkPath);
                    }
                    catch
                    {
                    }
                }
            }

            // Shortcuts inside the Start menu folder use the same delete-then-restore pair.
            linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, productName + ".lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }

            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }

            linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, "维护更新.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }

            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }

            // Uninstall shortcut rollback is the same. When install had no ProductCode, there are
            // no records and nothing happens.
            linkPath = System.IO.Path.Combine(programMenuProductFolder_Path, "卸载.lnk");
            keyword ="ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }


            // After restoring, a folder without an InstallBackup record was created by install and
            // is deleted recursively, which removes anything still inside; a folder that existed
            // before is kept.
            linkPath = programMenuProductFolder_Path;
            keyword = "ShortcutManage_" + programMenuProductFolder_Path;
            if (Directory.Exists(programMenuProductFolder_Path))
            {
                rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
                if (rObj == null)
                {
                    try
                    {
                        Directory.Delete(linkPath, true);
                    }
                    catch
                    {
                    }
                }
            }


            // TargetDir shortcuts are rolled back the same way, last.
            linkPath = System.IO.Path.Combine(targetDir, productName + ".lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }
            rObj =_PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }

            linkPath = System.IO.Path.Combine(targetDir, "维护更新.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }

            linkPath = System.IO.Path.Combine(targetDir, "卸载.lnk");
            keyword = "ShortcutManage_" + linkPath;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(linkPath);
                }
                catch
                {
                }
            }
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Move(rObj.DataB, rObj.DataA);
                }
                catch
                {
                }
            }
            // Returns true even if some restores failed, since each file and folder step swallows
            // its own errors.
            return true;
        }

        /// <summary>
        /// Reads a folder path, such as "Common Desktop" or "Common Programs", from the
        /// machine-wide Explorer Shell Folders registry key. A missing key or value throws inside
        /// the try and yields an empty string.
        /// </summary>
        private string _ReadShellFolders(string key)
        {
            string folderPath = "";
            try
            {
                // The using statement covers only the single assignment, so the key is disposed
                // right after the read.
                using (RegistryKey shellFolders = Registry.LocalMachine.OpenSubKey(
 @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
                folderPath = shellFolders.GetValue(key).ToString();
            }
            catch
            {
            }
            return folderPath;
        }
    }
}
