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
            string[] directoryNames = new string[] { "" };
            this.PathPopedomSetup(childSuccession, directoryNames, new ArrayList { "Everyone" });
        }

        public void PathPopedomSetup(bool childSuccession, string[] directoryNames, ArrayList userNames)
        {
            string message = "";
            string path = this._PublicFunction.GetAppParameters("TargetDir");
            for (int i = 0; i < directoryNames.Length; i++)
            {
                string path2 = "";
                if (string.IsNullOrEmpty(directoryNames[i]))
                {
                    path2 = path;
                }
                else
                {
                    path2 = System.IO.Path.Combine(path, directoryNames[i]);
                }
                path2 = Path.GetDirectoryName(path2);
                if (!Directory.Exists(path2))
                {
                    Directory.CreateDirectory(path2);
                }
                for (int j = 0; j < userNames.Count; j++)
                {
                    try
                    {
                        this._Ppm.SetupPathPopedom(path2, userNames[j].ToString(), childSuccession);
                    }
                    catch
                    {
                        message = message + "目录“" + path2 + "”\r\n添加“" + userNames[j].ToString() + "”权限出错！";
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
