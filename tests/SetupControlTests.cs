using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using MainForm = CalveNex.CalveNex;

namespace Tests
{
    /// <summary>The "Customize Setup" window (002) on a driver package folder made for the test.</summary>
    public class SetupControlTests : FreshMachine
    {
        private string Drivers => Path.Combine(Root, "Drivers");

        /// <summary>A package as the vendor ships it: Setup.exe, Bin64, Config and one display driver.</summary>
        private string MakePackage(string name)
        {
            string package = Path.Combine(Drivers, name);
            string display = Path.Combine(package, "Packages", "Drivers", "Display", "WT6A_INF");
            Directory.CreateDirectory(Path.Combine(display, "B400000"));
            Directory.CreateDirectory(Path.Combine(package, "Bin64"));
            Directory.CreateDirectory(Path.Combine(package, "Config"));
            File.WriteAllText(Path.Combine(package, "Setup.exe"), "setup");
            File.WriteAllText(Path.Combine(package, "Config", "InstallManifest.json"), "{ \"original\" : true }");
            File.WriteAllText(Path.Combine(display, "u0400000.inf"), string.Join("\r\n",
                "[Version]", "Signature=\"$WINDOWS NT$\"", "Class=Display",
                "ClassGuid={4d36e968-e325-11ce-bfc1-08002be10318} ; display", "Provider=%AMD%",
                "CatalogFile=u0400000.cat", "DriverVer = 09/12/2024,32.0.12019.1028", "",
                "[DestinationDirs]", "DS.Graphics = 13, B400000", "",
                "[AMD.Mfg.NTamd64.10.0]", "\"AMD Radeon RX 6800\" = ati2mtag_Navi21, PCI\\VEN_1002&DEV_73BF", ""));
            File.WriteAllText(Path.Combine(display, "u0400000.cat"), "cat");
            File.WriteAllText(Path.Combine(display, "B400000", "amdkmdag.sys"), "driver");
            string hda = Path.Combine(package, "Packages", "Drivers", "Audio", "HDABus", "WT64A");
            Directory.CreateDirectory(hda);
            File.WriteAllText(Path.Combine(hda, "amdhdaudbus.inf"), "[Version]");
            return package;
        }

        /// <summary>Opens the window on the package in driver-manager mode and waits for its loader to finish.</summary>
        private CalveNex.SetupControl Open(string package)
        {
            var list = new ComboBox();
            // The program joins paths with '\', as on Windows.
            list.Items.Add(Drivers + "\\" + Path.GetFileName(package));
            var form = new CalveNex.SetupControl(new MainForm(string.Empty), Drivers + "\\" + Path.GetFileName(package) + "\\Setup.exe", "English (US)", string.Empty, list, Drivers, false, true);
            form.Show();
            return Loaded(form);
        }

        [Fact]
        public void WindowOpensOnPackageListsItsDriverAndRemembersIt()
        {
            string package = MakePackage("Pkg1");

            var form = Open(package);

            Assert.Equal(new[] { "Pkg1" }, Field<ListView>(form, "RadeonItemsPackage").Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(Drivers + "\\Pkg1", Field<TextBox>(form, "CustomInstallerPath").Text);
            // GetFiles answers with '/' here, so the entry keeps its folder.
            Assert.EndsWith("u0400000.inf", Field<ComboBox>(form, "InfFilesListValue").Items.Cast<object>().Single().ToString());
            Assert.Equal("Pkg1", Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "AMDSoftwareItemSelected"));
            // The device IDs of the INF go to the manifest's HWCheck block with '\' doubled.
            Assert.Contains("\"PCI\\\\VEN_1002&DEV_73BF\"", Field<TextBox>(form, "HWCheck").Text);
            form.Dispose();
        }

