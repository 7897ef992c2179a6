// Stand-in for the product's SOAP server: rows as the records the client reads, with their text columns
// filled from the branch and enum tables; the server's settings.
using System.Data;

namespace SoapServer
{
    public static class Records
    {
        public static string EnumText(DataSet set, object id)
        {
            DataRow row = id == null || id is DBNull ? null : set.Tables["GlbEnum"].Rows.Find(id);
            return row == null ? "" : (string)row["ShowText"];
        }

        public static Dictionary<string, object> Staff(DataSet set, DataRow row)
        {
            Dictionary<string, object> dict = DataStore.ToDict(row);
            DataRow branch = row.IsNull("BranchStore") ? null : set.Tables["CorpBranchStore"].Rows.Find(row["BranchStore"]);
            dict["BranchStoreText"] = branch == null ? "" : branch["ShowText"];
            dict["RecClassText"] = EnumText(set, row["RecClass"]);
            dict["RecStateText"] = EnumText(set, row["RecState"]);
            return dict;
        }

        public static Dictionary<string, object> Branch(DataSet set, DataRow row)
        {
            Dictionary<string, object> dict = DataStore.ToDict(row);
            dict["RecStateText"] = EnumText(set, row["RecState"]);
            return dict;
        }

        public static Dictionary<string, object> Plain(DataSet set, DataRow row)
        {
            return DataStore.ToDict(row);
        }
    }

    public class ServerSettings
    {
        public string FilesFolder { get; set; }
        public string DataFolder { get; set; }
        public string ClientCnfCstBuild { get; set; }
        public string DatabaseBuild { get; set; }
        public string ServerServiceBuild { get; set; }
        public string CopyrightType { get; set; }
        public string CopyrightDate { get; set; }
        public string ProductSupport { get; set; }
        public string LicensedToFullName { get; set; }
        public string LicensedToShortName { get; set; }
        public string AppZLibLaunchFileName { get; set; }
        public string AppZLibLaunchClassName { get; set; }
    }
}
