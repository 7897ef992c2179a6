/*
 * Record classes passed between modules. Those deriving from RobjBase turn their public read-write
 * properties into elements: text elements start as "", and every element takes part in equality
 * and serialization. Several override ToString to return ShowText, so list controls holding these
 * records display that text. PrinterMO is a plain holder of printer details and is not a RobjBase.
 */
using System;
using System.Management;

namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 分部（供各模块使用）
    /// </summary>
    public class AllCorpBranchStoreRobj : RobjBase
    {
        public string ZGuid { get; set; }
        public string ShowText { get; set; }
        /// <summary>
        /// Being nullable, this stays null when the source value is null or DBNull, instead of
        /// becoming 0.
        /// </summary>
        public int? RecState { get; set; }
        public string RecStateText { get; set; }
        public string CdcSign { get; set; }
        public string AgoSign { get; set; }
        public int? Taxis { get; set; }

        public override string ToString()
        {
            // This is "" rather than null when ShowText was never set, because the base
            // constructor fills text elements.
            return ShowText;
        }
    }

    /// <summary>
    /// 全局枚举项（供各模块使用）
    /// </summary>
    public class AllGlbEnumKeyValueRobj : RobjBase
    {
        public int? ID { get; set; }
        public string ShowText { get; set; }

        public override string ToString()
        {
            return ShowText;
        }
    }

    /// <summary>
    /// 工作日志（供各模块使用）
    /// </summary>
    public class AllGlbLogRobj : RobjBase
    {
        public string ZGuid { get; set; }
        public string ModuleZGuid { get; set; }
        public string ModuleName { get; set; }
        public string UserName { get; set; }
        public string LogExplain { get; set; }
        public string BranchStoreText { get; set; }
        public DateTime? IssueDateTime { get; set; }
    }

    /// <summary>
    /// 实体标记：实体名、显示文本、主键列名（服务器比较用）
    /// </summary>
    public class AllEntitySignRobj : RobjBase
    {
        public string EntityName { get; set; }
        public string EntityShowText { get; set; }
        public string PrimaryColumnName { get; set; }
    }

    public class CrmCustomerArchivesRobj : RobjBase
    {
    }

    public class CrmPhoneModemSmsSendMsgRobj : RobjBase
    {
    }

    /// <summary>
    /// 查询条件：Logical 1 = 且；Compare 3 等于，6 包含，7 介于（"a/b"），8 属于（逗号分隔）
    /// </summary>
    public class CommonFilterCondition : RobjBase
    {
        public string Column { get; set; }
        public int Logical { get; set; }
        public int Compare { get; set; }
        public string ValueArr { get; set; }
    }

    /// <summary>
    /// 打印机（WMI Win32_Printer）
    /// </summary>
    public class PrinterMO
    {
        /// <summary>
        /// The live WMI object is kept next to the copied values. Since PrinterMO is not a
        /// RobjBase, RobjConverter cannot serialize it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Name { get; set; }
        public string DriverName { get; set; }
        public string PortName { get; set; }
        public string ShareName { get; set; }
        public bool Default { get; set; }
        public bool Local { get; set; }
        public bool Shared { get; set; }
        public bool WorkOffline { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
