/*
 * Unpacks a driver package executable into a destination folder, either in-process with the
 * SevenZip library or by running 7z.exe, then checks the outcome and, on success, hands the folder
 * to the host objects. The constructor makes sure the 7-Zip binaries exist beside the application,
 * reads registry switches and calls ExtractPackage. From then on, UI timers drive the work and
 * pass control to each other through the shared DriverPackageFileCount counter and a set of flags.
 * FinishJobTimer shows file details and prepares the destination; CheckZIPTimer (or
 * ReCheckZIPTimer on a retry) runs or follows the extraction; VerifyDriverTimer walks the expected
 * file list in 7z.exe mode; TerminationerProcTimer counts down, sets folder permissions, reports
 * results and closes the form. If a library run fails on a package whose product name is
 * recognised, RestartTimer waits and reruns ExtractPackage with ZipMode turned off, so that 7z.exe
 * is used instead.
 */
using Microsoft.Win32;

using SevenZip;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace CalveNex {
    /// <summary>
    /// Both constructors end by calling ExtractPackage, so the job starts by itself once the UI
    /// thread's message loop delivers timer ticks. Each path that finishes closes the form itself
    /// after setting ForceStop.
    /// </summary>
    public class AMDDecompresser : Form {
        /// <summary>
        /// Host object whose Report7ZRun, FormatSize, SearchPackage, SyncDrvHistory,
        /// LastIndexSelected and SyncAppSettingsLiteMode members are called. The timer handlers
        /// call Report7ZRun without a null check, so the object must be supplied.
        /// </summary>
        private CalveNex commonDyn = null;
        /// <summary>
        /// Receives the final folder name through DynamicInstallationUpdateMode when
        /// TerminationerTimer finishes a successful run outside InCalveNexUIMode.
        /// </summary>
        private SetupControl control = null;
        /// <summary>
        /// Stage counter shared by the timer handlers. FinishJobTimerClock runs it from 0 to 4, and
        /// the 7z.exe path uses 1, 2 and 3, where 3 means verification is done. -1 marks a finished
        /// library run, -100 the closing countdown and -200 a pending restart with 7z.exe.
        /// </summary>
        public int DriverPackageFileCount = 0;
        /// <summary>
        /// OnZip stays true while 7z.exe is treated as busy; MustWaitTimerClock sets it false once,
        /// guarded by Must7z, and that false lets ZipTime move on to verification.
        /// </summary>
        public bool OnZip = true, Must7z = true;
        /// <summary>
        /// Number of one-second MustWaitTimer ticks counted while the external process runs, shown
        /// in the title and in RunInfo.
        /// </summary>
        public int UnZipTime = 0;
        public bool zipRuning = false;
        /// <summary>
        /// Read from the registry by both constructors and only passed on to
        /// commonDyn.SyncAppSettingsLiteMode at the end of a successful run.
        /// </summary>
        public bool EnableACUCenter = true;
        /// <summary>
        /// SetupMGR and FakeMode are set only by the ten-argument constructor; together with DrvMgr
        /// they pick the destination folder in ExtractPackage and FixedRootFolder.
        /// </summary>
        public bool SetupMGR = false;
        public bool FakeMode = false;
        /// <summary>
        /// ZipFile is the package being unpacked; MainAMDPath is the parent of the destination used
        /// when DrvMgr is on.
        /// </summary>
        public string MainAMDPath = string.Empty, ZipFile = string.Empty;
        /// <summary>
        /// Default only: zipInstall may replace it, and both constructors then overwrite it with
        /// their App7Program argument.
        /// </summary>
        public string App7z = Application.StartupPath + @"\7z\7z.exe";
        /// <summary>
        /// FixedInstallPath holds the folder FixedRootFolder picked and is later used to derive the
        /// name sent to control. PackageListPath is the folder given to commonDyn and granted
        /// permissions at the end.
        /// </summary>
        public string FixedInstallPath = string.Empty, StdAMDPath = string.Empty, PackageListPath = string.Empty;
        /// <summary>
        /// ZipValue and discardedValue are the cursors of VerifyDriverFilesTimer's two passes.
        /// FinishJobThreadClock is the tick countdown for closing or restarting and is reset to 375
        /// before each; with the 12 ms factor used for display, 375 shows as 4 seconds. ErrorValue
        /// counts ErrorClock ticks down from 3.
        /// </summary>
        public int ZipValue = 0, discardedValue = 0, ShowTime = 0, FinishJobThreadClock = 375, ErrorValue = 3;
        /// <summary>
        /// Running byte total shown in brackets while VerifyDriverFilesTimer scans; ZipTime resets
        /// it before each scan.
        /// </summary>
        public long CommonSize = 0L;
        /// <summary>
        /// Background thread that runs 7z.exe in ZIPInstall.
        /// </summary>
        public Thread ZipRuning = null;
        /// <summary>
        /// These combo boxes are never placed on the form; their Items serve as lists.
        /// ZipCompressFiles holds expected destination paths from the 7z.exe listing, and
        /// discardedList the paths missing on the first scan pass. FileListSize holds destination
        /// paths from the library listing, which DriverFolderSize counts.
        /// </summary>
        public ComboBox ZipCompressFiles = new ComboBox(), discardedList = new ComboBox(), FileListSize = new ComboBox();
        /// <summary>
        /// ZipMode true selects the in-process library, false the external 7z.exe. CheckDriverState
        /// records that the package passed the marker test; isCloseDisable and ForceStop gate
        /// closing. ReflectionMode and restartVerifyDriverTimerClock route a retry through
        /// ReCheckZIPTimer. After a library run DecompressFinal is set from whether the listing was
        /// non-empty; DecompressFinalPar marks a run whose results are handed to the host.
        /// </summary>
        public bool DrvMgr = false, InCalveNexUIMode = false, CheckDriverState = false, isCloseDisable = true, ZipMode = true, ReflectionMode = false, OpenZip = false, DecompressFinal = true, DecompressFinalPar = false, RollupVerifyClock = false, restartVerifyDriverTimerClock = false, ForceStop = false;
        /// <summary>
        /// TempTarget is the scratch folder for an inner archive; it is emptied before use and
        /// deleted after each library run. PackageMode is set by DecompressionSevenZIP when the
        /// package passes its content test and stays empty otherwise.
        /// </summary>
        private string TempTarget = Path.GetTempPath() + @"CalveNex_Temp_Decompress", PackageMode = string.Empty;
        /// <summary>
        /// Indexed by the number of 1024 divisions FormatSize performs.
        /// </summary>
        private static readonly String[] suffixes = { " Bytes", " KB", " MB", " GB", " TB", " PB" };
        /// <summary>
        /// One thread per stage of DecompressionSevenZIP; each is started and joined at once, and
        /// KillThread aborts whichever have been created.
        /// </summary>
        private Thread NativeSevenlib = null;
        private Thread NativeSevenProcess1 = null;
        private Thread NativeSevenProcess2 = null;
        private Thread NativeSevenProcess3 = null;
        private Thread NativeSevenProcess4 = null;

        private IContainer components = null;
        private ProgressBar ProgressStateUI;
        private TextBox outputTextBox;
        private Timer CheckZIPTimer;
        private Timer MustWaitTimer;
        private TextBox RunInfo;
        private Timer FinishJobTimer;
        private Timer RestartTimer;
        private Timer ReCheckZIPTimer;
        private GroupBox FileInfoViewGp;
        private TextBox FileSizetextBox;
        private LinkLabel FileSizeLink;
        private TextBox CompanytextBox;
        private LinkLabel CompanyLink;
        private TextBox ProductNametextBox;
        private LinkLabel ProduNameLink;
        private TextBox ProductVertextBox;
        private LinkLabel ProduVerLink;
        private TextBox FileVersiontextBox;
        private TextBox FileDesctextBox;
        private TextBox FileTypetextBox;
        private TextBox FileNamelinkLabel;
        private LinkLabel FileVerLink;
        private LinkLabel FileDescLink;
        private LinkLabel FileTypeLink;
        private LinkLabel FileNameLink;
        private Timer TerminationerProcTimer;
        private Timer VerifyDriverTimer;
        private Timer ErrorTimer;

        /// <summary>
        /// First constructor: DrvMgr comes from the registry unless LockedMGR forces it on, and
        /// DesPath is taken as given. HomeMode becomes InCalveNexUIMode, which widens the accepted
        /// package kinds and changes how results are reported at the end.
        /// </summary>
        public AMDDecompresser(CalveNex calveNex, SetupControl setupCtl, string Input7z, string DesPath, string App7Program, string StdPath, bool HomeMode, bool LockedMGR, string LangCode) {
            this.InitializeComponent();
            this.SetUILz(LangCode);
            FakeMode = false;
            EnableACUCenter = ConfigEnableACUCenter();
            // Each of the six blocks here creates the 7z folder when needed and writes the
            // embedded resource only when that file is missing. Write failures are swallowed, so a
            // folder that cannot be written leaves the file absent, and zipInstall then decides
            // what App7z points to.
            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll", Properties.Resources._7z2);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe", Properties.Resources._7z2407);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll", Properties.Resources._7_zip32);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe", Properties.Resources._7zFM);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll", Properties.Resources._7_zip);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe", Properties.Resources._7zG);
                }
                catch {
                }
            }
            this.zipInstall();
            this.isCloseDisable = true;
            // Hooked before any timer starts, so closing is blocked for the whole run.
            base.FormClosing += this.EasyGoClosing;
            // LockedMGR skips the registry and forces DrvMgr, so the destination becomes a
            // subfolder of DesPath named after the package file.
            if (!LockedMGR) {
                this.DrvMgr = this.SetDrvMgtEnabled();
            }
            else {
                this.DrvMgr = true;
            }
            // A registry ZipMode of 1 makes this false and selects 7z.exe, whose scan lines are
            // shown left-aligned; the library path shows short centred messages.
            this.ZipMode = this.SetZipMode();
            if (!(this.ZipMode)) {
                this.outputTextBox.TextAlign = HorizontalAlignment.Left;
            }
            else {
                this.outputTextBox.TextAlign = HorizontalAlignment.Center;
            }
            this.InCalveNexUIMode = HomeMode;
            this.commonDyn = calveNex;
            this.control = setupCtl;
            this.ZipFile = Input7z;
            this.MainAMDPath = DesPath;
            this.StdAMDPath = StdPath;
            // This replaces whatever zipInstall chose, so the caller's App7Program decides which
            // 7z.exe ZIPInstall and GetZIPFileLists run.
            this.App7z = App7Program;
            this.RunInfo.Visible = true;
            this.ProgressStateUI.Visible = false;
            this.ReflectionMode = false;
            this.RunInfo.Text = "7-Zip Decompression Utility";
            // ReCheckZIPTimer gets its ZipTime handler only when ZipTime schedules a retry, and
            // ErrorTimer gets ErrorClock inside ExtractPackage.
            this.RestartTimer.Tick += new EventHandler(this.ReflectionJobTime);
            this.MustWaitTimer.Tick += new EventHandler(this.MustWaitTimerClock);
            this.CheckZIPTimer.Tick += new EventHandler(this.ZipTime);
            this.FinishJobTimer.Tick += new EventHandler(this.FinishJobTimerClock);
            this.TerminationerProcTimer.Tick += new EventHandler(this.TerminationerTimer);
            this.VerifyDriverTimer.Tick += new EventHandler(this.VerifyDriverFilesTimer);
            // Starts FinishJobTimer, or ErrorTimer when the destination drive is rejected.
            this.ExtractPackage();
        }

        /// <summary>
        /// Second constructor: sets FakeMode and takes both DrvMgr and SetupMGR from DRVmgrSetup
        /// without reading the registry or honouring LockedMGR. When DesPath is empty it falls back
        /// to the Installer folder under the application directory.
        /// </summary>
        public AMDDecompresser(CalveNex calveNex, SetupControl setupCtl, string Input7z, string DesPath, string App7Program, string StdPath, bool HomeMode, bool LockedMGR, string LangCode, bool DRVmgrSetup) {
            this.InitializeComponent();
            this.SetUILz(LangCode);
            FakeMode = true;
            EnableACUCenter = ConfigEnableACUCenter();
            this.SetupMGR = this.DrvMgr = DRVmgrSetup;
            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll", Properties.Resources._7z2);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe", Properties.Resources._7z2407);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll", Properties.Resources._7_zip32);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe", Properties.Resources._7zFM);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll", Properties.Resources._7_zip);
                }
                catch {
                }
            }

            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe")) {
                if (!System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z")) {
                    try {
                        System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                    }
                    catch {
                    }
                }
                try {
                    File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe", Properties.Resources._7zG);
                }
                catch {
                }
            }
            this.zipInstall();
            this.isCloseDisable = true;
            base.FormClosing += this.EasyGoClosing;
            // ZipMode is still read from the registry here, so both constructors choose between
            // library and 7z.exe the same way.
            this.ZipMode = this.SetZipMode();
            if (!this.ZipMode) {
                this.outputTextBox.TextAlign = HorizontalAlignment.Left;
            }
            else {
                this.outputTextBox.TextAlign = HorizontalAlignment.Center;
            }
            this.InCalveNexUIMode = HomeMode;
            this.commonDyn = calveNex;
            this.control = setupCtl;
            this.ZipFile = Input7z;
            // With an empty DesPath, MainAMDPath becomes the Installer folder under the
            // application directory, the same folder used when SetupMGR is off.
            if (DesPath != string.Empty) {
                this.MainAMDPath = DesPath;
            }
            else {
                this.MainAMDPath = System.Windows.Forms.Application.StartupPath + @"\Installer";
            }
            this.StdAMDPath = StdPath;
            this.App7z = App7Program;
            this.RunInfo.Visible = true;
            this.ProgressStateUI.Visible = false;
            this.ReflectionMode = false;
            this.RunInfo.Text = "7-Zip Decompression Utility";
            this.RestartTimer.Tick += new EventHandler(this.ReflectionJobTime);
            this.MustWaitTimer.Tick += new EventHandler(this.MustWaitTimerClock);
            this.CheckZIPTimer.Tick += new EventHandler(this.ZipTime);
            this.FinishJobTimer.Tick += new EventHandler(this.FinishJobTimerClock);
            this.TerminationerProcTimer.Tick += new EventHandler(this.TerminationerTimer);
            this.VerifyDriverTimer.Tick += new EventHandler(this.VerifyDriverFilesTimer);
            this.ExtractPackage();
        }

        /// <summary>
        /// Picks the bundled 7z.exe when it and 7z.dll both exist, otherwise a Program Files copy
        /// when that pair exists, and otherwise the bundled path even though it may be missing.
        /// </summary>
        public void zipInstall() {
            if (File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe") && File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll")) {
                this.App7z = System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe";
            }
            else {
                if (File.Exists(@"C:\Program Files\7-Zip\7z.exe") && File.Exists(@"C:\Program Files\7-Zip\7z.dll")) {
                    this.App7z = @"C:\Program Files\7-Zip\7z.exe";
                }
                else {
                    this.App7z = System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe";
                }
            }
        }

        /// <summary>
        /// Only the exact language string compared here switches the file-information labels; any
        /// other LangCode keeps the English text set in InitializeComponent.
        /// </summary>
        public void SetUILz(string LzLang) {
            if (LzLang.Equals("繁體中文")) {
                this.FileNameLink.Text = "檔案名稱:";
                this.FileTypeLink.Text = "檔案類型:";
                this.FileDescLink.Text = "檔案描述:";
                this.FileVerLink.Text = "檔案版本:";
                this.ProduVerLink.Text = "產品版本:";
                this.ProduNameLink.Text = "產品名稱:";
                this.CompanyLink.Text = "公司名稱:";
                this.FileSizeLink.Text = "檔案大小:";
                this.FileInfoViewGp.Text = "檔案資訊";
            }
        }

        /// <summary>
        /// Fills the file-information panel from the package file. Each field has its own try, so
        /// one unreadable property shows "Unknown" without losing the others. The outer catch
        /// covers the FileInfo or FileVersionInfo lookup itself failing, for example for a missing
        /// file.
        /// </summary>
        public void FileInfoLoader(string InputPath) {
            string ErrorMSG = "Unknown";
            try {
                FileInfo info = new FileInfo(InputPath);
                FileVersionInfo FileNameInfo = FileVersionInfo.GetVersionInfo(InputPath);
                try {
                    this.FileNamelinkLabel.Text = info.Name;
                }
                catch {
                    this.FileNamelinkLabel.Text = ErrorMSG;
                }
                try {
                    this.FileTypetextBox.Text = info.Extension;
                }
                catch {
                    this.FileTypetextBox.Text = ErrorMSG;
                }
                try {
                    this.FileDesctextBox.Text = FileNameInfo.FileDescription;
                }
                catch {
                    this.FileDesctextBox.Text = ErrorMSG;
                }
                try {
                    this.FileVersiontextBox.Text = FileNameInfo.FileVersion;
                }
                catch {
                    this.FileVersiontextBox.Text = ErrorMSG;
                }
                try {
                    this.ProductVertextBox.Text = FileNameInfo.ProductVersion;
                }
                catch {
                    this.ProductVertextBox.Text = ErrorMSG;
                }
                try {
                    this.ProductNametextBox.Text = FileNameInfo.ProductName;
                }
                catch {
                    this.ProductNametextBox.Text = ErrorMSG;
                }
                try {
                    this.CompanytextBox.Text = FileNameInfo.CompanyName;
                }
                catch {
                    this.CompanytextBox.Text = ErrorMSG;
                }
                try {
                    // Uses commonDyn's formatter, not the FormatSize defined in this class.
                    this.FileSizetextBox.Text = this.commonDyn.FormatSize(info.Length);
                }
                catch {
                    // Failure appends rather than replaces, so the placeholder stays in front,
                    // giving "<File Size>Unknown".
                    this.FileSizetextBox.Text = this.FileSizetextBox.Text + ErrorMSG;
                }
            }
            catch {
                this.FileNamelinkLabel.Text = ErrorMSG;
                this.FileTypetextBox.Text = ErrorMSG;
                this.FileDesctextBox.Text = ErrorMSG;
                this.FileVersiontextBox.Text = ErrorMSG;
                this.ProductVertextBox.Text = ErrorMSG;
                this.ProductNametextBox.Text = ErrorMSG;
                this.CompanytextBox.Text = ErrorMSG;
                this.FileSizetextBox.Text = this.FileSizetextBox.Text + ErrorMSG;
            }
        }

        private void RunInfo_TextChanged(object sender, EventArgs e) {

        }

        private void AMDDecompresser_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Cancels every close request while isCloseDisable is set or any of the listed timers
        /// runs. ForceStop overrides this, which is why each path that calls Close sets ForceStop
        /// first. ErrorTimer is not among the listed timers.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e) {
            if (!this.ForceStop) {
                if (this.MustWaitTimer.Enabled || this.CheckZIPTimer.Enabled || this.FinishJobTimer.Enabled || this.isCloseDisable || this.RestartTimer.Enabled || this.ReCheckZIPTimer.Enabled || this.TerminationerProcTimer.Enabled || this.VerifyDriverTimer.Enabled) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Reads HKLM\SOFTWARE\CalveNex DrvMgtEnabled. Only the value 1 returns false. A missing
        /// key or value, a non-numeric value, 0 or any other number returns true.
        /// </summary>
        public bool SetDrvMgtEnabled() {
            try {
                string DrvLibInx = string.Empty;
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (rk == null) {
                    return true;
                }
                try {
                    DrvLibInx = Convert.ToString(rk.GetValue("DrvMgtEnabled"));
                }
                catch (Exception) {
                    return true;
                }
                // Convert.ToString turns a missing value into an empty string, and Convert.ToInt32
                // throws on that, so the -1 marker survives; a stored -1 is therefore treated the
                // same as no value.
                int CalveNexMode = -1;
                try {
                    CalveNexMode = Convert.ToInt32(DrvLibInx);
                }
                catch {
                }

                if (CalveNexMode == -1) {
                    return true;
                }
                else if (CalveNexMode == 0) {
                    return true;
                }
                else if (CalveNexMode == 1) {
                    return false;
                }
                return true;
            }
            catch (Exception) {
                return true;
            }
        }

        /// <summary>
        /// Same parsing as SetDrvMgtEnabled, applied to the ZipMode value. Only 1 returns false,
        /// which makes this form run 7z.exe instead of the in-process library; a missing key, 0,
        /// text or any other number keeps the library.
        /// </summary>
        public bool SetZipMode() {
            try {
                string ZipModeInx = string.Empty;
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (rk == null) {
                    return true;
                }
                try {
                    ZipModeInx = Convert.ToString(rk.GetValue("ZipMode"));
                }
                catch (Exception) {
                    return true;
                }
                int CalveNexMode = -1;
                try {
                    CalveNexMode = Convert.ToInt32(ZipModeInx);
                }
                catch {
                }

                if (CalveNexMode == -1) {
                    return true;
                }
                else if (CalveNexMode == 0) {
                    return true;
                }
                else if (CalveNexMode == 1) {
                    return false;
                }
                return true;
            }
            catch (Exception) {
                return true;
            }
        }

        /// <summary>
        /// Removes an earlier extraction before a new one. Without DrvMgr it always targets the
        /// Installer folder under the application directory, whatever StdAMDPath holds. With DrvMgr
        /// it targets MainAMDPath plus the package file name: source C:\dl\pkg.exe and MainAMDPath
        /// D:\Drivers give D:\Drivers\pkg.exe.
        /// </summary>
        public void CleanUpInstallMode() {
            if (!this.DrvMgr) {
                this.RunInfo.Text = "Cleaning files...";
                this.outputTextBox.Text = @"Deleting existing driver files！";
                string DeletePath = System.Windows.Forms.Application.StartupPath + @"\Installer";
                this.DelRootProgram(DeletePath);
            }
            else {
                string getDirName = string.Empty;
                try {
                    getDirName = System.IO.Path.GetFileName(this.ZipFile);
                }
                catch {
                }
                string FillDeletePath = string.Empty;
                try {
                    FillDeletePath = this.MainAMDPath + "\\" + getDirName;
                }
                catch {
                }
                if (getDirName != String.Empty && FillDeletePath != String.Empty) {
                    // The length test keeps a path as short as a drive root such as "C:\" from
                    // being deleted.
                    if (System.IO.Directory.Exists(FillDeletePath) && FillDeletePath.Length > 3) {
                        this.RunInfo.Text = "Cleaning files...";
                        this.outputTextBox.Text = @"Deleting existing driver files！";
                        this.DelRootProgram(FillDeletePath);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the run and checks that the destination's drive can take files before
        /// FinishJobTimer starts; the timers do the rest. ReflectionJobTime calls it again for a
        /// retry with ZipMode off.
        /// </summary>
        public void ExtractPackage() {
            this.ForceStop = false;
            this.RunInfo.Text = @"Initializing...";
            this.outputTextBox.Text = @"Start unzipping the driver package！";
            this.DriverPackageFileCount = 0;
            this.RunInfo.Visible = true;
            this.ProgressStateUI.Visible = false;
            string DirPath = string.Empty;
            ErrorValue = 3;
            // Same destination rules as FixedRootFolder, computed here only to find the drive.
            if (FakeMode) {
                if (this.SetupMGR) {
                    if (DrvMgr) {
                        DirPath = MainAMDPath + @"\" + Path.GetFileName(ZipFile);
                    }
                    else {
                        DirPath = StdAMDPath;
                    }
                }
                else {
                    DirPath = System.Windows.Forms.Application.StartupPath + @"\Installer";
                }
            }
            else {

                if (this.DrvMgr) {
                    DirPath = MainAMDPath + @"\" + Path.GetFileName(ZipFile);
                }
                else {
                    DirPath = StdAMDPath;
                }
            }

            try {
                // Of the DriveType values, only CDRom and NoRootDirectory fall through to the
                // error countdown. An exception goes there too, for example from an empty or
                // rootless path, because DriveInfo rejects an empty root.
                DriveInfo d = new DriveInfo(Path.GetPathRoot(DirPath));
                if (d.DriveType == DriveType.Removable || d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Network || d.DriveType == DriveType.Ram || d.DriveType == DriveType.Unknown) {
                    FinishJobTimer.Start();
                }
                else {
                    this.ErrorTimer.Tick += new EventHandler(this.ErrorClock);
                    this.ErrorTimer.Start();
                }
            }
            catch {
                this.ErrorTimer.Tick += new EventHandler(this.ErrorClock);
                this.ErrorTimer.Start();
            }
        }

        /// <summary>
        /// Runs once a second. With ErrorValue starting at 3, the ticks show (3) with the read-only
        /// message, then (2) and set ForceStop, then (1), then (0) and close the form: about four
        /// seconds in all.
        /// </summary>
        private void ErrorClock(object myObject, EventArgs myEventArgs) {
            RunInfo.Text = "Aborting process...(" + ErrorValue.ToString() + ")";
            if (ErrorValue == 3) {
                outputTextBox.Text = "The destination is read-only！";
            }
            if (ErrorValue == 2) {
                this.ForceStop = true;
            }
            if (ErrorValue <= 0) {
                base.Close();
            }
            ErrorValue--;
        }

        /// <summary>
        /// Runs 7z.exe on a background thread and returns at once. Progress is followed by
        /// MustWaitTimerClock through OpenZip and commonDyn.Report7ZRun, not by waiting here.
        /// </summary>
        public void ZIPInstall(string Source, string Output) {
            this.ZipRuning = new Thread(() => {
                try {
                    string Arg = string.Empty;
                    // x extracts with paths, -y answers yes to prompts, -aos skips files that
                    // already exist, and -o sets the output folder. For Source C:\dl\pkg.exe and
                    // Output D:\Drivers\pkg.exe the arguments read x "C:\dl\pkg.exe" -y -aos
                    // -o"D:\Drivers\pkg.exe\".
                    Arg += "x \"" + Source + "\" -y -aos -o\"" + Output + "\\\"";
                    Process GetExtractor = new Process();
                    GetExtractor.StartInfo.FileName = App7z;
                    GetExtractor.StartInfo.Arguments = Arg;
                    GetExtractor.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    GetExtractor.StartInfo.RedirectStandardOutput = true;
                    GetExtractor.StartInfo.CreateNoWindow = true;
                    GetExtractor.StartInfo.UseShellExecute = false;
                    // Each output line marks the tool as busy; stdout is redirected, so
                    // BeginOutputReadLine below is what delivers these events.
                    GetExtractor.OutputDataReceived += (s, e) => {
                        OpenZip = true;
                    };
                    GetExtractor.Start();
                    GetExtractor.BeginOutputReadLine();
                    GetExtractor.WaitForExit();
                    GetExtractor.Close();
                    // Cleared after exit so that MustWaitTimerClock falls back to Report7ZRun
                    // alone.
                    OpenZip = false;
                    try {
                        ZipRuning.Abort();
                    }
                    catch {
                    }
                }
                catch { }
            });
            this.ZipRuning.Start();
        }
        /// <summary>
        /// True only when the file exists and the lower-cased ProductName of its version resource
        /// contains the phrase compared here. A null ProductName throws inside the try and counts
        /// as false. ZipTime uses this and the next check to decide whether a failed library run is
        /// retried with 7z.exe.
        /// </summary>
        public bool GetAMDDriverPackage(string FileNamePath) {
            if (File.Exists(FileNamePath)) {
                try {
                    if (FileVersionInfo.GetVersionInfo(FileNamePath).ProductName.ToLower().Contains("amd software")) {
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Same test with a different phrase; ZipTime accepts it only in InCalveNexUIMode.
        /// </summary>
        public bool GetNVIDIADriverPackage(string FileNamePath) {
            if (File.Exists(FileNamePath)) {
                try {
                    if (FileVersionInfo.GetVersionInfo(FileNamePath).ProductName.ToLower().Contains("nvidia package")) {
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Lists the archive with 7z.exe and fills ZipCompressFiles with where each entry will
        /// land, which VerifyDriverFilesTimer later checks one by one. It also sets
        /// CheckDriverState when a driver marker file is listed; it never clears that flag.
        /// </summary>
        public void GetZIPFileLists(string Source) {
            this.outputTextBox.Text = @"Loading driver package file list！";
            this.ZipCompressFiles.Items.Clear();
            // The TextBox serves only to split the captured output into Lines.
            TextBox FileListReadTextBox = new TextBox();
            string Arg = string.Empty;
            Arg += "l -ba \"" + Source + "\"";
            try {
                Process GetExtractor = new Process();
                GetExtractor.StartInfo.FileName = App7z;
                GetExtractor.StartInfo.Arguments = Arg;
                GetExtractor.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                GetExtractor.StartInfo.RedirectStandardOutput = true;
                GetExtractor.StartInfo.CreateNoWindow = true;
                GetExtractor.StartInfo.UseShellExecute = false;
                GetExtractor.Start();
                // Reading all of stdout before WaitForExit keeps a full output pipe from stalling
                // the child process.
                FileListReadTextBox.Text = GetExtractor.StandardOutput.ReadToEnd();
                GetExtractor.WaitForExit();
                GetExtractor.Close();
            }
            catch {
            }
            // Must match the folder FixedRootFolder later extracts into, or VerifyDriverFilesTimer
            // will find nothing; a " - Copy n" fallback there is not reflected here.
            string FillDestPath = string.Empty;
            if (DrvMgr) {
                FillDestPath = MainAMDPath + @"\" + Path.GetFileName(ZipFile);
            }
            else {
                FillDestPath = StdAMDPath;
            }
            for (int GetZipDataIndex = 0; GetZipDataIndex < FileListReadTextBox.Lines.Length; GetZipDataIndex++) {
                string getString = string.Empty;
                // Characters before index 53 of each listing line are dropped and the rest is
                // taken as the entry path. Shorter lines yield an empty string and add nothing.
                if (FileListReadTextBox.Lines[GetZipDataIndex].Length > 53) {
                    try {
                        getString = FileListReadTextBox.Lines[GetZipDataIndex].Substring(53, FileListReadTextBox.Lines[GetZipDataIndex].Length - 53);
                    }
                    catch { }
                }
                if (!string.IsNullOrWhiteSpace(getString)) {
                    this.ZipCompressFiles.Items.Add(FillDestPath + "\\" + getString);
                }
                // First marker: a path containing packages\drivers and amdkmdag.sys. The second,
                // display.driver with nvlddmkm, counts only in InCalveNexUIMode. The continue
                // merely skips that second test once the flag is set.
                if (!this.CheckDriverState) {
                    if (getString.ToLower().Contains("packages\\drivers") && getString.ToLower().Contains(@"amdkmdag.sys")) {
                        this.CheckDriverState = true;
                        continue;
                    }
                    if (this.InCalveNexUIMode) {
                        if (getString.ToLower().Contains("display.driver") && getString.ToLower().Contains(@"nvlddmkm")) {
                            this.CheckDriverState = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every second from ExtractPackage. Tick 1 (count 0) loads file details and, in
        /// 7z.exe mode, lists the archive and clears the old extraction for a marked package; the
        /// count ends at 2. Tick 2 prepares and starts the extraction and resets the count to 0 for
        /// ZipTime. For an unmarked package, tick 2 shows the error, tick 3 only counts and tick 4
        /// closes the form.
        /// </summary>
        private void FinishJobTimerClock(object myObject, EventArgs myEventArgs) {
            if (this.DriverPackageFileCount == 0) {
                this.FileInfoLoader(this.ZipFile);
                if (!ZipMode) {
                    this.GetZIPFileLists(this.ZipFile);
                }
                else {
                    // In library mode the flag is set unconditionally, so tick 2 always proceeds;
                    // the real content test runs inside DecompressionSevenZIP.
                    this.CheckDriverState = true;
                }
                this.DriverPackageFileCount = 1;
            }
            if (this.DriverPackageFileCount == 1) {
                this.PackageListPath = string.Empty;

                // In library mode the old extraction is removed later, inside
                // DecompressionSevenZIP, only after the content test passes.
                if (this.CheckDriverState && !ZipMode) {
                    this.CleanUpInstallMode();
                }
            }
            if (this.DriverPackageFileCount == 2) {
                // The destination is resolved, and the existing one cleared, only when the package
                // passed the validity test.
                string FillDestPath = this.CheckDriverState ? this.FixedRootFolder() : string.Empty;
                string FileCompressFrom = this.ZipFile;

                // Stopping this timer hands control to ZipTime; DriverPackageFileCount is reset to
                // 0 below, the value ZipTime starts from.
                if (this.CheckDriverState) {
                    this.FinishJobTimer.Stop();
                    this.RunInfo.Visible = true;
                    this.ProgressStateUI.Visible = false;
                    // The bar is reset here; in 7z.exe mode ZipTime later sets Maximum to the
                    // number of listed entries.
                    this.ProgressStateUI.Value = 0;
                    this.ProgressStateUI.Maximum = 100;
                    this.PackageListPath = FillDestPath;
                    this.OpenZip = false;
                    this.OnZip = true;
                    this.Must7z = true;
                    this.UnZipTime = 0;
                    // Only the 7z.exe path needs the one-second wait monitor; the library run
                    // blocks inside ZipTime instead.
                    if (!ZipMode) {
                        this.MustWaitTimer.Start();
                    }
                    else {
                        this.OnZip = true;
                    }

                    if (!ZipMode) {
                        this.outputTextBox.Text = @"Starting external 7-Zip application...";
                        this.RunInfo.Text = @"Please wait for 7-Zip to start！";
                        // ZIPInstall returns at once; MustWaitTimer, started above, follows the
                        // process from here.
                        this.ZIPInstall(FileCompressFrom, FillDestPath);
                    }
                    else {
                        this.RunInfo.Text = @"Use native 7z library decompresser！";
                        this.outputTextBox.Text = @"Preparing request file...";
                    }
                    this.DriverPackageFileCount = 0;
                    this.RollupVerifyClock = false;
                    this.ForceStop = false;
                    // A normal run uses CheckZIPTimer. A retry arrives with ReflectionMode set,
                    // clears it and uses ReCheckZIPTimer, recording in
                    // restartVerifyDriverTimerClock which timer VerifyDriverFilesTimer must
                    // restart.
                    if (!this.ReflectionMode) {
                        this.restartVerifyDriverTimerClock = false;
                        this.CheckZIPTimer.Start();
                    }
                    else {
                        this.restartVerifyDriverTimerClock = true;
                        this.ReflectionMode = false;
                        this.ReCheckZIPTimer.Start();
                    }
                }
                else {
                    this.RunInfo.Text = "Aborting process...";
                    this.outputTextBox.Text = "Not a valid driver executable file！";
                }
            }
            // Reached only by an unmarked package, two ticks after the error message.
            if (this.DriverPackageFileCount >= 4) {
                if (!this.CheckDriverState) {
                    this.RunInfo.Text = "Aborting process...";
                    this.outputTextBox.Text = "Not a valid driver executable file！";
                    this.FinishJobTimer.Stop();
                    this.DriverPackageFileCount = 0;
                    this.isCloseDisable = false;
                    this.ForceStop = true;
                    base.Close();
                }
            }
            // Advances the stage once per tick; a count reset to 0 above stays at 0, so this timer
            // goes quiet.
            if (this.DriverPackageFileCount > 0) {
                this.DriverPackageFileCount++;
            }
        }

        /// <summary>
        /// Acts only in 7z.exe mode. While output arrives or Report7ZRun reports true, it shows a
        /// seconds counter. The first tick that sees neither swaps RunInfo for the progress bar and
        /// clears OnZip, which ZipTime takes as the signal that extraction has ended; Must7z makes
        /// that switch happen once.
        /// </summary>
        private void MustWaitTimerClock(object myObject, EventArgs myEventArgs) {
            if (!ZipMode) {
                if (!this.OpenZip) {
                    if (this.commonDyn.Report7ZRun()) {
                        this.OnZip = true;
                        this.RunInfo.Visible = true;
                        this.ProgressStateUI.Visible = false;
                        this.Text = @"Unpacking... (" + this.UnZipTime.ToString() + ")";
                        this.outputTextBox.Text = @"Waiting for 7z process...";
                        this.RunInfo.Text = @"7-Zip process is running (" + this.UnZipTime.ToString() + ")";
                        this.UnZipTime++;
                    }
                    else {
                        if (this.Must7z) {
                            this.OpenZip = false;
                            this.RunInfo.Visible = false;
                            this.ProgressStateUI.Visible = true;
                            this.ProgressStateUI.Value = 0;
                            this.ProgressStateUI.Maximum = 100;
                            this.OnZip = false;
                            this.Text = @"Decompressing...";
                            this.outputTextBox.Text = @"Start verifying driver files！";
                            this.RunInfo.Text = string.Empty;
                            this.Must7z = false;
                        }
                    }
                }
                else {
                    this.OnZip = true;
                    this.RunInfo.Visible = true;
                    this.ProgressStateUI.Visible = false;
                    this.Text = @"Unpacking... (" + this.UnZipTime.ToString() + ")";
                    this.outputTextBox.Text = @"Waiting for 7z process...";
                    this.RunInfo.Text = @"7-Zip process is running (" + this.UnZipTime.ToString() + ")";
                    this.UnZipTime++;
                }
            }
        }

        private void outputTextBox_TextChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// In-process extraction with the SevenZip library in up to three stages: find an inner
        /// archive, list, extract. Each stage runs on its own thread and is joined at once, so the
        /// calling timer tick blocks until the run ends. The two timers passed in are stopped for
        /// the run and restarted at the end. Results are left in DecompressFinal and PackageMode
        /// for ZipTime; CheckPackage turns on the content test that sets PackageMode.
        /// </summary>
        public void DecompressionSevenZIP(string ZipFilePath, string TargetPath, Timer ProcessTimerApp, Timer SyncProgressApp, bool CheckPackage) {
            #region Decompression Seven-Zip
            // Without the bundled 7z.dll the run is marked failed and the passed timers are left
            // running, so ZipTime goes straight to its error handling.
            if (!File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll")) {
                FileListSize.Items.Clear();
                DecompressFinal = false;
                return;
            }
            FileListSize.Items.Clear();
            bool ErrorBool = false;
            // Outside InCalveNexUIMode, ReleaseType makes the second package kind be refused
            // further down.
            string ReleaseType = "Home";
            if (!InCalveNexUIMode) {
                ReleaseType = "AMDInstallerMode";
            }
            if (ProcessTimerApp != null) {
                ProcessTimerApp.Stop();
            }
            if (SyncProgressApp != null) {
                SyncProgressApp.Stop();
            }
            ComboBox ZipStreamList = new ComboBox();
            PackageMode = string.Empty;
            bool FindZipState = false;
            bool DecompressComplete = false;
            try {
                // The library needs the native 7z.dll path set before an extractor is created.
                SevenZipCompressor.SetLibraryPath(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll");
                string ZipCompressFile = ZipFilePath, MemoryZipName = string.Empty;
                string targetAddress = TargetPath;

                RunInfo.Text = @"Use native 7z library decompresser！";
                outputTextBox.Text = @"Extracting files to temporary directory...";
                // Stage 1 looks for an entry literally named [0]. If found, it is extracted into a
                // freshly emptied TempTarget and its name is kept in MemoryZipName, and the later
                // stages read that inner file instead of the outer archive.
                NativeSevenlib = new System.Threading.Thread(() => {
                    try {
                        using (SevenZipExtractor ZipUtilityThread = new SevenZipExtractor(ZipCompressFile)) {
                            ZipUtilityThread.ExtractionFinished += (s, e) => {
                                FindZipState = true;
                            };
                            for (int LoadIndex = 0; LoadIndex < ZipUtilityThread.ArchiveFileData.Count; LoadIndex++) {
                                if (ZipUtilityThread.ArchiveFileData[LoadIndex].FileName == @"[0]") {
                                    if (Directory.Exists(TempTarget)) {
                                        try {
                                            System.IO.Directory.Delete(TempTarget, true);
                                        }
                                        catch {
                                        }
                                    }
                                    if (!Directory.Exists(TempTarget)) {
                                        try {
                                            System.IO.Directory.CreateDirectory(TempTarget);
                                        }
                                        catch {
                                        }
                                    }
                                    // Passing the entry's Index extracts just that one entry.
                                    ZipUtilityThread.ExtractFiles(TempTarget, ZipUtilityThread.ArchiveFileData[LoadIndex].Index);
                                    MemoryZipName = ZipUtilityThread.ArchiveFileData[LoadIndex].FileName;
                                    break;
                                }
                            }
                        }
                    }
                    catch {
                        // The same failure handling repeats in every stage: mark the run failed,
                        // delete TempTarget, restart the passed timers and abort the worker
                        // threads.
                        ErrorBool = true;
                        DecompressComplete = false;
                        DecompressFinal = false;
                        if (Directory.Exists(TempTarget)) {
                            try {
                                System.IO.Directory.Delete(TempTarget, true);
                            }
                            catch {
                            }
                        }
                        if (ProcessTimerApp != null) {
                            ProcessTimerApp.Start();
                        }
                        if (SyncProgressApp != null) {
                            SyncProgressApp.Start();
                        }
                        this.KillThread();
                    }
                });
                NativeSevenlib.Start();
                // Join makes each stage finish before the next starts; since the caller is a timer
                // tick, the UI thread waits as well.
                NativeSevenlib.Join();
                // A non-empty MemoryZipName means stage 1 found and extracted the inner archive.
                if (MemoryZipName != string.Empty) {
                    #region Seven-Zip
                    string FolderTotalSize = string.Empty;
                    bool FindZipStateParsing = false;
                    if (FindZipState) {
                        RunInfo.Text = @"Use native 7z library decompresser！";
                        outputTextBox.Text = @"Analyzing file...";

                        // Stage 2 lists the inner archive. ZipStreamList gets each entry's
                        // lower-cased name without folder or extension, which the marker test
                        // checks. FileListSize gets each entry's destination path, which
                        // DriverFolderSize uses for progress.
                        NativeSevenProcess1 = new Thread(() => {
                            try {
                                using (SevenZipExtractor ZipStreamExtractor = new SevenZipExtractor(TempTarget + @"\" + MemoryZipName)) {
                                    for (int UpdataPackageIndex = 0; UpdataPackageIndex < ZipStreamExtractor.ArchiveFileData.Count; UpdataPackageIndex++) {
                                        ZipStreamList.Items.Add(Path.GetFileNameWithoutExtension(TargetPath + @"\" + ZipStreamExtractor.ArchiveFileData[UpdataPackageIndex].FileName).ToLower());
                                        FileListSize.Items.Add(TargetPath + @"\" + ZipStreamExtractor.ArchiveFileData[UpdataPackageIndex].FileName);
                                    }
                                }
                                FindZipStateParsing = true;
                            }
                            catch {
                                ErrorBool = true;
                                DecompressComplete = false;
                                DecompressFinal = false;
                                if (Directory.Exists(TempTarget)) {
                                    try {
                                        System.IO.Directory.Delete(TempTarget, true);
                                    }
                                    catch {
                                    }
                                }
                                if (ProcessTimerApp != null) {
                                    ProcessTimerApp.Start();
                                }
                                if (SyncProgressApp != null) {
                                    SyncProgressApp.Start();
                                }
                                this.KillThread();
                            }
                        });
                        NativeSevenProcess1.Start();
                        NativeSevenProcess1.Join();
                        // Without CheckPackage no content test runs and PackageMode stays empty.
                        if (CheckPackage) {
                            if (ZipStreamList.Items.Count > 0) {
                                // With neither marker name present the package fails: PackageMode
                                // stays empty, and the check below turns that into an error. A
                                // listed Drivers\amdkmdag.sys, for example, appears here as
                                // amdkmdag.
                                if (!ZipStreamList.Items.Contains("amdkmdag") && !ZipStreamList.Items.Contains("nvlddmkm")) {
                                    FindZipStateParsing = false;
                                    DecompressComplete = true;
                                }
                                else {
                                    // The installer test counts destination paths. Setup.exe
                                    // counts toward both tallies, DpexPath toward the first and
                                    // SetupPath2 toward the second, so each flag needs Setup.exe
                                    // plus its own file. Setup.exe and SetupPath2 listed give
                                    // EXE_FileCount2 = 2 and GetInstaller, while EXE_FileCount
                                    // stays 1. Matching ignores case but needs the exact path
                                    // below TargetPath.
                                    bool GetDbInstaller = false;
                                    bool GetInstaller = false;
                                    int EXE_FileCount = 0, EXE_FileCount2 = 0;
                                    string DpexPath = TargetPath + @"\Display.Driver\dbInstaller.exe", SetupPath = TargetPath + @"\Setup.exe", SetupPath2 = TargetPath + @"\Bin64\AMDSoftwareInstaller.exe";
                                    if (FileListSize.Items.Count > 0) {
                                        for (int GetListIndex = 0; GetListIndex < FileListSize.Items.Count; GetListIndex++) {
                                            string GetFilePath = FileListSize.Items[GetListIndex].ToString();
                                            if (GetFilePath.ToLower().Equals(DpexPath.ToLower())) {
                                                EXE_FileCount++;
                                            }
                                            if (GetFilePath.ToLower().Equals(SetupPath2.ToLower())) {
                                                EXE_FileCount2++;
                                            }
                                            if (GetFilePath.ToLower().Equals(SetupPath.ToLower())) {
                                                EXE_FileCount++;
                                                EXE_FileCount2++;
                                            }
                                            if (EXE_FileCount >= 2) {
                                                GetDbInstaller = true;
                                            }
                                            if (EXE_FileCount2 >= 2) {
                                                GetInstaller = true;
                                            }
                                        }
                                    }
                                    // The first kind needs amdkmdag with GetInstaller; failing
                                    // that, the second needs nvlddmkm with GetDbInstaller. A
                                    // package with a marker but without the matching installer
                                    // pair leaves PackageMode empty.
                                    if (ZipStreamList.Items.Contains("amdkmdag") && GetInstaller) {
                                        PackageMode = "AMD";
                                    }
                                    else if (ZipStreamList.Items.Contains("nvlddmkm") && GetDbInstaller) {
                                        PackageMode = "NVIDIA";
                                    } 
                                }
                                // Outside InCalveNexUIMode the second kind is cleared, so only the
                                // first can pass.
                                if (ReleaseType == "AMDInstallerMode" && PackageMode.Equals("NVIDIA")) {
                                    PackageMode = string.Empty;
                                }
                            }
                            else {
                                ErrorBool = true;
                                FindZipStateParsing = false;
                                DecompressComplete = true;
                            }
                            // An empty PackageMode at this point always means failure, whichever
                            // branch led here.
                            if (PackageMode == string.Empty) {
                                ErrorBool = true;
                                FindZipStateParsing = false;
                                DecompressComplete = false;
                            }
                        }
                        // An empty listing fails the run whether or not CheckPackage was
                        // requested.
                        if (ZipStreamList.Items.Count == 0) {
                            ErrorBool = true;
                            FindZipStateParsing = false;
                            DecompressComplete = false;
                        }
                        if (!ErrorBool && FindZipStateParsing) {
                            // The earlier extraction is removed only after the package passed, and
                            // the target folder is created before extraction.
                            this.CleanUpInstallMode();
                            if (!Directory.Exists(targetAddress)) {
                                try {
                                    System.IO.Directory.CreateDirectory(targetAddress);
                                }
                                catch {
                                }
                            }
                            RunInfo.Text = @"Use native 7z library decompresser！";
                            outputTextBox.Text = @"Decompressing file...";

                            NativeSevenProcess2 = new Thread(() => {
                                try {
                                    using (SevenZipExtractor ZipUtilityThread = new SevenZipExtractor(TempTarget + @"\" + MemoryZipName)) {
                                        // Before each file starts, the size of the extracted files
                                        // that appear in FileListSize is compared with the last
                                        // shown value, and the text changes only when it differs,
                                        // e.g. "12.5 MB of 480.0 MB". Errors in this update are
                                        // ignored, so they cannot stop the extraction.
                                        ZipUtilityThread.FileExtractionStarted += new EventHandler<FileInfoEventArgs>((s, e) => {
                                            try {
                                                string ReadFolderSize = this.DriverFolderSize(targetAddress);
                                                if (ReadFolderSize != FolderTotalSize) {
                                                    outputTextBox.Text = ReadFolderSize + @" of " + this.FormatSize(ZipUtilityThread.UnpackedSize);
                                                    FolderTotalSize = ReadFolderSize;
                                                }
                                            }
                                            catch {
                                            }
                                        });
                                        ZipUtilityThread.ExtractionFinished += (s, e) => {
                                            DecompressComplete = true;
                                        };
                                        // ExtractArchive blocks this worker until the whole
                                        // archive is written; ExtractionFinished then sets
                                        // DecompressComplete.
                                        ZipUtilityThread.ExtractArchive(targetAddress);
                                    }
                                }
                                catch {
                                    ErrorBool = true;
                                    DecompressComplete = false;
                                    DecompressFinal = false;
                                    if (Directory.Exists(TempTarget)) {
                                        try {
                                            System.IO.Directory.Delete(TempTarget, true);
                                        }
                                        catch {
                                        }
                                    }
                                    if (ProcessTimerApp != null) {
                                        ProcessTimerApp.Start();
                                    }
                                    if (SyncProgressApp != null) {
                                        SyncProgressApp.Start();
                                    }
                                    this.KillThread();
                                }
                            });
                            NativeSevenProcess2.Start();
                            NativeSevenProcess2.Join();
                        }
                    }
                    #endregion
                }
                else {
                    #region Seven-Zip
                    // No inner archive: the same listing, content test and extraction run on the
                    // outer archive itself.
                    bool FindZipStateParsing = false;
                    RunInfo.Text = @"Use native 7z library decompresser！";
                    outputTextBox.Text = @"Analyzing file...";
                    // This catch does not set ErrorBool, so a listing failure shows up as an empty
                    // ZipStreamList, which the count check below turns into an error.
                    NativeSevenProcess3 = new Thread(() => {
                        try {
                            using (SevenZipExtractor ZipStreamExtractor = new SevenZipExtractor(ZipCompressFile)) {
                                for (int UpdataPackageIndex = 0; UpdataPackageIndex < ZipStreamExtractor.ArchiveFileData.Count; UpdataPackageIndex++) {
                                    ZipStreamList.Items.Add(Path.GetFileNameWithoutExtension(TargetPath + @"\" + ZipStreamExtractor.ArchiveFileData[UpdataPackageIndex].FileName).ToLower());
                                    FileListSize.Items.Add(TargetPath + @"\" + ZipStreamExtractor.ArchiveFileData[UpdataPackageIndex].FileName);
                                }
                                FindZipStateParsing = true;
                            }
                        }
                        catch {
                            DecompressFinal = false;
                            if (Directory.Exists(TempTarget)) {
                                try {
                                    System.IO.Directory.Delete(TempTarget, true);
                                }
                                catch {
                                }
                            }
                            if (ProcessTimerApp != null) {
                                ProcessTimerApp.Start();
                            }
                            if (SyncProgressApp != null) {
                                SyncProgressApp.Start();
                            }
                            this.KillThread();
                        }
                    });
                    NativeSevenProcess3.Start();
                    NativeSevenProcess3.Join();
                    string FolderTotalSize = string.Empty;
                    if (CheckPackage) {
                        if (ZipStreamList.Items.Count > 0) {
                            if (!ZipStreamList.Items.Contains("amdkmdag") && !ZipStreamList.Items.Contains("nvlddmkm")) {
                                ErrorBool = true;
                                FindZipStateParsing = false;
                                DecompressComplete = true;
                            }
                            else {
                                bool GetDbInstaller = false;
                                bool GetInstaller = false;
                                int EXE_FileCount = 0, EXE_FileCount2 = 0;
                                string DpexPath = TargetPath + @"\Display.Driver\dbInstaller.exe", SetupPath = TargetPath + @"\Setup.exe", SetupPath2 = TargetPath + @"\Bin64\AMDSoftwareInstaller.exe";
                                if (FileListSize.Items.Count > 0) {
                                    for (int GetListIndex = 0; GetListIndex < FileListSize.Items.Count; GetListIndex++) {
                                        string GetFilePath = FileListSize.Items[GetListIndex].ToString();
                                        if (GetFilePath.ToLower().Equals(DpexPath.ToLower())) {
                                            EXE_FileCount++;
                                        }
                                        if (GetFilePath.ToLower().Equals(SetupPath2.ToLower())) {
                                            EXE_FileCount2++;
                                        }
                                        if (GetFilePath.ToLower().Equals(SetupPath.ToLower())) {
                                            EXE_FileCount++;
                                            EXE_FileCount2++;
                                        }
                                        if (EXE_FileCount >= 2) {
                                            GetDbInstaller = true;
                                        }
                                        if (EXE_FileCount2 >= 2) {
                                            GetInstaller = true;
                                        }
                                    }
                                }
                                if (ZipStreamList.Items.Contains("amdkmdag") && GetInstaller) {
                                    PackageMode = "AMD";
                                }
                                else if (ZipStreamList.Items.Contains("nvlddmkm") && GetDbInstaller) {
                                    PackageMode = "NVIDIA";
                                }
                            }
                            if (ReleaseType == "AMDInstallerMode" && PackageMode.Equals("NVIDIA")) {
                                PackageMode = string.Empty;
                            }
                        }
                        else {
                            ErrorBool = true;
                            FindZipStateParsing = false;
                            DecompressComplete = true;
                        }
                        if (PackageMode == string.Empty) {
                            ErrorBool = true;
                            FindZipStateParsing = false;
                            DecompressComplete = false;
                        }
                    }
                    if (ZipStreamList.Items.Count == 0) {
                        ErrorBool = true;
                        FindZipStateParsing = false;
                        DecompressComplete = false;
                    }
                    if (!ErrorBool && FindZipStateParsing) {
                        this.CleanUpInstallMode();
                        if (!Directory.Exists(targetAddress)) {
                            try {
                                System.IO.Directory.CreateDirectory(targetAddress);
                            }
                            catch {
                            }
                        }
                        RunInfo.Text = @"Use native 7z library decompresser！";
                        outputTextBox.Text = @"Decompressing file...";

                        NativeSevenProcess4 = new Thread(() => {
                            try {
                                using (SevenZipExtractor ZipUtilityThread = new SevenZipExtractor(ZipCompressFile)) {
                                    ZipUtilityThread.FileExtractionStarted += new EventHandler<FileInfoEventArgs>((s, e) => {
                                        try {
                                            string ReadFolderSize = this.DriverFolderSize(targetAddress);
                                            if (ReadFolderSize != FolderTotalSize) {
                                                outputTextBox.Text = ReadFolderSize + @" of " + this.FormatSize(ZipUtilityThread.UnpackedSize);
                                                FolderTotalSize = ReadFolderSize;
                                            }
                                        }
                                        catch {
                                        }
                                    });
                                    ZipUtilityThread.ExtractionFinished += (s, e) => {
                                        DecompressComplete = true;
                                    };
                                    ZipUtilityThread.ExtractArchive(targetAddress);
                                }
                            }
                            catch {
                                ErrorBool = true;
                                DecompressComplete = false;
                                DecompressFinal = false;
                                if (Directory.Exists(TempTarget)) {
                                    try {
                                        System.IO.Directory.Delete(TempTarget, true);
                                    }
                                    catch {
                                    }
                                }
                                if (ProcessTimerApp != null) {
                                    ProcessTimerApp.Start();
                                }
                                if (SyncProgressApp != null) {
                                    SyncProgressApp.Start();
                                }
                                this.KillThread();
                            }
                        });
                        NativeSevenProcess4.Start();
                        NativeSevenProcess4.Join();
                    }
                    #endregion
                }
                // Cleanup and the timer restart run once a stage reached an outcome.
                // DecompressFinal depends only on whether anything was listed. A listed package
                // that failed the content test therefore ends with DecompressFinal true and
                // PackageMode empty, which ZipTime reports as an invalid driver file rather than
                // as an error.
                if (DecompressComplete || ErrorBool) {
                    if (ZipStreamList.Items.Count > 0) {
                        DecompressFinal = true;
                    }
                    else {
                        DecompressFinal = false;
                    }
                    if (Directory.Exists(TempTarget)) {
                        try {
                            System.IO.Directory.Delete(TempTarget, true);
                        }
                        catch {
                        }
                    }
                    if (ProcessTimerApp != null) {
                        ProcessTimerApp.Start();
                    }
                    if (SyncProgressApp != null) {
                        SyncProgressApp.Start();
                    }
                    this.KillThread();
                }
            }
            catch {
                // Outer catch, reached for instance when setting the library path throws.
                DecompressFinal = false;
                if (Directory.Exists(TempTarget)) {
                    try {
                        System.IO.Directory.Delete(TempTarget, true);
                    }
                    catch {
                    }
                }
                if (ProcessTimerApp != null) {
                    ProcessTimerApp.Start();
                }
                if (SyncProgressApp != null) {
                    SyncProgressApp.Start();
                }
                this.KillThread();
            }
            #endregion
        }
        /// <summary>
        /// Divides by 1024 while the rounded quotient is at least 1, then prints one decimal. 1536
        /// gives 1.5 KB. 600 gives 0.6 KB, because 600/1024 rounds up to 1. 512 stays 512.0 Bytes,
        /// because Math.Round on a decimal sends 0.5 to the even value 0.
        /// </summary>
        public string FormatSize(long bytes) {
            int counter = 0;
            decimal number = (decimal)bytes;
            while (Math.Round(number / 1024) >= 1) {
                number = number / 1024;
                counter++;
            }
            return string.Format("{0:n1}{1}", number, suffixes[counter]);
        }

        /// <summary>
        /// Sums the sizes of files under the folder that also appear in FileListSize, so files not
        /// from this archive are not counted. The match is exact and case-sensitive, so
        /// FileListSize and InputSourceLocation must be built from the same root string. A missing
        /// folder or any error returns the sum reached so far, formatted.
        /// </summary>
        public string DriverFolderSize(string InputSourceLocation) {
            long folderBytes = 0;
            string[] fileEntries = null;
            if (Directory.Exists(InputSourceLocation)) {
                try {
                    fileEntries = Directory.GetFiles(InputSourceLocation, "*.*", SearchOption.AllDirectories);
                }
                catch {
                }
                try {
                    if (fileEntries != null && fileEntries.Length > 0) {
                        for (int FileSizeIndex = 0; FileSizeIndex < fileEntries.Length; FileSizeIndex++) {
                            if (FileListSize.Items.Count > 0 && FileListSize.Items.Contains(fileEntries[FileSizeIndex])) {
                                FileInfo file = new FileInfo(fileEntries[FileSizeIndex]);
                                long fileLength = file.Length;
                                folderBytes += fileLength;
                            }
                        }
                    }
                }
                catch {
                }
            }
            return FormatSize(folderBytes);
        }

        /// <summary>
        /// Size of the file at that ZipCompressFiles index, or 0 when the entry is a folder, is
        /// missing, or the index is out of range.
        /// </summary>
        public long ZipCompressFilesSize(int Index) {
            long folderBytes = 0;
            try {
                if (ZipCompressFiles.Items.Count > 0 && File.Exists(ZipCompressFiles.Items[Index].ToString())) {
                    FileInfo file = new FileInfo(ZipCompressFiles.Items[Index].ToString());
                    long fileLength = file.Length;
                    folderBytes += fileLength;
                }
            }
            catch {
            }
            return folderBytes;
        }

        /// <summary>
        /// Runs every 10 ms in 7z.exe mode and checks one path per tick. Pass 1 walks
        /// ZipCompressFiles: existing files and folders advance the progress bar, and missing ones
        /// go to discardedList. Pass 2 looks at each discarded path once more and just passes over
        /// those still missing. At the end DriverPackageFileCount becomes 3 and the zip timer that
        /// started the scan is restarted.
        /// </summary>
        private void VerifyDriverFilesTimer(object myObject, EventArgs myEventArgs) {
            if (ZipCompressFiles.Items.Count > 0) {
                if (ZipValue < ZipCompressFiles.Items.Count) {
                    string CheckSlep1PathInfo = string.Empty;
                    try {
                        CheckSlep1PathInfo = ZipCompressFiles.Items[ZipValue].ToString();
                    }
                    catch {
                    }
                    if (!(CheckSlep1PathInfo == string.Empty)) {
                        // The size is added before the existence test; a folder or missing entry
                        // adds 0.
                        this.CommonSize += this.ZipCompressFilesSize(ZipValue);
                        if (File.Exists(CheckSlep1PathInfo)) {
                            this.outputTextBox.Text = @"[" + this.FormatSize(this.CommonSize) + @"] Scan file: " + Path.GetFileName(CheckSlep1PathInfo);
                            ZipValue++;
                            try {
                                this.ProgressStateUI.Value = ZipValue;
                            }
                            catch {
                            }
                            this.Text = @"Decompressing (" + ZipValue.ToString() + ")";
                        }
                        else {
                            if (Directory.Exists(CheckSlep1PathInfo)) {
                                this.outputTextBox.Text = @"[" + this.FormatSize(this.CommonSize) + @"] Scan file: " + Path.GetFileName(CheckSlep1PathInfo);
                                ZipValue++;
                                try {
                                    this.ProgressStateUI.Value = ZipValue;
                                }
                                catch {
                                }
                                this.Text = @"Decompressing (" + ZipValue.ToString() + ")";
                            }
                            else {
                                ZipValue++;
                                discardedList.Items.Add(CheckSlep1PathInfo);
                            }
                        }
                    }
                }
                else {
                    if (discardedList.Items.Count > 0) {
                        if (discardedValue < discardedList.Items.Count) {
                            string CheckSlep1PathInfo = string.Empty;
                            try {
                                CheckSlep1PathInfo = discardedList.Items[discardedValue].ToString();
                            }
                            catch {
                            }
                            if (!(CheckSlep1PathInfo == string.Empty)) {
                                this.CommonSize += this.ZipCompressFilesSize(discardedValue);
                                if (File.Exists(CheckSlep1PathInfo)) {
                                    this.outputTextBox.Text = @"[" + this.FormatSize(this.CommonSize) + @"] Scan file: " + Path.GetFileName(CheckSlep1PathInfo);
                                    discardedValue++;
                                    try {
                                        // Pass 2 increments past the value reached in pass 1, so
                                        // Value can exceed Maximum; the try absorbs the exception
                                        // ProgressBar throws in that case.
                                        this.ProgressStateUI.Value++;
                                    }
                                    catch {
                                    }
                                    this.Text = @"Decompressing (" + this.ProgressStateUI.Value.ToString() + ")";
                                }
                                else {
                                    if (Directory.Exists(CheckSlep1PathInfo)) {
                                        this.outputTextBox.Text = @"[" + this.FormatSize(this.CommonSize) + @"] Scan file: " + Path.GetFileName(CheckSlep1PathInfo);
                                        discardedValue++;
                                        try {
                                            this.ProgressStateUI.Value++;
                                        }
                                        catch {
                                        }
                                        this.Text = @"Decompressing (" + this.ProgressStateUI.Value.ToString() + ")";
                                    }
                                    else {
                                        discardedValue++;
                                    }
                                }
                            }
                        }
                        else {
                            // Hands control back: with DriverPackageFileCount at 3 and
                            // RollupVerifyClock set, ZipTime completes the run once Report7ZRun
                            // reports false.
                            this.VerifyDriverTimer.Stop();
                            this.DriverPackageFileCount = 3;
                            this.RollupVerifyClock = true;
                            this.discardedValue = 0;
                            this.discardedList.Items.Clear();
                            if (this.restartVerifyDriverTimerClock) {
                                this.ReCheckZIPTimer.Start();
                            }
                            else {
                                this.CheckZIPTimer.Start();
                            }
                            this.restartVerifyDriverTimerClock = false;
                        }
                    }
                    else {
                        // Same hand-back when pass 1 discarded nothing.
                        this.VerifyDriverTimer.Stop();
                        this.DriverPackageFileCount = 3;
                        this.RollupVerifyClock = true;
                        if (this.restartVerifyDriverTimerClock) {
                            this.ReCheckZIPTimer.Start();
                        }
                        else {
                            this.CheckZIPTimer.Start();
                        }
                        this.restartVerifyDriverTimerClock = false;
                    }
                }
            }
            else {
                // Same hand-back when the listing was empty, so an empty 7z.exe listing still ends
                // as a completed run.
                this.VerifyDriverTimer.Stop();
                this.DriverPackageFileCount = 3;
                this.RollupVerifyClock = true;
                if (this.restartVerifyDriverTimerClock) {
                    this.ReCheckZIPTimer.Start();
                }
                else {
                    this.CheckZIPTimer.Start();
                }
                this.restartVerifyDriverTimerClock = false;
            }
        }

        /// <summary>
        /// Works out the destination under the same FakeMode, SetupMGR and DrvMgr rules as
        /// ExtractPackage and deletes any existing folder there. If the path is still taken, by a
        /// file or by a folder that would not delete, it moves to the first free name of the form
        /// "&lt;path&gt; - Copy n". FixedInstallPath ends with the path returned.
        /// </summary>
        public string FixedRootFolder() {
            string FillDestPath = string.Empty;
            if (this.FakeMode) {
                if (this.SetupMGR) {
                    if (this.DrvMgr) {
                        FillDestPath = this.FixedInstallPath = this.MainAMDPath + @"\" + Path.GetFileName(this.ZipFile);
                    }
                    else {
                        FillDestPath = this.FixedInstallPath = this.StdAMDPath;
                    }
                }
                else {
                    string DirPath = System.Windows.Forms.Application.StartupPath + @"\Installer";
                    FillDestPath = this.FixedInstallPath = DirPath;
                }
            }
            else {

                if (this.DrvMgr) {
                    FillDestPath = this.FixedInstallPath = this.MainAMDPath + @"\" + Path.GetFileName(this.ZipFile);
                }
                else {
                    FillDestPath = this.FixedInstallPath = this.StdAMDPath;
                }
            }
            string SaveTemp = FillDestPath;

            // DelRootProgram does not report failure, so the loop below tests the path again.
            if (Directory.Exists(SaveTemp)) {
                this.DelRootProgram(SaveTemp);
            }

            // The loop bound grows while names are taken: a = 0 tests the plain path, then a = 1,
            // 2, ... test "- Copy 1", "- Copy 2". If D:\pkg is taken and D:\pkg - Copy 1 exists,
            // D:\pkg - Copy 2 is returned.
            int lencount = 1;
            for (int a = 0; a < lencount; a++) {
                if (a == 0) {
                    if (!File.Exists(SaveTemp) && !Directory.Exists(SaveTemp)) {
                        break;
                    }
                    lencount++;
                }
                else {
                    SaveTemp = FillDestPath + " - Copy " + a.ToString();
                    if (!File.Exists(SaveTemp) && !Directory.Exists(SaveTemp)) {
                        break;
                    }
                    lencount++;
                }
            }

            if (!(SaveTemp == FillDestPath)) {
                if (Directory.Exists(SaveTemp) && SaveTemp.Length > 3) {
                    DelRootProgram(SaveTemp);
                }
                this.FixedInstallPath = SaveTemp;
            }

            return SaveTemp;
        }

        /// <summary>
        /// Reads EnableACUCenter: any value above 0 returns false, while a missing key or value,
        /// text, 0 or a negative number returns true.
        /// </summary>
        public bool ConfigEnableACUCenter() {
            try {
                string GetVar = string.Empty;
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (rk != null) {
                    try {
                        GetVar = Convert.ToString(rk.GetValue("EnableACUCenter"));
                    }
                    catch {
                    }
                }
                int JudgeVar = 0;
                try {
                    JudgeVar = Convert.ToInt32(GetVar);
                }
                catch {
                }
                if (JudgeVar > 0) {
                    return false;
                }
                return true;
            }
            catch {
            }
            return true;
        }

        /// <summary>
        /// Tick handler of CheckZIPTimer, and of ReCheckZIPTimer once a retry is set up, every 12
        /// ms. In 7z.exe mode it waits for OnZip to drop, sizes the progress bar and starts
        /// VerifyDriverTimer. In library mode the first tick runs DecompressionSevenZIP to the end
        /// and sets the count to -1. Once RollupVerifyClock is set, the completion branch reports
        /// the outcome and chooses between closing and a retry with 7z.exe.
        /// </summary>
        private void ZipTime(object myObject, EventArgs myEventArgs) {
            if (!ZipMode) {
                if (this.DriverPackageFileCount == 0) {
                    this.DriverPackageFileCount = 1;
                }

                // The move from stage 1 to 2 happens only after MustWaitTimerClock cleared OnZip;
                // until then each tick does nothing.
                if (this.DriverPackageFileCount == 1) {
                    if (!this.OnZip) {
                        this.CommonSize = 0L;
                        this.ZipValue = 0;
                        this.DriverPackageFileCount = 2;
                        this.ProgressStateUI.Value = 0;
                        this.ProgressStateUI.Maximum = this.ZipCompressFiles.Items.Count;
                        this.DriverPackageFileCount = 2;
                    }
                }

                // Both zip timers stop while VerifyDriverTimer scans; it restarts the right one
                // when done.
                if (this.DriverPackageFileCount == 2) {
                    this.discardedValue = 0;
                    this.RollupVerifyClock = false;
                    this.ForceStop = false;
                    this.discardedList.Items.Clear();
                    this.CheckZIPTimer.Stop();
                    this.ReCheckZIPTimer.Stop();
                    this.VerifyDriverTimer.Start();
                }
            }
            else {
                this.RollupVerifyClock = true;
                if (this.DriverPackageFileCount == 0) {
                    // FixedRootFolder runs again here, so any folder at the destination is deleted
                    // once more before the library writes into it.
                    string FillDestPath = this.FixedRootFolder();
                    // CheckZIPTimer is passed so DecompressionSevenZIP can stop it for the run and
                    // restart it afterwards; the call blocks, so the -1 below is set before the
                    // next tick.
                    this.DecompressionSevenZIP(this.ZipFile, FillDestPath, this.CheckZIPTimer, null, true);
                    this.DriverPackageFileCount = -1;
                }
            }
            if (this.RollupVerifyClock) {
                // Completion needs either stage 3 from VerifyDriverFilesTimer with no 7z process
                // reported, or the -1 left by a library run.
                if ((this.DriverPackageFileCount == 3 && !this.commonDyn.Report7ZRun()) || this.DriverPackageFileCount == -1) {
                    this.OnZip = true;
                    this.MustWaitTimer.Stop();
                    this.RunInfo.Visible = true;
                    this.ProgressStateUI.Visible = false;
                    // In 7z.exe mode the run always counts as successful; in library mode success
                    // needs DecompressFinal and a non-empty PackageMode. DecompressFinalPar is
                    // what later lets TerminationerTimer hand the folder to the host.
                    this.DecompressFinalPar = false;
                    if (!ZipMode) {
                        this.DecompressFinalPar = true;
                        this.RunInfo.Text = @"Done！";
                        this.outputTextBox.Text = @"Completed successfully！";
                    }
                    else {
                        if (DecompressFinal) {
                            if (PackageMode != string.Empty) {
                                this.DecompressFinalPar = true;
                                this.RunInfo.Text = @"Done！";
                                this.outputTextBox.Text = @"Completed successfully！";
                            }
                            else {
                                this.RunInfo.Text = "Aborting process...";
                                this.outputTextBox.Text = "Not a valid driver executable file！";
                            }
                        }
                        else {
                            this.RunInfo.Text = @"An error occurred！";
                            this.outputTextBox.Text = @"Decompress not completed！";
                        }
                    }

                    // A retry is chosen only when the library run ended with the error message,
                    // not the invalid-file one, and the source file's product name matches: either
                    // phrase in InCalveNexUIMode, only the first otherwise.
                    if (ZipMode) {
                        bool PostEdit = false;
                        // The retry test keys on the "occurred" wording set just above, so
                        // changing that message changes when retries happen.
                        if (this.RunInfo.Text.Contains("occurred")) {
                            if (this.InCalveNexUIMode) {
                                if (this.GetNVIDIADriverPackage(this.ZipFile) || this.GetAMDDriverPackage(this.ZipFile)) {
                                    PostEdit = true;
                                }
                            }
                            else {
                                if (this.GetAMDDriverPackage(this.ZipFile)) {
                                    PostEdit = true;
                                }
                            }
                        }
                        if (PostEdit) {
                            this.KillThread();
                            // ReCheckZIPTimer gets its tick handler here, before
                            // FinishJobTimerClock starts it for the retry.
                            this.ReCheckZIPTimer.Tick += new EventHandler(this.ZipTime);
                            this.RunInfo.Text = @"Restarting the decompressor...";
                            this.outputTextBox.Text = @"Using external 7-Zip！";
                            FinishJobThreadClock = 375;
                            // -200 with ReflectionMode makes RestartTimer's handler count down and
                            // then call ExtractPackage with ZipMode off.
                            this.DriverPackageFileCount = -200;
                            this.ReflectionMode = true;
                            this.ForceStop = false;
                        }
                        else {
                            FinishJobThreadClock = 375;
                            // -100 starts the closing countdown in TerminationerTimer.
                            // RestartTimer runs alongside and also counts down while RunInfo shows
                            // an error.
                            this.DriverPackageFileCount = -100;
                            this.ForceStop = false;
                            this.CheckZIPTimer.Stop();
                            this.TerminationerProcTimer.Start();
                            this.RestartTimer.Start();
                        }
                    }
                    else {
                        FinishJobThreadClock = 375;
                        this.DriverPackageFileCount = -100;
                        this.ForceStop = false;
                        this.CheckZIPTimer.Stop();
                        this.TerminationerProcTimer.Start();
                        this.RestartTimer.Start();
                    }
                }
                // Once the retry is scheduled, this timer stops and RestartTimer takes over.
                if (this.DriverPackageFileCount == -200) {
                    this.CheckZIPTimer.Stop();
                    this.RestartTimer.Start();
                }
            }
        }

        /// <summary>
        /// Closing countdown, every 12 ms while DriverPackageFileCount is -100. It refreshes the
        /// outcome text with a seconds figure and grants permissions on PackageListPath at clock
        /// 250. At 0 it resets the state, reports a successful run to the host objects and closes
        /// the form.
        /// </summary>
        private void TerminationerTimer(object myObject, EventArgs myEventArgs) {
            if (this.DriverPackageFileCount == -100) {
                // Display seconds assume 12 ms per tick with integer division: 375 gives 4, 250
                // gives 3, 83 gives 0.
                ShowTime = (FinishJobThreadClock * 12) / 1000;
                if (!ZipMode) {
                    this.RunInfo.Text = @"Done! (" + ShowTime.ToString() + ")";
                    this.outputTextBox.Text = @"Completed successfully！";
                }
                else {
                    // Same outcome rules as the completion branch in ZipTime, repeated with the
                    // seconds figure.
                    if (DecompressFinal) {
                        if (PackageMode != string.Empty) {
                            this.RunInfo.Text = @"Done! (" + ShowTime.ToString() + ")";
                            this.outputTextBox.Text = @"Completed successfully！";
                        }
                        else {
                            this.RunInfo.Text = "Aborting process... (" + ShowTime.ToString() + ")";
                            this.outputTextBox.Text = "Not a valid driver executable file！";
                        }
                    }
                    else {
                        this.RunInfo.Text = @"An error occurred! (" + ShowTime.ToString() + ")";
                        this.outputTextBox.Text = @"Decompress not completed！";
                    }
                }
                // Runs once, on the tick where the clock equals 250; the permission commands block
                // this tick until they finish.
                if (FinishJobThreadClock == 250) {
                    if (Directory.Exists(PackageListPath)) {
                        this.outputTextBox.Text = this.outputTextBox.Text + " (Config permissions)";
                        this.PackagePermissionsFullControl(PackageListPath);
                    }
                }
                // Everything is stopped and reset before Close, and ForceStop is set so that
                // EasyGoClosing lets the close through.
                if (FinishJobThreadClock <= 0) {
                    this.KillThread();
                    this.RestartTimer.Stop();
                    this.TerminationerProcTimer.Stop();
                    if (ReflectionMode) {
                        this.ReCheckZIPTimer.Stop();
                    }
                    this.ZipCompressFiles.Items.Clear();
                    this.ProgressStateUI.Visible = false;
                    this.ProgressStateUI.Value = 0;
                    this.ProgressStateUI.Maximum = 100;
                    this.DriverPackageFileCount = 0;
                    this.Must7z = true;
                    this.CheckDriverState = false;
                    // Only a run marked successful in ZipTime is handed on. commonDyn gets the
                    // folder and refreshes its state; then InCalveNexUIMode updates the app
                    // settings, while the other modes tell control which folder name to use.
                    if (this.DecompressFinalPar) {
                        this.commonDyn.SearchPackage(this.PackageListPath);
                        this.commonDyn.SyncDrvHistory(false, false, string.Empty);
                        this.commonDyn.LastIndexSelected(this.PackageListPath);
                        if (this.InCalveNexUIMode) {
                            this.commonDyn.SyncAppSettingsLiteMode(this.DrvMgr, string.Empty, false, false, true, true, EnableACUCenter);
                        }
                        else {
                            // With DrvMgr the last path segment is passed: D:\Drivers\pkg.exe -
                            // Copy 1 gives "pkg.exe - Copy 1".
                            if (DrvMgr) {
                                string GetLastFolder = string.Empty;
                                try {
                                    GetLastFolder = Path.GetFileName(FixedInstallPath);
                                }
                                catch {
                                }
                                if (GetLastFolder != string.Empty) {
                                    this.control.DynamicInstallationUpdateMode(GetLastFolder, false);
                                }
                            }
                            else {
                                // With neither SetupMGR nor DrvMgr, removing the parent path and
                                // separator leaves the last folder name: C:\App\Installer gives
                                // Installer. With SetupMGR on and DrvMgr off, an empty name is
                                // sent.
                                if (!SetupMGR && !DrvMgr) {
                                    string UpperFolder = GetUpperDirectory(FixedInstallPath, 1);
                                    string FolderDeviceName = FixedInstallPath.Replace(UpperFolder + "\\", string.Empty);
                                    if (FolderDeviceName != string.Empty) {
                                        this.control.DynamicInstallationUpdateMode(FolderDeviceName, true);
                                    }
                                }
                                else {
                                    this.control.DynamicInstallationUpdateMode(string.Empty, false);
                                }
                            }
                        }
                    }
                    this.isCloseDisable = false;
                    this.ForceStop = true;
                    base.Close();
                }
                FinishJobThreadClock--;
            }
        }

        /// <summary>
        /// Walks up FolderCount parents and stops early at a root; on an error it returns the last
        /// value reached. C:\A\B with 1 gives C:\A, and C:\ with any count gives C:\.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount) {
            string DirInPath = inputPath;
            try {
                for (int a = 0; a < FolderCount; a++) {
                    if (System.IO.Directory.GetParent(DirInPath) != null) {
                        DirInPath = System.IO.Directory.GetParent(DirInPath).FullName;
                    }
                    else {
                        return DirInPath;
                    }
                }
            }
            catch {
            }
            return DirInPath;
        }

        /// <summary>
        /// Tick handler of RestartTimer, every 6 ms. With ReflectionMode set, it counts
        /// FinishJobThreadClock down, then resets the run, turns ZipMode off and calls
        /// ExtractPackage so that the package goes through 7z.exe. Otherwise it acts only while
        /// RunInfo contains "occurred": it shares the countdown with TerminationerTimer, and
        /// whichever handler sees it at zero first closes the form.
        /// </summary>
        private void ReflectionJobTime(object myObject, EventArgs myEventArgs) {
            if (this.ReflectionMode) {
                ShowTime = (FinishJobThreadClock * 12) / 1000;
                this.RunInfo.Text = @"Restarting the decompressor... (" + ShowTime.ToString() + ")";
                this.outputTextBox.Text = @"Using external 7-Zip！";
                if (FinishJobThreadClock <= 0) {
                    this.RestartTimer.Stop();
                    this.CheckZIPTimer.Stop();
                    this.ZipCompressFiles.Items.Clear();
                    this.FileListSize.Items.Clear();
                    this.ProgressStateUI.Visible = false;
                    this.ProgressStateUI.Value = 0;
                    this.ProgressStateUI.Maximum = 100;
                    this.DriverPackageFileCount = 0;
                    this.Must7z = true;
                    this.OnZip = true;
                    this.CheckDriverState = false;
                    this.isCloseDisable = true;
                    // ZipMode changes only in memory, so the retry uses 7z.exe while the registry
                    // value stays as it was.
                    ZipMode = false;
                    this.outputTextBox.TextAlign = HorizontalAlignment.Left;
                    // ReflectionMode stays set until FinishJobTimerClock's second tick, which uses
                    // it to route the retry through ReCheckZIPTimer.
                    this.ExtractPackage();
                }
                FinishJobThreadClock--;
                return;
            }

            // RunInfo's text serves as state here too; this branch runs only while the error
            // wording is showing.
            if (this.RunInfo.Text.Contains("occurred")) {
                ShowTime = (FinishJobThreadClock * 12) / 1000;
                if (!DecompressFinal) {
                    this.RunInfo.Text = @"An error occurred! (" + ShowTime.ToString() + ")";
                    this.outputTextBox.Text = @"Decompress not completed！";
                }
                // Error-only close: no results are handed to the host.
                if (FinishJobThreadClock <= 0) {
                    this.KillThread();
                    this.RestartTimer.Stop();
                    this.CheckZIPTimer.Stop();
                    this.ZipCompressFiles.Items.Clear();
                    this.ProgressStateUI.Visible = false;
                    this.ProgressStateUI.Value = 0;
                    this.ProgressStateUI.Maximum = 100;
                    this.DriverPackageFileCount = 0;
                    this.Must7z = true;
                    this.CheckDriverState = false;
                    this.isCloseDisable = false;
                    this.ForceStop = true;
                    base.Close();
                }
                FinishJobThreadClock--;
            }
        }

        /// <summary>
        /// Aborts each of the five library worker threads that has been created, ignoring failures;
        /// the ZIPInstall thread is not among them.
        /// </summary>
        public void KillThread() {
            if (this.NativeSevenlib != null) {
                try {
                    this.NativeSevenlib.Abort();
                }
                catch {
                }
            }
            if (this.NativeSevenProcess1 != null) {
                try {
                    this.NativeSevenProcess1.Abort();
                }
                catch {
                }
            }
            if (this.NativeSevenProcess2 != null) {
                try {
                    this.NativeSevenProcess2.Abort();
                }
                catch {
                }
            }
            if (this.NativeSevenProcess3 != null) {
                try {
                    this.NativeSevenProcess3.Abort();
                }
                catch {
                }
            }
            if (this.NativeSevenProcess4 != null) {
                try {
                    this.NativeSevenProcess4.Abort();
                }
                catch {
                }
            }
        }

        /// <summary>
        /// Deletes a folder tree, falling back to cmd rd /q /s when Directory.Delete throws or the
        /// folder is still there. The path reaches cmd through the DELETE_TARGET variable, expanded
        /// inside quotes. The fallback waits at most 6 seconds and reports no outcome, so callers
        /// that need the folder gone test for it again, as FixedRootFolder does.
        /// </summary>
        public void DelRootProgram(string delPath) {
            bool DosDelMode = false;
            if (Directory.Exists(delPath)) {
                try {
                    System.IO.Directory.Delete(delPath, true);
                }
                catch {
                    DosDelMode = true;
                }
            }
            if (DosDelMode || Directory.Exists(delPath)) {
                try {
                    Process GetExtractor2 = new Process();
                    GetExtractor2.StartInfo.UseShellExecute = false;
                    GetExtractor2.StartInfo.CreateNoWindow = true;
                    GetExtractor2.StartInfo.RedirectStandardOutput = true;
                    GetExtractor2.StartInfo.RedirectStandardError = true;
                    GetExtractor2.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                    GetExtractor2.StartInfo.EnvironmentVariables["DELETE_TARGET"] = delPath;
                    GetExtractor2.StartInfo.Arguments = "/c rd /q /s \"%DELETE_TARGET%\"";
                    GetExtractor2.Start();
                    GetExtractor2.WaitForExit(1000 * 6);
                    GetExtractor2.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Acts only on an existing folder.
        /// </summary>
        public void PackagePermissionsFullControl(string ConfigPath) {
            if (Directory.Exists(ConfigPath)) {
                this.PackagePermissionsGrantAccess(ConfigPath);
            }
        }

        public void SetPackagePermissionsSecurity(string PackagePath, string domainName, string userName) {
            string userNameFill = domainName + @"\" + userName;
            try {
                Process GetExtractor2 = new Process();
                GetExtractor2.StartInfo.UseShellExecute = false;
                GetExtractor2.StartInfo.CreateNoWindow = true;
                GetExtractor2.StartInfo.RedirectStandardOutput = false;
                GetExtractor2.StartInfo.RedirectStandardError = false;
                GetExtractor2.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                GetExtractor2.StartInfo.EnvironmentVariables["PACKAGE_PATH"] = PackagePath;
                GetExtractor2.StartInfo.Arguments = "/c " + "takeown /f \"%PACKAGE_PATH%\" /r /d y" + " && " + "icacls" + " \"%PACKAGE_PATH%\"" + " /reset /t /c /l";
                GetExtractor2.Start();
                GetExtractor2.WaitForExit();
                GetExtractor2.Close();
            }
            catch {
            }
            try {
                Process GetExtractor2 = new Process();
                GetExtractor2.StartInfo.UseShellExecute = false;
                GetExtractor2.StartInfo.CreateNoWindow = true;
                GetExtractor2.StartInfo.RedirectStandardOutput = false;
                GetExtractor2.StartInfo.RedirectStandardError = false;
                GetExtractor2.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                GetExtractor2.StartInfo.EnvironmentVariables["PACKAGE_PATH"] = PackagePath;
                GetExtractor2.StartInfo.EnvironmentVariables["PACKAGE_USER"] = userNameFill;
                GetExtractor2.StartInfo.Arguments = "/c " + "takeown /f \"%PACKAGE_PATH%\" /r /d y" + " && " + "icacls" + " \"%PACKAGE_PATH%\"" + " /grant \"%PACKAGE_USER%:(OI)(CI)F\" /t /c /l /q";
                GetExtractor2.Start();
                GetExtractor2.WaitForExit();
                GetExtractor2.Close();
            }
            catch {
            }
        }

        /// <summary>
        /// Runs the cmd-based grant, then adds inheritable allow rules for five principals:
        /// Authenticated Users (delete), Administrators (full control), the current user (full
        /// control), Users (read and execute) and SYSTEM (full control). InheritOnly means the
        /// rules apply to children, not to the folder itself, so each principal needs one container
        /// rule and one object rule to reach both subfolders and files.
        /// </summary>
        private void PackagePermissionsGrantAccess(string PackageFullPath) {
            this.SetPackagePermissionsSecurity(PackageFullPath, Environment.UserDomainName.ToString(), Environment.UserName.ToString());
            try {
                string domainName = Environment.UserDomainName.ToString();
                string userName = Environment.UserName.ToString();
                string userNameFill = domainName + @"\" + userName;
                string Users = "Users";
                string SYSTEM = "SYSTEM";
                string Administrators = "Administrators";
                string AuthenticatedUsers = "Authenticated Users";
                DirectoryInfo dInfo = new DirectoryInfo(PackageFullPath);
                // AccessControlSections.All also reads the owner, group and audit sections, which
                // can demand more rights than the access rules alone; a failure here lands in the
                // outer catch and skips every rule.
                DirectorySecurity dSecurity = dInfo.GetAccessControl(AccessControlSections.All);
                try {
                    // Each AddAccessRule has its own try, so an account name that cannot be
                    // resolved on this machine drops only that rule.
                    dSecurity.AddAccessRule(new FileSystemAccessRule(AuthenticatedUsers, FileSystemRights.Delete, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(AuthenticatedUsers, FileSystemRights.Delete, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(Administrators, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(Administrators, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(userNameFill, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(userNameFill, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(Users, FileSystemRights.ReadAndExecute, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(Users, FileSystemRights.ReadAndExecute, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(SYSTEM, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(SYSTEM, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch {
                }
                try {
                    // Nothing is written until this call; the rules added above take effect only
                    // if it succeeds.
                    dInfo.SetAccessControl(dSecurity);
                }
                catch {
                }
            }
            catch {
            }
        }

        /// <summary>
        /// The timers were created with components, so disposing it also stops and frees them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed 444 x 328 dialog. The timer intervals set here drive the logic:
        /// FinishJobTimer, MustWaitTimer and ErrorTimer run at 1000 ms; CheckZIPTimer,
        /// ReCheckZIPTimer and TerminationerProcTimer at 12 ms; VerifyDriverTimer at 10 ms; and
        /// RestartTimer at 6 ms. The progress bar sits over RunInfo, and the code shows one or the
        /// other.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AMDDecompresser));
            this.ProgressStateUI = new ProgressBar();
            this.outputTextBox = new TextBox();
            this.CheckZIPTimer = new Timer(this.components);
            this.MustWaitTimer = new Timer(this.components);
            this.RunInfo = new TextBox();
            this.FinishJobTimer = new Timer(this.components);
            this.RestartTimer = new Timer(this.components);
            this.ReCheckZIPTimer = new Timer(this.components);
            this.FileInfoViewGp = new GroupBox();
            this.FileSizetextBox = new TextBox();
            this.FileSizeLink = new LinkLabel();
            this.CompanytextBox = new TextBox();
            this.CompanyLink = new LinkLabel();
            this.ProductNametextBox = new TextBox();
            this.ProduNameLink = new LinkLabel();
            this.ProductVertextBox = new TextBox();
            this.ProduVerLink = new LinkLabel();
            this.FileVersiontextBox = new TextBox();
            this.FileDesctextBox = new TextBox();
            this.FileTypetextBox = new TextBox();
            this.FileNamelinkLabel = new TextBox();
            this.FileVerLink = new LinkLabel();
            this.FileDescLink = new LinkLabel();
            this.FileTypeLink = new LinkLabel();
            this.FileNameLink = new LinkLabel();
            this.TerminationerProcTimer = new Timer(this.components);
            this.VerifyDriverTimer = new Timer(this.components);
            this.ErrorTimer = new Timer(this.components);
            this.FileInfoViewGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProgressStateUI
            // 
            this.ProgressStateUI.ForeColor = Color.DarkGreen;
            this.ProgressStateUI.Location = new Point(6, 253);
            this.ProgressStateUI.Margin = new Padding(4, 5, 4, 5);
            this.ProgressStateUI.Name = "ProgressStateUI";
            this.ProgressStateUI.Size = new Size(410, 25);
            this.ProgressStateUI.Style = ProgressBarStyle.Continuous;
            this.ProgressStateUI.TabIndex = 0;
            this.ProgressStateUI.Visible = false;
            // 
            // outputTextBox
            // 
            this.outputTextBox.BackColor = SystemColors.Control;
            this.outputTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.outputTextBox.Location = new Point(6, 224);
            this.outputTextBox.Margin = new Padding(4, 5, 4, 5);
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.Size = new Size(410, 23);
            this.outputTextBox.TabIndex = 0;
            this.outputTextBox.TabStop = false;
            this.outputTextBox.TextAlign = HorizontalAlignment.Center;
            this.outputTextBox.TextChanged += new EventHandler(this.outputTextBox_TextChanged);
            // 
            // CheckZIPTimer
            // 
            this.CheckZIPTimer.Interval = 12;
            // 
            // MustWaitTimer
            // 
            this.MustWaitTimer.Interval = 1000;
            // 
            // RunInfo
            // 
            this.RunInfo.BackColor = SystemColors.Control;
            this.RunInfo.BorderStyle = BorderStyle.None;
            this.RunInfo.ForeColor = Color.Blue;
            this.RunInfo.Location = new Point(6, 257);
            this.RunInfo.Margin = new Padding(4, 5, 4, 5);
            this.RunInfo.Name = "RunInfo";
            this.RunInfo.ReadOnly = true;
            this.RunInfo.Size = new Size(410, 16);
            this.RunInfo.TabIndex = 0;
            this.RunInfo.TabStop = false;
            this.RunInfo.Text = "7-Zip Decompression Utility";
            this.RunInfo.TextAlign = HorizontalAlignment.Center;
            this.RunInfo.TextChanged += new EventHandler(this.RunInfo_TextChanged);
            // 
            // FinishJobTimer
            // 
            this.FinishJobTimer.Interval = 1000;
            // 
            // RestartTimer
            // 
            this.RestartTimer.Interval = 6;
            // 
            // ReCheckZIPTimer
            // 
            this.ReCheckZIPTimer.Interval = 12;
            // 
            // FileInfoViewGp
            // 
            this.FileInfoViewGp.Controls.Add(this.FileSizetextBox);
            this.FileInfoViewGp.Controls.Add(this.FileSizeLink);
            this.FileInfoViewGp.Controls.Add(this.CompanytextBox);
            this.FileInfoViewGp.Controls.Add(this.CompanyLink);
            this.FileInfoViewGp.Controls.Add(this.ProductNametextBox);
            this.FileInfoViewGp.Controls.Add(this.ProduNameLink);
            this.FileInfoViewGp.Controls.Add(this.ProductVertextBox);
            this.FileInfoViewGp.Controls.Add(this.ProduVerLink);
            this.FileInfoViewGp.Controls.Add(this.FileVersiontextBox);
            this.FileInfoViewGp.Controls.Add(this.FileDesctextBox);
            this.FileInfoViewGp.Controls.Add(this.FileTypetextBox);
            this.FileInfoViewGp.Controls.Add(this.FileNamelinkLabel);
            this.FileInfoViewGp.Controls.Add(this.FileVerLink);
            this.FileInfoViewGp.Controls.Add(this.FileDescLink);
            this.FileInfoViewGp.Controls.Add(this.FileTypeLink);
            this.FileInfoViewGp.Controls.Add(this.FileNameLink);
            this.FileInfoViewGp.Location = new Point(6, 6);
            this.FileInfoViewGp.Name = "FileInfoViewGp";
            this.FileInfoViewGp.Size = new Size(410, 210);
            this.FileInfoViewGp.TabIndex = 1;
            this.FileInfoViewGp.TabStop = false;
            this.FileInfoViewGp.Text = "File Information";
            // 
            // FileSizetextBox
            // 
            this.FileSizetextBox.BorderStyle = BorderStyle.None;
            this.FileSizetextBox.Cursor = Cursors.Default;
            this.FileSizetextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.FileSizetextBox.ForeColor = Color.Blue;
            this.FileSizetextBox.ImeMode = ImeMode.Disable;
            this.FileSizetextBox.Location = new Point(114, 179);
            this.FileSizetextBox.Name = "FileSizetextBox";
            this.FileSizetextBox.ReadOnly = true;
            this.FileSizetextBox.Size = new Size(290, 15);
            this.FileSizetextBox.TabIndex = 0;
            this.FileSizetextBox.TabStop = false;
            this.FileSizetextBox.Text = "<File Size>";
            // 
            // FileSizeLink
            // 
            this.FileSizeLink.Location = new Point(6, 179);
            this.FileSizeLink.Name = "FileSizeLink";
            this.FileSizeLink.Size = new Size(102, 23);
            this.FileSizeLink.TabIndex = 0;
            this.FileSizeLink.TabStop = true;
            this.FileSizeLink.Text = "File Size:";
            // 
            // CompanytextBox
            // 
            this.CompanytextBox.BorderStyle = BorderStyle.None;
            this.CompanytextBox.Cursor = Cursors.Default;
            this.CompanytextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.CompanytextBox.ForeColor = Color.Blue;
            this.CompanytextBox.ImeMode = ImeMode.Disable;
            this.CompanytextBox.Location = new Point(114, 156);
            this.CompanytextBox.Name = "CompanytextBox";
            this.CompanytextBox.ReadOnly = true;
            this.CompanytextBox.Size = new Size(290, 15);
            this.CompanytextBox.TabIndex = 0;
            this.CompanytextBox.TabStop = false;
            this.CompanytextBox.Text = "<Company Name>";
            // 
            // CompanyLink
            // 
            this.CompanyLink.Location = new Point(6, 156);
            this.CompanyLink.Name = "CompanyLink";
            this.CompanyLink.Size = new Size(102, 23);
            this.CompanyLink.TabIndex = 0;
            this.CompanyLink.TabStop = true;
            this.CompanyLink.Text = "Company Name:";
            // 
            // ProductNametextBox
            // 
            this.ProductNametextBox.BorderStyle = BorderStyle.None;
            this.ProductNametextBox.Cursor = Cursors.Default;
            this.ProductNametextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.ProductNametextBox.ForeColor = Color.Blue;
            this.ProductNametextBox.ImeMode = ImeMode.Disable;
            this.ProductNametextBox.Location = new Point(114, 133);
            this.ProductNametextBox.Name = "ProductNametextBox";
            this.ProductNametextBox.ReadOnly = true;
            this.ProductNametextBox.Size = new Size(290, 15);
            this.ProductNametextBox.TabIndex = 0;
            this.ProductNametextBox.TabStop = false;
            this.ProductNametextBox.Text = "<Product Name>";
            // 
            // ProduNameLink
            // 
            this.ProduNameLink.Location = new Point(6, 133);
            this.ProduNameLink.Name = "ProduNameLink";
            this.ProduNameLink.Size = new Size(102, 23);
            this.ProduNameLink.TabIndex = 0;
            this.ProduNameLink.TabStop = true;
            this.ProduNameLink.Text = "Product Name:";
            // 
            // ProductVertextBox
            // 
            this.ProductVertextBox.BorderStyle = BorderStyle.None;
            this.ProductVertextBox.Cursor = Cursors.Default;
            this.ProductVertextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.ProductVertextBox.ForeColor = Color.Blue;
            this.ProductVertextBox.ImeMode = ImeMode.Disable;
            this.ProductVertextBox.Location = new Point(114, 110);
            this.ProductVertextBox.Name = "ProductVertextBox";
            this.ProductVertextBox.ReadOnly = true;
            this.ProductVertextBox.Size = new Size(290, 15);
            this.ProductVertextBox.TabIndex = 0;
            this.ProductVertextBox.TabStop = false;
            this.ProductVertextBox.Text = "<Product Version>";
            // 
            // ProduVerLink
            // 
            this.ProduVerLink.Location = new Point(6, 110);
            this.ProduVerLink.Name = "ProduVerLink";
            this.ProduVerLink.Size = new Size(102, 23);
            this.ProduVerLink.TabIndex = 0;
            this.ProduVerLink.TabStop = true;
            this.ProduVerLink.Text = "Product Version:";
            // 
            // FileVersiontextBox
            // 
            this.FileVersiontextBox.BorderStyle = BorderStyle.None;
            this.FileVersiontextBox.Cursor = Cursors.Default;
            this.FileVersiontextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.FileVersiontextBox.ForeColor = Color.Blue;
            this.FileVersiontextBox.ImeMode = ImeMode.Disable;
            this.FileVersiontextBox.Location = new Point(114, 87);
            this.FileVersiontextBox.Name = "FileVersiontextBox";
            this.FileVersiontextBox.ReadOnly = true;
            this.FileVersiontextBox.Size = new Size(290, 15);
            this.FileVersiontextBox.TabIndex = 0;
            this.FileVersiontextBox.TabStop = false;
            this.FileVersiontextBox.Text = "<File Version>";
            // 
            // FileDesctextBox
            // 
            this.FileDesctextBox.BorderStyle = BorderStyle.None;
            this.FileDesctextBox.Cursor = Cursors.Default;
            this.FileDesctextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.FileDesctextBox.ForeColor = Color.Blue;
            this.FileDesctextBox.ImeMode = ImeMode.Disable;
            this.FileDesctextBox.Location = new Point(114, 64);
            this.FileDesctextBox.Name = "FileDesctextBox";
            this.FileDesctextBox.ReadOnly = true;
            this.FileDesctextBox.Size = new Size(290, 15);
            this.FileDesctextBox.TabIndex = 0;
            this.FileDesctextBox.TabStop = false;
            this.FileDesctextBox.Text = "<File Description>";
            // 
            // FileTypetextBox
            // 
            this.FileTypetextBox.BorderStyle = BorderStyle.None;
            this.FileTypetextBox.Cursor = Cursors.Default;
            this.FileTypetextBox.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.FileTypetextBox.ForeColor = Color.Blue;
            this.FileTypetextBox.ImeMode = ImeMode.Disable;
            this.FileTypetextBox.Location = new Point(114, 41);
            this.FileTypetextBox.Name = "FileTypetextBox";
            this.FileTypetextBox.ReadOnly = true;
            this.FileTypetextBox.Size = new Size(290, 15);
            this.FileTypetextBox.TabIndex = 0;
            this.FileTypetextBox.TabStop = false;
            this.FileTypetextBox.Text = "<File Type>";
            // 
            // FileNamelinkLabel
            // 
            this.FileNamelinkLabel.BorderStyle = BorderStyle.None;
            this.FileNamelinkLabel.Cursor = Cursors.Default;
            this.FileNamelinkLabel.Font = new Font("Segoe UI", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.FileNamelinkLabel.ForeColor = Color.Blue;
            this.FileNamelinkLabel.ImeMode = ImeMode.Disable;
            this.FileNamelinkLabel.Location = new Point(114, 18);
            this.FileNamelinkLabel.Name = "FileNamelinkLabel";
            this.FileNamelinkLabel.ReadOnly = true;
            this.FileNamelinkLabel.Size = new Size(290, 15);
            this.FileNamelinkLabel.TabIndex = 0;
            this.FileNamelinkLabel.TabStop = false;
            this.FileNamelinkLabel.Text = "<File Name>";
            // 
            // FileVerLink
            // 
            this.FileVerLink.Location = new Point(6, 87);
            this.FileVerLink.Name = "FileVerLink";
            this.FileVerLink.Size = new Size(102, 23);
            this.FileVerLink.TabIndex = 0;
            this.FileVerLink.TabStop = true;
            this.FileVerLink.Text = "File Version:";
            // 
            // FileDescLink
            // 
            this.FileDescLink.Location = new Point(6, 64);
            this.FileDescLink.Name = "FileDescLink";
            this.FileDescLink.Size = new Size(102, 23);
            this.FileDescLink.TabIndex = 0;
            this.FileDescLink.TabStop = true;
            this.FileDescLink.Text = "File Description:";
            // 
            // FileTypeLink
            // 
            this.FileTypeLink.Location = new Point(6, 41);
            this.FileTypeLink.Name = "FileTypeLink";
            this.FileTypeLink.Size = new Size(102, 23);
            this.FileTypeLink.TabIndex = 0;
            this.FileTypeLink.TabStop = true;
            this.FileTypeLink.Text = "File Type:";
            // 
            // FileNameLink
            // 
            this.FileNameLink.Location = new Point(6, 18);
            this.FileNameLink.Name = "FileNameLink";
            this.FileNameLink.Size = new Size(102, 23);
            this.FileNameLink.TabIndex = 0;
            this.FileNameLink.TabStop = true;
            this.FileNameLink.Text = "File Name:";
            // 
            // TerminationerProcTimer
            // 
            this.TerminationerProcTimer.Interval = 12;
            // 
            // VerifyDriverTimer
            // 
            this.VerifyDriverTimer.Interval = 10;
            // 
            // ErrorTimer
            // 
            this.ErrorTimer.Interval = 1000;
            // 
            // AMDDecompresser
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(428, 289);
            this.Controls.Add(this.FileInfoViewGp);
            this.Controls.Add(this.RunInfo);
            this.Controls.Add(this.outputTextBox);
            this.Controls.Add(this.ProgressStateUI);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(444, 328);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(444, 328);
            this.Name = "AMDDecompresser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Decompressing...";
            this.Load += new EventHandler(this.AMDDecompresser_Load);
            this.FileInfoViewGp.ResumeLayout(false);
            this.FileInfoViewGp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
