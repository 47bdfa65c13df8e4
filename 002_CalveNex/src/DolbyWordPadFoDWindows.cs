/*
 * Shows which WordPad and Dolby AC-3 components and WordPad language files are present, then
 * installs the selected ones through a timer-driven sequence of steps. The constructor locks one
 * checkbox, localizes the text and writes a status report built by GetWindowsVersion,
 * GetFoDPackage or GetFoDPackageCHT, and GetWordPadLSCode. FoDInstallBtn_Click asks for
 * confirmation, disables the controls and starts FoDInstallTimer. Each tick of FoDInstallProgram
 * runs one step selected by StartInstallFoDCount: write embedded zips to SetupSTM, extract them
 * under ProgramData, take ownership and reset access, write and run cmd scripts from resource
 * templates, then clean up. StopExit and the running timer block the form from closing until the
 * sequence ends.
 */
using System.IO.Compression;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Management;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

namespace CalveNex
{
    public partial class DolbyWordPadFoDWindows : Form
    {
        /// <summary>
        /// Instance passed to the constructor; this form only uses it when it is allowed to close,
        /// to call AMDEasyGoUI_Default.
        /// </summary>
        CalveNex An;
        /// <summary>
        /// Confirmation prompts chosen by FoDInstallBtn_Click according to the checkboxes; ConfigLS
        /// replaces all three with Traditional Chinese text.
        /// </summary>
        string AC3WPadConfig = "Would you like to add Dolby AC-3 and WordPad Features On Demand on your system?";
        string AC3Config = "Would you like to add Dolby AC-3 Features On Demand on your system?";
        string WPadConfig = "Would you like to add WordPad Features On Demand on your system?";
        /// <summary>
        /// Set while an install sequence runs so DolbyWordPadFoDWindowsClosing cancels any close
        /// attempt; cleared when the sequence finishes or fails.
        /// </summary>
        bool StopExit = false;
        /// <summary>
        /// Enabled state of each checkbox saved before the install disables them, so the checkbox
        /// locked by the constructor stays locked afterwards.
        /// </summary>
        bool BackupWordPadEnabled = false;
        bool BackupAC3Enabled = false;
        /// <summary>
        /// UI language name from the constructor; the value "繁體中文" switches status text and
        /// placeholders to Traditional Chinese in SyncFoDInfo and GetWordPadLSCode.
        /// </summary>
        string lSCode = string.Empty;

        /// <summary>
        /// Extraction folders for the two packages; the methods below repeat the same literals, so
        /// a change here must be matched there.
        /// </summary>
        string AC3FodPath = @"C:\ProgramData\Dolby-AC-3-FoD";
        string WordPadFod = @"C:\ProgramData\WordPad-FoD-Package";

        /// <summary>
        /// Step counter for FoDInstallProgram: the first tick runs steps 0 to 2 and leaves it at 3,
        /// later ticks run one step each, and 13 ends the sequence.
        /// </summary>
        int StartInstallFoDCount = 0;

        /// <summary>
        /// Worker threads for the four extractions; each is joined right after starting, so at most
        /// one runs at a time.
        /// </summary>
        Thread WordPadWoW64LSProcess = null;
        Thread WordPadAMD64LSProcess = null;
        Thread WordPadKBProcess = null;
        Thread DolbyKBProcess = null;

        /// <summary>
        /// Set at step 2 only when the selected package's zip files exist in SetupSTM; reset by
        /// FoDInstallBtn_Click before every run.
        /// </summary>
        bool AC3Install = false;
        bool WordPadInstall = false;

