/*
 * Windows Installer custom actions that set up an Explorer context-menu extension after install.
 * InstallContextMenuSparsePackage first unregisters the COM DLL. On Windows 11 without package
 * identity it picks a sparse MSIX by the GraphicType registry value, copies that package's
 * resource files into the install directory, deletes the resource folders, and stages and
 * provisions the package through PackageManager; on older Windows it re-registers the DLL with
 * regsvr32. Helper holds the OS checks, the recursive copy and the process and deployment calls,
 * and each of these logs to the installer session. The install directory is read only from
 * CustomActionData, so the action needs that property passed to it.
 */
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;

namespace CS_CustomActionDLL
{
    /// <summary>
    /// Entry points the installer calls by name; each takes the running Session and reports an
    /// ActionResult.
    /// </summary>
    public class CustomActions
    {
        /// <summary>
        /// Writes one log line and succeeds; it changes nothing on the machine.
        /// </summary>
        [CustomAction]
        public static ActionResult CustomAction1(Session session)
        {
            session.Log("Begin CustomAction1");
            return ActionResult.Success;
        }

        /// <summary>
        /// retVal is never reassigned, so every return yields Success and a failed package step
        /// never fails the install; only an exception thrown here, for example by Directory.Delete,
        /// escapes.
        /// </summary>
        [CustomAction]
        public static ActionResult InstallContextMenuSparsePackage(Session session)
        {
            // Starts the unregister without waiting for it, so it can still be running while the
            // steps below execute.
            Helper.unRegisterContextMenuDLL(session, "atiacm64.dll");

            session.Log("Begin InstallMSIX");
            ActionResult retVal = ActionResult.Success;

            var externalLocation = session.CustomActionData["InstallDir"];
            session.Log("External Location: " + externalLocation);

            if (Helper.isWindows11())
            {
                // A process that already has package identity skips the whole sparse package
                // branch and does nothing else.
                if (!Helper.IsRunningWithIdentity())
                {
                    var installDirectory = session.CustomActionData["InstallDir"];
                    var sparsePackagePath = installDirectory;
                    var sparsePackageAssetPath = installDirectory;
                    // Registry.GetValue gives null when the key or value is missing; null matches
                    // neither string.Equals test and falls to the default package.
                    string graphicType = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI Technologies\Install", "GraphicType", null);

                    // string.Equals here is ordinal and case-sensitive: "Creator" gives
                    // InstallDir\RSXCreatorPackage.msix with
                    // InstallDir\RSXCreatorPackageResources, while "creator" takes the default
                    // RSXPackage pair.
                    if (string.Equals("Creator", graphicType))
                    {
                        sparsePackagePath += @"\RSXCreatorPackage.msix";
                        sparsePackageAssetPath += @"\RSXCreatorPackageResources";
                    }
                    else if (string.Equals("WorkStation", graphicType))
                    {
                        sparsePackagePath += @"\RSXProPackage.msix";
                        sparsePackageAssetPath += @"\RSXProPackageResources";
                    }
                    else
                    {
                        sparsePackagePath += @"\RSXPackage.msix";
                        sparsePackageAssetPath += @"\RSXPackageResources";
                    }
                    session.Log("Sparse package: " + sparsePackagePath);
                    session.Log("Assets location: " + sparsePackageAssetPath);

                    if (System.IO.File.Exists(sparsePackagePath))
                    {
                        // A false result is only logged; the folder deletion and registration
                        // still run.
                        if (Helper.copySparsePackageAssets(session, "NorroRel-RSXCM", installDirectory, sparsePackageAssetPath))
                        {
                            session.Log("Assets copied successfully");
                        }

                        //Cleanup RSXPackageResource folder
                        System.IO.Directory.Delete(installDirectory + @"\RSXCreatorPackageResources", true);
                        // All three resource folders are removed, not just the one copied from,
                        // whatever the copy returned; recursive Delete removes their contents too.
                        System.IO.Directory.Delete(installDirectory + @"\RSXProPackageResources", true);
                        System.IO.Directory.Delete(installDirectory + @"\RSXPackageResources", true);

                        //Register the package
                        if (!Helper.registerSparsePackage(session, externalLocation, sparsePackagePath))
                        {
                            session.Log("Package Registation failed, running WITHOUT Identity");
                            return retVal;
                        }
                    }
                    else { session.Log("Sparse Package not found"); return retVal; }
                }
            }
            else
            {
                // Not Windows 11: the context menu is provided by the COM DLL in the install
                // directory instead of the sparse package.
                var dllPath = session.CustomActionData["InstallDir"] + @"\atiacm64.dll";
                session.Log("DLL Path: " + dllPath);
                Helper.registerContextMenuDLL(session, dllPath);
            }

            return retVal;
        }
    }

    /// <summary>
    /// Static helpers shared by the custom actions; none keep state between calls.
    /// </summary>
    internal class Helper
    {
        /// <summary>
        /// Win32 call that reports the full name of the calling process's package, used only to
        /// tell packaged from unpackaged processes.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Int32 GetCurrentPackageFullName(ref Int32 packageFullNameLength, ref StringBuilder packageFullName);

