// Stand-in for the product's SOAP server: WebService/AppUserAndAdmin.asmx. Every operation reads the
// UserCredentials header and refuses a call without a live session. This server is unregistered: its licence
// answers always refuse.
using System.Data;
using System.Globalization;
using System.ServiceModel;
using GarleRo.SYBEDOR.ALL.ABase;

namespace SoapServer
{
    [ServiceContract(Namespace = Soap.Ns)]
    public class AppUserAndAdmin
    {
        public const string SettingDbServerMode = "2BF410E7F1534FC49DA155FEBDE46A49";
        public const string SettingDbServerClass = "A775CFB5D2CD45FEB740043258555086";
        public const string SettingLinkCorpBranch = "ACCD23D48E5D467A8219ACA069C3D392";
        public const string SettingProductTitle = "6F1C2B9E8D4A4E0B9C3F7A51D2E8B604";
        public const string SettingStaffLinkSybedorMode = "3C5E8A1F9B2D4E7A8C6F0D1B2A3E4F59";
        public const int SystemBranchClass = 110402001;
        public const int StaffOrdinaryClass = 110202002;
        const string CopyrightWarningText = "本软件尚未注册激活，只能试用。请通过“注册激活 向导”取得授权。";
        const int UnregisteredPeriods = 12;

        readonly DataStore _Store;
        readonly Caller _Caller;
        readonly ServerSettings _Settings;

        public AppUserAndAdmin(DataStore store, Caller caller, ServerSettings settings)
        {
            _Store = store;
            _Caller = caller;
            _Settings = settings;
        }

        T Read<T>(Func<DataSet, T> action)
        {
            _Caller.Require();
            return _Store.Use(action);
        }

        /// <summary>Runs a change and saves the data when it succeeded.</summary>
        Retinfo Change(Func<DataSet, Retinfo> action)
        {
            _Caller.Require();
            return _Store.Use(set =>
            {
                Retinfo ret = action(set);
                if (ret.IsRight) _Store.Save(set); else set.RejectChanges();
                return ret;
            });
        }

        static byte[][] List(DataSet set, string table, string filter, string sort, Func<DataSet, DataRow, Dictionary<string, object>> record)
        {
            return set.Tables[table].Select(filter ?? "", sort ?? "").Select(row => DataStore.ToBytes(record(set, row))).ToArray();
        }

        static byte[] One(DataSet set, string table, string key, Func<DataSet, DataRow, Dictionary<string, object>> record)
        {
            DataRow row = string.IsNullOrEmpty(key) ? null : set.Tables[table].Rows.Find(key);
            return row == null ? null : DataStore.ToBytes(record(set, row));
        }

        static string SettingValue(DataSet set, string zguid)
        {
            DataRow row = set.Tables["GlbSettingData"].Rows.Find(zguid);
            return row == null || row.IsNull("ZValue") ? "" : (string)row["ZValue"];
        }

        #region product, build and licence texts

        [OperationContract] public string ProductTitle() { return Read(set => Records.EnumText(set, DataStore.ParseInt(SettingValue(set, SettingProductTitle)))); }
        [OperationContract] public string CopyrightType() { _Caller.Require(); return _Settings.CopyrightType; }
        [OperationContract] public string CopyrightDate() { _Caller.Require(); return _Settings.CopyrightDate; }
        [OperationContract] public string ProductSupport() { _Caller.Require(); return _Settings.ProductSupport; }
        [OperationContract] public string LicensedToFullName() { _Caller.Require(); return _Settings.LicensedToFullName; }
        [OperationContract] public string LicensedToShortName() { _Caller.Require(); return _Settings.LicensedToShortName; }
        [OperationContract] public string CopyrightWarning() { _Caller.Require(); return CopyrightWarningText; }
        [OperationContract] public string ClientCnfCstBuild() { _Caller.Require(); return _Settings.ClientCnfCstBuild; }
        [OperationContract] public string DatabaseBuild() { _Caller.Require(); return _Settings.DatabaseBuild; }
        [OperationContract] public string ServerServiceBuild() { _Caller.Require(); return _Settings.ServerServiceBuild; }

        /// <summary>How many 5-minute periods the unregistered client may run; unregistered whatever the session.</summary>
        [OperationContract] public int AppClientCloose() { return UnregisteredPeriods; }

        [OperationContract]
        public string MachineID_Now()
        {
            _Caller.Require();
            return new EncryptDecrypt().MD5ComputeHash(Environment.MachineName + "/" + Environment.OSVersion + "/" + Environment.ProcessorCount);
        }