        /// <summary>
        /// InputMode 1 locks the WordPad checkbox on; any other value locks the Dolby AC-3 checkbox
        /// on, so that feature is always part of the install.
        /// </summary>
        public DolbyWordPadFoDWindows(CalveNex calveNex, int InputMode, string ConfigTitle, string LSCode)
        {
            InitializeComponent();
            An = calveNex;

            if (InputMode == 1)
            {
                this.Icon = global::CalveNex.Properties.Resources.WordPad128x128;
                WordPadCK.Checked = true;
                WordPadCK.Enabled = false;
            }
            else
            {
                this.Icon = global::CalveNex.Properties.Resources.ddaIcon;
                AC3FoDCK.Checked = true;
                AC3FoDCK.Enabled = false;
            }

            this.Text = ConfigTitle;
            // The field must be set before the status lines below, because GetWordPadLSCode reads
            // it to pick the placeholder language.
            this.lSCode = LSCode;
            // Writes the initial status report; the Traditional Chinese branch uses
            // GetFoDPackageCHT for its localized "not installed" and "installed" wording.
            if (LSCode == "繁體中文")
            {
                FoDInstallInfoBox.AppendText("標題: Dolby AC-3 和 WordPad 按需功能可選!" + "\r\n");
                FoDInstallInfoBox.AppendText("描述: 將 Dolby AC-3 和 WordPad 帶回 Windows 11 24H2!" + "\r\n");
                FoDInstallInfoBox.AppendText("Microsoft 已在 Windows 11 24H2 或更高的建置版本中移除 AC-3 codec (Dolby Digital) 及 WordPad 功能，現在您可以使用此工具套件安裝 AC-3 codec (Dolby Digital) 及 WordPad 功能隨選來重新啟用這些功能。" + "\r\n");
                FoDInstallInfoBox.AppendText("【1】適用於 Microsoft Windows (Server) 作業系統功能版本 24H2 的 Dolby AC-3 按需功能可選。" + "\r\n");
                FoDInstallInfoBox.AppendText("【2】適用於 Microsoft Windows (Server) 作業系統功能版本 24H2 的 WordPad 按需功能可選。" + "\r\n");
                FoDInstallInfoBox.AppendText("【OS】您目前的作業系統是 " + GetWindowsVersion() + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】Media Foundation Dolby Digital Atmos Decoders: " + GetFoDPackageCHT(1) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】Microsoft AC-3 Encoder: " + GetFoDPackageCHT(2) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad: " + GetFoDPackageCHT(0) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x64) 已安裝語言: " + GetWordPadLSCode(true) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x86) 已安裝語言: " + GetWordPadLSCode(false) + "\r\n");
            }
            else
            {
                FoDInstallInfoBox.AppendText("Title: Dolby AC-3 and WordPad Features On Demand Optional!" + "\r\n");
                FoDInstallInfoBox.AppendText("Description: Bringing back Dolby AC-3 and WordPad to Windows 11 24H2!" + "\r\n");
                FoDInstallInfoBox.AppendText("Microsoft has removed the AC-3 codec (Dolby Digital) and WordPad features in Windows 11 24H2 or higher builds. Now, you can use this toolkit to install AC-3 codec (Dolby Digital) and WordPad FoD and re-enable these features." + "\r\n");
                FoDInstallInfoBox.AppendText("【1】Dolby AC-3 Features On Demand for Microsoft Windows (Server) operating system version 24H2." + "\r\n");
                FoDInstallInfoBox.AppendText("【2】WordPad Features On Demand for Microsoft Windows (Server) operating system version 24H2." + "\r\n");
                FoDInstallInfoBox.AppendText("【OS】Your current operating system is " + GetWindowsVersion() + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】Media Foundation Dolby Digital Atmos Decoders: " + GetFoDPackage(1) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】Microsoft AC-3 Encoder: " + GetFoDPackage(2) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad: " + GetFoDPackage(0) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x64) Installed languages: " + GetWordPadLSCode(true) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x86) Installed languages: " + GetWordPadLSCode(false) + "\r\n");
            }

            // Replaces the prompts and control captions only for Traditional Chinese; otherwise
            // the English defaults from the fields and designer remain.
            ConfigLS(LSCode);

            // The timer is wired here rather than in the designer; it stays stopped until
            // FoDInstallBtn_Click starts it.
            this.FormClosing += new FormClosingEventHandler(DolbyWordPadFoDWindowsClosing);
            FoDInstallTimer.Tick += FoDInstallProgram;
        }

        /// <summary>
        /// Any value other than "繁體中文" leaves every text unchanged.
        /// </summary>
        public void ConfigLS(string LSCode)
        {
            if (LSCode == "繁體中文")
            {
                AC3WPadConfig = "您想在您的系統上新增 Dolby AC-3 和 WordPad 功能嗎？";
                AC3Config = "您想在您的系統上新增 Dolby AC-3 功能嗎？";
                WPadConfig = "您想在您的系統上新增 WordPad 功能嗎？";
                FoDInstallBtn.Text = "安裝";
                ExitBum.Text = "結束";
                WordPadCK.Text = "新增 WordPad 功能可選";
                AC3FoDCK.Text = "新增 Dolby AC-3 功能可選";
            }
        }

        /// <summary>
        /// Appends a fresh component and language report after an install; it adds lines below the
        /// log rather than replacing the earlier report.
        /// </summary>
        public void SyncFoDInfo()
        {
            if (lSCode == "繁體中文")
            {
                FoDInstallInfoBox.AppendText("【FoD】Media Foundation Dolby Digital Atmos Decoders: " + GetFoDPackageCHT(1) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】Microsoft AC-3 Encoder: " + GetFoDPackageCHT(2) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad: " + GetFoDPackageCHT(0) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x64) 已安裝語言: " + GetWordPadLSCode(true) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x86) 已安裝語言: " + GetWordPadLSCode(false) + "\r\n");
            }
            else
            {
                FoDInstallInfoBox.AppendText("【FoD】Media Foundation Dolby Digital Atmos Decoders: " + GetFoDPackage(1) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】Microsoft AC-3 Encoder: " + GetFoDPackage(2) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad: " + GetFoDPackage(0) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x64) Installed languages: " + GetWordPadLSCode(true) + "\r\n");
                FoDInstallInfoBox.AppendText("【FoD】WordPad (x86) Installed languages: " + GetWordPadLSCode(false) + "\r\n");
            }
        }

        /// <summary>
        /// Cancels the close while an install runs; otherwise lets the form close and calls
        /// AMDEasyGoUI_Default on the instance from the constructor.
        /// </summary>
        void DolbyWordPadFoDWindowsClosing(Object sender, FormClosingEventArgs e)
        {
            if (StopExit || FoDInstallTimer.Enabled)
            {
                e.Cancel = true;
            }
            else
            {
                An.AMDEasyGoUI_Default();
            }
        }

        /// <summary>
        /// Writes the embedded Dolby zip to the SetupSTM folder beside the executable; failures are
        /// swallowed, and step 2 of FoDInstallProgram then finds no zip and reports the error.
        /// </summary>
        public void CreateDolbyPackBin()
        {
            if (!Directory.Exists(Application.StartupPath + "\\SetupSTM"))
            {
                try { Directory.CreateDirectory(Application.StartupPath + "\\SetupSTM"); }
                catch { }
            }

            try { File.WriteAllBytes(Application.StartupPath + "\\SetupSTM\\Dolby-AC-3-FoD.zip", Properties.Resources.Dolby_AC_3_FoD); }
            catch { }
        }

