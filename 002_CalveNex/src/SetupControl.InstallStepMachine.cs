/*
 * Runs a Radeon driver and software install as a step machine on timer ticks: InstallProgressCount
 * is the step number, advanced by one per tick, and most blocks act only when the counter equals
 * their step. Step 0 resets state and step 1 trims options. Later steps clear old files, back up
 * the UI, install driver INFs and helper drivers, install the Radeon UI by a legacy, CCC or MSIX
 * path, add MSI apps, and set context-menu and registry values. Some steps jump ahead, step back
 * to retry, or stop ProcessTimer and hand off to another timer, worker or dialog. From 100 up it
 * restores settings and stops the timers.
 */
using CalveNex.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        #region 2993

        /// <summary>
        /// Each call is one tick of the install. The step-0 and step-1 blocks test the counter
        /// before it is incremented, and every later block tests it after, so the step-1 work and
        /// the step-2 blocks run in the same call. Blocks are matched by value, not by position.
        /// Within one call they run in text order against the current value, so a block that moves
        /// the counter lets later blocks in that call match the new value. The jumps at steps 3, 4,
        /// 18 and 19 rely on this.
        /// </summary>
        private void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
        {
            #region 2995

            // Init Set
            if (InstallProgressCount == 0)
            {
                // Reset Value
                FileBin = false;
                // With EnabledDX11 clear, step 83 calls PauseToStartInstallDX11. The step-84 wait
                // for the DX11 files then does nothing unless the flag has been set true again by
                // the time step 84 comes round.
                EnabledDX11 = false;
                // Step 84 treats the DX11 files as ready once ZipValue equals ZipMaxValue. Both
                // restart at 0 here, so the comparison depends on whatever updates them during the
                // run.
                ZipValue = 0;
                ZipMaxValue = 0;
                // ParOGL carries a signal from step 96 to step 97. Step 96 sets it to 1 at its
                // end, and the component-manager block at step 97 runs only while it is 1, then
                // sets it back to 0.
                ParOGL = 0;
                // ReTryLimit bounds the step-84 wait. Each poll there takes one off, and when it
                // reaches 0 the wait is abandoned: DirRootDX11 is deleted, NoClosing is cleared
                // and the close button is enabled again.
                ReTryLimit = 3822;
                // The BeamBox handler is detached for the whole run and attached again in the
                // block for step 100 and up. Keep each removal paired with one addition, because a
                // second addition would make the handler fire twice per change.
                BeamBox.SelectedIndexChanged -= new EventHandler(BeamBox_SelectedIndexChanged);
                if (SetupTab.SelectedTab != InfoTab)
                    SetupTab.SelectedTab = InfoTab;

                // Install DIME-App
                EnableDIMEInstall = amdinstallmanagerRoot(CustomInstallerPath.Text);

                // Enable Option (Disable all)
                SetupControlisCheck(false, false);

                // Check all driver (x64)
                SearchPart(true);

                // re-fresh res_file and RSX drv file path
                EnableAutoReset = false;

                // Stop AMDRadeonProvideDefender Serv
                StopAMDRadeonProvideDefender();

                // Write backup path value (UI)
                AutoBackupUI();

                // Prepare ready for legacymode installation
                LegacyMode_Common();

                // Write base archive
                InstallProgressCount = -17;

                // Force use a custom archive
                if (InstallProgressCount == -17)
                {
                    // AMD Install Manager Reset cache-Permissions
                    AMDInstallerResetPermissions(CustomInstallerPath.Text);
                }
            }

            // Step 1 is tested before the increment below, so this work and the step-2 blocks
            // share one tick.
            if (InstallProgressCount == 1)
            {
                // Outside EnabledInstallHIPOnlyMode, the GPU driver cleanup runs first. A
                // software-only install is then prepared when RADGraphics is clear and FModeRadeon
                // is set. InstallManagerApp.exe is ended in every mode, and the preset rules that
                // follow run whatever the mode.
                if (!EnabledInstallHIPOnlyMode)
                {
                    // Removed AMD Crash Defender - (clean, wt3b, wtjb) in userapp
                    RunCleanGPUDriver();
                    // IsbwB ends up equal to RADGraphics.Checked, so
                    // PreparingAMDRadeonSoftwareOnly runs only when RADGraphics is clear and
                    // FModeRadeon is set.
                    var IsbwB = false;
                    if (RADGraphics.Checked)
                    {
                        IsbwB = RADGraphics.Checked;
                    }
                    if (!IsbwB)
                    {
                        // FModeRadeon is read only after RADGraphics has been found clear. With
                        // RADGraphics set, no software-only preparation happens regardless of
                        // FModeRadeon.
                        if (FModeRadeon.Checked)
                        {
                            // Process install AMD Radeon Software at first
                            PreparingAMDRadeonSoftwareOnly();
                        }
                    }
                }

                // Kill InstallManagerApp.exe
                KillApp("InstallManagerApp.exe");

                // UnChecked OC (if select auto disable)
                if (CustomRadeonPreset.Items.Count > 0)
                {
                    // Two presets trim features here. Under "Customize Radeon features by user", a
                    // feature is unchecked when its paired box is set: OCTabCHK for RMSDK, AFMFCHK
                    // for AFMFAPIs, TessellCHK for Noise. Under "If available, disable all Radeon
                    // features", all three are unchecked. Other presets leave them alone. Steps
                    // 16, 87, 96 and 98 read these boxes later, so the outcome here decides what
                    // those steps install or clean up.
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") ||
                        CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                    {
                        // The disable-all preset is tested again in each of the three conditions,
                        // so under that preset every pairing box is ignored and the feature is
                        // always cleared.
                        if (OCTabCHK.Checked ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                        {
                            // With RMSDK cleared, step 87 skips RyzenMasterSDK.msi, because that
                            // step requires RMSDK to be checked.
                            if (RMSDK.Checked)
                                RMSDK.Checked = false;
                        }

                        // UnChecked AFMF If unsupported
                        if (AFMFCHK.Checked ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                        {
                            // With AFMFAPIs cleared, step 96 never calls GFGEnableAPIProcess,
                            // because every branch there requires AFMFAPIs to be checked.
                            if (AFMFAPIs.Checked)
                                AFMFAPIs.Checked = false;
                        }

                        // UnChecked Noise if unsupported
                        if (TessellCHK.Checked ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                        {
                            // With Noise cleared, the step-16 driver install is skipped, and step
                            // 98 runs the noise-suppression registry and file cleanup.
                            if (Noise.Checked)
                                Noise.Checked = false;
                        }
                    }
                }
            }

            // This is the single advance per tick, and everything below sees the new value. A
            // block that sets the counter to n-1 therefore repeats step n on the next tick. Steps
            // 8, 33, 40 and 84 use this to retry or wait.
            InstallProgressCount++;

            #endregion 2995

            #region 2996

            // Any exception inside this try ends the rest of the tick silently. The counter has
            // already moved on, so the unfinished part of that step is not attempted again. Only
            // the provide-defender triggers and the block for step 100 and up sit outside it.
            try
            {
                // The interval shrinks as the run advances: 320 - (count + 80). At step 2 it is
                // 238, at step 50 it is 190 and at step 99 it is 141. During the negative counts
                // after step 0, for example -16, it is 256.
                ProcessTimer.Interval = 320 - (InstallProgressCount + 80);
                // param is a local set to null at the start of every tick. A branch that sets it
                // affects only what runs later in the same tick.
                var param = (string)null;
                // These run on every tick, so the close button reads Cancel and SetUI keeps the
                // options locked for the whole run. The finishing block calls RestUISyn once the
                // counter reaches 100.
                CLOSEBtn.Text = "Cancel";
                SetUI(false, false, false);

                // stop wuauserv
                if (StopWU.Checked)
                {
                    // The Windows Update service is checked on every tick while StopWU is set, not
                    // just once, so it is stopped again if it restarts during the run. A missing
                    // service or too few rights throws, and the empty catch absorbs it.
                    try
                    {
                        var sc = new ServiceController("wuauserv");
                        // A stop is only requested when the service is neither stopped nor already
                        // stopping. Stop is not awaited, so this tick doesn't wait for the service
                        // to finish stopping.
                        if (sc.Status != ServiceControllerStatus.Stopped &&
                            sc.Status != ServiceControllerStatus.StopPending)
                        {
                            sc.Stop();
                        }
                    }
                    catch { }
                }

                // Step 2 empties the working folders under the startup path and the two recovery
                // folders before anything new is written there. AMD_Backup is cleared here so the
                // step-5 backup moves into an empty target.
                if (InstallProgressCount == 2)
                {
                    // Recover CCC
                    RecoverCCC = false;

                    // In EnabledInstallHIPOnlyMode the working folders, recovery folders and
                    // AMDTaskiller cleanup are skipped. RecoverCCC and BACKUPRAD are still reset.
                    if (!EnabledInstallHIPOnlyMode)
                    {
                        // Each folder has its own try, so a failure on one does not stop the next
                        // deletion.
                        try
                        { DelRootProgram(Application.StartupPath + "\\ccc-next64"); }
                        catch { }
                        try
                        { DelRootProgram(Application.StartupPath + "\\Apps"); }
                        catch { }
                        try
                        { DelRootProgram(Application.StartupPath + "\\CCC-Install"); }
                        catch { }

                        // Delete History Recover Dir
                        DelRootProgram("C:\\Program Files\\CNext_Recover");

                        // Delete Other Recover Dir
                        DelRootProgram("C:\\Program Files\\AMD_Backup");

                        // Cleanup AMD WT Kernel driver
                        AMDTaskiller();
                    }

                    // BACKUPRAD starts false, so step 72 restores nothing unless the step-5 backup
                    // sets it again during this run.
                    BACKUPRAD = false;
                }

                // Wait for AMDInstall UI Exceptions file
                if (explorerTime <= 0)
                {
                    // Restart explorer
                    RestExplorer();

                    // Reset retrytimes
                    explorerTime = 8;

                    // Output log
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") +
                        "] Info: AMD Radeon Software UI installation failed (ERROR ID 0x27). Installation skipped.\r\n");
                }

                // Step-1  Checking the file exist
                if (InstallProgressCount == 2)
                {
                    // Only the status text changes for step 2; the deletions ran in the block
                    // above in this same tick.
                    customTEXE.Text = "Preparing installation files...";
                }

                // Install Collection
                if (InstallProgressCount == 3)
                {
                    // bw scores whether only optional apps remain. It becomes 11 when no driver,
                    // component, UI, Visual C++ or SDK box is set and no GPU driver install is
                    // pending.
                    var bw = 0;
                    if ((!RadeonGPUDrinerInstalled) && (!hdabus.Checked) &&
                        (!CrashDriver.Checked) && (!PCIBus.Checked) &&
                        (!XE.Checked) && (!AMDHDA.Checked) &&
                        (!NaviUCSI.Checked) && (!ledUSB.Checked) &&
                        (!RadeonSettingsUI.Checked) && (!MSVSInstall.Checked) &&
                        (!RMSDK.Checked))
                    {
                        // Example: nothing selected at all gives 11 here, then 12 because UserApps
                        // is clear, then 13 because LedUSBApp is clear, and the run jumps to 100.
                        bw = bw + 11;
                    }
                    if (bw >= 11)
                    {
                        // With only UserApps among the optional apps, the counter jumps to 86.
                        // Only steps from 86 on then run, which includes the AUEP64.msi install at
                        // step 88. bw stays 11, so the later tests fail.
                        switch (UserApps.Checked)
                        {
                            case true:
                                // The guard is always true at step 3. The jump lands in the same
                                // tick, where the step-86 block further down calls
                                // ConvertRadeonPanel_DCH.
                                if (InstallProgressCount < 86)
                                {
                                    InstallProgressCount = 86;
                                }
                                break;
                            default:
                                // UserApps clear moves bw to 12. The LED app check below then
                                // decides between continuing and finishing.
                                bw++;
                                break;
                        }
                    }
                    // With LedUSBApp set, bw stays 12 and the run continues normally, so the app
                    // is installed at step 89 after the intervening steps pass.
                    if ((bw >= 12) && (!LedUSBApp.Checked))
                    {
                        bw++;
                    }
                    // bw reaches 13 only when nothing is selected. Setting 100 makes the finishing
                    // block at the end of this same tick run at once, ending the install.
                    if ((bw >= 13) && InstallProgressCount < 99)
                    {
                        InstallProgressCount = 100;
                    }
                    // DevPatching runs at step 3 whenever RADGraphics is set, even in a tick where
                    // the counter was just moved to 86 or 100.
                    if (RADGraphics.Checked)
                    {
                        DevPatching();
                    }
                }

                // Step-2 - Install-Pack 64 Option
                if (InstallProgressCount == 4)
                {
                    // Step 4 picks the setup program names only for a legacy GPU install.
                    // Otherwise HybrideApp and HybrideOldApp are emptied, and step 10 hands off to
                    // StartAMDInstallerAuto only when one of them is non-empty.
                    if (RADGraphics.Checked && LegacyModeSetup.Checked)
                    {
                        var forKey = "Radeon Setup (UI)";
                        // forKey keeps "Radeon Setup (UI)" when reading the selection throws, as
                        // it does for SelectedIndex -1.
                        try
                        {
                            forKey = UseSetupApp.Items[UseSetupApp.SelectedIndex].ToString();
                        }
                        catch { }
                        // An item matching neither case leaves Bin64AppName, HybrideApp and
                        // HybrideOldApp with whatever values they already held.
                        switch (forKey)
                        {
                            case "Compatible (Silent)":
                                // The silent choice leaves HybrideOldApp empty, so only HybrideApp
                                // names a program.
                                Bin64AppName = HybrideApp = "ATISetup";
                                HybrideOldApp = string.Empty;
                                break;

                            case "Radeon Setup (UI)":
                                Bin64AppName = HybrideApp = "AMDSoftwareInstaller";
                                HybrideOldApp = "RadeonInstaller";
                                break;
                        }
                    }
                    else
                    {
                        // Bin64AppName is used here only in the log line below.
                        HybrideApp = HybrideOldApp = string.Empty;
                        Bin64AppName = "Default (Fast)";
                    }
                    // Log lines take a 24-hour local time stamp, for example "[14:05:09] Info: AMD
                    // Radeon Software installation with ATISetup".
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") +
                        "] Info: AMD Radeon Software installation with " + Bin64AppName + "\r\n");
                }

                // Step-3 - Prepare to AutoBackup AMD Radeon Software UI
                if ((!EnabledInstallHIPOnlyMode) &&
                    (InstallProgressCount == 5) &&
                    AutoBackupRadeonPanel.Checked)
                {
                    // Make Value
                    var currentlywebez = string.Empty;

                    // One trailing backslash is trimmed from getRadeonPath(), so "C:\X\CNext\"
                    // becomes "C:\X\CNext". An empty path leaves currentlywebez empty, and the exe
                    // checks below then look at "\RadeonSoftware.exe" and fail.
                    if (getRadeonPath().Length > 0)
                    {
                        var Pos = getRadeonPath().Substring(
                            getRadeonPath().Length - 1, 1).ToString();
                        // Only the last character is compared, so a path ending in two backslashes
                        // keeps one of them.
                        if (Pos.Equals("\\"))
                        {
                            try
                            { currentlywebez = getRadeonPath().Substring(0,
                                 getRadeonPath().Length - 1).ToString(); }
                            catch { }
                        }
                        else
                        {
                            currentlywebez = getRadeonPath();
                        }
                    }

                    // Futher check
                    if (!RadeonSettingsUI.Checked &&
                        ((File.Exists(currentlywebez + "\\RadeonSoftware.exe")) ||
                        (File.Exists(currentlywebez + "\\RadeonSettings.exe"))))
                    {
                        // The backup runs only when the UI is not being installed
                        // (RadeonSettingsUI clear) and a UI exe is found in the current folder.
                        // Its processes are ended first because files of running programs can't be
                        // moved.
                        KillApp("amdow.exe");
                        KillApp("AMDRSServ.exe");
                        KillApp("AMDRSSrcExt.exe");
                        KillApp("CNCMD.exe");
                        KillApp("MMLoadDrv.exe");
                        KillApp("MMLoadDrvPXDiscrete.exe");
                        KillApp("RadeonSettings.exe");
                        KillApp("RadeonSoftware.exe");
                        KillApp("RSServCmd.exe");
                        KillApp("CPUMetricsServer.exe");

                        // Remove Null-value 64
                        try
                        {
                            // Every .exe under CNext\CNext, at any depth, is passed with its file
                            // name and full path to CalveNex.KillSafe. If the folder is missing,
                            // GetFiles throws, filePaths stays null and the loop is skipped.
                            var filePaths = (string[])null;
                            try
                            {
                                filePaths = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext",
                                    "*.exe", SearchOption.AllDirectories);
                            }
                            catch { }
                            try
                            {
                                if (filePaths != null && filePaths.Length != 0)
                                {
                                    for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                    {
                                        var fileName = Path.GetFileName(filePaths[fileIndex]);
                                        CalveNex.KillSafe(fileName, filePaths[fileIndex]);
                                    }
                                }
                            }
                            catch { }
                        }
                        catch { }

                        // Clean info-codes
                        VerMSI = AdminUser = WindowsBuild =
                        SysLanguageID = ServicePackLvl = ServicePackMinor =
                        WinNT = Win64 = InstallDir = ProductLang = ReplacedFiles =
                        UILevel = LogonUser = UserLangID = SupportNET4 =
                        ProductName_ = Location_ = ProductCode = InstallTime =
                        ComputerName = RepairString = UninstallString =
                        ProductVersion_ = UpgradeCode = PackageCode =
                        OriginalDB = SourceDir = RootDrive = InstallDate = string.Empty;
                        // Set Radeon-Values (Registry)
                        BackRadeonRegValue();

                        // Auto-Backup
                        RecovyRadeonPath = currentlywebez;

                        // Backup Radeon (AMD_Backup)
                        var targetPath = currentlywebez;
                        // An existing AMD_Backup is deleted first because DirectoryInfo.MoveTo
                        // fails when the target exists. The UI folder is then moved, not copied,
                        // so its old location stays empty until step 72 moves it back to
                        // RecovyRadeonPath.
                        var droppy59thcomming = "C:\\Program Files\\AMD_Backup";
                        // A missing source folder skips the move, but BACKUPRAD is still set
                        // below. Step 72 checks the backup's own files before restoring anything.
                        if (Directory.Exists(targetPath))
                        {
                            var startup_folder = new DirectoryInfo(targetPath);
                            if (Directory.Exists(droppy59thcomming))
                            {
                                DelRootProgram(droppy59thcomming);
                            }
                            // A failed move, for example across volumes or with a locked file, is
                            // swallowed, and the run continues with the folder where it was.
                            try { startup_folder.MoveTo(droppy59thcomming); }
                            catch { }
                        }

                        // Backup Radeon (AMDWVR_Backup)
                        var GetSourceR2DWVRPath = "C:\\Program Files\\AMD\\WVR";
                        // The WVR folder gets the same treatment, into AMDWVR_Backup. Step 72
                        // moves it back to the fixed WVR path.
                        var TargetSourceR2DWVRPath = "C:\\Program Files\\AMDWVR_Backup";
                        if (Directory.Exists(GetSourceR2DWVRPath))
                        {
                            var startup_folder = new DirectoryInfo(GetSourceR2DWVRPath);
                            if (Directory.Exists(TargetSourceR2DWVRPath))
                            {
                                DelRootProgram(TargetSourceR2DWVRPath);
                            }
                            try { startup_folder.MoveTo(TargetSourceR2DWVRPath); }
                            catch { }
                        }

                        // Prepare Start Backup
                        BACKUPRAD = true;
                    }
                    else
                    {
                        // Disable AutoBackup
                        BACKUPRAD = false;
                    }
                }

                // Step-4 - modules
                if (InstallProgressCount == 5)
                {
                    // Step 5 runs after the backup above in the same tick. ModulePatcher(true,
                    // ...) here is matched by ModulePatcher(false, false) in the finishing block.
                    ModulePatcher(true, RadeonGPUDrinerInstalled);
                    // For a direct GPU install, each component left unchecked has its INF moved
                    // aside in both driver folders, displayPathOut first, then displayPathOut2.
                    // The INF is copied to .inf_bak and the original deleted, so none is left
                    // under the INF name at its expected path.
                    if ((RADGraphics.Checked) && RadeonGPUDrinerInstalled)
                    {
                        // Check existing file INF/amdafd.inf
                        if (!hdabus.Checked)
                        {
                            // The copy overwrites any .inf_bak from an earlier run. If the source
                            // INF is absent, the copy throws and is caught, and the delete below
                            // then does nothing.
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                    "\\WT6A_INF\\amdafd\\amdafd.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/amdfendr.inf
                        if (!CrashDriver.Checked)
                        {
                            // The amdfendr INF is kept only when CrashDriver is checked, matching
                            // the step-13 install.
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                    "\\WT6A_INF\\amdfendr\\amdfendr.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/amdpcibridgeextension.inf
                        if (!PCIBus.Checked)
                        {
                            // The amdpcibridgeextension INF is kept only when PCIBus is checked,
                            // matching the step-14 install.
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                    "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf", CustomInstallerPath.Text +
                                    "\\Packages\\Drivers\\" + displayPathOut +
                                    "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/amdxe.inf
                        if (!XE.Checked)
                        {
                            // The amdxe INF is kept only when XE is checked, matching the step-15
                            // install.
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                    "\\WT6A_INF\\amdxe\\amdxe.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/AMDFDANS.inf
                        if (!Noise.Checked)
                        {
                            // The AMDFDANS INF is kept only when Noise is checked, matching the
                            // step-16 install. Step 1 may already have cleared Noise under the
                            // presets.
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                    "\\WT6A_INF\\amdfdans\\AMDFDANS.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf");
                            }
                            catch { }
                        }

                        // Check existing file INF/amdafd.inf
                        if (!hdabus.Checked)
                        {
                            // Same five components, same rules, now in the second driver folder
                            // named by displayPathOut2.
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                    "\\WT6A_INF\\amdafd\\amdafd.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/amdfendr.inf
                        if (!CrashDriver.Checked)
                        {
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                    "\\WT6A_INF\\amdfendr\\amdfendr.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/amdpcibridgeextension.inf
                        if (!PCIBus.Checked)
                        {
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                    "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf", CustomInstallerPath.Text +
                                    "\\Packages\\Drivers\\" + displayPathOut2 +
                                    "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/amdxe.inf
                        if (!XE.Checked)
                        {
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                    "\\WT6A_INF\\amdxe\\amdxe.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf");
                            }
                            catch { }
                        }
                        // Check existing file INF/AMDFDANS.inf
                        if (!Noise.Checked)
                        {
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                    "\\WT6A_INF\\amdfdans\\AMDFDANS.inf", CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf_bak", true);
                            }
                            catch { }
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf");
                            }
                            catch { }
                        }
                    }
                }

                // After Driver Uninstalled
                if (InstallProgressCount == 6 && RADGraphics.Checked && RadeonGPUDrinerInstalled && LegacyModeSetup.Checked)
                {
                    // Prepare quick install (Custom) GPU-Drv
                    AMDInstallerBin(false);
                }

                // Install Process For Radeon GPU Driver
                if (RADGraphics.Checked && RadeonGPUDrinerInstalled)
                {
                    // Install Required Pack
                    if (InstallProgressCount >= 7 && InstallProgressCount <= 10)
                    {
                        // With legacy setup, steps 7 to 10 prepare the vendor setup program. The
                        // CCC-mode preparation runs when RadeonSettingsUI and InstallCCCMode are
                        // both set; otherwise only InstallManifest.json is rewritten at step 9.
                        // Step 10 runs either way and may launch the setup.
                        if (LegacyModeSetup.Checked)
                        {
                            // CCC-mode preparation covers three steps: step 7 installs the Visual
                            // C++ runtimes, step 8 removes an old UI, and step 9 writes the
                            // manifests.
                            if (RadeonSettingsUI.Checked && InstallCCCMode.Checked)
                            {
                                // Step 7 runs both redistributables from SetupSTM, VC17 first and
                                // then VC19. Each runs silently with /q /norestart and is waited
                                // for. A missing file is skipped and a failed launch is swallowed.
                                if (InstallProgressCount == 7)
                                {
                                    customTEXE.Text = "Installing Microsoft Visual C++...";
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Installing Microsoft Visual C++ Redistributable！\r\n");

                                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe"))
                                    {
                                        try
                                        {
                                            Process InstallVC17 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = Application.StartupPath +
                                                        "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe",
                                                    Arguments = " /q /norestart",
                                                },
                                            };
                                            // WaitForExit holds this tick until the
                                            // redistributable finishes, so the counter doesn't
                                            // move on meanwhile.
                                            InstallVC17.Start();
                                            InstallVC17.WaitForExit();
                                            InstallVC17.Close();
                                        }
                                        catch { }
                                    }
                                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe"))
                                    {
                                        try
                                        {
                                            Process InstallVC19 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = Application.StartupPath +
                                                        "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe",
                                                    Arguments = " /q /norestart",
                                                },
                                            };
                                            InstallVC19.Start();
                                            InstallVC19.WaitForExit();
                                            InstallVC19.Close();
                                        }
                                        catch { }
                                    }
                                }

                                // Restore Clean Radeon UI
                                if (InstallProgressCount == 8 && RestoreCleanRadeonUI)
                                {
                                    // Write empty-reg
                                    RegImport(Resources.RCRemoved);

                                    // Rebuild casting
                                    var isbw = false;
                                    // Every .exe under WindowsApps is listed, and the names are
                                    // compared without regard to case. The first
                                    // RadeonSettings.exe or RadeonSoftware.exe found ends
                                    // explorer.exe and sets isbw, which on its own is enough to
                                    // enter the uninstall below. An access error leaves filePaths
                                    // null and skips the scan.
                                    if (Directory.Exists("C:\\Program Files\\WindowsApps"))
                                    {
                                        var filePaths = (string[])null;
                                        try
                                        {
                                            filePaths = Directory.GetFiles("C:\\Program Files\\WindowsApps",
                                                "*.exe", SearchOption.AllDirectories);
                                        }
                                        catch { }
                                        if (filePaths != null && filePaths.Length != 0)
                                        {
                                            for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                            {
                                                var fileName = Path.GetFileName(filePaths[fileIndex]);
                                                var checkA0 = "RadeonSettings.exe";
                                                var checkA1 = "RadeonSoftware.exe";
                                                if (fileName.ToLower().Equals(checkA0.ToLower()) ||
                                                    fileName.ToLower().Equals(checkA1.ToLower()))
                                                {
                                                    KillApp("explorer.exe");
                                                    isbw = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The uninstall runs when the CNext folder, either CNext exe,
                                    // or a store copy is present. Otherwise param is set back to
                                    // null and nothing is removed.
                                    if ((Directory.Exists("C:\\Program Files\\AMD\\CNext") ||
                                            File.Exists(CNextApp64Prv) ||
                                            File.Exists(CNextApp64)) || isbw)
                                    {
                                        // && binds tighter than ||, so this reads Once &&
                                        // (CNextApp64 exists || CNextApp64Prv exists). The notice
                                        // appears only on the first pass.
                                        if (File.Exists(CNextApp64)
                                            && Once || File.Exists(CNextApp64Prv) && Once)
                                        {
                                            // Uninstalled Radeon Software UI First
                                            customTEXE.Text = "Trying to uninstall Radeon UI...";
                                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                + "] Info: AMD Radeon Software UI found on your system. Trying to uninstall...\r\n");
                                        }

                                        // Killed AMD Radeon Relared Process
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

                                        // Killed Reg - AWU
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN");
                                        // Killed Reg - DVR
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\DVR");
                                        // Killed User Reg - AWU
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\CN");
                                        // Killed User Reg - DVR
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\DVR");

                                        // Killed Reg - AnalyticsXX
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\AMDAnalytics");
                                        // Killed Reg - DU
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\DU");
                                        // Killed Reg - DUTrack
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\DUTrack");
                                        // Killed Reg - EEU
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\EEU");
                                        // Killed Reg - Installer
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\Install");
                                        // Killed Reg - AIM
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\AIM");
                                        // Killed Reg - HKIDs
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\HKIDs");
                                        // Killed Reg - Shaders
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\SA");

                                        // CleanupCNext runs after the CN, DVR and other AMD keys
                                        // under HKLM and HKCU are gone. The per-file KillSafe pass
                                        // and AMDPackageCleanup(false) follow it.
                                        CalveNex.CleanupCNext();

                                        // Remove Null-value 64
                                        try
                                        {
                                            // This is the same KillSafe pass as in the step-5
                                            // backup, over every .exe under CNext\CNext at any
                                            // depth.
                                            var filePaths = (string[])null;
                                            try
                                            {
                                                filePaths = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext",
                                                    "*.exe", SearchOption.AllDirectories);
                                            }
                                            catch { }
                                            try
                                            {
                                                if (filePaths != null && filePaths.Length != 0)
                                                {
                                                    for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                                    {
                                                        var fileName = Path.GetFileName(filePaths[fileIndex]);
                                                        CalveNex.KillSafe(fileName, filePaths[fileIndex]);
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        catch { }

                                        // Delete AMD Package File
                                        CalveNex.AMDPackageCleanup(false);

                                        // Start Remove
                                        param = "/c -ReInstall";
                                        try
                                        {
                                            // RMDIR /s /q through cmd removes the whole CNext tree
                                            // without prompting. Its exit code isn't read, so the
                                            // File.Exists test below decides whether removal
                                            // worked.
                                            var remove64 = "C:\\Program Files\\AMD\\CNext";
                                            Process remove64use = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = "cmd.exe",
                                                    Arguments = "/c RMDIR \"" + remove64 + "\" /s /q",
                                                },
                                            };
                                            remove64use.Start();
                                            remove64use.WaitForExit();
                                            remove64use.Close();
                                        }
                                        catch { }

                                        // If either CNext exe survived, the step repeats: the
                                        // counter is set to 7, so the next tick's increment lands
                                        // on 8 again.
                                        if (File.Exists(CNextApp64) || File.Exists(CNextApp64Prv))
                                        {
                                            // Only the first failed pass logs the restart and ends
                                            // explorer.exe. Later passes just count down.
                                            if (InstallProgressCount == 8 && Once)
                                            {
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: Trying to restart the AMD Radeon Software UI installer！\r\n");
                                                KillApp("explorer.exe");
                                                Once = false;
                                            }
                                            // Restart explorer.exe
                                            explorerTime--;
                                            // Each retry takes one from explorerTime. When it
                                            // reaches 0, the check near the top of the next tick
                                            // restarts explorer, resets explorerTime to 8 and logs
                                            // the UI install as skipped. Starting from 8, that
                                            // happens on the eighth retry.
                                            InstallProgressCount = 7;
                                        }
                                        // Once is cleared after the first uninstall pass whether
                                        // or not it succeeded. Step 35 later reports success only
                                        // while Once is clear and both exes are gone.
                                        Once = false;
                                    }
                                    else
                                    {
                                        // param goes back to null when there is nothing to
                                        // uninstall.
                                        param = null;
                                    }
                                }

                                // Step 9 in CCC mode restarts explorer and then prepares the
                                // manifests. With a real MSIX package chosen (the placeholder item
                                // absent from MSIXPack), the CCC manifests are removed. Otherwise
                                // CCCxml.Text is written as cccmanifest_64.json into Config and
                                // Bin64. InstallManifest.json is rewritten afterwards in both
                                // cases.
                                if (InstallProgressCount == 9)
                                {
                                    customTEXE.Text = "Preparing installation files...";

                                    // Restart explorer
                                    RestExplorer();

                                    // Write defaults-file [UWP-Mode]
                                    if (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                                    {
                                        // remove cccmanifest_64.json
                                        if (File.Exists(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json"))
                                        {
                                            // Each manifest is removed the same way: copy to _bak
                                            // with overwrite, then delete. The Bin64 copy and
                                            // CIMTracker.json follow the same pattern below.
                                            try
                                            {
                                                File.Copy(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json",
                                                    CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak", true);
                                            }
                                            catch { }
                                            try
                                            {
                                                File.Delete(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json");
                                            }
                                            catch { }
                                        }
                                        // Remove cccmanifest_64.json
                                        if (File.Exists(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json"))
                                        {
                                            try
                                            {
                                                File.Copy(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json",
                                                    CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json_bak", true);
                                            }
                                            catch { }
                                            try
                                            {
                                                File.Delete(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json");
                                            }
                                            catch { }
                                        }
                                        // Remove CIMTracker.json
                                        if (File.Exists(CustomInstallerPath.Text + "\\Config\\CIMTracker.json"))
                                        {
                                            try
                                            {
                                                File.Copy(CustomInstallerPath.Text + "\\Config\\CIMTracker.json",
                                                    CustomInstallerPath.Text + "\\Config\\CIMTracker.json_bak", true);
                                            }
                                            catch { }
                                            try
                                            {
                                                File.Delete(CustomInstallerPath.Text + "\\Config\\CIMTracker.json");
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                    {
                                        // The old manifest is kept as _bak only when one exists;
                                        // the new one is written whether or not a backup was made.
                                        if (File.Exists(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json"))
                                        {
                                            try
                                            {
                                                // Backup cccmanifest_64.json
                                                File.Copy(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json",
                                                    CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak", true);
                                            }
                                            catch { }
                                        }

                                        // StreamWriter creates or truncates the file, so
                                        // CCCxml.Text fully replaces the old manifest. A missing
                                        // Config folder makes the constructor throw, and the write
                                        // is skipped.
                                        try
                                        {
                                            // Write new cccmanifest_64.json
                                            StreamWriter sw = new StreamWriter(CustomInstallerPath.Text +
                                                "\\Config\\cccmanifest_64.json");
                                            sw.Write(CCCxml.Text);
                                            sw.Close();
                                        }
                                        catch { }

                                        // The Bin64 copy gets the same backup and the same
                                        // CCCxml.Text content as the Config copy.
                                        if (File.Exists(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json"))
                                        {
                                            try
                                            {
                                                // Backup cccmanifest_64.json
                                                File.Copy(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json",
                                                    CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json_bak", true);
                                            }
                                            catch { }
                                        }
                                        try
                                        {
                                            // Write new cccmanifest_64.json
                                            StreamWriter sw = new StreamWriter(CustomInstallerPath.Text +
                                                "\\Bin64\\cccmanifest_64.json");
                                            sw.Write(CCCxml.Text);
                                            sw.Close();
                                        }
                                        catch { }

                                        // This chooses which ccc2_install.exe the setup gets.
                                        // ccc2Product1 and ccc2Product2 point into the primary and
                                        // combined driver folders named by the selected INF
                                        // entries; each stays empty when its list is empty or the
                                        // path can't be built. rgbool starts as CCCExt.
                                        var ccc2Product = string.Empty;
                                        var rgbool = CCCExt;
                                        var ccc2Product1 = string.Empty;
                                        var ccc2Product2 = string.Empty;
                                        if (InfFilesListValue.Items.Count > 0)
                                        {
                                            try
                                            {
                                                ccc2Product1 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                                    displayPathOut + "\\WT6A_INF\\" +
                                                    CheckGPUDriverRequire(CustomInstallerPath.Text +
                                                    "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                                                    InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                            }
                                            catch { }
                                        }
                                        if (InfFilesListValue2.Items.Count > 0)
                                        {
                                            try
                                            {
                                                ccc2Product2 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                                    displayPathOut2 + "\\WT6A_INF\\" +
                                                    CheckGPUDriverRequire(CustomInstallerPath.Text +
                                                    "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" +
                                                    InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                            }
                                            catch { }
                                        }
                                        // Auto check
                                        if (CCCExt)
                                        {
                                            // When CCCExt is set and either driver copy exists,
                                            // rgbool stays true only if PriDriverRP is clear and
                                            // the external CCCPath\CCCReferPath.Text copy exists.
                                            // When no driver copy exists, rgbool stays equal to
                                            // CCCExt.
                                            if (File.Exists(ccc2Product1) || File.Exists(ccc2Product2))
                                            {
                                                // PriDriverRP set means the driver package's own
                                                // copy is used even when an external one exists.
                                                if (PriDriverRP.Checked && File.Exists(CCCPath + "\\" +
                                                    CCCReferPath.Text + "\\ccc2_install.exe"))
                                                {
                                                    rgbool = false;
                                                }
                                                // Without the external file there is nothing else to
                                                // use, so the driver copy wins.
                                                if (!File.Exists(CCCPath + "\\" +
                                                    CCCReferPath.Text + "\\ccc2_install.exe"))
                                                {
                                                    rgbool = false;
                                                }
                                            }
                                        }
                                        // true means the external copy is used. false means the
                                        // primary driver copy is used, filled from the combined
                                        // folder when only that one exists.
                                        switch (rgbool)
                                        {
                                            case true:
                                                ccc2Product = CCCPath + "\\" +
                                                    CCCReferPath.Text + "\\ccc2_install.exe";
                                                break;

                                            default:
                                                // Example: CCCExt false, primary copy missing,
                                                // combined copy present. The combined file is copied
                                                // to the primary path, and ccc2Product then names a
                                                // file that exists.
                                                ccc2Product = ccc2Product1;
                                                if (!File.Exists(ccc2Product))
                                                {
                                                    try
                                                    {
                                                        if (File.Exists(ccc2Product2))
                                                        {
                                                            try
                                                            {
                                                                File.Copy(ccc2Product2, ccc2Product1, true);
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                break;
                                        }
                                        // When the external copy wins, it overwrites the primary
                                        // driver folder's ccc2_install.exe, after that file is
                                        // saved as ccc2_install.exe_bak. The driver package then
                                        // carries the chosen copy.
                                        if (rgbool && File.Exists(ccc2Product))
                                        {
                                            try
                                            {
                                                // The target is rebuilt from the selected INF. A
                                                // null selection throws here, and the outer catch
                                                // skips the whole replacement.
                                                var driverCcc = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                                    displayPathOut + "\\WT6A_INF\\" +
                                                    CheckGPUDriverRequire(CustomInstallerPath.Text +
                                                    "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                                                    InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                                if (File.Exists(driverCcc))
                                                {
                                                    // do backup
                                                    try
                                                    {
                                                        File.Copy(driverCcc, driverCcc + "_bak", true);
                                                    }
                                                    catch { }
                                                }
                                                try
                                                {
                                                    File.Copy(ccc2Product, driverCcc, true);
                                                }
                                                catch { }
                                            }
                                            catch { }
                                        }
                                    }
                                    // The same label is logged on both legacy branches at step 9.
                                    // It does not depend on the setup program picked at step 4.
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Preparing to install AMD Radeon Software [Compatible Hybrid Mode]！\r\n");

                                    // Move To Compatible Mode
                                    if (File.Exists(CustomInstallerPath.Text + "\\Config\\InstallManifest.json"))
                                    {
                                        try
                                        {
                                            // Back up the InstallManifest.json
                                            File.Copy(CustomInstallerPath.Text + "\\Config\\InstallManifest.json",
                                                CustomInstallerPath.Text + "\\Config\\InstallManifest.json_bak", true);
                                        }
                                        catch { }
                                    }
                                    // InstallManifest.json is backed up to _bak and then replaced
                                    // by the text CreatedManifest returns.
                                    try
                                    {
                                        StreamWriter sw = new StreamWriter(CustomInstallerPath.Text +
                                            "\\Config\\InstallManifest.json");
                                        sw.Write(CreatedManifest());
                                        sw.Close();
                                    }
                                    catch { }
                                }
                            }
                            else if (InstallProgressCount == 9)
                            {
                                // Legacy setup without the CCC-mode pair: step 9 only backs up and
                                // rewrites InstallManifest.json, with no manifest pruning or
                                // ccc2_install.exe choice.
                                customTEXE.Text = "Preparing installation files...";
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Preparing to install AMD Radeon Software [Compatible Hybrid Mode]！\r\n");

                                // Move To Default Mode
                                if (File.Exists(CustomInstallerPath.Text + "\\Config\\InstallManifest.json"))
                                {
                                    try
                                    {
                                        // Back up the InstallManifest.json
                                        File.Copy(CustomInstallerPath.Text + "\\Config\\InstallManifest.json",
                                            CustomInstallerPath.Text + "\\Config\\InstallManifest.json_bak", true);
                                    }
                                    catch { }
                                }
                                try
                                {
                                    StreamWriter sw = new StreamWriter(CustomInstallerPath.Text +
                                        "\\Config\\InstallManifest.json");
                                    sw.Write(CreatedManifest());
                                    sw.Close();
                                }
                                catch { }
                            }
                            // Step 10 runs for every legacy setup. It clears the CIM log folder
                            // and AMDInstall.log, making sure AMDConfig exists first, and empties
                            // LogInstall. The log text seen later then comes from this run.
                            if (InstallProgressCount == 10)
                            {
                                customTEXE.Text = "Preparing installation files...";

                                // Remove Old Log [CIM]
                                DelRootProgram("C:\\Program Files\\AMD\\CIM\\Log");
                                // Remove Old Log
                                if (!Directory.Exists("C:\\ProgramData\\AMDConfig"))
                                {
                                    // Creating AMDConfig here lets later writes into it find the
                                    // folder. The finishing block deletes AMDConfig again.
                                    try
                                    { Directory.CreateDirectory("C:\\ProgramData\\AMDConfig"); }
                                    catch { }
                                }
                                if (File.Exists("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
                                {
                                    try
                                    { File.Delete("C:\\ProgramData\\AMDConfig\\AMDInstall.log"); }
                                    catch { }
                                }
                                // Reset Info
                                LogInstall.Text = string.Empty;

                                // Default Mode And CIM Mode [UWP] Jump into
                                if (!RadeonSettingsUI.Checked || !InstallCCCMode.Checked
                                    || (UseUWPAppx.Checked && UseUWPAppx.Enabled))
                                {
                                    // remove cccmanifest_64.json
                                    if (File.Exists(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json"))
                                    {
                                        // The manifests are moved aside to _bak whenever the
                                        // CCC-mode pair is not both set, or when UseUWPAppx is
                                        // both checked and enabled. The setup program then runs
                                        // without them.
                                        try
                                        {
                                            File.Copy(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json",
                                                CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak", true);
                                        }
                                        catch { }
                                        try
                                        {
                                            File.Delete(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json");
                                        }
                                        catch { }
                                    }
                                    if (File.Exists(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json"))
                                    {
                                        try
                                        {
                                            File.Copy(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json",
                                                CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json_bak", true);
                                        }
                                        catch { }
                                        try
                                        {
                                            File.Delete(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json");
                                        }
                                        catch { }
                                    }

                                    // Remove CIMTracker.json
                                    if (File.Exists(CustomInstallerPath.Text + "\\Config\\CIMTracker.json"))
                                    {
                                        try
                                        {
                                            File.Copy(CustomInstallerPath.Text + "\\Config\\CIMTracker.json",
                                                CustomInstallerPath.Text + "\\Config\\CIMTracker.json_bak", true);
                                        }
                                        catch { }
                                        try
                                        {
                                            File.Delete(CustomInstallerPath.Text + "\\Config\\CIMTracker.json");
                                        }
                                        catch { }
                                    }
                                }
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Starting AMD Radeon Software Setup！\r\n");

                                // Default & Hybrid mode
                                if (UseSetupApp.Items[UseSetupApp.SelectedIndex]
                                    .ToString().Equals("Compatible (Silent)"))
                                {
                                    // "Compatible (Silent)" runs unattended; the other choice
                                    // waits for the user to finish the setup program's own UI, so
                                    // the status text differs. With no selection, reading
                                    // UseSetupApp throws and the outer catch ends this tick.
                                    customTEXE.Text = "Installing AMD Radeon Software...";
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Installing AMD Radeon Software. Please wait...\r\n");
                                }
                                else
                                {
                                    customTEXE.Text = "Wait for the AMD Radeon Software to finish...";
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Wait for the user to complete the installation...\r\n");
                                }

                                // Run As Admin...
                                if (waitGD && (HybrideApp != string.Empty ||
                                    HybrideOldApp != string.Empty))
                                {
                                    // This is the hand-off. When waitGD is set and step 4 chose
                                    // setup names, ProcessTimer and SyncProgress stop, WaitCCC
                                    // starts, and StartAMDInstallerAuto launches the setup.
                                    // AMDSetupRun is cleared first. ProcessTimer is not restarted
                                    // anywhere in this method.
                                    AMDSetupRun = false;
                                    ProcessTimer.Stop();
                                    SyncProgress.Stop();
                                    WaitCCC.Start();
                                    StartAMDInstallerAuto();
                                }
                            }
                        }
                        else
                        {
                            // GPU Driver (Primary First)
                            if (InstallProgressCount == 8)
                            {
                                // Without legacy setup, the display driver is installed directly.
                                // The combined INF (displayPathOut2 with DriverPackageINFFile2)
                                // goes first, then the primary INF (displayPathOut with
                                // DriverPackageINFFile).
                                customTEXE.Text = "Installing AMD Radeon Software...";

                                // PnPInstallInfo gets true for the "Preparing" and "not completed"
                                // notes and false once an install call has returned.
                                PnPInstallInfo("AMD Software: Preparing to install AMD Radeon Software - Graphics", true);

                                // Install com driver
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\"
                                    + displayPathOut2 + "\\WT6A_INF\\" + DriverPackageINFFile2.Text))
                                {
                                    // Each INF found is logged with GPURealName and the version
                                    // CheckGPUVerisAMD reads from it, before it is installed.
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Search for available driver (" + DriverPackageINFFile2.Text
                                        + ") for " + GPURealName + " ("
                                        + CheckGPUVerisAMD(CustomInstallerPath.Text + "\\Packages\\Drivers\\"
                                        + displayPathOut2 + "\\WT6A_INF\\" + DriverPackageINFFile2.Text)
                                        + ")\r\n");
                                    // DiInstallDriver is called with no parent window and flags 0.
                                    // Its return value and its reboot-needed output are discarded,
                                    // so the completion note follows regardless of the result.
                                    DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                        displayPathOut2 + "\\WT6A_INF\\" + DriverPackageINFFile2.Text, 0, out _);
                                    PnPInstallInfo("AMD Software: AMD Radeon Software - Graphics (Combined)", false);
                                }
                                else
                                {
                                    PnPInstallInfo("AMD Software: AMD Radeon Software - Graphics (Combined) driver installation not completed", true);
                                }

                                // Install pri driver
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\"
                                    + displayPathOut + "\\WT6A_INF\\" + DriverPackageINFFile.Text))
                                {
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Search for available driver (" + DriverPackageINFFile.Text
                                        + ") for " + GPURealName + " ("
                                        + CheckGPUVerisAMD(CustomInstallerPath.Text + "\\Packages\\Drivers\\"
                                        + displayPathOut + "\\WT6A_INF\\" + DriverPackageINFFile.Text)
                                        + ")\r\n");
                                    DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                        displayPathOut + "\\WT6A_INF\\" + DriverPackageINFFile.Text, 0, out _);
                                    PnPInstallInfo("AMD Software: AMD Radeon Software - Graphics (Primary)", false);
                                }
                                else
                                {
                                    PnPInstallInfo("AMD Software: AMD Radeon Software - Graphics (Primary) driver installation not completed", true);
                                }
                            }

                            // Process AMD_OPENCL and AMD_WIN Driver
                            if (InstallProgressCount == 9)
                            {
                                // Step 9 adds the OpenCL and Windows-support INFs the Prefer boxes
                                // ask for. PreferOCL2 and PreferWIN2 read the combined folder;
                                // PreferOCL and PreferWIN read the primary one.
                                customTEXE.Text = "Installing AMD Radeon Software...";
                                if (PreferOCL2.Checked)
                                {
                                    // In each case the amdocl or amdwin folder is listed for
                                    // *.inf, and the first file whose lowered name contains the
                                    // folder name is used, in the order GetFiles returns.
                                    // ocl64test holds the matched name without extension, and
                                    // ocl32test the rebuilt full path.
                                    var ocl32test = string.Empty;
                                    var ocl64test = string.Empty;
                                    var infFiles = (string[])null;
                                    // A missing folder makes GetFiles throw. The catch leaves
                                    // infFiles null, and nothing is installed for that box.
                                    try
                                    {
                                        infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                            displayPathOut2 + "\\WT6A_INF\\amdocl", "*.inf");
                                    }
                                    catch { }
                                    try
                                    {
                                        if (infFiles != null && infFiles.Length != 0)
                                        {
                                            for (var i = 0; i < infFiles.Length; i++)
                                            {
                                                var infName = string.Empty;
                                                try
                                                {
                                                    infName = Path.GetFileNameWithoutExtension(infFiles[i]);
                                                }
                                                catch { }
                                                // Example: a file amdoclA.inf gives infName
                                                // "amdoclA". The lowered name contains "amdocl", so
                                                // it matches and the loop stops there.
                                                if (infName != string.Empty && infName.ToLower().Contains("amdocl"))
                                                {
                                                    ocl64test = infName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                    // No match leaves ocl64test empty, and the install is skipped
                                    // without a note.
                                    if (ocl64test != string.Empty)
                                    {
                                        ocl32test = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                            "\\WT6A_INF\\amdocl\\" + ocl64test + ".inf";
                                        if (File.Exists(ocl32test))
                                        {
                                            DiInstallDriver(IntPtr.Zero, ocl32test, 0, out _);
                                            PnPInstallInfo("AMD Software: AMD-OpenCL User Mode Driver (Combined)", false);
                                        }
                                    }
                                }
                                // Same search and install, from the primary driver folder.
                                if (PreferOCL.Checked)
                                {
                                    var ocl32test = string.Empty;
                                    var ocl64test = string.Empty;
                                    var infFiles = (string[])null;
                                    try
                                    {
                                        infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                            displayPathOut + "\\WT6A_INF\\amdocl", "*.inf");
                                    }
                                    catch { }
                                    try
                                    {
                                        if (infFiles != null && infFiles.Length != 0)
                                        {
                                            for (var i = 0; i < infFiles.Length; i++)
                                            {
                                                var infName = string.Empty;
                                                try
                                                {
                                                    infName = Path.GetFileNameWithoutExtension(infFiles[i]);
                                                }
                                                catch { }
                                                if (infName != string.Empty && infName.ToLower().Contains("amdocl"))
                                                {
                                                    ocl64test = infName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                    if (ocl64test != string.Empty)
                                    {
                                        ocl32test = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                            "\\WT6A_INF\\amdocl\\" + ocl64test + ".inf";
                                        if (File.Exists(ocl32test))
                                        {
                                            DiInstallDriver(IntPtr.Zero, ocl32test, 0, out _);
                                            PnPInstallInfo("AMD Software: AMD-OpenCL User Mode Driver (Primary)", false);
                                        }
                                    }
                                }
                                // Same search with the amdwin folder and name test, from the
                                // combined driver folder.
                                if (PreferWIN2.Checked)
                                {
                                    var win32test = string.Empty;
                                    var win64test = string.Empty;
                                    var infFiles = (string[])null;
                                    try
                                    {
                                        infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                            displayPathOut2 + "\\WT6A_INF\\amdwin", "*.inf");
                                    }
                                    catch { }
                                    try
                                    {
                                        if (infFiles != null && infFiles.Length != 0)
                                        {
                                            for (var i = 0; i < infFiles.Length; i++)
                                            {
                                                var infName = string.Empty;
                                                try
                                                {
                                                    infName = Path.GetFileNameWithoutExtension(infFiles[i]);
                                                }
                                                catch { }
                                                if (infName != string.Empty && infName.ToLower().Contains("amdwin"))
                                                {
                                                    win64test = infName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                    if (win64test != string.Empty)
                                    {
                                        // win32test is rebuilt as folder\amdwin\name.inf from the
                                        // matched name, then checked for existence before the
                                        // install.
                                        try
                                        {
                                            win32test = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 +
                                                "\\WT6A_INF\\amdwin\\" + win64test + ".inf";
                                        }
                                        catch { }
                                        if (File.Exists(win32test))
                                        {
                                            DiInstallDriver(IntPtr.Zero, win32test, 0, out _);
                                            PnPInstallInfo("AMD Software: AMD-Windows Support Components (Combined)", false);
                                        }
                                    }
                                }
                                // Same amdwin search and install, from the primary driver folder.
                                if (PreferWIN.Checked)
                                {
                                    var win32test = string.Empty;
                                    var win64test = string.Empty;
                                    var infFiles = (string[])null;
                                    try
                                    {
                                        infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                            displayPathOut + "\\WT6A_INF\\amdwin", "*.inf");
                                    }
                                    catch { }
                                    try
                                    {
                                        if (infFiles != null && infFiles.Length != 0)
                                        {
                                            for (var i = 0; i < infFiles.Length; i++)
                                            {
                                                var infName = string.Empty;
                                                try
                                                {
                                                    infName = Path.GetFileNameWithoutExtension(infFiles[i]);
                                                }
                                                catch { }
                                                if (infName != string.Empty && infName.ToLower().Contains("amdwin"))
                                                {
                                                    win64test = infName;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                    if (win64test != string.Empty)
                                    {
                                        try
                                        {
                                            win32test = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut +
                                                "\\WT6A_INF\\amdwin\\" + win64test + ".inf";
                                        }
                                        catch { }
                                        if (File.Exists(win32test))
                                        {
                                            DiInstallDriver(IntPtr.Zero, win32test, 0, out _);
                                            PnPInstallInfo("AMD Software: AMD-Windows Support Components (Primary)", false);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Other-needed component
                    if (hdabus.Checked && InstallProgressCount == 11)
                    {
                        // Steps 11 and 13 to 17 each belong to one component, and no block here
                        // uses step 12. A step whose box is unchecked passes one tick without
                        // work. Each installs the combined-folder INF first, then the primary one,
                        // skipping whichever file is missing.
                        customTEXE.Text = "Installing AMD Radeon Software...";

                        // Step 11 installs amdafd.inf, which the step-5 pruning left in place
                        // because hdabus is checked.
                        PnPInstallInfo("AMD Software: Preparing to install High Definition Audio Bus", true);

                        // Install com amdafd.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf", 0, out _);
                        }

                        // Install pri amdafd.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf", 0, out _);
                        }

                        // The completion note is logged even when neither INF existed, so it
                        // records that the step ran, not that a driver was installed.
                        PnPInstallInfo("AMD Software: High Definition Audio Bus", false);
                    }
                    // Step 13 installs amdfendr.inf from both folders.
                    if (CrashDriver.Checked && InstallProgressCount == 13)
                    {
                        customTEXE.Text = "Installing AMD Radeon Software...";

                        PnPInstallInfo("AMD Software: Preparing to install AMD Crash Defender Manager Driver", true);

                        // Install com amdfendr.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf", 0, out _);
                        }

                        // Install pri amdfendr.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf", 0, out _);
                        }

                        PnPInstallInfo("AMD Software: AMD Crash Defender Manager Driver", false);
                    }
                    // Step 14 installs amdpcibridgeextension.inf from both folders.
                    if (PCIBus.Checked && InstallProgressCount == 14)
                    {
                        customTEXE.Text = "Installing AMD Radeon Software...";

                        PnPInstallInfo("AMD Software: Preparing to install AMD PCI Bridge Device Extension", true);

                        // Install com amdpcibridgeextension.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf", 0, out _);
                        }

                        // Install pri amdpcibridgeextension.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf", 0, out _);
                        }

                        PnPInstallInfo("AMD Software: AMD PCI Bridge Device Extension", false);
                    }
                    // Step 15 installs amdxe.inf from both folders.
                    if (XE.Checked && InstallProgressCount == 15)
                    {
                        customTEXE.Text = "Installing AMD Radeon Software...";

                        PnPInstallInfo("AMD Software: Preparing to install AMD Link Controller Emulation", true);

                        // Install com amdxe.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf", 0, out _);
                        }

                        // Install pri amdxe.inf
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                            displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf"))
                        {
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf", 0, out _);
                        }

                        PnPInstallInfo("AMD Software: AMD Link Controller Emulation", false);
                    }
                    // Step 16 installs AMDFDANS.inf from both folders, subject to the preset test
                    // below, and restarts the related service when either file was present.
                    if (Noise.Checked && InstallProgressCount == 16)
                    {
                        // Noise suppression installs under "Customize by user" only if TessellCHK
                        // is clear, and always under "enable all" or "use CalveNex defaults". Any
                        // other preset skips it, and step 1 already clears Noise under "disable
                        // all".
                        if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features") ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                        {
                            if (!TessellCHK.Checked ||
                                CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features") ||
                                CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                            {
                                customTEXE.Text = "Installing AMD Radeon Software...";

                                PnPInstallInfo("AMD Software: Preparing to install AMD Noise Suppression", true);

                                // Install com FDANS.inf
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf"))
                                {
                                    DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                        displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf", 0, out _);
                                }

                                // Install pri FDANS.inf
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                    displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf"))
                                {
                                    DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                        displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf", 0, out _);
                                }

                                // Restart ANR Service
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2
                                    + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf") || File.Exists(CustomInstallerPath.Text +
                                    "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf"))
                                {
                                    // The presence of AMDFDANS.inf is checked again after the
                                    // installs, so AMDANRInstall runs only if at least one of the
                                    // two files existed.
                                    AMDANRInstall();
                                }

                                PnPInstallInfo("AMD Software: AMD Noise Suppression", false);
                            }
                        }
                    }
                    // Step 17 with EECM removes the external events service. Both of its processes
                    // are ended, then sc delete removes the service registered under that quoted
                    // name. The exit code isn't read.
                    if (EECM.Checked && InstallProgressCount == 17)
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                            + "] Info: Uninstalling AMD External Events Utility Service！\r\n");

                        // Kill AMD External Events Utility Process
                        KillApp("atiesrxx.exe");
                        KillApp("atieclxx.exe");

                        // Delete AMD External Events Utility Serv
                        try
                        {
                            // cmd runs hidden with its output redirected, and WaitForExit holds
                            // the tick until sc returns.
                            Process RemoveAMDA = new Process
                            {
                                StartInfo =
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    RedirectStandardOutput = true,
                                    RedirectStandardError = true,
                                    FileName = "cmd.exe",
                                    Arguments = "/c SC delete \"AMD External Events Utility\"",
                                },
                            };
                            RemoveAMDA.Start();
                            RemoveAMDA.WaitForExit();
                            RemoveAMDA.Close();
                        }
                        catch { }
                    }

                    // CDS removal shares step 17 but runs only when EECM is clear, so at most one
                    // of the two services is deleted per run.
                    if (!EECM.Checked && CDS.Checked && InstallProgressCount == 17)
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                            + "] Info: Uninstalling AMD Crash Defender Service！\r\n");

                        // Kill AMD Crash Defender Process
                        KillApp("amdfendrsr.exe");

                        // Delete AMD Crash Defender Service
                        try
                        {
                            Process RemoveAMDA = new Process
                            {
                                StartInfo =
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    RedirectStandardOutput = true,
                                    RedirectStandardError = true,
                                    FileName = "cmd.exe",
                                    Arguments = "/c SC delete \"AMD Crash Defender Service\"",
                                },
                            };
                            RemoveAMDA.Start();
                            RemoveAMDA.WaitForExit();
                            RemoveAMDA.Close();
                        }
                        catch { }
                    }
                }
                else
                {
                    // Without a direct GPU install (RADGraphics clear or RadeonGPUDrinerInstalled
                    // false), step 4 jumps to 17, so steps 5 to 16 never run. That skips the UI
                    // backup, ModulePatcher, the INF pruning and the component drivers. The next
                    // tick starts at 18.
                    if (InstallProgressCount == 4)
                    {
                        InstallProgressCount = 17;
                    }
                }

                // Process For AMD HD Audio
                if (AMDHDA.Checked &&
                    (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked))
                {
                    // Audio drivers install at step 18 when AMDHDA is set and the legacy GPU path
                    // is not in use. A driver is installed when its detection flag is set and its
                    // No flag is clear, for example ACPAfd true and NoACPAfd false. All chosen
                    // drivers install in this one tick, one after another.
                    if (InstallProgressCount == 18)
                    {
                        // The INF paths are fixed under Packages\Drivers\Audio\<name>\WT64A, and
                        // no existence check is made before DiInstallDriver is called.
                        if (ACPAfd && !NoACPAfd)
                        {
                            PnPInstallInfo("Preparing to install AMD Audio Filter", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPAfd\\WT64A\\amdacpafd.inf", 0, out _);
                            PnPInstallInfo("AMD Audio Filter", false);
                        }
                        if (ACPBtAfd && !NoACPBtAfd)
                        {
                            PnPInstallInfo("Preparing to install AMD Audio CoProcessor Bluetooth Audio filter", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPBtAfd\\WT64A\\amdacpbt.inf", 0, out _);
                            PnPInstallInfo("AMD Audio CoProcessor Bluetooth Audio filter", false);
                        }
                        if (ACPBus && !NoACPBus)
                        {
                            PnPInstallInfo("Preparing to install AMD Audio CoProcessor Bus", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPBus\\WT64A\\amdacpbus.inf", 0, out _);
                            PnPInstallInfo("AMD Audio CoProcessor Bus", false);
                        }
                        if (HDABus && !NoHDABus)
                        {
                            PnPInstallInfo("Preparing to install AMD High Definition Audio Controller", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\HDABus\\WT64A\\amdhdaudbus.inf", 0, out _);
                            PnPInstallInfo("AMD High Definition Audio Controller", false);
                        }
                        // HDMI audio pairs the atihdwt6 flag with NoHDMI, so the two names don't
                        // follow the same pattern as the others.
                        if (atihdwt6 && !NoHDMI)
                        {
                            PnPInstallInfo("Preparing to install AMD HDMI Audio", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\HDMI\\WT64A\\AtihdWT6.inf", 0, out _);
                            PnPInstallInfo("AMD HDMI Audio", false);
                        }
                        if (I2STDM && !NoI2STDM)
                        {
                            PnPInstallInfo("Preparing to install AMD I2STDMI Filter", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\I2STDM\\WT64A\\amdi2stdmafd.inf", 0, out _);
                            PnPInstallInfo("AMD I2STDMI Filter", false);
                        }
                        if (SAFD && !NoSAFD)
                        {
                            PnPInstallInfo("Preparing to install AMD Streaming Audio Device", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\SAFD\\WT64A\\amdsafd.inf", 0, out _);
                            PnPInstallInfo("AMD Streaming Audio Device", false);
                        }
                        if (SWR && !NoSWR)
                        {
                            PnPInstallInfo("Preparing to install AMD Sound Wire Audio Device", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\SWR\\WT64A\\amdsndwireafd.inf", 0, out _);
                            PnPInstallInfo("AMD Sound Wire Audio Device", false);
                        }
                        if (SDWC && !NoSDWC)
                        {
                            PnPInstallInfo("Preparing to install AMD SoundWire Audio Controller", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\SDWC\\WT64A\\amdsdwc.inf", 0, out _);
                            PnPInstallInfo("AMD SoundWire Audio Controller", false);
                        }
                        if (SDWS && !NoSDWS)
                        {
                            PnPInstallInfo("Preparing to install AMD SoundWire Audio Streaming Device", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\SDWS\\WT64A\\amdsdws.inf", 0, out _);
                            PnPInstallInfo("AMD SoundWire Audio Streaming Device", false);
                        }
                        // The last four drivers follow the same flag pairing: ACPAFDSVC, ACPBTACX,
                        // ACPBus2, ACPHPd and ACPUsbAfd, each with its No flag.
                        if (ACPAFDSVC && !NoACPAFDSVC)
                        {
                            PnPInstallInfo("Preparing to install AMD Audio Device Extension", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPAFDSVC\\WT64A\\amdacpafdext.inf", 0, out _);
                            PnPInstallInfo("AMD Audio Device Extension", false);
                        }
                        if (ACPBTACX && !NoACPBTACX)
                        {
                            PnPInstallInfo("Preparing to install AMD BT LE ACX Audio Device", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPBTACX\\WT64A\\amdacpbtacx.inf", 0, out _);
                            PnPInstallInfo("AMD BT LE ACX Audio Device", false);
                        }
                        if (ACPBus2 && !NoACPBus2)
                        {
                            PnPInstallInfo("Preparing to install AMD Audio CoProcessor Nxt", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPBus2\\WT64A\\amdacpbus2.inf", 0, out _);
                            PnPInstallInfo("AMD Audio CoProcessor Nxt", false);
                        }
                        if (ACPHPd && !NoACPHPd)
                        {
                            PnPInstallInfo("Preparing to install AMD ACP AFD HPD User Service", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPHPd\\WT64A\\amdacphpdext.inf", 0, out _);
                            PnPInstallInfo("AMD ACP AFD HPD User Service", false);
                        }
                        if (ACPUsbAfd && !NoACPUsbAfd)
                        {
                            PnPInstallInfo("Preparing to install AMD USB Audio Device", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\Audio\\ACPUsbAfd\\WT64A\\amdacpusb.inf", 0, out _);
                            PnPInstallInfo("AMD USB Audio Device", false);
                        }
                    }
                }
                else
                {
                    // Skipping audio moves the counter straight to 19, and the Navi check below
                    // can move it on to 21 in this same tick. Example: with AMDHDA and NaviUCSI
                    // both clear, the tick that reaches 18 ends at 21, and the next tick is 22.
                    if (InstallProgressCount == 18)
                    {
                        InstallProgressCount = 19;
                    }
                }

                // Process For Navi UCSI
                if (NaviUCSI.Checked &&
                    (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked))
                {
                    // Navi UCSI installs at step 20, under the same path rule as audio.
                    if (InstallProgressCount == 20)
                    {
                        // Install Navi UCSI
                        PnPInstallInfo("Preparing to install AMD Navi UCSI Driver", true);
                        DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                            "\\Packages\\Drivers\\SBDrv\\AMDUCSI\\WT64A\\amducsi.inf", 0, out _);
                        PnPInstallInfo("AMD Navi UCSI Driver", false);
                    }
                }
                else
                {
                    // When audio ran at 18, the next tick arrives here at 19 and skips to 21. When
                    // audio was skipped, the jump above has already made the counter 19.
                    if (InstallProgressCount == 19)
                    {
                        InstallProgressCount = 21;
                    }
                }

                // Process For Radeon USB LED
                if (ledUSB.Checked)
                {
                    // The USB LED driver installs at step 22 when the legacy GPU path is not in
                    // use.
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        if (InstallProgressCount == 22)
                        {
                            customTEXE.Text = "Installing AMD Radeon Software...";

                            PnPInstallInfo("Preparing to install AMD Radeon(TM) USB LED", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\RadeonLED\\WT64A\\amdusbledfd.inf", 0, out _);
                            PnPInstallInfo("AMD Radeon(TM) USB LED", false);
                        }
                    }
                }

                // Process For ISP Bridge Device
                if (amdisp.Checked)
                {
                    // Step 23 is shared by the ISP driver and the three kipudrv variants. Every
                    // checked one installs in the same tick, in text order: amdisp, AMDIPU,
                    // AMDNPUWDF, AMDNPUMCDM.
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        if (InstallProgressCount == 23)
                        {
                            customTEXE.Text = "Installing AMD Radeon Software...";

                            PnPInstallInfo("Preparing to install AMD ISP Bridge Device Driver", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\AMDISP\\WT64A\\amdisp.inf", 0, out _);
                            PnPInstallInfo("AMD ISP Bridge Device Driver", false);
                        }
                    }
                }

                // Process For NPU Power Management Service Driver
                if (AMDIPUSrv.Checked)
                {
                    // The AMDIPU and WDF and MCDM variants install kipudrv.inf from three
                    // different package folders. Checking more than one installs each in turn.
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        if (InstallProgressCount == 23)
                        {
                            customTEXE.Text = "Installing AMD Radeon Software...";

                            // While install NPU Device
                            PnPInstallInfo("Preparing to install AMD Kipudrv Device", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\AMDIPU\\WT64A\\kipudrv.inf", 0, out _);
                            PnPInstallInfo("AMD Kipudrv Device", false);
                        }
                    }
                }
                if (AMDIPUSrvWDF.Checked)
                {
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        if (InstallProgressCount == 23)
                        {
                            customTEXE.Text = "Installing AMD Radeon Software...";

                            // While install NPU Device
                            PnPInstallInfo("Preparing to install AMD Kipudrv Device for WDF", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\AMDNPUWDF\\WT64A\\kipudrv.inf", 0, out _);
                            PnPInstallInfo("AMD Kipudrv Device for WDF", false);
                        }
                    }
                }
                if (AMDIPUSrvMCDM.Checked)
                {
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        if (InstallProgressCount == 23)
                        {
                            customTEXE.Text = "Installing AMD Radeon Software...";

                            // While install NPU Device
                            PnPInstallInfo("Preparing to install AMD Kipudrv Device for MCDM", true);
                            DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                "\\Packages\\Drivers\\AMDNPUMCDM\\WT64A\\kipudrv.inf", 0, out _);
                            PnPInstallInfo("AMD Kipudrv Device for MCDM", false);
                        }
                    }
                }

                // Process For PCI Root Bus Lower Filter
                if (AMDPCIbusInstall.Checked)
                {
                    // The PCI root bus filter installs at step 24. Unlike the blocks above, it
                    // checks that the INF exists first.
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        try
                        {
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.inf")
                                && InstallProgressCount == 24)
                            {
                                customTEXE.Text = "Installing AMD Radeon Software...";

                                PnPInstallInfo("Preparing to install AMD PCI Root Bus Lower Filter", true);
                                DiInstallDriver(IntPtr.Zero, CustomInstallerPath.Text +
                                    "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.inf", 0, out _);
                                PnPInstallInfo("AMD PCI Root Bus Lower Filter", false);
                            }
                        }
                        catch { }
                    }
                }
                // This block runs when RadeonSettingsUI is set and either RADGraphics is clear or
                // the LegacyModeSetup and InstallCCCMode pair is not both set. It also runs when
                // that pair is set with UseUWPAppx and a real MSIX package. In other words, it
                // skips only the classic UI install that steps 7 to 10 already handle.
                if (!RADGraphics.Checked && RadeonSettingsUI.Checked
                    || (RadeonSettingsUI.Checked && ((!LegacyModeSetup.Checked && InstallCCCMode.Checked)
                    || (LegacyModeSetup.Checked && !InstallCCCMode.Checked)
                    || (!LegacyModeSetup.Checked && !InstallCCCMode.Checked))) ||
                    (LegacyModeSetup.Checked && InstallCCCMode.Checked && UseUWPAppx.Checked
                    && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                {
                    // The install path is named here: the classic package when RadeonSettingsUI is
                    // set, GPURadeonUIInstallChecker passes and UseUWPAppx is clear; or a real
                    // MSIX package.
                    if (((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker()) && (!UseUWPAppx.Checked)) ||
                        (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                    {
                        // Step 25 imports RCRemoved before the UI install begins.
                        if (InstallProgressCount == 25)
                        {
                            // Register Read For Radeon UI
                            RegImport(Resources.RCRemoved);

                            customTEXE.Text = "Installing AMD Radeon Software UI...";
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                + "] Info: Preparing to install AMD Radeon Software UI！\r\n");
                        }
                    }
                    // From step 26: step 28 clears Apps, steps 31 to 36 prepare the UI and remove
                    // any old one, steps 40 to 42 install it, and steps 50 to 63 register it.
                    if (InstallProgressCount >= 26)
                    {
                        if (InstallProgressCount == 28)
                        {
                            // Remove tmp files
                            try
                            {
                                // Apps is removed with RMDIR /s /q before step 31 unpacks
                                // ccc2_install.exe into it. A leftover folder from an earlier run
                                // is therefore gone first.
                                if (Directory.Exists(Application.StartupPath + "\\Apps"))
                                {
                                    // Delete isolate dir
                                    try
                                    {
                                        var appsFolder = Application.StartupPath + "\\Apps";
                                        Process CleanuptmpFile = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "cmd.exe",
                                                Arguments = "/c RMDIR \"" + appsFolder + "\" /s /q",
                                            },
                                        };
                                        CleanuptmpFile.Start();
                                        CleanuptmpFile.WaitForExit();
                                        CleanuptmpFile.Close();
                                    }
                                    catch { }
                                }
                            }
                            catch { }
                            // This 900 ms pause blocks the thread running the tick before it
                            // returns.
                            Thread.Sleep(900);
                        }
                        // The classic-package path is handled here; the MSIX path is in the else
                        // branch.
                        if (RadeonSettingsUI.Checked && GPURadeonUIInstallChecker() &&
                            (!UseUWPAppx.Checked))
                        {
                            if (InstallProgressCount == 31)
                            {
                                // Step 31 repeats the ccc2_install.exe choice made at step 9, with
                                // the same rules, using ddA and eeA as the primary and combined
                                // driver copies. It then unpacks the chosen file into Apps with
                                // ZIPInstall and passes both timers to it.
                                var ccc2PathA = string.Empty;
                                var rgboolA = CCCExt;
                                var ddA = string.Empty;
                                var eeA = string.Empty;
                                if (InfFilesListValue.Items.Count > 0)
                                {
                                    try
                                    {
                                        ddA = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                             displayPathOut + "\\WT6A_INF\\" +
                                             CheckGPUDriverRequire(CustomInstallerPath.Text +
                                             "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                                             InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                    }
                                    catch { }
                                }
                                if (InfFilesListValue2.Items.Count > 0)
                                {
                                    try
                                    {
                                        eeA = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                             displayPathOut2 + "\\WT6A_INF\\" +
                                             CheckGPUDriverRequire(CustomInstallerPath.Text +
                                             "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" +
                                             InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                    }
                                    catch { }
                                }
                                // Auto check
                                if (CCCExt)
                                {
                                    if (File.Exists(ddA) || File.Exists(eeA))
                                    {
                                        if (PriDriverRP.Checked && File.Exists(CCCPath + "\\" +
                                            CCCReferPath.Text + "\\ccc2_install.exe"))
                                        {
                                            rgboolA = false;
                                        }
                                        if (!File.Exists(CCCPath + "\\" +
                                            CCCReferPath.Text + "\\ccc2_install.exe"))
                                        {
                                            rgboolA = false;
                                        }
                                    }
                                }
                                // This has the same outcome as at step 9. For example, with CCCExt
                                // set, PriDriverRP clear and the external copy present, the
                                // external file is used and also replaces the primary driver copy.
                                switch (rgboolA)
                                {
                                    case true:
                                        ccc2PathA = CCCPath + "\\" + CCCReferPath.Text + "\\ccc2_install.exe";
                                        break;

                                    default:
                                        ccc2PathA = ddA;
                                        if (!File.Exists(ccc2PathA))
                                        {
                                            try
                                            {
                                                if (File.Exists(eeA))
                                                {
                                                    try
                                                    {
                                                        File.Copy(eeA, ddA, true);
                                                    }
                                                    catch { }
                                                }
                                            }
                                            catch { }
                                        }
                                        break;
                                }
                                if (rgboolA && File.Exists(ccc2PathA))
                                {
                                    try
                                    {
                                        var driverCcc = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                            displayPathOut + "\\WT6A_INF\\" +
                                            CheckGPUDriverRequire(CustomInstallerPath.Text +
                                            "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                                            InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                        if (File.Exists(driverCcc))
                                        {
                                            // do backup
                                            try
                                            {
                                                File.Copy(driverCcc, driverCcc + "_bak", true);
                                            }
                                            catch { }
                                        }
                                        try
                                        {
                                            File.Copy(ccc2PathA, driverCcc, true);
                                        }
                                        catch { }
                                    }
                                    catch { }
                                }
                                // The file is unpacked only when the chosen path exists, followed
                                // by a 300 ms pause.
                                if (File.Exists(ccc2PathA))
                                {
                                    ZIPInstall(ccc2PathA, Application.StartupPath + "\\Apps", ProcessTimer, SyncProgress);
                                    Thread.Sleep(300);
                                }
                                customTEXE.Text = "Installing Microsoft Visual C++...";
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Installing Microsoft Visual C++ Redistributable！\r\n");
                                // The VC19 redistributable unpacked into Apps is preferred, then
                                // VC17. Only when neither is in Apps are both SetupSTM copies run,
                                // VC17 first.
                                var InstallVC = string.Empty;
                                if (File.Exists(Application.StartupPath + "\\Apps\\VC19RTx64\\VC_redist.x64.exe"))
                                {
                                    InstallVC = Application.StartupPath + "\\Apps\\VC19RTx64\\VC_redist.x64.exe";
                                }
                                else
                                {
                                    if (File.Exists(Application.StartupPath + "\\Apps\\VC17RTx64\\VC_redist.x64.exe"))
                                    {
                                        InstallVC = Application.StartupPath + "\\Apps\\VC17RTx64\\VC_redist.x64.exe";
                                    }
                                }
                                if (InstallVC != string.Empty)
                                {
                                    try
                                    {
                                        Process InstallVC16 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = InstallVC,
                                                Arguments = " /q /norestart",
                                            },
                                        };
                                        InstallVC16.Start();
                                        InstallVC16.WaitForExit();
                                        InstallVC16.Close();
                                    }
                                    catch { }
                                }
                                else
                                {
                                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe"))
                                    {
                                        try
                                        {
                                            Process InstallVC17 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = Application.StartupPath +
                                                        "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe",
                                                    Arguments = " /q /norestart",
                                                },
                                            };
                                            InstallVC17.Start();
                                            InstallVC17.WaitForExit();
                                            InstallVC17.Close();
                                        }
                                        catch { }
                                    }
                                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe"))
                                    {
                                        try
                                        {
                                            Process InstallVC19 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = Application.StartupPath +
                                                        "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe",
                                                    Arguments = " /q /norestart",
                                                },
                                            };
                                            InstallVC19.Start();
                                            InstallVC19.WaitForExit();
                                            InstallVC19.Close();
                                        }
                                        catch { }
                                    }
                                }
                            }
                            // Step 32 is a status-only step, and also the landing point for the
                            // step-33 retry loop.
                            if (InstallProgressCount == 32)
                            {
                                customTEXE.Text = "Installing AMD Radeon Software UI...";
                            }

                            // Install AMD Software
                            if (InstallProgressCount == 33)
                            {
                                // Step 33 is the classic path's form of the step-8 uninstall. It
                                // uses the same store scan and process kills, removes only the CN
                                // and DVR keys, and calls CleanUpTaskSch before the CNext folder
                                // is deleted. The removal itself needs RestoreCleanRadeonUI.
                                var cmpxAmd = false;

                                if (Directory.Exists("C:\\Program Files\\WindowsApps"))
                                {
                                    var filePaths = (string[])null;
                                    try
                                    {
                                        filePaths = Directory.GetFiles("C:\\Program Files\\WindowsApps",
                                            "*.exe", SearchOption.AllDirectories);
                                    }
                                    catch { }
                                    if (filePaths != null && filePaths.Length != 0)
                                    {
                                        for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                        {
                                            var fileName = Path.GetFileName(filePaths[fileIndex]);
                                            var checkA0 = "RadeonSettings.exe";
                                            var checkA1 = "RadeonSoftware.exe";
                                            if (fileName.ToLower().Equals(checkA0.ToLower()) ||
                                                fileName.ToLower().Equals(checkA1.ToLower()))
                                            {
                                                KillApp("explorer.exe");
                                                cmpxAmd = true;
                                                break;
                                            }
                                        }
                                    }
                                }

                                // Use unistall manually
                                if (RestoreCleanRadeonUI)
                                {
                                    // The uninstall is entered when the CNext folder, either CNext
                                    // exe, or a store copy found by the scan above exists.
                                    if ((Directory.Exists("C:\\Program Files\\AMD\\CNext") ||
                                        File.Exists(CNextApp64Prv) || File.Exists(CNextApp64))
                                        || cmpxAmd)
                                    {
                                        // As at step 8, this reads Once && (either exe exists), so
                                        // the notice appears only on the first pass.
                                        if (File.Exists(CNextApp64) &&
                                            Once || File.Exists(CNextApp64Prv) &&
                                            Once)
                                        {
                                            customTEXE.Text = "Trying to uninstall Radeon UI...";

                                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                + "] Info: AMD Radeon Software UI found on your system. Trying to uninstall...\r\n");
                                        }

                                        // Killed AMD Radeon Relared Process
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

                                        // Killed Reg - AWU
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN");
                                        // Killed Reg - DVR
                                        KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\DVR");
                                        // Killed User Reg - AWU
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\CN");
                                        // Killed User Reg - DVR
                                        KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\DVR");

                                        // Remove Null-value 64
                                        try
                                        {
                                            var filePaths = (string[])null;
                                            try
                                            {
                                                filePaths = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext",
                                                    "*.exe", SearchOption.AllDirectories);
                                            }
                                            catch { }
                                            try
                                            {
                                                if (filePaths != null && filePaths.Length != 0)
                                                {
                                                    for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                                    {
                                                        var fileName = Path.GetFileName(filePaths[fileIndex]);
                                                        CalveNex.KillSafe(fileName, filePaths[fileIndex]);
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        catch { }

                                        // Delete AMD Package File
                                        CalveNex.AMDPackageCleanup(false);

                                        // Remove Task Schedule
                                        CleanUpTaskSch();

                                        // Start Remove
                                        param = "/c -ReInstall";
                                        // RMDIR's result isn't read; the existence test below
                                        // decides whether the step repeats.
                                        try
                                        {
                                            var remove64 = "C:\\Program Files\\AMD\\CNext";
                                            Process remove64use = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = "cmd.exe",
                                                    Arguments = "/c RMDIR \"" + remove64 + "\" /s /q",
                                                },
                                            };
                                            remove64use.Start();
                                            remove64use.WaitForExit();
                                            remove64use.Close();
                                        }
                                        catch { }

                                        // A surviving CNext exe sets the counter to 32, so the
                                        // next tick returns to 33 and tries again. explorerTime
                                        // counts these retries as it does at step 8.
                                        if (File.Exists(CNextApp64) || File.Exists(CNextApp64Prv))
                                        {
                                            if (InstallProgressCount == 33 && Once)
                                            {
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: Trying to restart the AMD Radeon Software UI installer！\r\n");
                                                KillApp("explorer.exe");
                                                Once = false;
                                            }
                                            // Restart explorer.exe
                                            explorerTime--;
                                            InstallProgressCount = 32;
                                        }
                                        // Once is cleared after every pass, marking that an
                                        // uninstall was attempted for the step-35 message.
                                        Once = false;
                                    }
                                    else
                                    {
                                        param = null;
                                    }
                                }
                                else
                                {
                                    // Without RestoreCleanRadeonUI no uninstall happens, even when
                                    // a store copy made the scan end explorer.exe above.
                                    param = null;
                                }
                            }
                            // The success line is logged only after an uninstall pass has run
                            // (Once clear) and both CNext exes are gone.
                            if (InstallProgressCount == 35 && RestoreCleanRadeonUI)
                            {
                                if (!File.Exists(CNextApp64) && !File.Exists(CNextApp64Prv) && !Once)
                                {
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: AMD Radeon Software UI has been uninstalled on your system！\r\n");
                                }
                            }
                            // Step 36 restarts explorer and starts the UI install.
                            if (InstallProgressCount == 36)
                            {
                                // Restart explorer
                                RestExplorer();

                                customTEXE.Text = "Installing AMD Radeon Software UI...";
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: AMD Radeon Software UI installation is starting...\r\n");

                                // Backward [Default install or CIM install]
                                if (!InstallCCCMode.Checked)
                                {
                                    // Without InstallCCCMode, UIMode becomes DefaultMode, so the
                                    // UWPMode steps 40 to 50 skip. Apps\WULaunchApp.exe is started
                                    // with param, and CCC2App64.exe is then ended with taskkill
                                    // /f.
                                    UIMode = "DefaultMode";
                                    try
                                    {
                                        Process ASa = new Process
                                        {
                                            StartInfo =
                                            {
                                                FileName = Application.StartupPath + "\\Apps\\WULaunchApp.exe",
                                                Arguments = param,
                                            },
                                        };
                                        ASa.Start();
                                        // WaitForExit(10000) returns after at most 10 seconds, so
                                        // a launcher still running then is left running while the
                                        // tick moves on.
                                        ASa.WaitForExit(10000);
                                        ASa.Dispose();
                                        ASa.Close();
                                    }
                                    catch { }
                                    try
                                    {
                                        var inst = "CCC2App64.exe";
                                        Process Killinstaller = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "cmd.exe",
                                                Arguments = "/c %WINDIR%\\SYSTEM32\\TASKKILL.EXE /im \"" + inst + "\" /f",
                                            },
                                        };
                                        Killinstaller.Start();
                                        Killinstaller.WaitForExit();
                                        Killinstaller.Close();
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // With InstallCCCMode, UIMode becomes UWPMode and nothing is
                                    // launched here; the install happens at steps 40 to 42.
                                    UIMode = "UWPMode";
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: AMD Radeon Software UI installation is " + InstallCCCMode.Text + "！\r\n");
                                }
                            }
                        }
                        else
                        {
                            // With a real MSIX package chosen, steps 31 to 36 repeat the classic
                            // sequence without unpacking ccc2_install.exe. The Visual C++ runtimes
                            // come from SetupSTM, the same uninstall with retry runs at 33, and
                            // UIMode is set at 36 without launching anything.
                            if (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                            {
                                if (InstallProgressCount == 31)
                                {
                                    customTEXE.Text = "Installing Microsoft Visual C++...";
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Installing Microsoft Visual C++ Redistributable！\r\n");
                                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe"))
                                    {
                                        try
                                        {
                                            Process InstallVC17 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = Application.StartupPath +
                                                        "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe",
                                                    Arguments = " /q /norestart",
                                                },
                                            };
                                            InstallVC17.Start();
                                            InstallVC17.WaitForExit();
                                            InstallVC17.Close();
                                        }
                                        catch { }
                                    }
                                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe"))
                                    {
                                        try
                                        {
                                            Process InstallVC19 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = Application.StartupPath +
                                                        "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe",
                                                    Arguments = " /q /norestart",
                                                },
                                            };
                                            InstallVC19.Start();
                                            InstallVC19.WaitForExit();
                                            InstallVC19.Close();
                                        }
                                        catch { }
                                    }
                                }
                                if (InstallProgressCount == 32)
                                {
                                    customTEXE.Text = "Installing AMD Radeon Software UI...";
                                }
                                if (InstallProgressCount == 33)
                                {
                                    // The WindowsApps scan is the same as on the classic path; a
                                    // match ends explorer.exe and sets cmpxAmd.
                                    var cmpxAmd = false;
                                    if (Directory.Exists("C:\\Program Files\\WindowsApps"))
                                    {
                                        var filePaths = (string[])null;
                                        try
                                        {
                                            filePaths = Directory.GetFiles("C:\\Program Files\\WindowsApps",
                                                "*.exe", SearchOption.AllDirectories);
                                        }
                                        catch { }
                                        if (filePaths != null && filePaths.Length != 0)
                                        {
                                            for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                            {
                                                var fileName = Path.GetFileName(filePaths[fileIndex]);
                                                var checkA0 = "RadeonSettings.exe";
                                                var checkA1 = "RadeonSoftware.exe";
                                                if (fileName.ToLower().Equals(checkA0.ToLower()) ||
                                                    fileName.ToLower().Equals(checkA1.ToLower()))
                                                {
                                                    KillApp("explorer.exe");
                                                    cmpxAmd = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The removal here matches step 33 on the classic path,
                                    // including the CN and DVR key removal and CleanUpTaskSch.
                                    if (RestoreCleanRadeonUI)
                                    {
                                        if ((Directory.Exists("C:\\Program Files\\AMD\\CNext") ||
                                                File.Exists(CNextApp64Prv) || File.Exists(CNextApp64))
                                            || cmpxAmd)
                                        {
                                            if (File.Exists(CNextApp64) && Once
                                                || File.Exists(CNextApp64Prv) && Once)
                                            {
                                                customTEXE.Text = "Trying to uninstall Radeon UI...";

                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon Software UI found on your system. Trying to uninstall...\r\n");
                                            }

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

                                            // Killed
                                            KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN");
                                            KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\DVR");
                                            KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\CN");
                                            KillReg("HKEY_CURRENT_USER\\SOFTWARE\\AMD\\DVR");

                                            try
                                            {
                                                var filePaths = (string[])null;
                                                try
                                                {
                                                    filePaths = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext",
                                                        "*.exe", SearchOption.AllDirectories);
                                                }
                                                catch { }
                                                try
                                                {
                                                    if (filePaths != null && filePaths.Length != 0)
                                                    {
                                                        for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                                        {
                                                            var fileName = Path.GetFileName(filePaths[fileIndex]);
                                                            CalveNex.KillSafe(fileName, filePaths[fileIndex]);
                                                        }
                                                    }
                                                }
                                                catch { }
                                            }
                                            catch { }

                                            // Clean AMD System Drv
                                            CalveNex.AMDPackageCleanup(false);
                                            // Remove Task Schedule
                                            CleanUpTaskSch();
                                            // Start Remove
                                            param = "/c -ReInstall";
                                            try
                                            {
                                                var remove64 = "C:\\Program Files\\AMD\\CNext";
                                                Process remove64use = new Process
                                                {
                                                    StartInfo =
                                                    {
                                                        UseShellExecute = false,
                                                        CreateNoWindow = true,
                                                        RedirectStandardOutput = true,
                                                        RedirectStandardError = true,
                                                        FileName = "cmd.exe",
                                                        Arguments = "/c RMDIR \"" + remove64 + "\" /s /q",
                                                    },
                                                };
                                                remove64use.Start();
                                                remove64use.WaitForExit();
                                                remove64use.Close();
                                            }
                                            catch { }

                                            // A surviving exe sends the counter back to 32 for
                                            // another pass, the same as on the classic path.
                                            if (File.Exists(CNextApp64) || File.Exists(CNextApp64Prv))
                                            {
                                                if (InstallProgressCount == 33 && Once)
                                                {
                                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                        + "] Info: Trying to restart the AMD Radeon Software UI installer！\r\n");
                                                    KillApp("explorer.exe");
                                                    Once = false;
                                                }
                                                // Restart explorer.exe
                                                explorerTime--;
                                                InstallProgressCount = 32;
                                            }
                                            Once = false;
                                        }
                                        else
                                        {
                                            param = null;
                                        }
                                    }
                                    else
                                    {
                                        param = null;
                                    }
                                }
                                if (InstallProgressCount == 35 && RestoreCleanRadeonUI)
                                {
                                    if (!File.Exists(CNextApp64) && !File.Exists(CNextApp64Prv) && !Once)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                            + "] Info: AMD Radeon Software UI has been uninstalled on your system！\r\n");
                                    }
                                }
                                // Step 36 on the MSIX path sets UIMode only. With InstallCCCMode
                                // clear, DefaultMode makes the UWPMode steps skip, so no UI
                                // install follows on this path.
                                if (InstallProgressCount == 36)
                                {
                                    // Restart explorer
                                    RestExplorer();

                                    customTEXE.Text = "Installing AMD Radeon Software UI...";
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: AMD Radeon Software UI installation is starting...\r\n");
                                    if (!InstallCCCMode.Checked)
                                    {
                                        UIMode = "DefaultMode";
                                    }
                                    else
                                    {
                                        UIMode = "UWPMode";
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                            + "] Info: AMD Radeon Software UI installation is " + InstallCCCMode.Text + "！\r\n");
                                    }
                                }
                            }
                        }

                        // Steps 40 to 63 run for the classic package when RadeonSettingsUI is set,
                        // GPURadeonUIInstallChecker passes and UseUWPAppx is clear, or for a real
                        // MSIX package.
                        if ((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker()
                            && !UseUWPAppx.Checked)
                            || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                        {
                            // UIMode was set at step 36. Only UWPMode reaches steps 40 to 50, and
                            // steps 60 and 63 below sit outside this test.
                            if (UIMode == "UWPMode")
                            {
                                // With a real MSIX package, steps 40 and 41 install it from
                                // CCC-Install. The else branch covers the classic package.
                                if (InstallProgressCount == 40 || InstallProgressCount == 41)
                                {
                                    // Install UWP Core Pkg
                                    if (UseUWPAppx.Checked &&
                                        (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                                    {
                                        // The first pass at 40 (AppxCount at or below 0 and bwC
                                        // set) unpacks the chosen package into ccc-next64. It then
                                        // writes the embedded RadeonStoreCCC resource to SetupSTM
                                        // if absent, deletes the old CCC-Install folder, and
                                        // unpacks the .mpp into the startup folder, which
                                        // recreates CCC-Install.
                                        if (InstallProgressCount == 40)
                                        {
                                            var appstring = string.Empty;
                                            try
                                            {
                                                // The file name is the AMDGraphicsAppxPackage prefix
                                                // followed by the selected MSIXPack item. A bad
                                                // selection leaves it empty, and the unpack then
                                                // points at the MSStore folder itself.
                                                appstring = AMDGraphicsAppxPackage + MSIXPack.Items[MSIXPack.SelectedIndex].ToString();
                                            }
                                            catch { }
                                            if (AppxCount <= 0.00m && bwC)
                                            {
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon Settings UI Install -" + appstring + "\r\n");
                                                ZIPInstall(Application.StartupPath + "\\MSStore\\" + appstring,
                                                    Application.StartupPath + "\\ccc-next64", ProcessTimer, SyncProgress);

                                                // missed directory
                                                if (!Directory.Exists(Application.StartupPath + "\\SetupSTM"))
                                                {
                                                    try
                                                    { Directory.CreateDirectory(Application.StartupPath + "\\SetupSTM"); }
                                                    catch { }
                                                }
                                                // RCC
                                                var rccPath = Application.StartupPath + "\\SetupSTM\\RadeonStoreCCC.mpp";
                                                // The resource bytes are written only when the file
                                                // is absent, so an existing .mpp from an earlier run
                                                // is reused as it is.
                                                if (!File.Exists(rccPath))
                                                {
                                                    try
                                                    {
                                                        File.WriteAllBytes(rccPath, Resources.RadeonStoreCCC);
                                                    }
                                                    catch { }
                                                }

                                                // remove old codes
                                                if (Directory.Exists(Application.StartupPath + "\\CCC-Install"))
                                                {
                                                    // The old CCC-Install is deleted before the .mpp is
                                                    // unpacked into the startup folder.
                                                    try
                                                    {
                                                        Directory.Delete(Application.StartupPath + "\\CCC-Install", true);
                                                    }
                                                    catch { }
                                                }

                                                // ref ccc
                                                ZIPInstall(Application.StartupPath + "\\SetupSTM\\RadeonStoreCCC.mpp",
                                                    Application.StartupPath, ProcessTimer, SyncProgress);
                                            }
                                            // The run then pauses. bwC is cleared so the unpacking
                                            // won't repeat, SyncProgress stops, SynAppx starts,
                                            // CopyEvent runs in the background, and the counter is
                                            // set to 39 with ProcessTimer stopped. When ticking
                                            // resumes, the next tick lands on 40, finds bwC clear
                                            // and does nothing, and the tick after that is 41.
                                            if (AppxCount <= 0.00m && bwC)
                                            {
                                                SetupButton.Text = "Applying";
                                                bwC = false;
                                                SyncProgress.Stop();
                                                SynAppx.Start();
                                                // bwC also guards this call, since RunWorkerAsync
                                                // throws if CopyEvent is still busy.
                                                CopyEvent.RunWorkerAsync();

                                                // Return
                                                InstallProgressCount = 39;

                                                // Wait to finish this progress...
                                                ProcessTimer.Stop();
                                            }
                                        }
                                        // Step 41 sets RecoverCCC. As a result, step 63 logs
                                        // nothing, and step 82 later moves CNext_Recover back into
                                        // CNext\CNext when that folder exists.
                                        if (InstallProgressCount == 41)
                                        {
                                            // Start Install AMD Radeon Software UI
                                            RecoverCCC = true;

                                            customTEXE.Text = "Installing AMD Radeon Software UI...";

                                            // Other App
                                            var agile = "\\CCC-Install\\Support64\\CCC2App64.exe";
                                            // An existing CCC2App64.exe under
                                            // CCC-Install\Support64 is ended, deleted and replaced
                                            // by an empty directory with exactly that path. No
                                            // file by that name can be created there while the
                                            // directory stays.
                                            if (File.Exists(Application.StartupPath + agile))
                                            {
                                                // Kill helper
                                                try
                                                {
                                                    var instA = "CCC2App64.exe";
                                                    Process KillInst = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                            UseShellExecute = false,
                                                            CreateNoWindow = true,
                                                            RedirectStandardOutput = true,
                                                            RedirectStandardError = true,
                                                            FileName = "cmd.exe",
                                                            Arguments = "/c %WINDIR%\\SYSTEM32\\TASKKILL.EXE /im \"" + instA + "\" /f",
                                                        },
                                                    };
                                                    KillInst.Start();
                                                    KillInst.WaitForExit();
                                                    KillInst.Close();
                                                }
                                                catch { }

                                                try
                                                {
                                                    File.Delete(Application.StartupPath + agile);
                                                }
                                                catch { }

                                                // RePack
                                                try
                                                {
                                                    Process CloneFileC = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                            UseShellExecute = false,
                                                            CreateNoWindow = true,
                                                            RedirectStandardOutput = true,
                                                            RedirectStandardError = true,
                                                            FileName = "cmd.exe",
                                                            Arguments = "/c MKDIR \"" + Application.StartupPath +
                                                                agile + "\"",
                                                        },
                                                    };
                                                    CloneFileC.Start();
                                                    CloneFileC.WaitForExit();
                                                    CloneFileC.Close();
                                                }
                                                catch { }
                                            }

                                            try
                                            {
                                                // WULaunchApp is started and not waited on.
                                                // Disposing the Process object right after start
                                                // only releases the handle; the started program
                                                // keeps running.
                                                Process ASa = new Process
                                                {
                                                    StartInfo =
                                                    {
                                                        FileName = Application.StartupPath +
                                                            "\\CCC-Install\\WULaunchApp.exe",
                                                        Arguments = param,
                                                    },
                                                };
                                                ASa.Start();
                                                ASa.Dispose();
                                                ASa.Close();
                                            }
                                            catch { }

                                            // Installing Other App (CNext64)
                                            var msiFile = "\\CCC-Install\\CN\\CNext\\cnext64\\ccc-next64.msi";
                                            // Each MSI runs as cmd /c start /wait msiexec /quiet
                                            // /norestart. cmd_cim sits directly between
                                            // "/norestart" and "/i" with no spaces added, so its
                                            // value must supply the separating spaces. start /wait
                                            // makes cmd wait for msiexec, and WaitForExit waits
                                            // for cmd, so the tick is held until the MSI finishes.
                                            if (File.Exists(Application.StartupPath + msiFile))
                                            {
                                                try
                                                {
                                                    Process InstallCN = new Process();
                                                    InstallCN.StartInfo.UseShellExecute = false;
                                                    InstallCN.StartInfo.CreateNoWindow = true;
                                                    InstallCN.StartInfo.RedirectStandardOutput = true;
                                                    InstallCN.StartInfo.RedirectStandardError = true;
                                                    InstallCN.StartInfo.FileName = "cmd.exe";
                                                    InstallCN.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" +
                                                        cmd_cim + "/i \"" + Application.StartupPath + msiFile + "\"";
                                                    InstallCN.Start();
                                                    InstallCN.WaitForExit();
                                                    InstallCN.Close();
                                                }
                                                catch { }
                                                try
                                                {
                                                    // The log names the package version CheckUWP reads
                                                    // from the AppxManifest.xml unpacked into ccc-next64
                                                    // at step 40.
                                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                        + "] Info: AMD Radeon Settings UI: Microsoft Store UWP ("
                                                        + CheckUWP(Application.StartupPath + "\\ccc-next64\\AppxManifest.xml")
                                                        + ")\r\n");
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // miss cnext64
                                                CNInstall = false;
                                                // Output Log
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon Software UI required installation files is missing (ERROR ID 0x44)！\r\n");
                                            }

                                            // Recover missed Other App (amddvr64)
                                            var miKosid = "\\CCC-Install\\CN\\amddvr\\amddvr64\\amddvr64.msi";
                                            // amddvr64.msi and wvr64.msi follow in the same tick.
                                            // Any missing MSI clears CNInstall and logs its error
                                            // id, which skips the RegDVR calls at step 50 and the
                                            // step-63 message.
                                            if (File.Exists(Application.StartupPath + miKosid))
                                            {
                                                try
                                                {
                                                    Process InstallCN = new Process();
                                                    InstallCN.StartInfo.UseShellExecute = false;
                                                    InstallCN.StartInfo.CreateNoWindow = true;
                                                    InstallCN.StartInfo.RedirectStandardOutput = true;
                                                    InstallCN.StartInfo.RedirectStandardError = true;
                                                    InstallCN.StartInfo.FileName = "cmd.exe";
                                                    InstallCN.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" +
                                                        cmd_cim + "/i \"" + Application.StartupPath + miKosid + "\"";
                                                    InstallCN.Start();
                                                    InstallCN.WaitForExit();
                                                    InstallCN.Close();
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // miss amddvr64
                                                CNInstall = false;
                                                // Output Log
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon ReLive required installation files is missing (ERROR ID 0x41)！\r\n");
                                            }

                                            // Recover missed Other App (wvr64)
                                            var darkA = "\\CCC-Install\\CN\\wvr64\\wvr64.msi";
                                            if (File.Exists(Application.StartupPath + darkA))
                                            {
                                                try
                                                {
                                                    Process InstallCN = new Process();
                                                    InstallCN.StartInfo.UseShellExecute = false;
                                                    InstallCN.StartInfo.CreateNoWindow = true;
                                                    InstallCN.StartInfo.RedirectStandardOutput = true;
                                                    InstallCN.StartInfo.RedirectStandardError = true;
                                                    InstallCN.StartInfo.FileName = "cmd.exe";
                                                    InstallCN.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" +
                                                        cmd_cim + "/i \"" + Application.StartupPath + darkA + "\"";
                                                    InstallCN.Start();
                                                    InstallCN.WaitForExit();
                                                    InstallCN.Close();
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // miss wvr64
                                                CNInstall = false;
                                                // Output Log
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon VR Package required installation files is missing (ERROR ID 0x40)！\r\n");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For the classic package with InstallCCCMode, step 40
                                        // clears CCC2App64.exe out of Apps\Support64 as above,
                                        // starts Apps\WULaunchApp.exe without waiting, and
                                        // installs ccc-next64.msi. Steps 41 and 42 below add
                                        // amddvr64.msi and wvr64.msi, one per tick.
                                        if ((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker())
                                            && (!UseUWPAppx.Checked) && InstallProgressCount == 40)
                                        {
                                            // Start Install AMD Radeon Software UI
                                            var agile = "\\Apps\\Support64\\CCC2App64.exe";
                                            // This is the same CCC2App64.exe treatment as on the
                                            // MSIX path, from the Apps folder that step 31 filled.
                                            if (File.Exists(Application.StartupPath + agile))
                                            {
                                                // Kill helper
                                                try
                                                {
                                                    var inst = "CCC2App64.exe";
                                                    Process KillInstaller = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                            UseShellExecute = false,
                                                            CreateNoWindow = true,
                                                            RedirectStandardOutput = true,
                                                            RedirectStandardError = true,
                                                            FileName = "cmd.exe",
                                                            Arguments = "/c %WINDIR%\\SYSTEM32\\TASKKILL.EXE /im \"" + inst + "\" /f",
                                                        },
                                                    };
                                                    KillInstaller.Start();
                                                    KillInstaller.WaitForExit();
                                                    KillInstaller.Close();
                                                }
                                                catch { }

                                                try
                                                {
                                                    File.Delete(Application.StartupPath + agile);
                                                }
                                                catch { }

                                                // RePack
                                                try
                                                {
                                                    Process CloneFileC = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                            UseShellExecute = false,
                                                            CreateNoWindow = true,
                                                            RedirectStandardOutput = true,
                                                            RedirectStandardError = true,
                                                            FileName = "cmd.exe",
                                                            Arguments = "/c MKDIR \"" + Application.StartupPath +
                                                                agile + "\"",
                                                        },
                                                    };
                                                    CloneFileC.Start();
                                                    CloneFileC.WaitForExit();
                                                    CloneFileC.Close();
                                                }
                                                catch { }
                                            }
                                            try
                                            {
                                                Process ASa = new Process
                                                {
                                                    StartInfo =
                                                    {
                                                        FileName = Application.StartupPath + "\\Apps\\WULaunchApp.exe",
                                                        Arguments = param,
                                                    },
                                                };
                                                ASa.Start();
                                                ASa.Dispose();
                                                ASa.Close();
                                            }
                                            catch { }

                                            // Installing Other App (CNext64)
                                            var msiFile = "\\Apps\\CN\\CNext\\cnext64\\ccc-next64.msi";
                                            if (File.Exists(Application.StartupPath + msiFile))
                                            {
                                                try
                                                {
                                                    Process InstallCN = new Process();
                                                    InstallCN.StartInfo.UseShellExecute = false;
                                                    InstallCN.StartInfo.CreateNoWindow = true;
                                                    InstallCN.StartInfo.RedirectStandardOutput = true;
                                                    InstallCN.StartInfo.RedirectStandardError = true;
                                                    InstallCN.StartInfo.FileName = "cmd.exe";
                                                    InstallCN.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" +
                                                        cmd_cim + "/i \"" + Application.StartupPath + msiFile + "\"";
                                                    InstallCN.Start();
                                                    InstallCN.WaitForExit();
                                                    InstallCN.Close();
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // miss cnext64
                                                CNInstall = false;
                                                // Output Log
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon Software UI required installation files is missing (ERROR ID 0x44)！\r\n");
                                            }
                                        }
                                    }
                                }
                                // The placeholder item in MSIXPack counts as having no package, so
                                // this is the classic-package case.
                                if (!UseUWPAppx.Checked || MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
                                {
                                    if (RadeonSettingsUI.Checked && GPURadeonUIInstallChecker() && !UseUWPAppx.Checked)
                                    {
                                        if (InstallProgressCount == 41)
                                        {
                                            // Recover missed Other App (amddvr64)
                                            var miKosid = "\\Apps\\CN\\amddvr\\amddvr64\\amddvr64.msi";
                                            if (File.Exists(Application.StartupPath + miKosid))
                                            {
                                                try
                                                {
                                                    Process InstallCN = new Process();
                                                    InstallCN.StartInfo.UseShellExecute = false;
                                                    InstallCN.StartInfo.CreateNoWindow = true;
                                                    InstallCN.StartInfo.RedirectStandardOutput = true;
                                                    InstallCN.StartInfo.RedirectStandardError = true;
                                                    InstallCN.StartInfo.FileName = "cmd.exe";
                                                    InstallCN.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" +
                                                        cmd_cim + "/i \"" + Application.StartupPath + miKosid + "\"";
                                                    InstallCN.Start();
                                                    InstallCN.WaitForExit();
                                                    InstallCN.Close();
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // miss amddvr64
                                                CNInstall = false;
                                                // Output Log
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon ReLive required installation files is missing (ERROR ID 0x41)！\r\n");
                                            }
                                        }
                                        // Step 42 installs the VR package; a missing file clears
                                        // CNInstall like the other two.
                                        if (InstallProgressCount == 42)
                                        {
                                            // Recover missed Other App (wvr64)
                                            var darkA = "\\Apps\\CN\\wvr64\\wvr64.msi";
                                            if (File.Exists(Application.StartupPath + darkA))
                                            {
                                                try
                                                {
                                                    Process InstallCN = new Process();
                                                    InstallCN.StartInfo.UseShellExecute = false;
                                                    InstallCN.StartInfo.CreateNoWindow = true;
                                                    InstallCN.StartInfo.RedirectStandardOutput = true;
                                                    InstallCN.StartInfo.RedirectStandardError = true;
                                                    InstallCN.StartInfo.FileName = "cmd.exe";
                                                    InstallCN.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" +
                                                        cmd_cim + "/i \"" + Application.StartupPath + darkA + "\"";
                                                    InstallCN.Start();
                                                    InstallCN.WaitForExit();
                                                    InstallCN.Close();
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // miss wvr64
                                                CNInstall = false;
                                                // Output Log
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                    + "] Info: AMD Radeon VR Package required installation files is missing (ERROR ID 0x40)！\r\n");
                                            }
                                        }
                                    }
                                }

                                // Step 50 calls RegDVR(43) and RegDVR(45) only when CNInstall is
                                // true; each missing MSI at steps 40 to 42 sets it false.
                                if (InstallProgressCount == 50)
                                {
                                    if ((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker() && !UseUWPAppx.Checked)
                                        || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                                    {
                                        if (CNInstall)
                                        {
                                            RegDVR(43);
                                            RegDVR(45);
                                        }
                                    }
                                }
                            }
                            // Step 60 registers a real MSIX install through InstallCCCReg. The
                            // classic package is registered at step 52 instead.
                            if (InstallProgressCount == 60 && UseUWPAppx.Checked &&
                                (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                            {
                                InstallCCCReg();
                                RegDVR(43);
                                RegDVR(45);
                            }
                            // Step 63 confirms the install only when RecoverCCC is clear and
                            // CNInstall is true. Within this method, step 41 on the MSIX path sets
                            // RecoverCCC, so that path logs no confirmation here.
                            if (InstallProgressCount == 63 && !RecoverCCC)
                            {
                                if ((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker() && !UseUWPAppx.Checked)
                                    || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                                {
                                    if (CNInstall)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                            + "] Info: AMD Radeon Software UI has been installed！\r\n");
                                    }
                                }
                            }
                        }
                    }
                }
                // Step 65 resets explorerTime to 8 after the UI work, so a later count starts
                // full.
                if (InstallProgressCount == 65)
                {
                    if ((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker()
                        && (!UseUWPAppx.Checked))
                        || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                    {
                        customTEXE.Text = "Installing AMD Radeon Software...";
                        explorerTime = 8;
                    }
                }

                // For Visual C++ alone (MSVSInstall set, RadeonSettingsUI clear), step 66 logs,
                // step 70 unpacks ccc2_install.exe into Apps unless a redistributable is already
                // there, and step 75 runs it.
                if (MSVSInstall.Checked && (!RadeonSettingsUI.Checked))
                {
                    if (InstallProgressCount == 66)
                    {
                        customTEXE.Text = "Preparing Microsoft Visual C++ files...";
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                            + "] Info: Preparing to install Microsoft Visual C++ Redistributable！\r\n");
                    }

                    if (InstallProgressCount == 70)
                    {
                        // agile counts how many of the two redistributables already sit in Apps:
                        // 0, 1 or 2. Unpacking happens only at 0.
                        var agile = 0;
                        if (File.Exists(Application.StartupPath + "\\Apps\\VC19RTx64\\VC_redist.x64.exe"))
                        {
                            agile++;
                        }
                        if (File.Exists(Application.StartupPath + "\\Apps\\VC17RTx64\\VC_redist.x64.exe"))
                        {
                            agile++;
                        }
                        if (agile <= 0)
                        {
                            var path = string.Empty;
                            var issue = CCCExt;
                            var ccc2PathA = string.Empty;
                            var ccc2PathB = string.Empty;
                            if (InfFilesListValue.Items.Count > 0)
                            {
                                try
                                {
                                    ccc2PathA = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                         displayPathOut + "\\WT6A_INF\\" +
                                         CheckGPUDriverRequire(CustomInstallerPath.Text +
                                         "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                                         InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                }
                                catch { }
                            }
                            if (InfFilesListValue2.Items.Count > 0)
                            {
                                try
                                {
                                    ccc2PathB = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                         displayPathOut2 + "\\WT6A_INF\\" +
                                         CheckGPUDriverRequire(CustomInstallerPath.Text +
                                         "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" +
                                         InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                }
                                catch { }
                            }
                            // Auto check
                            if (CCCExt)
                            {
                                if (File.Exists(ccc2PathA) || File.Exists(ccc2PathB))
                                {
                                    if (PriDriverRP.Checked && File.Exists(CCCPath + "\\" +
                                        CCCReferPath.Text + "\\ccc2_install.exe"))
                                    {
                                        issue = false;
                                    }
                                    if (!File.Exists(CCCPath + "\\" +
                                        CCCReferPath.Text + "\\ccc2_install.exe"))
                                    {
                                        issue = false;
                                    }
                                }
                            }
                            // The ccc2_install.exe choice is the same as at steps 9 and 31. With
                            // issue false and only the combined copy present, that copy is placed
                            // at the primary path first.
                            switch (issue)
                            {
                                case true:
                                    path = CCCPath + "\\" + CCCReferPath.Text + "\\ccc2_install.exe";
                                    break;

                                default:
                                    path = ccc2PathA;
                                    if (!File.Exists(path))
                                    {
                                        try
                                        {
                                            if (File.Exists(ccc2PathB))
                                            {
                                                try
                                                {
                                                    File.Copy(ccc2PathB, ccc2PathA, true);
                                                }
                                                catch { }
                                            }
                                        }
                                        catch { }
                                    }
                                    break;
                            }
                            // When the external copy is chosen, it also replaces the primary
                            // driver copy, keeping the old one as _bak.
                            if (issue && File.Exists(path))
                            {
                                try
                                {
                                    var driverCcc = CustomInstallerPath.Text + "\\Packages\\Drivers\\" +
                                        displayPathOut + "\\WT6A_INF\\" +
                                        CheckGPUDriverRequire(CustomInstallerPath.Text +
                                        "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                                        InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
                                    if (File.Exists(driverCcc))
                                    {
                                        // do backup
                                        try
                                        {
                                            File.Copy(driverCcc, driverCcc + "_bak", true);
                                        }
                                        catch { }
                                    }
                                    try
                                    {
                                        File.Copy(path, driverCcc, true);
                                    }
                                    catch { }
                                }
                                catch { }
                            }
                            if (File.Exists(path))
                            {
                                ZIPInstall(path, Application.StartupPath + "\\Apps",
                                    ProcessTimer, SyncProgress);
                                // A 1000 ms pause after unpacking blocks the tick before step 75
                                // looks for the files.
                                Thread.Sleep(1000);
                            }
                        }
                    }

                    // Step 75 tries only the Apps copies, VC19 before VC17. With neither present
                    // nothing runs, unlike step 31, which falls back to SetupSTM.
                    if (InstallProgressCount == 75)
                    {
                        customTEXE.Text = "Installing Microsoft Visual C++...";
                        var InstallVC = string.Empty;
                        if (File.Exists(Application.StartupPath + "\\Apps\\VC19RTx64\\VC_redist.x64.exe"))
                        {
                            InstallVC = Application.StartupPath + "\\Apps\\VC19RTx64\\VC_redist.x64.exe";
                        }
                        else
                        {
                            if (File.Exists(Application.StartupPath + "\\Apps\\VC17RTx64\\VC_redist.x64.exe"))
                            {
                                InstallVC = Application.StartupPath + "\\Apps\\VC17RTx64\\VC_redist.x64.exe";
                            }
                        }
                        if (InstallVC != string.Empty)
                        {
                            try
                            {
                                Process InstallVC16 = new Process
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                        FileName = InstallVC,
                                        Arguments = " /q /norestart",
                                    },
                                };
                                InstallVC16.Start();
                                InstallVC16.WaitForExit();
                                InstallVC16.Close();
                            }
                            catch { }
                        }
                    }
                }

                // Register Radeon UI
                if (InstallProgressCount == 52)
                {
                    // The four nested branches call the same four methods and together cover every
                    // combination of LegacyModeSetup and InstallCCCMode. Registration therefore
                    // happens when RadeonSettingsUI is set and either UseUWPAppx is clear or
                    // MSIXPack still has the placeholder. Combined with this outer test, that is
                    // the classic-package case only.
                    if ((RadeonSettingsUI.Checked && GPURadeonUIInstallChecker() && !UseUWPAppx.Checked)
                        || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                    {
                        // The order of the four methods is the same in each branch: menu,
                        // RegDVR(43), RegDVR(45), then InstallRadeonUIReg.
                        if ((RadeonSettingsUI.Checked && LegacyModeSetup.Checked &&
                        InstallCCCMode.Checked) && (!UseUWPAppx.Checked
                        || MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                        {
                            RadeonSoftwareMenu();
                            RegDVR(43);
                            RegDVR(45);
                            InstallRadeonUIReg();
                        }
                        else
                        {
                            if ((RadeonSettingsUI.Checked && !LegacyModeSetup.Checked &&
                            InstallCCCMode.Checked) && (!UseUWPAppx.Checked
                            || MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                            {
                                RadeonSoftwareMenu();
                                RegDVR(43);
                                RegDVR(45);
                                InstallRadeonUIReg();
                            }
                            else
                            {
                                if ((RadeonSettingsUI.Checked && !LegacyModeSetup.Checked &&
                                !InstallCCCMode.Checked) && (!UseUWPAppx.Checked
                                || MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                                {
                                    RadeonSoftwareMenu();
                                    RegDVR(43);
                                    RegDVR(45);
                                    InstallRadeonUIReg();
                                }
                                else
                                {
                                    if ((RadeonSettingsUI.Checked && LegacyModeSetup.Checked &&
                                    !InstallCCCMode.Checked) && (!UseUWPAppx.Checked
                                    || MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                                    {
                                        RadeonSoftwareMenu();
                                        RegDVR(43);
                                        RegDVR(45);
                                        InstallRadeonUIReg();
                                    }
                                }
                            }
                        }
                    }
                }

                // Restore AMD Radeon
                if (!EnabledInstallHIPOnlyMode && InstallProgressCount == 72
                    && AutoBackupRadeonPanel.Checked && BACKUPRAD)
                {
                    // Step 72 restores the step-5 backup only when BACKUPRAD is still set and the
                    // backup holds a UI exe plus cncmd.exe. Otherwise AMD_Backup is left in place.
                    if (File.Exists("C:\\Program Files\\AMD_Backup\\RadeonSoftware.exe")
                        || File.Exists("C:\\Program Files\\AMD_Backup\\RadeonSettings.exe"))
                    {
                        if (File.Exists("C:\\Program Files\\AMD_Backup\\cncmd.exe"))
                        {
                            // md creates the parent of RecovyRadeonPath, including missing levels.
                            // For C:\P\A\CNext\CNext it creates C:\P\A\CNext, and MoveTo below
                            // then supplies the last level. A path without a backslash makes
                            // Substring throw, which the catch absorbs.
                            if (!Directory.Exists(RecovyRadeonPath))
                            {
                                try
                                {
                                    Process createParent = new Process
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            RedirectStandardOutput = true,
                                            RedirectStandardError = true,
                                            FileName = "C:\\Windows\\System32\\cmd.exe",
                                            Arguments = "/c md  \"" + RecovyRadeonPath.Substring(
                                                0, RecovyRadeonPath.LastIndexOf("\\")) +
                                                "\"",
                                        },
                                    };
                                    createParent.Start();
                                    createParent.WaitForExit();
                                    createParent.Close();
                                }
                                catch { }
                            }

                            // Restore Radeon (AMD_Backup)
                            var restorePath = RecovyRadeonPath;
                            // An existing folder at the restore path is deleted first, since
                            // MoveTo refuses an existing target. The backup folder itself becomes
                            // the restored folder.
                            var backupPath = "C:\\Program Files\\AMD_Backup";
                            if (Directory.Exists(backupPath))
                            {
                                var backupFolder = new DirectoryInfo(backupPath);
                                if (Directory.Exists(restorePath))
                                {
                                    DelRootProgram(restorePath);
                                }
                                try { backupFolder.MoveTo(restorePath); }
                                catch { }
                            }

                            // Restore Radeon (AMDWVR_Backup)
                            var wvrPath = "C:\\Program Files\\AMD\\WVR";
                            // The WVR backup goes back to the fixed WVR path the same way,
                            // replacing whatever is there now.
                            var wvrBackupPath = "C:\\Program Files\\AMDWVR_Backup";
                            if (Directory.Exists(wvrBackupPath))
                            {
                                var wvrBackupFolder = new DirectoryInfo(wvrBackupPath);
                                if (Directory.Exists(wvrPath))
                                {
                                    DelRootProgram(wvrPath);
                                }
                                try { wvrBackupFolder.MoveTo(wvrPath); }
                                catch { }
                            }
                            // Fix UI path
                            SetRadeonValue();
                            // Write Menu
                            RadeonSoftwareMenu();
                            // Write Reg
                            RegDVR(43);
                            // Write Reg
                            RegDVR(45);
                            // Write Reg
                            InstallRadeonUIReg();

                            // Clean Old Path
                            RecovyRadeonPath = string.Empty;

                            // Clean Info Code
                            VerMSI = AdminUser = WindowsBuild =
                            SysLanguageID = ServicePackLvl = ServicePackMinor =
                            WinNT = Win64 = InstallDir = ProductLang = ReplacedFiles =
                            UILevel = LogonUser = UserLangID = SupportNET4 =
                            ProductName_ = Location_ = ProductCode = InstallTime =
                            ComputerName = RepairString = UninstallString =
                            ProductVersion_ = UpgradeCode = PackageCode =
                            OriginalDB = SourceDir = RootDrive = InstallDate = string.Empty;
                        }
                    }
                }

                // Step 80 is a status-only step.
                if (InstallProgressCount == 80)
                {
                    customTEXE.Text = "Installing AMD Radeon Software...";
                }

                // Step 82 runs when RecoverCCC is set and EnabledInstallHIPOnlyMode is clear.
                // Running UI processes are ended, and every CNext exe is passed to KillSafe.
                if (InstallProgressCount == 82 && !EnabledInstallHIPOnlyMode && RecoverCCC)
                {
                    // Killed AMD Radeon Relared Process
                    KillApp("amdow.exe");
                    KillApp("AMDRSServ.exe");
                    KillApp("AMDRSSrcExt.exe");
                    KillApp("CNCMD.exe");
                    KillApp("MMLoadDrv.exe");
                    KillApp("MMLoadDrvPXDiscrete.exe");
                    KillApp("RadeonSettings.exe");
                    KillApp("RadeonSoftware.exe");
                    KillApp("RSServCmd.exe");
                    KillApp("CPUMetricsServer.exe");

                    // Remove Null-value 64
                    try
                    {
                        var filePaths = (string[])null;
                        try
                        {
                            filePaths = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext",
                                "*.exe", SearchOption.AllDirectories);
                        }
                        catch { }
                        try
                        {
                            if (filePaths != null && filePaths.Length != 0)
                            {
                                for (var fileIndex = 0; fileIndex < filePaths.Length; fileIndex++)
                                {
                                    var fileName = Path.GetFileName(filePaths[fileIndex]);
                                    CalveNex.KillSafe(fileName, filePaths[fileIndex]);
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    // CNext_Recover, if present, replaces CNext\CNext. The AMD and CNext parents
                    // are created first because MoveTo needs the parent to exist, and the current
                    // CNext\CNext is deleted because MoveTo refuses an existing target.
                    if (Directory.Exists("C:\\Program Files\\CNext_Recover"))
                    {
                        var Split = new DirectoryInfo("C:\\Program Files\\CNext_Recover");
                        if (!Directory.Exists("C:\\Program Files\\AMD"))
                        {
                            try
                            {
                                Directory.CreateDirectory("C:\\Program Files\\AMD");
                            }
                            catch { }
                        }
                        if (!Directory.Exists("C:\\Program Files\\AMD\\CNext"))
                        {
                            try
                            {
                                Directory.CreateDirectory("C:\\Program Files\\AMD\\CNext");
                            }
                            catch { }
                        }

                        DelRootProgram("C:\\Program Files\\AMD\\CNext\\CNext");

                        // Move changes folder
                        try
                        {
                            Split.MoveTo("C:\\Program Files\\AMD\\CNext\\CNext");
                        }
                        catch { }
                    }
                    // RecoverCCC is cleared whether or not a recovery folder was found, so this
                    // step does its work at most once per run.
                    RecoverCCC = false;
                }

                // DX11 handling applies only to a direct GPU install.
                if (RADGraphics.Checked && RadeonGPUDrinerInstalled)
                {
                    // Step 83 starts the DX11 preparation unless EnabledDX11 is already set.
                    if (InstallProgressCount == 83 && !EnabledDX11)
                    {
                        PauseToStartInstallDX11();
                    }
                    // Step 84 polls while EnabledDX11 is set. Each poll first takes one from
                    // ReTryLimit, so a poll that brings it to 0 gives up without checking the
                    // files.
                    if (InstallProgressCount == 84 && EnabledDX11)
                    {
                        if (ReTryLimit > 0)
                        {
                            ReTryLimit--;
                        }
                        // Giving up deletes DirRootDX11, clears NoClosing and enables the close
                        // button; the run then moves on to 85.
                        if (ReTryLimit <= 0)
                        {
                            if (Directory.Exists(DirRootDX11.Text))
                            {
                                try
                                {
                                    Directory.Delete(DirRootDX11.Text, true);
                                }
                                catch { }
                            }
                            NoClosing = false;
                            CLOSEBtn.Enabled = true;
                        }
                        else
                        {
                            // The files are ready when ZipValue has reached ZipMaxValue.
                            // InstallDX11Support then runs, and clearing EnabledDX11 ends the
                            // wait.
                            if (ZipValue == ZipMaxValue)
                            {
                                InstallDX11Support();
                                EnabledDX11 = false;
                            }
                            else
                            {
                                // Not ready yet: going back to 83 makes the next tick poll 84
                                // again. Step 83 does not rerun within this tick, because its
                                // block sits above this one.
                                InstallProgressCount = 83;
                            }
                        }
                    }
                }

                // Install UI Messages
                if (InstallProgressCount == 85)
                {
                    // Step 85 adds the branding and install-manager MSIs when the legacy GPU path
                    // is not in use.
                    if (CNCbranch.Checked)
                    {
                        if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                        {
                            if (RadeonSettingsUI.Checked)
                            {
                                customTEXE.Text = "Installing " + CNCbranch.Text + "...";
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Preparing to install " + CNCbranch.Text + "！\r\n");
                                // The branding MSI also needs RadeonSettingsUI. It comes from the
                                // package's Apps\CNBranding folder and is run and waited on like
                                // the UI MSIs.
                                var msiFile = CustomInstallerPath.Text + "\\Packages\\Apps\\CNBranding\\CNBranding64.msi";
                                try
                                {
                                    Process InstallCNC = new Process();
                                    InstallCNC.StartInfo.UseShellExecute = false;
                                    InstallCNC.StartInfo.CreateNoWindow = true;
                                    InstallCNC.StartInfo.RedirectStandardOutput = true;
                                    InstallCNC.StartInfo.RedirectStandardError = true;
                                    InstallCNC.StartInfo.FileName = "cmd.exe";
                                    InstallCNC.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" + cmd_cim +
                                        "/i \"" + msiFile + "\"";
                                    InstallCNC.Start();
                                    InstallCNC.WaitForExit();
                                    InstallCNC.Close();
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: " + CNCbranch.Text + " has been installed！\r\n");
                                }
                                catch { }
                            }
                        }
                    }
                    if (AMDInstallManager.Checked)
                    {
                        if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                        {
                            customTEXE.Text = "Installing " + AMDInstallManager.Text + "...";
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                + "] Info: Preparing to install " + AMDInstallManager.Text + "！\r\n");
                            // drop is the path amdinstallmanagerRoot returned at step 0 from
                            // CustomInstallerPath.
                            var drop = EnableDIMEInstall;
                            try
                            {
                                Process InINS = new Process();
                                InINS.StartInfo.UseShellExecute = false;
                                InINS.StartInfo.CreateNoWindow = true;
                                InINS.StartInfo.RedirectStandardOutput = true;
                                InINS.StartInfo.RedirectStandardError = true;
                                InINS.StartInfo.FileName = "cmd.exe";
                                InINS.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" + cmd_cim
                                    + "/i \"" + drop + "\"";
                                InINS.Start();
                                InINS.WaitForExit();
                                InINS.Close();
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: " + AMDInstallManager.Text + " has been installed！\r\n");
                            }
                            catch { }
                        }
                    }
                }

                // UI Legacy Mode setting
                if (InstallProgressCount == 86)
                {
                    // Step 86 is also the landing step for the step-3 jump taken when only
                    // UserApps is selected.
                    ConvertRadeonPanel_DCH();
                }

                if (InstallProgressCount == 87)
                {
                    // Step 87 installs the SDK. Under "Customize Radeon features by user" it needs
                    // OCTabCHK clear; under "enable all" or "use CalveNex defaults" OCTabCHK is
                    // ignored; any other preset skips it. RMSDK must also still be checked,
                    // RadeonSettingsUI set, and the legacy GPU path not in use.
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") ||
                        CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features") ||
                        CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                    {
                        if (!OCTabCHK.Checked ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features") ||
                            CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                        {
                            if (RMSDK.Checked)
                            {
                                if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                                {
                                    if (RadeonSettingsUI.Checked)
                                    {
                                        customTEXE.Text = "Installing " + RMSDK.Text + "...";
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                            + "] Info: Preparing to install " + RMSDK.Text + "！\r\n");
                                        var msiFile = CustomInstallerPath.Text + "\\Packages\\Apps\\RyzenMasterSDK\\RyzenMasterSDK.msi";
                                        try
                                        {
                                            Process InstallCC = new Process();
                                            InstallCC.StartInfo.UseShellExecute = false;
                                            InstallCC.StartInfo.CreateNoWindow = true;
                                            InstallCC.StartInfo.RedirectStandardOutput = true;
                                            InstallCC.StartInfo.RedirectStandardError = true;
                                            InstallCC.StartInfo.FileName = "cmd.exe";
                                            InstallCC.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" + cmd_cim +
                                                "/i \"" + msiFile + "\"";
                                            InstallCC.Start();
                                            InstallCC.WaitForExit();
                                            InstallCC.Close();
                                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                + "] Info: " + RMSDK.Text + " has been installed！\r\n");
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                }

                if (InstallProgressCount == 88)
                {
                    // Step 88: with UserApps and RadeonSettingsUI, AUEP64.msi is installed.
                    // Otherwise AUEPDU.exe is ended and the Performance Profile Client folder is
                    // deleted, so an earlier install of that app is removed.
                    if (UserApps.Checked && RadeonSettingsUI.Checked)
                    {
                        customTEXE.Text = "Installing " + UserApps.Text + "...";
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                            + "] Info: Preparing to install " + UserApps.Text + "！\r\n");
                        var msiFile = CustomInstallerPath.Text + "\\Packages\\Apps\\AUEP64\\AUEP64.msi";
                        try
                        {
                            Process InstallPP = new Process();
                            InstallPP.StartInfo.UseShellExecute = false;
                            InstallPP.StartInfo.CreateNoWindow = true;
                            InstallPP.StartInfo.RedirectStandardOutput = true;
                            InstallPP.StartInfo.RedirectStandardError = true;
                            InstallPP.StartInfo.FileName = "cmd.exe";
                            InstallPP.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" + cmd_cim +
                                "/i \"" + msiFile + "\"";
                            InstallPP.Start();
                            InstallPP.WaitForExit();
                            InstallPP.Close();
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                + "] Info: " + UserApps.Text + " has been installed！\r\n");
                        }
                        catch { }
                    }
                    else
                    {
                        KillApp("AUEPDU.exe");
                        try
                        {
                            var remove64 = "C:\\Program Files\\AMD\\Performance Profile Client";
                            DelRootProgram(remove64);
                        }
                        catch { }
                    }
                }

                // Step 89 first installs the LED app when LedUSBApp is set and the legacy GPU path
                // is not in use. The cleanup block below runs in the same tick.
                if (InstallProgressCount == 89 && LedUSBApp.Checked)
                {
                    if (!RADGraphics.Checked || !RadeonGPUDrinerInstalled || !LegacyModeSetup.Checked)
                    {
                        customTEXE.Text = "Installing " + LedUSBApp.Text + "...";
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                            + "] Info: Preparing to install " + LedUSBApp.Text + "！\r\n");
                        var msiFile = CustomInstallerPath.Text + "\\Packages\\Apps\\RadeonLED\\RadeonLED.msi";
                        try
                        {
                            Process InstallMSVSRs = new Process();
                            InstallMSVSRs.StartInfo.UseShellExecute = false;
                            InstallMSVSRs.StartInfo.CreateNoWindow = true;
                            InstallMSVSRs.StartInfo.RedirectStandardOutput = true;
                            InstallMSVSRs.StartInfo.RedirectStandardError = true;
                            InstallMSVSRs.StartInfo.FileName = "cmd.exe";
                            InstallMSVSRs.StartInfo.Arguments = "/c start /wait msiexec.exe /quiet /norestart" + cmd_cim +
                                "/i \"" + msiFile + "\"";
                            InstallMSVSRs.Start();
                            InstallMSVSRs.WaitForExit();
                            InstallMSVSRs.Close();
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                + "] Info: " + LedUSBApp.Text + " has been installed！\r\n");
                        }
                        catch { }
                    }
                }

                // Clean Up
                if (InstallProgressCount == 89)
                {
                    // ConGo marks that step 89's cleanup ran. Step 90 then applies CIMRename once
                    // and clears it.
                    ConGo = true;
                    // Message
                    customTEXE.Text = "Cleaning up temporary files...";

                    // Temp files
                    if (RemoveRSXCM.Checked)
                    {
                        // With RemoveRSXCM, packages are cleaned first. If a UI is installed or
                        // restored and DeleteRadeonMenu is clear, the classic menu keys are
                        // written from RadeonKeyRC. Otherwise RCRemoved is imported.
                        CalveNex.AMDPackageCleanup(true);
                        if (RadeonSettingsUI.Checked || BACKUPRAD)
                        {
                            if (!DeleteRadeonMenu.Checked)
                            {
                                if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSoftware.exe"))
                                {
                                    var kkk = Resources.RadeonKeyRC;
                                    // The <RadeonKey> marker in the resource text is replaced by
                                    // the exe name. RadeonSoftware.exe is preferred, then
                                    // RadeonSettings.exe; with neither in CNext\CNext, nothing is
                                    // imported.
                                    kkk = kkk.Replace("<RadeonKey>", "RadeonSoftware.exe");
                                    if (kkk != string.Empty)
                                    {
                                        RegImport(kkk);
                                    }
                                }
                                else
                                {
                                    if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSettings.exe"))
                                    {
                                        var kkk = Resources.RadeonKeyRC;
                                        kkk = kkk.Replace("<RadeonKey>", "RadeonSettings.exe");
                                        if (kkk != string.Empty)
                                        {
                                            RegImport(kkk);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                RegImport(Resources.RCRemoved);
                            }
                        }
                        else
                        {
                            RegImport(Resources.RCRemoved);
                        }
                    }
                    else
                    {
                        // Without RemoveRSXCM and outside EnabledInstallHIPOnlyMode, a UI install
                        // or restore writes the embedded LauncherRSXRuntime.exe into CNext\CNext
                        // if it is missing. With no UI, packages are cleaned and RCRemoved is
                        // imported.
                        if (!EnabledInstallHIPOnlyMode)
                        {
                            if (RadeonSettingsUI.Checked || BACKUPRAD)
                            {
                                if (!File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\LauncherRSXRuntime.exe"))
                                {
                                    try
                                    {
                                        File.WriteAllBytes("C:\\Program Files\\AMD\\CNext\\CNext\\LauncherRSXRuntime.exe",
                                            Resources.LauncherRSXRuntime);
                                    }
                                    catch { }
                                }
                            }
                            else
                            {
                                CalveNex.AMDPackageCleanup(true);
                                RegImport(Resources.RCRemoved);
                            }
                        }
                    }
                }

                // Step 90 applies the pending CIM rename and then deletes the three working
                // folders under the startup path.
                if (InstallProgressCount == 90)
                {
                    // Manually change
                    if (ConGo)
                    {
                        // Rename
                        if (CIMRename.Checked)
                        {
                            CIMRen();
                        }
                        ConGo = false;
                    }
                    try
                    {
                        // Delete new ccc-next64
                        var cnx = Application.StartupPath + "\\ccc-next64";
                        DelRootProgram(cnx);
                    }
                    catch { }

                    try
                    {
                        // Delete new Apps
                        var ccc2a = Application.StartupPath + "\\Apps";
                        DelRootProgram(ccc2a);
                    }
                    catch { }
                    try
                    {
                        // Delete new CCC-Install
                        var cccInstall = Application.StartupPath + "\\CCC-Install";
                        DelRootProgram(cccInstall);
                    }
                    catch { }
                    // DelList is rebuilt with every top-level file in CNext\CNext whose lowered
                    // full path contains one of the listed substrings. Separately, any zero-byte
                    // file there is deleted. The finishing block empties DelList again.
                    DelList.Items.Clear();
                    if (!EnabledInstallHIPOnlyMode)
                    {
                        if (Directory.Exists("C:\\Program Files\\AMD\\CNext\\CNext"))
                        {
                            try
                            {
                                var fpath = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext", "*.*");
                                for (var i = 0; i < fpath.Length; i++)
                                {
                                    if (fpath[i].ToString().ToLower().Contains("avcodec") ||
                                        fpath[i].ToString().ToLower().Contains("avfilter") ||
                                        fpath[i].ToString().ToLower().Contains("avdevice") ||
                                        fpath[i].ToString().ToLower().Contains("avformat") ||
                                        fpath[i].ToString().ToLower().Contains("avutil") ||
                                        fpath[i].ToString().ToLower().Contains("avresample") ||
                                        fpath[i].ToString().ToLower().Contains("awvrrt") ||
                                        fpath[i].ToString().ToLower().Contains("swscale") ||
                                        fpath[i].ToString().ToLower().Contains("swresample") ||
                                        fpath[i].ToString().ToLower().Contains("xerces"))
                                    {
                                        DelList.Items.Add(fpath[i].ToString());
                                    }
                                    // The size check runs for every file, listed or not. A file
                                    // that vanishes in between throws, and the catch ends the
                                    // whole scan.
                                    var fileInfo = new FileInfo(fpath[i].ToString());
                                    if (fileInfo.Length <= 0)
                                    {
                                        try
                                        {
                                            File.Delete(fpath[i].ToString());
                                        }
                                        catch { }
                                    }
                                }
                            }
                            catch { }
                        }
                        // RemoveRSXCM forces the Legacy Mode menu for this step. The user's
                        // DeleteRadeonMenu, CompliModeSvrAticm and RadeonContextMode choices are
                        // saved in delCT, BackCustomCT and ctIndex, and step 98 puts them back.
                        if (RemoveRSXCM.Checked)
                        {
                            // Allow to change
                            delCT = DeleteRadeonMenu.Checked;
                            BackCustomCT = CompliModeSvrAticm.Checked;
                            ctIndex = RadeonContextMode.SelectedIndex;
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                + "] Info: Automatically adjust Radeon Software right-click context menu install mode！\r\n");
                            DeleteRadeonMenu.Checked = false;
                            // Compatible in this mode =>
                            CompliModeSvrAticm.Checked = true;
                            try
                            {
                                // Assigning SelectedItem needs the exact text "Legacy Mode" among
                                // RadeonContextMode's items; otherwise the selection doesn't
                                // change to it.
                                RadeonContextMode.SelectedItem = "Legacy Mode";
                            }
                            catch { }
                        }

                        // Write Setup at Compatible mode
                        if (RadeonSettingsUI.Checked || BACKUPRAD)
                        {
                            // Menu registration runs only for a compatible-mode menu that isn't
                            // being deleted. A CNext atiacm64.dll is unregistered first, with
                            // explorer.exe ended, and isInstKill then leads to RestExplorer at the
                            // end.
                            if (CompliModeSvrAticm.Checked && !DeleteRadeonMenu.Checked)
                            {
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Register Radeon Software Right-Click Context Menu Mode: "
                                    + RadeonContextMode.SelectedItem.ToString() + "！\r\n");
                                var isInstKill = false;
                                if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                                {
                                    // Kill explorer.exe
                                    KillApp("explorer.exe");
                                    isInstKill = true;
                                    // Remove under reg
                                    try
                                    {
                                        var Split96 = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                        Process RemoveAmdaCtx1 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /u /s \"" + Split96 + "\"",
                                            },
                                        };
                                        RemoveAmdaCtx1.Start();
                                        RemoveAmdaCtx1.WaitForExit();
                                        RemoveAmdaCtx1.Close();
                                    }
                                    catch { }
                                }
                                // Standard Mode takes atiacm64.dll and atiacmLocalisation.ini from
                                // the driver folder beside getDevicePath(), in the
                                // CheckGPUDriverRequire subfolder, and only when CNext\CNext lacks
                                // them. It then copies each API item not yet present there from
                                // SetupSTM.
                                if (RadeonContextMode.SelectedItem.ToString().Equals("Standard Mode"))
                                {
                                    if (getDevicePath() != string.Empty)
                                    {
                                        // Substring up to LastIndexOf plus one keeps the folder
                                        // with its trailing backslash, so X\Y\a.inf gives X\Y\. A
                                        // path with no backslash gives an empty prefix.
                                        if (File.Exists(getDevicePath().Substring(0,
                                            getDevicePath().LastIndexOf("\\") + 1) +
                                            CheckGPUDriverRequire(getDevicePath()) + "\\atiacm64.dll") &&
                                            !File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                                        {
                                            try
                                            {
                                                File.Copy(getDevicePath().Substring(0,
                                                    getDevicePath().LastIndexOf("\\") + 1) +
                                                    CheckGPUDriverRequire(getDevicePath()) + "\\atiacm64.dll",
                                                    "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll", true);
                                            }
                                            catch { }
                                        }
                                        if (File.Exists(getDevicePath().Substring(0,
                                            getDevicePath().LastIndexOf("\\") + 1) +
                                            CheckGPUDriverRequire(getDevicePath()) + "\\atiacmLocalisation.ini") &&
                                            !File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacmLocalisation.ini"))
                                        {
                                            try
                                            {
                                                File.Copy(getDevicePath().Substring(0,
                                                    getDevicePath().LastIndexOf("\\") + 1) +
                                                    CheckGPUDriverRequire(getDevicePath()) + "\\atiacmLocalisation.ini",
                                                    "C:\\Program Files\\AMD\\CNext\\CNext\\atiacmLocalisation.ini", true);
                                            }
                                            catch { }
                                        }
                                    }
                                    // Binary
                                    for (var i = 0; i < API.Items.Count; i++)
                                    {
                                        // For an item \DisplayDriver\n.dll, the source is
                                        // SetupSTM\DisplayDriver\n.dll_ and the target is
                                        // CNext\CNext\n.dll; the \DisplayDriver part is dropped
                                        // only for the target.
                                        if (!File.Exists("C:\\Program Files\\AMD\\CNext\\CNext" +
                                            API.Items[i].ToString().Replace("\\DisplayDriver", string.Empty)))
                                        {
                                            var dmg = API.Items[i].ToString().Replace("\\DisplayDriver", string.Empty);
                                            if (File.Exists(Application.StartupPath + "\\SetupSTM" + API.Items[i].ToString()
                                                + "_"))
                                            {
                                                try
                                                {
                                                    File.Copy(Application.StartupPath + "\\SetupSTM" +
                                                        API.Items[i].ToString() + "_",
                                                        "C:\\Program Files\\AMD\\CNext\\CNext" + dmg, true);
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Register Successfully registered Software Right-Click Context Menu！\r\n");
                                }
                                if (RadeonContextMode.SelectedItem.ToString().Equals("Microsoft Store"))
                                {
                                    // Microsoft Store mode copies the same items but overwrites
                                    // targets that already exist.
                                    for (var op = 0; op < API.Items.Count; op++)
                                    {
                                        var dmg = API.Items[op].ToString().Replace("\\DisplayDriver",
                                            string.Empty);
                                        if (File.Exists(Application.StartupPath + "\\SetupSTM" + API.Items[op].ToString()
                                            + "_"))
                                        {
                                            try
                                            {
                                                File.Copy(Application.StartupPath + "\\SetupSTM" + API.Items[op].ToString()
                                                    + "_",
                                                    "C:\\Program Files\\AMD\\CNext\\CNext" + dmg, true);
                                            }
                                            catch { }
                                        }
                                    }
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                        + "] Info: Register Successfully registered Software Right-Click Context Menu！\r\n");
                                }
                                // Legacy Mode renames atiacm64.dll to atiacm64.dll_ with move /y,
                                // so no file remains under the DLL's own name. It then writes the
                                // classic menu keys, preferring RadeonSoftware.exe over
                                // RadeonSettings.exe.
                                if (RadeonContextMode.SelectedItem.ToString().Equals("Legacy Mode"))
                                {
                                    if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                                    {
                                        try
                                        {
                                            var major = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                            Process moveMenuDll = new Process();
                                            moveMenuDll.StartInfo.UseShellExecute = false;
                                            moveMenuDll.StartInfo.CreateNoWindow = true;
                                            moveMenuDll.StartInfo.RedirectStandardOutput = true;
                                            moveMenuDll.StartInfo.RedirectStandardError = true;
                                            moveMenuDll.StartInfo.FileName = "cmd.exe";
                                            moveMenuDll.StartInfo.Arguments = "/c move /y \"" + major + "\" \"" + major + "_\"";
                                            moveMenuDll.Start();
                                            moveMenuDll.WaitForExit();
                                            moveMenuDll.Close();
                                        }
                                        catch { }
                                    }
                                    if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSoftware.exe"))
                                    {
                                        var kkk = Resources.RadeonKeyRC;
                                        kkk = kkk.Replace("<RadeonKey>", "RadeonSoftware.exe");
                                        if (kkk != string.Empty)
                                        {
                                            RegImport(kkk);
                                        }
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                            + "] Info: Register Successfully registered Software Right-Click Context Menu！\r\n");
                                    }
                                    else
                                    {
                                        if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSettings.exe"))
                                        {
                                            var kkk = Resources.RadeonKeyRC;
                                            kkk = kkk.Replace("<RadeonKey>", "RadeonSettings.exe");
                                            if (kkk != string.Empty)
                                            {
                                                RegImport(kkk);
                                            }
                                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                                + "] Info: Register Successfully registered Software Right-Click Context Menu！\r\n");
                                        }
                                    }
                                }
                                // Standard and Store modes register the CNext atiacm64.dll
                                // silently with regsvr32, even if the copies above failed.
                                if (RadeonContextMode.SelectedItem.ToString().Equals("Standard Mode")
                                    || RadeonContextMode.SelectedItem.ToString().Equals("Microsoft Store"))
                                {
                                    try
                                    {
                                        var Cuy = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                        Process registerMenuDll = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /s \"" + Cuy + "\"",
                                            },
                                        };
                                        registerMenuDll.Start();
                                        registerMenuDll.WaitForExit();
                                        registerMenuDll.Close();
                                    }
                                    catch { }

                                    // Outside Store mode, on systems whose version text lacks
                                    // "Windows 10", the CLSID key named below is deleted after
                                    // registration.
                                    if (!RadeonContextMode.SelectedItem.ToString().Equals("Microsoft Store")
                                        && (!CalveNex.GetWindowsVersion().Contains("Windows 10")))
                                    {
                                        // Locked Method
                                        try
                                        {
                                            var RemoveReg576 = "reg delete \"HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\CLSID\\{5E2121EE-0300-11D4-8D3B-444553540000}\" /f";
                                            Process removeClsid = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = "C:\\Windows\\System32\\cmd.exe",
                                                    Arguments = "/c " + RemoveReg576,
                                                },
                                            };
                                            removeClsid.Start();
                                            removeClsid.WaitForExit();
                                            removeClsid.Close();
                                        }
                                        catch { }
                                    }
                                }
                                // explorer.exe was ended only when a CNext DLL existed at the
                                // start, so it is restarted only in that case.
                                if (isInstKill)
                                {
                                    // Restart explorer
                                    RestExplorer();
                                }
                            }
                            else
                            {
                                // When compatible mode is off or the menu is to be deleted,
                                // RCRemoved is imported instead.
                                RegImport(Resources.RCRemoved);
                            }
                        }
                    }
                }

                // Step 91 imports cn_default and dvr_default when the UI was installed or
                // restored. For a restored backup, each is imported only when its keys are
                // missing, so restored settings stay. A fresh UI install always gets both.
                if (InstallProgressCount == 91 && !EnabledInstallHIPOnlyMode)
                {
                    if (RadeonSettingsUI.Checked || (BACKUPRAD && AutoBackupRadeonPanel.Checked))
                    {
                        bool x1 = false;
                        try
                        {
                            // OpenSubKey returns null for a missing key, so x1 is true only when
                            // SOFTWARE\AMD\CN\Performance exists.
                            if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\AMD\\CN\\Performance") != null)
                            {
                                x1 = true;
                            }
                        }
                        catch { }
                        bool x2 = false;
                        try
                        {
                            Microsoft.Win32.RegistryKey DVR1 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\AMD\\DVR");
                            Microsoft.Win32.RegistryKey DVR2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                                "SOFTWARE\\AMD\\DVR\\DefaultScene");
                            // x2 needs both DVR and DVR\DefaultScene. Either one missing brings
                            // back the DVR defaults.
                            if (DVR1 != null && DVR2 != null)
                            {
                                x2 = true;
                            }
                        }
                        catch { }
                        if (BACKUPRAD && AutoBackupRadeonPanel.Checked)
                        {
                            if (!x1)
                            {
                                RegImport(Resources.cn_default);
                            }
                            if (!x2)
                            {
                                RegImport(Resources.dvr_default);
                            }
                        }
                        else
                        {
                            // RadeonSettingsUI without a backup flag lands here, overwriting the
                            // CN and DVR keys with defaults.
                            RegImport(Resources.cn_default);
                            RegImport(Resources.dvr_default);
                        }
                    }
                }
                // Step 92 runs RadeonSettingsInstall under the same UI-or-restore test as step 91.
                if (InstallProgressCount == 92 && !EnabledInstallHIPOnlyMode)
                {
                    if (RadeonSettingsUI.Checked || (BACKUPRAD && AutoBackupRadeonPanel.Checked))
                    {
                        RadeonSettingsInstall();
                    }
                }
                // With DeleteRadeonMenu or RemoveRSXCM, step 93 removes the context menu.
                // Otherwise steps 94 and 95 below install it.
                if (DeleteRadeonMenu.Checked || RemoveRSXCM.Checked)
                {
                    if (InstallProgressCount == 93 && !EnabledInstallHIPOnlyMode)
                    {
                        if (RadeonSettingsUI.Checked || (BACKUPRAD && AutoBackupRadeonPanel.Checked))
                        {
                            // Kill explorer.exe
                            KillApp("explorer.exe");
                            // Remove under reg
                            var KyM = string.Empty;
                            // The driver-folder atiacm64.dll is unregistered when it exists,
                            // otherwise the CNext copy. Both registry entries and the CNext DLL
                            // and ini are then removed, BACKUPRAD is cleared and explorer
                            // restarted.
                            if (getDevicePath() != string.Empty)
                            {
                                if (File.Exists(getDevicePath().Substring(0,
                                        getDevicePath().LastIndexOf("\\") + 1) +
                                        CheckGPUDriverRequire(getDevicePath()) + "\\atiacm64.dll"))
                                {
                                    try
                                    {
                                        KyM = getDevicePath().Substring(0,
                                            getDevicePath().LastIndexOf("\\") + 1) +
                                            CheckGPUDriverRequire(getDevicePath()) + "\\atiacm64.dll";
                                        Process RemoveAmdaCtx1 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /u /s \"" + KyM + "\"",
                                            },
                                        };
                                        RemoveAmdaCtx1.Start();
                                        RemoveAmdaCtx1.WaitForExit();
                                        RemoveAmdaCtx1.Close();
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // This falls back to the CNext copy when the driver folder has
                                    // no DLL.
                                    if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                                    {
                                        try
                                        {
                                            KyM = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                            Process RemoveAmdaCtx1 = new Process
                                            {
                                                StartInfo =
                                                {
                                                    UseShellExecute = false,
                                                    CreateNoWindow = true,
                                                    RedirectStandardOutput = true,
                                                    RedirectStandardError = true,
                                                    FileName = "C:\\Windows\\System32\\cmd.exe",
                                                    Arguments = "/c regsvr32 /u /s \"" + KyM + "\"",
                                                },
                                            };
                                            RemoveAmdaCtx1.Start();
                                            RemoveAmdaCtx1.WaitForExit();
                                            RemoveAmdaCtx1.Close();
                                        }
                                        catch { }
                                    }
                                }
                            }
                            else
                            {
                                if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                                {
                                    try
                                    {
                                        KyM = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                        Process RemoveAmdaCtx1 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /u /s \"" + KyM + "\"",
                                            },
                                        };
                                        RemoveAmdaCtx1.Start();
                                        RemoveAmdaCtx1.WaitForExit();
                                        RemoveAmdaCtx1.Close();
                                    }
                                    catch { }
                                }
                            }
                            // Removed reg
                            try
                            {
                                // Both deletions run without checking that the keys exist; reg
                                // delete fails quietly inside the hidden cmd when they don't.
                                var RemoveReg576 = "reg delete \"HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\CLSID\\{5E2121EE-0300-11D4-8D3B-444553540000}\" /f";
                                Process removeClsid = new Process
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                        FileName = "C:\\Windows\\System32\\cmd.exe",
                                        Arguments = "/c " + RemoveReg576,
                                    },
                                };
                                removeClsid.Start();
                                removeClsid.WaitForExit();
                                removeClsid.Close();
                            }
                            catch { }
                            // Removed reg
                            try
                            {
                                var RemoveReg576 = "reg delete \"HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\PackagedCom\\ClassIndex\\{FDADFEE3-02D1-4E7C-A511-380F4C98D73B}\" /f";
                                Process removeClassIndex = new Process
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                        FileName = "C:\\Windows\\System32\\cmd.exe",
                                        Arguments = "/c " + RemoveReg576,
                                    },
                                };
                                removeClassIndex.Start();
                                removeClassIndex.WaitForExit();
                                removeClassIndex.Close();
                            }
                            catch { }

                            // Delete Binary
                            if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                            {
                                try
                                {
                                    File.Delete("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll");
                                }
                                catch { }
                            }
                            // The ini is deleted with lowercase letters in its name, which matches
                            // on Windows because file names there ignore case.
                            if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacmlocalisation.ini"))
                            {
                                try
                                {
                                    File.Delete("C:\\Program Files\\AMD\\CNext\\CNext\\atiacmlocalisation.ini");
                                }
                                catch { }
                            }

                            // Cancel Auto-Backup
                            if (BACKUPRAD && AutoBackupRadeonPanel.Checked)
                            {
                                BACKUPRAD = false;
                            }

                            // Restart explorer
                            RestExplorer();
                        }
                    }
                }
                else
                {
                    // When the menu is kept, step 94 registers the driver-folder atiacm64.dll.
                    // Step 95, if CNext has a copy and compatible mode is off, unregisters it,
                    // ends explorer.exe, registers it again and restarts explorer.
                    if (!EnabledInstallHIPOnlyMode)
                    {
                        // Hook appx
                        if (InstallProgressCount == 94)
                        {
                            // Step 94 does nothing when getDevicePath() is empty or the driver
                            // folder has no DLL.
                            var KyM = string.Empty;
                            if (getDevicePath() != string.Empty)
                            {
                                if (File.Exists(getDevicePath().Substring(0,
                                        getDevicePath().LastIndexOf("\\") + 1) +
                                        CheckGPUDriverRequire(getDevicePath()) + "\\atiacm64.dll"))
                                {
                                    try
                                    {
                                        KyM = getDevicePath().Substring(0,
                                            getDevicePath().LastIndexOf("\\") + 1) +
                                            CheckGPUDriverRequire(getDevicePath()) + "\\atiacm64.dll";
                                        Process RemoveAmdaCtx1 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /s \"" + KyM + "\"",
                                            },
                                        };
                                        RemoveAmdaCtx1.Start();
                                        RemoveAmdaCtx1.WaitForExit();
                                        RemoveAmdaCtx1.Close();
                                    }
                                    catch { }
                                }
                            }
                        }
                        if (InstallProgressCount == 95)
                        {
                            if (File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll"))
                            {
                                if (!CompliModeSvrAticm.Checked)
                                {
                                    try
                                    {
                                        var KyM = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                        Process RemoveAmdaCtx1 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /u /s \"" + KyM + "\"",
                                            },
                                        };
                                        RemoveAmdaCtx1.Start();
                                        RemoveAmdaCtx1.WaitForExit();
                                        RemoveAmdaCtx1.Close();
                                    }
                                    catch { }

                                    // Kill explorer.exe
                                    KillApp("explorer.exe");
                                    try
                                    {
                                        var KyM = "C:\\Program Files\\AMD\\CNext\\CNext\\atiacm64.dll";
                                        Process RemoveAmdaCtx1 = new Process
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "C:\\Windows\\System32\\cmd.exe",
                                                Arguments = "/c regsvr32 /s \"" + KyM + "\"",
                                            },
                                        };
                                        RemoveAmdaCtx1.Start();
                                        RemoveAmdaCtx1.WaitForExit();
                                        RemoveAmdaCtx1.Close();
                                    }
                                    catch { }
                                    // Restart explorer
                                    RestExplorer();
                                }

                                // Nof07 is the chosen package file name, built the same way as at
                                // step 40, and is used to test whether that file exists under
                                // MSStore.
                                var Nof07 = string.Empty;

                                try
                                {
                                    Nof07 = AMDGraphicsAppxPackage +
                                        MSIXPack.Items[MSIXPack.SelectedIndex].ToString();
                                }
                                catch { }

                                // With compatible mode off, the CLSID key is removed on systems
                                // whose version text lacks "Windows 10". This is skipped when a
                                // real MSIX package file exists under MSStore.
                                if (!CompliModeSvrAticm.Checked)
                                {
                                    // Tweak for UWP App Ver
                                    if (!UseUWPAppx.Checked ||
                                        (UseUWPAppx.Checked &&
                                        !File.Exists(Application.StartupPath + "\\MSStore\\" + Nof07)) ||
                                        (UseUWPAppx.Checked && MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
                                    {
                                        if (!CalveNex.GetWindowsVersion().Contains("Windows 10"))
                                        {
                                            // Locked Method
                                            try
                                            {
                                                var RemoveReg576 = "reg delete \"HKEY_LOCAL_MACHINE\\SOFTWARE\\Classes\\CLSID\\{5E2121EE-0300-11D4-8D3B-444553540000}\" /f";

                                                Process removeClsid = new Process
                                                {
                                                    StartInfo =
                                                    {
                                                        UseShellExecute = false,
                                                        CreateNoWindow = true,
                                                        RedirectStandardOutput = true,
                                                        RedirectStandardError = true,
                                                        FileName = "C:\\Windows\\System32\\cmd.exe",
                                                        Arguments = "/c " + RemoveReg576,
                                                    },
                                                };
                                                removeClsid.Start();
                                                removeClsid.WaitForExit();
                                                removeClsid.Close();
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                // Without RemoveRSXCM, an installed or restored UI gets RCRemoved
                                // imported at this step.
                                if (!RemoveRSXCM.Checked)
                                {
                                    if (RadeonSettingsUI.Checked || BACKUPRAD)
                                    {
                                        RegImport(Resources.RCRemoved);
                                    }
                                }
                            }

                            // Cancel Auto-Backup
                            if (BACKUPRAD && AutoBackupRadeonPanel.Checked)
                            {
                                BACKUPRAD = false;
                            }
                        }
                    }
                }
                if (InstallProgressCount == 96)
                {
                    // Under "use CalveNex defaults", GFGEnableAPIProcess runs when AFMFAPIs and
                    // RadeonSettingsUI are set and the panel check or a real UWP package holds.
                    // "Customize by user" also needs AFMFCHK clear, while "enable all" ignores
                    // AFMFCHK.
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") ||
                        CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features") ||
                        CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                    {
                        if (CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                        {
                            if (AFMFAPIs.Checked && RadeonSettingsUI.Checked
                                    && (GPURadeonUIInstallChecker()
                                        || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))))
                            {
                                GFGEnableAPIProcess();
                            }
                        }
                        else
                        {
                            if (AFMFAPIs.Checked && !AFMFCHK.Checked)
                            {
                                if (RadeonSettingsUI.Checked
                                    && (GPURadeonUIInstallChecker()
                                        || (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))))
                                {
                                    GFGEnableAPIProcess();
                                }
                            }
                            else
                            {
                                if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features"))
                                {
                                    if (AFMFAPIs.Checked && RadeonSettingsUI.Checked)
                                    {
                                        if (GPURadeonUIInstallChecker() ||
                                        (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                                        {
                                            GFGEnableAPIProcess();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Fix Radeon UI messed
                    if (RADGraphics.Checked && RadeonGPUDrinerInstalled)
                    {
                        // ParOGL is 0 while step 96 works and 1 once it finishes.
                        ParOGL = 0;
                        // AMDOCLDialog stops both timers before AutoFixed runs, and nothing in
                        // this method starts ProcessTimer again. ParOGL is still set to 1 below,
                        // so step 97 can show its dialog once ticking resumes.
                        if (AMDOCLDialog.Checked)
                        {
                            ProcessTimer.Stop();
                            SyncProgress.Stop();
                            // OpenCL Test
                            AMDOpenCLFixed openclForm = new AMDOpenCLFixed(this, false);
                            // Test compability
                            openclForm.AutoFixed(true);
                        }
                    }

                    // Register
                    if (AutoULPSdis.Checked || ReBarAutoOff.Checked || EnableHagsSupport.Checked)
                    {
                        // A separate AMDOpenCLFixed instance applies the ULPS, SAM and HAGS
                        // choices, each only when its box is set.
                        AMDOpenCLFixed openclForm = new AMDOpenCLFixed(this, false);
                        if (AutoULPSdis.Checked)
                            openclForm.AutoDisableULPS();
                        if (ReBarAutoOff.Checked)
                            openclForm.AutoDisableSAM();
                        if (EnableHagsSupport.Checked)
                            openclForm.AutoEnableHags();
                    }

                    ParOGL = 1;
                }

                // Step 97 shows the component manager when ParOGL is 1, AMDCCUMDDialog is set and
                // GetAMDCCUMDOpen agrees. It stops both timers first.
                if (InstallProgressCount == 97 && ParOGL == 1)
                {
                    if (RADGraphics.Checked && RadeonGPUDrinerInstalled)
                    {
                        // Show raw install CCCUM-MD
                        if (AMDCCUMDDialog.Checked)
                        {
                            if (GetAMDCCUMDOpen())
                            {
                                ProcessTimer.Stop();
                                SyncProgress.Stop();
                                // aaR is the text of Lc's selected item, or empty when reading it
                                // throws.
                                var aaR = string.Empty;
                                try
                                {
                                    aaR = Lc.SelectedItem.ToString();
                                }
                                catch { }
                                AMDComponentManager componentForm = new AMDComponentManager(this, true, aaR);
                                // ShowDialog is modal, so this tick continues into the overlay
                                // block below only after the dialog closes.
                                componentForm.ShowDialog();
                            }
                        }
                    }
                    // Stop process
                    ParOGL = 0;
                }

                // Runs only with "use CalveNex defaults"; other presets go through
                // StartRadeonTweaker. AllowRSOverlay is written as the REG_SZ "false" when
                // disRadeonDTO is set and "true" otherwise. It goes to every adapter subkey
                // 0000–0099 of this class key whose InfSection contains "ati2mtag", and to the CN
                // key under HKLM and HKCU.
                if (InstallProgressCount == 97 && RadeonSettingsUI.Checked)
                {
                    // The overlay block needs the same install-path test as the earlier UI steps.
                    // dvrPatcherProcess runs for every preset.
                    if (GPURadeonUIInstallChecker() ||
                        (UseUWPAppx.Checked && (!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
                    {
                        // Process
                        dvrPatcherProcess();

                        // User Radeon Tweaker
                        if (!CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                        {
                            // Any preset other than "Ignore, use CalveNex defaults" leaves the
                            // overlay to StartRadeonTweaker.
                            StartRadeonTweaker();
                        }
                        else
                        {
                            // Simple Basis
                            if (disRadeonDTO.Checked)
                            {
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Disabling Radeon Overlay Feature...\r\n");
                                // Loop Patch
                                for (var rr = 0; rr < 100; rr++)
                                {
                                    // Subkeys are zero-padded to four digits: rr 7 gives "0007"
                                    // and rr 42 gives "0042".
                                    var RegCode = "00";
                                    if (rr <= 9)
                                    {
                                        RegCode = "000" + rr.ToString();
                                    }
                                    else
                                    {
                                        RegCode = "00" + rr.ToString();
                                    }
                                    try
                                    {
                                        var storeOur = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                                            "SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + RegCode);
                                        if (storeOur != null)
                                        {
                                            try
                                            {
                                                var reW = string.Empty;
                                                try
                                                {
                                                    // Convert.ToString of a missing value gives an empty
                                                    // string, so a subkey without InfSection simply
                                                    // doesn't match.
                                                    reW = Convert.ToString(storeOur.GetValue("InfSection"));
                                                }
                                                catch { }
                                                if (reW.ToLower().Contains("ati2mtag"))
                                                {
                                                    // REGVALUE and REGNUMBER are text markers replaced
                                                    // to build one REG ADD command. /f overwrites an
                                                    // existing value without asking.
                                                    var disableKJ = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\""
                                                        .Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + RegCode);
                                                    disableKJ = disableKJ.Replace("REGNUMBER", "false");
                                                    Process Dis = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                            UseShellExecute = false,
                                                            CreateNoWindow = true,
                                                            WindowStyle = ProcessWindowStyle.Hidden,
                                                            FileName = "cmd.exe",
                                                            Arguments = "/c " + disableKJ,
                                                        },
                                                    };
                                                    // One hidden cmd runs per matching adapter subkey,
                                                    // each waited on before the next subkey is read.
                                                    Dis.Start();
                                                    Dis.WaitForExit();
                                                    Dis.Close();
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    catch { }
                                }

                                // User UI
                                try
                                {
                                    // The CN keys under HKLM and HKCU get the same value after the
                                    // adapter loop, each through its own cmd.
                                    var disableKJ = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\""
                                        .Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                                    disableKJ = disableKJ.Replace("REGNUMBER", "false");
                                    Process Dis = new Process
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = ProcessWindowStyle.Hidden,
                                            FileName = "cmd.exe",
                                            Arguments = "/c " + disableKJ,
                                        },
                                    };
                                    Dis.Start();
                                    Dis.WaitForExit();
                                    Dis.Close();
                                }
                                catch { }
                                // User UI
                                try
                                {
                                    var disableKJ = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\""
                                        .Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                                    disableKJ = disableKJ.Replace("REGNUMBER", "false");
                                    Process Dis = new Process
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = ProcessWindowStyle.Hidden,
                                            FileName = "cmd.exe",
                                            Arguments = "/c " + disableKJ,
                                        },
                                    };
                                    Dis.Start();
                                    Dis.WaitForExit();
                                    Dis.Close();
                                }
                                catch { }

                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Radeon Overlay Feature Disabled！\r\n");
                            }
                            else
                            {
                                // This branch is identical to the one above except that "true" is
                                // written.
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Enabling Radeon Overlay Feature...\r\n");
                                for (var rr = 0; rr < 100; rr++)
                                {
                                    var RegCode = "00";
                                    if (rr <= 9)
                                    {
                                        RegCode = "000" + rr.ToString();
                                    }
                                    else
                                    {
                                        RegCode = "00" + rr.ToString();
                                    }
                                    try
                                    {
                                        var storeOur = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                                            "SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + RegCode);
                                        if (storeOur != null)
                                        {
                                            try
                                            {
                                                var reW = string.Empty;
                                                try
                                                {
                                                    reW = Convert.ToString(storeOur.GetValue("InfSection"));
                                                }
                                                catch { }
                                                if (reW.ToLower().Contains("ati2mtag"))
                                                {
                                                    var disableKJ = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\""
                                                        .Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + RegCode);
                                                    disableKJ = disableKJ.Replace("REGNUMBER", "true");
                                                    Process Dis = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                            UseShellExecute = false,
                                                            CreateNoWindow = true,
                                                            WindowStyle = ProcessWindowStyle.Hidden,
                                                            FileName = "cmd.exe",
                                                            Arguments = "/c " + disableKJ,
                                                        },
                                                    };
                                                    Dis.Start();
                                                    Dis.WaitForExit();
                                                    Dis.Close();
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    catch { }
                                }
                                try
                                {
                                    var disableKJ = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\""
                                        .Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                                    disableKJ = disableKJ.Replace("REGNUMBER", "true");
                                    Process Dis = new Process
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = ProcessWindowStyle.Hidden,
                                            FileName = "cmd.exe",
                                            Arguments = "/c " + disableKJ,
                                        },
                                    };
                                    Dis.Start();
                                    Dis.WaitForExit();
                                    Dis.Close();
                                }
                                catch { }
                                try
                                {
                                    var disableKJ = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\""
                                        .Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                                    disableKJ = disableKJ.Replace("REGNUMBER", "true");
                                    Process Dis = new Process
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = ProcessWindowStyle.Hidden,
                                            FileName = "cmd.exe",
                                            Arguments = "/c " + disableKJ,
                                        },
                                    };
                                    Dis.Start();
                                    Dis.WaitForExit();
                                    Dis.Close();
                                }
                                catch { }

                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                                    + "] Info: Radeon Overlay Feature Tweaked！\r\n");
                            }
                        }
                    }
                }
                // Step 98 puts back the three menu settings saved at step 90, under the same
                // RemoveRSXCM test, so they only change when step 90 changed them.
                if (InstallProgressCount == 98)
                {
                    if (RemoveRSXCM.Checked)
                    {
                        DeleteRadeonMenu.Checked = delCT;
                        CompliModeSvrAticm.Checked = BackCustomCT;
                        try
                        {
                            RadeonContextMode.SelectedIndex = ctIndex;
                        }
                        catch { }
                    }

                    if (!EnabledInstallHIPOnlyMode)
                    {
                        // Noise-suppression items are cleaned up when Noise is clear, when its exe
                        // is missing from System32\AMD\ANR, or when TessellCHK is set.
                        if (!Noise.Checked || !File.Exists("C:\\Windows\\System32\\AMD\\ANR\\AMDNoiseSuppression.exe") ||
                            TessellCHK.Checked)
                        {
                            KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\1F8FE250DC44AF15A82AA51776B5FBC9");
                            CalveNex.AMDNoiseSuppressionCleanup();
                        }
                        // Without LauncherRSXRuntime.exe in CNext\CNext, the three keys that go
                        // with it are removed.
                        if (!File.Exists("C:\\Program Files\\AMD\\CNext\\CNext\\LauncherRSXRuntime.exe"))
                        {
                            KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\BBAB4AFE8C8BB9A5DBCAF4EBAFD870CE");
                            KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\CB5B5CED2797A2042A94E565A19C830C");
                            KillReg("HKEY_CLASSES_ROOT\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\AppModel\\SystemAppData\\AdvancedMicroDevicesInc-RSXCM_fhmx3h6dzfmvj");
                        }
                        // AMDComponentsCleanup runs only when the CNext\CNext folder is gone
                        // entirely.
                        if (!Directory.Exists("C:\\Program Files\\AMD\\CNext\\CNext"))
                        {
                            CalveNex.AMDComponentsCleanup();
                        }
                        // KillRegSubKey is given the HKLM CN key with the names CNVersion and
                        // DriverVersion, outside EnabledInstallHIPOnlyMode.
                        KillRegSubKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN", "CNVersion");
                        KillRegSubKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN", "DriverVersion");
                    }
                }

                // Step 99 deletes the .pcc files in AMDConfig and the menu batch file, then runs
                // RadeonPanelUWPLoginInstallation and RunasAMDInstallMan.
                if (InstallProgressCount == 99 && !EnabledInstallHIPOnlyMode)
                {
                    CalveNex.CleanupAMDSettings();
                    // Each deletion is guarded by its own existence check and try, so one locked
                    // file doesn't stop the rest.
                    if (File.Exists(Application.StartupPath + "\\SetupSTM\\ATICNextMenu.cn.bat"))
                    {
                        try { File.Delete(Application.StartupPath + "\\SetupSTM\\ATICNextMenu.cn.bat"); }
                        catch { }
                    }
                    if (File.Exists("C:\\ProgramData\\AMDConfig\\RegData.pcc"))
                    {
                        try
                        { File.Delete("C:\\ProgramData\\AMDConfig\\RegData.pcc"); }
                        catch { }
                    }
                    if (File.Exists("C:\\ProgramData\\AMDConfig\\UserRegData.pcc"))
                    {
                        try
                        { File.Delete("C:\\ProgramData\\AMDConfig\\UserRegData.pcc"); }
                        catch { }
                    }
                    if (File.Exists("C:\\ProgramData\\AMDConfig\\CNRegData.pcc"))
                    {
                        try
                        { File.Delete("C:\\ProgramData\\AMDConfig\\CNRegData.pcc"); }
                        catch { }
                    }
                    if (File.Exists("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc"))
                    {
                        try
                        { File.Delete("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc"); }
                        catch { }
                    }
                    if (File.Exists("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc"))
                    {
                        try
                        { File.Delete("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc"); }
                        catch { }
                    }
                    if (File.Exists("C:\\ProgramData\\AMDConfig\\VRRegData.pcc"))
                    {
                        try
                        { File.Delete("C:\\ProgramData\\AMDConfig\\VRRegData.pcc"); }
                        catch { }
                    }

                    // Login UWP AMD Install Manager
                    RadeonPanelUWPLoginInstallation();

                    // Restart AMDInstallMan
                    RunasAMDInstallMan();
                }
            }

            catch { }

            #endregion 2996

            #region triggers

            // Delayed Service
            if (InstallProgressCount == 94 && InstallAMDRadeonProvideDefender.Checked)
            {
                // These triggers run outside the try, after any counter jumps in this tick, and
                // only when InstallAMDRadeonProvideDefender is set. At step 94, when
                // AMDRadeonProvideDefenderServchecker returns true, the service log is cleared
                // through a SACUtility that the using statement disposes at once.
                if (AMDRadeonProvideDefenderServchecker())
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                        + "] Info: Uninstalling AMD Software: Adrenalin Edition Provide Defender！\r\n");
                    // Delete LOG
                    using (SACUtility sacUtility = new SACUtility(Lc.Text, CalveNex, true, this, false, false, false, false, false, string.Empty, false, false)) sacUtility.CleanupAMDRadeonProvideDefendererviceLog();
                }
            }
            // Step 95 installs the provide-defender service that step 0 stopped; the finishing
            // block later calls RestoreAMDRadeonProvideDefender.
            if (InstallProgressCount == 95 && InstallAMDRadeonProvideDefender.Checked)
            {
                // Install AMD Software: Adrenalin Edition Provide Defender
                InstallAMDRadeonProvideDefenderService();
            }

            #endregion triggers

            #region 3001

            // At 100 or more the run ends. This block does its work once, because it stops
            // ProcessTimer below. Step 3 can land here in the same tick by setting 100.
            if (InstallProgressCount >= 100)
            {
                // Delete Log 100%
                if (File.Exists("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
                {
                    try
                    {
                        File.Delete("C:\\ProgramData\\AMDConfig\\AMDInstall.log");
                    }
                    catch { }
                }
                // DirRootDX11 is deleted here as well as when the step-84 wait is abandoned, so
                // the DX11 working folder never outlives the run.
                if (Directory.Exists(DirRootDX11.Text))
                {
                    try
                    {
                        Directory.Delete(DirRootDX11.Text, true);
                    }
                    catch { }
                }

                // Reset Logo
                SettingIBeam();

                // Event
                BeamBox.SelectedIndexChanged += new EventHandler(BeamBox_SelectedIndexChanged);
                // Clean SetupControl from Global-Backup
                CleanUpGlobalBakcc();
                // CleanUpGlobalBakcc and CleanUpGlobalBIN64Bakcc run before CNext_Recover and
                // AMDConfig are deleted.
                CleanUpGlobalBIN64Bakcc();

                DelRootProgram("C:\\Program Files\\CNext_Recover");
                DelRootProgram("C:\\ProgramData\\AMDConfig");
                // The device list's selection handler is called directly with null sender and
                // arguments, so it must not rely on either.
                deviceList_SelectedIndexChanged(null, null);
                RecoverCCC = false;
                DelList.Items.Clear();
                LogInstall.Text = string.Empty;
                // All three timers stop here, which ends the run.
                RadeonInstallerSync.Stop();
                ProcessTimer.Stop();
                SyncProgress.Stop();
                // AppxCount, CCCInstallTimer and bwC return to their starting values, so step 40
                // in a later run unpacks the MSIX package again.
                AppxCount = 0.00m;
                CCCInstallTimer = 0;
                bwC = true;
                // RestUISyn receives the final button texts, progress 100 and "UWPMode", and
                // unlocks the options that SetUI locked on every tick.
                RestUISyn(0, "Close", "Install", true, 100, "UWPMode", 8, WU(), true);
                // Completed
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss")
                    + "] Info: Operation completed！\r\n");

                // Save Log
                SaveSetupControlLog("AMD-Software-Installer");

                // The title text returns to the setup name with RSCVersion appended.
                customTEXE.Text = "AMD Radeon Software Customize Setup v" + RSCVersion;

                // waitGD is set again so a later run's step 10 can hand off. Next come the
                // reversals of earlier steps: ModulePatcher(false, false) for step 5,
                // AMDInstallerBin(true) for step 6, and RestoreAMDRadeonProvideDefender for the
                // stop at step 0.
                waitGD = true;

                // Final DVR Patcher
                ModulePatcher(false, false);
                // Fix Driver
                RestoreDrv();
                // Remove Protected Files
                DeleteJXL();
                // Reset InstallMan Custom path
                AMDInstallerBin(true);
                // RestoreOpt and ResetOptions run after RestoreDrv and DeleteJXL, and before the
                // provide-defender service is restored.
                RestoreOpt();
                // reset custom arch-code
                ResetOptions();
                // Restore AMDRadeonProvideDefender
                RestoreAMDRadeonProvideDefender();

                // Kill leftover helper processes
                foreach (var killMSdr in Process.GetProcesses())
                {
                    // Only the processes named cmd or reg that this tool started are ended.
                    if (killMSdr.ProcessName.Equals("cmd") && IsOwnChildProcess(killMSdr))
                    {
                        try
                        { killMSdr.Kill(); }
                        catch { }
                    }
                }
                // Process.ProcessName carries no .exe suffix, so "reg" matches reg.exe. The
                // process list is read again here rather than reused from the cmd loop above.
                foreach (var killMSdr in Process.GetProcesses())
                {
                    if (killMSdr.ProcessName.Equals("reg") && IsOwnChildProcess(killMSdr))
                    {
                        try
                        { killMSdr.Kill(); }
                        catch { }
                    }
                }
            }
            #endregion 3001
        }

        #endregion 2993
    }
}
