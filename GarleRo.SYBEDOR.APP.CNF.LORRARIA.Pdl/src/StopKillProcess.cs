/*
 * Force-terminates every running process of the main application and of the maintenance tool,
 * trying each one independently.
 */
namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    using System.Collections.Generic;
    using System.Diagnostics;

    public class StopKillProcess
    {
        public void Execute()
        {
            // Names are given without the .exe extension, as GetProcessesByName expects.
            List<string> list = new List<string> {
                "SYBEDOR.CNF.CST",
                "SYBEDOR.CNF.Maintain"
            };
            foreach (string processName in list)
            {
                try
                {
                    Process[] processesByName = Process.GetProcessesByName(processName);
                    foreach (Process process in processesByName)
                    {
                        try
                        {
                            // Kill errors, for example for a process that has already exited, are
                            // ignored so the remaining processes are still terminated.
                            process.Kill();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