        internal static bool IsRunningWithIdentity()
        {
            if (isWindows7OrLower())
            {
                return false;
            }

            // With length 0 the call cannot fill sb; a packaged process gets a buffer-too-small
            // code and an unpackaged one gets 15700, so any code other than 15700 counts as having
            // identity.
            StringBuilder sb = new StringBuilder(capacity: 1024);
            int length = 0;
            return GetCurrentPackageFullName(ref length, ref sb) != 15700;   //not APPMODEL_ERROR_NO_PACKAGE
        }

        private static bool isWindows7OrLower()
        {
            int versionMajor = Environment.OSVersion.Version.Major;
            int versionMinor = Environment.OSVersion.Version.Minor;
            // Packs major and minor into one number: 6.1 gives 6 + 0.1 and counts as Windows 7 or
            // lower, while 6.2 gives 6.2 and does not.
            double version = versionMajor + (double)versionMinor * 0.1;
            return version <= 6.1;
        }

        internal static bool isWindows11()
        {
            int versionMajor = Environment.OSVersion.Version.Major;
            int versionMinor = Environment.OSVersion.Version.Minor;
            int versionBuild = Environment.OSVersion.Version.Build;
            // UBR is the update revision under CurrentVersion; if it is missing the default -1 is
            // used.
            int ubr = Convert.ToInt32(Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\", "UBR", -1));

            // Build 22621 passes on the first test; build 22000 passes only with UBR 348 or more,
            // so 22000.194 or a missing UBR (-1) fails; any major other than 10 fails.
            return (
                (versionMajor == 10 && versionBuild > 22000) ||
                (versionMajor == 10 && versionBuild == 22000 && !(ubr < 348))
            );
        }

        public static void Copy(string sourceDirectory, string targetDirectory)
        {
            var diSource = new DirectoryInfo(sourceDirectory);
            var diTarget = new DirectoryInfo(targetDirectory);

            CopyAll(diSource, diTarget);
        }

        /// <summary>
        /// Creates the target, copies files with overwrite, then recurses into each subdirectory,
        /// so nested folders keep their layout; a missing source makes GetFiles throw.
        /// </summary>
        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            Directory.CreateDirectory(target.FullName);

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
                fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        /// <summary>
        /// Returns true if either the staging or the provisioning step reaches Completed;
        /// exceptions are logged and turned into the current pkgResult.
        /// </summary>
        internal static bool registerSparsePackage(Session session, string externalLocation, string sparsePkgPath)
        {
            bool pkgResult = false;

            try
            {
                // new Uri on an absolute local path gives a file URI; a relative path throws
                // UriFormatException, which the catch below handles.
                Uri externalUri = new Uri(externalLocation);
                Uri packageUri = new Uri(sparsePkgPath);

                session.Log("registerSparsePackage::exe Location {0}", externalLocation);
                session.Log("registerSparsePackage::msix Address {0}", sparsePkgPath);
                session.Log(" registerSparsePackage:: exe Uri {0}", externalUri);
                session.Log(" registerSparsePackage:: msix Uri {0}", packageUri);

                var packageManager = new Windows.Management.Deployment.PackageManager();
                var options = new Windows.Management.Deployment.StagePackageOptions();

                // ExternalLocationUri points the sparse package at the already installed files in
                // the install directory.
                options.ExternalLocationUri = externalUri;
                var depResult = packageManager.StagePackageByUriAsync(packageUri, options);

                // Register the callback and wait for the results.                
                var opCompletedEvent = new System.Threading.ManualResetEvent(false);
                // The Completed handler only signals the event; WaitOne then blocks this thread
                // until the operation ends, with no timeout.
                depResult.Completed = (depProgress, status) => {
                    opCompletedEvent.Set();
                };

                session.Log("registerSparsePackage::Installing package {0}", sparsePkgPath);
                session.Log("registerSparsePackage::Waiting for package registration to complete...");
                opCompletedEvent.WaitOne();

                if (depResult.Status == Windows.Foundation.AsyncStatus.Error)
                {
                    // On Error, GetResults still returns the DeploymentResult whose ErrorText is
                    // logged beside ErrorCode.
                    var deploymentResult = depResult.GetResults();
                    session.Log("registerSparsePackage::Stage Error: {0}", depResult.ErrorCode);
                    session.Log("registerSparsePackage::Detailed Error Text: {0}", deploymentResult.ErrorText);
                }
                else if (depResult.Status == Windows.Foundation.AsyncStatus.Canceled)
                {
                    session.Log("registerSparsePackage::Package staging Canceled");
                }
                else if (depResult.Status == Windows.Foundation.AsyncStatus.Completed)
                {
                    pkgResult = true;
                    session.Log("registerSparsePackage::Package staging succeeded!");
                }
                else
                {
                    session.Log("registerSparsePackage::Installation status unknown");
                }

                // Second step, run whatever the staging outcome: provisions the staged package for
                // all users by its family name.
                var depResultAdd = packageManager.ProvisionPackageForAllUsersAsync("NorroRel-RSXCM_fhmx3h6dzfmvj");
                // Register the callback and wait for the results.                
                var opCompletedEventAdd = new System.Threading.ManualResetEvent(false);
                depResultAdd.Completed = (depProgress, status) => {
                    opCompletedEventAdd.Set();
                };

                session.Log("registerSparsePackage::Installing package {0}", sparsePkgPath);
                session.Log("registerSparsePackage::Waiting for package registration to complete...");
                opCompletedEventAdd.WaitOne();

                if (depResultAdd.Status == Windows.Foundation.AsyncStatus.Error)
                {
                    var deploymentResult = depResultAdd.GetResults();
                    session.Log("registerSparsePackage::Installation Error: {0}", depResultAdd.ErrorCode);
                    session.Log("registerSparsePackage::Detailed Error Text: {0}", deploymentResult.ErrorText);
                }
                else if (depResultAdd.Status == Windows.Foundation.AsyncStatus.Canceled)
                {
                    session.Log("registerSparsePackage::Package Registration Canceled");
                }
                else if (depResultAdd.Status == Windows.Foundation.AsyncStatus.Completed)
                {
                    pkgResult = true;
                    session.Log("registerSparsePackage::Package Registration succeeded!");
                }
                else
                {
                    session.Log("registerSparsePackage::Installation status unknown");
                }

            }
            catch (Exception ex)
            {
                session.Log("registerSparsePackage::AddPackageSample failed, error message: {0}", ex.Message);
                session.Log("registerSparsePackage::Full Stacktrace: {0}", ex.ToString());
                return pkgResult;
            }

            return pkgResult;
        }

        /// <summary>
        /// Fire and forget: it starts regsvr32 /u /s, never waits or reads the exit code, and
        /// always returns true.
        /// </summary>
        internal static bool unRegisterContextMenuDLL(Session session, string dllPath)
        {
            Process unregDll = new Process();
            ProcessStartInfo unregDllInfo = new ProcessStartInfo();
            unregDllInfo.WindowStyle = ProcessWindowStyle.Hidden;
            unregDllInfo.FileName = "regsvr32.exe";
            unregDllInfo.Arguments = "/u /s \"" + dllPath + "\"";
            unregDll.StartInfo = unregDllInfo;
            unregDll.Start();
            return true;
        }

        internal static bool registerContextMenuDLL(Session session, string dllPath)
        {
            // Unregisters first and waits, so the register below starts from a clean registration;
            // /s keeps regsvr32 from showing dialogs.
            Process unregDll = new Process();
            ProcessStartInfo unregDllInfo = new ProcessStartInfo();
            unregDllInfo.WindowStyle = ProcessWindowStyle.Hidden;
            unregDllInfo.FileName = "regsvr32.exe";
            unregDllInfo.Arguments = "/u /s \"" + dllPath + "\"";
            unregDll.StartInfo = unregDllInfo;
            unregDll.Start();
            unregDll.WaitForExit();
            session.Log("registerContextMenuDLL::Unregister DLL: {0} Return: {1}", unregDllInfo.FileName + unregDllInfo.Arguments, unregDll.ExitCode.ToString());

            Process regDll = new Process();
            ProcessStartInfo regDllInfo = new ProcessStartInfo();
            regDllInfo.WindowStyle = ProcessWindowStyle.Hidden;
            regDllInfo.FileName = "regsvr32.exe";
            regDllInfo.Arguments = "/s \"" + dllPath + "\"";
            regDll.StartInfo = regDllInfo;
            regDll.Start();
            // Exit codes are only logged; the method returns true whatever regsvr32 reports.
            regDll.WaitForExit();
            session.Log("registerContextMenuDLL::Unregister DLL: {0} Return: {1}", regDllInfo.FileName + regDllInfo.Arguments, regDll.ExitCode.ToString());
            return true;
        }
        /// <summary>
        /// fullPackageName is only logged. Copies the Assets and Strings trees and resources.pri
        /// from assetLocation into installLocation, overwriting existing files; any exception stops
        /// the copy partway and gives false.
        /// </summary>
        internal static bool copySparsePackageAssets(Session session, string fullPackageName, string installLocation, string assetLocation)
        {
            bool retVal = false;
            try
            {
                session.Log("copySparsePackageAssets::Full Package Name {0}", fullPackageName);
                string sparseInstalledPath = assetLocation;
                session.Log("copySparsePackageAssets::Assets Source Path {0}", sparseInstalledPath);
                session.Log("copySparsePackageAssets::Sparse Installed Path Assets {0}", sparseInstalledPath + "\\Assets");
                session.Log("copySparsePackageAssets::Installed Path Assets {0}", installLocation + "\\Assets");

                Copy(sparseInstalledPath + "\\Assets", installLocation + "\\Assets");
                Copy(sparseInstalledPath + "\\Strings", installLocation + "\\Strings");
                System.IO.File.Copy(sparseInstalledPath + "\\resources.pri", installLocation + "\\resources.pri", true);
                retVal = true;
            }

            catch (Exception ex)
            {
                session.Log("registerSparsePackage::AddPackageSample failed, error message: {0}", ex.Message);
                session.Log("registerSparsePackage::Full Stacktrace: {0}", ex.ToString());
            }
            return retVal;
        }
    }
}