        /// <summary>This stand-in cannot register: every key is refused.</summary>
        [OperationContract]
        public Retinfo LicenseKey(string key)
        {
            _Caller.Require();
            return Retinfo.Wrong("激活码无效，注册激活失败！");
        }

        #endregion

        #region settings and enums

        [OperationContract] public byte[][] GlbEnumGetListCopy(string filter, string sort) { return Read(set => List(set, "GlbEnum", filter, sort, Records.Plain)); }
        [OperationContract] public byte[][] GlbSettingDataGetListCopy(string filter, string sort) { return Read(set => List(set, "GlbSettingData", filter, sort, Records.Plain)); }
        [OperationContract] public byte[] GlbSettingDataGetRobj(string zguid) { return Read(set => One(set, "GlbSettingData", zguid, Records.Plain)); }

        /// <summary>Deletes the rows named, then writes the rows given.</summary>
        [OperationContract]
        public Retinfo GlbSettingDataRowListOvr(string[] zguids, byte[][] rows)
        {
            return Change(set =>
            {
                DataTable table = set.Tables["GlbSettingData"];
                foreach (string zguid in zguids ?? new string[0])
                {
                    DataRow old = table.Rows.Find(zguid);
                    if (old != null) old.Delete();
                    DataStore.Changed(set, "GlbSettingData", zguid);
                }
                foreach (byte[] data in rows ?? new byte[0][])
                {
                    DataRow row = table.NewRow();
                    DataStore.FromDict(row, DataStore.FromBytes(data));
                    table.Rows.Add(row);
                    DataStore.Changed(set, "GlbSettingData", (string)row["ZGuid"]);
                }
                return Retinfo.Right();
            });
        }

        [OperationContract] public int DbServerMode() { return Read(set => DataStore.ParseInt(SettingValue(set, SettingDbServerMode))); }
        [OperationContract] public int DbServerClass() { return Read(set => DataStore.ParseInt(SettingValue(set, SettingDbServerClass))); }
        [OperationContract] public string DbServerLinkCorpBranchZGuid() { return Read(set => SettingValue(set, SettingLinkCorpBranch)); }

        [OperationContract]
        public string DbServerLinkCorpBranchText()
        {
            return Read(set =>
            {
                DataRow row = set.Tables["CorpBranchStore"].Rows.Find(SettingValue(set, SettingLinkCorpBranch));
                return row == null ? "" : (string)row["ShowText"];
            });
        }

        [OperationContract] public int CorpStaffLinkSybedorMode() { return Read(set => DataStore.ParseInt(SettingValue(set, SettingStaffLinkSybedorMode))); }

        /// <summary>The caller's own settings blob (&lt;D&gt;&lt;N&gt;&lt;K/&gt;&lt;V/&gt;&lt;/N&gt;…&lt;/D&gt;).</summary>
        [OperationContract]
        public byte[] CorpStaffSettingDataGetData()
        {
            string staff = _Caller.Require();
            return _Store.Use(set =>
            {
                DataRow row = set.Tables["CorpStaffSettingData"].Rows.Find(staff);
                return System.Text.Encoding.UTF8.GetBytes(row == null ? "<D />" : (string)row["ZData"]);
            });
        }

        /// <summary>Merges the entries sent (only the changed ones) into the caller's settings blob.</summary>
        [OperationContract]
        public Retinfo CorpStaffSettingDataSetData(byte[] data)
        {
            string staff = _Caller.Require();
            return Change(set =>
            {
                System.Xml.XmlDocument sent = new System.Xml.XmlDocument();
                sent.Load(new MemoryStream(data ?? new byte[0]));
                DataRow row = set.Tables["CorpStaffSettingData"].Rows.Find(staff);
                System.Xml.XmlDocument blob = new System.Xml.XmlDocument();
                blob.LoadXml(row == null ? "<D />" : (string)row["ZData"]);
                foreach (System.Xml.XmlNode entry in sent.SelectNodes("//D/N"))
                {
                    string key = entry.SelectSingleNode("K").InnerText;
                    foreach (System.Xml.XmlNode old in blob.SelectNodes("//D/N"))
                    {
                        if (old.SelectSingleNode("K").InnerText == key) blob.DocumentElement.RemoveChild(old);
                    }
                    blob.DocumentElement.AppendChild(blob.ImportNode(entry, true));
                }
                if (row == null) set.Tables["CorpStaffSettingData"].Rows.Add(staff, blob.OuterXml);
                else row["ZData"] = blob.OuterXml;
                DataStore.Changed(set, "CorpStaffSettingData", staff);
                return Retinfo.Right();
            });
        }

