using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// The menu, link and button handlers wired in InitializeComponent, the install timers' start
    /// ticks, and the methods the other parts of CalveNex and the child forms call back.
    /// </summary>
    public partial class CalveNex : Form
    {
        #region Lang

        /// <summary>
        /// Saves the designer's English captions so englishUSToolStripMenuItem_Click can restore
        /// them after 繁體中文 has been applied. ORun calls it before the first language switch.
        /// </summary>
        public void SetLang()
        {
            this.Mn0 = cleanupNowToolStripMenuItem.Text;
            this.Tools1 = aToolStripMenuItem.Text;
            this.featureToolStripMenuItemKL = featureToolStripMenuItem.Text;
            this.Tools1WU = WUMn.Text;
            this.DR2DX = directXControlForAMDToolStripMenuItem.Text;
            this.DR2DM = DrvMgt.Text;
            this.lb0009 = nVIDIAToolStripMenuItem.Text;
            this.lb10 = aMDToolStripMenuItem.Text;
            this.lang4 = languageToolStripMenuItem.Text;
            this.btn0000 = RedectBtn.Text;
            this.btn0001 = BrownPack.Text;
            this.chk0000 = FastModeEnabled.Text;
            this.chk0002 = LockedGPU.Text;
            this.GP0001 = StartTutorial.Text;
            this.GP0002 = AMDZipGp.Text;
            this.chk0004 = DrvMgtEnabled.Text;
            this.btn0002 = ExtractHere.Text;
            this.btn0003 = FindZip.Text;
            this.btn0004 = CustomBtn.Text;
            this.btn0005 = InstallBtn.Text;
            this.btn0006 = WUSettingsBtn.Text;
            this.lb0000 = gpuIDLb.Text;
            this.lb0003 = DrvPathStr.Text;
            this.GB2Lc = GBPathLb.Text;
            this.lb0007 = windows11ClassicContextMenuToolStripMenuItem.Text;
            this.lb0008 = windowsLegacyContextMenuToolStripMenuItem.Text;
            this.DR2 = driversToolStripMenuItem.Text;
            this.lb0004 = GPUDrvStr.Text;
            this.lb0005 = GPUInfoStr.Text;
            this.eventLb = eventViewerToolStripMenuItem.Text;
            this.sevr = serviceToolStripMenuItem.Text;
            this.taskhd = taskSchedulerToolStripMenuItem.Text;
            this.AwSAC = RunSAC.Text;
            this.AppHomeSet = CalveNexToolStripMenuItem.Text;
            this.appsSet = configurationToolStripMenuItem.Text;
            this.OpenFileBtn = OpenIntoAdd.Text;
            this.anwc = AppsSettingsBtn.Text;
            this.TabStd = PackageTab.Text;
            this.TabHis = HistoryTab.Text;
            this.SyncBtn = AddDrvDir.Text;
            this.calveNexAssistantTool = calveNexAssistantToolStripMenuItem.Text;
            this.superCommandLineTool = superCommandLineToolStripMenuItem.Text;
            this.microsoftDefenderAntivirusControlTool = microsoftDefenderAntivirusControlToolStripMenuItem.Text;
            this.registryEditorTrustedInstaller = registryEditorTrustedInstallerToolStripMenuItem.Text;
            this.registryEditorStardand = registryEditorStardandToolStripMenuItem.Text;
            this.commandPromptTrustedInstaller = commandPromptTrustedInstallerToolStripMenuItem.Text;
            this.commandPromptStardand = commandPromptStardandToolStripMenuItem.Text;
            this.powerShellStardand = powerShellStardandToolStripMenuItem.Text;
            this.simpleFileBackupTool = simpleFileBackupToolToolStripMenuItem.Text;
            this.aMDShaderCacheControlTool = aMDShaderCacheControlToolStripMenuItem.Text;
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItems = nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Text;
            this.MDULinksKL = NVDLSSGlomLinks.Text;
            this.IcaclsACLstoolStripMenuIXemKL = IcaclsACLstoolStripMenuIXem.Text;
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItemKL = controlledFeatureRolloutCFRExplorerToolStripMenuItem.Text;
            this.WindowsCFRSheetStripMenuItemKL = WindowsCFRSheetStripMenuItem.Text;
            this.featuresOnDemandOptionalToolStripMenuItemKL = featuresOnDemandOptionalToolStripMenuItem.Text;
            this.bringingBackDolbyAC3ToolStripMenuItemKL = bringingBackDolbyAC3ToolStripMenuItem.Text;
            this.bringingBackWordPadToolStripMenuItemKL = bringingBackWordPadToolStripMenuItem.Text;
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItemKL = disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Text;
            this.DefaultPopDisKL = DefaultPopDis;
            this.MSIModeMnKL = MSIModeMn.Text;
            this.controlledFeatureRolloutCFRConvertToolStripMenuItemKL = controlledFeatureRolloutCFRConvertToolStripMenuItem.Text;
        }

        /// <summary>
        /// Counterpart of CHTToolStripMenuItem_Click: checks English, stores UILanguage "US" (read
        /// back by SetUILang at the next start) and puts back the captions SetLang saved, so it
        /// depends on SetLang having run first.
        /// </summary>
        private void englishUSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CHTToolStripMenuItem.Checked = false;

            englishUSToolStripMenuItem.Checked = !CHTToolStripMenuItem.Checked;

            try
            {
                Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVPMM\\Settings").SetValue("PMMlangCode", "enUS", RegistryValueKind.String);
            }
            catch
            {
            }

            try
            {
                Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("UILanguage", "US", RegistryValueKind.String);
            }
            catch
            {
            }

            cleanupNowToolStripMenuItem.Text = Mn0;
            aToolStripMenuItem.Text = Tools1;
            featureToolStripMenuItem.Text = featureToolStripMenuItemKL;
            WUMn.Text = Tools1WU;
            directXControlForAMDToolStripMenuItem.Text = DR2DX;
            DrvMgt.Text = DR2DM;
            nVIDIAToolStripMenuItem.Text = lb0009;
            aMDToolStripMenuItem.Text = lb10;
            languageToolStripMenuItem.Text = lang4;

            RedectBtn.Text = btn0000;
            BrownPack.Text = BrownPack2.Text = btn0001;
            FastModeEnabled.Text = chk0000;
            LockedGPU.Text = chk0002;
            StartTutorial.Text = GP0001;
            AMDZipGp.Text = GP0002;
            DrvMgtEnabled.Text = chk0004;
            ExtractHere.Text = btn0002;
            FindZip.Text = btn0003;
            CustomBtn.Text = HSCustom.Text = btn0004;
            InstallBtn.Text = HSInstallBtn.Text = btn0005;
            WUSettingsBtn.Text = btn0006;
            gpuIDLb.Text = lb0000;
            DrvPathStr.Text = lb0003;
            GBPathLb.Text = GB2Lc;
            windows11ClassicContextMenuToolStripMenuItem.Text = lb0007;
            windowsLegacyContextMenuToolStripMenuItem.Text = lb0008;
            driversToolStripMenuItem.Text = DR2;
            GPUDrvStr.Text = lb0004;
            GPUInfoStr.Text = lb0005;
            eventViewerToolStripMenuItem.Text = eventLb;
            serviceToolStripMenuItem.Text = sevr;
            taskSchedulerToolStripMenuItem.Text = taskhd;
            RunSAC.Text = AwSAC;
            CalveNexToolStripMenuItem.Text = AppHomeSet;
            configurationToolStripMenuItem.Text = appsSet;
            OpenIntoAdd.Text = OpenIntoAdd2.Text = OpenFileBtn;
            AppsSettingsBtn.Text = CalveNexSettings2Btn.Text = anwc;
            PackageTab.Text = TabStd;
            HistoryTab.Text = TabHis;
            AddDrvDir.Text = SyncBtn;
            calveNexAssistantToolStripMenuItem.Text = calveNexAssistantTool;
            superCommandLineToolStripMenuItem.Text = superCommandLineTool;
            microsoftDefenderAntivirusControlToolStripMenuItem.Text = microsoftDefenderAntivirusControlTool;
            registryEditorTrustedInstallerToolStripMenuItem.Text = registryEditorTrustedInstaller;
            registryEditorStardandToolStripMenuItem.Text = registryEditorStardand;
            commandPromptTrustedInstallerToolStripMenuItem.Text = commandPromptTrustedInstaller;
            commandPromptStardandToolStripMenuItem.Text = commandPromptStardand;
            powerShellStardandToolStripMenuItem.Text = powerShellStardand;
            simpleFileBackupToolToolStripMenuItem.Text = simpleFileBackupTool;
            aMDShaderCacheControlToolStripMenuItem.Text = aMDShaderCacheControlTool;
            nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Text = nVIDIADLSSGlobalOverrideModeToolStripMenuItems;
            NVDLSSGlomLinks.Text = MDULinksKL;
            IcaclsACLstoolStripMenuIXem.Text = IcaclsACLstoolStripMenuIXemKL;
            controlledFeatureRolloutCFRExplorerToolStripMenuItem.Text = controlledFeatureRolloutCFRExplorerToolStripMenuItemKL;
            WindowsCFRSheetStripMenuItem.Text = WindowsCFRSheetStripMenuItemKL;
            featuresOnDemandOptionalToolStripMenuItem.Text = featuresOnDemandOptionalToolStripMenuItemKL;
            bringingBackDolbyAC3ToolStripMenuItem.Text = bringingBackDolbyAC3ToolStripMenuItemKL;
            bringingBackWordPadToolStripMenuItem.Text = bringingBackWordPadToolStripMenuItemKL;
            disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Text = disableMemoryIntegrityAndVBSEnablementToolStripMenuItemKL;
            DefaultPopDis = DefaultPopDisKL;
            MSIModeMn.Text = MSIModeMnKL;
            controlledFeatureRolloutCFRConvertToolStripMenuItem.Text = controlledFeatureRolloutCFRConvertToolStripMenuItemKL;

            FastModeEnabled_CheckedChanged(null, null);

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

        #endregion

        #region Startup

        /// <summary>
        /// First step of ORun: sets up the package file dialog that OpenIntoAdd_Click shows.
        /// </summary>
        public void OneLoaded()
        {
            AMDOpenBox.Filter = "AMD Software / NVIDIA GeForce Game Ready (Studio) driver executable file (*.exe)|*.*";
            AMDOpenBox.Title = "Please select an AMD Software / NVIDIA GeForce Game Ready (Studio) driver executable file.";
            AMDOpenBox.Multiselect = false;
        }

        /// <summary>
        /// The NvDriverPack folder stored by LoadAppSettings, SearchDrivers and BrownPack_Click. A
        /// missing value, a folder that no longer exists or any error gives string.Empty.
        /// </summary>
        public string GetNvDriverPack()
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
                    value = Convert.ToString(ResultRKReturns.GetValue("NvDriverPack"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                if (!Directory.Exists(value))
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
        /// Same rules as GetNvDriverPack for the second package folder, NvDriverPack2.
        /// </summary>
        public string GetNvDriverPack2()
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
                    value = Convert.ToString(ResultRKReturns.GetValue("NvDriverPack2"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                if (!Directory.Exists(value))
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
        /// The driver entry EasyGoClosing stored as FinderDriverList, for ORun to reselect in
        /// DrvSecton. An entry the list no longer holds selects nothing.
        /// </summary>
        public object SetFinderDriverList()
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
                    value = Convert.ToString(ResultRKReturns.GetValue("FinderDriverList"));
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
        /// Adds every package root of the given list (SetFileListsCommon's OutRadeonLists) to the
        /// history tree. SearchPackage skips entries that are not complete AMD or NVIDIA packages
        /// and those already listed.
        /// </summary>
        public void DriverListAddContent(ComboBox DriverList)
        {
            for (int i = 0; i < DriverList.Items.Count; i++)
            {
                try
                {
                    SearchPackage(DriverList.Items[i].ToString());
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Package Files

        /// <summary>
        /// The file opened from the command line: its information is shown first and it is
        /// unpacked only after OK.
        /// </summary>
        public void OpenFileCommonProgram(string FilePath)
        {
            OpenFileCommonProgram(FilePath, true, false);
        }

        /// <summary>
        /// Unpacks a driver package executable with AMDDecompresser in CalveNex mode, which puts
        /// the result into the history and package lists. FileInfoCheck shows ANFileInfo first and
        /// goes on only when it reports OK through OpenIsOk. LockedMGR makes the unpacking use the
        /// managed folder (InputPathroot) whatever DrvMgtEnabled says. An automatic install
        /// (RunAuto) continues with the unpacked package, as ExtractHere_Click does.
        /// </summary>
        public void OpenFileCommonProgram(string FilePath, bool FileInfoCheck, bool LockedMGR)
        {
            if (!File.Exists(FilePath))
            {
                return;
            }

            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            if (FileInfoCheck)
            {
                // Closing ANFileInfo through the title bar reports nothing, so the state is
                // cleared first and that close counts as Cancel.
                OpenState = false;
                ANFileInfo FileInfo = new ANFileInfo(FilePath, this, language);
                FileInfo.ShowDialog();
                if (!OpenState)
                {
                    return;
                }
            }

            if (InputPathroot == string.Empty || !Directory.Exists(InputPathroot))
            {
                InputPathroot = Application.StartupPath + "\\Installer2";
            }

            if ((DrvMgtEnabled.Checked || LockedMGR) && !Directory.Exists(InputPathroot))
            {
                try
                {
                    Directory.CreateDirectory(InputPathroot);
                }
                catch
                {
                }
            }

            AMDDecompresser Decompresser = new AMDDecompresser(this, null, FilePath, InputPathroot, App7z, customPath, true, LockedMGR, language);
            Decompresser.ShowDialog();

            if (RunAuto == true)
            {
                CustomBtn_Click(null, null);
            }
        }

        /// <summary>
        /// ANFileInfo's OK (true) or Cancel (false). SetupControl reads the result as OpenState.
        /// </summary>
        public void OpenIsOk(bool IsOk)
        {
            OpenState = IsOk;
        }

        /// <summary>
        /// PackageHistory's hand-off when it was opened from CalveNex: the chosen package is
        /// unpacked into the default folder when an extraction was chosen.
        /// </summary>
        public void Dythrowfilelist(bool FinishedJobThrow, string FilePath)
        {
            if (FinishedJobThrow)
            {
                OpenFileCommonProgram(FilePath, false, false);
            }
        }

        /// <summary>
        /// PackageHistory's "extract to" hand-off: the package is unpacked into OtherFolder, in a
        /// subfolder named after the file, which is the folder PackageHistory checked before.
        /// </summary>
        public void DythrowfilelistOther(bool FinishedJobThrow, string FilePath, string OtherFolder)
        {
            if (FinishedJobThrow && File.Exists(FilePath))
            {
                var language = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked == true)
                {
                    language = CHTToolStripMenuItem.Text;
                }

                AMDDecompresser Decompresser = new AMDDecompresser(this, null, FilePath, OtherFolder, App7z, customPath, true, true, language);
                Decompresser.ShowDialog();
            }
        }

        /// <summary>
        /// Fills SyncLocalDriverContainer with the package files listed in ZipFilesList, one
        /// "Null|[Index:n]*full path" line each, the form PackageHistory reads.
        /// </summary>
        public void SyncContaintsDriverList()
        {
            SyncLocalDriverContainer.Text = string.Empty;
            List<string> PackageFiles = new List<string>();
            for (int i = 0; i < ZipFilesList.Nodes.Count; i++)
            {
                for (int j = 0; j < ZipFilesList.Nodes[i].Nodes.Count; j++)
                {
                    string NodeText = ZipFilesList.Nodes[i].Nodes[j].Text;
                    string PackageFile = string.Empty;
                    if (NodeText.StartsWith("[P1]*"))
                    {
                        PackageFile = DriverPackagePath.Text + "\\" + NodeText.Substring(5);
                    }
                    if (NodeText.StartsWith("[P2]*"))
                    {
                        PackageFile = DriverPackagePath2.Text + "\\" + NodeText.Substring(5);
                    }
                    if (PackageFile != string.Empty && File.Exists(PackageFile) && !PackageFiles.Contains(PackageFile))
                    {
                        PackageFiles.Add(PackageFile);
                    }
                }
            }
            for (int k = 0; k < PackageFiles.Count; k++)
            {
                SyncLocalDriverContainer.AppendText(CommonString.Replace("[Index:0]*", "[Index:" + k.ToString() + "]*") + PackageFiles[k] + "\r\n");
            }
        }

        private void OpenIntoAdd_Click(object sender, EventArgs e)
        {
            Enabled = false;

            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            // DriverPackageInbox 1 picks a single file, as in SetupControl; anything else opens
            // the package indexer with the files found in the package folders.
            bool PackageInbox = true;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key != null && Convert.ToInt32(key.GetValue("DriverPackageInbox")) == 1)
                {
                    PackageInbox = false;
                }
            }
            catch
            {
            }

            if (!PackageInbox)
            {
                if (AMDOpenBox.ShowDialog() == DialogResult.OK)
                {
                    OpenFileCommonProgram(AMDOpenBox.FileName);
                }
            }
            else
            {
                SyncContaintsDriverList();
                string DrvMgrPath = string.Empty;
                if (DrvMgtEnabled.Checked)
                {
                    DrvMgrPath = InputPathroot;
                }
                PackageHistory Indexer = new PackageHistory(this, language, SyncLocalDriverContainer, false, null, DrvMgrPath, null, DrvMgtEnabled.Checked, false);
                Indexer.ShowDialog();
            }

            Enabled = true;
        }

        private void OpenIntoAdd2_Click(object sender, EventArgs e)
        {
            OpenIntoAdd_Click(sender, e);
        }

        private void BrownPack_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(DriverPackagePath.Text))
            {
                DirRootSearcher.SelectedPath = DriverPackagePath.Text;
            }
            if (DirRootSearcher.ShowDialog() == DialogResult.OK)
            {
                DriverPackagePath.Text = DirRootSearcher.SelectedPath;
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NvDriverPack", DriverPackagePath.Text, RegistryValueKind.String);
                }
                catch
                {
                }
                FindZip_Click(null, null);
            }
        }

        private void BrownPack2_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(DriverPackagePath2.Text))
            {
                DirRootSearcher.SelectedPath = DriverPackagePath2.Text;
            }
            if (DirRootSearcher.ShowDialog() == DialogResult.OK)
            {
                DriverPackagePath2.Text = DirRootSearcher.SelectedPath;
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NvDriverPack2", DriverPackagePath2.Text, RegistryValueKind.String);
                }
                catch
                {
                }
                FindZip_Click(null, null);
            }
        }

        private void ZipFilesList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ZipFilesList_SelectedIndexChanged(sender, e);
        }

        private void ZipFilesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZipFilesListSelectionColorSettings();
        }

        /// <summary>
        /// Like DriverSelectionColorSettings for the package tree: every entry back to the window
        /// text color, then the selected entry and its category in blue. Nothing is done during
        /// startup; ORun calls it once at the end.
        /// </summary>
        public void ZipFilesListSelectionColorSettings()
        {
            if (!calveNexRunOpenCase)
            {
                for (int i = 0; i < ZipFilesList.Nodes.Count; i++)
                {
                    try
                    {
                        ZipFilesList.Nodes[i].ForeColor = SystemColors.WindowText;
                    }
                    catch { }
                    for (int j = 0; j < ZipFilesList.Nodes[i].Nodes.Count; j++)
                    {
                        try
                        {
                            ZipFilesList.Nodes[i].Nodes[j].ForeColor = SystemColors.WindowText;
                        }
                        catch { }
                    }
                }
                try
                {
                    ZipFilesList.SelectedNode.ForeColor = Color.Blue;
                }
                catch { }
                try
                {
                    ZipFilesList.SelectedNode.Parent.ForeColor = Color.Blue;
                }
                catch { }
            }
        }

        private void DrvSecton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DriversManagement itself sets DrvSecton while it is being built, before the field
            // holds it.
            if (driversManagement != null)
            {
                driversManagement.SyncDrv();
            }
        }

        private void DrvHistory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DriverSelectionColorSettings();
        }

        /// <summary>
        /// Installs the package selected in the history tree (the package folder or one of its
        /// detail lines). NVIDIA goes through InstallOption to InstallBtnCloneAnother and the "2"
        /// timers; AMD opens AMD Radeon Software Customize Setup on the package's Setup.exe.
        /// </summary>
        public void InstallHistoryCommit()
        {
            string HistoryDir = string.Empty;
            try
            {
                HistoryDir = DrvHistory.SelectedNode.Text;
            }
            catch
            {
            }
            if (!Directory.Exists(HistoryDir))
            {
                try
                {
                    HistoryDir = DrvHistory.SelectedNode.Parent.Text;
                }
                catch
                {
                }
            }

            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            int NVIDIACount = 0;
            for (int x = 0; x < GPUList.Items.Count; x++)
            {
                if (GPUList.Items[x].ToString().ToUpper().Contains("VEN_10DE"))
                {
                    NVIDIACount++;
                }
            }

            if (Directory.Exists(HistoryDir) && (File.Exists(HistoryDir + "\\Display.Driver\\nvlddmkm.sys") ||
                File.Exists(HistoryDir + "\\Display.Driver\\nvlddmkm.sy_") ||
                File.Exists(HistoryDir + "\\Display.Driver\\dbInstaller.exe") ||
                File.Exists(HistoryDir + "\\Display.Driver\\DisplayDriver.nvi")))
            {
                bool FastMode = (NVIDIACount > 0) & FastModeEnabled.Checked;
                InstallOption IconOption = new InstallOption(this, FastModeEnabled.Checked, FastMode, string.Empty, (NVIDIACount > 0), false, language, HistoryDir);
                IconOption.UpdateUI(FastModeEnabled.Checked, FastMode, string.Empty, (NVIDIACount > 0), false, true, HistoryDir, HistoryDir);
                IconOption.ShowDialog();
            }
            else if (Directory.Exists(HistoryDir) && File.Exists(HistoryDir + "\\Setup.exe") &&
                (Directory.Exists(HistoryDir + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF") || Directory.Exists(HistoryDir + "\\Packages\\Drivers\\" + DisplayMode + "2\\WT6A_INF")))
            {
                OutRadeonLists.Items.Clear();
                // Filled as SetFileListsPost and its callers fill it: the package folder with
                // Drivers Management on, otherwise the package's Setup.exe.
                OutRadeonLists.Items.Add(DrvMgtEnabled.Checked ? HistoryDir : HistoryDir + "\\Setup.exe");
                SetupControl setupControl1 = new SetupControl(this, HistoryDir + "\\Setup.exe", language, this.App7z, this.OutRadeonLists, GetUpperDirectory(HistoryDir, 1), false, false);
                setupControl1.Show();
                AMDEasyGoUI_Hide();
            }
            else
            {
                SyncDrvHistory(false, false, string.Empty);
                MessageBox.Show("Oops~ Could not find NVIDIA GeForce or AMD Radeon Driver executable files.", "An error occurred", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// For an NVIDIA history package the components are chosen first, as CustomBtn_Click does,
        /// and the install then goes on as InstallHistoryCommit; an AMD package opens the
        /// customizable setup directly.
        /// </summary>
        private void HSCustom_Click(object sender, EventArgs e)
        {
            Enabled = false;

            string HistoryDir = string.Empty;
            try
            {
                HistoryDir = DrvHistory.SelectedNode.Text;
            }
            catch
            {
            }
            if (!Directory.Exists(HistoryDir))
            {
                try
                {
                    HistoryDir = DrvHistory.SelectedNode.Parent.Text;
                }
                catch
                {
                }
            }

            if (Directory.Exists(HistoryDir) && File.Exists(HistoryDir + "\\Display.Driver\\dbInstaller.exe"))
            {
                var language = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked == true)
                {
                    language = CHTToolStripMenuItem.Text;
                }

                CustomModuleWithNVIDIA PMMB = new CustomModuleWithNVIDIA(this, language);
                PMMB.ASyncValue(NVHDAudio, NVModuleTracker, nvPCF, nvVAD, nvvHCI, ppc, shieldWirelessController, nvPMMServ, nvpman);
                PMMB.ShowDialog();
            }

            InstallHistoryCommit();

            Enabled = true;
        }

        #endregion

        #region Install

        /// <summary>
        /// Starts the install sequence: the UI is locked and the power management timer runs
        /// InstallPMMProgram (or InstallPMMProgram2 for the "2" path of InstallBtnCloneAnother),
        /// which prepares the NVIDIA Power Management service and then launches the installer.
        /// </summary>
        public void RunChecker(bool AnotherMode)
        {
            SetGUI();
            ExitBtn.Text = "Stop";
            installPmmCount = 0;
            InstallCount = 0;
            if (AnotherMode)
            {
                InstallPMMTimer2.Start();
            }
            else
            {
                InstallPMMTimer.Start();
            }
        }

        /// <summary>
        /// Tick handler for WaitInstallerStart, started once the installer has been launched. When
        /// NvRunInstaller left the optional NVIDIA drivers to install first (NVInstallCom), it
        /// requests each of them (RetryInstallDriver installs those selected whose .inf the package
        /// holds) and hands over to WaitNVIDIAInstaller. Otherwise it waits for an installer
        /// process, at most 50 ticks, then lets WaitUserInstall wait for it to finish. An NVIDIA
        /// installer seen here makes WaitUser restart the power management service afterwards.
        /// </summary>
        private void WaitStart(Object myObject, EventArgs myEventArgs)
        {
            if (NVInstallCom)
            {
                waitNV = 3;
                WirelessController = HDAudio = ModuleTracker = PCFnv = VADnv = vHCI = ppC = true;
                WaitInstallerStart.Stop();
                WaitNVIDIAInstaller.Start();
                return;
            }

            Process[] processWindow = Process.GetProcessesByName(LegacySetup);
            Process[] processWindow2 = Process.GetProcessesByName(UeAMDInstaller);
            Process[] processWindow3 = Process.GetProcessesByName(OldInstaller);
            bool NVIDIASetup = CheckNVIDIAInstallerRun();

            if (processWindow.Length != 0 || processWindow2.Length != 0 || processWindow3.Length != 0 || NVIDIASetup || InstallCount >= 50)
            {
                WaitInstallerStart.Stop();
                nvInstallerSetup = NVIDIASetup;
                InstallCount = 0;
                ExitBtn.Text = "Suspend";
                ExitBtn.Enabled = true;
                WaitUserInstall.Start();
            }
            else
            {
                DDUInfo.Text = "Waiting for installer to start!";
                InstallCount++;
            }
        }

        /// <summary>
        /// Same as WaitStart for the "2" timers.
        /// </summary>
        private void WaitStart2(Object myObject, EventArgs myEventArgs)
        {
            if (NVInstallCom)
            {
                waitNV = 3;
                WirelessController = HDAudio = ModuleTracker = PCFnv = VADnv = vHCI = ppC = true;
                WaitInstallerStart2.Stop();
                WaitNVIDIAInstaller2.Start();
                return;
            }

            Process[] processWindow = Process.GetProcessesByName(LegacySetup);
            Process[] processWindow2 = Process.GetProcessesByName(UeAMDInstaller);
            Process[] processWindow3 = Process.GetProcessesByName(OldInstaller);
            bool NVIDIASetup = CheckNVIDIAInstallerRun();

            if (processWindow.Length != 0 || processWindow2.Length != 0 || processWindow3.Length != 0 || NVIDIASetup || InstallCount >= 50)
            {
                WaitInstallerStart2.Stop();
                nvInstallerSetup = NVIDIASetup;
                InstallCount = 0;
                ExitBtn.Text = "Suspend";
                ExitBtn.Enabled = true;
                WaitUserInstall2.Start();
            }
            else
            {
                DDUInfo.Text = "Waiting for installer to start!";
                InstallCount++;
            }
        }

        /// <summary>
        /// True when the NVIDIA Power Management service (NVPMMLoader) is installed. If the service
        /// list cannot be read, the result is false.
        /// </summary>
        public bool NVServchecker()
        {
            bool result = false;
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController serviceController in services)
                {
                    if (serviceController.ServiceName == "NVPMMLoader")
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
        /// Starts the NVPMMLoader service unless it is already running or starting. Start is not
        /// waited on. A missing service or a lack of rights is ignored.
        /// </summary>
        public void RestoreNVPMM()
        {
            try
            {
                var PMMsvc = new ServiceController("NVPMMLoader");
                if (PMMsvc.Status != ServiceControllerStatus.Running && PMMsvc.Status != ServiceControllerStatus.StartPending)
                {
                    PMMsvc.Start();
                }
            }
            catch
            {

            }
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// The Advanced Cleanup Utility in its default mode, opened without any cleanup running.
        /// Its close redetects the GPU and shows CalveNex again.
        /// </summary>
        public void CommonAdvancedCleanupUtilityToolOpen()
        {
            string CleanModeRun = "English (US)";

            if (CHTToolStripMenuItem.Checked)
            {
                CleanModeRun = "繁體中文";
            }

            SACUtility CUfCommon = new SACUtility(CleanModeRun, this, true, null, false, false, false, false, false, string.Empty, false, false, false, 0);
            CUfCommon.ShowDialog();
        }

        /// <summary>
        /// SetupControl removes the Radeon Software CN and DVR keys of the current user; this
        /// removes them for every other user profile listed under UserManager as well.
        /// </summary>
        public void CleanupCNext()
        {
            ComboBox SIDsList = new ComboBox();
            try
            {
                RegistryKey key1 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\UserManager", true);
                foreach (string s in key1.GetSubKeyNames())
                {
                    RegistryKey key2 = Registry.LocalMachine.OpenSubKey(key1.OpenSubKey(s).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true);
                    foreach (string st in key2.GetSubKeyNames())
                    {
                        string SIDInformation = string.Empty;
                        try
                        {
                            SIDInformation = Convert.ToString(key2.OpenSubKey(st).GetValue("Sid"));
                        }
                        catch
                        {
                        }
                        if (SIDInformation != string.Empty && !SIDsList.Items.Contains(SIDInformation))
                        {
                            SIDsList.Items.Add(SIDInformation);
                        }
                    }
                }
            }
            catch
            {
            }

            for (int t = 0; t < SIDsList.Items.Count; t++)
            {
                KillReg("HKEY_USERS\\" + SIDsList.Items[t].ToString() + "\\SOFTWARE\\AMD\\CN");
                KillReg("HKEY_USERS\\" + SIDsList.Items[t].ToString() + "\\SOFTWARE\\AMD\\DVR");
            }
        }

        private void RunSAC_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            if (EnableACUCenter)
            {
                ACCUDialogBox ACUCenter = new ACCUDialogBox(this, language);
                ACUCenter.Show();
            }
            else
            {
                CommonAdvancedCleanupUtilityToolOpen();
            }
        }

        private void aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunSAC_Click(null, null);
        }

        /// <summary>
        /// AMD Radeon Software Customize Setup, opened the way NvRunInstaller opens it, on the
        /// selected managed setup or the bundled Installer\Setup.exe.
        /// </summary>
        private void RunRSC_Click(object sender, EventArgs e)
        {
            string AMDSetup = string.Empty;

            if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
            {
                AMDSetup = SetupMgt;
            }
            else
            {
                AMDSetup = Application.StartupPath + "\\Installer\\Setup.exe";
            }

            string language = englishUSToolStripMenuItem.Text;

            if (CHTToolStripMenuItem.Checked)
            {
                language = CHTToolStripMenuItem.Text;
            }

            string ClearSetupFiles = driversManagement.SetFileListsPost();

            if (OutRadeonLists.Items.Count == 0)
            {
                OutRadeonLists.Items.Add(AMDSetup);
            }

            SetupControl setupControl1 = new SetupControl(this, AMDSetup, language, this.App7z, this.OutRadeonLists, ClearSetupFiles, false, false);
            setupControl1.Show();
            AMDEasyGoUI_Hide();
        }

        private void aMDRadeonSoftwareCustomizeSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunRSC_Click(null, null);
        }

        #endregion

        #region Forms

        private void AppsSettingsBtn_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            CalveNexSettings Settings = new CalveNexSettings(this, language);
            Settings.ShowDialog();
        }

        private void CalveNexSettings2Btn_Click(object sender, EventArgs e)
        {
            AppsSettingsBtn_Click(null, null);
        }

        private void configurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AppsSettingsBtn_Click(null, null);
        }

        private void CalveNexVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalveNexAbout About = new CalveNexAbout();
            About.ShowDialog();
        }

        private void aMDShaderCacheControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDShaderCacheControl ShaderCache = new AMDShaderCacheControl(language);
            ShaderCache.ShowDialog();
        }

        private void IcaclsACLstoolStripMenuIXem_Click(object sender, EventArgs e)
        {
            AMDEasyGoUI_Hide();
            ACLsManager ACLs = new ACLsManager(this);
            ACLs.Show();
        }

        private void simpleFileBackupToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            ANDraw Backup = new ANDraw(language, this);
            Backup.Show();
        }

        private void controlledFeatureRolloutCFRExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AMDEasyGoUI_Hide();
            CFRControl CFRExplorer = new CFRControl(this);
            CFRExplorer.Show();
        }

        private void controlledFeatureRolloutCFRConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AMDEasyGoUI_Hide();
            CFRConvert CFRConvertForm = new CFRConvert(this);
            CFRConvertForm.Show();
        }

        private void bringingBackDolbyAC3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            DolbyWordPadFoDWindows FoD = new DolbyWordPadFoDWindows(this, 0, bringingBackDolbyAC3ToolStripMenuItem.Text, language);
            FoD.Show();
        }

        private void bringingBackWordPadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            DolbyWordPadFoDWindows FoD = new DolbyWordPadFoDWindows(this, 1, bringingBackWordPadToolStripMenuItem.Text, language);
            FoD.Show();
        }

        /// <summary>
        /// The Dolby pack item is a deprecated feature: ORun drops it from the System menu unless
        /// EnabledDeprecatedFt is set, and it opens the AC-3 / Atmos form only then.
        /// </summary>
        private void microsoftDolbyDigitalAtmosPackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfigEnabledDeprecatedFt())
            {
                MessageBox.Show(DefaultPopDis, "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            DolbyWordPadFoDWindows FoD = new DolbyWordPadFoDWindows(this, 0, microsoftDolbyDigitalAtmosPackToolStripMenuItem.Text, language);
            FoD.Show();
        }

        private void nVIDIADLSSGlobalOverrideModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            nvidiaDlssGlom DlssGlom = new nvidiaDlssGlom(true, language, this);
            DlssGlom.Show();
        }

        /// <summary>
        /// NvPresentUpdate sits with the NVIDIA driver DLL tools, so it opens the form that checks
        /// and updates them (DLSS Global Override Mode with its NGX updater).
        /// </summary>
        private void nvPresentUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nVIDIADLSSGlobalOverrideModeToolStripMenuItem_Click(null, null);
        }

        private void MDULinks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            nVIDIADLSSGlobalOverrideModeToolStripMenuItem_Click(null, null);
        }

        private void WindowsKsLinks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            WUPanelLauncher_Click(null, null);
        }

        private void nvpmmLinks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NVPMMControl_Click(null, null);
        }

        private void microsoftDefenderAntivirusControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MDAControl_Click();
        }

        private void microsoftDefenderUninstallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var language = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked == true)
            {
                language = CHTToolStripMenuItem.Text;
            }

            AMDEasyGoUI_Hide();
            MDKL DefenderUninstaller = new MDKL(language, this);
            DefenderUninstaller.ShowDialog();
        }

        /// <summary>
        /// Saves a copy of the CalveNex Startup Assistant that ships beside CalveNex.exe to the
        /// place the user chooses.
        /// </summary>
        private void calveNexAssistantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string AssistantFile = Application.StartupPath + "\\CalveNexAssistant.exe";
            if (!File.Exists(AssistantFile))
            {
                MessageBox.Show("CalveNex Assistant executable file not found.\r\nFile: " + AssistantFile, "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (saveCalveNexAssistantFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    File.Copy(AssistantFile, saveCalveNexAssistantFile.FileName, true);
                }
                catch
                {
                    MessageBox.Show("Unable to save the CalveNex Assistant executable file.", "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        #region Windows

        /// <summary>
        /// Marks which Explorer context menu is in use: the legacy one while the
        /// {86ca1aa0-34aa-4e8b-a509-50c905bae2a2} InprocServer32 override exists for the user,
        /// the Windows 11 one otherwise.
        /// </summary>
        private void windowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool LegacyMenu = false;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Classes\\CLSID\\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\\InprocServer32");
                if (key != null)
                {
                    LegacyMenu = true;
                    key.Close();
                }
            }
            catch
            {
            }
            windowsLegacyContextMenuToolStripMenuItem.Checked = LegacyMenu;
            windows11ClassicContextMenuToolStripMenuItem.Checked = !LegacyMenu;
        }

        private void windows11ClassicContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\CLSID\\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}");
            }
            catch
            {
            }
            windowsToolStripMenuItem_Click(null, null);
            // Explorer reads the override only when it starts.
            KillApp("explorer.exe");
        }

        private void windowsLegacyContextMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Registry.CurrentUser.CreateSubKey("Software\\Classes\\CLSID\\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\\InprocServer32").SetValue(string.Empty, string.Empty, RegistryValueKind.String);
            }
            catch
            {
            }
            windowsToolStripMenuItem_Click(null, null);
            KillApp("explorer.exe");
        }

        private void serviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("services.msc");
            }
            catch
            {

            }
        }

        private void eventViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("eventvwr.msc");
            }
            catch
            {

            }
        }

        private void taskSchedulerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("taskschd.msc");
            }
            catch
            {

            }
        }

        private void registryEditorStardandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("regedit.exe");
            }
            catch
            {

            }
        }

        private void commandPromptStardandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("cmd.exe");
            }
            catch
            {

            }
        }

        private void powerShellStardandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("powershell.exe");
            }
            catch
            {

            }
        }

        /// <summary>
        /// The TrustedInstaller items start their program through PowerRun, written out of the
        /// resources into drRun as the other PowerRun calls do. The folder stays, because the
        /// program started keeps running.
        /// </summary>
        private void registryEditorTrustedInstallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunPowerRun("regedit.exe");
        }

        private void commandPromptTrustedInstallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunPowerRun("cmd.exe");
        }

        private void powerShellTrustedInstallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunPowerRun("powershell.exe");
        }

        /// <summary>
        /// Writes PowerRun out of the resources to C:\ProgramData\drRun and starts it with the program
        /// to run as TrustedInstaller; failures are ignored.
        /// </summary>
        private void RunPowerRun(string RunProgram)
        {
            if (!Directory.Exists("C:\\ProgramData\\drRun"))
            {
                try
                {
                    Directory.CreateDirectory("C:\\ProgramData\\drRun");
                }
                catch
                {
                }
            }

            try
            {
                File.WriteAllBytes("C:\\ProgramData\\drRun\\PowerRun.exe", Properties.Resources.PowerRun);
            }
            catch
            {
            }

            try
            {
                Process.Start("C:\\ProgramData\\drRun\\PowerRun.exe", RunProgram);
            }
            catch
            {
            }
        }

        /// <summary>
        /// PowerRun started without a program shows its own launcher, in which any command line
        /// runs with TrustedInstaller rights.
        /// </summary>
        private void superCommandLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunPowerRun(string.Empty);
        }

        private void autoDiagnosticReportingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("ms-settings:privacy-feedback");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns off Memory Integrity (HVCI) and Virtualization Based Security in the DeviceGuard
        /// keys after a confirmation. Windows applies it at the next restart.
        /// </summary>
        private void disableMemoryIntegrityAndVBSEnablementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string Ask = "Would you like to disable Memory Integrity and Virtualization Based Security?";
            string Done = "Memory Integrity and Virtualization Based Security are disabled. Please restart your computer.";
            if (CHTToolStripMenuItem.Checked == true)
            {
                Ask = "您想停用記憶體完整性和虛擬化型安全性嗎？";
                Done = "記憶體完整性和虛擬化型安全性已停用，請重新啟動您的電腦。";
            }

            if (MessageBox.Show(Ask, "CalveNex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\DeviceGuard\\Scenarios\\HypervisorEnforcedCodeIntegrity").SetValue("Enabled", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }

                try
                {
                    Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\DeviceGuard").SetValue("EnableVirtualizationBasedSecurity", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }

                MessageBox.Show(Done, "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region Web

        private void nVIDIAAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/en-us/software/nvidia-app/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void geForceDriversenUSDownloadWebsite2024ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/en-us/drivers/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void geForceDriversenGBDownloadWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/en-gb/geforce/drivers/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        private void geForceDriversDownloadWebsitezhTWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://www.nvidia.com/zh-tw/geforce/drivers/";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The CFR sheets are kept on the project page that CFRControl's online link opens.
        /// </summary>
        private void WindowsCFRSheetStripMenuItem_Click(object sender, EventArgs e)
        {
            string URL = "https://github.com/GallaLix/CalveNex";
            try
            {
                System.Diagnostics.Process.Start(URL);
            }
            catch
            {

            }
        }

        #endregion
    }
}
