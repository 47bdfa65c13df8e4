using System;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO.Compression;
using System.Drawing;
using System.Collections.Generic;
using System.Security.Policy;
using System.Management;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace CalveNex
{
    public partial class CalveNex : Form
    {
        #region Init
        /// <summary>
        /// Builds the whole layout in designer style. Each container suspends layout before its
        /// children are set and resumes in the same nesting at the end. Menu order comes from the
        /// AddRange calls, not from creation order, so the CFR Convert item, created last, still
        /// appears last in the System menu. No timer is enabled here, so none ticks until code
        /// starts it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalveNex));
            this.gpuIDLb = new System.Windows.Forms.Label();
            this.GUIDTb = new System.Windows.Forms.TextBox();
            this.GPUListPost = new System.Windows.Forms.ComboBox();
            this.infPathFile = new System.Windows.Forms.TextBox();
            this.WUSettingsBtn = new System.Windows.Forms.Button();
            this.LockedGPU = new System.Windows.Forms.CheckBox();
            this.FastModeEnabled = new System.Windows.Forms.CheckBox();
            this.RedectBtn = new System.Windows.Forms.Button();
            this.RequiresFile = new System.Windows.Forms.ComboBox();
            this.DDUTimer = new System.Windows.Forms.Timer(this.components);
            this.StartDDU = new System.Windows.Forms.Timer(this.components);
            this.DDUState = new System.Windows.Forms.Timer(this.components);
            this.StartTutorial = new System.Windows.Forms.GroupBox();
            this.DriverManControl = new System.Windows.Forms.TabControl();
            this.PackageTab = new System.Windows.Forms.TabPage();
            this.AMDZipGp = new System.Windows.Forms.GroupBox();
            this.AppsSettingsBtn = new System.Windows.Forms.Button();
            this.OpenIntoAdd = new System.Windows.Forms.Button();
            this.GPUInfoStr = new System.Windows.Forms.Label();
            this.FindZip = new System.Windows.Forms.Button();
            this.ZipFilesList = new System.Windows.Forms.TreeView();
            this.ExtractHere = new System.Windows.Forms.Button();
            this.AMDRADLb = new System.Windows.Forms.TextBox();
            this.DrvSecton = new System.Windows.Forms.ComboBox();
            this.CustomBtn = new System.Windows.Forms.Button();
            this.DrvMgt = new System.Windows.Forms.Button();
            this.GPUDrvStr = new System.Windows.Forms.Label();
            this.InstallBtn = new System.Windows.Forms.Button();
            this.HistoryTab = new System.Windows.Forms.TabPage();
            this.CalveNexSettings2Btn = new System.Windows.Forms.Button();
            this.OpenIntoAdd2 = new System.Windows.Forms.Button();
            this.HSCustom = new System.Windows.Forms.Button();
            this.AddDrvDir = new System.Windows.Forms.Button();
            this.HSInstallBtn = new System.Windows.Forms.Button();
            this.DrvHistory = new System.Windows.Forms.TreeView();
            this.DriverPackagePath2 = new System.Windows.Forms.TextBox();
            this.BrownPack2 = new System.Windows.Forms.Button();
            this.GBPathLb = new System.Windows.Forms.Label();
            this.DriverPackagePath = new System.Windows.Forms.TextBox();
            this.BrownPack = new System.Windows.Forms.Button();
            this.DrvPathStr = new System.Windows.Forms.Label();
            this.DrvMgtEnabled = new System.Windows.Forms.CheckBox();
            this.dxSW = new System.Windows.Forms.Button();
            this.SymbolBtn = new System.Windows.Forms.Button();
            this.MSIModeControl = new System.Windows.Forms.Button();
            this.WUPanelLauncher = new System.Windows.Forms.Button();
            this.GoNVIDIA = new System.Windows.Forms.Button();
            this.GoAMD = new System.Windows.Forms.Button();
            this.NVPMMControl = new System.Windows.Forms.Button();
            this.WUStopTimer = new System.Windows.Forms.Timer(this.components);
            this.WaitInstallerStart = new System.Windows.Forms.Timer(this.components);
            this.WaitUserInstall = new System.Windows.Forms.Timer(this.components);
            this.WaitNVIDIAInstaller = new System.Windows.Forms.Timer(this.components);
            this.NVIDIACheckerList = new System.Windows.Forms.ComboBox();
            this.AMDCheckerList = new System.Windows.Forms.ComboBox();
            this.InstallPMMTimer = new System.Windows.Forms.Timer(this.components);
            this.DirRootSearcher = new System.Windows.Forms.FolderBrowserDialog();
            this.CalveNexMn = new System.Windows.Forms.MenuStrip();
            this.CalveNexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calveNexAssistantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishUSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CHTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows11ClassicContextMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsLegacyContextMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cleanupNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directXControlForAMDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMDShaderCacheControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SymbolMn = new System.Windows.Forms.ToolStripMenuItem();
            this.MSIModeMn = new System.Windows.Forms.ToolStripMenuItem();
            this.nvPresentUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IcaclsACLstoolStripMenuIXem = new System.Windows.Forms.ToolStripMenuItem();
            this.superCommandLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.serviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskSchedulerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registryEditorTrustedInstallerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registryEditorStardandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandPromptTrustedInstallerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commandPromptStardandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerShellTrustedInstallerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerShellStardandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoDiagnosticReportingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MSSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.featuresOnDemandOptionalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bringingBackDolbyAC3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bringingBackWordPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microsoftDefenderAntivirusControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microsoftDefenderUninstallerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolOtherSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsCFRSheetStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.featureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nVIDIAPowerManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleFileBackupToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WUMn = new System.Windows.Forms.ToolStripMenuItem();
            this.nVIDIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geForceForumsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nVIDIAGeForceExperienceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nVIDIAAppToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nVIDIADriverDownloadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geForceDriversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vulkanDriverSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMDCommunityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aMDDriversSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vulkanDriverSupportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.driversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HideGp = new System.Windows.Forms.GroupBox();
            this.ProgressStateUI = new System.Windows.Forms.ProgressBar();
            this.DDUInfo = new System.Windows.Forms.TextBox();
            this.WindowsUpdateExtUpdatePatch = new System.Windows.Forms.Timer(this.components);
            this.ExitBtn = new System.Windows.Forms.Button();
            this.AMDOpenBox = new System.Windows.Forms.OpenFileDialog();
            this.RunRSC = new System.Windows.Forms.Button();
            this.RunSAC = new System.Windows.Forms.Button();
            this.WindowsKsLinks = new System.Windows.Forms.LinkLabel();
            this.NVDLSSGlomLinks = new System.Windows.Forms.LinkLabel();
            this.nvpmmLinks = new System.Windows.Forms.LinkLabel();
            this.OpenRunLoadTimer = new System.Windows.Forms.Timer(this.components);
            this.InstallPMMTimer2 = new System.Windows.Forms.Timer(this.components);
            this.WaitNVIDIAInstaller2 = new System.Windows.Forms.Timer(this.components);
            this.WaitInstallerStart2 = new System.Windows.Forms.Timer(this.components);
            this.WaitUserInstall2 = new System.Windows.Forms.Timer(this.components);
            this.saveCalveNexAssistantFile = new System.Windows.Forms.SaveFileDialog();
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartTutorial.SuspendLayout();
            this.DriverManControl.SuspendLayout();
            this.PackageTab.SuspendLayout();
            this.AMDZipGp.SuspendLayout();
            this.HistoryTab.SuspendLayout();
            this.CalveNexMn.SuspendLayout();
            this.HideGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpuIDLb
            // 
            this.gpuIDLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpuIDLb.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpuIDLb.Location = new System.Drawing.Point(6, 76);
            this.gpuIDLb.Name = "gpuIDLb";
            this.gpuIDLb.Size = new System.Drawing.Size(82, 23);
            this.gpuIDLb.TabIndex = 0;
            this.gpuIDLb.Text = "GPU Device";
            this.gpuIDLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GUIDTb
            // 
            this.GUIDTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GUIDTb.Location = new System.Drawing.Point(162, 16);
            this.GUIDTb.Name = "GUIDTb";
            this.GUIDTb.ReadOnly = true;
            this.GUIDTb.Size = new System.Drawing.Size(67, 23);
            this.GUIDTb.TabIndex = 3;
            this.GUIDTb.Visible = false;
            // 
            // GPUListPost
            // 
            this.GPUListPost.BackColor = System.Drawing.SystemColors.Control;
            this.GPUListPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPUListPost.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GPUListPost.FormattingEnabled = true;
            this.GPUListPost.Location = new System.Drawing.Point(94, 76);
            this.GPUListPost.Name = "GPUListPost";
            this.GPUListPost.Size = new System.Drawing.Size(344, 23);
            this.GPUListPost.TabIndex = 5;
            this.GPUListPost.SelectedIndexChanged += new System.EventHandler(this.GPUList_SelectedIndexChanged);
            // 
            // infPathFile
            // 
            this.infPathFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infPathFile.Location = new System.Drawing.Point(162, 80);
            this.infPathFile.Name = "infPathFile";
            this.infPathFile.ReadOnly = true;
            this.infPathFile.Size = new System.Drawing.Size(67, 23);
            this.infPathFile.TabIndex = 0;
            this.infPathFile.TabStop = false;
            this.infPathFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.infPathFile.Visible = false;
            // 
            // WUSettingsBtn
            // 
            this.WUSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WUSettingsBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WUSettingsBtn.Location = new System.Drawing.Point(6, 47);
            this.WUSettingsBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WUSettingsBtn.Name = "WUSettingsBtn";
            this.WUSettingsBtn.Size = new System.Drawing.Size(150, 23);
            this.WUSettingsBtn.TabIndex = 0;
            this.WUSettingsBtn.Text = "Settings";
            this.WUSettingsBtn.UseVisualStyleBackColor = true;
            this.WUSettingsBtn.Click += new System.EventHandler(this.WUSettingsBtn_Click);
            // 
            // LockedGPU
            // 
            this.LockedGPU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LockedGPU.Location = new System.Drawing.Point(6, 256);
            this.LockedGPU.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.LockedGPU.Name = "LockedGPU";
            this.LockedGPU.Size = new System.Drawing.Size(223, 21);
            this.LockedGPU.TabIndex = 0;
            this.LockedGPU.Text = "Lock GPU Device IDs";
            this.LockedGPU.UseVisualStyleBackColor = true;
            this.LockedGPU.CheckedChanged += new System.EventHandler(this.LockedGPU_CheckedChanged);
            // 
            // FastModeEnabled
            // 
            this.FastModeEnabled.Checked = true;
            this.FastModeEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FastModeEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FastModeEnabled.Location = new System.Drawing.Point(6, 196);
            this.FastModeEnabled.Name = "FastModeEnabled";
            this.FastModeEnabled.Size = new System.Drawing.Size(223, 21);
            this.FastModeEnabled.TabIndex = 0;
            this.FastModeEnabled.Text = "Factory Reset (Fast Clean Mode)";
            this.FastModeEnabled.UseVisualStyleBackColor = true;
            this.FastModeEnabled.CheckedChanged += new System.EventHandler(this.FastModeEnabled_CheckedChanged);
            // 
            // RedectBtn
            // 
            this.RedectBtn.BackColor = System.Drawing.Color.White;
            this.RedectBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RedectBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RedectBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RedectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RedectBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RedectBtn.Location = new System.Drawing.Point(444, 76);
            this.RedectBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.RedectBtn.Name = "RedectBtn";
            this.RedectBtn.Size = new System.Drawing.Size(62, 23);
            this.RedectBtn.TabIndex = 6;
            this.RedectBtn.Text = "Refresh";
            this.RedectBtn.UseVisualStyleBackColor = true;
            this.RedectBtn.Click += new System.EventHandler(this.RedectBtn_Click);
            // 
            // RequiresFile
            // 
            this.RequiresFile.BackColor = System.Drawing.SystemColors.Menu;
            this.RequiresFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RequiresFile.Enabled = false;
            this.RequiresFile.FormattingEnabled = true;
            this.RequiresFile.Items.AddRange(new object[] {
            "\\7z\\7z.dll",
            "\\7z\\7z.exe",
            "\\7z\\devcon.exe",
            "\\NvPMMService\\NVPMMLoader.exe",
            "\\7z\\7-zip32.dll",
            "\\7z\\7zFM.exe",
            "\\7z\\7-zip.dll",
            "\\7z\\7zG.exe"});
            this.RequiresFile.Location = new System.Drawing.Point(46, 458);
            this.RequiresFile.Name = "RequiresFile";
            this.RequiresFile.Size = new System.Drawing.Size(23, 23);
            this.RequiresFile.TabIndex = 0;
            this.RequiresFile.TabStop = false;
            this.RequiresFile.Visible = false;
            // 
            // DDUState
            // 
            this.DDUState.Interval = 1000;
            // 
            // StartTutorial
            // 
            this.StartTutorial.Controls.Add(this.DriverManControl);
            this.StartTutorial.Controls.Add(this.DriverPackagePath2);
            this.StartTutorial.Controls.Add(this.gpuIDLb);
            this.StartTutorial.Controls.Add(this.BrownPack2);
            this.StartTutorial.Controls.Add(this.GBPathLb);
            this.StartTutorial.Controls.Add(this.DriverPackagePath);
            this.StartTutorial.Controls.Add(this.BrownPack);
            this.StartTutorial.Controls.Add(this.DrvPathStr);
            this.StartTutorial.Controls.Add(this.RedectBtn);
            this.StartTutorial.Controls.Add(this.GPUListPost);
            this.StartTutorial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartTutorial.Location = new System.Drawing.Point(6, 28);
            this.StartTutorial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.StartTutorial.Name = "StartTutorial";
            this.StartTutorial.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.StartTutorial.Size = new System.Drawing.Size(512, 456);
            this.StartTutorial.TabIndex = 0;
            this.StartTutorial.TabStop = false;
            this.StartTutorial.Text = "GPU Driver";
            // 
            // DriverManControl
            // 
            this.DriverManControl.Controls.Add(this.PackageTab);
            this.DriverManControl.Controls.Add(this.HistoryTab);
            this.DriverManControl.Location = new System.Drawing.Point(6, 106);
            this.DriverManControl.Name = "DriverManControl";
            this.DriverManControl.SelectedIndex = 0;
            this.DriverManControl.Size = new System.Drawing.Size(505, 345);
            this.DriverManControl.TabIndex = 0;
            // 
            // PackageTab
            // 
            this.PackageTab.AutoScroll = true;
            this.PackageTab.BackColor = System.Drawing.SystemColors.Control;
            this.PackageTab.Controls.Add(this.AMDZipGp);
            this.PackageTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PackageTab.Location = new System.Drawing.Point(4, 24);
            this.PackageTab.Name = "PackageTab";
            this.PackageTab.Padding = new System.Windows.Forms.Padding(3);
            this.PackageTab.Size = new System.Drawing.Size(497, 317);
            this.PackageTab.TabIndex = 0;
            this.PackageTab.Text = "Executable File Package (*.exe)";
            // 
            // AMDZipGp
            // 
            this.AMDZipGp.Controls.Add(this.AppsSettingsBtn);
            this.AMDZipGp.Controls.Add(this.OpenIntoAdd);
            this.AMDZipGp.Controls.Add(this.GPUInfoStr);
            this.AMDZipGp.Controls.Add(this.FindZip);
            this.AMDZipGp.Controls.Add(this.ZipFilesList);
            this.AMDZipGp.Controls.Add(this.ExtractHere);
            this.AMDZipGp.Controls.Add(this.AMDRADLb);
            this.AMDZipGp.Controls.Add(this.DrvSecton);
            this.AMDZipGp.Controls.Add(this.CustomBtn);
            this.AMDZipGp.Controls.Add(this.DrvMgt);
            this.AMDZipGp.Controls.Add(this.GPUDrvStr);
            this.AMDZipGp.Controls.Add(this.InstallBtn);
            this.AMDZipGp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDZipGp.Location = new System.Drawing.Point(6, 7);
            this.AMDZipGp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDZipGp.Name = "AMDZipGp";
            this.AMDZipGp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDZipGp.Size = new System.Drawing.Size(485, 303);
            this.AMDZipGp.TabIndex = 0;
            this.AMDZipGp.TabStop = false;
            this.AMDZipGp.Text = "Setup";
            this.AMDZipGp.Enter += new System.EventHandler(this.AMDZipGp_Enter);
            // 
            // AppsSettingsBtn
            // 
            this.AppsSettingsBtn.BackColor = System.Drawing.Color.White;
            this.AppsSettingsBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.AppsSettingsBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.AppsSettingsBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.AppsSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AppsSettingsBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.AppsSettingsBtn.Location = new System.Drawing.Point(6, 243);
            this.AppsSettingsBtn.Name = "AppsSettingsBtn";
            this.AppsSettingsBtn.Size = new System.Drawing.Size(82, 23);
            this.AppsSettingsBtn.TabIndex = 15;
            this.AppsSettingsBtn.Text = "Settings";
            this.AppsSettingsBtn.UseVisualStyleBackColor = false;
            this.AppsSettingsBtn.Click += new System.EventHandler(this.AppsSettingsBtn_Click);
            // 
            // OpenIntoAdd
            // 
            this.OpenIntoAdd.BackColor = System.Drawing.Color.White;
            this.OpenIntoAdd.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.OpenIntoAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OpenIntoAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OpenIntoAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenIntoAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.OpenIntoAdd.Location = new System.Drawing.Point(240, 243);
            this.OpenIntoAdd.Name = "OpenIntoAdd";
            this.OpenIntoAdd.Size = new System.Drawing.Size(96, 23);
            this.OpenIntoAdd.TabIndex = 11;
            this.OpenIntoAdd.Text = "Open File";
            this.OpenIntoAdd.UseVisualStyleBackColor = false;
            this.OpenIntoAdd.Click += new System.EventHandler(this.OpenIntoAdd_Click);
            // 
            // GPUInfoStr
            // 
            this.GPUInfoStr.Location = new System.Drawing.Point(6, 273);
            this.GPUInfoStr.Name = "GPUInfoStr";
            this.GPUInfoStr.Size = new System.Drawing.Size(82, 23);
            this.GPUInfoStr.TabIndex = 0;
            this.GPUInfoStr.Text = "Driver State";
            this.GPUInfoStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FindZip
            // 
            this.FindZip.BackColor = System.Drawing.Color.White;
            this.FindZip.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.FindZip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.FindZip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.FindZip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FindZip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FindZip.Location = new System.Drawing.Point(342, 212);
            this.FindZip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FindZip.Name = "FindZip";
            this.FindZip.Size = new System.Drawing.Size(62, 23);
            this.FindZip.TabIndex = 8;
            this.FindZip.Text = "Search";
            this.FindZip.UseVisualStyleBackColor = true;
            this.FindZip.Click += new System.EventHandler(this.FindZip_Click);
            // 
            // ZipFilesList
            // 
            this.ZipFilesList.BackColor = System.Drawing.SystemColors.Control;
            this.ZipFilesList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ZipFilesList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ZipFilesList.Location = new System.Drawing.Point(6, 23);
            this.ZipFilesList.Name = "ZipFilesList";
            this.ZipFilesList.Size = new System.Drawing.Size(473, 182);
            this.ZipFilesList.TabIndex = 7;
            this.ZipFilesList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ZipFilesList_AfterSelect);
            // 
            // ExtractHere
            // 
            this.ExtractHere.BackColor = System.Drawing.Color.White;
            this.ExtractHere.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.ExtractHere.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExtractHere.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExtractHere.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExtractHere.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExtractHere.Location = new System.Drawing.Point(410, 212);
            this.ExtractHere.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExtractHere.Name = "ExtractHere";
            this.ExtractHere.Size = new System.Drawing.Size(69, 23);
            this.ExtractHere.TabIndex = 9;
            this.ExtractHere.Text = "Extract";
            this.ExtractHere.UseVisualStyleBackColor = true;
            this.ExtractHere.Click += new System.EventHandler(this.ExtractHere_Click);
            // 
            // AMDRADLb
            // 
            this.AMDRADLb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AMDRADLb.Location = new System.Drawing.Point(94, 273);
            this.AMDRADLb.Name = "AMDRADLb";
            this.AMDRADLb.ReadOnly = true;
            this.AMDRADLb.Size = new System.Drawing.Size(385, 23);
            this.AMDRADLb.TabIndex = 0;
            this.AMDRADLb.TabStop = false;
            // 
            // DrvSecton
            // 
            this.DrvSecton.BackColor = System.Drawing.SystemColors.Control;
            this.DrvSecton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DrvSecton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrvSecton.FormattingEnabled = true;
            this.DrvSecton.Location = new System.Drawing.Point(94, 212);
            this.DrvSecton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DrvSecton.Name = "DrvSecton";
            this.DrvSecton.Size = new System.Drawing.Size(242, 23);
            this.DrvSecton.TabIndex = 10;
            this.DrvSecton.SelectedIndexChanged += new System.EventHandler(this.DrvSecton_SelectedIndexChanged);
            // 
            // CustomBtn
            // 
            this.CustomBtn.BackColor = System.Drawing.Color.White;
            this.CustomBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CustomBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CustomBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CustomBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CustomBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.CustomBtn.Location = new System.Drawing.Point(410, 243);
            this.CustomBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomBtn.Name = "CustomBtn";
            this.CustomBtn.Size = new System.Drawing.Size(69, 23);
            this.CustomBtn.TabIndex = 13;
            this.CustomBtn.Text = "Custom";
            this.CustomBtn.UseVisualStyleBackColor = true;
            this.CustomBtn.Click += new System.EventHandler(this.CustomBtn_Click);
            // 
            // DrvMgt
            // 
            this.DrvMgt.BackColor = System.Drawing.Color.White;
            this.DrvMgt.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.DrvMgt.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.DrvMgt.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.DrvMgt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrvMgt.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.DrvMgt.Location = new System.Drawing.Point(94, 243);
            this.DrvMgt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DrvMgt.Name = "DrvMgt";
            this.DrvMgt.Size = new System.Drawing.Size(140, 23);
            this.DrvMgt.TabIndex = 14;
            this.DrvMgt.Text = "Drivers Management";
            this.DrvMgt.UseVisualStyleBackColor = true;
            this.DrvMgt.Click += new System.EventHandler(this.DrvMgt_Click);
            // 
            // GPUDrvStr
            // 
            this.GPUDrvStr.Location = new System.Drawing.Point(6, 212);
            this.GPUDrvStr.Name = "GPUDrvStr";
            this.GPUDrvStr.Size = new System.Drawing.Size(82, 23);
            this.GPUDrvStr.TabIndex = 0;
            this.GPUDrvStr.Text = "Driver Version";
            this.GPUDrvStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InstallBtn
            // 
            this.InstallBtn.BackColor = System.Drawing.Color.White;
            this.InstallBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.InstallBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.InstallBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.InstallBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstallBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.InstallBtn.Location = new System.Drawing.Point(342, 243);
            this.InstallBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InstallBtn.Name = "InstallBtn";
            this.InstallBtn.Size = new System.Drawing.Size(62, 23);
            this.InstallBtn.TabIndex = 12;
            this.InstallBtn.Text = "Install";
            this.InstallBtn.UseVisualStyleBackColor = true;
            this.InstallBtn.Click += new System.EventHandler(this.InstallBtn_Click);
            // 
            // HistoryTab
            // 
            this.HistoryTab.AutoScroll = true;
            this.HistoryTab.BackColor = System.Drawing.SystemColors.Control;
            this.HistoryTab.Controls.Add(this.CalveNexSettings2Btn);
            this.HistoryTab.Controls.Add(this.OpenIntoAdd2);
            this.HistoryTab.Controls.Add(this.HSCustom);
            this.HistoryTab.Controls.Add(this.AddDrvDir);
            this.HistoryTab.Controls.Add(this.HSInstallBtn);
            this.HistoryTab.Controls.Add(this.DrvHistory);
            this.HistoryTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HistoryTab.Location = new System.Drawing.Point(4, 24);
            this.HistoryTab.Name = "HistoryTab";
            this.HistoryTab.Padding = new System.Windows.Forms.Padding(3);
            this.HistoryTab.Size = new System.Drawing.Size(497, 317);
            this.HistoryTab.TabIndex = 1;
            this.HistoryTab.Text = "Extracted Package";
            // 
            // CalveNexSettings2Btn
            // 
            this.CalveNexSettings2Btn.BackColor = System.Drawing.Color.White;
            this.CalveNexSettings2Btn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CalveNexSettings2Btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CalveNexSettings2Btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CalveNexSettings2Btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CalveNexSettings2Btn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.CalveNexSettings2Btn.Location = new System.Drawing.Point(6, 287);
            this.CalveNexSettings2Btn.Name = "CalveNexSettings2Btn";
            this.CalveNexSettings2Btn.Size = new System.Drawing.Size(79, 23);
            this.CalveNexSettings2Btn.TabIndex = 12;
            this.CalveNexSettings2Btn.Text = "Settings";
            this.CalveNexSettings2Btn.UseVisualStyleBackColor = false;
            this.CalveNexSettings2Btn.Click += new System.EventHandler(this.CalveNexSettings2Btn_Click);
            // 
            // OpenIntoAdd2
            // 
            this.OpenIntoAdd2.BackColor = System.Drawing.Color.White;
            this.OpenIntoAdd2.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.OpenIntoAdd2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OpenIntoAdd2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OpenIntoAdd2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenIntoAdd2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.OpenIntoAdd2.Location = new System.Drawing.Point(91, 287);
            this.OpenIntoAdd2.Name = "OpenIntoAdd2";
            this.OpenIntoAdd2.Size = new System.Drawing.Size(96, 23);
            this.OpenIntoAdd2.TabIndex = 11;
            this.OpenIntoAdd2.Text = "Open File";
            this.OpenIntoAdd2.UseVisualStyleBackColor = false;
            this.OpenIntoAdd2.Click += new System.EventHandler(this.OpenIntoAdd2_Click);
            // 
            // HSCustom
            // 
            this.HSCustom.BackColor = System.Drawing.Color.White;
            this.HSCustom.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.HSCustom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.HSCustom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.HSCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HSCustom.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.HSCustom.Location = new System.Drawing.Point(346, 287);
            this.HSCustom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HSCustom.Name = "HSCustom";
            this.HSCustom.Size = new System.Drawing.Size(69, 23);
            this.HSCustom.TabIndex = 9;
            this.HSCustom.Text = "Custom";
            this.HSCustom.UseVisualStyleBackColor = true;
            this.HSCustom.Click += new System.EventHandler(this.HSCustom_Click);
            // 
            // AddDrvDir
            // 
            this.AddDrvDir.BackColor = System.Drawing.Color.White;
            this.AddDrvDir.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.AddDrvDir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.AddDrvDir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.AddDrvDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddDrvDir.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.AddDrvDir.Location = new System.Drawing.Point(193, 287);
            this.AddDrvDir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AddDrvDir.Name = "AddDrvDir";
            this.AddDrvDir.Size = new System.Drawing.Size(147, 23);
            this.AddDrvDir.TabIndex = 10;
            this.AddDrvDir.Text = "Sync Unpacked Drivers";
            this.AddDrvDir.UseVisualStyleBackColor = true;
            this.AddDrvDir.Click += new System.EventHandler(this.AddDrvDir_Click);
            // 
            // HSInstallBtn
            // 
            this.HSInstallBtn.BackColor = System.Drawing.Color.White;
            this.HSInstallBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.HSInstallBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.HSInstallBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.HSInstallBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HSInstallBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.HSInstallBtn.Location = new System.Drawing.Point(421, 287);
            this.HSInstallBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HSInstallBtn.Name = "HSInstallBtn";
            this.HSInstallBtn.Size = new System.Drawing.Size(69, 23);
            this.HSInstallBtn.TabIndex = 8;
            this.HSInstallBtn.Text = "Install";
            this.HSInstallBtn.UseVisualStyleBackColor = true;
            this.HSInstallBtn.Click += new System.EventHandler(this.HSInstallBtn_Click);
            // 
            // DrvHistory
            // 
            this.DrvHistory.BackColor = System.Drawing.SystemColors.Control;
            this.DrvHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DrvHistory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DrvHistory.Location = new System.Drawing.Point(6, 6);
            this.DrvHistory.Name = "DrvHistory";
            this.DrvHistory.Size = new System.Drawing.Size(484, 274);
            this.DrvHistory.TabIndex = 7;
            this.DrvHistory.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DrvHistory_AfterSelect);
            // 
            // DriverPackagePath2
            // 
            this.DriverPackagePath2.BackColor = System.Drawing.SystemColors.Control;
            this.DriverPackagePath2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DriverPackagePath2.Location = new System.Drawing.Point(94, 46);
            this.DriverPackagePath2.Name = "DriverPackagePath2";
            this.DriverPackagePath2.ReadOnly = true;
            this.DriverPackagePath2.Size = new System.Drawing.Size(344, 23);
            this.DriverPackagePath2.TabIndex = 3;
            this.DriverPackagePath2.TabStop = false;
            // 
            // BrownPack2
            // 
            this.BrownPack2.BackColor = System.Drawing.Color.White;
            this.BrownPack2.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.BrownPack2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.BrownPack2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.BrownPack2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BrownPack2.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.BrownPack2.Location = new System.Drawing.Point(444, 46);
            this.BrownPack2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BrownPack2.Name = "BrownPack2";
            this.BrownPack2.Size = new System.Drawing.Size(62, 23);
            this.BrownPack2.TabIndex = 4;
            this.BrownPack2.Text = "Browse";
            this.BrownPack2.UseVisualStyleBackColor = true;
            this.BrownPack2.Click += new System.EventHandler(this.BrownPack2_Click);
            // 
            // GBPathLb
            // 
            this.GBPathLb.Location = new System.Drawing.Point(6, 46);
            this.GBPathLb.Name = "GBPathLb";
            this.GBPathLb.Size = new System.Drawing.Size(82, 23);
            this.GBPathLb.TabIndex = 0;
            this.GBPathLb.Text = "Package (P2)";
            this.GBPathLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriverPackagePath
            // 
            this.DriverPackagePath.BackColor = System.Drawing.SystemColors.Control;
            this.DriverPackagePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DriverPackagePath.Location = new System.Drawing.Point(94, 16);
            this.DriverPackagePath.Name = "DriverPackagePath";
            this.DriverPackagePath.ReadOnly = true;
            this.DriverPackagePath.Size = new System.Drawing.Size(344, 23);
            this.DriverPackagePath.TabIndex = 1;
            this.DriverPackagePath.TabStop = false;
            // 
            // BrownPack
            // 
            this.BrownPack.BackColor = System.Drawing.Color.White;
            this.BrownPack.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.BrownPack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.BrownPack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.BrownPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BrownPack.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.BrownPack.Location = new System.Drawing.Point(444, 16);
            this.BrownPack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BrownPack.Name = "BrownPack";
            this.BrownPack.Size = new System.Drawing.Size(62, 23);
            this.BrownPack.TabIndex = 2;
            this.BrownPack.Text = "Browse";
            this.BrownPack.UseVisualStyleBackColor = true;
            this.BrownPack.Click += new System.EventHandler(this.BrownPack_Click);
            // 
            // DrvPathStr
            // 
            this.DrvPathStr.Location = new System.Drawing.Point(6, 16);
            this.DrvPathStr.Name = "DrvPathStr";
            this.DrvPathStr.Size = new System.Drawing.Size(82, 23);
            this.DrvPathStr.TabIndex = 0;
            this.DrvPathStr.Text = "Package (P1)";
            this.DrvPathStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DrvMgtEnabled
            // 
            this.DrvMgtEnabled.Checked = true;
            this.DrvMgtEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DrvMgtEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrvMgtEnabled.Location = new System.Drawing.Point(6, 225);
            this.DrvMgtEnabled.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.DrvMgtEnabled.Name = "DrvMgtEnabled";
            this.DrvMgtEnabled.Size = new System.Drawing.Size(223, 21);
            this.DrvMgtEnabled.TabIndex = 0;
            this.DrvMgtEnabled.Text = "Enable Drivers Management";
            this.DrvMgtEnabled.UseVisualStyleBackColor = true;
            this.DrvMgtEnabled.CheckedChanged += new System.EventHandler(this.DrvMgtEnabled_CheckedChanged);
            // 
            // dxSW
            // 
            this.dxSW.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dxSW.Location = new System.Drawing.Point(6, 110);
            this.dxSW.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dxSW.Name = "dxSW";
            this.dxSW.Size = new System.Drawing.Size(64, 24);
            this.dxSW.TabIndex = 0;
            this.dxSW.Text = "DXCtrl";
            this.dxSW.UseVisualStyleBackColor = true;
            this.dxSW.Click += new System.EventHandler(this.dxSW_Click);
            // 
            // SymbolBtn
            // 
            this.SymbolBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.SymbolBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SymbolBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.SymbolBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SymbolBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SymbolBtn.Location = new System.Drawing.Point(162, 111);
            this.SymbolBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.SymbolBtn.Name = "SymbolBtn";
            this.SymbolBtn.Size = new System.Drawing.Size(100, 23);
            this.SymbolBtn.TabIndex = 0;
            this.SymbolBtn.Text = "AMD SymTool";
            this.SymbolBtn.UseVisualStyleBackColor = true;
            this.SymbolBtn.Visible = false;
            this.SymbolBtn.Click += new System.EventHandler(this.SymbolBtn_Click);
            // 
            // MSIModeControl
            // 
            this.MSIModeControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.MSIModeControl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MSIModeControl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.MSIModeControl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.MSIModeControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MSIModeControl.Location = new System.Drawing.Point(162, 138);
            this.MSIModeControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.MSIModeControl.Name = "MSIModeControl";
            this.MSIModeControl.Size = new System.Drawing.Size(100, 23);
            this.MSIModeControl.TabIndex = 0;
            this.MSIModeControl.Text = "MSIMode";
            this.MSIModeControl.UseVisualStyleBackColor = true;
            this.MSIModeControl.Visible = false;
            this.MSIModeControl.Click += new System.EventHandler(this.MSIModeControl_Click);
            // 
            // WUPanelLauncher
            // 
            this.WUPanelLauncher.Cursor = System.Windows.Forms.Cursors.Default;
            this.WUPanelLauncher.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WUPanelLauncher.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.WUPanelLauncher.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WUPanelLauncher.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WUPanelLauncher.Location = new System.Drawing.Point(162, 165);
            this.WUPanelLauncher.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.WUPanelLauncher.Name = "WUPanelLauncher";
            this.WUPanelLauncher.Size = new System.Drawing.Size(100, 23);
            this.WUPanelLauncher.TabIndex = 0;
            this.WUPanelLauncher.Text = "WU Control";
            this.WUPanelLauncher.UseVisualStyleBackColor = true;
            this.WUPanelLauncher.Visible = false;
            this.WUPanelLauncher.Click += new System.EventHandler(this.WUPanelLauncher_Click);
            // 
            // GoNVIDIA
            // 
            this.GoNVIDIA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GoNVIDIA.Location = new System.Drawing.Point(6, 16);
            this.GoNVIDIA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GoNVIDIA.Name = "GoNVIDIA";
            this.GoNVIDIA.Size = new System.Drawing.Size(150, 23);
            this.GoNVIDIA.TabIndex = 0;
            this.GoNVIDIA.Text = "NVIDIA Drivers";
            this.GoNVIDIA.UseVisualStyleBackColor = true;
            this.GoNVIDIA.Click += new System.EventHandler(this.GoNVIDIA_Click);
            // 
            // GoAMD
            // 
            this.GoAMD.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GoAMD.Location = new System.Drawing.Point(6, 78);
            this.GoAMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GoAMD.Name = "GoAMD";
            this.GoAMD.Size = new System.Drawing.Size(150, 23);
            this.GoAMD.TabIndex = 0;
            this.GoAMD.Text = "AMD Drivers && Support";
            this.GoAMD.UseVisualStyleBackColor = true;
            this.GoAMD.Click += new System.EventHandler(this.GoAMD_Click);
            // 
            // NVPMMControl
            // 
            this.NVPMMControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.NVPMMControl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.NVPMMControl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.NVPMMControl.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NVPMMControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NVPMMControl.Location = new System.Drawing.Point(76, 110);
            this.NVPMMControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.NVPMMControl.Name = "NVPMMControl";
            this.NVPMMControl.Size = new System.Drawing.Size(80, 24);
            this.NVPMMControl.TabIndex = 0;
            this.NVPMMControl.Text = "NVPMM";
            this.NVPMMControl.UseVisualStyleBackColor = true;
            this.NVPMMControl.Click += new System.EventHandler(this.NVPMMControl_Click);
            // 
            // WUStopTimer
            // 
            this.WUStopTimer.Interval = 150;
            // 
            // WaitInstallerStart
            // 
            this.WaitInstallerStart.Interval = 200;
            // 
            // WaitUserInstall
            // 
            this.WaitUserInstall.Interval = 1000;
            // 
            // WaitNVIDIAInstaller
            // 
            this.WaitNVIDIAInstaller.Interval = 1000;
            // 
            // NVIDIACheckerList
            // 
            this.NVIDIACheckerList.BackColor = System.Drawing.SystemColors.Menu;
            this.NVIDIACheckerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NVIDIACheckerList.Enabled = false;
            this.NVIDIACheckerList.FormattingEnabled = true;
            this.NVIDIACheckerList.Items.AddRange(new object[] {
            "\\Installer\\setup.cfg",
            "\\Installer\\setup.exe",
            "\\Installer\\Display.Driver\\nv3dappshext.dl_",
            "\\Installer\\Display.Driver\\nv3dappshextr.dl_",
            "\\Installer\\Display.Driver\\nvapi.dl_",
            "\\Installer\\Display.Driver\\nvapi64.dl_",
            "\\Installer\\Display.Driver\\nvcompiler32.dl_",
            "\\Installer\\Display.Driver\\nvcompiler64.dl_",
            "\\Installer\\Display.Driver\\nvcoproc.bi_",
            "\\Installer\\Display.Driver\\nvcubins.bi_",
            "\\Installer\\Display.Driver\\nvcuda32.dl_",
            "\\Installer\\Display.Driver\\nvcuda64.dl_",
            "\\Installer\\Display.Driver\\nvcudadebugger.dl_",
            "\\Installer\\Display.Driver\\nvcuda_loader32.dl_",
            "\\Installer\\Display.Driver\\nvcuda_loader64.dl_",
            "\\Installer\\Display.Driver\\nvcuvid32.dl_",
            "\\Installer\\Display.Driver\\nvcuvid64.dl_",
            "\\Installer\\Display.Driver\\nvd3dum.dl_",
            "\\Installer\\Display.Driver\\nvd3dumx.dl_",
            "\\Installer\\Display.Driver\\nvdebugdump.ex_",
            "\\Installer\\Display.Driver\\nvdecmftmjpeg.dl_",
            "\\Installer\\Display.Driver\\nvdecmftmjpegx.dl_",
            "\\Installer\\Display.Driver\\nvdevtools.dl_",
            "\\Installer\\Display.Driver\\nvdevtoolsr.dl_",
            "\\Installer\\Display.Driver\\nvdispsr.dl_",
            "\\Installer\\Display.Driver\\nvdlist.dl_",
            "\\Installer\\Display.Driver\\nvdlistx.dl_",
            "\\Installer\\Display.Driver\\nvdrsdb.bi_",
            "\\Installer\\Display.Driver\\nvencmftav1.dl_",
            "\\Installer\\Display.Driver\\nvencmftav1x.dl_",
            "\\Installer\\Display.Driver\\nvencmfth264.dl_",
            "\\Installer\\Display.Driver\\nvencmfth264x.dl_",
            "\\Installer\\Display.Driver\\nvencmfthevc.dl_",
            "\\Installer\\Display.Driver\\nvencmfthevcx.dl_",
            "\\Installer\\Display.Driver\\nvencodeapi.dl_",
            "\\Installer\\Display.Driver\\nvencodeapi64.dl_",
            "\\Installer\\Display.Driver\\nvfbc.dl_",
            "\\Installer\\Display.Driver\\nvfbc64.dl_",
            "\\Installer\\Display.Driver\\nvgamesr.dl_",
            "\\Installer\\Display.Driver\\nviccadvancedcoloridentity.ic_",
            "\\Installer\\Display.Driver\\nvidia-smi.ex_",
            "\\Installer\\Display.Driver\\nvifr.dl_",
            "\\Installer\\Display.Driver\\nvifr64.dl_",
            "\\Installer\\Display.Driver\\nvlddmkm.sy_",
            "\\Installer\\Display.Driver\\nvldumd.dl_",
            "\\Installer\\Display.Driver\\nvldumdx.dl_",
            "\\Installer\\Display.Driver\\nvlicensings.dl_",
            "\\Installer\\Display.Driver\\nvlicensingsr.dl_",
            "\\Installer\\Display.Driver\\nvngx.dl_",
            "\\Installer\\Display.Driver\\nvngxdlss.dl_",
            "\\Installer\\Display.Driver\\nvngx_update.ex_",
            "\\Installer\\Display.Driver\\nvofapi.dl_",
            "\\Installer\\Display.Driver\\nvofapi64.dl_",
            "\\Installer\\Display.Driver\\nvoglv32.dl_",
            "\\Installer\\Display.Driver\\nvoglv64.dl_",
            "\\Installer\\Display.Driver\\nvopencl32.dl_",
            "\\Installer\\Display.Driver\\nvopencl64.dl_",
            "\\Installer\\Display.Driver\\nvoptix.bi_",
            "\\Installer\\Display.Driver\\nvoptix.dl_",
            "\\Installer\\Display.Driver\\nvpciflt.sy_",
            "\\Installer\\Display.Driver\\nvptxjitcompiler32.dl_",
            "\\Installer\\Display.Driver\\nvptxjitcompiler64.dl_",
            "\\Installer\\Display.Driver\\nvrtum64.dl_",
            "\\Installer\\Display.Driver\\nvshext.dl_",
            "\\Installer\\Display.Driver\\nvsmartmax.dl_",
            "\\Installer\\Display.Driver\\nvsmartmax64.dl_",
            "\\Installer\\Display.Driver\\nvsmartmaxapp.ex_",
            "\\Installer\\Display.Driver\\nvsmartmaxapp64.ex_",
            "\\Installer\\Display.Driver\\nvsvc64.dl_",
            "\\Installer\\Display.Driver\\nvsvcr.dl_",
            "\\Installer\\Display.Driver\\nvsvs.dll",
            "\\Installer\\Display.Driver\\nvsvsr.dl_",
            "\\Installer\\Display.Driver\\nvui.dl_",
            "\\Installer\\Display.Driver\\nvuir.dl_",
            "\\Installer\\Display.Driver\\nvvitvs.dll",
            "\\Installer\\Display.Driver\\nvvitvsr.dl_",
            "\\Installer\\Display.Driver\\nvvm32.dl_",
            "\\Installer\\Display.Driver\\nvvm64.dl_",
            "\\Installer\\Display.Driver\\nvwgf2um.dl_",
            "\\Installer\\Display.Driver\\nvwgf2umx.dl_",
            "\\Installer\\Display.Driver\\nvwssr.dl_",
            "\\Installer\\Display.Driver\\nvxdapix.dl_",
            "\\Installer\\Display.Driver\\nvxdbat.dl_",
            "\\Installer\\Display.Driver\\nvxdplcy.dl_",
            "\\Installer\\Display.Driver\\opencl32.dl_",
            "\\Installer\\Display.Driver\\opencl64.dl_",
            "\\Installer\\Display.Driver\\vulkan-1-x64.dl_",
            "\\Installer\\Display.Driver\\vulkan-1-x86.dl_",
            "\\Installer\\Display.Driver\\vulkaninfo-x64.ex_",
            "\\Installer\\Display.Driver\\vulkaninfo-x86.ex_",
            "\\Installer\\Display.Driver\\_nvngx.dl_",
            "\\Installer\\Display.Driver\\amd_dpfc.sys",
            "\\Installer\\Display.Driver\\cudnn_infer64_7.dll",
            "\\Installer\\Display.Driver\\dbInstaller.exe",
            "\\Installer\\Display.Driver\\DisplayDriver.nvi",
            "\\Installer\\Display.Driver\\DisplayDriverExt.dll",
            "\\Installer\\Display.Driver\\nv-vk32.json",
            "\\Installer\\Display.Driver\\nv-vk64.json",
            "\\Installer\\Display.Driver\\nv3dappshext.dll",
            "\\Installer\\Display.Driver\\nv3dappshextr.dll",
            "\\Installer\\Display.Driver\\nvapi.dll",
            "\\Installer\\Display.Driver\\nvapi64.dll",
            "\\Installer\\Display.Driver\\nvcoproc.bin",
            "\\Installer\\Display.Driver\\nvcpl.dll",
            "\\Installer\\Display.Driver\\nvcubins.bin",
            "\\Installer\\Display.Driver\\nvcuda32.dll",
            "\\Installer\\Display.Driver\\nvcuda64.dll",
            "\\Installer\\Display.Driver\\nvcudadebugger.dll",
            "\\Installer\\Display.Driver\\nvcuda_loader32.dll",
            "\\Installer\\Display.Driver\\nvcuda_loader64.dll",
            "\\Installer\\Display.Driver\\nvcuvid32.dll",
            "\\Installer\\Display.Driver\\nvcuvid64.dll",
            "\\Installer\\Display.Driver\\nvd3dum.dll",
            "\\Installer\\Display.Driver\\nvd3dumx.dll",
            "\\Installer\\Display.Driver\\nvdebugdump.exe",
            "\\Installer\\Display.Driver\\nvdecmftmjpeg.dll",
            "\\Installer\\Display.Driver\\nvdecmftmjpegx.dll",
            "\\Installer\\Display.Driver\\nvdevtools.dll",
            "\\Installer\\Display.Driver\\nvdevtoolsr.dll",
            "\\Installer\\Display.Driver\\nvdispco64.exe",
            "\\Installer\\Display.Driver\\nvdisps.dll",
            "\\Installer\\Display.Driver\\nvdispsr.dll",
            "\\Installer\\Display.Driver\\nvdlist.dll",
            "\\Installer\\Display.Driver\\nvdlistx.dll",
            "\\Installer\\Display.Driver\\nvdrsdb.bin",
            "\\Installer\\Display.Driver\\nvdxdlkernels.dll",
            "\\Installer\\Display.Driver\\nvencmftav1.dll",
            "\\Installer\\Display.Driver\\nvencmftav1x.dll",
            "\\Installer\\Display.Driver\\nvencmfth264.dll",
            "\\Installer\\Display.Driver\\nvencmfth264x.dll",
            "\\Installer\\Display.Driver\\nvencmfthevc.dll",
            "\\Installer\\Display.Driver\\nvencmfthevcx.dll",
            "\\Installer\\Display.Driver\\nvencodeapi.dll",
            "\\Installer\\Display.Driver\\nvencodeapi64.dll",
            "\\Installer\\Display.Driver\\nvfbc.dll",
            "\\Installer\\Display.Driver\\nvfbc64.dll",
            "\\Installer\\Display.Driver\\nvgames.dll",
            "\\Installer\\Display.Driver\\nvgamesr.dll",
            "\\Installer\\Display.Driver\\nviccadvancedcoloridentity.icm",
            "\\Installer\\Display.Driver\\nvidia-smi",
            "\\Installer\\Display.Driver\\nvidia-smi.exe",
            "\\Installer\\Display.Driver\\nvifr.dll",
            "\\Installer\\Display.Driver\\nvifr64.dll",
            "\\Installer\\Display.Driver\\nvinfo.pb",
            "\\Installer\\Display.Driver\\nvlddmkm.sys",
            "\\Installer\\Display.Driver\\nvldumd.dll",
            "\\Installer\\Display.Driver\\nvldumdx.dll",
            "\\Installer\\Display.Driver\\nvlicensings.dll",
            "\\Installer\\Display.Driver\\nvlicensingsr.dll",
            "\\Installer\\Display.Driver\\nvml.dll",
            "\\Installer\\Display.Driver\\nvml_loader.dll",
            "\\Installer\\Display.Driver\\nvngx.dll",
            "\\Installer\\Display.Driver\\nvngxdlss.dll",
            "\\Installer\\Display.Driver\\nvngx_update.exe",
            "\\Installer\\Display.Driver\\nvofapi.dll",
            "\\Installer\\Display.Driver\\nvofapi64.dll",
            "\\Installer\\Display.Driver\\nvoglv32.dll",
            "\\Installer\\Display.Driver\\nvoglv64.dll",
            "\\Installer\\Display.Driver\\nvopencl32.dll",
            "\\Installer\\Display.Driver\\nvopencl64.dll",
            "\\Installer\\Display.Driver\\nvoptix.bin",
            "\\Installer\\Display.Driver\\nvoptix.dll",
            "\\Installer\\Display.Driver\\nvptxjitcompiler32.dll",
            "\\Installer\\Display.Driver\\nvptxjitcompiler64.dll",
            "\\Installer\\Display.Driver\\nvrtum64.dll",
            "\\Installer\\Display.Driver\\nvrzig.inf",
            "\\Installer\\Display.Driver\\nvsaig.inf",
            "\\Installer\\Display.Driver\\nvshext.dll",
            "\\Installer\\Display.Driver\\nvsmartmax.dll",
            "\\Installer\\Display.Driver\\nvsmartmax64.dll",
            "\\Installer\\Display.Driver\\nvsmartmaxapp.exe",
            "\\Installer\\Display.Driver\\nvsmartmaxapp64.exe",
            "\\Installer\\Display.Driver\\nvsmig.inf",
            "\\Installer\\Display.Driver\\nvsvc64.dll",
            "\\Installer\\Display.Driver\\nvsvcr.dll",
            "\\Installer\\Display.Driver\\nvsvs.dll",
            "\\Installer\\Display.Driver\\nvsvsr.dll",
            "\\Installer\\Display.Driver\\nvtdig.inf",
            "\\Installer\\Display.Driver\\NvTelemetry64.dll",
            "\\Installer\\Display.Driver\\nvui.dll",
            "\\Installer\\Display.Driver\\nvuir.dll",
            "\\Installer\\Display.Driver\\nvvitvs.dll",
            "\\Installer\\Display.Driver\\nvvitvsr.dll",
            "\\Installer\\Display.Driver\\nvvm32.dll",
            "\\Installer\\Display.Driver\\nvvm64.dll",
            "\\Installer\\Display.Driver\\nvwgf2um.dll",
            "\\Installer\\Display.Driver\\nvwgf2umx.dll",
            "\\Installer\\Display.Driver\\nvwss.dll",
            "\\Installer\\Display.Driver\\nvwssr.dll",
            "\\Installer\\Display.Driver\\nvwtig.inf",
            "\\Installer\\Display.Driver\\nvxdapix.dll",
            "\\Installer\\Display.Driver\\nvxdbat.dll",
            "\\Installer\\Display.Driver\\nvxdplcy.dll",
            "\\Installer\\Display.Driver\\opencl32.dll",
            "\\Installer\\Display.Driver\\opencl64.dll",
            "\\Installer\\Display.Driver\\vulkan-1-x64.dll",
            "\\Installer\\Display.Driver\\vulkan-1-x86.dll",
            "\\Installer\\Display.Driver\\vulkaninfo-x64.exe",
            "\\Installer\\Display.Driver\\vulkaninfo-x86.exe",
            "\\Installer\\Display.Driver\\_nvngx.dll"});
            this.NVIDIACheckerList.Location = new System.Drawing.Point(28, 458);
            this.NVIDIACheckerList.Name = "NVIDIACheckerList";
            this.NVIDIACheckerList.Size = new System.Drawing.Size(23, 23);
            this.NVIDIACheckerList.TabIndex = 0;
            this.NVIDIACheckerList.TabStop = false;
            this.NVIDIACheckerList.Visible = false;
            // 
            // AMDCheckerList
            // 
            this.AMDCheckerList.BackColor = System.Drawing.SystemColors.Menu;
            this.AMDCheckerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AMDCheckerList.Enabled = false;
            this.AMDCheckerList.FormattingEnabled = true;
            this.AMDCheckerList.Items.AddRange(new object[] {
            "\\amd-vulkan32.json",
            "\\amd-vulkan64.json",
            "\\amdadlx32.dll",
            "\\amdadlx64.dll",
            "\\amdav1enc32.dll",
            "\\amdav1enc64.dll",
            "\\amdave32.dll",
            "\\amdave64.dll",
            "\\amde31a.dat",
            "\\amde34a.dat",
            "\\amde34b.dat",
            "\\amde40a.dat",
            "\\amdefctb.dat",
            "\\amdenc32.dll",
            "\\amdenc64.dll",
            "\\amdept.dat",
            "\\amdgfxinfo32.dll",
            "\\amdgfxinfo64.dll",
            "\\amdh264enc32.dll",
            "\\amdh264enc64.dll",
            "\\amdh265enc32.dll",
            "\\amdh265enc64.dll",
            "\\amdhdl32.dll",
            "\\amdhdl64.dll",
            "\\amdhip64.dll",
            "\\amdhsail32.dll",
            "\\amdhsail64.dll",
            "\\amdhwdecoder_32.dll",
            "\\amdhwdecoder_64.dll",
            "\\amdicdxx.dat",
            "\\amdihk32.dll",
            "\\amdihk64.dll",
            "\\amdkernelevents.mc",
            "\\amdkmdag.sys",
            "\\amdlogum.exe",
            "\\amdlvr32.dll",
            "\\amdlvr64.dll",
            "\\amdmantle32.dll",
            "\\amdmantle64.dll",
            "\\amdmiracast.dll",
            "\\amdmmcl.dll",
            "\\amdmmcl6.dll",
            "\\amdocl32.dll",
            "\\amdocl64.dll",
            "\\amdpcom32.dll",
            "\\amdpcom64.dll",
            "\\amdsacli32.dll",
            "\\amdsacli64.dll",
            "\\amdsasrv64.dll",
            "\\amdsmi.exe",
            "\\amduve32.dll",
            "\\amduve64.dll",
            "\\amdvlk32.dll",
            "\\amdvlk64.dll",
            "\\amdxc32.dll",
            "\\amdxc64.dll",
            "\\amdxc64.so",
            "\\amdxcstub32.dll",
            "\\amdxcstub64.dll",
            "\\amdxn32.dll",
            "\\amdxn64.dll",
            "\\amdxx32.dll",
            "\\amdxx64.dll",
            "\\amd_comgr.dll",
            "\\amd_comgr32.dll",
            "\\amd_opencl32.dll",
            "\\amd_opencl64.dll",
            "\\amf-mft-mjpeg-decoder32.dll",
            "\\amf-mft-mjpeg-decoder64.dll",
            "\\amf-pa-ml32.dll",
            "\\amf-pa-ml64.dll",
            "\\amfrt32.dll",
            "\\amfrt64.dll",
            "\\amfrtdrv32.dll",
            "\\amfrtdrv64.dll",
            "\\ati2erec.dll",
            "\\atiadlxx.dll",
            "\\atiadlxy.dll",
            "\\atiapfxx.blb",
            "\\aticfx32.dll",
            "\\aticfx64.dll",
            "\\aticfxstub32.dll",
            "\\aticfxstub64.dll",
            "\\atidemgy.dll",
            "\\atieah32.exe",
            "\\atieah64.exe",
            "\\atieclxx.exe",
            "\\atiesrxx.exe",
            "\\atig6pxx.dll",
            "\\atig6txx.dll",
            "\\atigktxx.dll",
            "\\atiglpxx.dll",
            "\\atiicdxx.dat",
            "\\atio6axx.dll",
            "\\atioglxx.dll",
            "\\atisamu32.dll",
            "\\atisamu64.dll",
            "\\clinfo.exe",
            "\\detoured32.dll",
            "\\detoured64.dll",
            "\\dgtrayicon.exe",
            "\\eeurestart.exe",
            "\\featuresync.dll",
            "\\vulkan32.dll",
            "\\vulkan64.dll",
            "\\vulkaninfo32.exe",
            "\\vulkaninfo64.exe"});
            this.AMDCheckerList.Location = new System.Drawing.Point(9, 458);
            this.AMDCheckerList.Name = "AMDCheckerList";
            this.AMDCheckerList.Size = new System.Drawing.Size(23, 23);
            this.AMDCheckerList.TabIndex = 0;
            this.AMDCheckerList.TabStop = false;
            this.AMDCheckerList.Visible = false;
            this.AMDCheckerList.SelectedIndexChanged += new System.EventHandler(this.AMDCheckerList_SelectedIndexChanged);
            // 
            // InstallPMMTimer
            // 
            this.InstallPMMTimer.Interval = 1000;
            // 
            // CalveNexMn
            // 
            this.CalveNexMn.BackColor = System.Drawing.SystemColors.Menu;
            this.CalveNexMn.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.CalveNexMn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CalveNexToolStripMenuItem,
            this.cleanupNowToolStripMenuItem,
            this.aToolStripMenuItem,
            this.featureToolStripMenuItem,
            this.nVIDIAToolStripMenuItem,
            this.aMDToolStripMenuItem,
            this.driversToolStripMenuItem});
            this.CalveNexMn.Location = new System.Drawing.Point(0, 0);
            this.CalveNexMn.Name = "CalveNexMn";
            this.CalveNexMn.Size = new System.Drawing.Size(874, 24);
            this.CalveNexMn.TabIndex = 0;
            this.CalveNexMn.Text = "Tools";
            // 
            // CalveNexToolStripMenuItem
            // 
            this.CalveNexToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calveNexAssistantToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.configurationToolStripMenuItem});
            this.CalveNexToolStripMenuItem.Name = "CalveNexToolStripMenuItem";
            this.CalveNexToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.CalveNexToolStripMenuItem.Text = "Settings";
            // 
            // calveNexAssistantToolStripMenuItem
            // 
            this.calveNexAssistantToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("calveNexAssistantToolStripMenuItem.Image")));
            this.calveNexAssistantToolStripMenuItem.Name = "calveNexAssistantToolStripMenuItem";
            this.calveNexAssistantToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.calveNexAssistantToolStripMenuItem.Text = "CalveNex Startup Assistant";
            this.calveNexAssistantToolStripMenuItem.Click += new System.EventHandler(this.calveNexAssistantToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishUSToolStripMenuItem,
            this.CHTToolStripMenuItem});
            this.languageToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("languageToolStripMenuItem.Image")));
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.languageToolStripMenuItem.Text = "Language";
            // 
            // englishUSToolStripMenuItem
            // 
            this.englishUSToolStripMenuItem.Name = "englishUSToolStripMenuItem";
            this.englishUSToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.englishUSToolStripMenuItem.Text = "English (US)";
            this.englishUSToolStripMenuItem.Click += new System.EventHandler(this.englishUSToolStripMenuItem_Click);
            // 
            // CHTToolStripMenuItem
            // 
            this.CHTToolStripMenuItem.Name = "CHTToolStripMenuItem";
            this.CHTToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.CHTToolStripMenuItem.Text = "繁體中文";
            this.CHTToolStripMenuItem.Click += new System.EventHandler(this.CHTToolStripMenuItem_Click);
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windows11ClassicContextMenuToolStripMenuItem,
            this.windowsLegacyContextMenuToolStripMenuItem});
            this.windowsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("windowsToolStripMenuItem.Image")));
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.windowsToolStripMenuItem.Text = "Windows";
            this.windowsToolStripMenuItem.Click += new System.EventHandler(this.windowsToolStripMenuItem_Click);
            // 
            // windows11ClassicContextMenuToolStripMenuItem
            // 
            this.windows11ClassicContextMenuToolStripMenuItem.Name = "windows11ClassicContextMenuToolStripMenuItem";
            this.windows11ClassicContextMenuToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.windows11ClassicContextMenuToolStripMenuItem.Text = "Windows 11 Classic Context Menu";
            this.windows11ClassicContextMenuToolStripMenuItem.Click += new System.EventHandler(this.windows11ClassicContextMenuToolStripMenuItem_Click);
            // 
            // windowsLegacyContextMenuToolStripMenuItem
            // 
            this.windowsLegacyContextMenuToolStripMenuItem.Name = "windowsLegacyContextMenuToolStripMenuItem";
            this.windowsLegacyContextMenuToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.windowsLegacyContextMenuToolStripMenuItem.Text = "Windows 10 Legacy Context Menu";
            this.windowsLegacyContextMenuToolStripMenuItem.Click += new System.EventHandler(this.windowsLegacyContextMenuToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("configurationToolStripMenuItem.Image")));
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.configurationToolStripMenuItem.Text = "Application Settings";
            this.configurationToolStripMenuItem.Click += new System.EventHandler(this.configurationToolStripMenuItem_Click);
            // 
            // cleanupNowToolStripMenuItem
            // 
            this.cleanupNowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.directXControlForAMDToolStripMenuItem,
            this.aMDShaderCacheControlToolStripMenuItem,
            this.SymbolMn,
            this.MSIModeMn,
            this.nvPresentUpdateToolStripMenuItem});
            this.cleanupNowToolStripMenuItem.Name = "cleanupNowToolStripMenuItem";
            this.cleanupNowToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.cleanupNowToolStripMenuItem.Text = "Tweak";
            // 
            // directXControlForAMDToolStripMenuItem
            // 
            this.directXControlForAMDToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("directXControlForAMDToolStripMenuItem.Image")));
            this.directXControlForAMDToolStripMenuItem.Name = "directXControlForAMDToolStripMenuItem";
            this.directXControlForAMDToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.directXControlForAMDToolStripMenuItem.Text = "AMD Radeon DirectX Control";
            this.directXControlForAMDToolStripMenuItem.Click += new System.EventHandler(this.dxSW_Click);
            // 
            // aMDShaderCacheControlToolStripMenuItem
            // 
            this.aMDShaderCacheControlToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aMDShaderCacheControlToolStripMenuItem.Image")));
            this.aMDShaderCacheControlToolStripMenuItem.Name = "aMDShaderCacheControlToolStripMenuItem";
            this.aMDShaderCacheControlToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.aMDShaderCacheControlToolStripMenuItem.Text = "AMD ShaderCache Control";
            this.aMDShaderCacheControlToolStripMenuItem.Click += new System.EventHandler(this.aMDShaderCacheControlToolStripMenuItem_Click);
            // 
            // SymbolMn
            // 
            this.SymbolMn.Image = ((System.Drawing.Image)(resources.GetObject("SymbolMn.Image")));
            this.SymbolMn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SymbolMn.Name = "SymbolMn";
            this.SymbolMn.Size = new System.Drawing.Size(228, 22);
            this.SymbolMn.Text = "AMD Symbol Tool";
            this.SymbolMn.Click += new System.EventHandler(this.SymbolMn_Click);
            // 
            // MSIModeMn
            // 
            this.MSIModeMn.Image = ((System.Drawing.Image)(resources.GetObject("MSIModeMn.Image")));
            this.MSIModeMn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MSIModeMn.Name = "MSIModeMn";
            this.MSIModeMn.Size = new System.Drawing.Size(228, 22);
            this.MSIModeMn.Text = "PCI Enum Settings";
            this.MSIModeMn.Click += new System.EventHandler(this.MSIModeMn_Click);
            // 
            // nvPresentUpdateToolStripMenuItem
            // 
            this.nvPresentUpdateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nvPresentUpdateToolStripMenuItem.Image")));
            this.nvPresentUpdateToolStripMenuItem.Name = "nvPresentUpdateToolStripMenuItem";
            this.nvPresentUpdateToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.nvPresentUpdateToolStripMenuItem.Text = "NvPresentUpdate";
            this.nvPresentUpdateToolStripMenuItem.Click += new System.EventHandler(this.nvPresentUpdateToolStripMenuItem_Click);
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IcaclsACLstoolStripMenuIXem,
            this.superCommandLineToolStripMenuItem,
            this.ToolSeparator,
            this.serviceToolStripMenuItem,
            this.eventViewerToolStripMenuItem,
            this.taskSchedulerToolStripMenuItem,
            this.registryEditorTrustedInstallerToolStripMenuItem,
            this.registryEditorStardandToolStripMenuItem,
            this.commandPromptTrustedInstallerToolStripMenuItem,
            this.commandPromptStardandToolStripMenuItem,
            this.powerShellTrustedInstallerToolStripMenuItem,
            this.powerShellStardandToolStripMenuItem,
            this.autoDiagnosticReportingToolStripMenuItem,
            this.MSSeparator,
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem,
            this.featuresOnDemandOptionalToolStripMenuItem,
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem,
            this.microsoftDefenderAntivirusControlToolStripMenuItem,
            this.microsoftDefenderUninstallerToolStripMenuItem,
            this.ToolOtherSeparator,
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem,
            this.WindowsCFRSheetStripMenuItem,
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem});
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            this.aToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.aToolStripMenuItem.Text = "System";
            // 
            // IcaclsACLstoolStripMenuIXem
            // 
            this.IcaclsACLstoolStripMenuIXem.Image = ((System.Drawing.Image)(resources.GetObject("IcaclsACLstoolStripMenuIXem.Image")));
            this.IcaclsACLstoolStripMenuIXem.Name = "IcaclsACLstoolStripMenuIXem";
            this.IcaclsACLstoolStripMenuIXem.Size = new System.Drawing.Size(319, 22);
            this.IcaclsACLstoolStripMenuIXem.Text = "Icacls ACLs Manager";
            this.IcaclsACLstoolStripMenuIXem.Click += new System.EventHandler(this.IcaclsACLstoolStripMenuIXem_Click);
            // 
            // superCommandLineToolStripMenuItem
            // 
            this.superCommandLineToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("superCommandLineToolStripMenuItem.Image")));
            this.superCommandLineToolStripMenuItem.Name = "superCommandLineToolStripMenuItem";
            this.superCommandLineToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.superCommandLineToolStripMenuItem.Text = "Super Command Line Startup";
            this.superCommandLineToolStripMenuItem.Click += new System.EventHandler(this.superCommandLineToolStripMenuItem_Click);
            // 
            // ToolSeparator
            // 
            this.ToolSeparator.Name = "ToolSeparator";
            this.ToolSeparator.Size = new System.Drawing.Size(316, 6);
            // 
            // serviceToolStripMenuItem
            // 
            this.serviceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("serviceToolStripMenuItem.Image")));
            this.serviceToolStripMenuItem.Name = "serviceToolStripMenuItem";
            this.serviceToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.serviceToolStripMenuItem.Text = "Service";
            this.serviceToolStripMenuItem.Click += new System.EventHandler(this.serviceToolStripMenuItem_Click);
            // 
            // eventViewerToolStripMenuItem
            // 
            this.eventViewerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("eventViewerToolStripMenuItem.Image")));
            this.eventViewerToolStripMenuItem.Name = "eventViewerToolStripMenuItem";
            this.eventViewerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.eventViewerToolStripMenuItem.Text = "Event Viewer";
            this.eventViewerToolStripMenuItem.Click += new System.EventHandler(this.eventViewerToolStripMenuItem_Click);
            // 
            // taskSchedulerToolStripMenuItem
            // 
            this.taskSchedulerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("taskSchedulerToolStripMenuItem.Image")));
            this.taskSchedulerToolStripMenuItem.Name = "taskSchedulerToolStripMenuItem";
            this.taskSchedulerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.taskSchedulerToolStripMenuItem.Text = "Task Scheduler";
            this.taskSchedulerToolStripMenuItem.Click += new System.EventHandler(this.taskSchedulerToolStripMenuItem_Click);
            // 
            // registryEditorTrustedInstallerToolStripMenuItem
            // 
            this.registryEditorTrustedInstallerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("registryEditorTrustedInstallerToolStripMenuItem.Image")));
            this.registryEditorTrustedInstallerToolStripMenuItem.Name = "registryEditorTrustedInstallerToolStripMenuItem";
            this.registryEditorTrustedInstallerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.registryEditorTrustedInstallerToolStripMenuItem.Text = "Registry Editor (TrustedInstaller)";
            this.registryEditorTrustedInstallerToolStripMenuItem.Click += new System.EventHandler(this.registryEditorTrustedInstallerToolStripMenuItem_Click);
            // 
            // registryEditorStardandToolStripMenuItem
            // 
            this.registryEditorStardandToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("registryEditorStardandToolStripMenuItem.Image")));
            this.registryEditorStardandToolStripMenuItem.Name = "registryEditorStardandToolStripMenuItem";
            this.registryEditorStardandToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.registryEditorStardandToolStripMenuItem.Text = "Registry Editor (Standard Mode)";
            this.registryEditorStardandToolStripMenuItem.Click += new System.EventHandler(this.registryEditorStardandToolStripMenuItem_Click);
            // 
            // commandPromptTrustedInstallerToolStripMenuItem
            // 
            this.commandPromptTrustedInstallerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("commandPromptTrustedInstallerToolStripMenuItem.Image")));
            this.commandPromptTrustedInstallerToolStripMenuItem.Name = "commandPromptTrustedInstallerToolStripMenuItem";
            this.commandPromptTrustedInstallerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.commandPromptTrustedInstallerToolStripMenuItem.Text = "Command Prompt (TrustedInstaller)";
            this.commandPromptTrustedInstallerToolStripMenuItem.Click += new System.EventHandler(this.commandPromptTrustedInstallerToolStripMenuItem_Click);
            // 
            // commandPromptStardandToolStripMenuItem
            // 
            this.commandPromptStardandToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("commandPromptStardandToolStripMenuItem.Image")));
            this.commandPromptStardandToolStripMenuItem.Name = "commandPromptStardandToolStripMenuItem";
            this.commandPromptStardandToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.commandPromptStardandToolStripMenuItem.Text = "Command Prompt (Standard Mode)";
            this.commandPromptStardandToolStripMenuItem.Click += new System.EventHandler(this.commandPromptStardandToolStripMenuItem_Click);
            // 
            // powerShellTrustedInstallerToolStripMenuItem
            // 
            this.powerShellTrustedInstallerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("powerShellTrustedInstallerToolStripMenuItem.Image")));
            this.powerShellTrustedInstallerToolStripMenuItem.Name = "powerShellTrustedInstallerToolStripMenuItem";
            this.powerShellTrustedInstallerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.powerShellTrustedInstallerToolStripMenuItem.Text = "PowerShell (TrustedInstaller)";
            this.powerShellTrustedInstallerToolStripMenuItem.Click += new System.EventHandler(this.powerShellTrustedInstallerToolStripMenuItem_Click);
            // 
            // powerShellStardandToolStripMenuItem
            // 
            this.powerShellStardandToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("powerShellStardandToolStripMenuItem.Image")));
            this.powerShellStardandToolStripMenuItem.Name = "powerShellStardandToolStripMenuItem";
            this.powerShellStardandToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.powerShellStardandToolStripMenuItem.Text = "PowerShell (Standard Mode)";
            this.powerShellStardandToolStripMenuItem.Click += new System.EventHandler(this.powerShellStardandToolStripMenuItem_Click);
            // 
            // autoDiagnosticReportingToolStripMenuItem
            // 
            this.autoDiagnosticReportingToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("autoDiagnosticReportingToolStripMenuItem.Image")));
            this.autoDiagnosticReportingToolStripMenuItem.Name = "autoDiagnosticReportingToolStripMenuItem";
            this.autoDiagnosticReportingToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.autoDiagnosticReportingToolStripMenuItem.Text = "AutoDiagnosticReporting";
            this.autoDiagnosticReportingToolStripMenuItem.Click += new System.EventHandler(this.autoDiagnosticReportingToolStripMenuItem_Click);
            // 
            // MSSeparator
            // 
            this.MSSeparator.Name = "MSSeparator";
            this.MSSeparator.Size = new System.Drawing.Size(316, 6);
            // 
            // disableMemoryIntegrityAndVBSEnablementToolStripMenuItem
            // 
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Image")));
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Name = "disableMemoryIntegrityAndVBSEnablementToolStripMenuItem";
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Text = "Disable Memory Integrity and VBS Enablement";
            this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem.Click += new System.EventHandler(this.disableMemoryIntegrityAndVBSEnablementToolStripMenuItem_Click);
            // 
            // featuresOnDemandOptionalToolStripMenuItem
            // 
            this.featuresOnDemandOptionalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bringingBackDolbyAC3ToolStripMenuItem,
            this.bringingBackWordPadToolStripMenuItem});
            this.featuresOnDemandOptionalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("featuresOnDemandOptionalToolStripMenuItem.Image")));
            this.featuresOnDemandOptionalToolStripMenuItem.Name = "featuresOnDemandOptionalToolStripMenuItem";
            this.featuresOnDemandOptionalToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.featuresOnDemandOptionalToolStripMenuItem.Text = "Features On Demand Optional";
            // 
            // bringingBackDolbyAC3ToolStripMenuItem
            // 
            this.bringingBackDolbyAC3ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bringingBackDolbyAC3ToolStripMenuItem.Image")));
            this.bringingBackDolbyAC3ToolStripMenuItem.Name = "bringingBackDolbyAC3ToolStripMenuItem";
            this.bringingBackDolbyAC3ToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.bringingBackDolbyAC3ToolStripMenuItem.Text = "Bringing back Dolby AC-3";
            this.bringingBackDolbyAC3ToolStripMenuItem.Click += new System.EventHandler(this.bringingBackDolbyAC3ToolStripMenuItem_Click);
            // 
            // bringingBackWordPadToolStripMenuItem
            // 
            this.bringingBackWordPadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("bringingBackWordPadToolStripMenuItem.Image")));
            this.bringingBackWordPadToolStripMenuItem.Name = "bringingBackWordPadToolStripMenuItem";
            this.bringingBackWordPadToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.bringingBackWordPadToolStripMenuItem.Text = "Bringing back WordPad";
            this.bringingBackWordPadToolStripMenuItem.Click += new System.EventHandler(this.bringingBackWordPadToolStripMenuItem_Click);
            // 
            // microsoftDolbyDigitalAtmosPackToolStripMenuItem
            // 
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("microsoftDolbyDigitalAtmosPackToolStripMenuItem.Image")));
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem.Name = "microsoftDolbyDigitalAtmosPackToolStripMenuItem";
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem.Text = "Microsoft Dolby Digital Atmos Pack";
            this.microsoftDolbyDigitalAtmosPackToolStripMenuItem.Click += new System.EventHandler(this.microsoftDolbyDigitalAtmosPackToolStripMenuItem_Click);
            // 
            // microsoftDefenderAntivirusControlToolStripMenuItem
            // 
            this.microsoftDefenderAntivirusControlToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("microsoftDefenderAntivirusControlToolStripMenuItem.Image")));
            this.microsoftDefenderAntivirusControlToolStripMenuItem.Name = "microsoftDefenderAntivirusControlToolStripMenuItem";
            this.microsoftDefenderAntivirusControlToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.microsoftDefenderAntivirusControlToolStripMenuItem.Text = "Microsoft Defender Antivirus Control";
            this.microsoftDefenderAntivirusControlToolStripMenuItem.Click += new System.EventHandler(this.microsoftDefenderAntivirusControlToolStripMenuItem_Click);
            // 
            // microsoftDefenderUninstallerToolStripMenuItem
            // 
            this.microsoftDefenderUninstallerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("microsoftDefenderUninstallerToolStripMenuItem.Image")));
            this.microsoftDefenderUninstallerToolStripMenuItem.Name = "microsoftDefenderUninstallerToolStripMenuItem";
            this.microsoftDefenderUninstallerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.microsoftDefenderUninstallerToolStripMenuItem.Text = "Microsoft Defender Uninstaller";
            this.microsoftDefenderUninstallerToolStripMenuItem.Click += new System.EventHandler(this.microsoftDefenderUninstallerToolStripMenuItem_Click);
            // 
            // ToolOtherSeparator
            // 
            this.ToolOtherSeparator.Name = "ToolOtherSeparator";
            this.ToolOtherSeparator.Size = new System.Drawing.Size(316, 6);
            // 
            // controlledFeatureRolloutCFRExplorerToolStripMenuItem
            // 
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("controlledFeatureRolloutCFRExplorerToolStripMenuItem.Image")));
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem.Name = "controlledFeatureRolloutCFRExplorerToolStripMenuItem";
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem.Text = "Controlled Feature Rollout (CFR) Explorer";
            this.controlledFeatureRolloutCFRExplorerToolStripMenuItem.Click += new System.EventHandler(this.controlledFeatureRolloutCFRExplorerToolStripMenuItem_Click);
            // 
            // WindowsCFRSheetStripMenuItem
            // 
            this.WindowsCFRSheetStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("WindowsCFRSheetStripMenuItem.Image")));
            this.WindowsCFRSheetStripMenuItem.Name = "WindowsCFRSheetStripMenuItem";
            this.WindowsCFRSheetStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.WindowsCFRSheetStripMenuItem.Text = "Controlled Feature Rollout (CFR) SpreadSheets";
            this.WindowsCFRSheetStripMenuItem.Click += new System.EventHandler(this.WindowsCFRSheetStripMenuItem_Click);
            // 
            // featureToolStripMenuItem
            // 
            this.featureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem,
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem,
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem,
            this.nVIDIAPowerManagementToolStripMenuItem,
            this.simpleFileBackupToolToolStripMenuItem,
            this.WUMn});
            this.featureToolStripMenuItem.Name = "featureToolStripMenuItem";
            this.featureToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.featureToolStripMenuItem.Text = "Feature";
            // 
            // aMDRadeonSoftwareCustomizeSetupToolStripMenuItem
            // 
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aMDRadeonSoftwareCustomizeSetupToolStripMenuItem.Image")));
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem.Name = "aMDRadeonSoftwareCustomizeSetupToolStripMenuItem";
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem.Text = "AMD Radeon Software Customize Setup";
            this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem.Click += new System.EventHandler(this.aMDRadeonSoftwareCustomizeSetupToolStripMenuItem_Click);
            // 
            // aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem
            // 
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Image")));
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Name = "aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem";
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility Center";
            this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Click += new System.EventHandler(this.aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem_Click);
            // 
            // nVIDIADLSSGlobalOverrideModeToolStripMenuItem
            // 
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Image")));
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Name = "nVIDIADLSSGlobalOverrideModeToolStripMenuItem";
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Text = "NVIDIA DLSS Global Override Mode";
            this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem.Click += new System.EventHandler(this.nVIDIADLSSGlobalOverrideModeToolStripMenuItem_Click);
            // 
            // nVIDIAPowerManagementToolStripMenuItem
            // 
            this.nVIDIAPowerManagementToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nVIDIAPowerManagementToolStripMenuItem.Image")));
            this.nVIDIAPowerManagementToolStripMenuItem.Name = "nVIDIAPowerManagementToolStripMenuItem";
            this.nVIDIAPowerManagementToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.nVIDIAPowerManagementToolStripMenuItem.Text = "NVIDIA Power Management";
            this.nVIDIAPowerManagementToolStripMenuItem.Click += new System.EventHandler(this.nVIDIAPowerManagementToolStripMenuItem_Click);
            // 
            // simpleFileBackupToolToolStripMenuItem
            // 
            this.simpleFileBackupToolToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("simpleFileBackupToolToolStripMenuItem.Image")));
            this.simpleFileBackupToolToolStripMenuItem.Name = "simpleFileBackupToolToolStripMenuItem";
            this.simpleFileBackupToolToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.simpleFileBackupToolToolStripMenuItem.Text = "Simple File Backup Tool";
            this.simpleFileBackupToolToolStripMenuItem.Click += new System.EventHandler(this.simpleFileBackupToolToolStripMenuItem_Click);
            // 
            // WUMn
            // 
            this.WUMn.Image = ((System.Drawing.Image)(resources.GetObject("WUMn.Image")));
            this.WUMn.Name = "WUMn";
            this.WUMn.Size = new System.Drawing.Size(285, 22);
            this.WUMn.Text = "Windows Key-Point";
            this.WUMn.Click += new System.EventHandler(this.WUMn_Click);
            // 
            // nVIDIAToolStripMenuItem
            // 
            this.nVIDIAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.geForceForumsToolStripMenuItem,
            this.nVIDIAGeForceExperienceToolStripMenuItem,
            this.nVIDIAAppToolStripMenuItem,
            this.nVIDIADriverDownloadsToolStripMenuItem,
            this.vulkanDriverSupportToolStripMenuItem});
            this.nVIDIAToolStripMenuItem.Name = "nVIDIAToolStripMenuItem";
            this.nVIDIAToolStripMenuItem.Size = new System.Drawing.Size(102, 20);
            this.nVIDIAToolStripMenuItem.Text = "NVIDIA Website";
            // 
            // geForceForumsToolStripMenuItem
            // 
            this.geForceForumsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("geForceForumsToolStripMenuItem.Image")));
            this.geForceForumsToolStripMenuItem.Name = "geForceForumsToolStripMenuItem";
            this.geForceForumsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.geForceForumsToolStripMenuItem.Text = "NVIDIA GeForce Forums";
            this.geForceForumsToolStripMenuItem.Click += new System.EventHandler(this.geForceForumsToolStripMenuItem_Click);
            // 
            // nVIDIAGeForceExperienceToolStripMenuItem
            // 
            this.nVIDIAGeForceExperienceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nVIDIAGeForceExperienceToolStripMenuItem.Image")));
            this.nVIDIAGeForceExperienceToolStripMenuItem.Name = "nVIDIAGeForceExperienceToolStripMenuItem";
            this.nVIDIAGeForceExperienceToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.nVIDIAGeForceExperienceToolStripMenuItem.Text = "NVIDIA GeForce Experience";
            this.nVIDIAGeForceExperienceToolStripMenuItem.Click += new System.EventHandler(this.nVIDIAGeForceExperienceToolStripMenuItem_Click);
            // 
            // nVIDIAAppToolStripMenuItem
            // 
            this.nVIDIAAppToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nVIDIAAppToolStripMenuItem.Image")));
            this.nVIDIAAppToolStripMenuItem.Name = "nVIDIAAppToolStripMenuItem";
            this.nVIDIAAppToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.nVIDIAAppToolStripMenuItem.Text = "NVIDIA App";
            this.nVIDIAAppToolStripMenuItem.Click += new System.EventHandler(this.nVIDIAAppToolStripMenuItem_Click);
            // 
            // nVIDIADriverDownloadsToolStripMenuItem
            // 
            this.nVIDIADriverDownloadsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.geForceDriversToolStripMenuItem,
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem,
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem,
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem});
            this.nVIDIADriverDownloadsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nVIDIADriverDownloadsToolStripMenuItem.Image")));
            this.nVIDIADriverDownloadsToolStripMenuItem.Name = "nVIDIADriverDownloadsToolStripMenuItem";
            this.nVIDIADriverDownloadsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.nVIDIADriverDownloadsToolStripMenuItem.Text = "NVIDIA Driver Downloads";
            // 
            // geForceDriversToolStripMenuItem
            // 
            this.geForceDriversToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("geForceDriversToolStripMenuItem.Image")));
            this.geForceDriversToolStripMenuItem.Name = "geForceDriversToolStripMenuItem";
            this.geForceDriversToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.geForceDriversToolStripMenuItem.Text = "GeForce Drivers Download Website";
            this.geForceDriversToolStripMenuItem.Click += new System.EventHandler(this.geForceDriversToolStripMenuItem_Click);
            // 
            // geForceDriversenUSDownloadWebsite2024ToolStripMenuItem
            // 
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("geForceDriversenUSDownloadWebsite2024ToolStripMenuItem.Image")));
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem.Name = "geForceDriversenUSDownloadWebsite2024ToolStripMenuItem";
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem.Text = "GeForce Drivers Download Website (en-US)";
            this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem.Click += new System.EventHandler(this.geForceDriversenUSDownloadWebsite2024ToolStripMenuItem_Click);
            // 
            // geForceDriversenGBDownloadWebsiteToolStripMenuItem
            // 
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("geForceDriversenGBDownloadWebsiteToolStripMenuItem.Image")));
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem.Name = "geForceDriversenGBDownloadWebsiteToolStripMenuItem";
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem.Text = "GeForce Drivers Download Website (en-GB)";
            this.geForceDriversenGBDownloadWebsiteToolStripMenuItem.Click += new System.EventHandler(this.geForceDriversenGBDownloadWebsiteToolStripMenuItem_Click);
            // 
            // geForceDriversDownloadWebsitezhTWToolStripMenuItem
            // 
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("geForceDriversDownloadWebsitezhTWToolStripMenuItem.Image")));
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem.Name = "geForceDriversDownloadWebsitezhTWToolStripMenuItem";
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem.Size = new System.Drawing.Size(304, 22);
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem.Text = "GeForce Drivers Download Website (zh-TW)";
            this.geForceDriversDownloadWebsitezhTWToolStripMenuItem.Click += new System.EventHandler(this.geForceDriversDownloadWebsitezhTWToolStripMenuItem_Click);
            // 
            // vulkanDriverSupportToolStripMenuItem
            // 
            this.vulkanDriverSupportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vulkanDriverSupportToolStripMenuItem.Image")));
            this.vulkanDriverSupportToolStripMenuItem.Name = "vulkanDriverSupportToolStripMenuItem";
            this.vulkanDriverSupportToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.vulkanDriverSupportToolStripMenuItem.Text = "Vulkan Driver Support";
            this.vulkanDriverSupportToolStripMenuItem.Click += new System.EventHandler(this.vulkanDriverSupportToolStripMenuItem_Click);
            // 
            // aMDToolStripMenuItem
            // 
            this.aMDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aMDCommunityToolStripMenuItem,
            this.aMDDriversSupportToolStripMenuItem,
            this.vulkanDriverSupportToolStripMenuItem1});
            this.aMDToolStripMenuItem.Name = "aMDToolStripMenuItem";
            this.aMDToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.aMDToolStripMenuItem.Text = "AMD Website";
            // 
            // aMDCommunityToolStripMenuItem
            // 
            this.aMDCommunityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aMDCommunityToolStripMenuItem.Image")));
            this.aMDCommunityToolStripMenuItem.Name = "aMDCommunityToolStripMenuItem";
            this.aMDCommunityToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.aMDCommunityToolStripMenuItem.Text = "AMD Community";
            this.aMDCommunityToolStripMenuItem.Click += new System.EventHandler(this.aMDCommunityToolStripMenuItem_Click);
            // 
            // aMDDriversSupportToolStripMenuItem
            // 
            this.aMDDriversSupportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aMDDriversSupportToolStripMenuItem.Image")));
            this.aMDDriversSupportToolStripMenuItem.Name = "aMDDriversSupportToolStripMenuItem";
            this.aMDDriversSupportToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.aMDDriversSupportToolStripMenuItem.Text = "AMD Drivers && Support";
            this.aMDDriversSupportToolStripMenuItem.Click += new System.EventHandler(this.aMDDriversSupportToolStripMenuItem_Click);
            // 
            // vulkanDriverSupportToolStripMenuItem1
            // 
            this.vulkanDriverSupportToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("vulkanDriverSupportToolStripMenuItem1.Image")));
            this.vulkanDriverSupportToolStripMenuItem1.Name = "vulkanDriverSupportToolStripMenuItem1";
            this.vulkanDriverSupportToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.vulkanDriverSupportToolStripMenuItem1.Text = "Vulkan Driver Support";
            this.vulkanDriverSupportToolStripMenuItem1.Click += new System.EventHandler(this.vulkanDriverSupportToolStripMenuItem1_Click);
            // 
            // driversToolStripMenuItem
            // 
            this.driversToolStripMenuItem.Name = "driversToolStripMenuItem";
            this.driversToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.driversToolStripMenuItem.Text = "About";
            this.driversToolStripMenuItem.Click += new System.EventHandler(this.CalveNexVersionToolStripMenuItem_Click);
            // 
            // HideGp
            // 
            this.HideGp.Controls.Add(this.LockedGPU);
            this.HideGp.Controls.Add(this.FastModeEnabled);
            this.HideGp.Controls.Add(this.WUSettingsBtn);
            this.HideGp.Controls.Add(this.infPathFile);
            this.HideGp.Controls.Add(this.NVPMMControl);
            this.HideGp.Controls.Add(this.RequiresFile);
            this.HideGp.Controls.Add(this.dxSW);
            this.HideGp.Controls.Add(this.DrvMgtEnabled);
            this.HideGp.Controls.Add(this.ProgressStateUI);
            this.HideGp.Controls.Add(this.AMDCheckerList);
            this.HideGp.Controls.Add(this.GUIDTb);
            this.HideGp.Controls.Add(this.NVIDIACheckerList);
            this.HideGp.Controls.Add(this.SymbolBtn);
            this.HideGp.Controls.Add(this.GoAMD);
            this.HideGp.Controls.Add(this.MSIModeControl);
            this.HideGp.Controls.Add(this.GoNVIDIA);
            this.HideGp.Controls.Add(this.WUPanelLauncher);
            this.HideGp.Enabled = false;
            this.HideGp.Location = new System.Drawing.Point(524, 28);
            this.HideGp.Name = "HideGp";
            this.HideGp.Size = new System.Drawing.Size(341, 487);
            this.HideGp.TabIndex = 0;
            this.HideGp.TabStop = false;
            this.HideGp.Visible = false;
            // 
            // ProgressStateUI
            // 
            this.ProgressStateUI.ForeColor = System.Drawing.Color.DarkGreen;
            this.ProgressStateUI.Location = new System.Drawing.Point(162, 49);
            this.ProgressStateUI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ProgressStateUI.Name = "ProgressStateUI";
            this.ProgressStateUI.Size = new System.Drawing.Size(67, 24);
            this.ProgressStateUI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressStateUI.TabIndex = 0;
            this.ProgressStateUI.Visible = false;
            // 
            // DDUInfo
            // 
            this.DDUInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DDUInfo.Location = new System.Drawing.Point(6, 520);
            this.DDUInfo.Name = "DDUInfo";
            this.DDUInfo.ReadOnly = true;
            this.DDUInfo.Size = new System.Drawing.Size(511, 23);
            this.DDUInfo.TabIndex = 0;
            this.DDUInfo.TabStop = false;
            this.DDUInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // WindowsUpdateExtUpdatePatch
            // 
            this.WindowsUpdateExtUpdatePatch.Interval = 250;
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.White;
            this.ExitBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new System.Drawing.Point(430, 491);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(87, 23);
            this.ExitBtn.TabIndex = 18;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = false;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // RunRSC
            // 
            this.RunRSC.BackColor = System.Drawing.Color.White;
            this.RunRSC.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RunRSC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RunRSC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RunRSC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RunRSC.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RunRSC.Location = new System.Drawing.Point(6, 491);
            this.RunRSC.Name = "RunRSC";
            this.RunRSC.Size = new System.Drawing.Size(245, 23);
            this.RunRSC.TabIndex = 16;
            this.RunRSC.Text = "AMD Radeon Software Customize Setup";
            this.RunRSC.UseVisualStyleBackColor = false;
            this.RunRSC.Click += new System.EventHandler(this.RunRSC_Click);
            // 
            // RunSAC
            // 
            this.RunSAC.BackColor = System.Drawing.Color.White;
            this.RunSAC.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RunSAC.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RunSAC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RunSAC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RunSAC.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RunSAC.Location = new System.Drawing.Point(257, 491);
            this.RunSAC.Name = "RunSAC";
            this.RunSAC.Size = new System.Drawing.Size(167, 23);
            this.RunSAC.TabIndex = 17;
            this.RunSAC.Text = "Advanced Cleanup Utility";
            this.RunSAC.UseVisualStyleBackColor = false;
            this.RunSAC.Click += new System.EventHandler(this.RunSAC_Click);
            // 
            // WindowsKsLinks
            // 
            this.WindowsKsLinks.Location = new System.Drawing.Point(6, 546);
            this.WindowsKsLinks.Name = "WindowsKsLinks";
            this.WindowsKsLinks.Size = new System.Drawing.Size(125, 23);
            this.WindowsKsLinks.TabIndex = 0;
            this.WindowsKsLinks.TabStop = true;
            this.WindowsKsLinks.Text = "Windows Key-Point";
            this.WindowsKsLinks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WindowsKsLinks_LinkClicked);
            // 
            // NVDLSSGlomLinks
            // 
            this.NVDLSSGlomLinks.Location = new System.Drawing.Point(137, 546);
            this.NVDLSSGlomLinks.Name = "NVDLSSGlomLinks";
            this.NVDLSSGlomLinks.Size = new System.Drawing.Size(176, 23);
            this.NVDLSSGlomLinks.TabIndex = 0;
            this.NVDLSSGlomLinks.TabStop = true;
            this.NVDLSSGlomLinks.Text = "DLSS Global Override Mode";
            this.NVDLSSGlomLinks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.MDULinks_LinkClicked);
            // 
            // nvpmmLinks
            // 
            this.nvpmmLinks.Location = new System.Drawing.Point(319, 546);
            this.nvpmmLinks.Name = "nvpmmLinks";
            this.nvpmmLinks.Size = new System.Drawing.Size(179, 23);
            this.nvpmmLinks.TabIndex = 0;
            this.nvpmmLinks.TabStop = true;
            this.nvpmmLinks.Text = "NVIDIA Power Management";
            this.nvpmmLinks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.nvpmmLinks_LinkClicked);
            // 
            // OpenRunLoadTimer
            // 
            this.OpenRunLoadTimer.Interval = 15;
            // 
            // InstallPMMTimer2
            // 
            this.InstallPMMTimer2.Interval = 1000;
            // 
            // WaitNVIDIAInstaller2
            // 
            this.WaitNVIDIAInstaller2.Interval = 1000;
            // 
            // WaitInstallerStart2
            // 
            this.WaitInstallerStart2.Interval = 200;
            // 
            // WaitUserInstall2
            // 
            this.WaitUserInstall2.Interval = 1000;
            // 
            // saveCalveNexAssistantFile
            // 
            this.saveCalveNexAssistantFile.FileName = "CalveNexAssistant.exe";
            this.saveCalveNexAssistantFile.Filter = "CalveNex Assistant Executable File|*.exe";
            this.saveCalveNexAssistantFile.Title = "Install CalveNex Assistant Executable File";
            // 
            // controlledFeatureRolloutCFRConvertToolStripMenuItem
            // 
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("controlledFeatureRolloutCFRConvertToolStripMenuItem.Image")));
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem.Name = "controlledFeatureRolloutCFRConvertToolStripMenuItem";
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem.Size = new System.Drawing.Size(319, 22);
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem.Text = "Controlled Feature Rollout (CFR) Convert";
            this.controlledFeatureRolloutCFRConvertToolStripMenuItem.Click += new System.EventHandler(this.controlledFeatureRolloutCFRConvertToolStripMenuItem_Click);
            // 
            // CalveNex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 569);
            this.Controls.Add(this.nvpmmLinks);
            this.Controls.Add(this.NVDLSSGlomLinks);
            this.Controls.Add(this.WindowsKsLinks);
            this.Controls.Add(this.RunSAC);
            this.Controls.Add(this.RunRSC);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.DDUInfo);
            this.Controls.Add(this.HideGp);
            this.Controls.Add(this.StartTutorial);
            this.Controls.Add(this.CalveNexMn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.CalveNexMn;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1300, 1300);
            this.MinimumSize = new System.Drawing.Size(542, 608);
            this.Name = "CalveNex";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalveNex";
            this.Load += new System.EventHandler(this.CalveNex_Load);
            this.StartTutorial.ResumeLayout(false);
            this.StartTutorial.PerformLayout();
            this.DriverManControl.ResumeLayout(false);
            this.PackageTab.ResumeLayout(false);
            this.AMDZipGp.ResumeLayout(false);
            this.AMDZipGp.PerformLayout();
            this.HistoryTab.ResumeLayout(false);
            this.CalveNexMn.ResumeLayout(false);
            this.CalveNexMn.PerformLayout();
            this.HideGp.ResumeLayout(false);
            this.HideGp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
