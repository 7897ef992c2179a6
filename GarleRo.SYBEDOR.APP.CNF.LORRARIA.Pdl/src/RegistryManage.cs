/*
 * Writes product install details under HKEY_LOCAL_MACHINE\SOFTWARE\<manufacturer>\<product> and
 * later removes or reverts them. ExeInstall records each value's old contents and the value it
 * wrote in the ActionHistory held by the shared PublicFunction, then overwrites the value with an
 * application parameter. ExeRollback reads those same records to delete what install wrote and put
 * back what it replaced, so it depends on ExeInstall having run against the same history.
 * ExeUninstall deletes the values, and the static Read method fetches one value from the same key.
 * The OSVERSIONINFOEX struct mirrors the Win32 OS version record for interop.
 */
using System.Runtime.InteropServices;

namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    /// <summary>
    /// Each public method handles the same five values (InstallPath, InstallProductName,
    /// InstallUpgradeCode, InstallProductCode, InstallVersion) one by one, and opens and closes its
    /// own key handle for each step.
    /// </summary>
    public class RegistryManage
    {
        /// <summary>
        /// Static so that the static Read method can build the same registry path as the instance
        /// methods without a PublicFunction.
        /// </summary>
        private static string _Manufacturer = GarleRo.SYBEDOR.ALL.ABase.RegistryBaseKey.Manufacturer;
        private static string _ProductNameEN = GarleRo.SYBEDOR.ALL.ABase.RegistryBaseKey.SybedorCnfCst;

        /// <summary>
        /// Gives access to the app parameters written at install time and to the ActionHistory that
        /// links install, uninstall and rollback.
        /// </summary>
        private PublicFunction _PublicFunction;

        public RegistryManage(PublicFunction publicFunction)
        {
            _PublicFunction = publicFunction;
        }

        /// <summary>
        ///执行安装过程中，进行注册
        /// </summary>
        public void ExeInstall()
        {
            Microsoft.Win32.RegistryKey rk;

            string Subkey = "SOFTWARE";
            // Writing under HKEY_LOCAL_MACHINE needs administrator rights, and OpenSubKey returns
            // null rather than throwing when the key is missing, so the chain of CreateSubKey
            // calls below makes sure every level exists before it is reopened.
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);

            //创建安装信息指定主键
            rk.CreateSubKey(_Manufacturer);
            rk.Close();

            Subkey = "SOFTWARE\\" + _Manufacturer;
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            rk.CreateSubKey(_ProductNameEN);
            rk.Close();

            // Final path, e.g. SOFTWARE\<manufacturer>\<product>; every value below is read and
            // written here.
            Subkey = "SOFTWARE\\" + _Manufacturer + "\\" + _ProductNameEN;

            string Keyword = "";
            object outobj;
            string outvalue;

            #region InstallPath  安装路径
            string ValueName = "";
            ValueName = "InstallPath";

            // The keyword ties the ActionHistory records to one registry value, e.g.
            // "RegistryManage_InstallPath"; ExeUninstall and ExeRollback rebuild the same string
            // to find them.
            Keyword = "RegistryManage_" + ValueName;

            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            // Passing null as the default makes a missing value come back as null, which is how a
            // first install is told apart from an overwrite.
            outobj = rk.GetValue(ValueName, null);



            // Only an existing value gets a backup record, and only its ToString() text is kept,
            // so a later rollback writes it back as a string.
            if (outobj != null)
            {
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = Keyword,
                    DataA = outobj.ToString()
                });
            }

            // SetValue below either creates the value or replaces it, so after this step the
            // registry always holds the current parameter.
            outvalue = _PublicFunction.GetAppParameters("TargetDir");
            rk.SetValue(ValueName, outvalue);
            rk.Close();

            // The create record is added for every value whether or not a backup was taken;
            // ExeRollback uses it to know the value must be deleted first.
            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = Keyword,
                DataA = outvalue
            });
            #endregion

            #region InstallProductName  产品名称
            ValueName = "InstallProductName";

            Keyword = "RegistryManage_" + ValueName;

            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            outobj = rk.GetValue(ValueName, null);


            if (outobj != null)
            {
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = Keyword,
                    DataA = outobj.ToString()
                });
            }

            // Same backup, overwrite and record sequence as InstallPath, with the value taken from
            // the "ProductName" parameter.
            outvalue = _PublicFunction.GetAppParameters("ProductName");
            rk.SetValue(ValueName, outvalue);
            rk.Close();

            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = Keyword,
                DataA = outvalue
            });

            #endregion

            #region InstallUpgradeCode  升级识别代码

            ValueName = "InstallUpgradeCode";

            Keyword = "RegistryManage_" + ValueName;

            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            outobj = rk.GetValue(ValueName, null);

            if (outobj != null)
            {
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = Keyword,
                    DataA = outobj.ToString()
                });
            }

            // Taken from the "UpgradeCode" parameter.
            outvalue = _PublicFunction.GetAppParameters("UpgradeCode");
            rk.SetValue(ValueName, outvalue);
            rk.Close();

            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = Keyword,
                DataA = outvalue
            });

            #endregion

            #region InstallProductCode  产品识别代码

            ValueName = "InstallProductCode";

            Keyword = "RegistryManage_" + ValueName;

            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            outobj = rk.GetValue(ValueName, null);

            if (outobj != null)
            {
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = Keyword,
                    DataA = outobj.ToString()
                });
            }

            // Taken from the "ProductCode" parameter.
            outvalue = _PublicFunction.GetAppParameters("ProductCode");
            rk.SetValue(ValueName, outvalue);
            rk.Close();

            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = Keyword,
                DataA = outvalue
            });
            #endregion

            #region InstallVersion  产品版本号
            ValueName = "InstallVersion";

            Keyword = "RegistryManage_" + ValueName;

            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            outobj = rk.GetValue(ValueName, null);


            if (outobj != null)
            {
                _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
                {
                    ActionType = ActionHistory.ActionType.InstallBackup,
                    keyword = Keyword,
                    DataA = outobj.ToString()
                });
            }

            // The registry value is named InstallVersion, but it is filled from the
            // "ProductVersion" parameter.
            outvalue = _PublicFunction.GetAppParameters("ProductVersion");
            rk.SetValue(ValueName, outvalue);
            rk.Close();

            _PublicFunction.ActionHistory.AddRobj(new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallCreate,
                keyword = Keyword,
                DataA = outvalue
            });
            #endregion
        }


        /// <summary>
        /// 执行取消安装过程中，取消注册
        /// </summary>
        public void ExeUninstall()
        {
            //默认产品配置代码
            //HKEY_LOCAL_MACHINE\SOFTWARE\%Manufacturer%\%ProductNameEN%
            Microsoft.Win32.RegistryKey rk;


            // The keys are created here just as in ExeInstall, so the writable OpenSubKey calls
            // below find a key even if it was removed after install.
            string Subkey = "";


            Subkey = "SOFTWARE";
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);

            //创建安装信息指定主键
            rk.CreateSubKey(_Manufacturer);
            rk.Close();

            Subkey = "SOFTWARE\\" + _Manufacturer;
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            rk.CreateSubKey(_ProductNameEN);
            rk.Close();

            Subkey = "SOFTWARE\\" + _Manufacturer + "\\" + _ProductNameEN;

            string Keyword = "";
            ActionHistory.ActionRobj OperObj;


            string ValueName = "";


            #region InstallPath  安装路径
            ValueName = "InstallPath";

            Keyword = "RegistryManage_" + ValueName;

            // Looks up whether the history held by this PublicFunction has a create record for the
            // value.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);

            // The value is deleted only when no create record exists for it in the current
            // history.
            if (OperObj == null) //不是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                // With false as the second argument, DeleteValue does not throw when the value is
                // already gone, so running uninstall twice does no harm.
                rk.DeleteValue(ValueName, false);//删除项
                rk.Close();
            }
            #endregion

            #region InstallProductName  产品名称
            ValueName = "InstallProductName";

            Keyword = "RegistryManage_" + ValueName;

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);

            if (OperObj == null) //不是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);//删除项
                rk.Close();
            }
            #endregion

            #region InstallUpgradeCode  升级识别代码
            ValueName = "InstallUpgradeCode";

            Keyword = "RegistryManage_" + ValueName;

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);

            if (OperObj == null) //不是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);//删除项
                rk.Close();
            }
            #endregion

            #region InstallProductCode  产品识别代码
            ValueName = "InstallProductCode";

            Keyword = "RegistryManage_" + ValueName;

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);

            if (OperObj == null) //不是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);//删除项
                rk.Close();
            }
            #endregion

            #region InstallVersion  产品版本号
            ValueName = "InstallVersion";

            Keyword = "RegistryManage_" + ValueName;

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);

            if (OperObj == null) //不是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);//删除项
                rk.Close();
            }
            #endregion
        }


        /// <summary>
        ///执行回滚过程中，进行反向注册
        /// </summary>
        public void ExeRollback()
        {
            // Undoes ExeInstall value by value by replaying its records in two steps: delete, then
            // restore.
            Microsoft.Win32.RegistryKey rk;

            string Subkey = "SOFTWARE";
            // The key chain is ensured as in ExeInstall, so a rollback after a partial install can
            // still open the product key.
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);

            //创建安装信息指定主键
            rk.CreateSubKey(_Manufacturer);
            rk.Close();

            Subkey = "SOFTWARE\\" + _Manufacturer;
            rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
            rk.CreateSubKey(_ProductNameEN);
            rk.Close();

            Subkey = "SOFTWARE\\" + _Manufacturer + "\\" + _ProductNameEN;

            string Keyword = "";
            ActionHistory.ActionRobj OperObj;

            string ValueName = "";





            #region InstallPath  安装路径
            ValueName = "InstallPath";

            Keyword = "RegistryManage_" + ValueName;


            // A create record means install wrote this value, so it is deleted first.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);
            if (OperObj != null)                                                            //是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);                                       //删除项
                rk.Close();
            }

            // A backup record means a value existed before install; it is written back after the
            // delete. Example: InstallPath was "C:\Old", install wrote "C:\New" and added both
            // records; the rollback deletes the value and then sets "C:\Old" again. If only a
            // create record exists, the value simply stays deleted.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, Keyword);
            if (OperObj != null)                                                            //进行了数据备份
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                // DataA holds the ToString() text saved by ExeInstall, so the value is restored as
                // a string.
                rk.SetValue(ValueName, OperObj.DataA);                               //恢复到指定数值
                rk.Close();
            }
            #endregion


            #region InstallProductName  产品名称
            ValueName = "InstallProductName";

            Keyword = "RegistryManage_" + ValueName;


            // Same delete then restore sequence as InstallPath, for the product name.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);
            if (OperObj != null)                                                            //是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);                                       //删除项
                rk.Close();
            }

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, Keyword);
            if (OperObj != null)                                                            //进行了数据备份
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.SetValue(ValueName, OperObj.DataA);                               //恢复到指定数值
                rk.Close();
            }
            #endregion

            #region InstallUpgradeCode  升级识别代码

            ValueName = "InstallUpgradeCode";

            Keyword = "RegistryManage_" + ValueName;


            // Same sequence for the upgrade code.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);
            if (OperObj != null)                                                            //是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);                                       //删除项
                rk.Close();
            }

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, Keyword);
            if (OperObj != null)                                                            //进行了数据备份
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.SetValue(ValueName, OperObj.DataA);                               //恢复到指定数值
                rk.Close();
            }
            #endregion

            #region InstallProductCode  产品识别代码

            ValueName = "InstallProductCode";

            Keyword = "RegistryManage_" + ValueName;


            // Same sequence for the product code.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);
            if (OperObj != null)                                                            //是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);                                       //删除项
                rk.Close();
            }

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, Keyword);
            if (OperObj != null)                                                            //进行了数据备份
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.SetValue(ValueName, OperObj.DataA);                               //恢复到指定数值
                rk.Close();
            }
            #endregion

            #region InstallVersion  产品版本号
            ValueName = "InstallVersion";

            Keyword = "RegistryManage_" + ValueName;


            // Same sequence for the version value.
            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, Keyword);
            if (OperObj != null)                                                            //是本次安装新建的对象
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.DeleteValue(ValueName, false);                                       //删除项
                rk.Close();
            }

            OperObj = _PublicFunction.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, Keyword);
            if (OperObj != null)                                                            //进行了数据备份
            {
                rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, true);
                rk.SetValue(ValueName, OperObj.DataA);                               //恢复到指定数值
                rk.Close();
            }
            #endregion
        }



        //读取指定注册表信息
        public static string Read(string key)
        {
            // Returns an empty string when the key or the value is missing, because the exception
            // that follows is caught and this default is kept.
            string value = "";
            try
            {
                string Subkey = "";
                // Same path that the install methods write to, built from the static fields.
                Subkey = "SOFTWARE\\" + _Manufacturer + "\\" + _ProductNameEN;
                // Opened read-only. If the key is missing, rk is null, and a missing value makes
                // GetValue return null; either way the ToString call throws and the catch leaves
                // value empty. The using statement closes the handle after this single line.
                using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Subkey, false))
                value = rk.GetValue(key).ToString();
            }
            catch
            {
            }

            return value;
        }
    }

    //操作系统版本号数据结构 (结构， 非类)
    public struct OSVERSIONINFOEX
    {
        /// <summary>
        /// Win32 convention: the caller sets this to the struct's marshalled size before passing it
        /// to a native version call.
        /// </summary>
        public int dwOSVersionInfoSize;
        public int dwMajorVersion;
        public int dwMinorVersion;
        public int dwBuildNumber;
        public int dwPlatformId;
        /// <summary>
        /// ByValTStr with SizeConst 128 marshals the string as a fixed inline buffer of 128
        /// characters, matching the native struct layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
        /// <summary>
        /// The short and byte fields match the native WORD and BYTE fields, so the field order and
        /// types must stay as they are for marshalling to line up.
        /// </summary>
        public short wServicePackMajor;
        public short wServicePackMinor;
        public short wSuiteMask;
        public byte wProductType;
        public byte wReserved;
    }

}
