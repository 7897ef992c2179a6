/*
 * Tests the client update path. The SYBEDORUpdate form downloads the package from the server and
 * writes the updater's XML settings into the temp folder. A server address typed without its
 * scheme comes back as the full URI, and an https address keeps its scheme and reports a download
 * failure. Uupdate.UnZip writes a package over a client folder, replacing matching files and
 * leaving the rest.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl;
using GarleRo.SYBEDOR.LORRARIA.Uupdate;
using Xunit;

namespace GarleRo.Tests.Client
{
    /// <summary>The client update that AppLogin offers when the server's build differs (004 SYBEDORUpdate and the updater).</summary>
    public class UpdateTests
    {
        [Fact]
        public void TheUpdateDownloadsThePackageAndPreparesTheUpdater()
        {
            string temp = Path.GetTempPath();
            // A folder where the updater program would be written: extracting it fails, so the test host starts no updater.
            File.Delete(temp + "SYBEDOR.LORRARIA.Uupdate.exe");
            Directory.CreateDirectory(temp + "SYBEDOR.LORRARIA.Uupdate.exe");
            try
            {
                UiDriver.Run(() =>
                {
                    // The form ends the program after the update; this window refuses, so the tests go on.
                    using (Form keep = new Form())
                    using (SYBEDORUpdate update = new SYBEDORUpdate())
                    using (new UiDriver(form =>
                    {
                        if (form != update) return;
                        UiDriver.Field<TextBox>(update, "zmServerURI").Text = Client.ServerUri.Replace("http://", "").TrimEnd('/');
                        UiDriver.Field<Button>(update, "zmButUpdate").PerformClick();
                        update.Close();
                    }))
                    {
                        keep.FormClosing += (sender, e) => e.Cancel = e.CloseReason == CloseReason.ApplicationExitCall;
                        keep.Show();
                        // The dialog is owned by keep, the window that refuses an application-exit
                        // close.
                        update.ShowDialog(keep);
                        Assert.Equal(Client.ServerUri, UiDriver.Field<TextBox>(update, "zmServerURI").Text);
                    }
                });
                Assert.True(File.Exists(temp + "SYBEDOR.CNF.CST.zip"));
                XmlDocument config = new XmlDocument();
                config.Load(temp + "Uupdate.xml");
                // The generated Uupdate.xml names the downloaded zip, the client's startup folder
                // as the unpack target and the process name.
                Assert.Equal(temp + "SYBEDOR.CNF.CST.zip", config.SelectSingleNode("Uupdate/Set/ZipFilePath").InnerText);
                Assert.Equal(Application.StartupPath, config.SelectSingleNode("Uupdate/Set/UnZipDir").InnerText);
                Assert.Equal("SYBEDOR.CNF.CST", config.SelectSingleNode("Uupdate/Set/ProcessName").InnerText);
                Assert.True(File.Exists(temp + "Interop.Shell32.dll"));
            }
            finally
            {
                // The directory that stood in for the updater file is removed, along with every
                // file the update wrote to the temp folder.
                Directory.Delete(temp + "SYBEDOR.LORRARIA.Uupdate.exe");
                foreach (string file in new[] { "SYBEDOR.CNF.CST.zip", "Uupdate.xml", "Interop.Shell32.dll" }) File.Delete(temp + file);
            }
        }

        [Fact]
        public void AnHttpsServerKeepsItsScheme()
        {
            UiDriver.Run(() =>
            {
                // Only the scheme is changed. Against the test server the download then fails, and
                // the form shows one message and keeps the https address with its slash restored.
                string https = Client.ServerUri.Replace("http://", "https://");
                using (SYBEDORUpdate update = new SYBEDORUpdate())
                using (UiDriver ui = new UiDriver(form =>
                {
                    if (form != update) return;
                    UiDriver.Field<TextBox>(update, "zmServerURI").Text = https.TrimEnd('/');
                    UiDriver.Field<Button>(update, "zmButUpdate").PerformClick();
                    update.Close();
                }))
                {
                    update.ShowDialog();
                    Assert.Equal(https, UiDriver.Field<TextBox>(update, "zmServerURI").Text);
                    Assert.Equal(new[] { "下载安装文件出错！" }, ui.Messages);
                }
            });
        }

        [Fact]
        public void TheUpdaterUnpacksOverTheClientsFiles()
        {
            // A fresh folder, and a zip file named after it, keep parallel runs apart.
            string folder = Path.Combine(Path.GetTempPath(), "unzip-" + Guid.NewGuid().ToString("N"));
            string zipFile = folder + ".zip";
            Directory.CreateDirectory(Path.Combine(folder, "AppZLib"));
            File.WriteAllText(Path.Combine(folder, "SYBEDOR.CNF.CST.exe"), "old");
            // The config file is not in the package, so it must survive the unpacking unchanged.
            File.WriteAllText(Path.Combine(folder, "GlbClientCfg.XML"), "mine");
            try
            {
                using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    using (StreamWriter entry = new StreamWriter(zip.CreateEntry("SYBEDOR.CNF.CST.exe").Open())) entry.Write("new");
                    // The entry path contains a folder, so UnZip must create Module under the
                    // target.
                    using (StreamWriter entry = new StreamWriter(zip.CreateEntry("Module/Part.dll").Open())) entry.Write("part");
                }
                Uupdate.UnZip(zipFile, folder);
                Assert.Equal("new", File.ReadAllText(Path.Combine(folder, "SYBEDOR.CNF.CST.exe")));
                Assert.Equal("part", File.ReadAllText(Path.Combine(folder, "Module", "Part.dll")));
                Assert.Equal("mine", File.ReadAllText(Path.Combine(folder, "GlbClientCfg.XML")));
            }
            finally
            {
                Directory.Delete(folder, true);
                File.Delete(zipFile);
            }
        }
    }
}
