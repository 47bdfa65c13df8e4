/*
 * Shows version and size details of one input file and lets the user pass it to the CalveNex
 * executable or open its folder. The constructor sets the labels' language, fills the fields once
 * from the file, then starts a 500 ms timer. On each tick the timer disables the Install button
 * while a CalveNex process runs, and re-resolves the executable through SetCalveNexRoot on every
 * fourth tick otherwise. SetCalveNexRoot is used both by the timer and by the Install click, which
 * checks again for a running CalveNex process before launching it with the input path.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CalveNexAssistant
{
    public partial class ANFileInfo : Form
    {

        /// <summary>
        /// Path given to the constructor. The Install and open-location handlers and the window
        /// title all read it.
        /// </summary>
        private string InputFileFull    = String.Empty;
        /// <summary>
        /// Executable path last resolved by the timer. It only decides whether Install is enabled;
        /// the click handler resolves the path again itself.
        /// </summary>
        private string CalveNexMain       = String.Empty;
        /// <summary>
        /// Tick counter that throttles the registry lookup in the timer.
        /// </summary>
        private int RootInstall;
        /// <summary>
        /// Set by each tick to say whether this tick may advance the counter and look the path up.
        /// A running CalveNex process clears it, so the counter pauses meanwhile.
        /// </summary>
        private bool CheckMain;


        public ANFileInfo(string InputPath, string LangCode)
        {
            InitializeComponent();

            // The handler is attached before Start below, so no tick can run without it.
            CalveNexRunChecker.Tick   += new System.EventHandler(CalveNexRunCheckerTimer);

            // This must be assigned before SetUILang, which reads it to append the file name to
            // the title.
            InputFileFull   = InputPath;

            SetUILang(LangCode);
            FileInfoLoader(InputPath);

            RootInstall     = 0;
            CheckMain       = false;

            // The timer starts last, so the first tick sees fully loaded fields and OKBtn is
            // re-enabled only once a lookup finds the executable.
            CalveNexRunChecker.Start();

        }

        /// <summary>
        /// Runs every 500 ms. While CalveNexMain is missing (it starts empty), OKBtn stays disabled
        /// and the path is looked up again. While an "CalveNex" process is running, OKBtn is disabled
        /// and the lookup is skipped.
        /// </summary>
        private void CalveNexRunCheckerTimer(Object myObject, EventArgs myEventArgs)
        {
            if(File.Exists(CalveNexMain))
            {
                try
                {
                    Process[] CalveNexCheck = Process.GetProcessesByName("CalveNex");
                    if(CalveNexCheck.Length > 0)
                    {
                        // A chained assignment that clears both the button and CheckMain, so the
                        // lookup below is skipped for this tick.
                        OKBtn.Enabled   = CheckMain = false;
                    }
                    else
                    {
                        CheckMain       = true;
                    }
                }
                catch
                {
                }
            }
            else
            {
                OKBtn.Enabled       = false;
                CheckMain           = true;
            }

            // RootInstall counts 0,1,2,3 and then wraps to 0, so SetCalveNexRoot runs on one tick in
            // four, about every 2 seconds. The first tick always resolves because RootInstall
            // starts at 0.
            if(CheckMain == true)
            {
                if(RootInstall == 0)
                {
                    CalveNexMain          = SetCalveNexRoot();

                    if(File.Exists(CalveNexMain))
                    {
                        OKBtn.Enabled       = true;
                    }
                    else
                    {
                        OKBtn.Enabled       = false;
                    }
                }

                if(RootInstall >= 3)
                {
                    RootInstall = -1;
                }

                RootInstall++;

            }
        }

        /// <summary>
        /// Fills the eight read-only fields from the file's system info and its version resource.
        /// </summary>
        public void FileInfoLoader(string InputPath)
        {
            string DefaultNote = "Unknown";

            try
            {
                FileInfo FileHandler        = new FileInfo(InputPath);
                // If the file cannot be read, this or the FileInfo constructor throws, and the
                // outer catch sets every field to "Unknown".
                FileVersionInfo FileInfoStr = FileVersionInfo.GetVersionInfo(InputPath);

                // Each field has its own try, so one failing property leaves "Unknown" in that
                // field only and the rest still show real values.
                try
                {
                    FileNamelinkLabel.Text          = FileHandler.Name;
                }
                catch
                {
                    FileNamelinkLabel.Text          = DefaultNote;
                }

                try
                {
                    // Extension includes the leading dot, for example ".pkg".
                    FileTypetextBox.Text            = FileHandler.Extension;
                }
                catch
                {
                    FileTypetextBox.Text            = DefaultNote;
                }

                try
                {
                    FileDesctextBox.Text            = FileInfoStr.FileDescription;
                }
                catch
                {
                    FileDesctextBox.Text            = DefaultNote;
                }

                try
                {
                    FileVersiontextBox.Text         = FileInfoStr.FileVersion;
                }
                catch
                {
                    FileVersiontextBox.Text         = DefaultNote;
                }

                try
                {
                    ProductVertextBox.Text          = FileInfoStr.ProductVersion;
                }
                catch
                {
                    ProductVertextBox.Text          = DefaultNote;
                }

                try
                {
                    ProductNametextBox.Text         = FileInfoStr.ProductName;
                }
                catch
                {
                    ProductNametextBox.Text         = DefaultNote;
                }

                try
                {
                    CompanytextBox.Text             = FileInfoStr.CompanyName;
                }
                catch
                {
                    CompanytextBox.Text             = DefaultNote;
                }

                try
                {
                    FileSizetextBox.Text            = FormatSize(FileHandler.Length);
                }
                catch
                {
                    FileSizetextBox.Text            = DefaultNote;
                }
            }
            catch
            {
                FileNamelinkLabel.Text              = DefaultNote;
                FileTypetextBox.Text                = DefaultNote;
                FileDesctextBox.Text                = DefaultNote;
                FileVersiontextBox.Text             = DefaultNote;
                ProductVertextBox.Text              = DefaultNote;
                ProductNametextBox.Text             = DefaultNote;
                CompanytextBox.Text                 = DefaultNote;
                FileSizetextBox.Text                = DefaultNote;
            }
        }

        static readonly string[] suffixes = { " Bytes", " KB", " MB", " GB", " TB", " PB" };
        /// <summary>
        /// Divides by 1024 while the rounded quotient is at least 1, then prints one decimal place
        /// with the matching suffix. For example, 1536 gives 1.5, which rounds to 2, so number
        /// becomes 1.5 and i becomes 1; the next quotient rounds to 0, giving "1.5 KB". Because the
        /// test rounds, 600 bytes gives "0.6 KB", while 512 gives "512.0 Bytes", since decimal
        /// Math.Round takes 0.5 to the even value 0.
        /// </summary>
        public static string FormatSize(Int64 bytes)
        {
            int i = 0;
            decimal number = (decimal)bytes;
            while (Math.Round(number / 1024) >= 1)
            {
                number = number / 1024;
                i++;
            }
            return string.Format("{0:n1}{1}", number, suffixes[i]);
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            // The button does nothing unless the resolved executable exists at click time.
            if(File.Exists(SetCalveNexRoot()))
            {
                // The whole form is disabled while the process check and launch run, and
                // re-enabled before the optional close.
                this.Enabled                = false;
                bool ExitInfo               = false;
                // True means no running CalveNex process was found and the launch may proceed. A
                // failed process query leaves it true.
                bool CheckError             = true;

                try
                {
                    Process[] CalveNexCheck   = Process.GetProcessesByName("CalveNex");
                    if(CalveNexCheck.Length > 0)
                    {
                        CheckError           = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch
                {
                }

                if(CheckError == true)
                {
                    if(File.Exists(InputFileFull))
                    {
                        Process PrBuild     = new Process();

                        // No shell and no window; output and error are redirected, and this
                        // handler does not read them.
                        PrBuild.StartInfo.UseShellExecute           = false;
                        PrBuild.StartInfo.CreateNoWindow            = true;
                        PrBuild.StartInfo.RedirectStandardOutput    = true;
                        PrBuild.StartInfo.RedirectStandardError     = true;
                        PrBuild.StartInfo.FileName                  = SetCalveNexRoot();
                        // The flag and the quoted path are joined without a space. For example,
                        // C:\in\a.pkg gives  --open-dir-"C:\in\a.pkg".
                        PrBuild.StartInfo.Arguments                 = " --open-dir-\"" + InputFileFull + "\"";

                        try
                        {
                            PrBuild.Start();
                            // ExitInfo becomes true only after Start returns without throwing, so
                            // only a launched process closes the form.
                            ExitInfo    = true;
                        }
                        catch
                        {
                            ExitInfo    = false;
                        }
                    }
                    else
                    {
                        ExitInfo        = false;
                    }

                }
                this.Enabled                = true;

                if(ExitInfo == true)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Falls back to CalveNex.exe beside this executable when the key is absent, the value cannot
        /// be read, the value does not name an existing file, or the registry access throws. The
        /// fallback itself is not checked for existence.
        /// </summary>
        public string SetCalveNexRoot()
        {
            string DefaultRoot      = Application.StartupPath + "\\CalveNex.exe";
            string CalveNexStr        = String.Empty;

            try
            {
                // The single-argument OpenSubKey opens the key under HKEY_LOCAL_MACHINE read-only
                // and returns null when it is absent.
                Microsoft.Win32.RegistryKey RegKeyPath = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (RegKeyPath == null)
                {
                    return DefaultRoot;
                }

                try
                {
                    CalveNexStr       = Convert.ToString(RegKeyPath.GetValue("CalveNexInstallRoot"));
                }
                catch (Exception)
                {
                    return DefaultRoot;
                }

                if (File.Exists(CalveNexStr))
                {
                    return CalveNexStr;
                }
                else
                {
                    return DefaultRoot;
                }
            }
            catch (Exception)
            {
                return DefaultRoot;
            }
        }

        private void CancelOpem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OpenPathBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure from an invalid path here lands in the outer catch, and nothing
                // happens.
                string DirPath              = Path.GetDirectoryName(InputFileFull);

                if (Directory.Exists(DirPath))
                {
                    try
                    {
                        // The "/e," switch makes Explorer open the folder in explorer view. A
                        // failure to start Explorer is swallowed.
                        Process.Start("Explorer.exe", "/e, \"" + DirPath + "\"");
                    }
                    catch
                    {
                    }
                }
                 else
                {
                    try
                    {
                        // A missing folder is created first, so Explorer always receives an
                        // existing directory.
                        Directory.CreateDirectory(DirPath);
                        Process.Start("Explorer.exe", "/e, \"" + DirPath + "\"");
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        public void SetUILang(string LzLang)
        {
            // Only this exact string switches the texts. Any other value keeps the English texts
            // set by the designer.
            if(LzLang.Equals("繁體中文"))
            {
                FileNameLink.Text           = @"檔案名稱:";
                FileTypeLink.Text           = @"檔案類型:";
                FileDescLink.Text           = @"檔案描述:";
                FileVerLink.Text            = @"檔案版本:";
                ProduVerLink.Text           = @"產品版本:";
                ProduNameLink.Text          = @"產品名稱:";
                CompanyLink.Text            = @"公司名稱:";
                FileSizeLink.Text           = @"檔案大小:";
                OpenPathBtn.Text            = @"開啟檔案位置";
                CancelOpem.Text             = @"取消";
                OKBtn.Text                  = @"安裝";
                this.Text                   = @"檢視檔案資訊";
                FileInfoViewGp.Text         = @"檔案資訊";
            }

            // The file name is appended after any translation, so both languages get the suffix,
            // for example "View File Information - a.pkg". An empty result from GetFileName, as
            // for a path ending in a separator, adds nothing.
            string FileNameStr      = String.Empty;
            try
            {
                FileNameStr       = Path.GetFileName(InputFileFull);
            }
            catch
            {
            }

            if(FileNameStr != String.Empty)
            {
                this.Text += " - " + FileNameStr;
            }
            
        }

    }
}
