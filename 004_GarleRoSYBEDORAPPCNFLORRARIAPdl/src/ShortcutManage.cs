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
        private string _ProgramMenuProductFolder = "Contoso SYBEDOR.CST";

        public ShortcutManage(PublicFunction publicFunction)
        {
            this._PublicFunction = publicFunction;
        }

        private bool _Execute(string shortcutName, string shortcutPath, string workingDirectory, string targetFilePath, string arguments, string description, string iconPath)
        {
            try
            {
                WshShellClass class2 = new WshShellClass();

                if (!Directory.Exists(shortcutPath))
                {
                    Directory.CreateDirectory(shortcutPath);
                }
                IWshShortcut_Class class3 = (IWshShortcut_Class)class2.CreateShortcut(System.IO.Path.Combine(shortcutPath,
                    shortcutName + ".lnk"));
                class3.TargetPath = targetFilePath;
                class3.WorkingDirectory = workingDirectory;
                class3.WindowStyle = 1;
                class3.Description = description;
                class3.IconLocation = iconPath;
                class3.Arguments = arguments;
                class3.Save();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool ExeInstall()
        {
            string str = this._PublicFunction.GetAppParameters("TargetDir");
            string str2 = this._PublicFunction.GetAppParameters("ProductName");
            string str3 = this._PublicFunction.GetAppParameters("ProductCode");
            string str4 = _ReadShellFolders("Common Desktop");
            string str5 = _ReadShellFolders("Common Programs");
            string keyword = "";
            string str7 = "";
            string str8 = "";
            str7 = System.IO.Path.Combine(str4, str2 + ".lnk");
            keyword = "ShortcutManage_" + str7;//快捷方式在桌面创建
            if (System.IO.File.Exists(str7))
            {
                str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".tmp");
                System.IO.File.Move(str7, str8);
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = keyword,
                    DataA = str7,
                    DataB = str8
                });
            }
            this._Execute(str2, str4, str, System.IO.Path.Combine(str, "SYBEDOR.CNF.CST.exe"), "", "", System.IO.Path.Combine(str, "SYBEDOR.CNF.CST.exe"));
            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = keyword,
                DataA = str7
            });

            str7 = System.IO.Path.Combine(str5, this._ProgramMenuProductFolder);     //快捷方式在开始菜单创建
            keyword = "ShortcutManage_" + str7;
            {
                string programMenuProductFolder_Path = str7;
                if (Directory.Exists(str7))
                {
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = str7
                    });
                }
                else
                {
                    Directory.CreateDirectory(programMenuProductFolder_Path);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallCreate,
                        keyword = keyword,
                        DataA = str7
                    });
                }

                str7 = System.IO.Path.Combine(programMenuProductFolder_Path, str2 + ".lnk");
                keyword = "ShortcutManage_" + str7;
                if (System.IO.File.Exists(str7))
                {
                    str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                    System.IO.File.Move(str7, str8);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = str7,
                        DataB = str8
                    });
                }
                this._Execute(str2, programMenuProductFolder_Path, str, System.IO.Path.Combine(str, "SYBEDOR.CNF.CST.exe"), "", "", System.IO.Path.Combine(str, "SYBEDOR.CNF.CST.exe"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = str7
                });
                str7 =System.IO.Path.Combine(programMenuProductFolder_Path, "维护更新.lnk");
                keyword = "ShortcutManage_" + str7;
                if (File.Exists(str7))
                {
                    str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                    File.Move(str7, str8);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = str7,
                        DataB = str8
                    });
                }
                this._Execute("维护更新", programMenuProductFolder_Path, str, System.IO.Path.Combine(str, "SYBEDOR.CNF.Maintain.EXE"), "", "", System.IO.Path.Combine(str,
                    "SYBEDOR.CNF.Maintain.EXE"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = str7
                });

                str7 = System.IO.Path.Combine(programMenuProductFolder_Path, "卸载.lnk");
                keyword = "ShortcutManage_" + str7;
                if (!string.IsNullOrEmpty(str3))
                {
                    if (File.Exists(str7))
                    {
                        str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                        File.Move(str7, str8);
                        _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                        {
                            ActionType = ActionHistory.ActionType.InstallBackup,
                            keyword = keyword,
                            DataA = str7,
                            DataB = str8
                        });
                    }
                    this._Execute("卸载", programMenuProductFolder_Path, "", "msiexec.exe", "/X " + str3, "",
                        str + "Uninstall.ico");
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallCreate,
                        keyword = keyword,
                        DataA = str7
                    });
                }

                //快捷方式在安装目录创建
                str7 = System.IO.Path.Combine(str, str2 + ".lnk");      
                keyword = "ShortcutManage_" + str7;
                if (File.Exists(str7))
                {
                    str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(),Guid.NewGuid().ToString() + ".tmp");
                    File.Move(str7, str8);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = str7,
                        DataB = str8
                    });
                }
                this._Execute(str2, str, str, System.IO.Path.Combine(str, "SYBEDOR.CNF.CST.exe"), "", "", System.IO.Path.Combine(str, "SYBEDOR.CNF.CST.exe"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = str7
                });
                str7 = System.IO.Path.Combine(str, "维护更新.lnk");
                keyword = "ShortcutManage_" + str7;
                if (File.Exists(str7))
                {
                    str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                    File.Move(str7, str8);
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallBackup,
                        keyword = keyword,
                        DataA = str7,
                        DataB = str8
                    });
                }
                this._Execute("维护更新", str, str, System.IO.Path.Combine(str, "SYBEDOR.CNF.Maintain.EXE"), "", "", System.IO.Path.Combine(str,"SYBEDOR.CNF.Maintain.EXE"));
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallCreate,
                    keyword = keyword,
                    DataA = str7
                });

                str7 = System.IO.Path.Combine(str, "卸载.lnk");                        
                keyword = "ShortcutManage_" + str7;
                if (!string.IsNullOrEmpty(str3))
                {
                    if (File.Exists(str7))
                    {
                        str8 = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString() + ".tmp");
                        File.Move(str7, str8);
                        _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                        {
                            ActionType = ActionHistory.ActionType.InstallBackup,
                            keyword = keyword,
                            DataA = str7,
                            DataB = str8
                        });
                    }
                    this._Execute("卸载", str, "", "msiexec.exe", "/X " + str3, "",
                        str + "Uninstall.ico");
                    _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                    {
                        ActionType = ActionHistory.ActionType.InstallCreate,
                        keyword = keyword,
                        DataA = str7
                    });
                }
                return true;
            }
        }

        public bool ExeUninstall()
        {
            string str = this._PublicFunction.GetAppParameters("TargetDir");
            string str2 = this._PublicFunction.GetAppParameters("ProductName");
            string str3 = _ReadShellFolders("Common Desktop");
            string str4 = _ReadShellFolders("Common Programs");
            string keyword = "";
            string str6 = "";
            str6 = System.IO.Path.Combine(str3, str2 + ".lnk");
            keyword = "ShortcutManage_" + str6;
            ActionHistory.ActionRobj rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate,
                keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }


            str6 = System.IO.Path.Combine(str4, _ProgramMenuProductFolder);
            string path = str6;
            str6 = System.IO.Path.Combine(str6, str2 + ".lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }

            str6 = System.IO.Path.Combine(path, "维护更新.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }

            str6 = System.IO.Path.Combine(path, "卸载.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }


            str6 = path;
            keyword = "ShortcutManage_" + path;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    Directory.Delete(str6, false);
                }
                catch
                {
                }
            }


            str6 = System.IO.Path.Combine(str, str2 + ".lnk");
            keyword = "ShortcutManage_" + str6;
            rObj =_PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }


            str6 = System.IO.Path.Combine(str, "维护更新.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }


            str6 = System.IO.Path.Combine(str, "卸载.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj == null)
            {
                try
                {
                    File.Delete(str6);
                }
                catch
                {
                }
            }

            return true;
        }

        public bool ExeRollback()
        {
            string str = this._PublicFunction.GetAppParameters("TargetDir");
            string str2 = this._PublicFunction.GetAppParameters("ProductName");
            string str3 = _ReadShellFolders("Common Desktop");
            string str4 = _ReadShellFolders("Common Programs");
            string keyword = "";
            string str6 = "";
            ActionHistory.ActionRobj rObj;
            str6 = System.IO.Path.Combine(str3, str2 + ".lnk");
            keyword = "ShortcutManage_" + str6;

            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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


            str6 = System.IO.Path.Combine(str4, _ProgramMenuProductFolder);
            keyword = "ShortcutManage_" + str6;
            string path = str6;
            if (!Directory.Exists(path))
            {
                rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
                if (rObj != null)
                {
                    try
                    {
                        Directory.CreateDirectory(str6);
                    }
                    catch
                    {
                    }
                }
            }

            str6 = System.IO.Path.Combine(path, str2 + ".lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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

            str6 = System.IO.Path.Combine(path, "维护更新.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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

            str6 = System.IO.Path.Combine(path, "卸载.lnk");
            keyword ="ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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


            str6 = path;
            keyword = "ShortcutManage_" + path;
            if (Directory.Exists(path))
            {
                rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, keyword);
                if (rObj == null)
                {
                    try
                    {
                        Directory.Delete(str6, true);
                    }
                    catch
                    {
                    }
                }
            }


            str6 = System.IO.Path.Combine(str, str2 + ".lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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

            str6 = System.IO.Path.Combine(str, "维护更新.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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

            str6 = System.IO.Path.Combine(str, "卸载.lnk");
            keyword = "ShortcutManage_" + str6;
            rObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, keyword);
            if (rObj != null)
            {
                try
                {
                    File.Delete(str6);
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
            return true;
        }

        private string _ReadShellFolders(string key)
        {
            string str = "";
            try
            {
                using (RegistryKey key3 = Registry.LocalMachine.OpenSubKey(
 @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
                str = key3.GetValue(key).ToString();
            }
            catch
            {
            }
            return str;
        }
    }
}
