using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("SYBEDOR.CNF.CST")]
[assembly: AssemblyDescription("业务管理分析系统 客户端")]
[assembly: AssemblyCompany("GarleRo")]
[assembly: AssemblyProduct("SYBEDOR.CNF.CST")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("5.5.6.0")]
[assembly: AssemblyFileVersion("5.5.6.0")]
