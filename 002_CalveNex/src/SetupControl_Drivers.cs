/*
 * Patches driver files inside an unpacked driver package, restores earlier backups of them, and
 * handles the package-loading side of the setup form. DevPatching builds four lists: backups and
 * patch candidates, each for a primary and a combined target folder. When it finds work, it pauses
 * ProcessTimer and SyncProgress, saves the current progress value and status text, and starts
 * CopyDrvTimer. DrvTimerEvent then handles at most one file per tick: first it restores
 * *.CalveNexRestore backups, then it copies changed downloaded files over the targets, and at the
 * end it puts back the saved progress and restarts the paused timers. The other methods react to
 * option controls, read a registry flag, open a driver archive or package list, and refresh the
 * package view while its handlers are detached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Management;
using System.IO.Compression;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Tick handler for CopyDrvTimer, run as a two-stage state machine keyed by RumPMode: 0
        /// restores backups, 1 copies updates. CopyInt indexes the list being walked and restarts
        /// at 0 for each new list. BackupResValue, BackupCopyValue and BackupStd keep how many
        /// items the earlier lists covered, so the progress bar keeps counting up across all four
        /// lists. The flags ResComon, ResComon2, DevPh and DevPh2 say which lists still take part,
        /// and DevPatching sets all of them before starting the timer.
        /// </summary>
        private void DrvTimerEvent(Object myObject, EventArgs myEventArgs)
        {
            #region Level 1
            // Example: with 3 primary and 2 combined backups, the ticks at CopyInt 0 to 2 restore
            // the primary files. The tick at CopyInt 3 sets BackupResValue to 3, resets CopyInt
            // and handles the first combined file in the same tick, shown as 3. When CopyInt
            // reaches 2 on the combined list, ResComon2 is cleared. The next tick falls through to
            // the hand-over with BackupCopyValue = 2 + 3 = 5.
            if (RumPMode == 0)
            {
                CLOSEBtn.Enabled = false;
                // The bound is the size of both backup lists together. CopyInt restarts at 0 for
                // the second list, so it stays below this sum, and the flags, not this test,
                // decide when restoring ends.
                if (CopyInt < Dev_Res.Items.Count + Dev_Res2.Items.Count)
                {
                    if (ResComon || ResComon2)
                    {
                        if (ResComon)
                        {
                            if (CopyInt < Dev_Res.Items.Count)
                            {
                                // Zone is the backup's file name. Removing the 16-character suffix
                                // .CalveNexRestore gives the original name, so
                                // a.sys.CalveNexRestore becomes a.sys.
                                string Zone = string.Empty;
                                try { Zone = Path.GetFileName(Dev_Res.Items[CopyInt].ToString()); } catch { }

                                if (Zone != string.Empty)
                                {
                                    string Zone2 = string.Empty;
                                    // A name of 16 characters or fewer leaves Zone2 empty (exactly
                                    // 16 gives an empty string, fewer makes Substring throw), so
                                    // the item is skipped but still counted.
                                    try { Zone2 = Zone.Substring(0, Zone.Length - 16); } catch { }

                                    if (Zone2 != string.Empty)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Restoring file (Primary): " + Zone2 + "！\r\n");

                                        bool Restored = false;
                                        try
                                        {
                                            // The backup is copied over the original name,
                                            // replacing the patched file. The backup is deleted
                                            // only once that copy has succeeded, so a failed copy
                                            // leaves it in place for DevPatching to find again.
                                            File.Copy(CopyPrimary + "\\" + Zone, CopyPrimary + "\\" + Zone2, true);
                                            Restored = true;
                                        }
                                        catch { }

                                        if (Restored)
                                        {
                                            try
                                            {
                                                File.Delete(CopyPrimary + "\\" + Zone);
                                            }
                                            catch { }
                                        }

                                    }

                                }

                                // ProgressBar.Value throws when the number is outside
                                // Minimum..Maximum, so each progress update is wrapped and the bar
                                // keeps its last value in that case.
                                try { ProgressStateUI.Value = CopyInt; } catch { }
                                SetupButton.Text = "Restoring (" + CopyInt.ToString() + ")";
                                customTEXE.Text = "Scanning and restoring driver files...";
                                // The index advances even when the entry had no usable name, so
                                // one bad entry cannot hold the timer on the same index.
                                ++CopyInt;
                            }
                            else
                            {
                                // The primary list is done. Its length becomes the progress offset
                                // for the combined list, and PendingRun lets the combined list
                                // start in this same tick.
                                BackupResValue = CopyInt;
                                CopyInt = 0;
                                ResComon = false;
                                PendingRun = true;
                            }

                        }
                        else
                        {
                            // With no primary restore to do, the combined list may start at once,
                            // and BackupResValue stays 0.
                            PendingRun = true;
                        }


                        // Same steps as the primary list, but against CopyCombined and with
                        // progress shifted by the primary count.
                        if (PendingRun && ResComon2)
                        {
                            if (CopyInt < Dev_Res2.Items.Count)
                            {
                                string Zone = string.Empty;
                                try { Zone = Path.GetFileName(Dev_Res2.Items[CopyInt].ToString()); } catch { }

                                if (Zone != string.Empty)
                                {
                                    string Zone2 = string.Empty;
                                    try { Zone2 = Zone.Substring(0, Zone.Length - 16); } catch { }

                                    if (Zone2 != string.Empty)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Restoring file (Combined): " + Zone2 + "！\r\n");

                                        bool Restored = false;
                                        try
                                        {
                                            File.Copy(CopyCombined + "\\" + Zone, CopyCombined + "\\" + Zone2, true);
                                            Restored = true;
                                        }
                                        catch { }
                                        if (Restored)
                                        {
                                            try
                                            {
                                                File.Delete(CopyCombined + "\\" + Zone);
                                            }
                                            catch { }
                                        }
                                    }
                                }


                                try { ProgressStateUI.Value = CopyInt + BackupResValue; } catch { }
                                int Numera = CopyInt + BackupResValue;
                                SetupButton.Text = "Restoring (" + Numera.ToString() + ")";
                                customTEXE.Text = "Scanning and restoring driver files...";
                                ++CopyInt;
                            }
                            else
                            {
                                // With ResComon2 cleared, the next tick skips the restore branch
                                // and reaches the hand-over into Level 2.
                                ResComon2 = false;
                            }
                        }


                        // Any tick that starts with a restore flag set ends here, even if all it
                        // did was clear that flag.
                        return;
                    }

                }

                // Hand-over: BackupCopyValue is the number of restore items counted (the last
                // CopyInt plus BackupResValue) and becomes the offset for Level 2 progress.
                // RumPMode is set to 1 before the Level 2 test, so the first update step runs in
                // this same tick.
                BackupCopyValue = CopyInt + BackupResValue;
                CopyInt = 0;
                RumPMode = 1;
            }
            #endregion

            #region Level 2
            // Level 2 mirrors Level 1 for Dev_Drv and then Dev_Drv2, driven by DevPh and DevPh2.
            // PendStd and BackupStd play the roles that PendingRun and BackupResValue have above.
            if (RumPMode == 1)
            {
                if (CopyInt < Dev_Drv.Items.Count + Dev_Drv2.Items.Count)
                {

                    if (DevPh || DevPh2)
                    {
                        CLOSEBtn.Enabled = false;

                        if (DevPh == true)
                        {
                            if (CopyInt < Dev_Drv.Items.Count)
                            {
                                string FName = string.Empty;
                                string FName2 = string.Empty;
                                string ZName = string.Empty;
                                // The last-write times of the downloaded file and the target are
                                // compared as UTC strings, and equal strings mean nothing is
                                // copied. If either time cannot be read, its string stays empty
                                // and the file is skipped.
                                try { FName = File.GetLastWriteTimeUtc(Dev_Drv.Items[CopyInt].ToString()).ToString(); } catch { }

                                try { ZName = Path.GetFileName(Dev_Drv.Items[CopyInt].ToString()); } catch { }

                                if (ZName != string.Empty) { try { FName2 = File.GetLastWriteTimeUtc(CopyPrimary + "\\" + ZName).ToString(); } catch { } }

                                if (FName != string.Empty && FName2 != string.Empty && ZName != string.Empty)
                                {
                                    if (FName != FName2)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Updating file (Primary): " + ZName + "！\r\n");

                                        try
                                        {
                                            // The current target is saved as .CalveNexRestore
                                            // before it is overwritten, replacing any earlier
                                            // backup of that name, so Level 1 can put it back on a
                                            // later run.
                                            File.Copy(CopyPrimary + "\\" + ZName, CopyPrimary + "\\" + ZName + ".CalveNexRestore", true);
                                        }
                                        catch { }

                                        try
                                        {
                                            // The downloaded file replaces the target under the
                                            // same name, only after the old target was saved as
                                            // the backup.
                                            File.Copy(Dev_Drv.Items[CopyInt].ToString(), CopyPrimary + "\\" + ZName, true);
                                        }
                                        catch { }
                                    }

                                }

                                // Progress continues after the restore items. For example, 5
                                // restore items done and CopyInt 2 shows 7.
                                try { ProgressStateUI.Value = CopyInt + BackupCopyValue; } catch { }
                                int Numera = CopyInt + BackupCopyValue;
                                SetupButton.Text = "Updating (" + Numera.ToString() + ")";
                                customTEXE.Text = "Scanning and updating driver files...";
                                ++CopyInt;
                            }
                            else
                            {
                                // BackupStd keeps how many primary candidates were walked, so
                                // combined progress becomes CopyInt + BackupCopyValue + BackupStd.
                                BackupStd = CopyInt;
                                CopyInt = 0;
                                DevPh = false;
                                PendStd = true;
                            }
                        }
                        else
                        {
                            PendStd = true;
                        }

                        if (PendStd && DevPh2)
                        {


                            if (CopyInt < Dev_Drv2.Items.Count)
                            {
                                string FName = string.Empty;
                                string FName2 = string.Empty;
                                string ZName = string.Empty;
                                try { FName = File.GetLastWriteTimeUtc(Dev_Drv2.Items[CopyInt].ToString()).ToString(); } catch { }

                                try { ZName = Path.GetFileName(Dev_Drv2.Items[CopyInt].ToString()); } catch { }

                                if (ZName != string.Empty) { try { FName2 = File.GetLastWriteTimeUtc(CopyCombined + "\\" + ZName).ToString(); } catch { } }

                                if (FName != string.Empty && FName2 != string.Empty && ZName != string.Empty)
                                {
                                    if (FName != FName2)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Updating file (Combined): " + ZName + "！\r\n");

                                        try
                                        {
                                            File.Copy(CopyCombined + "\\" + ZName, CopyCombined + "\\" + ZName + ".CalveNexRestore", true);
                                        }
                                        catch { }

                                        try
                                        {
                                            File.Copy(Dev_Drv2.Items[CopyInt].ToString(), CopyCombined + "\\" + ZName, true);
                                        }
                                        catch { }
                                    }

                                }


                                try { ProgressStateUI.Value = CopyInt + BackupCopyValue + BackupStd; } catch { }
                                int Numera = CopyInt + BackupCopyValue + BackupStd;
                                SetupButton.Text = "Updating (" + Numera.ToString() + ")";
                                customTEXE.Text = "Scanning and updating driver files...";
                                ++CopyInt;
                            }
                            else
                            {
                                // With DevPh2 cleared, the next tick passes through Level 2 to the
                                // closing steps below.
                                DevPh2 = false;
                            }

                        }

                        return;
                    }


                }


                // Ends the run. It stops this timer, returns the bar to a 0 to 100 scale, and puts
                // back the value and status text DevPatching saved in BackProg and BackInfo.
                // InstallProgressCount gets the saved value too. Then the two timers DevPatching
                // paused are restarted and the close button is enabled again.
                CopyDrvTimer.Stop();

                ProgressStateUI.Value = 0;
                ProgressStateUI.Maximum = 100;
                InstallProgressCount = BackProg;
                ProgressStateUI.Value = BackProg;
                customTEXE.Text = BackInfo;
                ProcessTimer.Start();
                SyncProgress.Start();
                CLOSEBtn.Enabled = true;
            }
            #endregion
        }

        private void AFMFAPIs_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void UserApps_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Applies the chosen preset to the dependent options. The enable and disable presets set
        /// fixed states and lock CRRadeonGP, disRadeonDTO and disReLive. The defaults preset
        /// unlocks the options and leaves their check marks alone. Any other item ties AFMFAPIs,
        /// RMSDK and Noise to AFMFCHK, OCTabCHK and TessellCHK and unlocks the other three. Noise
        /// is re-enabled only while RADGraphics is checked.
        /// </summary>
        private void CustomRadeonPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CustomRadeonPreset.Items.Count > 0)
            {
                // The item text is compared with the exact preset strings below, so any text that
                // matches none of them falls into the last branch.
                string DispName2 = CustomRadeonPreset.SelectedItem.ToString();
                if (DispName2 == "If available, enable all Radeon features")
                {
                    AFMFAPIs.Enabled = true;
                    RMSDK.Enabled = true;
                    if (RADGraphics.Checked) { Noise.Enabled = true; }
                    CRRadeonGP.Enabled = false;
                    disRadeonDTO.Enabled = false;
                    if (disRadeonDTO.Checked) { disRadeonDTO.Checked = false; }
                    disReLive.Enabled = false;
                    if (disReLive.Checked) { disReLive.Checked = false; }
                }
                else if (DispName2 == "If available, disable all Radeon features")
                {
                    // The chained assignment runs right to left: Checked becomes false first, then
                    // Enabled takes that same false.
                    AFMFAPIs.Enabled = AFMFAPIs.Checked = false;
                    RMSDK.Enabled = RMSDK.Checked = false;
                    Noise.Enabled = Noise.Checked = false;
                    CRRadeonGP.Enabled = false;
                    disRadeonDTO.Enabled = false;
                    if (!disRadeonDTO.Checked) { disRadeonDTO.Checked = true; }
                    disReLive.Enabled = false;
                    if (!disReLive.Checked) { disReLive.Checked = true; }
                }
                else if (DispName2 == "Ignore, use CalveNex defaults")
                {
                    AFMFAPIs.Enabled = true;
                    RMSDK.Enabled = true;
                    if (RADGraphics.Checked) { Noise.Enabled = true; }
                    CRRadeonGP.Enabled = false;
                    disRadeonDTO.Enabled = true;
                    disReLive.Enabled = true;

                }
                else
                {
                    // Each pair works the same way. An unchecked source option leaves the
                    // dependent option available, and a checked one clears and locks it.
                    if (AFMFCHK.Checked == false) { AFMFAPIs.Enabled = true; } else { AFMFAPIs.Enabled = AFMFAPIs.Checked = false; }
                    if (OCTabCHK.Checked == false) { RMSDK.Enabled = true; } else { RMSDK.Enabled = RMSDK.Checked = false; }
                    if (TessellCHK.Checked == false) { if (RADGraphics.Checked) { Noise.Enabled = true; } } else { Noise.Enabled = Noise.Checked = false; }
                    CRRadeonGP.Enabled = true;
                    disRadeonDTO.Enabled = true;
                    disReLive.Enabled = true;
                }
            }
        }

        private void AutoProfile_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Decides what CopyDrvTimer must do and starts it. It resets the four lists, the two
        /// target paths and the run flags, then fills Dev_Res and Dev_Res2 with existing backups.
        /// For each target whose DevPatcher box is checked, it fills Dev_Drv or Dev_Drv2 with
        /// downloaded files that exist by name in that target. Each target folder is the package's
        /// WT6A_INF folder plus the subfolder CheckGPUDriverRequire returns for the selected INF,
        /// and any failure while building it leaves the path empty.
        /// </summary>
        public void DevPatching()
        {
            Dev_Res.Items.Clear();
            Dev_Res2.Items.Clear();
            Dev_Drv.Items.Clear();
            Dev_Drv2.Items.Clear();
            CopyPrimary = string.Empty;
            CopyCombined = string.Empty;
            // With these flags cleared, a target that is not set up below takes no part in the
            // timer run.
            ResComon = ResComon2 = DevPh = DevPh2 = false;

            string[] ArrResBackup = null;


            // Existing *.CalveNexRestore backups in the primary target folder are the candidates
            // for Level 1.
            try { ArrResBackup = Directory.GetFiles(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + InfFilesListValue.SelectedItem.ToString()), "*.CalveNexRestore"); } catch { }


            try
            {
                if (ArrResBackup != null)
                {

                    if (ArrResBackup.Length > 0)
                    {

                        for (int ResCounter = 0; ResCounter < ArrResBackup.Length; ResCounter++)
                        {

                            Dev_Res.Items.Add(ArrResBackup[ResCounter].ToString());

                        }
                    }
                }
            }
            catch { }


            string[] ArrResBackup2 = null;

            // Same backup lookup for the combined target, built from displayPathOut2 and
            // InfFilesListValue2.
            try { ArrResBackup2 = Directory.GetFiles(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + InfFilesListValue2.SelectedItem.ToString()), "*.CalveNexRestore"); } catch { }


            try
            {
                if (ArrResBackup2 != null)
                {

                    if (ArrResBackup2.Length > 0)
                    {

                        for (int ResCounter2 = 0; ResCounter2 < ArrResBackup2.Length; ResCounter2++)
                        {

                            Dev_Res2.Items.Add(ArrResBackup2[ResCounter2].ToString());

                        }
                    }
                }
            }
            catch { }


            // When at least one patch box is checked, the timer starts only if the timestamp scan
            // further down finds a differing file. Restores are then run only together with that
            // update.
            if (DevPatcher.Checked || DevPatcher2.Checked)
            {
                string DevCopyFolder1 = string.Empty;
                string DevCopyFolder2x = string.Empty;

                if (DevPatcher.Checked == true)
                {

                    if (DevCopyFolder.Items.Count > 0)
                    {

                        // DevCopyFolder1 stays empty when the combo box has no items or no
                        // selection, and then no primary candidates are collected.
                        try { DevCopyFolder1 = DevCopyFolder.SelectedItem.ToString(); } catch { }

                    }


                    try { CopyPrimary = CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + InfFilesListValue.SelectedItem.ToString()); } catch { }

                    if (DevCopyFolder1 != string.Empty && CopyPrimary != string.Empty)
                    {
                        if (Directory.Exists(CopyPrimary))
                        {

                            string[] ArrDev = null;

                            // Candidates come from Download\<selected folder> under the
                            // application folder, top level only. A file is kept only if a file of
                            // that name already exists in the target and its lower-cased name is
                            // none of the seven names listed.
                            try { ArrDev = Directory.GetFiles(Application.StartupPath + @"\Download\" + DevCopyFolder1, "*.*"); } catch { }

                            try
                            {
                                if (ArrDev != null)
                                {

                                    if (ArrDev.Length > 0)
                                    {

                                        for (int DevCounter = 0; DevCounter < ArrDev.Length; DevCounter++)
                                        {
                                            string FileName = string.Empty;
                                            try { FileName = Path.GetFileName(ArrDev[DevCounter].ToString()); } catch { }

                                            if (File.Exists(CopyPrimary + "\\" + FileName) && !FileName.ToLower().Equals("amdkmdag.sys") && !FileName.ToLower().Equals("amdkernelevents.mc") && !FileName.ToLower().Equals("aticfx32.dll") && !FileName.ToLower().Equals("aticfx64.dll") && !FileName.ToLower().Equals("aticfxstub32.dll") && !FileName.ToLower().Equals("aticfxstub64.dll") && !FileName.ToLower().Equals("ccc2_install.exe"))
                                            {
                                                Dev_Drv.Items.Add(ArrDev[DevCounter].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }

                        }
                    }
                }
                else //If the source file is ResBackup, use this part of code
                {
                    // With DevPatcher unchecked, existing primary backups are set to be restored
                    // as long as the target folder still exists.
                    if (Dev_Res.Items.Count > 0)
                    {
                        try { CopyPrimary = CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + InfFilesListValue.SelectedItem.ToString()); } catch { }
                        if (CopyPrimary != string.Empty)
                        {
                            if (Directory.Exists(CopyPrimary))
                            {
                                ResComon = true;
                            }
                        }
                    }

                }

                if (DevPatcher2.Checked == true)
                {
                    if (DevCopyFolder2.Items.Count > 0)
                    {

                        try { DevCopyFolder2x = DevCopyFolder2.SelectedItem.ToString(); } catch { }

                    }


                    // The combined side repeats the primary steps with DevCopyFolder2,
                    // displayPathOut2 and InfFilesListValue2.
                    try { CopyCombined = CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + InfFilesListValue2.SelectedItem.ToString()); } catch { }


                    if (DevCopyFolder2x != string.Empty && CopyCombined != string.Empty)
                    {
                        if (Directory.Exists(CopyCombined))
                        {
                            string[] ArrDev2 = null;
                            try { ArrDev2 = Directory.GetFiles(Application.StartupPath + @"\Download\" + DevCopyFolder2x, "*.*"); } catch { }


                            try
                            {
                                if (ArrDev2 != null)
                                {

                                    if (ArrDev2.Length > 0)
                                    {

                                        for (int Dev2Counter = 0; Dev2Counter < ArrDev2.Length; Dev2Counter++)
                                        {
                                            string FileName2 = string.Empty;
                                            try { FileName2 = Path.GetFileName(ArrDev2[Dev2Counter].ToString()); } catch { }

                                            if (File.Exists(CopyCombined + "\\" + FileName2) && !FileName2.ToLower().Equals("amdkmdag.sys") && !FileName2.ToLower().Equals("amdkernelevents.mc") && !FileName2.ToLower().Equals("aticfx32.dll") && !FileName2.ToLower().Equals("aticfx64.dll") && !FileName2.ToLower().Equals("aticfxstub32.dll") && !FileName2.ToLower().Equals("aticfxstub64.dll") && !FileName2.ToLower().Equals("ccc2_install.exe"))
                                            {
                                                Dev_Drv2.Items.Add(ArrDev2[Dev2Counter].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    if (Dev_Res2.Items.Count > 0)
                    {
                        try { CopyCombined = CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + InfFilesListValue2.SelectedItem.ToString()); } catch { }
                        if (CopyCombined != string.Empty)
                        {
                            if (Directory.Exists(CopyCombined))
                            {
                                ResComon2 = true;
                            }
                        }
                    }

                }


                // Pre-scan with the same timestamp test the timer uses: Selected1 or Selected2
                // turns true at the first candidate whose time differs. A side with a pending
                // update also restores its backups first, so the target holds the file from before
                // the last patch again, and that file is what the update then backs up.
                if (Dev_Drv.Items.Count > 0 || Dev_Drv2.Items.Count > 0)
                {
                    bool Selected1 = false;
                    bool Selected2 = false;

                    if (Dev_Drv.Items.Count > 0)
                    {
                        for (int DrvCounter = 0; DrvCounter < Dev_Drv.Items.Count; DrvCounter++)
                        {
                            string FName = string.Empty;
                            string FName2 = string.Empty;
                            string ZName = string.Empty;

                            try { FName = File.GetLastWriteTimeUtc(Dev_Drv.Items[DrvCounter].ToString()).ToString(); } catch { }

                            try { ZName = Path.GetFileName(Dev_Drv.Items[DrvCounter].ToString()); } catch { }

                            if (ZName != string.Empty) { try { FName2 = File.GetLastWriteTimeUtc(CopyPrimary + "\\" + ZName).ToString(); } catch { } }


                            if (FName != string.Empty && FName2 != string.Empty && ZName != string.Empty)
                            {
                                if (FName != FName2)
                                {
                                    Selected1 = true;
                                    break;
                                }
                            }

                        }

                        if (Selected1 == true)
                        {
                            if (Dev_Res.Items.Count > 0) { ResComon = true; }
                        }
                    }


                    if (Dev_Drv2.Items.Count > 0)
                    {
                        for (int Drv2Counter = 0; Drv2Counter < Dev_Drv2.Items.Count; Drv2Counter++)
                        {
                            string FName2 = string.Empty;
                            string FName3 = string.Empty;
                            string ZName2 = string.Empty;

                            try { FName2 = File.GetLastWriteTimeUtc(Dev_Drv2.Items[Drv2Counter].ToString()).ToString(); } catch { }

                            try { ZName2 = Path.GetFileName(Dev_Drv2.Items[Drv2Counter].ToString()); } catch { }

                            if (ZName2 != string.Empty) { try { FName3 = File.GetLastWriteTimeUtc(CopyCombined + "\\" + ZName2).ToString(); } catch { } }


                            if (FName2 != string.Empty && FName3 != string.Empty && ZName2 != string.Empty)
                            {
                                if (FName2 != FName3)
                                {
                                    Selected2 = true;
                                    break;
                                }
                            }

                        }

                        if (Selected2 == true)
                        {
                            if (Dev_Res2.Items.Count > 0) { ResComon2 = true; }
                        }
                    }

                    // Lists that will not run are emptied, so the progress maximum counts only
                    // real work. A side without a differing file keeps no candidates, and a backup
                    // list whose flag is unset is dropped.
                    if (Selected1 == false)
                    {
                        Dev_Drv.Items.Clear();
                    }
                    if (Selected2 == false)
                    {
                        Dev_Drv2.Items.Clear();
                    }
                    if (ResComon == false)
                    {
                        Dev_Res.Items.Clear();
                    }
                    if (ResComon2 == false)
                    {
                        Dev_Res2.Items.Clear();
                    }

                    // Pauses ProcessTimer and SyncProgress and saves InstallProgressCount and the
                    // status text, which the timer's final step puts back. RumPMode 0 starts with
                    // restores; with none, the run starts at the update stage.
                    if (Selected1 == true || Selected2 == true)
                    {
                        ProcessTimer.Stop();
                        SyncProgress.Stop();
                        if (ResComon || ResComon2)
                        {
                            RumPMode = 0;
                        }
                        else
                        {
                            RumPMode = 1;
                        }
                        BackProg = InstallProgressCount;
                        BackInfo = customTEXE.Text;
                        DevPh = DevPatcher.Checked;
                        DevPh2 = DevPatcher2.Checked;

                        // Every counter and pending flag the timer reads is reset, so nothing from
                        // an earlier run carries over.
                        CopyInt = 0;
                        BackupCopyValue = 0;
                        BackupResValue = 0;
                        BackupStd = 0;
                        PendingRun = false;
                        PendStd = false;

                        ProgressStateUI.Value = 0;
                        // The bar's maximum counts every kept item, not only the differing ones.
                        // For example, 6 primary candidates and 2 primary backups give a maximum
                        // of 8.
                        ProgressStateUI.Maximum = Dev_Drv.Items.Count + Dev_Drv2.Items.Count + Dev_Res.Items.Count + Dev_Res2.Items.Count;
                        CopyDrvTimer.Start();
                    }
                }

            }
            else if (DevPatcher.Checked == false && DevPatcher2.Checked == false) //Restore File Check
            {

                // Restore-only path for when neither patch box is checked. Each side with backups
                // and an existing target is restored. No update stage follows, because Dev_Drv and
                // Dev_Drv2 stay empty and DevPh and DevPh2 stay false.
                if (Dev_Res.Items.Count > 0)
                {
                    try { CopyPrimary = CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\WT6A_INF\" + InfFilesListValue.SelectedItem.ToString()); } catch { }
                    if (CopyPrimary != string.Empty)
                    {
                        if (Directory.Exists(CopyPrimary))
                        {
                            ResComon = true;
                        }
                    }
                }
                if (Dev_Res2.Items.Count > 0)
                {
                    try { CopyCombined = CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + CheckGPUDriverRequire(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\WT6A_INF\" + InfFilesListValue2.SelectedItem.ToString()); } catch { }
                    if (CopyCombined != string.Empty)
                    {
                        if (Directory.Exists(CopyCombined))
                        {
                            ResComon2 = true;
                        }
                    }
                }



                if (ResComon || ResComon2)
                {
                    ProcessTimer.Stop();
                    SyncProgress.Stop();
                    RumPMode = 0;
                    BackProg = InstallProgressCount;
                    BackInfo = customTEXE.Text;

                    CopyInt = 0;
                    BackupCopyValue = 0;
                    BackupResValue = 0;
                    BackupStd = 0;
                    PendingRun = false;
                    PendStd = false;

                    ProgressStateUI.Value = 0;
                    // Only restore items count here. For example, 3 primary and 2 combined backups
                    // give a maximum of 5.
                    ProgressStateUI.Maximum = Dev_Res.Items.Count + Dev_Res2.Items.Count;
                    CopyDrvTimer.Start();
                }


            }



        }

        private void AMDSetupConfig_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads DriverPackageInbox under HKLM\SOFTWARE\CalveNex. Returns false only when the value
        /// parses as 1; a missing key or value, empty text or non-numeric text all give true.
        /// </summary>
        public bool getDriverPackageInbox()
        {
            try
            {
                string DriverPackageInbox = string.Empty;
                // An exception while opening the key is caught by the outer handler, and that case
                // also returns true.
                RegistryKey StartupKeyR2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (StartupKeyR2 != null)
                {

                    try { DriverPackageInbox = Convert.ToString(StartupKeyR2.GetValue("DriverPackageInbox")); } catch (Exception) { };

                }

                if (DriverPackageInbox == string.Empty) { return true; }

                int DriverPackageInboxCheck = 0;
                // Text that is not a number leaves the check at 0, so it returns true just like
                // any number other than 1.
                try { DriverPackageInboxCheck = Convert.ToInt32(DriverPackageInbox); } catch { }
                if (DriverPackageInboxCheck == 1) { return false; }


                return true;

            }
            catch (Exception) { }


            return true;
        }

        /// <summary>
        /// Treats a folder as empty when it has no subfolders and either no files or only a single
        /// desktop.ini, with the name compared case-insensitively. A path that cannot be listed
        /// also returns true, because both lookups then leave their arrays null.
        /// </summary>
        public bool IsDirectoryEmpty(string path)
        {
            string[] directories = null;
            try { directories = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly); } catch { }

            if (directories != null)
            {
                if (directories.Length > 0) { return false; }
            }

            string[] directories2 = null;
            try { directories2 = Directory.GetFiles(path, "*.*", SearchOption.TopDirectoryOnly); } catch { }

            if (directories2 != null)
            {
                if (directories2.Length > 0)
                {
                    if (Path.GetFileName(directories2[0]).ToLower().ToString() == "desktop.ini" && directories2.Length == 1) { return true; }
                    return false;
                }
            }

            return true;
        }

        private void OpenAMDFilesBtn_Click(object sender, EventArgs e)
        {
            // The whole form is disabled while the dialogs below are open and is enabled again
            // after either branch ends.
            Enabled = false;


            // A DriverPackageInbox value of 1 leads to picking an archive file, and any other
            // outcome opens the package list dialog instead.
            if (!getDriverPackageInbox())
            {

                AMDOpenBox.Filter = "AMD Software driver executable file (*.exe)|*.*";
                AMDOpenBox.Title = "Please select an AMD Software driver executable file.";

                if (AMDOpenBox.ShowDialog() == DialogResult.OK)
                {

                    bool SetCancel = false;
                    string SetPath = string.Empty;

                    // The language falls back to English (US) when Lc has no selection.
                    string xLang = "English (US)";
                    try { xLang = Lc.SelectedItem.ToString(); } catch { }

                    ANFileInfo Form5 = new ANFileInfo(AMDOpenBox.FileName, CalveNex, xLang);
                    Form5.ShowDialog();

                    // After the file-info dialog closes, CalveNex.OpenState decides whether the
                    // chosen file is used. False cancels without unpacking.
                    if (CalveNex.OpenState == true)
                    {
                        SetPath = AMDOpenBox.FileName;
                    }
                    else
                    {
                        SetPath = string.Empty;
                        SetCancel = true;
                    }

                    if (!SetCancel)
                    {
                        bool DrvMGRv = DrvMgr;
                        bool DrvMGRv2 = false;
                        // A driver-manager path equal to the application folder, compared
                        // case-insensitively, is handled as the local Installer folder: DrvMGRv is
                        // forced false and DrvMGRv2 true.
                        if (DrvMgrPath.ToLower().Equals(Application.StartupPath.ToLower()))
                        {
                            DrvMGRv = false;
                            DrvMGRv2 = true;
                        }

                        string UnzipInput = SetPath;

                        if (!DrvMGRv && DrvMGRv2)
                        {


                            string DisplayPaths = Application.StartupPath + @"\Installer";
                            string DispPath2 = string.Empty;



                            string DispPath3 = Application.StartupPath + @"\Installer";

                            if (DrvMGRv2 == true)
                            {
                                // DispPath3 is the Installer path moved up one level by
                                // GetUpperDirectory. DispPath2 is what is left after removing that
                                // prefix and its backslash, and the checks below look at
                                // DispPath3\DispPath2.
                                DispPath3 = GetUpperDirectory(DisplayPaths, 1);
                                DispPath2 = DisplayPaths.Replace(DispPath3 + @"\", string.Empty);
                            }




                            if (DispPath2 != string.Empty)
                            {
                                if (Directory.Exists(DispPath3 + @"\" + DispPath2))
                                {
                                    // A folder that exists, is not empty and is listed in
                                    // HidePackageBox needs a Yes before anything is unpacked over
                                    // it, and No unpacks nothing. In every other case the archive
                                    // is unpacked straight away.
                                    if (HidePackageBox.Items.Contains(DispPath2) && !IsDirectoryEmpty(DispPath3 + @"\" + DispPath2))
                                    {
                                        if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + DispPath2, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                        {


                                            RadeonOnLauncherUnzip(UnzipInput, string.Empty, xLang, DrvMGRv);


                                        }
                                    }
                                    else
                                    {
                                        RadeonOnLauncherUnzip(UnzipInput, string.Empty, xLang, DrvMGRv);
                                    }
                                }
                                else
                                {

                                    RadeonOnLauncherUnzip(UnzipInput, string.Empty, xLang, DrvMGRv);
                                }
                            }

                        }
                        else if (DrvMgr)
                        {

                            // In driver-manager mode the folder checked is DrvMgrPath plus the
                            // chosen file's name, extension included, and it goes through
                            // LauncherUnzip instead.
                            string DispPath2 = string.Empty;
                            try { DispPath2 = Path.GetFileName(UnzipInput); } catch { }

                            if (DispPath2 != string.Empty)
                            {
                                string DisplayPaths = DrvMgrPath;
                                if (DisplayPaths != string.Empty)
                                {
                                    if (Directory.Exists(DisplayPaths + @"\" + DispPath2))
                                    {
                                        if (HidePackageBox.Items.Contains(DispPath2) && !IsDirectoryEmpty(DisplayPaths + @"\" + DispPath2))
                                        {
                                            if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + DispPath2, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                            {

                                                LauncherUnzip(UnzipInput);

                                            }
                                        }
                                        else
                                        {
                                            LauncherUnzip(UnzipInput);
                                        }

                                    }
                                    else
                                    {
                                        LauncherUnzip(UnzipInput);
                                    }

                                }
                            }

                        }
                        else
                        {
                            // Neither mode applies, so the archive is unpacked with no overwrite
                            // check.
                            LauncherUnzip(UnzipInput);
                        }



                    }


                }

            }
            else
            {

                string xLang = "English (US)";
                try { xLang = Lc.SelectedItem.ToString(); } catch { }

                // The driver list is synced before PackageHistory is built with
                // CalveNex.SyncLocalDriverContainer. In local mode the dialog gets an empty name
                // and the flags false and true; otherwise it gets DrvMgrPath with true and false.
                CalveNex.SyncContaintsDriverList();
                bool DrvMGRv = DrvMgr;
                bool DrvMGRv2 = false;
                string DrvName = DrvMgrPath;
                if (DrvMgrPath.ToLower().Equals(Application.StartupPath.ToLower())) { DrvMGRv = false; DrvMGRv2 = true; DrvName = string.Empty; }

                if (!DrvMGRv && DrvMGRv2)
                {

                    PackageHistory Form3 = new PackageHistory(CalveNex, xLang, CalveNex.SyncLocalDriverContainer, true, this, DrvName, HidePackageBox, DrvMGRv, DrvMGRv2);

                    Form3.ShowDialog();
                }
                else
                {
                    PackageHistory Form3 = new PackageHistory(CalveNex, xLang, CalveNex.SyncLocalDriverContainer, true, this, DrvMgrPath, HidePackageBox, true, false);

                    Form3.ShowDialog();
                }

            }


            Enabled = true;
        }

        public void RadeonOnLauncherUnzip(string InputZip, string DrvMgrPath, string lang, bool drvMGR)
        {

            // Shows the unpacking form modally for the given archive. The DrvMgrPath parameter
            // hides the field of the same name, so the caller decides which path goes on.
            AMDDecompresser Form2 = new AMDDecompresser(CalveNex, this, InputZip, DrvMgrPath, App7z, customPath, false, LockedMGR, lang, drvMGR);

            Form2.ShowDialog();
        }

        public void LauncherUnzip(string InputZip)
        {


            string xLang = "English (US)";
            try { xLang = Lc.SelectedItem.ToString(); } catch { }
            // Unlike RadeonOnLauncherUnzip, this reads the language itself and passes the form's
            // own DrvMgrPath field, using the constructor form without the drvMGR flag.
            AMDDecompresser Form2 = new AMDDecompresser(CalveNex, this, InputZip, DrvMgrPath, App7z, customPath, false, LockedMGR, xLang);

            Form2.ShowDialog();
        }

        private void CompliModeSvrAticm_CheckedChanged(object sender, EventArgs e)
        {

            // RadeonContextMode is usable only while CompliModeSvrAticm is checked and
            // DeleteRadeonMenu is not; every other combination disables it.
            if (CompliModeSvrAticm.Checked)
            {
                if (!DeleteRadeonMenu.Checked)
                {
                    RadeonContextMode.Enabled = true;
                }
                else
                {
                    RadeonContextMode.Enabled = false;
                }
            }
            else
            {
                ComboBox Fx = RadeonContextMode;
                Fx.Enabled = false;

            }
        }

        /// <summary>
        /// Selects SentDriverName in HidePackageBox when driver-manager mode or ForceActive
        /// applies, then refreshes the package view. The handlers are detached first so the
        /// selection changes made here do not run them, and removing a handler that is not attached
        /// does nothing. At the end, HidePackageBox's SelectedIndexChanged and RadeonItemsPackage's
        /// MouseEnter are attached again, and the selection handler is called once by hand.
        /// </summary>
        public void DynamicInstallationUpdateMode(string SentDriverName, bool ForceActive)
        {
            RadeonItemsPackage.MouseEnter -= new EventHandler(RadeonItemsPackage_MouseEnter);
            RadeonItemsPackage.MouseClick -= new MouseEventHandler(RadeonItemsPackage_MouseClick);
            HidePackageBox.SelectedIndexChanged -= new EventHandler(HidePackageBox_SelectedIndexChanged);
            if (DrvMgr || ForceActive)
            {
                // A null name fails IsNullOrWhiteSpace, and any blank name skips straight to the
                // closing refresh steps.
                if (SentDriverName != string.Empty && !string.IsNullOrWhiteSpace(SentDriverName))
                {
                    RadeonItemsPackage.SelectedIndexChanged -= new EventHandler(RadeonItemsPackage_SelectedIndexChanged);

                    bool CheckReload = false;
                    // The red colour of RefreshPathBtn is read before the selection changes, and
                    // it forces a reload even when the same package is chosen again.
                    if (RefreshPathBtn.ForeColor == Color.Red) { CheckReload = true; }


                    string LastPackage = string.Empty;
                    try { LastPackage = HidePackageBox.SelectedItem.ToString(); } catch { }

                    // The name is added only once, and selecting it does not run HidePackageBox's
                    // handler because that was detached above.
                    if (!HidePackageBox.Items.Contains(SentDriverName))
                    {
                        HidePackageBox.Items.Add(SentDriverName);
                    }

                    try
                    {
                        HidePackageBox.SelectedItem = SentDriverName;
                    }
                    catch { }



                    // LoadPackagePathEvent runs when the selection moves to a new package or a
                    // reload is flagged. Example: previous "A" and SentDriverName "B" reloads.
                    // Previous "B" with the button not red skips the reload and runs the sync,
                    // search and global reload calls instead.
                    bool ReloadMode = false;
                    if (LastPackage != SentDriverName)
                    {
                        LoadPackagePathEvent(SentDriverName);
                        ReloadMode = true;
                    }
                    else if (CheckReload)
                    {
                        LoadPackagePathEvent(SentDriverName);
                        ReloadMode = true;
                    }

                    // The RadeonItemsPackage selection handler is attached again and then called
                    // directly with null arguments, so it runs once whatever the current selection
                    // is.
                    RadeonItemsPackage.SelectedIndexChanged += new EventHandler(RadeonItemsPackage_SelectedIndexChanged);

                    RadeonItemsPackage_SelectedIndexChanged(null, null);

                    if (!ReloadMode)
                    {
                        SyncATiSoftwareListBox();

                        AutoSearch_Click(null, null);

                        GlobalReloadSetup();
                    }
                }
            }
            else
            {


                // Without driver-manager mode or ForceActive, no package is selected here; only
                // the list sync, the search and the global reload run.
                SyncATiSoftwareListBox();

                AutoSearch_Click(null, null);

                GlobalReloadSetup();
            }

            // These closing steps run on every path, including a blank SentDriverName.
            SetInputAMDPathEnabled();
            SetDELEnabled();
            RadeonLoaderSettings();
            HidePackageBox.SelectedIndexChanged += new EventHandler(HidePackageBox_SelectedIndexChanged);
            RadeonItemsPackage.MouseEnter += new EventHandler(RadeonItemsPackage_MouseEnter);
            HidePackageBox_SelectedIndexChanged(null, null);
        }

    }
}
