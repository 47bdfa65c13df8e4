/*
 * Shows a dialog that lists driver installer executables and lets the user add, clear, inspect and
 * extract them. Each file is sorted into NVIDIA, AMD, 7z or unknown by the product name in its
 * file version information and by keywords in its file name. The constructor merges three sources
 * through ReadHistory: the saved history file, the list text handed in, and the pending file. Each
 * entry is recorded as Flag|[Index:n]*fullpath in InstallationPackageLibary, while the displayed
 * item holds only the file name. Every close runs FinishedJobThrowResult, which stores the
 * selected item text in the registry, rewrites the files through HistorySaver and passes the
 * chosen path to SetupControl in Radeon mode or to CalveNex otherwise. Radeon mode hides NVIDIA
 * packages but keeps those read from the files so they are written back on save.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace CalveNex
{
    public class PackageHistory : Form
    {
        /// <summary>
        /// Receives the outcome in non-Radeon mode, through Dythrowfilelist or
        /// DythrowfilelistOther, when the form closes.
        /// </summary>
        private CalveNex calveNex;

        /// <summary>
        /// Selected language name. Only the Traditional Chinese value changes any text in
        /// DriverPackageIndexerUI, and the value is also passed on to RadeonOnLauncherUnzip.
        /// </summary>
        private string LangCode = "English (US)";

        /// <summary>
        /// Header text of the single list column that ReadHistory creates. DriverPackageIndexerUI
        /// may replace it, so that method must run before ReadHistory.
        /// </summary>
        private string ItemsString = "Installation Package";

        /// <summary>
        /// Image keys used when items are added, here and in the next three fields. Each must match
        /// a key set on DriverBrad in InitializeComponent, or the item is added without its icon.
        /// </summary>
        private string NVIDIAType = "NVLogo";

        private string AMDType = "AMDbranding";

        private string SzType = "7z";

        private string UnknowFile = "unknowfile";

        /// <summary>
        /// Prefixes that start every item text and stored record, followed by the index tag.
        /// ConfigIndexerDisplayColor tests the prefix for NVIDIA, AMD and 7z, and the Radeon-mode
        /// Install check tests it for nvidia, so these strings drive both colour and behaviour.
        /// </summary>
        private string NVFlag = "NVIDIA|";

        private string AMDFlag = "AMD|";

        private string SZFlag = "7z|";

        private string UKFlag = "Unknown|";

        /// <summary>
        /// Folder that extractions go to. The constructor falls back to Installer under the startup
        /// folder when it is given an empty path.
        /// </summary>
        private string DrvMgrPathResult = string.Empty;

        /// <summary>
        /// Assigned only in Radeon mode, and used only on the Radeon path of
        /// FinishedJobThrowResult.
        /// </summary>
        private SetupControl setupControl;

        /// <summary>
        /// Set true only by an approved extraction just before Close, and set false by Exit.
        /// FinishedJobThrowResult uses it to decide whether an extraction starts.
        /// </summary>
        private bool FinishedJobThrow;

        /// <summary>
        /// Stays true for the Extract button, which uses InstallationBox.Text. The context-menu
        /// extract actions set it false and put their path in MirrorFilePath instead.
        /// </summary>
        private bool NormalClose = true;

        private string MirrorFilePath = string.Empty;

        /// <summary>
        /// Static, so a single lock serialises writes of both history files across every
        /// PackageHistory in the process.
        /// </summary>
        private static object FilesLock = new object();

        /// <summary>
        /// True while CleanList_Click rebuilds the list. FormClosingEvent cancels any close
        /// requested during that time.
        /// </summary>
        private bool DPIHandle = false;

        /// <summary>
        /// Brand colour switch read from the registry; it is true unless the stored value is 1.
        /// </summary>
        private bool DPIColor = true;

        /// <summary>
        /// Set once by the constructor. It decides which object receives the result and whether
        /// NVIDIA packages are hidden.
        /// </summary>
        private bool RadeonMode;

        /// <summary>
        /// Context-menu captions, here and in the fields below; DriverPackageIndexerUI may
        /// translate them.
        /// </summary>
        private string InstallMenu = "Extract This File";

        private string GoogleName = "Search on Google";

        private string EnableColorName = "Enable Brand Colors";

        private string ColorDisabled = "Disable Brand Colors";

        /// <summary>
        /// Caption chosen for the colour toggle each time the context menu opens: ColorDisabled
        /// when colours are on, EnableColorName when they are off.
        /// </summary>
        private string ColorName = string.Empty;

        /// <summary>
        /// Read from the registry. When true, files that match no vendor rule still appear as
        /// Unknown entries when they come from the saved files or the open dialog, but not from the
        /// list passed in.
        /// </summary>
        private bool DPIAnyFileTypeEnabled;

        private string InstallOtherMenu = "Extract This File to...";

        /// <summary>
        /// Destination folder chosen through Extract This File to...; empty means the default
        /// destination.
        /// </summary>
        private string SelectPathFolder = string.Empty;

        /// <summary>
        /// When true in non-Radeon mode, the overwrite check looks in DrvMgrPathResult instead of
        /// the Installer folder.
        /// </summary>
        private bool SetupDrvMGR;

        /// <summary>
        /// Radeon-mode flag that makes the overwrite check look at DrvMgrPathResult itself instead
        /// of a subfolder named after the package.
        /// </summary>
        private bool VirtualMode;

        private IContainer components = null;

        private ListView DrvPackage;

        private TextBox InstallationBox;

        private Label DriverLb;

        private Button OpenIntoAdd;

        public OpenFileDialog AMDOpenBox;

        private Button ExitBtn;

        private Button InstallBtn;

        private Button OpenFilePath;

        private Button CleanList;

        private ImageList DriverBrad;

        /// <summary>
        /// Holds every record from all sources and from the open dialog, as
        /// Flag|[Index:n]*fullpath. Item text is mapped back to its full path through this list.
        /// </summary>
        private ComboBox InstallationPackageLibary = new ComboBox();

        /// <summary>
        /// Records that HistorySaver writes to CalveNexHistoryList.txt. Entries from the list
        /// passed in are never added here, and CleanList is enabled only while this list holds any
        /// records.
        /// </summary>
        private ComboBox InstallationPackageRestore = new ComboBox();

        /// <summary>
        /// In Radeon mode this is replaced by the combo passed in. The overwrite prompt appears
        /// only when the target folder name is one of its items.
        /// </summary>
        private ComboBox RadeonBox = new ComboBox();

        private FolderBrowserDialog ExtractOther;

        /// <summary>
        /// Copy of the text of the box passed in, one record per line in the same
        /// Flag|[Index:n]*path form. Only the text is copied, so later changes to that box are not
        /// seen here.
        /// </summary>
        private TextBox CalveNexDriverList = new TextBox();

        /// <summary>
        /// NVIDIA records found in Radeon mode by the file sources. They are not shown, and
        /// ReadHistory empties this list on every call.
        /// </summary>
        private ComboBox NVIDIADisabledBox = new ComboBox();

        /// <summary>
        /// Copy of NVIDIADisabledBox taken once in the constructor. HistorySaver appends it in
        /// Radeon mode, and CleanList does not clear it, so these entries survive both a Radeon
        /// session and a clear.
        /// </summary>
        private ComboBox NVIDIADisabledSave = new ComboBox();

        /// <summary>
        /// Records taken from the list passed in. HistorySaver writes them to
        /// CalveNexHistoryListPending.txt, or deletes that file when there are none.
        /// </summary>
        private ComboBox PendingCalveNexList = new ComboBox();

        /// <summary>
        /// Builds the dialog from the given settings. InitializeComponent must come first, because
        /// every later step sets texts on or fills controls that it creates. Both branches turn an
        /// empty DrvMgrPath into Installer under the startup folder. Only Radeon mode keeps
        /// control, radeonBox and virtualMode.
        /// </summary>
        public PackageHistory(CalveNex calveNex, string LangInput, TextBox calveNexDriverList, bool RadeonModeSlip, SetupControl control, string DrvMgrPath, ComboBox radeonBox, bool DRVmgr, bool virtualMode)
        {
            this.InitializeComponent();
            this.RadeonMode = RadeonModeSlip;
            this.calveNex = calveNex;
            this.LangCode = LangInput;
            this.SetupDrvMGR = DRVmgr;
            this.CalveNexDriverList.Text = calveNexDriverList.Text;
            // The registry settings are read before ReadHistory, which needs
            // DPIAnyFileTypeEnabled, and before the colouring at the end.
            this.DPIColor = this.ConfigCalveNexDPIColor();
            this.DPIAnyFileTypeEnabled = this.ConfigDPIAnyFileTypeEnabled();
            // Translates labels before ReadHistory uses ItemsString as the column header.
            this.DriverPackageIndexerUI();
            // Every close, including one from the title bar button, goes through FormClosingEvent.
            FormClosing += FormClosingEvent;
            if (this.RadeonMode)
            {
                this.setupControl = control;
                if (DrvMgrPath != string.Empty)
                {
                    this.DrvMgrPathResult = DrvMgrPath;
                }
                else
                {
                    this.DrvMgrPathResult = Application.StartupPath + "\\Installer";
                }
                this.VirtualMode = virtualMode;
                this.RadeonBox = radeonBox;
                // The *.* pattern shows every file whatever the label says. Each picked file is
                // classified after the dialog returns.
                this.AMDOpenBox.Filter = "AMD Software driver executable file (*.exe)|*.*";
                this.AMDOpenBox.Title = "Please select an AMD Software driver executable file.";
            }
            else
            {
                if (DrvMgrPath != string.Empty)
                {
                    this.DrvMgrPathResult = DrvMgrPath;
                }
                else
                {
                    this.DrvMgrPathResult = Application.StartupPath + "\\Installer";
                }
                this.AMDOpenBox.Filter = "AMD Software / NVIDIA GeForce Game Ready (Studio) driver executable file (*.exe)|*.*";
                this.AMDOpenBox.Title = "Please select an AMD Software / NVIDIA GeForce Game Ready (Studio) driver executable file.";
            }
            // ReadHistory needs RadeonMode, DPIAnyFileTypeEnabled and CalveNexDriverList already
            // set. BackupNVIDIADisabled must follow it, and HistoryLoader needs the filled list.
            this.ReadHistory(true);
            this.BackupNVIDIADisabled();
            this.HistoryLoader();
            // Items are added in the default colour, so brand colours are applied once the list is
            // complete.
            this.ConfigIndexerDisplayColor();
            // Called directly with null arguments so the path box and button states are set even
            // when HistoryLoader selected nothing.
            this.DrvPackage_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Blocks closing while a clear is in progress. Otherwise it saves and hands the result on
        /// before the form goes away.
        /// </summary>
        private void FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (this.DPIHandle)
            {
                e.Cancel = true;
            }
            else
            {
                this.FinishedJobThrowResult();
            }
        }

        /// <summary>
        /// Saves state and passes the outcome on. Radeon mode calls RadeonOnLauncherUnzip only when
        /// an extraction was approved. Non-Radeon mode always calls CalveNex, with FinishedJobThrow
        /// telling it whether to extract. NormalClose picks InstallationBox.Text or MirrorFilePath.
        /// A non-empty SelectPathFolder routes non-Radeon mode to DythrowfilelistOther.
        /// </summary>
        public void FinishedJobThrowResult()
        {
            if (this.RadeonMode)
            {
                try
                {
                    // Remembers the selected item text for HistoryLoader. With no selection,
                    // SelectedItems[0] throws, the catch skips the write and the previous value
                    // stays. A failed write under HKLM, such as one without sufficient rights, is
                    // ignored too.
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexFilesRadeonMode", this.DrvPackage.SelectedItems[0].Text, RegistryValueKind.String);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // Non-Radeon mode uses its own registry value, so the two modes never
                    // overwrite each other's remembered selection.
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexFilesCommonbox", this.DrvPackage.SelectedItems[0].Text, RegistryValueKind.String);
                }
                catch
                {
                }
            }
            // History is written before the hand-off, so the files are current whatever the
            // receiving object does next.
            this.HistorySaver();
            // The form is hidden rather than closed, because this runs inside FormClosing, which
            // is already closing it.
            this.Hide();
            if (this.RadeonMode)
            {
                if (this.FinishedJobThrow)
                {
                    if (this.NormalClose)
                    {
                        // The path comes from the path box after the Extract button, or from
                        // MirrorFilePath after the context-menu Extract item.
                        this.setupControl.RadeonOnLauncherUnzip(this.InstallationBox.Text, this.DrvMgrPathResult, this.LangCode, this.SetupDrvMGR);
                    }
                    else
                    {
                        this.setupControl.RadeonOnLauncherUnzip(this.MirrorFilePath, this.DrvMgrPathResult, this.LangCode, this.SetupDrvMGR);
                    }
                }
            }
            else if (this.NormalClose)
            {
                // Example: Exit sets FinishedJobThrow false, so Dythrowfilelist(false, path of the
                // shown entry) is still called.
                this.calveNex.Dythrowfilelist(this.FinishedJobThrow, this.InstallationBox.Text);
            }
            else if (this.SelectPathFolder != string.Empty)
            {
                // Only InstallOtherContextMenu sets SelectPathFolder, and it sets NormalClose
                // false at the same time.
                this.calveNex.DythrowfilelistOther(this.FinishedJobThrow, this.MirrorFilePath, this.SelectPathFolder);
            }
            else
            {
                this.calveNex.Dythrowfilelist(this.FinishedJobThrow, this.MirrorFilePath);
            }
        }

        /// <summary>
        /// Switches the captions to Traditional Chinese when LangCode matches that name exactly.
        /// Any other value keeps the English designer texts, and the overwrite prompts elsewhere
        /// are English in every case.
        /// </summary>
        public void DriverPackageIndexerUI()
        {
            if (this.LangCode.Equals("繁體中文"))
            {
                this.Text = "驅動程式檔案索引器";
                this.DriverLb.Text = "檔案位置";
                this.ItemsString = "驅動程式安裝執行檔案";
                this.ExitBtn.Text = "結束";
                this.OpenIntoAdd.Text = "開啟檔案";
                this.InstallBtn.Text = "提取選取的檔案";
                this.OpenFilePath.Text = "開啟檔案位置";
                this.CleanList.Text = "清除";
                this.InstallMenu = "提取這個檔案";
                this.GoogleName = "在 Google 搜尋";
                this.EnableColorName = "啟用廠牌顏色";
                this.ColorDisabled = "停用廠牌顏色";
                this.InstallOtherMenu = "提取這個檔案至...";
            }
        }

        /// <summary>
        /// Reselects the entry saved by FinishedJobThrowResult for the current mode. The match is
        /// on the full item text, index tag included, so an entry renumbered during loading is not
        /// reselected. No match leaves nothing selected.
        /// </summary>
        public void HistoryLoader()
        {
            if (this.DrvPackage.Items.Count > 0)
            {
                string storedSelection = string.Empty;
                if (this.RadeonMode)
                {
                    storedSelection = this.ConfigCalveNexFilesRadeonMode();
                }
                else
                {
                    storedSelection = this.ConfigCalveNexFilesCommonbox();
                }
                // Because the list is sorted, i here is the displayed position; only the first
                // item with equal text is selected.
                for (int i = 0; i < this.DrvPackage.Items.Count; i++)
                {
                    if (this.DrvPackage.Items[i].Text == storedSelection)
                    {
                        try
                        {
                            this.DrvPackage.Items[i].Selected = true;
                        }
                        catch
                        {
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes Restore, plus the hidden NVIDIA entries in Radeon mode, to CalveNexHistoryList.txt,
        /// and Pending to CalveNexHistoryListPending.txt, both under SaveBin. An empty set deletes
        /// its file, and all IO failures are ignored.
        /// </summary>
        public void HistorySaver()
        {
            // A hidden TextBox serves as a string buffer, and AppendText adds each record followed
            // by CRLF.
            TextBox outputBuffer = new TextBox();
            // In Radeon mode the file is kept when only hidden NVIDIA entries remain. Otherwise an
            // empty Restore deletes the file in the else branch.
            if (this.InstallationPackageRestore.Items.Count > 0 || (this.NVIDIADisabledSave.Items.Count > 0 && this.RadeonMode))
            {
                if (!Directory.Exists(Application.StartupPath + "\\SaveBin"))
                {
                    try
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Deleted first because FileMode.OpenOrCreate does not truncate, so writing
                    // into an existing longer file would leave its old tail after the new text.
                    File.Delete(Application.StartupPath + "\\SaveBin\\CalveNexHistoryList.txt");
                }
                catch
                {
                }
                for (int i = 0; i < this.InstallationPackageRestore.Items.Count; i++)
                {
                    outputBuffer.AppendText(this.InstallationPackageRestore.Items[i].ToString() + "\r\n");
                }
                // Hidden NVIDIA records follow the visible ones. On the next non-Radeon load they
                // reappear as normal NVIDIA entries.
                if (this.RadeonMode && this.NVIDIADisabledSave.Items.Count > 0)
                {
                    for (int j = 0; j < this.NVIDIADisabledSave.Items.Count; j++)
                    {
                        outputBuffer.AppendText(this.NVIDIADisabledSave.Items[j].ToString() + "\r\n");
                    }
                }
                try
                {
                    // Monitor.Enter with lockTaken is the pattern a C# lock statement expands to;
                    // Exit runs only if the lock was actually taken.
                    object lockObject = PackageHistory.FilesLock;
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(lockObject, ref lockTaken);
                        using (StreamWriter historyWriter = new StreamWriter(new FileStream(Application.StartupPath + "\\SaveBin\\CalveNexHistoryList.txt", FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8))
                        {
                            // WriteLine adds one more CRLF after the buffer's last one, so the
                            // file ends with an empty line. ReadHistory skips that line, because
                            // splitting an empty line on '|' gives no second part and the
                            // resulting exception is caught.
                            historyWriter.WriteLine(outputBuffer.Text);
                            historyWriter.Flush();
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(lockObject);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    File.Delete(Application.StartupPath + "\\SaveBin\\CalveNexHistoryList.txt");
                }
                catch
                {
                }
            }
            // Only entries from the list passed in reach the pending file. Pending-file entries
            // read earlier were put into Restore, so after one save they live in
            // CalveNexHistoryList.txt.
            if (this.PendingCalveNexList.Items.Count > 0)
            {
                // outputBuffer is reused, so it is emptied before the pending entries are added.
                outputBuffer.Text = string.Empty;
                if (!Directory.Exists(Application.StartupPath + "\\SaveBin"))
                {
                    try
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
                    }
                    catch
                    {
                    }
                }
                try
                {
                    // Deleted before writing for the same no-truncate reason as the history file.
                    File.Delete(Application.StartupPath + "\\SaveBin\\CalveNexHistoryListPending.txt");
                }
                catch
                {
                }
                for (int k = 0; k < this.PendingCalveNexList.Items.Count; k++)
                {
                    outputBuffer.AppendText(this.PendingCalveNexList.Items[k].ToString() + "\r\n");
                }
                try
                {
                    object lockObject = PackageHistory.FilesLock;
                    bool lockTaken = false;
                    try
                    {
                        Monitor.Enter(lockObject, ref lockTaken);
                        using (StreamWriter pendingWriter = new StreamWriter(new FileStream(Application.StartupPath + "\\SaveBin\\CalveNexHistoryListPending.txt", FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8))
                        {
                            // Encoding.UTF8 writes a byte order mark, which the StreamReader in
                            // ReadHistory detects and skips.
                            pendingWriter.WriteLine(outputBuffer.Text);
                            pendingWriter.Flush();
                        }
                    }
                    finally
                    {
                        if (lockTaken)
                        {
                            Monitor.Exit(lockObject);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // With no entries from the list passed in, the pending file is removed.
                    File.Delete(Application.StartupPath + "\\SaveBin\\CalveNexHistoryListPending.txt");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds the list and every record list from up to three sources in a fixed order: the
        /// history file when ReadFiles is true, then the list text passed to the constructor, then
        /// the pending file. The stored flag of each line is ignored, and the file is classified
        /// again from its version information and name. ReadFiles false, which CleanList uses,
        /// still reads the passed list and the pending file.
        /// </summary>
        private void ReadHistory(bool ReadFiles)
        {
            // NVIDIADisabledSave is not cleared here, so the NVIDIA copy taken in the constructor
            // outlives any reload.
            this.PendingCalveNexList.Items.Clear();
            this.NVIDIADisabledBox.Items.Clear();
            this.InstallationPackageRestore.Items.Clear();
            this.InstallationPackageLibary.Items.Clear();
            // Columns are cleared as well, because each load adds its own single column.
            this.DrvPackage.Columns.Clear();
            this.DrvPackage.Items.Clear();
            TextBox historyFileBox = new TextBox();
            TextBox pendingFileBox = new TextBox();
            // Hidden combo boxes serve as string sets for Contains. usedIndexTags holds the tags
            // already given out in this load.
            ComboBox usedIndexTags = new ComboBox();
            // Any read failure leaves the text empty, which is then handled the same as a missing
            // file.
            if (ReadFiles && File.Exists(Application.StartupPath + "\\SaveBin\\CalveNexHistoryList.txt"))
            {
                try
                {
                    using (StreamReader historyReader = new StreamReader(new FileStream(Application.StartupPath + "\\SaveBin\\CalveNexHistoryList.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        historyFileBox.Text = historyReader.ReadToEnd();
                    }
                }
                catch
                {
                }
            }
            if (File.Exists(Application.StartupPath + "\\SaveBin\\CalveNexHistoryListPending.txt"))
            {
                try
                {
                    using (StreamReader pendingReader = new StreamReader(new FileStream(Application.StartupPath + "\\SaveBin\\CalveNexHistoryListPending.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        pendingFileBox.Text = pendingReader.ReadToEnd();
                    }
                }
                catch
                {
                }
            }
            bool hasHistoryText = false;
            bool hasCallerList = false;
            bool hasPendingText = false;
            ComboBox placedPaths = new ComboBox();
            // The first non-empty source sets up the list view. Later sources skip this step when
            // an earlier flag is set, and the block after all sources covers the case where none
            // had text.
            if (historyFileBox.Text != string.Empty)
            {
                hasHistoryText = true;
                this.DrvPackage.Scrollable = true;
                this.DrvPackage.View = View.SmallIcon;
                ColumnHeader packageColumn = new ColumnHeader
                {
                    Text = this.ItemsString,
                    Name = "DriverPackage"
                };
                this.DrvPackage.Columns.Add(packageColumn);
                // Width is set after the column is added, at 95% of the list width; for the
                // 600-pixel designer width that gives 570.
                packageColumn.Width = (int)(this.DrvPackage.Width * 0.95);
                // TextBox.Lines splits the text on line breaks. Each line is handled in its own
                // try, so a malformed line is dropped without stopping the rest.
                for (int i = 0; i < historyFileBox.Lines.Length; i++)
                {
                    try
                    {
                        // entryParts[0] is Flag|[Index:n] and entryParts[1] the full path. A line
                        // with no '*' throws as soon as entryParts[1] is used, and it is skipped.
                        string[] entryParts = historyFileBox.Lines[i].Split('*');
                        // Only the [Index:n] part is kept; the flag is rebuilt below from the
                        // file's classification.
                        string indexTag = entryParts[0].Split('|')[1];
                        string listText = string.Empty;
                        string storeRecord = string.Empty;
                        int indexNumber = 0;
                        // usedIndexTags collects the tags already taken in this load. A clashing tag is
                        // renumbered upward from its own number until it is free: [Index:1] with 1
                        // and 2 taken becomes [Index:3]. A tag that does not parse counts from 0,
                        // so it becomes [Index:1] or higher. scanLimit grows with j, so the loop ends
                        // only at the break.
                        int scanLimit = usedIndexTags.Items.Count;
                        if (usedIndexTags.Items.Count > 0)
                        {
                            for (int j = 0; j < scanLimit; j++)
                            {
                                if (!usedIndexTags.Items.Contains(indexTag))
                                {
                                    break;
                                }
                                string indexNumberText = indexTag.Replace("[Index:", string.Empty);
                                indexNumberText = indexNumberText.Replace("]", string.Empty);
                                try
                                {
                                    indexNumber = Convert.ToInt32(indexNumberText);
                                }
                                catch
                                {
                                }
                                indexNumber++;
                                scanLimit++;
                                indexTag = "[Index:" + indexNumber.ToString() + "]";
                            }
                        }
                        // placedPaths holds the paths already placed, and a path seen earlier is
                        // skipped. The sources therefore rank history file first, then the
                        // caller's list, then the pending file. Files that no longer exist are
                        // dropped here and are missing from the next save.
                        if (File.Exists(entryParts[1]) && !placedPaths.Items.Contains(entryParts[1]))
                        {
                            // NVIDIA is checked first, so a product name containing nvidia package
                            // wins over any AMD or file-name rule.
                            if (this.GetNVIDIADriverPackage(entryParts[1]))
                            {
                                usedIndexTags.Items.Add(indexTag);
                                // Outside Radeon mode the entry is shown and saved. In Radeon mode
                                // it is only kept in NVIDIADisabledBox and is not displayed.
                                if (!this.RadeonMode)
                                {
                                    listText = this.NVFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.NVIDIAType);
                                    // The stored record keeps the full path while the displayed
                                    // text has only the file name. DrvPackage_SelectedIndexChanged
                                    // joins the two again by prefix and file name.
                                    storeRecord = this.NVFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                }
                                else
                                {
                                    storeRecord = this.NVFlag + indexTag + "*" + entryParts[1];
                                    this.NVIDIADisabledBox.Items.Add(storeRecord);
                                }
                                // placedPaths is updated in every branch that keeps the file,
                                // hidden NVIDIA ones included, so a hidden entry still blocks the
                                // same path from later sources.
                                placedPaths.Items.Add(entryParts[1]);
                            }
                            else
                            {
                                string fileName = Path.GetFileName(entryParts[1]);
                                string amdProductName = this.GetAMDDriverPackage(entryParts[1]);
                                // Example: the product name AMD Software: Adrenalin Edition
                                // contains adrenalin edition once lower-cased, so the file becomes
                                // an AMD entry with the AMD icon.
                                if (amdProductName.ToLower().Contains("adrenalin edition") || amdProductName.ToLower().Contains("pro edition") || amdProductName.ToLower().Contains("cloud edition"))
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    listText = this.AMDFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.AMDType);
                                    storeRecord = this.AMDFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (amdProductName != string.Empty)
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    if (this.GetSZDriverPackage(entryParts[1]) != string.Empty)
                                    {
                                        listText = this.SZFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.SzType);
                                        storeRecord = this.SZFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    else
                                    {
                                        listText = this.UKFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.UnknowFile);
                                        storeRecord = this.UKFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (fileName.ToLower().Contains("pro-edition") || fileName.ToLower().Contains("amd-software") || fileName.ToLower().Contains("adrenalin") || fileName.ToLower().Contains("radeon") || fileName.ToLower().Contains("amd"))
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    if (this.GetSZDriverPackage(entryParts[1]) != string.Empty)
                                    {
                                        listText = this.SZFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.SzType);
                                        storeRecord = this.SZFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    else
                                    {
                                        listText = this.AMDFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.AMDType);
                                        storeRecord = this.AMDFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (this.DPIAnyFileTypeEnabled)
                                {
                                    listText = this.UKFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.UnknowFile);
                                    storeRecord = this.UKFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Entries passed in by the constructor go to InstallationPackageLibary and
            // PendingCalveNexList but never to Restore. As a result, Clean cannot remove them, and
            // they are saved only to the pending file.
            if (this.CalveNexDriverList.Text != string.Empty)
            {
                hasCallerList = true;
                if (!hasHistoryText)
                {
                    this.DrvPackage.Scrollable = true;
                    this.DrvPackage.View = View.SmallIcon;
                    ColumnHeader packageColumn = new ColumnHeader
                    {
                        Text = this.ItemsString,
                        Name = "DriverPackage"
                    };
                    this.DrvPackage.Columns.Add(packageColumn);
                    packageColumn.Width = (int)(this.DrvPackage.Width * 0.95);
                }
                // Same parsing and renumbering as the history loop, with the tags that loop
                // already gave out still counted in usedIndexTags.
                for (int k = 0; k < this.CalveNexDriverList.Lines.Length; k++)
                {
                    try
                    {
                        string[] entryParts = this.CalveNexDriverList.Lines[k].Split('*');
                        string indexTag = entryParts[0].Split('|')[1];
                        string listText = string.Empty;
                        string storeRecord = string.Empty;
                        int indexNumber = 0;
                        int scanLimit = usedIndexTags.Items.Count;
                        if (usedIndexTags.Items.Count > 0)
                        {
                            for (int l = 0; l < scanLimit; l++)
                            {
                                if (!usedIndexTags.Items.Contains(indexTag))
                                {
                                    break;
                                }
                                string indexNumberText = indexTag.Replace("[Index:", string.Empty);
                                indexNumberText = indexNumberText.Replace("]", string.Empty);
                                try
                                {
                                    indexNumber = Convert.ToInt32(indexNumberText);
                                }
                                catch
                                {
                                }
                                indexNumber++;
                                scanLimit++;
                                indexTag = "[Index:" + indexNumber.ToString() + "]";
                            }
                        }
                        if (File.Exists(entryParts[1]) && !placedPaths.Items.Contains(entryParts[1]))
                        {
                            if (this.GetNVIDIADriverPackage(entryParts[1]))
                            {
                                usedIndexTags.Items.Add(indexTag);
                                // In Radeon mode the NVIDIA entry is not shown. Unlike in the file
                                // sources, it still goes to the pending list below.
                                if (!this.RadeonMode)
                                {
                                    listText = this.NVFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.NVIDIAType);
                                    storeRecord = this.NVFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                }
                                storeRecord = this.NVFlag + indexTag + "*" + entryParts[1];
                                this.PendingCalveNexList.Items.Add(storeRecord);
                                placedPaths.Items.Add(entryParts[1]);
                            }
                            else
                            {
                                string fileName = Path.GetFileName(entryParts[1]);
                                // Same AMD and 7z rules as the history loop. There is no
                                // any-file-type branch here, so an unmatched passed-in file is
                                // always dropped.
                                string amdProductName = this.GetAMDDriverPackage(entryParts[1]);
                                if (amdProductName.ToLower().Contains("adrenalin edition") || amdProductName.ToLower().Contains("pro edition") || amdProductName.ToLower().Contains("cloud edition"))
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    listText = this.AMDFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.AMDType);
                                    storeRecord = this.AMDFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                    this.PendingCalveNexList.Items.Add(storeRecord);
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (amdProductName != string.Empty)
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    if (this.GetSZDriverPackage(entryParts[1]) != string.Empty)
                                    {
                                        listText = this.SZFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.SzType);
                                        storeRecord = this.SZFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                        this.PendingCalveNexList.Items.Add(storeRecord);
                                        placedPaths.Items.Add(entryParts[1]);
                                    }
                                    else
                                    {
                                        listText = this.UKFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.UnknowFile);
                                        storeRecord = this.UKFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                        this.PendingCalveNexList.Items.Add(storeRecord);
                                        placedPaths.Items.Add(entryParts[1]);
                                    }
                                }
                                else if (fileName.ToLower().Contains("pro-edition") || fileName.ToLower().Contains("amd-software") || fileName.ToLower().Contains("adrenalin") || fileName.ToLower().Contains("radeon") || fileName.ToLower().Contains("amd"))
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    if (this.GetSZDriverPackage(entryParts[1]) != string.Empty)
                                    {
                                        listText = this.SZFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.SzType);
                                        storeRecord = this.SZFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                        this.PendingCalveNexList.Items.Add(storeRecord);
                                        placedPaths.Items.Add(entryParts[1]);
                                    }
                                    else
                                    {
                                        listText = this.AMDFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.AMDType);
                                        storeRecord = this.AMDFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                        this.PendingCalveNexList.Items.Add(storeRecord);
                                        placedPaths.Items.Add(entryParts[1]);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Pending-file entries load last. They are added to Restore rather than
            // PendingCalveNexList, so the next save moves them into the history file.
            if (pendingFileBox.Text != string.Empty)
            {
                hasPendingText = true;
                if (!hasHistoryText && !hasCallerList)
                {
                    this.DrvPackage.Scrollable = true;
                    this.DrvPackage.View = View.SmallIcon;
                    ColumnHeader packageColumn = new ColumnHeader
                    {
                        Text = this.ItemsString,
                        Name = "DriverPackage"
                    };
                    this.DrvPackage.Columns.Add(packageColumn);
                    packageColumn.Width = (int)(this.DrvPackage.Width * 0.95);
                }
                // Same parsing, renumbering and placedPaths check as the history loop; a path
                // already placed from the history file or the passed list is skipped.
                for (int m = 0; m < pendingFileBox.Lines.Length; m++)
                {
                    try
                    {
                        string[] entryParts = pendingFileBox.Lines[m].Split('*');
                        string indexTag = entryParts[0].Split('|')[1];
                        string listText = string.Empty;
                        string storeRecord = string.Empty;
                        int indexNumber = 0;
                        int scanLimit = usedIndexTags.Items.Count;
                        if (usedIndexTags.Items.Count > 0)
                        {
                            for (int n = 0; n < scanLimit; n++)
                            {
                                if (!usedIndexTags.Items.Contains(indexTag))
                                {
                                    break;
                                }
                                string indexNumberText = indexTag.Replace("[Index:", string.Empty);
                                indexNumberText = indexNumberText.Replace("]", string.Empty);
                                try
                                {
                                    indexNumber = Convert.ToInt32(indexNumberText);
                                }
                                catch
                                {
                                }
                                indexNumber++;
                                scanLimit++;
                                indexTag = "[Index:" + indexNumber.ToString() + "]";
                            }
                        }
                        if (File.Exists(entryParts[1]) && !placedPaths.Items.Contains(entryParts[1]))
                        {
                            if (this.GetNVIDIADriverPackage(entryParts[1]))
                            {
                                usedIndexTags.Items.Add(indexTag);
                                if (!this.RadeonMode)
                                {
                                    listText = this.NVFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.NVIDIAType);
                                    storeRecord = this.NVFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                }
                                else
                                {
                                    storeRecord = this.NVFlag + indexTag + "*" + entryParts[1];
                                    this.NVIDIADisabledBox.Items.Add(storeRecord);
                                }
                                placedPaths.Items.Add(entryParts[1]);
                            }
                            else
                            {
                                string fileName = Path.GetFileName(entryParts[1]);
                                string amdProductName = this.GetAMDDriverPackage(entryParts[1]);
                                if (amdProductName.ToLower().Contains("adrenalin edition") || amdProductName.ToLower().Contains("pro edition") || amdProductName.ToLower().Contains("cloud edition"))
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    listText = this.AMDFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.AMDType);
                                    storeRecord = this.AMDFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (amdProductName != string.Empty)
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    if (this.GetSZDriverPackage(entryParts[1]) != string.Empty)
                                    {
                                        listText = this.SZFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.SzType);
                                        storeRecord = this.SZFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    else
                                    {
                                        listText = this.UKFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.UnknowFile);
                                        storeRecord = this.UKFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (fileName.ToLower().Contains("pro-edition") || fileName.ToLower().Contains("amd-software") || fileName.ToLower().Contains("adrenalin") || fileName.ToLower().Contains("radeon") || fileName.ToLower().Contains("amd"))
                                {
                                    usedIndexTags.Items.Add(indexTag);
                                    if (this.GetSZDriverPackage(entryParts[1]) != string.Empty)
                                    {
                                        listText = this.SZFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.SzType);
                                        storeRecord = this.SZFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    else
                                    {
                                        listText = this.AMDFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                        this.DrvPackage.Items.Add(listText, this.AMDType);
                                        storeRecord = this.AMDFlag + indexTag + "*" + entryParts[1];
                                        this.InstallationPackageRestore.Items.Add(storeRecord);
                                        this.InstallationPackageLibary.Items.Add(storeRecord);
                                    }
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                                else if (this.DPIAnyFileTypeEnabled)
                                {
                                    listText = this.UKFlag + indexTag + "*" + Path.GetFileName(entryParts[1]);
                                    this.DrvPackage.Items.Add(listText, this.UnknowFile);
                                    storeRecord = this.UKFlag + indexTag + "*" + entryParts[1];
                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                    placedPaths.Items.Add(entryParts[1]);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // When no source had text, the column is still created so the empty list shows its
            // header.
            if (!hasHistoryText && !hasCallerList && !hasPendingText)
            {
                this.DrvPackage.Scrollable = true;
                this.DrvPackage.View = View.SmallIcon;
                ColumnHeader packageColumn = new ColumnHeader
                {
                    Text = this.ItemsString,
                    Name = "DriverPackage"
                };
                this.DrvPackage.Columns.Add(packageColumn);
                packageColumn.Width = (int)(this.DrvPackage.Width * 0.95);
            }
        }

        /// <summary>
        /// Copies the hidden NVIDIA records into NVIDIADisabledSave. It is called once, from the
        /// constructor after ReadHistory; a second call would add the same records again.
        /// </summary>
        public void BackupNVIDIADisabled()
        {
            if (this.RadeonMode && this.NVIDIADisabledBox.Items.Count > 0)
            {
                for (int i = 0; i < this.NVIDIADisabledBox.Items.Count; i++)
                {
                    this.NVIDIADisabledSave.Items.Add(this.NVIDIADisabledBox.Items[i].ToString());
                }
            }
        }

        /// <summary>
        /// Adds files chosen in the multi-select dialog, classified by the same rules as
        /// ReadHistory, then selects the last file that was added or already listed. New records go
        /// to both Restore and InstallationPackageLibary, so they are saved on close.
        /// </summary>
        private void OpenIntoAdd_Click(object sender, EventArgs e)
        {
            ComboBox usedIndexTags = new ComboBox();
            string selectPrefix = string.Empty;
            string lastFilePath = string.Empty;
            if (this.AMDOpenBox.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    bool alreadyListed = false;
                    string[] fileNames = this.AMDOpenBox.FileNames;
                    if (fileNames.Length > 0)
                    {
                        for (int i = 0; i < fileNames.Length; i++)
                        {
                            alreadyListed = false;
                            // Scans the whole library for each picked file, noting whether its
                            // path is already there and collecting every used tag with a trailing
                            // '*'. Files added earlier in the same click are already in the
                            // library, so their tags count too.
                            if (this.InstallationPackageLibary.Items.Count > 0)
                            {
                                for (int j = 0; j < this.InstallationPackageLibary.Items.Count; j++)
                                {
                                    string[] recordParts = this.InstallationPackageLibary.Items[j].ToString().Split('*');
                                    string recordTag = recordParts[0].Split('|')[1];
                                    string recordPath = recordParts[1];
                                    // Paths are compared as exact, case-sensitive strings. The
                                    // first matching record supplies the prefix used for the
                                    // reselection afterwards.
                                    if (!alreadyListed && recordPath == fileNames[i])
                                    {
                                        alreadyListed = true;
                                        selectPrefix = recordParts[0] + "*";
                                        lastFilePath = recordPath;
                                    }
                                    usedIndexTags.Items.Add(recordTag + "*");
                                }
                            }
                            if (!alreadyListed)
                            {
                                int indexNumber = 0;
                                string newIndexTag = string.Empty;
                                // A new entry takes the lowest free tag from 0: with [Index:0],
                                // [Index:1] and [Index:3] taken, the file gets [Index:2]. The tag
                                // keeps its trailing '*' so it compares with the usedIndexTags entries
                                // built above and can be joined straight to a file name.
                                newIndexTag = "[Index:" + indexNumber.ToString() + "]*";
                                int scanLimit = usedIndexTags.Items.Count;
                                // With no records at all the loop is skipped, and the first file
                                // gets [Index:0].
                                if (usedIndexTags.Items.Count > 0)
                                {
                                    for (int k = 0; k < scanLimit; k++)
                                    {
                                        if (usedIndexTags.Items.Contains(newIndexTag))
                                        {
                                            indexNumber++;
                                            scanLimit++;
                                            newIndexTag = "[Index:" + indexNumber.ToString() + "]*";
                                        }
                                        else
                                        {
                                            newIndexTag = "[Index:" + indexNumber.ToString() + "]*";
                                            break;
                                        }
                                    }
                                }
                                try
                                {
                                    if (File.Exists(fileNames[i]))
                                    {
                                        if (this.GetNVIDIADriverPackage(fileNames[i]))
                                        {
                                            // In Radeon mode a picked NVIDIA package is ignored:
                                            // nothing is added, and selectPrefix keeps its
                                            // previous value.
                                            if (!this.RadeonMode)
                                            {
                                                // newIndexTag already ends in '*', so flag, tag and
                                                // file name join directly into the usual item text.
                                                this.DrvPackage.Items.Add(this.NVFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.NVIDIAType);
                                                string storeRecord = this.NVFlag + newIndexTag + fileNames[i];
                                                selectPrefix = this.NVFlag + newIndexTag;
                                                lastFilePath = fileNames[i];
                                                this.InstallationPackageRestore.Items.Add(storeRecord);
                                                this.InstallationPackageLibary.Items.Add(storeRecord);
                                            }
                                        }
                                        else
                                        {
                                            string fileName = Path.GetFileName(fileNames[i]);
                                            string amdProductName = this.GetAMDDriverPackage(fileNames[i]);
                                            if (amdProductName.ToLower().Contains("adrenalin edition") || amdProductName.ToLower().Contains("pro edition") || amdProductName.ToLower().Contains("cloud edition"))
                                            {
                                                this.DrvPackage.Items.Add(this.AMDFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.AMDType);
                                                string storeRecord = this.AMDFlag + newIndexTag + fileNames[i];
                                                selectPrefix = this.AMDFlag + newIndexTag;
                                                lastFilePath = fileNames[i];
                                                this.InstallationPackageRestore.Items.Add(storeRecord);
                                                this.InstallationPackageLibary.Items.Add(storeRecord);
                                            }
                                            else if (amdProductName != string.Empty)
                                            {
                                                if (this.GetSZDriverPackage(fileNames[i]) != string.Empty)
                                                {
                                                    this.DrvPackage.Items.Add(this.SZFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.SzType);
                                                    string storeRecord = this.SZFlag + newIndexTag + fileNames[i];
                                                    selectPrefix = this.SZFlag + newIndexTag;
                                                    lastFilePath = fileNames[i];
                                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                                }
                                                else
                                                {
                                                    this.DrvPackage.Items.Add(this.UKFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.UnknowFile);
                                                    string storeRecord = this.UKFlag + newIndexTag + fileNames[i];
                                                    selectPrefix = this.UKFlag + newIndexTag;
                                                    lastFilePath = fileNames[i];
                                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                                }
                                            }
                                            else if (fileName.ToLower().Contains("pro-edition") || fileName.ToLower().Contains("amd-software") || fileName.ToLower().Contains("adrenalin") || fileName.ToLower().Contains("radeon") || fileName.ToLower().Contains("amd"))
                                            {
                                                if (this.GetSZDriverPackage(fileNames[i]) != string.Empty)
                                                {
                                                    this.DrvPackage.Items.Add(this.SZFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.SzType);
                                                    string storeRecord = this.SZFlag + newIndexTag + fileNames[i];
                                                    selectPrefix = this.SZFlag + newIndexTag;
                                                    lastFilePath = fileNames[i];
                                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                                }
                                                else
                                                {
                                                    this.DrvPackage.Items.Add(this.AMDFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.AMDType);
                                                    string storeRecord = this.AMDFlag + newIndexTag + fileNames[i];
                                                    selectPrefix = this.AMDFlag + newIndexTag;
                                                    lastFilePath = fileNames[i];
                                                    this.InstallationPackageRestore.Items.Add(storeRecord);
                                                    this.InstallationPackageLibary.Items.Add(storeRecord);
                                                }
                                            }
                                            else if (this.DPIAnyFileTypeEnabled)
                                            {
                                                this.DrvPackage.Items.Add(this.UKFlag + newIndexTag + Path.GetFileName(fileNames[i]), this.UnknowFile);
                                                string storeRecord = this.UKFlag + newIndexTag + fileNames[i];
                                                selectPrefix = this.UKFlag + newIndexTag;
                                                lastFilePath = fileNames[i];
                                                this.InstallationPackageRestore.Items.Add(storeRecord);
                                                this.InstallationPackageLibary.Items.Add(storeRecord);
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    // Selects the item for the last file that was added or found already listed.
                    // With MultiSelect off, this replaces any earlier selection.
                    bool selectionFound = false;
                    if (this.DrvPackage.Items.Count > 0)
                    {
                        // Example: if the last file was added as AMD|[Index:2]* with a path ending
                        // in setup.exe, the item text looked for is AMD|[Index:2]*setup.exe.
                        string expectedListText = selectPrefix + Path.GetFileName(lastFilePath);
                        for (int l = 0; l < this.DrvPackage.Items.Count; l++)
                        {
                            if (this.DrvPackage.Items[l].Text == expectedListText)
                            {
                                try
                                {
                                    this.DrvPackage.Items[l].Selected = true;
                                }
                                catch
                                {
                                }
                                selectionFound = true;
                                break;
                            }
                        }
                        string storedPrefix = string.Empty;
                        string storedFileName = string.Empty;
                        // Fallback: looks up the library record for lastFilePath and selects the
                        // item text rebuilt from that record.
                        if (!selectionFound)
                        {
                            if (this.InstallationPackageLibary.Items.Count > 0)
                            {
                                for (int m = 0; m < this.InstallationPackageLibary.Items.Count; m++)
                                {
                                    try
                                    {
                                        string[] recordParts = this.InstallationPackageLibary.Items[m].ToString().Split('*');
                                        string recordPath = recordParts[1];
                                        if (recordPath.Equals(lastFilePath))
                                        {
                                            storedPrefix = recordParts[0] + "*";
                                            storedFileName = Path.GetFileName(recordPath);
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            for (int n = 0; n < this.DrvPackage.Items.Count; n++)
                            {
                                if (!(this.DrvPackage.Items[n].Text == storedPrefix + storedFileName))
                                {
                                    continue;
                                }
                                try
                                {
                                    this.DrvPackage.Items[n].Selected = true;
                                }
                                catch
                                {
                                }
                                break;
                            }
                        }
                    }
                    // Refreshes the path box and buttons, both on success and after any error.
                    this.DrvPackage_SelectedIndexChanged(null, null);
                }
                catch
                {
                    this.DrvPackage_SelectedIndexChanged(null, null);
                }
                // New items start uncoloured, so the brand colours are applied again.
                this.ConfigIndexerDisplayColor();
            }
        }

        /// <summary>
        /// Returns true when the file's version-information product name contains nvidia package in
        /// any case. A file without version resources has a null ProductName; the exception from
        /// ToLower is caught and false is returned.
        /// </summary>
        public bool GetNVIDIADriverPackage(string FileNamePath)
        {
            if (File.Exists(FileNamePath))
            {
                try
                {
                    if (FileVersionInfo.GetVersionInfo(FileNamePath).ProductName.ToLower().Contains("nvidia package"))
                    {
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the product name in its original casing when it contains amd software in any
        /// case, and an empty string otherwise. Callers then test the returned text for edition
        /// names.
        /// </summary>
        public string GetAMDDriverPackage(string FileNamePath)
        {
            if (File.Exists(FileNamePath))
            {
                try
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(FileNamePath);
                    if (versionInfo.ProductName.ToLower().Contains("amd software"))
                    {
                        return versionInfo.ProductName;
                    }
                }
                catch
                {
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the product name when it mentions 7z sfx or 7-zip in any case, and an empty
        /// string otherwise; callers only test whether the result is empty.
        /// </summary>
        public string GetSZDriverPackage(string FileNamePath)
        {
            if (File.Exists(FileNamePath))
            {
                try
                {
                    FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(FileNamePath);
                    if (versionInfo.ProductName.ToLower().Contains("7z sfx") || versionInfo.ProductName.ToLower().Contains("7-zip"))
                    {
                        return versionInfo.ProductName;
                    }
                }
                catch
                {
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the remembered non-Radeon selection text from HKLM\SOFTWARE\CalveNex. A missing
        /// key or value gives an empty string, because Convert.ToString of null is empty, and
        /// HistoryLoader then selects nothing.
        /// </summary>
        public string ConfigCalveNexFilesCommonbox()
        {
            try
            {
                string result = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (registryKey != null)
                {
                    try
                    {
                        result = Convert.ToString(registryKey.GetValue("CalveNexFilesCommonbox"));
                    }
                    catch
                    {
                    }
                }
                return result;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Same as ConfigCalveNexFilesCommonbox but for the Radeon-mode value, so each mode
        /// remembers its own selection.
        /// </summary>
        public string ConfigCalveNexFilesRadeonMode()
        {
            try
            {
                string result = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (registryKey != null)
                {
                    try
                    {
                        result = Convert.ToString(registryKey.GetValue("CalveNexFilesRadeonMode"));
                    }
                    catch
                    {
                    }
                }
                return result;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the colour setting and returns false only for 1. Example: a missing value gives an
        /// empty string, Convert.ToInt32 throws, colorSetting stays 0 and the result is true.
        /// Stored values of 0 and 2 also give true. ColorActionClick writes 0 or 1.
        /// </summary>
        public bool ConfigCalveNexDPIColor()
        {
            try
            {
                string storedValue = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (registryKey != null)
                {
                    try
                    {
                        storedValue = Convert.ToString(registryKey.GetValue("ConfigCalveNexDPIColor"));
                    }
                    catch
                    {
                    }
                }
                int colorSetting = 0;
                try
                {
                    colorSetting = Convert.ToInt32(storedValue);
                }
                catch
                {
                }
                return colorSetting <= 0 || colorSetting >= 2;
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Fills InstallationBox with the full path of the selected item and enables the buttons to
        /// match. The item text is split into prefix and file name and compared with each library
        /// record's prefix and path file name; the first match wins. With no selection,
        /// SelectedItems[0] throws and the catch clears the box. It is also called directly with
        /// null arguments.
        /// </summary>
        private void DrvPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.DrvPackage.Items.Count > 0)
            {
                try
                {
                    if (this.DrvPackage.SelectedItems[0].Text != string.Empty)
                    {
                        string[] selectedParts = this.DrvPackage.SelectedItems[0].Text.Split('*');
                        string selectedPrefix = selectedParts[0];
                        string selectedFileName = selectedParts[1];
                        if (this.InstallationPackageLibary.Items.Count > 0)
                        {
                            for (int i = 0; i < this.InstallationPackageLibary.Items.Count; i++)
                            {
                                string[] recordParts = this.InstallationPackageLibary.Items[i].ToString().Split('*');
                                string recordPrefix = recordParts[0];
                                string fileName = Path.GetFileName(recordParts[1]);
                                if (recordPrefix.Equals(selectedPrefix) && fileName.Equals(selectedFileName))
                                {
                                    this.InstallationBox.Text = recordParts[1];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            this.InstallationBox.Text = string.Empty;
                        }
                    }
                    else
                    {
                        this.InstallationBox.Text = string.Empty;
                    }
                }
                catch
                {
                    this.InstallationBox.Text = string.Empty;
                }
                // In non-Radeon mode, Extract and Open File Location are enabled only when the
                // resolved file still exists.
                if (!this.RadeonMode)
                {
                    if (this.InstallationBox.Text != string.Empty)
                    {
                        this.InstallationBox.Enabled = true;
                        if (File.Exists(this.InstallationBox.Text))
                        {
                            this.InstallBtn.Enabled = (this.OpenFilePath.Enabled = true);
                        }
                        else
                        {
                            this.InstallBtn.Enabled = (this.OpenFilePath.Enabled = false);
                        }
                    }
                    else
                    {
                        // When no path was resolved, the path box and both actions are disabled.
                        this.InstallationBox.Enabled = (this.OpenFilePath.Enabled = (this.InstallBtn.Enabled = false));
                    }
                }
                else if (this.InstallationBox.Text != string.Empty)
                {
                    this.InstallationBox.Enabled = true;
                    if (File.Exists(this.InstallationBox.Text))
                    {
                        this.OpenFilePath.Enabled = true;
                        try
                        {
                            // Radeon mode does not allow extracting an entry whose prefix contains
                            // nvidia in any case; a missing selection also disables the button.
                            if (!this.DrvPackage.SelectedItems[0].Text.Split('*')[0].ToLower().Contains("nvidia"))
                            {
                                this.InstallBtn.Enabled = true;
                            }
                            else
                            {
                                this.InstallBtn.Enabled = false;
                            }
                        }
                        catch
                        {
                            this.InstallBtn.Enabled = false;
                        }
                    }
                    else
                    {
                        this.InstallBtn.Enabled = (this.OpenFilePath.Enabled = false);
                    }
                }
                else
                {
                    this.InstallationBox.Enabled = (this.OpenFilePath.Enabled = (this.InstallBtn.Enabled = false));
                }
                // Clean is enabled only while Restore has records, so entries passed in by the
                // constructor cannot be cleared.
                this.CleanList.Enabled = this.InstallationPackageRestore.Items.Count > 0;
            }
            else
            {
                // With an empty list, every action except Open File and Exit is disabled.
                this.CleanList.Enabled = (this.OpenFilePath.Enabled = (this.InstallBtn.Enabled = false));
                this.InstallationBox.Text = string.Empty;
            }
            // The path box and its label follow whether a path is shown, overriding the enabled
            // state set above.
            if (this.InstallationBox.Text != string.Empty)
            {
                this.InstallationBox.Enabled = (this.DriverLb.Enabled = true);
            }
            else
            {
                this.InstallationBox.Enabled = (this.DriverLb.Enabled = false);
            }
        }

        /// <summary>
        /// Cancels any selection of a grey item. ConfigIndexerDisplayColor and
        /// ResetIndexerDisplayColor colour NVIDIA entries grey in Radeon mode.
        /// </summary>
        protected void OnDrvPackageItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item.ForeColor == Color.Gray)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// Opens Explorer on the folder of the shown path, creating the folder first if it is
        /// missing. Errors from the path or from starting Explorer are swallowed, so the button
        /// simply does nothing.
        /// </summary>
        private void OpenFilePath_Click(object sender, EventArgs e)
        {
            try
            {
                string directoryName = Path.GetDirectoryName(this.InstallationBox.Text);
                if (Directory.Exists(directoryName))
                {
                    try
                    {
                        Process.Start("Explorer.exe", "/e, " + directoryName);
                    }
                    catch
                    {
                    }
                    return;
                }
                try
                {
                    Directory.CreateDirectory(directoryName);
                    Process.Start("Explorer.exe", "/e, " + directoryName);
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the saved history. Controls are disabled and DPIHandle is set so the form cannot
        /// close midway. Then the history file is deleted and ReadHistory(false) reloads only the
        /// list passed in and the pending file. Restore is now empty, so the next save writes only
        /// hidden NVIDIA records in Radeon mode, or removes the file.
        /// </summary>
        private void CleanList_Click(object sender, EventArgs e)
        {
            this.DPIHandle = true;
            ListView drvPackage = this.DrvPackage;
            Button cleanList = this.CleanList;
            Button openFilePath = this.OpenFilePath;
            Button openIntoAdd = this.OpenIntoAdd;
            Button exitBtn = this.ExitBtn;
            // The chained assignments set every listed control to false in one statement.
            this.InstallationBox.Enabled = (this.DriverLb.Enabled = (exitBtn.Enabled = (openIntoAdd.Enabled = (openFilePath.Enabled = (cleanList.Enabled = (drvPackage.Enabled = false))))));
            this.InstallationBox.Text = string.Empty;
            try
            {
                File.Delete(Application.StartupPath + "\\SaveBin\\CalveNexHistoryList.txt");
            }
            catch
            {
            }
            // false skips the history file, even if the delete above failed.
            this.ReadHistory(false);
            // Sleeps half a second on the UI thread; the form neither repaints nor responds during
            // that time.
            Thread.Sleep(500);
            this.ConfigIndexerDisplayColor();
            this.DrvPackage_SelectedIndexChanged(null, null);
            ListView drvPackage2 = this.DrvPackage;
            Button openIntoAdd2 = this.OpenIntoAdd;
            // Only these three controls are re-enabled here. Install, Open File Location and Clean
            // were already set by DrvPackage_SelectedIndexChanged.
            this.ExitBtn.Enabled = (openIntoAdd2.Enabled = (drvPackage2.Enabled = true));
            // Closing is allowed again only after the list has been rebuilt.
            this.DPIHandle = false;
        }

        /// <summary>
        /// Applies brand colours by prefix: green for NVIDIA, red for AMD, blue for 7z and black
        /// for the rest. Radeon-mode NVIDIA entries are grey even with colours off. With DPIColor
        /// false nothing else changes, so ResetIndexerDisplayColor is needed to remove colours
        /// already applied.
        /// </summary>
        public void ConfigIndexerDisplayColor()
        {
            if (this.DrvPackage.Items.Count > 0)
            {
                try
                {
                    for (int i = 0; i < this.DrvPackage.Items.Count; i++)
                    {
                        try
                        {
                            string entryPrefix = this.DrvPackage.Items[i].Text.Split('*')[0];
                            if (entryPrefix.Contains("NVIDIA"))
                            {
                                if (this.RadeonMode)
                                {
                                    this.DrvPackage.Items[i].ForeColor = Color.Gray;
                                }
                                else if (this.DPIColor)
                                {
                                    this.DrvPackage.Items[i].ForeColor = Color.Green;
                                }
                            }
                            else if (entryPrefix.Contains("AMD"))
                            {
                                if (this.DPIColor)
                                {
                                    this.DrvPackage.Items[i].ForeColor = Color.Red;
                                }
                            }
                            else if (entryPrefix.Contains("7z"))
                            {
                                if (this.DPIColor)
                                {
                                    this.DrvPackage.Items[i].ForeColor = Color.Blue;
                                }
                            }
                            else if (this.DPIColor)
                            {
                                this.DrvPackage.Items[i].ForeColor = Color.Black;
                            }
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
        }

        /// <summary>
        /// Sets items back to the system text colour when colours are off, while keeping
        /// Radeon-mode NVIDIA entries grey. With DPIColor true, it only applies that grey.
        /// </summary>
        public void ResetIndexerDisplayColor()
        {
            if (this.DrvPackage.Items.Count > 0)
            {
                try
                {
                    for (int i = 0; i < this.DrvPackage.Items.Count; i++)
                    {
                        try
                        {
                            if (this.DrvPackage.Items[i].Text.Split('*')[0].Contains("NVIDIA"))
                            {
                                if (this.RadeonMode)
                                {
                                    this.DrvPackage.Items[i].ForeColor = Color.Gray;
                                }
                                else if (!this.DPIColor)
                                {
                                    this.DrvPackage.Items[i].ForeColor = SystemColors.WindowText;
                                }
                            }
                            else if (!this.DPIColor)
                            {
                                this.DrvPackage.Items[i].ForeColor = SystemColors.WindowText;
                            }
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
        }

        /// <summary>
        /// Returns true only when the stored value is exactly 1. Missing or unparseable values give
        /// 0 and false, and so does any other number.
        /// </summary>
        public bool ConfigDPIAnyFileTypeEnabled()
        {
            try
            {
                string storedValue = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (registryKey != null)
                {
                    try
                    {
                        storedValue = Convert.ToString(registryKey.GetValue("DPIAnyFileTypeEnabled"));
                    }
                    catch
                    {
                    }
                }
                int anyFileTypeSetting = 0;
                try
                {
                    anyFileTypeSetting = Convert.ToInt32(storedValue);
                }
                catch
                {
                }
                return anyFileTypeSetting > 0 && anyFileTypeSetting < 2;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Closes without an extraction. FormClosingEvent still runs FinishedJobThrowResult, which
        /// saves and, outside Radeon mode, reports false to CalveNex.
        /// </summary>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.FinishedJobThrow = false;
            Close();
        }

        /// <summary>
        /// Treats a folder as empty when it has no subfolders and no files, or when its only file
        /// is desktop.ini in any case. Example: just Desktop.ini gives true; desktop.ini plus
        /// setup.log gives false; a single subfolder gives false. A folder that cannot be listed
        /// leaves both arrays null and counts as empty.
        /// </summary>
        public bool IsDirectoryEmpty(string path)
        {
            string[] directories = null;
            try
            {
                // Only the top level is listed; any error leaves the array null.
                directories = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
            }
            catch
            {
            }
            try
            {
                if (directories != null && directories.Length > 0)
                {
                    return false;
                }
            }
            catch
            {
            }
            string[] files = null;
            try
            {
                files = Directory.GetFiles(path, "*.*", SearchOption.TopDirectoryOnly);
            }
            catch
            {
            }
            try
            {
                if (files != null && files.Length > 0)
                {
                    return Path.GetFileName(files[0]).ToLower().ToString() == "desktop.ini" && files.Length == 1;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Approves extracting the shown file, asking first when the destination folder already has
        /// content, then closes with FinishedJobThrow set. NormalClose stays true, so
        /// FinishedJobThrowResult uses InstallationBox.Text. If the user answers No, nothing
        /// changes and the form stays open.
        /// </summary>
        private void InstallBtn_Click(object sender, EventArgs e)
        {
            if (this.RadeonMode)
            {
                bool extractApproved = false;
                string packagePath = this.InstallationBox.Text;
                string packageFileName = string.Empty;
                try
                {
                    packageFileName = Path.GetFileName(packagePath);
                }
                catch
                {
                }
                if (packageFileName != string.Empty)
                {
                    string extractRoot = this.DrvMgrPathResult;
                    string targetFolderName = packageFileName;
                    string targetParent = this.DrvMgrPathResult;
                    // Example: with DrvMgrPathResult C:\App\Installer and VirtualMode on,
                    // targetParent is C:\App and targetFolderName is Installer. The check then
                    // covers the root folder itself rather than a subfolder named after the
                    // package.
                    if (this.VirtualMode)
                    {
                        targetParent = this.GetUpperDirectory(extractRoot, 1);
                        targetFolderName = extractRoot.Replace(targetParent + "\\", string.Empty);
                    }
                    // An empty parent leaves extractApproved false, so nothing happens.
                    if (targetParent != string.Empty)
                    {
                        if (Directory.Exists(targetParent + "\\" + targetFolderName))
                        {
                            // Radeon mode prompts only when the folder name is also an item of
                            // RadeonBox and the folder is not empty; otherwise extraction goes
                            // ahead without asking.
                            if (this.RadeonBox.Items.Contains(targetFolderName) && !this.IsDirectoryEmpty(targetParent + "\\" + targetFolderName))
                            {
                                if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + targetFolderName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    extractApproved = true;
                                }
                            }
                            else
                            {
                                extractApproved = true;
                            }
                        }
                        else
                        {
                            extractApproved = true;
                        }
                    }
                }
                if (extractApproved)
                {
                    // Clears any earlier Extract-to choice, so FinishedJobThrowResult takes the
                    // default route.
                    this.SelectPathFolder = string.Empty;
                    this.FinishedJobThrow = true;
                    Close();
                }
            }
            else
            {
                bool extractApproved = false;
                string packagePath = this.InstallationBox.Text;
                string packageFileName = string.Empty;
                try
                {
                    packageFileName = Path.GetFileName(packagePath);
                }
                catch
                {
                }
                // A path with no file name part leaves extractApproved false, so the form stays open.
                if (packageFileName != string.Empty)
                {
                    // With SetupDrvMGR, the check is on a subfolder of DrvMgrPathResult named
                    // after the package file.
                    if (this.SetupDrvMGR)
                    {
                        string extractRoot = this.DrvMgrPathResult;
                        if (extractRoot != string.Empty)
                        {
                            if (Directory.Exists(extractRoot + "\\" + packageFileName))
                            {
                                if (!this.IsDirectoryEmpty(extractRoot + "\\" + packageFileName))
                                {
                                    if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + packageFileName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        extractApproved = true;
                                    }
                                }
                                else
                                {
                                    extractApproved = true;
                                }
                            }
                            else
                            {
                                extractApproved = true;
                            }
                        }
                    }
                    else
                    {
                        // Without SetupDrvMGR, joining the parent and the last segment rebuilds
                        // Installer under the startup folder. The check and the prompt therefore
                        // concern that whole folder, named Installer.
                        string installerPath = Application.StartupPath + "\\Installer";
                        string upperDirectory = this.GetUpperDirectory(installerPath, 1);
                        string targetFolderName = installerPath.Replace(upperDirectory + "\\", string.Empty);
                        if (upperDirectory != string.Empty)
                        {
                            if (Directory.Exists(upperDirectory + "\\" + targetFolderName))
                            {
                                if (!this.IsDirectoryEmpty(upperDirectory + "\\" + targetFolderName))
                                {
                                    if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + targetFolderName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        extractApproved = true;
                                    }
                                }
                                else
                                {
                                    extractApproved = true;
                                }
                            }
                            else
                            {
                                extractApproved = true;
                            }
                        }
                    }
                }
                if (extractApproved)
                {
                    this.SelectPathFolder = string.Empty;
                    this.FinishedJobThrow = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// Walks FolderCount levels up the path. Example: C:\App\Installer with 1 gives C:\App,
        /// while a root such as C:\ has no parent and is returned unchanged. An invalid path
        /// returns the last value that resolved.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            string currentPath = inputPath;
            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(currentPath) != null)
                    {
                        currentPath = Directory.GetParent(currentPath).FullName;
                        continue;
                    }
                    return currentPath;
                }
            }
            catch
            {
            }
            return currentPath;
        }

        /// <summary>
        /// Applies the same approval rules as InstallBtn_Click to the given path. On approval it
        /// stores the path in MirrorFilePath and clears NormalClose, so FinishedJobThrowResult uses
        /// that path instead of the path box.
        /// </summary>
        public void InstallContextMenu(string InstallPath)
        {
            if (this.RadeonMode)
            {
                bool extractApproved = false;
                string packagePath = InstallPath;
                string packageFileName = string.Empty;
                try
                {
                    packageFileName = Path.GetFileName(packagePath);
                }
                catch
                {
                }
                if (packageFileName != string.Empty)
                {
                    string extractRoot = this.DrvMgrPathResult;
                    string targetFolderName = packageFileName;
                    string targetParent = this.DrvMgrPathResult;
                    if (this.VirtualMode)
                    {
                        targetParent = this.GetUpperDirectory(extractRoot, 1);
                        targetFolderName = extractRoot.Replace(targetParent + "\\", string.Empty);
                    }
                    if (targetParent != string.Empty)
                    {
                        if (Directory.Exists(targetParent + "\\" + targetFolderName))
                        {
                            if (this.RadeonBox.Items.Contains(targetFolderName) && !this.IsDirectoryEmpty(targetParent + "\\" + targetFolderName))
                            {
                                if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + targetFolderName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    extractApproved = true;
                                }
                            }
                            else
                            {
                                extractApproved = true;
                            }
                        }
                        else
                        {
                            extractApproved = true;
                        }
                    }
                }
                if (extractApproved)
                {
                    this.SelectPathFolder = string.Empty;
                    this.MirrorFilePath = InstallPath;
                    this.NormalClose = false;
                    this.FinishedJobThrow = true;
                    Close();
                }
            }
            else
            {
                bool extractApproved = false;
                string packagePath = InstallPath;
                string packageFileName = string.Empty;
                try
                {
                    packageFileName = Path.GetFileName(packagePath);
                }
                catch
                {
                }
                if (packageFileName != string.Empty)
                {
                    if (this.SetupDrvMGR)
                    {
                        string extractRoot = this.DrvMgrPathResult;
                        if (extractRoot != string.Empty)
                        {
                            if (Directory.Exists(extractRoot + "\\" + packageFileName))
                            {
                                if (!this.IsDirectoryEmpty(extractRoot + "\\" + packageFileName))
                                {
                                    if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + packageFileName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        extractApproved = true;
                                    }
                                }
                                else
                                {
                                    extractApproved = true;
                                }
                            }
                            else
                            {
                                extractApproved = true;
                            }
                        }
                    }
                    else
                    {
                        string installerPath = Application.StartupPath + "\\Installer";
                        string upperDirectory = this.GetUpperDirectory(installerPath, 1);
                        string targetFolderName = installerPath.Replace(upperDirectory + "\\", string.Empty);
                        if (upperDirectory != string.Empty)
                        {
                            if (Directory.Exists(upperDirectory + "\\" + targetFolderName))
                            {
                                if (!this.IsDirectoryEmpty(upperDirectory + "\\" + targetFolderName))
                                {
                                    if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + targetFolderName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        extractApproved = true;
                                    }
                                }
                                else
                                {
                                    extractApproved = true;
                                }
                            }
                            else
                            {
                                extractApproved = true;
                            }
                        }
                    }
                }
                if (extractApproved)
                {
                    this.SelectPathFolder = string.Empty;
                    this.MirrorFilePath = InstallPath;
                    this.NormalClose = false;
                    this.FinishedJobThrow = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// Lets the user pick any destination folder and asks before overwriting a non-empty
        /// subfolder named after the package. On approval it stores the folder in SelectPathFolder,
        /// so non-Radeon mode calls DythrowfilelistOther. Cancelling the folder dialog does
        /// nothing.
        /// </summary>
        public void InstallOtherContextMenu(string InstallPath)
        {
            if (this.ExtractOther.ShowDialog() == DialogResult.OK)
            {
                bool extractApproved = false;
                string selectedFolder = this.ExtractOther.SelectedPath;
                string packageFileName = string.Empty;
                try
                {
                    packageFileName = Path.GetFileName(InstallPath);
                }
                catch
                {
                }
                if (packageFileName != string.Empty)
                {
                    // Example: for package setup.exe and chosen folder X, the folder checked is
                    // X\setup.exe; a missing or empty one needs no prompt.
                    if (Directory.Exists(selectedFolder + "\\" + packageFileName) && !this.IsDirectoryEmpty(selectedFolder + "\\" + packageFileName))
                    {
                        if (MessageBox.Show("This driver already exists, would you like to decompress and overwrite all files?\r\nFile: " + packageFileName, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            extractApproved = true;
                        }
                    }
                    else
                    {
                        extractApproved = true;
                    }
                }
                if (extractApproved)
                {
                    // FinishedJobThrowResult reads SelectPathFolder only outside Radeon mode, and
                    // the menu offers this action only there.
                    this.SelectPathFolder = selectedFolder;
                    this.MirrorFilePath = InstallPath;
                    this.NormalClose = false;
                    this.FinishedJobThrow = true;
                    Close();
                }
            }
        }

        /// <summary>
        /// Builds a fresh context menu on each right-click that lands on the focused item. Extract
        /// to... is left out in Radeon mode, and the caption of the colour item follows the current
        /// registry setting. Each item resolves the selected entry to its path again when clicked.
        /// </summary>
        private void DrvPackage_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Testing FocusedItem together with its bounds makes sure the click hit an item
                // rather than empty space.
                if (e.Button == MouseButtons.Right && this.DrvPackage.FocusedItem != null && this.DrvPackage.FocusedItem.Bounds.Contains(e.Location))
                {
                    ContextMenu contextMenu = new ContextMenu();
                    MenuItem extractMenuItem = new MenuItem
                    {
                        Text = this.InstallMenu
                    };
                    extractMenuItem.Click += delegate
                    {
                        this.InstallAction(sender, e);
                    };
                    contextMenu.MenuItems.Add(extractMenuItem);
                    if (!this.RadeonMode)
                    {
                        MenuItem extractToMenuItem = new MenuItem
                        {
                            Text = this.InstallOtherMenu
                        };
                        extractToMenuItem.Click += delegate
                        {
                            this.InstallOtherAction(sender, e);
                        };
                        contextMenu.MenuItems.Add(extractToMenuItem);
                    }
                    MenuItem openLocationMenuItem = new MenuItem
                    {
                        Text = this.OpenFilePath.Text
                    };
                    openLocationMenuItem.Click += delegate
                    {
                        this.OpenFileActionClick(sender, e);
                    };
                    contextMenu.MenuItems.Add(openLocationMenuItem);
                    MenuItem googleMenuItem = new MenuItem
                    {
                        Text = this.GoogleName
                    };
                    googleMenuItem.Click += delegate
                    {
                        this.GoogleActionClick(sender, e);
                    };
                    contextMenu.MenuItems.Add(googleMenuItem);
                    // When colours are on the caption offers to disable them, and the other way
                    // round.
                    if (this.ConfigCalveNexDPIColor())
                    {
                        this.ColorName = this.ColorDisabled;
                    }
                    else
                    {
                        this.ColorName = this.EnableColorName;
                    }
                    MenuItem colorMenuItem = new MenuItem
                    {
                        Text = this.ColorName
                    };
                    colorMenuItem.Click += delegate
                    {
                        this.ColorActionClick(sender, e);
                    };
                    contextMenu.MenuItems.Add(colorMenuItem);
                    // The menu is shown at the click point, relative to the list.
                    contextMenu.Show(this.DrvPackage, new Point(e.X, e.Y));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resolves the selected item to its full path through InstallationPackageLibary by
        /// matching prefix and file name. It extracts through InstallContextMenu only if the file
        /// still exists.
        /// </summary>
        private void InstallAction(object sender, MouseEventArgs e)
        {
            string selectedText = string.Empty;
            string selectedPath = string.Empty;
            try
            {
                selectedText = this.DrvPackage.SelectedItems[0].Text;
            }
            catch
            {
            }
            try
            {
                if (selectedText != string.Empty)
                {
                    string[] selectedParts = selectedText.Split('*');
                    string selectedPrefix = selectedParts[0];
                    string selectedFileName = selectedParts[1];
                    if (this.InstallationPackageLibary.Items.Count > 0)
                    {
                        for (int i = 0; i < this.InstallationPackageLibary.Items.Count; i++)
                        {
                            string[] recordParts = this.InstallationPackageLibary.Items[i].ToString().Split('*');
                            string fileName = Path.GetFileName(recordParts[1]);
                            if (recordParts[0].Equals(selectedPrefix) && fileName.Equals(selectedFileName))
                            {
                                selectedPath = recordParts[1];
                                break;
                            }
                        }
                    }
                    if (File.Exists(selectedPath))
                    {
                        this.InstallContextMenu(selectedPath);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same resolution as InstallAction, then asks for a destination through
        /// InstallOtherContextMenu.
        /// </summary>
        private void InstallOtherAction(object sender, MouseEventArgs e)
        {
            string selectedText = string.Empty;
            string selectedPath = string.Empty;
            try
            {
                selectedText = this.DrvPackage.SelectedItems[0].Text;
            }
            catch
            {
            }
            try
            {
                if (selectedText != string.Empty)
                {
                    string[] selectedParts = selectedText.Split('*');
                    string selectedPrefix = selectedParts[0];
                    string selectedFileName = selectedParts[1];
                    if (this.InstallationPackageLibary.Items.Count > 0)
                    {
                        for (int i = 0; i < this.InstallationPackageLibary.Items.Count; i++)
                        {
                            string[] recordParts = this.InstallationPackageLibary.Items[i].ToString().Split('*');
                            string fileName = Path.GetFileName(recordParts[1]);
                            if (recordParts[0].Equals(selectedPrefix) && fileName.Equals(selectedFileName))
                            {
                                selectedPath = recordParts[1];
                                break;
                            }
                        }
                    }
                    if (File.Exists(selectedPath))
                    {
                        this.InstallOtherContextMenu(selectedPath);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same resolution, then opens Explorer on the file's folder; unlike OpenFilePath_Click, it
        /// never creates a missing folder.
        /// </summary>
        private void OpenFileActionClick(object sender, MouseEventArgs e)
        {
            string selectedText = string.Empty;
            string selectedPath = string.Empty;
            try
            {
                selectedText = this.DrvPackage.SelectedItems[0].Text;
            }
            catch
            {
            }
            try
            {
                if (selectedText != string.Empty)
                {
                    string[] selectedParts = selectedText.Split('*');
                    string selectedPrefix = selectedParts[0];
                    string selectedFileName = selectedParts[1];
                    if (this.InstallationPackageLibary.Items.Count > 0)
                    {
                        for (int i = 0; i < this.InstallationPackageLibary.Items.Count; i++)
                        {
                            string[] recordParts = this.InstallationPackageLibary.Items[i].ToString().Split('*');
                            string fileName = Path.GetFileName(recordParts[1]);
                            if (recordParts[0].Equals(selectedPrefix) && fileName.Equals(selectedFileName))
                            {
                                selectedPath = recordParts[1];
                                break;
                            }
                        }
                    }
                    if (File.Exists(selectedPath))
                    {
                        try
                        {
                            string directoryName = Path.GetDirectoryName(selectedPath);
                            if (Directory.Exists(directoryName))
                            {
                                try
                                {
                                    Process.Start("Explorer.exe", "/e, " + directoryName);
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
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same resolution, then searches Google for the file name only, never the full path.
        /// </summary>
        private void GoogleActionClick(object sender, MouseEventArgs e)
        {
            string selectedText = string.Empty;
            string selectedPath = string.Empty;
            try
            {
                selectedText = this.DrvPackage.SelectedItems[0].Text;
            }
            catch
            {
            }
            try
            {
                if (selectedText != string.Empty)
                {
                    string[] selectedParts = selectedText.Split('*');
                    string selectedPrefix = selectedParts[0];
                    string selectedFileName = selectedParts[1];
                    if (this.InstallationPackageLibary.Items.Count > 0)
                    {
                        for (int i = 0; i < this.InstallationPackageLibary.Items.Count; i++)
                        {
                            string[] recordParts = this.InstallationPackageLibary.Items[i].ToString().Split('*');
                            string fileName = Path.GetFileName(recordParts[1]);
                            if (recordParts[0].Equals(selectedPrefix) && fileName.Equals(selectedFileName))
                            {
                                selectedPath = recordParts[1];
                                break;
                            }
                        }
                    }
                    if (File.Exists(selectedPath))
                    {
                        try
                        {
                            string queryFileName = Path.GetFileName(selectedPath);
                            // EscapeDataString percent-encodes the name so it fits in the query
                            // string; a space, for example, becomes %20.
                            string searchUrl = "https://www.google.com/search?q=" + Uri.EscapeDataString(queryFileName);
                            try
                            {
                                // Starting a URL relies on the shell to open the default browser;
                                // any failure is ignored.
                                Process.Start(searchUrl);
                            }
                            catch
                            {
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles brand colours based on the stored setting rather than the field. It writes 0 to
        /// turn colours on or 1 to turn them off, as a DWORD, then updates DPIColor and recolours
        /// the list.
        /// </summary>
        private void ColorActionClick(object sender, MouseEventArgs e)
        {
            if (!this.ConfigCalveNexDPIColor())
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("ConfigCalveNexDPIColor", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }
                this.DPIColor = true;
                this.ConfigIndexerDisplayColor();
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("ConfigCalveNexDPIColor", 1, RegistryValueKind.DWord);
                }
                catch
                {
                }
                this.DPIColor = false;
                this.ResetIndexerDisplayColor();
            }
        }

        /// <summary>
        /// Disposes the designer components container, which owns the DriverBrad image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a sorted single-select list with four image keys, a read-only path box,
        /// a label, five buttons and two dialogs. Sorting is descending by text, so prefixes appear
        /// in the order Unknown, NVIDIA, AMD, 7z. Tags sort as text, so [Index:9] comes before
        /// [Index:10].
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackageHistory));
            this.DrvPackage = new System.Windows.Forms.ListView();
            this.DriverBrad = new System.Windows.Forms.ImageList(this.components);
            this.InstallationBox = new System.Windows.Forms.TextBox();
            this.DriverLb = new System.Windows.Forms.Label();
            this.OpenIntoAdd = new System.Windows.Forms.Button();
            this.AMDOpenBox = new System.Windows.Forms.OpenFileDialog();
            this.ExitBtn = new System.Windows.Forms.Button();
            this.InstallBtn = new System.Windows.Forms.Button();
            this.OpenFilePath = new System.Windows.Forms.Button();
            this.CleanList = new System.Windows.Forms.Button();
            this.ExtractOther = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            this.DrvPackage.BackColor = System.Drawing.SystemColors.Control;
            this.DrvPackage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DrvPackage.HideSelection = false;
            this.DrvPackage.LargeImageList = this.DriverBrad;
            this.DrvPackage.Location = new System.Drawing.Point(12, 12);
            this.DrvPackage.MultiSelect = false;
            this.DrvPackage.Name = "DrvPackage";
            this.DrvPackage.Size = new System.Drawing.Size(600, 404);
            this.DrvPackage.SmallImageList = this.DriverBrad;
            this.DrvPackage.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.DrvPackage.StateImageList = this.DriverBrad;
            this.DrvPackage.TabIndex = 1;
            this.DrvPackage.TileSize = new System.Drawing.Size(600, 34);
            this.DrvPackage.UseCompatibleStateImageBehavior = false;
            this.DrvPackage.View = System.Windows.Forms.View.SmallIcon;
            this.DrvPackage.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(OnDrvPackageItemSelectionChanged);
            this.DrvPackage.SelectedIndexChanged += new System.EventHandler(DrvPackage_SelectedIndexChanged);
            this.DrvPackage.MouseClick += new System.Windows.Forms.MouseEventHandler(DrvPackage_MouseClick);
            this.DriverBrad.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("DriverBrad.ImageStream");
            this.DriverBrad.TransparentColor = System.Drawing.Color.Transparent;
            this.DriverBrad.Images.SetKeyName(0, "AMDbranding");
            this.DriverBrad.Images.SetKeyName(1, "NVLogo");
            this.DriverBrad.Images.SetKeyName(2, "7z");
            this.DriverBrad.Images.SetKeyName(3, "unknowfile");
            this.InstallationBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InstallationBox.Location = new System.Drawing.Point(103, 422);
            this.InstallationBox.Name = "InstallationBox";
            this.InstallationBox.ReadOnly = true;
            this.InstallationBox.Size = new System.Drawing.Size(509, 23);
            this.InstallationBox.TabIndex = 0;
            this.InstallationBox.TabStop = false;
            this.DriverLb.Location = new System.Drawing.Point(12, 422);
            this.DriverLb.Name = "DriverLb";
            this.DriverLb.Size = new System.Drawing.Size(85, 23);
            this.DriverLb.TabIndex = 0;
            this.DriverLb.Text = "File Location";
            this.DriverLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OpenIntoAdd.BackColor = System.Drawing.Color.White;
            this.OpenIntoAdd.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.OpenIntoAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OpenIntoAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OpenIntoAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenIntoAdd.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.OpenIntoAdd.Location = new System.Drawing.Point(423, 451);
            this.OpenIntoAdd.Name = "OpenIntoAdd";
            this.OpenIntoAdd.Size = new System.Drawing.Size(96, 23);
            this.OpenIntoAdd.TabIndex = 2;
            this.OpenIntoAdd.Text = "Open File";
            this.OpenIntoAdd.UseVisualStyleBackColor = false;
            this.OpenIntoAdd.Click += new System.EventHandler(OpenIntoAdd_Click);
            this.AMDOpenBox.Multiselect = true;
            this.ExitBtn.BackColor = System.Drawing.Color.White;
            this.ExitBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.ExitBtn.Location = new System.Drawing.Point(525, 451);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(87, 23);
            this.ExitBtn.TabIndex = 6;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = false;
            this.ExitBtn.Click += new System.EventHandler(ExitBtn_Click);
            this.InstallBtn.BackColor = System.Drawing.Color.White;
            this.InstallBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.InstallBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.InstallBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.InstallBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstallBtn.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.InstallBtn.Location = new System.Drawing.Point(261, 451);
            this.InstallBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InstallBtn.Name = "InstallBtn";
            this.InstallBtn.Size = new System.Drawing.Size(156, 23);
            this.InstallBtn.TabIndex = 3;
            this.InstallBtn.Text = "Extract Selected File";
            this.InstallBtn.UseVisualStyleBackColor = true;
            this.InstallBtn.Click += new System.EventHandler(InstallBtn_Click);
            this.OpenFilePath.BackColor = System.Drawing.Color.White;
            this.OpenFilePath.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.OpenFilePath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OpenFilePath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OpenFilePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenFilePath.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.OpenFilePath.Location = new System.Drawing.Point(103, 451);
            this.OpenFilePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OpenFilePath.Name = "OpenFilePath";
            this.OpenFilePath.Size = new System.Drawing.Size(152, 23);
            this.OpenFilePath.TabIndex = 4;
            this.OpenFilePath.Text = "Open File Location";
            this.OpenFilePath.UseVisualStyleBackColor = true;
            this.OpenFilePath.Click += new System.EventHandler(OpenFilePath_Click);
            this.CleanList.BackColor = System.Drawing.Color.White;
            this.CleanList.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CleanList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CleanList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CleanList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanList.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            this.CleanList.Location = new System.Drawing.Point(12, 451);
            this.CleanList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CleanList.Name = "CleanList";
            this.CleanList.Size = new System.Drawing.Size(85, 23);
            this.CleanList.TabIndex = 5;
            this.CleanList.Text = "Clean";
            this.CleanList.UseVisualStyleBackColor = true;
            this.CleanList.Click += new System.EventHandler(CleanList_Click);
            this.ExtractOther.Description = "Select a destination to extract.";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(626, 485);
            base.Controls.Add(this.CleanList);
            base.Controls.Add(this.OpenFilePath);
            base.Controls.Add(this.InstallBtn);
            base.Controls.Add(this.ExitBtn);
            base.Controls.Add(this.OpenIntoAdd);
            base.Controls.Add(this.DriverLb);
            base.Controls.Add(this.InstallationBox);
            base.Controls.Add(this.DrvPackage);
            base.Font = new System.Drawing.Font("Segoe UI", 9f);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(4);
            base.MaximizeBox = false;
            base.MaximumSize = new System.Drawing.Size(642, 524);
            base.MinimizeBox = false;
            base.MinimumSize = new System.Drawing.Size(642, 524);
            base.Name = "PackageHistory";
            base.ShowInTaskbar = false;
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Driver Package Indexer";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
