/*
 * Runs the installer classes against a Mono registry moved into a temporary folder, with the shell
 * folder values aimed at a per-test folder under _Root. Each test instance sets the registry path,
 * writes those folder values and clears the product key in its constructor. Context builds the
 * parameters the installer reads, and RecordInstall runs the registry and shortcut install steps.
 * Uninstall or Rollback is then called with a fresh context, and the product key values and .lnk
 * files are checked. The history test adds a record through one PublicFunction and reads it back
 * through a second one built for commit.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using GarleRo.SYBEDOR.APP.CNF.LORRARIA.Pdl;
using GarleRo.SYBEDOR.CNF.CST.SetupCustom;
using Microsoft.Win32;
using Xunit;

namespace GarleRo.Tests.Setup
{
    /// <summary>
    /// Runs the installer phases as examples/SetupExample starts them, with Mono's registry pointed at a
    /// test folder and the shell folders at test folders.
    /// </summary>
    public class SetupTests
    {
        /// <summary>
        /// Key under which the install steps record their values; Value reads from here and the
        /// constructor deletes it.
        /// </summary>
        const string ProductKey = @"SOFTWARE\GarleRo\SYBEDOR.CNF.CST";
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own target, desktop
        /// and programs folders.
        /// </summary>
        readonly string _Root = Path.Combine(Path.GetTempPath(), "setup-test-" + Guid.NewGuid().ToString("N"));
        readonly string _UpgradeCode = "{" + Guid.NewGuid() + "}";

        public SetupTests()
        {
            // Must come before any registry access, because the registry path is taken from the
            // environment variable it sets.
            TestRegistry.Use();
            Directory.CreateDirectory(Path.Combine(_Root, "target"));
            using (RegistryKey folders = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders"))
            {
                folders.SetValue("Common Desktop", Path.Combine(_Root, "desktop"));
                folders.SetValue("Common Programs", Path.Combine(_Root, "programs"));
            }
            // The registry folder is static and shared by all tests in the process, so values left
            // by an earlier test are removed here; false means a missing key is not an error.
            Registry.LocalMachine.DeleteSubKeyTree(ProductKey, false);
        }

        InstallContext Context(string action, string previousVersions = "", string upgrading = "")
        {
            InstallContext context = new InstallContext();
            context.Parameters["action"] = action;
            context.Parameters["productcode"] = "{11111111-2222-3333-4444-555555555555}";
            context.Parameters["upgradecode"] = _UpgradeCode;
            context.Parameters["previousversionsinstalled"] = previousVersions;
            context.Parameters["upgradingproductcode"] = upgrading;
            // The trailing separator is part of the value, and the uninstall test expects
            // InstallPath to equal this string exactly.
            context.Parameters["targetdir"] = Path.Combine(_Root, "target") + Path.DirectorySeparatorChar;
            context.Parameters["productname"] = "SYBEDOR.CNF.CST";
            context.Parameters["productversion"] = "5.5.6";
            return context;
        }

        // Install's own steps after the Windows-only window lookup and folder permissions.
        void RecordInstall()
        {
            PublicFunction install = new PublicFunction(Context("install"), new Hashtable());
            new RegistryManage(install).ExeInstall();
            Assert.True(new ShortcutManage(install).ExeInstall());
        }

        static object Value(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ProductKey))
            {
                // Gives null both when the key is gone and when only the value is gone, so the
                // Null asserts cover either outcome.
                return key == null ? null : key.GetValue(name);
            }
        }

        string Desktop { get { return Path.Combine(_Root, "desktop", "业务管理分析系统.lnk"); } }

        [Fact]
        public void UninstallRemovesTheRecordedValuesAndShortcuts()
        {
            RecordInstall();
            Assert.Equal(Path.Combine(_Root, "target") + Path.DirectorySeparatorChar, Value("InstallPath"));
            Assert.Contains("SYBEDOR.CNF.CST.exe", File.ReadAllText(Desktop));
            string menu = Path.Combine(_Root, "programs", "Contoso SYBEDOR.CST");
            Assert.True(File.Exists(Path.Combine(menu, "维护更新.lnk")));

            new SetupMain { Context = Context("uninstall") }.Uninstall(new Hashtable());

            foreach (string name in new[] { "InstallPath", "InstallProductName", "InstallUpgradeCode", "InstallProductCode", "InstallVersion" })
            {
                Assert.Null(Value(name));
            }
            Assert.False(File.Exists(Desktop));
            Assert.False(File.Exists(Path.Combine(menu, "维护更新.lnk")));
        }

        [Theory]
        [InlineData("{00000000-0000-0000-0000-000000000001}")]
        [InlineData("")]
        public void RollbackRestoresBackedUpValuesAndRemovesCreatedOnes(string previousVersions)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProductKey))
            {
                // Stands for an earlier install. RecordInstall overwrites it with 5.5.6, and
                // rollback must bring back 5.0.0 with or without a previous version code (both
                // theory cases).
                key.SetValue("InstallVersion", "5.0.0");
            }
            RecordInstall();
            Assert.Equal("5.5.6", Value("InstallVersion"));

            new SetupMain { Context = Context("rollback", previousVersions) }.Rollback(new Hashtable());

            Assert.Equal("5.0.0", Value("InstallVersion"));
            Assert.Null(Value("InstallPath"));
            Assert.False(File.Exists(Desktop));
        }

        [Fact]
        public void HistoryFileRoundTripsItsRecords()
        {
            PublicFunction install = new PublicFunction(Context("install"), new Hashtable());
            ActionHistory.ActionRobj robj = new ActionHistory.ActionRobj
            {
                ActionType = ActionHistory.ActionType.InstallBackup,
                keyword = "ShortcutManage_/a/<b>.lnk",
                DataA = "/a/<b>.lnk", DataB = "/tmp/x & y.tmp", DataC = "c", DataD = "d", DataE = "e"
            };
            install.ActionHistory.AddRobj(robj);

            PublicFunction commit = new PublicFunction(Context("commit"), new Hashtable());
            // The keyword and data hold <, & and spaces, which must come back unchanged through
            // the second PublicFunction.
            Assert.True(commit.ActionHistory.GetRobj(ActionHistory.ActionType.InstallBackup, robj.keyword) == robj);
            // The same keyword under another action type finds nothing, so a lookup matches on
            // both type and keyword.
            Assert.Null(commit.ActionHistory.GetRobj(ActionHistory.ActionType.InstallCreate, robj.keyword));
        }
    }

    /// <summary>Points Mono's registry at a folder of the tests before anything opens it.</summary>
    public static class TestRegistry
    {
        /// <summary>
        /// Static, so there is one folder per test process, shared by every SetupTests instance.
        /// </summary>
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "registry-test-" + Guid.NewGuid().ToString("N"));

        public static void Use()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Folder);
        }
    }
}