        #endregion

        #region staff

        [OperationContract] public byte[][] CorpStaffManageGetListCopy(string filter, string sort) { return Read(set => List(set, "CorpStaff", filter, sort, Records.Staff)); }
        [OperationContract] public byte[] CorpStaffManageGetRobj(string zguid) { return Read(set => One(set, "CorpStaff", zguid, Records.Staff)); }

        [OperationContract]
        public byte[] CorpStaffManageGetRobjForUserName(string userName)
        {
            return Read(set =>
            {
                DataRow row = set.Tables["CorpStaff"].AsEnumerable().FirstOrDefault(r => string.Equals((string)r["UserName"], userName, StringComparison.OrdinalIgnoreCase));
                return row == null ? null : DataStore.ToBytes(Records.Staff(set, row));
            });
        }

        static bool NameTaken(DataSet set, string userName, string exceptZGuid)
        {
            return set.Tables["CorpStaff"].AsEnumerable().Any(r => (string)r["ZGuid"] != exceptZGuid
                && string.Equals((string)r["UserName"], userName, StringComparison.OrdinalIgnoreCase));
        }

        static int NextTaxis(DataTable table)
        {
            return table.Rows.Count == 0 ? 1 : Convert.ToInt32(table.Compute("MAX(Taxis)", "")) + 1;
        }

        [OperationContract]
        public Retinfo CorpStaffManageRowIns(byte[] robj)
        {
            return Change(set =>
            {
                Dictionary<string, object> dict = DataStore.FromBytes(robj);
                DataTable table = set.Tables["CorpStaff"];
                DataRow row = table.NewRow();
                DataStore.FromDict(row, dict);
                if (row.IsNull("ZGuid") || (string)row["ZGuid"] == "") row["ZGuid"] = ZGuidManage.GetNewZGuid();
                if (row.IsNull("UserName") || ((string)row["UserName"]).Trim() == "") return Retinfo.Wrong("职员名称不能为空！");
                if (table.Rows.Find(row["ZGuid"]) != null || NameTaken(set, (string)row["UserName"], null)) return Retinfo.Wrong("职员名称已经存在！");
                if (row.IsNull("RecClass")) row["RecClass"] = StaffOrdinaryClass;
                row["Taxis"] = NextTaxis(table);
                row["CdcSign"] = ZGuidManage.GetNewZGuid();
                table.Rows.Add(row);
                DataStore.Changed(set, "CorpStaff", (string)row["ZGuid"]);
                return Retinfo.Right((string)row["ZGuid"]);
            });
        }

        [OperationContract]
        public Retinfo CorpStaffManageRowOvr(string zguid, byte[] robj, bool isOvrPassword)
        {
            return Change(set =>
            {
                DataRow row = set.Tables["CorpStaff"].Rows.Find(zguid);
                if (row == null) return Retinfo.Wrong("该职员已不存在！");
                Dictionary<string, object> dict = DataStore.FromBytes(robj);
                dict.Remove("ZGuid");
                dict.Remove("Taxis");
                if (!isOvrPassword) dict.Remove("UPassword");
                object name;
                if (dict.TryGetValue("UserName", out name) && NameTaken(set, (string)name, zguid)) return Retinfo.Wrong("职员名称已经存在！");
                DataStore.FromDict(row, dict);
                row["CdcSign"] = ZGuidManage.GetNewZGuid();
                DataStore.Changed(set, "CorpStaff", zguid);
                return Retinfo.Right(zguid);
            });
        }

        [OperationContract]
        public Retinfo CorpStaffManageRowDel(string zguid, string cdcSign)
        {
            return Change(set =>
            {
                DataRow row = set.Tables["CorpStaff"].Rows.Find(zguid);
                if (row == null) return Retinfo.Wrong("该职员已不存在！");
                if (zguid == _Caller.Credentials.UserZGuid) return Retinfo.Wrong("不能删除自己！");
                row.Delete();
                DataStore.Changed(set, "CorpStaff", zguid);
                return Retinfo.Right();
            });
        }