        /// <summary>
        /// Writes the three WordPad zips (main package plus x64 and x86 language files); step 2
        /// requires all three to exist before WordPad is installed.
        /// </summary>
        public void CreateWordPadBin()
        {
            if (!Directory.Exists(Application.StartupPath + "\\SetupSTM"))
            {
                try { Directory.CreateDirectory(Application.StartupPath + "\\SetupSTM"); }
                catch { }
            }

            try { File.WriteAllBytes(Application.StartupPath + "\\SetupSTM\\WordPad-FoD-Package.zip", Properties.Resources.WordPad_FoD_Package); }
            catch { }

            try { File.WriteAllBytes(Application.StartupPath + "\\SetupSTM\\WordPadAMD64LS.zip", Properties.Resources.WordPadAMD64LS); }
            catch { }

            try { File.WriteAllBytes(Application.StartupPath + "\\SetupSTM\\WordPadWoW64LS.zip", Properties.Resources.WordPadWoW64LS); }
            catch { }
        }

        /// <summary>
        /// Extracts the Dolby zip into its ProgramData folder; the immediate Join makes this a
        /// blocking call, so the tick that runs it ends only after extraction.
        /// </summary>
        public void ExtractDolbyKB()
        {
            if (!Directory.Exists(@"C:\ProgramData\Dolby-AC-3-FoD"))
            {
                try { Directory.CreateDirectory(@"C:\ProgramData\Dolby-AC-3-FoD"); }
                catch { }
            }

            DolbyKBProcess = new Thread(() =>
            {
                DecompressionUtilityTool(Application.StartupPath + "\\SetupSTM\\Dolby-AC-3-FoD.zip", @"C:\ProgramData\Dolby-AC-3-FoD", true);
            });
            DolbyKBProcess.Start();
            DolbyKBProcess.Join();
        }

        /// <summary>
        /// Same pattern as ExtractDolbyKB for the main WordPad package.
        /// </summary>
        public void ExtractWordPadKB()
        {
            if (!Directory.Exists(@"C:\ProgramData\WordPad-FoD-Package"))
            {
                try { Directory.CreateDirectory(@"C:\ProgramData\WordPad-FoD-Package"); }
                catch { }
            }

            WordPadKBProcess = new Thread(() =>
            {
                DecompressionUtilityTool(Application.StartupPath + "\\SetupSTM\\WordPad-FoD-Package.zip", @"C:\ProgramData\WordPad-FoD-Package", true);
            });
            WordPadKBProcess.Start();
            WordPadKBProcess.Join();
        }

        /// <summary>
        /// Extracts the x64 language zip into the x64Ln subfolder; it relies on step 4 having run
        /// so the parent folder layout exists, though it also creates the folder itself.
        /// </summary>
        public void ExtractWordPadAMD64LS()
        {
            if (!Directory.Exists(@"C:\ProgramData\WordPad-FoD-Package\x64Ln"))
            {
                try { Directory.CreateDirectory(@"C:\ProgramData\WordPad-FoD-Package\x64Ln"); }
                catch { }
            }

            WordPadAMD64LSProcess = new Thread(() =>
            {
                DecompressionUtilityTool(Application.StartupPath + "\\SetupSTM\\WordPadAMD64LS.zip", @"C:\ProgramData\WordPad-FoD-Package\x64Ln", true);
            });
            WordPadAMD64LSProcess.Start();
            WordPadAMD64LSProcess.Join();
        }

        /// <summary>
        /// Extracts the x86 language zip into the x86Ln subfolder; this is the last WordPad
        /// extraction, after which step 6 resets access on the whole package folder.
        /// </summary>
        public void ExtractWordPadWoW64LS()
        {
            if (!Directory.Exists(@"C:\ProgramData\WordPad-FoD-Package\x86Ln"))
            {
                try { Directory.CreateDirectory(@"C:\ProgramData\WordPad-FoD-Package\x86Ln"); }
                catch { }
            }

            WordPadWoW64LSProcess = new Thread(() =>
            {
                DecompressionUtilityTool(Application.StartupPath + "\\SetupSTM\\WordPadWoW64LS.zip", @"C:\ProgramData\WordPad-FoD-Package\x86Ln", true);
            });
            WordPadWoW64LSProcess.Start();
            WordPadWoW64LSProcess.Join();
        }

