/*
 * Restores the setup form's options from an XML settings file, and prepares and launches an
 * installation run. SyncLoadAppSettings picks a settings file and, when enabled, narrows the
 * profile list to entries for the detected Windows version. It then copies each known XML element
 * onto a check box, combo box or field, forces a few fixed values, fills empty selections with
 * defaults and calls change handlers directly so dependent controls follow the loaded state.
 * Main_Click refuses to start while any of five named processes runs, retries the driver search
 * once when its lists are empty or unselected, then disables the setup button and hands off to
 * CIM. WU reads a driver-update policy value from the registry, and InstallAMDSetup unpacks
 * embedded resources into a folder tree under the startup path without overwriting files that
 * already exist.
 */
using System;
using System.IO;

namespace CalveNex
{
    public partial class SetupControl
    {
        /// <summary>
        /// Order matters here. The profile list is filtered first so the TypeInstall element can be
        /// mapped onto whatever entries remain. The file is read next. Fixed values and default
        /// selections are applied afterwards so they override or fill in what the file left. The
        /// handler calls come last so they see the final control state. If no settings file exists,
        /// every control keeps its current value and only the forced values and defaults below are
        /// applied.
        /// </summary>
        public void SyncLoadAppSettings()
        {
            // A Display.xml in the folder named by CustomInstallerPath takes precedence over the
            // default path. XMLSource keeps the chosen path, and the catch further down deletes
            // that same path when reading fails.
            if (File.Exists( CustomInstallerPath.Text + "\\Display.xml"))
            {
                XMLSource = CustomInstallerPath.Text + "\\Display.xml";
            }
            else
            {
                // The default path is assigned without checking whether it exists; the File.Exists
                // test before reading decides whether anything is loaded at all.
                XMLSource = XMLDefaultPath;
            }

            // Profile filtering runs only when ConfigRSCProfileHide returns true; otherwise every
            // entry stays in the list, including entries tagged for the other Windows version.
            if (ConfigRSCProfileHide() == true)
            {
                // This throwaway ComboBox is never placed on a form. It only serves as a list
                // buffer that holds the kept entries while SelectProfile is cleared and rebuilt.
                System.Windows.Forms.ComboBox DriverProfileBia = new System.Windows.Forms.ComboBox();
                string osversion = OSInfoBox.Text;

                // On Windows 10, every entry whose first five characters are not [W11] is kept, so
                // both untagged and [W10] entries survive. Example: the items [W10] A, [W11] B and
                // Misc become [W10] A and Misc.
                if (osversion.Contains("Windows 10"))
                {
                    if (SelectProfile.Items.Count > 0)
                    {
                        for (int i = 0; i < SelectProfile.Items.Count; i++)
                        {
                            try
                            {
                                // Substring(0, 5) throws for an entry shorter than five
                                // characters. The outer catch swallows that exception, so such an
                                // entry is left out of the buffer and disappears from the rebuilt
                                // list.
                                if (SelectProfile.Items[i].ToString().Substring(0, 5) != "[W11]")
                                {
                                    try
                                    {
                                        DriverProfileBia.Items.Add(SelectProfile.Items[i].ToString());
                                    }
                                    catch { }                                   
                                }
                            }
                            catch { }                           
                        }

                        // The list is cleared and refilled from the buffer rather than edited in
                        // place, so indices do not shift during the scan. When no entry passed the
                        // filter, the list ends up empty.
                        SelectProfile.Items.Clear();
                        if (DriverProfileBia.Items.Count > 0)
                        {
                            for (int i = 0; i < DriverProfileBia.Items.Count; i++)
                            {
                                SelectProfile.Items.Add(DriverProfileBia.Items[i].ToString());
                            }
                        }
                    }

                }

                // This mirrors the Windows 10 branch with the tag reversed: entries starting with
                // [W10] are removed, and all others, including [W11] and untagged entries, are
                // kept in their original order.
                if (osversion.Contains("Windows 11"))
                {
                    if (SelectProfile.Items.Count > 0)
                    {
                        for (int i = 0; i < SelectProfile.Items.Count; i++)
                        {
                            try
                            {
                                // The same length rule applies as in the Windows 10 branch: an
                                // entry under five characters makes Substring throw and is
                                // silently dropped from the rebuilt list.
                                if (SelectProfile.Items[i].ToString().Substring(0, 5) != "[W10]")
                                {
                                    try
                                    {
                                        DriverProfileBia.Items.Add(SelectProfile.Items[i].ToString());
                                    }
                                    catch { }                                   
                                }
                            }
                            catch { }                           
                        }

                        // SelectProfile is rebuilt from the buffer, and the surviving entries keep
                        // their original relative order.
                        SelectProfile.Items.Clear();
                        if (DriverProfileBia.Items.Count > 0)
                        {
                            for (int i = 0; i < DriverProfileBia.Items.Count; i++)
                            {
                                SelectProfile.Items.Add(DriverProfileBia.Items[i].ToString());
                            }
                        }
                    }

                }
            }


            // When the chosen settings file does not exist, reading is skipped entirely, and each
            // control keeps whatever value it held before this call.
            if (File.Exists(XMLSource))
            {
                // An exception that escapes the per-element handling below ends reading at that
                // element and deletes the settings file. Controls already set from earlier
                // elements keep those values.
                try
                {
                    // Holds the raw TypeInstall text. It is reset before each use, so a failed
                    // read leaves it empty and the profile lookup is skipped.
                    string dType = string.Empty;

                    // The using block disposes the reader when an exception leaves it. That
                    // releases the file handle before the catch below tries to delete the file.
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(XMLSource))
                    {
                    while (reader.Read()) // start reading the document
                    {
                        if (reader.IsStartElement()) // locates element nodes
                        {
                            // Element names are matched exactly and case-sensitively against the
                            // cases below. Unknown names, including the root element, fall through
                            // the switch without effect.
                            string xmlKey = reader.Name.ToString();




                            // Each case consumes the element's text with ReadString, which leaves
                            // the reader past that text, so the next Read continues with the
                            // following node. When an element appears twice, the later value wins
                            // because each occurrence is applied as it is read.
                            switch (xmlKey)
                            {
                                // Combo box assignments are wrapped in their own try. A rejected
                                // value therefore cannot reach the outer catch and delete the
                                // file, and reading simply continues with the next element.
                                case ("CustomRadeonPreset"):
                                    {
                                        try
                                        {
                                            CustomRadeonPreset.SelectedItem = reader.ReadString().ToString();
                                        }
                                        catch
                                        {

                                        }
                                        break;
                                    }
                                // Boolean elements go through Convert.ToBoolean, which accepts
                                // True or False in any letter case, with surrounding spaces
                                // allowed. Anything else, including an empty element, throws
                                // FormatException. That exception is not caught here, so it aborts
                                // the rest of the load and deletes the file. Example: a value of 1
                                // in this element fails, because the numeric form is not accepted
                                // for strings.
                                case ("AMDGraphics"):
                                    {
                                        RADGraphics.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("HDAudioBus"):
                                    {
                                        hdabus.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDCrashDMD"):
                                    {
                                        CrashDriver.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PCIBridgeBus"):
                                    {
                                        PCIBus.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDXE"):
                                    {
                                        XE.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDHDAudio"):
                                    {
                                        AMDHDA.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("UCMUCSI"):
                                    {
                                        NaviUCSI.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonUSBLed"):
                                    {
                                        ledUSB.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("RadeonUI"):
                                    {
                                        RadeonSettingsUI.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("MSVCC"):
                                    {
                                        MSVSInstall.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RyzenMasterSDK"):
                                    {
                                        RMSDK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AUEP"):
                                    {
                                        UserApps.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonUSBApp"):
                                    {
                                        LedUSBApp.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("CIM"):
                                    {
                                        CIMPacked.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("CCC"):
                                    {
                                        // Several element names differ from the control they fill,
                                        // for example CCC to CNCbranch, UWPMode to InstallCCCMode
                                        // and CCCEmb to UseUWPAppx. Whatever writes this file has
                                        // to use the same pairing for the values to come back to
                                        // the same boxes.
                                        CNCbranch.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("UWPMode"):
                                    {
                                        InstallCCCMode.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("CCCEmb"):
                                    {
                                        UseUWPAppx.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("GDMode"):
                                    {
                                        LegacyModeSetup.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("Noise"):
                                    {
                                        Noise.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("ModeTool"):
                                    {
                                        try
                                        {
                                            // ModeTool follows the same guarded pattern as the
                                            // other combo boxes, so a value the combo box rejects
                                            // does not stop the load.
                                            UseSetupApp.SelectedItem = reader.ReadString().ToString();

                                        }
                                        catch { }
                                        break;
                                    }

                                case ("dvrPatcher"):
                                    {
                                        dvrPatcher.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("RSAType"):
                                    {
                                        try
                                        {
                                            // RSAType selects InstallationType by item value. The
                                            // semicolon after the catch block is an empty
                                            // statement and has no effect.
                                            InstallationType.SelectedItem = reader.ReadString().ToString();
                                        }
                                        catch { };
                                        break;
                                    }
                                case ("gpuNameID"):
                                    {
                                        try
                                        {
                                            // gpuNameID is a plain string member filled from the
                                            // element text. No conversion takes place, so the try
                                            // only keeps a ReadString failure from reaching the
                                            // outer catch.
                                            gpuNameID = reader.ReadString().ToString();
                                        }
                                        catch { }
                                        break;
                                    }

                                case ("HardwareIDList"):
                                    {
                                        HardwareIDList.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("StopWU"):
                                    {
                                        // Whatever value is stored for StopWU, and for DisWU
                                        // below, is overridden after the load, where both are
                                        // forced on. A value that fails conversion still aborts
                                        // the load like any other boolean element.
                                        StopWU.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("DisWU"):
                                    {
                                        DisWU.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("CIMRename"):
                                    {
                                        CIMRename.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AutoBackupRadeonPanel"):
                                    {
                                        AutoBackupRadeonPanel.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AutoKillSetup"):
                                    {
                                        AutoKillSetup.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("EECM"):
                                    {
                                        EECM.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("CDS"):
                                    {
                                        CDS.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("DeleteRadeonMenu"):
                                    {
                                        DeleteRadeonMenu.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("disRadeonDTO"):
                                    {
                                        disRadeonDTO.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("disReLive"):
                                    {
                                        disReLive.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("CompliModeSvrAticm"):
                                    {
                                        CompliModeSvrAticm.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDOCLDialog"):
                                    {
                                        AMDOCLDialog.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AutoULPSdis"):
                                    {
                                        AutoULPSdis.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("FastClean"):
                                    {
                                        FastCleanChk.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RemoveRSXCM"):
                                    {
                                        RemoveRSXCM.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("FModeRadeon"):
                                    {
                                        FModeRadeon.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("ReBarAutoOff"):
                                    {
                                        ReBarAutoOff.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("AFMFAPIs"):
                                    {
                                        AFMFAPIs.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("AMDIPUSrv"):
                                    {
                                        AMDIPUSrv.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("AMDIPUSrvWDF"):
                                    {
                                        AMDIPUSrvWDF.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("AMDIPUSrvMCDM"):
                                    {
                                        AMDIPUSrvMCDM.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("EnableHagsSupport"):
                                    {
                                        EnableHagsSupport.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("DoNotamdPCIbus"):
                                    {
                                        DoNotamdPCIbus.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("AMDPCIbusInstall"):
                                    {
                                        AMDPCIbusInstall.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("EnableLCM"):
                                    {
                                        EnableLCM.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("bdInstaller"):
                                    {
                                        bdInstaller.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PopUpDX11"):
                                    {
                                        PopUpDX11.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("InstallDX11UMD"):
                                    {
                                        InstallDX11UMD.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("TypeInstall"):
                                    {
                                        // dType is cleared first so that a value left from an
                                        // earlier TypeInstall element in the same file cannot be
                                        // reused when this read fails.
                                        dType = string.Empty;
                                        try
                                        {
                                            dType = reader.ReadString().ToString();
                                        }
                                        catch { }

                                        // An empty TypeInstall element, a failed read, or an empty
                                        // profile list all leave the current profile selection
                                        // untouched.
                                        if (dType != string.Empty)
                                        {
                                            if (SelectProfile.Items.Count > 0)
                                            {
                                                // An exact match against the already filtered list
                                                // wins outright. The break leaves the switch, so the
                                                // suffix search is skipped.
                                                if (SelectProfile.Items.Contains(dType))
                                                {

                                                    try
                                                    {
                                                        // The Contains check above guarantees that this
                                                        // string is one of the items, so the selection lands
                                                        // on that exact entry.
                                                        SelectProfile.SelectedItem = dType;
                                                    }
                                                    catch { }



                                                    break;
                                                }
                                                else
                                                {
                                                    // This is the fallback for a saved profile whose
                                                    // version tag was filtered out. The first six
                                                    // characters, which are the bracketed tag plus its
                                                    // space, are dropped, and the remainder is searched
                                                    // for. Example: [W10] Standard Install - DCH on a
                                                    // Windows 11 list gives " Standard Install - DCH",
                                                    // which matches [W11] Standard Install - DCH.
                                                    string dcheck = string.Empty;
                                                    try
                                                    {
                                                        // A value shorter than six characters makes
                                                        // Substring throw and leaves dcheck empty. A value
                                                        // of exactly six characters gives an empty
                                                        // remainder. In both cases no suffix search takes
                                                        // place.
                                                        dcheck = dType.Substring(6);
                                                    }
                                                    catch { }

                                                    if (dcheck != string.Empty)
                                                    {
                                                        // The loop does not stop at the first hit. When
                                                        // several entries contain the suffix, the last
                                                        // matching entry ends up selected.
                                                        for (int i = 0; i < SelectProfile.Items.Count; i++)
                                                        {
                                                            if ( SelectProfile.Items[i].ToString().Contains(dcheck))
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
                                        }

                                        break;
                                    }

                                case ("AutoProfile"):
                                    {
                                        AutoProfile.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("DevIndex"):
                                    {
                                        // DevIndex and DevIndex2 are stored as raw strings without
                                        // any conversion, so neither case can abort the load.
                                        DevString = reader.ReadString().ToString();
                                        break;
                                    }
                                case ("DevPatcher"):
                                    {
                                        DevPatcher.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("DevIndex2"):
                                    {
                                        DevString2 = reader.ReadString().ToString();
                                        break;
                                    }
                                case ("DevPatcher2"):
                                    {
                                        DevPatcher2.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PreferOCL"):
                                    {
                                        PreferOCL.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PreferOCL2"):
                                    {
                                        PreferOCL2.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PreferWIN"):
                                    {
                                        PreferWIN.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PreferWIN2"):
                                    {
                                        PreferWIN2.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("PriDriverRP"):
                                    {
                                        PriDriverRP.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("VideoUpscaleCHK"):
                                    {
                                        VideoUpscaleCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonRSRCHK"):
                                    {
                                        RadeonRSRCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AFMFCHK"):
                                    {
                                        AFMFCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonChillCHK"):
                                    {
                                        RadeonChillCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonISCHK"):
                                    {
                                        RadeonISCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonESyncCHK"):
                                    {
                                        RadeonESyncCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("FrameRateCHK"):
                                    {
                                        FrameRateCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("OGLTrpCHK"):
                                    {
                                        OGLTrpCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("FreeSyncCHK"):
                                    {
                                        FreeSyncCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("TessellCHK"):
                                    {
                                        TessellCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("DisplayTabCHK"):
                                    {
                                        DisplayTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("DisplayColorSettingCHK"):
                                    {
                                        DisplayColorSettingCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("DisplayColorEnhCHK"):
                                    {
                                        DisplayColorEnhCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("DisplaySpecsCHK"):
                                    {
                                        DisplaySpecsCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDCRUCHK"):
                                    {
                                        AMDCRUCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("SmartTabCHK"):
                                    {
                                        SmartTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("OCTabCHK"):
                                    {
                                        OCTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("VRTabCHK"):
                                    {
                                        VRTabCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("CheckAMDSoftwareUpdCHK"):
                                    {
                                        CheckAMDSoftwareUpdCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDRadeonHKSCHK"):
                                    {
                                        AMDRadeonHKSCHK.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("RadeonContextMode"):
                                    {
                                        // A loaded value that leaves RadeonContextMode with no
                                        // selection is covered after the load, where the first
                                        // entry becomes the default.
                                        try
                                        {
                                            RadeonContextMode.SelectedItem = reader.ReadString().ToString();
                                        }
                                        catch { }
                                        break;
                                    }
                                case ("RadeonPanelUWPLogin"):
                                    {
                                        RadeonPanelUWPLogin.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("AMDInstallManager"):
                                    {
                                        AMDInstallManager.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("amdisp"):
                                    {
                                        amdisp.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPAfd"):
                                    {
                                        // The No-prefixed elements set plain bool members rather
                                        // than check boxes, so no control on the form reflects
                                        // them. A value that fails conversion still aborts the
                                        // load, the same as in the check box cases.
                                        NoACPAfd = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPBtAfd"):
                                    {
                                        NoACPBtAfd = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPBus"):
                                    {
                                        NoACPBus = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoHDABus"):
                                    {
                                        NoHDABus = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoHDMI"):
                                    {
                                        NoHDMI = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoI2STDM"):
                                    {
                                        NoI2STDM = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoSAFD"):
                                    {
                                        NoSAFD = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoSWR"):
                                    {
                                        NoSWR = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoSDWC"):
                                    {
                                        NoSDWC = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoSDWS"):
                                    {
                                        NoSDWS = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPAFDSVC"):
                                    {
                                        NoACPAFDSVC = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPBTACX"):
                                    {
                                        NoACPBTACX = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPBus2"):
                                    {
                                        NoACPBus2 = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPHPd"):
                                    {
                                        NoACPHPd = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("NoACPUsbAfd"):
                                    {
                                        NoACPUsbAfd = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("isHIPSDKInstaller"):
                                    {
                                        isHIPSDKInstaller.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCm_Libs_RT"):
                                    {
                                        ROCm_Libs_RT.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCm_Libs_Dev"):
                                    {
                                        ROCm_Libs_Dev.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCm_RayTracing_Dev"):
                                    {
                                        ROCm_RayTracing_Dev.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCm_RayTracing_RT"):
                                    {
                                        ROCm_RayTracing_RT.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCm_RTC_Dev"):
                                    {
                                        ROCm_RTC_Dev.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCm_RTC_RT"):
                                    {
                                        ROCm_RTC_RT.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("ROCmVisualStudioPlugin"):
                                    {
                                        ROCmVisualStudioPlugin.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }

                                case ("AMDHIPModeOnly"):
                                    {
                                        AMDHIPModeOnly.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                case ("InstallAMDRadeonProvideDefender"):
                                    {
                                        InstallAMDRadeonProvideDefender.Checked = Convert.ToBoolean(reader.ReadString().ToString());
                                        break;
                                    }
                                
                            }
                        }

                        // This runs once for every node the reader visits, whether or not it
                        // matched a case, and writes an empty line to the console each time. It
                        // has no effect on the loaded settings.
                        Console.WriteLine("");
                    }
                    }

                }
                catch
                {
                    try
                    {
                        // Any failure while parsing, such as malformed XML or a bad boolean,
                        // deletes the settings file that was chosen. If that was the custom
                        // Display.xml, the next call falls back to XMLDefaultPath. If it was the
                        // default file, the next call reads nothing. A failed delete is swallowed.
                        File.Delete(XMLSource);
                    }
                    catch { }

                }
            }

            // DisWU and StopWU are forced on after every load, whatever the file held. Further
            // down both are disabled, so the user cannot clear them.
            if (DisWU.Checked == false)
            {
                DisWU.Checked = true;
            }

            if (StopWU.Checked == false)
            {
                StopWU.Checked = true;
            }

            // When the list has items but no selection after loading, the first entry is chosen,
            // so the combo box never stays blank.
            if (RadeonContextMode.Items.Count > 0)
            {
                if (RadeonContextMode.SelectedIndex < 0)
                {
                    RadeonContextMode.SelectedIndex = 0;
                }
            }


            // The fallback order for CustomRadeonPreset is to keep the loaded selection, then try
            // the named preset entry, then take the first item. The second SelectedIndex test
            // covers the case where that name is not in the list.
            if (CustomRadeonPreset.Items.Count > 0)
            {
                if (CustomRadeonPreset.SelectedIndex < 0)
                {
                    try
                    {
                        CustomRadeonPreset.SelectedItem = "Customize Radeon features by user";
                    }
                    catch { }
                }

                if (CustomRadeonPreset.SelectedIndex < 0)
                {
                    CustomRadeonPreset.SelectedIndex = 0;
                }

            }
            // The handler is called directly with a null sender and null args, because assigning
            // an unchanged selection raises no SelectedIndexChanged. This way the preset's
            // dependent state is applied on every load. The handler therefore has to work from
            // control state alone, without sender or e.
            CustomRadeonPreset_SelectedIndexChanged(null, null);

            // This is the default profile choice when neither the file nor the suffix search
            // selected one: the [W11] standard entry first, then the [W10] one, then the first
            // item. Both literal names must exactly match an entry in the possibly filtered list.
            if (SelectProfile.SelectedIndex < 0)
            {
                if (SelectProfile.Items.Contains("[W11] Standard Install - DCH"))
                {
                    SelectProfile.SelectedItem = "[W11] Standard Install - DCH";
                }
                else if (SelectProfile.Items.Contains("[W10] Standard Install - DCH"))
                {
                    SelectProfile.SelectedItem = "[W10] Standard Install - DCH";
                }
                if (SelectProfile.SelectedIndex < 0)
                {
                    SelectProfile.SelectedIndex = 0;
                }
            }

            // The chained assignment disables both boxes. Together with the forcing above, this
            // fixes both options on for every run.
            DisWU.Enabled = StopWU.Enabled = false;

            // These calls follow the same reasoning as the preset handler call: CheckedChanged
            // fires only on an actual change. Each handler is run explicitly, with a null sender
            // and null args, so dependent controls match the loaded values even when nothing
            // changed.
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


            // This runs last, so it sees every value that was loaded, forced or defaulted above.
            CommonHIPSelectAction();
        }



        private void FormLoad(object sender, System.EventArgs e)
        {



        }


        /// <summary>
        /// Starts an installation run. It resets the driver selection, refuses to continue while
        /// another installer runs, makes sure both driver lists are filled and selected, then
        /// disables the setup button and calls CIM. Any exception from these steps is swallowed by
        /// the outer catch, so a failure ends the click with no message.
        /// </summary>
        private void Main_Click(object sender, EventArgs e)
        {
            // ResetSelectedDriver runs before the process check, so the reset happens even when
            // the run is refused below.
            ResetSelectedDriver();

            try
            {
                // GetProcessesByName takes names without the .exe extension and returns an empty
                // array when nothing matches. A match on any one of the five names blocks the run.
                System.Diagnostics.Process[] proc9sr5 = System.Diagnostics.Process.GetProcessesByName("ATISetup");
                System.Diagnostics.Process[] procAMDCUIA = System.Diagnostics.Process.GetProcessesByName("AMDCleanupUtility");
                System.Diagnostics.Process[] procATSns = System.Diagnostics.Process.GetProcessesByName("Setup");
                System.Diagnostics.Process[] procAmdSoftInst = System.Diagnostics.Process.GetProcessesByName("AMDSoftwareInstaller");
                System.Diagnostics.Process[] procRadeInst = System.Diagnostics.Process.GetProcessesByName("RadeonInstaller");

                if (proc9sr5.Length != 0 || procAMDCUIA.Length != 0 || procATSns.Length != 0 || procAmdSoftInst.Length != 0 || procRadeInst.Length != 0)
                {
                    // Only a warning is shown here. Nothing starts, and SetupButton stays enabled,
                    // so the user can click again once the other process has ended.
                    System.Windows.Forms.MessageBox.Show("AMD Radeon Software installer is running.", "AMD Radeon Setup Tool Option", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    // tryresetDevice allows exactly one automatic search. The first pass that
                    // finds an empty or unselected list runs AutoSearch_Click and loops. On the
                    // second pass the flag is false, so the loop exits whatever the lists now
                    // hold.
                    bool tryresetDevice = true;
                    while (true)
                    {
                        bool resetListDevice = false;
                        // An empty list, or a list without a selection, counts as needing a
                        // search. Example: both lists are filled, but CCCListFolder.SelectedIndex
                        // is -1, which still triggers the single retry.
                        if (InfFilesListValue.Items.Count <= 0 || CCCListFolder.Items.Count <= 0)
                        {
                            resetListDevice = true;
                        }

                        if (InfFilesListValue.SelectedIndex == -1 || CCCListFolder.SelectedIndex == -1)
                        {
                            resetListDevice = true;
                        }

                        if (resetListDevice == true && tryresetDevice == true)
                        {
                            resetListDevice = tryresetDevice = false;
                            // AutoSearch_Click is invoked directly with a null sender and null
                            // args, and the call returns before the lists are checked again on the
                            // next pass.
                            AutoSearch_Click(null, null);
                            continue;
                        }
                        break;
                    }

                    // SetupButton is disabled before CIM is called, so a second click cannot start
                    // another run from here. This method never re-enables the button.
                    SetupButton.Enabled = false;
                    CIM();
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Reports whether the machine-wide Windows Update policy value
        /// ExcludeWUDriversInQualityUpdate holds a non-zero number. It returns true only when the
        /// policy key exists, the value converts to an int, and that int is neither 0 nor -1. Every
        /// other case, including any exception, returns false.
        /// </summary>
        public bool WU()
        {
            try
            {
                string WU = string.Empty;

                // OpenSubKey returns null when the policy key is absent, and that case is reported
                // as false without reading anything.
                Microsoft.Win32.RegistryKey os = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate");
                if (os != null)
                {
                    try
                    {
                        // GetValue returns null for a missing value, and Convert.ToString turns
                        // null into an empty string. That empty string then fails the integer
                        // conversion below.
                        WU = Convert.ToString(os.GetValue("ExcludeWUDriversInQualityUpdate"));
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                    finally
                    {
                        // The finally block closes the key on every path, including the early
                        // return of false from the catch above.
                        os.Close();
                        os.Dispose();
                    }

                    // -1 marks a failed conversion, so a stored value that is itself -1 cannot be
                    // told apart from a missing value and also yields false. Example: a stored 1
                    // gives true, 0 gives false, and text such as yes fails Convert.ToInt32 and
                    // gives false.
                    int WUs = -1;
                    try
                    {
                        WUs = Convert.ToInt32(WU);
                    }
                    catch { }
                    if (WUs != -1)
                    {
                        if (WUs == 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                return false;
            }


        }



        /// <summary>
        /// Lays out the SetupSTM folder tree under the application's startup path and writes
        /// embedded resources into it. Directories are created before any file, because
        /// WriteAllBytes throws when the target folder does not exist. Each file is written only
        /// when absent, so an existing file is kept whatever its content. Every failure is
        /// swallowed, so callers learn nothing about which items could not be created.
        /// </summary>
        public void InstallAMDSetup()
        {
            // Directory.CreateDirectory also creates missing parent folders. The try around each
            // call keeps one failure, such as a lack of write access, from stopping the remaining
            // steps.
            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\SetupSTM") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\SetupSTM");
                }
                catch { }
            }

            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver");
                }
                catch { }
            }

            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc");
                }
                catch { }
            }

            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\VC17RTx64") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\VC17RTx64");
                }
                catch { }
            }

            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\VC19RTx64") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\VC19RTx64");
                }
                catch { }
            }


            // This target lies in the 7z folder, which this method does not create. If that folder
            // is absent, the write throws, the exception is swallowed, and the file stays missing.
            string frropath0 = System.Windows.Forms.Application.StartupPath + "\\7z\\amdradeonsetup.qc";
            if (System.IO.File.Exists(frropath0) == false)
            {
                try
                {
                    // WriteAllBytes creates or overwrites the file. Only the existence check above
                    // keeps an existing copy from being replaced.
                    System.IO.File.WriteAllBytes(frropath0, Properties.Resources.amdradeonsetup);

                }
                catch { }
            }



            // The displaydriver files below all land in the folder created earlier in this method.
            // Their trailing underscores are part of the file names exactly as written.
            string frropath = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\atiacm64.dll_";
            if (System.IO.File.Exists(frropath) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath, Properties.Resources.atiacm64);

                }
                catch { }
            }

            string frropath2 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\atiacmLocalisation.ini_";
            if (System.IO.File.Exists(frropath2) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath2, Properties.Resources.atiacmLocalisation);

                }
                catch { }
            }

            string frropath3 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\branding.bmp_";
            if (System.IO.File.Exists(frropath3) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath3, Properties.Resources.branding);

                }
                catch { }
            }

            string frropath4 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\branding_pro_rsx.ico_";
            if (System.IO.File.Exists(frropath4) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath4, Properties.Resources.branding_pro_rsx);
                }
                catch { }
            }

            string frropath5 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\branding_rsx.ico_";
            if (System.IO.File.Exists(frropath5) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath5, Properties.Resources.branding_rsx);
                }
                catch { }
            }

            string frropath6 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\branding_vdi_rsx.ico_";
            if (System.IO.File.Exists(frropath6) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath6, Properties.Resources.branding_vdi_rsx);
                }
                catch { }
            }

            string frropath7 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\brandingRSX.bmp_";
            if (System.IO.File.Exists(frropath7) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath7, Properties.Resources.brandingRSX);
                }
                catch { }
            }

            string frropath8 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\brandingVDI_RSX.bmp_";
            if (System.IO.File.Exists(frropath8) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath8, Properties.Resources.brandingVDI_RSX);
                }
                catch { }
            }

            string frropath9 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\displaydriver\\brandingWS_RSX.bmp_";
            if (System.IO.File.Exists(frropath9) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath9, Properties.Resources.brandingWS_RSX);
                }
                catch { }
            }


            // The two executables share one file name but go to separate folders, and each is
            // written from a different resource. Keeping them in VC17RTx64 and VC19RTx64 is what
            // stops one from replacing the other.
            string frropath10 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\VC17RTx64\\VC_redist.x64.exe";
            if (System.IO.File.Exists(frropath10) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath10, Properties.Resources.VC_redist_x64);

                }
                catch { }
            }

            string frropath11 = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\VC19RTx64\\VC_redist.x64.exe";
            if (System.IO.File.Exists(frropath11) == false)
            {
                try
                {
                    System.IO.File.WriteAllBytes(frropath11, Properties.Resources.VC_redist_x64_19);

                }
                catch { }
            }
        }
    }
}
