/*
 * Runs the setup form's option logic. Checkbox and list handlers enable, disable or force related
 * options, AutoBackupUI and RestoreOpt take and restore a snapshot for upgrade mode, and loaders
 * fill the driver INF, GPU name and device ID lists. AddInf fills Lodinfcb from the INF files
 * under the two display driver package folders, and AddGPUNameList and CheckGPUtoList then read
 * each listed INF line by line, so they must run after it. CheckGPUtoList matches the first active
 * video controller reported by WMI against the parsed IDs. updJsonXML assembles the JsonScript
 * text from template text boxes and the selected INF names. Many handlers are re-run with null
 * arguments as plain recompute routines, so their results depend only on current control states.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Management;
using System.Xml;

using System.ServiceProcess;
using Microsoft.Win32;
using System.Security.Principal;
using System.IO.Compression;

using System.Linq;
using System.Security.AccessControl;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        //HD Audio details dialog
        private void AMDHDACtrl_Click(object sender, EventArgs e)
        {
            // Passes this form, the No* fields and the installer folder path to the dialog;
            // ShowDialog blocks until the dialog is closed.
            HDAudioDetail hda = new HDAudioDetail(this, NoACPAfd, NoACPBtAfd, NoACPBus, NoHDABus, NoHDMI, NoI2STDM, NoSAFD, NoSWR, NoSDWC, NoSDWS, NoACPAFDSVC, NoACPBTACX, NoACPBus2, NoACPHPd, NoACPUsbAfd, CustomInstallerPath.Text);
            hda.ShowDialog();
        }

        //Sync selected package
        private void RadeonItemsPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItems[0] throws when nothing is selected, and the outer catch turns that
                // into a no-op; the name is mirrored into HidePackageBox only when that box
                // already lists it.
                if (HidePackageBox.Items.Contains(RadeonItemsPackage.SelectedItems[0].Text))
                {
                    try
                    {
                        HidePackageBox.SelectedItem = RadeonItemsPackage.SelectedItems[0].Text;
                    }
                    catch { }
                }
            }
            catch { }
        }

        //Enable Legacy Mode
        private void AMDInstallManager_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers only re-run the legacy mode recompute, passing null because
            // LegacyMode_CheckedChanged reads control states and ignores its arguments.
            LegacyMode_CheckedChanged(null, null);
        }

        private void amdisp_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        /// <summary>
        /// Applies upgrade mode when AutoBackupRadeonPanel is checked and HIP-only mode is off. It
        /// asks the user first. If they keep the mode, it snapshots the current options into the
        /// atb* fields and OptxLGM before forcing a fixed set, so RestoreOpt can put them back
        /// later.
        /// </summary>
        public void AutoBackupUI()
        {
            string upgradeNotice = "Upgrade mode enabled: Enabling upgrade mode will automatically adjust some installation options.";
            string disablePrompt = "Would you like to disable upgrade mode and continue the installation?";

            // Only the Traditional Chinese language entry gets translated prompts; every other
            // selection keeps the English text.
            if (Lc.SelectedItem.ToString().Equals("繁體中文"))
            {
                upgradeNotice = "已啟用升級模式: 啟用升級模式將自動調整部分安裝選項。";
                disablePrompt = "請問您想要停用升級模式並繼續安裝程序嗎?";
            }

            if (!EnabledInstallHIPOnlyMode && AutoBackupRadeonPanel.Checked)
            {
                // Both timers are paused while the modal prompt is open and restarted on either
                // path.
                ProcessTimer.Stop();
                SyncProgress.Stop();
                if (MessageBox.Show(upgradeNotice + "\r\n" + disablePrompt, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Choosing Yes turns upgrade mode off and returns before any snapshot, so
                    // EnableAutoReset is left as it was and no option is forced.
                    AutoBackupRadeonPanel.Checked = false;
                    ProcessTimer.Start();
                    SyncProgress.Start();
                    return;
                }
                else
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Upgrade mode is active, automatically adjusting installation options！" + "\r\n");
                }


                // Marks the atb* fields as holding a snapshot for RestoreOpt; the snapshot has to
                // be taken before the forced values below or it would capture those instead of the
                // user's choices.
                EnableAutoReset = true;

                atbFC = FastCleanChk.Checked;
                atbFMode = FModeRadeon.Checked;
                atbRADG = RADGraphics.Checked;
                atbLGM = LegacyModeSetup.Checked;
                atbRadeonUI = RadeonSettingsUI.Checked;
                atbMSVS = MSVSInstall.Checked;
                OptxLGM = UseSetupApp.SelectedIndex;


                // Forced upgrade set: RADGraphics and LegacyModeSetup on with the UI setup app
                // selected; FastCleanChk, FModeRadeon, RadeonSettingsUI and MSVSInstall off.
                FastCleanChk.Checked = false;
                FModeRadeon.Checked = false;
                RADGraphics.Checked = true;
                LegacyModeSetup.Checked = true;
                UseSetupApp.SelectedItem = "Radeon Setup (UI)";
                RadeonSettingsUI.Checked = false;
                MSVSInstall.Checked = false;


                // Refreshes the dependent controls through SetupControlisCheck and
                // LegacyMode_Common after the forced values are in place and before the timers
                // resume.
                SetupControlisCheck(false, true);
                LegacyMode_Common();
                ProcessTimer.Start();
                SyncProgress.Start();
            }
        }

        //Restore options changed by upgrade mode
        public void RestoreOpt()
        {
            // Restores the snapshot only when one was taken and upgrade mode is still checked. The
            // flag is cleared either way, so a second call does nothing until AutoBackupUI
            // snapshots again.
            if (EnableAutoReset)
            {
                if (AutoBackupRadeonPanel.Checked)
                {
                    FModeRadeon.Checked = atbFMode;
                    FastCleanChk.Checked = atbFC;
                    RADGraphics.Checked = atbRADG;
                    LegacyModeSetup.Checked = atbLGM;
                    MSVSInstall.Checked = atbMSVS;
                    RadeonSettingsUI.Checked = atbRadeonUI;
                    // OptxLGM is checked against the current item count because the list may have
                    // changed since the snapshot; a stored -1 also passes and clears the
                    // selection.
                    if ((OptxLGM < UseSetupApp.Items.Count))
                    {
                        UseSetupApp.SelectedIndex = OptxLGM;
                    }
                }

                EnableAutoReset = false;
            }
        }

        //Display tab options
        private void DisplayTabCHK_CheckedChanged(object sender, EventArgs e)
        {
            bool v = false;

            // Checking the tab forces its four sub-options checked and locked; unchecking unlocks
            // them but leaves them checked.
            if (DisplayTabCHK.Checked)
            {
                DisplaySpecsCHK.Enabled = DisplayColorSettingCHK.Enabled = DisplayColorEnhCHK.Enabled = v = AMDCRUCHK.Enabled = false;
                DisplaySpecsCHK.Checked = DisplayColorSettingCHK.Checked = DisplayColorEnhCHK.Checked = v = AMDCRUCHK.Checked = true;
            }
            else
            {
                DisplaySpecsCHK.Enabled = DisplayColorSettingCHK.Enabled = DisplayColorEnhCHK.Enabled = v = AMDCRUCHK.Enabled = true;
            }
        }

        //Undo Highlight packages
        private void RadeonItemsPackage_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Acts only when the selection becomes empty. It selects, in HidePackageBox, the name
            // of the first list item drawn in blue, so the box follows that item; a throw while
            // reading an item ends the scan.
            if ((RadeonItemsPackage.Items.Count > 0))
            {
                if ((RadeonItemsPackage.SelectedItems.Count == 0))
                {
                    try
                    {
                        for (int i = 0; i < RadeonItemsPackage.Items.Count; i++)
                        {
                            try
                            {
                                if ((RadeonItemsPackage.Items[i].ForeColor == Color.Blue))
                                {
                                    try
                                    {
                                        HidePackageBox.SelectedItem = RadeonItemsPackage.Items[i].Text;
                                    }
                                    catch { }
                                    break;
                                }
                            }
                            catch
                            {
                                break;
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Same scan as the deselection handler but for the first item drawn in green, whose name
        /// is selected in HidePackageBox; a throw while reading an item ends the scan.
        /// </summary>
        public void ResetSelectedDriver()
        {
            if ((RadeonItemsPackage.Items.Count > 0))
            {
                try
                {
                    for (int i = 0; i < RadeonItemsPackage.Items.Count; i++)
                    {
                        try
                        {
                            if ((RadeonItemsPackage.Items[i].ForeColor == Color.Green))
                            {
                                try
                                {
                                    HidePackageBox.SelectedItem = RadeonItemsPackage.Items[i].Text;
                                }
                                catch { }
                                break;
                            }
                        }
                        catch
                        {
                            break;
                        }
                    }
                }
                catch { }
            }
        }

        //Advanced settings changed
        private void RadeonItemsPackage_MouseEnter(object sender, EventArgs e)
        {
            // The click handler is attached on enter and detached on leave, so
            // RadeonItemsPackage_MouseClick runs only for clicks while the pointer is over the
            // list; -= removes one delegate that matches by target and method.
            RadeonItemsPackage.MouseClick += new MouseEventHandler(this.RadeonItemsPackage_MouseClick);
        }

        private void RadeonItemsPackage_MouseLeave(object sender, EventArgs e)
        {
            RadeonItemsPackage.MouseClick -= new MouseEventHandler(this.RadeonItemsPackage_MouseClick);
        }

        private void AFMFCHK_CheckedChanged(object sender, EventArgs e)
        {
            // AFMFAPIs follows the preset. Under the user-custom preset it is locked off while
            // AFMFCHK is checked; under the disable-all preset it is always locked off; any other
            // preset unlocks it without changing its checked state. A null SelectedItem throws and
            // the catch leaves it untouched.
            if (CustomRadeonPreset.Items.Count > 0)
            {
                try
                {
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user"))
                    {
                        if (AFMFCHK.Checked)
                        {
                            AFMFAPIs.Enabled = false;
                            AFMFAPIs.Checked = false;
                        }
                        else
                        {
                            AFMFAPIs.Enabled = true;
                        }
                    }
                    else if (CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                    {
                        AFMFAPIs.Enabled = true;
                    }
                    else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                    {
                        AFMFAPIs.Enabled = false;
                        AFMFAPIs.Checked = false;
                    }
                    else
                    {
                        AFMFAPIs.Enabled = true;
                    }
                }
                catch { }
            }
        }


        private void OCTabCHK_CheckedChanged(object sender, EventArgs e)
        {
            // RMSDK is locked and unchecked when the user-custom preset is active with OCTabCHK
            // checked, or under the disable-all preset. In every other case it is unlocked,
            // including an empty preset list or a null selection caught below.
            bool isRestore = false;

            if (CustomRadeonPreset.Items.Count > 0)
            {
                try
                {
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user"))
                    {
                        if (OCTabCHK.Checked)
                        {
                            isRestore = true;
                        }
                    }
                    else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                    {
                        isRestore = true;
                    }
                }
                catch { }
            }

            if (isRestore)
            {
                RMSDK.Enabled = false;
                RMSDK.Checked = false;
            }
            else
            {
                RMSDK.Enabled = true;
            }
        }


        private void TessellCHK_CheckedChanged(object sender, EventArgs e)
        {
            // TessellCHK locks and unchecks Noise under the user-custom preset, and Noise is
            // always locked off under the disable-all preset. Every other path only re-enables it,
            // and only while RADGraphics is checked, so Noise never becomes available without the
            // graphics driver option.
            if (CustomRadeonPreset.Items.Count > 0)
            {
                try
                {
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user"))
                    {
                        if (TessellCHK.Checked)
                        {
                            Noise.Enabled = Noise.Checked = false;
                        }
                        else
                        {
                            if (RADGraphics.Checked) { Noise.Enabled = true; }
                        }
                    }
                    else if (CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                    {
                        if (RADGraphics.Checked) { Noise.Enabled = true; }
                    }
                    else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features"))
                    {
                        Noise.Enabled = Noise.Checked = false;
                    }
                    else
                    {
                        if (RADGraphics.Checked) { Noise.Enabled = true; }
                    }
                }
                catch { }
            }
            else if (RADGraphics.Checked)
            {
                Noise.Enabled = true;
            }
        }

        private void CheckAMDSoftwareUpdCHK_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the msUWP text to the clipboard by focusing the box, selecting all and calling
        /// Copy; an empty box is skipped.
        /// </summary>
        private void CopyUWP(object sender, EventArgs e)
        {
            try
            {
                if ((msUWP.Text.Length > 0))
                {
                    msUWP.Focus();
                    msUWP.SelectAll();
                    msUWP.Copy();
                }
            }
            catch { }
        }

        private void DriverGraphics_CheckedChanged(object sender, EventArgs e)
        {
            // Six dependent controls follow RADGraphics both ways; Noise is handled separately
            // because it also depends on the preset and on TessellCHK.
            XE.Enabled = PCIBus.Enabled = hdabus.Enabled = LegacyModeSetup.Enabled = EECM.Enabled = CDS.Enabled = RADGraphics.Checked;

            if (RADGraphics.Checked)
            {
                // With a preset list, Noise is re-enabled under the user-custom preset only if
                // TessellCHK is unchecked, and always under the defaults and enable-all presets;
                // other presets leave Noise unchanged. Without presets, TessellCHK alone decides.
                if (CustomRadeonPreset.Items.Count > 0)
                {
                    try
                    {
                        if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user"))
                        {
                            if (!TessellCHK.Checked)
                            {
                                Noise.Enabled = true;
                            }
                        }
                        else if (CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
                        {
                            Noise.Enabled = true;
                        }
                        else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features"))
                        {
                            Noise.Enabled = true;
                        }
                    }
                    catch { }
                }
                else
                {
                    if (!TessellCHK.Checked)
                    {
                        Noise.Enabled = true;
                    }
                }
            }
            else
            {
                Noise.Enabled = false;
            }

            // Re-runs the dependent handlers in this order with null arguments, since they read
            // the control states just set.
            CDS_CheckedChanged(null, null);
            LegacyMode_CheckedChanged(null, null);
            AppxCCC_CheckedChanged(null, null);
        }

        private void RadeonUI_CheckedChanged(object sender, EventArgs e)
        {
            // RADGraphics can only be changed while the settings UI is selected: turning the UI
            // off forces RADGraphics checked and locks it, so at least one of the two always stays
            // selected.
            RADGraphics.Enabled = RadeonSettingsUI.Checked;

            if (!RadeonSettingsUI.Checked)
            {
                RADGraphics.Checked = true;
                InstallCCCMode.Enabled = UseUWPAppx.Enabled = false;
                MSVSInstall.Enabled = true;
            }
            else
            {
                // With the UI on, UseUWPAppx follows InstallCCCMode and MSVSInstall is forced
                // checked and locked; turning the UI off unlocks MSVSInstall but keeps its state.
                InstallCCCMode.Enabled = true;
                if (InstallCCCMode.Checked)
                {
                    UseUWPAppx.Enabled = true;
                }
                else
                {
                    UseUWPAppx.Enabled = false;
                }

                MSVSInstall.Checked = true;
                MSVSInstall.Enabled = false;
            }

            AppxCCC_CheckedChanged(null, null);
        }

        //XML_Save_Loaded_Settings
        public void AddInf(bool isRestart)
        {
            // Rebuilds the INF list from both display driver folders. Unless isRestart is set, it
            // then restores the saved selection from the settings file, and it always ends with a
            // valid selected index.
            Lodinfcb.Items.Clear();

            string[] files;

            try
            {
                files = null;

                try
                {
                    // A missing folder throws and is caught, leaving files null so that folder
                    // adds nothing. Each path is stored with the installer folder text removed,
                    // e.g. <root>\Packages\Drivers\X\WT6A_INF\a.inf becomes
                    // \Packages\Drivers\X\WT6A_INF\a.inf; AddGPUNameList and CheckGPUtoList prefix
                    // it again.
                    files = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF", "*.inf");
                }
                catch { }

                try
                {
                    if ((files != null) && (files.Length >= 0))
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            Lodinfcb.Items.Add(files[i].ToString().Replace(CustomInstallerPath.Text, string.Empty));
                        }
                    }
                }
                catch { }
            }
            catch { }

            string[] files2;

            try
            {
                files2 = null;

                try
                {
                    // Entries from the second folder follow those of the first, so an index saved
                    // in Display.xml depends on this order.
                    files2 = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF", "*.inf");
                }
                catch { }

                try
                {
                    if ((files2 != null) && (files2.Length >= 0))
                    {
                        for (int i = 0; i < files2.Length; i++)
                        {
                            Lodinfcb.Items.Add(files2[i].ToString().Replace(CustomInstallerPath.Text, string.Empty));
                        }
                    }
                }
                catch { }
            }
            catch { }

            // When no INF is found, a placeholder entry is shown and the four INF controls are
            // locked. AddGPUNameList and CheckGPUtoList skip the placeholder because no such file
            // exists under the installer folder.
            if (Lodinfcb.Items.Count == 0)
            {
                if (!Lodinfcb.Items.Contains("Driver file not found"))
                {
                    Lodinfcb.Items.Add("Driver file not found");
                }

                Lodinfcb.Enabled = Lodinf.Enabled = infLODLB.Enabled = DriveInfSpLb.Enabled = false;
            }
            else
            {
                Lodinfcb.Enabled = Lodinf.Enabled = infLODLB.Enabled = DriveInfSpLb.Enabled = true;
            }

            if (!isRestart)
            {
                // Display.xml in the installer folder takes priority over XMLDefaultPath.
                if (File.Exists(CustomInstallerPath.Text + "\\Display.xml"))
                {
                    XMLSource = CustomInstallerPath.Text + "\\Display.xml";
                }
                else
                {
                    XMLSource = XMLDefaultPath;
                }

                if (File.Exists(XMLSource))
                {
                    try
                    {
                        using (XmlReader reader = XmlReader.Create(XMLSource))
                        {
                            while ((reader.Read()))
                            {
                                if ((reader.IsStartElement()))
                                {
                                    // Only the Lodinfcb element is read; a non-numeric or
                                    // out-of-range value is caught and leaves the selection
                                    // unchanged.
                                    if (reader.Name.ToString() == "Lodinfcb")
                                    {
                                        try
                                        {
                                            Lodinfcb.SelectedIndex = Convert.ToInt32(reader.ReadString());
                                        }
                                        catch { }
                                    }
                                }
                                Console.WriteLine("");
                            }
                        }
                    }
                    catch
                    {
                        // Any failure while parsing the settings file deletes it, so the next load
                        // falls back to defaults.
                        try { File.Delete(XMLSource); }
                        catch { }
                    }
                }
            }

            // Guarantees a selection even on restart or when nothing was restored; index 0 exists
            // because the list always has at least the placeholder.
            if (Lodinfcb.SelectedIndex < 0)
            {
                Lodinfcb.SelectedIndex = 0;
            }
        }

        public void AddGPUNameList()
        {
            // Rebuilds GPUxName from the string lines of every INF listed in Lodinfcb, so AddInf
            // must have run first. Each entry is the display name followed by its key in brackets.
            GPUxName.Items.Clear();

            for (int i = 0; i < Lodinfcb.Items.Count; i++)
            {
                string infPath = string.Empty;

                try
                {
                    if (File.Exists(CustomInstallerPath.Text + Lodinfcb.Items[i].ToString()))
                    {
                        infPath = CustomInstallerPath.Text + Lodinfcb.Items[i].ToString();
                    }
                }
                catch { }

                try
                {
                    if (File.Exists(infPath))
                    {
                        string simpleSearch = " = \"";

                        List<string> readINFFIleLines = null;
                        // Collects every line from the first one containing ` = "` to the end of
                        // the file. A file without such a line leaves the list null, and the Count
                        // below then throws into the outer catch, so that INF adds nothing.
                        try
                        {
                            foreach (var line in File.ReadAllLines(infPath))
                            {
                                if (line.Contains(simpleSearch) && readINFFIleLines == null)
                                {
                                    readINFFIleLines = new List<string>();
                                }
                                if ((readINFFIleLines != null))
                                {
                                    readINFFIleLines.Add(line);
                                }
                            }
                        }
                        catch { }

                        string myLines = string.Empty;

                        for (int j = 0; j < readINFFIleLines.Count; j++)
                        {
                            try
                            {
                                myLines = readINFFIleLines[j].ToString();
                            }
                            catch { }

                            string results = string.Empty;

                            try
                            {
                                results = myLines.Split(new char[] { '=' })[0].ToString();
                            }
                            catch { }

                            // Keeps lines whose key part contains a dot and that contain "AMD" and
                            // " = ", but contain none of a comma, a backslash, "DisplayUninstall"
                            // or "GraphAdap".
                            if (results.Contains(".") && myLines.Contains("AMD") && myLines.Contains(" = ") && (!myLines.Contains(",") && (!myLines.Contains("\\") && (!myLines.Contains("DisplayUninstall") && (!myLines.Contains("GraphAdap"))))))
                            {
                                string results2 = string.Empty;

                                try
                                {
                                    // Drops the space after '=' and the quotes from the value, and
                                    // the last character (the space before '=') from the key. For
                                    // example, Key.1 = "AMD Sample" yields the entry AMD Sample
                                    // (Key.1). A value with a second '=' is cut at it.
                                    string[] cleansing = myLines.Split(new char[] { '=' });
                                    myLines = cleansing[1].ToString().Substring(1);
                                    myLines = myLines.Replace("\"", string.Empty);

                                    results2 = cleansing[0].ToString();
                                    results2 = results2.Substring(0, results2.Length - 1);
                                }
                                catch { }

                                if (myLines != string.Empty)
                                {
                                    GPUxName.Items.Add(myLines + " (" + results2 + ")");
                                }
                            }
                        }

                    }
                }
                catch { }
            }

            // The fallback entry is always appended last, so the list is never empty and index 0
            // is valid.
            GPUxName.Items.Add("Unknown AMD Radeon GPU");

            if (GPUxName.SelectedIndex < 0)
            {
                GPUxName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills IDsList with hardware IDs and GPUNum with their INF keys, restores a saved choice,
        /// then selects the entry matching the first active video controller from WMI. When BTN is
        /// set, it also decides whether OptGPUc is checked.
        /// </summary>
        public void CheckGPUtoList(bool BTN)
        {
            IDsList.Items.Clear();
            GPUNum.Items.Clear();

            for (int i = 0; i < Lodinfcb.Items.Count; i++)
            {
                string infPath = string.Empty;

                try
                {
                    if (File.Exists(CustomInstallerPath.Text + Lodinfcb.Items[i].ToString()))
                    {
                        infPath = CustomInstallerPath.Text + Lodinfcb.Items[i].ToString();
                    }
                }
                catch { }

                try
                {
                    if (File.Exists(infPath))
                    {
                        // Collects lines from the first one containing the vendor prefix to the
                        // end of the file; as in AddGPUNameList, no match leaves the list null and
                        // that INF adds nothing.
                        string simpleSearch = "PCI\\VEN_1002";

                        List<string> readINFFIleLines4 = null;
                        try
                        {
                            foreach (var line in File.ReadAllLines(infPath))
                            {
                                if (line.Contains(simpleSearch) && readINFFIleLines4 == null)
                                {
                                    readINFFIleLines4 = new List<string>();
                                }
                                if ((readINFFIleLines4 != null))
                                {
                                    readINFFIleLines4.Add(line);
                                }
                            }
                        }
                        catch { }

                        string myLines = string.Empty;

                        for (int b = 0; b < readINFFIleLines4.Count; b++)
                        {
                            try
                            {
                                myLines = readINFFIleLines4[b].ToString();
                            }
                            catch { }

                            string results = string.Empty;

                            try
                            {
                                // Splits a model line on ',' into key and hardware ID. For
                                // "%Key.1%" = Section, PCI\VEN_1002&DEV_ABCD, the ID is the second
                                // field without its leading space. The key is what comes before
                                // '=' after dropping two leading characters, minus its last three
                                // characters: (Key.1).
                                string[] cleansing = myLines.Split(new char[] { ',' });
                                myLines = cleansing[1].ToString().Substring(1);

                                results = cleansing[0].ToString();
                                results = results.Substring(2);
                                results = results.Split(new char[] { '=' })[0].ToString();
                                results = results.Substring(0, results.Length - 3);
                                results = "(" + results + ")";
                            }
                            catch { }

                            if (myLines != string.Empty)
                            {
                                // Only values starting with PCI\VEN are kept, and each ID is added
                                // together with its key, so IDsList and GPUNum stay index-aligned.
                                if (myLines.Contains("PCI\\VEN"))
                                {
                                    if (myLines.Substring(0, 7).Equals("PCI\\VEN"))
                                    {
                                        IDsList.Items.Add(myLines);

                                        GPUNum.Items.Add(results);
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }

            // Placeholders keep both lists non-empty; the IDsList placeholder text is later
            // compared against to tell whether real IDs were found.
            if (IDsList.Items.Count == 0)
            {
                IDsList.Items.Add("Unknown Device ID (Missing driver *inf required file)");
            }

            if (GPUNum.Items.Count == 0)
            {
                GPUNum.Items.Add("Unknown");
            }

            // When the call is not from the button, the saved IDsList index is restored first; a
            // live device match below can still override it.
            if (!BTN)
            {
                if (File.Exists(CustomInstallerPath.Text + "\\Display.xml"))
                {
                    XMLSource = CustomInstallerPath.Text + "\\Display.xml";
                }
                else
                {
                    XMLSource = XMLDefaultPath;
                }

                if (File.Exists(XMLSource))
                {
                    try
                    {
                        using (XmlReader reader = XmlReader.Create(XMLSource))
                        {
                            while ((reader.Read()))
                            {
                                if ((reader.IsStartElement()))
                                {
                                    if (reader.Name.ToString() == "IDsList")
                                    {
                                        try
                                        {
                                            IDsList.SelectedIndex = Convert.ToInt32(reader.ReadString());
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        try { File.Delete(XMLSource); }
                        catch { }
                    }
                }
            }

            List<String> getDevID = new List<String>();

            //Get Display
            try
            {
                // Takes the PNPDeviceID of each controller that reports a bit depth and a
                // horizontal resolution; only the first one collected is matched below.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_VideoController ");
                string value4 = string.Empty;
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo["CurrentBitsPerPixel"] != null && mo["CurrentHorizontalResolution"] != null)
                    {
                        value4 = mo["PNPDeviceID"].ToString();
                        getDevID.Add(value4);
                    }
                }
            }
            catch { }

            string nMobj0 = string.Empty;
            string nMobj1 = string.Empty;

            try
            {
                if (getDevID != null)
                {
                    // An empty list makes getDevID[0] throw; the catch below leaves both
                    // candidates empty.
                    int ix1 = 0;

                    if (getDevID[ix1].ToString().Contains("PCI\\VEN_1002"))
                    {
                        if (getDevID[ix1].ToString().Contains("SUBSYS_"))
                        {
                            // For an ID of 22 or more characters the loop does not run and id5
                            // stays 22, so nMobj0 is the first 22 characters followed by the six
                            // starting at index 38, and nMobj1 is the full ID. If either Substring
                            // throws, the catch leaves nMobj1 empty as well. Without SUBSYS_, the
                            // full ID goes into nMobj0.
                            int id5 = 22;
                            int i = 22;

                            for (int i2 = i; i2 > getDevID[ix1].Length; i2--)
                            {
                                id5 = i2;
                            }

                            if (id5 <= -1)
                            {
                                id5 = 0;
                            }

                            if (getDevID[ix1].ToString().Substring(0, id5).Contains("PCI\\VEN_1002"))
                            {
                                nMobj0 = getDevID[ix1].ToString().Substring(0, id5) + getDevID[ix1].ToString().Substring(38, 6);
                            }

                            nMobj1 = getDevID[ix1].ToString();
                        }
                        else
                        {
                            nMobj0 = getDevID[ix1].ToString();
                        }
                    }
                }
            }
            catch { }

            // The shortened ID is tried before the full one. On a match, GPUEnableOPT is true only
            // if deviceList holds the vendor wildcard entry. With no match, the first entries are
            // selected and GPUEnableOPT is true.
            if ((IDsList.Items.Contains(nMobj0)) && nMobj0 != string.Empty)
            {
                try
                {
                    IDsList.SelectedItem = nMobj0;
                }
                catch { }

                if (deviceList.Items.Contains("PCI\\VEN_1002&DEV_*"))
                {
                    GPUEnableOPT = true;
                }
                else
                {
                    GPUEnableOPT = false;
                }
            }
            else if ((IDsList.Items.Contains(nMobj1)) && nMobj1 != string.Empty)
            {
                try
                {
                    IDsList.SelectedItem = nMobj1;
                }
                catch { }

                if (deviceList.Items.Contains("PCI\\VEN_1002&DEV_*"))
                {
                    GPUEnableOPT = true;
                }
                else
                {
                    GPUEnableOPT = false;
                }
            }
            else
            {
                if (IDsList.SelectedIndex < 0)
                {
                    try
                    {
                        IDsList.SelectedIndex = 0;
                    }
                    catch { }
                }
                if (GPUNum.SelectedIndex < 0)
                {
                    try
                    {
                        GPUNum.SelectedIndex = 0;
                    }
                    catch { }
                }

                GPUEnableOPT = true;
            }

            // Re-runs the dependent option logic with the GPUEnableOPT value set above.
            OptGPUc_CheckedChanged(null, null);

            if (BTN)
            {
                // GetSystemMetrics(SM_CLEANBOOT) is zero only for a normal boot; in Safe Mode
                // OptGPUc is forced off and locked.
                if (GetSystemMetrics(SM_CLEANBOOT) == 0)
                {
                    try
                    {
                        // When the first display device has a different vendor, OptGPUc is forced
                        // on and locked. An empty list throws at getDevID[0] instead, and the
                        // catch applies the same rules as the matching-vendor branch.
                        if (getDevID == null || !getDevID[0].Contains("PCI\\VEN_1002"))
                        {
                            if (OptGPUc.Checked != true)
                            {
                                OptGPUc.Checked = true;
                            }

                            if (IDsList.Items.Contains("Unknown Device ID (Missing driver *inf required file)").Equals(false))
                            {
                                getDevID[0] = IDsList.SelectedItem.ToString();
                            }

                            OptGPUc.Enabled = false;
                        }
                        else
                        {
                            // For a matching vendor, the wildcard selection in deviceList forces
                            // OptGPUc on; otherwise GPUEnableOPT decides. OptGPUc ends up locked
                            // in every case.
                            if (deviceList.SelectedItem.ToString().Equals("PCI\\VEN_1002&DEV_*"))
                            {
                                if (OptGPUc.Checked != true)
                                {
                                    OptGPUc.Checked = true;
                                }

                                OptGPUc.Enabled = false;
                            }
                            else
                            {
                                if (GPUEnableOPT)
                                {
                                    if (OptGPUc.Checked != true)
                                    {
                                        OptGPUc.Checked = true;
                                    }
                                }
                                else
                                {
                                    if (OptGPUc.Checked)
                                    {
                                        OptGPUc.Checked = false;
                                    }
                                }

                                OptGPUc.Enabled = false;
                            }

                            if (OptGPUc.Checked)
                            {
                                if (IDsList.Items.Contains("Unknown Device ID (Missing driver *inf required file)").Equals(false))
                                {
                                    getDevID[0] = IDsList.SelectedItem.ToString();
                                }
                            }
                        }
                    }
                    catch
                    {
                        if (deviceList.SelectedItem.ToString().Equals("PCI\\VEN_1002&DEV_*"))
                        {
                            if (OptGPUc.Checked != true)
                            {
                                OptGPUc.Checked = true;
                            }

                            OptGPUc.Enabled = false;
                        }
                        else
                        {
                            if (GPUEnableOPT)
                            {
                                if (OptGPUc.Checked != true)
                                {
                                    OptGPUc.Checked = true;
                                }
                            }
                            else
                            {
                                if (OptGPUc.Checked)
                                {
                                    OptGPUc.Checked = false;
                                }
                            }

                            OptGPUc.Enabled = false;
                        }

                        if (OptGPUc.Checked)
                        {
                            try
                            {
                                if (IDsList.Items.Contains("Unknown Device ID (Missing driver *inf required file)").Equals(false))
                                {
                                    getDevID[0] = IDsList.SelectedItem.ToString();
                                }
                            }
                            catch { }
                        }
                    }
                }
                else
                {
                    if (OptGPUc.Checked)
                    {
                        OptGPUc.Checked = false;
                    }
                    OptGPUc.Enabled = false;
                }
            }
        }

        //Enabled UWP Mode
        private void CCCModeInstall_CheckedChanged(object sender, EventArgs e)
        {
            // UseUWPAppx follows InstallCCCMode only while the settings UI is on, and otherwise is
            // not touched here; the legacy and Appx states are recomputed afterwards in either
            // case.
            if ((RadeonSettingsUI.Checked))
            {
                if (InstallCCCMode.Checked)
                {
                    UseUWPAppx.Enabled = true;
                }
                else
                {
                    UseUWPAppx.Enabled = false;
                }
            }
            LegacyMode_CheckedChanged(null, null);
            AppxCCC_CheckedChanged(null, null);
        }

        /// <summary>
        /// Returns the text after the first ", " on the first line of deviceInf that contains
        /// DS.Graphics; for Key = DS.Graphics, file.sys it returns file.sys. A missing file, no
        /// such line, or a line without a comma gives an empty string.
        /// </summary>
        public static string CheckGPUDriverRequire(string deviceInf)
        {
            string simpleSearch = "DS.Graphics";

            string xResults = string.Empty;
            string CheckVideoFileList = string.Empty;
            List<string> readINFFIleLinesCheck1 = null;


            try
            {
                foreach (var line in File.ReadAllLines(deviceInf))
                {
                    if (line.Contains(simpleSearch) && readINFFIleLinesCheck1 == null)
                    {
                        readINFFIleLinesCheck1 = new List<string>();
                    }
                    if ((readINFFIleLinesCheck1 != null))
                    {
                        readINFFIleLinesCheck1.Add(line);
                    }
                }
            }
            catch { }

            try
            {
                xResults = readINFFIleLinesCheck1[0].ToString();
            }
            catch
            {
            }

            try
            {
                for (int i = 0; i < xResults.Length; i++)
                {
                    if (xResults.IndexOf(",") != -1)
                    {
                        CheckVideoFileList = xResults.Remove(0, xResults.IndexOf(",") + 2);
                        break;
                    }
                }
            }
            catch { }

            return CheckVideoFileList;
        }

        //settings xml checker
        private string jsonXMLString(string Type)
        {
            // Picks the script template by installation type, with unknown types falling back to
            // the default, then fills the *#ROC* placeholder; a temporary TextBox holds the text.
            TextBox tb0 = new TextBox();

            if (Type == "AMD Software: Adrenalin Edition")
            {
                tb0.Text = ScriptDefault.Text;
            }
            else if (Type == "AMD Software: PRO Edition")
            {
                tb0.Text = ScriptProEdition.Text;
            }
            else
            {
                tb0.Text = ScriptDefault.Text;
            }

            string RtSET = string.Empty;

            try
            {
                RtSET = UseSetupApp.SelectedItem.ToString();
            }
            catch { }

            bool isEnableRocm = false;

            if (ROCm_SDK_Core.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\SDKCore\\ROCm_SDK_Core.msi"))
            {
                isEnableRocm = true;
            }

            // *#ROC* becomes true only when isHIPSDKInstaller and legacy mode are checked, the UI
            // setup app is chosen, and the ROCm core option is checked with its MSI present. A
            // null setup selection leaves RtSET empty and gives false.
            if ((((isHIPSDKInstaller.Checked && (LegacyModeSetup.Checked && RtSET.Equals("Radeon Setup (UI)"))) && isEnableRocm)))
            {
                tb0.Text = tb0.Text.Replace("*#ROC*", "true");
            }
            else
            {
                tb0.Text = tb0.Text.Replace("*#ROC*", "false");
            }

            return tb0.Text;
        }

        public void updJsonXML()
        {
            // Rebuilds JsonScript from template boxes in a fixed order: the jsonXMLString header,
            // then a block for the second INF only when one is selected, then the block for the
            // first INF, which is always written. Each piece ends in CRLF.
            string InfstringValue = string.Empty;
            string InfstringValue2 = string.Empty;

            try
            {
                InfstringValue = InfFilesListValue.SelectedItem.ToString();
            }
            catch { }

            try
            {
                InfstringValue2 = InfFilesListValue2.SelectedItem.ToString();
            }
            catch { }

            JsonScript.Clear();

            if (InstallationType.Items.Count > 0)
            {
                JsonScript.AppendText(jsonXMLString(InstallationType.SelectedItem.ToString()) + "\r\n");
            }

            if (InfstringValue2 != string.Empty)
            {
                //Check1
                JsonScript.AppendText(Win10PV.Text + "\r\n");

                JsonScript.AppendText(ScriptT2.Text + InfstringValue2 + ScriptT3.Text + "\r\n");

                string CheckTc0 = ScriptT4.Text;

                // The #COMPATIBILITYMODE# placeholder becomes amdwddmg when EnableLCM is checked
                // and amduw23g otherwise; the main block below makes the same choice.
                if (EnableLCM.Checked)
                {
                    CheckTc0 = CheckTc0.Replace("#COMPATIBILITYMODE#", "amdwddmg");
                }
                else
                {
                    CheckTc0 = CheckTc0.Replace("#COMPATIBILITYMODE#", "amduw23g");
                }

                JsonScript.AppendText(CheckTc0 + "\r\n");

                JsonScript.AppendText(ScriptT5.Text + InfstringValue2 + ScriptT3.Text + "\r\n");

                // Every "Display" in the ScriptT6 text is replaced by the second package folder
                // name, matching the folder AddInf scanned for the second INF set.
                string CheckTc1 = ScriptT6.Text.Replace("Display", displayPathOut2);
                JsonScript.AppendText(CheckTc1 + InfstringValue2 + ScriptT3.Text + "\r\n");

                JsonScript.AppendText(ScrT10.Text + "\r\n");

                // hwchk selects the fixed HWCheck text instead of the LoadingSupportString output.
                if (hwchk)
                {
                    JsonScript.AppendText(HWCheck.Text + "\r\n");
                }
                else
                {
                    JsonScript.AppendText(LoadingSupportString() + "\r\n");
                }


                JsonScript.AppendText(ScrT9.Text + "\r\n");
            }

            //Check2
            JsonScript.AppendText(Win10Std.Text + "\r\n");

            // The main block mirrors the optional one but uses the first INF and displayPathOut,
            // with ScriptT7 and ScriptT8 in place of ScrT10 and ScrT9.
            JsonScript.AppendText(ScriptT2.Text + InfstringValue + ScriptT3.Text + "\r\n");

            string CheckTc0a = ScriptT4.Text;

            if (EnableLCM.Checked)
            {
                CheckTc0a = CheckTc0a.Replace("#COMPATIBILITYMODE#", "amdwddmg");
            }
            else
            {
                CheckTc0a = CheckTc0a.Replace("#COMPATIBILITYMODE#", "amduw23g");
            }

            JsonScript.AppendText(CheckTc0a + "\r\n");

            JsonScript.AppendText(ScriptT5.Text + InfstringValue + ScriptT3.Text + "\r\n");

            string CheckTc2 = ScriptT6.Text.Replace("Display", displayPathOut);
            JsonScript.AppendText(CheckTc2 + InfstringValue + ScriptT3.Text + "\r\n");

            JsonScript.AppendText(ScriptT7.Text + "\r\n");


            if (hwchk)
            {
                JsonScript.AppendText(HWCheck.Text + "\r\n");
            }
            else
            {
                JsonScript.AppendText(LoadingSupportString() + "\r\n");
            }

            JsonScript.AppendText(ScriptT8.Text + "\r\n");
        }

        private void LegacyMode_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes setup-tool and ROCm availability from legacy mode, RADGraphics,
            // UseUWPAppx and InstallCCCMode; many handlers call it with null arguments after
            // changing those states.
            if (LegacyModeSetup.Checked)
            {
                if (!RADGraphics.Checked)
                {
                    UseSetupApp.Enabled = ToolLb.Enabled = false;
                    InstallCCCMode.Text = "Enable WU Installation Mode";
                }
                else
                {
                    UseSetupApp.Enabled = ToolLb.Enabled = true;

                    // With the driver selected, the mode checkbox reads WU only when both
                    // UseUWPAppx and InstallCCCMode are checked, and Legacy otherwise. Without
                    // legacy mode or without the driver, it always reads WU.
                    if (UseUWPAppx.Checked && InstallCCCMode.Checked)
                    {
                        InstallCCCMode.Text = "Enable WU Installation Mode";
                    }
                    else
                    {
                        InstallCCCMode.Text = "Enable Legacy Installation Mode";
                    }
                }

                try
                {
                    // ROCmGP is enabled only with legacy mode, the UI setup app and RADGraphics; a
                    // null selection throws and disables it.
                    if ((UseSetupApp.SelectedItem.ToString().Equals("Radeon Setup (UI)")) && RADGraphics.Checked)
                    {
                        ROCmGP.Enabled = true;
                    }
                    else
                    {
                        ROCmGP.Enabled = false;
                    }
                }
                catch
                {
                    ROCmGP.Enabled = false;
                }
            }
            else
            {
                UseSetupApp.Enabled = ToolLb.Enabled = false;
                InstallCCCMode.Text = "Enable WU Installation Mode";
                ROCmGP.Enabled = false;
            }
        }
    }
}