        /// <summary>
        /// Extracts every entry of a zip into TargetFolder, optionally driving the progress bar,
        /// and deletes the zip afterwards whether or not extraction succeeded. Entries are first
        /// copied into a list so their count can set the bar's Maximum. Example: entries "a/" and
        /// "a/x.txt" give Maximum 2; "a/" ends with the separator after conversion, so a folder is
        /// created and the value becomes 1, then x.txt is extracted and the value becomes 2.
        /// </summary>
        void DecompressionUtilityTool(string ZipfilePath, string TargetFolder, bool ActiveProgressUI)
        {
            string extractTargetPath = TargetFolder + Path.DirectorySeparatorChar;
            List<ZipArchiveEntry> fileZipList = new List<ZipArchiveEntry>();
            int filesZipExtracted = 0;

            // A missing zip is a no-op; nothing is extracted and no error is reported.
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
                        foreach (var file in PackageArchive.Entries)
                        {
                            fileZipList.Add(file);
                        }
                        // Overrides the 13-step scale set by FoDInstallBtn_Click; step 7 of
                        // FoDInstallProgram restores Maximum to 13.
                        if (ActiveProgressUI) ProgressStateUI.Maximum = fileZipList.Count;
                        foreach (var file in fileZipList)
                        {
                            // Zip entry names use '/' separators, so they are converted before
                            // being joined to the target path.
                            var destinationPath = extractTargetPath + (file.FullName.Replace('/', Path.DirectorySeparatorChar));
                            if (destinationPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                try { Directory.CreateDirectory(destinationPath); }
                                catch { }
                            }
                            else
                            {
                                // Existing files are overwritten; a failing entry is skipped and
                                // still counted toward progress.
                                try { file.ExtractToFile(destinationPath, overwrite: true); }
                                catch { }
                            }

                            filesZipExtracted += 1;
                            if (ActiveProgressUI)
                            {
                                try { ProgressStateUI.Value = filesZipExtracted; }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
                // The zip is deleted once extracted, so the existence checks in step 2 of
                // FoDInstallProgram must happen before any extraction step.
                try { File.Delete(ZipfilePath); }
                catch { }
            }
        }

        /// <summary>
        /// Keeps at least one feature selected: unchecking WordPad while Dolby AC-3 is also
        /// unchecked re-checks Dolby AC-3.
        /// </summary>
        private void WordPadCK_CheckedChanged(object sender, EventArgs e)
        {
            if (!WordPadCK.Checked && !AC3FoDCK.Checked)
            {
                AC3FoDCK.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of WordPadCK_CheckedChanged: unchecking Dolby AC-3 as the last selected box
        /// re-checks WordPad.
        /// </summary>
        private void AC3FoDCK_CheckedChanged(object sender, EventArgs e)
        {
            if (!WordPadCK.Checked && !AC3FoDCK.Checked)
            {
                WordPadCK.Checked = true;
            }
        }

        /// <summary>
        /// Runs on each timer tick. Steps 0 to 2 all execute in the first tick (each block advances
        /// the counter into the next), leaving the counter at 3. From then on each tick runs at
        /// most one step and adds one: 3 to 6 extract, 7 to 11 write and run scripts, 12 cleans up,
        /// and reaching 13 stops the timer. Steps for an unchecked feature leave their tick idle
        /// but still advance the counter.
        /// </summary>
        void FoDInstallProgram(Object myObject, EventArgs myEventArgs)
        {
            if (StartInstallFoDCount == 0)
            {
                // Same rule as the checkbox handlers; both boxes unchecked falls back to Dolby
                // AC-3, matching the prompt chosen in FoDInstallBtn_Click.
                if (!WordPadCK.Checked && !AC3FoDCK.Checked)
                {
                    AC3FoDCK.Checked = true;
                }
                FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Starting to add Features On Demand Package on your system!" + "\r\n");
                if (AC3FoDCK.Checked)
                {
                    FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Preparing Dolby AC-3 Features On Demand Package!" + "\r\n");
                    CreateDolbyPackBin();
                }
                // Both extraction folders are removed up front so files left by an earlier run are
                // not mixed into this install.
                if (Directory.Exists(@"C:\ProgramData\Dolby-AC-3-FoD"))
                {
                    try { Directory.Delete(@"C:\ProgramData\Dolby-AC-3-FoD", true); }
                    catch { }
                }
                if (Directory.Exists(@"C:\ProgramData\WordPad-FoD-Package"))
                {
                    try { Directory.Delete(@"C:\ProgramData\WordPad-FoD-Package", true); }
                    catch { }
                }

                StartInstallFoDCount = 1;
                try { ProgressStateUI.Value = StartInstallFoDCount; }
                catch { }
            }

            if (StartInstallFoDCount == 1)
            {
                if (WordPadCK.Checked)
                {
                    FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Preparing WordPad Features On Demand Package!" + "\r\n");
                    CreateWordPadBin();
                }

                StartInstallFoDCount = 2;
                try { ProgressStateUI.Value = StartInstallFoDCount; }
                catch { }
            }

            // Decides once whether each selected package is ready; the flags keep their value for
            // the later ticks that test them below.
            if (StartInstallFoDCount == 2)
            {
                if (AC3FoDCK.Checked && File.Exists(Application.StartupPath + "\\SetupSTM\\Dolby-AC-3-FoD.zip"))
                {

                    AC3Install = true;
                }
                if (WordPadCK.Checked && File.Exists(Application.StartupPath + "\\SetupSTM\\WordPad-FoD-Package.zip") && File.Exists(Application.StartupPath + "\\SetupSTM\\WordPadAMD64LS.zip") && File.Exists(Application.StartupPath + "\\SetupSTM\\WordPadWoW64LS.zip"))
                {

                    WordPadInstall = true;
                }

            }

            // A feature counts as ready if its zips were found or it is not selected. If either
            // selected feature is missing its zips, the else branch stops the sequence after the
            // first tick.
            if ((AC3Install || AC3FoDCK.Checked == false) && (WordPadInstall || WordPadCK.Checked == false))
            {
                // Step 3 extracts the Dolby package and then takes ownership and resets access on
                // the extracted folder.
                if (AC3FoDCK.Checked && StartInstallFoDCount == 3)
                {
                    ExtractDolbyKB();
                    SetFileSecurity(AC3FodPath);
                }
                // Steps 4, 5 and 6 extract the WordPad package and its x64 and x86 language files
                // in that order; access is reset only after the last of the three.
                if (WordPadCK.Checked)
                {
                    if (StartInstallFoDCount == 4)
                    {
                        ExtractWordPadKB();
                    }
                    if (StartInstallFoDCount == 5)
                    {
                        ExtractWordPadAMD64LS();
                    }
                    if (StartInstallFoDCount == 6)
                    {
                        ExtractWordPadWoW64LS();
                        SetFileSecurity(WordPadFod);
                    }
                }

                // The extraction steps reset Maximum to each archive's entry count, so it is set
                // back to 13 before showing step 7.
                if (StartInstallFoDCount == 7)
                {
                    ProgressStateUI.Maximum = 13;
                    ProgressStateUI.Value = 7;
                }
                if (StartInstallFoDCount >= 8 && StartInstallFoDCount <= 13)
                {
                    try { ProgressStateUI.Value = StartInstallFoDCount; }
                    catch { }
                }

                // Step 7 writes InstallManifest.cmd from a resource template and step 8 runs it;
                // the write must come first because step 8 starts cmd on that file.
                if (AC3FoDCK.Checked)
                {
                    if (StartInstallFoDCount == 7)
                    {
                        FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Enable Dolby AC-3 Features On Demand for Microsoft Windows (Server) operating system version 24H2!" + "\r\n");
                        // The template's "##A##" marker is replaced by the extraction folder path.
                        string DolbyFoDInstall = Properties.Resources.DolbyFoDInstall.Replace("##A##", AC3FodPath);
                        try
                        {
                            StreamWriter Write_InstallDolbyFoD = new StreamWriter(AC3FodPath + "\\InstallManifest.cmd");
                            Write_InstallDolbyFoD.Write(DolbyFoDInstall);
                            Write_InstallDolbyFoD.Close();
                        }
                        catch { }
                    }
                    if (StartInstallFoDCount == 8)
                    {
                        // WaitForExit holds the UI thread until the script ends, so the next step
                        // never starts while this installer runs; failures to start are swallowed.
                        try
                        {
                            Process Install_DolbyFoDInstaller = new Process();
                            Install_DolbyFoDInstaller.StartInfo.FileName = "cmd.exe";
                            Install_DolbyFoDInstaller.StartInfo.Arguments = "/c \"" + AC3FodPath + "\\InstallManifest.cmd\"";
                            Install_DolbyFoDInstaller.Start();
                            Install_DolbyFoDInstaller.WaitForExit();
                            Install_DolbyFoDInstaller.Close();
                        }
                        catch { }
                    }
                }

                // Steps 9 to 11 write the main and language scripts, run the main script, then run
                // the language script.
                if (WordPadCK.Checked)
                {
                    if (StartInstallFoDCount == 9)
                    {
                        FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Enable WordPad Features On Demand for Microsoft Windows (Server) operating system version 24H2!" + "\r\n");
                        // Both templates get the package folder path in place of "##A##"; the
                        // language script is written to InstallManifestLS10.cmd.
                        string MainWordPad = Properties.Resources.MainWordPad.Replace("##A##", WordPadFod);
                        string SubWordPadLS10 = Properties.Resources.SubWordPadLS10.Replace("##A##", WordPadFod);
                        try
                        {
                            StreamWriter Write_InstallWordPad = new StreamWriter(WordPadFod + "\\InstallManifest.cmd");
                            Write_InstallWordPad.Write(MainWordPad);
                            Write_InstallWordPad.Close();
                        }
                        catch { }
                        try
                        {
                            StreamWriter Write_InstallAddLS = new StreamWriter(WordPadFod + "\\InstallManifestLS10.cmd");
                            Write_InstallAddLS.Write(SubWordPadLS10);
                            Write_InstallAddLS.Close();
                        }
                        catch { }
                    }
                    // Waits for the main WordPad script to finish before step 11 runs the language
                    // script.
                    if (StartInstallFoDCount == 10)
                    {
                        try
                        {
                            Process Install_WordPadFoDInstaller = new Process();
                            Install_WordPadFoDInstaller.StartInfo.FileName = "cmd.exe";
                            Install_WordPadFoDInstaller.StartInfo.Arguments = "/c \"" + WordPadFod + "\\InstallManifest.cmd\"";
                            Install_WordPadFoDInstaller.Start();
                            Install_WordPadFoDInstaller.WaitForExit();
                            Install_WordPadFoDInstaller.Close();
                        }
                        catch { }
                    }
                    if (StartInstallFoDCount == 11)
                    {
                        try
                        {
                            Process Install_WordPadFoDLSInstaller = new Process();
                            Install_WordPadFoDLSInstaller.StartInfo.FileName = "cmd.exe";
                            Install_WordPadFoDLSInstaller.StartInfo.Arguments = "/c \"" + WordPadFod + "\\InstallManifestLS10.cmd\"";
                            Install_WordPadFoDLSInstaller.Start();
                            Install_WordPadFoDLSInstaller.WaitForExit();
                            Install_WordPadFoDLSInstaller.Close();
                        }
                        catch { }
                    }
                }

                // Step 12 removes both extraction folders and any zips still in SetupSTM; the
                // extraction already deleted the zips it used, so these deletes mostly cover
                // unselected or leftover files.
                if (StartInstallFoDCount == 12)
                {
                    if (Directory.Exists(@"C:\ProgramData\Dolby-AC-3-FoD"))
                    {
                        try { Directory.Delete(@"C:\ProgramData\Dolby-AC-3-FoD", true); }
                        catch { }
                    }
                    if (Directory.Exists(@"C:\ProgramData\WordPad-FoD-Package"))
                    {
                        try { Directory.Delete(@"C:\ProgramData\WordPad-FoD-Package", true); }
                        catch { }
                    }
                    try { File.Delete(Application.StartupPath + "\\SetupSTM\\Dolby-AC-3-FoD.zip"); }
                    catch { }
                    try { File.Delete(Application.StartupPath + "\\SetupSTM\\WordPad-FoD-Package.zip"); }
                    catch { }
                    try { File.Delete(Application.StartupPath + "\\SetupSTM\\WordPadAMD64LS.zip"); }
                    catch { }
                    try { File.Delete(Application.StartupPath + "\\SetupSTM\\WordPadWoW64LS.zip"); }
                    catch { }
                }

                // Advancing here, inside the ready branch, is what moves the sequence forward on
                // every tick from step 2 onward.
                StartInstallFoDCount += 1;
                // Final tick: stops the timer, fills the bar to 13, appends the refreshed status
                // and restores the saved enabled states so the form can close again.
                if (StartInstallFoDCount >= 13)
                {
                    FoDInstallTimer.Stop();
                    try { ProgressStateUI.Value = StartInstallFoDCount; }
                    catch { }
                    FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Add Features On Demand Package Completed Successfully!" + "\r\n");
                    SyncFoDInfo();
                    FoDInstallBtn.Enabled = ExitBum.Enabled = true;
                    WordPadCK.Enabled = BackupWordPadEnabled;
                    AC3FoDCK.Enabled = BackupAC3Enabled;
                    StopExit = false;
                }
            }
            else
            {
                // Failure path: only reached when a selected package's zips were missing at step
                // 2, and it restores the controls exactly as the success path does.
                FoDInstallTimer.Stop();
                FoDInstallInfoBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Error: Failed to prepare Features On Demand Package!" + "\r\n");
                FoDInstallBtn.Enabled = ExitBum.Enabled = true;
                WordPadCK.Enabled = BackupWordPadEnabled;
                AC3FoDCK.Enabled = BackupAC3Enabled;
                StopExit = false;
            }
        }

        /// <summary>
        /// Runs two cmd commands on the folder tree. The first takes ownership recursively and
        /// resets every ACL to inherited defaults; the second takes ownership again and grants the
        /// current user full control, inherited by files and subfolders through (OI)(CI). Each
        /// icacls runs only if its takeown succeeds, because of the &amp;&amp; join.
        /// </summary>
        public void SetFileSecurity(string filePath)
        {
            string userName = Environment.UserDomainName.ToString() + "\\" + Environment.UserName.ToString();
            try
            {
                Process Excute_AccessRightClear = new Process();
                Excute_AccessRightClear.StartInfo.UseShellExecute = false;
                Excute_AccessRightClear.StartInfo.CreateNoWindow = true;
                Excute_AccessRightClear.StartInfo.RedirectStandardOutput = false;
                Excute_AccessRightClear.StartInfo.RedirectStandardError = false;
                Excute_AccessRightClear.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
                // /d y answers takeown's prompt with yes; icacls /t recurses, /c continues past
                // errors, /l acts on links themselves.
                Excute_AccessRightClear.StartInfo.Arguments = "/c takeown /f \"" + filePath + "\" /r /d y && icacls \"" + filePath + "\" /reset /t /c /l";
                Excute_AccessRightClear.Start();
                Excute_AccessRightClear.WaitForExit();
                Excute_AccessRightClear.Close();
            }
            catch { }

            try
            {
                Process Excute_SetAccessRightOwner = new Process();
                Excute_SetAccessRightOwner.StartInfo.UseShellExecute = false;
                Excute_SetAccessRightOwner.StartInfo.CreateNoWindow = true;
                Excute_SetAccessRightOwner.StartInfo.RedirectStandardOutput = false;
                Excute_SetAccessRightOwner.StartInfo.RedirectStandardError = false;
                Excute_SetAccessRightOwner.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
                // /q suppresses icacls success messages; no output is redirected, so results are
                // not checked.
                Excute_SetAccessRightOwner.StartInfo.Arguments = "/c takeown /f \"" + filePath + "\" /r /d y && icacls \"" + filePath + "\" /grant \"" + userName + ":(OI)(CI)F\" /t /c /l /q";
                Excute_SetAccessRightOwner.Start();
                Excute_SetAccessRightOwner.WaitForExit();
                Excute_SetAccessRightOwner.Close();
            }
            catch { }
        }

        /// <summary>
        /// Picks the prompt from the checkbox state: both checked keeps the combined prompt, one
        /// checked uses that feature's prompt, and none checked uses the Dolby AC-3 prompt because
        /// step 0 checks that box. Answering Yes saves the enabled states, locks the form and
        /// starts the sequence from step 0.
        /// </summary>
        void FoDInstallBtn_Click(Object eventSender, EventArgs eventArgs)
        {
            string ConfigPickup = AC3WPadConfig;
            if (!WordPadCK.Checked && !AC3FoDCK.Checked)
            {
                ConfigPickup = AC3Config;
            }
            else
            {
                if (WordPadCK.Checked && !AC3FoDCK.Checked)
                {
                    ConfigPickup = WPadConfig;
                }

                if (!WordPadCK.Checked && AC3FoDCK.Checked)
                {
                    ConfigPickup = AC3Config;
                }
            }

            if (MessageBox.Show(ConfigPickup, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                StopExit = true;
                BackupWordPadEnabled = WordPadCK.Enabled;
                BackupAC3Enabled = AC3FoDCK.Enabled;
                WordPadCK.Enabled = AC3FoDCK.Enabled = false;
                FoDInstallBtn.Enabled = ExitBum.Enabled = false;
                // Resets the bar and readiness flags so a second run starts cleanly; the timer's
                // first tick then runs steps 0 to 2.
                ProgressStateUI.Maximum = 13;
                ProgressStateUI.Value = 0;
                AC3Install = WordPadInstall = false;
                StartInstallFoDCount = 0;
                FoDInstallTimer.Start();
            }
        }

        void ExitBum_Click(Object eventSender, EventArgs eventArgs)
        {
            this.Close();
        }

        /// <summary>
        /// Reports the x64 and x86 copies of a component: mode 0 is WordPad, 1 the Dolby decoder
        /// DLL, 2 the AC-3 encoder DLL; any other mode leaves both paths empty and returns "Not
        /// installed". Example: both files with version 1.0 give "Installed (x64|1.0;x86|1.0)";
        /// only the x86 file gives "Installed (x86|1.0)".
        /// </summary>
        public string GetFoDPackage(int Mode)
        {
            string FoDPackagePath = String.Empty;
            string FoDPackagePath32 = String.Empty;
            switch (Mode)
            {
                case 0:
                    FoDPackagePath = @"C:\Program Files\Windows NT\Accessories\wordpad.exe";
                    FoDPackagePath32 = @"C:\Program Files (x86)\Windows NT\Accessories\wordpad.exe";
                    break;
                case 1:
                    FoDPackagePath = @"C:\Windows\System32\DolbyDecMFT.dll";
                    FoDPackagePath32 = @"C:\Windows\SysWOW64\DolbyDecMFT.dll";
                    break;
                case 2:
                    FoDPackagePath = @"C:\Windows\System32\MSAC3ENC.dll";
                    FoDPackagePath32 = @"C:\Windows\SysWOW64\MSAC3ENC.dll";
                    break;
            }
            // The x64 part is left without its closing parenthesis so the x86 part can be appended
            // inside the same brackets.
            string PackageInfo = "Not installed";
            if (File.Exists(FoDPackagePath))
            {
                try
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(FoDPackagePath);
                    if (fileVer.ProductVersion != String.Empty)
                    {
                        PackageInfo = "Installed (x64|" + fileVer.ProductVersion;
                    }
                }
                catch { }
            }
            if (File.Exists(FoDPackagePath32))
            {
                try
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(FoDPackagePath32);
                    if (fileVer.ProductVersion != String.Empty)
                    {
                        // Without an x64 file the placeholder is discarded so the x86-only form is
                        // built from scratch.
                        if (File.Exists(FoDPackagePath) == false)
                        {
                            PackageInfo = String.Empty;
                        }
                        if (PackageInfo != String.Empty)
                        {
                            PackageInfo = PackageInfo + ";x86|" + fileVer.ProductVersion + ")";
                        }
                        else
                        {
                            PackageInfo = "Installed (x86|" + fileVer.ProductVersion + ")";
                        }
                    }
                }
                catch { }
            }
            else if (PackageInfo != "Not installed" && PackageInfo != String.Empty && !PackageInfo.Substring(PackageInfo.Length - 1, 1).Equals(")"))
            {
                // No x86 file: closes the bracket left open by the x64 part, for example
                // "Installed (x64|1.0" becomes "Installed (x64|1.0)".
                PackageInfo = PackageInfo + ")";
            }
            return PackageInfo;
        }

        /// <summary>
        /// Same logic as GetFoDPackage with Traditional Chinese wording; its placeholder "未安裝"
        /// replaces "Not installed" in the comparisons.
        /// </summary>
        public string GetFoDPackageCHT(int Mode)
        {
            string FoDPackagePath = String.Empty;
            string FoDPackagePath32 = String.Empty;
            switch (Mode)
            {
                case 0:
                    FoDPackagePath = @"C:\Program Files\Windows NT\Accessories\wordpad.exe";
                    FoDPackagePath32 = @"C:\Program Files (x86)\Windows NT\Accessories\wordpad.exe";
                    break;
                case 1:
                    FoDPackagePath = @"C:\Windows\System32\DolbyDecMFT.dll";
                    FoDPackagePath32 = @"C:\Windows\SysWOW64\DolbyDecMFT.dll";
                    break;
                case 2:
                    FoDPackagePath = @"C:\Windows\System32\MSAC3ENC.dll";
                    FoDPackagePath32 = @"C:\Windows\SysWOW64\MSAC3ENC.dll";
                    break;
            }
            string PackageInfo = "未安裝";
            if (File.Exists(FoDPackagePath))
            {
                try
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(FoDPackagePath);
                    if (fileVer.ProductVersion != String.Empty)
                    {
                        PackageInfo = "已安裝 (x64|" + fileVer.ProductVersion;
                    }
                }
                catch { }
            }
            if (File.Exists(FoDPackagePath32))
            {
                try
                {
                    FileVersionInfo fileVer = FileVersionInfo.GetVersionInfo(FoDPackagePath32);
                    if (fileVer.ProductVersion != String.Empty)
                    {
                        if (File.Exists(FoDPackagePath) == false)
                        {
                            PackageInfo = String.Empty;
                        }
                        if (PackageInfo != String.Empty)
                        {
                            PackageInfo = PackageInfo + ";x86|" + fileVer.ProductVersion + ")";
                        }
                        else
                        {
                            PackageInfo = "已安裝 (x86|" + fileVer.ProductVersion + ")";
                        }
                    }
                }
                catch { }
            }
            else if (PackageInfo != "未安裝" && PackageInfo != String.Empty && !PackageInfo.Substring(PackageInfo.Length - 1, 1).Equals(")"))
            {
                PackageInfo = PackageInfo + ")";
            }
            return PackageInfo;
        }

        /// <summary>
        /// Lists which WordPad language folders hold wordpad.exe.mui, under Program Files for x64
        /// or Program Files (x86) otherwise. Candidate codes come from the hidden combo box, whose
        /// items have the form "code,name". Example: finding en-US and zh-TW gives "English (United
        /// States), Chinese (Taiwan) [2 languages installed]", in list order.
        /// </summary>
        public string GetWordPadLSCode(bool isX64)
        {
            string LSPath = @"C:\Program Files\Windows NT\Accessories\";
            string LSPath32 = @"C:\Program Files (x86)\Windows NT\Accessories\";
            string WordPadLSPath = "\\wordpad.exe.mui";
            string LSCodeStr = "Not installed";
            string LSSuffix = " languages installed";
            int IsInstalledCount = 0;
            // Placeholder and suffix follow the lSCode field, so the field must be set before this
            // is called.
            if (lSCode == "繁體中文")
            {
                LSCodeStr = "未安裝";
                LSSuffix = " 語言已安裝";
            }
            if (isX64)
            {
                for (int i = 0; i < WordPadLSCodeList.Items.Count; i++)
                {
                    string[] LSCodeRead = null;
                    try
                    {
                        LSCodeRead = WordPadLSCodeList.Items[i].ToString().Split(',');
                    }
                    catch { }
                    try
                    {
                        // An item without a comma throws on index 1 below and the catch skips it
                        // without counting.
                        if (LSCodeRead != null && LSCodeRead.Count() > 0 && File.Exists(LSPath + LSCodeRead[0] + WordPadLSPath))
                        {
                            if (LSCodeStr == "Not installed" || LSCodeStr == "未安裝")
                            {
                                LSCodeStr = String.Empty;
                            }
                            // The first hit clears the placeholder; every hit appends the name
                            // with a trailing ", ".
                            LSCodeStr = LSCodeStr + LSCodeRead[1] + ", ";
                            IsInstalledCount = IsInstalledCount + 1;
                        }
                    }
                    catch { }
                }
            }
            else
            {
                for (int i = 0; i < WordPadLSCodeList.Items.Count; i++)
                {
                    string[] LSCodeRead = null;
                    try
                    {
                        LSCodeRead = WordPadLSCodeList.Items[i].ToString().Split(',');
                    }
                    catch { }
                    try
                    {
                        if (LSCodeRead != null && LSCodeRead.Count() > 0 && File.Exists(LSPath32 + LSCodeRead[0] + WordPadLSPath))
                        {
                            if (LSCodeStr == "Not installed" || LSCodeStr == "未安裝")
                            {
                                LSCodeStr = String.Empty;
                            }
                            LSCodeStr = LSCodeStr + LSCodeRead[1] + ", ";
                            IsInstalledCount = IsInstalledCount + 1;
                        }
                    }
                    catch { }
                }
            }
            if (LSCodeStr != "Not installed" && LSCodeStr != "未安裝")
            {
                // Drops the trailing ", " and adds the count; when nothing was found the
                // placeholder is returned unchanged.
                LSCodeStr = LSCodeStr.Substring(0, LSCodeStr.Length - 2) + " [" + IsInstalledCount.ToString() + LSSuffix + "]";
            }
            return LSCodeStr;
        }

        /// <summary>
        /// Maps the major version and build to a marketing name; only major version 10 is labeled,
        /// and a build with no label falls back to the raw version string.
        /// </summary>
        public string GetWindowsVersion()
        {
            string edition = string.Empty;
            string WinOSName = "Windows OS";
            int MajorVersion = OSCheckApp.OSVersion.GetOSVersion().Version.Major;
            int MinorVersion = OSCheckApp.OSVersion.GetOSVersion().Version.Minor;
            int build = OSCheckApp.OSVersion.GetOSVersion().Version.Build;
            if (MajorVersion == 10)
            {

                // Windows 10 builds from 10240 to 19045; a build in the range but not in the table
                // is shown as "Dev Build".
                if (build >= 10240 && build <= 19045)
                {
                    edition = "Dev Build";
                    WinOSName = "Windows 10";
                    switch (build)
                    {
                        case 10240:
                            edition = "1507";
                            break;
                        case 10586:
                            edition = "1511";
                            break;
                        case 14393:
                            edition = "1607";
                            break;
                        case 15063:
                            edition = "1703";
                            break;
                        case 16299:
                            edition = "1709";
                            break;
                        case 17134:
                            edition = "1803";
                            break;
                        case 17763:
                            edition = "1809";
                            break;
                        case 18362:
                            edition = "1903";
                            break;
                        case 18363:
                            edition = "1909";
                            break;
                        case 19041:
                            edition = "2004";
                            break;
                        case 19042:
                            edition = "20H2";
                            break;
                        case 19043:
                            edition = "21H1";
                            break;
                        case 19044:
                            edition = "21H2";
                            break;
                        case 19045:
                            edition = "22H2";
                            break;
                    }
                }
                // Windows 11 range excluding 20348 and 20349; the range checks below run after the
                // switch and override it, so build 22621 becomes "22H2" and 26100 "24H2".
                if (build >= 19536 && build <= 27999 && build != 20348 && build != 20349)
                {
                    edition = "Dev Build";
                    WinOSName = "Windows 11";
                    switch (build)
                    {
                        case 22000:
                            edition = "21H2";
                            break;
                        case 25398:
                            edition = "23H2";
                            break;
                    }
                    if (build >= 22449 && build <= 22621)
                    {
                        edition = "22H2";
                    }
                    if (build >= 22631 && build <= 22635)
                    {
                        edition = "23H2";
                    }
                    // 25398 is excluded so the "23H2" label from the switch survives this range.
                    if (build >= 25115 && build <= 26199 && build != 25398)
                    {
                        edition = "24H2";
                    }
                    if (build >= 26200 && build <= 26999)
                    {
                        edition = "25H2";
                    }
                    if (build >= 27000)
                    {
                        edition = "Dev Build";
                    }
                }
                // Builds 20348 and 20349 get a separate label and are named Windows 10.
                if (build == 20348 || build == 20349)
                {
                    edition = "Dev Build";
                    WinOSName = "Windows 10";
                    switch (build)
                    {
                        case 20348:
                            edition = "21H2";
                            break;
                        case 20349:
                            edition = "22H2";
                            break;
                    }
                }
            }
            if (edition != string.Empty)
            {
                return WinOSName + " Version " + edition;
            }
            // Reached for other major versions or builds outside every range, for example a
            // Windows 10 build of 19100, giving "Windows OS Version" plus the full version number.
            return WinOSName + " Version " + OSCheckApp.OSVersion.GetOSVersion().Version.ToString();
        }
    }
}
