#pragma warning disable CA1416
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Creates every control first, so later setup steps can reference any of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SetupButton = new System.Windows.Forms.Button();
            this.AMDRadeonSoftwareOptions = new System.Windows.Forms.GroupBox();
            this.AMDHDACtrl = new System.Windows.Forms.Button();
            this.amdisp = new System.Windows.Forms.CheckBox();
            this.AMDIPUSrvMCDM = new System.Windows.Forms.CheckBox();
            this.AMDIPUSrvWDF = new System.Windows.Forms.CheckBox();
            this.AMDPCIbusInstall = new System.Windows.Forms.CheckBox();
            this.AMDIPUSrv = new System.Windows.Forms.CheckBox();
            this.SearcherUWPMain = new System.Windows.Forms.Button();
            this.Noise = new System.Windows.Forms.CheckBox();
            this.AppxLB = new System.Windows.Forms.Label();
            this.MSIXPack = new System.Windows.Forms.ComboBox();
            this.UseSetupApp = new System.Windows.Forms.ComboBox();
            this.ToolLb = new System.Windows.Forms.Label();
            this.LegacyModeSetup = new System.Windows.Forms.CheckBox();
            this.UseUWPAppx = new System.Windows.Forms.CheckBox();
            this.InstallCCCMode = new System.Windows.Forms.CheckBox();
            this.excludeWU = new System.Windows.Forms.CheckBox();
            this.MSVSInstall = new System.Windows.Forms.CheckBox();
            this.XE = new System.Windows.Forms.CheckBox();
            this.PCIBus = new System.Windows.Forms.CheckBox();
            this.CrashDriver = new System.Windows.Forms.CheckBox();
            this.hdabus = new System.Windows.Forms.CheckBox();
            this.RadeonSettingsUI = new System.Windows.Forms.CheckBox();
            this.ledUSB = new System.Windows.Forms.CheckBox();
            this.NaviUCSI = new System.Windows.Forms.CheckBox();
            this.AMDHDA = new System.Windows.Forms.CheckBox();
            this.RADGraphics = new System.Windows.Forms.CheckBox();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.CLOSEBtn = new System.Windows.Forms.Button();
            this.WindowsDisplay = new System.Windows.Forms.TextBox();
            this.ConfigGP = new System.Windows.Forms.GroupBox();
            this.PriDriverRP = new System.Windows.Forms.CheckBox();
            this.PreferWIN2 = new System.Windows.Forms.CheckBox();
            this.PreferWIN = new System.Windows.Forms.CheckBox();
            this.PreferOCL2 = new System.Windows.Forms.CheckBox();
            this.PreferOCL = new System.Windows.Forms.CheckBox();
            this.SymbolToolUI = new System.Windows.Forms.Button();
            this.DevPatcher2 = new System.Windows.Forms.CheckBox();
            this.DevPatchLb2 = new System.Windows.Forms.Label();
            this.DevCopyFolder2 = new System.Windows.Forms.ComboBox();
            this.DevPatchLb = new System.Windows.Forms.Label();
            this.DevPatcher = new System.Windows.Forms.CheckBox();
            this.DevReload = new System.Windows.Forms.Button();
            this.DelDev = new System.Windows.Forms.Button();
            this.DevCopyFolder = new System.Windows.Forms.ComboBox();
            this.PVMerge = new System.Windows.Forms.Label();
            this.AMDPreviewDrivers2 = new System.Windows.Forms.Button();
            this.InfFilesListValue2 = new System.Windows.Forms.ComboBox();
            this.CCCListFolder2 = new System.Windows.Forms.ComboBox();
            this.CCCReferPath2 = new System.Windows.Forms.TextBox();
            this.DRP2 = new System.Windows.Forms.Label();
            this.DriverPackageINFFile2 = new System.Windows.Forms.TextBox();
            this.DPK2 = new System.Windows.Forms.Label();
            this.RSAVERLb2 = new System.Windows.Forms.Label();
            this.WindowsDisplay2 = new System.Windows.Forms.TextBox();
            this.DelBtn = new System.Windows.Forms.Button();
            this.AMDPreviewDrivers = new System.Windows.Forms.Button();
            this.AutoSC = new System.Windows.Forms.Label();
            this.InfFilesListValue = new System.Windows.Forms.ComboBox();
            this.AutoSearch = new System.Windows.Forms.Button();
            this.CCCListFolder = new System.Windows.Forms.ComboBox();
            this.CCCReferPath = new System.Windows.Forms.TextBox();
            this.DRP = new System.Windows.Forms.Label();
            this.DriverPackageINFFile = new System.Windows.Forms.TextBox();
            this.DPK = new System.Windows.Forms.Label();
            this.RSAVERLb = new System.Windows.Forms.Label();
            this.deviceList = new System.Windows.Forms.ComboBox();
            this.InstallationType = new System.Windows.Forms.ComboBox();
            this.InstaTypeLab = new System.Windows.Forms.Label();
            this.CNCbranch = new System.Windows.Forms.CheckBox();
            this.CIMPacked = new System.Windows.Forms.CheckBox();
            this.LedUSBApp = new System.Windows.Forms.CheckBox();
            this.UserApps = new System.Windows.Forms.CheckBox();
            this.RMSDK = new System.Windows.Forms.CheckBox();
            this.SyncProgress = new System.Windows.Forms.Timer(this.components);
            this.SetupTab = new System.Windows.Forms.TabControl();
            this.HomeTab = new System.Windows.Forms.TabPage();
            this.InstallOptGP = new System.Windows.Forms.GroupBox();
            this.BeamBox = new System.Windows.Forms.ComboBox();
            this.FixedIBeamLbn = new System.Windows.Forms.Label();
            this.UninstallAMDRadeonProvideDefender = new System.Windows.Forms.Button();
            this.InstallAMDRadeonProvideDefender = new System.Windows.Forms.CheckBox();
            this.AMDHIPModeOnly = new System.Windows.Forms.CheckBox();
            this.OSLb = new System.Windows.Forms.Label();
            this.OSInfoBox = new System.Windows.Forms.TextBox();
            this.CleanUI = new System.Windows.Forms.CheckBox();
            this.UseAMDBuilt = new System.Windows.Forms.CheckBox();
            this.FactoryReset = new System.Windows.Forms.CheckBox();
            this.AutoProfile = new System.Windows.Forms.CheckBox();
            this.PrfApply = new System.Windows.Forms.Button();
            this.ProfileLb = new System.Windows.Forms.Label();
            this.SelectProfile = new System.Windows.Forms.ComboBox();
            this.StartTutorial = new System.Windows.Forms.GroupBox();
            this.HidePackageBox = new System.Windows.Forms.ComboBox();
            this.RadeonItemsPackage = new System.Windows.Forms.ListView();
            this.AMDBrad = new System.Windows.Forms.ImageList(this.components);
            this.DelCMD = new System.Windows.Forms.Button();
            this.OpenAMDFilesBtn = new System.Windows.Forms.Button();
            this.AddedAMDLb = new System.Windows.Forms.Label();
            this.DrvListLb = new System.Windows.Forms.Label();
            this.FiNameLb = new System.Windows.Forms.Label();
            this.FiName = new System.Windows.Forms.TextBox();
            this.actPathLb = new System.Windows.Forms.Label();
            this.RefreshPathBtn = new System.Windows.Forms.Button();
            this.deviceLb = new System.Windows.Forms.Label();
            this.ReSearcher = new System.Windows.Forms.Button();
            this.GPUNameBox = new System.Windows.Forms.TextBox();
            this.GNameStr = new System.Windows.Forms.Label();
            this.CustomInstallerPath = new System.Windows.Forms.TextBox();
            this.AMDCheckerList = new System.Windows.Forms.ComboBox();
            this.abtGB = new System.Windows.Forms.GroupBox();
            this.setupInfo = new System.Windows.Forms.LinkLabel();
            this.installerinfo = new System.Windows.Forms.LinkLabel();
            this.RSCVer = new System.Windows.Forms.LinkLabel();
            this.versionlink = new System.Windows.Forms.LinkLabel();
            this.Prod = new System.Windows.Forms.LinkLabel();
            this.produclink = new System.Windows.Forms.LinkLabel();
            this.maillink = new System.Windows.Forms.LinkLabel();
            this.emaillink = new System.Windows.Forms.LinkLabel();
            this.Authorlink = new System.Windows.Forms.LinkLabel();
            this.authorInfo = new System.Windows.Forms.LinkLabel();
            this.UWPGP = new System.Windows.Forms.GroupBox();
            this.SearcherUWP = new System.Windows.Forms.Button();
            this.mirUWP = new System.Windows.Forms.CheckBox();
            this.HL17 = new System.Windows.Forms.Label();
            this.rgBTN = new System.Windows.Forms.Button();
            this.HL21 = new System.Windows.Forms.Label();
            this.HL18 = new System.Windows.Forms.Label();
            this.msUWP = new System.Windows.Forms.TextBox();
            this.HL19 = new System.Windows.Forms.Label();
            this.mirUWPCombox = new System.Windows.Forms.ComboBox();
            this.HL20 = new System.Windows.Forms.Label();
            this.UWPPath = new System.Windows.Forms.Button();
            this.AppTab = new System.Windows.Forms.TabPage();
            this.appSet = new System.Windows.Forms.GroupBox();
            this.bdInstaller = new System.Windows.Forms.CheckBox();
            this.FModeRadeon = new System.Windows.Forms.CheckBox();
            this.FastCleanChk = new System.Windows.Forms.CheckBox();
            this.AutoKillSetup = new System.Windows.Forms.CheckBox();
            this.AutoBackupRadeonPanel = new System.Windows.Forms.CheckBox();
            this.ScanInf = new System.Windows.Forms.Button();
            this.DriveInfSpLb = new System.Windows.Forms.Label();
            this.Lodinf = new System.Windows.Forms.Button();
            this.infLODLB = new System.Windows.Forms.Label();
            this.Lodinfcb = new System.Windows.Forms.ComboBox();
            this.Finder = new System.Windows.Forms.ComboBox();
            this.SGPULB = new System.Windows.Forms.Label();
            this.SearchGPU = new System.Windows.Forms.TextBox();
            this.HWString = new System.Windows.Forms.TextBox();
            this.HardwareIDList = new System.Windows.Forms.CheckBox();
            this.GPUNameLb = new System.Windows.Forms.Label();
            this.GPUNum = new System.Windows.Forms.ComboBox();
            this.GPUxName = new System.Windows.Forms.ComboBox();
            this.optID = new System.Windows.Forms.TextBox();
            this.optGPULB = new System.Windows.Forms.Label();
            this.IDsList = new System.Windows.Forms.ComboBox();
            this.OptGPUc = new System.Windows.Forms.CheckBox();
            this.Lc = new System.Windows.Forms.ComboBox();
            this.LangLb = new System.Windows.Forms.Label();
            this.MainTab = new System.Windows.Forms.TabPage();
            this.AdvTab = new System.Windows.Forms.TabPage();
            this.AddOptGP = new System.Windows.Forms.GroupBox();
            this.AMDCCUMDOpen = new System.Windows.Forms.Button();
            this.AMDCCUMDDialog = new System.Windows.Forms.CheckBox();
            this.AMDInstallManager = new System.Windows.Forms.CheckBox();
            this.ExperimentalTabGP = new System.Windows.Forms.GroupBox();
            this.PopUpDX11 = new System.Windows.Forms.CheckBox();
            this.AFMFAPIs = new System.Windows.Forms.CheckBox();
            this.InstallDX11UMD = new System.Windows.Forms.CheckBox();
            this.EnableHagsSupport = new System.Windows.Forms.CheckBox();
            this.EnableLCM = new System.Windows.Forms.CheckBox();
            this.DoNotamdPCIbus = new System.Windows.Forms.CheckBox();
            this.RBROff = new System.Windows.Forms.Button();
            this.RBRon = new System.Windows.Forms.Button();
            this.ReBarAutoOff = new System.Windows.Forms.CheckBox();
            this.TryDisableULPS = new System.Windows.Forms.Button();
            this.ResetULPS = new System.Windows.Forms.Button();
            this.AutoULPSdis = new System.Windows.Forms.CheckBox();
            this.RADRLPStr = new System.Windows.Forms.Label();
            this.RPLRBtn = new System.Windows.Forms.Button();
            this.oclUIBtn = new System.Windows.Forms.Button();
            this.AMDOCLDialog = new System.Windows.Forms.CheckBox();
            this.CIMRename = new System.Windows.Forms.CheckBox();
            this.ModuleGP = new System.Windows.Forms.GroupBox();
            this.ROCmGP = new System.Windows.Forms.GroupBox();
            this.ROCmVisualStudioPlugin = new System.Windows.Forms.CheckBox();
            this.ROCm_SDK_Core = new System.Windows.Forms.CheckBox();
            this.ROCm_RTC_Dev = new System.Windows.Forms.CheckBox();
            this.ROCm_RTC_RT = new System.Windows.Forms.CheckBox();
            this.ROCm_RayTracing_Dev = new System.Windows.Forms.CheckBox();
            this.ROCm_RayTracing_RT = new System.Windows.Forms.CheckBox();
            this.ROCm_Libs_Dev = new System.Windows.Forms.CheckBox();
            this.ROCm_Libs_RT = new System.Windows.Forms.CheckBox();
            this.isHIPSDKInstaller = new System.Windows.Forms.CheckBox();
            this.RadeonPanelUWPLogin = new System.Windows.Forms.CheckBox();
            this.RadeonContextMode = new System.Windows.Forms.ComboBox();
            this.CrufLB = new System.Windows.Forms.Label();
            this.CustomRadeonPreset = new System.Windows.Forms.ComboBox();
            this.CRRadeonGP = new System.Windows.Forms.GroupBox();
            this.dvrPatcher = new System.Windows.Forms.CheckBox();
            this.AMDRadeonHKSCHK = new System.Windows.Forms.CheckBox();
            this.VideoUpscaleCHK = new System.Windows.Forms.CheckBox();
            this.CheckAMDSoftwareUpdCHK = new System.Windows.Forms.CheckBox();
            this.RadeonRSRCHK = new System.Windows.Forms.CheckBox();
            this.VRTabCHK = new System.Windows.Forms.CheckBox();
            this.AFMFCHK = new System.Windows.Forms.CheckBox();
            this.OCTabCHK = new System.Windows.Forms.CheckBox();
            this.RadeonChillCHK = new System.Windows.Forms.CheckBox();
            this.SmartTabCHK = new System.Windows.Forms.CheckBox();
            this.RadeonISCHK = new System.Windows.Forms.CheckBox();
            this.AMDCRUCHK = new System.Windows.Forms.CheckBox();
            this.RadeonESyncCHK = new System.Windows.Forms.CheckBox();
            this.DisplaySpecsCHK = new System.Windows.Forms.CheckBox();
            this.FrameRateCHK = new System.Windows.Forms.CheckBox();
            this.DisplayColorEnhCHK = new System.Windows.Forms.CheckBox();
            this.TessellCHK = new System.Windows.Forms.CheckBox();
            this.DisplayColorSettingCHK = new System.Windows.Forms.CheckBox();
            this.OGLTrpCHK = new System.Windows.Forms.CheckBox();
            this.DisplayTabCHK = new System.Windows.Forms.CheckBox();
            this.FreeSyncCHK = new System.Windows.Forms.CheckBox();
            this.RemoveRSXCM = new System.Windows.Forms.CheckBox();
            this.CompliModeSvrAticm = new System.Windows.Forms.CheckBox();
            this.disReLive = new System.Windows.Forms.CheckBox();
            this.disRadeonDTO = new System.Windows.Forms.CheckBox();
            this.DeleteRadeonMenu = new System.Windows.Forms.CheckBox();
            this.CDS = new System.Windows.Forms.CheckBox();
            this.EECM = new System.Windows.Forms.CheckBox();
            this.sctab = new System.Windows.Forms.TabPage();
            this.ScTablet = new System.Windows.Forms.TabControl();
            this.hwTab = new System.Windows.Forms.TabPage();
            this.hwtext = new System.Windows.Forms.ComboBox();
            this.HWCheck = new System.Windows.Forms.TextBox();
            this.ScriptTab = new System.Windows.Forms.TabPage();
            this.JsonScript = new System.Windows.Forms.TextBox();
            this.hideTab = new System.Windows.Forms.TabPage();
            this.AMDIPUjsonMCDM = new System.Windows.Forms.TextBox();
            this.AMDIPUjsonWDF = new System.Windows.Forms.TextBox();
            this.AMDpciJson = new System.Windows.Forms.TextBox();
            this.AMDIPUjson = new System.Windows.Forms.TextBox();
            this.SDWSjson = new System.Windows.Forms.TextBox();
            this.SDWCjson = new System.Windows.Forms.TextBox();
            this.dvrFilesList = new System.Windows.Forms.ComboBox();
            this.RegSvrAti = new System.Windows.Forms.TextBox();
            this.DVR64Files = new System.Windows.Forms.ComboBox();
            this.cnFilesList = new System.Windows.Forms.ComboBox();
            this.amdLink = new System.Windows.Forms.TextBox();
            this.ccbranch = new System.Windows.Forms.TextBox();
            this.RMSDKINF = new System.Windows.Forms.TextBox();
            this.LedAPPS = new System.Windows.Forms.TextBox();
            this.LedINF = new System.Windows.Forms.TextBox();
            this.UCSIINF = new System.Windows.Forms.TextBox();
            this.SAFDINF = new System.Windows.Forms.TextBox();
            this.ACPBtINF = new System.Windows.Forms.TextBox();
            this.ACPafdINF = new System.Windows.Forms.TextBox();
            this.HDMIINF = new System.Windows.Forms.TextBox();
            this.SWRINF = new System.Windows.Forms.TextBox();
            this.I2STDMINF = new System.Windows.Forms.TextBox();
            this.HDABusINF = new System.Windows.Forms.TextBox();
            this.ScriptT9 = new System.Windows.Forms.TextBox();
            this.amdacpbusINF = new System.Windows.Forms.TextBox();
            this.CCCxml = new System.Windows.Forms.TextBox();
            this.jsonTab = new System.Windows.Forms.TabPage();
            this.ScrT10 = new System.Windows.Forms.TextBox();
            this.Win10PV = new System.Windows.Forms.TextBox();
            this.Win10Std = new System.Windows.Forms.TextBox();
            this.StopWU = new System.Windows.Forms.CheckBox();
            this.DisWU = new System.Windows.Forms.CheckBox();
            this.ScrT9 = new System.Windows.Forms.TextBox();
            this.ScriptT8 = new System.Windows.Forms.TextBox();
            this.ScriptT7 = new System.Windows.Forms.TextBox();
            this.ScriptT6 = new System.Windows.Forms.TextBox();
            this.ScriptT5 = new System.Windows.Forms.TextBox();
            this.ScriptT4 = new System.Windows.Forms.TextBox();
            this.ScriptT3 = new System.Windows.Forms.TextBox();
            this.ScriptT2 = new System.Windows.Forms.TextBox();
            this.ScriptProEdition = new System.Windows.Forms.TextBox();
            this.ScriptDefault = new System.Windows.Forms.TextBox();
            this.InfoTab = new System.Windows.Forms.TabPage();
            this.WaitCCC = new System.Windows.Forms.Timer(this.components);
            this.ATITimer = new System.Windows.Forms.Timer(this.components);
            this.SynAppx = new System.Windows.Forms.Timer(this.components);
            this.CopyEvent = new System.ComponentModel.BackgroundWorker();
            this.BWExtract = new System.ComponentModel.BackgroundWorker();
            this.RadeonInstallerSync = new System.Windows.Forms.Timer(this.components);
            this.WUGlobStop = new System.Windows.Forms.Timer(this.components);
            this.ProcessTimer = new System.Windows.Forms.Timer(this.components);
            this.DCHTimer = new System.Windows.Forms.Timer(this.components);
            this.CopyDrvTimer = new System.Windows.Forms.Timer(this.components);
            this.BINInstallerTimer = new System.Windows.Forms.Timer(this.components);
            this.AMDOpenBox = new System.Windows.Forms.OpenFileDialog();
            this.customTEXE = new System.Windows.Forms.TextBox();
            this.ProgressStateUI = new System.Windows.Forms.ProgressBar();
            this.TweakAppTimer = new System.Windows.Forms.Timer(this.components);
            this.OpenRunLoadTimer = new System.Windows.Forms.Timer(this.components);
            this.ReloadDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.ResetPermissionsTimer = new System.Windows.Forms.Timer(this.components);
            this.SC_AMDRadeonProvideDefender = new System.Windows.Forms.Timer(this.components);
            this.AMDRadeonSoftwareOptions.SuspendLayout();
            this.ConfigGP.SuspendLayout();
            this.SetupTab.SuspendLayout();
            this.HomeTab.SuspendLayout();
            this.InstallOptGP.SuspendLayout();
            this.StartTutorial.SuspendLayout();
            this.abtGB.SuspendLayout();
            this.UWPGP.SuspendLayout();
            this.AppTab.SuspendLayout();
            this.appSet.SuspendLayout();
            this.MainTab.SuspendLayout();
            this.AdvTab.SuspendLayout();
            this.AddOptGP.SuspendLayout();
            this.ExperimentalTabGP.SuspendLayout();
            this.ModuleGP.SuspendLayout();
            this.ROCmGP.SuspendLayout();
            this.CRRadeonGP.SuspendLayout();
            this.sctab.SuspendLayout();
            this.ScTablet.SuspendLayout();
            this.hwTab.SuspendLayout();
            this.ScriptTab.SuspendLayout();
            this.hideTab.SuspendLayout();
            this.jsonTab.SuspendLayout();
            this.InfoTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetupButton
            // 
            this.SetupButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.SetupButton.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.SetupButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.SetupButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.SetupButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SetupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupButton.Location = new System.Drawing.Point(3, 517);
            this.SetupButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SetupButton.Name = "SetupButton";
            this.SetupButton.Size = new System.Drawing.Size(102, 24);
            this.SetupButton.TabIndex = 0;
            this.SetupButton.Text = "Install";
            this.SetupButton.UseVisualStyleBackColor = true;
            this.SetupButton.Click += new System.EventHandler(this.Main_Click);
            // 
            // AMDRadeonSoftwareOptions
            // 
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AMDHDACtrl);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.amdisp);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AMDIPUSrvMCDM);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AMDIPUSrvWDF);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AMDPCIbusInstall);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AMDIPUSrv);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.SearcherUWPMain);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.Noise);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AppxLB);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.MSIXPack);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.UseSetupApp);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.ToolLb);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.LegacyModeSetup);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.UseUWPAppx);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.InstallCCCMode);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.excludeWU);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.MSVSInstall);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.XE);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.PCIBus);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.CrashDriver);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.hdabus);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.RadeonSettingsUI);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.ledUSB);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.NaviUCSI);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.AMDHDA);
            this.AMDRadeonSoftwareOptions.Controls.Add(this.RADGraphics);
            this.AMDRadeonSoftwareOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDRadeonSoftwareOptions.Location = new System.Drawing.Point(3, 4);
            this.AMDRadeonSoftwareOptions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDRadeonSoftwareOptions.Name = "AMDRadeonSoftwareOptions";
            this.AMDRadeonSoftwareOptions.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDRadeonSoftwareOptions.Size = new System.Drawing.Size(428, 762);
            this.AMDRadeonSoftwareOptions.TabIndex = 0;
            this.AMDRadeonSoftwareOptions.TabStop = false;
            this.AMDRadeonSoftwareOptions.Text = "AMD Radeon Software Options";
            // 
            // AMDHDACtrl
            // 
            this.AMDHDACtrl.Cursor = System.Windows.Forms.Cursors.Default;
            this.AMDHDACtrl.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.AMDHDACtrl.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.AMDHDACtrl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.AMDHDACtrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDHDACtrl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AMDHDACtrl.Location = new System.Drawing.Point(12, 311);
            this.AMDHDACtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDHDACtrl.Name = "AMDHDACtrl";
            this.AMDHDACtrl.Size = new System.Drawing.Size(279, 24);
            this.AMDHDACtrl.TabIndex = 8;
            this.AMDHDACtrl.Text = "AMD High Definition Audio Optional Setup";
            this.AMDHDACtrl.UseVisualStyleBackColor = true;
            this.AMDHDACtrl.Click += new System.EventHandler(this.AMDHDACtrl_Click);
            // 
            // amdisp
            // 
            this.amdisp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.amdisp.Location = new System.Drawing.Point(12, 439);
            this.amdisp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.amdisp.Name = "amdisp";
            this.amdisp.Size = new System.Drawing.Size(279, 24);
            this.amdisp.TabIndex = 12;
            this.amdisp.Text = "AMD ISP Bridge Device";
            this.amdisp.UseVisualStyleBackColor = true;
            this.amdisp.CheckedChanged += new System.EventHandler(this.amdisp_CheckedChanged);
            // 
            // AMDIPUSrvMCDM
            // 
            this.AMDIPUSrvMCDM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDIPUSrvMCDM.Location = new System.Drawing.Point(12, 535);
            this.AMDIPUSrvMCDM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDIPUSrvMCDM.Name = "AMDIPUSrvMCDM";
            this.AMDIPUSrvMCDM.Size = new System.Drawing.Size(279, 24);
            this.AMDIPUSrvMCDM.TabIndex = 15;
            this.AMDIPUSrvMCDM.Text = "AMD Kipudrv Device for MCDM";
            this.AMDIPUSrvMCDM.UseVisualStyleBackColor = true;
            this.AMDIPUSrvMCDM.CheckedChanged += new System.EventHandler(this.AMDIPUSrvMCDM_CheckedChanged);
            // 
            // AMDIPUSrvWDF
            // 
            this.AMDIPUSrvWDF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDIPUSrvWDF.Location = new System.Drawing.Point(12, 503);
            this.AMDIPUSrvWDF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDIPUSrvWDF.Name = "AMDIPUSrvWDF";
            this.AMDIPUSrvWDF.Size = new System.Drawing.Size(279, 24);
            this.AMDIPUSrvWDF.TabIndex = 14;
            this.AMDIPUSrvWDF.Text = "AMD Kipudrv Device for WDF";
            this.AMDIPUSrvWDF.UseVisualStyleBackColor = true;
            this.AMDIPUSrvWDF.CheckedChanged += new System.EventHandler(this.AMDIPUSrvWDF_CheckedChanged);
            // 
            // AMDPCIbusInstall
            // 
            this.AMDPCIbusInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDPCIbusInstall.Location = new System.Drawing.Point(12, 375);
            this.AMDPCIbusInstall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDPCIbusInstall.Name = "AMDPCIbusInstall";
            this.AMDPCIbusInstall.Size = new System.Drawing.Size(279, 24);
            this.AMDPCIbusInstall.TabIndex = 10;
            this.AMDPCIbusInstall.Text = "AMD PCI Root Bus Lower Filter";
            this.AMDPCIbusInstall.UseVisualStyleBackColor = true;
            this.AMDPCIbusInstall.CheckedChanged += new System.EventHandler(this.AMDPCIbusInstall_CheckedChanged);
            // 
            // AMDIPUSrv
            // 
            this.AMDIPUSrv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDIPUSrv.Location = new System.Drawing.Point(12, 471);
            this.AMDIPUSrv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDIPUSrv.Name = "AMDIPUSrv";
            this.AMDIPUSrv.Size = new System.Drawing.Size(279, 24);
            this.AMDIPUSrv.TabIndex = 13;
            this.AMDIPUSrv.Text = "AMD Kipudrv Device";
            this.AMDIPUSrv.UseVisualStyleBackColor = true;
            this.AMDIPUSrv.CheckedChanged += new System.EventHandler(this.AMDIPUSrv_CheckedChanged);
            // 
            // SearcherUWPMain
            // 
            this.SearcherUWPMain.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.SearcherUWPMain.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.SearcherUWPMain.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.SearcherUWPMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SearcherUWPMain.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SearcherUWPMain.Location = new System.Drawing.Point(348, 663);
            this.SearcherUWPMain.Name = "SearcherUWPMain";
            this.SearcherUWPMain.Size = new System.Drawing.Size(62, 23);
            this.SearcherUWPMain.TabIndex = 20;
            this.SearcherUWPMain.Text = "Search";
            this.SearcherUWPMain.UseVisualStyleBackColor = true;
            this.SearcherUWPMain.Click += new System.EventHandler(this.SearcherUWPMain_Click);
            // 
            // Noise
            // 
            this.Noise.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Noise.Location = new System.Drawing.Point(29, 247);
            this.Noise.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Noise.Name = "Noise";
            this.Noise.Size = new System.Drawing.Size(299, 24);
            this.Noise.TabIndex = 6;
            this.Noise.Text = "AMD Noise Suppression";
            this.Noise.UseVisualStyleBackColor = true;
            this.Noise.CheckedChanged += new System.EventHandler(this.Noise_CheckedChanged);
            // 
            // AppxLB
            // 
            this.AppxLB.Location = new System.Drawing.Point(26, 663);
            this.AppxLB.Name = "AppxLB";
            this.AppxLB.Size = new System.Drawing.Size(101, 23);
            this.AppxLB.TabIndex = 0;
            this.AppxLB.Text = "UWP UI Package";
            this.AppxLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MSIXPack
            // 
            this.MSIXPack.BackColor = System.Drawing.SystemColors.Control;
            this.MSIXPack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MSIXPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MSIXPack.FormattingEnabled = true;
            this.MSIXPack.Items.AddRange(new object[] {
            "<Type of MSIX/APPX Package File>"});
            this.MSIXPack.Location = new System.Drawing.Point(133, 663);
            this.MSIXPack.Name = "MSIXPack";
            this.MSIXPack.Size = new System.Drawing.Size(209, 23);
            this.MSIXPack.TabIndex = 19;
            this.MSIXPack.SelectedIndexChanged += new System.EventHandler(this.MSIXPack_SelectedIndexChanged);
            // 
            // UseSetupApp
            // 
            this.UseSetupApp.BackColor = System.Drawing.SystemColors.Control;
            this.UseSetupApp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UseSetupApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseSetupApp.FormattingEnabled = true;
            this.UseSetupApp.Items.AddRange(new object[] {
            "Radeon Setup (UI)",
            "Compatible (Silent)"});
            this.UseSetupApp.Location = new System.Drawing.Point(133, 87);
            this.UseSetupApp.Name = "UseSetupApp";
            this.UseSetupApp.Size = new System.Drawing.Size(158, 23);
            this.UseSetupApp.TabIndex = 1;
            this.UseSetupApp.SelectedIndexChanged += new System.EventHandler(this.UseSetupApp_SelectedIndexChanged);
            // 
            // ToolLb
            // 
            this.ToolLb.Location = new System.Drawing.Point(26, 87);
            this.ToolLb.Name = "ToolLb";
            this.ToolLb.Size = new System.Drawing.Size(100, 23);
            this.ToolLb.TabIndex = 1;
            this.ToolLb.Text = "Installation Mode";
            this.ToolLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LegacyModeSetup
            // 
            this.LegacyModeSetup.Checked = true;
            this.LegacyModeSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LegacyModeSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LegacyModeSetup.Location = new System.Drawing.Point(29, 55);
            this.LegacyModeSetup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LegacyModeSetup.Name = "LegacyModeSetup";
            this.LegacyModeSetup.Size = new System.Drawing.Size(299, 24);
            this.LegacyModeSetup.TabIndex = 1;
            this.LegacyModeSetup.Text = "Enable Compatible Hybrid Installation Mode";
            this.LegacyModeSetup.UseVisualStyleBackColor = true;
            this.LegacyModeSetup.CheckedChanged += new System.EventHandler(this.LegacyMode_CheckedChanged);
            // 
            // UseUWPAppx
            // 
            this.UseUWPAppx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UseUWPAppx.Location = new System.Drawing.Point(29, 631);
            this.UseUWPAppx.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UseUWPAppx.Name = "UseUWPAppx";
            this.UseUWPAppx.Size = new System.Drawing.Size(299, 24);
            this.UseUWPAppx.TabIndex = 18;
            this.UseUWPAppx.Text = "Microsoft UWP Radeon Control Panel";
            this.UseUWPAppx.UseVisualStyleBackColor = true;
            this.UseUWPAppx.CheckedChanged += new System.EventHandler(this.AppxCCC_CheckedChanged);
            // 
            // InstallCCCMode
            // 
            this.InstallCCCMode.Checked = true;
            this.InstallCCCMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.InstallCCCMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstallCCCMode.Location = new System.Drawing.Point(29, 599);
            this.InstallCCCMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InstallCCCMode.Name = "InstallCCCMode";
            this.InstallCCCMode.Size = new System.Drawing.Size(299, 24);
            this.InstallCCCMode.TabIndex = 17;
            this.InstallCCCMode.Text = "Enable Legacy Installation Mode";
            this.InstallCCCMode.UseVisualStyleBackColor = true;
            this.InstallCCCMode.CheckedChanged += new System.EventHandler(this.CCCModeInstall_CheckedChanged);
            // 
            // excludeWU
            // 
            this.excludeWU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.excludeWU.Location = new System.Drawing.Point(12, 727);
            this.excludeWU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.excludeWU.Name = "excludeWU";
            this.excludeWU.Size = new System.Drawing.Size(279, 24);
            this.excludeWU.TabIndex = 22;
            this.excludeWU.Text = "Do not include drivers with Windows Updates";
            this.excludeWU.UseVisualStyleBackColor = true;
            this.excludeWU.CheckedChanged += new System.EventHandler(this.excludeWU_CheckedChanged);
            // 
            // MSVSInstall
            // 
            this.MSVSInstall.Checked = true;
            this.MSVSInstall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MSVSInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MSVSInstall.Location = new System.Drawing.Point(12, 695);
            this.MSVSInstall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MSVSInstall.Name = "MSVSInstall";
            this.MSVSInstall.Size = new System.Drawing.Size(279, 24);
            this.MSVSInstall.TabIndex = 21;
            this.MSVSInstall.Text = "Microsoft Visual C++ Redistributable";
            this.MSVSInstall.UseVisualStyleBackColor = true;
            // 
            // XE
            // 
            this.XE.Checked = true;
            this.XE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.XE.Location = new System.Drawing.Point(29, 215);
            this.XE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.XE.Name = "XE";
            this.XE.Size = new System.Drawing.Size(299, 24);
            this.XE.TabIndex = 5;
            this.XE.Text = "AMD Link Controller Emulation";
            this.XE.UseVisualStyleBackColor = true;
            this.XE.CheckedChanged += new System.EventHandler(this.XE_CheckedChanged);
            // 
            // PCIBus
            // 
            this.PCIBus.Checked = true;
            this.PCIBus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PCIBus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PCIBus.Location = new System.Drawing.Point(29, 183);
            this.PCIBus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PCIBus.Name = "PCIBus";
            this.PCIBus.Size = new System.Drawing.Size(299, 24);
            this.PCIBus.TabIndex = 4;
            this.PCIBus.Text = "AMD PCI Bridge Device Extension";
            this.PCIBus.UseVisualStyleBackColor = true;
            this.PCIBus.CheckedChanged += new System.EventHandler(this.PCIBus_CheckedChanged);
            // 
            // CrashDriver
            // 
            this.CrashDriver.Checked = true;
            this.CrashDriver.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CrashDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CrashDriver.Location = new System.Drawing.Point(29, 151);
            this.CrashDriver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CrashDriver.Name = "CrashDriver";
            this.CrashDriver.Size = new System.Drawing.Size(299, 24);
            this.CrashDriver.TabIndex = 3;
            this.CrashDriver.Text = "AMD Crash Defender Manager Driver";
            this.CrashDriver.UseVisualStyleBackColor = true;
            this.CrashDriver.CheckedChanged += new System.EventHandler(this.CrashDriver_CheckedChanged);
            // 
            // hdabus
            // 
            this.hdabus.Checked = true;
            this.hdabus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hdabus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hdabus.Location = new System.Drawing.Point(29, 119);
            this.hdabus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.hdabus.Name = "hdabus";
            this.hdabus.Size = new System.Drawing.Size(299, 24);
            this.hdabus.TabIndex = 2;
            this.hdabus.Text = "High Definition Audio Bus";
            this.hdabus.UseVisualStyleBackColor = true;
            // 
            // RadeonSettingsUI
            // 
            this.RadeonSettingsUI.Checked = true;
            this.RadeonSettingsUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RadeonSettingsUI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonSettingsUI.Location = new System.Drawing.Point(12, 567);
            this.RadeonSettingsUI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonSettingsUI.Name = "RadeonSettingsUI";
            this.RadeonSettingsUI.Size = new System.Drawing.Size(279, 24);
            this.RadeonSettingsUI.TabIndex = 16;
            this.RadeonSettingsUI.Text = "AMD Radeon Control Panel";
            this.RadeonSettingsUI.UseVisualStyleBackColor = true;
            this.RadeonSettingsUI.CheckedChanged += new System.EventHandler(this.RadeonUI_CheckedChanged);
            // 
            // ledUSB
            // 
            this.ledUSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ledUSB.Location = new System.Drawing.Point(12, 407);
            this.ledUSB.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ledUSB.Name = "ledUSB";
            this.ledUSB.Size = new System.Drawing.Size(279, 24);
            this.ledUSB.TabIndex = 11;
            this.ledUSB.Text = "AMD Radeon(TM) USB LED";
            this.ledUSB.UseVisualStyleBackColor = true;
            this.ledUSB.CheckedChanged += new System.EventHandler(this.ledUSB_CheckedChanged);
            // 
            // NaviUCSI
            // 
            this.NaviUCSI.Checked = true;
            this.NaviUCSI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NaviUCSI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NaviUCSI.Location = new System.Drawing.Point(12, 343);
            this.NaviUCSI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NaviUCSI.Name = "NaviUCSI";
            this.NaviUCSI.Size = new System.Drawing.Size(279, 24);
            this.NaviUCSI.TabIndex = 9;
            this.NaviUCSI.Text = "AMD Navi UCSI Driver";
            this.NaviUCSI.UseVisualStyleBackColor = true;
            this.NaviUCSI.CheckedChanged += new System.EventHandler(this.NaviUCSI_CheckedChanged);
            // 
            // AMDHDA
            // 
            this.AMDHDA.Checked = true;
            this.AMDHDA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AMDHDA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDHDA.Location = new System.Drawing.Point(12, 279);
            this.AMDHDA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDHDA.Name = "AMDHDA";
            this.AMDHDA.Size = new System.Drawing.Size(279, 24);
            this.AMDHDA.TabIndex = 7;
            this.AMDHDA.Text = "AMD High Definition Audio Device";
            this.AMDHDA.UseVisualStyleBackColor = true;
            this.AMDHDA.CheckedChanged += new System.EventHandler(this.AMDHDA_CheckedChanged);
            // 
            // RADGraphics
            // 
            this.RADGraphics.Checked = true;
            this.RADGraphics.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RADGraphics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RADGraphics.Location = new System.Drawing.Point(12, 23);
            this.RADGraphics.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RADGraphics.Name = "RADGraphics";
            this.RADGraphics.Size = new System.Drawing.Size(200, 24);
            this.RADGraphics.TabIndex = 0;
            this.RADGraphics.Text = "AMD Radeon Graphics Driver";
            this.RADGraphics.UseVisualStyleBackColor = true;
            this.RADGraphics.CheckedChanged += new System.EventHandler(this.DriverGraphics_CheckedChanged);
            // 
            // outputTextBox
            // 
            this.outputTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.outputTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outputTextBox.Location = new System.Drawing.Point(3, 4);
            this.outputTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outputTextBox.Size = new System.Drawing.Size(447, 473);
            this.outputTextBox.TabIndex = 0;
            this.outputTextBox.TabStop = false;
            // 
            // CLOSEBtn
            // 
            this.CLOSEBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CLOSEBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CLOSEBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CLOSEBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CLOSEBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CLOSEBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLOSEBtn.Location = new System.Drawing.Point(3, 547);
            this.CLOSEBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CLOSEBtn.Name = "CLOSEBtn";
            this.CLOSEBtn.Size = new System.Drawing.Size(102, 24);
            this.CLOSEBtn.TabIndex = 2;
            this.CLOSEBtn.Text = "Close";
            this.CLOSEBtn.UseVisualStyleBackColor = true;
            this.CLOSEBtn.Click += new System.EventHandler(this.Close_Click);
            // 
            // WindowsDisplay
            // 
            this.WindowsDisplay.BackColor = System.Drawing.SystemColors.ControlLight;
            this.WindowsDisplay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WindowsDisplay.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.WindowsDisplay.Location = new System.Drawing.Point(283, 29);
            this.WindowsDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WindowsDisplay.Name = "WindowsDisplay";
            this.WindowsDisplay.ReadOnly = true;
            this.WindowsDisplay.Size = new System.Drawing.Size(139, 16);
            this.WindowsDisplay.TabIndex = 0;
            this.WindowsDisplay.TabStop = false;
            this.WindowsDisplay.Text = "Unknown Version";
            this.WindowsDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WindowsDisplay.TextChanged += new System.EventHandler(this.RadeonVer_TextChanged);
            // 
            // ConfigGP
            // 
            this.ConfigGP.Controls.Add(this.PriDriverRP);
            this.ConfigGP.Controls.Add(this.PreferWIN2);
            this.ConfigGP.Controls.Add(this.PreferWIN);
            this.ConfigGP.Controls.Add(this.PreferOCL2);
            this.ConfigGP.Controls.Add(this.PreferOCL);
            this.ConfigGP.Controls.Add(this.SymbolToolUI);
            this.ConfigGP.Controls.Add(this.DevPatcher2);
            this.ConfigGP.Controls.Add(this.DevPatchLb2);
            this.ConfigGP.Controls.Add(this.DevCopyFolder2);
            this.ConfigGP.Controls.Add(this.DevPatchLb);
            this.ConfigGP.Controls.Add(this.DevPatcher);
            this.ConfigGP.Controls.Add(this.DevReload);
            this.ConfigGP.Controls.Add(this.DelDev);
            this.ConfigGP.Controls.Add(this.DevCopyFolder);
            this.ConfigGP.Controls.Add(this.PVMerge);
            this.ConfigGP.Controls.Add(this.AMDPreviewDrivers2);
            this.ConfigGP.Controls.Add(this.InfFilesListValue2);
            this.ConfigGP.Controls.Add(this.CCCListFolder2);
            this.ConfigGP.Controls.Add(this.CCCReferPath2);
            this.ConfigGP.Controls.Add(this.DRP2);
            this.ConfigGP.Controls.Add(this.DriverPackageINFFile2);
            this.ConfigGP.Controls.Add(this.DPK2);
            this.ConfigGP.Controls.Add(this.RSAVERLb2);
            this.ConfigGP.Controls.Add(this.WindowsDisplay2);
            this.ConfigGP.Controls.Add(this.DelBtn);
            this.ConfigGP.Controls.Add(this.AMDPreviewDrivers);
            this.ConfigGP.Controls.Add(this.AutoSC);
            this.ConfigGP.Controls.Add(this.InfFilesListValue);
            this.ConfigGP.Controls.Add(this.AutoSearch);
            this.ConfigGP.Controls.Add(this.CCCListFolder);
            this.ConfigGP.Controls.Add(this.CCCReferPath);
            this.ConfigGP.Controls.Add(this.DRP);
            this.ConfigGP.Controls.Add(this.DriverPackageINFFile);
            this.ConfigGP.Controls.Add(this.DPK);
            this.ConfigGP.Controls.Add(this.RSAVERLb);
            this.ConfigGP.Controls.Add(this.WindowsDisplay);
            this.ConfigGP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConfigGP.Location = new System.Drawing.Point(3, 4);
            this.ConfigGP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ConfigGP.Name = "ConfigGP";
            this.ConfigGP.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ConfigGP.Size = new System.Drawing.Size(428, 586);
            this.ConfigGP.TabIndex = 0;
            this.ConfigGP.TabStop = false;
            this.ConfigGP.Text = "Radeon Basic Display Driver";
            this.ConfigGP.Enter += new System.EventHandler(this.AMDSetupConfig_Enter);
            // 
            // PriDriverRP
            // 
            this.PriDriverRP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PriDriverRP.Location = new System.Drawing.Point(12, 174);
            this.PriDriverRP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PriDriverRP.Name = "PriDriverRP";
            this.PriDriverRP.Size = new System.Drawing.Size(219, 24);
            this.PriDriverRP.TabIndex = 9;
            this.PriDriverRP.Text = "Prioritize Radeon Panel from Driver";
            this.PriDriverRP.UseVisualStyleBackColor = true;
            // 
            // PreferWIN2
            // 
            this.PreferWIN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreferWIN2.Location = new System.Drawing.Point(12, 552);
            this.PreferWIN2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PreferWIN2.Name = "PreferWIN2";
            this.PreferWIN2.Size = new System.Drawing.Size(409, 24);
            this.PreferWIN2.TabIndex = 25;
            this.PreferWIN2.Text = "Preferred AMD-Windows Support Components Installation (Combined)";
            this.PreferWIN2.UseVisualStyleBackColor = true;
            this.PreferWIN2.CheckedChanged += new System.EventHandler(this.PreferWIN2_CheckedChanged);
            // 
            // PreferWIN
            // 
            this.PreferWIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreferWIN.Location = new System.Drawing.Point(12, 520);
            this.PreferWIN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PreferWIN.Name = "PreferWIN";
            this.PreferWIN.Size = new System.Drawing.Size(409, 24);
            this.PreferWIN.TabIndex = 24;
            this.PreferWIN.Text = "Preferred AMD-Windows Support Components Installation (Primary)";
            this.PreferWIN.UseVisualStyleBackColor = true;
            this.PreferWIN.CheckedChanged += new System.EventHandler(this.PreferWIN_CheckedChanged);
            // 
            // PreferOCL2
            // 
            this.PreferOCL2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreferOCL2.Location = new System.Drawing.Point(12, 488);
            this.PreferOCL2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PreferOCL2.Name = "PreferOCL2";
            this.PreferOCL2.Size = new System.Drawing.Size(409, 24);
            this.PreferOCL2.TabIndex = 23;
            this.PreferOCL2.Text = "Preferred AMD-OpenCL User Mode Driver Installation (Combined)";
            this.PreferOCL2.UseVisualStyleBackColor = true;
            this.PreferOCL2.CheckedChanged += new System.EventHandler(this.PreferOCL2_CheckedChanged);
            // 
            // PreferOCL
            // 
            this.PreferOCL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreferOCL.Location = new System.Drawing.Point(12, 456);
            this.PreferOCL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PreferOCL.Name = "PreferOCL";
            this.PreferOCL.Size = new System.Drawing.Size(409, 24);
            this.PreferOCL.TabIndex = 22;
            this.PreferOCL.Text = "Preferred AMD-OpenCL User Mode Driver Installation (Primary)";
            this.PreferOCL.UseVisualStyleBackColor = true;
            this.PreferOCL.CheckedChanged += new System.EventHandler(this.PreferOCL_CheckedChanged);
            // 
            // SymbolToolUI
            // 
            this.SymbolToolUI.Cursor = System.Windows.Forms.Cursors.Default;
            this.SymbolToolUI.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.SymbolToolUI.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.SymbolToolUI.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.SymbolToolUI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SymbolToolUI.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SymbolToolUI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SymbolToolUI.Location = new System.Drawing.Point(283, 424);
            this.SymbolToolUI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SymbolToolUI.Name = "SymbolToolUI";
            this.SymbolToolUI.Size = new System.Drawing.Size(139, 23);
            this.SymbolToolUI.TabIndex = 21;
            this.SymbolToolUI.Text = "Open Symbol Tool";
            this.SymbolToolUI.UseVisualStyleBackColor = true;
            this.SymbolToolUI.Click += new System.EventHandler(this.SymbolToolUI_Click);
            // 
            // DevPatcher2
            // 
            this.DevPatcher2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DevPatcher2.Location = new System.Drawing.Point(12, 424);
            this.DevPatcher2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevPatcher2.Name = "DevPatcher2";
            this.DevPatcher2.Size = new System.Drawing.Size(265, 24);
            this.DevPatcher2.TabIndex = 20;
            this.DevPatcher2.Text = "Enable Unreleased UMD Drivers (Combined)";
            this.DevPatcher2.UseVisualStyleBackColor = true;
            // 
            // DevPatchLb2
            // 
            this.DevPatchLb2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DevPatchLb2.Location = new System.Drawing.Point(10, 392);
            this.DevPatchLb2.Name = "DevPatchLb2";
            this.DevPatchLb2.Size = new System.Drawing.Size(267, 23);
            this.DevPatchLb2.TabIndex = 0;
            this.DevPatchLb2.Text = "Combined Display Driver Update Subdirectory";
            this.DevPatchLb2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DevCopyFolder2
            // 
            this.DevCopyFolder2.BackColor = System.Drawing.SystemColors.Control;
            this.DevCopyFolder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DevCopyFolder2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DevCopyFolder2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DevCopyFolder2.FormattingEnabled = true;
            this.DevCopyFolder2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DevCopyFolder2.Location = new System.Drawing.Point(283, 392);
            this.DevCopyFolder2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevCopyFolder2.Name = "DevCopyFolder2";
            this.DevCopyFolder2.Size = new System.Drawing.Size(139, 23);
            this.DevCopyFolder2.TabIndex = 19;
            // 
            // DevPatchLb
            // 
            this.DevPatchLb.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DevPatchLb.Location = new System.Drawing.Point(10, 328);
            this.DevPatchLb.Name = "DevPatchLb";
            this.DevPatchLb.Size = new System.Drawing.Size(267, 23);
            this.DevPatchLb.TabIndex = 0;
            this.DevPatchLb.Text = "Primary Display Driver Update Subdirectory";
            this.DevPatchLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DevPatcher
            // 
            this.DevPatcher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DevPatcher.Location = new System.Drawing.Point(12, 360);
            this.DevPatcher.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevPatcher.Name = "DevPatcher";
            this.DevPatcher.Size = new System.Drawing.Size(265, 24);
            this.DevPatcher.TabIndex = 16;
            this.DevPatcher.Text = "Enable Unreleased UMD Drivers (Primary)";
            this.DevPatcher.UseVisualStyleBackColor = true;
            // 
            // DevReload
            // 
            this.DevReload.Cursor = System.Windows.Forms.Cursors.Default;
            this.DevReload.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.DevReload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.DevReload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.DevReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DevReload.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DevReload.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DevReload.Location = new System.Drawing.Point(283, 360);
            this.DevReload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevReload.Name = "DevReload";
            this.DevReload.Size = new System.Drawing.Size(59, 23);
            this.DevReload.TabIndex = 17;
            this.DevReload.Text = "Refresh";
            this.DevReload.UseVisualStyleBackColor = true;
            this.DevReload.Click += new System.EventHandler(this.DevReload_Click);
            // 
            // DelDev
            // 
            this.DelDev.Cursor = System.Windows.Forms.Cursors.Default;
            this.DelDev.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.DelDev.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.DelDev.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.DelDev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DelDev.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DelDev.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DelDev.Location = new System.Drawing.Point(348, 360);
            this.DelDev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DelDev.Name = "DelDev";
            this.DelDev.Size = new System.Drawing.Size(74, 23);
            this.DelDev.TabIndex = 18;
            this.DelDev.Text = "Delete";
            this.DelDev.UseVisualStyleBackColor = true;
            this.DelDev.Click += new System.EventHandler(this.DelDev_Click);
            // 
            // DevCopyFolder
            // 
            this.DevCopyFolder.BackColor = System.Drawing.SystemColors.Control;
            this.DevCopyFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DevCopyFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DevCopyFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DevCopyFolder.FormattingEnabled = true;
            this.DevCopyFolder.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DevCopyFolder.Location = new System.Drawing.Point(283, 328);
            this.DevCopyFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DevCopyFolder.Name = "DevCopyFolder";
            this.DevCopyFolder.Size = new System.Drawing.Size(139, 23);
            this.DevCopyFolder.TabIndex = 15;
            // 
            // PVMerge
            // 
            this.PVMerge.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PVMerge.Location = new System.Drawing.Point(10, 296);
            this.PVMerge.Name = "PVMerge";
            this.PVMerge.Size = new System.Drawing.Size(267, 23);
            this.PVMerge.TabIndex = 0;
            this.PVMerge.Text = "Preview Drivers Merge Tool";
            this.PVMerge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AMDPreviewDrivers2
            // 
            this.AMDPreviewDrivers2.Cursor = System.Windows.Forms.Cursors.Default;
            this.AMDPreviewDrivers2.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
