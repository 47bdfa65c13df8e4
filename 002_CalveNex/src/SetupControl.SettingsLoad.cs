/*
 * Loads the setup form's saved state from an XML settings file and reads two values under
 * HKLM\SOFTWARE\CalveNex in the registry. LoadAppSettings first picks the settings file. It then
 * may narrow the profile list to entries tagged for the running Windows version. Next it walks
 * every element of the file, matching each element name to a control or field. Finally it forces
 * the Windows Update options on, fills in default selections and re-runs change handlers so
 * dependent controls follow the loaded values. The timer handler stops the Windows Update service
 * while DisWU is checked, and LoadAppSettings leaves that box checked and disabled.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Management;
using System.Xml;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.XPath;

namespace CalveNex
{
    public partial class SetupControl : Form
    {




        /// <summary>
        /// Only reads the registry and never writes. Convert.ToString turns a missing value (null)
        /// into an empty string, so a missing key, a missing value and any registry error all give
        /// "".
        /// </summary>
        public string SetAMDSoftwareItemSelected() {
            try
            {
                string ItemSelected = string.Empty;
                // OpenSubKey opens the key read-only and returns null when the key does not exist,
                // which the next line turns into an empty result.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null) return string.Empty;
                try { ItemSelected = Convert.ToString(key.GetValue("AMDSoftwareItemSelected")); }
                catch (Exception) { return string.Empty; }
                return ItemSelected;
            }
            catch (Exception) { return string.Empty; }
        }

        /// <summary>
        /// Timer callback that does nothing unless DisWU is checked. When it runs it asks the
        /// service manager to stop wuauserv without waiting for the stop to finish. Errors such as
        /// a missing service or too few rights are swallowed, so a failing tick does not stop later
        /// ticks.
        /// </summary>
        private void WUGlobStopTimerEvent(Object myObject, EventArgs myEventArgs)
        {
            if (DisWU.Checked) {
                try
                {
                    ServiceController sc = new ServiceController("wuauserv");
                    // Issues a stop request only when the service is neither stopped nor already
                    // stopping, so repeated ticks do not pile up stop requests.
                    if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
                    {
                        sc.Stop();
                    }
                }
                catch {}
            }
        }

        /// <summary>
        /// Returns false, leaving the profile list unfiltered, only when RSCProfileHide under the
        /// CalveNex key converts to 2. A missing key or value, text that is not a number, or any
        /// registry error returns true. For example, "2" gives false, while "1" or an absent value
        /// gives true.
        /// </summary>
        public bool ConfigRSCProfileHide()
        {
            try
            {
                string ItemSelected = string.Empty;
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null) return true;
                try { ItemSelected = Convert.ToString(key.GetValue("RSCProfileHide")); }
                catch (Exception) { return true; }
                // -1 is the result for text that is not a number. Convert.ToInt32 throws
                // FormatException on an empty string, which leaves -1 and makes the method return
                // true.
                int DValue = -1;
                try { DValue = Convert.ToInt32(ItemSelected); }
                catch { }
                if (DValue == 2) return false; else return true;
            }
            catch (Exception) { return true; }
        }


        /// <summary>
        /// The order of steps matters here. The settings file is chosen first. The profile list is
        /// filtered before the XML is read, so the saved TypeInstall value is matched against the
        /// filtered list. Defaults and forced values are applied only after loading, so they
        /// override whatever the file held. The change handlers run last, so they see the final
        /// control states.
        /// </summary>
        public void LoadAppSettings()
        {
            // A Display.xml in the custom installer folder takes precedence over XMLDefaultPath,
            // and XMLSource keeps whichever path was chosen for the rest of the method.
            if (File.Exists(CustomInstallerPath.Text + "\\Display.xml"))
            {
                XMLSource = CustomInstallerPath.Text + "\\Display.xml";
            }
            else
            {
                XMLSource = XMLDefaultPath;
            }

            // Filtering happens only when ConfigRSCProfileHide returns true. With RSCProfileHide
            // set to 2, every profile stays listed whatever the Windows version.
            if (ConfigRSCProfileHide())
            {
                // SelItem is a ComboBox used only as a temporary list of kept names. It is never
                // added to the form.
                ComboBox SelItem = new ComboBox();
                string wver = CalveNex.GetWindowsVersion();
                // On Windows 10 the list keeps every entry whose first five characters are not
                // "[W11]". For example, "[W10] Standard Install - DCH" and "Other profile" are
                // kept, while "[W11] Standard Install - DCH" is dropped.
                if (wver.Contains("Windows 10") && SelectProfile.Items.Count > 0)
                {
                    for (int i = 0; i < SelectProfile.Items.Count; i++)
                    {
                        try
                        {
                            // Substring(0, 5) throws for names shorter than five characters. The
                            // catch then skips the add, so a name such as "Foo" is dropped as
                            // well.
                            if (SelectProfile.Items[i].ToString().Substring(0, 5) != "[W11]")
                            {
                                try
                                {
                                    SelItem.Items.Add(SelectProfile.Items[i].ToString());
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    // The list is cleared and rebuilt in its original order, holding the kept
                    // names as strings. Clearing also drops any current selection, which the
                    // TypeInstall element or the defaults below set again.
                    SelectProfile.Items.Clear();
                    if (SelItem.Items.Count > 0)
                    {
                        for (int i = 0; i < SelItem.Items.Count; i++)
                        {
                            SelectProfile.Items.Add(SelItem.Items[i].ToString());
                        }
                    }
                }

                // This is the same pass with the opposite rule: on Windows 11, entries starting
                // with "[W10]" and names shorter than five characters are removed.
                if (wver.Contains("Windows 11") && SelectProfile.Items.Count > 0)
                {
                    for (int i = 0; i < SelectProfile.Items.Count; i++)
                    {
                        try
                        {
                            if (SelectProfile.Items[i].ToString().Substring(0, 5) != "[W10]")
                            {
                                try
                                {
                                    SelItem.Items.Add(SelectProfile.Items[i].ToString());
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    SelectProfile.Items.Clear();
                    if (SelItem.Items.Count > 0)
                    {
                        for (int i = 0; i < SelItem.Items.Count; i++)
                        {
                            SelectProfile.Items.Add(SelItem.Items[i].ToString());
                        }
                    }
                }
            }

            // With no settings file present, the controls keep their designer or earlier values
            // and execution goes straight on to the forced values and defaults below.
            if (File.Exists(XMLSource))
            {
                try
                {
                    // XmlReader is forward-only, so each element is handled once, in file order.
                    // When a name appears twice, the later element wins.
                    using (XmlReader reader = XmlReader.Create(XMLSource))
                    {
                        while (reader.Read())
                        {
                            // IsStartElement moves past whitespace and comments and matches any
                            // start or empty element at any depth. The root element's name matters
                            // only if it equals one of the cases.
                            if (reader.IsStartElement())
                            {
                                string itemIndx = reader.Name.ToString();
                                // This try covers one element. A bad value skips just that
                                // element, and reading continues with the next one.
                                try
                                {
                                switch (itemIndx)
                                {
                                    case "CustomRadeonPreset":
                                        // The try keeps a failed selection from reaching the catch
                                        // around the switch.
                                        try { CustomRadeonPreset.SelectedItem = reader.ReadString().ToString(); }
                                        catch { }
                                        break;
                                    // These three cases only clear their text boxes and never read
                                    // the element's text. Whatever the file holds for them is
                                    // ignored, and the leftover text node is not a start element,
                                    // so the loop passes over it.
                                    case "RadeonSoftwareVersion": WindowsDisplay.Text = string.Empty;break;
                                    case "DrivePackageInffile": DriverPackageINFFile.Text = string.Empty; break;
                                    case "ReferenceDirs": CCCReferPath.Text = string.Empty; break;
                                    // Convert.ToBoolean accepts only "True" or "False" in any
                                    // letter case, with surrounding spaces allowed. An empty
                                    // element or any other text throws FormatException, which is
                                    // caught around the switch, so only that element is skipped.
                                    // The same holds for every Convert.ToBoolean case below.
                                    case "AMDGraphics": RADGraphics.Checked = Convert.ToBoolean(reader.ReadString().ToString());break;
                                    case "HDAudioBus": hdabus.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDCrashDMD": CrashDriver.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PCIBridgeBus": PCIBus.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDXE": XE.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDHDAudio": AMDHDA.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "UCMUCSI": NaviUCSI.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonUSBLed": ledUSB.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonUI": RadeonSettingsUI.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "MSVCC": MSVSInstall.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RyzenMasterSDK": RMSDK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AUEP": UserApps.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonUSBApp": LedUSBApp.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "CIM": CIMPacked.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "CCC": CNCbranch.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "UWPMode": InstallCCCMode.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "CCCEmb": UseUWPAppx.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "GDMode": LegacyModeSetup.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "Noise": Noise.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "ModeTool":
                                        // The saved text is assigned as the selected item. If the
                                        // text fails to select an entry, the combo may keep no
                                        // selection; for the combos that get one, the defaults
                                        // further down supply it.
                                        try { UseSetupApp.SelectedItem = reader.ReadString().ToString(); } catch { }
                                        break;                                    
                                    case "dvrPatcher": dvrPatcher.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RSAType":
                                        try { InstallationType.SelectedItem = reader.ReadString().ToString(); }
                                        catch { }
                                        break;
                                    // The raw text is kept in the gpuNameID field as is. An empty
                                    // element stores an empty string.
                                    case "gpuNameID":
                                        try { gpuNameID = reader.ReadString().ToString(); }
                                        catch { }
                                        break;
                                    case "OpenTab":
                                        // Text that is not a number, or an index outside the tab
                                        // count, throws and is caught, and the current tab stays
                                        // selected.
                                        try { SetupTab.SelectedIndex = Convert.ToInt32(reader.ReadString()); }
                                        catch { }
                                        break;
                                    case "HardwareIDList": HardwareIDList.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "StopWU":
                                        // StopWU and DisWU are read here but are forced to checked
                                        // after loading, so the file's values for them have no
                                        // lasting effect.
                                        StopWU.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "DisWU":
                                        DisWU.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "CIMRename":
                                        CIMRename.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "AutoBackupRadeonPanel":
                                        AutoBackupRadeonPanel.Checked = Convert.ToBoolean(reader.ReadString().ToString());                                        
                                        break;
                                    case "AutoKillSetup":
                                        AutoKillSetup.Checked = Convert.ToBoolean(reader.ReadString().ToString());                                        
                                        break;
                                    case "EECM":
                                        EECM.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "CDS":
                                        CDS.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DeleteRadeonMenu":
                                        DeleteRadeonMenu.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "disRadeonDTO":
                                        disRadeonDTO.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "disReLive":
                                        disReLive.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "CompliModeSvrAticm":
                                        CompliModeSvrAticm.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDOCLDialog":
                                        AMDOCLDialog.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AutoULPSdis":
                                        AutoULPSdis.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "FastClean":
                                        FastCleanChk.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RemoveRSXCM":
                                        RemoveRSXCM.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "FModeRadeon":
                                        FModeRadeon.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "ReBarAutoOff":
                                        ReBarAutoOff.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AFMFAPIs":
                                        AFMFAPIs.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDIPUSrv":
                                        AMDIPUSrv.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDIPUSrvWDF":
                                        AMDIPUSrvWDF.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDIPUSrvMCDM":
                                        AMDIPUSrvMCDM.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "EnableHagsSupport":
                                        EnableHagsSupport.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DoNotamdPCIbus":
                                        DoNotamdPCIbus.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDPCIbusInstall":
                                        AMDPCIbusInstall.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "EnableLCM":
                                        EnableLCM.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "bdInstaller":
                                        bdInstaller.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PopUpDX11": PopUpDX11.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "InstallDX11UMD": InstallDX11UMD.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    // Restores the saved install profile. An exact match is
                                    // selected directly. Otherwise the first six characters are
                                    // dropped and a loose match is tried, so a profile saved with
                                    // the other Windows tag can still find its counterpart in the
                                    // filtered list.
                                    case "TypeInstall":
                                        string vsItem = string.Empty;
                                        try { vsItem = reader.ReadString().ToString(); }
                                        catch { }
                                        if(vsItem != string.Empty && SelectProfile.Items.Count > 0)
                                        {
                                            if (SelectProfile.Items.Contains(vsItem))
                                            {
                                                try
                                                {
                                                    SelectProfile.SelectedItem = vsItem;
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                string vsItem2 = string.Empty;
                                                // Six characters cover a five-character tag such as
                                                // "[W10]" plus the space after it. Text shorter than
                                                // six characters throws, and text of exactly six
                                                // characters leaves an empty string; in both cases
                                                // nothing is selected.
                                                try { vsItem2 = vsItem.Substring(6); }
                                                catch { }
                                                if(vsItem2 != string.Empty)
                                                {
                                                    // The loop does not stop at the first hit, so the
                                                    // last entry containing the text is selected. For
                                                    // example, "[W10] Standard Install - DCH" on Windows
                                                    // 11 becomes "Standard Install - DCH", which matches
                                                    // "[W11] Standard Install - DCH".
                                                    for (int i = 0; i < SelectProfile.Items.Count; i++)
                                                    {
                                                        if (SelectProfile.Items[i].ToString().Contains(vsItem2))
                                                        {
                                                            try
                                                            {
                                                                SelectProfile.SelectedIndex = i;
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case "AutoProfile": AutoProfile.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    // DevIndex and DevIndex2 fill plain string fields with the
                                    // element's text, and these are not controls. An empty element
                                    // stores an empty string.
                                    case "DevIndex": DevString = reader.ReadString().ToString(); break;
                                    case "DevPatcher": DevPatcher.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DevIndex2": DevString2 = reader.ReadString().ToString(); break;
                                    case "DevPatcher2": DevPatcher2.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PreferOCL": PreferOCL.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PreferOCL2": PreferOCL2.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PreferWIN": PreferWIN.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PreferWIN2": PreferWIN2.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "PriDriverRP": PriDriverRP.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "VideoUpscaleCHK": VideoUpscaleCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonRSRCHK": RadeonRSRCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AFMFCHK": AFMFCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonChillCHK": RadeonChillCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonISCHK": RadeonISCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonESyncCHK": RadeonESyncCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "FrameRateCHK": FrameRateCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "OGLTrpCHK": OGLTrpCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "FreeSyncCHK": FreeSyncCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "TessellCHK": TessellCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DisplayTabCHK": DisplayTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DisplayColorSettingCHK": DisplayColorSettingCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DisplayColorEnhCHK": DisplayColorEnhCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "DisplaySpecsCHK": DisplaySpecsCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDCRUCHK": AMDCRUCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "SmartTabCHK": SmartTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "OCTabCHK": OCTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "VRTabCHK": VRTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "CheckAMDSoftwareUpdCHK": CheckAMDSoftwareUpdCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDRadeonHKSCHK": AMDRadeonHKSCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "RadeonContextMode":
                                        try { RadeonContextMode.SelectedItem = reader.ReadString().ToString(); }
                                        catch { }
                                        break;
                                    case "RadeonPanelUWPLogin": RadeonPanelUWPLogin.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDInstallManager": AMDInstallManager.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "amdisp": amdisp.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    // The No… cases set bool fields, not check boxes. Text other
                                    // than True or False throws before the assignment, so the
                                    // field keeps its previous value.
                                    case "NoACPAfd": NoACPAfd = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPBtAfd": NoACPBtAfd = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPBus": NoACPBus = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoHDABus": NoHDABus = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoHDMI": NoHDMI = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoI2STDM": NoI2STDM = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoSAFD": NoSAFD = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoSWR": NoSWR = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoSDWC": NoSDWC = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoSDWS": NoSDWS = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPAFDSVC": NoACPAFDSVC = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPBTACX": NoACPBTACX = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPBus2": NoACPBus2 = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPHPd": NoACPHPd = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "NoACPUsbAfd": NoACPUsbAfd = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "isHIPSDKInstaller":
                                        isHIPSDKInstaller.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "ROCm_Libs_RT":
                                        ROCm_Libs_RT.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "ROCm_Libs_Dev":
                                        ROCm_Libs_Dev.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "ROCm_RayTracing_Dev":
                                        ROCm_RayTracing_Dev.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "ROCm_RayTracing_RT":
                                        ROCm_RayTracing_RT.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "ROCm_RTC_Dev":
                                        ROCm_RTC_Dev.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "ROCm_RTC_RT":
                                        ROCm_RTC_RT.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;                                    
                                    case "ROCmVisualStudioPlugin":
                                        ROCmVisualStudioPlugin.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    case "AMDHIPModeOnly": AMDHIPModeOnly.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "InstallAMDRadeonProvideDefender": InstallAMDRadeonProvideDefender.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                    case "AMDCCUMDDialog": AMDCCUMDDialog.Checked = Convert.ToBoolean(reader.ReadString().ToString()); break;
                                }
                                }
                                catch { }
                                // Writes one empty line to the console for every start element,
                                // whether or not its name matched a case.
                                Console.WriteLine("");
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception from the reader itself ends the whole load, not just the current
                    // element, and then the settings file itself is deleted. Controls set before
                    // the failing element keep their loaded values and the rest keep their
                    // defaults. When the custom folder has no Display.xml, the file deleted here
                    // is the one at XMLDefaultPath.
                    try
                    {
                        File.Delete(XMLSource);
                    }
                    catch { }
                }
            }
            
            // Whatever the file said, both Windows Update options end up checked. With DisWU
            // checked, WUGlobStopTimerEvent stops wuauserv whenever it runs, unless other code
            // clears the box.
            if (DisWU.Checked == false) DisWU.Checked = true;
            if (StopWU.Checked == false) StopWU.Checked = true;

            // When the file selected nothing, or held a value that matched no entry, the first
            // context mode is selected. A list with no entries is left alone.
            if (RadeonContextMode.Items.Count > 0)
            {
                if(RadeonContextMode.SelectedIndex < 0)
                {
                    RadeonContextMode.SelectedIndex = 0;
                }
            }

            if (CustomRadeonPreset.Items.Count > 0)
            {
                if (CustomRadeonPreset.SelectedIndex < 0)
                {
                    try
                    {
                        // Prefers the preset named here as the default. When that text selects
                        // nothing, the next line falls back to the first entry.
                        CustomRadeonPreset.SelectedItem = "Customize Radeon features by user";
                    }
                    catch { }
                }
                if (CustomRadeonPreset.SelectedIndex < 0) CustomRadeonPreset.SelectedIndex = 0;
            }
            // The handler is called directly with null arguments, so its effects apply even when
            // loading raised no selection-change event. Because the arguments are null, the
            // handler must not rely on sender or e.
            CustomRadeonPreset_SelectedIndexChanged(null, null);
            // When no saved profile was restored, the Windows 11 standard DCH profile is
            // preferred, then the Windows 10 one. If neither is present, the first entry is
            // selected.
            if (SelectProfile.SelectedIndex < 0)
            {
                if(SelectProfile.Items.Contains("[W11] Standard Install - DCH"))
                {
                    SelectProfile.SelectedItem = "[W11] Standard Install - DCH";
                } else if(SelectProfile.Items.Contains("[W10] Standard Install - DCH"))
                {
                    SelectProfile.SelectedItem = "[W10] Standard Install - DCH";
                }
                if (SelectProfile.SelectedIndex < 0) SelectProfile.SelectedIndex = 0;
            }
            // Disabling both boxes after forcing them checked keeps the user from turning the
            // Windows Update options off on this form.
            DisWU.Enabled = StopWU.Enabled = false;

            // Each change handler is called once with null arguments so that controls depending on
            // these check boxes match the loaded values. Setting Checked in the loop above raises
            // their events only when a value actually changed.
            AFMFCHK_CheckedChanged(null, null);
            DisplayTabCHK_CheckedChanged(null, null);
            OCTabCHK_CheckedChanged(null, null);
            TessellCHK_CheckedChanged(null, null);
            InstallDX11UMD_CheckedChanged(null, null);
            disReLive_CheckedChanged(null, null);
            FastCleanChk_CheckedChanged(null, null);
            bdInstaller_CheckedChanged(null, null);
            DoNotamdPCIbus_CheckedChanged(null, null);
            CompliModeSvrAticm_CheckedChanged(null, null);

            // This call comes last, after the HIP and ROCm check boxes have taken their loaded
            // values.
            CommonHIPSelectAction();
        }
    }
}
