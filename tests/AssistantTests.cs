using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Assistant = CalveNexAssistant.CalveNexAssistant;

namespace Tests
{
    /// <summary>The launcher (001), driven through its Main and its forms' handlers.</summary>
    public class AssistantTests : FreshMachine
    {
        private static readonly System.Reflection.Assembly Program = typeof(Assistant).Assembly;

        [Fact]
        public void AdministratorStartRecordsInstallRootAndRefreshesRightClickEntry()
        {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexInstallRightClick", 1, RegistryValueKind.DWord);

            var windows = RunMain(Program);

            Assert.Equal(new[] { "CalveNexAssistant: CalveNex Startup Assistant" }, windows);
            Assert.Equal(Application.ExecutablePath, Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "CalveNexAssistantInstallRoot"));
            string command = (string)Value(Registry.ClassesRoot, "*\\shell\\Install with CalveNex\\command", string.Empty);
            Assert.Equal("\"" + Application.ExecutablePath.Replace("\\", "\\\\") + "\" --open-dir-\"%1\"", command);
        }

        [Fact]
        public void OpenDirArgumentShowsFileInfoAndMissingFileFallsBackToMainWindow()
        {
            string file = Path.Combine(Root, "setup package.exe");
            File.WriteAllText(file, "x");

            Assert.Equal(new[] { "ANFileInfo: View File Information - setup package.exe" }, RunMain(Program, "--open-dir-\"" + file + "\""));

            var windows = RunMain(Program, "--open-dir-" + Path.Combine(Root, "missing.exe"));
            Assert.Contains("CalveNexAssistant: CalveNex Startup Assistant", windows);
            Assert.Equal("MessageBoxForm: CalveNex", windows[0]);
        }

        [Theory]
        [InlineData("CalveNexRun_LinkClicked", "--mode-calvenex")]
        [InlineData("KeyModeRun_LinkClicked", "--mode-key")]
        [InlineData("SACRun_LinkClicked", "--mode-sac")]
        [InlineData("WDCCLink_LinkClicked", "--mode-wd-control")]
        public void LaunchLinkStartsCalveNexWithItsArgumentAndAutoExits(string link, string argument)
        {
            string exe = FakeCalveNex();
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexInstallRoot", exe);
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("AutoExitAssit", 1, RegistryValueKind.DWord);
            var form = new Assistant();
            form.Show();

            Call(form, link, null, null);

            Assert.Equal(argument, WaitForFile(Path.Combine(Path.GetDirectoryName(exe), "args.txt")));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CheckboxesWriteSettingsAndRightClickCreatesAndDeletesShellEntry()
        {
            var form = new Assistant();
            var autoExit = Field<CheckBox>(form, "AutoExit");
            var rightClick = Field<CheckBox>(form, "CalveNexInstallRightClick");

            autoExit.Checked = true;
            rightClick.Checked = true;
            Assert.Equal(1, Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "AutoExitAssit"));
            Assert.Equal(1, Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "CalveNexInstallRightClick"));
            Assert.Equal("Install with CalveNex", Value(Registry.ClassesRoot, "*\\shell\\Install with CalveNex", string.Empty));
            Assert.EndsWith(" --open-dir-\"%1\"", (string)Value(Registry.ClassesRoot, "*\\shell\\Install with CalveNex\\command", string.Empty));

            rightClick.Checked = false;
            Assert.Equal(0, Value(Registry.LocalMachine, "SOFTWARE\\CalveNex", "CalveNexInstallRightClick"));
            Assert.Null(Registry.ClassesRoot.OpenSubKey("*\\shell\\Install with CalveNex"));
        }

        [Fact]
        public void FileInfoInstallStartsCalveNexWithTheFile()
        {
            string exe = FakeCalveNex();
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexInstallRoot", exe);
            string file = Path.Combine(Root, "driver.zip");
            File.WriteAllText(file, "x");
            var info = new CalveNexAssistant.ANFileInfo(file, "English (US)");
            info.Show();

            Call(info, "OKBtn_Click", null, null);

            Assert.Equal("--open-dir-" + file, WaitForFile(Path.Combine(Path.GetDirectoryName(exe), "args.txt")));
            Assert.True(info.IsDisposed);
        }

        [Fact]
        public void SuperCommandLineStartsTypedParametersAndGivesMainWindowBack()
        {
            string exe = FakeCalveNex();
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexInstallRoot", exe);
            var owner = new Assistant();
            owner.Show();
            owner.AMDEasyGoUI_Hide();
            var scl = new CalveNexAssistant.SCL(owner, "English (US)");
            scl.Show();
            Field<TextBox>(scl, "CommandLineBox").Text = "--mode-sac";

            Call(scl, "RunBtn_Click", null, null);

            Assert.Equal("--mode-sac", WaitForFile(Path.Combine(Path.GetDirectoryName(exe), "args.txt")));
            Assert.True(scl.IsDisposed);
            Assert.True(owner.Visible);
            owner.Close();
        }
    }
}
