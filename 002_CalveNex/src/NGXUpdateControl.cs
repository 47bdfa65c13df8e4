/*
 * Runs nvngx_update.exe hidden to refresh the NGX model cache. It finds the updater, clears the
 * cache folder, downloads each feature in turn, and writes config files from the versions the
 * updater prints. A one-second timer drives a state machine held in NGXCount. Each state either
 * starts a worker thread that copies the updater's standard output into a shared hidden text box,
 * or waits for that worker's completion flag and then parses a version. The state checks are plain
 * ifs, so a state that jumps to a value tested further down runs it in the same tick. Only one
 * worker runs at a time.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace CalveNex
{
    public partial class NGXUpdateControl : Form
    {
        /// <summary>
        /// Reference handed in by the caller. Here it is used only to call ResetCDNServerType when
        /// the dialog is left through the Close caption of the button.
        /// </summary>
        private nvidiaDlssGlom DlssGlom;
        private Label DLSSoverrideStepA;
        private GroupBox NGXGp;
        private Label SLVerLabel;
        /// <summary>
        /// Drives the whole sequence. With the 1000 ms interval from the designer, every waiting
        /// state polls its worker's completion flag once a second.
        /// </summary>
        private Timer NGXTimer;
        /// <summary>
        /// Current state of the tick state machine. Values run 0, 1, -1, -10 to -15, 2, -2 to -9,
        /// -16 to -21, 3, 4. Negative values mostly mean a worker is running and its flag is
        /// awaited; 4 is the finished state.
        /// </summary>
        private int NGXCount;
        /// <summary>
        /// Seconds counter shown in the status box. ngxRemindTimer shows it and then increments it;
        /// the constructor resets it to 0 before the run starts.
        /// </summary>
        private int NGXProces;
        private Label CleanNGXLb;
        /// <summary>
        /// True while the dialog is busy. While it is true the FormClosing handler cancels every
        /// close, so every ending path clears it before the window can be closed.
        /// </summary>
        private bool IsRun;
        private Button ExitBtn;
        private TextBox infoNGX;
        private Timer ngxRemindTimer;
        /// <summary>
        /// Root of the NGX cache. CDNgxPath appends \models to form the folder that is cleared at
        /// the start and written at the end.
        /// </summary>
        public string MainCDN = @"C:\ProgramData\NVIDIA\NGX";
        /// <summary>
        /// Set as a side effect of CDNgxPath in state 0. StreamlineSDKInstallation,
        /// StreamlineConfig and the final config step all build paths from it, so they rely on
        /// state 0 having run first; it is empty until then.
        /// </summary>
        public string CDNTemporaryPath = string.Empty;
        /// <summary>
        /// Used only as an item list. FileRepositoryListsUpdates adds at most one updater path
        /// found in the driver store, and NGXpath takes its first item.
        /// </summary>
        private ComboBox FileRepositoryLists = new ComboBox();
        /// <summary>
        /// Shared buffer for the updater's standard output. Each worker overwrites its Text, and
        /// the parsing code walks its Lines. Each launching state clears it first, and only one
        /// worker writes to it at a time because the next worker starts only after the previous
        /// flag was seen.
        /// </summary>
        private TextBox dlssoverrideverreport = new TextBox();
        /// <summary>
        /// Text buffer for generated configuration. StreamlineConfig fills it with the Streamline
        /// template, and the final state afterwards refills it with the NGX template, so the two
        /// writes depend on that order.
        /// </summary>
        private TextBox nvngx_config = new TextBox();
        /// <summary>
        /// Full path of nvngx_update.exe, or empty when none was found. The constructor and every
        /// tick test it with File.Exists, and an empty path counts as missing.
        /// </summary>
        private string NGXpath = string.Empty;
        private LinkLabel Proc1;
        /// <summary>
        /// This and the other version strings (SLver, DLSSSRVer, DLSS_RRVer, DLSS_MFGVer, DLISPVer,
        /// nvVSRVer, nvTHDVer) hold text parsed from updater output, lower-cased with all spaces
        /// removed. Empty means nothing was reported. The final state replaces any still-empty one
        /// with 0.0.0.
        /// </summary>
        private string DLSSDLLVer = string.Empty;
        private LinkLabel Proc5;
        private LinkLabel Proc4;
        private LinkLabel Proc3;
        private LinkLabel Proc2;
        /// <summary>
        /// Chooses the template in the final state. True uses the NGXGlb resource with its extra
        /// *Global* placeholders and also makes the .bin copies; false uses NGXStd.
        /// </summary>
        private bool dlssOverriddenByUser;
        private string SLver = string.Empty;
        /// <summary>
        /// Worker for the single DLSS override download in state 1.
        /// </summary>
        private Thread NgxDLSSUpdater;
        /// <summary>
        /// NgxSLUpdater to NgxSLUpdater8 hold the eight Streamline attempts, one per architecture
        /// argument. They are kept in separate fields so the Cancel path can reach each of them.
        /// </summary>
        private Thread NgxSLUpdater;
        private Thread NgxSLUpdater2;
        private Thread NgxSLUpdater3;
        private Thread NgxSLUpdater4;
        private Thread NgxSLUpdater5;
        private Thread NgxSLUpdater6;
        private Thread NgxSLUpdater7;
        private Thread NgxSLUpdater8;
        /// <summary>
        /// Reassigned for every worker that loops over cmsid values (SR, RR, G, DLISP, VSR,
        /// TrueHDR). Only the latest one is referenced, and only one of them runs at a time.
        /// </summary>
        private Thread NgxDLSS_Command;
        /// <summary>
        /// Completion handshake for the DLSS-family workers. A worker sets it to true when it
        /// finishes; the waiting tick reads it and resets it. Each launching state clears it before
        /// starting, so a true left by the previous feature is not taken as this one's completion.
        /// </summary>
        private bool CompleteDLSSupdater;
        private string DLSSSRVer = string.Empty;
        private string DLSS_RRVer = string.Empty;
        private string DLSS_MFGVer = string.Empty;
        private LinkLabel Proc3_3;
        private LinkLabel Proc3_2;
        private LinkLabel Proc3_1;
        private string DLISPVer = string.Empty;
        private LinkLabel Proc9;
        private LinkLabel Proc8;
        private Label VSRVerLabel;
        private string nvVSRVer = string.Empty;
        private LinkLabel Proc7;
        private LinkLabel Proc6;
        private Label DLISPVerLabel;
        private LinkLabel Proc11;
        private LinkLabel Proc10;
        private Label THDVerLabel;
        private string nvTHDVer = string.Empty;
        private LinkLabel ProcEnd;
        private Label ConfigDLSSLnb;
        private LinkLabel DLSS_VerLink;
        private LinkLabel dlss_sr;
        private LinkLabel dlss_rr;
        private LinkLabel THDVerchk;
        private LinkLabel VSRVerchk;
        private LinkLabel DLISPVerchk;
        private LinkLabel SLVerchk;
        private LinkLabel dlss_mfg;
        /// <summary>
        /// Same handshake for the Streamline workers. Each failed attempt resets it before starting
        /// the next worker.
        /// </summary>
        private bool CompleteSLupdater = false;
        /// <summary>
        /// One-millisecond timer used only to close the form after the constructor has returned,
        /// when no updater was found.
        /// </summary>
        private Timer PreNGXTimer;

        /// <summary>
        /// Builds the dialog and starts the run if an updater executable is found; otherwise it
        /// shows an error and arranges its own close. The override flag is only stored here; it is
        /// read in state 3.
        /// </summary>
        public NGXUpdateControl(nvidiaDlssGlom glom, bool DLSSOverriddenByUser)
        {
            InitializeComponent();
            DlssGlom = glom;
            // The button stays disabled until the first timer tick relabels it Cancel and enables
            // it.
            ExitBtn.Enabled = false;
            dlssOverriddenByUser = DLSSOverriddenByUser;
            IsRun = true;

            NGXGp.Enabled = false;
            // Subscribed before the path check so a run in progress cannot be closed. The else
            // branch removes it again.
            FormClosing += NGXUpdateWindows_FormClosing;
            
            // Puts every step indicator back to Standby! and every version link back to its blank
            // caption. ExitBtn_Click uses the exact text Standby! to tell steps that never started
            // from those that did.
            NGXDefault();
            NGXTimer.Tick += new EventHandler(NGXTimerClock);
            ngxRemindTimer.Tick += new EventHandler(ngxRemindTimerClock);
            PreNGXTimer.Tick += new EventHandler(PreNGXTimerClock);

            // Fills NGXpath, which the File.Exists check below depends on.
            FileRepositoryListsUpdates();
            if (File.Exists(NGXpath))
            {
                // Removes the console logging flags from the NGXCore and Streamline registry keys
                // before any updater process runs.
                DisableDebugMode();
                // NGXCount 0 makes the first tick begin by clearing the cache folder.
                NGXCount = 0;
                NGXProces = 0;
                NGXGp.Enabled = true;

                // Both handshake flags start false, so the first waiting states cannot read a
                // stale completion.
                CompleteDLSSupdater = CompleteSLupdater = false;
                // The step timer and the seconds display start together, and both are stopped
                // together on every ending path.
                NGXTimer.Start();
                ngxRemindTimer.Start();
            }
            else
            {
                // The closing guard is removed, and the form is made fully transparent so that
                // only the message box is seen.
                FormClosing -= NGXUpdateWindows_FormClosing;

                this.Opacity = 0;
                MessageBox.Show("NVIDIA Updater application not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // A Close call here, before the form is shown, would not stop it from opening. So
                // a 1 ms timer closes it once the form's message loop runs.
                PreNGXTimer.Start();
            }
        }
        /// <summary>
        /// Fires once. It stops itself first so it cannot fire again, then clears IsRun and closes
        /// the form.
        /// </summary>
        private void PreNGXTimerClock(object myObject, EventArgs myEventArgs)
        {
            PreNGXTimer.Stop();
            IsRun = false;
            Close();
        }
        
        /// <summary>
        /// Runs every second alongside NGXTimer. It shows the counter before increasing it, so the
        /// text reads 0s on the first tick, then 1s, 2s and so on.
        /// </summary>
        private void ngxRemindTimerClock(object myObject, EventArgs myEventArgs)
        {
            infoNGX.Text = "NGX Download DLSS Library... (" + NGXProces.ToString() + "s)";
            NGXProces++;
        }

        /// <summary>
        /// Resets the display and all parsed versions to the pre-run state. The shared output
        /// buffer is cleared with them, so no earlier output can be parsed as a new version.
        /// </summary>
        public void NGXDefault()
        {
            var XNA = this;
            XNA.CleanNGXLb.Enabled = false;

            // One chained assignment empties the output buffer and all eight version strings.
            XNA.dlssoverrideverreport.Text = XNA.DLSSDLLVer = XNA.SLver
            = XNA.DLSSSRVer = XNA.DLSS_RRVer = XNA.DLSS_MFGVer 
            = XNA.DLISPVer = XNA.nvVSRVer = XNA.nvTHDVer = string.Empty;

            XNA.DLSSoverrideStepA.Enabled = false;
            XNA.DLSS_VerLink.Enabled = false;
            // Version links start without underline and disabled; a waiting state enables and
            // underlines a link only when its version is found.
            XNA.DLSS_VerLink.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.DLSS_VerLink.Text = "DLSS Override Version:";

            XNA.SLVerLabel.Enabled = false;
            XNA.SLVerchk.Enabled = false;
            XNA.SLVerchk.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.SLVerchk.Text = "Streamline SDK Version:";

            // Every step indicator starts as Standby!. The cancel handler compares against this
            // exact text, so changing it here means changing it there too.
            XNA.Proc11.Text = XNA.Proc10.Text = XNA.Proc9.Text = XNA.Proc8.Text = XNA.Proc7.Text = XNA.Proc6.Text = XNA.Proc4.Text = XNA.Proc5.Text = XNA.Proc3_3.Text = XNA.Proc3_2.Text = XNA.Proc3_1.Text = XNA.Proc3.Text = XNA.Proc2.Text = XNA.Proc1.Text = XNA.ProcEnd.Text = "Standby!";

            XNA.dlss_sr.Enabled = false;
            XNA.dlss_sr.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.dlss_sr.Text = "DLSS-SR Version:";

            XNA.dlss_rr.Enabled = false;
            XNA.dlss_rr.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.dlss_rr.Text = "DLSS-RR Version:";

            XNA.dlss_mfg.Enabled = false;
            XNA.dlss_mfg.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.dlss_mfg.Text = "DLSS-G Version:";

            XNA.DLISPVerLabel.Enabled = false;
            XNA.DLISPVerchk.Enabled = false;
            XNA.DLISPVerchk.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.DLISPVerchk.Text = "NVIDIA DLISP Version:";

            XNA.VSRVerLabel.Enabled = false;
            XNA.VSRVerchk.Enabled = false;
            XNA.VSRVerchk.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.VSRVerchk.Text = "NVIDIA VSR Version:";

            XNA.THDVerLabel.Enabled = false;
            XNA.THDVerchk.Enabled = false;
            XNA.THDVerchk.LinkBehavior = LinkBehavior.NeverUnderline;
            XNA.THDVerchk.Text = "NVIDIA TrueHDR Version:";

            XNA.ConfigDLSSLnb.Enabled = false;
        }

        /// <summary>
        /// Returns MainCDN with \models appended and stores it in CDNTemporaryPath. Every branch
        /// yields the same path. The only effect of the server type check is that a registry value
        /// of 1 is rewritten to 0 as a DWORD under the NGXCore key. Other values already read as 0
        /// through getCDNServerType and leave the registry unchanged.
        /// </summary>
        public string CDNgxPath()
        {
            CDNTemporaryPath = MainCDN + @"\" + "models";
            int CDNServerType = getCDNServerType();
            if (CDNServerType == 0)
            {
                CDNTemporaryPath = MainCDN + @"\" + "models";
            }
            else if (CDNServerType == 1)
            {
                // CreateSubKey opens the key, or creates it if missing. Failures such as missing
                // write rights are swallowed, and the path is still returned.
                try
                {
                    (Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVIDIA Corporation\Global\NGXCore")).SetValue("CDNServerType", 0, RegistryValueKind.DWord);
                }
                catch { }
                CDNTemporaryPath = MainCDN + @"\" + "models";
            }
            return CDNTemporaryPath;
        }

        /// <summary>
        /// Reads the NGXPath string value from the NGXCore key of the nvlddmkm service under
        /// ControlSet001. It returns empty when the key is missing or anything throws. A missing
        /// value also gives empty, because Convert.ToString of null returns an empty string.
        /// </summary>
        public string NGXCorePath()
        {
            string NGXPath = string.Empty;
            try
            {
                // Opened read-only, because the value is only read.
                RegistryKey sk1 = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Services\nvlddmkm\NGXCore", false);
                if (sk1 == null)
                {
                    return string.Empty;
                }
                else
                {
                    try
                    {
                        NGXPath = Convert.ToString(sk1.GetValue("NGXPath"));
                    }
                    catch (Exception) { }
                }
                // Reached only when the key was opened; the early return for a null key has
                // nothing to close.
                sk1.Close();
            }
            catch { }
            return NGXPath;
        }

        /// <summary>
        /// Returns the CDNServerType value from the NGXCore key, limited to 0 or 1. A missing key,
        /// a missing value (Convert.ToInt32 of null is 0), an unconvertible value or any number
        /// outside 0..1 all give 0. For example, a stored 2 returns 0.
        /// </summary>
        public int getCDNServerType()
        {
            try
            {

                int rValue = 0;
                RegistryKey sk1 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\NVIDIA Corporation\Global\NGXCore");

                if (sk1 == null)
                {
                    return 0;
                }
                else
                {
                    try
                    {
                        rValue = Convert.ToInt32(sk1.GetValue("CDNServerType"));
                    }
                    catch (Exception) { }
                }

                // Only 0 and 1 are passed through; CDNgxPath relies on this to branch on exactly
                // these two values.
                if (rValue >= 0 && rValue <= 1)
                {
                    return rValue;
                }

                return 0;
                
            }
            catch (Exception) { }
            return 0;
        }

        /// <summary>
        /// The same button cancels a run or closes the dialog, chosen by its caption. The tick
        /// handler sets Cancel while a run is active, and every ending path sets Close.
        /// </summary>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            if (ExitBtn.Text == "Cancel")
            {
                // The timers stop first so the state machine cannot start another worker while the
                // current ones are being aborted.
                NGXTimer.Stop();
                ngxRemindTimer.Stop();
                infoNGX.Text = "Download canceled!";

                // Each abort has its own try. A thread field that was never assigned is null and
                // throws, and the remaining threads must still be reached.
                try
                {
                    NgxDLSSUpdater.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater2.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater3.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater4.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater5.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater6.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater7.Abort();
                }
                catch { }
                try
                {
                    NgxSLUpdater8.Abort();
                }
                catch { }
                try
                {
                    NgxDLSS_Command.Abort();
                }
                catch { }
                // Any step that has left Standby! is marked Canceled!, including steps that
                // already ended with OK or Failed!. Steps that never started keep Standby!.
                if (ProcEnd.Text != "Standby!") 
                {
                    ProcEnd.Text = "Canceled!";
                }
                if (Proc11.Text != "Standby!")
                {
                    Proc11.Text = "Canceled!";
                }
                if (Proc10.Text != "Standby!")
                {
                    Proc10.Text = "Canceled!";
                }
                if (Proc9.Text != "Standby!")
                {
                    Proc9.Text = "Canceled!";
                }
                if (Proc8.Text != "Standby!")
                {
                    Proc8.Text = "Canceled!";
                }
                if (Proc7.Text != "Standby!")
                {
                    Proc7.Text = "Canceled!";
                }
                if (Proc6.Text != "Standby!")
                {
                    Proc6.Text = "Canceled!";
                }
                if (Proc3_3.Text != "Standby!")
                {
                    Proc3_3.Text = "Canceled!";
                }
                if (Proc3_2.Text != "Standby!")
                {
                    Proc3_2.Text = "Canceled!";
                }
                if (Proc3_1.Text != "Standby!")
                {
                    Proc3_1.Text = "Canceled!";
                }
                if (Proc5.Text != "Standby!")
                {
                    Proc5.Text = "Canceled!";
                }
                if (Proc4.Text != "Standby!")
                {
                    Proc4.Text = "Canceled!";
                }
                if (Proc3.Text != "Standby!")
                {
                    Proc3.Text = "Canceled!";
                }
                if (Proc2.Text != "Standby!")
                {
                    Proc2.Text = "Canceled!";
                }
                if (Proc1.Text != "Standby!")
                {
                    Proc1.Text = "Canceled!";
                }

                // Clearing IsRun and stopping NGXTimer above lets the FormClosing guard allow the
                // next click to close the window.
                IsRun = false; ExitBtn.Text = "Close"; this.ExitBtn.Enabled = true;
            }
            else
            {
                // Reached only with the Close caption, when IsRun is already false, so the closing
                // guard does not cancel this Close.
                DlssGlom.ResetCDNServerType();
                Close();
            }
        }
        /// <summary>
        /// Runs one pass of the state machine per tick. The updater's existence is rechecked every
        /// second. States are tested in source order, and a finished state sets the next value
        /// before the following if runs. So one tick can cover several states: on the first tick 0
        /// leads to 1 and then -1, and -1 waits because its worker has only just started.
        /// </summary>
        private void NGXTimerClock(object myObject, EventArgs myEventArgs)
        {
            if (File.Exists(NGXpath) == true)
            {
                // Set on every tick, so the button cancels for as long as the run is active.
                ExitBtn.Text = "Cancel";
                this.ExitBtn.Enabled = true;
                // State 0: CDNgxPath also sets CDNTemporaryPath, which later states use.
                // DelRootProgram then removes the whole models folder, falling back to cmd rd if
                // the managed delete fails.
                if (NGXCount == 0)
                {
                    CleanNGXLb.Enabled = true;
                    Proc1.Text = "Processing:";

                    string tmppath = CDNgxPath();
                    DelRootProgram(tmppath);

                    NGXCount = 1;
                    Proc1.Text = "Processing: OK";
                }

                // State 1 starts the DLSS override download. The worker runs the updater with
                // fixed arguments (cmsid 3, feature dlss_override, zip type, one gpuarch value).
                // It writes the whole standard output into the shared buffer and sets
                // CompleteDLSSupdater to true only if no exception occurred.
                if (NGXCount == 1)
                {
                    Proc2.Text = Proc3.Text = "Processing:";
                    dlssoverrideverreport.Text = DLSSDLLVer = string.Empty;
                    DLSSoverrideStepA.Enabled = true;
                    DLSS_VerLink.Enabled = false; DLSS_VerLink.LinkBehavior = LinkBehavior.NeverUnderline;
                    
                    NgxDLSSUpdater = new Thread(() =>
                    {
                        try
                        {
                            string filename = NGXpath;
                            string arguments = "-cmsid 3 -feature dlss_override -api update -type zip -gpuarch 0x160 -optional -bootstrap";

                            Process p = new Process()
                            {
                                StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                            };
                            p.Start();
                            // ReadToEnd comes before WaitForExit. This drains the redirected pipe,
                            // so the child process cannot block on a full output buffer while this
                            // thread waits for it to exit.
                            dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                            p.WaitForExit();
                            p.Close();
                            CompleteDLSSupdater = true;
                        }
                        catch { }
                        return;
                    });

                    NgxDLSSUpdater.Start();
                    // -1 is the waiting state for this worker; it is tested right below.
                    NGXCount = -1;
                }

                // State -1 waits for the worker. When the worker is done, it takes the first
                // output line containing the marker phrase, ignoring case, and keeps what follows
                // with every space removed. For a line "NGX Updater reported: 310.2.1" the result
                // is 310.2.1. Here parsing runs on the timer tick, while the looping workers below
                // parse inside their own threads.
                if (NGXCount == -1)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        DLSSDLLVer = DlssSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        // An empty version marks the step Failed!, but the run still moves on to
                        // the next feature; only the checks in states 2 and 3 can stop it.
                        if(DLSSDLLVer != string.Empty)
                        {
                            Proc2.Text = Proc3.Text = "Processing: OK";
                            DLSS_VerLink.Text = "DLSS Override Version: " + DLSSDLLVer;
                            DLSS_VerLink.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            DLSS_VerLink.Enabled = true;
                        }
                        else
                        {
                            Proc2.Text = Proc3.Text = "Failed!";
                        }

                        // The flag is reset before moving to -10, so the next waiting state cannot
                        // see this completion.
                        CompleteDLSSupdater = false;
                        NGXCount = -10;
                    }
                }

                // State -10 handles DLSS-SR. The worker calls the updater once for each cmsid from
                // 0 to 3 with feature dlss. It keeps the version from the first call whose output
                // has the marker; later calls still run but cannot overwrite it, because of the
                // empty check.
                if (NGXCount == -10)
                {
                    CompleteDLSSupdater = false;
                    Proc3_1.Text = "Processing:";
                    dlssoverrideverreport.Text = DLSSSRVer = string.Empty;
                    DLSSoverrideStepA.Enabled = true;
                    dlss_sr.Enabled = false;
                    dlss_sr.LinkBehavior = LinkBehavior.NeverUnderline;

                    // The worker sets the flag when cms equals 3, the last pass for this maximum
                    // of 4. The two numbers are therefore tied: with a maximum below 4 the flag
                    // would never be set and the waiting state would not advance.
                    int MaxCmsid = 4; //Maximum CMSID
                    NgxDLSS_Command = new Thread(() =>
                    {
                        for (int cms = 0; cms < MaxCmsid; cms++)
                        {
                            try
                            {
                                string filename = NGXpath;

                                string arguments = "-api update -cmsid " + cms.ToString() + " -feature dlss -bootstrap -gpuarch 352";

                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                // Each pass overwrites the buffer, so it is parsed in the same
                                // iteration, before the next cmsid replaces it.
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                            }
                            catch { }

                            if (DLSSSRVer == string.Empty)
                            {
                                if (dlssoverrideverreport.Text != string.Empty)
                                {
                                    if (dlssoverrideverreport.Lines.Count() > 0)
                                    {
                                        for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                        {
                                            if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                            {
                                                string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                                DLSSSRVer = DlssSnip.Replace(" ", string.Empty);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Completion is signalled after the last pass even when no pass found
                            // a version; the waiting state then shows Failed!.
                            if (cms == 3)
                            {
                                CompleteDLSSupdater = true;
                            }
                        }
                        return;
                    });
                    NgxDLSS_Command.Start();
                    // The next block, -11, is tested in this same tick but waits, because the
                    // worker has only just started.
                    NGXCount = -11;
                }

                // State -11: the worker has already parsed DLSSSRVer, so this state only updates
                // the display. It shows OK with an underlined, enabled link, or Failed!.
                if (NGXCount == -11)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (DLSSSRVer != string.Empty)
                        {
                            Proc3_1.Text = "Processing: OK"; 
                            dlss_sr.Text = "DLSS-SR Version: " + DLSSSRVer;
                            dlss_sr.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            dlss_sr.Enabled = true;
                        }
                        else
                        {
                            Proc3_1.Text = "Failed!";
                        }

                        CompleteDLSSupdater = false;
                        NGXCount = -12;
                    }
                }

                // State -12 follows the -10 pattern with feature dlssd. The version goes into
                // DLSS_RRVer, and state -13 shows it.
                if (NGXCount == -12)
                {
                    CompleteDLSSupdater = false;
                    Proc3_2.Text = "Processing:";
                    dlssoverrideverreport.Text = DLSS_RRVer = string.Empty;
                    DLSSoverrideStepA.Enabled = true;
                    dlss_rr.Enabled = false;
                    dlss_rr.LinkBehavior = LinkBehavior.NeverUnderline;

                    int MaxCmsid = 4; //Maximum CMSID
                    NgxDLSS_Command = new Thread(() =>
                    {
                        for (int cms = 0; cms < MaxCmsid; cms++)
                        {
                            try
                            {
                                string filename = NGXpath;

                                string arguments = "-api update -cmsid " + cms.ToString() + " -feature dlssd -bootstrap -gpuarch 352";
                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                            }
                            catch { }

                            if (DLSS_RRVer == string.Empty)
                            {
                                if (dlssoverrideverreport.Text != string.Empty)
                                {
                                    if (dlssoverrideverreport.Lines.Count() > 0)
                                    {
                                        for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                        {
                                            if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                            {
                                                string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                                DLSS_RRVer = DlssSnip.Replace(" ", string.Empty);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (cms == 3)
                            {
                                CompleteDLSSupdater = true;
                            }
                            
                        }
                        return; 
                    });

                    NgxDLSS_Command.Start();
                    NGXCount = -13;
                }
                // State -13 only shows the result the worker parsed and then moves to -14.
                if (NGXCount == -13)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (DLSS_RRVer != string.Empty)
                        {
                            Proc3_2.Text = "Processing: OK";
                            dlss_rr.Text = "DLSS-RR Version: " + DLSS_RRVer;
                            dlss_rr.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            dlss_rr.Enabled = true;
                        }
                        else
                        {
                            Proc3_2.Text = "Failed!";
                        }

                        CompleteDLSSupdater = false;
                        NGXCount = -14;
                    }
                }

                // State -14 follows the same pattern with feature dlssg for DLSS_MFGVer. State -15
                // shows the result and moves to 2.
                if (NGXCount == -14)
                {
                    CompleteDLSSupdater = false;
                    Proc3_3.Text = "Processing:";
                    dlssoverrideverreport.Text = DLSS_MFGVer = string.Empty;
                    DLSSoverrideStepA.Enabled = true;
                    dlss_mfg.Enabled = false;
                    dlss_mfg.LinkBehavior = LinkBehavior.NeverUnderline;

                    int MaxCmsid = 4; //Maximum CMSID
                    NgxDLSS_Command = new Thread(() =>
                    {
                        for (int cms = 0; cms < MaxCmsid; cms++)
                        {
                            try
                            {
                                string filename = NGXpath;
                                string arguments = "-api update -cmsid " + cms.ToString() + " -feature dlssg -bootstrap -gpuarch 352";

                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                            }
                            catch { }

                            if (DLSS_MFGVer == string.Empty)
                            {
                                if (dlssoverrideverreport.Text != string.Empty)
                                {
                                    if (dlssoverrideverreport.Lines.Count() > 0)
                                    {
                                        for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                        {
                                            if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                            {
                                                string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                                DLSS_MFGVer = DlssSnip.Replace(" ", string.Empty);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            if (cms == 3)
                            {
                                CompleteDLSSupdater = true;
                            }
                            
                        }
                        return;
                    });

                    NgxDLSS_Command.Start();

                    NGXCount = -15;
                }

                if (NGXCount == -15)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (DLSS_MFGVer != string.Empty)
                        {
                            Proc3_3.Text = "Processing: OK";
                            dlss_mfg.Text = "DLSS-G Version: " + DLSS_MFGVer;
                            dlss_mfg.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            dlss_mfg.Enabled = true;
                        }
                        else
                        {
                            Proc3_3.Text = "Failed!";
                        }
                        
                        CompleteDLSSupdater = false;
                        // Block 2 is tested further down, so the Streamline step starts in this
                        // same tick.
                        NGXCount = 2;
                    }
                }

                // State 2: if none of the four DLSS-family versions was found, the run ends here
                // as a failure, with the timers stopped and the button back to Close. Otherwise
                // the Streamline SDK download starts, first without a gpuarch argument.
                if (NGXCount == 2)
                {
                    if (DLSSDLLVer == string.Empty
                        && DLSSSRVer == string.Empty
                        && DLSS_RRVer == string.Empty
                        && DLSS_MFGVer == string.Empty
                        )
                    {
                        NGXTimer.Stop();
                        ngxRemindTimer.Stop();
                        infoNGX.Text = "Download failed!";
                        MessageBox.Show("NVIDIA Updater download failed!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        IsRun = false; ExitBtn.Text = "Close"; this.ExitBtn.Enabled = true;
                    }
                    else
                    {
                        Proc4.Text = Proc5.Text = "Processing:";
                        dlssoverrideverreport.Text = SLver = string.Empty;
                        SLVerLabel.Enabled = true;
                        SLVerchk.Enabled = false; SLVerchk.LinkBehavior = LinkBehavior.NeverUnderline;
                        
                        // Same single-shot pattern as the override worker, with feature sl_sdk_0
                        // and no gpuarch. The flag is set only when the process ran without
                        // throwing.
                        NgxSLUpdater = new Thread(() =>
                        {
                            try
                            {
                                string filename = NGXpath;
                                string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -optional -bootstrap";

                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                                CompleteSLupdater = true;
                            }
                            catch { }
                            return;
                        });

                        NgxSLUpdater.Start();
                        // -2 waits for this first attempt.
                        NGXCount = -2;
                    }
                }

                // States -2 to -9 form a retry chain for Streamline. Each parses the last worker's
                // output and jumps to -16 on success. On failure it clears the flag, shows
                // Searching! and starts the next attempt with another gpuarch value, in the order
                // 0x190, 0x180, 0x170, 0x160, 0x140, 0x1B0, 0x1A0.
                if (NGXCount == -2)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            // -16 is tested after all the retry states, so the DLISP step starts
                            // in this same tick.
                            NGXCount = -16;
                        }
                        else
                        {
                            // Cleared before the next worker starts, so the following state waits
                            // for that new worker instead of reading this attempt's completion.
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater2 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x190 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater2.Start();
                            NGXCount = -3;
                        }
                    }
                }

                // State -3 reads the result of the 0x190 attempt; on failure the next try uses
                // 0x180.
                if (NGXCount == -3)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            NGXCount = -16;
                        }
                        else
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater3 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x180 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater3.Start();
                            NGXCount = -4;
                        }
                    }
                }

                // State -4 reads the result of the 0x180 attempt; on failure the next try uses
                // 0x170.
                if (NGXCount == -4)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            NGXCount = -16;
                        }
                        else
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater4 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x170 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater4.Start();
                            NGXCount = -5;
                        }
                    }
                }

                // State -5 reads the result of the 0x170 attempt; on failure the next try uses
                // 0x160.
                if (NGXCount == -5)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            NGXCount = -16;
                        }
                        else
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater5 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x160 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater5.Start();
                            NGXCount = -6;
                        }
                    }
                }

                // State -6 reads the result of the 0x160 attempt; on failure the next try uses
                // 0x140.
                if (NGXCount == -6)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            NGXCount = -16;
                        }
                        else
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater6 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x140 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater6.Start();
                            NGXCount = -7;
                        }
                    }
                }

                // State -7 reads the result of the 0x140 attempt; on failure the next try uses
                // 0x1B0.
                if (NGXCount == -7)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty) 
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            NGXCount = -16; 
                        }
                        else 
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater7 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x1B0 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater7.Start();
                            NGXCount = -8;
                        }
                    }
                }

                // State -8 reads the result of the 0x1B0 attempt; on failure the last try uses
                // 0x1A0.
                if (NGXCount == -8)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                            NGXCount = -16;
                        }
                        else
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "Searching!";

                            NgxSLUpdater8 = new Thread(() =>
                            {
                                try
                                {
                                    string filename = NGXpath;
                                    string arguments = "-cmsid 0 -feature sl_sdk_0 -api update -type zip -gpuarch 0x1A0 -optional -bootstrap";

                                    Process p = new Process()
                                    {
                                        StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                    };
                                    p.Start();
                                    dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                    p.WaitForExit();
                                    p.Close();
                                    CompleteSLupdater = true;
                                }
                                catch { }
                                return;
                            });

                            NgxSLUpdater8.Start();
                            NGXCount = -9;
                        }
                    }
                }

                // State -9 handles the last attempt. Found or not, the run moves on to -16; a
                // missing Streamline version does not stop the run at this point.
                if (NGXCount == -9)
                {
                    if (CompleteSLupdater == true)
                    {
                        if (dlssoverrideverreport.Text != string.Empty)
                        {
                            if (dlssoverrideverreport.Lines.Count() > 0)
                            {
                                for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                {
                                    if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                    {
                                        string SLSDKSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                        SLver = SLSDKSnip.Replace(" ", string.Empty);
                                        break;
                                    }
                                }
                            }
                        }

                        if (SLver != string.Empty)
                        {
                            Proc4.Text = Proc5.Text = "Processing: OK";
                            SLVerchk.Text = "Streamline SDK Version: " + SLver;
                            SLVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            SLVerchk.Enabled = true;
                        }
                        else
                        {
                            CompleteSLupdater = false;
                            Proc4.Text = Proc5.Text = "failed!";
                        }

                        NGXCount = -16;
                    }
                }

                // State -16 handles NVIDIA DLISP with the same cmsid 0 to 3 loop and feature
                // dlisp. The version goes into DLISPVer, and -17 shows it.
                if (NGXCount == -16)
                {
                    CompleteDLSSupdater = false;
                    Proc6.Text = Proc7.Text = "Processing:";
                    dlssoverrideverreport.Text = DLISPVer = string.Empty;
                    DLISPVerLabel.Enabled = true;
                    DLISPVerchk.Enabled = false; DLISPVerchk.LinkBehavior = LinkBehavior.NeverUnderline;

                    int MaxCmsid = 4; //Maximum CMSID
                    NgxDLSS_Command = new Thread(() =>
                    {
                        for (int cms = 0; cms < MaxCmsid; cms++)
                        {
                            try
                            {
                                string filename = NGXpath;

                                string arguments = "-api update -cmsid " + cms.ToString() + " -feature dlisp -bootstrap -gpuarch 352";
                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                            }
                            catch { }

                            if (DLISPVer == string.Empty)
                            {
                                if (dlssoverrideverreport.Text != string.Empty)
                                {
                                    if (dlssoverrideverreport.Lines.Count() > 0)
                                    {
                                        for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                        {
                                            if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                            {
                                                string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                                DLISPVer = DlssSnip.Replace(" ", string.Empty);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            if (cms == 3)
                            {
                                CompleteDLSSupdater = true;
                            }

                        }
                        return;
                    });

                    NgxDLSS_Command.Start();
                    NGXCount = -17;
                }

                // State -17 only shows the DLISP result; a failure here never stops the run.
                if (NGXCount == -17)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (DLISPVer != string.Empty)
                        {
                            Proc6.Text = Proc7.Text = "Processing: OK";
                            DLISPVerchk.Text = "NVIDIA DLISP Version: " + DLISPVer;
                            DLISPVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            DLISPVerchk.Enabled = true;
                        }
                        else
                        {
                            Proc6.Text = Proc7.Text = "Failed!";
                        }

                        CompleteDLSSupdater = false;
                        NGXCount = -18;
                    }
                }

                // State -18 handles VSR with feature vsr, filling nvVSRVer; -19 shows it.
                if (NGXCount == -18)
                {
                    CompleteDLSSupdater = false;
                    Proc8.Text = Proc9.Text = "Processing:";
                    dlssoverrideverreport.Text = nvVSRVer = string.Empty;
                    VSRVerLabel.Enabled = true;
                    VSRVerchk.Enabled = false; VSRVerchk.LinkBehavior = LinkBehavior.NeverUnderline;

                    int MaxCmsid = 4; //Maximum CMSID
                    NgxDLSS_Command = new Thread(() =>
                    {
                        for (int cms = 0; cms < MaxCmsid; cms++)
                        {
                            try
                            {
                                string filename = NGXpath;

                                string arguments = "-api update -cmsid " + cms.ToString() + " -feature vsr -bootstrap -gpuarch 352";
                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                            }
                            catch { }

                            if (nvVSRVer == string.Empty)
                            {
                                if (dlssoverrideverreport.Text != string.Empty)
                                {
                                    if (dlssoverrideverreport.Lines.Count() > 0)
                                    {
                                        for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                        {
                                            if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                            {
                                                string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                                nvVSRVer = DlssSnip.Replace(" ", string.Empty);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (cms == 3)
                            {
                                CompleteDLSSupdater = true;
                            }
                        }
                        return;
                    });

                    NgxDLSS_Command.Start();
                    NGXCount = -19;
                }

                if (NGXCount == -19)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (nvVSRVer != string.Empty)
                        {
                            Proc8.Text = Proc9.Text = "Processing: OK";
                            VSRVerchk.Text = "NVIDIA VSR Version: " + nvVSRVer;
                            VSRVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            VSRVerchk.Enabled = true;
                        }
                        else
                        {
                            Proc8.Text = Proc9.Text = "Failed!";
                        }

                        CompleteDLSSupdater = false;
                        NGXCount = -20;
                    }
                }

                // State -20 handles TrueHDR with feature truehdr, filling nvTHDVer. -21 shows it
                // and moves to 3, which is tested further down and so runs in the same tick.
                if (NGXCount == -20)
                {
                    CompleteDLSSupdater = false;
                    Proc10.Text = Proc11.Text = "Processing:";
                    dlssoverrideverreport.Text = nvTHDVer = string.Empty;
                    THDVerLabel.Enabled = true;
                    THDVerchk.Enabled = false; THDVerchk.LinkBehavior = LinkBehavior.NeverUnderline;

                    int MaxCmsid = 4; //Maximum CMSID
                    NgxDLSS_Command = new Thread(() =>
                    {
                        for (int cms = 0; cms < MaxCmsid; cms++)
                        {
                            try
                            {
                                string filename = NGXpath;

                                string arguments = "-api update -cmsid " + cms.ToString() + " -feature truehdr -bootstrap -gpuarch 352";
                                Process p = new Process()
                                {
                                    StartInfo = { FileName = filename, Arguments = arguments, WindowStyle = ProcessWindowStyle.Hidden, RedirectStandardOutput = true, CreateNoWindow = true, UseShellExecute = false }
                                };
                                p.Start();
                                dlssoverrideverreport.Text = p.StandardOutput.ReadToEnd();
                                p.WaitForExit();
                                p.Close();
                            }
                            catch { }

                            if (nvTHDVer == string.Empty)
                            {
                                if (dlssoverrideverreport.Text != string.Empty)
                                {
                                    if (dlssoverrideverreport.Lines.Count() > 0)
                                    {
                                        for (int i = 0; i < dlssoverrideverreport.Lines.Count(); i++)
                                        {
                                            if (dlssoverrideverreport.Lines[i].ToLower().Contains("ngx updater reported:"))
                                            {
                                                string DlssSnip = dlssoverrideverreport.Lines[i].ToLower().Replace("ngx updater reported:", string.Empty);

                                                nvTHDVer = DlssSnip.Replace(" ", string.Empty);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (cms == 3)
                            {
                                CompleteDLSSupdater = true;
                            }
                        }
                        return;
                    });

                    NgxDLSS_Command.Start();
                    NGXCount = -21;
                }

                if (NGXCount == -21)
                {
                    if (CompleteDLSSupdater == true)
                    {
                        if (nvTHDVer != string.Empty)
                        {
                            Proc10.Text = Proc11.Text = "Processing: OK";
                            THDVerchk.Text = "NVIDIA TrueHDR Version: " + nvTHDVer;
                            THDVerchk.LinkBehavior = LinkBehavior.AlwaysUnderline;
                            THDVerchk.Enabled = true;
                        }
                        else
                        {
                            Proc10.Text = Proc11.Text = "Failed!";
                        }

                        CompleteDLSSupdater = false;
                        NGXCount = 3;
                    }
                }

                // State 3 fails the run only when Streamline and all four DLSS-family versions are
                // empty. The DLISP, VSR and TrueHDR results play no part in this check.
                if (NGXCount == 3)
                {
                    if (SLver == string.Empty
                        && DLSSDLLVer == string.Empty
                        && DLSSSRVer == string.Empty
                        && DLSS_RRVer == string.Empty
                        && DLSS_MFGVer == string.Empty
                        )
                    {
                        NGXTimer.Stop();
                        ngxRemindTimer.Stop();
                        infoNGX.Text = "Download failed!";
                        MessageBox.Show("NVIDIA Updater download failed!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        IsRun = false; ExitBtn.Text = "Close"; this.ExitBtn.Enabled = true;
                    }
                    else
                    {
                        ProcEnd.Text = "Processing:";
                        ConfigDLSSLnb.Enabled = true;
                        
                        // Emptied before either template is written into it;
                        // StreamlineSDKInstallation below overwrites it again anyway.
                        nvngx_config.Text = string.Empty;

                        // Any version still empty becomes 0.0.0. The checks below treat that as
                        // "not downloaded", and NVAppSnipVersion turns it into 0.
                        if (DLSSDLLVer == string.Empty)
                        { DLSSDLLVer = "0.0.0"; }

                        if (DLSSSRVer == string.Empty)
                        { DLSSSRVer = "0.0.0"; }

                        if (DLSS_RRVer == string.Empty)
                        { DLSS_RRVer = "0.0.0"; }

                        if (DLSS_MFGVer == string.Empty)
                        { DLSS_MFGVer = "0.0.0"; }
                        
                        if (SLver == string.Empty)
                        { SLver = "0.0.0"; }

                        if (DLISPVer == string.Empty)
                        { DLISPVer = "0.0.0"; }

                        if (nvVSRVer == string.Empty)
                        { nvVSRVer = "0.0.0"; }

                        if (nvTHDVer == string.Empty)
                        { nvTHDVer = "0.0.0"; }

                        // After the defaults above, all five strings are non-empty, so this block
                        // always runs once state 3 passes its failure check.
                        if (DLSSDLLVer != string.Empty
                        && SLver != string.Empty
                        && DLSSSRVer != string.Empty
                        && DLSS_RRVer != string.Empty
                        && DLSS_MFGVer != string.Empty)
                        {
                            //Streamline SDK install
                            if (SLver != "0.0.0")
                            {
                                // The Streamline files are handled first. StreamlineConfig, called
                                // inside it, overwrites nvngx_config, which is refilled from the
                                // NGX template right after.
                                StreamlineSDKInstallation();
                            }

                            if (dlssOverriddenByUser)
                            {
                                NVAppSnipVersion(DLSSDLLVer);
                                // Each version string is converted by NVAppSnipVersion into the
                                // folder name used in the paths below; for example 310.2.1 becomes
                                // 20316673.
                                string NVAppDLSSSnipA = NVAppSnipVersion(DLSSSRVer);
                                string NVAppDLSSSnipB = NVAppSnipVersion(DLSS_RRVer);
                                string NVAppDLSSSnipC = NVAppSnipVersion(DLSS_MFGVer);
                                if (DLSSSRVer != "0.0.0")
                                {
                                    // For each found feature, the existing 160_E658700.bin in that
                                    // version's files folder is copied to 160_E658703.bin in the
                                    // same folder, overwriting any earlier copy. A missing source
                                    // is skipped and copy errors are ignored.
                                    if (File.Exists(CDNTemporaryPath + @"\dlss\versions\" + NVAppDLSSSnipA + @"\files\160_E658700.bin"))
                                    {
                                        try
                                        {
                                            File.Copy(CDNTemporaryPath + @"\dlss\versions\" + NVAppDLSSSnipA + @"\files\160_E658700.bin", CDNTemporaryPath + @"\dlss\versions\" + NVAppDLSSSnipA + @"\files\160_E658703.bin", true);
                                        }
                                        catch { }
                                    }
                                }

                                if (DLSS_RRVer != "0.0.0")
                                {
                                    if (File.Exists(CDNTemporaryPath + @"\dlssd\versions\" + NVAppDLSSSnipB + @"\files\160_E658700.bin"))
                                    {
                                        try
                                        {
                                            File.Copy(CDNTemporaryPath + @"\dlssd\versions\" + NVAppDLSSSnipB + @"\files\160_E658700.bin", CDNTemporaryPath + @"\dlssd\versions\" + NVAppDLSSSnipB + @"\files\160_E658703.bin", true);
                                        }
                                        catch { }
                                    }
                                }

                                if (DLSS_MFGVer != "0.0.0")
                                {
                                    if (File.Exists(CDNTemporaryPath + @"\dlssg\versions\" + NVAppDLSSSnipC + @"\files\160_E658700.bin"))
                                    {
                                        try
                                        {
                                            File.Copy(CDNTemporaryPath + @"\dlssg\versions\" + NVAppDLSSSnipC + @"\files\160_E658700.bin", CDNTemporaryPath + @"\dlssg\versions\" + NVAppDLSSSnipC + @"\files\160_E658703.bin", true);
                                        }
                                        catch { }
                                    }
                                }

                                // NGXGlb placeholders: *D* is the override version; *A*, *B* and
                                // *C* and their *Global* forms are SR, RR and G; *K* is
                                // Streamline, *E* DLISP, *F* VSR and *G* TrueHDR. Replacing *A*
                                // before *GlobalA* leaves the latter intact, because in *GlobalA*
                                // the A is not preceded by an asterisk.
                                nvngx_config.Text = Properties.Resources.NGXGlb.Replace("*D*", DLSSDLLVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*A*", DLSSSRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*B*", DLSS_RRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*C*", DLSS_MFGVer);

                                nvngx_config.Text = nvngx_config.Text.Replace("*GlobalA*", DLSSSRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*GlobalB*", DLSS_RRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*GlobalC*", DLSS_MFGVer);

                                nvngx_config.Text = nvngx_config.Text.Replace("*K*", SLver);
                                nvngx_config.Text = nvngx_config.Text.Replace("*E*", DLISPVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*F*", nvVSRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*G*", nvTHDVer);
                            }
                            else
                            {
                                // The NGXStd template gets the same replacements except the
                                // *Global* ones.
                                nvngx_config.Text = Properties.Resources.NGXStd.Replace("*D*", DLSSDLLVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*A*", DLSSSRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*B*", DLSS_RRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*C*", DLSS_MFGVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*K*", SLver);
                                nvngx_config.Text = nvngx_config.Text.Replace("*E*", DLISPVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*F*", nvVSRVer);
                                nvngx_config.Text = nvngx_config.Text.Replace("*G*", nvTHDVer);
                            }

                            // The old nvngx_config.txt in the models folder is removed and then
                            // rewritten from the filled template. Both failures are silently
                            // ignored, and the step still reports OK.
                            try
                            {
                                File.Delete(CDNTemporaryPath + @"\nvngx_config.txt");
                            }
                            catch { }
                            try
                            {
                                // StreamWriter with a path creates or truncates the file and
                                // writes UTF-8 without a byte order mark.
                                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\nvngx_config.txt");
                                sw.Write(nvngx_config.Text);
                                sw.Close();
                            }
                            catch { }
                        }

                        ProcEnd.Text = "Processing: OK";
                        // Block 4 is tested next, so the finishing state runs in the same tick.
                        NGXCount = 4;
                    }
                }
                // State 4 is success. It stops both timers, shows the result and releases the
                // closing guard.
                if (NGXCount == 4)
                {
                    NGXTimer.Stop();
                    ngxRemindTimer.Stop();
                    infoNGX.Text = "Download successful!";
                    IsRun = false; ExitBtn.Text = "Close"; this.ExitBtn.Enabled = true;
                }
                
            }
            else
            {
                // Reached when the updater file is no longer found on a tick. The run stops as a
                // failure at whatever state it was in, and workers already started are not waited
                // for.
                NGXTimer.Stop();
                ngxRemindTimer.Stop();
                infoNGX.Text = "Download failed!";
                IsRun = false; ExitBtn.Text = "Close"; this.ExitBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes EnableConsoleLogging first from the NGXCore key, then from the Streamline key,
        /// each only when getEnableConsoleLogging reports it set to 1; other values are left alone.
        /// CreateSubKey opens the key writable. Missing rights throw, and the exception is ignored.
        /// </summary>
        public void DisableDebugMode()
        {
            if (getEnableConsoleLogging(true) == true)
            {
                try
                {
                    (Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVIDIA Corporation\Global\NGXCore")).DeleteValue("EnableConsoleLogging");
                }
                catch { }
            }
            if (getEnableConsoleLogging(false) == true)
            {
                try
                {
                    (Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVIDIA Corporation\Global\Streamline")).DeleteValue("EnableConsoleLogging");
                }
                catch { }
            }
        }
        /// <summary>
        /// True checks the NGXCore key and false the Streamline key. It returns true only when
        /// EnableConsoleLogging converts to the integer 1. A missing key or value, an empty string,
        /// non-numeric text or any other number gives false. A DWORD 1, for example, reads as "1"
        /// through Convert.ToString and then as 1.
        /// </summary>
        public bool getEnableConsoleLogging(bool NGX)
        {
            string RegPath = "Streamline";
            if (NGX == true)
            {
                RegPath = "NGXCore";
            }
            try
            {
                string debugEnable = string.Empty;

                RegistryKey sk1 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\NVIDIA Corporation\Global\" + RegPath);
                if (sk1 == null)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        debugEnable = Convert.ToString(sk1.GetValue("EnableConsoleLogging"));
                    }
                    catch (Exception) { }
                }

                // A missing value reads as empty through Convert.ToString of null, so it ends here
                // as false.
                if (debugEnable == string.Empty)
                {
                    return false;
                }

                int debugEnableValue = 0;
                // Non-numeric text leaves the value at 0, which gives false.
                try { debugEnableValue = Convert.ToInt32(debugEnable); } catch { }

                if (debugEnableValue == 1)
                {
                    return true;
                }

                return false;
            }

            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Converts SLver to its version folder name. Then, for each of nine Streamline component
        /// folders (common, deepdvc, dlss, dlss_d, dlss_g, nis, nvperf, pcl, reflex), it takes the
        /// first DLL in that version's files folder and copies it under seven fixed names into the
        /// same folder. Finally it writes the package configs through StreamlineConfig.
        /// </summary>
        public void StreamlineSDKInstallation()
        {
            string NVSDKSnip = NVAppSnipVersion(SLver);
            
            //Streamline DLL File
            string[] SLPath = null;
            // A missing folder makes GetFiles throw; SLPath then stays null and this component is
            // skipped.
            try
            {
                SLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_common_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                         SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (SLPath != null)
                {
                    if (SLPath.Length > 0)
                    {
                        // GetUpperDirectory with a count of 1 gives the folder containing the DLL,
                        // which is the files folder itself, so the copies sit beside the source.
                        string pathPut1 = GetUpperDirectory(SLPath[0], 1);
                        // The comparison skips copying a file onto itself when the first DLL
                        // already has one of the target names. Copies overwrite existing files,
                        // and each failure is ignored on its own.
                        if (SLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (SLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (SLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (SLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (SLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (SLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (SLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(SLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //DeepDVC DLL File
            string[] deepdvcDLLPath = null;
            try
            {
                // Same handling for the sl_deepdvc_0 component.
                deepdvcDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_deepdvc_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (deepdvcDLLPath != null)
                {
                    if (deepdvcDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(deepdvcDLLPath[0], 1);
                        if (deepdvcDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (deepdvcDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (deepdvcDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (deepdvcDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (deepdvcDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (deepdvcDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (deepdvcDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(deepdvcDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //Dlss Override DLL File
            string[] dlssoverrideDLLPath = null;
            try
            {
                // Same handling for the sl_dlss_0 component.
                dlssoverrideDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_dlss_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                          SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (dlssoverrideDLLPath != null)
                {
                    if (dlssoverrideDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(dlssoverrideDLLPath[0], 1);
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (dlssoverrideDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(dlssoverrideDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //Dlss DLL File
            string[] dlssDLLPath = null;
            try
            {
                // Same handling for the sl_dlss_d_0 component.
                dlssDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_dlss_d_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                          SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (dlssDLLPath != null)
                {
                    if (dlssDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(dlssDLLPath[0], 1);
                        if (dlssDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (dlssDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (dlssDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (dlssDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (dlssDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (dlssDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (dlssDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(dlssDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //Dlssg DLL File
            string[] dlssgDLLPath = null;
            try
            {
                // Same handling for the sl_dlss_g_0 component.
                dlssgDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_dlss_g_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                          SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (dlssgDLLPath != null)
                {
                    if (dlssgDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(dlssgDLLPath[0], 1);
                        if (dlssgDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (dlssgDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (dlssgDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (dlssgDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (dlssgDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (dlssgDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (dlssgDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(dlssgDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //Nis DLL File
            string[] nisDLLPath = null;
            try
            {
                // Same handling for the sl_nis_0 component.
                nisDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_nis_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                         SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (nisDLLPath != null)
                {
                    if (nisDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(nisDLLPath[0], 1);
                        if (nisDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (nisDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (nisDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (nisDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (nisDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (nisDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (nisDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(nisDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //NVPerf DLL File
            string[] NVPerfDLLPath = null;
            try
            {
                // Same handling for the sl_nvperf_0 component.
                NVPerfDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_nvperf_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                         SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (NVPerfDLLPath != null)
                {
                    if (NVPerfDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(NVPerfDLLPath[0], 1);
                        if (NVPerfDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (NVPerfDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (NVPerfDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (NVPerfDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (NVPerfDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (NVPerfDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (NVPerfDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(NVPerfDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            //Pcl DLL File
            string[] pclDLLPath = null;
            try
            {
                // Same handling for the sl_pcl_0 component.
                pclDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_pcl_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                         SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (pclDLLPath != null)
                {
                    if (pclDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(pclDLLPath[0], 1);
                        if (pclDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (pclDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (pclDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (pclDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (pclDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (pclDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (pclDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(pclDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }
            
            //Reflex DLL File
            string[] ReflexDLLPath = null;
            try
            {
                // Same handling for the sl_reflex_0 component.
                ReflexDLLPath = Directory.GetFiles(CDNTemporaryPath + @"\sl_reflex_0\versions\" + NVSDKSnip + @"\files", "*.dll",
                                                         SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (ReflexDLLPath != null)
                {
                    if (ReflexDLLPath.Length > 0)
                    {
                        string pathPut1 = GetUpperDirectory(ReflexDLLPath[0], 1);
                        if (ReflexDLLPath[0] != pathPut1 + @"\1A0_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\1A0_E658703.dll", true); } catch { } }
                        if (ReflexDLLPath[0] != pathPut1 + @"\1B0_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\1B0_E658703.dll", true); } catch { } }
                        if (ReflexDLLPath[0] != pathPut1 + @"\140_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\140_E658703.dll", true); } catch { } }
                        if (ReflexDLLPath[0] != pathPut1 + @"\160_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\160_E658703.dll", true); } catch { } }
                        if (ReflexDLLPath[0] != pathPut1 + @"\170_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\170_E658703.dll", true); } catch { } }
                        if (ReflexDLLPath[0] != pathPut1 + @"\180_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\180_E658703.dll", true); } catch { } }
                        if (ReflexDLLPath[0] != pathPut1 + @"\190_E658703.dll") { try { File.Copy(ReflexDLLPath[0], pathPut1 + @"\190_E658703.dll", true); } catch { } }
                    }
                }
            }
            catch { }

            // Runs even when no component folder was found, so the sl_sdk_0 config files are
            // written regardless.
            StreamlineConfig(NVSDKSnip);
        }

        /// <summary>
        /// Creates sl_sdk_0\versions\&lt;snip&gt;\files with seven subfolders named like the DLL
        /// copies. It writes the SLConfig resource, with *sl* replaced by SLver, into
        /// nvngx_package_config.txt in each subfolder. Directory.CreateDirectory creates any
        /// missing parents and does nothing for a folder that already exists.
        /// </summary>
        public void StreamlineConfig(string NVSDKSnip)
        {
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip);
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files");
            }
            catch { }
            try
            {
                // The seven subfolder names match the seven DLL names used by
                // StreamlineSDKInstallation, without the extension.
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\1A0_E658703");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\1B0_E658703");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\140_E658703");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\160_E658703");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\170_E658703");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\180_E658703");
            }
            catch { }
            try
            {
                Directory.CreateDirectory(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\190_E658703");
            }
            catch { }

            // nvngx_config is reused as the buffer here, so this overwrites any text it held; the
            // caller refills it afterwards.
            nvngx_config.Text = Properties.Resources.SLConfig.Replace("*sl*", SLver);

            // Each old config is deleted before it is written. File.Delete does not throw for a
            // missing file, and any other failure is ignored.
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\1A0_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\1B0_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\140_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\160_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\170_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\180_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }
            try
            {
                File.Delete(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\190_E658703" + @"\nvngx_package_config.txt");
            }
            catch
            {
            }

            // Each write stands alone, so one failing folder does not stop the others.
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\1A0_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\1B0_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\140_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\160_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\170_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\180_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }
            try
            {
                StreamWriter sw = new StreamWriter(CDNTemporaryPath + @"\sl_sdk_0" + @"\versions" + @"\" + NVSDKSnip + @"\files" + @"\190_E658703" + @"\nvngx_package_config.txt");
                sw.Write(nvngx_config.Text);
                sw.Close();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Walks FolderCount levels up from inputPath with Directory.GetParent and returns the
        /// resulting full path. At the root it stops early and returns the highest path reached,
        /// and with a count of 0 it returns the input unchanged. For a file inside a files folder
        /// with a count of 1, it returns that files folder.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            string BackPath = inputPath;
            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(BackPath) != null)
                    {
                        BackPath = Directory.GetParent(BackPath).FullName;
                    }
                    else
                    {
                        return BackPath;
                    }
                }
            }
            catch { }
            return BackPath;
        }
        /// <summary>
        /// Cancels any close, including the title-bar button, while a run is active or the step
        /// timer is running. The Cancel/Close button and the ending states clear IsRun and stop the
        /// timer before closing.
        /// </summary>
        private void NGXUpdateWindows_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsRun || NGXTimer.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Sets NGXpath to the updater executable. It first tries the folder named by the driver's
        /// NGXPath registry value. Otherwise it scans the top-level folders of the driver store and
        /// uses the first one that holds nvngx_update.exe. NGXpath ends up empty when neither
        /// search finds it.
        /// </summary>
        public void FileRepositoryListsUpdates()
        {
            FileRepositoryLists.Items.Clear();
            // When the registry lookup returns empty, this becomes just \nvngx_update.exe, which
            // is then tested like any other path.
            string FillPathdriver = NGXCorePath() + "\\nvngx_update.exe";
            if (File.Exists(FillPathdriver) == true)
            {
                NGXpath = FillPathdriver;
                return;
            }

            string[] dirstring = null;
            try
            {
                // Only the top level is listed. With several driver packages present, the first
                // matching folder GetDirectories returns wins.
                dirstring = Directory.GetDirectories(@"C:\Windows\System32\DriverStore\FileRepository", "*.*",
                                                         SearchOption.TopDirectoryOnly);
            }
            catch { }

            try
            {
                if (dirstring != null)
                {
                    if (dirstring.Length > 0)
                    {
                        for (int i = 0; i < dirstring.Length; i++)
                        {
                            if (File.Exists(dirstring[i] + "\\nvngx_update.exe"))
                            {
                                FileRepositoryLists.Items.Add(dirstring[i] + "\\nvngx_update.exe");
                                // The break keeps the list to a single entry.
                                break;
                            }
                        }
                    }
                }
            }
            catch { }
            // Reset before the lookup, so an earlier value cannot survive a search that finds
            // nothing.
            NGXpath = string.Empty;
            if (FileRepositoryLists.Items.Count > 0)
            {
                NGXpath = FileRepositoryLists.Items[0].ToString();
            }
        }

        /// <summary>
        /// Turns a version string into a decimal folder name. The major part is written in hex,
        /// then minor and patch each as two hex digits, and the result is parsed back as one hex
        /// number. For 310.2.1: 310 gives 136, 2 gives 02 and 1 gives 01, so hex 1360201 =
        /// 20316673, which equals 310×65536 + 2×256 + 1. Null, blank or unparsable input returns
        /// empty.
        /// </summary>
        public string NVAppSnipVersion(string DlssSnipVersion)
        {
            decimal version = 0;
            decimal minmajoy = 0;
            decimal minmajoy2 = 0;
            try
            {
                if (!String.IsNullOrEmpty(DlssSnipVersion) && !String.IsNullOrWhiteSpace(DlssSnipVersion) && DlssSnipVersion != string.Empty)
                {
                    string[] split = null;
                    // A comma-separated form such as 310,2,1 is read the same way as the dotted
                    // form.
                    if (DlssSnipVersion.Contains(","))
                    {
                        try
                        {
                            split = DlssSnipVersion.Split(',');
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            split = DlssSnipVersion.Split('.');
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        if (split != null)
                        {
                            if (split.Length > 0)
                            {
                                try
                                {
                                    // Missing or non-numeric parts stay 0, because each index or
                                    // format error is caught. For "310" alone this gives 310, 0,
                                    // 0, then hex 1360000, which is 20316160.
                                    version = Convert.ToInt64(split[0]);
                                }
                                catch { }
                                try
                                {
                                    minmajoy = Convert.ToInt64(split[1]);
                                }
                                catch { }
                                try
                                {
                                    minmajoy2 = Convert.ToInt64(split[2]);
                                }
                                catch { }

                                string hex = string.Empty;
                                string padding1 = string.Empty;
                                string padding2 = string.Empty;
                                string hexvColsB = string.Empty;
                                string hexvCols = string.Empty;

                                try
                                {
                                    hexvColsB = Convert.ToString((int.Parse(minmajoy.ToString())), 16);
                                }
                                catch { }
                                try
                                {
                                    hexvCols = Convert.ToString((int.Parse(minmajoy2.ToString())), 16);
                                }
                                catch { }

                                // Padding is added only for a single hex digit. A part of 256 or
                                // more therefore adds three digits and pushes the major part
                                // further left: 1.256.0 gives hex 110000, which is 1114112.
                                if (hexvColsB.ToString().Length < 2)
                                {
                                    padding1 = "0";
                                }
                                if (hexvCols.ToString().Length < 2)
                                {
                                    padding2 = "0";
                                }

                                try
                                {
                                    hex = Convert.ToString((int.Parse(version.ToString())), 16) + padding1 + hexvColsB + padding2 + hexvCols;
                                }
                                catch { }

                                int decValue = -1;
                                try
                                {
                                    // If the hex string cannot be converted, for example because
                                    // it is too long for Int32, the catch sets -1 and the method
                                    // returns empty. The version 0.0.0 gives hex 00000 and returns
                                    // "0".
                                    decValue = Convert.ToInt32(hex, 16);
                                }
                                catch { decValue = -1; }
                                if (decValue == -1)
                                {
                                    return string.Empty;
                                }
                                else
                                {
                                    return decValue.ToString();
                                }
                            }

                        }
                    }
                    catch { }
                }
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Removes delPath and everything under it. Directory.Delete is tried first. If it throws,
        /// or the folder still exists afterwards, cmd.exe runs rd /q /s on the quoted path. A
        /// folder that does not exist leads to no action.
        /// </summary>
        public void DelRootProgram(string delPath)
        {
            bool DeleteFailStateCMD = false;

            if (Directory.Exists(delPath))
            {
                try
                {
                    Directory.Delete(delPath, true);
                }
                catch
                {
                    DeleteFailStateCMD = true;
                }
            }
            if (DeleteFailStateCMD || Directory.Exists(delPath))
            {
                // The fallback is skipped for a path that contains a double quote. The path is
                // wrapped in quotes on the command line, and an embedded quote would end that
                // quoting early.
                if (delPath.IndexOf('"') < 0)
                {
                    try
                    {
                        Process p = new Process()
                        {
                            StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\cmd.exe", Arguments = @"/c rd /q /s " + "\"" + delPath + "\"" },
                        };
                        p.Start();
                        // Waits at most 6000 ms. The method returns after that whether or not rd
                        // has finished, and its result is not checked.
                        p.WaitForExit(6000);
                        p.Close();
                    }
                    catch { }
                }
            }
        }
    }
}
