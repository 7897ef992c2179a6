/*
 * Two constant parts of a registry key path. Being const, their values are copied into each
 * assembly that uses them.
 */
namespace GarleRo.SYBEDOR.ALL.ABase
{
    /// <summary>
    /// 注册表主键名：HKLM\SOFTWARE\{Manufacturer}\{SybedorCnfCst}
    /// </summary>
    public static class RegistryBaseKey
    {
        public const string Manufacturer = "GarleRo";
        public const string SybedorCnfCst = "SYBEDOR.CNF.CST";
    }
}