        [Fact]
        public void PackageHandedToOpenWindowIsLoadedAndRemembered()
        {
            var form = Open(MakePackage("Pkg1"));
            MakePackage("Pkg2");
            // Saving the settings of the package being left needs a setup program chosen; Mono's
            // ComboBox drops the selection when the loaded settings name an unknown one.
            Field<ComboBox>(form, "UseSetupApp").SelectedItem = "Radeon Setup (UI)";

            form.DynamicInstallationUpdateMode("Pkg2", false);

            Assert.Equal(new[] { "Pkg1", "Pkg2" }, Field<ListView>(form, "RadeonItemsPackage").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
            Assert.Equal(Drivers + "\\Pkg2", Field<TextBox>(form, "CustomInstallerPath").Text);
            Assert.Equal("Pkg2", Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "AMDSoftwareItemSelected"));
            form.Dispose();
        }

        [Fact]
        public void AudioCheckboxDecidesTheAudioDriverInTheManifest()
        {
            var form = Open(MakePackage("Pkg1"));
            form.LegacyModeSetup.Checked = true;
            // The fragments live in form resources that are blank here; the HDA bus one gets a text.
            string audio = "\"HDABus-fragment\"";
            Field<TextBox>(form, "HDABusINF").Text = "{ " + audio + " },";

            form.AMDHDA.Checked = false;
            Call(form, "LegacyMode_Common");
            string without = form.CreatedManifest();
            form.AMDHDA.Checked = true;
            Call(form, "LegacyMode_Common");
            string with = form.CreatedManifest();

            Assert.DoesNotContain(audio, without);
            Assert.Contains(audio, with);
            form.Dispose();
        }

        [Fact]
        public void TextCursorIsReadAtOpenAndWrittenOnChoice()
        {
            Registry.CurrentUser.CreateSubKey("Control Panel\\Cursors").SetValue("IBeam", "%SystemRoot%\\cursors\\beam_il.cur", RegistryValueKind.ExpandString);
            var form = Open(MakePackage("Pkg1"));
            var beam = Field<ComboBox>(form, "BeamBox");
            Func<object> stored = () => Registry.CurrentUser.OpenSubKey("Control Panel\\Cursors").GetValue("IBeam", null, RegistryValueOptions.DoNotExpandEnvironmentNames);

            Assert.Equal("Beam(IL)", beam.SelectedItem);
            Assert.Equal("%SystemRoot%\\cursors\\beam_il.cur", stored());

            beam.SelectedItem = "Beam(R)";
            Assert.Equal("%SystemRoot%\\cursors\\beam_r.cur", stored());
            Assert.Equal(RegistryValueKind.ExpandString, Registry.CurrentUser.OpenSubKey("Control Panel\\Cursors").GetValueKind("IBeam"));

            beam.SelectedItem = "Default";
            Assert.Equal(string.Empty, stored());
            form.Dispose();
        }

        /// <summary>
        /// A saved setting that does not convert (an empty boolean) is skipped: the settings after
        /// it are still loaded when the window opens on the package.
        /// </summary>
        [Fact]
        public void SettingThatDoesNotConvertLeavesTheOthersLoaded()
        {
            string package = MakePackage("Pkg1");
            File.WriteAllText(Path.Combine(package, "Display.xml"),
                "<Settings><AMDGraphics></AMDGraphics><HDAudioBus>False</HDAudioBus><AMDCrashDMD>False</AMDCrashDMD></Settings>");

            var form = Open(package);

            Assert.False(Field<CheckBox>(form, "hdabus").Checked);
            Assert.False(Field<CheckBox>(form, "CrashDriver").Checked);
            form.Dispose();
        }

        /// <summary>
        /// At the install's first step each app box whose installer the package lacks is cleared:
        /// with the LED app's MSI present and the branding MSI missing, only the branding box.
        /// </summary>
        [Fact]
        public void InstallClearsOnlyTheAppBoxesWhoseInstallerIsMissing()
        {
            string package = MakePackage("Pkg1");
            Directory.CreateDirectory(Path.Combine(package, "Packages", "Apps", "RadeonLED"));
            File.WriteAllText(Path.Combine(package, "Packages", "Apps", "RadeonLED", "RadeonLED.msi"), "msi");
            var form = Open(package);
            Field<CheckBox>(form, "LedUSBApp").Checked = Field<CheckBox>(form, "CNCbranch").Checked = true;

            form.SetupControlisCheck(false, false);

            Assert.True(Field<CheckBox>(form, "LedUSBApp").Checked);
            Assert.False(Field<CheckBox>(form, "CNCbranch").Checked);
            form.Dispose();
        }

