/*
 * Persists the form's installer options to an XML settings file and keeps the option controls
 * consistent with each other, then, during an install, watches the installer's own log to decide
 * when to end the installer processes. xmlWrite reads nearly every checkbox and combo box into a
 * single DisplayConfig element and also stores the selected device in the application's registry
 * key, which SetSelectedAMDGPUsDevice reads back. The change handlers enable, disable or force
 * related options so that dependent choices cannot be left in an inconsistent state.
 * SyncInstallMan runs only when AutoKillSetup is checked: it copies the installer log, finds the
 * last matching start, finish and completion lines by their time stamps, and kills the listed
 * installer processes once those stamps line up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class SetupControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the settings tree from the current control state and overwrites XMLSource with
        /// it. RSA, DPKINF and Refer are written verbatim as the first three elements. When initial
        /// is true the combo boxes are not read and fixed defaults are written in their place; when
        /// it is false, each combo box except the two DevCopyFolder ones must have a selection,
        /// because SelectedItem.ToString() on no selection throws outside any try block.
        /// </summary>
        public void xmlWrite(string RSA, string DPKINF, string Refer, bool initial)
        {
            // The SaveBin folder is only created here; if creation fails the error is ignored and
            // saving to XMLSource goes ahead anyway.
            if (!Directory.Exists(Application.StartupPath + "\\SaveBin"))
            {
                try
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
                }
                catch
                {
                }
            }
            try
            {
                // Attributes are reset to Normal so that a read-only or hidden settings file does
                // not make the later XmlWriter.Create fail when it overwrites it.
                if (File.Exists(XMLSource))
                {
                    FileInfo file_ = new FileInfo(XMLSource);
                    file_.Attributes = FileAttributes.Normal;
                }
            }
            catch
            {
            }
            // Each ...Now local starts with the value used on first run and is replaced by the
            // live combo box text only when initial is false.
            string ModeToolNow = "ATISetup";
            if (!initial)
            {
                ModeToolNow = UseSetupApp.SelectedItem.ToString();
            }
            string DevIndex_ = string.Empty;
            if (!initial)
            {
                try
                {
                    // The DevCopyFolder selections are the only combo reads wrapped in try, so an
                    // empty selection here falls back to an empty string instead of aborting the
                    // save.
                    DevIndex_ = DevCopyFolder.SelectedItem.ToString();
                }
                catch
                {
                }
            }
            string DevIndex2_ = string.Empty;
            if (!initial)
            {
                try
                {
                    DevIndex2_ = DevCopyFolder2.SelectedItem.ToString();
                }
                catch
                {
                }
            }
            string RSATypeNow = "AMD Software: Adrenalin Edition";
            if (!initial)
            {
                RSATypeNow = InstallationType.SelectedItem.ToString();
            }
            string ProfileNow = "[W11] Standard Install - DCH";
            if (!initial)
            {
                ProfileNow = SelectProfile.SelectedItem.ToString();
            }
            string CustomRadeonPresetNow = "Customize Radeon features by user";
            if (!initial)
            {
                CustomRadeonPresetNow = CustomRadeonPreset.SelectedItem.ToString();
            }
            string RadeonContextModeNow = "Standard Mode";
            if (!initial)
            {
                RadeonContextModeNow = RadeonContextMode.SelectedItem.ToString();
            }
            string Lc_ = "English (US)";
            // The language default follows the current UI culture: zh-TW or zh-CHT picks the
            // Traditional Chinese label and anything else keeps English (US); a non-initial save
            // then overrides it with the Lc selection.
            string _ = System.Globalization.CultureInfo.CurrentCulture.Name;
            if (_ == "zh-TW" || _ == "zh-CHT")
            {
                Lc_ = "繁體中文";
            }
            if (!initial)
            {
                Lc_ = Lc.SelectedItem.ToString();
            }
            int IDsList_ = 0;
            if (!initial)
            {
                IDsList_ = IDsList.SelectedIndex;
            }
            int Lodinfcb_ = 0;
            if (!initial)
            {
                Lodinfcb_ = Lodinfcb.SelectedIndex;
            }
            // The tree has one root holding a single DisplayConfig element whose children are
            // named after the settings; bool values serialize as "true"/"false" and the
            // non-control fields such as gpuNameID and the No... flags are written through their
            // string form. Renaming an element here changes the key that any reader of this file
            // must look up.
            XElement AMDSetup = new XElement(new XElement("AMDSetupXML", new XElement("DisplayConfig",
              new XElement("RadeonSoftwareVersion", RSA),
              new XElement("DrivePackageInffile", DPKINF),
              new XElement("ReferenceDirs", Refer),
              new XElement("AMDGraphics", RADGraphics.Checked),
              new XElement("HDAudioBus", hdabus.Checked),
              new XElement("AMDCrashDMD", CrashDriver.Checked),
              new XElement("PCIBridgeBus", PCIBus.Checked),
              new XElement("AMDXE", XE.Checked),
              new XElement("AMDHDAudio", AMDHDA.Checked),
              new XElement("UCMUCSI", NaviUCSI.Checked),
              new XElement("RadeonUSBLed", ledUSB.Checked),
              new XElement("RadeonUI", RadeonSettingsUI.Checked),
              new XElement("MSVCC", MSVSInstall.Checked),
              new XElement("RyzenMasterSDK", RMSDK.Checked),
              new XElement("AUEP", UserApps.Checked),
              new XElement("RadeonUSBApp", LedUSBApp.Checked),
              new XElement("CIM", CIMPacked.Checked),
              new XElement("CCC", CNCbranch.Checked),
              new XElement("UWPMode", InstallCCCMode.Checked),
              new XElement("CCCEmb", UseUWPAppx.Checked),
              new XElement("GDMode", LegacyModeSetup.Checked),
              new XElement("Noise", Noise.Checked),
              new XElement("ModeTool", ModeToolNow),
              new XElement("dvrPatcher", dvrPatcher.Checked),
              new XElement("RSAType", RSATypeNow),
              new XElement("gpuNameID", gpuNameID),
              new XElement("OpenTab", SetupTab.SelectedIndex),
              new XElement("Lc", Lc_),
              new XElement("IDsList", IDsList_),
              new XElement("HardwareIDList", HardwareIDList.Checked),
              new XElement("Lodinfcb", Lodinfcb_),
              new XElement("StopWU", StopWU.Checked),
              new XElement("DisWU", DisWU.Checked),
              new XElement("CIMRename", CIMRename.Checked),
              new XElement("AutoBackupRadeonPanel", AutoBackupRadeonPanel.Checked),
              new XElement("AutoKillSetup", AutoKillSetup.Checked),
              new XElement("EECM", EECM.Checked),
              new XElement("CDS", CDS.Checked),
              new XElement("DeleteRadeonMenu", DeleteRadeonMenu.Checked),
              new XElement("disRadeonDTO", disRadeonDTO.Checked),
              new XElement("disReLive", disReLive.Checked),
              new XElement("CompliModeSvrAticm", CompliModeSvrAticm.Checked),
              new XElement("AMDOCLDialog", AMDOCLDialog.Checked),
              new XElement("AutoULPSdis", AutoULPSdis.Checked),
              new XElement("FastClean", FastCleanChk.Checked),
              new XElement("RemoveRSXCM", RemoveRSXCM.Checked),
              new XElement("FModeRadeon", FModeRadeon.Checked),
              new XElement("ReBarAutoOff", ReBarAutoOff.Checked),
              new XElement("AFMFAPIs", AFMFAPIs.Checked),
              new XElement("AMDIPUSrv", AMDIPUSrv.Checked),
              new XElement("AMDIPUSrvWDF", AMDIPUSrvWDF.Checked),
              new XElement("AMDIPUSrvMCDM", AMDIPUSrvMCDM.Checked),
              new XElement("EnableHagsSupport", EnableHagsSupport.Checked),
              new XElement("DoNotamdPCIbus", DoNotamdPCIbus.Checked),
              new XElement("AMDPCIbusInstall", AMDPCIbusInstall.Checked),
              new XElement("EnableLCM", EnableLCM.Checked),
              new XElement("bdInstaller", bdInstaller.Checked),
              new XElement("PopUpDX11", PopUpDX11.Checked),
              new XElement("InstallDX11UMD", InstallDX11UMD.Checked),
              new XElement("TypeInstall", ProfileNow),
              new XElement("AutoProfile", AutoProfile.Checked),
              new XElement("DevIndex", DevIndex_),
              new XElement("DevPatcher", DevPatcher.Checked),
              new XElement("DevIndex2", DevIndex2_),
              new XElement("DevPatcher2", DevPatcher2.Checked),
              new XElement("PreferOCL", PreferOCL.Checked),
              new XElement("PreferOCL2", PreferOCL2.Checked),
              new XElement("PreferWIN", PreferWIN.Checked),
              new XElement("PreferWIN2", PreferWIN2.Checked),
              new XElement("PriDriverRP", PriDriverRP.Checked),
              new XElement("VideoUpscaleCHK", VideoUpscaleCHK.Checked),
              new XElement("RadeonRSRCHK", RadeonRSRCHK.Checked),
              new XElement("AFMFCHK", AFMFCHK.Checked),
              new XElement("RadeonChillCHK", RadeonChillCHK.Checked),
              new XElement("RadeonISCHK", RadeonISCHK.Checked),
              new XElement("RadeonESyncCHK", RadeonESyncCHK.Checked),
              new XElement("FrameRateCHK", FrameRateCHK.Checked),
              new XElement("OGLTrpCHK", OGLTrpCHK.Checked),
              new XElement("FreeSyncCHK", FreeSyncCHK.Checked),
              new XElement("TessellCHK", TessellCHK.Checked),
              new XElement("DisplayTabCHK", DisplayTabCHK.Checked),
              new XElement("DisplayColorSettingCHK", DisplayColorSettingCHK.Checked),
              new XElement("DisplayColorEnhCHK", DisplayColorEnhCHK.Checked),
              new XElement("DisplaySpecsCHK", DisplaySpecsCHK.Checked),
              new XElement("AMDCRUCHK", AMDCRUCHK.Checked),
              new XElement("SmartTabCHK", SmartTabCHK.Checked),
              new XElement("OCTabCHK", OCTabCHK.Checked),
              new XElement("VRTabCHK", VRTabCHK.Checked),
              new XElement("CheckAMDSoftwareUpdCHK", CheckAMDSoftwareUpdCHK.Checked),
              new XElement("AMDRadeonHKSCHK", AMDRadeonHKSCHK.Checked),
              new XElement("CustomRadeonPreset", CustomRadeonPresetNow),
              new XElement("RadeonContextMode", RadeonContextModeNow),
              new XElement("RadeonPanelUWPLogin", RadeonPanelUWPLogin.Checked),
              new XElement("AMDInstallManager", AMDInstallManager.Checked),
              new XElement("amdisp", amdisp.Checked),
              new XElement("NoACPAfd", NoACPAfd),
              new XElement("NoACPBtAfd", NoACPBtAfd),
              new XElement("NoACPBus", NoACPBus),
              new XElement("NoHDABus", NoHDABus),
              new XElement("NoHDMI", NoHDMI),
              new XElement("NoI2STDM", NoI2STDM),
              new XElement("NoSAFD", NoSAFD),
              new XElement("NoSWR", NoSWR),
              new XElement("NoSDWS", NoSDWS),
              new XElement("NoSDWC", NoSDWC),
              new XElement("NoACPAFDSVC", NoACPAFDSVC),
              new XElement("NoACPBTACX", NoACPBTACX),
              new XElement("NoACPBus2", NoACPBus2),
              new XElement("NoACPHPd", NoACPHPd),
              new XElement("NoACPUsbAfd", NoACPUsbAfd),
              new XElement("isHIPSDKInstaller", isHIPSDKInstaller.Checked),
              new XElement("ROCm_Libs_RT", ROCm_Libs_RT.Checked),
              new XElement("ROCm_Libs_Dev", ROCm_Libs_Dev.Checked),
              new XElement("ROCm_RayTracing_Dev", ROCm_RayTracing_Dev.Checked),
              new XElement("ROCm_RayTracing_RT", ROCm_RayTracing_RT.Checked),
              new XElement("ROCm_RTC_Dev", ROCm_RTC_Dev.Checked),
              new XElement("ROCm_RTC_RT", ROCm_RTC_RT.Checked),
              new XElement("ROCmVisualStudioPlugin", ROCmVisualStudioPlugin.Checked),
              new XElement("AMDHIPModeOnly", AMDHIPModeOnly.Checked),
              new XElement("InstallAMDRadeonProvideDefender", InstallAMDRadeonProvideDefender.Checked),
              new XElement("AMDCCUMDDialog", AMDCCUMDDialog.Checked)
              )));
            XmlWriterSettings settings = new XmlWriterSettings();
            // UTF8Encoding(false) writes UTF-8 without a byte order mark, and Indent puts each
            // setting on its own line.
            settings.Encoding =  new UTF8Encoding(false);
            settings.Indent = true;
            try
            {
                // XmlWriter.Create truncates and replaces the existing file, so the whole settings
                // file is rewritten on every save rather than merged.
                var xmlWriter = XmlWriter.Create(XMLSource, settings);
                AMDSetup.Save(xmlWriter);
                xmlWriter.Flush();
                xmlWriter.Close();
            }
            catch
            {
                // Any failure in creating, writing or closing the file ends up here and is
                // reported only through this message box; the method then continues to the
                // registry step.
                System.Windows.Forms.MessageBox.Show("Unable to save application settings.", "Application Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            try
            {
                // The selected device name goes to HKLM under the application's key; if the write
                // is refused or deviceList has no selection, the exception is swallowed and the
                // stored value stays as it was.
                Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("SelectedAMDGPUsDevice", deviceList.SelectedItem.ToString(), Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Despite its name this only reads: it returns the device name stored by xmlWrite, or an
        /// empty string when the key is missing or the read throws.
        /// </summary>
        public string SetSelectedAMDGPUsDevice()
        {
            try
            {
                string results = string.Empty;
                RegistryKey key1 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key1 == null)
                {
                    return string.Empty;
                }
                try
                {
                    // Convert.ToString turns a missing value (null from GetValue) into an empty
                    // string, so callers get empty rather than null.
                    results = Convert.ToString(key1.GetValue("SelectedAMDGPUsDevice"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                return results;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps the installer mode label to the executable name kept in Bin64AppName; the
        /// SelectedIndex check keeps SelectedItem from being null when the list is cleared.
        /// </summary>
        private void UseSetupApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UseSetupApp.SelectedIndex >= 0)
            {
                switch (UseSetupApp.SelectedItem.ToString())
                {
                    case "Compatible (Silent)":
                        Bin64AppName = "ATISetup";
                        ROCmGP.Enabled = false;
                        break;
                    // The ROCmGP group is usable only for the UI installer and only while
                    // RADGraphics is checked; every other mode disables it.
                    case "Radeon Setup (UI)":
                        Bin64AppName = "AMDSoftwareInstaller";
                        if (RADGraphics.Checked)
                        {
                            ROCmGP.Enabled = true;
                        }
                        else
                        {
                            ROCmGP.Enabled = false;
                        }
                        break;
                    // An unknown label disables ROCmGP but leaves Bin64AppName at its previous
                    // value.
                    default:
                        ROCmGP.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Reuses the legacy-mode handler with null arguments, so LegacyMode_CheckedChanged must
        /// not rely on sender or e.
        /// </summary>
        private void InstallationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        /// <summary>
        /// appUIControl is given the form's current size and title before ControlMain runs, so it
        /// works from these values; RadeonInstallerSync is started only after that call returns.
        /// </summary>
        private void StartAMDInstallerAuto()
        {
         
            appUIControl.wCount = this.Width;
            appUIControl.hCount = this.Height;
            appUIControl.WinMode = this.Text;
            appUIControl.ControlMain();
            RadeonInstallerSync.Start();
        }

        /// <summary>
        /// DeleteRadeonMenu and CompliModeSvrAticm are mutually exclusive: checking the first
        /// clears and locks the second, and unchecking it only unlocks it without re-checking.
        /// </summary>
        private void DeleteRadeonMenu_CheckedChanged(object sender, EventArgs e)
        {
            if (DeleteRadeonMenu.Checked)
            {
                if (CompliModeSvrAticm.Checked)
                {
                    CompliModeSvrAticm.Checked = false;
                }
                CompliModeSvrAticm.Enabled = false;
            }
            else
            {
                CompliModeSvrAticm.Enabled = true;
            }
            // The handler is called directly so the options that depend on CompliModeSvrAticm are
            // refreshed even when its Checked value did not change.
            CompliModeSvrAticm_CheckedChanged(null, null);
        }

        private void HWCheck_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CDS takes precedence over CrashDriver: while CDS is checked CrashDriver is cleared and
        /// locked; otherwise CrashDriver is available only when RADGraphics is checked.
        /// </summary>
        private void CDS_CheckedChanged(object sender, EventArgs e)
        {
            if (CDS.Checked)
            {
                CrashDriver.Enabled = false;
                if (CrashDriver.Checked)
                {
                    CrashDriver.Checked = false;
                }
            }
            else if (RADGraphics.Checked)
            {
                CrashDriver.Enabled = true;
            }
            else
            {
                CrashDriver.Enabled = false;
            }
        }

        private void CrashDriver_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rgBTN_Click(object sender, EventArgs e)
        {
            string gen_url = "https://store.rg-adguard.net/";
            try
            {
                // Hands the address to the shell to open; a failed launch is ignored with no
                // message.
                Process.Start(gen_url);
            }
            catch
            {
            }
        }
        private void UWPPath_Click(object sender, EventArgs e)
        {
            // Path.Combine with a single argument returns it unchanged, so the folder is simply
            // the startup path plus MSStore.
            var UWPInstallerPath = Path.Combine(Application.StartupPath + "\\MSStore");
            if (Directory.Exists(UWPInstallerPath))
            {
                try
                {
                    // The "/e, " prefix is passed to Explorer together with the folder path; the
                    // else branch creates the folder first so that Explorer always has a folder to
                    // open.
                    Process.Start("Explorer.exe", "/e, " + UWPInstallerPath);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(UWPInstallerPath);
                    Process.Start("Explorer.exe", "/e, " + UWPInstallerPath);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Checking mirUWP forces RadeonSettingsUI, InstallCCCMode and UseUWPAppx on; unchecking it
        /// clears only UseUWPAppx and leaves the other two as they are.
        /// </summary>
        private void mirUWP_CheckedChanged(object sender, EventArgs e)
        {
            if (mirUWP.Checked)
            {
                if (!RadeonSettingsUI.Checked)
                {
                    RadeonSettingsUI.Checked = true;
                }
                if (!InstallCCCMode.Checked)
                {
                    InstallCCCMode.Checked = true;
                }
                if (!UseUWPAppx.Checked)
                {
                    UseUWPAppx.Checked = true;
                }
            }
            else if (UseUWPAppx.Checked)
            {
                UseUWPAppx.Checked = false;
            }
            // SearcherUWPMain is enabled only when all three options are checked, whichever branch
            // ran above.
            if (UseUWPAppx.Checked && InstallCCCMode.Checked && RadeonSettingsUI.Checked)
            {
                SearcherUWPMain.Enabled = true; ;
            }
            else
            {
                SearcherUWPMain.Enabled = false;
            }
        }

        /// <summary>
        /// Only while uwpdebug is set, the chosen entry is copied into MSIXPack, and only if
        /// MSIXPack already holds an item equal to that text; otherwise MSIXPack keeps its
        /// selection.
        /// </summary>
        private void mirUWPCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (uwpdebug)
            {
                if (MSIXPack.Items.Contains(mirUWPCombox.SelectedItem.ToString()))
                {
                    MSIXPack.SelectedItem = mirUWPCombox.SelectedItem.ToString();
                }
            }
        }

        public void SaveUWP()
        {
            // A non-empty list does not guarantee a selection; with none, ToString throws inside
            // the try and nothing is written.
            if (mirUWPCombox.Items.Count > 0)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("mirUWP", mirUWPCombox.SelectedItem.ToString(), Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
            }
        }
        private void msUWP_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing unless AutoKillSetup is checked and the installer log exists. Each log scan
        /// below runs in its own try, so a missing or unreadable copy leaves the related list null,
        /// and every later step that reads such a list fails into its catch and is skipped.
        /// </summary>
        public void SyncInstallMan()
        {
            if (AutoKillSetup.Checked)
            {
                if (!Directory.Exists("C:\\ProgramData\\AMDConfig"))
                {
                    try
                    {
                        Directory.CreateDirectory("C:\\ProgramData\\AMDConfig");
                    }
                    catch
                    {
                    }
                }
                if (File.Exists("C:\\Program Files\\AMD\\CIM\\Log\\Install.log"))
                {
                    try
                    {
                        // The log is opened with FileShare.ReadWrite so it can be read while the
                        // installer still has it open for writing.
                        using (System.IO.StreamReader sw = new System.IO.StreamReader(new FileStream("C:\\Program Files\\AMD\\CIM\\Log\\Install.log", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                        {
                            LogInstall.Text = sw.ReadToEnd();
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // FilesLock serializes this write with any other code that takes the same
                        // lock; FileMode.Create truncates the copy, so it always mirrors the whole
                        // current log.
                        lock (FilesLock)
                        {
                            using (System.IO.StreamWriter sb = new System.IO.StreamWriter(new FileStream("C:\\ProgramData\\AMDConfig\\AMDInstall.log", FileMode.Create, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8))
                            {
                                sb.WriteLine(LogInstall.Text);
                                sb.Flush();
                            }
                        }
                    }
                    catch
                    {
                    }
                    // DateFormat matches only lines stamped in the current hour, and SecDateFormat
                    // matches any line from today; both use the same "::" separator that the log
                    // lines are matched against.
                    DateTime now = DateTime.Now;
                    string DateFormat = now.ToString("yyyy-MM-dd::HH");
                    string SecDateFormat = now.ToString("yyyy-MM-dd::");
                    // All four lists stay null until a line matches, and that null is later read
                    // as "no such line".
                    List<string> lines = null;
                    List<string> linesend = null;
                    List<string> linesOffUIInst = null;
                    List<string> linesPeroWinActions = null;
                    string startInstData = "Starting install";
                    string SetpPro = "InstallMan";
                    try
                    {
                        foreach (string result in File.ReadAllLines("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
                        {
                            if (result.ToLower().Contains(startInstData.ToLower()) && result.ToLower().Contains(SetpPro.ToLower()) && result.Contains(DateFormat))
                            {
                                // A new list is created on every matching line, so the list ends
                                // up holding just the last matching line of the current hour and
                                // lines[0] is the latest start entry.
                                lines = new List<string>();
                            }
                            if (lines != null && result.ToLower().Contains(startInstData.ToLower()) && result.ToLower().Contains(SetpPro.ToLower()) && result.Contains(DateFormat) && !lines.Contains(result))
                            {
                                lines.Add(result);
                            }
                        }
                    }
                    catch
                    {
                    }
                    string ExactRTHour = string.Empty;
                    string ExactRTMin = string.Empty;
                    string ExactRTSec = string.Empty;
                    int LastHour = 0;
                    int LastMin = 0;
                    int LastSec = 0;
                    try
                    {
                        if (lines.Count > 0)
                        {
                            try
                            {
                                // The offsets assume a line begins with a stamp laid out as
                                // yyyy-MM-dd::HH:mm:ss, which puts the hour at index 12, the
                                // minute at 15 and the second at 18. If parsing fails, LastHour,
                                // LastMin and LastSec stay 0.
                                ExactRTHour = lines[0].Substring(12, 2);
                                ExactRTMin = lines[0].Substring(15, 2);
                                string ExactRTSec_ = lines[0].Substring(18, 2);
                                LastHour = Convert.ToInt32(ExactRTHour);
                                LastMin = Convert.ToInt32(ExactRTMin);
                                LastSec = Convert.ToInt32(ExactRTSec_);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Collects the latest "Finished Process" performMyState line of the
                        // current hour, again keeping only the last match.
                        string perfMyState = "performMyState";
                        string ts = "Finished Process";
                        foreach (string result in File.ReadAllLines("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
                        {
                            if (result.ToLower().Contains(perfMyState.ToLower()) && result.ToLower().Contains(ts.ToLower()) && result.Contains(DateFormat))
                            {
                                linesend = new List<string>();
                            }
                            if (linesend != null && result.ToLower().Contains(perfMyState.ToLower()) && result.ToLower().Contains(ts.ToLower()) && result.Contains(DateFormat) && !linesend.Contains(result))
                            {
                                linesend.Add(result);
                            }
                        }
                    }
                    catch
                    {
                    }
                    string ExactTimeUsedSetup = string.Empty;
                    int ExactTimeUsedSetupSec = 0;
                    try
                    {
                        if (linesend.Count > 0)
                        {
                            for (int i = 0; i < linesend.Count; i++)
                            {
                                try
                                {
                                    // Takes the text from two characters after the last colon up
                                    // to 16 characters before the end of the line. For example, a
                                    // line ending in ": 42" followed by 16 more characters yields
                                    // "42"; a line too short for this throws, and the previous
                                    // value is kept.
                                    ExactTimeUsedSetup = linesend[i].ToString().Substring(linesend[i].LastIndexOf(":") + 2, linesend[i].Length - linesend[i].LastIndexOf(":") - 18);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // The parsed number is treated as seconds and added to the
                                    // running total; text that is not an integer is skipped.
                                    ExactTimeUsedSetupSec = ExactTimeUsedSetupSec + Convert.ToInt32(ExactTimeUsedSetup);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    // new decimal(0, 0, 0, false, 2) is 0.00, and the divisor below, new
                    // decimal(6000, 0, 0, false, 2), is 60.00, so the margin is whole minutes.
                    decimal TotalVauxMeter = new decimal(0, 0, 0, false, 2);
                    ExactTimeUsedSetupSec = ExactTimeUsedSetupSec + LastSec;
                    // The seconds taken from the start line are added before converting. Under 60
                    // seconds the margin stays 0; for example, 130 seconds gives 130 / 60 = 2.17,
                    // which rounds up to a margin of 3 minutes.
                    if (ExactTimeUsedSetupSec >= 60)
                    {
                        TotalVauxMeter = (decimal)ExactTimeUsedSetupSec / new decimal(6000, 0, 0, false, 2);
                        TotalVauxMeter = (decimal)Math.Ceiling(TotalVauxMeter);
                    }
                    try
                    {
                        // Finds the latest "Install has completed" line from the operator at any
                        // hour of today, unlike the other scans, which are limited to the current
                        // hour.
                        string endInstData = "performInstall";
                        string instProc = "Install has completed";
                        string instPro1 = "operator";
                        foreach (string result in File.ReadAllLines("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
                        {
                            if (result.ToLower().Contains(endInstData.ToLower()) && result.ToLower().Contains(instProc.ToLower()) && result.ToLower().Contains(instPro1.ToLower()) && result.Contains(SecDateFormat))
                            {
                                linesOffUIInst = new List<string>();
                            }
                            if (linesOffUIInst != null && result.ToLower().Contains(endInstData.ToLower()) && result.ToLower().Contains(instProc.ToLower()) && result.ToLower().Contains(instPro1.ToLower()) && result.Contains(SecDateFormat) && !linesOffUIInst.Contains(result))
                            {
                                linesOffUIInst.Add(result);
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // Looks for the latest "after performInstall" performMyState line of the
                        // current hour; finding one is enough to kill the installers at once, with
                        // no time comparison.
                        string endSetup = "after performInstall";
                        string actIn = "performMyState";
                        foreach (string result in File.ReadAllLines("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
                        {
                            if (result.ToLower().Contains(actIn.ToLower()) && result.ToLower().Contains(endSetup.ToLower()) && result.Contains(DateFormat))
                            {
                                linesPeroWinActions = new List<string>();
                            }
                            if (linesPeroWinActions != null && result.ToLower().Contains(actIn.ToLower()) && result.ToLower().Contains(endSetup.ToLower()) && result.Contains(DateFormat) && !linesPeroWinActions.Contains(result))
                            {
                                linesPeroWinActions.Add(result);
                            }
                        }
                    }
                    catch
                    {
                    }
                    string CurrentUIHour = string.Empty;
                    string CurrentUIMin = string.Empty;
                    string CurrentUISec = string.Empty;
                    int InstSPHour = 0;
                    int InstSPMin = 0;
                    try
                    {
                        if (linesPeroWinActions.Count > 0)
                        {
                            // The process list is walked once per name, and names are compared
                            // case-insensitively; a process that cannot be killed or has already
                            // exited is skipped without stopping the others.
                            foreach (Process process in Process.GetProcesses())
                            {
                                if (process.ProcessName.ToLower().Equals("AMDSoftwareInstaller".ToLower()))
                                {
                                    try
                                    {
                                        process.Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            foreach (Process process in Process.GetProcesses())
                            {
                                if (process.ProcessName.ToLower().Equals("RadeonInstaller".ToLower()))
                                {
                                    try
                                    {
                                        process.Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            foreach (Process process in Process.GetProcesses())
                            {
                                if (process.ProcessName.ToLower().Equals("ATISetup".ToLower()))
                                {
                                    try
                                    {
                                        process.Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                    // With no completion line today linesOffUIInst is null, Count throws, and the
                    // timed kill below is skipped.
                    try
                    {
                        if (linesOffUIInst.Count > 0)
                        {
                            for (int i = 0; i < linesOffUIInst.Count; i++)
                            {
                                try
                                {
                                    // Uses the same stamp offsets as the start line; if parsing
                                    // fails, InstSPHour and InstSPMin keep their last values,
                                    // which start at 0.
                                    CurrentUIHour = linesOffUIInst[i].Substring(12, 2);
                                    CurrentUIMin = linesOffUIInst[i].Substring(15, 2);
                                    _ = linesOffUIInst[i].Substring(18, 2);
                                    InstSPHour = Convert.ToInt32(CurrentUIHour);
                                    InstSPMin = Convert.ToInt32(CurrentUIMin);
                                }
                                catch
                                {
                                }
                                // The installers are killed once the completion line's hour is the
                                // same as or later than the start hour, and its minute plus the
                                // rounded-up margin reaches the start minute. For example, start
                                // 10:50 and completion 10:48 with a 3-minute margin gives 48 + 3 =
                                // 51 ≥ 50, so it fires. If no start line matched in the current
                                // hour, the test does not fire.
                                if (lines != null && InstSPHour >= LastHour && (decimal)InstSPMin + TotalVauxMeter >= (decimal)LastMin)
                                {
                                    foreach (Process process in Process.GetProcesses())
                                    {
                                        if (process.ProcessName.ToLower().Equals("AMDSoftwareInstaller".ToLower()))
                                        {
                                            try
                                            {
                                                process.Kill();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    foreach (Process process in Process.GetProcesses())
                                    {
                                        if (process.ProcessName.ToLower().Equals("RadeonInstaller".ToLower()))
                                        {
                                            try
                                            {
                                                process.Kill();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    foreach (Process process in Process.GetProcesses())
                                    {
                                        if (process.ProcessName.ToLower().Equals("ATISetup".ToLower()))
                                        {
                                            try
                                            {
                                                process.Kill();
                                            }
                                            catch
                                            {
                                            }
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
            }
        }

    }
}