        /// <summary>Swaps the order (Taxis) of two staff members.</summary>
        [OperationContract]
        public Retinfo CorpStaffManageRowTaxis(string zguidA, string zguidB)
        {
            return Change(set =>
            {
                DataRow a = set.Tables["CorpStaff"].Rows.Find(zguidA), b = set.Tables["CorpStaff"].Rows.Find(zguidB);
                if (a == null || b == null) return Retinfo.Wrong("该职员已不存在！");
                object taxis = a["Taxis"];
                a["Taxis"] = b["Taxis"];
                b["Taxis"] = taxis;
                DataStore.Changed(set, "CorpStaff", zguidA);
                DataStore.Changed(set, "CorpStaff", zguidB);
                return Retinfo.Right();
            });
        }

        #endregion

        #region branches

        [OperationContract] public byte[][] CorpBranchStoreGetListCopy(string filter, string sort) { return Read(set => List(set, "CorpBranchStore", filter, sort, Records.Branch)); }
        [OperationContract] public byte[] CorpBranchStoreGetRobj(string zguid) { return Read(set => One(set, "CorpBranchStore", zguid, Records.Branch)); }

        [OperationContract]
        public Retinfo CorpBranchStoreRowIns(byte[] robj)
        {
            return Change(set =>
            {
                DataTable table = set.Tables["CorpBranchStore"];
                DataRow row = table.NewRow();
                DataStore.FromDict(row, DataStore.FromBytes(robj));
                if (row.IsNull("ZGuid") || (string)row["ZGuid"] == "") row["ZGuid"] = ZGuidManage.GetNewZGuid();
                if (row.IsNull("ShowText") || ((string)row["ShowText"]).Trim() == "") return Retinfo.Wrong("分部名称不能为空！");
                if (table.Rows.Find(row["ZGuid"]) != null) return Retinfo.Wrong("该分部已经存在！");
                row["Taxis"] = NextTaxis(table);
                row["CdcSign"] = ZGuidManage.GetNewZGuid();
                table.Rows.Add(row);
                DataStore.Changed(set, "CorpBranchStore", (string)row["ZGuid"]);
                return Retinfo.Right((string)row["ZGuid"]);
            });
        }

        [OperationContract]
        public Retinfo CorpBranchStoreRowOvr(string zguid, byte[] robj)
        {
            return Change(set =>
            {
                DataRow row = set.Tables["CorpBranchStore"].Rows.Find(zguid);
                if (row == null) return Retinfo.Wrong("该分部已不存在！");
                if ((int)row["RecClass"] == SystemBranchClass) return Retinfo.Wrong("系统必须的分部不能修改！");
                Dictionary<string, object> dict = DataStore.FromBytes(robj);
                dict.Remove("ZGuid");
                dict.Remove("Taxis");
                DataStore.FromDict(row, dict);
                row["CdcSign"] = ZGuidManage.GetNewZGuid();
                DataStore.Changed(set, "CorpBranchStore", zguid);
                return Retinfo.Right(zguid);
            });
        }

        [OperationContract]
        public Retinfo CorpBranchStoreRowDel(string zguid, string cdcSign)
        {
            return Change(set =>
            {
                DataRow row = set.Tables["CorpBranchStore"].Rows.Find(zguid);
                if (row == null) return Retinfo.Wrong("该分部已不存在！");
                if ((int)row["RecClass"] == SystemBranchClass) return Retinfo.Wrong("系统必须的分部不能删除！");
                if (set.Tables["CorpStaff"].AsEnumerable().Any(r => !r.IsNull("BranchStore") && (string)r["BranchStore"] == zguid)) return Retinfo.Wrong("还有职员属于该分部，不能删除！");
                row.Delete();
                DataStore.Changed(set, "CorpBranchStore", zguid);
                return Retinfo.Right();
            });
        }

        #endregion

        #region work log

        /// <summary>Conditions: Logical 1 = and (else or); Compare 3 equals, 6 contains, 7 between "a/b", 8 in a comma list.</summary>
        [OperationContract]
        public byte[][] GlbLogStorageGetListCopy(byte[][] conditions)
        {
            List<Dictionary<string, object>> list = (conditions ?? new byte[0][]).Select(DataStore.FromBytes).ToList();
            return Read(set => set.Tables["GlbLogStorage"].Select("", "IssueDateTime DESC")
                .Where(row => Matches(row, list)).Select(row => DataStore.ToBytes(Records.Plain(set, row))).ToArray());
        }

        static bool Matches(DataRow row, List<Dictionary<string, object>> conditions)
        {
            bool result = true;
            bool first = true;
            foreach (Dictionary<string, object> condition in conditions)
            {
                bool one = Matches(row, (string)condition["Column"], Convert.ToInt32(condition["Compare"]), Convert.ToString(condition["ValueArr"]));
                result = first ? one : Convert.ToInt32(condition["Logical"]) == 1 ? result && one : result || one;
                first = false;
            }
            return result;
        }