        /// <summary>
        /// The feature tweak copies each _NA switch of the Radeon adapter to Software\AMD\CN with
        /// the adapter's type: a DWORD switch as REG_DWORD, a "true"/"false" one as REG_SZ. cmd.exe
        /// is stood in by a script that logs its command lines.
        /// </summary>
        [Fact]
        public void FeatureTweakWritesEachSwitchUnderCNWithItsAdapterType()
        {
            string tools = Path.Combine(Root, "tools");
            Directory.CreateDirectory(tools);
            File.WriteAllText(Path.Combine(tools, "cmd.exe"), "#!/bin/sh\nprintf '%s\\n' \"$*\" >> \"$(dirname \"$0\")/cmd.log\"\n");
            Process.Start("chmod", "+x " + Path.Combine(tools, "cmd.exe")).WaitForExit();
            RegistryKey adapter = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\0000");
            adapter.SetValue("InfSection", "ati2mtag_Navi21");
            adapter.SetValue("Sharpening_NA", 1, RegistryValueKind.DWord);
            adapter.SetValue("Chill_NA", "true");
            var form = Open(MakePackage("Pkg1"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", tools + ":" + path);
            try { form.ConfigRadeonFeatures(false); }
            finally { Environment.SetEnvironmentVariable("PATH", path); }

            string[] cn = File.ReadAllLines(Path.Combine(tools, "cmd.log")).Where(l => l.Contains("\\Software\\AMD\\CN ")).ToArray();
            Assert.Equal(4, cn.Length);
            Assert.All(cn.Where(l => l.Contains("Sharpening_NA")), l => Assert.EndsWith("/t REG_DWORD /d 0", l));
            Assert.All(cn.Where(l => l.Contains("Chill_NA")), l => Assert.EndsWith("/t REG_SZ /d false", l));
            form.Dispose();
        }

        /// <summary>
        /// Before the install the package folder and each entry in it get their permissions back,
        /// one per tick (takeown and icacls are absent here), and then the steps go on at 1.
        /// </summary>
        [Fact]
        public void PermissionResetWalksPackageEntriesThenResumesAtStepOne()
        {
            string package = MakePackage("Pkg1");
            var form = Open(package);
            var steps = Field<Timer>(form, "ProcessTimer");
            var reset = Field<Timer>(form, "ResetPermissionsTimer");

            form.AMDInstallerResetPermissions(package);
            Assert.False(steps.Enabled);
            Assert.True(reset.Enabled);
            // The folder, then Bin64, Config, Packages, Setup.exe and the Display.xml the window saved.
            int entries = 1 + Directory.GetFileSystemEntries(package).Length;
            Assert.Equal(6, entries);
            for (int i = 0; i < entries; i++) Call(form, "ResetPermissionsTimerProcessor", null, null);
            Assert.Equal("6 - 6", Field<Button>(form, "SetupButton").Text);
            Call(form, "ResetPermissionsTimerProcessor", null, null);

            Assert.False(reset.Enabled);
            Assert.True(steps.Enabled);
            Assert.Equal(1, form.InstallProgressCount);
            steps.Stop();
            form.Dispose();
        }

        /// <summary>
        /// With both driver patchers off, a *.CalveNexRestore backup beside the display driver is
        /// put back under the driver file's own name, one file per tick, and then removed.
        /// </summary>
        [Fact]
        public void DriverPatchingRestoresABackupUnderItsOwnName()
        {
            string package = MakePackage("Pkg1");
            string driver = Path.Combine(package, "Packages", "Drivers", "Display", "WT6A_INF", "B400000", "amdkmdag.sys");
            File.WriteAllText(driver + ".CalveNexRestore", "original");
            var form = Open(package);
            // The INF list holds names relative to WT6A_INF, as GetFiles gives them on Windows.
            var infs = Field<ComboBox>(form, "InfFilesListValue");
            infs.SelectedIndex = infs.Items.Add("u0400000.inf");

            form.DevPatching();
            Field<Timer>(form, "CopyDrvTimer").Stop();
            Call(form, "DrvTimerEvent", null, null);

            Assert.Equal("original", File.ReadAllText(driver));
            Assert.False(File.Exists(driver + ".CalveNexRestore"));
            form.Dispose();
        }

        /// <summary>
        /// A component .inf or the manifest that can't be overwritten (held open here) keeps its
        /// _bak; once it is free, the next restore puts the backup back and removes it.
        /// </summary>
        [Fact]
        public void RestoresKeepTheBackupUntilItIsCopiedBack()
        {
            string package = MakePackage("Pkg1");
            string inf = Path.Combine(package, "Packages", "Drivers", "Display", "WT6A_INF", "amdafd", "amdafd.inf");
            string manifest = Path.Combine(package, "Config", "InstallManifest.json");
            Directory.CreateDirectory(Path.GetDirectoryName(inf));
            File.WriteAllText(inf, "patched");
            File.WriteAllText(inf + "_bak", "original");
            var form = Open(package);
            File.WriteAllText(manifest + "_bak", "original");

            using (new FileStream(inf, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (new FileStream(manifest, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Call(form, "RestoreDrv");
                form.DeleteJXL();
            }
            Assert.Equal("original", File.ReadAllText(inf + "_bak"));
            Assert.Equal("original", File.ReadAllText(manifest + "_bak"));

            Call(form, "RestoreDrv");
            form.DeleteJXL();
            Assert.Equal("original", File.ReadAllText(inf));
            Assert.Equal("original", File.ReadAllText(manifest));
            Assert.False(File.Exists(inf + "_bak") || File.Exists(manifest + "_bak"));
            form.Dispose();
        }

        /// <summary>
        /// "Radeon Control Only" profiles keep the panel and drop the graphics driver and its
        /// components; "(UWP)" picks the Microsoft Store panel; "[OS] Lite" is the Light install.
        /// </summary>
        [Fact]
        public void InstallProfilesPickThePanelAloneTheStorePanelAndTheLightInstall()
        {
            var form = Open(MakePackage("Pkg1"));
            var profile = Field<ComboBox>(form, "SelectProfile");
            Func<string, bool> ticked = name => Field<CheckBox>(form, name).Checked;

            profile.SelectedItem = "[W11] Radeon Control Only";
            Call(form, "PrfApply_Click", null, null);
            Assert.True(ticked("RadeonSettingsUI"));
            Assert.False(ticked("RADGraphics") || ticked("hdabus") || ticked("AMDHDA") || ticked("CNCbranch") || ticked("UserApps"));
            Assert.False(ticked("InstallCCCMode"));

            profile.SelectedItem = "[W11] Mini Radeon Control Only (UWP)";
            Call(form, "PrfApply_Click", null, null);
            Assert.False(ticked("RADGraphics"));
            Assert.True(ticked("InstallCCCMode") && ticked("UseUWPAppx"));

            profile.SelectedItem = "[OS] Lite Install - DCH";
            Call(form, "PrfApply_Click", null, null);
            Assert.True(ticked("RADGraphics") && ticked("RadeonSettingsUI"));
            Assert.False(ticked("hdabus") || ticked("AMDHDA"));
            form.Dispose();
        }

        /// <summary>
        /// The built-in installer puts the package's Bin64 and Config files aside and its tick
        /// unpacks 7z\amdradeonsetup.qc over the package (through 7z.exe, which Mono can't start
        /// with that command line) instead of copying the package's files back; the steps go on
        /// and the revert leaves the package as it was.
        /// </summary>
        [Fact]
        public void BuiltInInstallerKeepsThePackageFilesAsideUntilTheRevert()
        {
            string package = MakePackage("Pkg1");
            File.WriteAllText(Path.Combine(package, "Bin64", "AMDSoftwareInstaller.exe"), "installer");
            var form = Open(package);
            form.InstallProgressCount = 42;

            form.AMDInstallerBin(false);
            Call(form, "BINTimerEvent", null, null);
            Call(form, "BINTimerEvent", null, null);

            Assert.True(File.Exists(Path.Combine(package, "Bin64", "AMDSoftwareInstaller.exe.bakcc")));
            Assert.False(File.Exists(Path.Combine(package, "Bin64", "AMDSoftwareInstaller.exe")));
            Assert.False(File.Exists(Path.Combine(package, "Config", "InstallManifest.json")));
            Assert.True(Field<Timer>(form, "ProcessTimer").Enabled);
            Assert.Equal(42, form.InstallProgressCount);
            Field<Timer>(form, "ProcessTimer").Stop();
            Field<Timer>(form, "SyncProgress").Stop();

            form.AMDInstallerBin(true);
            Assert.Equal("installer", File.ReadAllText(Path.Combine(package, "Bin64", "AMDSoftwareInstaller.exe")));
            Assert.Equal("setup", File.ReadAllText(Path.Combine(package, "Setup.exe")));
            Assert.Equal("{ \"original\" : true }", File.ReadAllText(Path.Combine(package, "Config", "InstallManifest.json")));
            Assert.Empty(Directory.GetFiles(package, "*.bak*", SearchOption.AllDirectories));
            form.Dispose();
        }

        /// <summary>
        /// Step 6 of the AMD cleanup on a registry the test fills: reg.exe is stood in by a script
        /// that logs its command lines, since it deletes keys the program names by full path.
        /// </summary>
        [Fact]
        public void AMDCleanupRemovesCNextComponentsNoiseSuppressionAndServiceKeys()
        {
            string system32 = Path.Combine(Root, "SYSTEM32");
            Directory.CreateDirectory(system32);
            string reg = Path.Combine(system32, "REG.EXE");
            File.WriteAllText(reg, "#!/bin/sh\nprintf '%s\\n' \"$*\" >> \"$(dirname \"$0\")/reg.log\"\n");
            Process.Start("chmod", "+x " + reg).WaitForExit();
            Environment.SetEnvironmentVariable("WINDIR", Root);
            const string components = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components";
            Registry.LocalMachine.CreateSubKey(components + "\\CNEXT1").SetValue("4C781A03A912B4F4CB3DC19D34437AEF", "C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSoftware.exe");
            Registry.LocalMachine.CreateSubKey(components + "\\OTHER1").SetValue("4C781A03A912B4F4CB3DC19D34437AEF", "C:\\Program Files\\Other\\app.exe");
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").SetValue("AMDNoiseSuppression", "ns.exe");
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").SetValue("Keep", "keep.exe");
            Registry.LocalMachine.CreateSubKey("SYSTEM\\ControlSet001\\Services\\AMD Crash Defender Service");
            Registry.LocalMachine.CreateSubKey("SYSTEM\\ControlSet001\\Services\\Tcpip");
            var sac = new CalveNex.SACUtility("English (US)", null, true, null, false, false, false, false, false, string.Empty, false, true);

            sac.AMDCleanup();

            Assert.Equal(-90, Field<int>(sac, "GPURemNum"));
            Assert.Null(Value(Registry.LocalMachine, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", "AMDNoiseSuppression"));
            Assert.Equal("keep.exe", Value(Registry.LocalMachine, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", "Keep"));
            // Mono names registry keys in lower case, so the program's prefix strips find nothing
            // to strip; the lines are checked for the keys they pick.
            string[] deletes = File.ReadAllLines(Path.Combine(system32, "reg.log")).Select(l => l.ToLower()).ToArray();
            Assert.Equal(3, deletes.Length);
            Assert.EndsWith("\\components\\cnext1 /f", deletes[0]);
            Assert.Equal("delete hkey_local_machine\\system\\controlset001\\services\\amd crash defender service /f", deletes[1]);
            Assert.StartsWith("delete hkey_local_machine\\system\\currentcontrolset\\services\\", deletes[2]);
            Assert.EndsWith("amd crash defender service /f", deletes[2]);
            sac.Dispose();
        }
    }
}
