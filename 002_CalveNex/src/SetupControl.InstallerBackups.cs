/*
 * Backs up and restores files in an AMD installer tree rooted at the path typed into
 * CustomInstallerPath, marking backups by appending ".bakcc" to the file name. BackupBinFiles and
 * BackupXMLFiles first run their cleanup routine, then rename live files to name + ".bakcc".
 * RevertBakcc and RevertXMLBakcc strip that six-character suffix to put the files back, then run
 * the same cleanup. AMDInstallerBin drives both directions and hands the forward path to
 * BINInstallerTimer. cancelEvent tears down a running install, restores state through these
 * routines, and resets the UI; nearly every file operation swallows its own exception so one
 * failure does not stop the rest.
 */
namespace CalveNex {
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Compression;
    using System.Management;
    using System.Security.Principal;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class SetupControl : Form {
        /// <summary>
        /// Deletes each *.bakcc file under the fixed CIM Config folder, subfolders included, rather
        /// than under CustomInstallerPath. If the enumeration throws, bakFiles stays null and
        /// nothing is deleted. A file that cannot be deleted is skipped and the loop moves on.
        /// </summary>
        public void CleanUpGlobalBakcc() {
            string configDir = "C:\\Program Files\\AMD\\CIM\\Config";

            if (Directory.Exists(configDir)) {
                string[] bakFiles = null;

                try {
                    bakFiles = Directory.GetFiles(configDir, "*.bakcc", SearchOption.AllDirectories);
                }
                catch {
                }

                try {
                    if (bakFiles != null && bakFiles.Length != 0) {
                        for (int i = 0; i < bakFiles.Length; i++) {
                            try {
                                File.Delete(bakFiles[i]);
                            }
                            catch {
                            }
                        }
                    }
                }
                catch {
                }
            }
        }
        /// <summary>
        /// Same sweep as CleanUpGlobalBakcc, but over the fixed Bin64 folder. A missing folder is
        /// caught by the Directory.Exists check, so GetFiles is never called on it.
        /// </summary>
        public void CleanUpGlobalBIN64Bakcc() {
            string configDir = "C:\\Program Files\\AMD\\CIM\\Bin64";

            if (Directory.Exists(configDir)) {
                string[] bakFiles = null;

                try {
                    bakFiles = Directory.GetFiles(configDir, "*.bakcc", SearchOption.AllDirectories);
                }
                catch {
                }

                try {
                    if (bakFiles != null && bakFiles.Length != 0) {
                        for (int i = 0; i < bakFiles.Length; i++) {
                            try {
                                File.Delete(bakFiles[i]);
                            }
                            catch {
                            }
                        }
                    }
                }
                catch {
                }
            }
        }
        /// <summary>
        /// Restores every *.bakcc under CustomInstallerPath\Bin64 to its original name by cutting
        /// the last six characters, the length of ".bakcc". For example, "X\Bin64\Setup.exe.bakcc"
        /// becomes "X\Bin64\Setup.exe". There is no existence check here, so a missing Bin64 makes
        /// GetFiles throw, and the catch leaves bakFiles null.
        /// </summary>
        public void RevertBakcc() {
            string configDir = CustomInstallerPath.Text + "\\Bin64";
            string[] bakFiles = null;

            try {
                bakFiles = Directory.GetFiles(configDir, "*.bakcc", SearchOption.AllDirectories);
            }
            catch {
            }

            try {
                if (bakFiles != null && bakFiles.Length != 0) {
                    for (int i = 0; i < bakFiles.Length; i++) {
                        try {
                            // The file at the original name is deleted first because File.Move
                            // throws when the target already exists. If this delete fails, the
                            // move below throws too, and the .bakcc file stays where it is.
                            File.Delete(bakFiles[i].ToString().Substring(0, bakFiles[i].ToString().Length - 6));
                        }
                        catch {
                        }

                        try {
                            File.Move(bakFiles[i].ToString(), bakFiles[i].ToString().Substring(0, bakFiles[i].ToString().Length - 6));
                        }
                        catch {
                        }
                    }
                }
            }
            catch {
            }

            // Runs only after every rename has been attempted, so any backup whose move failed is
            // still on disk when it is called.
            CleanUpBakcc();
        }
        /// <summary>
        /// Mirror of RevertBakcc for CustomInstallerPath\Config, with the same suffix stripping. It
        /// ends with CleanUpConfigBakcc instead.
        /// </summary>
        public void RevertXMLBakcc() {
            string configDir = CustomInstallerPath.Text + "\\Config";
            string[] bakFiles = null;

            try {
                bakFiles = Directory.GetFiles(configDir, "*.bakcc", SearchOption.AllDirectories);
            }
            catch {
            }

            try {
                if (bakFiles != null && bakFiles.Length != 0) {
                    for (int i = 0; i < bakFiles.Length; i++) {
                        try {
                            File.Delete(bakFiles[i].ToString().Substring(0, bakFiles[i].ToString().Length - 6));
                        }
                        catch {
                        }

                        try {
                            File.Move(bakFiles[i].ToString(), bakFiles[i].ToString().Substring(0, bakFiles[i].ToString().Length - 6));
                        }
                        catch {
                        }
                    }
                }
            }
            catch {
            }

            CleanUpConfigBakcc();
        }
        /// <summary>
        /// Renames installer binaries in CustomInstallerPath\Bin64 to their .bakcc names. It covers
        /// the .qm files anywhere under localization, plus a fixed list of files that sit directly
        /// in Bin64. A file not on that list, or a .qm outside localization, is left in place.
        /// </summary>
        public void BackupBinFiles() {
            // Must come before the renames. File.Move throws when "name.bakcc" already exists, so
            // a stale backup left in place would block the new one for that file.
            CleanUpBakcc();

            string dir = CustomInstallerPath.Text + "\\Bin64";
            string[] qm = null;

            try {
                // Only the localization subfolder is searched for .qm files, recursively. The
                // other Bin64 files are handled by name below.
                qm = Directory.GetFiles(dir + "\\localization", "*.qm", SearchOption.AllDirectories);
            }
            catch {
            }

            try {
                if (qm != null && qm.Length != 0) {
                    for (int i = 0; i < qm.Length; i++) {
                        try {
                            // Appends the suffix that RevertBakcc later removes by length.
                            // Example: "fr.qm" becomes "fr.qm.bakcc", and the revert cuts six
                            // characters to get "fr.qm" back.
                            File.Move(qm[i].ToString(), qm[i].ToString() + ".bakcc");
                        }
                        catch {
                        }
                    }
                }
            }
            catch {
            }

            // Each named file is renamed only if it exists, and each in its own try, so one absent
            // or locked file does not skip the others.
            if (File.Exists(dir + "\\7z.dll")) {
                try {
                    File.Move(dir + "\\7z.dll", dir + "\\7z.dll.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\7z.exe")) {
                try {
                    File.Move(dir + "\\7z.exe", dir + "\\7z.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\ADDL_COMMON.dll")) {
                try {
                    File.Move(dir + "\\ADDL_COMMON.dll", dir + "\\ADDL_COMMON.dll.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\amd_icon_pro.ico")) {
                try {
                    File.Move(dir + "\\amd_icon_pro.ico", dir + "\\amd_icon_pro.ico.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDBugReportTool.exe")) {
                try {
                    File.Move(dir + "\\AMDBugReportTool.exe", dir + "\\AMDBugReportTool.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDCleanupUtility.exe")) {
                try {
                    File.Move(dir + "\\AMDCleanupUtility.exe", dir + "\\AMDCleanupUtility.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\amdicdxx.dat")) {
                try {
                    File.Move(dir + "\\amdicdxx.dat", dir + "\\amdicdxx.dat.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDInstallUEP.exe")) {
                try {
                    File.Move(dir + "\\AMDInstallUEP.exe", dir + "\\AMDInstallUEP.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDSoftwareCloud.ico")) {
                try {
                    File.Move(dir + "\\AMDSoftwareCloud.ico", dir + "\\AMDSoftwareCloud.ico.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDSoftwareCompatibilityTool.exe")) {
                try {
                    File.Move(dir + "\\AMDSoftwareCompatibilityTool.exe", dir + "\\AMDSoftwareCompatibilityTool.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDSoftwareConsumer.ico")) {
                try {
                    File.Move(dir + "\\AMDSoftwareConsumer.ico", dir + "\\AMDSoftwareConsumer.ico.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDSoftwareInstaller.exe")) {
                try {
                    File.Move(dir + "\\AMDSoftwareInstaller.exe", dir + "\\AMDSoftwareInstaller.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\AMDSplashScreen.exe")) {
                try {
                    File.Move(dir + "\\AMDSplashScreen.exe", dir + "\\AMDSplashScreen.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\ATISetup.exe")) {
                try {
                    File.Move(dir + "\\ATISetup.exe", dir + "\\ATISetup.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\cccmanifest_64.json")) {
                try {
                    File.Move(dir + "\\cccmanifest_64.json", dir + "\\cccmanifest_64.json.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\CombinedInstaller.ico")) {
                try {
                    File.Move(dir + "\\CombinedInstaller.ico", dir + "\\CombinedInstaller.ico.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\InstallManagerApp.exe")) {
                try {
                    File.Move(dir + "\\InstallManagerApp.exe", dir + "\\InstallManagerApp.exe.bakcc");
                }
                catch {
                }
            }

            if (File.Exists(dir + "\\resources.rcc")) {
                try {
                    File.Move(dir + "\\resources.rcc", dir + "\\resources.rcc.bakcc");
                }
                catch {
                }
            }

            // This Setup.exe is the one inside Bin64. The Setup.exe at the installer root is saved
            // separately by AMDInstallerBin as Setup.exe.bak.
            if (File.Exists(dir + "\\Setup.exe")) {
                try {
                    File.Move(dir + "\\Setup.exe", dir + "\\Setup.exe.bakcc");
                }
                catch {
                }
            }
        }
        /// <summary>
        /// Renames every .xml and then every .json under CustomInstallerPath\Config, recursively,
        /// to their .bakcc names. It first calls CleanUpConfigBakcc, for the same reason
        /// BackupBinFiles clears old backups first.
        /// </summary>
        public void BackupXMLFiles() {
            CleanUpConfigBakcc();

            string dir = CustomInstallerPath.Text + "\\Config";
            string[] xml = null;

            try {
                xml = Directory.GetFiles(dir, "*.xml", SearchOption.AllDirectories);
            }
            catch {
            }

            try {
                if (xml != null && xml.Length != 0) {
                    for (int k = 0; k < xml.Length; k++) {
                        try {
                            File.Move(xml[k].ToString(), xml[k].ToString() + ".bakcc");
                        }
                        catch {
                        }
                    }
                }
            }
            catch {
            }

            // The renamed .xml files now end in ".bakcc", so neither this pass nor the earlier one
            // picks up the other's output.
            string[] json = null;

            try {
                json = Directory.GetFiles(dir, "*.json", SearchOption.AllDirectories);
            }
            catch {
            }

            try {
                if (json != null && json.Length != 0) {
                    for (int k = 0; k < json.Length; k++) {
                        try {
                            File.Move(json[k].ToString(), json[k].ToString() + ".bakcc");
                        }
                        catch {
                        }
                    }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// The isBD flag picks the direction, and both directions require bdInstaller to be
        /// checked; when it is unchecked, the method does nothing. With isBD false, it backs up
        /// Bin64 and Config and swaps the root Setup.exe for the embedded resource. It then resets
        /// progress and starts BINInstallerTimer. With isBD true, it reverts Bin64 and Config and
        /// restores the root Setup.exe from Setup.exe.bak.
        /// </summary>
        public void AMDInstallerBin(bool isBD) {
            if (!isBD && bdInstaller.Checked) {
                BackupBinFiles();

                string configestDir = CustomInstallerPath.Text + "\\Config";
                BackupXMLFiles();

                // The root Setup.exe is backed up with the plain ".bak" suffix. The .bakcc sweeps
                // therefore never touch it, and only the isBD branch below restores it.
                string binEx = CustomInstallerPath.Text + "\\Setup.exe";
                string binExBak = CustomInstallerPath.Text + "\\Setup.exe.bak";

                if (File.Exists(binEx)) {
                    FileInfo binExFileI = new FileInfo(binEx);

                    // FileInfo.MoveTo throws if the destination exists, so an older Setup.exe.bak
                    // is removed first.
                    if (File.Exists(binExBak)) {
                        try {
                            File.Delete(binExBak);
                        }
                        catch {
                        }
                    }

                    try {
                        binExFileI.MoveTo(binExBak);
                    }
                    catch {
                    }
                }

                try {
                    // Runs whether or not an original Setup.exe existed. When the write succeeds,
                    // the root Setup.exe is the embedded resource copy.
                    File.WriteAllBytes(binEx, Properties.Resources.Setup);
                }
                catch {
                }

                string msD = CustomInstallerPath.Text + "\\Bin64";

                // Saves the current InstallProgressCount in BINIndex. It then stops both progress
                // timers and resets the bar to a 0–100 range before the Bin64 step takes over.
                BINIndex = InstallProgressCount;
                ProcessTimer.Stop();
                SyncProgress.Stop();
                ProgressStateUI.Value = 0;
                ProgressStateUI.Maximum = 100;

                // BINInstaller, Config64 and BinValue hold the state for the step run by
                // BINInstallerTimer. They are set before the timer starts, so they are in place
                // for its first tick.
                BINInstaller = msD;
                Config64 = configestDir;
                BinValue = 0;

                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "Info: " + "Preparing AMD Installer files！" + "\r\n");

                BINInstallerTimer.Start();
            }

            if (bdInstaller.Checked) {
                if (isBD) {
                    // Reverses the backup in the same order: Bin64 first, then Config, then the
                    // root Setup.exe.
                    RevertBakcc();

                    string configestDir = CustomInstallerPath.Text + "\\Config";
                    RevertXMLBakcc();

                    string binEx = CustomInstallerPath.Text + "\\Setup.exe";
                    string binExBak = CustomInstallerPath.Text + "\\Setup.exe.bak";

                    // The current root Setup.exe is replaced only when a .bak exists. Without one,
                    // whatever Setup.exe is present, such as the resource copy, stays.
                    if (File.Exists(binExBak)) {
                        FileInfo binExFileI = new FileInfo(binExBak);

                        if (File.Exists(binEx)) {
                            try {
                                File.Delete(binEx);
                            }
                            catch {
                            }
                        }

                        try {
                            binExFileI.MoveTo(binEx);
                        }
                        catch {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Aborts an install in progress. If CopyEvent is busy, it only disables the close button,
        /// sets bwCancel and returns, so none of the cleanup below runs on that call. Otherwise it
        /// runs AMDTaskiller and deletes temporary logs, registry-data files and working folders.
        /// When enabled, it also puts the Radeon and WVR backups back in place. Finally it stops
        /// all timers, resets the UI, and runs the restore routines for manifests, driver files and
        /// installer binaries.
        /// </summary>
        void cancelEvent() {
            if (CopyEvent.IsBusy) {
                CLOSEBtn.Enabled = false;
                bwCancel = true;
                return;
            }

            AMDTaskiller();

            if (File.Exists("C:\\ProgramData\\AMDConfig\\AMDInstall.log")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\AMDInstall.log");
                }
                catch {
                }
            }

            LogInstall.Text = string.Empty;

            // DirRootDX11.Text names a folder that is deleted recursively, with all its contents.
            if (Directory.Exists(DirRootDX11.Text)) {
                try {
                    Directory.Delete(DirRootDX11.Text, true);
                }
                catch {
                }
            }

            if (File.Exists(Application.StartupPath + "\\SetupSTM\\ATICNextMenu.cn.bat")) {
                try {
                    File.Delete(Application.StartupPath + "\\SetupSTM\\ATICNextMenu.cn.bat");
                }
                catch {
                }
            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\RegData.pcc")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\RegData.pcc");
                }
                catch {
                }
            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\UserRegData.pcc")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\UserRegData.pcc");
                }
                catch {
                }
            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\CNRegData.pcc")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\CNRegData.pcc");
                }
                catch {
                }
            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc");
                }
                catch {
                }
            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc");
                }
                catch {
                }
            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\VRRegData.pcc")) {
                try {
                    File.Delete("C:\\ProgramData\\AMDConfig\\VRRegData.pcc");
                }
                catch {
                }
            }

            try {
                // Each startup-relative folder gets its own try, so a throw from one
                // DelRootProgram call does not skip the next. The two fixed-path calls after these
                // are not wrapped, so an exception from either leaves cancelEvent early.
                string role = Application.StartupPath + "\\ccc-next64";
                DelRootProgram(role);
            }
            catch {
            }

            try {
                string role = Application.StartupPath + "\\Apps";
                DelRootProgram(role);
            }
            catch {
            }

            try {
                string role = Application.StartupPath + "\\CCC-Install";
                DelRootProgram(role);
            }
            catch {
            }

            DelRootProgram("C:\\Program Files\\CNext_Recover");
            DelRootProgram("C:\\ProgramData\\AMDConfig");

            // The Radeon backup is moved back only when all of these hold: HIP-only mode is off,
            // BACKUPRAD is set, AutoBackupRadeonPanel is checked, AMD_Backup holds
            // RadeonSoftware.exe or RadeonSettings.exe, and AMD_Backup also holds cncmd.exe.
            if (!EnabledInstallHIPOnlyMode && BACKUPRAD && AutoBackupRadeonPanel.Checked) {
                if (File.Exists("C:\\Program Files\\AMD_Backup\\RadeonSoftware.exe") || File.Exists("C:\\Program Files\\AMD_Backup\\RadeonSettings.exe")) {
                    if (File.Exists("C:\\Program Files\\AMD_Backup\\cncmd.exe")) {
                        if (!Directory.Exists(RecovyRadeonPath)) {
                            try {
                                // Creates only the parent of RecovyRadeonPath, because
                                // DirectoryInfo.MoveTo needs the final folder not to exist. For
                                // "C:\A\B\Radeon", LastIndexOf finds the last backslash and "md"
                                // makes "C:\A\B", along with any missing levels above it. A path
                                // with no backslash makes Substring(0, -1) throw, and the catch
                                // skips this step.
                                Process recRAD = new Process() {
                                    StartInfo = new ProcessStartInfo {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                        FileName = "C:\\Windows\\System32\\cmd.exe",
                                        Arguments = "/c md  \"" + RecovyRadeonPath.Substring(0, RecovyRadeonPath.LastIndexOf("\\")) + "\""
                                    }
                                };

                                recRAD.Start();
                                // Waits for cmd to exit so the parent folder exists before MoveTo
                                // runs below.
                                recRAD.WaitForExit();
                                recRAD.Close();
                            }
                            catch {
                            }
                        }

                        string radPack = RecovyRadeonPath;
                        string Config2 = "C:\\Program Files\\AMD_Backup";

                        if (Directory.Exists(Config2)) {
                            DirectoryInfo configInstDir1 = new DirectoryInfo(Config2);

                            // Any existing folder at RecovyRadeonPath is removed first, since
                            // MoveTo throws when the destination exists.
                            if (Directory.Exists(radPack)) {
                                DelRootProgram(radPack);
                            }

                            try {
                                // Moves the whole AMD_Backup folder to RecovyRadeonPath.
                                // Afterwards AMD_Backup is gone from Program Files, unless the
                                // move threw.
                                configInstDir1.MoveTo(radPack);
                            }
                            catch {
                            }
                        }

                        string wvrPath = "C:\\Program Files\\AMD\\WVR";
                        string wvrPathBak = "C:\\Program Files\\AMDWVR_Backup";

                        // Puts AMDWVR_Backup back at AMD\WVR, replacing whatever WVR folder is
                        // there now. It follows the same delete-then-move rule as above.
                        if (Directory.Exists(wvrPathBak)) {
                            DirectoryInfo configInstDir1 = new DirectoryInfo(wvrPathBak);

                            if (Directory.Exists(wvrPath)) {
                                DelRootProgram(wvrPath);
                            }

                            try {
                                configInstDir1.MoveTo(wvrPath);
                            }
                            catch {
                            }
                        }
                    }
                }
            }

            SettingIBeam();
            BeamBox.SelectedIndexChanged += new EventHandler(BeamBox_SelectedIndexChanged);
            // Calls the device-list handler directly, with null sender and args, to refresh the
            // device-dependent controls.
            deviceList_SelectedIndexChanged(null, null);

            // Stops every timer the install path may have started and zeroes its counters, so a
            // later install starts from clean state.
            RecoverCCC = false;
            DelList.Items.Clear();
            ProcessTimer.Stop();
            SyncProgress.Stop();
            SynAppx.Stop();
            WaitCCC.Stop();
            ATITimer.Stop();
            RadeonInstallerSync.Stop();
            AppxCount = 0.00M;
            CCCInstallTimer = 0;
            ParOGL = 0;

            bwC = true;
            RestUISyn(0, "Close", "Install", true, 100, "UWPMode", 8, WU(), true);

            customTEXE.Text = "AMD Radeon Software Customize Setup v" + RSCVersion;

            waitGD = true;

            // Restore order: installer manifests, then the module and driver routines, then the
            // installer binaries. AMDInstallerBin(true) reverts the binaries only when bdInstaller
            // is checked.
            DeleteJXL();
            ModulePatcher(false, false);
            RestoreDrv();
            AMDInstallerBin(true);

            RestoreOpt();
            ResetOptions();
            RestoreAMDRadeonProvideDefender();

            // The saved context-menu choices in delCT, BackCustomCT and ctIndex are put back only
            // if RemoveRSXCM is checked and progress reached 90 or more. The SelectedIndex
            // assignment is wrapped because an index outside the list throws.
            if (RemoveRSXCM.Checked && InstallProgressCount >= 90) {
                DeleteRadeonMenu.Checked = delCT;
                CompliModeSvrAticm.Checked = BackCustomCT;

                try {
                    RadeonContextMode.SelectedIndex = ctIndex;
                }
                catch {
                }
            }

            // Only the "cmd" processes that this tool started are killed. ProcessName carries no
            // ".exe", so the match is against "cmd".
            foreach (Process process in Process.GetProcesses()) {
                if (process.ProcessName.Equals("cmd") && IsOwnChildProcess(process)) {
                    try {
                        process.Kill();
                    }
                    catch {
                    }
                }
            }

            // The same match is applied to "reg".
            foreach (Process process in Process.GetProcesses()) {
                if (process.ProcessName.Equals("reg") && IsOwnChildProcess(process)) {
                    try {
                        process.Kill();
                    }
                    catch {
                    }
                }
            }

            // Logged last, after cleanup and restore have been attempted.
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "Info: " + "Operation canceled！" + "\r\n");
        }

        /// <summary>
        /// Restores installer files from backups that use a "_bak" suffix rather than ".bakcc":
        /// three manifest JSONs, then ccc2_install.exe in the first and second driver-package
        /// slots. Each manifest is restored only if its "_bak" file exists.
        /// </summary>
        public void DeleteJXL() {
            if (File.Exists(CustomInstallerPath.Text + "\\Config\\InstallManifest.json_bak")) {
                try {
                    // Copy overwrites the live manifest with the saved one. The "_bak" file is
                    // then removed, only once that copy worked.
                    File.Copy(CustomInstallerPath.Text + "\\Config\\InstallManifest.json_bak", CustomInstallerPath.Text + "\\Config\\InstallManifest.json", true);
                    File.Delete(CustomInstallerPath.Text + "\\Config\\InstallManifest.json_bak");
                }
                catch {
                }
            }

            if (File.Exists(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak")) {
                try {
                    File.Copy(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak", CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json", true);
                    File.Delete(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak");
                }
                catch {
                }
            }

            if (File.Exists(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json_bak")) {
                try {
                    File.Copy(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json_bak", CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json", true);
                    File.Delete(CustomInstallerPath.Text + "\\Bin64\\cccmanifest_64.json_bak");
                }
                catch {
                }
            }

            if (File.Exists(CustomInstallerPath.Text + "\\Config\\CIMTracker.json_bak")) {
                try {
                    File.Copy(CustomInstallerPath.Text + "\\Config\\CIMTracker.json_bak", CustomInstallerPath.Text + "\\Config\\CIMTracker.json", true);
                    File.Delete(CustomInstallerPath.Text + "\\Config\\CIMTracker.json_bak");
                }
                catch {
                }
            }

            try {
                // The path is built from CustomInstallerPath, displayPathOut, WT6A_INF and the
                // folder CheckGPUDriverRequire returns for the selected INF. CheckGPUDriverRequire
                // is called again with the same argument for each path below. If no INF is
                // selected, SelectedItem is null and the outer catch skips this slot.
                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe_bak")) {
                    try {
                        // Unlike the manifests, this slot deletes and then moves instead of
                        // copying with overwrite. If the delete fails, the move throws and the
                        // "_bak" file remains.
                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe");
                    }
                    catch {
                    }

                    try {
                        File.Move(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe");
                    }
                    catch {
                    }
                }
            }
            catch {
            }

            try {
                // Same restore for the second driver slot, built from displayPathOut2 and
                // InfFilesListValue2.
                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe_bak")) {
                    try {
                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe");
                    }
                    catch {
                    }

                    try {
                        File.Move(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe");
                    }
                    catch {
                    }
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Runs only if the AMDInstallManager option is checked and AMDInstallManager.exe exists at
        /// the fixed path. It removes any per-user AppCompatFlags\Layers value named by that exe's
        /// full path, logs the start, and launches the exe with -RelaunchWithUAC.
        /// </summary>
        public void RunasAMDInstallMan() {
            string dirAMDInstallMan = "C:\\Program Files\\AMD\\AMDInstallManager\\AMDInstallManager.exe";

            if (this.AMDInstallManager.Checked && File.Exists(dirAMDInstallMan)) {
                try {
                    RegistryKey adLayers;
                    // CreateSubKey opens the key writable, creating it if absent. DeleteValue with
                    // true throws when no such value exists, and the catch absorbs that.
                    adLayers = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers");
                    adLayers.DeleteValue(dirAMDInstallMan, true);
                }
                catch {
                }

                this.outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "Info: " + "Starting AMD Install Manager！" + "\r\n");

                Process runInstallMan;

                try {
                    runInstallMan = new Process() {
                        StartInfo = new ProcessStartInfo {
                            FileName = dirAMDInstallMan,
                            Arguments = "-RelaunchWithUAC"
                        }
                    };

                    // Start is not followed by a wait, so the method returns at once. A launch
                    // failure is swallowed even though the "Starting" line is already logged.
                    runInstallMan.Start();
                }
                catch {
                }
            }
        }
    }
}
