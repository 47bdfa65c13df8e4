/*
 * Handles applying the install profile, switching to another package, deleting packages and
 * keeping the folder lists up to date. The timer handler ReloadDelayTimerProcessor runs two flows
 * that take several ticks each, stepped by the shared counter ReloadDelay. The load flow saves the
 * display settings, points CustomInstallerPath at the chosen package, rescans and reports kernel
 * file versions. The delete flow, started by DelCMD_Click, asks for confirmation, removes the
 * package folder, picks a new selection and reloads. Checkbox handlers keep linked options
 * consistent by copying each other's Checked state, and DevReloader rebuilds the two Download
 * folder lists while keeping their selection.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SetupControl : System.Windows.Forms.Form
    {
        // Installation Begin
        void PrfApply_Click(object sender, System.EventArgs e)
        {
            // Gathers every install option from the form and opens InstallProfileManager modally.
            // AutoStartup(false) sits outside the try, so it runs even if building the dialog
            // fails below.
            AutoStartup(false);

            try
            {
                SelectProfile.SelectedItem.ToString();
            }
            catch { }
            // Fallback language for when Lc has no selection: SelectedItem is then null, ToString
            // throws, the empty catch swallows it and this default is kept.
            string InstallLcSetting = @"English (US)";
            try
            {
                InstallLcSetting = Lc.SelectedItem.ToString();
            }
            catch { }

            // Display XML is read-only by this function
            try
            {
                // A missing selection in SelectProfile, UseSetupApp, RadeonContextMode or
                // CustomRadeonPreset throws here, and the catch skips the dialog without a
                // message. The fifteen No* fields near the end are the ones ResetHDAudioControl
                // sets, and this passes the form itself to the dialog.
                InstallProfileManager InstallManager = new InstallProfileManager(SelectProfile.SelectedItem.ToString(), 
                InstallLcSetting, RADGraphics.Checked, LegacyModeSetup.Checked, UseSetupApp.SelectedItem.ToString(), hdabus.Checked, 
                CrashDriver.Checked, PCIBus.Checked, XE.Checked, Noise.Checked, AMDHDA.Checked, NaviUCSI.Checked, AMDPCIbusInstall.Checked,
                ledUSB.Checked, amdisp.Checked, AMDIPUSrv.Checked, AMDIPUSrvWDF.Checked, AMDIPUSrvMCDM.Checked, RadeonSettingsUI.Checked, 
                UseUWPAppx.Checked, MSVSInstall.Checked, EECM.Checked, CDS.Checked, RadeonPanelUWPLogin.Checked, RemoveRSXCM.Checked, 
                DeleteRadeonMenu.Checked, CompliModeSvrAticm.Checked, RadeonContextMode.SelectedItem.ToString(), disRadeonDTO.Checked, 
                disReLive.Checked, CustomRadeonPreset.SelectedItem.ToString(), dvrPatcher.Checked, VideoUpscaleCHK.Checked, RadeonRSRCHK.Checked, 
                AFMFCHK.Checked, RadeonChillCHK.Checked, RadeonISCHK.Checked, RadeonESyncCHK.Checked, FrameRateCHK.Checked, OGLTrpCHK.Checked, 
                FreeSyncCHK.Checked, TessellCHK.Checked, DisplayTabCHK.Checked, DisplayColorSettingCHK.Checked, DisplayColorEnhCHK.Checked, 
                DisplaySpecsCHK.Checked, AMDCRUCHK.Checked, SmartTabCHK.Checked, OCTabCHK.Checked, VRTabCHK.Checked, CheckAMDSoftwareUpdCHK.Checked, 
                AMDRadeonHKSCHK.Checked, isHIPSDKInstaller.Checked, ROCm_Libs_RT.Checked, ROCm_Libs_Dev.Checked, ROCm_RayTracing_RT.Checked, 
                ROCm_RayTracing_Dev.Checked, ROCm_RTC_RT.Checked, ROCm_RTC_Dev.Checked, ROCmVisualStudioPlugin.Checked, CNCbranch.Checked, 
                CIMPacked.Checked, CIMRename.Checked, AMDInstallManager.Checked, RMSDK.Checked, UserApps.Checked, LedUSBApp.Checked, 
                AMDOCLDialog.Checked, this, WindowsDisplay.Text, WindowsDisplay2.Text, CustomInstallerPath.Text, NoACPAfd, 
                NoACPBtAfd, NoACPBus, NoHDABus, NoHDMI, NoI2STDM, NoSAFD, NoSWR, NoSDWC, NoSDWS, NoACPAFDSVC, NoACPBTACX, NoACPBus2, 
                NoACPHPd, NoACPUsbAfd, AMDCCUMDDialog.Checked);

                // ShowDialog blocks until the profile dialog closes, so this handler returns only
                // after that dialog is finished.
                InstallManager.ShowDialog();
            }
            catch { }
        }


        // Apply Reset Control for HD Audio Controller
        public void ResetHDAudioControl(bool InputSet)
        {
            // Sets all fifteen flags to one value. PrfApply_Click passes exactly these fields to
            // InstallProfileManager, so calling this before Apply decides what that dialog
            // receives.
            NoACPAfd = InputSet;
            NoACPBtAfd = InputSet;
            NoACPBus = InputSet;
            NoHDABus = InputSet;
            NoHDMI = InputSet;
            NoI2STDM = InputSet;
            NoSAFD = InputSet;
            NoSWR = InputSet;
            NoSDWC = InputSet;
            NoSDWS = InputSet;
            NoACPAFDSVC = InputSet;
            NoACPBTACX = InputSet;
            NoACPBus2 = InputSet;
            NoACPHPd = InputSet;
            NoACPUsbAfd = InputSet;
        }

        // Update Direct3D redistributables configuration
        public void ConfigDX11options(bool DX11Mode, bool PopUI)
        {
            // InstallDX11UMD is set first. If InstallDX11UMD_CheckedChanged is attached, it
            // enables or clears PopUpDX11 before PopUI is written to it.
            InstallDX11UMD.Checked = DX11Mode;
            PopUpDX11.Checked = PopUI;
        }

        // Toggle factory reset options related
        void FactoryReset_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking FactoryReset forces the three cleanup options on and locks CleanUI, so it
            // cannot be cleared while a factory reset is selected.
            if (FactoryReset.Checked)
            {
                FModeRadeon.Checked = true;
                FastCleanChk.Checked = true;
                CleanUI.Checked = true;
                CleanUI.Enabled = false;
            }
            else
            {
                // On uncheck, CleanUI goes back to copying FModeRadeon and becomes editable again.
                // FastCleanChk is cleared because CheckReset treats FModeRadeon and FastCleanChk
                // both checked as a factory reset and would tick FactoryReset again on its next
                // call.
                if (FModeRadeon.Checked)
                {
                    CleanUI.Checked = true;
                }
                else
                {
                    CleanUI.Checked = false;
                }
                CleanUI.Enabled = true;
                FastCleanChk.Checked = false;
            }
        }
        /// <summary>
        /// Works out FactoryReset from its parts: FModeRadeon and FastCleanChk both checked means a
        /// factory reset; otherwise CleanUI copies FModeRadeon and FactoryReset is cleared.
        /// Example: FModeRadeon on and FastCleanChk off gives CleanUI on and FactoryReset off.
        /// </summary>
        public void CheckReset() // Allow check set/reset factory mode
        {
            if (FModeRadeon.Checked && FastCleanChk.Checked)
            {
                FactoryReset.Checked = true;
            }
            else
            {
                if (FModeRadeon.Checked)
                {
                    CleanUI.Checked = true;
                }
                else
                {
                    CleanUI.Checked = false;
                }
                FactoryReset.Checked = false;
            }
        }

        /// <summary>
        /// Every change to FModeRadeon recomputes the factory reset state through CheckReset.
        /// </summary>
        void FModeRadeon_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckReset();
        }
        /// <summary>
        /// Shows CCCListFolder2's selected folder name in CCCReferPath2 and colors the list by
        /// CCCExt: DarkGreen while it is false, DarkBlue when true. With no selection the text
        /// becomes empty.
        /// </summary>
        void CCCListFolder2_SelectedIndexChanged(object sender, System.EventArgs e) // Node Path Name
        {
            string CCCPath = string.Empty;

            try
            {
                CCCPath = CCCListFolder2.SelectedItem.ToString();
            }
            catch { }
            CCCReferPath2.Text = CCCPath;

            if (CCCExt == false)
            {
                // It's not exist.
                CCCListFolder2.ForeColor = System.Drawing.Color.DarkGreen;
            }
            else
            {
                CCCListFolder2.ForeColor = System.Drawing.Color.DarkBlue;
            }
        }

        /// <summary>
        /// Puts the chosen INF name into DriverPackageINFFile2 and fills WindowsDisplay2 from the
        /// CopyIndex2 entry that contains that name.
        /// </summary>
        void InfFilesListValue2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string InitINF = string.Empty;

            try
            {
                InitINF = InfFilesListValue2.SelectedItem.ToString();
            }
            catch { }
            DriverPackageINFFile2.Text = InitINF;

            if (CopyIndex2.Items.Count > 0)
            {
                // Entries are scanned in order. Each non-matching entry before the first match
                // clears WindowsDisplay2, and the loop stops at the first entry that contains the
                // INF name.
                for (int X = 0; X < CopyIndex2.Items.Count; X++)
                {
                    try
                    {
                        if (CopyIndex2.Items[X].ToString().Contains(InfFilesListValue2.SelectedItem.ToString()))
                        {
                            // The display text is what remains after skipping the INF name's
                            // length plus 12 characters. For a 7-character name, a 30-character
                            // entry skips 19 and yields its last 11 characters. An entry no longer
                            // than that offset leaves WindowsDisplay2 unchanged.
                            int INFavoid = InfFilesListValue2.SelectedItem.ToString().Length + 12;
                            if (INFavoid < CopyIndex2.Items[X].ToString().Length)
                            {
                                WindowsDisplay2.Text = CopyIndex2.Items[X].ToString().Substring(INFavoid);
                            }
                            break;
                        }
                        else
                        {
                            WindowsDisplay2.Clear();
                        }
                    }
                    catch
                    {
                        // A null selection makes ToString throw inside the loop, and that path
                        // also clears the field.
                        WindowsDisplay2.Clear();
                    }
                }
            }
            else
            {
                WindowsDisplay2.Clear();
            }

            // Runs the LegacyMode handler again with null arguments, so its logic sees the new INF
            // and display text.
            LegacyMode_CheckedChanged(null, null);
        }

        void SelectProfile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Copies the HidePackageBox selection into FiName and PrvPath and lets SetRefreshEnabled
        /// decide the refresh button. When disableLoadPath is set, the refresh button is forced off
        /// and only FiName is updated.
        /// </summary>
        void HidePackageBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (HidePackageBox.Items.Count > 0)
            {
                if (disableLoadPath == false)
                {
                    // Driver Version Handling
                    string temHide = string.Empty;
                    try
                    {
                        temHide = HidePackageBox.SelectedItem.ToString();
                    }
                    catch { }
                    FiName.Text = temHide; // AMD Software Version Number

                    // Under DrvMgr the item text is joined onto DrvMgrPath; otherwise the item
                    // text is the path itself. Example: DrvMgrPath D and item X give D\X.
                    if (DrvMgr == true)
                    {
                        PrvPath = DrvMgrPath + "\\" + temHide;
                    }
                    else
                    {
                        PrvPath = temHide;
                    }
                    SetRefreshEnabled();
                }
                else
                {
                    RefreshPathBtn.ForeColor = System.Drawing.Color.Black;
                    RefreshPathBtn.Enabled = false;

                    // Driver Version Handling
                    string temHide = string.Empty;
                    try
                    {
                        temHide = HidePackageBox.SelectedItem.ToString();
                    }
                    catch { }
                    FiName.Text = temHide; // AMD Software Version Number
                }
            }
            else
            {
                // With an empty list there is nothing to load, so the refresh button is disabled
                // and the version label is cleared.
                RefreshPathBtn.ForeColor = System.Drawing.Color.Black;
                RefreshPathBtn.Enabled = false;
                FiName.Text = string.Empty; // Driver Version cleanup
            }

            // Keeps RadeonItemsPackage in step by selecting its first item whose Text equals the
            // chosen package. A missing selection throws and is ignored.
            if (HidePackageBox.Items.Count > 0 && RadeonItemsPackage.Items.Count > 0)
            {
                try
                {
                    for (int Y = 0; Y < RadeonItemsPackage.Items.Count; Y++)
                    {
                        if (RadeonItemsPackage.Items[Y].Text == HidePackageBox.SelectedItem.ToString())
                        {
                            RadeonItemsPackage.Items[Y].Selected = true;
                            break;
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Both package-choice controls are usable only in DrvMgr mode and only while
        /// HidePackageBox has at least one item; every other case disables them.
        /// </summary>
        public void SetInputAMDPathEnabled()
        {
            if (DrvMgr == true)
            {
                if (HidePackageBox.Items.Count > 0)
                {
                    FakePreviousBox.Enabled = RadeonItemsPackage.Enabled = true; // Enable AMD List Mode
                }
                else
                {
                    FakePreviousBox.Enabled = RadeonItemsPackage.Enabled = false; // Disable AMD List Mode
                }
            }
            else
            {
                FakePreviousBox.Enabled = RadeonItemsPackage.Enabled = false; // Disable AMD List Mode
            }
        }

        /// <summary>
        /// Timer tick handler that moves one step per tick. The form is disabled on every tick and
        /// re-enabled only by the last step of each flow. With DeleteMode set the steps are 0, 1
        /// and 3, plus -2, -3 and -4 after a confirmed delete; otherwise the load steps are 0, 1
        /// and 2. At the end of each tick ReloadDelay goes up by one, or down by one while
        /// GoDelProc drives a deletion.
        /// </summary>
        void ReloadDelayTimerProcessor(Object myObject, EventArgs myEventArgs)
        {
            this.Enabled = false;

            if (DeleteMode == true)
            {
                // Delete step 0 shows progress and detaches both selection handlers, so the list
                // edits in later steps do not run them. Step 3 and the paths below attach them
                // again.
                if (ReloadDelay == 0)
                {
                    loadWindows.Show(); // Display
                    loadWindows.SetRadeonInstallInfo(3, ReloadDelay);

                    // Override related
                    HidePackageBox.SelectedIndexChanged -= new EventHandler(HidePackageBox_SelectedIndexChanged);
                    RadeonItemsPackage.SelectedIndexChanged -= new EventHandler(RadeonItemsPackage_SelectedIndexChanged);
                }
                // Delete step 1 resolves the selected package folder under DrvMgrPath. An empty
                // selection does nothing here and moves on to the next tick.
                if (ReloadDelay == 1)
                {
                    string FileLoadPath = string.Empty;
                    try
                    {
                        FileLoadPath = HidePackageBox.SelectedItem.ToString();
                    }
                    catch { }
                    if (FileLoadPath != string.Empty)
                    {
                        string HidePackageRoot = DrvMgrPath + "\\" + FileLoadPath;

                        if (System.IO.Directory.Exists(HidePackageRoot))
                        {
                            // The timer is stopped while the confirmation box is open. A modal
                            // MessageBox keeps pumping messages, so otherwise ticks would keep
                            // arriving and re-enter this handler.
                            ReloadDelayTimer.Stop();
                            loadWindows.Hide();

                            if (System.Windows.Forms.MessageBox.Show(@"Would you like to delete the selected driver installation files?", 
                            FileLoadPath, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                            {
                                ReloadDelayTimer.Start();
                                loadWindows.Show();
                                loadWindows.SetRadeonInstallInfo(4, ReloadDelay);

                                // Confirmed: the folder and name are kept in RootPath_GB and
                                // FileNamePath_GB. ReloadDelay becomes -1, which the decrement at
                                // the end of this tick turns into -2, the first deletion step.
                                GoDelProc = true;
                                ReloadDelay = -1;
                                RootPath_GB = HidePackageRoot;
                                FileNamePath_GB = FileLoadPath;
                            }
                            else
                            {
                                // Declined: GoDelProc stays false, so the handler below is
                                // attached again and the counter goes to 2, then 3 for the
                                // finishing step.
                                GoDelProc = false;
                                ReloadDelayTimer.Start();
                                loadWindows.Show();
                                loadWindows.SetRadeonInstallInfo(6, ReloadDelay);
                            }
                        }
                        else
                        {
                            // The folder no longer exists on disk, so the entry is only dropped
                            // from the list and a replacement selection is chosen without asking.
                            loadWindows.SetRadeonInstallInfo(4, ReloadDelay);
                            // NewItems is a temporary ComboBox used only for its list and
                            // selection logic. It holds every entry except the one being removed.
                            ComboBox NewItems = new System.Windows.Forms.ComboBox();

                            for (int X = 0; X < HidePackageBox.Items.Count; X++)
                            {
                                if (HidePackageBox.Items[X].ToString() != FileLoadPath)
                                {
                                    NewItems.Items.Add(HidePackageBox.Items[X].ToString());
                                }
                            }

                            int SelPrvIndex = HidePackageBox.SelectedIndex;

                            if (HidePackageBox.Items.Contains(FileLoadPath))
                            {
                                HidePackageBox.Items.Remove(FileLoadPath); // Remove this loaded file path
                            }
                            // Keeps the currently loaded package (FileLoaded) selected if it is
                            // still listed; otherwise a selection near the old index is chosen.
                            string NewHideSelect = FileLoaded;
                            if (NewItems.Items.Contains(FileLoaded))
                            {
                                try
                                {
                                    NewItems.SelectedItem = FileLoaded;
                                }
                                catch { }
                            }
                            else
                            {
                                if (NewItems.Items.Count > 0)
                                {
                                    if (NewItems.Items.Count == 1)
                                    {
                                        NewItems.SelectedIndex = 0;
                                    }
                                    else if (SelPrvIndex > NewItems.Items.Count)
                                    {
                                        // The old index is past the end of the shorter list, so
                                        // the loop walks down from it to the last valid index.
                                        // Example: old index 5 with 3 items left selects index 2,
                                        // the last item.
                                        for (int X = SelPrvIndex; X > -1; X--)
                                        {
                                            if (X < NewItems.Items.Count && X >= 0)
                                            {
                                                try
                                                {
                                                    NewItems.SelectedIndex = X;
                                                }
                                                catch { }
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise the old index is reused. An index the ComboBox
                                        // rejects throws, the catch leaves SelectedIndex at -1,
                                        // and the check below falls back to the first item.
                                        try
                                        {
                                            NewItems.SelectedIndex = SelPrvIndex;
                                        }
                                        catch { }
                                    }
                                    if (NewItems.SelectedIndex < 0)
                                    {
                                        NewItems.SelectedIndex = 0;
                                    }
                                }
                                try
                                {
                                    NewHideSelect = NewItems.SelectedItem.ToString();
                                }
                                catch { }
                            }

                            // Phrase AMD Software Version Number
                            RefreshPathLoadLegacy(NewHideSelect);

                            // RefreshPathLoadLegacy has already received the new name.
                            // HidePackageBox's handler is still detached, so selecting the item
                            // here does not run HidePackageBox_SelectedIndexChanged.
                            try
                            {
                                HidePackageBox.SelectedItem = NewHideSelect;
                            }
                            catch { }

                            // If the chosen name was not in the list the selection stays empty, so
                            // the first remaining item is taken.
                            if (HidePackageBox.Items.Count > 0 && HidePackageBox.SelectedIndex < 0)
                            {
                                HidePackageBox.SelectedIndex = 0;
                            }
                            // Rescans and rebuilds the setup state now that the package list has
                            // changed.
                            AutoSearch_Click(null, null); // auto reload of new list items
                            GlobalReloadSetup();
                        }

                        // Unless a deletion is pending, attaches the handler that step 0 detached
                        // and runs it once for the current selection. A pending deletion does this
                        // at step -4 instead.
                        if (GoDelProc == false)
                        {
                            RadeonItemsPackage.SelectedIndexChanged += new EventHandler(RadeonItemsPackage_SelectedIndexChanged);
                            RadeonItemsPackage_SelectedIndexChanged(null, null);
                        }
                    }
                }
                // Delete finishing step: stops the timer, resets the counter, restores the
                // handlers and list states, closes the progress window and gives control back to
                // the form.
                if (ReloadDelay == 3)
                {
                    ReloadDelayTimer.Stop();
                    ReloadDelay = 0;
                    loadWindows.SetRadeonInstallInfo(5, ReloadDelay); // Finished Activity

                    SetInputAMDPathEnabled(); // Enable AMD List Mode
                    SetDELEnabled(); // Change into delete mode safely when user selects items from list
                    RadeonLoaderSettings();

                    // Override related
                    HidePackageBox.SelectedIndexChanged += new EventHandler(HidePackageBox_SelectedIndexChanged);
                    RadeonItemsPackage.MouseEnter += new EventHandler(RadeonItemsPackage_MouseEnter);

                    SyncLoadAppSettings();
                    // The handler is run once by hand because attaching it does not raise a
                    // selection change.
                    HidePackageBox_SelectedIndexChanged(null, null);

                    if (HidePackageBox.Items.Count == 0)
                    {
                        SyncATiSoftwareListBox();
                    }
                    // A form shown with Show is disposed by Close, which is why DelCMD_Click
                    // creates a new LoadWindows for every run.
                    loadWindows.InClosing();
                    loadWindows.Close();
                    this.Enabled = true;
                    this.Focus();
                }
            }
            else
            {
                // Installation Path Pull Progress
                if (ReloadDelay == 0)
                {
                    // Load step 0 shows progress, saves the current display settings against the
                    // package being left, then switches CustomInstallerPath to the selected one.
                    loadWindows.Show(); // Display
                    loadWindows.SetRadeonInstallInfo(0, ReloadDelay); // Package Installer Progression and Re-configuration

                    // Save the current display configuration before switching packages
                    if (System.IO.Directory.Exists(CustomInstallerPath.Text))
                    {
                        // The XML target is picked from CustomInstallerPath before that path is
                        // overwritten below, so the settings go to the package being left. If that
                        // folder is missing, XMLDefaultPath is used.
                        XMLSource = CustomInstallerPath.Text + "\\Display.xml";
                    }
                    else
                    {
                        XMLSource = XMLDefaultPath;
                    }
                    xmlWrite(WindowsDisplay.Text, DriverPackageINFFile.Text, CCCReferPath.Text, false);

                    // Selected Item
                    AMDpath_ReloadDelay = string.Empty;
                    try
                    {
                        // AMDpath_ReloadDelay carries the chosen item to steps 1 and 2; a missing
                        // selection leaves it empty.
                        AMDpath_ReloadDelay = HidePackageBox.SelectedItem.ToString();
                    }
                    catch { }

                    if (DrvMgr == true)
                    {
                        // Same joining rule as HidePackageBox_SelectedIndexChanged: DrvMgrPath
                        // plus the item under DrvMgr, the raw item text otherwise.
                        CustomInstallerPath.Text = DrvMgrPath + "\\" + AMDpath_ReloadDelay;
                    }
                    else
                    {
                        CustomInstallerPath.Text = AMDpath_ReloadDelay;
                    }
                }

                if (ReloadDelay == 1)
                {
                    // Load step 1 rescans with the new CustomInstallerPath, then records the new
                    // package. FileLoaded gets the bare item name in both modes; PrvPath gets the
                    // joined path under DrvMgr.
                    loadWindows.SetRadeonInstallInfo(1, ReloadDelay);
                    AutoSearch_Click(null, null);
                    GlobalReloadSetup();

                    if (DrvMgr == true)
                    {
                        PrvPath = DrvMgrPath + "\\" + AMDpath_ReloadDelay;
                        FileLoaded = AMDpath_ReloadDelay;
                    }
                    else
                    {
                        PrvPath = AMDpath_ReloadDelay;
                        FileLoaded = AMDpath_ReloadDelay;
                    }
                    SetRefreshEnabled();
                }

                if (ReloadDelay == 2)
                {
                    // Load step 2 stops the timer and reports the kernel file versions found in
                    // the newly loaded package.
                    ReloadDelayTimer.Stop();
                    ReloadDelay = 0;
                    loadWindows.SetRadeonInstallInfo(2, ReloadDelay);
                    ComboBox DrvPathFile = new System.Windows.Forms.ComboBox();
                    string[] resultPath = null;
                    string KmdName = "amdkmdag.sys";
                    // Two search roots, one for each display folder name held in displayPathOut
                    // and displayPathOut2. Each root is searched recursively for the file named by
                    // KmdName.
                    string FindPathTemp1 = CustomInstallerPath.Text + "\\" + "Packages\\Drivers\\" + displayPathOut + "\\" + "WT6A_INF";
                    string FindPathTemp2 = CustomInstallerPath.Text + "\\" + "Packages\\Drivers\\" + displayPathOut2 + "\\" + "WT6A_INF";

                    if (System.IO.Directory.Exists(FindPathTemp1) == true)
                    {
                        try
                        {
                            resultPath = System.IO.Directory.GetFiles(FindPathTemp1, KmdName, System.IO.SearchOption.AllDirectories);
                        }
                        catch { };
                        try
                        {
                            if (resultPath != null)
                            {
                                if (resultPath.Length > 0)
                                {
                                    // The loop breaks after its first pass, so only the first
                                    // match is kept. When both searches succeed, DrvPathFile holds
                                    // exactly one entry per root: the primary root first, then the
                                    // second.
                                    for (int X = 0; X < resultPath.Length; X++)
                                    {
                                        DrvPathFile.Items.Add(resultPath[X]);
                                        break;
                                    }
                                }
                                else
                                {
                                    // "Unknown" is a placeholder path. GetFileVer cannot read it
                                    // and returns empty, which becomes the not-found text below.
                                    DrvPathFile.Items.Add("Unknown");
                                }
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        DrvPathFile.Items.Add("Unknown");
                    }
                    if (System.IO.Directory.Exists(FindPathTemp2) == true)
                    {
                        try
                        {
                            resultPath = System.IO.Directory.GetFiles(FindPathTemp2, KmdName, System.IO.SearchOption.AllDirectories);
                        }
                        catch { };
                        try
                        {
                            if (resultPath != null)
                            {
                                if (resultPath.Length > 0)
                                {
                                    for (int X = 0; X < resultPath.Length; X++)
                                    {
                                        DrvPathFile.Items.Add(resultPath[X]);
                                        break;
                                    }
                                }
                                else
                                {
                                    DrvPathFile.Items.Add("Unknown");
                                }
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        DrvPathFile.Items.Add("Unknown");
                    }

                    // GoodbyeMessage
                    string KmdVersion = string.Empty;
                    string KmdVersionIntg = string.Empty;

                    if (DrvPathFile.Items.Count > 0)
                    {
                        // Items[0] is reported as the primary kernel version and Items[1] as the
                        // combined one.
                        KmdVersion = GetFileVer(DrvPathFile.Items[0].ToString());
                    }
                    if (DrvPathFile.Items.Count > 1)
                    {
                        KmdVersionIntg = GetFileVer(DrvPathFile.Items[1].ToString());
                    }
                    // IsNullOrWhiteSpace covers both the empty string from a failed read and a
                    // null FileVersion from a file that has no version data.
                    if (string.IsNullOrWhiteSpace(KmdVersion) == true)
                    {
                        KmdVersion = "Not found or unknown";
                    }
                    if (string.IsNullOrWhiteSpace(KmdVersionIntg) == true)
                    {
                        KmdVersionIntg = "Not found or unknown";
                    }

                    // The message title is the package name when one was chosen, otherwise the
                    // form's own caption.
                    string AttentionMark = this.Text;
                    if (AMDpath_ReloadDelay != string.Empty)
                    {
                        AttentionMark = AMDpath_ReloadDelay;
                    }

                    string lastSelectedItem = string.Empty;
                    // In DrvMgr mode the selected package name is stored under the program's key
                    // in HKLM. Writing to HKLM needs administrator rights, and a failure is
                    // ignored.
                    if (DrvMgr == true)
                    {
                        if (HidePackageBox.Items.Count > 0)
                        {
                            try
                            {
                                lastSelectedItem = HidePackageBox.SelectedItem.ToString();
                            }
                            catch { }
                            try
                            {
                                Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("AMDSoftwareItemSelected", lastSelectedItem, RegistryValueKind.String);
                            }
                            catch { }
                        }
                    }

                    // The progress window is closed and the settings are synced before the modal
                    // result box, which blocks until the user dismisses it.
                    loadWindows.InClosing();
                    loadWindows.Close();
                    SyncLoadAppSettings();
                    // DelMode_ReloadDelay only changes the message text: a reload after deletion
                    // versus a plain load.
                    if (DelMode_ReloadDelay == true)
                    {
                        System.Windows.Forms.MessageBox.Show(@"The selected driver installation files have been deleted and successfully re-loaded the driver." +
                            Environment.NewLine + @"Primary GPU Kernel Version: " + KmdVersion + Environment.NewLine + @"Combined GPU Kernel Version: " + KmdVersionIntg,
                            AttentionMark, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(@"Successfully applied and loaded the driver." + Environment.NewLine + @"Primary GPU Kernel Version: " + KmdVersion +
                            Environment.NewLine + @"Combined GPU Kernel Version: " + KmdVersionIntg, AttentionMark,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }

                    // Reruns the selection handling and loader settings for the new package before
                    // the form is enabled again.
                    HidePackageBox_SelectedIndexChanged(null, null);
                    RadeonLoaderSettings();
                    this.Enabled = true;
                    this.Focus();
                }
            }
            // Deletion steps, reached only after a confirmed delete sets GoDelProc. Trace: step 1
            // leaves -2; -2 deletes the folder and leaves -3; -3 picks the new selection and
            // leaves -4; -4 reloads and sets ReloadDelay to 2. Delete mode has no step 2, so the
            // next tick only increments to 3, the finishing step.
            if (DeleteMode == true && GoDelProc == true)
            {
                // The folder is checked again at deletion time, and DelRootProgram does the
                // removal.
                if (ReloadDelay == -2 && System.IO.Directory.Exists(RootPath_GB))
                {
                    DelRootProgram(RootPath_GB);
                }
                // Same replacement-selection rules as step 1, but the preferred name is
                // FileLoadLast and the removed entry is FileNamePath_GB.
                if (ReloadDelay == -3)
                {
                    ComboBox DrvPathFile = new System.Windows.Forms.ComboBox();

                    for (int X = 0; X < HidePackageBox.Items.Count; X++)
                    {
                        if (HidePackageBox.Items[X].ToString() != FileNamePath_GB)
                        {
                            DrvPathFile.Items.Add(HidePackageBox.Items[X].ToString());
                        }
                    }

                    int SelPrvIndex = HidePackageBox.SelectedIndex;

                    if (HidePackageBox.Items.Contains(FileNamePath_GB))
                    {
                        HidePackageBox.Items.Remove(FileNamePath_GB); // Remove this loaded file path
                    }
                    string NewHideSelect = FileLoadLast;
                    if (DrvPathFile.Items.Contains(FileLoadLast))
                    {
                        try
                        {
                            DrvPathFile.SelectedItem = FileLoadLast;
                        }
                        catch { }
                    }
                    else
                    {
                        if (DrvPathFile.Items.Count > 0)
                        {
                            if (DrvPathFile.Items.Count == 1)
                            {
                                DrvPathFile.SelectedIndex = 0;
                            }
                            else if (SelPrvIndex > DrvPathFile.Items.Count)
                            {
                                for (int X = SelPrvIndex; X > -1; X--)
                                {
                                    if (X < DrvPathFile.Items.Count && X >= 0)
                                    {
                                        try
                                        {
                                            DrvPathFile.SelectedIndex = X;
                                        }
                                        catch { }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    DrvPathFile.SelectedIndex = SelPrvIndex;
                                }
                                catch { }
                            }
                            if (DrvPathFile.SelectedIndex < 0)
                            {
                                DrvPathFile.SelectedIndex = 0;
                            }
                        }
                        try
                        {
                            NewHideSelect = DrvPathFile.SelectedItem.ToString();
                        }
                        catch { }
                    }
                    RefreshPathLoadLegacy(NewHideSelect);
                }

                // Counts down: -2 becomes -3, and -3 becomes -4.
                ReloadDelay--;

                // At -4: rescan, attach the list handler again and run it, then hand over to the
                // finishing step through ReloadDelay 2. GoDelProc is cleared so later ticks count
                // upward again.
                if (ReloadDelay == -4)
                {
                    AutoSearch_Click(null, null);
                    GlobalReloadSetup();
                    RadeonItemsPackage.SelectedIndexChanged += new EventHandler(RadeonItemsPackage_SelectedIndexChanged);
                    RadeonItemsPackage_SelectedIndexChanged(null, null);

                    ReloadDelay = 2; // Reload Driver Files
                    GoDelProc = false;
                }
            }
            else
            {
                // Normal stepping for both flows: each tick moves on to the next numbered step.
                ReloadDelay++;
            }
        }

        /// <summary>
        /// Starts the delete flow only in DrvMgr mode with at least one package listed. Every field
        /// the tick handler reads is reset, so no state from an earlier run carries over.
        /// </summary>
        void DelCMD_Click(object sender, System.EventArgs e)
        {
            if (DrvMgr == true && HidePackageBox.Items.Count > 0)
            {

                ReloadDelay = 0;
                AMDpath_ReloadDelay = string.Empty;

                DelMode_ReloadDelay = false;
                GoDelProc = false;
                RootPath_GB = string.Empty;
                FileNamePath_GB = string.Empty;

                DeleteMode = true;
                // A new progress window for each run, since each flow closes the previous one at
                // its end.
                loadWindows = new LoadWindows();
                ReloadDelayTimer.Start();
            }
        }

        void RefreshPathBtn_Click(object sender, System.EventArgs e)
        {
            // Only load settings within the driver after button press with refresh button
            InstallAction(null, null);
        }
        /// <summary>
        /// Returns the file's version string, or empty when the path cannot be read, such as the
        /// "Unknown" placeholder. FileVersion itself can be null for a file that has no version
        /// data.
        /// </summary>
        public string GetFileVer(string DLLpath)
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(DLLpath).FileVersion;
            }
            catch { }
            return string.Empty;
        }
        void PreferOCL_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        void PreferOCL2_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        void PreferWIN_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        void PreferWIN2_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        void PCIBus_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// PopUpDX11 only applies together with InstallDX11UMD. It is enabled with it, and when
        /// InstallDX11UMD is cleared it is disabled and unchecked so no old choice remains.
        /// </summary>
        void InstallDX11UMD_CheckedChanged(object sender, System.EventArgs e)
        {
            if (InstallDX11UMD.Checked)
            {
                PopUpDX11.Enabled = true;
            }
            else
            {
                PopUpDX11.Enabled = false;
                PopUpDX11.Checked = false;
            }
        }

        /// <summary>
        /// Copies CCCListFolder's selection into CCCReferPath and tries to give CCCListFolder2 the
        /// same folder. DelBtn is enabled only when CCCExt is true.
        /// </summary>
        void InfPathList_SelectedIndexChanged(object sender, System.EventArgs e) // Node Path Name
        {
            string CCCPath = String.Empty;

            try
            {
                CCCPath = CCCListFolder.SelectedItem.ToString();
            }
            catch { }
            CCCReferPath.Text = CCCPath;

            if (CCCListFolder2.Items.Count > 0)
            {
                string DirecPath = string.Empty;
                if (CCCListFolder.Items.Count > 0)
                {
                    try
                    {
                        DirecPath = CCCListFolder.SelectedItem.ToString();
                    }
                    catch { }
                }
                // If the second list lacks that folder, its existing selection is kept, or index 0
                // when it had none.
                if (CCCListFolder2.Items.Contains(DirecPath))
                {
                    try
                    {
                        CCCListFolder2.SelectedItem = DirecPath;
                    }
                    catch { }
                }
                if (CCCListFolder2.SelectedIndex < 0)
                {
                    CCCListFolder2.SelectedIndex = 0;
                }
            }

            if (CCCExt == false)
            {
                // It's not exist.
                DelBtn.Enabled = false;
                CCCListFolder.ForeColor = System.Drawing.Color.DarkGreen;
            }
            else
            {
                DelBtn.Enabled = true;
                CCCListFolder.ForeColor = System.Drawing.Color.DarkBlue;
            }
        }

        /// <summary>
        /// Saves the first list's selection as a string under the program's key in HKLM. An empty
        /// list writes nothing, and a missing selection or a registry failure is swallowed.
        /// </summary>
        public void SaveCCC()
        {
            if (CCCListFolder.Items.Count > 0)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CCCListFolder", CCCListFolder.SelectedItem.ToString(), RegistryValueKind.String);
                }
                catch { }
            }
        }

        /// <summary>
        /// Same as SaveCCC, but for CCCListFolder2 under its own value name.
        /// </summary>
        public void SaveCCC2()
        {
            if (CCCListFolder2.Items.Count > 0)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CCCListFolder2", CCCListFolder2.SelectedItem.ToString(), RegistryValueKind.String);
                }
                catch { }
            }
        }

        void CCCReferPath_TextChanged(object sender, EventArgs e)
        {
            INFPath_TextChanged(null, null);
        }

        /// <summary>
        /// Recolors CCCListFolder from CCCExt without changing its selection or DelBtn.
        /// </summary>
        void InfPathList_MV(object sender, System.EventArgs e)
        {
            if (CCCExt == false)
            {
                // It's not exist.
                CCCListFolder.ForeColor = System.Drawing.Color.DarkGreen;
            }
            else
            {
                CCCListFolder.ForeColor = System.Drawing.Color.DarkBlue;
            }
        }

        /// <summary>
        /// bdInstaller and UseAMDBuilt copy each other. A CheckBox raises CheckedChanged only when
        /// its value actually changes, so with both handlers attached the copied-back value is
        /// already equal and the pair stops after one round.
        /// </summary>
        void bdInstaller_CheckedChanged(object sender, System.EventArgs e)
        {
            if (bdInstaller.Checked == true)
            {
                UseAMDBuilt.Checked = true;
            }
            else
            {
                UseAMDBuilt.Checked = false;
            }
        }

        /// <summary>
        /// CleanUI drives FModeRadeon. If FModeRadeon_CheckedChanged is attached, that change runs
        /// CheckReset, which may in turn set CleanUI and FactoryReset.
        /// </summary>
        void CleanUI_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CleanUI.Checked == true)
            {
                FModeRadeon.Checked = true;
            }
            else
            {
                FModeRadeon.Checked = false;
            }
        }

        void UseAMDBuilt_CheckedChanged(object sender, System.EventArgs e)
        {
            if (UseAMDBuilt.Checked == true)
            {
                bdInstaller.Checked = true;
            }
            else
            {
                bdInstaller.Checked = false;
            }
        }

        /// <summary>
        /// Hides this form and its taskbar button while SymbolTool runs modally with this form
        /// passed in. ReLoadSym is the public method that undoes these steps and refreshes.
        /// </summary>
        void SymbolToolUI_Click(object sender, System.EventArgs e)
        {
            SymbolTool SyToolUI = new SymbolTool(this, true);
            this.Hide();
            ShowInTaskbar = false;
            SyToolUI.ShowDialog();
        }

        public void ReLoadSym()
        {
            // Restores visibility, the taskbar button and focus, then rescans the Download folders
            // through DevReload_Click.
            Show(); ShowInTaskbar = true; Focus(); DevReload_Click(null, null);
        }

        void DevReload_Click(object sender, System.EventArgs e)
        {
            // All action controls are disabled during the rescan. Afterwards four are re-enabled
            // outright, and the rest are left to SetInputAMDPathEnabled, SetDELEnabled and
            // SetRefreshEnabled, which apply their own conditions.
            this.AutoSearch.Enabled = this.OpenAMDFilesBtn.Enabled = this.DelCMD.Enabled = this.DelBtn.Enabled =
            this.ReSearcher.Enabled = this.DevReload.Enabled = this.DelDev.Enabled = this.RefreshPathBtn.Enabled =
            this.FakePreviousBox.Enabled = this.RadeonItemsPackage.Enabled = false;

            DevReloader();

            AutoSearch.Enabled = OpenAMDFilesBtn.Enabled = ReSearcher.Enabled = DevReload.Enabled = true;

            SetInputAMDPathEnabled();
            SetDELEnabled();
            SetRefreshEnabled();
            // Running both folder list handlers again refreshes CCCReferPath, CCCReferPath2, the
            // list colors and DelBtn after the rescan.
            CCCListFolder2_SelectedIndexChanged(null, null);
            InfPathList_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Rebuilds both Download folder lists from the subfolders of Download in the startup
        /// folder, keeping each list's selection where possible.
        /// </summary>
        public void DevReloader()
        {
            string ItemSelect = string.Empty;
            string ItemSelect2 = string.Empty;

            if (DevCopyFolder.Items.Count > 0 && DevCopyFolder.SelectedIndex >= 0)
            {
                try
                {
                    ItemSelect = DevCopyFolder.SelectedItem.ToString();
                }
                catch { }
            }
            if (DevCopyFolder2.Items.Count > 0 && DevCopyFolder2.SelectedIndex >= 0)
            {
                try
                {
                    ItemSelect2 = DevCopyFolder2.SelectedItem.ToString();
                }
                catch { }
            }
            // The indexes are saved before Clear so they can serve as a fallback when the old name
            // is gone.
            int DevCopySelect = DevCopyFolder.SelectedIndex;
            int DevCopySelect2 = DevCopyFolder2.SelectedIndex;

            DevCopyFolder.Items.Clear();
            DevCopyFolder2.Items.Clear();

            string[] CVSourcesPath = null;
            try
            {
                // A missing Download folder throws here. The catch leaves the array null, and both
                // lists end up empty and disabled.
                CVSourcesPath = System.IO.Directory.GetDirectories(Application.StartupPath + "\\Download");
            }
            catch { }

            try
            {
                if (CVSourcesPath != null)
                {
                    if (CVSourcesPath.Length > 0)
                    {
                        for (int x = 0; x < CVSourcesPath.Length; x++)
                        {
                            string AvoidsX = string.Empty;
                            try
                            {
                                // Only the last path segment, the folder name, is listed, and both
                                // lists get the same entries.
                                AvoidsX = System.IO.Path.GetFileName(CVSourcesPath[x].ToString());
                            }
                            catch { }
                            if (AvoidsX != string.Empty)
                            {
                                DevCopyFolder.Items.Add(AvoidsX);
                                DevCopyFolder2.Items.Add(AvoidsX);
                            }
                        }
                    }
                }
            }
            catch { }

            if (DevCopyFolder.Items.Count > 0)
            {
                // The selection is restored by name first, then by the old index if it is still in
                // range, else the first item. Example: [A, B, C] with B selected becomes [A, C]; B
                // is missing, old index 1 is valid, so C is selected.
                if (DevCopyFolder.Items.Contains(ItemSelect))
                {
                    try
                    {
                        DevCopyFolder.SelectedItem = ItemSelect;
                    }
                    catch { }
                }
                else
                {
                    if (DevCopySelect >= 0 && DevCopySelect < DevCopyFolder.Items.Count)
                    {
                        try
                        {
                            DevCopyFolder.SelectedIndex = DevCopySelect;
                        }
                        catch { }
                    }
                }
                if (DevCopyFolder.SelectedIndex < 0)
                {
                    DevCopyFolder.SelectedIndex = 0;
                }
                // DelDev follows the first list because DelDev_Click deletes that list's
                // selection.
                DevCopyFolder.Enabled = DelDev.Enabled = true;
            }
            else
            {
                DevCopyFolder.Enabled = DelDev.Enabled = false;
            }
            if (DevCopyFolder2.Items.Count > 0)
            {
                if (DevCopyFolder2.Items.Contains(ItemSelect2))
                {
                    try
                    {
                        DevCopyFolder2.SelectedItem = ItemSelect2;
                    }
                    catch { }
                }
                else
                {
                    if (DevCopySelect2 >= 0 && DevCopySelect2 < DevCopyFolder2.Items.Count)
                    {
                        try
                        {
                            DevCopyFolder2.SelectedIndex = DevCopySelect2;
                        }
                        catch { }
                    }
                }
                if (DevCopyFolder2.SelectedIndex < 0)
                {
                    DevCopyFolder2.SelectedIndex = 0;
                }
                DevCopyFolder2.Enabled = true;
            }
            else
            {
                DevCopyFolder2.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the enabled states from the current list contents without rescanning the disk.
        /// </summary>
        public void DevReloader2()
        {
            if (DevCopyFolder.Items.Count > 0)
            {
                DevCopyFolder.Enabled = DelDev.Enabled = true;
            }
            else
            {
                DevCopyFolder.Enabled = DelDev.Enabled = false;
            }
            if (DevCopyFolder2.Items.Count > 0)
            {
                DevCopyFolder2.Enabled = true;
            }
            else
            {
                DevCopyFolder2.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the folder selected in DevCopyFolder under Download, with the controls disabled
        /// meanwhile, then restores them and rescans.
        /// </summary>
        void DelDev_Click(object sender, System.EventArgs e)
        {
            if (DevCopyFolder.Items.Count > 0 && DevCopyFolder.SelectedIndex >= 0)
            {
                this.AutoSearch.Enabled = this.OpenAMDFilesBtn.Enabled = this.DelCMD.Enabled = this.DelBtn.Enabled =
                this.ReSearcher.Enabled = this.DevReload.Enabled = this.DelDev.Enabled = this.RefreshPathBtn.Enabled =
                this.FakePreviousBox.Enabled = this.RadeonItemsPackage.Enabled = false;

                string ItemSelect = string.Empty;

                try
                {
                    ItemSelect = DevCopyFolder.SelectedItem.ToString();
                }
                catch { }
                if (System.IO.Directory.Exists(Application.StartupPath + "\\Download\\" + ItemSelect))
                {
                    DelRootProgram(Application.StartupPath + "\\Download\\" + ItemSelect);
                }

                AutoSearch.Enabled = OpenAMDFilesBtn.Enabled = ReSearcher.Enabled = DevReload.Enabled = true;

                SetInputAMDPathEnabled();
                SetDELEnabled();
                SetRefreshEnabled();
                CCCListFolder2_SelectedIndexChanged(null, null);
                InfPathList_SelectedIndexChanged(null, null);

                // The rescan runs last, after the handlers, so the deleted entry disappears and
                // the selection moves by DevReloader's index rule.
                DevReloader();
            }
        }
    }
}
