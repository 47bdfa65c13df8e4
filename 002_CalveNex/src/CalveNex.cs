/*
 * Runs the startup of the main window as a timer-paced series of loading stages, and removes a
 * service named wuauservx along the way. The constructor hides the form, shows the separate
 * loading window, wires the installer, service and load timers, and starts OpenRunLoadTimer. Each
 * ORun tick runs whichever stage matches the RscLoad counter, then adds one to it. Flags set in
 * early stages, such as DiscoverCleanupFiles and Deprecated_wuauservx, decide what later stages
 * do, and some stages change the timer interval to pace the rest. Once RscLoad passes 99, the
 * timer stops, the loading window closes and the form is shown and enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows.Forms;
using IO = System.IO;
using Microsoft.Win32;

namespace CalveNex;

public partial class CalveNex : Form
{
    public bool NVHDAudio;

    public bool NVModuleTracker;

    public bool nvPCF;

    public bool nvVAD;

    public bool nvvHCI;

    public bool ppc;

    public bool shieldWirelessController;

    public bool nvPMMServ;

    public bool nvpman;

    public int GetNV;

    public int GetAMD;

    public int dduS;

    public int InstallCount;

    public int UpdatePatch;

    public int installPmmCount;

    public int CleanCount;

    public bool EnableReset;

    public bool nvInstallerSetup;

    public bool BackupFastClean;

    public bool RunAuto;

    public bool NVInstallCom;

    public bool UninstallServ;

    public bool isPMM;

    public bool PPMan;

    public bool InstallUPS;

    public bool HDAudio;

    public bool ModuleTracker;

    public bool PCFnv;

    public bool VADnv;

    public bool vHCI;

    public bool ppC;

    public bool WirelessController;

    public bool CleanDeviceID;

    public bool installNVPMAN;

    public bool RunAutoBypass;

    /// <summary>
    /// Set at load stage 33 when the wuauservx service or its executable is found. Stages 35, 45
    /// and 47 read it to decide whether to run their removal steps or just refresh the loading
    /// window.
    /// </summary>
    public bool Deprecated_wuauservx;

    /// <summary>
    /// Set at load stage 22 when either cleanup folder exists. It slows and then speeds the load
    /// timer, and makes stage 95 scan the folder for leftover files.
    /// </summary>
    public bool DiscoverCleanupFiles;

    public string[] files;

    public string[] Checkfiles;

    /// <summary>
    /// Stays null until load stage 9 creates it, so stage 13 and anything later that calls into it
    /// depends on that order.
    /// </summary>
    private DriversManagement driversManagement;

    private string ANWAssVer = "1.7.10.0";

    private string NVPMMServiceVerLogo = "3.60.582.30";

    private string SevenVersion = "25.00";

    /// <summary>
    /// The settings file under the SaveBin folder. Load stage 6 writes a default one through
    /// xmlWrite when it is missing, after stage 0 has tried to create the folder.
    /// </summary>
    public string xmlPath = System.Windows.Forms.Application.StartupPath + "\\SaveBin\\CalveNex.xml";

    public string UeAMDInstaller = "AMDSoftwareInstaller";

    public string OldInstaller = "RadeonInstaller";

    public string LegacySetup = "ATISetup";

    public string Common = "Setup";

    public string infName = string.Empty;

    public string NVPMMServ = "NVPMMLoader.exe";

    public string SetupMgt = string.Empty;

    public string InstallType = string.Empty;

    public string DriverVersionInfo = string.Empty;

    public string DisplayMode = "Display";

    public string InputPathroot = string.Empty;

    public string CommonString = "Null|[Index:0]*";

    public int waitNV = 9;

    public bool RunCleanupAg = true;

    public bool NonAMDInstaller = true;

    public string AMDPackPath = System.Windows.Forms.Application.StartupPath + "\\drivers";

    /// <summary>
    /// Passed to commonDyn.LoadSettings at load stage 13; the path is only built here, and its
    /// existence is not checked.
    /// </summary>
    public string App7z = System.Windows.Forms.Application.StartupPath + "\\7z\\7z.exe";

    public ComboBox AMDOemPar = new ComboBox();

    public ComboBox NVIDIAOemPar = new ComboBox();

    public ComboBox OutRadeonLists = new ComboBox();

    private ComboBox GPUList = new ComboBox();

    private ComboBox GraphicsDriverCollection = new ComboBox();

    private string INFFilesNameChoose = string.Empty;

    public string MGRDir = System.Windows.Forms.Application.StartupPath + "\\Installer2";

    /// <summary>
    /// The folder checked and deleted at load stage 22: first the path from GlobalClearup,
    /// otherwise MoveTarget. Stage 95 reads it again to look for leftover files.
    /// </summary>
    public string CleanupInputRoot = string.Empty;

    private CommonDyn commonDyn = new CommonDyn();

    private string customPath = System.Windows.Forms.Application.StartupPath + "\\Installer";

    private LoadWindowsUI loadWindows = new LoadWindowsUI();

    /// <summary>
    /// True while the staged load is running; the final stage sets it to false just before the form
    /// is enabled.
    /// </summary>
    private bool calveNexRunOpenCase = true;

    private bool EnableACUCenter = true;

    /// <summary>
    /// Path handed to the constructor. After loading finishes, it is opened through
    /// OpenFileCommonProgram, but only if it is non-empty and the file still exists.
    /// </summary>
    private string PreOpenFile = string.Empty;

    /// <summary>
    /// Holds this placeholder until load stage 6 replaces it with the result of GetWindowsVersion,
    /// which is then shown in DDUInfo.
    /// </summary>
    private string OSvc = "Windows NT";

    /// <summary>
    /// The fallback cleanup folder under the user's temp path. Load stage 22 uses it only when the
    /// folder from GlobalClearup does not exist.
    /// </summary>
    private string MoveTarget = System.IO.Path.GetTempPath() + "CalveNex_Temp_Removed";

    private string DefaultPopDis = "This feature is disabled by your current settings.";

    public TextBox SyncLocalDriverContainer = new TextBox();

    private string NVKMDGlobal = "NVIDIA Windows Kernel Mode Driver";

    private string AMDKMDGlobal = "ATI Radeon Kernel Mode Driver";

    private string DiskSpac = "Total Disk Space Occupied";

    private PCControl pCControl = new PCControl();

    private IContainer components;

    private Label gpuIDLb;

    private TextBox GUIDTb;

    private ComboBox GPUListPost;

    private Timer DDUTimer;

    private Timer StartDDU;

    private Timer DDUState;

    public CheckBox FastModeEnabled;

    private GroupBox StartTutorial;

    private Label DrvPathStr;

    private GroupBox AMDZipGp;

    private Button FindZip;

    private Button ExtractHere;

    private Button BrownPack;

    private Button GoAMD;

    private Button GoNVIDIA;

    private Button InstallBtn;

    private Button CustomBtn;

    private Button RedectBtn;

    private Button NVPMMControl;

    private Button WUSettingsBtn;

    public CheckBox LockedGPU;

    private Timer WUStopTimer;

    private Button dxSW;

    private Timer WaitInstallerStart;

    private Timer WaitUserInstall;

    private Timer WaitNVIDIAInstaller;

    private TextBox infPathFile;

    private ComboBox NVIDIACheckerList;

    private ComboBox AMDCheckerList;

    public CheckBox DrvMgtEnabled;

    private Button DrvMgt;

    private TextBox AMDRADLb;

    private Button WUPanelLauncher;

    private ComboBox RequiresFile;

    private Timer InstallPMMTimer;

    private TextBox DriverPackagePath;

    private FolderBrowserDialog DirRootSearcher;

    private Button MSIModeControl;

    private Button SymbolBtn;

    private MenuStrip CalveNexMn;

    private ToolStripMenuItem aToolStripMenuItem;

    private ToolStripMenuItem nVIDIAToolStripMenuItem;

    private ToolStripMenuItem aMDToolStripMenuItem;

    private ToolStripMenuItem nVIDIAGeForceExperienceToolStripMenuItem;

    private ToolStripMenuItem nVIDIADriverDownloadsToolStripMenuItem;

    private ToolStripMenuItem geForceDriversToolStripMenuItem;

    private ToolStripMenuItem vulkanDriverSupportToolStripMenuItem;

    private ToolStripMenuItem aMDCommunityToolStripMenuItem;

    private ToolStripMenuItem aMDDriversSupportToolStripMenuItem;

    private ToolStripMenuItem vulkanDriverSupportToolStripMenuItem1;

    private ToolStripMenuItem driversToolStripMenuItem;

    private ToolStripMenuItem CalveNexToolStripMenuItem;

    private ToolStripMenuItem cleanupNowToolStripMenuItem;

    private GroupBox HideGp;

    private ToolStripMenuItem languageToolStripMenuItem;

    private ToolStripMenuItem englishUSToolStripMenuItem;

    private ToolStripMenuItem CHTToolStripMenuItem;

    private ToolStripMenuItem windowsToolStripMenuItem;

    private ToolStripMenuItem windows11ClassicContextMenuToolStripMenuItem;

    private ToolStripMenuItem windowsLegacyContextMenuToolStripMenuItem;

    private Label GPUInfoStr;

    private Label GPUDrvStr;

    public ComboBox DrvSecton;

    private ToolStripMenuItem geForceForumsToolStripMenuItem;

    private ToolStripMenuItem geForceDriversenGBDownloadWebsiteToolStripMenuItem;

    private ToolStripMenuItem eventViewerToolStripMenuItem;

    private ToolStripMenuItem serviceToolStripMenuItem;

    private ToolStripMenuItem taskSchedulerToolStripMenuItem;

    private ToolStripMenuItem microsoftDefenderUninstallerToolStripMenuItem;

    private ToolStripSeparator ToolSeparator;

    private ToolStripMenuItem directXControlForAMDToolStripMenuItem;

    private TextBox DriverPackagePath2;

    private Button BrownPack2;

    private Label GBPathLb;

    private TextBox DDUInfo;

    public Timer WindowsUpdateExtUpdatePatch;

    private ToolStripMenuItem configurationToolStripMenuItem;

    private ProgressBar ProgressStateUI;

    private ToolStripSeparator MSSeparator;

    private ToolStripMenuItem geForceDriversenUSDownloadWebsite2024ToolStripMenuItem;

    private Button ExitBtn;

    private Button OpenIntoAdd;

    public OpenFileDialog AMDOpenBox;

    private TreeView ZipFilesList;

    private Button RunRSC;

    private Button RunSAC;

    private Button AppsSettingsBtn;

    private LinkLabel WindowsKsLinks;

    private LinkLabel NVDLSSGlomLinks;

    private LinkLabel nvpmmLinks;

    private TabControl DriverManControl;

    private TabPage PackageTab;

    private TabPage HistoryTab;

    private TreeView DrvHistory;

    private Button HSInstallBtn;

    private Button AddDrvDir;

    private Button CalveNexSettings2Btn;

    private Button OpenIntoAdd2;

    private Button HSCustom;

    private Timer OpenRunLoadTimer;

    private Timer InstallPMMTimer2;

    private Timer WaitNVIDIAInstaller2;

    private Timer WaitInstallerStart2;

    private Timer WaitUserInstall2;

    private ToolStripMenuItem microsoftDolbyDigitalAtmosPackToolStripMenuItem;

    private ToolStripMenuItem calveNexAssistantToolStripMenuItem;

    private SaveFileDialog saveCalveNexAssistantFile;

    private ToolStripMenuItem superCommandLineToolStripMenuItem;

    private ToolStripMenuItem microsoftDefenderAntivirusControlToolStripMenuItem;

    private ToolStripMenuItem registryEditorTrustedInstallerToolStripMenuItem;

    private ToolStripMenuItem commandPromptTrustedInstallerToolStripMenuItem;

    private ToolStripMenuItem registryEditorStardandToolStripMenuItem;

    private ToolStripMenuItem commandPromptStardandToolStripMenuItem;

    private ToolStripMenuItem powerShellTrustedInstallerToolStripMenuItem;

    private ToolStripMenuItem powerShellStardandToolStripMenuItem;

    private ToolStripMenuItem aMDShaderCacheControlToolStripMenuItem;

    private ToolStripMenuItem nVIDIAAppToolStripMenuItem;

    private ToolStripMenuItem IcaclsACLstoolStripMenuIXem;

    private ToolStripMenuItem controlledFeatureRolloutCFRExplorerToolStripMenuItem;

    private ToolStripSeparator ToolOtherSeparator;

    private ToolStripMenuItem WindowsCFRSheetStripMenuItem;

    private ToolStripMenuItem MSIModeMn;

    private ToolStripMenuItem SymbolMn;

    private ToolStripMenuItem featureToolStripMenuItem;

    private ToolStripMenuItem aMDRadeonSoftwareCustomizeSetupToolStripMenuItem;

    private ToolStripMenuItem aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem;

    private ToolStripMenuItem WUMn;

    private ToolStripMenuItem nVIDIAPowerManagementToolStripMenuItem;

    private ToolStripMenuItem nVIDIADLSSGlobalOverrideModeToolStripMenuItem;

    private ToolStripMenuItem simpleFileBackupToolToolStripMenuItem;

    private ToolStripMenuItem geForceDriversDownloadWebsitezhTWToolStripMenuItem;

    private ToolStripMenuItem featuresOnDemandOptionalToolStripMenuItem;

    private ToolStripMenuItem bringingBackDolbyAC3ToolStripMenuItem;

    private ToolStripMenuItem bringingBackWordPadToolStripMenuItem;

    private ToolStripMenuItem disableMemoryIntegrityAndVBSEnablementToolStripMenuItem;

    private ToolStripMenuItem autoDiagnosticReportingToolStripMenuItem;

    private ToolStripMenuItem nvPresentUpdateToolStripMenuItem;

    private ToolStripMenuItem controlledFeatureRolloutCFRConvertToolStripMenuItem;

    /// <summary>
    /// Stage counter for ORun: each tick runs the block whose number matches, then adds one. Values
    /// with no block only move the progress bar.
    /// </summary>
    private int RscLoad;

    private bool NVIDIAFastMode;

    private bool LetFileZero;

    private bool IsadvancedAMD;

    private string Mn0;

    private string Tools1;

    private string Tools1WU;

    private string DR2;

    private string DR2DX;

    private string DR2DM;

    private string lang4;

    private string GP0001;

    private string GP0002;

    private string eventLb;

    private string sevr;

    private string taskhd;

    private string OpenFileBtn;

    public bool OpenState;

    private string btn0000;

    private string btn0001;

    private string btn0002;

    private string btn0003;

    private string btn0004;

    private string btn0005;

    private string btn0006;

    private string chk0000;

    private string chk0002;

    private string chk0004;

    private string anwc;

    private TreeNode NVKKM;

    private TreeNode AMDKKM;

    private string lb0000;

    private string lb0003;

    private string lb0004;

    private string lb0005;

    private string lb0007;

    private string lb0008;

    private string lb0009;

    private string lb10;

    private string GB2Lc;

    private string appsSet;

    private string AppHomeSet;

    private string AwSAC;

    private string TabStd;

    private string TabHis;

    private string SyncBtn;

    private string calveNexAssistantTool;

    private string superCommandLineTool;

    private string microsoftDefenderAntivirusControlTool;

    private string registryEditorTrustedInstaller;

    private string registryEditorStardand;

    private string commandPromptTrustedInstaller;

    private string commandPromptStardand;

    private string powerShellStardand;

    private string simpleFileBackupTool;

    private string aMDShaderCacheControlTool;

    private string nVIDIADLSSGlobalOverrideModeToolStripMenuItems;

    private string IcaclsACLstoolStripMenuIXemKL;

    private string controlledFeatureRolloutCFRExplorerToolStripMenuItemKL;

    private string WindowsCFRSheetStripMenuItemKL;

    private string featureToolStripMenuItemKL;

    private string featuresOnDemandOptionalToolStripMenuItemKL;

    private string bringingBackDolbyAC3ToolStripMenuItemKL;

    private string bringingBackWordPadToolStripMenuItemKL;

    private string disableMemoryIntegrityAndVBSEnablementToolStripMenuItemKL;

    private string DefaultPopDisKL;

    private string MDULinksKL;

    private string MSIModeMnKL;

    private string controlledFeatureRolloutCFRConvertToolStripMenuItemKL;

    /// <summary>
    /// Builds the form hidden and disabled, and leaves all setting-up work to the ORun stages
    /// driven by OpenRunLoadTimer.
    /// </summary>
    public CalveNex(string OpenFile)
    {
        InitializeComponent();
        // Minimized, off the taskbar and fully transparent, so only the loading window is visible
        // until the last stage restores all three.
        base.WindowState = FormWindowState.Minimized;
        base.ShowInTaskbar = false;
        base.Opacity = 0.0;
        // Shows the loading window first, so progress is visible while the main form stays hidden.
        loadWindows.SettingsTypeFor(0);
        loadWindows.Show();
        PreOpenFile = OpenFile;
        // Keeps the form from taking input while stages are still filling in controls; the final
        // stage re-enables it.
        Enabled = false;
        calveNexRunOpenCase = true;
        base.Activated += AfterLoading;
        base.FormClosing += EasyGoClosing;
        InstallPMMTimer.Tick += InstallPMMProgram;
        InstallPMMTimer2.Tick += InstallPMMProgram2;
        OpenRunLoadTimer.Tick += ORun;
        WaitNVIDIAInstaller.Tick += WaitNVIDIAInstallerTimer;
        WaitNVIDIAInstaller2.Tick += WaitNVIDIAInstallerTimer2;
        WaitInstallerStart.Tick += WaitStart;
        WaitInstallerStart2.Tick += WaitStart2;
        WaitUserInstall.Tick += WaitUser;
        WaitUserInstall2.Tick += WaitUser2;
        WUStopTimer.Tick += WUStop;
        DDUState.Tick += StateDDUTimer;
        // Starting at zero makes the first tick run the language and settings stage before any
        // other.
        RscLoad = 0;
        OpenRunLoadTimer.Start();
    }

    /// <summary>
    /// Runs one loading stage per timer tick. The stage numbers are spaced out, so the ticks in
    /// between only advance the progress bar. For example, with no cleanup folder and no wuauservx
    /// service, ticks 22 to 99 mostly just call ProgressStateUISync, and tick 100 finishes loading.
    /// </summary>
    private void ORun(object myObject, EventArgs myEventArgs)
    {
        // Set again on every tick, so an event handler run by a stage cannot leave the form
        // enabled before loading completes.
        Enabled = false;
        if (RscLoad == 0)
        {
            loadWindows.SetInfo(0);
            GrayFlags();
            OneLoaded();
            UISize();
            SetLang();
            // SetUILang is called up to three times. Its result picks the Chinese or English menu
            // handler, and English is the fallback when the result is empty or neither language
            // item ended up checked.
            if (SetUILang() == "US")
            {
                englishUSToolStripMenuItem_Click(null, null);
            }
            if (SetUILang() == "CHT")
            {
                CHTToolStripMenuItem_Click(null, null);
            }
            if (SetUILang() == string.Empty || (!englishUSToolStripMenuItem.Checked && !CHTToolStripMenuItem.Checked))
            {
                englishUSToolStripMenuItem_Click(null, null);
            }
            LoadAppSettingsStart();
            // Failure to create SaveBin is ignored; the missing-file check at stage 6 then decides
            // whether xmlWrite is attempted.
            if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\SaveBin"))
            {
                try
                {
                    Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\SaveBin");
                }
                catch
                {
                }
            }
        }
        if (RscLoad == 6)
        {
            loadWindows.SetInfo(1);
            if (!File.Exists(xmlPath))
            {
                xmlWrite(true);
            }
            OSvc = GetWindowsVersion();
            DDUInfo.Text = "CalveNex version " + System.Windows.Forms.Application.ProductVersion + " ; " + OSvc;
        }
        // Stage 9 must run before stage 13, because it creates driversManagement, and stage 13
        // calls GetLoader on it. Both pass the text of whichever language menu item is checked,
        // with English as the default.
        if (RscLoad == 9)
        {
            loadWindows.SetInfo(2);
            CalveNexRequireFiles();
            LoadAppSettings();
            string pLP = (CHTToolStripMenuItem.Checked ? CHTToolStripMenuItem.Text : englishUSToolStripMenuItem.Text);
            windowsToolStripMenuItem_Click(null, null);
            driversManagement = new DriversManagement(this, pLP);
        }
        if (RscLoad == 13)
        {
            loadWindows.SetInfo(3);
            zipInstall();
            // The archiver path goes to commonDyn before FindZip_Click and the driver lookups that
            // follow it run.
            commonDyn.LoadSettings(App7z);
            FindZip_Click(null, null);
            GetGPUEnumService();
            FastModeEnabled.Checked = SetFastModeEnabled();
            NVIDIASettings();
            DrvMgtEnabled.Checked = SetDrvMgtEnabled();
            string pLP2 = (CHTToolStripMenuItem.Checked ? CHTToolStripMenuItem.Text : englishUSToolStripMenuItem.Text);
            driversManagement.GetLoader(pLP2);
            // DriverChecker runs only when driver management is switched off. The checkbox state
            // comes from SetDrvMgtEnabled two lines above.
            if (!DrvMgtEnabled.Checked)
            {
                DriverChecker();
            }
            if (englishUSToolStripMenuItem.Checked)
            {
                _ = englishUSToolStripMenuItem.Text;
            }
            if (CHTToolStripMenuItem.Checked)
            {
                _ = CHTToolStripMenuItem.Text;
            }
        }
        if (RscLoad == 16)
        {
            loadWindows.SetInfo(4);
            RestoreNVPMM();
            LoadGPUID();
            try
            {
                // If the saved selection cannot be applied, the first list entry is selected
                // instead. An empty list leaves no selection and raises no error.
                DrvSecton.SelectedItem = SetFinderDriverList();
            }
            catch
            {
                if (DrvSecton.Items.Count > 0)
                {
                    DrvSecton.SelectedIndex = 0;
                }
            }
            SaveFinderDriverListBackup(true);
            UpdatePatch = 0;
            InstallUPS = false;
            StartQuickLauncherUI();
            RunAutoBypass = true;
            try
            {
                DriverManControl.SelectedIndex = GetCalveNexTabIndex();
            }
            catch
            {
            }
        }
        if (RscLoad == 19)
        {
            loadWindows.SetInfo(5);
            CheckSevenZipVersion();
        }
        if (RscLoad == 21)
        {
            loadWindows.SetInfo(6);
            // When deprecated features are turned off in the config, the System menu is rebuilt
            // from a fixed list of 22 items, including separators. Its caption is then set to
            // match the current language.
            if (!ConfigEnabledDeprecatedFt())
            {
                aToolStripMenuItem.DropDownItems.Clear();
                aToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[22]
                {
                    IcaclsACLstoolStripMenuIXem, superCommandLineToolStripMenuItem, ToolSeparator, serviceToolStripMenuItem, eventViewerToolStripMenuItem, taskSchedulerToolStripMenuItem, registryEditorTrustedInstallerToolStripMenuItem, registryEditorStardandToolStripMenuItem, commandPromptTrustedInstallerToolStripMenuItem, commandPromptStardandToolStripMenuItem,
                    powerShellTrustedInstallerToolStripMenuItem, powerShellStardandToolStripMenuItem, autoDiagnosticReportingToolStripMenuItem, MSSeparator, disableMemoryIntegrityAndVBSEnablementToolStripMenuItem, featuresOnDemandOptionalToolStripMenuItem, microsoftDefenderAntivirusControlToolStripMenuItem, microsoftDefenderUninstallerToolStripMenuItem, ToolOtherSeparator, controlledFeatureRolloutCFRExplorerToolStripMenuItem,
                    WindowsCFRSheetStripMenuItem, controlledFeatureRolloutCFRConvertToolStripMenuItem
                });
                aToolStripMenuItem.Name = "aToolStripMenuItem";
                aToolStripMenuItem.Size = new Size(57, 20);
                if (CHTToolStripMenuItem.Checked)
                {
                    aToolStripMenuItem.Text = "系統";
                }
                else
                {
                    aToolStripMenuItem.Text = "System";
                }
            }
        }
        if (RscLoad == 22)
        {
            loadWindows.SetInfo(6);
            // Deletes the GlobalClearup folder, or the temp MoveTarget folder if that one is
            // missing; only one of the two is ever touched. A failed delete is ignored, but
            // DiscoverCleanupFiles stays set, so stage 95 can still find files that were left
            // behind.
            CleanupInputRoot = GlobalClearup();
            if (Directory.Exists(CleanupInputRoot))
            {
                DiscoverCleanupFiles = true;
                try
                {
                    Directory.Delete(CleanupInputRoot, recursive: true);
                }
                catch
                {
                }
            }
            else
            {
                CleanupInputRoot = MoveTarget;
                if (Directory.Exists(CleanupInputRoot))
                {
                    DiscoverCleanupFiles = true;
                    try
                    {
                        Directory.Delete(CleanupInputRoot, recursive: true);
                    }
                    catch
                    {
                    }
                }
            }
            // The longer 120 ms interval stays in effect until stage 31 drops it to 15 ms;
            // negative SetInfoUI codes select special messages in the loading window.
            if (DiscoverCleanupFiles)
            {
                OpenRunLoadTimer.Interval = 120;
                loadWindows.SetInfoUI(-97);
            }
        }
        if (RscLoad == 31)
        {
            if (DiscoverCleanupFiles)
            {
                OpenRunLoadTimer.Interval = 15;
                loadWindows.SetInfo(6);
            }
            else
            {
                loadWindows.SetInfo(6);
            }
        }
        if (RscLoad == 32)
        {
            loadWindows.SetInfo(6);
            ZipFilesList_AfterSelect(null, null);
            LoadTrIndex();
        }
        if (RscLoad == 33)
        {
            // Detection and removal of wuauservx is spread over stages 33, 35, 45 and 47. When the
            // service is found, the interval is raised to 200 ms while the service, process and
            // registry steps run, and stage 47 returns it to 15 ms.
            Deprecated_wuauservx = FindServiceForWUAUSERVX(OnlyMode: false);
            if (Deprecated_wuauservx)
            {
                OpenRunLoadTimer.Interval = 200;
                loadWindows.SetInfoUI(-99);
                // Service, process and registry removal happen here. The files are only deleted
                // two ticks later, at stage 35.
                RemoveWUAUSERVX();
            }
            else
            {
                loadWindows.SetInfo(6);
            }
        }
        if (RscLoad == 35)
        {
            if (Deprecated_wuauservx)
            {
                CleanupServiceForWUAUSERVX();
            }
            else
            {
                loadWindows.SetInfo(6);
            }
        }
        if (RscLoad == 45)
        {
            if (Deprecated_wuauservx)
            {
                DeletePreviewRegistry();
            }
            else
            {
                loadWindows.SetInfo(6);
            }
        }
        if (RscLoad == 47)
        {
            if (Deprecated_wuauservx)
            {
                OpenRunLoadTimer.Interval = 15;
                loadWindows.SetInfoUI(-98);
            }
            else
            {
                loadWindows.SetInfo(6);
            }
        }
        if (RscLoad == 48)
        {
            loadWindows.SetInfo(6);
            InitializationHistory();
        }
        if (RscLoad == 50)
        {
            loadWindows.SetInfo(6);
            LoadWPICommit();
        }
        if (RscLoad == 51)
        {
            loadWindows.SetInfo(6);
            SyncDrvHistory(true, false, string.Empty);
        }
        if (RscLoad == 55)
        {
            loadWindows.SetInfo(6);
            DrvHistory_AfterSelect(null, null);
        }
        if (RscLoad == 64)
        {
            loadWindows.SetInfo(6);
            LoadHistoryIndex();
        }
        if (RscLoad == 80)
        {
            loadWindows.SetInfo(6);
            // The Advanced Cleanup Utility menu caption gets the word Center (or its Chinese form)
            // only when the config enables that feature; the language chooses which text is used.
            EnableACUCenter = ConfigEnableACUCenter();
            if (!EnableACUCenter)
            {
                if (CHTToolStripMenuItem.Checked)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility";
                }
            }
            else if (CHTToolStripMenuItem.Checked)
            {
                aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式中心";
            }
            else
            {
                aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility Center";
            }
        }
        if (RscLoad == 95)
        {
            loadWindows.SetInfo(6);
            // Only files still in the cleanup folder after stage 22's delete attempt show up here.
            // When none ending in .delete remain, an empty WURunDelete string value is written
            // under the program's HKLM key.
            if (DiscoverCleanupFiles)
            {
                ComboBox comboBox = new ComboBox();
                if (Directory.Exists(CleanupInputRoot))
                {
                    try
                    {
                        string[] files = Directory.GetFiles(CleanupInputRoot, "*.delete");
                        foreach (string item in files)
                        {
                            comboBox.Items.Add(item.ToString());
                        }
                    }
                    catch
                    {
                    }
                }
                if (comboBox.Items.Count == 0)
                {
                    try
                    {
                        Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("WURunDelete", string.Empty, RegistryValueKind.String);
                    }
                    catch
                    {
                    }
                }
                // Set whenever cleanup files were found, even if none remain. The last 4 ticks up
                // to 99 then run at 30 ms.
                OpenRunLoadTimer.Interval = 30;
            }
        }
        // The progress bar follows the stage counter directly, so 1 to 99 maps to percent; stage 0
        // does not report.
        if (RscLoad > 0 && RscLoad <= 99)
        {
            loadWindows.ProgressStateUISync(RscLoad);
        }
        // Final stage: stop the timer, start WUStopTimer, delete the GallaLix.pfx file if present,
        // close the loading window and show the form.
        if (RscLoad > 99)
        {
            OpenRunLoadTimer.Stop();
            WUStopTimer.Start();
            loadWindows.SetInfo(6);
            loadWindows.ProgressStateUISync(100);
            string requireFolder = System.Windows.Forms.Application.StartupPath + "\\SetupSTM\\Require";
            if (File.Exists(requireFolder + "\\GallaLix.pfx"))
            {
                try
                {
                    File.Delete(requireFolder + "\\GallaLix.pfx");
                }
                catch
                {
                }
            }
            // Reset before the trailing increment, which leaves the counter at 1; the timer is
            // already stopped, so no further stage runs.
            RscLoad = 0;
            calveNexRunOpenCase = false;
            DriverSelectionColorSettings();
            ZipFilesListSelectionColorSettings();
            Enabled = true;
            loadWindows.InClosing();
            loadWindows.Close();
            if (PreOpenFile != string.Empty && File.Exists(PreOpenFile))
            {
                OpenFileCommonProgram(PreOpenFile);
            }
            // Undoes the hiding done in the constructor, only after the loading window is closed
            // and any pending file has been opened.
            base.WindowState = FormWindowState.Normal;
            base.ShowInTaskbar = true;
            base.Opacity = 100.0;
        }
        RscLoad++;
    }

    /// <summary>
    /// Returns true when wuauservx is present. With OnlyMode false, the executable in System32 is
    /// enough and the service list is not read. With OnlyMode true, only the installed services are
    /// checked, by an exact, case-sensitive name match. Any failure while enumerating services
    /// counts as not found.
    /// </summary>
    public bool FindServiceForWUAUSERVX(bool OnlyMode)
    {
        bool result = false;
        if (!OnlyMode && File.Exists("C:\\Windows\\System32\\wuauservx\\wuauservx.exe"))
        {
            return true;
        }
        try
        {
            ServiceController[] services = ServiceController.GetServices();
            foreach (ServiceController serviceController in services)
            {
                if (serviceController.ServiceName == "wuauservx")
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
    /// Passes the wuauservx service name, process name and folder to the helper methods in a fixed
    /// order. The registry paths cover both ControlSet001 and CurrentControlSet, each for the
    /// service key and its Application event log entry.
    /// </summary>
    public void RemoveWUAUSERVX()
    {
        ServiceUninstall("wuauservx");
        KillAppForWUS("wuauservx.exe");
        KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\wuauservx");
        KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\wuauservx");
        KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\EventLog\\Application\\wuauservx");
        KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\EventLog\\Application\\wuauservx");
        // Gets the folder path that CleanupServiceForWUAUSERVX removes at the next wuauservx load
        // stage.
        wuauservxPermissionsGrantAccessForStartup("C:\\Windows\\System32\\wuauservx");
    }

    /// <summary>
    /// Deletes the wuauservx executable on its own first, then removes the whole folder tree with a
    /// hidden rd command. Any error in either step is ignored, so loading goes on.
    /// </summary>
    public void CleanupServiceForWUAUSERVX()
    {
        if (File.Exists("C:\\Windows\\System32\\wuauservx\\wuauservx.exe"))
        {
            try
            {
                File.Delete("C:\\Windows\\System32\\wuauservx\\wuauservx.exe");
            }
            catch
            {
            }
        }
        string wuauservxFolder = "C:\\Windows\\System32\\wuauservx";
        if (Directory.Exists(wuauservxFolder))
        {
            try
            {
                Process process = new Process();
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                // rd /s removes the folder and everything in it, and /q stops it from asking for
                // confirmation, so it can run with no window.
                process.StartInfo.Arguments = "/c rd /q /s \"" + wuauservxFolder + "\"";
                process.Start();
                // Waits at most two seconds; if rd is still running, Close only releases the
                // handle and the method returns.
                process.WaitForExit(2000);
                process.Close();
            }
            catch
            {
            }
        }
    }
}
