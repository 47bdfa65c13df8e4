using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using MainForm = CalveNex.CalveNex;

namespace Tests
{
    /// <summary>The main tool (002), started through its Main, and its driver package unpacker.</summary>
    public class CalveNexStartTests : FreshMachine
    {
        private static readonly System.Reflection.Assembly Program = typeof(MainForm).Assembly;
        private static readonly string[] ModeForms = { "CalveNex", "SACUtility", "wuscnr", "Tamperbox2" };

        /// <summary>Runs Main like RunMain and also hands back the form objects that opened.</summary>
        private static List<string> RunMain(List<Form> forms, params string[] args)
        {
            EventHandler capture = (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>())
                {
                    if (!forms.Contains(form)) forms.Add(form);
                }
            };
            Application.Idle += capture;
            try { return RunMain(Program, args); }
            finally { Application.Idle -= capture; }
        }

        [Theory]
        [InlineData(null, "CalveNex")]
        [InlineData("--mode-calvenex", "CalveNex")]
        [InlineData("--mode-sac", "SACUtility")]
        [InlineData("--mode-key", "wuscnr")]
        [InlineData("--mode-wd-control", "Tamperbox2")]
        public void StartArgumentOpensItsWindow(string argument, string form)
        {
            var windows = RunMain(Program, argument == null ? new string[0] : new[] { argument });

            Assert.Contains(windows, w => w.StartsWith(form + ": "));
            Assert.DoesNotContain(windows, w => ModeForms.Where(f => f != form).Any(f => w.StartsWith(f + ": ")));
        }

        [Fact]
        public void OpenDirArgumentOpensCalveNexWithTheFileUnquoted()
        {
            string file = Path.Combine(Root, "driver package.exe");
            File.WriteAllText(file, "x");
            var forms = new List<Form>();

            var windows = RunMain(forms, "--open-dir-\"" + file + "\"");

            Assert.Contains(windows, w => w.StartsWith("CalveNex: "));
            Assert.Equal(file, Field<string>(forms.OfType<MainForm>().Single(), "PreOpenFile"));
        }

        [Theory]
        [InlineData("CHT", "繁體中文")]
        [InlineData("US", "English (US)")]
        public void StandaloneModeTakesItsLanguageFromUILanguage(string stored, string caption)
        {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("UILanguage", stored);
            var forms = new List<Form>();

            RunMain(forms, "--mode-sac");

            Assert.Equal(caption, forms.OfType<CalveNex.SACUtility>().Single().Lang);
        }

        /// <summary>
        /// A driver package as the program's "launcher unzip" opens it (AMDDecompresser with driver
        /// management locked on, outside home mode): the form's own timers list the package, check
        /// that it is an AMD driver and unpack it into &lt;driver folder&gt;\&lt;package name&gt;. The
        /// test closes the form when it reaches its closing countdown, before the handoff to the
        /// main window. With nested set the package holds one entry "[0]" that is itself the
        /// archive, which is unpacked to the temporary folder first.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void DriverPackageUnpacksThroughAMDDecompresser(bool nested)
        {
            string content = Path.Combine(Root, "content");
            Directory.CreateDirectory(Path.Combine(content, "Bin64"));
            Directory.CreateDirectory(Path.Combine(content, "Packages", "Drivers", "Display", "WT6A_INF"));
            File.WriteAllText(Path.Combine(content, "Setup.exe"), "setup");
            File.WriteAllBytes(Path.Combine(content, "Bin64", "AMDSoftwareInstaller.exe"), Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray());
            File.WriteAllText(Path.Combine(content, "Packages", "Drivers", "Display", "WT6A_INF", "amdkmdag.sys"), "driver");
            string package = Path.Combine(Root, "amd-driver.zip");
            if (nested)
            {
                string outer = Path.Combine(Root, "outer");
                Directory.CreateDirectory(outer);
                ZipFile.CreateFromDirectory(content, Path.Combine(outer, "[0]"));
                ZipFile.CreateFromDirectory(outer, package);
            }
            else
            {
                ZipFile.CreateFromDirectory(content, package);
            }
            string drivers = Path.Combine(Root, "Drivers");

            var form = new CalveNex.AMDDecompresser(null, null, package, drivers, string.Empty, Path.Combine(Root, "Installer"), false, true, "English (US)");
            var watch = new Timer { Interval = 50 };
            watch.Tick += (s, e) =>
            {
                if (form.DriverPackageFileCount == -100)
                {
                    watch.Stop();
                    form.ForceStop = true;
                    form.Close();
                }
            };
            watch.Start();
            form.ShowDialog();
            watch.Dispose();
            // Stops the closing countdown's timers, which would otherwise go on to the handoff.
            form.Dispose();

            Assert.True(form.DecompressFinalPar);
            Assert.Equal("AMD", Field<string>(form, "PackageMode"));
            string unpacked = Path.Combine(drivers, "amd-driver.zip");
            Assert.Equal(File.ReadAllBytes(Path.Combine(content, "Bin64", "AMDSoftwareInstaller.exe")), File.ReadAllBytes(Path.Combine(unpacked, "Bin64", "AMDSoftwareInstaller.exe")));
            Assert.Equal("setup", File.ReadAllText(Path.Combine(unpacked, "Setup.exe")));
            Assert.Equal("driver", File.ReadAllText(Path.Combine(unpacked, "Packages", "Drivers", "Display", "WT6A_INF", "amdkmdag.sys")));
            Assert.False(Directory.Exists(Path.Combine(Path.GetTempPath(), "CalveNex_Temp_Decompress")));
        }

        /// <summary>
        /// With the external 7-Zip chosen (ZipMode 1) and a package that its listing does not
        /// show to be a driver, the form closes on its own and the folder unpacked earlier under
        /// the same name stays as it was.
        /// </summary>
        [Fact]
        public void RejectedPackageLeavesTheEarlierUnpackedFolderInPlace()
        {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("ZipMode", "1");
            string package = Path.Combine(Root, "amd-driver.zip");
            File.WriteAllText(package, "not an archive");
            string drivers = Path.Combine(Root, "Drivers");
            string earlier = Path.Combine(drivers, "amd-driver.zip");
            Directory.CreateDirectory(earlier);
            File.WriteAllText(Path.Combine(earlier, "Setup.exe"), "setup");

            var form = new CalveNex.AMDDecompresser(null, null, package, drivers, string.Empty, Path.Combine(Root, "Installer"), false, true, "English (US)");
            bool closedByTest = false;
            var watch = new Timer { Interval = 30000 };
            watch.Tick += (s, e) => { watch.Stop(); closedByTest = form.ForceStop = true; form.Close(); };
            watch.Start();
            form.ShowDialog();
            watch.Dispose();
            form.Dispose();

            Assert.False(closedByTest);
            Assert.False(form.CheckDriverState);
            Assert.Equal("setup", File.ReadAllText(Path.Combine(earlier, "Setup.exe")));
        }
    }
}
