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
    }
}
