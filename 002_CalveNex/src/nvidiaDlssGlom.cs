/*
 * Shows a window that reads the file versions of the DLSS runtime DLLs and the Streamline DLLs in
 * a chosen folder, lists them in a tree view, and edits NGXCore and Streamline logging and
 * override values under HKLM. The constructor works out the folder, either from the stored path or
 * from a fallback it saves under SOFTWARE\CalveNex, and scans it. It then restores the log folder,
 * the console-logging boxes and the log level, and writes those states back to the registry.
 * Change handlers are attached only after the initial values are loaded. Each registry write or
 * file read sits in its own try block, so a failure drops just that step and is never reported.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class nvidiaDlssGlom : Form
    {
        /// <summary>
        /// MainExePath starts as the startup folder and the constructor replaces it with the
        /// resolved DLSS folder. Every scan builds its paths as MainExePath + "\\" + file name, so
        /// the value carries no trailing backslash.
        /// </summary>
        private string MainExePath = System.Windows.Forms.Application.StartupPath, DlssMain = "nvngx_dlss.dll", DlssGMain = "nvngx_dlssg.dll", DlssDMain = "nvngx_dlssd.dll";
        /// <summary>
        /// These boxes are created in code and used to hold values. nvidiaGomPath holds the full
        /// DLSS folder, LogsPath the log folder, and deepdvcVersion the version read from
        /// nvngx_deepdvc.dll. PowerScDlss is not used in the methods shown here.
        /// </summary>
        private TextBox PowerScDlss = new TextBox(), nvidiaGomPath = new TextBox(), LogsPath = new TextBox(), deepdvcVersion = new TextBox();
        /// <summary>
        /// DlssTitleInfo is the prefix placed before messages appended to DlssUpdInfo, as in the
        /// welcome line at the end of the constructor.
        /// </summary>
        private string DlssTitleInfo = "Info: ", DlssTitle, DlssTips, DLSSGOMTipsLinK, DlssBrw, Updbtn, Syncbtn, Undobtn, ShowDlssindicator, Exitcn, SlSDK, dlssOverriddenByUserLn, EnableConsoleSLKn, EnableConsoleNGXKn, debugModeGPKn, LLConfigslbKn, LogFilePathBoxlbKn, DLSSlibLLKn, NGXUpdatedBtnKn, MainCP, CMMs;
        private string DlssVerDefault = "0.0.0", PowerSLVer = string.Empty, NGXSDK = string.Empty, SL_SDK = string.Empty, slcommon = "sl.common.dll", sldeepdvc = "sl.deepdvc.dll", sldlss = "sl.dlss.dll", sldlss_d = "sl.dlss_d.dll", sldlss_g = "sl.dlss_g.dll", slnis = "sl.nis.dll", slnvperf = "sl.nvperf.dll", slpcl = "sl.pcl.dll", slreflex = "sl.reflex.dll", deepdvc = "nvngx_deepdvc.dll", slinterposer = "sl.interposer.dll", sldirectsr = "sl.directsr.dll";
        private string PowerSLCVer = string.Empty, SLC_SDK = string.Empty, PowerSLDVCVer = string.Empty, SLDVC_SDK = string.Empty, PowerSLDVer = string.Empty, SLD_SDK = string.Empty, PowerSLFGVer = string.Empty, SLFG_SDK = string.Empty, PowerSLNVer = string.Empty, SLN_SDK = string.Empty, PowerSLPFVer = string.Empty, SLPF_SDK = string.Empty, PowerSLIVer = string.Empty, SLI_SDK = string.Empty, PowerSLRVer = string.Empty, SLR_SDK = string.Empty, SLIntep_SDK = string.Empty, SLdsr_SDK = string.Empty;
        public string CDNPath = "\\Staging", MainCDN = "C:\\ProgramData\\NVIDIA\\NGX";
        private string CDNTemporaryPath = string.Empty;
        private string CompatibilityDlssCompany = string.Empty, CompatibilityDlssDesc = string.Empty, CompatibilityDlssProductName = string.Empty, CMM = " (Compatibility mode)";
        /// <summary>
        /// When StopClosed is true, the closing handler cancels every close request. CalveNexMode
        /// comes from the constructor and picks both the centering and the DLSSSource fallback
        /// folder.
        /// </summary>
        private CalveNex An; private bool StopClosed, CalveNexMode;
        private IContainer components;
        private TextBox DlssGFilePath, DlssFilePath, DlssDFilePath, DLSSGOMTitlelinkLabel, DLSSGOMTipsLink, FilePathRoot, DlssUpdInfo, LogFilePathBox;
        private Label DLSSMFGLine, DLSSSRLine, DLSSRRLine, LogFilePathBoxlb, LLConfigslb, DLSSlibLL;
        private Button UpdateDlssBtn, RefreshBtn, ExitBtn, UndoBtn, BrownPack, LogPathSettings, NGXUpdatedBtn;
        private CheckBox ShowDlssIndicator, SLOverrideMode, dlssOverriddenByUser, EnableConsoleSL, EnableConsoleNGX;
        private FolderBrowserDialog DirRootSearcher, LogsBrowser;
        private GroupBox debugModeGP;
        private ComboBox LLConfigs, CDNServerType;
        private TreeView DLSSSDKLists;
        public nvidiaDlssGlom(bool MainMode, string InputUI, CalveNex an)
        {
            // InitializeComponent must run first, because every control field used below is
            // created inside it.
            InitializeComponent(); An = an;
            CalveNexMode = MainMode;
            // Hides and disables the three per-DLL version boxes and their labels before any UI
            // text is applied.
            HideElen();
            DlssGLOMui(InputUI);
            FormClosing += nvidiaDlssGlomClosing;
            if (CalveNexMode) { StartPosition = FormStartPosition.CenterParent; }
            // GetDlssPath
            string NDlssPath = GetnvidiaGomPath();
            // The stored path is used only if it still exists on disk. Otherwise the fallback
            // branch below picks a folder and saves it.
            if (Directory.Exists(NDlssPath))
            {
                MainExePath = nvidiaGomPath.Text = NDlssPath;
                // Paths longer than 24 characters are shortened for display. A 40-character path
                // shows as "..." plus its last 24 characters, 27 characters in all. nvidiaGomPath
                // keeps the full path.
                if (nvidiaGomPath.Text.Length > 24)
                {
                    string _NDlssPath = nvidiaGomPath.Text.Substring(nvidiaGomPath.Text.Length - 24);
                    FilePathRoot.Text = "..." + _NDlssPath;
                }
                else { FilePathRoot.Text = nvidiaGomPath.Text; }
            }
            else
            {
                // With CalveNexMode on, the fallback is the startup folder plus "\DLSSSource",
                // created if missing. If creation fails, the error is ignored and the later
                // File.Exists checks simply find nothing.
                if (CalveNexMode)
                {
                    MainExePath = nvidiaGomPath.Text = MainExePath + "\\DLSSSource";
                    if (!Directory.Exists(MainExePath)) { try { Directory.CreateDirectory(MainExePath); } catch { } }
                }
                else { nvidiaGomPath.Text = MainExePath; }
                if (nvidiaGomPath.Text.Length > 24)
                {
                    string _NDlssPath = nvidiaGomPath.Text.Substring(nvidiaGomPath.Text.Length - 24);
                    FilePathRoot.Text = "..." + _NDlssPath;
                }
                else { FilePathRoot.Text = nvidiaGomPath.Text; }
                // CreateSubKey opens the key, or creates it if absent. Writing under HKLM needs
                // administrator rights; when it fails, the path is not saved and the next start
                // falls back again.
                try
                {
                    RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    regKey.SetValue("nvidiaGomPath", nvidiaGomPath.Text, RegistryValueKind.String);
                }
                catch { }
            }
            // End GetDlssPath
            ScanDlssFilesVersion();
            // GetLogPath
            string LogPath = GetLogFilePathBox();
            // A saved log folder is restored only while the directory still exists. If it is gone,
            // both boxes keep whatever text they already had.
            if (Directory.Exists(LogPath)) { LogsPath.Text = LogPath; LogFilePathBox.Text = LogsPath.Text; }
            // The true argument belongs to the NGX box and false to the Streamline box. The
            // log-level calls below follow the same pairing.
            EnableConsoleSL.Checked = getEnableConsoleLogging(false); EnableConsoleNGX.Checked = getEnableConsoleLogging(true);
            // The NGX level wins whenever NGX logging is on, even with Streamline also on. The
            // Streamline level is used only when Streamline alone is on. With neither on, index 2
            // is chosen.
            if (EnableConsoleNGX.Checked && EnableConsoleSL.Checked) { LLConfigs.SelectedIndex = getLogLevel(true); }
            else if (EnableConsoleNGX.Checked) { LLConfigs.SelectedIndex = getLogLevel(true); }
            else if (EnableConsoleSL.Checked) { LLConfigs.SelectedIndex = getLogLevel(false); }
            else { LLConfigs.SelectedIndex = 2; }
            // End GetLogPath
            LoadCDNPath();
            // Writes the just-loaded checkbox states back to the registry, so both
            // EnableConsoleLogging values match what the form now shows.
            StartConfigDebugging();
            // End Config Debugging
            // Event Handler
            EnableConsoleSL.CheckedChanged += EnableConsoleSL_CheckedChanged;
            EnableConsoleNGX.CheckedChanged += EnableConsoleNGX_CheckedChanged;
            // A click on the shortened path box runs FilePathRoot_TextChanged. No text change is
            // involved.
            FilePathRoot.Click += FilePathRoot_TextChanged;
            // End Event Handler
            ShowDlssIndicator.Checked = getShowDlssIndicator(); ShowDlssIndicator.CheckedChanged += ShowDlssIndicator_CheckedChanged;
            SLOverrideMode.Checked = getSLOverrideMode(); SLOverrideMode.CheckedChanged += SLOverrideMode_CheckedChanged;
            dlssOverriddenByUser.Checked = getdlssOverriddenByUser(); dlssOverriddenByUser.CheckedChanged += dlssOverriddenByUser_CheckedChanged;
            DlssUpdInfo.AppendText(DlssTitleInfo + "Welcome! NVIDIA DLSS Override Update Tool --- v2.4.10.2\r\n");
        }
        /// <summary>
        /// Sets both Visible and Enabled to false for the three version boxes and the three labels.
        /// </summary>
        public void HideElen() {
            DlssGFilePath.Visible = DlssDFilePath.Visible = DlssFilePath.Visible = false;
            DlssGFilePath.Enabled = DlssDFilePath.Enabled = DlssFilePath.Enabled = false;
            DLSSMFGLine.Visible = DLSSRRLine.Visible = DLSSSRLine.Visible = false;
            DLSSMFGLine.Enabled = DLSSRRLine.Enabled = DLSSSRLine.Enabled = false;
        }
        /// <summary>
        /// While StopClosed is set, every close is cancelled, including one from ExitBtn. Otherwise
        /// the owning CalveNex instance gets AMDEasyGoUI_Default before the form closes.
        /// </summary>
        private void nvidiaDlssGlomClosing(object sender, FormClosingEventArgs e){
            if (StopClosed) { e.Cancel= true; return; }
            An.AMDEasyGoUI_Default();
        }
        private void ExitBtn_Click(object sender, EventArgs e) { Close(); }
        public string NVAppSnipVersion(int Mode, string DlssLocation)
        {
            decimal VersionNumeralV = 0, VerInfoVerV = 0, VerInfoBuildV = 0;
            string versionInfo = string.Empty;
            try
            {
                // The version is read only when DlssInfoChecker accepts the given Mode and the
                // file exists. Otherwise versionInfo stays empty and the method returns an empty
                // string.
                if (DlssInfoChecker(Mode) && File.Exists(DlssLocation)) { try { versionInfo = FileVersionInfo.GetVersionInfo(DlssLocation).FileVersion; } catch { } }
                if (!string.IsNullOrEmpty(versionInfo) && !string.IsNullOrWhiteSpace(versionInfo) && versionInfo != string.Empty)
                {
                    string[] DLSSLdv = null;
                    // Versions written with commas, such as "3, 7, 10, 0", are split on commas.
                    // All others are split on dots.
                    if (versionInfo.Contains(",")) { try { DLSSLdv = versionInfo.Split(','); } catch { } }
                    else { try { DLSSLdv = versionInfo.Split('.'); } catch { } }
                    try
                    {
                        if (DLSSLdv != null && DLSSLdv.Length != 0)
                        {
                            try { VersionNumeralV = Convert.ToInt64(DLSSLdv[0]); } catch { }
                            try { VerInfoVerV = Convert.ToInt64(DLSSLdv[1]); } catch { }
                            try { VerInfoBuildV = Convert.ToInt64(DLSSLdv[2]); } catch { }
                            string VNumeral0 = string.Empty, VPadZero = string.Empty, VMPadZero0 = string.Empty, TVPadZero = string.Empty, TBPadZero = string.Empty; 
                            try
                            {
                                TVPadZero = Convert.ToString(int.Parse(VerInfoVerV.ToString()), 16);
                            }
                            catch { }
                            try
                            {
                                TBPadZero = Convert.ToString(int.Parse(VerInfoBuildV.ToString()), 16);
                            }
                            catch { }
                            // Only parts below 16 get a padding zero, giving them two hex digits.
                            // A part of 256 or more gives three digits with no padding.
                            if (TVPadZero.ToString().Length < 2) { VPadZero = "0"; }
                            if (TBPadZero.ToString().Length < 2) { VMPadZero0 = "0"; }
                            try
                            {
                                VNumeral0 = Convert.ToString(int.Parse(VersionNumeralV.ToString()), 16) + VPadZero + TVPadZero + VMPadZero0 + TBPadZero;
                            }
                            catch { }
                            int ScalingValue = -1;
                            try
                            {
                                // The joined digits are read as base 16. If the string is empty or
                                // too large for an int, the catch sets -1, which the next line
                                // turns into an empty string.
                                ScalingValue = Convert.ToInt32(VNumeral0, 16);
                            }
                            catch
                            {
                                ScalingValue = -1;
                            }
                            if (ScalingValue == -1) { return string.Empty; }
                            return ScalingValue.ToString();
                        }
                    }
                    catch { }
                }
            }
            catch { }
            return string.Empty;
        }
        /// <summary>
        /// Reads the version of each DLL in MainExePath and rebuilds the tree view from scratch.
        /// DlssFilDetected starts at 3 and loses one for each of nvngx_dlss, nvngx_dlssg and
        /// nvngx_dlssd that is missing or has no readable version. DlssFilDetectedImproved turns
        /// false only when nvngx_dlss.dll fails.
        /// </summary>
        public void ScanDlssFilesVersion()
        {
            int DlssFilDetected = 3;
            bool DlssFilDetectedImproved = true;
            // Clears the version boxes so a file that vanished since the last scan does not keep
            // an old version on screen.
            DlssFilePath.Text = DlssGFilePath.Text = DlssDFilePath.Text = deepdvcVersion.Text = string.Empty;
            bool DlssCheck = false, DlssGCheck = false, DlssDCheck = false, DlssInjCheck = false;
            if (File.Exists(MainExePath + "\\" + DlssMain))
            {
                string DVersion = string.Empty; if (DlssInfoChecker(0)) { try { DVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + DlssMain).FileVersion; } catch { } }
                if (!string.IsNullOrEmpty(DVersion) && !string.IsNullOrWhiteSpace(DVersion) && DVersion != string.Empty) { DlssCheck = true; DlssFilePath.Text = DVersion.Replace(",", "."); } else { DlssFilDetected -= 1; DlssFilDetectedImproved = false; }
            }
            else { DlssFilDetected -= 1; DlssFilDetectedImproved = false; }
            if (File.Exists(MainExePath + "\\" + DlssGMain))
            {
                string DGVersion = string.Empty; if (DlssInfoChecker(1)) { try { DGVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + DlssGMain).FileVersion; } catch { } }
                if (!string.IsNullOrEmpty(DGVersion) && !string.IsNullOrWhiteSpace(DGVersion) && DGVersion != string.Empty) { DlssGCheck = true; DlssGFilePath.Text = DGVersion.Replace(",", "."); } else { DlssFilDetected -= 1; }
            }
            else { DlssFilDetected -= 1; }
            if (File.Exists(MainExePath + "\\" + DlssDMain))
            {
                string DDVersion = string.Empty; if (DlssInfoChecker(2)) { try { DDVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + DlssDMain).FileVersion; } catch { } }
                if (!string.IsNullOrEmpty(DDVersion) && !string.IsNullOrWhiteSpace(DDVersion) && DDVersion != string.Empty) { DlssDCheck = true; DlssDFilePath.Text = DDVersion.Replace(",", "."); } else { DlssFilDetected -= 1; }
            }
            else { DlssFilDetected -= 1; }
            // nvngx_deepdvc.dll is optional. It never changes the counter or the update button,
            // and it is listed only when the main DLL was found.
            if (File.Exists(MainExePath + "\\" + deepdvc))
            {
                string LVersion = string.Empty; if (DlssInfoChecker(4)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + deepdvc).FileVersion; } catch { } }
                if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DlssInjCheck = true; deepdvcVersion.Text = LVersion.Replace(",", "."); }
            }

            // Because the flag is false only when nvngx_dlss.dll fails, and the counter is then at
            // least 1, the button is in effect enabled exactly when that file's version was read.
            if (DlssFilDetected <= 0 || !DlssFilDetectedImproved) { UpdateDlssBtn.Enabled = false; } else { UpdateDlssBtn.Enabled = true; }
            // The tree is emptied before refilling, so Refresh never shows duplicates.
            DLSSSDKLists.Nodes.Clear();
            if (DlssCheck)
            {
                DLSSSDKLists.Nodes.Add(DlssMain + " > " + DlssFilePath.Text);
            }
            // The frame-generation, ray-reconstruction, deepdvc and Streamline entries are added
            // only when the main DLL was found. Otherwise the tree shows only the two hint lines.
            if (DlssFilDetectedImproved)
            {
                if (DlssGCheck) { DLSSSDKLists.Nodes.Add(DlssGMain + " > " + DlssGFilePath.Text); }
                if (DlssDCheck) { DLSSSDKLists.Nodes.Add(DlssDMain + " > " + DlssDFilePath.Text); }
                if (DlssInjCheck) { DLSSSDKLists.Nodes.Add(deepdvc + " > " + deepdvcVersion.Text); }
                // Each Streamline DLL is listed only if it exists, SLInfoChecker accepts its name
                // and its version is not blank. Files that fail a check are left out without any
                // message. The tree order follows the order of these blocks.
                if (File.Exists(MainExePath + "\\" + slcommon))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(slcommon)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slcommon).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(slcommon + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + sldeepdvc))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(sldeepdvc)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldeepdvc).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(sldeepdvc + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + sldlss))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(sldlss)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldlss).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(sldlss + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + sldlss_g))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(sldlss_g)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldlss_g).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(sldlss_g + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + sldlss_d))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(sldlss_d)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldlss_d).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(sldlss_d + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + slnis))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(slnis)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slnis).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(slnis + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + slnvperf))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(slnvperf)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slnvperf).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(slnvperf + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + slpcl))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(slpcl)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slpcl).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(slpcl + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + slreflex))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(slreflex)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slreflex).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(slreflex + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + slinterposer))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(slinterposer)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slinterposer).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(slinterposer + " > " + LVersion.Replace(",", ".")); }
                }
                if (File.Exists(MainExePath + "\\" + sldirectsr))
                {
                    string LVersion = string.Empty; if (SLInfoChecker(sldirectsr)) { try { LVersion = FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldirectsr).FileVersion; } catch { } }
                    if (!string.IsNullOrEmpty(LVersion) && !string.IsNullOrWhiteSpace(LVersion) && LVersion != string.Empty) { DLSSSDKLists.Nodes.Add(sldirectsr + " > " + LVersion.Replace(",", ".")); }
                }
            }
            else
            {
                DLSSSDKLists.Nodes.Add("The required " + DlssMain + " file was not found!");
                DLSSSDKLists.Nodes.Add("Please select a directory containing DLSS library files!");
            }
        }
        /// <summary>
        /// Rescans the folder held in MainExePath. The path is not resolved again here.
        /// </summary>
        private void RefreshBtn_Click(object sender, EventArgs e) { ScanDlssFilesVersion(); }
        private void dlssOverriddenByUser_CheckedChanged(object sender, EventArgs e) {
            // A checked box writes 0 to the NGXCore dlssOverriddenByUser DWORD, and an unchecked
            // box writes 2. If the write fails, it is ignored and the box keeps its new state.
            if (dlssOverriddenByUser.Checked) { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.SetValue("dlssOverriddenByUser", 0, RegistryValueKind.DWord); } catch { } }
            else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.SetValue("dlssOverriddenByUser", 2, RegistryValueKind.DWord); } catch { } }
        }
        private void LogPathSettings_Click(object sender, EventArgs e)
        {
            // Opens the folder picker at the current log folder when that folder still exists.
            if (Directory.Exists(LogsPath.Text)) { LogsBrowser.SelectedPath = LogsPath.Text; }
            // The chosen folder is saved under SOFTWARE\CalveNex even when neither source logs, so
            // it can be shown again on the next start.
            if (LogsBrowser.ShowDialog() == DialogResult.OK)
            {
                // Both the holder box and the visible box take the new folder. Nothing changes if
                // the dialog is cancelled.
                LogsPath.Text = LogsBrowser.SelectedPath; LogFilePathBox.Text = LogsPath.Text;
                try
                {
                    RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    regKey.SetValue("LogFilePathBox", LogsPath.Text, RegistryValueKind.String);
                }
                catch { }
                // Only the sources whose console logging is on get the folder. For any source that
                // is off, its values are removed.
                if (EnableConsoleSL.Checked || EnableConsoleNGX.Checked) {
                    if (EnableConsoleSL.Checked) {
                        // Backslashes are doubled before the write, so "D:\Logs" is stored as
                        // "D:\\Logs". Streamline also gets the fixed file name
                        // streamline_logging.log.
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.SetValue("LogPath", LogsPath.Text.Replace("\\", "\\\\"), RegistryValueKind.String); } catch { }
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.SetValue("LogName", "streamline_logging.log", RegistryValueKind.String); } catch { }
                    }
                    else {
                        // DeleteValue throws when the value does not exist. The catch makes
                        // removing an absent value a no-op.
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("LogPath"); } catch { }
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("LogName"); } catch { }
                    }
                    if (EnableConsoleNGX.Checked)
                    {
                        // NGXCore gets the doubled-backslash path plus EnableLogPathOverride = 1.
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.SetValue("LogPath", LogsPath.Text.Replace("\\", "\\\\"), RegistryValueKind.String); } catch { }
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.SetValue("EnableLogPathOverride", 1, RegistryValueKind.DWord); } catch { }
                    }
                    else {
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("LogPath"); } catch { }
                        try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("EnableLogPathOverride"); } catch { }
                    }
                }
                else {
                    // With both sources off, all four log-path values are removed from both keys.
                    try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("LogPath"); } catch { }
                    try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("LogName"); } catch { }
                    try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("LogPath"); } catch { }
                    try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("EnableLogPathOverride"); } catch { }
                }
            }
        }
        /// <summary>
        /// Returns the log folder saved under SOFTWARE\CalveNex. It returns an empty string when
        /// the key is missing or any read fails. A missing value also yields an empty string,
        /// because Convert.ToString of null returns empty.
        /// </summary>
        public string GetLogFilePathBox() {
            try {
                string SVClusterConfig = string.Empty;
                RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (regKey == null) { return string.Empty; }
                try { SVClusterConfig = Convert.ToString(regKey.GetValue("LogFilePathBox")); } catch { return string.Empty; }
                return SVClusterConfig;
            }
            catch (Exception) { return string.Empty; }
        }
        /// <summary>
        /// For each source with console logging on, an index of 1 or more is written as that
        /// source's LogLevel DWORD. For example, index 3 stores 3. Index 0, no selection (-1) or a
        /// source that is off removes LogLevel instead.
        /// </summary>
        private void LLConfigs_SelectedIndexChanged(object sender, EventArgs e) {
            if (EnableConsoleSL.Checked)
            {
                if (LLConfigs.SelectedIndex >= 1) { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.SetValue("LogLevel", LLConfigs.SelectedIndex, RegistryValueKind.DWord); } catch { } }
                else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("LogLevel"); } catch { } }
            }
            else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("LogLevel"); } catch { } }
            if (EnableConsoleNGX.Checked)
            {
                if (LLConfigs.SelectedIndex >= 1) { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.SetValue("LogLevel", LLConfigs.SelectedIndex, RegistryValueKind.DWord); } catch { } }
                else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("LogLevel"); } catch { } }
            }
            else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("LogLevel"); } catch { } }
        }
        /// <summary>
        /// Writes EnableConsoleLogging = 1 under NGXCore and Streamline for each box that is
        /// checked, and removes the value for each box that is not.
        /// </summary>
        public void StartConfigDebugging() {
            if (EnableConsoleNGX.Checked) { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.SetValue("EnableConsoleLogging", 1, RegistryValueKind.DWord); } catch { } }
            else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore"); regKey.DeleteValue("EnableConsoleLogging"); } catch { } }
            if (EnableConsoleSL.Checked) { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.SetValue("EnableConsoleLogging", 1, RegistryValueKind.DWord); } catch { } }
            else { try { RegistryKey regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline"); regKey.DeleteValue("EnableConsoleLogging"); } catch { } }
            // Runs after both EnableConsoleLogging values have been written, so it sees the
            // updated registry state.
            DebugModeSettings(true);
        }
    }
}
