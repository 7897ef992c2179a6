/*
 * Finds directories under the install target directory, creates any that are missing, and passes
 * each directory with each user name to PPManagement.SetupPathPopedom. Failures are collected for
 * each directory and user pair. They are raised together as one exception only after every pair
 * has been tried.
 */
using GarleRo.LIB.DNF.PathPopedomManagement;
using System;
using System.Collections;
using System.IO;

namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    public class PathPopedom
    {
        private PPManagement _Ppm;
        private PublicFunction _PublicFunction;

        public PathPopedom(PublicFunction publicFunction)
        {
            this._Ppm = new PPManagement();
            this._PublicFunction = publicFunction;
        }

        public void Execute()
        {
            bool childSuccession = true;
            // A single empty name stands for TargetDir itself, so together with the one-entry
            // "Everyone" list this makes exactly one SetupPathPopedom call.
            string[] directoryNames = new string[] { "" };
            this.PathPopedomSetup(childSuccession, directoryNames, new ArrayList { "Everyone" });
        }

        public void PathPopedomSetup(bool childSuccession, string[] directoryNames, ArrayList userNames)
        {
            string message = "";
            string targetDir = this._PublicFunction.GetAppParameters("TargetDir");
            for (int i = 0; i < directoryNames.Length; i++)
            {
                string directoryPath = "";
                if (string.IsNullOrEmpty(directoryNames[i]))
                {
                    directoryPath = targetDir;
                }
                else
                {
                    directoryPath = System.IO.Path.Combine(targetDir, directoryNames[i]);
                }
                // GetDirectoryName strips the last path segment. TargetDir "C:\App\" becomes
                // "C:\App". A name "Data" gives "C:\App\Data" and then also "C:\App".
                directoryPath = Path.GetDirectoryName(directoryPath);
                if (!Directory.Exists(directoryPath))
                {
                    Directory.CreateDirectory(directoryPath);
                }
                for (int j = 0; j < userNames.Count; j++)
                {
                    try
                    {
                        this._Ppm.SetupPathPopedom(directoryPath, userNames[j].ToString(), childSuccession);
                    }
                    catch
                    {
                        message = message + "目录“" + directoryPath + "”\r\n添加“" + userNames[j].ToString() + "”权限出错！";
                    }
                }
            }
            if (!string.IsNullOrEmpty(message))
            {
                throw new Exception(message);
            }
        }
    }
}
