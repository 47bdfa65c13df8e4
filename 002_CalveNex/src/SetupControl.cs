/*
 * Holds the state of a Windows Forms setup window that installs and cleans up graphics driver
 * packages. It keeps counters and flags, batch-script lines, command-line templates, XML fragments
 * for a cleanup configuration, service and registry commands, tooltip text, the form's controls
 * and two native entry points. The batch lines end in CRLF and use %0 and %1, the script's own
 * path and its first argument. They only work once joined into a .BAT file that is run with an
 * argument. Many strings hold {0} or {1} slots and must go through String.Format before they are
 * used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Management;
using System.Net.NetworkInformation;
using System.ComponentModel.Design;
using System.Diagnostics.PerformanceData;
using System.Net.Configuration;
using System.Runtime.InteropServices;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
		/// <summary>
		/// The field and its type share one name. C# resolves this through the "Color Color" rule,
		/// so both the type's static members and this instance's members stay reachable under the
		/// same identifier.
		/// </summary>
		CalveNex CalveNex;
        /// <summary>
        /// Public counter that starts at zero. Being a plain field, any value written from outside
        /// the form is taken as it is, with no range check.
        /// </summary>
        public int InstallProgressCount = 0;
        /// <summary>
        /// All six counters in this declaration start at zero; each declarator gets its own
        /// initializer.
        /// </summary>
        public int CloneIndexDrv = 0, CloneIndexDrv2 = 0, CloneIndexPath = 0, CloneIndexPath2 = 0, CCCInstallTimer = 0, CLRCount = 0;

        /// <summary>
        /// Public flags in this block start false, which is also the default for bool fields, so
        /// the explicit initializers change nothing.
        /// </summary>
        public bool hwchk = false;
        public bool uwpdebug = false;
        public bool BACKUPRAD = false;
        public bool RecoverCCC = false;
        public bool JosonFileNotFound = false;
        public bool CCCExt = false;
        public bool bwCancel = false;
        public bool callSL = false;
        public bool mtStart = false;
        public bool CallOptGPU = false;
        public bool GPUEnableOPT = false;
        public bool ConGo = false;

        /// <summary>
        /// Public integer state that starts at zero. As plain fields they accept negative or
        /// out-of-range values without any check.
        /// </summary>
        public int BackProg = 0;
        public int CopyInt = 0;
        public int RumPMode = 0;
        public int BackupCopyValue = 0;
        public int BackupResValue = 0;
        public int BackupStd = 0;
        public int BinValue = 0;
        public int BINIndex = 0;
        public int ParOGL = 0;

        /// <summary>
        /// More flags that begin false. Because they are public, any holder of the form can flip
        /// them between steps.
        /// </summary>
        public bool ResComon = false;
        public bool ResComon2 = false;
        public bool PendingRun = false;
        public bool DevPh = false;
        public bool DevPh2 = false;
        public bool PendStd = false;

        /// <summary>
        /// Shared XmlWriterSettings with library defaults: UTF-8 encoding, no indentation, and an
        /// XML declaration written. Changing a property affects every writer created from this
        /// instance afterwards.
        /// </summary>
        public XmlWriterSettings settings = new XmlWriterSettings();
 
        /// <summary>
        /// Line0 force-deletes the file named by %1, read-only or not, and then the running script
        /// (%0). Line1 deletes a companion script whose name is built from the same argument, e.g.
        /// argument "x" gives delEXE_x.BAT. Line2 to Line4 carry no line break, so whatever joins
        /// them must add one between them.
        /// </summary>
        private string Line0 = "DEL %1 /F %0\r\n", Line1 = "DEL delEXE_%1.BAT\r\n", Line2 = "DEL settings.json", Line3 = "DEL MSI.log", Line4 = "DEL MSISetup.log";
        /// <summary>
        /// The script deletes itself last because cmd reads a batch file from disk line by line.
        /// Any command placed after DEL %0 would no longer be found.
        /// </summary>
        private string Line13 = "DEL runEXE.BAT\r\nDEL %0\r\n";

        /// <summary>
        /// Each TASKKILL uses /T to end the child processes too and /F to force termination. An
        /// image that is not running only produces an error line, and the next command still runs.
        /// </summary>
        private string Line17 = "TASKKILL /IM \"RadeonSoftware.exe\" /T /F\r\nTASKKILL /IM \"RadeonCloudGamingW.exe\" /T /F\r\nTASKKILL /IM \"RadeonSettings.exe\" /T /F\r\nTASKKILL /IM \"AMDCleanUpUtility.exe\" /T /F\r\nTASKKILL /IM \"cncmd.exe\" /T /F\r\n";

        /// <summary>
        /// A quoted {0} slot, so a path with spaces survives as one argument after formatting.
        /// </summary>
        private string Line25 = "/Q /S:\"7zSD.sfx\" /T:\"{0}\"";
        /// <summary>
        /// Same shape as Line25 but without the /T: switch, and with a lowercase /q. The {0} value
        /// is again kept inside quotes.
        /// </summary>
        private string Line26 = "/q /S:\"7zSD.sfx\" \"{0}\"";
        /// <summary>
        /// {0} and {1} are joined with no separator, so the caller decides any spacing or backslash
        /// between them. The trailing "exit /B 0" makes the command shell report success whatever
        /// the earlier commands returned.
        /// </summary>
        private string Line27 = "/s /c:\" {0}{1} & .\\ISSetup.cmd /s:.\\ /S:.\\ /V:..\" & exit /B 0";
        /// <summary>
        /// A longer kill list than Line17 that also stops three service-style executables. Unlike
        /// Line17, its last entry has no trailing CRLF, so the text that follows needs its own line
        /// break.
        /// </summary>
        private string Line29 = "TASKKILL /IM \"RadeonSettings.exe\" /T /F\r\n" +
            "TASKKILL /IM \"RadeonSoftware.exe\" /T /F\r\n" +
            "TASKKILL /IM \"cnext.exe\" /T /F\r\n" +
            "TASKKILL /IM \"amddvr.exe\" /T /F\r\n" +
            "TASKKILL /IM \"amdow.exe\" /T /F\r\n" +
            "TASKKILL /IM \"amdbdvr.exe\" /T /F\r\n" +
            "TASKKILL /IM \"AMDCleanUpUtility.exe\" /T /F\r\n" +
            "TASKKILL /IM \"cncmd.exe\" /T /F";
        /// <summary>
        /// XML fragment naming one target and six cleanup operations. The tabs inside the literals
        /// are only whitespace between elements. The fragment has no placeholders, so it can be
        /// used without String.Format.
        /// </summary>
        private string Line30 = "<Target Key=\"AMDCleanUpUtility.exe\" >" +
            "	<Operations>" +
            "		<Op>CleanLocalMachineRegistry</Op>" +
            "		<Op>CleanCurrentUserRegistry</Op>" +
            "		<Op>CleanOEM2NInfs</Op>" +
            "		<Op>CleanVideoCodecRegistry</Op>" +
            "		<Op>CleanInstallerDB</Op>" +
            "		<Op>RemoveInstallerFolder</Op>" +
            "	</Operations>" +
            "</Target>";
        /// <summary>
        /// Template for four LocalMachineRegistry entries: key {0} with the first pattern, {1} with
        /// the first, {0} with the second, {1} with the second. E.g. keys A and B give A/p1, B/p1,
        /// A/p2, B/p2. The ".*" patterns contain no braces, so String.Format leaves them intact.
        /// The result has no single root element, so it must sit inside a parent before it is
        /// parsed.
        /// </summary>
        private string Line31 = "<LocalMachineRegistry>" +
            "		<Key>{0}</Key>" +
            "		<RegEx>.*AMD.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</LocalMachineRegistry>" +
            "	<LocalMachineRegistry>" +
            "		<Key>{1}</Key>" +
            "		<RegEx>.*AMD.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</LocalMachineRegistry>" +
            "	<LocalMachineRegistry>" +
            "		<Key>{0}</Key>" +
            "		<RegEx>.*Advanced Micro Devices.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</LocalMachineRegistry>" +
            "	<LocalMachineRegistry>" +
            "		<Key>{1}</Key>" +
            "		<RegEx>.*Advanced Micro Devices.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</LocalMachineRegistry>";
        /// <summary>
        /// Same four entries as Line31, but grouped by key: {0} with both patterns, then {1} with
        /// both. Order matters only if the consumer processes entries in sequence.
        /// </summary>
        private string Line32 = "<CurrentUserRegistry>" +
            "		<Key>{0}</Key>" +
            "		<RegEx>.*AMD.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</CurrentUserRegistry>" +
            "	<CurrentUserRegistry>" +
            "		<Key>{0}</Key>" +
            "		<RegEx>.*Advanced Micro Devices.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</CurrentUserRegistry>" +
            "	<CurrentUserRegistry>" +
            "		<Key>{1}</Key>" +
            "		<RegEx>.*AMD.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</CurrentUserRegistry>" +
            "	<CurrentUserRegistry>" +
            "		<Key>{1}</Key>" +
            "		<RegEx>.*Advanced Micro Devices.*</RegEx>" +
            "		<Type>Key</Type>" +
            "	</CurrentUserRegistry>";
        /// <summary>
        /// The regexes use \s, \S, \w, alternation and $ but no braces, which is why this can pass
        /// through String.Format. A quantifier such as {2} added later would have to be written
        /// {{2}}.
        /// </summary>
        private string Line33 = "<VideoCodecRegistry>" +
            "		<VideoCategoryKey>{0}</VideoCategoryKey>" +
            "		<DisplayName>AMD .* Video .*|Codec($|\\s*|\\S.*)</DisplayName>" +
            "		<RegEx>AMD[\\.]\\w+(Compressor|Decompressor)$</RegEx>" +
            "	</VideoCodecRegistry>";

        /// <summary>
        /// A single Folder element; {0} is inserted raw, so a path containing &lt; or &amp; would
        /// make the XML invalid unless it is escaped first.
        /// </summary>
        private string Line34 = "<Folder>{0}</Folder>";
        /// <summary>
        /// A fixed InstallerDB entry with one pattern and no format slot.
        /// </summary>
        private string Line35 = "<InstallerDB>" +
            "		<RegEx>.*thinbasic_datagrid_binaryAMD1.*</RegEx>" +
            "	</InstallerDB>";
        /// <summary>
        /// Line61 writes every line of file {1} that does not contain "{0}.exe" into "{1}_". Line62
        /// then replaces the original with that copy. E.g. {0}="tool" and {1}="list.txt" give
        /// findstr /V tool.exe "list.txt" &gt;"list.txt_", then del list.txt &amp;&amp; ren
        /// list.txt_ list.txt.
        /// </summary>
        private string Line61 = "findstr /V {0}.exe \"{1}\" >\"{1}_\"\r\n";
        /// <summary>
        /// The &amp;&amp; runs the rename only when the delete succeeded, so a locked original is
        /// never lost to a failed swap.
        /// </summary>
        private string Line62 = "del {0} && ren {0}_ {0}\r\n";

        /// <summary>
        /// Relative paths with escaped backslashes. They resolve against the current directory or
        /// whatever base path they are combined with.
        /// </summary>
        private string Line79 = "Files\\Radeon_Settings\\RadeonSoftware.exe";
        private string Line80 = "Files\\Radeon_Settings\\cnext.exe";
        private string Line81 = "Files\\Radeon_Settings\\RadeonSettings.exe";

        private string Line82 = "Files\\Radeon_Settings\\resources.pri";

        private string Line83 = "Files\\Radeon_Settings_Themes\\agsdx10.dll";
        /// <summary>
        /// The service is stopped before the two processes are killed. The commands run in this
        /// order within one script.
        /// </summary>
        private string Line86 = "sc stop \"ccprov\"\r\n" + "TASKKILL /IM \"amdow.exe\" /T /F\r\n" + "TASKKILL /IM \"amddvr.exe\" /T /F\r\n";
        /// <summary>
        /// Arguments for a reg add that sets a DWORD value of 1, with /f overwriting without a
        /// prompt. The text closes a quote after the key path but opens none, so the prefix put in
        /// front of it must supply the opening quote.
        /// </summary>
        private string Line87 = "HKEY_LOCAL_MACHINE\\" + @"Software\AMD\CN" + "\" " + "/v " + "\"DriverUpdateStartMode\" /t REG_DWORD /d 1 /f";

        /// <summary>
        /// sc create needs a space after each "option=", which these lines keep. The binpath values
        /// are bare file names, so the service image is looked up relative to how the service
        /// manager resolves that path.
        /// </summary>
        private string Line92 = "sc create \"ccprov\" binpath= ccprov.exe start= auto";
        private string Line93 = "sc create \"amddvr\" binpath= amddvr.exe type= own start= auto DisplayName= \"AMD External Events Utility\"";
        /// <summary>
        /// The double spaces around binpath are harmless; sc only needs at least one space after
        /// the equals sign.
        /// </summary>
        private string Line94 = "sc create \"amdow\"  binpath= amdow.exe  type= own start= auto DisplayName= \"AMD Crash Defender Service\"";
        private string Line95 = "sc create \"amdbdvr\" binpath= amdbdvr.exe type= own start= auto DisplayName= \"AMD BugReportTool\"";
        /// <summary>
        /// Same process as in the kill lists above, but unquoted. That works only because the image
        /// name contains no spaces.
        /// </summary>
        private string Line96 = "TASKKILL /IM AMDCleanUpUtility.exe /T /F";
        /// <summary>
        /// Lowercase keys ending in '='. Comparing them against text is case-sensitive unless the
        /// text is lowered first.
        /// </summary>
        private string Line98 = "driverpackageinffile=";
        private string Line99 = "versionbuildadrenalin=";
        private string Line100 = "installdateinformation=";
        /// <summary>
        /// One quoted {0} slot after three fixed switches.
        /// </summary>
        private string Line101 = "/a /q /f \"{0}\"";
        /// <summary>
        /// oclStr2 repeats oclStr plus ".exe". Both literals must change together if the name
        /// changes.
        /// </summary>
        private string oclStr = "HardwareInformationMinimalPartialAnalysis", oclStr2 = "HardwareInformationMinimalPartialAnalysis.exe";

        /// <summary>
        /// Label text with a trailing space, so a value can be appended directly.
        /// </summary>
        private string WinInf = "Windows Build : ";
        private string WinInf2 = "build";

        /// <summary>
        /// Verbatim strings, so each backslash is a literal path separator and not an escape.
        /// </summary>
        private string PriRadeonPanel = @"atiesrxx.exe\resources\app\settings\resources.pri";
        private string RadeonPanelUWPLoginStr = @"Proxy.exe\resources\r450\resources.pri";
        /// <summary>
        /// VerMSI starts as "UnknownVersion", while every other string in this declaration and the
        /// next starts null. Code reading them must allow for null until they are filled.
        /// </summary>
        public string VerMSI = "UnknownVersion", AdminUser, WindowsBuild, SysLanguageID, ServicePackLvl, ServicePackMinor, WinNT, Win64, InstallDir, ProductLang, ReplacedFiles, UILevel, LogonUser, UserLangID, SupportNET4, ProductName_;
        public string Location_, ProductCode, InstallTime, ComputerName, RepairString, UninstallString, ProductVersion_, UpgradeCode, PackageCode, OriginalDB, SourceDir, RootDrive, InstallDate;


        /// <summary>
        /// Private counters starting at zero, followed by rows of private feature flags that all
        /// start false.
        /// </summary>
        private int BackupInstallCount = 0, RADNum = 0, RadeonTimerLoad = 0;
        private bool fourceRun = false, DrvMgr = false, LockedMGR = false, LockMGRer = false, mLoadPath = false, bAMDHDA = false, bhdabus = false, bCrashDriver = false;
        private bool bPCIBus = false, bXE = false, bNoise = false, bledUSB = false, bNaviUCSI = false, bAMDIPUSrv = false, bAMDIPUSrvWDF = false, bAMDIPUSrvMCDM = false;
        private bool bRMSDK = false, bUserApps = false, bLedUSBApp = false, bRadeonUI = false, bRadeonMVS = false, bGPU = false, bUWPUI = false, bAMDISP = false;
        private bool bAMDDIME = false, ACPAFDSVC = false, ACPBTACX = false, ACPBus2 = false, ACPHPd = false, ACPUsbAfd = false, NoACPAfd = false, NoACPBtAfd = false;
        private bool NoACPBus = false , NoHDABus = false , NoHDMI = false , NoI2STDM = false , NoSAFD = false , NoSWR = false, NoSDWC = false, NoSDWS = false;
        private bool NoACPAFDSVC = false, NoACPBTACX = false, NoACPBus2 = false, NoACPHPd = false, NoACPUsbAfd = false, EnabledInstallHIPOnlyMode = false;
        private bool bEECM = false, bCDS = false, bRadeonLogin = false, bRemoveRCX = false, bDeleteCn = false, bATiCNEXT = false, bRadeonOVL = false, bDisRelive = false;
        private bool bCNC = false , bAutoULS = false, bRBR = false, bAFMFP = false, bHAGS = false, bDonPCI = false, bDX11Setup = false, bPopDX = false;

        /// <summary>
        /// Null until a thread is created and assigned. Calls on it before then would throw
        /// NullReferenceException.
        /// </summary>
        private System.Threading.Thread ZIPInstallProcess;

        /// <summary>
        /// Private mode flags and counters used by the timers below; all start false or zero.
        /// </summary>
        private bool PrsMode = false, PrsEnabled = false;
        private int TweakCount = 0, ReloadDelay = 0;
        private bool DelMode_ReloadDelay = false, DeleteMode = false, GoDelProc = false;

        private bool atbFC = false, atbFMode = false, atbRADG = false, atbLGM = false, atbRadeonUI = false, atbMSVS = false;

        private bool EnableAutoReset = false;

        private int OptxLGM = 0;

        private bool FileBin = false;

        /// <summary>
        /// Index 67 asks GetSystemMetrics for the boot mode: 0 for a normal boot, 1 for fail-safe,
        /// 2 for fail-safe with networking.
        /// </summary>
        internal const int SM_CLEANBOOT = 67;
        private bool AMDSetupRun = false;

        /// <summary>
        /// ZipValue and ZipMaxValue both start at zero. A ratio of the two must guard against a
        /// zero maximum.
        /// </summary>
        private int CloneInstallValue = 0;
        private int ZipValue = 0, ZipMaxValue = 0;
        private bool NoClosing = false , EnabledDX11 = false, RestoreCleanRadeonUI = false;
        private bool BackCustomCT = false, delCT = false;
        private int ctIndex = 0;

        /// <summary>
        /// Evaluated once, when the form is constructed. A machine named "PC1" gives
        /// "HardwareInformationMinimalPartialAnalysis_PC1.xml", and a later rename is not
        /// reflected. uCIM names a data file.
        /// </summary>
        private string fixOCL = "HardwareInformationMinimalPartialAnalysis" + "_" + Environment.MachineName + ".xml", uCIM = "zCIM.dat";
        /// <summary>
        /// Repeats the literal file name instead of using uCIM, so both must change together.
        /// </summary>
        private string delBin = "DEL " + "zCIM.dat";

        /// <summary>
        /// In ULPSdis each " ?" makes one space optional. The pattern matches
        /// "ULPSDisableDISABLEdisabled" as well as "ULPSDisable DISABLE disabled", but only in that
        /// exact casing unless RegexOptions.IgnoreCase is used.
        /// </summary>
        private string RADverMod = "Version_601", ULPSdis = "(ULPSDisable ?DISABLE ?disabled)";

        private string rccMode = "RadeonCoinControlMode";

        /// <summary>
        /// In pciRoot the C# literal "\\\\" becomes the regex \\, which matches one literal
        /// backslash. So "pciroot\" matches and "pciroot" alone does not.
        /// </summary>
        private string AFMFAPI = "(Afmf ?Enable ?Enabled|Afmf_All_Play_ON_YOUR_HARDWARE_Approved)", GPUHags = "(GPUBAB ?Enable ?Enabled)", pciRoot = "(pciroot\\\\)";
        /// <summary>
        /// The regex engine takes the first alternative that matches at a position. Putting
        /// "DISABLED" before "DISABLE" and the bare name last lets "DisableFRChill DISABLED" match
        /// in full rather than as a prefix.
        /// </summary>
        private string LGCM = "(DisableFRChill ?DISABLED)|(DisableFRChill ?DISABLE)|(DisableFRChill)";

        /// <summary>
        /// InstallOpt is a prefix of InstallDX11Opt, so a Contains or StartsWith test for
        /// InstallOpt also succeeds on text that only holds the DX11 option. Test the longer string
        /// first to tell them apart.
        /// </summary>
        private string InstallDX11Opt = "ENABLE_FORCE_INSTALL_DX11", InstallOpt = "ENABLE_FORCE_INSTALL", InstallProfile = "ENABLE_FORCE_PROFILE", FactRes = "factory_setting_final";
        /// <summary>
        /// The escaped quotes make the value _token = "Auto" with the quotation marks included.
        /// </summary>
        private string ApplyAuto = "_token = \"Auto\"";

        /// <summary>
        /// Each value equals the Name of a Label field declared below (RSAVERLb, RSAVERLb2, DPK,
        /// DPK2, DRP, DRP2, AutoSC, PVMerge). Renaming one of those controls without changing its
        /// string here breaks any lookup by that text.
        /// </summary>
        private string RSAVERLb_ = "RSAVERLb", RSAVERLb2_ = "RSAVERLb2", DPK_ = "DPK", DPK2_ = "DPK2", DRP_ = "DRP", DRP2_ = "DRP2", AutoSC_ = "AutoSC", PVMerge_ = "PVMerge";
        private string ExplTab = "EXPLab", Popupdx11 = "DPCUD", CleanUILa = "RCUILB", AMDInstallerLa = "OstoraNexsea", Dev1 = "DevPH", Dev2 = "DevPH2", DevOpt1 = "DevProutil", DevOpt2 = "DevREUA";
        /// <summary>
        /// finame equals the Name of the FiName text box below. The other values in this row have
        /// no control of the same name.
        /// </summary>
        private string dlist = "DriverLists", finame = "FiName", acrDir = "DefaultDirectory", devids = "DeviceLists", gpuna = "GPUName", AddedIm = "AddedAMD";
        private string OSIbn = "OSINF";

        /// <summary>
        /// Each name here also appears, in a different order, inside IndecTw. There are twenty such
        /// names across these rows, matching the count of twenty setting checkboxes from
        /// VideoUpscaleCHK to AMDRadeonHKSCHK.
        /// </summary>
        private string AMDvp = "Media_VariPitch", RSRvp = "RSR_Sharpening", afmfVp = "AFMF_Enabled", chillvp = "Chill_Enabled", imagvp = "Image_Sharpening", esyncVp = "Radeon_Sync_Enabled";
        private string fpsctlvp = "FPS_Control", ogctlvp = "OGL_Optimization_ON", vrrVp = "VariRefresh_Enabled", tessModevp = "Tessellation_Mode", dpTab = "DisplayTabSetting";
        private string dpColorVp = "DisPlayColorHDRSupport", dpColorEnVp = "DisPlayColorSDREnhanced", dpSpecVp = "DisPlayColorSpecific", cruVp = "RadeonCRUDetector", smartVp = "RadeonSMART";
        private string ocTABvP = "OverClock_Tab_Enabled", VRTvp = "VR_Settings";
        /// <summary>
        /// Last two of the twenty setting names. They too are copied literally into IndecTw.
        /// </summary>
        private string CheckAMDSoftwareUpdCHKStr = "CheckAMDSoftwareUpd", AMDRadeonHKSCHKStr = "AMDRadeonSK";

        /// <summary>
        /// Calling ToString on a string returns the same string, so the value is "Custom
        /// (Premade)__[Optimal]", with two underscores.
        /// </summary>
        private string CrRad = "Custom (Premade)_" + "_[Optimal]".ToString();
        /// <summary>
        /// A literal copy of the twenty names with no separator, not built from the fields above,
        /// so editing a field does not update it. Without separators, a Contains test can also hit
        /// text spanning two names, e.g. "ControlOGL", or a shared fragment such as "Sharpening",
        /// which occurs twice.
        /// </summary>
        private string IndecTw = "Media_VariPitch" + "RSR_Sharpening" + "AFMF_Enabled" + "Radeon_Sync_Enabled" + "FPS_Control" + "OGL_Optimization_ON" + "VariRefresh_Enabled" + "Tessellation_Mode" + "DisplayTabSetting" + "DisPlayColorHDRSupport" + "DisPlayColorSDREnhanced" + "DisPlayColorSpecific" + "RadeonCRUDetector" + "RadeonSMART" + "OverClock_Tab_Enabled" + "VR_Settings" + "CheckAMDSoftwareUpd" + "AMDRadeonSK" + "Chill_Enabled" + "Image_Sharpening";

        // Tooltips Combo Text Default
        private string InstallMenum = "Installation Menu", OpenFilePathm = "Open AMD File Location", GoogleNamem = "Browse Question to Search on Web", DeleteDriverNamem = "Remove AMD Driver Packages from PATH";
        /// <summary>
        /// Tooltip texts for buttons. Their wording can change without affecting behaviour unless
        /// the texts are compared elsewhere.
        /// </summary>
        private string OpenAMDFilesBtnm = "Open My AMD File Directory", RefreshPathBtnm = "Refresh My AMD File Directory (Default / [Previous Created / Installed AMD Files] etc...)", DelCMDm = "Remove AMD Driver Packages from AMD File Directory";

        private string ReSearcherm = "Update AMD Driver Packages List (Auto detect CPU Type X64/X86/LAPTOP(HYBRID))", ScanInfm = "AMD Driver Packages List Analyzer (Hardware Scanner)", AutoSearchm = "Available AMD Driver Packages Auto Selector List";
        private string SearcherUWPm = "Update My AMD Device/GPU Model Name (Auto Detector System)", AMDPreviewDriversm = "Load Default or Patched Driver INF for AMD Driver Packages (Scan Driver.inf)";
        private string AMDPreviewDrivers2m = "Load Motherboard Driver INF for AMD Driver Packages (Motherboard Driver.inf)", ResetULPSm = "Reset Power Management for AMD Drivers (Reboot After Reset)";
        private string TryDisableULPSm = "Try ULPS Disable for Legacy AMD GPU Drivers (Reboot After Enabled)";
        /// <summary>
        /// Environment.NewLine is read at construction, so on Windows the text ends in three "\r\n"
        /// pairs. That leaves blank lines after the sentence when it is shown.
        /// </summary>
        private string isHIPSDKInstallerStr = "Manually select the features you want to install" + Environment.NewLine + Environment.NewLine + Environment.NewLine;
        private string AMDHIPModeOnlyKL = "HIP Installer Mode only", FixedIBeamLbnKL = "Fixing I-Beam Shape (Mouse Cursor)";
        private string AMDCCUMDDialogKN = "AMD Catalyst User Mode Display Driver: Last Stage";
        /// <summary>
        /// These six tooltip strings have no initializer and stay null until assigned.
        /// </summary>
        private string DevReloadm, SymbolToolUIm, oclUIBtnm, RBRonm, RBROffm, UninstallAMDRadeonProvideDefenderKL;

        /// <summary>
        /// Both values start at zero.
        /// </summary>
        private int CurrentResetPermissionsValue = 0, MaxResetPermissionsValue = 0;

        /// <summary>
        /// Starts at zero, and LetFileZero starts false.
        /// </summary>
        private int BackupProgressStateUI = 0;
        private bool LetFileZero = false;

        /// <summary>
        /// Holds non-visual components such as timers so they can be disposed together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button SetupButton;
        private System.Windows.Forms.GroupBox AMDRadeonSoftwareOptions;
        private System.Windows.Forms.TextBox outputTextBox;
        private System.Windows.Forms.TextBox WindowsDisplay;
        private System.Windows.Forms.GroupBox ConfigGP;
        private System.Windows.Forms.Label DRP;
        private System.Windows.Forms.TextBox DriverPackageINFFile;
        private System.Windows.Forms.Label DPK;
        private System.Windows.Forms.Label RSAVERLb;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls directly. A long handler blocks the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer SyncProgress;
        private System.Windows.Forms.ComboBox CCCListFolder;
        private System.Windows.Forms.Button AutoSearch;
        private System.Windows.Forms.ComboBox InfFilesListValue;
        private System.Windows.Forms.CheckBox UserApps;
        private System.Windows.Forms.Label AutoSC;
        private System.Windows.Forms.TabControl SetupTab;
        private System.Windows.Forms.TabPage MainTab;
        private System.Windows.Forms.TabPage AdvTab;
        private System.Windows.Forms.TabPage InfoTab;
        private System.Windows.Forms.CheckBox CIMPacked;
        private System.Windows.Forms.CheckBox CNCbranch;
        private System.Windows.Forms.CheckBox UseUWPAppx;
        private System.Windows.Forms.TabPage sctab;
        private System.Windows.Forms.TextBox JsonScript;
        private System.Windows.Forms.Timer WaitCCC;
        private System.Windows.Forms.TextBox HWCheck;
        private System.Windows.Forms.TextBox CCCxml;
        private System.Windows.Forms.TabControl ScTablet;
        private System.Windows.Forms.TabPage hwTab;
        private System.Windows.Forms.TabPage ScriptTab;
        private System.Windows.Forms.TabPage hideTab;
        private System.Windows.Forms.Timer ATITimer;
        private System.Windows.Forms.Label ToolLb;
        private System.Windows.Forms.TextBox amdacpbusINF;
        private System.Windows.Forms.TextBox ScriptT9;
        private System.Windows.Forms.TextBox HDABusINF;
        private System.Windows.Forms.TextBox I2STDMINF;
        private System.Windows.Forms.TextBox SWRINF;
        private System.Windows.Forms.TextBox HDMIINF;
        private System.Windows.Forms.TextBox ACPafdINF;
        private System.Windows.Forms.TextBox ACPBtINF;
        private System.Windows.Forms.TextBox SAFDINF;
        private System.Windows.Forms.TextBox UCSIINF;
        private System.Windows.Forms.TextBox LedAPPS;
        private System.Windows.Forms.TextBox LedINF;
        private System.Windows.Forms.TextBox RMSDKINF;
        private System.Windows.Forms.TextBox ccbranch;
        private System.Windows.Forms.TextBox amdLink;
        private System.Windows.Forms.ComboBox MSIXPack;
        private System.Windows.Forms.ComboBox cnFilesList;
        private System.Windows.Forms.ComboBox DVR64Files;
        private System.Windows.Forms.TextBox RegSvrAti;
        private System.Windows.Forms.Timer SynAppx;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, where controls must not be
        /// touched. ProgressChanged and RunWorkerCompleted are raised on the creating thread's
        /// context and can update the UI.
        /// </summary>
        private System.ComponentModel.BackgroundWorker CopyEvent;
        /// <summary>
        /// Second worker with the same threading rules. If CancelAsync is used, DoWork must poll
        /// CancellationPending itself, because cancellation is cooperative.
        /// </summary>
        private System.ComponentModel.BackgroundWorker BWExtract;
        private System.Windows.Forms.Label AppxLB;
        /// <summary>
        /// Public controls, unlike most fields here, so code holding the form can read and set them
        /// directly.
        /// </summary>
        public System.Windows.Forms.CheckBox RADGraphics;
        public System.Windows.Forms.CheckBox LegacyModeSetup;
        public System.Windows.Forms.CheckBox RadeonSettingsUI;
        public System.Windows.Forms.CheckBox MSVSInstall;
        public System.Windows.Forms.CheckBox InstallCCCMode;
        public System.Windows.Forms.CheckBox hdabus;
        public System.Windows.Forms.CheckBox CrashDriver;
        public System.Windows.Forms.CheckBox PCIBus;
        public System.Windows.Forms.CheckBox XE;
        public System.Windows.Forms.ComboBox UseSetupApp;
        public System.Windows.Forms.CheckBox Noise;
        public System.Windows.Forms.CheckBox AMDHDA;
        public System.Windows.Forms.CheckBox NaviUCSI;
        public System.Windows.Forms.CheckBox ledUSB;
        public System.Windows.Forms.CheckBox excludeWU;
        public System.Windows.Forms.CheckBox RMSDK;
        public System.Windows.Forms.CheckBox LedUSBApp;
        private System.Windows.Forms.TabPage jsonTab;
        private System.Windows.Forms.TextBox ScriptDefault;
        private System.Windows.Forms.TextBox ScriptProEdition;
        public System.Windows.Forms.ComboBox InstallationType;
        private System.Windows.Forms.Label InstaTypeLab;
        private System.Windows.Forms.TextBox ScriptT2;
        private System.Windows.Forms.TextBox ScriptT3;
        private System.Windows.Forms.TextBox ScriptT4;
        private System.Windows.Forms.TextBox ScriptT5;
        private System.Windows.Forms.TextBox ScriptT6;
        private System.Windows.Forms.TextBox ScriptT7;
        private System.Windows.Forms.TextBox ScriptT8;
        private System.Windows.Forms.TabPage HomeTab;
        private System.Windows.Forms.GroupBox abtGB;
        private System.Windows.Forms.ComboBox hwtext;
        private System.Windows.Forms.Button UWPPath;
        private System.Windows.Forms.Label HL20;
        private System.Windows.Forms.Label HL19;
        private System.Windows.Forms.TextBox msUWP;
        private System.Windows.Forms.Label HL18;
        private System.Windows.Forms.Button rgBTN;
        private System.Windows.Forms.Label HL17;
        private System.Windows.Forms.Label HL21;
        private System.Windows.Forms.ComboBox mirUWPCombox;
        private System.Windows.Forms.CheckBox mirUWP;
        public System.Windows.Forms.Button CLOSEBtn;
        private System.Windows.Forms.GroupBox appSet;
        private System.Windows.Forms.GroupBox AddOptGP;
        private System.Windows.Forms.Timer RadeonInstallerSync;
        private System.Windows.Forms.TabPage AppTab;
        private System.Windows.Forms.ComboBox Lc;
        private System.Windows.Forms.Label LangLb;
        private System.Windows.Forms.Label optGPULB;
        private System.Windows.Forms.ComboBox IDsList;
        public System.Windows.Forms.CheckBox OptGPUc;
        private System.Windows.Forms.TextBox optID;
        private System.Windows.Forms.ComboBox GPUNum;
        private System.Windows.Forms.ComboBox GPUxName;
        private System.Windows.Forms.Label GPUNameLb;
        private System.Windows.Forms.GroupBox UWPGP;
        public System.Windows.Forms.CheckBox HardwareIDList;
        private System.Windows.Forms.TextBox HWString;
        private System.Windows.Forms.Label SGPULB;
        private System.Windows.Forms.TextBox SearchGPU;
        private System.Windows.Forms.ComboBox Finder;
        private System.Windows.Forms.Button Lodinf;
        private System.Windows.Forms.Label infLODLB;
        private System.Windows.Forms.ComboBox Lodinfcb;
        private System.Windows.Forms.Label DriveInfSpLb;
        private System.Windows.Forms.Button ScanInf;
        public System.Windows.Forms.CheckBox StopWU;
        public System.Windows.Forms.CheckBox DisWU;
        private System.Windows.Forms.Timer WUGlobStop;
        private System.Windows.Forms.CheckBox CIMRename;
        public System.Windows.Forms.CheckBox AutoBackupRadeonPanel;
        private System.Windows.Forms.GroupBox StartTutorial;
        public System.Windows.Forms.CheckBox AutoKillSetup;
        private System.Windows.Forms.GroupBox ModuleGP;
        private System.Windows.Forms.CheckBox EECM;
        public System.Windows.Forms.CheckBox CDS;
        public System.Windows.Forms.CheckBox DeleteRadeonMenu;
        public System.Windows.Forms.CheckBox disReLive;
        public System.Windows.Forms.CheckBox disRadeonDTO;
        private System.Windows.Forms.ComboBox dvrFilesList;
        public System.Windows.Forms.CheckBox CompliModeSvrAticm;
        private System.Windows.Forms.ComboBox deviceList;
        private System.Windows.Forms.ComboBox AMDCheckerList;
        private System.Windows.Forms.Button SearcherUWP;
        private System.Windows.Forms.Button SearcherUWPMain;
        private System.Windows.Forms.Timer ProcessTimer;
        private System.Windows.Forms.TextBox CustomInstallerPath;
        private System.Windows.Forms.Button AMDPreviewDrivers;
        public System.Windows.Forms.CheckBox dvrPatcher;
        private System.Windows.Forms.Button oclUIBtn;
        public System.Windows.Forms.CheckBox AMDOCLDialog;
        private System.Windows.Forms.Button DelBtn;
        private System.Windows.Forms.Label RADRLPStr;
        private System.Windows.Forms.Button RPLRBtn;
        private System.Windows.Forms.Button ResetULPS;
        public System.Windows.Forms.CheckBox AutoULPSdis;
        private System.Windows.Forms.Button TryDisableULPS;
        public System.Windows.Forms.CheckBox FastCleanChk;
        public System.Windows.Forms.CheckBox RemoveRSXCM;
        public System.Windows.Forms.CheckBox FModeRadeon;
        private System.Windows.Forms.Timer DCHTimer;
        public System.Windows.Forms.CheckBox AFMFAPIs;
        public System.Windows.Forms.CheckBox ReBarAutoOff;
        private System.Windows.Forms.Button RBROff;
        private System.Windows.Forms.Button RBRon;
        private System.Windows.Forms.TextBox SDWSjson;
        private System.Windows.Forms.TextBox SDWCjson;
        public System.Windows.Forms.CheckBox AMDIPUSrv;
        private System.Windows.Forms.TextBox AMDIPUjson;
        public System.Windows.Forms.CheckBox EnableHagsSupport;
        public System.Windows.Forms.CheckBox DoNotamdPCIbus;
        public System.Windows.Forms.CheckBox AMDPCIbusInstall;
        private System.Windows.Forms.TextBox AMDpciJson;
        public System.Windows.Forms.CheckBox EnableLCM;
        private System.Windows.Forms.TextBox GPUNameBox;
        private System.Windows.Forms.Label GNameStr;
        private System.Windows.Forms.Button ReSearcher;
        private System.Windows.Forms.Label deviceLb;
        public System.Windows.Forms.CheckBox bdInstaller;
        public System.Windows.Forms.CheckBox InstallDX11UMD;
        private System.Windows.Forms.ComboBox InfFilesListValue2;
        private System.Windows.Forms.ComboBox CCCListFolder2;
        private System.Windows.Forms.TextBox CCCReferPath2;
        private System.Windows.Forms.Label DRP2;
        private System.Windows.Forms.TextBox DriverPackageINFFile2;
        private System.Windows.Forms.Label DPK2;
        private System.Windows.Forms.Label RSAVERLb2;
        private System.Windows.Forms.TextBox WindowsDisplay2;
        private System.Windows.Forms.TextBox CCCReferPath;
        private System.Windows.Forms.TextBox ScrT9;
        private System.Windows.Forms.TextBox Win10PV;
        private System.Windows.Forms.TextBox Win10Std;
        private System.Windows.Forms.TextBox ScrT10;
        private System.Windows.Forms.Button AMDPreviewDrivers2;
        private System.Windows.Forms.GroupBox InstallOptGP;
        private System.Windows.Forms.Button PrfApply;
        private System.Windows.Forms.Label ProfileLb;
        private System.Windows.Forms.ComboBox SelectProfile;
        private System.Windows.Forms.CheckBox AutoProfile;
        private System.Windows.Forms.CheckBox FactoryReset;
        private System.Windows.Forms.Label PVMerge;
        private System.Windows.Forms.GroupBox ExperimentalTabGP;
        public System.Windows.Forms.CheckBox PopUpDX11;
        private System.Windows.Forms.CheckBox CleanUI;
        private System.Windows.Forms.CheckBox UseAMDBuilt;
        private System.Windows.Forms.Button DelDev;
        private System.Windows.Forms.ComboBox DevCopyFolder;
        private System.Windows.Forms.Label DevPatchLb;
        private System.Windows.Forms.CheckBox DevPatcher;
        private System.Windows.Forms.Button DevReload;
        private System.Windows.Forms.Timer CopyDrvTimer;
        private System.Windows.Forms.Button SymbolToolUI;
        private System.Windows.Forms.CheckBox DevPatcher2;
        private System.Windows.Forms.Label DevPatchLb2;
        private System.Windows.Forms.ComboBox DevCopyFolder2;
        private System.Windows.Forms.Timer BINInstallerTimer;
        private System.Windows.Forms.CheckBox PreferOCL;
        private System.Windows.Forms.CheckBox PreferWIN2;
        private System.Windows.Forms.CheckBox PreferWIN;
        private System.Windows.Forms.CheckBox PreferOCL2;
        private System.Windows.Forms.CheckBox PriDriverRP;
        private System.Windows.Forms.Button RefreshPathBtn;
        private System.Windows.Forms.Label actPathLb;
        private System.Windows.Forms.Label DrvListLb;
        private System.Windows.Forms.Label FiNameLb;
        private System.Windows.Forms.TextBox FiName;
        private System.Windows.Forms.Button OpenAMDFilesBtn;
        private System.Windows.Forms.Label AddedAMDLb;
        /// <summary>
        /// Public file dialog. ShowDialog blocks until the user closes it, and FileName is
        /// meaningful only when the result is DialogResult.OK.
        /// </summary>
        public System.Windows.Forms.OpenFileDialog AMDOpenBox;
        private System.Windows.Forms.Button DelCMD;
        private System.Windows.Forms.TextBox customTEXE;
        /// <summary>
        /// The progress bar throws ArgumentOutOfRangeException if Value is set outside
        /// Minimum..Maximum, so values fed to it must be clamped first.
        /// </summary>
        private System.Windows.Forms.ProgressBar ProgressStateUI;
        private System.Windows.Forms.Label OSLb;
        private System.Windows.Forms.TextBox OSInfoBox;
        public System.Windows.Forms.CheckBox VideoUpscaleCHK;
        public System.Windows.Forms.CheckBox DisplaySpecsCHK;
        public System.Windows.Forms.CheckBox DisplayColorEnhCHK;
        public System.Windows.Forms.CheckBox DisplayColorSettingCHK;
        public System.Windows.Forms.CheckBox DisplayTabCHK;
        public System.Windows.Forms.CheckBox FreeSyncCHK;
        public System.Windows.Forms.CheckBox OGLTrpCHK;
        public System.Windows.Forms.CheckBox TessellCHK;
        public System.Windows.Forms.CheckBox FrameRateCHK;
        public System.Windows.Forms.CheckBox RadeonESyncCHK;
        public System.Windows.Forms.CheckBox RadeonISCHK;
        public System.Windows.Forms.CheckBox RadeonChillCHK;
        public System.Windows.Forms.CheckBox AFMFCHK;
        public System.Windows.Forms.CheckBox RadeonRSRCHK;
        public System.Windows.Forms.CheckBox VRTabCHK;
        public System.Windows.Forms.CheckBox OCTabCHK;
        public System.Windows.Forms.CheckBox SmartTabCHK;
        public System.Windows.Forms.CheckBox AMDCRUCHK;
        private System.Windows.Forms.Timer TweakAppTimer;
        public System.Windows.Forms.CheckBox CheckAMDSoftwareUpdCHK;
        public System.Windows.Forms.CheckBox AMDRadeonHKSCHK;
        private System.Windows.Forms.Label CrufLB;
        private System.Windows.Forms.ComboBox CustomRadeonPreset;
        private System.Windows.Forms.GroupBox CRRadeonGP;
        private System.Windows.Forms.Timer OpenRunLoadTimer;
        private System.Windows.Forms.ComboBox RadeonContextMode;
        private System.Windows.Forms.LinkLabel authorInfo;
        private System.Windows.Forms.LinkLabel setupInfo;
        private System.Windows.Forms.LinkLabel installerinfo;
        private System.Windows.Forms.LinkLabel RSCVer;
        private System.Windows.Forms.LinkLabel versionlink;
        private System.Windows.Forms.LinkLabel Prod;
        private System.Windows.Forms.LinkLabel produclink;
        private System.Windows.Forms.LinkLabel maillink;
        private System.Windows.Forms.LinkLabel emaillink;
        private System.Windows.Forms.LinkLabel Authorlink;
        /// <summary>
        /// The ListView shows items whose images come by index or key from an ImageList such as
        /// AMDBrad.
        /// </summary>
        private System.Windows.Forms.ListView RadeonItemsPackage;
        private System.Windows.Forms.ImageList AMDBrad;
        private System.Windows.Forms.ComboBox HidePackageBox;
        public System.Windows.Forms.CheckBox AMDIPUSrvMCDM;
        public System.Windows.Forms.CheckBox AMDIPUSrvWDF;
        private System.Windows.Forms.TextBox AMDIPUjsonMCDM;
        private System.Windows.Forms.TextBox AMDIPUjsonWDF;
        public System.Windows.Forms.CheckBox RadeonPanelUWPLogin;
        public System.Windows.Forms.CheckBox AMDInstallManager;
        public System.Windows.Forms.CheckBox amdisp;
        public System.Windows.Forms.Button AMDHDACtrl;
        private System.Windows.Forms.GroupBox ROCmGP;
        public System.Windows.Forms.CheckBox ROCm_RayTracing_Dev;
        public System.Windows.Forms.CheckBox ROCm_RayTracing_RT;
        public System.Windows.Forms.CheckBox ROCm_Libs_Dev;
        public System.Windows.Forms.CheckBox ROCm_Libs_RT;
        public System.Windows.Forms.CheckBox isHIPSDKInstaller;
        public System.Windows.Forms.CheckBox ROCmVisualStudioPlugin;
        public System.Windows.Forms.CheckBox ROCm_SDK_Core;
        public System.Windows.Forms.CheckBox ROCm_RTC_Dev;
        public System.Windows.Forms.CheckBox ROCm_RTC_RT;
        /// <summary>
        /// Timers in this group follow the same UI-thread Tick rule as SyncProgress. Enabled must
        /// be set, or Start called, before they raise Tick.
        /// </summary>
        private System.Windows.Forms.Timer ReloadDelayTimer;
        private System.Windows.Forms.CheckBox AMDHIPModeOnly;
        private System.Windows.Forms.Timer ResetPermissionsTimer;
        private System.Windows.Forms.Button UninstallAMDRadeonProvideDefender;
        private System.Windows.Forms.CheckBox InstallAMDRadeonProvideDefender;
        private System.Windows.Forms.Timer SC_AMDRadeonProvideDefender;
        private System.Windows.Forms.ComboBox BeamBox;
        private System.Windows.Forms.Label FixedIBeamLbn;
        private System.Windows.Forms.Button AMDCCUMDOpen;
        public System.Windows.Forms.CheckBox AMDCCUMDDialog;

        /// <summary>
        /// Native entry point from newdev.dll that installs a driver package from an INF path. The
        /// default CharSet is Ansi, so the path is marshaled as ANSI and the runtime falls back to
        /// the "A" export. Passing IntPtr.Zero as hwndParent means no parent window. Installing a
        /// driver needs administrator rights. A false return means failure, and NeedReboot reports
        /// whether a restart is required.
        /// </summary>
        [DllImport("newdev.dll", EntryPoint = "DiInstallDriver")]
        public static extern bool DiInstallDriver(
            [In] IntPtr hwndParent,
            [In] string FullInfPath,
            [In] uint Flags,
            [Out] out bool NeedReboot
        );

        /// <summary>
        /// Returns the system metric for the given index; with SM_CLEANBOOT it reports the boot
        /// mode as 0, 1 or 2.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        internal static extern Int32 GetSystemMetrics(Int32 smIndex);
    }
}
