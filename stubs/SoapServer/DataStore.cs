// Stand-in for the product's SOAP server: its data, kept as one DataSet. The tables are defined here, the first
// data comes from SeedData.xml, and every change is written to the working data file (DataFolder/Data.xml),
// which is read again after AppdbMirroredClear drops the in-memory copy.
using System.Data;
using GarleRo.SYBEDOR.ALL.ABase;

namespace SoapServer
{
    public class DataStore
    {
        public const string Setting = "Setting";
        public const string Data = "Data";

        // Setting tables are what a higher server hands down; data tables are what a branch hands up.
        public static readonly string[] SettingTables = { "GlbEnum", "GlbSettingData", "CorpBranchStore", "CorpStaff" };
        public static readonly string[] DataTables = { "GlbLogStorage", "CorpStaffSettingData" };

        readonly object _Lock = new object();
        readonly string _SeedFile;
        readonly string _DataFile;
        DataSet _Mirror;

        public DataStore(string seedFile, string dataFolder)
        {
            _SeedFile = seedFile;
            Directory.CreateDirectory(dataFolder);
            _DataFile = Path.Combine(dataFolder, "Data.xml");
        }

        public static DataSet CreateSchema()
        {
            DataSet set = new DataSet("SybedorData");
            Table(set, "GlbEnum", "ID", "ID:int", "EnumClass:int", "ShowText", "PlusData", "RecState:int");
            Table(set, "GlbSettingData", "ZGuid", "ZGuid", "ZValue");
            Table(set, "CorpBranchStore", "ZGuid", "ZGuid", "ShowText", "RecClass:int", "RecState:int", "CdcSign", "AgoSign", "Taxis:int");
            Table(set, "CorpStaff", "ZGuid", "ZGuid", "UserName", "UPassword", "UPopedom", "BranchStore", "RecClass:int", "RecState:int", "CdcSign", "Taxis:int");
            Table(set, "GlbLogStorage", "ZGuid", "ZGuid", "ModuleZGuid", "ModuleName", "UserName", "LogExplain", "BranchStoreText", "IssueDateTime:date");
            Table(set, "CorpStaffSettingData", "ZGuid", "ZGuid", "ZData");
            Table(set, "Navigate", "ZGuid", "ZGuid", "ShowText", "Taxis:int");
            Table(set, "ChangeLog", "Seq", "Seq:int", "Kind", "TableName", "RowKey");
            Table(set, "Meta", "ZKey", "ZKey", "ZValue");
            return set;
        }

        static void Table(DataSet set, string name, string key, params string[] columns)
        {
            DataTable table = set.Tables.Add(name);
            foreach (string column in columns)
            {
                string[] part = column.Split(':');
                Type type = part.Length == 1 ? typeof(string) : part[1] == "int" ? typeof(int) : typeof(DateTime);
                table.Columns.Add(part[0], type);
            }
            table.PrimaryKey = new[] { table.Columns[key] };
        }

        /// <summary>Runs the action on the data under the store's lock.</summary>
        public T Use<T>(Func<DataSet, T> action)
        {
            lock (_Lock)
            {
                if (_Mirror == null)
                {
                    _Mirror = CreateSchema();
                    _Mirror.ReadXml(File.Exists(_DataFile) ? _DataFile : _SeedFile, XmlReadMode.IgnoreSchema);
                    _Mirror.AcceptChanges();
                }
                return action(_Mirror);
            }
        }

        /// <summary>Writes the data file; call inside Use after a change.</summary>
        public void Save(DataSet set)
        {
            set.AcceptChanges();
            set.WriteXml(_DataFile, XmlWriteMode.IgnoreSchema);
        }

        public void ClearMirror()
        {
            lock (_Lock)
            {
                _Mirror = null;
            }
        }

        public static string Meta(DataSet set, string key)
        {
            DataRow row = set.Tables["Meta"].Rows.Find(key);
            return row == null ? "" : (string)row["ZValue"];
        }

        public static void SetMeta(DataSet set, string key, string value)
        {
            DataRow row = set.Tables["Meta"].Rows.Find(key);
            if (row == null) set.Tables["Meta"].Rows.Add(key, value);
            else row["ZValue"] = value;
        }

        /// <summary>Records that a row of a table changed, for the setting / data change tracking.</summary>
        public static void Changed(DataSet set, string table, string rowKey)
        {
            string kind = Array.IndexOf(SettingTables, table) >= 0 ? Setting : Data;
            int seq = ParseInt(Meta(set, "ChangeSeq")) + 1;
            SetMeta(set, "ChangeSeq", seq.ToString());
            set.Tables["ChangeLog"].Rows.Add(seq, kind, table, rowKey);
        }

        public static int ParseInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>A row as the element dictionary of the record byte format.</summary>
        public static Dictionary<string, object> ToDict(DataRow row)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            foreach (DataColumn column in row.Table.Columns)
            {
                dict[column.ColumnName] = row.IsNull(column) ? null : row[column];
            }
            return dict;
        }

        /// <summary>Copies the dictionary's elements that the table has into the row.</summary>
        public static void FromDict(DataRow row, Dictionary<string, object> dict)
        {
            foreach (DataColumn column in row.Table.Columns)
            {
                object value;
                if (dict.TryGetValue(column.ColumnName, out value))
                {
                    row[column] = value == null || (value is string && (string)value == "" && column.DataType != typeof(string))
                        ? DBNull.Value : Convert.ChangeType(value, column.DataType);
                }
            }
        }

        public static byte[] ToBytes(Dictionary<string, object> dict)
        {
            return SerializerWise.GetWise("NET20").ElementdictToXmlstream(dict);
        }

        public static Dictionary<string, object> FromBytes(byte[] data)
        {
            return SerializerWise.GetWise("NET20").ElementdictFormXmlstream(data);
        }
    }
}