        static bool Matches(DataRow row, string column, int compare, string value)
        {
            if (!row.Table.Columns.Contains(column)) throw new FaultException("未知的查询列：" + column);
            object cell = row[column];
            string text = cell is DateTime ? ((DateTime)cell).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(cell);
            switch (compare)
            {
                case 3: return text == value;
                case 6: return text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
                case 7:
                    string[] range = value.Split('/');
                    if (cell is DateTime)
                    {
                        DateTime at = (DateTime)cell;
                        return at >= DateTime.Parse(range[0], CultureInfo.InvariantCulture) && at <= DateTime.Parse(range[1], CultureInfo.InvariantCulture);
                    }
                    return string.CompareOrdinal(text, range[0]) >= 0 && string.CompareOrdinal(text, range[1]) <= 0;
                case 8: return value.Split(',').Select(v => v.Trim()).Contains(text);
                default: throw new FaultException("未知的比较方式：" + compare);
            }
        }

        [OperationContract]
        public Retinfo GlbLogStorageRowIns(byte[] robj)
        {
            return Change(set =>
            {
                DataTable table = set.Tables["GlbLogStorage"];
                DataRow row = table.NewRow();
                DataStore.FromDict(row, DataStore.FromBytes(robj));
                if (row.IsNull("ZGuid") || (string)row["ZGuid"] == "") row["ZGuid"] = ZGuidManage.GetNewZGuid();
                if (row.IsNull("IssueDateTime")) row["IssueDateTime"] = DateTime.Now;
                table.Rows.Add(row);
                DataStore.Changed(set, "GlbLogStorage", (string)row["ZGuid"]);
                return Retinfo.Right((string)row["ZGuid"]);
            });
        }

        [OperationContract]
        public Retinfo GlbLogStorageRowDel(string zguid)
        {
            return Change(set =>
            {
                DataRow row = set.Tables["GlbLogStorage"].Rows.Find(zguid);
                if (row == null) return Retinfo.Wrong("该日志已不存在！");
                row.Delete();
                DataStore.Changed(set, "GlbLogStorage", zguid);
                return Retinfo.Right();
            });
        }

        #endregion

        #region files

