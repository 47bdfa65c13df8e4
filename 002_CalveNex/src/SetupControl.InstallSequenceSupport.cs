using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        [DllImport("user32.dll", EntryPoint = "SystemParametersInfo")]
        internal static extern bool SystemParametersInfo(uint uiAction, uint uiParam, IntPtr pvParam, uint fWinIni);

        #region Component options

        /// <summary>
        /// The component boxes only feed LegacyMode_Common, which builds JsonScript at step 0 of
        /// the install, so like amdisp and AMDIPUSrv they only bring the legacy-mode controls in
        /// line.
        /// </summary>
        private void AMDHDA_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void ledUSB_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void NaviUCSI_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void CNCbranch_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void LedUSBApp_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void RMSDK_CheckedChanged(object sender, EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void ROCmVisualStudioPlugin_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_SDK_Core_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_RTC_Dev_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_RTC_RT_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_RayTracing_Dev_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_RayTracing_RT_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_Libs_Dev_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void ROCm_Libs_RT_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        private void isHIPSDKInstaller_CheckedChanged(object sender, EventArgs e)
        {
            CommonHIPSelectAction();
        }

        /// <summary>
        /// The HIP SDK parts can be picked only while the HIP SDK installation is enabled. HIP-only
        /// mode needs the SDK core as well, the same pair RolloutHIP tests.
        /// </summary>
        public void CommonHIPSelectAction()
        {
            ROCm_SDK_Core.Enabled = ROCm_Libs_RT.Enabled = ROCm_Libs_Dev.Enabled = ROCm_RayTracing_RT.Enabled = ROCm_RayTracing_Dev.Enabled = ROCm_RTC_RT.Enabled = ROCm_RTC_Dev.Enabled = ROCmVisualStudioPlugin.Enabled = isHIPSDKInstaller.Checked;
            AMDHIPModeOnly.Enabled = isHIPSDKInstaller.Checked && ROCm_SDK_Core.Checked;
            LegacyMode_CheckedChanged(null, null);
        }

        /// <summary>
        /// Rebuilds the MSIX lists and then selects the package SaveUWP stored under
        /// HKLM\SOFTWARE\CalveNex\mirUWP, when it is still in the lists.
        /// </summary>
        public void AppxCCCCheckedChanged()
        {
            AppxCCC_CheckedChanged(null, null);
            string savedUWP = string.Empty;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key != null)
                {
                    savedUWP = Convert.ToString(key.GetValue("mirUWP"));
                }
            }
            catch { }
            if (savedUWP != string.Empty)
            {
                if (mirUWPCombox.Items.Contains(savedUWP))
                {
                    try { mirUWPCombox.SelectedItem = savedUWP; }
                    catch { }
                }
                if (MSIXPack.Items.Contains(savedUWP))
                {
                    try { MSIXPack.SelectedItem = savedUWP; }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Applies the install profile chosen in SelectProfile to the option boxes. The name
        /// carries the choices: Full, Standard or Light ("[OS] Lite" too) picks the components,
        /// "Radeon Control Only" the panel alone without the graphics driver and its components,
        /// "with HIP" the HIP SDK, "(RDNA2)" the legacy compatibility driver and "- UWP" or "(UWP)"
        /// the Microsoft Store panel. Little, Mini and Slimer are applied as Standard.
        /// Components whose files are missing are still cleared at step 0 by SetupControlisCheck.
        /// </summary>
        public void InstallProfileDynac()
        {
            string profile = string.Empty;
            try
            {
                profile = SelectProfile.SelectedItem.ToString();
            }
            catch { }
            if (profile == string.Empty)
            {
                return;
            }
            bool isFull = profile.Contains("Full Install");
            bool isControlOnly = profile.Contains("Radeon Control Only");
            bool isLight = profile.Contains("Light Install") || profile.Contains("Lite Install") || isControlOnly;
            bool isHIP = profile.Contains("with HIP");
            bool isUWP = profile.EndsWith("- UWP") || profile.EndsWith("(UWP)");

            RADGraphics.Checked = !isControlOnly;
            RadeonSettingsUI.Checked = true;
            MSVSInstall.Checked = true;

            // Standard and Full
            hdabus.Checked = CrashDriver.Checked = PCIBus.Checked = XE.Checked = !isLight;
            AMDHDA.Checked = NaviUCSI.Checked = amdisp.Checked = !isLight;
            AMDIPUSrv.Checked = AMDIPUSrvWDF.Checked = AMDIPUSrvMCDM.Checked = !isLight;
            CNCbranch.Checked = AMDInstallManager.Checked = !isLight;
            if (AMDPCIbusInstall.Enabled)
            {
                AMDPCIbusInstall.Checked = !isLight;
            }

            // Full only
            Noise.Checked = ledUSB.Checked = LedUSBApp.Checked = UserApps.Checked = isFull;
            if (RMSDK.Enabled)
            {
                RMSDK.Checked = isFull;
            }

            EnableLCM.Checked = profile.Contains("(RDNA2)");

            InstallCCCMode.Checked = isUWP;
            UseUWPAppx.Checked = isUWP;

            if (isHIP)
            {
                // The HIP SDK goes in through the package setup, which needs legacy mode.
                LegacyModeSetup.Checked = true;
                isHIPSDKInstaller.Checked = true;
                ROCm_SDK_Core.Checked = ROCm_Libs_RT.Checked = ROCm_RTC_RT.Checked = ROCm_RayTracing_RT.Checked = true;
                ROCm_Libs_Dev.Checked = ROCm_RTC_Dev.Checked = ROCm_RayTracing_Dev.Checked = ROCmVisualStudioPlugin.Checked = isFull;
            }
            else
            {
                isHIPSDKInstaller.Checked = false;
            }
            AMDHIPModeOnly.Checked = false;

            DriverGraphics_CheckedChanged(null, null);
            RadeonUI_CheckedChanged(null, null);
            CommonHIPSelectAction();
            AppxCCCCheckedChanged();
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Install profile applied: " + profile + "\r\n");
        }

        #endregion

        #region Buttons

        /// <summary>
        /// While an install runs the button reads "Cancel" and stops it; otherwise it closes the
        /// window.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            if (CLOSEBtn.Text == "Cancel")
            {
                cancelEvent();
            }
            else
            {
                Close();
            }
        }

        private void UninstallAMDRadeonProvideDefender_Click(object sender, EventArgs e)
        {
            if (AMDRadeonProvideDefenderServchecker())
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Uninstalling AMD Software: Adrenalin Edition Provide Defender！\r\n");
                using (SACUtility sacUtility = new SACUtility(Lc.Text, CalveNex, true, this, false, false, false, false, false, string.Empty, false, false)) sacUtility.CleanupAMDRadeonProvideDefendererviceLog();
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Software: Adrenalin Edition Provide Defender has been uninstalled！\r\n");
            }
            UninstallAMDRadeonProvideDefender.Enabled = AMDRadeonProvideDefenderServchecker();
        }

        private void AMDCCUMDOpen_Click(object sender, EventArgs e)
        {
            string aaR = string.Empty;
            try
            {
                aaR = Lc.SelectedItem.ToString();
            }
            catch { }
            AMDComponentManager componentForm = new AMDComponentManager(this, false, aaR);
            componentForm.ShowDialog();
        }

        /// <summary>
        /// True when the driver store holds an AMD OpenGL or Vulkan user mode driver that the
        /// OpenGL and Vulkan configuration can point at.
        /// </summary>
        public bool GetAMDCCUMDOpen()
        {
            string DrivLoc = "C:\\Windows\\System32\\DriverStore\\FileRepository";
            if (!Directory.Exists(DrivLoc))
            {
                return false;
            }
            try
            {
                if (Directory.GetFiles(DrivLoc, OGL64Dll, SearchOption.AllDirectories).Length > 0)
                {
                    return true;
                }
            }
            catch { }
            try
            {
                if (Directory.GetFiles(DrivLoc, VK64Dll, SearchOption.AllDirectories).Length > 0)
                {
                    return true;
                }
            }
            catch { }
            return false;
        }

        #endregion

        #region I-Beam cursor

        /// <summary>
        /// Shows the text-select cursor now set under HKCU\Control Panel\Cursors\IBeam. An empty
        /// value or a cursor not in the list reads as "Default".
        /// </summary>
        public void SettingIBeam()
        {
            string IBeam = string.Empty;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\Cursors");
                if (key != null)
                {
                    IBeam = Convert.ToString(key.GetValue("IBeam", string.Empty, RegistryValueOptions.DoNotExpandEnvironmentNames));
                }
            }
            catch { }
            string BeamItem = "Default";
            string BeamFile = Path.GetFileNameWithoutExtension(IBeam).ToLower();
            for (int i = 0; i < BeamBox.Items.Count; i++)
            {
                // "Beam(IL)" stands for %SystemRoot%\cursors\beam_il.cur.
                if (BeamFile != string.Empty && BeamBox.Items[i].ToString().ToLower().Replace("(", "_").Replace(")", string.Empty) == BeamFile)
                {
                    BeamItem = BeamBox.Items[i].ToString();
                    break;
                }
            }
            try
            {
                BeamBox.SelectedItem = BeamItem;
            }
            catch { }
        }

        /// <summary>
        /// Writes the chosen text-select cursor and reloads the cursor scheme so it applies at
        /// once. "Default" empties the value, which gives the system cursor back.
        /// </summary>
        private void BeamBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string BeamItem = string.Empty;
            try
            {
                BeamItem = BeamBox.SelectedItem.ToString();
            }
            catch { }
            if (BeamItem == string.Empty)
            {
                return;
            }
            string IBeam = string.Empty;
            if (BeamItem != "Default")
            {
                IBeam = "%SystemRoot%\\cursors\\" + BeamItem.ToLower().Replace("(", "_").Replace(")", string.Empty) + ".cur";
            }
            try
            {
                Registry.CurrentUser.CreateSubKey("Control Panel\\Cursors").SetValue("IBeam", IBeam, RegistryValueKind.ExpandString);
            }
            catch { }
            try
            {
                // SPI_SETCURSORS, with SPIF_UPDATEINIFILE | SPIF_SENDCHANGE.
                SystemParametersInfo(0x0057, 0, IntPtr.Zero, 0x01 | 0x02);
            }
            catch { }
        }

        #endregion

        #region AMD Software: Adrenalin Edition Provide Defender

        /// <summary>
        /// True when the AMDRadeonProvideDefender service is installed. If the service list
        /// cannot be read, the result is false.
        /// </summary>
        public bool AMDRadeonProvideDefenderServchecker()
        {
            bool result = false;
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serviceController in services)
                {
                    if (serviceController.ServiceName == "AMDRadeonProvideDefender")
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Keeps the Uninstall button usable only while the service is installed.
        /// </summary>
        private void SC_AMDRadeonProvideDefenderProcessor(object myObject, EventArgs myEventArgs)
        {
            UninstallAMDRadeonProvideDefender.Enabled = AMDRadeonProvideDefenderServchecker();
        }

        /// <summary>
        /// Stops the service for the install run, unless it is already stopped or stopping. A
        /// missing service or a lack of rights is ignored.
        /// </summary>
        public void StopAMDRadeonProvideDefender()
        {
            try
            {
                ServiceController sc = new ServiceController("AMDRadeonProvideDefender");
                if (sc.Status != ServiceControllerStatus.Stopped && sc.Status != ServiceControllerStatus.StopPending)
                {
                    sc.Stop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the service again after the run, unless it is already running or starting.
        /// Start is not waited on.
        /// </summary>
        public void RestoreAMDRadeonProvideDefender()
        {
            try
            {
                ServiceController sc = new ServiceController("AMDRadeonProvideDefender");
                if (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.StartPending)
                {
                    sc.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the service files shipped in the AMDRadeonProvideDefender folder beside the
        /// program to C:\Windows\System32\AMDRadeonProvideDefender (the folder the cleanup
        /// removes), then creates and starts the service with sc. Without the service program
        /// nothing is installed.
        /// </summary>
        public void InstallAMDRadeonProvideDefenderService()
        {
            string sourceDir = Application.StartupPath + "\\AMDRadeonProvideDefender";
            string targetDir = "C:\\Windows\\System32\\AMDRadeonProvideDefender";
            if (!File.Exists(sourceDir + "\\AMDRadeonProvideDefender.exe"))
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Software: Adrenalin Edition Provide Defender installation files are missing！\r\n");
                return;
            }
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Installing AMD Software: Adrenalin Edition Provide Defender！\r\n");
            if (!Directory.Exists(targetDir))
            {
                try
                {
                    Directory.CreateDirectory(targetDir);
                }
                catch { }
            }
            string[] serviceFiles = null;
            try
            {
                serviceFiles = Directory.GetFiles(sourceDir, "*.*", SearchOption.TopDirectoryOnly);
            }
            catch { }
            if (serviceFiles != null)
            {
                for (int i = 0; i < serviceFiles.Length; i++)
                {
                    try
                    {
                        File.Copy(serviceFiles[i], targetDir + "\\" + Path.GetFileName(serviceFiles[i]), true);
                    }
                    catch { }
                }
            }
            string createServ = "sc create \"AMDRadeonProvideDefender\" binpath= \"" + targetDir + "\\AMDRadeonProvideDefender.exe\" type= own start= auto DisplayName= \"AMD Software: Adrenalin Edition Provide Defender\"";
            string startServ = "sc start \"AMDRadeonProvideDefender\"";
            try
            {
                Process proc = new Process()
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + createServ }
                };
                proc.Start(); proc.WaitForExit(); proc.Close();
            }
            catch { }
            try
            {
                Process proc = new Process()
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + startServ }
                };
                proc.Start(); proc.WaitForExit(); proc.Close();
            }
            catch { }
            if (AMDRadeonProvideDefenderServchecker())
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Software: Adrenalin Edition Provide Defender has been installed！\r\n");
            }
        }

        #endregion

        #region Install sequence helpers

        /// <summary>
        /// Pauses the step sequence while ResetPermissionsTimer gives the package folder and each
        /// entry directly in it (Bin64, Config, Packages, Setup.exe ...) back inherited
        /// permissions, one entry per tick. The sequence resumes at step 1.
        /// </summary>
        public void AMDInstallerResetPermissions(string PackagePath)
        {
            ResetPermissionsPathList.Items.Clear();
            if (Directory.Exists(PackagePath))
            {
                ResetPermissionsPathList.Items.Add(PackagePath);
                string[] entries = null;
                try
                {
                    entries = Directory.GetFileSystemEntries(PackagePath);
                }
                catch { }
                if (entries != null)
                {
                    for (int i = 0; i < entries.Length; i++)
                    {
                        ResetPermissionsPathList.Items.Add(entries[i]);
                    }
                }
            }
            ProcessTimer.Stop();
            SyncProgress.Stop();
            CurrentResetPermissionsValue = 0;
            MaxResetPermissionsValue = ResetPermissionsPathList.Items.Count;
            ProgressStateUI.Value = 0;
            ProgressStateUI.Maximum = MaxResetPermissionsValue > 0 ? MaxResetPermissionsValue : 100;
            customTEXE.Text = "Preparing installation files...";
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Resetting the permissions of the AMD Installer files！\r\n");
            ResetPermissionsTimer.Start();
        }

        private void ResetPermissionsTimerProcessor(object myObject, EventArgs myEventArgs)
        {
            if (CurrentResetPermissionsValue < MaxResetPermissionsValue)
            {
                string entry = ResetPermissionsPathList.Items[CurrentResetPermissionsValue].ToString();
                // A folder is reset with its whole tree; the package folder itself only for its
                // own entry.
                string tree = Directory.Exists(entry) && CurrentResetPermissionsValue > 0 ? " /r /d y" : string.Empty;
                string treeAcl = Directory.Exists(entry) && CurrentResetPermissionsValue > 0 ? " /t" : string.Empty;
                try
                {
                    Process cmd = new Process();
                    cmd.StartInfo.UseShellExecute = false;
                    cmd.StartInfo.CreateNoWindow = true;
                    cmd.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                    cmd.StartInfo.Arguments = "/c takeown /f \"" + entry + "\"" + tree + " && icacls \"" + entry + "\" /reset" + treeAcl + " /c /l /q";
                    cmd.Start();
                    cmd.WaitForExit();
                    cmd.Close();
                }
                catch { }
                CurrentResetPermissionsValue++;
                try
                {
                    ProgressStateUI.Value = CurrentResetPermissionsValue;
                }
                catch { }
                SetupButton.Text = CurrentResetPermissionsValue.ToString() + " - " + MaxResetPermissionsValue.ToString();
                return;
            }
            ResetPermissionsTimer.Stop();
            ResetPermissionsPathList.Items.Clear();
            ProgressStateUI.Value = 0;
            ProgressStateUI.Maximum = 100;
            // Step 0 parked the count at -17; the sequence goes on with step 1.
            InstallProgressCount = 1;
            ProcessTimer.Start();
            SyncProgress.Start();
        }

        /// <summary>
        /// Runs after AMDInstallerBin has moved the package's Bin64 and Config files aside as
        /// ".bakcc" and put the built-in Setup.exe in place. Tick 0 unpacks the built-in
        /// installer's files, 7z\amdradeonsetup.qc with its Bin64 and Config folders, over the
        /// package; RevertBakcc and RevertXMLBakcc put the package's own files back afterwards.
        /// The sequence then resumes at BINIndex.
        /// </summary>
        private void BINTimerEvent(object myObject, EventArgs myEventArgs)
        {
            if (BinValue == 0)
            {
                ZIPInstall(Application.StartupPath + "\\7z\\amdradeonsetup.qc", CustomInstallerPath.Text, null, null);
            }
            BinValue++;
            try
            {
                ProgressStateUI.Value = BinValue * 50;
            }
            catch { }
            SetupButton.Text = "Preparing (" + BinValue.ToString() + ")";
            if (BinValue >= 2)
            {
                BINInstallerTimer.Stop();
                BinValue = 0;
                ProgressStateUI.Value = 0;
                ProgressStateUI.Maximum = 100;
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Installer files are ready！\r\n");
                InstallProgressCount = BINIndex;
                ProcessTimer.Start();
                SyncProgress.Start();
            }
        }

        /// <summary>
        /// The install manifest is the script LegacyMode_Common assembles in JsonScript at step 0:
        /// the edition template and driver blocks from updJsonXML, one fragment per chosen
        /// component, and the closing text.
        /// </summary>
        public string CreatedManifest()
        {
            return JsonScript.Text;
        }

        /// <summary>
        /// The HWCheck block of the manifest: the device IDs of the loaded driver INF, or only the
        /// chosen ID when the optional compatible device ID is enabled.
        /// </summary>
        public string LoadingSupportString()
        {
            string HWOpen = "                  \"HWCheck\" : [";
            string HWClose = "                  ],";
            try
            {
                HWOpen = hwtext.Items[0].ToString();
                HWClose = hwtext.Items[1].ToString();
            }
            catch { }
            List<string> HWList = new List<string>();
            if (OptGPUc.Checked)
            {
                if (IDsList.SelectedIndex >= 0 && !IDsList.SelectedItem.ToString().Equals("Unknown Device ID (Missing driver *inf required file)"))
                {
                    HWList.Add(IndexInfHW(IDsList.SelectedIndex));
                }
            }
            else
            {
                for (int i = 0; i < IDsList.Items.Count; i++)
                {
                    if (!IDsList.Items[i].ToString().Equals("Unknown Device ID (Missing driver *inf required file)") && !HWList.Contains(IndexInfHW(i)))
                    {
                        HWList.Add(IndexInfHW(i));
                    }
                }
            }
            string HWText = HWOpen + "\r\n";
            for (int i = 0; i < HWList.Count; i++)
            {
                HWText += "                     " + HWList[i];
                if (i < HWList.Count - 1)
                {
                    HWText += ",";
                }
                HWText += "\r\n";
            }
            return HWText + HWClose;
        }

        public void LoadingSupport()
        {
            HWCheck.Text = LoadingSupportString();
        }

        /// <summary>
        /// The device ID at that IDsList index as a manifest entry: quoted, with each backslash
        /// doubled, e.g. "PCI\\VEN_1002&amp;DEV_73BF". Empty for an index outside the list.
        /// </summary>
        public string IndexInfHW(int Index)
        {
            if (Index < 0 || Index >= IDsList.Items.Count)
            {
                return string.Empty;
            }
            return "\"" + IDsList.Items[Index].ToString().Replace("\\", "\\\\") + "\"";
        }

        /// <summary>
        /// Like CleanUpGlobalBakcc, for the package's own Bin64 folder.
        /// </summary>
        public void CleanUpBakcc()
        {
            string configDir = CustomInstallerPath.Text + "\\Bin64";
            if (Directory.Exists(configDir))
            {
                string[] bakFiles = null;
                try
                {
                    bakFiles = Directory.GetFiles(configDir, "*.bakcc", SearchOption.AllDirectories);
                }
                catch { }
                if (bakFiles != null)
                {
                    for (int i = 0; i < bakFiles.Length; i++)
                    {
                        try
                        {
                            File.Delete(bakFiles[i]);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Like CleanUpGlobalBakcc, for the package's own Config folder.
        /// </summary>
        public void CleanUpConfigBakcc()
        {
            string configDir = CustomInstallerPath.Text + "\\Config";
            if (Directory.Exists(configDir))
            {
                string[] bakFiles = null;
                try
                {
                    bakFiles = Directory.GetFiles(configDir, "*.bakcc", SearchOption.AllDirectories);
                }
                catch { }
                if (bakFiles != null)
                {
                    for (int i = 0; i < bakFiles.Length; i++)
                    {
                        try
                        {
                            File.Delete(bakFiles[i]);
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Extracts every entry of ZipfilePath under TargetFolder, overwriting existing files,
        /// and deletes the zip. ZipMaxValue becomes the entry count and ZipValue counts the
        /// entries handled, so step 84 sees the two equal once all are out. With ActiveProgressUI
        /// the progress bar follows the same counts.
        /// </summary>
        public void DecompressionUtilityTool(string ZipfilePath, string TargetFolder, bool ActiveProgressUI)
        {
            string extractTargetPath = TargetFolder + Path.DirectorySeparatorChar;
            if (File.Exists(ZipfilePath))
            {
                if (!Directory.Exists(TargetFolder))
                {
                    try { Directory.CreateDirectory(TargetFolder); }
                    catch { }
                }
                try
                {
                    using (ZipArchive PackageArchive = ZipFile.OpenRead(ZipfilePath))
                    {
                        ZipMaxValue = PackageArchive.Entries.Count;
                        if (ActiveProgressUI) ProgressStateUI.Maximum = ZipMaxValue;
                        foreach (ZipArchiveEntry file in PackageArchive.Entries)
                        {
                            // Entry names use '/' separators; an entry ending in one is a folder.
                            string destinationPath = extractTargetPath + file.FullName.Replace('/', Path.DirectorySeparatorChar);
                            if (destinationPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                try { Directory.CreateDirectory(destinationPath); }
                                catch { }
                            }
                            else
                            {
                                try { Directory.CreateDirectory(Path.GetDirectoryName(destinationPath)); }
                                catch { }
                                try { file.ExtractToFile(destinationPath, true); }
                                catch { }
                            }
                            ZipValue++;
                            if (ActiveProgressUI)
                            {
                                try { ProgressStateUI.Value = ZipValue; }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
                try { File.Delete(ZipfilePath); }
                catch { }
            }
        }

        /// <summary>
        /// Copies the unpacked legacy DirectX 11 UMD files from DirRootDX11 into the driver folder
        /// of each supported adapter found by GetGPUEnumServiceDX11. The driver store belongs to
        /// TrustedInstaller, so the copy runs through PowerRun. Returns 1 when files were copied,
        /// 0 when there was nothing to install.
        /// </summary>
        public int DX11UMDInstallation()
        {
            List<string> umdFiles = new List<string>();
            try
            {
                foreach (string umdFile in Directory.GetFiles(DirRootDX11.Text, "*.*", SearchOption.TopDirectoryOnly))
                {
                    if (!Path.GetFileName(umdFile).ToLower().Equals("powerrun.exe") && !Path.GetExtension(umdFile).ToLower().Equals(".zip"))
                    {
                        umdFiles.Add(umdFile);
                    }
                }
            }
            catch { }
            if (umdFiles.Count == 0 || GPUListDX11.Items.Count == 0)
            {
                return 0;
            }
            for (int i = 0; i < GPUListDX11.Items.Count; i++)
            {
                string DrvDir = GPUListDX11.Items[i].ToString();
                if (!Directory.Exists(DrvDir))
                {
                    continue;
                }
                for (int j = 0; j < umdFiles.Count; j++)
                {
                    try
                    {
                        Process proc = new Process()
                        {
                            StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = DirRootDX11.Text + "\\PowerRun.exe", Arguments = "/SW:0 cmd.exe /c copy /y \"" + umdFiles[j] + "\" \"" + DrvDir + "\\" + Path.GetFileName(umdFiles[j]) + "\"" }
                        };
                        proc.Start();
                        proc.WaitForExit();
                        proc.Close();
                    }
                    catch { }
                }
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Legacy DirectX 11 UMD driver files copied to " + DrvDir + "\r\n");
            }
            return 1;
        }

        #endregion

        #region Driver INF readers

        /// <summary>
        /// The text after the first '=' on the first "DriverVer" line, leading space kept, as
        /// CheckGPUDriverCat does for the catalog. "DriverVer = 09/12/2024,32.0.12019.1028" gives
        /// " 09/12/2024,32.0.12019.1028"; the driver lists skip its first 12 characters to show
        /// the version. Empty when the file can't be read or has no such line.
        /// </summary>
        public string CheckGPUVerisAMD(string path)
        {
            string DriverVer = string.Empty;
            try
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    if (line.Contains("DriverVer") && line.IndexOf("=") != -1)
                    {
                        DriverVer = line.Remove(0, line.IndexOf("=") + 1);
                        break;
                    }
                }
            }
            catch { }
            return DriverVer;
        }

        /// <summary>
        /// The device class GUID named by the INF's ClassGuid line, e.g.
        /// "{4d36e968-e325-11ce-bfc1-08002be10318}". Empty when the file can't be read or has no
        /// such line.
        /// </summary>
        public string CheckGUID(string InfPath)
        {
            string GUIDs = string.Empty;
            try
            {
                foreach (string line in File.ReadAllLines(InfPath))
                {
                    if (line.ToLower().Contains("classguid") && line.IndexOf("=") != -1)
                    {
                        GUIDs = line.Remove(0, line.IndexOf("=") + 1).Trim();
                        if (GUIDs.IndexOf(";") != -1)
                        {
                            GUIDs = GUIDs.Substring(0, GUIDs.IndexOf(";")).Trim();
                        }
                        break;
                    }
                }
            }
            catch { }
            return GUIDs;
        }

        /// <summary>
        /// The Version attribute of the Identity element in an unpacked AppxManifest.xml.
        /// </summary>
        public string CheckUWP(string manifestPath)
        {
            string UWPVersion = string.Empty;
            try
            {
                using (XmlReader reader = XmlReader.Create(manifestPath))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement() && reader.LocalName == "Identity")
                        {
                            UWPVersion = reader.GetAttribute("Version");
                            break;
                        }
                    }
                }
            }
            catch { }
            if (UWPVersion == null)
            {
                UWPVersion = string.Empty;
            }
            return UWPVersion;
        }

        #endregion

        #region Package list

        /// <summary>
        /// Points the installer path at the package left selected after a delete, and shows its
        /// name. The rescan that follows reads the new path.
        /// </summary>
        public void RefreshPathLoadLegacy(string PackageName)
        {
            if (DrvMgr)
            {
                CustomInstallerPath.Text = DrvMgrPath + "\\" + PackageName;
            }
            else
            {
                CustomInstallerPath.Text = PackageName;
            }
            PrvPath = CustomInstallerPath.Text;
            FileLoaded = PackageName;
            FiName.Text = PackageName;
        }

        /// <summary>
        /// Loads another package at once, as the reload steps of ReloadDelayTimerProcessor do
        /// without their dialogs: the display settings are saved for the package being left, the
        /// installer path is switched, and the lists are rescanned from the new package.
        /// </summary>
        public void LoadPackagePathEvent(string PackageName)
        {
            if (Directory.Exists(CustomInstallerPath.Text))
            {
                XMLSource = CustomInstallerPath.Text + "\\Display.xml";
            }
            else
            {
                XMLSource = XMLDefaultPath;
            }
            xmlWrite(WindowsDisplay.Text, DriverPackageINFFile.Text, CCCReferPath.Text, false);
            if (DrvMgr)
            {
                CustomInstallerPath.Text = DrvMgrPath + "\\" + PackageName;
            }
            else
            {
                CustomInstallerPath.Text = PackageName;
            }
            SyncATiSoftwareListBox();
            AutoSearch_Click(null, null);
            GlobalReloadSetup();
            PrvPath = CustomInstallerPath.Text;
            FileLoaded = PackageName;
            SetRefreshEnabled();
            SyncLoadAppSettings();
        }

        /// <summary>
        /// Packages can be deleted from the list only in driver-manager mode with a package
        /// listed, the same test DelCMD_Click makes.
        /// </summary>
        public void SetDELEnabled()
        {
            DelCMD.Enabled = DrvMgr && HidePackageBox.Items.Count > 0;
        }

        /// <summary>
        /// Remembers the loaded package in driver-manager mode, the value
        /// SetAMDSoftwareItemSelected reads back at the next start.
        /// </summary>
        public void RadeonLoaderSettings()
        {
            if (DrvMgr && HidePackageBox.Items.Count > 0)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("AMDSoftwareItemSelected", HidePackageBox.SelectedItem.ToString(), RegistryValueKind.String);
                }
                catch { }
            }
        }

        #endregion

        #region Window state

        /// <summary>
        /// Gives every list box of the window the fixed drop-down list look, so no entry can be
        /// typed over.
        /// </summary>
        public void SetComBoxStyle()
        {
            List<Control> Pending = new List<Control>();
            Pending.Add(this);
            while (Pending.Count > 0)
            {
                Control current = Pending[0];
                Pending.RemoveAt(0);
                ComboBox box = current as ComboBox;
                if (box != null)
                {
                    box.DropDownStyle = ComboBoxStyle.DropDownList;
                    box.FlatStyle = FlatStyle.Flat;
                }
                foreach (Control child in current.Controls)
                {
                    Pending.Add(child);
                }
            }
        }

        /// <summary>
        /// Finds the name of the AMD display adapter in use, which the driver scan logs as
        /// GPURealName.
        /// </summary>
        public void SetRadeonControl()
        {
            GPURealName = "Unknown AMD Radeon GPU";
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_VideoController ");
                foreach (ManagementObject mo in searcher.Get())
                {
                    if (mo["PNPDeviceID"] != null && mo["PNPDeviceID"].ToString().Contains("VEN_1002") && mo["Name"] != null)
                    {
                        GPURealName = mo["Name"].ToString();
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Enables or locks the window while an install runs: the home tab groups (packages and
        /// install options), the option groups of the other tabs, and the Install button.
        /// </summary>
        public void SetUI(bool HomeEnabled, bool OptionsEnabled, bool SetupEnabled)
        {
            StartTutorial.Enabled = InstallOptGP.Enabled = UWPGP.Enabled = HomeEnabled;
            appSet.Enabled = AMDRadeonSoftwareOptions.Enabled = AddOptGP.Enabled = ModuleGP.Enabled = ConfigGP.Enabled = OptionsEnabled;
            SetupButton.Enabled = SetupEnabled;
        }

        /// <summary>
        /// Puts the window back after an install or a cancel. InstallProgressCount is left alone,
        /// because cancelEvent still reads it afterwards.
        /// </summary>
        public void RestUISyn(int ProgressValue, string CloseText, string SetupText, bool UIEnabled, int ProgressMax, string UIModeText, int ExplorerRetry, bool ExcludeWUState, bool CloseEnabled)
        {
            ProgressStateUI.Value = 0;
            ProgressStateUI.Maximum = ProgressMax;
            try
            {
                ProgressStateUI.Value = ProgressValue;
            }
            catch { }
            CLOSEBtn.Text = CloseText;
            SetupButton.Text = SetupText;
            SetUI(UIEnabled, UIEnabled, UIEnabled);
            UIMode = UIModeText;
            explorerTime = ExplorerRetry;
            excludeWU.Checked = ExcludeWUState;
            CLOSEBtn.Enabled = CloseEnabled;
        }

        /// <summary>
        /// Writes the install log to Log\SetupControl. Pruning follows SaveSACUtilityLog: with more
        /// than 14 logs, the ones of other modes go, and of this mode only the last is kept.
        /// </summary>
        public void SaveSetupControlLog(string Mode)
        {
            string SetupControlLogName = "CalveNex-SetupControl-" + Mode + "-Log-";
            ComboBox deleteSetupControlFileLogCheck = new ComboBox();
            ComboBox deleteSetupControllogCheck = new ComboBox();
            if (!Directory.Exists(appLog)) { try { Directory.CreateDirectory(appLog); } catch { } }
            if (!Directory.Exists(SetupControlappLog)) { try { Directory.CreateDirectory(SetupControlappLog); } catch { } }
            if (Directory.Exists(SetupControlappLog))
            {
                try
                {
                    string[] SetupControlLogInfo = Directory.GetFiles(SetupControlappLog, "*.SetupControllog", SearchOption.TopDirectoryOnly);
                    if (SetupControlLogInfo != null && SetupControlLogInfo.Length > 14)
                    {
                        for (int i = 0; i < SetupControlLogInfo.Length; i++)
                        {
                            if (Path.GetFileName(SetupControlLogInfo[i]).ToLower().Contains(SetupControlLogName.ToLower()))
                            {
                                deleteSetupControlFileLogCheck.Items.Add(SetupControlLogInfo[i]);
                            }
                            else
                            {
                                deleteSetupControllogCheck.Items.Add(SetupControlLogInfo[i]);
                            }
                        }
                    }
                }
                catch { }
                if (deleteSetupControlFileLogCheck.Items.Count > 14)
                {
                    for (int i = deleteSetupControlFileLogCheck.Items.Count - 1, x = 0; x < i; x++)
                    {
                        try { File.Delete(deleteSetupControlFileLogCheck.Items[x].ToString()); }
                        catch { }
                    }
                }
                if (deleteSetupControllogCheck.Items.Count > 14)
                {
                    for (int i = 0; i < deleteSetupControllogCheck.Items.Count; i++)
                    {
                        try { File.Delete(deleteSetupControllogCheck.Items[i].ToString()); }
                        catch { }
                    }
                }
            }
            string date = DateTime.Now.ToString("MM-dd-yyyy-HH-mm-ss");
            string SetupControlLogFilepath = SetupControlappLog + "\\" + SetupControlLogName + date + ".SetupControllog";
            if (File.Exists(SetupControlLogFilepath))
            {
                try { File.Delete(SetupControlLogFilepath); }
                catch { }
            }
            try
            {
                lock (FilesLock)
                {
                    using (StreamWriter txt = new StreamWriter(new FileStream(SetupControlLogFilepath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite), System.Text.Encoding.UTF8))
                    {
                        txt.WriteLine(outputTextBox.Text);
                        txt.Flush();
                    }
                }
            }
            catch { }
        }

        #endregion
    }
}
