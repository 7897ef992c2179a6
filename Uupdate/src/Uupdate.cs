/*
 * Reads the zip path, target folder and client process name from Uupdate.xml beside the
 * executable, then waits, extracts and restarts the client in that order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;

namespace GarleRo.SYBEDOR.LORRARIA.Uupdate
{
    /// <summary>
    /// 客户端更新程序：读取同目录的 Uupdate.xml（SYBEDORUpdate 写入），等待客户端进程结束，
    /// 把更新包解压覆盖到客户端目录，然后重新启动客户端
    /// </summary>
    public static class Uupdate
    {
        public static int Main()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uupdate.xml"));
            // A missing node makes SelectSingleNode return null, so InnerText throws and nothing
            // is extracted.
            string zipFilePath = xmlDoc.SelectSingleNode("Uupdate/Set/ZipFilePath").InnerText;
            string unZipDir = xmlDoc.SelectSingleNode("Uupdate/Set/UnZipDir").InnerText;
            string processName = xmlDoc.SelectSingleNode("Uupdate/Set/ProcessName").InnerText;

            //等待客户端退出（最多一分钟）
            for (int i = 0; i < 600 && Process.GetProcessesByName(processName).Length > 0; i++)
            {
                // 600 checks of 100 ms give at most 60 s; after that extraction goes ahead even if
                // the process still runs.
                Thread.Sleep(100);
            }

            UnZip(zipFilePath, unZipDir);

            // processName has no extension, as GetProcessesByName expects, so ".exe" is appended
            // here.
            Process.Start(Path.Combine(unZipDir, processName + ".exe"));
            return 0;
        }

        /// <summary>
        /// 解压，覆盖已有文件
        /// </summary>
        public static void UnZip(string zipFilePath, string unZipDir)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(unZipDir, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // An entry with an empty Name is a folder entry (FullName ends in '/'); its
                    // folder was just created, so there is nothing to extract.
                    if (entry.Name != "")
                    {
                        entry.ExtractToFile(target, true);
                    }
                }
            }
        }
    }
}
