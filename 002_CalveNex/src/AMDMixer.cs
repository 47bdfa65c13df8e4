/*
 * Runs a fixed-size dialog that merges driver packages placed under the UWPdrivers folder beside
 * the executable into an installer tree at <installer>\Packages\Drivers\<displayPath>\WT6A_INF.
 * DriverFinder lists each amdkmdag.sys found there. The selection handler reads that file's
 * version and decides whether the two merge buttons are usable. "Start Merge (All)" goes through
 * MergeDriverFiles and CopyMixTimer, whose first tick clears the target and whose later ticks copy
 * one file each. The kernel-plus-DCH button goes through MixDriverFinder and MixerTimer, which
 * overwrite the selected package's files with installer copies before MergeDriverFiles2 copies the
 * whole package over in one call. Both paths disable the controls and hold isClose false so
 * EasyGoClosing vetoes closing, and both end by calling ScanInfAsync on the setup control and
 * closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace CalveNex
{
    /// <summary>
    /// Work runs on the UI thread through two WinForms timers, so each tick does one bounded step
    /// and the dialog keeps repainting between steps.
    /// </summary>
    public class AMDMixer : Form
    {
        // Class var
        private SetupControl setup;
        // Timer
        public int Run=0;
        // Copy intervals
        public int CopyMax=0;
        /// <summary>
        /// Index into GetAllFilesList of the next file AutoCopyFiles will copy; copying continues
        /// while it is below CopyMax, the list length captured in step 0 of CopyProcessor.
        /// </summary>
        public int CopyFileValue=0;
        /// <summary>
        /// Phase of CopyProcessor: 0 prepares the target and builds the file list, and 1 copies one
        /// file per tick. MergeDriverFiles sets it to 0 before starting the timer, and every exit
        /// of the copy sets it back to 0.
        /// </summary>
        public int StepCopy=0;
        /// <summary>
        /// Full paths of every file, recursively, under the selected package folder. It is filled
        /// in step 0 and read by index in AutoCopyFiles, so its order is the copy order.
        /// </summary>
        private string[] GetAllFilesList;

        /// <summary>
        /// Container that owns both timers, because InitializeComponent creates them with it;
        /// Dispose releases it.
        /// </summary>
        private IContainer components;

        private TextBox CustomInstallerPath;
        private ComboBox PreviewDriverList;
        private Button SearcherUWPinf;
        private Button MergeBtn;
        private TextBox KmdVer;
        private Label drvPath;
        private GroupBox PreviewGP;
        private Label prevDrv;
        private Button CloseBtn;
        private Button BrowseBtn;
        private Label State;
        /// <summary>
        /// Hidden work queue for the kernel-plus-DCH merge. InitializeComponent makes it invisible
        /// and tiny, and MixDriverFinder fills it with bare file names that MixerTimer walks.
        /// </summary>
        private ListBox driverList;
        private Button MixerBtn;
        /// <summary>
        /// Its Interval is never set, so it ticks at the WinForms default of 100 ms, copying one
        /// queued file per tick.
        /// </summary>
        private Timer MixerTimer;
        private ProgressBar CopyProgress;
        /// <summary>
        /// Ticks every 250 ms, as set in InitializeComponent, and drives CopyProcessor, one file
        /// per tick after the preparation tick.
        /// </summary>
        private Timer CopyMixTimer;
        /// <summary>
        /// False while a merge is in progress. EasyGoClosing cancels any close while it is false,
        /// so each finishing path sets it to true before calling Close.
        /// </summary>
        private bool isClose=true;
        /// <summary>
        /// Subfolder name under WT6A_INF that supplies replacement files during the kernel-plus-DCH
        /// merge.
        /// </summary>
        public string infName = string.Empty;
        /// <summary>
        /// Source folder for MixerTimer copies: WT6A_INF\&lt;infName&gt; inside the installer tree.
        /// </summary>
        public string UWPCopy = string.Empty;
        /// <summary>
        /// Target folder for MixerTimer copies: the directory that holds the selected amdkmdag.sys.
        /// </summary>
        public string UWPMerge = string.Empty;
        /// <summary>
        /// Folder name between Packages\Drivers and WT6A_INF in every installer path; the
        /// constructor replaces the "Display" default.
        /// </summary>
        private string displayPathOut = "Display";

        /// <summary>
        /// Only the directory of Driver is kept, in CustomInstallerPath, and every installer path
        /// is later rebuilt from that text. Inf names the WT6A_INF subfolder used as the copy
        /// source for the kernel-plus-DCH merge, and displayPath names the folder under
        /// Packages\Drivers. A non-empty SubTitle is appended to the caption in parentheses, e.g.
        /// "Preview Drivers Merge Tool (X)".
        /// </summary>
        public AMDMixer(SetupControl control,string Driver,string Inf,string displayPath,string SubTitle)
        {
            this.InitializeComponent();
            if (SubTitle != string.Empty)
            {
                this.Text = this.Text + " (" + SubTitle + ")";
            }
            this.infName = Inf;
            this.setup = control;
            this.displayPathOut = displayPath;
            // The veto applies to the Cancel button and the window's close box alike.
            this.FormClosing += EasyGoClosing;
            this.MixerTimer.Tick += new EventHandler(this.TimerEventProcessor);
            this.CopyMixTimer.Tick += new EventHandler(this.CopyProcessor);
            this.CustomInstallerPath.Text = Path.GetDirectoryName(Driver);
            // A failed create is ignored; DriverFinder then finds no folder and leaves the driver
            // list empty and disabled. The search at the end of the constructor fills the list
            // before the form is shown.
            if (!Directory.Exists(Application.StartupPath + "\\UWPdrivers"))
            {
                try
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\UWPdrivers");
                }
                catch { }
            }
            // Initial driver files
            this.SearcherUWPinf_Click(null, null);
        }

        /// <summary>
        /// Cancels the close while isClose is false or either timer is still enabled. Any one of
        /// the three conditions would block a finishing path's own Close call, so those paths stop
        /// their timer and set isClose to true first.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            if(this.isClose == false || this.MixerTimer.Enabled == true || this.CopyMixTimer.Enabled == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Source package folder captured in step 0; copying starts only when this and parInputPath
        /// are both non-empty.
        /// </summary>
        string parUWPDefault = string.Empty;
        /// <summary>
        /// Target WT6A_INF folder captured in step 0 alongside parUWPDefault.
        /// </summary>
        string parInputPath = string.Empty;
        /// <summary>
        /// Tick handler of CopyMixTimer. Step 0 runs once per merge: it deletes stale files in the
        /// target, moves numbered installer folders out and lists the source files. On success it
        /// sets StepCopy to 1, and the same tick falls through to copy the first file; otherwise it
        /// stops the timer and restores the controls.
        /// </summary>
        private void CopyProcessor(Object myObject, EventArgs myEventArgs)
        {
            if(this.StepCopy == 0)
            {
                // Resetting the counters and paths first means a failure anywhere below leaves
                // them empty, which sends the check after this block into the error branch.
                this.CopyMax = 0;
                this.CopyProgress.Value = this.CopyFileValue = 0;
                this.CopyProgress.Maximum = 100;
                this.parInputPath = this.parUWPDefault = string.Empty;
                GetAllFilesList = null;
                if (this.PreviewDriverList.SelectedIndex >= 0)
                {
                    this.State.Text = "Processing...";
                    // The chained assignment disables every action control and sets isClose to
                    // false in one statement, so the form cannot be closed and a second merge
                    // cannot start while step 0 runs.
                    this.MergeBtn.Enabled = this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.MixerBtn.Enabled = this.isClose = false;
                    // For installer root C:\Pkg and displayPath "Display" this gives
                    // C:\Pkg\Packages\Drivers\Display\WT6A_INF.
                    string inputPath = this.CustomInstallerPath.Text + "\\Packages\\Drivers\\"+this.displayPathOut+"\\WT6A_INF";
                    try
                    {
                        // Combo entries are paths relative to UWPdrivers with a leading backslash,
                        // so plain concatenation forms the full path, and climbing two levels from
                        // the .sys file gives the package folder. Example:
                        // ...\UWPdrivers\Pack\Set\B1\amdkmdag.sys becomes ...\UWPdrivers\Pack\Set,
                        // whose subfolders, such as B1, are listed here.
                        string[] FolderList = Directory.GetDirectories(GetUpperDirectory(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString(), 2));
                        string[] InFolderList = Directory.GetDirectories(inputPath);
                        if(FolderList.Length > 0)
                        {
                            for (int i = 0; i < FolderList.Length; i++)
                            {
                                string FolderName = FolderList[i];
                                // Paths of three characters or fewer are used whole.
                                if (FolderName.Length > 3)
                                {
                                    try
                                    {
                                        // Keeps the last segment with its leading backslash, e.g.
                                        // ...\Set\B1 becomes "\B1", so it can be appended straight
                                        // to inputPath.
                                        FolderName = FolderList[i].Substring(FolderList[i].LastIndexOf("\\"), FolderList[i].Length - FolderList[i].LastIndexOf("\\"));
                                    }
                                    catch { }
                                }

                                // A target folder with the same name as a source folder has its
                                // top-level files deleted so the later copy supplies them fresh;
                                // its subfolders are left in place.
                                if (Directory.Exists(inputPath + FolderName))
                                {
                                    try
                                    {
                                        System.IO.DirectoryInfo RemoveFolder = new DirectoryInfo(inputPath + FolderName);
                                        foreach (FileInfo file in RemoveFolder.GetFiles())
                                        {
                                            file.Delete();
                                        }
                                    }
                                    catch { }
                                }
                                // This inner pass runs once for every source folder, comparing
                                // each target folder with the current source name.
                                if (InFolderList.Length > 0)
                                {
                                    // Move CCC to External
                                    for (int x = 0; x < InFolderList.Length; x++)
                                    {
                                        string GetFolderName = InFolderList[x];
                                        if (GetFolderName.Length > 3)
                                        {
                                            // Same trimming as above: ...\WT6A_INF\B7 becomes
                                            // "\B7".
                                            GetFolderName = InFolderList[x].Substring(InFolderList[x].LastIndexOf("\\"), InFolderList[x].Length - InFolderList[x].LastIndexOf("\\"));
                                        }
                                        // Substring(2) drops the backslash and the first letter,
                                        // so only names of one character followed by an integer
                                        // qualify. "\B7" gives "7" and passes; "\Setup" gives
                                        // "etup" and fails. A qualifying folder is handled on any
                                        // pass whose source name differs from its own, compared
                                        // case-insensitively.
                                        if(int.TryParse(GetFolderName.Substring(2, GetFolderName.Length - 2), out int ReData) == true && GetFolderName.ToLower().Equals(FolderName.ToLower()) == false)
                                        {
                                            // Before the folder is deleted, its ccc2_install.exe
                                            // is kept under StartupPath\CCCExternal\<name>, e.g.
                                            // CCCExternal\B7, and both folders are created as
                                            // needed.
                                            if (File.Exists(InFolderList[x] + "\\ccc2_install.exe") == true)
                                            {
                                                if (Directory.Exists(Application.StartupPath + "\\CCCExternal") == false)
                                                {
                                                    try
                                                    {
                                                        Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal");
                                                    }
                                                    catch { }
                                                }
                                                if (Directory.Exists(Application.StartupPath + "\\CCCExternal" + GetFolderName) == false)
                                                {
                                                    try
                                                    {
                                                        Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal" + GetFolderName);
                                                    }
                                                    catch { }
                                                }
                                                // An existing saved copy is not replaced here, so
                                                // the first one stored for a folder name is kept.
                                                if (File.Exists(Application.StartupPath + "\\CCCExternal" + GetFolderName + "\\ccc2_install.exe") == false)
                                                {
                                                    try
                                                    {
                                                        File.Copy(InFolderList[x] + "\\ccc2_install.exe", Application.StartupPath + "\\CCCExternal" + GetFolderName + "\\ccc2_install.exe",true);
                                                    }
                                                    catch { }
                                                }
                                            }
                                            try
                                            {
                                                string delProgram = InFolderList[x];
                                                // Removes the qualifying folder with its whole tree;
                                                // errors are ignored.
                                                DelRootProgram(delProgram);
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                            // Runs only when the package has subfolders; it deletes the loose
                            // files directly in WT6A_INF and leaves its subfolders.
                            if (Directory.Exists(inputPath))
                            {
                                try
                                {
                                    System.IO.DirectoryInfo RemoveFolder = new DirectoryInfo(inputPath);
                                    foreach (FileInfo file in RemoveFolder.GetFiles())
                                    {
                                        file.Delete();
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        // Recomputes the package folder because the earlier value is local to the
                        // cleanup block; the whole tree under it becomes the copy list.
                        string FolderPath = GetUpperDirectory(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString(), 2);
                        if (Directory.Exists(inputPath))
                        {
                            // Grab All Files Counts
                            try
                            {
                                GetAllFilesList = Directory.GetFiles(FolderPath, "*.*", System.IO.SearchOption.AllDirectories);
                            }
                            catch { }

                            // Only a non-empty list records CopyMax and the two paths; otherwise
                            // they stay empty from the reset above.
                            if (GetAllFilesList.Length > 0)
                            {
                                this.CopyMax = GetAllFilesList.Length;
                                this.CopyProgress.Value = this.CopyFileValue = 0;
                                // Progress Maximum equals the file count, and AutoCopyFiles sets
                                // Value to the index of the file being copied.
                                this.CopyProgress.Maximum = GetAllFilesList.Length;
                                this.parInputPath = inputPath;
                                this.parUWPDefault = FolderPath;
                            }
                        }
                    }
                    catch { }
                }
                // All four conditions must hold for the copy phase; e.g. a package folder with 40
                // files sets CopyMax to 40 and StepCopy to 1.
                if(this.parInputPath != string.Empty && this.parUWPDefault != string.Empty && GetAllFilesList.Length > 0 && this.CopyMax > 0)
                {
                    this.StepCopy = 1;
                }
                else
                {
                    // Error path: the timer is stopped first so no further tick re-enters step 0.
                    // Then the selection handler recomputes which merge buttons are usable, and
                    // the remaining controls and isClose are restored before the message is shown.
                    this.CopyMixTimer.Stop();
                    this.State.Text = "ERROR!";
                    this.setup.ScanInfAsync();
                    this.StepCopy = 0;
                    this.isClose = true;
                    this.PreviewDriverList_SelectedIndexChanged(null, null);
                    this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                    MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Reached in the same tick in which step 0 succeeded, and on every later tick while
            // StepCopy stays 1.
            if(this.StepCopy == 1)
            {
                AutoCopyFiles(this.parUWPDefault, this.parInputPath);
            }
        }

        /// <summary>
        /// Tick handler of MixerTimer. While Run is below the queue length, it copies the queued
        /// file name from UWPCopy over the same name in UWPMerge if the source has it, and skips
        /// names missing from the source. On the tick where Run reaches the count, it saves
        /// ccc2_install.exe, stops the timer and hands over to MergeDriverFiles2.
        /// </summary>
        private void TimerEventProcessor(Object myObject,EventArgs myEventArgs)
        {
            this.State.Text = "Processing...";
            if (this.Run < this.driverList.Items.Count)
            {
                string CopyFile = this.driverList.Items[this.Run].ToString();
                // Only files the installer folder actually holds are copied. The package keeps its
                // own version of every other file, including the six kernel names that
                // MixDriverFinder left out of the queue.
                if (File.Exists(this.UWPCopy + "\\" + CopyFile))
                {
                    try
                    {
                        File.Copy(this.UWPCopy + "\\" + CopyFile, this.UWPMerge + "\\" + CopyFile, true);
                    }
                    catch { }
                }
            }
            if (this.Run >= this.driverList.Items.Count)
            {
                // If the merged folder has ccc2_install.exe, a copy goes to a folder under
                // StartupPath\CCCExternal before MergeDriverFiles2 deletes the package.
                if (File.Exists(this.UWPMerge + "\\ccc2_install.exe"))
                {
                    if (Directory.Exists(Application.StartupPath + "\\CCCExternal") == false)
                    {
                        try
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal");
                        }
                        catch { }
                    }
                    // KmdVer holds the selected .sys file version read by the selection handler,
                    // so the saved copy is filed under that version string when one exists.
                    string KmdVersion = this.KmdVer.Text;
                    if (KmdVersion == string.Empty)
                    {
                        string FolderName = "CCC_";
                        // x is always y + 1, so the condition always holds and the loop only ends
                        // at the break; y counts 0, 1, 2 and the first CCC_y without
                        // ccc2_install.exe is chosen. Example: CCC_0 and CCC_1 hold the file and
                        // CCC_2 does not, so CCC_2 is created if missing and used.
                        for (int x = 1, y = 0; y < x; x++, y++)
                        {
                            if (!File.Exists(Application.StartupPath + "\\CCCExternal\\" + FolderName + y.ToString() + "\\ccc2_install.exe"))
                            {
                                if(Directory.Exists(Application.StartupPath + "\\CCCExternal\\" + FolderName + y.ToString()) == false)
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal\\" + FolderName + y.ToString());
                                    }
                                    catch { }
                                }
                                KmdVersion = FolderName + y.ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (Directory.Exists(Application.StartupPath + "\\CCCExternal\\" + KmdVersion) == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal\\" + KmdVersion);
                            }
                            catch { }
                        }
                    }
                    try
                    {
                        // Overwrites any file already saved under the same folder.
                        File.Copy(this.UWPMerge + "\\ccc2_install.exe", Application.StartupPath + "\\CCCExternal\\" + KmdVersion + "\\ccc2_install.exe",true);
                    }
                    catch { }
                }
                // The timer is stopped before the synchronous merge, so no further tick runs while
                // MergeDriverFiles2 blocks the UI thread and then closes the form.
                this.MixerTimer.Stop();
                this.MergeDriverFiles2();
            }

            // Progress Maximum is the queue length plus one. With 5 entries, ticks 1 to 5 set
            // Value to 1 through 5; the sixth tick does the final step and raises Run to 6, which
            // the guard skips.
            this.Run++;
            if (this.Run < this.CopyProgress.Maximum)
            {
                this.CopyProgress.Value = this.Run;
            }
        }

        /// <summary>
        /// Runs on selection changes and is also called directly with null arguments to recompute
        /// control states after each search, error or failed merge. The version box gets the
        /// selected file's FileVersion. Both merge buttons are enabled only when the installer's
        /// WT6A_INF folder exists and the selected .sys file still exists.
        /// </summary>
        private void PreviewDriverList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string KmdVer = string.Empty;
            if (this.PreviewDriverList.Items.Count > 0)
            {
                // A failure to read the version leaves the local empty, so the previous text is
                // not kept.
                if (this.PreviewDriverList.SelectedIndex >= 0 && System.IO.File.Exists(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString()))
                {
                    try
                    {
                        KmdVer = GetFileVer(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString());
                    }
                    catch { }
                }
                this.KmdVer.Text = KmdVer;
                if (Directory.Exists(this.CustomInstallerPath.Text + "\\Packages\\Drivers\\"+this.displayPathOut+"\\WT6A_INF") == false || System.IO.File.Exists(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString()) == false)
                {
                    this.MergeBtn.Enabled = this.MixerBtn.Enabled = false;
                }
                else
                {
                    this.MergeBtn.Enabled = this.MixerBtn.Enabled = true;
                }
            }
            else
            {
                this.KmdVer.Text = string.Empty;
                this.MergeBtn.Enabled = this.MixerBtn.Enabled = false;
            }
            // The read-only version box is enabled only when a version was found, so an empty box
            // is shown greyed.
            if (this.KmdVer.Text != string.Empty)
            {
                this.KmdVer.Enabled = true;
            }
            else
            {
                this.KmdVer.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the FileVersion from the file's version resource, or an empty string if reading
        /// it throws.
        /// </summary>
        public string GetFileVer(string DLLpath)
        {
            try
            {
                return FileVersionInfo.GetVersionInfo(DLLpath).FileVersion;
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Entry point of the kernel-plus-DCH merge. It resolves UWPMerge as the folder holding the
        /// selected .sys file and UWPCopy as WT6A_INF\&lt;infName&gt;, queues the package's file
        /// names in driverList and starts MixerTimer. Each failure branch restores the
        /// selection-driven button states and shows the same message.
        /// </summary>
        public void MixDriverFinder()
        {
            this.UWPMerge = string.Empty;
            string UWPMerge = string.Empty;
            try
            {
                UWPMerge = Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString();
                // Cutting at the last backslash yields the directory of the .sys file, e.g.
                // ...\Pack\Set\B1\amdkmdag.sys gives ...\Pack\Set\B1. A missing selection throws
                // inside the try and leaves UWPMerge empty, which fails the existence check below.
                this.UWPMerge = UWPMerge.Substring(0, UWPMerge.LastIndexOf("\\"));
            }
            catch { }
            string KmdAG = string.Empty;
            try
            {
                KmdAG = Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString();
            }
            catch { }
            this.UWPCopy = string.Empty;
            try
            {
                this.UWPCopy = this.CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + this.infName;
            }
            catch { }
            // All three paths must exist before any control is disabled; the final else branch
            // leaves the controls alone because nothing was disabled yet.
            if (Directory.Exists(this.UWPMerge) == true && System.IO.File.Exists(KmdAG) == true && Directory.Exists(this.UWPCopy) == true)
            {
                // Disables the controls and holds isClose false for the duration of the timer run.
                this.MergeBtn.Enabled = this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.MixerBtn.Enabled = this.isClose = false;
                if (Directory.Exists(this.UWPMerge) == true)
                {
                    this.driverList.Items.Clear();
                    try
                    {
                        string[] PathInAllFiles = null;
                        try
                        {
                            // Lists files in UWPMerge and all its subfolders; only the file name
                            // of each is queued.
                            PathInAllFiles = Directory.GetFiles(this.UWPMerge, "*.*", System.IO.SearchOption.AllDirectories);
                        }
                        catch { }
                        if (PathInAllFiles.Length > 0)
                        {
                            for (int g = 0; g < PathInAllFiles.Length; g++)
                            {
                                string tmpDriver = System.IO.Path.GetFileName(PathInAllFiles[g]);
                                // These six names, compared case-insensitively, are never queued,
                                // so the package keeps its own copies of them; every other file
                                // can be replaced from the installer.
                                if (tmpDriver.ToLower().Equals("amdkernelevents.mc") == false && tmpDriver.ToLower().Equals("amdkmdag.sys") == false && tmpDriver.ToLower().Equals("aticfx32.dll") == false && tmpDriver.ToLower().Equals("aticfx64.dll") == false && tmpDriver.ToLower().Equals("aticfxstub32.dll") == false && tmpDriver.ToLower().Equals("aticfxstub64.dll") == false)
                                {
                                    try
                                    {
                                        this.driverList.Items.Add(tmpDriver);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch { }
                    if (this.driverList.Items.Count <= 0)
                    {
                        this.driverList.Enabled = false;
                    }
                    else
                    {
                        this.driverList.Enabled = true;
                    }
                    if (this.driverList.Items.Count > 0)
                    {
                        if (this.PreviewDriverList.Items.Count > 0)
                        {
                            this.UWPCopy = string.Empty;
                            try
                            {
                                this.UWPCopy = this.CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + this.infName;
                            }
                            catch { }
                            if (Directory.Exists(this.UWPCopy) == true)
                            {
                                this.Run = 0;
                                this.CopyProgress.Value = 0;
                                // One extra step on the progress bar covers the final tick that
                                // saves ccc2_install.exe and starts MergeDriverFiles2.
                                this.CopyProgress.Maximum = this.driverList.Items.Count + 1;
                                this.MixerTimer.Start();
                            }
                            else
                            {
                                // Reached if the installer folder is gone by the time of this
                                // second check; restores controls and reports.
                                this.PreviewDriverList_SelectedIndexChanged(null, null);
                                this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                                MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Same recovery when the combo holds no entries.
                            this.PreviewDriverList_SelectedIndexChanged(null, null);
                            this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                            MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Same recovery when nothing was queued, e.g. the package holds only the
                        // six excluded kernel files.
                        this.PreviewDriverList_SelectedIndexChanged(null, null);
                        this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                        MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    this.driverList.Items.Clear();
                    this.PreviewDriverList_SelectedIndexChanged(null, null);
                    this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                    MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Nothing was disabled on this path, so only the list and the button states are
                // reset.
                this.driverList.Items.Clear();
                this.PreviewDriverList_SelectedIndexChanged(null, null);
                MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the combo from every amdkmdag.sys, matched case-insensitively, found anywhere
        /// under StartupPath\UWPdrivers, skipping paths inside $RECYCLE.BIN. Entries keep the path
        /// with the UWPdrivers prefix removed, e.g. "\Pack\Set\B1\amdkmdag.sys", which is why other
        /// methods append the entry straight after "\\UWPdrivers". The first entry is selected, and
        /// the selection handler then sets the version box and the merge buttons.
        /// </summary>
        public void DriverFinder()
        {
            string UWPPath = System.Windows.Forms.Application.StartupPath + "\\UWPdrivers";
            // The merge buttons are disabled here and not re-enabled at the end; the selection
            // handler decides them.
            this.SearcherUWPinf.Enabled = this.MergeBtn.Enabled = this.BrowseBtn.Enabled = this.CloseBtn.Enabled = this.MixerBtn.Enabled = this.isClose = false;
            if (Directory.Exists(UWPPath) == true)
            {
                this.PreviewDriverList.Items.Clear();
                try
                {
                    string[] PathInAllFiles = null;
                    try
                    {
                        // Only .sys files are listed; the name filter below keeps the kernel
                        // driver files.
                        PathInAllFiles = Directory.GetFiles(UWPPath, "*.sys", System.IO.SearchOption.AllDirectories);
                    }
                    catch { }
                    if (PathInAllFiles.Length > 0)
                    {
                        for (int g = 0; g < PathInAllFiles.Length; g++)
                        {
                            string tmpDriver = Path.GetFileNameWithoutExtension(PathInAllFiles[g]);
                            string tmpPath = Path.GetDirectoryName(PathInAllFiles[g]);
                            if (tmpDriver.ToLower().Equals("amdkmdag") == true && tmpPath.ToUpper().Contains("\\$RECYCLE.BIN\\") == false)
                            {
                                try
                                {
                                    // Replace removes the StartupPath\UWPdrivers prefix wherever
                                    // it occurs in the path.
                                    this.PreviewDriverList.Items.Add(PathInAllFiles[g].Replace(Application.StartupPath + "\\UWPdrivers", String.Empty));
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
                // After Items.Clear nothing is selected, so this selects the first entry; on an
                // empty list the assignment throws and the error is ignored.
                if (this.PreviewDriverList.SelectedIndex < 0)
                {
                    try
                    {
                        this.PreviewDriverList.SelectedIndex = 0;
                    }
                    catch { }
                }
                if (this.PreviewDriverList.Items.Count <= 0)
                {
                    this.PreviewDriverList.Enabled = false;
                }
                else
                {
                    this.PreviewDriverList.Enabled = true;
                }
            }
            else
            {
                this.PreviewDriverList.Items.Clear();
                this.PreviewDriverList.Enabled = false;
            }
            // Called explicitly because no selection event fires when the list is empty or the
            // folder is missing.
            this.PreviewDriverList_SelectedIndexChanged(null, null);
            this.SearcherUWPinf.Enabled = this.BrowseBtn.Enabled = this.CloseBtn.Enabled = this.isClose = true;
        }

        /// <summary>
        /// Copies one file per call, the one at CopyFileValue, from SourcePath to the same relative
        /// path under TargetPath, creating missing folders and replacing an existing file. Once
        /// CopyFileValue reaches CopyMax, or if either root folder is missing, it stops
        /// CopyMixTimer, calls ScanInfAsync, resets StepCopy and isClose, and closes the form. The
        /// two exits differ only in the label text, Finish! or ERROR!.
        /// </summary>
        public void AutoCopyFiles(string SourcePath,string TargetPath)
        {
            this.State.Text = "Processing...";
            string[] GetPathArys = null;
            if (Directory.Exists(SourcePath) == true && Directory.Exists(TargetPath) == true)
            {
                if (this.CopyMax > 0 && this.CopyFileValue < this.CopyMax)
                {
                    // Removing the source root gives the relative path, e.g. ...\Pack\Set\B1\a.inf
                    // with SourcePath ...\Pack\Set gives "\B1\a.inf".
                    string GetFilePath = GetAllFilesList[this.CopyFileValue].Replace(SourcePath,string.Empty);
                    try
                    {
                        GetPathArys = GetFilePath.Split(new Char[] { '\\' });
                    }
                    catch { }
                    string GetFolderPath = TargetPath;
                    // Splitting "\B1\a.inf" gives "", "B1" and "a.inf". Every part but the last is
                    // appended in turn, so TargetPath\ and then TargetPath\B1 are created if
                    // missing.
                    for (int i = 0; i < (GetPathArys.Length - 1); i++)
                    {
                        GetFolderPath = GetFolderPath + "\\" + GetPathArys[i];
                        if (Directory.Exists(GetFolderPath) == false)
                        {
                            try
                            {
                                Directory.CreateDirectory(GetFolderPath);
                            }
                            catch { }
                        }
                    }
                    // Appending the relative path, which starts with a backslash, gives
                    // TargetPath\B1\a.inf.
                    string GetFileCopyTo = TargetPath + GetFilePath;
                    // An existing file is deleted first; the Copy below is also told to overwrite.
                    if (File.Exists(GetFileCopyTo) == true)
                    {
                        try
                        {
                            File.Delete(GetFileCopyTo);
                        }
                        catch { }
                    }
                    try
                    {
                        File.Copy(GetAllFilesList[this.CopyFileValue], GetFileCopyTo,true);
                    }
                    catch { }
                    try
                    {
                        // Value is the index of the file just copied, which stays below Maximum,
                        // the file count.
                        this.CopyProgress.Value = this.CopyFileValue;
                    }
                    catch { }
                    // The call after the last file finds CopyFileValue equal to CopyMax and takes
                    // the finishing branch, so finishing costs one extra tick.
                    this.CopyFileValue++;
                }
                else
                {
                    // Stopping the timer and setting isClose before Close lets EasyGoClosing allow
                    // the close.
                    this.CopyMixTimer.Stop();
                    this.State.Text = "Finish!";
                    this.setup.ScanInfAsync();
                    this.StepCopy = 0;
                    this.isClose = true;
                    this.Close();
                }
            }
            else
            {
                this.CopyMixTimer.Stop();
                this.State.Text = "ERROR!";
                this.setup.ScanInfAsync();
                this.StepCopy = 0;
                this.isClose = true;
                this.Close();
            }
        }

        /// <summary>
        /// Entry point of "Start Merge (All)". It only checks that WT6A_INF\&lt;infName&gt; and the
        /// selected .sys file exist, then starts CopyMixTimer at step 0; the controls are disabled
        /// in that first tick.
        /// </summary>
        public void MergeDriverFiles()
        {
            this.UWPCopy = string.Empty;
            try
            {
                this.UWPCopy = this.CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + this.infName;
            }
            catch { }
            string KmdAG = string.Empty;
            try
            {
                KmdAG = Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString();
            }
            catch { }
            if (Directory.Exists(this.UWPCopy) == true && System.IO.File.Exists(KmdAG) == true)
            {
                // StepCopy is set to 0 so the first tick runs the preparation step.
                this.StepCopy = 0;
                this.CopyMixTimer.Start();
            }
            else
            {
                this.PreviewDriverList_SelectedIndexChanged(null, null);
                this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Synchronous final step of the kernel-plus-DCH merge, called from the last MixerTimer
        /// tick. It repeats the cleanup of CopyProcessor step 0, copies the whole package tree into
        /// WT6A_INF in one CopyAll call, then deletes the package's top folder under UWPdrivers.
        /// The UI thread is busy for the whole copy.
        /// </summary>
        public void MergeDriverFiles2()
        {
            this.UWPCopy = string.Empty;
            try
            {
                this.UWPCopy = this.CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + this.infName;
            }
            catch { }
            string KmdAG = string.Empty;
            try
            {
                KmdAG = Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString();
            }
            catch { }
            if (Directory.Exists(this.UWPCopy) == true && System.IO.File.Exists(KmdAG) == true)
            {
                this.State.Text = "Processing...";
                this.MergeBtn.Enabled = this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.MixerBtn.Enabled = this.isClose = false;
                string inputPath = this.CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF";
                try
                {
                    // Same cleanup as CopyProcessor step 0. Same-named target folders lose their
                    // top-level files, and numbered folders other than the current source name are
                    // deleted after their ccc2_install.exe is saved. Loose files in WT6A_INF are
                    // then removed.
                    string[] FolderList = Directory.GetDirectories(GetUpperDirectory(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString(), 2));
                    string[] InFolderList = Directory.GetDirectories(inputPath);
                    if (FolderList.Length > 0)
                    {
                        for (int i = 0; i < FolderList.Length; i++)
                        {
                            string FolderName = FolderList[i];
                            if (FolderName.Length > 3)
                            {
                                try
                                {
                                    FolderName = FolderList[i].Substring(FolderList[i].LastIndexOf("\\"), FolderList[i].Length - FolderList[i].LastIndexOf("\\"));
                                }
                                catch { }
                            }

                            if (Directory.Exists(inputPath + FolderName))
                            {
                                try
                                {
                                    System.IO.DirectoryInfo RemoveFolder = new DirectoryInfo(inputPath + FolderName);
                                    foreach (FileInfo file in RemoveFolder.GetFiles())
                                    {
                                        file.Delete();
                                    }
                                }
                                catch { }
                            }
                            if (InFolderList.Length > 0)
                            {
                                // Move CCC to External
                                for (int x = 0; x < InFolderList.Length; x++)
                                {
                                    string GetFolderName = InFolderList[x];
                                    if (GetFolderName.Length > 3)
                                    {
                                        GetFolderName = InFolderList[x].Substring(InFolderList[x].LastIndexOf("\\"), InFolderList[x].Length - InFolderList[x].LastIndexOf("\\"));
                                    }
                                    // The same one-character-plus-integer test as in step 0: "\B7"
                                    // qualifies, "\Setup" does not.
                                    if (int.TryParse(GetFolderName.Substring(2, GetFolderName.Length - 2), out int ReData) == true && GetFolderName.ToLower().Equals(FolderName.ToLower()) == false)
                                    {
                                        if (File.Exists(InFolderList[x] + "\\ccc2_install.exe") == true)
                                        {
                                            if (Directory.Exists(Application.StartupPath + "\\CCCExternal") == false)
                                            {
                                                try
                                                {
                                                    Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal");
                                                }
                                                catch { }
                                            }
                                            if (Directory.Exists(Application.StartupPath + "\\CCCExternal" + GetFolderName) == false)
                                            {
                                                try
                                                {
                                                    Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal" + GetFolderName);
                                                }
                                                catch { }
                                            }
                                            if (File.Exists(Application.StartupPath + "\\CCCExternal" + GetFolderName + "\\ccc2_install.exe") == false)
                                            {
                                                try
                                                {
                                                    File.Copy(InFolderList[x] + "\\ccc2_install.exe", Application.StartupPath + "\\CCCExternal" + GetFolderName + "\\ccc2_install.exe", true);
                                                }
                                                catch { }
                                            }
                                        }
                                        try
                                        {
                                            string delProgram = InFolderList[x];
                                            DelRootProgram(delProgram);
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        if (Directory.Exists(inputPath))
                        {
                            try
                            {
                                System.IO.DirectoryInfo RemoveFolder = new DirectoryInfo(inputPath);
                                foreach (FileInfo file in RemoveFolder.GetFiles())
                                {
                                    file.Delete();
                                }
                            }
                            catch { }
                        }
                    }
                }
                catch { }
                // The copy and the source deletion run only with a selection, since both paths
                // come from the selected entry.
                if (this.PreviewDriverList.SelectedIndex >= 0)
                {
                    try
                    {
                        string FolderPath = GetUpperDirectory(Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString(), 2);
                        bool isCopied = false;
                        if (Directory.Exists(inputPath))
                        {
                            try
                            {
                                // Any exception from CopyAll leaves isCopied false, which keeps
                                // the source package from being deleted below.
                                CopyAll(new DirectoryInfo(FolderPath), new DirectoryInfo(inputPath));
                                isCopied = true;
                            }
                            catch { }
                        }
                        string GetDriverRoot = string.Empty;
                        try
                        {
                            GetDriverRoot = Application.StartupPath + "\\UWPdrivers" + this.PreviewDriverList.SelectedItem.ToString();
                            // Reduces the entry to a relative path and turns separators into '?',
                            // so the split yields the folder names: "Pack\Set\B1\amdkmdag.sys"
                            // becomes "Pack?Set?B1?amdkmdag.sys", whose element 0 is "Pack".
                            GetDriverRoot = GetDriverRoot.Replace(Application.StartupPath + "\\UWPdrivers\\",string.Empty);
                            GetDriverRoot = GetDriverRoot.Replace("\\","?");
                        }
                        catch { }
                        string[] GetPathArys = null;
                        try
                        {
                            GetPathArys = GetDriverRoot.Split(new Char[] { '?' });
                        }
                        catch { }
                        // Deletes StartupPath\UWPdrivers\Pack, the top folder of the merged
                        // package, only after a successful copy.
                        if (isCopied && GetPathArys != null && GetPathArys[0].Length > 0)
                        {
                            string DelProgramPath = Application.StartupPath + "\\UWPdrivers\\" + GetPathArys[0];
                            DelRootProgram(DelProgramPath);
                        }
                    }
                    catch { }
                }
                // Finish is reported and the form closed whether or not isCopied was set; the flag
                // gates only the deletion.
                this.State.Text = "Finish!";
                this.setup.ScanInfAsync();
                this.isClose = true;
                this.Close();
            }
            else
            {
                this.PreviewDriverList_SelectedIndexChanged(null, null);
                this.PreviewGP.Enabled = this.CloseBtn.Enabled = this.BrowseBtn.Enabled = this.isClose = true;
                MessageBox.Show("Oops~~ No available driver files found.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies a tree depth-first, overwriting same-named files. Each subfolder is created under
        /// the target and filled before the files at the current level are copied. Exceptions are
        /// not caught here, so the first failure ends the copy and reaches the caller.
        /// </summary>
        private void CopyAll(DirectoryInfo oOriginal, DirectoryInfo oFinal)
        {
            foreach (DirectoryInfo subDir in oOriginal.GetDirectories())
            {
                CopyAll(subDir, oFinal.CreateSubdirectory(subDir.Name));
            }
            foreach (FileInfo file in oOriginal.GetFiles())
            {
                file.CopyTo(oFinal.FullName + "\\" + file.Name, true);
            }
        }

        private void SearcherUWPinf_Click(object sender, EventArgs e)
        {
            this.DriverFinder();
        }

        /// <summary>
        /// Climbs FolderCount parent levels from inputPath. If a root is reached first it returns
        /// that root, and if Directory.GetParent throws it returns the last path reached. A count
        /// of 0 returns inputPath unchanged; with 2, ...\Set\B1\amdkmdag.sys becomes ...\Set.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            string newPath = inputPath;
            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(newPath) != null)
                    {
                        newPath = Directory.GetParent(newPath).FullName;
                    }
                    else
                    {
                        return newPath;
                    }
                }
            }
            catch { }
            return newPath; // default path
        }

        /// <summary>
        /// Handler of the "Start Merge (All)" button.
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            this.MergeDriverFiles();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens Explorer on StartupPath\UWPdrivers, creating the folder first if it is missing;
        /// any failure is ignored.
        /// </summary>
        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            string UWPdrivers = Application.StartupPath + "\\UWPdrivers";
            if (Directory.Exists(UWPdrivers) == true)
            {
                try
                {
                    Process.Start("Explorer.exe", "/e, " + UWPdrivers);
                }
                catch { }
            }
            else
            {
                try
                {
                    Directory.CreateDirectory(UWPdrivers);
                    Process.Start("Explorer.exe", "/e, " + UWPdrivers);
                }
                catch { }
            }
        }

        /// <summary>
        /// Handler of the "Merge (UWP Kernel + DCH)" button.
        /// </summary>
        private void MixerBtn_Click(object sender, EventArgs e)
        {
            this.MixDriverFinder();
        }

        /// <summary>
        /// Removes delPath with its whole tree. If Directory.Delete throws or the folder still
        /// exists afterwards, it falls back to cmd's rd /q /s, with no console window and with
        /// output redirected.
        /// </summary>
        public void DelRootProgram(string delPath)
        {
            bool isError = false;
            if (Directory.Exists(delPath) == true)
            {
                try
                {
                    Directory.Delete(delPath, true);
                }
                catch {
                    isError = true;
                }
            }
            // The fallback runs only for paths without a double quote or percent sign, because the
            // path is embedded in a quoted cmd argument. There a quote would end the quoting, and
            // a percent sign can trigger variable expansion.
            if ((isError == true || Directory.Exists(delPath) == true) && delPath.IndexOfAny(new char[] { '"', '%' }) < 0)
            {
                try
                {
                    Process RunCMD = new Process()
                    {
                        StartInfo = new ProcessStartInfo()
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = "C:\\Windows\\System32\\cmd.exe",
                            Arguments = "/c rd /q /s \"" + delPath + "\""
                        }
                    };
                    RunCMD.Start();
                    // Waits at most 6000 ms; Close then releases the process handle, and the
                    // method returns whether or not rd has finished.
                    RunCMD.WaitForExit(6000);
                    RunCMD.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// The components container owns both timers, so disposing it releases them along with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: a fixed dialog of 525x195 whose minimum and maximum sizes are equal.
        /// driverList is invisible and placed outside the group's bounds, and CopyMixTimer is set
        /// to 250 ms. The click handlers of the four group buttons and Cancel are wired here,
        /// together with the combo's SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AMDMixer));
            this.CustomInstallerPath = new TextBox();
            this.PreviewDriverList = new ComboBox();
            this.SearcherUWPinf = new Button();
            this.MergeBtn = new Button();
            this.KmdVer = new TextBox();
            this.drvPath = new Label();
            this.PreviewGP = new GroupBox();
            this.prevDrv = new Label();
            this.MixerBtn = new Button();
            this.driverList = new ListBox();
            this.BrowseBtn = new Button();
            this.CloseBtn = new Button();
            this.State = new Label();
            this.MixerTimer = new Timer(this.components);
            this.CopyProgress = new ProgressBar();
            this.CopyMixTimer = new Timer(this.components);
            this.PreviewGP.SuspendLayout();
            base.SuspendLayout();
            this.CustomInstallerPath.BackColor = SystemColors.Control;
            this.CustomInstallerPath.BorderStyle = BorderStyle.FixedSingle;
            this.CustomInstallerPath.Location = new Point(112, 18);
            this.CustomInstallerPath.Name = "CustomInstallerPath";
            this.CustomInstallerPath.ReadOnly = true;
            this.CustomInstallerPath.Size = new Size(375, 23);
            this.CustomInstallerPath.TabIndex = 1;
            this.CustomInstallerPath.TabStop = false;
            this.PreviewDriverList.BackColor = SystemColors.Control;
            this.PreviewDriverList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.PreviewDriverList.FlatStyle = FlatStyle.Flat;
            this.PreviewDriverList.ForeColor = SystemColors.WindowText;
            this.PreviewDriverList.FormattingEnabled = true;
            this.PreviewDriverList.ImeMode = ImeMode.Disable;
            this.PreviewDriverList.Location = new Point(112, 48);
            this.PreviewDriverList.Margin = new Padding(3, 4, 3, 4);
            this.PreviewDriverList.Name = "PreviewDriverList";
            this.PreviewDriverList.Size = new Size(210, 23);
            this.PreviewDriverList.TabIndex = 2;
            this.PreviewDriverList.SelectedIndexChanged += new EventHandler(this.PreviewDriverList_SelectedIndexChanged);
            this.SearcherUWPinf.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.SearcherUWPinf.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.SearcherUWPinf.FlatAppearance.MouseOverBackColor = Color.Green;
            this.SearcherUWPinf.FlatStyle = FlatStyle.Flat;
            this.SearcherUWPinf.Font = new Font("Segoe UI", 8.25f);
            this.SearcherUWPinf.Location = new Point(412, 77);
            this.SearcherUWPinf.Name = "SearcherUWPinf";
            this.SearcherUWPinf.Size = new Size(75, 23);
            this.SearcherUWPinf.TabIndex = 4;
            this.SearcherUWPinf.Text = "Search";
            this.SearcherUWPinf.UseVisualStyleBackColor = true;
            this.SearcherUWPinf.Click += new EventHandler(this.SearcherUWPinf_Click);
            this.MergeBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.MergeBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.MergeBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.MergeBtn.FlatStyle = FlatStyle.Flat;
            this.MergeBtn.Font = new Font("Segoe UI", 8.25f);
            this.MergeBtn.Location = new Point(192, 77);
            this.MergeBtn.Name = "MergeBtn";
            this.MergeBtn.Size = new Size(130, 23);
            this.MergeBtn.TabIndex = 6;
            this.MergeBtn.Text = "Start Merge (All)";
            this.MergeBtn.UseVisualStyleBackColor = true;
            this.MergeBtn.Click += new EventHandler(this.Copy_Click);
            this.KmdVer.BackColor = SystemColors.Control;
            this.KmdVer.BorderStyle = BorderStyle.FixedSingle;
            this.KmdVer.Location = new Point(328, 48);
            this.KmdVer.Name = "KmdVer";
            this.KmdVer.ReadOnly = true;
            this.KmdVer.Size = new Size(159, 23);
            this.KmdVer.TabIndex = 3;
            this.KmdVer.TabStop = false;
            this.KmdVer.TextAlign = HorizontalAlignment.Center;
            this.drvPath.Location = new Point(6, 18);
            this.drvPath.Name = "drvPath";
            this.drvPath.Size = new Size(100, 23);
            this.drvPath.TabIndex = 0;
            this.drvPath.Text = "Drivers Path";
            this.drvPath.TextAlign = ContentAlignment.MiddleLeft;
            this.PreviewGP.Controls.Add(this.prevDrv);
            this.PreviewGP.Controls.Add(this.MixerBtn);
            this.PreviewGP.Controls.Add(this.driverList);
            this.PreviewGP.Controls.Add(this.BrowseBtn);
            this.PreviewGP.Controls.Add(this.KmdVer);
            this.PreviewGP.Controls.Add(this.drvPath);
            this.PreviewGP.Controls.Add(this.MergeBtn);
            this.PreviewGP.Controls.Add(this.CustomInstallerPath);
            this.PreviewGP.Controls.Add(this.SearcherUWPinf);
            this.PreviewGP.Controls.Add(this.PreviewDriverList);
            this.PreviewGP.Location = new Point(6, 6);
            this.PreviewGP.Name = "PreviewGP";
            this.PreviewGP.Size = new Size(496, 115);
            this.PreviewGP.TabIndex = 0;
            this.PreviewGP.TabStop = false;
            this.PreviewGP.Text = "Preview Drivers";
            this.prevDrv.Location = new Point(6, 48);
            this.prevDrv.Name = "prevDrv";
            this.prevDrv.Size = new Size(100, 23);
            this.prevDrv.TabIndex = 0;
            this.prevDrv.Text = "Preview Drivers";
            this.prevDrv.TextAlign = ContentAlignment.MiddleLeft;
            this.MixerBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.MixerBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.MixerBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.MixerBtn.FlatStyle = FlatStyle.Flat;
            this.MixerBtn.Font = new Font("Segoe UI", 8.25f);
            this.MixerBtn.Location = new Point(9, 77);
            this.MixerBtn.Name = "MixerBtn";
            this.MixerBtn.Size = new Size(177, 23);
            this.MixerBtn.TabIndex = 7;
            this.MixerBtn.Text = "Merge (UWP Kernel + DCH)";
            this.MixerBtn.UseVisualStyleBackColor = true;
            this.MixerBtn.Click += new EventHandler(this.MixerBtn_Click);
            this.driverList.BackColor = SystemColors.Control;
            this.driverList.BorderStyle = BorderStyle.FixedSingle;
            this.driverList.Enabled = false;
            this.driverList.FormattingEnabled = true;
            this.driverList.ItemHeight = 15;
            this.driverList.Location = new Point(562, -5);
            this.driverList.Name = "driverList";
            this.driverList.Size = new Size(12, 17);
            this.driverList.TabIndex = 0;
            this.driverList.TabStop = false;
            this.driverList.Visible = false;
            this.BrowseBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.BrowseBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.BrowseBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.BrowseBtn.FlatStyle = FlatStyle.Flat;
            this.BrowseBtn.Font = new Font("Segoe UI", 8.25f);
            this.BrowseBtn.Location = new Point(328, 77);
            this.BrowseBtn.Name = "BrowseBtn";
            this.BrowseBtn.Size = new Size(78, 23);
            this.BrowseBtn.TabIndex = 5;
            this.BrowseBtn.Text = "Browse";
            this.BrowseBtn.UseVisualStyleBackColor = true;
            this.BrowseBtn.Click += new EventHandler(this.BrowseBtn_Click);
            this.CloseBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.CloseBtn.FlatStyle = FlatStyle.Flat;
            this.CloseBtn.Font = new Font("Segoe UI", 8.25f);
            this.CloseBtn.Location = new Point(418, 127);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new Size(84, 23);
            this.CloseBtn.TabIndex = 8;
            this.CloseBtn.Text = "Cancel";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new EventHandler(this.CloseBtn_Click);
            this.State.BorderStyle = BorderStyle.FixedSingle;
            this.State.Location = new Point(12, 127);
            this.State.Name = "State";
            this.State.Size = new Size(100, 23);
            this.State.TabIndex = 0;
            this.State.TextAlign = ContentAlignment.MiddleCenter;
            this.CopyProgress.Location = new Point(118, 127);
            this.CopyProgress.Name = "CopyProgress";
            this.CopyProgress.Size = new Size(294, 23);
            this.CopyProgress.Style = ProgressBarStyle.Continuous;
            this.CopyProgress.TabIndex = 0;
            this.CopyMixTimer.Interval = 250;
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(509, 156);
            base.Controls.Add(this.CopyProgress);
            base.Controls.Add(this.State);
            base.Controls.Add(this.CloseBtn);
            base.Controls.Add(this.PreviewGP);
            this.Font = new Font("Segoe UI", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(525, 195);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(525, 195);
            base.Name = "AMDMixer";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Preview Drivers Merge Tool";
            this.PreviewGP.ResumeLayout(false);
            this.PreviewGP.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
