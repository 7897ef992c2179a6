/*
 * String key-value store that IAppMain exposes as GlbClientCfgManage. Save is a call separate from
 * Write.
 */
namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    /// <summary>
    /// 字典数据管理：键值对
    /// </summary>
    public interface IDictionaryDataManage
    {
        string Read(string key);

        void Write(string key, string value);

        void Save();
    }
}
