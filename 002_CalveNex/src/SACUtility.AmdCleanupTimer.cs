/*
 * Runs the AMD graphics cleanup as a state machine driven by timer ticks. Each tick reads
 * GPURemNum, runs every stage block that matches it, and moves the value on, so later blocks may
 * run in the same tick or wait for the next one. If devcon.exe is missing from the 7z subfolder of
 * the startup folder, the run is canceled instead. SkippingMode takes a short path: it ends
 * processes, clears scheduled tasks and leftover files, then jumps to 9. The normal path also
 * deletes driver packages through pnputil, removes registry keys and deletes AMD cache folders,
 * and any value above 8 ends the run with a rescan, log save and UI reset.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using System.Linq;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Net.NetworkInformation;
using System.IO.Compression;

namespace CalveNex
{
    public partial class SACUtility : Form
    {
        /// <summary>
        /// Event handler with the timer signature; it stops AMDGPUCleanTimer when done. The normal
        /// path, starting from 0: the first tick runs stages 0, 1 and 2 and ends at -1. The next
        /// tick runs -1, adds 4 to reach 3, then repeats 3 while GetAMDGPUkmdag returns a value.
        /// Stage 4 follows, twice if GPUUninstallBool is set, then 5 and 6. Stage 6 sets -9 and
        /// calls AMDCleanup. Stage 7 is reached through -90 and adds 2 to reach 9, and the final
        /// block runs in that same tick.
        /// </summary>
        private void AMDCleanGPUTimer(Object myObject, EventArgs myEventArgs)
        {
            // This check gates the whole run and is repeated on every tick. If devcon.exe
            // disappears during a run, the else branch at the end cancels: it stops the timer and
            // restores the controls.
            if (File.Exists(Application.StartupPath + "\\7z\\devcon.exe"))
            {
                // Close is disabled only while both AMDCleanupToolRunning and StartAMDCleanupTool
                // are disabled. The final or cancel block enables it again.
                if (AMDCleanupToolRunning.Enabled == false && StartAMDCleanupTool.Enabled == false)
                {
                    CloseBtn.Enabled = false;
                }

                // In SkippingMode, stage 0 and stage 1 both run in one tick, and stage 1 sets 9,
                // so the final block also fires in that tick. This path has no pnputil driver
                // removal, no KillReg calls and no cache folder deletion.
                if (SkippingMode)
                {
                    if (GPURemNum == 0)
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Starting cleanup!" + "\r\n");
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Terminating AMD Radeon Application and Service Processes!" + "\r\n");

                        // This runs before any process is ended, the same as in normal stage 0.
                        CleanupAMDRadeonProvideDefendererviceLog();
                        // Processes are named by image name only. The same list appears again in
                        // normal stage 1, so a change here should be copied there.
                        KillApp("AMDInstallManager.exe");
                        KillApp("AMDChat.exe");
                        KillApp("AMDFendRSR.exe");
                        KillApp("amdow.exe");
                        KillApp("AMDRSServ.exe");
                        KillApp("AMDRSSrcExt.exe");
                        KillApp("ATIECLXX.EXE");
                        KillApp("ATIESRXX.EXE");
                        KillApp("CNCMD.exe");
                        KillApp("MMLoadDrv.exe");
                        KillApp("MMLoadDrvPXDiscrete.exe");
                        KillApp("RadeonSettings.exe");
                        KillApp("RadeonSoftware.exe");
                        KillApp("RSServCmd.exe");
                        KillApp("CPUMetricsServer.exe");
                        KillApp("AUEPDU.exe");
                        KillApp("AMDPrivacyView.exe");

                        // Every .exe under each AMD folder, searched recursively, goes to KillSafe
                        // with its file name and full path. Each folder has its own try block, so
                        // a failure while listing one folder skips only that folder.
                        if (Directory.Exists(@"C:\Windows\System32\AMD\ANR"))
                        {
                            try
                            {
                                // GetFiles with AllDirectories throws if any subfolder can't be
                                // read. The whole list for this folder is then lost, and the catch
                                // below swallows the error.
                                string[] files = Directory.GetFiles(@"C:\Windows\System32\AMD\ANR", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // Same pattern as the ANR folder, applied to the CNext install folder.
                        if (Directory.Exists(@"C:\Program Files\AMD\CNext\CNext"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Program Files\AMD\CNext\CNext", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        if (Directory.Exists(@"C:\Program Files\AMD\Performance Profile Client"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Program Files\AMD\Performance Profile Client", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        if (Directory.Exists(@"C:\Program Files\AMD\AMD Privacy View"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Program Files\AMD\AMD Privacy View", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // Clearing first stops folders recorded in an earlier run from being acted
                        // on again. The list then serves as a set of distinct Store install
                        // folders.
                        MSStoreRadeonList.Items.Clear();
                        if (Directory.Exists(@"C:\Program Files\WindowsApps"))
                        {
                            string[] files = null;
                            try
                            {
                                string path = @"C:\Program Files\WindowsApps";
                                // This searches all of WindowsApps recursively. If the search
                                // throws, files stays null and the null check below makes the
                                // Store scan do nothing.
                                files = Directory.GetFiles(path, "*.exe", SearchOption.AllDirectories);
                            }
                            catch
                            {

                            }

                            try
                            {
                                if (files != null)
                                {
                                    if (files.Length != 0)
                                    {
                                        for (int i = 0; i < files.Length; i++)
                                        {
                                            string findFileName = Path.GetFileName(files[i]);
                                            // Only the file name is compared, ignoring case. For
                                            // example, RADEONSOFTWARE.EXE or radeonsettings.exe at
                                            // any depth both match.
                                            if (findFileName.ToLower().Equals("RadeonSettings.exe".ToLower()) || findFileName.ToLower().Equals("RadeonSoftware.exe".ToLower()))
                                            {
                                                // A folder path is built from the exe path by
                                                // GetUpperDirectory with level 1. The Contains check
                                                // keeps one entry per distinct path, so a folder
                                                // holding both executables is logged and listed
                                                // once.
                                                string MSStoreRaDPath = GetUpperDirectory(files[i].ToString(), 1);
                                                if (!MSStoreRadeonList.Items.Contains(MSStoreRaDPath))
                                                {
                                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "* Found Radeon Panel from Microsoft Store: " + MSStoreRaDPath + "\r\n");
                                                    MSStoreRadeonList.Items.Add(MSStoreRaDPath);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // Second pass: the .exe files directly inside each recorded folder are
                        // ended with KillSafe. A folder that can't be listed leaves files null and
                        // is skipped; the outer try keeps one bad entry from stopping the loop.
                        if (MSStoreRadeonList.Items.Count > 0)
                        {
                            for (int i = 0; i < MSStoreRadeonList.Items.Count; i++)
                            {
                                try
                                {
                                    string[] files = null;

                                    try
                                    {
                                        // TopDirectoryOnly means executables in subfolders of a
                                        // Store folder are not passed to KillSafe.
                                        files = Directory.GetFiles(MSStoreRadeonList.Items[i].ToString(), "*.exe", SearchOption.TopDirectoryOnly);
                                    }
                                    catch
                                    {

                                    }

                                    if (files != null)
                                    {
                                        if (files.Length != 0)
                                        {
                                            for (int ii = 0; ii < files.Length; ii++)
                                            {
                                                string findFileName = Path.GetFileName(files[ii]);
                                                KillSafe(findFileName, files[ii]);
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }

                        // Moving to 1 lets the stage 1 block just below run in this same tick.
                        this.GPURemNum = 1;
                    }

                    if (GPURemNum == 1)
                    {
                        // These are the same three calls, in the same order, as normal stage 2.
                        // This path also runs CleanupRadeonSoftwareComponents afterwards.
                        CleanupTaskScheduler("AMD");
                        RunUninstallAMDSoftwareTedMode();
                        MoveLockedAMDFilesToCleanup();

                        CleanupRadeonSoftwareComponents();

                        // Jumping to 9 skips the normal stages 2 to 8 and makes the GPURemNum > 8
                        // block fire at once.
                        this.GPURemNum = 9;
                    }
                }
                else
                {
                    // Normal stage 0 logs the start and ends only InstallManagerApp.exe. It then
                    // deletes the Windows device-installation policy key under HKLM.
                    // DeleteSubKeyTree throws if the key is missing or access is denied, and the
                    // throw is ignored.
                    if (GPURemNum == 0 && GPURemNum != -1)
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Starting cleanup!" + "\r\n");

                        CleanupAMDRadeonProvideDefendererviceLog();
                        KillApp("InstallManagerApp.exe");

                        try
                        {
                            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");
                        }
                        catch
                        {

                        }
                        // Moves to 1 and clears GPUUninstallBool, so the flag reflects only
                        // pnputil runs made during this cleanup.
                        GPURemNum = GPURemNum + 1;
                        GPUUninstallBool = false;
                    }

                    #region SecondGPUUninstaller
                    // Stage -1 runs on the tick after stage 2 sets -1. It removes the software,
                    // stops noise suppression processes and deletes registry keys, then adds 4 to
                    // land on 3, so stage 3 runs in this same tick.
                    if (GPURemNum == -1)
                    {
                        RemoveAMDRadeonSoftwareWithKey();
                        AMDGraphicsCleanup();
                        CleanupRadeonSoftwareComponents();
                        // The block is entered if either folder exists. Each folder has its own
                        // try, so if only one exists, GetFiles throws for the other and is
                        // ignored.
                        if (Directory.Exists(@"C:\Windows\System32\AMD\ANR") || Directory.Exists(@"C:\Windows\System32\AMD\amdfdans"))
                        {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Removing AMD Noise Suppression!\r\n");
                            // The process is ended by name first, then every .exe found under both
                            // folders is passed to KillSafe.
                            KillApp("AMDNoiseSuppression.exe");
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Windows\System32\AMD\ANR", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }

                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Windows\System32\AMD\amdfdans", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // KillReg gets full paths that include the hive. They cover HKLM and HKCU,
                        // the WOW6432Node view of one key, and one Uninstall entry named by a
                        // GUID.
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD");
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI");
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI Technologies");
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMDLOG");
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AUEP");
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\ATI Technologies");
                        KillReg(@"HKEY_CURRENT_USER\SOFTWARE\AMD");
                        KillReg(@"HKEY_CURRENT_USER\SOFTWARE\ATI");
                        KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{0168350E-3B0F-48F2-832C-3206CBBF903B}");
                        CleanDeleteFile(0);
                        // -1 + 4 = 3, which leads into the stage 3 block below in this tick.
                        GPURemNum = GPURemNum + 4;
                    }
                    #endregion

                    // Normal stage 1 ends the same processes and folders as SkippingMode stage 0,
                    // then removes the driver packages that DevConSearcher lists in OEMPar.
                    if (GPURemNum == 1)
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Terminating AMD Radeon Application and Service Processes!" + "\r\n");

                        KillApp("AMDInstallManager.exe");

                        KillApp("AMDChat.exe");
                        KillApp("AMDFendRSR.exe");
                        KillApp("amdow.exe");
                        KillApp("AMDRSServ.exe");
                        KillApp("AMDRSSrcExt.exe");
                        KillApp("ATIECLXX.EXE");
                        KillApp("ATIESRXX.EXE");
                        KillApp("CNCMD.exe");
                        KillApp("MMLoadDrv.exe");
                        KillApp("MMLoadDrvPXDiscrete.exe");
                        KillApp("RadeonSettings.exe");
                        KillApp("RadeonSoftware.exe");
                        KillApp("RSServCmd.exe");
                        KillApp("CPUMetricsServer.exe");
                        KillApp("AUEPDU.exe");
                        KillApp("AMDPrivacyView.exe");

                        // These are the same four AMD folders, each with its own try block, as in
                        // SkippingMode stage 0.
                        if (Directory.Exists(@"C:\Windows\System32\AMD\ANR"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Windows\System32\AMD\ANR", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        if (Directory.Exists(@"C:\Program Files\AMD\CNext\CNext"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Program Files\AMD\CNext\CNext", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        if (Directory.Exists(@"C:\Program Files\AMD\Performance Profile Client"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Program Files\AMD\Performance Profile Client", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        if (Directory.Exists(@"C:\Program Files\AMD\AMD Privacy View"))
                        {
                            try
                            {
                                string[] files = Directory.GetFiles(@"C:\Program Files\AMD\AMD Privacy View", "*.exe", SearchOption.AllDirectories);
                                if (files.Length != 0)
                                {
                                    for (int i = 0; i < files.Length; i++)
                                    {
                                        string findFileName = Path.GetFileName(files[i]);
                                        KillSafe(findFileName, files[i]);
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }

                        // The Store folder list is rebuilt here with the same case-insensitive
                        // name match and de-duplication as in SkippingMode.
                        MSStoreRadeonList.Items.Clear();
                        if (Directory.Exists(@"C:\Program Files\WindowsApps"))
                        {
                            string[] files = null;
                            try
                            {
                                string path = @"C:\Program Files\WindowsApps";
                                files = Directory.GetFiles(path, "*.exe", SearchOption.AllDirectories);
                            }
                            catch
                            {

                            }

                            try
                            {
                                if (files != null)
                                {
                                    if (files.Length != 0)
                                    {
                                        for (int i = 0; i < files.Length; i++)
                                        {
                                            string findFileName = Path.GetFileName(files[i]);
                                            if (findFileName.ToLower().Equals("RadeonSettings.exe".ToLower()) || findFileName.ToLower().Equals("RadeonSoftware.exe".ToLower()))
                                            {
                                                string MSStoreRaDPath = GetUpperDirectory(files[i].ToString(), 1);
                                                if (!MSStoreRadeonList.Items.Contains(MSStoreRaDPath))
                                                {
                                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "* Found Radeon Panel from Microsoft Store: " + MSStoreRaDPath + "\r\n");
                                                    MSStoreRadeonList.Items.Add(MSStoreRaDPath);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                        // Each recorded Store folder's top-level executables are ended with
                        // KillSafe, with the same null and exception handling as above.
                        if (MSStoreRadeonList.Items.Count > 0)
                        {
                            for (int i = 0; i < MSStoreRadeonList.Items.Count; i++)
                            {
                                try
                                {
                                    string[] files = null;

                                    try
                                    {
                                        files = Directory.GetFiles(MSStoreRadeonList.Items[i].ToString(), "*.exe", SearchOption.TopDirectoryOnly);
                                    }
                                    catch
                                    {

                                    }

                                    if (files != null)
                                    {
                                        if (files.Length != 0)
                                        {
                                            for (int ii = 0; ii < files.Length; ii++)
                                            {
                                                string findFileName = Path.GetFileName(files[ii]);
                                                KillSafe(findFileName, files[ii]);
                                            }
                                        }
                                    }

                                }
                                catch
                                {

                                }
                            }
                        }

                        #region SearchAMDGraphicsDriver
                        // DevConSearcher is given the hardware-ID fragment VEN_1002. Each entry
                        // left in OEMPar afterwards is used as a driver package name for pnputil.
                        DevConSearcher("VEN_1002");

                        // GPUUninstallBool is set only when at least one package was listed. That
                        // later makes stage 4 also remove display.inf.
                        if (OEMPar.Items.Count > 0)
                        {
                            for (int i = 0; i < OEMPar.Items.Count; i++)
                            {
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "GPU: Uninstalling graphics driver *.Inf file: " + OEMPar.Items[i].ToString() + "\r\n");
                                try
                                {
                                    // For example, an OEMPar entry oem12.inf turns the template
                                    // into PNPUTIL /delete-driver "oem12.inf" /uninstall /force.
                                    // It is run through cmd /c with no window.
                                    string AMDInfInstallKey = @"PNPUTIL /delete-driver ""UNINSTALLAMD"" /uninstall /force";
                                    AMDInfInstallKey = AMDInfInstallKey.Replace("UNINSTALLAMD", OEMPar.Items[i].ToString());
                                    Process AMDInfInstall = new Process();
                                    AMDInfInstall.StartInfo.UseShellExecute = false;
                                    AMDInfInstall.StartInfo.CreateNoWindow = true;
                                    AMDInfInstall.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    AMDInfInstall.StartInfo.FileName = "cmd.exe";
                                    AMDInfInstall.StartInfo.Arguments = "/c " + AMDInfInstallKey;
                                    AMDInfInstall.Start();
                                    // Waits at most 8000 ms for the command. Close releases the
                                    // Process object but does not end a command that is still
                                    // running. The 200 ms pause separates one removal from the
                                    // next.
                                    AMDInfInstall.WaitForExit(8000);
                                    AMDInfInstall.Close();
                                    Thread.Sleep(200);
                                }
                                catch
                                {

                                }
                            }
                            GPUUninstallBool = true;
                        }
                        #endregion
                        // 1 → 2, so stage 2 runs in this same tick.
                        GPURemNum = GPURemNum + 1;
                    }

                    if (GPURemNum == 2)
                    {
                        // Same three calls, in the same order, as SkippingMode stage 1.
                        CleanupTaskScheduler("AMD");
                        RunUninstallAMDSoftwareTedMode();
                        MoveLockedAMDFilesToCleanup();
                        // 2 + -3 = -1. No block below matches -1, so the tick ends here and stage
                        // -1 runs on the next tick.
                        GPURemNum = GPURemNum + -3;
                    }


                    // Stage 3 repeats on each tick while GetAMDGPUkmdag returns a non-empty value,
                    // running pnputil on that value each time. It moves to 4 only once the value
                    // comes back empty.
                    if (GPURemNum == 3)
                    {
                        #region uninstaller
                        if (GetAMDGPUkmdag().Equals(string.Empty) == false)
                        {
                            string AMDGPUName = string.Empty;
                            try
                            {
                                // Only the file-name part goes into the log. If this fails, the
                                // logged name stays empty, but the command below still uses the
                                // full value.
                                AMDGPUName = Path.GetFileName(GetAMDGPUkmdag());
                            }
                            catch
                            {

                            }
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "GPU: Uninstalling graphics driver *.Inf file: " + AMDGPUName + "\r\n");
                            try
                            {
                                Process AMDInfInstall2 = new Process();
                                AMDInfInstall2.StartInfo.UseShellExecute = false;
                                AMDInfInstall2.StartInfo.CreateNoWindow = true;
                                AMDInfInstall2.StartInfo.RedirectStandardOutput = true;
                                AMDInfInstall2.StartInfo.RedirectStandardError = true;
                                AMDInfInstall2.StartInfo.FileName = "cmd.exe";
                                // The full value from a fresh GetAMDGPUkmdag call is placed
                                // unquoted in the pnputil command line. The output and error
                                // streams are redirected but not read in this method.
                                AMDInfInstall2.StartInfo.Arguments = "/c pnputil /delete-driver " + GetAMDGPUkmdag() + " /uninstall /force";
                                AMDInfInstall2.Start();
                                AMDInfInstall2.WaitForExit(8000);
                                AMDInfInstall2.Close();
                            }
                            catch
                            {

                            }
                            // Setting the flag means display.inf will be removed in stage 4 after
                            // stage 3 finishes.
                            GPUUninstallBool = true;
                        }
                        #endregion
                        else
                        {
                            #region GPUFinalBool
                            // 3 → 4 in this same tick, so stage 4 runs right away.
                            GPURemNum = GPURemNum + 1;
                            #endregion
                        }
                    }

                    // If GPUUninstallBool is set, stage 4 takes two passes: the first removes
                    // display.inf and clears the flag, and the next tick sees false and moves to
                    // 5. If the flag is already false, it moves to 5 at once.
                    if (GPURemNum == 4)
                    {
                        if (GPUUninstallBool)
                        {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "GPU: Uninstalling display.inf driver!" + "\r\n");
                            try
                            {
                                Process AMDInfInstall3 = new Process();
                                AMDInfInstall3.StartInfo.UseShellExecute = false;
                                AMDInfInstall3.StartInfo.CreateNoWindow = true;
                                AMDInfInstall3.StartInfo.RedirectStandardOutput = true;
                                AMDInfInstall3.StartInfo.RedirectStandardError = true;
                                AMDInfInstall3.StartInfo.FileName = "cmd.exe";
                                AMDInfInstall3.StartInfo.Arguments = "/c pnputil /delete-driver display.inf /uninstall /force";
                                AMDInfInstall3.Start();
                                AMDInfInstall3.WaitForExit(8000);
                                AMDInfInstall3.Close();
                            }
                            catch
                            {

                            }
                            // Clearing the flag sends the next tick to the else branch, which
                            // moves to 5.
                            GPUUninstallBool = false;
                        }
                        else
                        {
                            #region GPUFinalBool
                            GPURemNum = GPURemNum + 1;
                            #endregion
                        }
                    }


                    #region Cleanup
                    #region GPUCleanup
                    // 5 → 6 with no work done, so stage 6 runs in this same tick.
                    if (GPURemNum == 5)
                    {
                        GPURemNum = GPURemNum + 1;
                    }
                    #endregion

                    if (GPURemNum == 6)
                    {
                        // -9 matches no block in this method, and no statement here turns it into
                        // -90. Ticks at -9 therefore make no progress here until GPURemNum reads
                        // -90. The value is set before the call, so AMDCleanup runs with GPURemNum
                        // at -9.
                        GPURemNum = -9;
                        AMDCleanup();
                    }

                    // -90 is the only value shown that leads into stage 7. It maps straight to 7,
                    // so stage 7 runs in the same tick.
                    if (GPURemNum == -90)
                    {
                        GPURemNum = 7;
                    }

                    if (GPURemNum == 7)
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "AMD Software: Cleaning AMD shader cache and dependency files!" + "\r\n");
                        // Seven folders are deleted with DelRootProgram: two machine-wide ones,
                        // then five under the user base path.
                        string del1 = @"C:\Windows\System32\AMD";
                        DelRootProgram(del1);

                        string del2 = @"C:\ProgramData\AMD";
                        DelRootProgram(del2);

                        // The user base path comes from the local application data folder, raised
                        // one level by GetUpperDirectory. Subpaths under Local and LocalLow are
                        // then added to it.
                        string User = GetUpperDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), 1);
                        string del3 = User + @"\Local\AMD";
                        DelRootProgram(del3);

                        string del4 = User + @"\Local\ATI";
                        DelRootProgram(del4);

                        string del5 = User + @"\Local\AMD_Common";
                        DelRootProgram(del5);

                        string del6 = User + @"\LocalLow\AMD\DxCache";
                        DelRootProgram(del6);

                        string del7 = User + @"\LocalLow\AMD";
                        DelRootProgram(del7);
                        // 7 + 2 = 9, which passes the > 8 test below in this same tick.
                        GPURemNum = GPURemNum + 2;
                    }

                    #endregion

                }

                #region FinalGPUCleaner
                // Final block: both paths reach it with 9. The timer is stopped first so no
                // further tick re-enters the stages. GPURemNum is left unchanged here.
                if (GPURemNum > 8)
                {
                    AMDGPUCleanTimer.Stop();
                    // The Store folder list and the drRun_SAC folder are cleared so nothing
                    // carries over to a later run.
                    MSStoreRadeonList.Items.Clear();
                    DelRootProgram(@"C:\ProgramData\drRun_SAC");
                    // If AMDClrTool is false, the code rescans, logs completion and either
                    // restores the controls or closes the form. If it is true, the code only saves
                    // the log, clears StopRun and enables Close.
                    if (AMDClrTool == false)
                    {
                        // SkippingMode is cleared before RedectBtn_Click is called. The normal
                        // path also calls ScanHardwareChange after RedectBtn_Click.
                        if (SkippingMode)
                        {
                            SkippingMode = false;
                            RedectBtn_Click(null, null);
                        }
                        else
                        {
                            RedectBtn_Click(null, null);
                            ScanHardwareChange();
                        }
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Cleanup completed!" + "\r\n");
                        SaveSACUtilityLog("AMD-Software-AdvancedCleanupUtility");
                        // In FastMode the form closes instead of re-enabling the grouped controls
                        // and buttons.
                        if (FastMode == false)
                        {
                            GPUDevGP.Enabled = GPUType.Enabled = UninstallBtn.Enabled = CloseBtn.Enabled = MoreGP.Enabled = true;
                            // The Close button label depends on Lang. Only this one value selects
                            // the alternative label; any other value gets Close.
                            if (Lang == "繁體中文")
                            {
                                CloseBtn.Text = "結束";
                            }
                            else
                            {
                                CloseBtn.Text = "Close";
                            }
                        }
                        else
                        {
                            Close();
                        }
                    }
                    else
                    {
                        SaveSACUtilityLog("AMD-Software-AdvancedCleanupUtility");
                        StopRun = false;
                        CloseBtn.Enabled = true;
                    }
                }
                #endregion
            }
            else
            {
                // The cancel path repeats the final block's teardown and rescan, but has no
                // AMDClrTool branch, no ScanHardwareChange and no log save.
                AMDGPUCleanTimer.Stop();
                MSStoreRadeonList.Items.Clear();
                DelRootProgram(@"C:\ProgramData\drRun_SAC");
                RedectBtn_Click(null, null);
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Cleanup canceled!" + "\r\n");
                if (FastMode == false)
                {
                    GPUDevGP.Enabled = GPUType.Enabled = UninstallBtn.Enabled = CloseBtn.Enabled = MoreGP.Enabled = true;
                    if (Lang == "繁體中文")
                    {
                        CloseBtn.Text = "結束";
                    }
                    else
                    {
                        CloseBtn.Text = "Close";
                    }
                }
                else
                {
                    Close();
                }
            }
        }
    }
}
