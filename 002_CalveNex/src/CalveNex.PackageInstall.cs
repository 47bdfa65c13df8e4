using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class CalveNex : Form
    {
        /// <summary>
        /// Tick handler for WaitUserInstall. It shows a waiting message on each tick until no
        /// watched installer is running. It then either hands off to WaitNVIDIAInstaller or
        /// restores the UI.
        /// </summary>
        private void WaitUser(Object myObject, EventArgs myEventArgs)
        {
 
            // Any process whose name matches one of these three fields counts as a running
            // installer. An empty array means none is running.
            Process[] processWindow = Process.GetProcessesByName(LegacySetup);
            Process[] processWindow2 = Process.GetProcessesByName(UeAMDInstaller);
            Process[] processWindow3 = Process.GetProcessesByName(OldInstaller);
            
            // All four checks must report idle at once. If any installer is still alive, the else
            // branch keeps this timer running.
            if (processWindow.Length == 0 && processWindow2.Length == 0 && processWindow3.Length == 0 && !CheckNVIDIAInstallerRun())
            {
                // nvInstallerSetup marks a pending follow-up step. That step runs in
                // WaitNVIDIAInstallerTimer, which later clears the flag and restarts this timer.
                if (nvInstallerSetup)
                {
                    // Arms the countdown read by WaitNVIDIAInstallerTimer. At 3, 2 and 1 that
                    // timer runs the three service-restart steps, and at 0 or below it finishes.
                    waitNV = 3;
                    // Exit stays disabled until WaitNVIDIAInstallerTimer re-enables it, so the
                    // form can't be closed mid-sequence.
                    ExitBtn.Enabled = false;
                    // Stopping this timer before starting the other keeps the two handlers from
                    // ticking at the same time.
                    WaitUserInstall.Stop();
                    WaitNVIDIAInstaller.Start();
                }
                else
                {
                    WaitUserInstall.Stop();
                    // Re-enables every control that was locked for the install, which also ends
                    // the wait, since this timer has just been stopped.
                    DriverManControl.Enabled = RedectBtn.Enabled = RunRSC.Enabled = RunSAC.Enabled = nvpmmLinks.Enabled = NVDLSSGlomLinks.Enabled = WindowsKsLinks.Enabled = StartTutorial.Enabled =
                        ExitBtn.Enabled = NVPMMControl.Enabled = WUPanelLauncher.Enabled = MSIModeControl.Enabled = SymbolBtn.Enabled = CalveNexMn.Enabled = true;
                    ExitBtn.Text = "Close";
                    // Restores the fast-mode choice that InstallBtnClone/InstallBtnCloneAnother
                    // saved in BackupFastClean before they overrode it with their fcm argument.
                    FastModeEnabled.Checked = BackupFastClean;
                    GetGPUEnumService();
                    DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
                }
            }
            else
            {
                // InstallCount is shown as a running tick count. The label text calls it seconds,
                // so it matches elapsed time only if the timer ticks once per second.
                DDUInfo.Text = "Waiting for installer to finish! (" + InstallCount.ToString() + "s)";
            }
            // Incremented on every tick, including the last one. Nothing here resets it, so its
            // starting value depends on whoever arms the timer.
            InstallCount++;
        }

        /// <summary>
        /// Same logic as WaitUser, but on the second timer set: WaitUserInstall2 hands off to
        /// WaitNVIDIAInstaller2. Keep the two in step when changing either.
        /// </summary>
        private void WaitUser2(Object myObject, EventArgs myEventArgs)
        {

            Process[] processWindow = Process.GetProcessesByName(LegacySetup);
            Process[] processWindow2 = Process.GetProcessesByName(UeAMDInstaller);
            Process[] processWindow3 = Process.GetProcessesByName(OldInstaller);

            if (processWindow.Length == 0 && processWindow2.Length == 0 && processWindow3.Length == 0 && !CheckNVIDIAInstallerRun())
            {
                if (nvInstallerSetup)
                {
                    waitNV = 3;
                    ExitBtn.Enabled = false;
                    WaitUserInstall2.Stop();
                    WaitNVIDIAInstaller2.Start();
                }
                else
                {
                    WaitUserInstall2.Stop();
                    DriverManControl.Enabled = RedectBtn.Enabled = RunRSC.Enabled = RunSAC.Enabled = nvpmmLinks.Enabled = NVDLSSGlomLinks.Enabled = WindowsKsLinks.Enabled = StartTutorial.Enabled =
                        ExitBtn.Enabled = NVPMMControl.Enabled = WUPanelLauncher.Enabled = MSIModeControl.Enabled = SymbolBtn.Enabled = CalveNexMn.Enabled = true;
                    ExitBtn.Text = "Close";
                    FastModeEnabled.Checked = BackupFastClean;
                    GetGPUEnumService();
                    DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
                }
            }
            else
            {
                DDUInfo.Text = "Waiting for installer to finish! (" + InstallCount.ToString() + "s)";
            }
            InstallCount++;
        }

        /// <summary>
        /// Tick handler for WaitNVIDIAInstaller. It uses the waitNV countdown set by WaitUser, with
        /// one step per tick. Trace with the service check true: tick 1 (waitNV=3) calls KillApp,
        /// tick 2 calls NVPMMLoaderEvent, tick 3 calls RestoreNVPMM, and tick 4 (waitNV=0) finishes
        /// once the installer is gone.
        /// </summary>
        private void WaitNVIDIAInstallerTimer(Object myObject, EventArgs myEventArgs)
        {
            // While NVInstallCom is set, each tick calls RetryInstallDriver(false) instead of the
            // restart steps. The countdown still runs, because waitNV is decremented at the end
            // either way.
            if (NVInstallCom)
            {
                RetryInstallDriver(false);
            }
            else
            {
                // The three steps run only when NVServchecker reports true. Otherwise the tick
                // just shows the countdown, and that tick's step is skipped for good, because
                // waitNV still decreases.
                if (NVServchecker())
                {
                    // The three checks are separate ifs, not else-ifs. Since waitNV changes only
                    // at the end of the handler, at most one of them matches per tick.
                    if (waitNV == 3)
                    {
                        DDUInfo.Text = "Restarting NVIDIA Power Management Service! (" + (waitNV).ToString() + ")";

                        KillApp(NVPMMServ);
                    }

                    if (waitNV == 2)
                    {
                        DDUInfo.Text = "Restarting NVIDIA Power Management Service! (" + (waitNV).ToString() + ")";

                        NVPMMLoaderEvent();
                    }

                    if (waitNV == 1)
                    {
                        DDUInfo.Text = "Restarting NVIDIA Power Management Service! (" + (waitNV).ToString() + ")";

                        RestoreNVPMM();
                    }
                }
                else
                {
                    DDUInfo.Text = "Waiting for NVIDIA Installer! (" + (waitNV).ToString() + "s)";
                }
            }

            // Once the countdown reaches 0, this block runs on every later tick until a branch
            // stops the timer. waitNV keeps going negative meanwhile, so the three restart steps
            // cannot fire again.
            if (waitNV <= 0)
            {
                if (NVInstallCom)
                {
                    // If the installer is still detected, every process whose name equals the
                    // Common field, compared case-insensitively, is killed. A failed kill, for
                    // example from access denied or a process that already exited, is ignored.
                    if (CheckNVIDIAInstallerRun())
                    {
                        foreach (Process iterateProcess in Process.GetProcesses())
                        {
                            if (iterateProcess.ProcessName.ToLower().Equals(Common.ToLower()))
                            {
                                try
                                {
                                    iterateProcess.Kill();
                                }

                                catch
                                {

                                }
                            }
                        }
                    }

                    // The check runs again after the kill attempt. If the installer survived,
                    // nothing here changes, and the same kill-and-check repeats on the next tick.
                    if (!CheckNVIDIAInstallerRun())
                    {
                        // Both flags are cleared before the launch, so the next pass through
                        // WaitUser/WaitNVIDIAInstallerTimer takes the normal branches.
                        NVInstallCom = false;
                        nvInstallerSetup = false;
                        WaitNVIDIAInstaller.Stop();
                        Process p = new Process();
                        try
                        {
                            // The launch target follows the same rule as AutoInstall: the managed
                            // SetupMgt path when driver management is on and a path is set,
                            // otherwise Installer\Setup.exe beside the program.
                            if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                            {
                                p.StartInfo.FileName = SetupMgt;
                            }
                            else
                            {
                                p.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\Installer\\Setup.exe";
                            }
                            // A launch failure, such as a missing file, is swallowed. Exit is
                            // still re-enabled and WaitInstallerStart is still armed.
                            p.Start();
                        }

                        catch
                        {

                        }
                        ExitBtn.Enabled = true;
                        WaitInstallerStart.Start();
                    }
                }
                else
                {
                    // Without NVInstallCom, the flow only waits for the installer to exit and then
                    // returns control to WaitUserInstall. That timer sees nvInstallerSetup cleared
                    // and restores the UI.
                    if (!CheckNVIDIAInstallerRun())
                    {
                        nvInstallerSetup = false;
                        WaitNVIDIAInstaller.Stop();
                        ExitBtn.Enabled = true;
                        WaitUserInstall.Start();
                    }
                }
            }
            // The decrement happens last, so the checks above see the value set by the previous
            // tick. The first tick after WaitUser always sees 3.
            waitNV--;
        }

        /// <summary>
        /// Second-timer twin of WaitNVIDIAInstallerTimer. It passes true to RetryInstallDriver,
        /// stops WaitNVIDIAInstaller2 and arms WaitInstallerStart2 or WaitUserInstall2 instead.
        /// </summary>
        private void WaitNVIDIAInstallerTimer2(Object myObject, EventArgs myEventArgs)
        {
            if (NVInstallCom)
            {
                RetryInstallDriver(true);
            }
            else
            {
                if (NVServchecker())
                {
                    if (waitNV == 3)
                    {
                        DDUInfo.Text = "Restarting NVIDIA Power Management Service! (" + (waitNV).ToString() + ")";

                        KillApp(NVPMMServ);
                    }

                    if (waitNV == 2)
                    {
                        DDUInfo.Text = "Restarting NVIDIA Power Management Service! (" + (waitNV).ToString() + ")";

                        NVPMMLoaderEvent();
                    }

                    if (waitNV == 1)
                    {
                        DDUInfo.Text = "Restarting NVIDIA Power Management Service! (" + (waitNV).ToString() + ")";

                        RestoreNVPMM();
                    }
                }
                else
                {
                    DDUInfo.Text = "Waiting for NVIDIA Installer! (" + (waitNV).ToString() + "s)";
                }
            }

            if (waitNV <= 0)
            {
                if (NVInstallCom)
                {
                    if (CheckNVIDIAInstallerRun())
                    {
                        foreach (Process iterateProcess in Process.GetProcesses())
                        {
                            if (iterateProcess.ProcessName.ToLower().Equals(Common.ToLower()))
                            {
                                try
                                {
                                    iterateProcess.Kill();
                                }

                                catch
                                {

                                }
                            }
                        }
                    }

                    if (!CheckNVIDIAInstallerRun())
                    {
                        NVInstallCom = false;
                        nvInstallerSetup = false;
                        WaitNVIDIAInstaller2.Stop();
                        Process p = new Process();
                        try
                        {
                            // Unlike the first variant, there is no fallback to
                            // Installer\Setup.exe. If SetupMgt is empty, Start throws, the catch
                            // swallows it, and the flow still moves on to WaitInstallerStart2.
                            p.StartInfo.FileName = SetupMgt;
                            p.Start();
                        }

                        catch
                        {

                        }
                        ExitBtn.Enabled = true;
                        WaitInstallerStart2.Start();
                    }
                }
                else
                {
                    if (!CheckNVIDIAInstallerRun())
                    {
                        nvInstallerSetup = false;
                        WaitNVIDIAInstaller2.Stop();
                        ExitBtn.Enabled = true;
                        WaitUserInstall2.Start();
                    }
                }
            }
            waitNV--;
        }

        /// <summary>
        /// Reports whether any running process named "Setup" sits in a folder that holds a driver
        /// marker file. The folder is checked both directly and in its Display.Driver subfolder.
        /// Returns false when no such process exists or none matches.
        /// </summary>
        public bool CheckNVIDIAInstallerRun()
        {
            string LocalNVIDIASetup = "Setup";
            string SetupExe = ".exe";
            string NVInstallerPath = string.Empty;
            bool gw = false;
            // A process whose MainModule cannot be read is skipped, and the scan goes on with
            // the next "Setup" process.
            foreach (Process gk in Process.GetProcessesByName(LocalNVIDIASetup))
            {
                try
                {
                    // Strips "Setup.exe" (5 + 4 = 9 characters) from the module path to get the
                    // folder with its trailing backslash. Example: C:\Pkg\Setup.exe gives C:\Pkg\.
                    // Reading MainModule can throw, for instance across 32/64-bit or privilege
                    // boundaries, which leads to the catch.
                    NVInstallerPath = gk.MainModule.FileName.Substring(0, gk.MainModule.FileName.Length - LocalNVIDIASetup.Length - SetupExe.Length);
                    // Any one of the eight paths is enough. The first matching process ends the
                    // scan with true.
                    if (File.Exists(NVInstallerPath + "Display.Driver\\nvlddmkm.sy_") ||
                    File.Exists(NVInstallerPath + "nvlddmkm.sy_") ||
                    File.Exists(NVInstallerPath + "Display.Driver\\nvlddmkm.sys") ||
                    File.Exists(NVInstallerPath + "nvlddmkm.sys") ||
                    File.Exists(NVInstallerPath + "Display.Driver\\nv_disp.cat") ||
                    File.Exists(NVInstallerPath + "nv_disp.cat") ||
                    File.Exists(NVInstallerPath + "Display.Driver\\nv_dispig.inf") ||
                    File.Exists(NVInstallerPath + "nv_dispig.inf"))
                    {
                        return true;
                    }
                }
                catch
                {
                }
            }
            // gw is never changed above, so reaching this line always yields false.
            return gw;
        }

        /// <summary>
        /// Decides what the Install button does from the package layout. Display.Driver marker
        /// files lead to the InstallOption dialog in its first mode, a WT6A_INF folder leads to the
        /// dialog in its second mode, a "Display2" WT6A_INF folder leads to an error, and anything
        /// else falls through to AutoInstall.
        /// </summary>
        private void InstallBtn_Click(object sender, EventArgs e)
        {
            // The UI language is the checked CHT menu item's text, otherwise the English item's
            // text. The same pattern repeats wherever a dialog or loader needs a language.
            string TargetLang = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked)
            {
                TargetLang = CHTToolStripMenuItem.Text;
            }
            driversManagement.GetLoader(TargetLang);
            bool FastMode = false;
            int NVIDIACount = 0, AMDCount = 0;
            // Counts GPU list entries by vendor substring, compared in uppercase so case doesn't
            // matter. An entry containing both substrings adds to both counts.
            for (int x = 0; x < GPUList.Items.Count; x++)
            {
                if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_1002"))
                {
                    AMDCount++;
                }
                if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_10DE"))
                {
                    NVIDIACount++;
                }
            }
            // Default package root is the Installer folder next to the executable. With driver
            // management on, the root becomes the directory GetUpperDirectory derives from
            // SetupMgt instead.
            string RunDrvScr = Application.StartupPath + "\\Installer";
            if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
            {
                RunDrvScr = GetUpperDirectory(SetupMgt, 1);
                string strFoldName = string.Empty;
                try
                {
                    strFoldName = Path.GetFileName(RunDrvScr);
                }
                catch
                {

                }
                // The status label changes only when a folder name could be taken from the path.
                // An empty or invalid path leaves it as it was.
                if (strFoldName != string.Empty)
                {
                    DDUInfo.Text = "Opening " + strFoldName;
                }
            }
            // Any one of the four marker files selects the first branch. The checks run before the
            // WT6A_INF checks, so a folder holding both layouts is treated as this one.
            if ((File.Exists(RunDrvScr + "\\Display.Driver\\nvlddmkm.sys") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\nvlddmkm.sy_") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\dbInstaller.exe") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\DisplayDriver.nvi")))
            {
                bool lv = FastModeEnabled.Checked;
                // Fast mode is offered only when the fast-mode box is checked and at least one
                // matching GPU was counted. With zero such GPUs, FastMode stays false even if the
                // box is checked.
                if ((NVIDIACount > 0) & lv)
                {
                    FastMode = true;
                }
                else
                {
                    FastMode = false;
                }
                string TargetLang2 = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked)
                {
                    TargetLang2 = CHTToolStripMenuItem.Text;
                }
                // The constructor and UpdateUI get the same values. The sixth argument, false here
                // and true in the WT6A_INF branch, tells the dialog which layout was found.
                InstallOption IconOption = new InstallOption(this, FastModeEnabled.Checked, FastMode, string.Empty, (NVIDIACount > 0), false, TargetLang2, RunDrvScr);
                IconOption.UpdateUI(FastModeEnabled.Checked, FastMode, string.Empty, (NVIDIACount > 0), false, false, string.Empty, RunDrvScr);
                IconOption.ShowDialog();
            }
            else if (Directory.Exists(RunDrvScr + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF"))
            {
                // Checkfiles is cleared first, so a failed GetFiles leaves null rather than a
                // stale list from an earlier call.
                Checkfiles = null;
                try
                {
                    Checkfiles = Directory.GetFiles(RunDrvScr + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF", "*.inf");
                }

                catch
                {

                }
                bool lv = FastModeEnabled.Checked;
                // With DisplayMode "Display", this needs at least one .inf in
                // Packages\Drivers\Display\WT6A_INF, at least one AMDCount match and the fast-mode
                // box checked. For example, 2 .inf files, 1 match and the box checked give
                // FastMode true.
                if ((Checkfiles != null && Checkfiles.Length != 0 && AMDCount > 0) & lv)
                {
                    FastMode = true;
                }
                else
                {
                    FastMode = false;
                }
                string TargetLang2 = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked)
                {
                    TargetLang2 = CHTToolStripMenuItem.Text;
                }
                InstallOption IconOption = new InstallOption(this, FastModeEnabled.Checked, FastMode, string.Empty, (AMDCount > 0), true, TargetLang2, RunDrvScr);
                IconOption.UpdateUI(FastModeEnabled.Checked, FastMode, string.Empty, (AMDCount > 0), true, false, string.Empty, RunDrvScr);
                IconOption.ShowDialog();
            }
            else if (Directory.Exists(RunDrvScr + "\\Packages\\Drivers\\" + DisplayMode + "2\\WT6A_INF"))
            {
                SyncDrvHistory(false, false, string.Empty);
                MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver executable files. Or the required installation files are missing.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
            }
            else
            {
                // No known layout under the root, so the choice falls to the tree selection in
                // AutoInstall.
                AutoInstall();
            }

        }

        /// <summary>
        /// Sets RunAuto and triggers extraction through ExtractHere_Click, once the tree selection
        /// or the setup executable says there is something to install.
        /// </summary>
        public void AutoInstall()
        {
            string nxSetupExe = string.Empty;
            if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
            {
                nxSetupExe = SetupMgt;
            }
            else
            {
                nxSetupExe = Application.StartupPath + "\\Installer\\Setup.exe";
            }
            try
            {
                // A selection that is the "not found" placeholder, a parent node with children, or
                // empty text carries no archive. In those cases the setup executable must exist. A
                // selected leaf node goes straight to extraction without this check.
                if (ZipFilesList.SelectedNode.Text == "Driver installation executable files not found" || ZipFilesList.SelectedNode.Nodes.Count > 0 || ZipFilesList.SelectedNode.Text == string.Empty)
                {
                    if (!File.Exists(nxSetupExe))
                    {
                        RunAuto = false;
                        MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver executable files.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                RunAuto = true;
                // RunAuto is set before the call because ExtractHere_Click is entered with null
                // arguments and may read the flag to decide what follows extraction.
                ExtractHere_Click(null, null);
            }

            catch
            {
                // Also reached when ZipFilesList has no selected node, since reading Text on a
                // null SelectedNode throws NullReferenceException.
                RunAuto = false;
                MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver executable files.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Non-interactive install entry point that takes its options as arguments. It saves the
        /// user's fast-mode choice in BackupFastClean, applies fcm, then calls
        /// NVIDIAInstallOption(false) or RunChecker(false) based on the package layout. WaitUser
        /// later restores the saved choice.
        /// </summary>
        public void InstallBtnClone(bool LockGPU, bool RunReset, bool fcm, bool uninstallService)
        {
            // These flags are reset on every call so values from an earlier run don't leak into
            // this one.
            IsadvancedAMD = false;
            UninstallServ = uninstallService;
            RunAuto = false;
            string SetupexeCheck = Application.StartupPath + "\\Installer\\Setup.exe";
            string RunDrvScr = Application.StartupPath + "\\Installer";
            if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
            {
                RunDrvScr = GetUpperDirectory(SetupMgt, 1);
                string strFoldName = string.Empty;
                try
                {
                    strFoldName = Path.GetFileName(RunDrvScr);
                }
                catch
                {

                }
                if (strFoldName != string.Empty)
                {
                    DDUInfo.Text = "Opening " + strFoldName;
                }
            }
            // Accepts either the default package (Installer\Setup.exe and the root folder exist
            // while management is off or unset) or the managed package (the SetupMgt file exists
            // and management is on).
            if ((File.Exists(SetupexeCheck) && Directory.Exists(RunDrvScr) && (!DrvMgtEnabled.Checked || SetupMgt == string.Empty)) || (File.Exists(SetupMgt) && DrvMgtEnabled.Checked && SetupMgt != string.Empty))
            {            
                // LockGPU can only clear the LockedGPU box. Passing true leaves whatever the user
                // had set.
                if (!LockGPU)
                {
                    LockedGPU.Checked = LockGPU;
                }
                // The backup must be taken before the override on the next line, or the user's
                // original setting is lost.
                BackupFastClean = FastModeEnabled.Checked;
                FastModeEnabled.Checked = fcm; 
                int NVIDIACount = 0, AMDCount = 0;
                for (int x = 0; x < GPUList.Items.Count; x++)
                {
                    if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_1002"))
                    {
                        AMDCount++;
                    }
                    if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_10DE"))
                    {
                        NVIDIACount++;
                    }
                }
                Checkfiles = null;
                if ((File.Exists(RunDrvScr + "\\Display.Driver\\nvlddmkm.sys") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\nvlddmkm.sy_") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\dbInstaller.exe") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\DisplayDriver.nvi")))
                {
                    IsadvancedAMD = false;
                    bool lv = FastModeEnabled.Checked;
                    // NVIDIAInstallOption runs only with fast mode on, at least one NVIDIACount
                    // match and RunReset set. Every other combination clears EnableReset and uses
                    // RunChecker(false).
                    if ((NVIDIACount > 0) & lv)
                    {
                        if (RunReset)
                        {
                            EnableReset = true;
                            NVIDIAInstallOption(false);
                        }
                        else
                        {
                            EnableReset = false;
                            RunChecker(false);
                        }
                    }
                    else
                    {
                        EnableReset = false;
                        RunChecker(false);
                    }                  
                }

                else if (Directory.Exists(RunDrvScr + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF"))
                {
                    // IsadvancedAMD tells later steps to use the WT6A_INF path. Checkfiles
                    // receives its .inf list, or stays null if listing fails.
                    IsadvancedAMD = true;
                    try
                    {
                        Checkfiles = Directory.GetFiles(RunDrvScr + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF", "*.inf");
                    }

                    catch
                    {

                    }
                    EnableReset = false;
                    RunChecker(false);
                }
            }
            else
            {
                // If the root passes the check above but neither layout matches, neither branch
                // runs and no message is shown. This message covers only a missing setup
                // executable or root.
                MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver executable files.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
            }
        }

        /// <summary>
        /// Variant of InstallBtnClone that installs from a caller-supplied folder. Only the
        /// Display.Driver layout is acted on, and the outcome goes to the true overloads of
        /// NVIDIAInstallOption and RunChecker.
        /// </summary>
        public void InstallBtnCloneAnother(bool LockGPU, bool RunReset, bool fcm, bool uninstallService, bool AdvAMD, string InputInstallPath)
        {
            UninstallServ = uninstallService;
            RunAuto = false;
            string RunDrvScr = string.Empty;
            // An empty InputInstallPath leaves RunDrvScr empty. Directory.Exists("") is false, so
            // the call ends at the error message.
            if (InputInstallPath != string.Empty)
            {
                RunDrvScr = InputInstallPath;
                string strFoldName = string.Empty;
                try
                {
                    strFoldName = Path.GetFileName(RunDrvScr);
                }
                catch
                {

                }
                if (strFoldName != string.Empty)
                {
                    DDUInfo.Text = "Opening " + strFoldName;
                }
            }
            if (Directory.Exists(RunDrvScr))
            {               
                if (!LockGPU)
                {
                    LockedGPU.Checked = LockGPU;
                }
                BackupFastClean = FastModeEnabled.Checked;
                FastModeEnabled.Checked = fcm;               
                int NVIDIACount = 0, AMDCount = 0;
                for (int x = 0; x < GPUList.Items.Count; x++)
                {
                    if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_1002"))
                    {
                        AMDCount++;
                    }
                    if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_10DE"))
                    {
                        NVIDIACount++;
                    }
                }
                Checkfiles = null;
                if ((File.Exists(RunDrvScr + "\\Display.Driver\\nvlddmkm.sys") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\nvlddmkm.sy_") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\dbInstaller.exe") ||
                File.Exists(RunDrvScr + "\\Display.Driver\\DisplayDriver.nvi")))
                {
                    // Overwrites the shared SetupMgt with the chosen folder's Setup.exe.
                    // WaitNVIDIAInstallerTimer2 launches SetupMgt, and other handlers derive their
                    // package root from it.
                    SetupMgt = RunDrvScr + "\\Setup.exe";                                        
                    bool lv = FastModeEnabled.Checked;
                    if ((NVIDIACount > 0) & lv)
                    {
                        if (RunReset)
                        {
                            EnableReset = true;
                            NVIDIAInstallOption(true);
                        }
                        else
                        {
                            EnableReset = false;
                            RunChecker(true);
                        }
                    }
                    else
                    {
                        EnableReset = false;
                        RunChecker(true);
                    }
                }
            }
            else
            {
                MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver executable files.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
            }
        }

        /// <summary>
        /// Opens the vendor support page through the shell's default handler. Any failure to start
        /// it is ignored.
        /// </summary>
        private void GoAMD_Click(object sender, EventArgs e)
        {
            string URL = "https://www.amd.com/en/support";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void GoNVIDIA_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/en-us/geforce/drivers/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Refreshes the driver list and keeps the user's selection. It records the selected node's
        /// text, rebuilds through SearchDrivers, refreshes the driver label, then reselects the
        /// first child node with the same text.
        /// </summary>
        private void FindZip_Click(object sender, EventArgs e)
        {
            // The history sync is skipped while calveNexRunOpenCase is set.
            if (!calveNexRunOpenCase)
            {
                SyncDrvHistory(false, false, string.Empty);
            }
            string SelectedName = string.Empty;
            if (ZipFilesList.Nodes.Count > 0)
            {
                try
                {
                    // Reading SelectedNode.Text throws when no node is selected. The catch leaves
                    // SelectedName empty.
                    SelectedName = ZipFilesList.SelectedNode.Text;
                }
                catch
                {

                }
            }
            SearchDrivers();
            if (DrvMgtEnabled.Checked)
            {
                string TargetLang = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked)
                {
                    TargetLang = CHTToolStripMenuItem.Text;
                }
                driversManagement.GetLoader(TargetLang);
            }
            else
            {
                DriverChecker();
            }
            if (ZipFilesList.Nodes.Count > 0)
            {
                try
                {
                    // Only second-level nodes are searched, and the first match wins if names
                    // repeat. Its parent is expanded so the selection is visible.
                    for (int w = 0; w < ZipFilesList.Nodes.Count; w++)
                    {
                        for (int q = 0; q < ZipFilesList.Nodes[w].Nodes.Count; q++)
                        {
                            if (ZipFilesList.Nodes[w].Nodes[q].Text == SelectedName)
                            {
                                ZipFilesList.SelectedNode = ZipFilesList.Nodes[w].Nodes[q];
                                ZipFilesList.Nodes[w].Expand();
                                ZipFilesList.Focus();
                                return;
                            }
                        }
                    }
                }
                catch
                {

                }
            }
            // Runs only when no previous selection was found again. The selection-changed handler
            // is called directly with null arguments so dependent UI still refreshes.
            ZipFilesList_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Opens the driver-management window without blocking, unlike DrvMgt_Click, which shows it
        /// modally.
        /// </summary>
        private void DrvMgt_2()
        {
            string TargetLang = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked)
            {
                TargetLang = CHTToolStripMenuItem.Text;
            }
            driversManagement.GetLoader(TargetLang);            
            driversManagement.Show();
        }

        private void DrvMgt_Click(object sender, EventArgs e)
        {
            string TargetLang = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked)
            {
                TargetLang = CHTToolStripMenuItem.Text;
            }
            driversManagement.GetLoader(TargetLang);
            driversManagement.ShowDialog();
        }

        /// <summary>
        /// Persists the choice as a DWORD under HKLM\SOFTWARE\CalveNex: 2 for on, 1 for off. Writing
        /// HKLM normally needs elevation. A write failure is swallowed, so the UI change still
        /// takes effect.
        /// </summary>
        private void DrvMgtEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling reloads the management loader in the current language. Disabling calls
            // DriverChecker instead so the label reflects the local Installer folder. Both paths
            // reset DisplayMode to "Display".
            if (DrvMgtEnabled.Checked)
            {
                GPUDrvStr.Enabled = DrvSecton.Enabled = true;
                DisplayMode = "Display";
                string TargetLang = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked)
                {
                    TargetLang = CHTToolStripMenuItem.Text;
                }
                driversManagement.GetLoader(TargetLang);
                try
                {
                    RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex");
                    if (regKey != null)
                    {
                        try
                        {
                            regKey.SetValue("DrvMgtEnabled", 2, RegistryValueKind.DWord);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
            else
            {
                GPUDrvStr.Enabled = DrvSecton.Enabled = false;
                DisplayMode = "Display";
                DriverChecker();
                try
                {
                    RegistryKey regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex");
                    if (regKey != null)
                    {
                        try
                        {
                            regKey.SetValue("DrvMgtEnabled", 1, RegistryValueKind.DWord);
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns the file's version string, or "Unknown" when the file has no version resource,
        /// the version is blank or whitespace, or reading fails (for example a missing file).
        /// DriverChecker relies on the exact text "Unknown" to decide on a fallback.
        /// </summary>
        public string GetFileVer(string DLLpath)
        {
            try
            {
                string fvnValue = FileVersionInfo.GetVersionInfo(DLLpath).FileVersion;
                if (fvnValue == null || fvnValue == string.Empty || fvnValue.Trim() == string.Empty)
                {
                    return "Unknown";
                }
                else
                {
                    return fvnValue;
                }
            }

            catch
            {

            }
            return "Unknown";
        }

        /// <summary>
        /// Rebuilds the selected-driver label from the local Installer folder. The Display.Driver
        /// folder takes priority and returns early. The WT6A_INF folder is checked only when that
        /// folder is absent. If neither exists, the label keeps the generic search text set first.
        /// </summary>
        public void DriverChecker()
        {
            AMDRADLb.Text = "Search and extract NVIDIA GeForce® & AMD Radeon™ Drivers";
            if (Directory.Exists(Application.StartupPath + "\\Installer\\Display.Driver"))
            {
                // The ComboBox is used only as a temporary list of .inf paths. Only its first item
                // is read.
                ComboBox TmpItem = new ComboBox();
                try
                {
                    // Results go to the shared files field. If GetFiles throws, the field keeps
                    // whatever it held before.
                    files = Directory.GetFiles(Application.StartupPath + "\\Installer\\Display.Driver", "*.inf");
                }
                catch
                {

                }
                for (int FileCount = 0; FileCount < files.Length; FileCount++)
                {
                    TmpItem.Items.Add(files[FileCount].ToString());
                }
                string targetINF = string.Empty;
                if (TmpItem.Items.Count > 0)
                {
                    targetINF = TmpItem.Items[0].ToString();
                }
                string DriverVer = "Unknown";
                // The first .inf lies directly in Display.Driver, so both choices resolve to the
                // same folder. The fallback covers the case where no .inf was found.
                string DrvDictoryExec = targetINF == string.Empty ? Application.StartupPath + "\\Installer\\Display.Driver" : Path.GetDirectoryName(targetINF);
                if (File.Exists(DrvDictoryExec + "\\nvlddmkm.sys"))
                {
                    DriverVer = GetFileVer(DrvDictoryExec + "\\nvlddmkm.sys");
                }
                // The version comes from nvlddmkm.sys when it is present and has one. Otherwise it
                // falls back to dbInstaller.exe, and then to "Unknown".
                if (DriverVer == "Unknown")
                {
                    if (File.Exists(DrvDictoryExec + "\\dbInstaller.exe"))
                    {
                        DriverVer = GetFileVer(DrvDictoryExec + "\\dbInstaller.exe");
                    }
                }
                AMDRADLb.Text = "NVIDIA GeForce® Driver - " + DriverVer + " selected.";
                return;
            }
            if (Directory.Exists(Application.StartupPath + "\\Installer\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF"))
            {
                ComboBox TmpItem = new ComboBox();
                try
                {
                    files = Directory.GetFiles(Application.StartupPath + "\\Installer\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF", "*.inf");
                }
                catch
                {

                }
                for (int FileCount = 0; FileCount < files.Length; FileCount++)
                {
                    TmpItem.Items.Add(files[FileCount].ToString());
                }
                string targetINF = string.Empty;
                if (TmpItem.Items.Count > 0)
                {
                    targetINF = TmpItem.Items[0].ToString();
                }
                string DriverVer = "Unknown";
                // SetupControl.CheckGPUDriverRequire maps the first .inf path (empty if none) to a
                // subfolder name. The version is read from amdkmdag.sys inside that subfolder.
                if (File.Exists(Application.StartupPath + "\\Installer\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF\\" + SetupControl.CheckGPUDriverRequire(targetINF) + "\\amdkmdag.sys"))
                {
                    DriverVer = GetFileVer(Application.StartupPath + "\\Installer\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF\\" + SetupControl.CheckGPUDriverRequire(targetINF) + "\\amdkmdag.sys");
                }
                AMDRADLb.Text = "AMD Radeon™ Driver - " + DriverVer + " selected.";
            }
        }

        /// <summary>
        /// Reads the DrvMgtEnabled DWORD written by DrvMgtEnabled_CheckedChanged. It returns false
        /// only for 1. A missing key, missing value, non-number, 0, 2 or any other value gives
        /// true.
        /// </summary>
        public bool SetDrvMgtEnabled()
        {
            try
            {
                string keyValue = string.Empty;
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (regKey == null)
                {
                    return true;
                }
                try
                {
                    // A missing value comes back as null, and Convert.ToString turns it into an
                    // empty string. Converting that to an int throws, so Outtemp stays -1 and the
                    // method returns true.
                    keyValue = Convert.ToString(regKey.GetValue("DrvMgtEnabled"));
                }
                catch (Exception)
                {
                    return true;
                }
                int Outtemp = -1;
                try
                {
                    Outtemp = Convert.ToInt32(keyValue);
                }
                catch
                {

                }
                if (Outtemp == -1)
                {
                    return true;
                }
                else if (Outtemp == 0)
                {
                    return true;
                }
                else if (Outtemp == 1)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        private void CalveNex_Load(object sender, EventArgs e)
        {
         
        }

        private void MSIModeControl_Click(object sender, EventArgs e)
        {
            string TargetLang = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked)
            {
                TargetLang = CHTToolStripMenuItem.Text;
            }
            // Opens the MSI-mode dialog in the current UI language and blocks until it closes.
            MSIXControl MSIList = new MSIXControl(TargetLang);
            MSIList.ShowDialog();
        }

        private void SymbolBtn_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the main window stays hidden and off the taskbar until
            // SymbolTool closes. Then both are restored.
            this.Hide();
            this.ShowInTaskbar = false;
            SymbolTool symbols = new SymbolTool(null, false);
            symbols.ShowDialog();
            this.Show();
            this.ShowInTaskbar = true;
        }

        private void AMDZipGp_Enter(object sender, EventArgs e)
        {

        }

        private void AMDCheckerList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Menu entries reuse the button handlers. The null sender and args are ignored by those
        /// handlers.
        /// </summary>
        private void SymbolMn_Click(object sender, EventArgs e)
        {
            SymbolBtn_Click(null, null);
        }

        private void MSIModeMn_Click(object sender, EventArgs e)
        {
            MSIModeControl_Click(null, null);
        }

        private void WUMn_Click(object sender, EventArgs e)
        {
            WUPanelLauncher_Click(null, null);
        }

        private void nVIDIAPowerManagementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NVPMMControl_Click(null, null);
        }

        /// <summary>
        /// Same pattern as GoAMD_Click: the address goes to the shell, and a start failure is
        /// ignored.
        /// </summary>
        private void geForceForumsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/en-us/geforce/forums/discover/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void nVIDIAGeForceExperienceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/en-us/geforce/geforce-experience/download/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void geForceDriversToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoNVIDIA_Click(null, null);
        }

        private void vulkanDriverSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://developer.nvidia.com/vulkan-driver";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void aMDCommunityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://community.amd.com/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void aMDDriversSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GoAMD_Click(null, null);
        }

        private void vulkanDriverSupportToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            string URL = "https://www.amd.com/en/resources/support-articles/release-notes/RN-RAD-WIN-VULKAN.html";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Locks the form to one fixed size by setting MinimumSize and MaximumSize equal to Size,
        /// so the user can't resize it. It also swaps the progress display for the DDUInfo status
        /// label.
        /// </summary>
        public void UISize()
        {
            int Width = 542;
            int Height = 608;
            this.Size = new System.Drawing.Size(Width, Height);
            this.MaximumSize = new System.Drawing.Size(Width, Height);
            this.MinimumSize = new System.Drawing.Size(Width, Height);
            ProgressStateUI.Visible = false;
            DDUInfo.Visible = true;
        }
    }
}
