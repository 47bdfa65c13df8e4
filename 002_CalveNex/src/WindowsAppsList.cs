/*
 * Fills a source list with the package folders found under Program Files\WindowsApps of a given
 * root path, lets the user copy entries into a pending list, and saves or loads such lists as .txt
 * profiles in an MDUWorks folder beside the executable. The constructor loads the folders and
 * profiles, then reselects the profile name stored in the registry. Every button handler changes
 * the pending list first and then recomputes which controls are enabled, reusing the two
 * SelectedIndexChanged handlers with null arguments. At close, EasyGoClosing hands the pending
 * list to dKL when OK was pressed and calls its cancel method otherwise. closEve blocks closing
 * while a load or save runs, and Loading stops registry writes during construction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class WindowsAppsList : Form
    {
        /// <summary>
        /// Receives the result in EasyGoClosing: the pending ListBox itself after OK, or
        /// CancelDeleteApps(true) after any other close.
        /// </summary>
        private MDKL dKL;
        /// <summary>
        /// Set true only by OK and false only by the cancel button, and read once at close; closing
        /// the form any other way leaves it false, so the cancel path runs.
        /// </summary>
        private bool isSaved;
        /// <summary>
        /// True while LoadPf_Click or SaveAppxPf_Click runs, including during their message boxes;
        /// EasyGoClosing refuses to close the form while it is set.
        /// </summary>
        private bool closEve;
        /// <summary>
        /// Static, so every instance of this form in the process shares it and profile writes from
        /// different instances cannot overlap.
        /// </summary>
        private static object FilesLock = new object();
        /// <summary>
        /// Starts true so selections made while the constructor runs do not write to the registry
        /// in AppxBox_SelectedIndexChanged.
        /// </summary>
        private bool Loading = true;
        /// <summary>
        /// A hidden TextBox, not added to the form's controls, used only to split a loaded
        /// profile's text into Lines.
        /// </summary>
        private TextBox AppListBox = new TextBox();

        /// <summary>
        /// Order matters: controls must exist before SetLangUI and the loaders touch them, and
        /// LoadProfilesEvent must fill AppxBox before the stored profile name can be matched.
        /// </summary>
        public WindowsAppsList(MDKL mDKL, string InputPath, string LangUI)
        {
            InitializeComponent();
            this.Loading = true;
            this.dKL = mDKL;
            SetLangUI(LangUI);
            this.FormClosing += new FormClosingEventHandler(EasyGoClosing);
            WindowsAppsLoader(InputPath);
            LoadProfilesEvent();
            if (AppxBox.Items.Count > 0)
            {
                // An empty or stale stored name that matches no file fails the Contains check, so
                // the selection LoadProfilesEvent made (index 0 or the kept index) stays in place.
                string ProfileAppxName = SetAppxName();
                if (AppxBox.Items.Contains(ProfileAppxName))
                {
                    try
                    {
                        AppxBox.SelectedItem = ProfileAppxName;
                    }
                    catch { }
                }
            }
            // From here on, every profile selection change is written to the registry.
            this.Loading = false;
        }

        /// <summary>
        /// UI must not be null. Captions change only on an exact match with this one language name;
        /// any other value keeps the designer's English captions.
        /// </summary>
        public void SetLangUI(string UI)
        {
            if (UI.Equals("繁體中文"))
            {
                Text = "可選 Windows Apps 清單";
                OKBtn.Text = "確定";
                DisOK.Text = "取消並繼續";
                RemoveAppx.Text = "移除選取";
                CleanAllDeleteListButton.Text = "重置移除清單";
                DeleteItems.Text = "刪除已選項目";
                WinAppsLb.Text = "Windows Apps 清單";
                PendLb.Text = "待處理的 Windows Apps 清單";
                RemvSA.Text = "全部移除";
                SaveAppxPf.Text = "保存";
                LoadPf.Text = "載入";
            }
        }

        /// <summary>
        /// A close request made during a load or save is cancelled, and neither dKL call runs.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            if (closEve == true)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                if (isSaved == true)
                {
                    dKL.PendingDeleteAppx(AppxListloader);
                }
                else
                {
                    dKL.CancelDeleteApps(true);
                }
            }
        }

        /// <summary>
        /// The folder is found by plain concatenation, so InputPath "D:\mount" gives
        /// "D:\mount\Program Files\WindowsApps". The source list is cleared first, but the pending
        /// list is kept.
        /// </summary>
        public void WindowsAppsLoader(string InputPath)
        {
            AppxListUnload.Items.Clear();
            string rootwim = InputPath;
            string AppsPath = @"\Program Files\WindowsApps";

            string[] AppsList = null;
            try
            {
                // A missing or unreadable folder leaves AppsList null, and the source list then
                // stays empty.
                AppsList = Directory.GetDirectories(rootwim + AppsPath);
            }
            catch { }

            try
            {
                if (AppsList != null)
                {
                    for (int i = 0; i < AppsList.Length; i++)
                    {
                        string AppListName = Path.GetFileName(AppsList[i].ToString());
                        string AppManifestFile = AppsList[i].ToString() + @"\AppxManifest.xml";
                        string AppBlockMapFile = AppsList[i].ToString() + @"\AppxBlockMap.xml";
                        string SecHealthUI = "SecHealthUI";
                        // Folders whose name contains SecHealthUI, in any letter case, are never
                        // offered.
                        if (!AppListName.ToLower().Contains(SecHealthUI.ToLower()))
                        {
                            // A folder counts as a package only if it holds an AppxManifest.xml or
                            // an AppxBlockMap.xml.
                            if (File.Exists(AppManifestFile) || File.Exists(AppBlockMapFile))
                            {
                                AppxListUnload.Items.Add(AppListName);
                            }
                        }
                    }
                }
            }
            catch { }

            if (AppxListUnload.Items.Count > 0)
            {
                // With entries present, RemoveAppx is left for the next call to decide, because it
                // also needs a selection.
                AppxListUnload.Enabled = RemvSA.Enabled = true;
            }
            else
            {
                AppxListUnload.Enabled = RemoveAppx.Enabled = RemvSA.Enabled = false;
            }
            // The handler ignores its arguments, so passing null only recomputes the RemoveAppx
            // state.
            AppxListUnload_SelectedIndexChanged(null, null);

            // The pending list may already hold entries from an earlier load, so its controls are
            // recomputed here as well.
            if (AppxListloader.Items.Count > 0)
            {
                CleanAllDeleteListButton.Enabled = true;
            }
            else
            {
                CleanAllDeleteListButton.Enabled = false;
            }
            AppxLoaderEnabled();
            AppxListloader_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Adds the selected entry, then every source entry whose name contains the text before the
        /// selected name's first underscore. Selecting "Microsoft.Foo_1.0_x64__abc" gives the
        /// prefix "Microsoft.Foo", which also matches "Microsoft.Foo_1.0_neutral__abc" and, because
        /// the match is on a substring, "Microsoft.FooBar_2.0_x64__abc". The Contains checks keep
        /// duplicates out.
        /// </summary>
        private void RemoveAppx_Click(object sender, EventArgs e)
        {
            if (AppxListUnload.Items.Count > 0)
            {
                if (!AppxListloader.Items.Contains(AppxListUnload.SelectedItem.ToString()))
                {
                    AppxListloader.Items.Add(AppxListUnload.SelectedItem.ToString());

                    try
                    {
                        string[] RemoveDep = AppxListUnload.SelectedItem.ToString().Split('_');
                        if (RemoveDep.Length != 0)
                        {
                            for (int i = 0; i < AppxListUnload.Items.Count; i++)
                            {
                                if ((AppxListUnload.Items[i].ToString().Contains(RemoveDep[0].ToString()))
                                    && (!AppxListloader.Items.Contains(AppxListUnload.Items[i].ToString())))
                                {
                                    AppxListloader.Items.Add(AppxListUnload.Items[i].ToString());
                                }
                            }
                        }
                    }
                    catch { }
                }
            }

            if (AppxListloader.Items.Count > 0)
            {
                try
                {
                    // The last entry is also the one added most recently, so it becomes the
                    // selection.
                    AppxListloader.SelectedIndex = AppxListloader.Items.Count - 1;
                }
                catch { }
            }
            AppxListloader_SelectedIndexChanged(null, null);

            if (AppxListloader.Items.Count > 0)
            {
                CleanAllDeleteListButton.Enabled = true;
            }
            else
            {
                CleanAllDeleteListButton.Enabled = false;
            }
            AppxLoaderEnabled();
        }

        private void OKBtn_Click(object sender, EventArgs e)
        {
            isSaved = true;
            this.Close();
        }

        /// <summary>
        /// Removes the selected entry by value; the Contains checks on adding keep names unique, so
        /// this is normally the selected row. The selection then moves up one row: removing index 3
        /// selects index 2, and removing index 0 selects the new index 0.
        /// </summary>
        private void DeleteItems_Click(object sender, EventArgs e)
        {
            int rmItem = 0;

            if (AppxListloader.Items.Count > 0)
            {
                rmItem = AppxListloader.SelectedIndex;
                if (AppxListloader.SelectedIndex >= 0)
                {
                    try
                    {
                        AppxListloader.Items.Remove(AppxListloader.SelectedItem.ToString());
                    }
                    catch { }

                    rmItem--;
                    if (rmItem < 0)
                    {
                        rmItem = 0;
                    }
                }
            }

            if (AppxListloader.Items.Count > 0)
            {
                // The guard keeps the index in range when the list has shrunk, since setting an
                // out-of-range SelectedIndex throws.
                if ((rmItem > -1) && (rmItem < AppxListloader.Items.Count))
                {
                    try
                    {
                        AppxListloader.SelectedIndex = rmItem;
                    }
                    catch { }
                }
                CleanAllDeleteListButton.Enabled = true;
                AppxListloader_SelectedIndexChanged(null, null);
            }
            else
            {
                // With nothing left, both buttons are disabled here, because the
                // SelectedIndexChanged handler is not called on this path.
                CleanAllDeleteListButton.Enabled = DeleteItems.Enabled = false;
            }
            AppxLoaderEnabled();
        }

        private void CleanAllDeleteListButton_Click(object sender, EventArgs e)
        {
            // After Clear the count is zero, so the code below disables the clear button, the
            // pending list, Delete and Save.
            AppxListloader.Items.Clear();

            if (AppxListloader.Items.Count > 0)
            {
                CleanAllDeleteListButton.Enabled = true;
            }
            else
            {
                CleanAllDeleteListButton.Enabled = false;
            }
            AppxLoaderEnabled();
            AppxListloader_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Delete needs a selected row, while Save needs only at least one pending entry.
        /// </summary>
        private void AppxListloader_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AppxListloader.Items.Count > 0)
            {
                if (AppxListloader.SelectedIndex >= 0)
                {
                    DeleteItems.Enabled = true;
                }
                else
                {
                    DeleteItems.Enabled = false;
                }
                SaveAppxPf.Enabled = true;
            }
            else
            {
                DeleteItems.Enabled = SaveAppxPf.Enabled = false;
            }
        }

        private void DisOK_Click(object sender, EventArgs e)
        {
            isSaved = false;
            this.Close();
        }

        /// <summary>
        /// Copies every source entry into the pending list, skipping names that are already there.
        /// </summary>
        private void RemvSA_Click(object sender, EventArgs e)
        {
            if (AppxListUnload.Items.Count > 0)
            {
                for (int i = 0; i < AppxListUnload.Items.Count; i++)
                {
                    if (!AppxListloader.Items.Contains(AppxListUnload.Items[i].ToString()))
                    {
                        AppxListloader.Items.Add(AppxListUnload.Items[i].ToString());
                    }
                }
            }

            if (AppxListloader.Items.Count > 0)
            {
                try
                {
                    AppxListloader.SelectedIndex = AppxListloader.Items.Count - 1;
                }
                catch { }
            }
            AppxListloader_SelectedIndexChanged(null, null);

            if (AppxListloader.Items.Count > 0)
            {
                CleanAllDeleteListButton.Enabled = true;
            }
            else
            {
                CleanAllDeleteListButton.Enabled = false;
            }
            AppxLoaderEnabled();
        }

        /// <summary>
        /// An empty pending list is disabled so it cannot be focused or selected.
        /// </summary>
        public void AppxLoaderEnabled()
        {
            if (AppxListloader.Items.Count > 0)
            {
                AppxListloader.Enabled = true;
            }
            else
            {
                AppxListloader.Enabled = false;
            }
        }

        /// <summary>
        /// RemoveAppx is enabled only when the source list has a selected row.
        /// </summary>
        private void AppxListUnload_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AppxListUnload.Items.Count > 0)
            {
                if (AppxListUnload.SelectedIndex >= 0)
                {
                    RemoveAppx.Enabled = true;
                }
                else
                {
                    RemoveAppx.Enabled = false;
                }
            }
            else
            {
                RemoveAppx.Enabled = false;
            }
        }

        /// <summary>
        /// Runs only when the source list has entries and a profile is selected. The pending list
        /// is replaced, not merged. The form is disabled and closEve is set until the message box
        /// is dismissed.
        /// </summary>
        private void LoadPf_Click(object sender, EventArgs e)
        {
            if ((AppxListUnload.Items.Count > 0) && (AppxBox.Items.Count > 0)
                && (AppxBox.SelectedIndex >= 0))
            {
                closEve = true;
                Enabled = false;

                AppListBox.Text = string.Empty;
                AppxListloader.Items.Clear();

                try
                {
                    string AppFile = Application.StartupPath + @"\MDUWorks\" + AppxBox.SelectedItem.ToString();
                    if (File.Exists(AppFile))
                    {
                        try
                        {
                            // The file is opened with FileShare.ReadWrite, so a profile that
                            // another handle is writing can still be read.
                            using (StreamReader writer = new StreamReader(new FileStream(AppFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                            {
                                AppListBox.Text = writer.ReadToEnd();
                            }
                        }
                        catch { }
                    }

                    if (AppListBox.Text != string.Empty)
                    {
                        for (int i = 0; i < AppListBox.Lines.Length; i++)
                        {
                            // Blank and whitespace-only lines, including the trailing blank line a
                            // save writes, are skipped.
                            if (!string.IsNullOrEmpty(AppListBox.Lines[i]) && !string.IsNullOrWhiteSpace(AppListBox.Lines[i]))
                            {
                                for (int x = 0; x < AppxListUnload.Items.Count; x++)
                                {
                                    // The match ignores letter case, but the line's own text is
                                    // added, so the line "microsoft.foo_1.0_x64__abc" is added in
                                    // lower case when it matches "Microsoft.Foo_1.0_x64__abc".
                                    // Lines that match no source entry are dropped.
                                    if (AppxListUnload.Items[x].ToString().ToLower().Equals(AppListBox.Lines[i].ToLower()))
                                    {
                                        AppxListloader.Items.Add(AppListBox.Lines[i]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (AppxListloader.Items.Count > 0)
                    {
                        CleanAllDeleteListButton.Enabled = true;
                    }
                    else
                    {
                        CleanAllDeleteListButton.Enabled = false;
                    }
                }
                catch { }

                AppxLoaderEnabled();
                AppxListloader_SelectedIndexChanged(null, null);

                MessageBox.Show("Windows Apps removal list successfully loaded!", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                Enabled = true;
                closEve = false;
            }
        }

        /// <summary>
        /// Runs only when there are pending entries. By default it writes a new file named mdu-
        /// followed by the current month, day, year, 24-hour hour, minute and second, separated by
        /// hyphens.
        /// </summary>
        private void SaveAppxPf_Click(object sender, EventArgs e)
        {
            if (AppxListloader.Items.Count > 0)
            {
                closEve = true;
                Enabled = false;

                if (!Directory.Exists(Application.StartupPath + @"\MDUWorks"))
                {
                    try
                    {
                        Directory.CreateDirectory(Application.StartupPath + @"\MDUWorks");
                    }
                    catch { }
                }

                // With no profile selected this stays empty, and the existence check below then
                // tests the MDUWorks folder path itself; File.Exists returns false for a
                // directory, so no prompt appears.
                string user_profile = string.Empty;
                try
                {
                    user_profile = AppxBox.SelectedItem.ToString();
                }
                catch { }

                string date_ = DateTime.Now.ToString("MM-dd-yyyy-HH-mm-ss");
                string ProfileFile = Application.StartupPath + @"\MDUWorks\mdu-" + date_ + ".txt";
                bool overwrite_file = false;
                if (File.Exists(Application.StartupPath + @"\MDUWorks\" + user_profile))
                {
                    // Yes writes over the selected profile; No keeps the new timestamped name.
                    if (MessageBox.Show("The file already exists.\r\nFile: " + user_profile + "\r\nWould you like to overwrite or create a new file?" +
                        "\r\nYes = Overwrite file. No = Create a new file.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        overwrite_file = true;
                    }
                }

                if (overwrite_file == true)
                {
                    ProfileFile = Application.StartupPath + @"\MDUWorks\" + user_profile;
                    try
                    {
                        // The old file is deleted first because FileMode.OpenOrCreate does not
                        // truncate, so a shorter list would otherwise leave the old file's tail in
                        // place.
                        File.Delete(ProfileFile);
                    }
                    catch { }
                }

                // Every entry is followed by a newline, and WriteLine adds one more, so the file
                // ends with a blank line that LoadPf_Click skips.
                TextBox InputTxtBox = new TextBox();

                for (int i = 0; i < AppxListloader.Items.Count; i++)
                {
                    InputTxtBox.AppendText(AppxListloader.Items[i].ToString() + Environment.NewLine);
                }

                try
                {
                    lock (FilesLock)
                    {
                        using (StreamWriter DTargeter = new StreamWriter(new FileStream(ProfileFile,
                                               FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8))
                        {
                            DTargeter.WriteLine(InputTxtBox.Text);
                            DTargeter.Flush();
                        }
                    }
                }
                catch { }
                // Re-reads the folder so a new file appears in AppxBox. Because this keeps the
                // previous index, an overwrite normally keeps its selection.
                LoadProfilesEvent();

                if (overwrite_file == false)
                {
                    string ProfileName = Path.GetFileName(ProfileFile);
                    if (AppxBox.Items.Contains(ProfileName))
                    {
                        try
                        {
                            // Selecting the new file fires AppxBox_SelectedIndexChanged, which
                            // stores its name in the registry because Loading is now false.
                            AppxBox.SelectedItem = ProfileName;
                        }
                        catch { }
                    }
                }

                Enabled = true;
                closEve = false;
            }
        }

        /// <summary>
        /// Returns the remembered profile file name from HKLM\SOFTWARE\CalveNex, value
        /// MDUConfig-Profile. A missing key, a missing value or any exception gives an empty
        /// string.
        /// </summary>
        public string SetAppxName()
        {
            try
            {
                string AppxName = string.Empty;
                RegistryKey GetNonDefaultName = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (GetNonDefaultName == null)
                {
                    return string.Empty;
                }
                else
                {
                    try
                    {
                        AppxName = Convert.ToString(GetNonDefaultName.GetValue("MDUConfig-Profile"));
                    }
                    catch (Exception)
                    {
                        return string.Empty;
                    }

                    return AppxName;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Enables Load and the delete button only while a profile is selected. Outside
        /// construction, it also stores the selected file name under HKLM\SOFTWARE\CalveNex, value
        /// MDUConfig-Profile, and any failure to write is ignored.
        /// </summary>
        private void AppxBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AppxBox.Items.Count > 0)
            {
                if (AppxBox.SelectedIndex >= 0)
                {
                    LoadPf.Enabled = delFileBtn.Enabled = true;
                    if (!Loading)
                    {
                        try
                        {
                            RegistryKey NonDefaultMisc;
                            NonDefaultMisc = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex");
                            NonDefaultMisc.SetValue("MDUConfig-Profile", AppxBox.SelectedItem.ToString(), RegistryValueKind.String);
                        }
                        catch { }
                    }
                }
                else
                {
                    LoadPf.Enabled = delFileBtn.Enabled = false;
                }
            }
            else
            {
                LoadPf.Enabled = delFileBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the selected profile file with no confirmation, then rebuilds the list. For
        /// example, deleting index 2 of three files leaves two entries; index 2 is then out of
        /// range, so LoadProfilesEvent selects index 0 and that name is stored as the current
        /// profile.
        /// </summary>
        private void delFileBtn_Click(object sender, EventArgs e)
        {
            if ((AppxBox.Items.Count > 0) && (AppxBox.SelectedIndex >= 0))
            {
                try
                {
                    string ProfileFile = Application.StartupPath + @"\MDUWorks\" + AppxBox.SelectedItem.ToString();
                    if (File.Exists(ProfileFile))
                    {
                        try
                        {
                            File.Delete(ProfileFile);
                        }
                        catch { }
                    }
                }
                catch { }
                LoadProfilesEvent();
            }
        }

        /// <summary>
        /// Rebuilds AppxBox from the *.txt files directly inside MDUWorks, showing only file names.
        /// The index is captured first because Clear drops the selection; it is reapplied when
        /// still in range, otherwise the first file is selected.
        /// </summary>
        public void LoadProfilesEvent()
        {
            int saveLoadPopIndex = AppxBox.SelectedIndex;
            AppxBox.Items.Clear();
            try
            {
                string[] ProfileFiles = null;

                try
                {
                    ProfileFiles = Directory.GetFiles(Application.StartupPath + @"\MDUWorks", "*.txt");
                }
                catch { }

                try
                {
                    if (ProfileFiles != null)
                    {
                        for (int i = 0; i < ProfileFiles.Length; i++)
                        {
                            string ProfileName = Path.GetFileName(ProfileFiles[i].ToString());
                            AppxBox.Items.Add(ProfileName);
                        }
                    }
                }
                catch { }

                if (AppxBox.Items.Count > 0)
                {
                    if (saveLoadPopIndex >= 0)
                    {
                        if (saveLoadPopIndex < AppxBox.Items.Count)
                        {
                            AppxBox.SelectedIndex = saveLoadPopIndex;
                        }
                    }

                    if (AppxBox.SelectedIndex < 0)
                    {
                        AppxBox.SelectedIndex = 0;
                    }
                }
            }
            catch { }

            if (AppxBox.Items.Count > 0)
            {
                AppxBox.Enabled = true;
            }
            else
            {
                AppxBox.Enabled = LoadPf.Enabled = delFileBtn.Enabled = false;
            }
            // Called explicitly so the Load and delete buttons are updated even when no selection
            // change fires, as happens when the folder is empty or missing.
            AppxBox_SelectedIndexChanged(null, null);
        }
    }
}
