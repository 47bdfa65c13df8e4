using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using CS_CustomActionDLL;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The custom actions (003), called on the real DTF Session over the msi.dll stand-in: the two
    /// actions through the example host, whose output is the session log and each ActionResult, and the
    /// sparse-package helpers of the Windows 11 branch in this process.
    /// </summary>
    public class CustomActionTests : FreshMachine
    {
        /// <summary>Runs the example host with InstallDir set to the folder and returns its output.</summary>
        private static string RunHost(string installDir)
        {
            var info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomActionExample.exe"), "\"" + installDir + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process host = Process.Start(info))
            {
                string output = host.StandardOutput.ReadToEnd();
                host.WaitForExit();
                Assert.Equal(0, host.ExitCode);
                return output.Replace("\r\n", "\n");
            }
        }

        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int close(int fd);

        /// <summary>
        /// Opens the install session with InstallDir set, runs the call on it and returns the session
        /// log, which the msi.dll stand-in writes to standard output (sent to a file meanwhile).
        /// </summary>
        private string Logged(string installDir, Action<Session> call)
        {
            string log = Path.Combine(Root, "session.log");
            int saved = dup(1), file = open(log, 0x41 /* O_WRONLY | O_CREAT */, 420 /* 0644 */);
            dup2(file, 1);
            close(file);
            try
            {
                using (Session session = Session.FromHandle((IntPtr)1, false))
                {
                    session["CustomActionData"] = "InstallDir=" + installDir;
                    call(session);
                }
            }
            finally
            {
                dup2(saved, 1);
                close(saved);
            }
            return File.ReadAllText(log);
        }

        [Fact]
        public void CustomAction1LogsBeginAndSucceeds()
        {
            Assert.StartsWith("Begin CustomAction1\nCustomAction1: Success\n", RunHost(Root));
        }

        [Theory]
        [InlineData(true, "0")]
        [InlineData(false, "3")]
        public void ContextMenuActionOffWindows11RunsRegsvr32AndLogsItsExitCodesThenSucceeds(bool dllThere, string exitCode)
        {
            if (dllThere) File.WriteAllText(Path.Combine(Root, "atiacm64.dll"), "x");
            string dll = Root + "\\atiacm64.dll";

            string output = RunHost(Root);

            Assert.EndsWith("Begin InstallMSIX\n" +
                "External Location: " + Root + "\n" +
                "DLL Path: " + dll + "\n" +
                "registerContextMenuDLL::Unregister DLL: regsvr32.exe/u /s \"" + dll + "\" Return: " + exitCode + "\n" +
                "registerContextMenuDLL::Unregister DLL: regsvr32.exe/s \"" + dll + "\" Return: " + exitCode + "\n" +
                "InstallContextMenuSparsePackage: Success\n", output);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SparsePackageAssetsAreCopiedIntoInstallDirAndAMissingFolderReturnsFalse(bool withStrings)
        {
            string resources = Root + "\\RSXPackageResources";
            Directory.CreateDirectory(Path.Combine(Root, "RSXPackageResources", "Assets", "Logos"));
            File.WriteAllText(Path.Combine(Root, "RSXPackageResources", "Assets", "Logos", "logo.png"), "png");
            if (withStrings) Directory.CreateDirectory(Path.Combine(Root, "RSXPackageResources", "Strings", "en-US"));
            File.WriteAllText(Path.Combine(Root, "RSXPackageResources", "resources.pri"), "pri");
            bool copied = false;

            string log = Logged(Root, session => copied = Helper.copySparsePackageAssets(session, "NorroRel-RSXCM", Root, resources));

            Assert.Equal(withStrings, copied);
            Assert.Contains("copySparsePackageAssets::Assets Source Path " + resources + "\n", log);
            Assert.Equal(!withStrings, log.Contains("registerSparsePackage::AddPackageSample failed, error message: "));
            Assert.Equal("png", File.ReadAllText(Path.Combine(Root, "Assets", "Logos", "logo.png")));
            Assert.Equal(withStrings, Directory.Exists(Path.Combine(Root, "Strings", "en-US")));
            Assert.Equal(withStrings, File.Exists(Path.Combine(Root, "resources.pri")));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SparsePackageRegistrationStagesAndProvisionsAndABadLocationReturnsFalse(bool absoluteLocation)
        {
            string package = Root + "\\RSXPackage.msix";
            File.WriteAllText(package, "msix");
            bool registered = false;

            string log = Logged(Root, session => registered = Helper.registerSparsePackage(session, absoluteLocation ? Root : "RSX", package));

            Assert.Equal(absoluteLocation, registered);
            Assert.Equal(absoluteLocation, log.Contains("registerSparsePackage::Package staging succeeded!\n"));
            Assert.Equal(absoluteLocation, log.Contains("registerSparsePackage::Package Registration succeeded!\n"));
            Assert.Equal(!absoluteLocation, log.Contains("registerSparsePackage::AddPackageSample failed, error message: Invalid URI"));
        }
    }
}
