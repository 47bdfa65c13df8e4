using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using MainForm = CalveNex.CalveNex;

namespace Tests
{
    /// <summary>
    /// The classes of 002 that the first commit uses and no file held, each through the code that
    /// opens or calls it.
    /// </summary>
    public class MissingClassesTests : StartedCalveNex
    {
        private const string Settings = "SOFTWARE\\CalveNex";

        /// <summary>
        /// The configuration item opens CalveNexSettings; Save stores the values that only other
        /// parts read, and the main window's readers and language items see them.
        /// </summary>
        [Fact]
        public void SettingsWindowSavesAndTheMainWindowReadsTheValuesBack()
        {
            MainForm form = Started();
            Watch<CalveNex.CalveNexSettings>(f => true, f =>
            {
                Field<CheckBox>(f, "EnabledDeprecatedFt").Checked = true;
                Field<CheckBox>(f, "WUxPrompt").Checked = false;
                Field<CheckBox>(f, "ResetFoLet").Checked = true;
                Field<CheckBox>(f, "ZipMode").Checked = true;
                Field<CheckBox>(f, "EnableACUCenter").Checked = false;
                Field<ComboBox>(f, "LangBox").SelectedItem = "繁體中文";
                Call(f, "SaveBtn_Click", null, null);
            });

            Call(form, "configurationToolStripMenuItem_Click", null, null);

            Assert.Contains(opened, w => w.StartsWith("CalveNexSettings: "));
            Assert.True(form.ConfigEnabledDeprecatedFt());
            Assert.False(form.getWUxPrompt());
            Assert.True(form.ConfigResetFoLet());
            Assert.False(form.ConfigEnableACUCenter());
            Assert.Equal(1, Value(Registry.LocalMachine, Settings, "ZipMode"));
            Assert.Equal("CHT", Value(Registry.LocalMachine, Settings, "UILanguage"));
            Assert.True(Field<ToolStripMenuItem>(form, "CHTToolStripMenuItem").Checked);
        }

        /// <summary>The main window's start shows the Windows version that OSVersion gives.</summary>
        [Fact]
        public void StartShowsTheWindowsVersion()
        {
            MainForm form = Started();

            Assert.EndsWith(" Version " + OSCheckApp.OSVersion.GetOSVersion().Version, Field<TextBox>(form, "DDUInfo").Text);
        }

        /// <summary>
        /// The Windows Key-Point window as --mode-key opens it: pausing disables the Windows
        /// Update service's start, resuming sets it back to manual. WUxPrompt 2 skips the question.
        /// </summary>
        [Fact]
        public void KeyPointPausesAndResumesWindowsUpdateThroughItsStartType()
        {
            Registry.LocalMachine.CreateSubKey(Settings).SetValue("WUxPrompt", 2, RegistryValueKind.DWord);
            const string service = "SYSTEM\\CurrentControlSet\\Services\\wuauserv";
            var form = new CalveNex.wuscnr("English (US)", null, true);

            Call(form, "WUPauseBtn_Click", null, null);
            Assert.Equal(4, Value(Registry.LocalMachine, service, "Start"));
            Assert.Equal("Disabled", Field<Label>(form, "WUStartValue").Text);

            Call(form, "WUResumeBtn_Click", null, null);
            Assert.Equal(3, Value(Registry.LocalMachine, service, "Start"));
            form.Dispose();
        }

        /// <summary>
        /// The Defender control as --mode-wd-control opens it: with tamper protection on it
        /// offers no switch; once off, disable writes the policies and enable removes them.
        /// </summary>
        [Fact]
        public void DefenderControlWaitsForTamperProtectionThenDisablesAndEnables()
        {
            RegistryKey features = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows Defender\\Features");
            features.SetValue("TamperProtection", 5, RegistryValueKind.DWord);
            var form = new CalveNex.Tamperbox2("English (US)", true);
            Assert.False(Field<Button>(form, "DisableBtn").Enabled);

            features.SetValue("TamperProtection", 4, RegistryValueKind.DWord);
            Call(form, "Tamperbox2_Activated", null, null);
            Call(form, "DisableBtn_Click", null, null);
            Assert.Equal(1, Value(Registry.LocalMachine, "SOFTWARE\\Policies\\Microsoft\\Windows Defender", "DisableAntiSpyware"));
            Assert.Equal(1, Value(Registry.LocalMachine, "SOFTWARE\\Policies\\Microsoft\\Windows Defender\\Real-Time Protection", "DisableRealtimeMonitoring"));
            Assert.Equal("Disabled", Field<Label>(form, "AntivirusValue").Text);

            Call(form, "EnableBtn_Click", null, null);
            Assert.Null(Value(Registry.LocalMachine, "SOFTWARE\\Policies\\Microsoft\\Windows Defender", "DisableAntiSpyware"));
            Assert.Equal("Enabled", Field<Label>(form, "AntivirusValue").Text);
            form.Dispose();
        }

        /// <summary>
        /// The "Microsoft Defender Uninstaller" item opens MDKL, whose Uninstall opens
        /// WindowsAppsList; closing MDKL gives the main window back.
        /// </summary>
        [Fact]
        public void DefenderUninstallerOpensWindowsAppsListFromItsOwner()
        {
            MainForm form = Started();
            Watch<CalveNex.WindowsAppsList>(f => true, f => f.Close());
            Watch<CalveNex.MDKL>(f => true, f => { Call(f, "UninstallBtn_Click", null, null); f.Close(); });

            Call(form, "microsoftDefenderUninstallerToolStripMenuItem_Click", null, null);

            Assert.Contains(opened, w => w.StartsWith("MDKL: "));
            Assert.Contains(opened, w => w.StartsWith("WindowsAppsList: "));
            Assert.True(form.Visible);
        }

        /// <summary>
        /// A backup job's copy dialog, opened with the Simple File Backup Tool as its owner as
        /// ANDraw's schedule does: it copies the folder tree under the drive-named target and
        /// reports the job back to the tool's log.
        /// </summary>
        [Fact]
        public void BackupCopyDialogCopiesAFolderAndReportsToTheBackupTool()
        {
            MainForm form = Started();
            string source = Path.Combine(Root, "Data");
            Directory.CreateDirectory(Path.Combine(source, "Sub", "Empty"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(source, "Sub", "b.txt"), "beta");
            string backup = Path.Combine(Root, "Bak");
            var tool = new CalveNex.ANDraw("English (US)", form);

            using (var copy = new CalveNex.ProcessCopy(tool, source, backup + "\\D", string.Empty, "Job 0", true, false, 0, true, false))
            {
                copy.ShowDialog();
            }

            string copied = Path.Combine(backup, "D") + source;
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(copied, "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(copied, "Sub", "b.txt")));
            Assert.True(Directory.Exists(Path.Combine(copied, "Sub", "Empty")));
            Assert.Contains("Job 0: 2 copied, 0 skipped, 0 failed.", Field<TextBox>(tool, "outputTextBox").Text);
            tool.Dispose();
        }
    }
}
