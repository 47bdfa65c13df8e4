/*
 * Switches the main form's interface to the CHT strings and saves that choice in the registry,
 * reads language and folder settings back from HKLM\SOFTWARE\CalveNex, and checks an unpacked
 * driver folder for WT6A_INF INF files or Display.Driver marker files before opening the matching
 * install flow. RetryInstallDriver adds optional component drivers through pnputil.exe. Each
 * component is gated by a pending flag and a selection flag, and the pending flag is cleared after
 * one pass. The power management panel under C:\Windows\System32\DriverStore\FileRepository is
 * installed and removed by writing the embedded PowerRun.exe into C:\ProgramData\drRun, running
 * cmd.exe commands through it, and then deleting that folder. Most steps swallow their exceptions,
 * so a failure is silent and the next step still runs.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Management;
using System.Drawing;
using System.Threading;
using System.Resources;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.ServiceProcess;
using System.IO.Compression;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class CalveNex : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches the interface to the CHT strings. It checks the CHT menu item, stores the
        /// choice in two registry keys, renames every labelled control, and then refreshes the
        /// labels whose text depends on other state.
        /// </summary>
        private void CHTToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {

            englishUSToolStripMenuItem.Checked = false;

            // englishUS was just unchecked, so this expression is always true and the CHT item
            // ends up checked, so the two items behave as a radio pair.
            CHTToolStripMenuItem.Checked = !englishUSToolStripMenuItem.Checked;



            // Writing under HKLM fails without elevation. Each write is wrapped separately so a
            // failed write neither blocks the other write nor stops the relabelling below.
            try
            {
                // Stores the zhTW code under SOFTWARE\NVPMM\Settings as PMMlangCode, a key
                // separate from the application's own settings key.
                Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVPMM\\Settings").SetValue("PMMlangCode", "zhTW", RegistryValueKind.String);
            }
            catch
            {
            }

            try
            {
                // UILanguage is the same value SetUILang reads, so after this write SetUILang
                // returns CHT.
                Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("UILanguage", "CHT", RegistryValueKind.String);
            }
            catch
            {
            }

            // Fixed literal labels follow. Nothing here is read from resources, so any text change
            // is made in these assignments.
            cleanupNowToolStripMenuItem.Text = "調整";
            aToolStripMenuItem.Text = "系統";
            featureToolStripMenuItem.Text = "功能";
            WUMn.Text = "Windows Key-Point";
            directXControlForAMDToolStripMenuItem.Text = "AMD Radeon DirectX 控制台";
            DrvMgt.Text = "驅動程式管理";
            nVIDIAToolStripMenuItem.Text = "NVIDIA 網站";
            aMDToolStripMenuItem.Text = "AMD 網站";
            languageToolStripMenuItem.Text = "語言";



            RedectBtn.Text = "刷新";
            BrownPack.Text = BrownPack2.Text = "瀏覽";
            FastModeEnabled.Text = "恢復原廠設置 (快速清理模式)";
            LockedGPU.Text = "鎖定 GPU 裝置 ID";
            StartTutorial.Text = "GPU 驅動程式";
            AMDZipGp.Text = "安裝";
            DrvMgtEnabled.Text = "啟用驅動程式管理";
            ExtractHere.Text = "提取";
            FindZip.Text = "搜尋";
            CustomBtn.Text = HSCustom.Text = "自訂";
            InstallBtn.Text = HSInstallBtn.Text = "安裝";
            WUSettingsBtn.Text = "設定";
            gpuIDLb.Text = "GPU 裝置";
            DrvPathStr.Text = "檔案路徑 1";
            GBPathLb.Text = "檔案路徑 2";
            windows11ClassicContextMenuToolStripMenuItem.Text = "Windows 11 經典右鍵選單";
            windowsLegacyContextMenuToolStripMenuItem.Text = "Windows 10 舊式右鍵選單";
            driversToolStripMenuItem.Text = "關於";
            GPUDrvStr.Text = "驅動版本";
            GPUInfoStr.Text = "目前狀態";
            eventViewerToolStripMenuItem.Text = "事件檢視器";
            serviceToolStripMenuItem.Text = "服務";
            taskSchedulerToolStripMenuItem.Text = "工作排程器";
            RunSAC.Text = "進階清理公用程式";
            CalveNexToolStripMenuItem.Text = "設定";
            configurationToolStripMenuItem.Text = "應用程式設定";
            OpenIntoAdd.Text = OpenIntoAdd2.Text = "開啟檔案";
            AppsSettingsBtn.Text = CalveNexSettings2Btn.Text = "設定";
            PackageTab.Text = "執行檔 Package (*.exe)";
            HistoryTab.Text = "已解壓縮的 Package";
            AddDrvDir.Text = "同步已解封裝驅動";
            calveNexAssistantToolStripMenuItem.Text = "CalveNex 啟動小幫手";
            superCommandLineToolStripMenuItem.Text = "超級命令列啟動器";
            microsoftDefenderAntivirusControlToolStripMenuItem.Text = "Microsoft Defender 防毒功能控制中心";
            registryEditorTrustedInstallerToolStripMenuItem.Text = "登錄編輯程式 (TrustedInstaller)";
            registryEditorStardandToolStripMenuItem.Text = "登錄編輯程式 (標準模式)";
            commandPromptTrustedInstallerToolStripMenuItem.Text = "命令提示字元 (TrustedInstaller)";
            commandPromptStardandToolStripMenuItem.Text = "命令提示字元 (標準模式)";
            powerShellStardandToolStripMenuItem.Text = "PowerShell (標準模式)";
            simpleFileBackupToolToolStripMenuItem.Text = "簡易的檔案備份小工具";
            aMDShaderCacheControlToolStripMenuItem.Text = "AMD ShaderCache 控制台";
            nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Text = "NVIDIA DLSS 全局覆蓋模式";
            NVDLSSGlomLinks.Text = "DLSS 全局覆蓋模式";
            IcaclsACLstoolStripMenuIXem.Text = "Icacls ACLs 管理員";
            controlledFeatureRolloutCFRExplorerToolStripMenuItem.Text = "受控功能部署 (CFR) 瀏覽器";
            WindowsCFRSheetStripMenuItem.Text = "受控功能部署 (CFR) 試算表";
            featuresOnDemandOptionalToolStripMenuItem.Text = "按需功能可選";
            bringingBackDolbyAC3ToolStripMenuItem.Text = "將 Dolby AC-3 帶回";
            bringingBackWordPadToolStripMenuItem.Text = "將 WordPad 帶回";
            disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Text = "停用記憶體完整性和 VBS 支持";
            // DefaultPopDis is a plain string field, not a control, so it is assigned directly
            // instead of through .Text.
            DefaultPopDis = "您的目前設定已停用此功能。";
            MSIModeMn.Text = "PCU Enum 設定";
            controlledFeatureRolloutCFRConvertToolStripMenuItem.Text = "受控功能部署 (CFR) 轉換";

            // Calls the FastModeEnabled handler directly with null sender and arguments, so that
            // handler must not depend on either of them.
            FastModeEnabled_CheckedChanged(null, null);

            // CHT is already checked at this point, so from this method the English branches below
            // are never reached. Only EnableACUCenter decides between the two Chinese labels.
            if (EnableACUCenter == false)
            {
                if (CHTToolStripMenuItem.Checked == true)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility";
                }
            }
            else
            {
                if (CHTToolStripMenuItem.Checked == true)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式中心";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility Center";
                }
            }
        }

        /// <summary>
        /// Returns the UILanguage string from HKLM\SOFTWARE\CalveNex. It returns an empty string
        /// when the key is missing, the value is missing, or any exception is thrown, so callers
        /// only need to test for empty.
        /// </summary>
        public string SetUILang()
        {
            try
            {
                string value = string.Empty;

                RegistryKey ResultRKReturns;

                // OpenSubKey opens the key read-only and returns null when the key does not exist.
                // That null case is handled before GetValue is called.
                ResultRKReturns = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (ResultRKReturns == null)
                {
                    return string.Empty;
                }

                try
                {
                    // GetValue returns null for a missing value, and Convert.ToString turns that
                    // null into an empty string. A non-string value such as a DWORD 1 comes back
                    // as "1".
                    value = Convert.ToString(ResultRKReturns.GetValue("UILanguage"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return value;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads DirRoot using the same pattern as SetUILang. A missing key, a missing value, or an
        /// error all give an empty string.
        /// </summary>
        public string SetDirRoot()
        {
            try
            {
                string value = string.Empty;

                RegistryKey ResultRKReturns;

                ResultRKReturns = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (ResultRKReturns == null)
                {
                    return string.Empty;
                }

                try
                {
                    value = Convert.ToString(ResultRKReturns.GetValue("DirRoot"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return value;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads DriverRoot using the same pattern as SetUILang. A missing key, a missing value, or
        /// an error all give an empty string.
        /// </summary>
        public string SetDriverRoot()
        {
            try
            {
                string value = string.Empty;

                RegistryKey ResultRKReturns;

                ResultRKReturns = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (ResultRKReturns == null)
                {
                    return string.Empty;
                }

                try
                {
                    value = Convert.ToString(ResultRKReturns.GetValue("DriverRoot"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return value;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Passes the display text of the English item, or of the CHT item when that is checked, to
        /// the wuscnr window. The main form is hidden before the window is shown non-modally, and
        /// AMDEasyGoUI_Default is the matching call that brings the form back.
        /// </summary>
        void WUPanelLauncher_Click(System.Object sender, System.EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            wuscnr PMMB = new wuscnr(language, this, false);
            PMMB.Show();
        }

        /// <summary>
        /// Decides which install flow fits the driver folder. A WT6A_INF folder containing INF
        /// files goes to InstallBtnClone. Display.Driver marker files open the
        /// CustomModuleWithNVIDIA dialog. If neither is found, an error is shown and the status
        /// line is reset.
        /// </summary>
        private void CustomBtn_Click(System.Object sender, System.EventArgs e)
        {
            bool NVMode = false;
            bool AMDMode = false;
            // Cleared first so that a file list left over from an earlier click cannot decide the
            // mode of this one.
            Checkfiles = null;

            // The default folder is Installer under the program folder. It is replaced only when
            // driver management is checked and SetupMgt holds a path.
            string DriverDir = Application.StartupPath + "\\Installer";

            if (DrvMgtEnabled.Checked == true && SetupMgt != string.Empty)
            {
                DriverDir = GetUpperDirectory(SetupMgt, 1);

                string FolderName = string.Empty;

                try
                {
                    // For a path without a trailing separator, GetFileName returns its last
                    // segment. For example, D:\Drv\552 gives 552, and the status reads "Opening
                    // 552".
                    FolderName = Path.GetFileName(DriverDir);
                }
                catch
                {

                }

                if (FolderName != string.Empty)
                {
                    DDUInfo.Text = "Opening " + FolderName;
                }
            }

            // This layout is tested before the Display.Driver files, so a folder that has both
            // layouts takes the InstallBtnClone route.
            if (Directory.Exists(DriverDir + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF") == true)
            {
                try
                {
                    Checkfiles = Directory.GetFiles(DriverDir + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF", "*.inf");
                }
                catch
                {

                }
                // A WT6A_INF folder that exists but holds no .inf files does not count, so that
                // case falls through to the Display.Driver test.
                if (Checkfiles.Length > 0)
                {
                    AMDMode = true;
                }
                else
                {
                    AMDMode = false;
                }
            }
            else
            {
                AMDMode = false;
            }

            if (AMDMode == true)
            {
                // Returns straight away, so the language lookup and the dialog below are skipped
                // in this mode.
                InstallBtnClone(false, false, false, false);
                return;
            }
            else if (File.Exists(DriverDir + "\\Display.Driver\\nvlddmkm.sys") == true | File.Exists(DriverDir + "\\Display.Driver\\nvlddmkm.sy_") == true | File.Exists(DriverDir + "\\Display.Driver\\dbInstaller.exe") == true | File.Exists(DriverDir + "\\Display.Driver\\DisplayDriver.nvi") == true)
            {
                // Reached when any one of the four Display.Driver marker files exists. The single
                // | operators evaluate all four File.Exists calls instead of stopping at the first
                // match.
                NVMode = true;
            }
            else
            {
                NVMode = false;
            }

            if (NVMode == true)
            {
                var language = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked == true)
                {
                    language = CHTToolStripMenuItem.Text;
                }

                CustomModuleWithNVIDIA PMMB = new CustomModuleWithNVIDIA(this, language);
                // The selection flags are passed in before ShowDialog, so the modal dialog opens
                // with the current choices. The first seven are the same selection flags that
                // RetryInstallDriver checks.
                PMMB.ASyncValue(NVHDAudio, NVModuleTracker, nvPCF, nvVAD, nvvHCI, ppc, shieldWirelessController, nvPMMServ, nvpman);
                PMMB.ShowDialog();
            }
            else
            {
                // Neither layout was found. After SyncDrvHistory runs and the error box is closed,
                // the status line returns to the same version text that AMDEasyGoUI_Default sets.
                SyncDrvHistory(false, false, string.Empty);
                MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver files.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
            }
        }

        /// <summary>
        /// Runs only while NVInstallCom is true. It then handles seven optional components in a
        /// fixed order. Each is installed with pnputil only when its pending flag is set, its
        /// selection flag is set, and its INF file exists. The pending flag is cleared after each
        /// attempt, even when nothing was installed.
        /// </summary>
        public void RetryInstallDriver(bool drvFast)
        {

            if (NVInstallCom == true)
            {

                // waitNV is only shown here. Its value is kept elsewhere.
                DDUInfo.Text = "Installing NVIDIA optional driver! (" + waitNV.ToString() + "s)";

                var DriverDir = Application.StartupPath + "\\Installer";

                // In fast mode the Installer default is dropped. If SetupMgt is also empty,
                // DriverDir stays empty, and the INF paths become paths from the root of the
                // current drive, such as \HDAudio\nvhda.inf.
                if (drvFast == true)
                {
                    DriverDir = string.Empty;

                    if (SetupMgt != string.Empty)
                    {
                        DriverDir = GetUpperDirectory(SetupMgt, 1);
                    }
                }
                else if (DrvMgtEnabled.Checked == true && SetupMgt != string.Empty)
                {
                    // Outside fast mode, the driver management folder replaces the default only
                    // when that option is checked and SetupMgt is set.
                    DriverDir = GetUpperDirectory(SetupMgt, 1);
                }

                if (WirelessController == true)
                {

                    // Each component block uses the same pattern: a pending flag, then a selection
                    // flag, then a check that the INF exists.
                    if (shieldWirelessController == true && File.Exists(DriverDir + "\\ShieldWirelessController\\NVSWCFilter.inf") == true)
                    {
                        // The INF path is quoted so that spaces in DriverDir survive. With
                        // DriverDir D:\Drv the arguments are /add-driver
                        // "D:\Drv\ShieldWirelessController\NVSWCFilter.inf" /install.
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\ShieldWirelessController\\NVSWCFilter.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            // WaitForExit blocks the calling thread, so the components install one
                            // after another and never overlap.
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    // The pending flag is cleared even when the file was missing or pnputil failed
                    // to start, so a second call does not retry this component.
                    WirelessController = false;
                    // Adds a 200 ms pause after each handled component.
                    Thread.Sleep(200);
                }

                if (HDAudio == true)
                {

                    // HDAudio is the pending flag and NVHDAudio the selection flag. The INF is
                    // HDAudio\nvhda.inf.
                    if (NVHDAudio == true && File.Exists(DriverDir + "\\HDAudio\\nvhda.inf") == true)
                    {
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\HDAudio\\nvhda.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    HDAudio = false;
                    Thread.Sleep(200);
                }

                if (ModuleTracker == true)
                {
                    // ModuleTracker is the pending flag and NVModuleTracker the selection flag.
                    // The INF is NvModuleTracker\NvModuleTracker.inf.
                    if (NVModuleTracker == true && File.Exists(DriverDir + "\\NvModuleTracker\\NvModuleTracker.inf") == true)
                    {
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\NvModuleTracker\\NvModuleTracker.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    ModuleTracker = false;
                    Thread.Sleep(200);
                }

                if (PCFnv == true)
                {
                    // PCFnv is the pending flag and nvPCF the selection flag. The INF is
                    // NVPCF\nvpcf.inf.
                    if (nvPCF == true && File.Exists(DriverDir + "\\NVPCF\\nvpcf.inf") == true)
                    {
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\NVPCF\\nvpcf.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    PCFnv = false;
                    Thread.Sleep(200);
                }

                if (VADnv == true)
                {
                    // VADnv is the pending flag and nvVAD the selection flag. The INF is
                    // NvVAD\nvvad.inf.
                    if (nvVAD == true && File.Exists(DriverDir + "\\NvVAD\\nvvad.inf") == true)
                    {
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\NvVAD\\nvvad.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    VADnv = false;
                    Thread.Sleep(200);
                }

                if (vHCI == true)
                {
                    // vHCI is the pending flag and nvvHCI the selection flag. The INF is
                    // NvvHCI\nvvhci.inf.
                    if (nvvHCI == true && File.Exists(DriverDir + "\\NvvHCI\\nvvhci.inf") == true)
                    {
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\NvvHCI\\nvvhci.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    vHCI = false;
                    Thread.Sleep(200);
                }

                // ppC is the pending flag and ppc the selection flag. C# names are case-sensitive,
                // so these are two separate fields.
                if (ppC == true)
                {
                    if (ppc == true && File.Exists(DriverDir + "\\PPC\\nvppc.inf") == true)
                    {
                        Process PNPUTL = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\pnputil.exe", Arguments = "/add-driver \"" + DriverDir + "\\PPC\\nvppc.inf\" /install" } };
                        try
                        {

                            PNPUTL.Start();
                            PNPUTL.WaitForExit();
                            PNPUTL.Close();

                        }
                        catch
                        {

                        }
                    }
                    ppC = false;
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// Only re-enumerates GPUs. RedetectGPU also reloads the driver view.
        /// </summary>
        private void RedectBtn_Click(System.Object sender, System.EventArgs e)
        {
            GetGPUEnumService();
        }

        /// <summary>
        /// Starts the panel executable only when it is present in the fixed DriverStore folder.
        /// Otherwise the method does nothing and gives no message.
        /// </summary>
        public void OpenPMMPanel()
        {
            if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") == true)
            {

                Process.Start(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe");

            }
        }

        /// <summary>
        /// Removes the panel in this order: write PowerRun.exe into drRun, close NVPMan.exe, delete
        /// the DriverStore folder through PowerRun and cmd, import the uninstall registry data,
        /// delete the desktop shortcut, pause, delete drRun, and optionally show a message.
        /// </summary>
        public void CleanNVPMMan(bool NoMSG)
        {
            this.Focus();

            if (Directory.Exists(@"C:\ProgramData\drRun") == false)
            {
                try
                {
                    Directory.CreateDirectory(@"C:\ProgramData\drRun");
                }
                catch
                {

                }
            }

            try
            {
                // Overwrites any earlier copy. If the write fails, the Start call below also
                // fails, that failure is caught, and the folder is left in place.
                File.WriteAllBytes(@"C:\ProgramData\drRun\PowerRun.exe", global::CalveNex.Properties.Resources.PowerRun);
            }
            catch
            {

            }

            // A running executable cannot be deleted on Windows, so the panel process is ended
            // before its folder is removed.
            KillApp("NVPMan.exe");

            string path = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9";

            // rd /q /s removes the folder and everything in it without prompting. The path is
            // quoted because it sits inside the cmd /c command line.
            Process PowerRun2_4 = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\ProgramData\drRun\PowerRun.exe", Arguments = "/SW:0 cmd.exe /c rd /q /s \"" + path + "\"" } };

            try
            {
                PowerRun2_4.Start();
                PowerRun2_4.WaitForExit();

                PowerRun2_4.Close();
            }
            catch
            {

            }

            // SACUtility.RegImport applies the registry data held in the PMMPanelUninstall
            // resource.
            SACUtility.RegImport(global::CalveNex.Properties.Resources.PMMPanelUninstall);

            var Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (File.Exists(Desktop + "\\" + "NVIDIA Power Management Panel.lnk") == true)
            {
                try
                {
                    File.Delete(Desktop + "\\" + "NVIDIA Power Management Panel.lnk");
                }
                catch
                {

                }
            }

            // drRun and its PowerRun.exe are only needed for the removal above, so the folder is
            // deleted after a 1.5 second pause.
            Thread.Sleep(1500);
            DelRootProgram(@"C:\ProgramData\drRun");

            // NoMSG set to true suppresses the completion box. UninstallPMMSoftware forwards its
            // own argument here.
            if (NoMSG == false)
            {
                MessageBox.Show("Uninstall the NVIDIA Power Management application is complete!", "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Stages the embedded NVPMan executable in the temp folder. It deletes NVPMan.exe from the
        /// NvPMMan temp folder, makes sure an NVPMan temp folder exists, and writes the resource
        /// there. InstallNVPMMPanel then copies the file from that folder.
        /// </summary>
        public void NVPManTemp()
        {
            if (File.Exists(Path.GetTempPath() + "\\" + "NvPMMan\\NVPMan.exe") == true)
            {
                try
                {
                    File.Delete(Path.GetTempPath() + "\\" + "NvPMMan\\NVPMan.exe");
                }
                catch
                {

                }
            }

            if (Directory.Exists(Path.GetTempPath() + "\\NVPMan") == false)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetTempPath() + "\\NVPMan");
                }
                catch
                {

                }
            }

            try
            {
                // InstallNVPMMPanel checks for this exact file afterwards, so a failed write here
                // skips the copy step without any error.
                File.WriteAllBytes(Path.GetTempPath() + "\\NVPMan\\NVPMan.exe", global::CalveNex.Properties.Resources.NVPMan);
            }
            catch
            {

            }
        }

        /// <summary>
        /// If the panel executable or the service check is missing, asks the user first. On Yes it
        /// installs the service program, copies the executable into DriverStore if it is still
        /// absent, imports the PMMPanelKey registry data, and opens the panel. If both are present,
        /// it only opens the panel. On No it does nothing.
        /// </summary>
        public void InstallNVPMMPanel()
        {
            // Either condition triggers the prompt, so an existing executable whose service check
            // returns false still leads to the question.
            if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") == false || NVServchecker() == false)
            {
                if (MessageBox.Show("Would you like to install the NVIDIA Power Management?", "CalveNex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InstallNVPMMServiceProgram();
                    Thread.Sleep(1000);

                    // Re-checked after InstallNVPMMServiceProgram and its one-second pause, so the
                    // copy below runs only when the executable is still absent.
                    if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") == false)
                    {
                        NVPManTemp();

                        if (File.Exists(Path.GetTempPath() + "\\NVPMan\\NVPMan.exe") == true)
                        {
                            if (Directory.Exists(@"C:\ProgramData\drRun") == false)
                            {
                                try
                                {
                                    Directory.CreateDirectory(@"C:\ProgramData\drRun");
                                }
                                catch
                                {

                                }
                            }

                            try
                            {
                                File.WriteAllBytes(@"C:\ProgramData\drRun\PowerRun.exe", global::CalveNex.Properties.Resources.PowerRun);
                            }
                            catch
                            {

                            }

                            string path = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9";

                            // mkdir creates the DriverStore folder through PowerRun before the
                            // copy, because copy does not create a missing target folder.
                            Process PowerRun2_4 = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\ProgramData\drRun\PowerRun.exe", Arguments = "/SW:0 cmd.exe /c mkdir \"" + path + "\"" } };

                            try
                            {
                                PowerRun2_4.Start();
                                PowerRun2_4.WaitForExit();

                                PowerRun2_4.Close();
                            }
                            catch
                            {

                            }


                            try
                            {
                                Process aProcess = new Process();
                                aProcess.StartInfo.UseShellExecute = false;
                                aProcess.StartInfo.CreateNoWindow = true;
                                aProcess.StartInfo.RedirectStandardOutput = true;
                                aProcess.StartInfo.RedirectStandardError = true;
                                aProcess.StartInfo.FileName = @"C:\ProgramData\drRun\PowerRun.exe";
                                // copy /y overwrites without prompting. Both the source in the
                                // temp folder and the target in DriverStore are quoted.
                                aProcess.StartInfo.Arguments = "/SW:0 cmd.exe /c copy /y \"" + Path.GetTempPath() + "\\NVPMan\\NVPMan.exe" + "\" " + "\"" + path + "\\NVPMan.exe" + "\"";

                                aProcess.Start();
                                aProcess.WaitForExit();
                                aProcess.Close();
                            }
                            catch
                            {

                            }

                            // The shortcut is created before drRun and its PowerRun.exe are
                            // deleted.
                            Thread.Sleep(1500);
                            CreateNVPMMShortcut("");
                            DelRootProgram(@"C:\ProgramData\drRun");
                        }

                        // The staged temp copy is removed whether or not the copy into DriverStore
                        // succeeded.
                        if (File.Exists(Path.GetTempPath() + "\\" + "NVPMan\\NVPMan.exe") == true)
                        {
                            try
                            {
                                File.Delete(Path.GetTempPath() + "\\" + "NVPMan\\NVPMan.exe");
                            }
                            catch
                            {

                            }
                        }
                    }

                    // Runs on every Yes answer, including the path where the executable already
                    // existed after the service install.
                    SACUtility.RegImport(global::CalveNex.Properties.Resources.PMMPanelKey);

                    // If the copy failed, OpenPMMPanel finds no executable and returns silently.
                    OpenPMMPanel();
                }
            }
            else
            {
                OpenPMMPanel();
            }
        }
        /// <summary>
        /// Disables the form while it removes the service and then the panel files and registry
        /// data, with a one-second gap between the two. The msg argument is passed on as NoMSG, so
        /// true means no completion message.
        /// </summary>
        public void UninstallPMMSoftware(bool msg)
        {
            this.Focus();
            this.Enabled = false;

            CleanNVPMMService();

            Thread.Sleep(1000);

            CleanNVPMMan(msg);

            this.Enabled = true;
        }

        private void NVPMMControl_Click(System.Object sender, System.EventArgs e)
        {
            // PPMan stays true only while InstallNVPMMPanel runs. The form is disabled so that no
            // further clicks land during the blocking install and its prompt.
            PPMan = true;
            this.Enabled = false;

            InstallNVPMMPanel();

            this.Enabled = true;
            PPMan = false;
        }

        /// <summary>
        /// Reverses AMDEasyGoUI_Hide. It restores the status line to the version and OSvc text,
        /// puts the form back in the taskbar, shows it and focuses it.
        /// </summary>
        public void AMDEasyGoUI_Default()
        {
            DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
            this.ShowInTaskbar = true;
            this.Show();
            this.Focus();
        }

        /// <summary>
        /// Reuses the FindZip click handler with null sender and arguments.
        /// </summary>
        public void ReSearchZip()
        {
            FindZip_Click(null, null);
        }

        /// <summary>
        /// Re-enumerates GPUs, then refreshes whichever driver view is active. With driver
        /// management checked, driversManagement reloads using the current language text. Otherwise
        /// DriverChecker runs.
        /// </summary>
        public void RedetectGPU()
        {
            GetGPUEnumService();
            if (DrvMgtEnabled.Checked == true)
            {
                var language = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked == true)
                {
                    language = CHTToolStripMenuItem.Text;
                }

                driversManagement.GetLoader(language);
            }
            else
            {
                DriverChecker();
            }
        }

        /// <summary>
        /// Hides the form and also removes it from the taskbar. AMDEasyGoUI_Default undoes both.
        /// </summary>
        public void AMDEasyGoUI_Hide()
        {
            this.Hide();
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Creates an EGSMore instance with this form and the current language, then sets its
        /// preGPUs checkbox to match LockedGPU. The try block catches any error from that
        /// assignment.
        /// </summary>
        private void LockedGPU_CheckedChanged(System.Object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            EGSMore winForm1 = new EGSMore(this, language, null);
            try
            {
                if (LockedGPU.Checked == true)
                {
                    winForm1.preGPUs.Checked = true;
                }
                else
                {
                    winForm1.preGPUs.Checked = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Has the object and EventArgs shape of an EventHandler. It stops the wuauserv service
        /// unless the service is already stopped or stopping. Stop does not wait for the service to
        /// finish stopping, and errors such as a missing service or denied access are swallowed.
        /// </summary>
        public void WUStop(System.Object myObject, EventArgs myEventArgs)
        {
            try
            {
                var WUsvc = new ServiceController("wuauserv");
                if (WUsvc.Status != ServiceControllerStatus.Stopped && WUsvc.Status != ServiceControllerStatus.StopPending)
                {
                    WUsvc.Stop();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// When the value differs from the current state, setting Checked raises LockedGPU's
        /// CheckedChanged event as well as changing the checkbox.
        /// </summary>
        public void SetLockedGPU(bool Enabled)
        {
            LockedGPU.Checked = Enabled;
        }

        /// <summary>
        /// Opens EGSMore as a modal dialog, so this form stays blocked until the dialog is closed.
        /// </summary>
        private void WUSettingsBtn_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            EGSMore winForm1 = new EGSMore(this, language, null);
            winForm1.ShowDialog();
        }
    }
}
