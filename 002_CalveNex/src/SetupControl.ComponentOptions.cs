/*
 * Copies a command-line tool and a set of Qt runtime files from embedded resources into a local
 * staging folder, and keeps the component checkboxes of the setup form in step with the driver
 * package under CustomInstallerPath. SetupControlisCheck first saves the current checkbox states
 * into the b-prefixed fields, unless passBackMode is set. It then clears options when HIP-only
 * mode is active or when the matching INF or MSI is missing, and ResetOptions later writes those
 * saved fields back into the boxes. SearchPart saves and clears the Radeon UI options in the same
 * way and records whether the display driver INF is present. The remaining helpers write
 * timestamped lines to outputTextBox: installer paths, PnP messages and the GPUs found through
 * WMI.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Resources;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.CSharp;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Builds the folder chain SetupSTM\displaydriver\radeon_ccc under the startup folder one
        /// level at a time, then writes each embedded resource there under a name ending in an
        /// underscore. Every step swallows its own exception, so a failed directory creation makes
        /// the later writes fail silently as well, and the method returns normally either way.
        /// </summary>
        public void PreRadeon()
        {
            // Each folder is created only when absent; a failure here is ignored and the next
            // level is still attempted.
            if (!Directory.Exists(Application.StartupPath + "\\SetupSTM"))
            {
                try
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\SetupSTM");
                }
                catch
                {

                }
            }
            if (!Directory.Exists(Application.StartupPath + "\\SetupSTM\\displaydriver"))
            {
                try
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\SetupSTM\\displaydriver");
                }
                catch
                {

                }
            }
            if (!Directory.Exists(Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc"))
            {
                try
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc");
                }
                catch
                {

                }
            }

            // CN CMD
            string modpathCM2 = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\cncmd.exe_";
            // A file that already exists is left untouched, so a copy from an earlier run is kept
            // even if the embedded resource has changed since; delete the folder to force fresh
            // copies.
            if (!File.Exists(modpathCM2))
            {
                try
                {
                    // WriteAllBytes creates the file and writes the whole resource array in one
                    // call; if it throws, a partial file may remain and will then be kept by the
                    // existence check on the next run.
                    File.WriteAllBytes(modpathCM2, Properties.Resources.cncmd);
                }
                catch
                {

                }
            }

            //Qt5Core5
            string modpathCN5C5 = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Core.dll_";
            // The Qt files below follow the same pattern: one path, an existence check and a
            // guarded write per resource, each independent of the others, so one failure does not
            // stop the rest.
            if (!File.Exists(modpathCN5C5))
            {
                try
                {
                    File.WriteAllBytes(modpathCN5C5, Properties.Resources.Qt5Core);
                }
                catch
                {

                }
            }
            //Qt5Gui
            string modpathCnmG = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Gui.dll_";
            if (!File.Exists(modpathCnmG))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmG, Properties.Resources.Qt5Gui);
                }
                catch
                {

                }
            }
            //Qt5Multimedia
            string modpathCNmtmd = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Multimedia.dll_";
            if (!File.Exists(modpathCNmtmd))
            {
                try
                {
                    File.WriteAllBytes(modpathCNmtmd, Properties.Resources.Qt5Multimedia);
                }
                catch
                {

                }
            }
            //Qt5MultimediaQuick
            string modpathCNmtmdQ = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5MultimediaQuick.dll_";
            if (!File.Exists(modpathCNmtmdQ))
            {
                try
                {
                    File.WriteAllBytes(modpathCNmtmdQ, Properties.Resources.Qt5MultimediaQuick);
                }
                catch
                {

                }
            }
            //Qt5Network
            string modpathCNQNWKetk = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Network.dll_";
            if (!File.Exists(modpathCNQNWKetk))
            {
                try
                {
                    File.WriteAllBytes(modpathCNQNWKetk, Properties.Resources.Qt5Network);
                }
                catch
                {

                }
            }
            //Qt5Positioning
            string modpathCNpstnng = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Positioning.dll_";
            if (!File.Exists(modpathCNpstnng))
            {
                try
                {
                    File.WriteAllBytes(modpathCNpstnng, Properties.Resources.Qt5Positioning);
                }
                catch
                {

                }
            }
            //Qt5Qml
            string modpathCnml5 = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Qml.dll_";
            if (!File.Exists(modpathCnml5))
            {
                try
                {
                    File.WriteAllBytes(modpathCnml5, Properties.Resources.Qt5Qml);
                }
                catch
                {

                }
            }
            //Qt5QmlModels
            string modpathCnmlMdls = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5QmlModels.dll_";
            if (!File.Exists(modpathCnmlMdls))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlMdls, Properties.Resources.Qt5QmlModels);
                }
                catch
                {

                }
            }

            //Qt5QmlWorkerScript
            string modpathCnmlWMST = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5QmlWorkerScript.dll_";
            if (!File.Exists(modpathCnmlWMST))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlWMST, Properties.Resources.Qt5QmlWorkerScript);
                }
                catch
                {

                }
            }

            //Qt5Quick
            string modpathCnmlQk = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Quick.dll_";
            if (!File.Exists(modpathCnmlQk))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlQk, Properties.Resources.Qt5Quick);
                }
                catch
                {

                }
            }

            //Qt5QuickControls2
            string modpathCnmlQkC2 = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5QuickControls2.dll_";
            if (!File.Exists(modpathCnmlQkC2))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlQkC2, Properties.Resources.Qt5QuickControls2);
                }
                catch
                {

                }
            }

            //Qt5QuickTemplates2
            string modpathCnmlQkT2 = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5QuickTemplates2.dll_";
            if (!File.Exists(modpathCnmlQkT2))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlQkT2, Properties.Resources.Qt5QuickTemplates2);
                }
                catch
                {

                }
            }

            //Qt5RemoteObjects
            string modpathCnmROJ = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5RemoteObjects.dll_";
            if (!File.Exists(modpathCnmROJ))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmROJ, Properties.Resources.Qt5RemoteObjects);
                }
                catch
                {

                }
            }

            //Qt5SerialPort
            string modpathCnmSRPORT = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5SerialPort.dll_";
            if (!File.Exists(modpathCnmSRPORT))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmSRPORT, Properties.Resources.Qt5SerialPort);
                }
                catch
                {

                }
            }

            //Qt5Sql
            string modpathCnmlSQL = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Sql.dll_";
            if (!File.Exists(modpathCnmlSQL))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlSQL, Properties.Resources.Qt5Sql);
                }
                catch
                {

                }
            }

            //Qt5Svg
            string modpathCnmSVG = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Svg.dll_";
            if (!File.Exists(modpathCnmSVG))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmSVG, Properties.Resources.Qt5Svg);
                }
                catch
                {

                }
            }

            //Qt5WebChannel
            string modpathCnmWC = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5WebChannel.dll_";
            if (!File.Exists(modpathCnmWC))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmWC, Properties.Resources.Qt5WebChannel);
                }
                catch
                {

                }
            }

            //Qt5WebEngine
            string modpathCnmWE = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5WebEngine.dll_";
            if (!File.Exists(modpathCnmWE))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmWE, Properties.Resources.Qt5WebEngine);
                }
                catch
                {

                }
            }

            //Qt5WebEngineCore
            string modpathCnmWEC = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5WebEngineCore.dll_";
            if (!File.Exists(modpathCnmWEC))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmWEC, Properties.Resources.Qt5WebEngineCore);
                }
                catch
                {

                }
            }

            //Qt5Widgets
            string modpathCnmlWDG = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Widgets.dll_";
            if (!File.Exists(modpathCnmlWDG))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlWDG, Properties.Resources.Qt5Widgets);
                }
                catch
                {

                }
            }

            //Qt5WinExtras
            string modpathCnmlWE = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5WinExtras.dll_";
            if (!File.Exists(modpathCnmlWE))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlWE, Properties.Resources.Qt5WinExtras);
                }
                catch
                {

                }
            }

            //Qt5Xml
            string modpathCnmlX = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\Qt5Xml.dll_";
            if (!File.Exists(modpathCnmlX))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlX, Properties.Resources.Qt5Xml);
                }
                catch
                {

                }
            }

            //QtWebEngineProcess
            string modpathCnmlWEP = Application.StartupPath + "\\SetupSTM\\displaydriver\\radeon_ccc\\QtWebEngineProcess.exe_";
            // QtWebEngineProcess is written with the same .exe_ suffix pattern as cncmd, so it is
            // not directly runnable from this folder under its staged name.
            if (!File.Exists(modpathCnmlWEP))
            {
                try
                {
                    File.WriteAllBytes(modpathCnmlWEP, Properties.Resources.QtWebEngineProcess);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Re-runs the logic of both INF list selection handlers, first list then second, without a
        /// real selection change. Null is passed for both sender and event args, so anything those
        /// handlers read from either parameter gets null here.
        /// </summary>
        public void InfFilesConfigScan()
        {
            InfFilesList_SelectedIndexChanged(null, null);
            InfFilesListValue2_SelectedIndexChanged(null, null);
        }


        /// <summary>
        /// Writes one timestamped info line to outputTextBox using a 24-hour clock. With PP true
        /// the text is shown as given; otherwise " has been installed" is appended. For example,
        /// driverInfo "X" with PP false at 14:03:07 gives "[14:03:07] Info: X has been installed！".
        /// </summary>
        public void PnPInstallInfo(string driverInfo, bool PP)
        {
            if (PP)
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: " +
            driverInfo + "！\r\n");

            }
            else
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: " +
             driverInfo + " has been installed！\r\n");

            }

        }

        /// <summary>
        /// Writes the values saved in the b-prefixed fields back into the checkboxes, undoing what
        /// SetupControlisCheck and SearchPart cleared. The first four fields are saved by
        /// SearchPart and the rest by SetupControlisCheck, so either method must have run before
        /// the restored values mean anything. Noise and RMSDK are restored only under the preset
        /// conditions tested below.
        /// </summary>
        public void ResetOptions()
        {
            RADGraphics.Checked = bGPU;
            RadeonSettingsUI.Checked = bRadeonUI;
            UseUWPAppx.Checked = bUWPUI;
            MSVSInstall.Checked = bRadeonMVS;

            AMDHDA.Checked = bAMDHDA;
            hdabus.Checked = bhdabus;
            CrashDriver.Checked = bCrashDriver;
            PCIBus.Checked = bPCIBus;
            XE.Checked = bXE;

            // The Noise rule works as follows. With the defaults preset, Noise is restored. With
            // the user preset or the enable-all preset, it is restored only while TessellCHK is
            // unchecked. With any other selected preset, such as disable-all, or with an empty
            // preset list, Noise keeps its current state.
            if (CustomRadeonPreset.Items.Count > 0)
            {
                if (CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults") == true)
                {
                    Noise.Checked = bNoise;
                }
                else if (TessellCHK.Checked == false)
                {
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") == true ||
                    CustomRadeonPreset.SelectedItem.ToString().Equals("If available, enable all Radeon features") == true)
                    {
                        Noise.Checked = bNoise;
                    }
                }

            }

            ledUSB.Checked = bledUSB;
            NaviUCSI.Checked = bNaviUCSI;
            AMDIPUSrv.Checked = bAMDIPUSrv;
            AMDIPUSrvWDF.Checked = bAMDIPUSrvWDF;
            AMDIPUSrvMCDM.Checked = bAMDIPUSrvMCDM;
            // customEx becomes true for the user preset with OCTabCHK checked, or for the
            // disable-all preset. In those cases RMSDK keeps its current state. This mirrors the
            // test in SetupControlisCheck that disables the RMSDK box under the same conditions.
            bool customEx = false;
            if (CustomRadeonPreset.Items.Count > 0)
            {
                if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") == true)
                {
                    if (OCTabCHK.Checked == true)
                    {
                        customEx = true;
                    }
                }
                else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features") == true)
                {
                    customEx = true;
                }
            }

            if (customEx == false)
            {
                RMSDK.Checked = bRMSDK;
            }
            UserApps.Checked = bUserApps;
            LedUSBApp.Checked = bLedUSBApp;
            amdisp.Checked = bAMDISP;
            AMDInstallManager.Checked = bAMDDIME;
            EECM.Checked = bEECM;
            CDS.Checked = bCDS;
            RadeonPanelUWPLogin.Checked = bRadeonLogin;
            RemoveRSXCM.Checked = bRemoveRCX;
            DeleteRadeonMenu.Checked = bDeleteCn;
            CompliModeSvrAticm.Checked = bATiCNEXT;
            disRadeonDTO.Checked = bRadeonOVL;
            disReLive.Checked = bDisRelive;
            CNCbranch.Checked = bCNC;
            AutoULPSdis.Checked = bAutoULS;
            ReBarAutoOff.Checked = bRBR;
            AFMFAPIs.Checked = bAFMFP;
            EnableHagsSupport.Checked = bHAGS;
            DoNotamdPCIbus.Checked = bDonPCI;
            InstallDX11UMD.Checked = bDX11Setup;
            PopUpDX11.Checked = bPopDX;
        }

        /// <summary>
        /// Saves the current option states and then turns off options that cannot apply. With
        /// passBackMode false, all saved fields are refreshed and every file-presence check runs.
        /// With passBackMode true, the fields keep values from an earlier call and only the
        /// HIP-only clearing can happen. RestoreCleanRadeonUI is copied from FModeRadeon on every
        /// call.
        /// </summary>
        public void SetupControlisCheck(bool isStart, bool passBackMode)
        {
            // HIP-only mode is computed before anything else because each branch below depends on
            // it, and the field also steers SearchPart.
            EnabledInstallHIPOnlyMode = (RolloutHIP());
            RestoreCleanRadeonUI = FModeRadeon.Checked;

            // The snapshot has to be taken before any box is cleared further down; otherwise
            // ResetOptions would restore the already-cleared values.
            if (passBackMode == false)
            {
                bEECM = EECM.Checked;
                bCDS = CDS.Checked;
                bRadeonLogin = RadeonPanelUWPLogin.Checked;
                bRemoveRCX = RemoveRSXCM.Checked;
                bDeleteCn = DeleteRadeonMenu.Checked;
                bATiCNEXT = CompliModeSvrAticm.Checked;
                bRadeonOVL = disRadeonDTO.Checked;
                bDisRelive = disReLive.Checked;
                bCNC = CNCbranch.Checked;
                bAutoULS = AutoULPSdis.Checked;
                bRBR = ReBarAutoOff.Checked;
                bAFMFP = AFMFAPIs.Checked;
                bHAGS = EnableHagsSupport.Checked;
                bDonPCI = DoNotamdPCIbus.Checked;
                bDX11Setup = InstallDX11UMD.Checked;
                bPopDX = PopUpDX11.Checked;
                bAMDHDA = AMDHDA.Checked;
                bhdabus = hdabus.Checked;
                bCrashDriver = CrashDriver.Checked;
                bPCIBus = PCIBus.Checked;
                bXE = XE.Checked;
                bNoise = Noise.Checked;
                bledUSB = ledUSB.Checked;
                bNaviUCSI = NaviUCSI.Checked;
                bAMDIPUSrv = AMDIPUSrv.Checked;
                bAMDIPUSrvWDF = AMDIPUSrvWDF.Checked;
                bAMDIPUSrvMCDM = AMDIPUSrvMCDM.Checked;

                bRMSDK = RMSDK.Checked;
                bUserApps = UserApps.Checked;
                bLedUSBApp = LedUSBApp.Checked;
                bAMDISP = amdisp.Checked;
                bAMDDIME = AMDInstallManager.Checked;
            }

            // In HIP-only mode these boxes are cleared whatever passBackMode is, and no file
            // checks run for them.
            if (EnabledInstallHIPOnlyMode == true)
            {
                //Cn HIP Mode disable subcomponents
                hdabus.Checked = false;
                CrashDriver.Checked = false;
                PCIBus.Checked = false;
                XE.Checked = false;
                AMDHDA.Checked = false;
                EECM.Checked = false;
                CDS.Checked = false;

                RadeonPanelUWPLogin.Checked = false;
                RemoveRSXCM.Checked = false;
                DeleteRadeonMenu.Checked = false;
                CompliModeSvrAticm.Checked = false;

                disRadeonDTO.Checked = false;
                disReLive.Checked = false;
                CNCbranch.Checked = false;
                AutoULPSdis.Checked = false;
                ReBarAutoOff.Checked = false;
                AFMFAPIs.Checked = false;
                EnableHagsSupport.Checked = false;
                DoNotamdPCIbus.Checked = false;
                InstallDX11UMD.Checked = false;
                PopUpDX11.Checked = false;

                Noise.Checked = false;
            }
            else if (passBackMode == false)
            {
                // Each audio flag is true only if its INF exists in the package and it was not
                // excluded through ConfigHDAudioControl. For example, if amdacpafd.inf exists but
                // NoACPAfd is true, ACPAfd is false.
                ACPAfd = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPAfd\\WT64A\\amdacpafd.inf")) && (NoACPAfd == false));
                ACPBtAfd = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBtAfd\\WT64A\\amdacpbt.inf")) && (NoACPBtAfd == false));
                ACPBus = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBus\\WT64A\\amdacpbus.inf")) && (NoACPBus == false));
                HDABus = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\HDABus\\WT64A\\amdhdaudbus.inf")) && (NoHDABus == false));
                atihdwt6 = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\HDMI\\WT64A\\AtihdWT6.inf")) && (NoHDMI == false));
                I2STDM = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\I2STDM\\WT64A\\amdi2stdmafd.inf")) && (NoI2STDM == false));
                SAFD = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SAFD\\WT64A\\amdsafd.inf")) && (NoSAFD == false));
                SWR = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SWR\\WT64A\\amdsndwireafd.inf")) && (NoSWR == false));
                SDWC = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SDWC\\WT64A\\amdsdwc.inf")) && (NoSDWC == false));
                SDWS = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SDWS\\WT64A\\amdsdws.inf")) && (NoSDWS == false));
                ACPAFDSVC = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPAFDSVC\\WT64A\\amdacpafdext.inf")) && (NoACPAFDSVC == false));
                ACPBTACX = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBTACX\\WT64A\\amdacpbtacx.inf")) && (NoACPBTACX == false));
                ACPBus2 = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBus2\\WT64A\\amdacpbus2.inf")) && (NoACPBus2 == false));
                ACPHPd = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPHPd\\WT64A\\amdacphpdext.inf")) && (NoACPHPd == false));
                ACPUsbAfd = ((File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPUsbAfd\\WT64A\\amdacpusb.inf")) && (NoACPUsbAfd == false));

                // AMDHDA is cleared only when all fifteen audio flags are false; a single
                // available audio driver keeps the box as the user left it.
                if (ACPAfd == false && ACPBtAfd == false && ACPBus == false && HDABus == false && atihdwt6 == false && I2STDM == false &&
                SAFD == false && SWR == false && SDWC == false && SDWS == false  && ACPAFDSVC == false && ACPBTACX == false &&
                ACPBus2 == false && ACPHPd == false && ACPUsbAfd == false)
                {
                    AMDHDA.Checked = false;
                }

                // The display driver may sit under either displayPathOut or displayPathOut2, so a
                // box is cleared only when its INF is missing from both folders. The same
                // two-folder test is used for the crash, PCI bridge and XE drivers below.
                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf") && !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf"))
                {
                    hdabus.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf") && !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf"))
                {
                    CrashDriver.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf") && !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf"))
                {
                    PCIBus.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf") && !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf"))
                {
                    XE.Checked = false;
                }
            }
            // OverNoise is false for the "Ignore, use CalveNex defaults" preset, and follows
            // TessellCHK for any other preset or when the preset list is empty. It stays false in
            // passBackMode, but it is only read when passBackMode is false.
            bool OverNoise = false;
            if (passBackMode == false)
            {
                if (CustomRadeonPreset.Items.Count > 0)
                {
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults") == true)
                    {
                        OverNoise = false;
                    }
                    else
                    {
                        OverNoise = TessellCHK.Checked;
                    }

                }
                else
                {
                    OverNoise = TessellCHK.Checked;
                }
            }

            // Noise is cleared when AMDFDANS.inf is missing from both display folders, or when
            // RADGraphics and OverNoise are both true. For example, with the user preset and
            // TessellCHK and RADGraphics all checked, Noise is cleared even though the INF exists.
            // The single & evaluates both booleans, which changes nothing here.
            if (EnabledInstallHIPOnlyMode == false && passBackMode == false)
            {
                if ((!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf") &&
                    !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf")) || (RADGraphics.Checked & OverNoise))
                {
                    Noise.Checked = false;
                }
            }


            // HIP-only mode also clears the extra drivers and apps; RMSDK.Enabled is not touched
            // on this path and keeps whatever state an earlier call set.
            if (EnabledInstallHIPOnlyMode == true)
            {
                //Cn HIP Mode disable addititonal apps
                ledUSB.Checked = false;
                NaviUCSI.Checked = false;
                AMDIPUSrv.Checked = false;
                AMDIPUSrvWDF.Checked = false;
                AMDIPUSrvMCDM.Checked = false;

                amdisp.Checked = false;
                RMSDK.Checked = false;
                UserApps.Checked = false;
                LedUSBApp.Checked = false;
                AMDInstallManager.Checked = false;
            }
            else if (passBackMode == false)
            {
                // Outside HIP-only mode, each optional driver box is cleared when its INF is
                // absent from the package. Boxes are only ever cleared here, never set, so a box
                // the user unchecked stays unchecked.
                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\RadeonLED\\WT64A\\amdusbledfd.inf"))
                {
                    ledUSB.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\SBDrv\\AMDUCSI\\WT64A\\amducsi.inf"))
                {
                    NaviUCSI.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDIPU\\WT64A\\kipudrv.inf"))
                {
                    AMDIPUSrv.Checked = false;
                }

                // The IPU, WDF and MCDM variants share the INF file name kipudrv.inf and are told
                // apart only by their package folder.
                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDNPUWDF\\WT64A\\kipudrv.inf"))
                {
                    AMDIPUSrvWDF.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDNPUMCDM\\WT64A\\kipudrv.inf"))
                {
                    AMDIPUSrvMCDM.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDISP\\WT64A\\amdisp.inf"))
                {
                    amdisp.Checked = false;
                }
                //RyzenMaster    
                bool customEx = false;
                if (CustomRadeonPreset.Items.Count > 0)
                {
                    if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") == true)
                    {
                        if (OCTabCHK.Checked == true)
                        {
                            customEx = true;
                        }
                    }
                    else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features") == true)
                    {
                        customEx = true;
                    }
                }

                if (customEx == false)
                {
                    RMSDK.Enabled = true;
                    if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\RyzenMasterSDK\\RyzenMasterSDK.msi"))
                    {
                        RMSDK.Checked = false;
                    }
                }
                else
                {
                    RMSDK.Enabled = false;
                }
                // The app boxes below are checked against MSI files under Packages\Apps. CNCbranch
                // is included here even though it is listed among the Radeon options in the
                // snapshot above.
                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\AUEP64\\AUEP64.msi"))
                {
                    UserApps.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\RadeonLED\\RadeonLED.msi"))
                {
                    LedUSBApp.Checked = false;
                }

                if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\CNBranding\\CNBranding64.msi"))
                {
                    CNCbranch.Checked = false;
                }
                // EnableDIMEInstall is tested as a complete file path, not relative to
                // CustomInstallerPath.
                if (!File.Exists(EnableDIMEInstall))
                {
                    AMDInstallManager.Checked = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when RADGraphics, LegacyModeSetup, ROCm_SDK_Core, isHIPSDKInstaller
        /// and AMDHIPModeOnly are all checked and ROCm_SDK_Core.msi exists in the package. Any one
        /// of these failing gives false, which turns off all the HIP-only clearing in
        /// SetupControlisCheck and SearchPart.
        /// </summary>
        public bool RolloutHIP()
        {
            if (RADGraphics.Checked == true && LegacyModeSetup.Checked)
            {
                if (ROCm_SDK_Core.Checked == true && isHIPSDKInstaller.Checked == true)
                {
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\SDKCore\\ROCm_SDK_Core.msi") == true)
                    {
                        if (AMDHIPModeOnly.Checked == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds AMDInstallManager.msi, first by a recursive search of Packages\Drivers and then at
        /// the fixed Packages\Apps\AMDDIME location. The first match from the search is logged and
        /// returned at once. If nothing is found, the fixed path is returned even when that file
        /// does not exist, and it is logged only when it does, so the result is never null and
        /// callers must still check that the file exists.
        /// </summary>
        public string amdinstallmanagerRoot(string SourcePath)
        {
            string[] filesREADDE = null;

            // Directory.GetFiles with AllDirectories throws for the whole search if the folder is
            // missing or any subfolder cannot be read. The catch leaves filesREADDE null, which
            // sends control straight to the fixed fallback path.
            try
            {
                filesREADDE = Directory.GetFiles(SourcePath + @"\Packages\Drivers",
    "*.msi", SearchOption.AllDirectories);
            }
            catch
            {

            }

            string amdinstallmanagerPath = null;
            if (filesREADDE != null)
            {
                if (filesREADDE.Length > 0)
                {
                    for (int g = 0; g < filesREADDE.Length; g++)
                    {
                        // The name comparison ignores case through ToLower, so
                        // "AMDInstallManager.MSI" also matches. If several copies exist, which one
                        // is returned depends on the order GetFiles yields them in.
                        if (Path.GetFileName(filesREADDE[g]).ToLower().Equals("amdinstallmanager.msi"))
                        {
                            outputTextBox.AppendText("[" + System.DateTime.Now.ToString("HH:mm:ss") + "] Info: Found " + AMDInstallManager.Text + " installation file！\r\n");
                            outputTextBox.AppendText("[" + System.DateTime.Now.ToString("HH:mm:ss") + "] " + AMDInstallManager.Text + " Path: " + filesREADDE[g].ToString() + "\r\n");
                            return filesREADDE[g].ToString();
                        }
                    }

                }
            }

            amdinstallmanagerPath = (SourcePath + "\\Packages\\Apps\\AMDDIME\\AMDInstallManager.msi");
            if (File.Exists(amdinstallmanagerPath))
            {
                outputTextBox.AppendText("[" + System.DateTime.Now.ToString("HH:mm:ss") + "] Info: Found " + AMDInstallManager.Text + " installation file！\r\n");
                outputTextBox.AppendText("[" + System.DateTime.Now.ToString("HH:mm:ss") + "] " + AMDInstallManager.Text + " Path: " + amdinstallmanagerPath + "\r\n");
            }
            return amdinstallmanagerPath;
        }

        /// <summary>
        /// Stores the fifteen per-driver audio exclusion flags in the same order as the parameters.
        /// SetupControlisCheck reads them when it computes the audio flags, so this must be called
        /// before it for an exclusion to take effect.
        /// </summary>
        public void ConfigHDAudioControl(bool SNoACPAfd, bool SNoACPBtAfd, bool SNoACPBus, bool SNoHDABus, bool SNoHDMI, bool SNoI2STDM, bool SNoSAFD, bool SNoSWR,
            bool SNoSDWC, bool SNoSDWS, bool SNoACPAFDSVC, bool SNoACPBTACX, bool SNoACPBus2, bool SNoACPHPd, bool SNoACPUsbAfd)
        {
            NoACPAfd = SNoACPAfd;
            NoACPBtAfd = SNoACPBtAfd;
            NoACPBus = SNoACPBus;
            NoHDABus = SNoHDABus;
            NoHDMI = SNoHDMI;
            NoI2STDM = SNoI2STDM;
            NoSAFD = SNoSAFD;
            NoSWR = SNoSWR;
            NoSDWC = SNoSDWC;
            NoSDWS = SNoSDWS;
            NoACPAFDSVC = SNoACPAFDSVC;
            NoACPBTACX = SNoACPBTACX;
            NoACPBus2 = SNoACPBus2;
            NoACPHPd = SNoACPHPd;
            NoACPUsbAfd = SNoACPUsbAfd;
        }

        /// <summary>
        /// With NoSearchMode true, saves the four Radeon UI options for ResetOptions and then
        /// clears RadeonSettingsUI and MSVSInstall when they cannot be installed. The checks for
        /// the display driver and for Noise run whatever NoSearchMode is. EnabledInstallHIPOnlyMode
        /// holds the result of the last SetupControlisCheck call, so that call should come first.
        /// </summary>
        public void SearchPart(bool NoSearchMode)
        {
            if (NoSearchMode == true)
            {
                bUWPUI = UseUWPAppx.Checked;
                bGPU = RADGraphics.Checked;
                bRadeonUI = RadeonSettingsUI.Checked;
                bRadeonMVS = MSVSInstall.Checked;
                if(EnabledInstallHIPOnlyMode == true)
                {
                    RadeonSettingsUI.Checked = false;
                    MSVSInstall.Checked = false;
                }
                else if (CCCExt == true)
                {
                    // CCC File Exist:
                    if (!File.Exists(CCCPath + "\\" +
                        CCCReferPath.Text + "\\" + "ccc2_install.exe"))
                    {
                        if (MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
                        {
                            RadeonSettingsUI.Checked = false;
                            MSVSInstall.Checked = false;
                        }
                    }
                }
                else
                {
                    // This branch pairs each display folder with its own reference field:
                    // displayPathOut goes with CCCReferPath and displayPathOut2 with
                    // CCCReferPath2. Finding the installer through either pair keeps the boxes.
                    if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" +
                    CCCReferPath.Text + "\\" + "ccc2_install.exe") && !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" +
                    CCCReferPath2.Text + "\\" + "ccc2_install.exe"))
                    {
                        if (MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
                        {
                            RadeonSettingsUI.Checked = false;
                            MSVSInstall.Checked = false;
                        }
                    }
                }
            }

            // The INF name is paired per folder in the same way: DriverPackageINFFile under
            // displayPathOut and DriverPackageINFFile2 under displayPathOut2.
            // RadeonGPUDrinerInstalled becomes true if either file exists.
            if (!File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + DriverPackageINFFile.Text) && !File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + DriverPackageINFFile2.Text))
            {
                RadeonGPUDrinerInstalled = false;
            }
            else
            {
                RadeonGPUDrinerInstalled = true;
            }

            // Noise is cleared for the user preset only while TessellCHK is also checked, and for
            // the disable-all preset whenever it is checked. Any other preset, or an empty list,
            // leaves it alone.
            if (CustomRadeonPreset.Items.Count > 0)
            {
                if (CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user") == true)
                {
                    if (TessellCHK.Checked == true && Noise.Checked == true)
                    {
                        Noise.Checked = false;
                    }
                }
                else if (CustomRadeonPreset.SelectedItem.ToString().Equals("If available, disable all Radeon features") == true)
                {
                    if (Noise.Checked == true)
                    {
                        Noise.Checked = false;
                    }
                }

            }
        }

        /// <summary>
        /// Logs each video controller reported by WMI that has non-null CurrentBitsPerPixel and
        /// CurrentHorizontalResolution, writing its device ID through GPU_NameString and then its
        /// description. Any exception, such as a failed WMI query or a null PNPDeviceID, ends the
        /// loop silently; lines already written remain in outputTextBox.
        /// </summary>
        public void GPUName()
        {
            try
            {
                ManagementObjectSearcher searcher5 = new ManagementObjectSearcher("select * from Win32_VideoController ");
                string Name = string.Empty;
                string DeviceID = string.Empty;
                foreach (ManagementObject mo in searcher5.Get())
                {
                    // Controllers missing either property are skipped entirely, so nothing is
                    // logged for them.
                    if (mo["CurrentBitsPerPixel"] != null && mo["CurrentHorizontalResolution"] != null)
                    {
                        DeviceID = mo["PNPDeviceID"].ToString();
                        Name = mo["Description"].ToString();
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Graphics Device ID: " + GPU_NameString(DeviceID) + "\r\n");
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Graphics Device: " + Name + "\r\n");
                    }
                }
            }
            catch { }
        }
    }
}
