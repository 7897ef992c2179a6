/*
 * Shows an update dialog that fills in a stored server address, normalizes what the user enters,
 * and downloads a client-software manifest from that server. A registry lookup of the installed
 * client's folder picks the path. When that folder is unknown or differs from the running
 * program's folder, a package named in the manifest is saved to the temp folder, a Uupdate.xml
 * describing it is written, and an embedded updater and its interop DLL are extracted and
 * launched. Otherwise a setup file named in the manifest is downloaded and run. Success exits the
 * application, and failure returns the dialog to its idle state for a retry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using System.Xml;
using System.IO;
using System.Diagnostics;

namespace GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl
{
    public partial class SYBEDORUpdate : Form
    {
        /// <summary>
        /// Backing field for the GlbClientCfgManage property below, which creates it on first read.
        /// </summary>
        private GarleRo.SYBEDOR.ALL.PST.ABase.GlbClientCfgManage _GlbClientCfgManage;

        public SYBEDORUpdate()
        {
            InitializeComponent();
        }

        //窗口加载事件
        private void Form_Load(object sender, EventArgs e)
        {
            // Reads the value stored under the AppLogin_ServerURI key; going through the property
            // creates the config manager on first use.
            zmServerURI.Text = GlbClientCfgManage.Read("AppLogin_ServerURI");


            // Idle state of the form, the same state the failure paths restore.
            zmProgress.Style = ProgressBarStyle.Blocks;
            zmButUpdate.Enabled = true;
            zmButEsc.Enabled = true;
        }

        //更新按钮事件
        private void zmButUpdate_Click(object sender, EventArgs e)
        {

            //服务器URL处理
            zmServerURI.Text = zmServerURI.Text.Trim();
            // An address that is empty after trimming stops here, before any download or button
            // change.
            if (zmServerURI.Text == "")
            {
                MessageBox.Show(this, "“服务器”不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (zmServerURI.Text.ToUpper().IndexOf("HTTP://") != 0 && zmServerURI.Text.ToUpper().IndexOf("HTTPS://") != 0)
            {
                zmServerURI.Text = "http://" + zmServerURI.Text;
            }
            if (zmServerURI.Text.LastIndexOf("/") != zmServerURI.Text.Length - 1)
            {
                zmServerURI.Text += "/";
            }


            // Marquee shows activity without a measured percentage, and the update button stays
            // disabled until a failure path re-enables it.
            zmProgress.Style = ProgressBarStyle.Marquee;
            zmButUpdate.Enabled = false;
            zmButEsc.Enabled = true;

            // One WebClient fetches both the manifest and the file in whichever branch runs.
            WebClient Client = new WebClient();
            try
            {
                // Stays empty if any registry step fails, because the exception from a missing key
                // or value is swallowed by the empty catch below.
                string UupdateDirPath = "";
                try
                {
                    RegistryKey service;
                    service = Registry.LocalMachine;
                    service = service.OpenSubKey("SOFTWARE");
                    service = service.OpenSubKey("GarleRo");
                    service = service.OpenSubKey("SYBEDOR.CNF.CST");
                    UupdateDirPath = service.GetValue("InstallPath").ToString();
                    if (!UupdateDirPath.Equals(""))
                    {
                        // InstallPath is treated as a file path and reduced to its folder for
                        // comparison with the startup folder.
                        UupdateDirPath = Path.GetDirectoryName(UupdateDirPath);
                    }
                }
                catch
                {
                }
                // Both paths are made absolute and compared case-insensitively; an unknown or
                // different folder takes this branch, and a matching folder takes the else branch.
                if (UupdateDirPath.Equals("") || Path.GetFullPath(UupdateDirPath).ToUpper() != Path.GetFullPath(Application.StartupPath).ToUpper())
                {
                    ///////////////////////////////////////////////
                    //本地
                    ///////////////////////////////////////////////

                    Dictionary<string, string> HashtableClientSoftware = new Dictionary<string, string>();
                    byte[] bytesClientSoftwareXML = Client.DownloadData(zmServerURI.Text + "ClientSoftware/ClientSoftware.xml");
                    XmlDocument XMLDocumentClientSoftware = new XmlDocument();
                    // With no resolver, loading the manifest fetches no external resources such as
                    // DTDs.
                    XMLDocumentClientSoftware.XmlResolver = null;
                    XMLDocumentClientSoftware.Load(new System.IO.MemoryStream(bytesClientSoftwareXML));
                    XmlNodeList XmlNodeListSoftInfo = XMLDocumentClientSoftware.SelectNodes("//ClientSoftware/SoftInfo");

                    string zGuid = "";
                    string zLaunchFileName = "";
                    // Maps each SoftInfo's ZGuid to its LaunchFileName; a missing child or a
                    // repeated ZGuid throws, which ends in the outer catch's download error.
                    foreach (XmlNode xmlNodeTemp in XmlNodeListSoftInfo)
                    {
                        zGuid = xmlNodeTemp.SelectSingleNode("ZGuid/text()").Value;
                        zLaunchFileName = xmlNodeTemp.SelectSingleNode("LaunchFileName/text()").Value;
                        HashtableClientSoftware.Add(zGuid, zLaunchFileName);
                    }

                    ////////////////////////////////////////////////
                    //下载更新文件包
                    ////////////////////////////////////////////////
                    //下载
                    byte[] bytes = Client.DownloadData(zmServerURI.Text + "ClientSoftware/" + HashtableClientSoftware["9142515975BF48DC82554C675E9D21C6"]);

                    // A manifest without this fixed key throws KeyNotFoundException on the
                    // download above; the name must also resolve inside the temp folder, or
                    // CombineInTempPath throws before anything is written.
                    string UupdateZipFilePath = CombineInTempPath(HashtableClientSoftware["9142515975BF48DC82554C675E9D21C6"]);


                    // FileMode.Create overwrites an earlier download with the same name.
                    FileStream fs = new FileStream(UupdateZipFilePath, FileMode.Create, FileAccess.Write, FileShare.Read);
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();
                    fs.Dispose();
                    ////////////////////////////////////////////////
                    //调用更新程序，更新
                    ////////////////////////////////////////////////

                    ///////////////////
                    //UupdateXML config
                    ///////////////////

                    string UnZipDir = Application.StartupPath;      //解压目录
                    string TempPath = Path.GetTempPath();           //临时目录
                    // The config records the package path, this program's own folder as the unpack
                    // target and a process name, and it is written before the updater is launched.
                    UupdateXML(UupdateZipFilePath, UnZipDir, TempPath);

                    ///////////////////
                    //UupdateProgram
                    ///////////////////
                    string message = "";
                    // Resource names are this type's namespace plus ".UupdateProgram." plus the
                    // file name; if a resource is missing, reading it throws and the catch records
                    // a message instead of aborting the update.
                    try
                    {
                        //释放文件
                        //-- Interop.Shell32
                        string str1 = this.GetType().Namespace + ".UupdateProgram.Interop.Shell32.dll";
                        BinaryReader br1 = new BinaryReader(this.GetType().Assembly.GetManifestResourceStream(str1));
                        byte[] myByte1 = new byte[br1.BaseStream.Length];
                        // Reads the whole resource into a buffer sized from the stream length.
                        br1.Read(myByte1, 0, (int)br1.BaseStream.Length);
                        br1.Close();
                        // The DLL is written into the temp folder, where the updater executable is
                        // placed next.
                        FileStream fs1 = new FileStream(TempPath + "Interop.Shell32.dll", FileMode.Create, FileAccess.Write, FileShare.Read);
                        fs1.Write(myByte1, 0, myByte1.Length);
                        fs1.Close();
                        fs1.Dispose();
                        //-- SYBEDOR.LORRARIA.Uupdate
                        string str2 = this.GetType().Namespace + ".UupdateProgram.SYBEDOR.LORRARIA.Uupdate.exe";
                        BinaryReader br2 = new BinaryReader(this.GetType().Assembly.GetManifestResourceStream(str2));
                        byte[] myByte2 = new byte[br2.BaseStream.Length];
                        br2.Read(myByte2, 0, (int)br2.BaseStream.Length);
                        br2.Close();
                        FileStream fs2 = new FileStream(TempPath + "SYBEDOR.LORRARIA.Uupdate.exe", FileMode.Create, FileAccess.Write, FileShare.Read);
                        fs2.Write(myByte2, 0, myByte2.Length);
                        fs2.Close();
                        fs2.Dispose();
                        //启动更新程序
                        Process p = new Process();
                        // GetTempPath returns a path ending in a separator, so plain concatenation
                        // builds a valid file path.
                        p.StartInfo.FileName = TempPath + "SYBEDOR.LORRARIA.Uupdate.exe";
                        p.Start();
                        // Application.Exit returns to this handler and does not stop it, so the
                        // loop below still runs before the message loop closes.
                        Application.Exit();

                        //杀掉IGM.CNF.CST
                        Process[] p1s = Process.GetProcessesByName("SYBEDOR.CNF.CST");
                        // Ends every running process with this name, the same name written as
                        // ProcessName in Uupdate.xml.
                        foreach (Process p1 in p1s)
                        {
                            p1.Kill();
                        }


                    }
                    catch
                    {
                        message += "找不到文件，在资源里边！";
                    }

                    // This check runs even when no exception occurred, and both checks append to
                    // the message, so two texts can appear together.
                    if (!File.Exists(TempPath + "SYBEDOR.LORRARIA.Uupdate.exe"))
                    {
                        message += "找不到文件，没有创建成功！";
                    }
                    // Any message restores the idle form and returns before the final
                    // Application.Exit; an empty message means the updater was started.
                    if (message != "")
                    {
                        MessageBox.Show(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        zmProgress.Style = ProgressBarStyle.Blocks;
                        zmButUpdate.Enabled = true;
                        return;
                    }
                }
                else
                {
                    //中央服务器上

                    Dictionary<string, string> HashtableClientSoftware = new Dictionary<string, string>();
                    // Same manifest parsing as the first branch; only the key looked up below
                    // differs.
                    byte[] bytesClientSoftwareXML = Client.DownloadData(zmServerURI.Text + "ClientSoftware/ClientSoftware.xml");
                    XmlDocument XMLDocumentClientSoftware = new XmlDocument();
                    XMLDocumentClientSoftware.XmlResolver = null;
                    XMLDocumentClientSoftware.Load(new System.IO.MemoryStream(bytesClientSoftwareXML));
                    XmlNodeList XmlNodeListSoftInfo = XMLDocumentClientSoftware.SelectNodes("//ClientSoftware/SoftInfo");

                    string zGuid = "";
                    string zLaunchFileName = "";
                    foreach (XmlNode xmlNodeTemp in XmlNodeListSoftInfo)
                    {
                        zGuid = xmlNodeTemp.SelectSingleNode("ZGuid/text()").Value;
                        zLaunchFileName = xmlNodeTemp.SelectSingleNode("LaunchFileName/text()").Value;
                        HashtableClientSoftware.Add(zGuid, zLaunchFileName);
                    }

                    ////////////////////////////////////////////////
                    //下载封装文件
                    ////////////////////////////////////////////////
                    //下载
                    byte[] bytes = Client.DownloadData(zmServerURI.Text + "ClientSoftware/" + HashtableClientSoftware["11B156352B6B4668B202F00598C6B158"]);

                    // The setup file is saved under the manifest's name for this second fixed key
                    // inside the temp folder, then started directly.
                    string UupdateSetupPath = CombineInTempPath(HashtableClientSoftware["11B156352B6B4668B202F00598C6B158"]);
                    FileStream fs = new FileStream(UupdateSetupPath, FileMode.Create, FileAccess.Write, FileShare.Read);
                    fs.Write(bytes, 0, bytes.Length);
                    fs.Close();
                    fs.Dispose();

                    ////////////////////////////////////////////////
                    //执行安装文件
                    ////////////////////////////////////////////////
                    Process p = new Process();
                    p.StartInfo.FileName = UupdateSetupPath;
                    p.Start();
                }

                //退出程序
                Application.Exit();
            }
            catch
            {
                // Any download, manifest or file-write failure in either branch lands here; the
                // cancel button has stayed enabled throughout, so only the update button needs
                // restoring.
                MessageBox.Show(this, "下载安装文件出错！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                zmProgress.Style = ProgressBarStyle.Blocks;
                zmButUpdate.Enabled = true;
            }

        }

        /// <summary>
        /// Closing the dialog does not by itself exit the application.
        /// </summary>
        private void zmButEsc_Click(object sender, EventArgs e)
        {
            zmProgress.Style = ProgressBarStyle.Blocks;
            this.Close();
        }

        /// <summary>
        /// Builds a path inside the temp folder for a name taken from the server manifest.
        /// </summary>
        private static string CombineInTempPath(string fileName)
        {
            // The base is normalized and given a trailing separator so the prefix test below
            // cannot match a sibling folder sharing the same leading characters.
            string baseDir = Path.GetFullPath(Path.GetTempPath());
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, fileName));
            // Rejects names that resolve outside the temp folder or to the folder itself;
            // "pkg.zip" yields the temp folder plus "pkg.zip", while "..\x.exe" resolves to the
            // parent and throws.
            if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || fullPath.Length == baseDir.Length)
            {
                throw new IOException("Invalid file name: " + fileName);
            }
            return fullPath;
        }

        /// <summary>
        /// Writes Uupdate.xml in two passes: a file holding only an empty Uupdate root, then a
        /// reload that adds one Set element with ZipFilePath, UnZipDir and ProcessName children and
        /// saves over the same file.
        /// </summary>
        public static void UupdateXML(string ZipFilePath, string UnZipDir, string TempPath)
        {
            ///////////////////
            //UupdateXML config
            ///////////////////
            string FileName = "Uupdate.xml";
            // TempPath is concatenated directly, so callers must pass it with a trailing
            // separator.
            string XmlPath = TempPath + FileName;
            FileStream FileStreamXml = new FileStream(XmlPath, FileMode.Create);
            StreamWriter UupdateXml = new StreamWriter(FileStreamXml);
            UupdateXml.Write("<?xml version='1.0' encoding='utf-8'?><Uupdate></Uupdate>");
            UupdateXml.Close();
            FileStreamXml.Close();

            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(XmlPath);

            XmlNode UupdateNode = XmlDoc.SelectSingleNode("Uupdate");

            XmlElement TempNodeElement = (XmlElement)UupdateNode;
            // Clears the root's children and attributes before the Set element is added.
            UupdateNode.RemoveAll();

            XmlElement XmlElementZipFilePath = XmlDoc.CreateElement("ZipFilePath");
            XmlText XmlTextZipFilePath = XmlDoc.CreateTextNode(ZipFilePath);

            XmlElement XmlElementUnZipDir = XmlDoc.CreateElement("UnZipDir");
            XmlText XmlTextUnZipDir = XmlDoc.CreateTextNode(UnZipDir);

            XmlElement XmlElementProcessName = XmlDoc.CreateElement("ProcessName");
            XmlText XmlTextProcessName = XmlDoc.CreateTextNode("SYBEDOR.CNF.CST");

            // With the "element" type and an empty namespace this creates a plain Set element,
            // equivalent to CreateElement.
            XmlNode XmlElementSet = XmlDoc.CreateNode("element", "Set", "");

            XmlElementSet.AppendChild(XmlElementZipFilePath);
            // LastChild is the element just appended, so each text node lands inside its own
            // element.
            XmlElementSet.LastChild.AppendChild(XmlTextZipFilePath);

            XmlElementSet.AppendChild(XmlElementUnZipDir);
            XmlElementSet.LastChild.AppendChild(XmlTextUnZipDir);


            XmlElementSet.AppendChild(XmlElementProcessName);
            XmlElementSet.LastChild.AppendChild(XmlTextProcessName);

            XmlElement XElement = XmlDoc.DocumentElement;
            XElement.AppendChild(XmlElementSet);
            XmlDoc.Save(XmlPath);
        }

        /// <summary>
        /// Creates the config manager on first access and returns the same instance afterwards.
        /// </summary>
        public GarleRo.SYBEDOR.ALL.PST.ABase.GlbClientCfgManage GlbClientCfgManage
        {
            get
            {
                if (_GlbClientCfgManage == null)
                {
                    _GlbClientCfgManage = new GarleRo.SYBEDOR.ALL.PST.ABase.GlbClientCfgManage();
                }
                return _GlbClientCfgManage;
            }
        }
    }
}
