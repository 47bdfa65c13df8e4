using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using MainForm = CalveNex.CalveNex;

namespace Tests
{
    /// <summary>
    /// The jobs of the main window (002): its menu handlers and the methods its forms call back,
    /// driven on a CalveNex that has gone through its own startup.
    /// </summary>
    public class CalveNexWindowTests : StartedCalveNex
    {
        private string DriverPackage()
        {
            string content = Path.Combine(Root, "content");
            Directory.CreateDirectory(Path.Combine(content, "Packages", "Drivers", "Display", "WT6A_INF"));
            Directory.CreateDirectory(Path.Combine(content, "Bin64"));
            File.WriteAllText(Path.Combine(content, "Setup.exe"), "setup");
            File.WriteAllText(Path.Combine(content, "Bin64", "AMDSoftwareInstaller.exe"), "installer");
            File.WriteAllText(Path.Combine(content, "Packages", "Drivers", "Display", "WT6A_INF", "amdkmdag.sys"), "driver");
            string package = Path.Combine(Root, "amd-driver.zip");
            ZipFile.CreateFromDirectory(content, package);
            return package;
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));
        }

        /// <summary>
        /// With no GPU found (as here), the start and the cleanup utility's redetection lift the
        /// device-ID lock that this tool writes and leave the machine's other device-installation
        /// policies in place.
        /// </summary>
        [Fact]
        public void StartWithNoGPULiftsOnlyTheDeviceIDLock()
        {
            const string policies = "SOFTWARE\\Policies\\Microsoft\\Windows\\DeviceInstall";
            RegistryKey restrictions = Registry.LocalMachine.CreateSubKey(policies + "\\Restrictions");
            restrictions.SetValue("DenyDeviceIDsEnabled", 1, RegistryValueKind.DWord);
            restrictions.SetValue("DenyRemovableDevices", 1, RegistryValueKind.DWord);
            restrictions.CreateSubKey("DenyDeviceIDs").SetValue("0", "PCI\\VEN_1002&DEV_73BF");
            Registry.LocalMachine.CreateSubKey(policies + "\\Settings").SetValue("AllowRemoteRPC", 1, RegistryValueKind.DWord);

            Started();

            Assert.Null(Value(Registry.LocalMachine, policies + "\\Restrictions", "DenyDeviceIDsEnabled"));
            Assert.Null(Registry.LocalMachine.OpenSubKey(policies + "\\Restrictions\\DenyDeviceIDs"));
            Assert.Equal(1, Value(Registry.LocalMachine, policies + "\\Restrictions", "DenyRemovableDevices"));
            Assert.Equal(1, Value(Registry.LocalMachine, policies + "\\Settings", "AllowRemoteRPC"));

            // The Advanced Cleanup Utility's redetection does the same.
            Registry.LocalMachine.CreateSubKey(policies + "\\Restrictions").SetValue("DenyDeviceIDsEnabled", 1, RegistryValueKind.DWord);
            var sac = new CalveNex.SACUtility("English (US)", null, true, null, false, false, false, false, false, string.Empty, false, true);
            Call(sac, "RedectBtn_Click", null, null);
            Assert.Null(Value(Registry.LocalMachine, policies + "\\Restrictions", "DenyDeviceIDsEnabled"));
            Assert.Equal(1, Value(Registry.LocalMachine, policies + "\\Restrictions", "DenyRemovableDevices"));
            sac.Dispose();
        }

        [Fact]
        public void ToolItemOpensItsFormWithCalveNexHiddenAndShowsItAgainWhenTheFormCloses()
        {
            MainForm form = Started();

            Call(form, "IcaclsACLstoolStripMenuIXem_Click", null, null);

            CalveNex.ACLsManager acls = Application.OpenForms.OfType<CalveNex.ACLsManager>().Single();
            Assert.True(acls.Visible);
            Assert.False(form.Visible);
            acls.Close();
            Assert.True(form.Visible);
            Assert.True(form.ShowInTaskbar);
        }

        [Fact]
        public void LanguageItemsStoreUILanguageAndSwitchTheCaptionsBothWays()
        {
            MainForm form = Started();
            var refresh = Field<Button>(form, "RedectBtn");
            string english = refresh.Text;

            Call(form, "CHTToolStripMenuItem_Click", null, null);

            Assert.Equal("CHT", Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "UILanguage"));
            Assert.Equal("刷新", refresh.Text);

            Call(form, "englishUSToolStripMenuItem_Click", null, null);

            Assert.Equal("US", Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "UILanguage"));
            Assert.Equal(english, refresh.Text);
            Assert.True(Field<ToolStripMenuItem>(form, "englishUSToolStripMenuItem").Checked);
            Assert.False(Field<ToolStripMenuItem>(form, "CHTToolStripMenuItem").Checked);
        }

        /// <summary>
        /// The --open-dir- job: ANFileInfo's OK reaches OpenState through OpenIsOk, AMDDecompresser
        /// unpacks the package into the managed folder and hands it to the history tree.
        /// </summary>
        [Fact]
        public void OpenedPackageIsUnpackedAfterFileInfoOkAndListedInTheHistory()
        {
            MainForm form = Started();
            string package = DriverPackage();
            // The managed driver folder, as SetInstallMode sets it: unpacked into, and scanned
            // for the history when the history is synced.
            string drivers = Path.Combine(Root, "Drivers");
            Directory.CreateDirectory(drivers);
            form.InputPathroot = form.MGRDir = drivers;
            Watch<CalveNex.ANFileInfo>(f => true, f => Call(f, "OKBtn_Click", null, null));

            form.OpenFileCommonProgram(package, true, true);

            Assert.True(form.OpenState);
            Assert.Contains(opened, w => w.StartsWith("AMDDecompresser: "));
            string unpacked = Path.Combine(drivers, "amd-driver.zip");
            Assert.Equal("setup", File.ReadAllText(Path.Combine(unpacked, "Setup.exe")));
            var history = AllNodes(Field<TreeView>(form, "DrvHistory").Nodes).Select(n => n.Text.Replace('\\', '/'));
            Assert.Contains(unpacked, history);
        }

        /// <summary>
        /// Syncing the history drops every package whose folder is gone, also when two such
        /// entries stand side by side, under AMD and under NVIDIA.
        /// </summary>
        [Fact]
        public void HistorySyncDropsAdjacentPackagesWhoseFoldersAreGone()
        {
            MainForm form = Started();
            string kept = Path.Combine(Root, "Kept");
            Directory.CreateDirectory(kept);
            var history = Field<TreeView>(form, "DrvHistory");
            history.Nodes.Clear();
            foreach (string vendor in new[] { "AMD", "NVIDIA" })
            {
                TreeNode node = history.Nodes.Add(vendor);
                node.Nodes.Add(Path.Combine(Root, vendor + "Gone1"));
                node.Nodes.Add(Path.Combine(Root, vendor + "Gone2"));
                node.Nodes.Add(kept);
            }

            form.LoopSyncHistory();

            foreach (TreeNode node in history.Nodes)
                Assert.Equal(new[] { kept }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        /// <summary>
        /// Closing ANFileInfo through the title bar reports nothing: an OK given to an earlier
        /// file must not let this one through to the unpacker.
        /// </summary>
        [Fact]
        public void FileInfoClosedWithoutAnswerAfterAnEarlierOkUnpacksNothing()
        {
            MainForm form = Started();
            string package = DriverPackage();
            form.OpenIsOk(true);
            Watch<CalveNex.ANFileInfo>(f => true, f => f.Close());

            form.OpenFileCommonProgram(package);

            Assert.Contains(opened, w => w.StartsWith("ANFileInfo: "));
            Assert.DoesNotContain(opened, w => w.StartsWith("AMDDecompresser: "));
            Assert.False(form.OpenState);
        }

        /// <summary>
        /// The advanced cleanup item follows EnableACUCenter as ORun read it at startup: the
        /// center (non-modal) by default, the utility itself (modal) when the center is turned
        /// off; CalveNex is hidden while either is open.
        /// </summary>
        [Theory]
        [InlineData(null, "ACCUDialogBox", "SACUtility")]
        [InlineData("1", "SACUtility", "ACCUDialogBox")]
        public void AdvancedCleanupItemOpensTheCenterOrTheUtilityAsEnableACUCenterSays(string stored, string window, string other)
        {
            if (stored != null) Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("EnableACUCenter", stored);
            MainForm form = Started();
            bool hidden = false;
            Watch<Form>(f => f.GetType().Name == window, f => { hidden = !form.Visible; if (f.Modal) f.Close(); });

            Call(form, "aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem_Click", null, null);
            List<string> open = Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ": " + f.Text).ToList();
            hidden |= !form.Visible && open.Any(w => w.StartsWith(window + ": "));

            List<string> seen = opened.Concat(open).ToList();
            Assert.Contains(seen, w => w.StartsWith(window + ": "));
            Assert.DoesNotContain(seen, w => w.StartsWith(other + ": "));
            Assert.True(hidden);
        }

        /// <summary>
        /// Custom on an NVIDIA package with two optional drivers ticked, then the install: the
        /// installer-start tick requests them and the next tick tries each once (RetryInstallDriver
        /// starts pnputil by full path, which can't start here, so the requests are what is seen).
        /// </summary>
        [Fact]
        public void TickedOptionalNVIDIADriversAreRequestedAtInstallAndTriedOnce()
        {
            MainForm form = Started();
            string package = Path.Combine(Root, "nvidia");
            foreach (string file in new[] { "Display.Driver/nvlddmkm.sys", "HDAudio/nvhda.inf", "NvVAD/nvvad.inf", "Setup.exe" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(package, file)));
                File.WriteAllText(Path.Combine(package, file), file);
            }
            form.DrvMgtEnabled.Checked = true;
            // What Drivers Management hands over for a selected NVIDIA package.
            form.SetInstallMode(package + "\\Setup.exe", "NVIDIA", "555.85", "Display", Root);
            Watch<CalveNex.CustomModuleWithNVIDIA>(d => true, d =>
            {
                d.ASyncValue(false, false, false, false, false, false, false, false, false);
                Field<CheckBox>(d, "HDAudio").Checked = Field<CheckBox>(d, "NvVAD").Checked = true;
                d.Close();
            });
            Call(form, "CustomBtn_Click", null, null);
            Assert.True(form.NVHDAudio && form.nvVAD && !form.nvPCF);

            form.NvRunInstaller();
            Call(form, "WaitStart", null, null);
            Assert.True(form.HDAudio && form.VADnv);
            Call(form, "WaitNVIDIAInstallerTimer", null, null);

            Assert.False(form.HDAudio || form.VADnv || form.PCFnv);
            Assert.StartsWith("Installing NVIDIA optional driver!", Field<TextBox>(form, "DDUInfo").Text);
            Field<System.Windows.Forms.Timer>(form, "WaitNVIDIAInstaller").Stop();
        }

        /// <summary>
        /// A package chosen in the history tree opens Customize Setup on itself, whether Drivers
        /// Management is on (the list holds package folders) or off (it holds Setup.exe paths).
        /// </summary>
        [Fact]
        public void HistoryInstallOpensCustomizeSetupOnThePackageWithDriversManagementOnAndOff()
        {
            MainForm main = Started();
            string package = Path.Combine(Root, "Drivers", "Pkg1");
            Directory.CreateDirectory(Path.Combine(package, "Packages", "Drivers", "Display", "WT6A_INF"));
            File.WriteAllText(Path.Combine(package, "Setup.exe"), "setup");
            var history = Field<TreeView>(main, "DrvHistory");
            // The program joins paths with '\\', as on Windows.
            history.SelectedNode = history.Nodes.Add(Path.Combine(Root, "Drivers") + "\\Pkg1");
            foreach (bool managed in new[] { true, false })
            {
                main.DrvMgtEnabled.Checked = managed;

                main.InstallHistoryCommit();

                var form = Loaded(Application.OpenForms.OfType<CalveNex.SetupControl>().Single());
                Assert.Equal(package, Field<TextBox>(form, "CustomInstallerPath").Text.Replace('\\', '/'));
                form.Dispose();
            }
        }
    }
}