        /// <summary>The local path of a file URI (http://host/…) inside the files folder; refuses any other.</summary>
        string FilePath(string uri)
        {
            Uri parsed;
            if (!Uri.TryCreate(uri, UriKind.Absolute, out parsed)) throw new FaultException("无效的文件地址：" + uri);
            string root = Path.GetFullPath(_Settings.FilesFolder);
            string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(parsed.AbsolutePath).TrimStart('/')));
            if (!path.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new FaultException("文件地址不在服务器文件目录中：" + uri);
            }
            return path;
        }

        [OperationContract]
        public string ServerAndClientHdioFileMD5(string uri)
        {
            _Caller.Require();
            string path = FilePath(uri);
            return File.Exists(path) ? new EncryptDecrypt().MD5ComputeHash(File.ReadAllBytes(path)) : "";
        }

        [OperationContract]
        public long ServerAndClientHdioFileReadLength(string uri)
        {
            _Caller.Require();
            return new FileInfo(FilePath(uri)).Length;
        }

        [OperationContract]
        public byte[] ServerAndClientHdioFileReadBlock(string uri, long offset, int count)
        {
            _Caller.Require();
            using (FileStream stream = File.OpenRead(FilePath(uri)))
            {
                stream.Position = offset;
                byte[] block = new byte[Math.Max(0, Math.Min(count, stream.Length - offset))];
                int read = 0;
                while (read < block.Length) read += stream.Read(block, read, block.Length - read);
                return block;
            }
        }

        [OperationContract]
        public Retinfo ServerAndClientHdioFileWriteBlank(string uri, long length)
        {
            _Caller.Require();
            string path = FilePath(uri);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                stream.SetLength(length);
            }
            return Retinfo.Right();
        }

        [OperationContract]
        public Retinfo ServerAndClientHdioFileWriteBlock(string uri, long offset, byte[] data)
        {
            _Caller.Require();
            using (FileStream stream = new FileStream(FilePath(uri), FileMode.Open, FileAccess.Write))
            {
                stream.Position = offset;
                stream.Write(data, 0, data.Length);
            }
            return Retinfo.Right();
        }

        [OperationContract]
        public Retinfo ServerAndClientHdioFileDelete(string uri)
        {
            _Caller.Require();
            string path = FilePath(uri);
            if (File.Exists(path)) File.Delete(path);
            return Retinfo.Right();
        }

        #endregion

        #region database server management

        [OperationContract] public string DbServerHostSettingSign() { return Read(set => DataStore.Meta(set, "HostSettingSign")); }

        /// <summary>No setting row has changed since the setting sign was made.</summary>
        [OperationContract]
        public bool DbServerSettingIsUnchanged()
        {
            return Read(set =>
            {
                int signSeq = DataStore.ParseInt(DataStore.Meta(set, "HostSettingSeq"));
                return !set.Tables["ChangeLog"].AsEnumerable().Any(r => (string)r["Kind"] == DataStore.Setting && (int)r["Seq"] > signSeq);
            });
        }

        [OperationContract]
        public Retinfo DbServerCreateHostSettingSign()
        {
            return Change(set =>
            {
                string sign = ZGuidManage.GetNewZGuid();
                DataStore.SetMeta(set, "HostSettingSign", sign);
                DataStore.SetMeta(set, "HostSettingSeq", DataStore.Meta(set, "ChangeSeq"));
                return Retinfo.Right(sign);
            });
        }

        [OperationContract] public Retinfo DbServerSettingClearUp() { return Change(set => ClearChanges(set, DataStore.Setting)); }
        [OperationContract] public Retinfo DbServerDataClearUp() { return Change(set => ClearChanges(set, DataStore.Data)); }

        static Retinfo ClearChanges(DataSet set, string kind)
        {
            foreach (DataRow row in set.Tables["ChangeLog"].Select("Kind='" + kind + "'")) row.Delete();
            return Retinfo.Right();
        }

        /// <summary>
        /// Writes the setting tables (motive 1, down to the branches) or the data tables (motive 2, up to the
        /// centre), all rows (mode 1) or only the changed ones (mode 2), to
        /// ApplicationTemp/SettingOrDataDocument/&lt;ZGuid&gt;.IGMAPD; PlusStr is its URI.
        /// </summary>
        [OperationContract]
        public Retinfo DbServerDataExport(int motive, int mode)
        {
            string serverUri = _Caller.ServerUri;
            return Read(set =>
            {
                if ((motive != 1 && motive != 2) || (mode != 1 && mode != 2)) return Retinfo.Wrong("无效的导出方式！");
                DataSet document = DataStore.CreateSchema();
                foreach (string name in motive == 1 ? DataStore.SettingTables : DataStore.DataTables)
                {
                    HashSet<string> changed = new HashSet<string>(set.Tables["ChangeLog"].Select("TableName='" + name + "'").Select(r => (string)r["RowKey"]));
                    foreach (DataRow row in set.Tables[name].Rows)
                    {
                        if (mode == 1 || changed.Contains(Convert.ToString(row[set.Tables[name].PrimaryKey[0]])))
                        {
                            document.Tables[name].ImportRow(row);
                        }
                    }
                }
                string relative = "ApplicationTemp/SettingOrDataDocument/" + ZGuidManage.GetNewZGuid() + ".IGMAPD";
                string path = Path.Combine(_Settings.FilesFolder, relative);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                document.WriteXml(path, XmlWriteMode.IgnoreSchema);
                return Retinfo.Right(serverUri + relative);
            });
        }

        /// <summary>Reads an exported document and writes its rows over this server's.</summary>
        [OperationContract]
        public Retinfo DbServerDataImport(string fileUri)
        {
            string path = FilePath(fileUri);
            return Change(set =>
            {
                if (!File.Exists(path)) return Retinfo.Wrong("文件不存在！");
                DataSet document = DataStore.CreateSchema();
                try
                {
                    document.ReadXml(path, XmlReadMode.IgnoreSchema);
                }
                catch (Exception exp)
                {
                    return Retinfo.Wrong("文件格式错误：" + exp.Message);
                }
                int count = 0;
                foreach (string name in DataStore.SettingTables.Concat(DataStore.DataTables))
                {
                    foreach (DataRow row in document.Tables[name].Rows)
                    {
                        set.Tables[name].LoadDataRow(row.ItemArray, LoadOption.Upsert);
                        count++;
                    }
                }
                return Retinfo.Right(count.ToString());
            });
        }

        /// <summary>Drops the in-memory copy of the data: the next call reads the data file again.</summary>
        [OperationContract]
        public Retinfo AppdbMirroredClear()
        {
            _Caller.Require();
            _Store.ClearMirror();
            return Retinfo.Right();
        }

        #endregion
    }
}
