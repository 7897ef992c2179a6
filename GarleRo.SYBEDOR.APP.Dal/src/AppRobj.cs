/*
 * Row objects derived from RobjBase for global enum items, staff, branches, global settings and
 * work-log entries, with enums of fixed enum IDs and export choices and the key of one settings
 * row. Their int? fields can hold null, so an unset value differs from 0. Every class but the log
 * entry overrides ToString to return one text field, so a list or combo box bound to these objects
 * shows that text.
 */
using System;
using GarleRo.SYBEDOR.ALL.ABase;

namespace GarleRo.SYBEDOR.APP.Dal
{
    /// <summary>
    /// 全局枚举项
    /// </summary>
    public class AppGlbEnumKeyValueRobj : RobjBase
    {
        public int? ID { get; set; }
        public int? EnumClass { get; set; }
        public string ShowText { get; set; }
        public string PlusData { get; set; }
        public int? RecState { get; set; }

        public override string ToString()
        {
            // Returns ShowText as it is, so a null ShowText gives null.
            return ShowText;
        }
    }

    /// <summary>
    /// 公司职员
    /// </summary>
    public class AppCorpStaffManageRobj : RobjBase
    {
        public string ZGuid { get; set; }
        public string UserName { get; set; }
        public string UPassword { get; set; }
        public string UPassword2 { get; set; }
        public string UPopedom { get; set; }
        public string UPopedomText { get; set; }
        public string BranchStore { get; set; }
        public string BranchStoreText { get; set; }
        public int? RecClass { get; set; }
        public string RecClassText { get; set; }
        public int? RecState { get; set; }
        public string RecStateText { get; set; }
        public string CdcSign { get; set; }
        public int? Taxis { get; set; }

        public override string ToString()
        {
            // Shows the user name only; no other field is used.
            return UserName;
        }
    }

    /// <summary>
    /// 公司分部
    /// </summary>
    public class AppCorpBranchStoreRobj : RobjBase
    {
        public string ZGuid { get; set; }
        public string ShowText { get; set; }
        public int? RecClass { get; set; }
        public int? RecState { get; set; }
        public string RecStateText { get; set; }
        public string CdcSign { get; set; }
        public string AgoSign { get; set; }
        public int? Taxis { get; set; }

        public override string ToString()
        {
            return ShowText;
        }
    }

    /// <summary>
    /// 全局设置行
    /// </summary>
    public class AppGlbSettingDataRobj : RobjBase
    {
        public string ZGuid { get; set; }
        public string ZValue { get; set; }

        public override string ToString()
        {
            return ZValue;
        }
    }

    /// <summary>
    /// 工作日志
    /// </summary>
    public class AppGlbLogStorageRobj : RobjBase
    {
        public string ZGuid { get; set; }
        public string ModuleZGuid { get; set; }
        public string ModuleName { get; set; }
        public string UserName { get; set; }
        public string LogExplain { get; set; }
        public string BranchStoreText { get; set; }
        /// <summary>
        /// Nullable, so an entry can exist with no issue time.
        /// </summary>
        public DateTime? IssueDateTime { get; set; }
    }

    /// <summary>
    /// 常用的全局枚举类及枚举项 ID
    /// </summary>
    public enum AppGlbEnumKeyValueClassDefaultZID
    {
        /// <summary>
        /// Each member has an explicit value, so (int)SoftwareProductName is 110101000 and adding
        /// members does not shift the others.
        /// </summary>
        SoftwareProductName = 110101000,
        ServerMode_CentreVirtual = 118101001,
        ServerMode_CentreTrue = 118101002,
        ServerMode_BranchCentreZhu = 118101021,
        ServerMode_BranchZhu = 118101031,
        ServerPartition_Input = 118102001,
        ServerPartition_Center = 118102002,
        ServerPartition_Output = 118102003,
    }

    /// <summary>
    /// 全局设置行的 ZGuid
    /// </summary>
    public static class AppGlbSettingData_ZGuid
    {
        /// <summary>
        /// A const string, so its value is copied into each calling assembly at build time;
        /// changing it needs those assemblies rebuilt.
        /// </summary>
        public const string SoftwareProductTitleSet = "6F1C2B9E8D4A4E0B9C3F7A51D2E8B604";
    }

    /// <summary>
    /// 设置或数据文档：导出的去向
    /// </summary>
    public enum SettingOrDataDocumentMotive
    {
        /// <summary>
        /// Numbering starts at 1, so default(SettingOrDataDocumentMotive), which is 0, is not a
        /// named member.
        /// </summary>
        Lower = 1,
        Upper = 2,
    }

    /// <summary>
    /// 设置或数据文档：全部或仅变更
    /// </summary>
    public enum SettingOrDataDocumentMode
    {
        /// <summary>
        /// Same numbering as above: 0 names no mode.
        /// </summary>
        All = 1,
        Changed = 2,
    }
}
