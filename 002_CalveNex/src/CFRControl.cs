/*
 * Lets the user browse and edit Windows feature override entries stored under HKLM
 * SYSTEM\CurrentControlSet\Control\FeatureManagement\Overrides\0 to 15. FeaturesID rebuilds a tree
 * of override levels, feature IDs and their EnabledState, and CFRExplorerView_AfterSelect copies
 * the selected level and ID into the edit boxes. Apply and Delete first try the registry directly
 * on the UI thread. If that throws, the level is remembered and the work moves to configCFRTimer,
 * which counts cfrProcs down from 6. On the way down it writes a helper executable, runs reg.exe
 * through it, then deletes the helper and refreshes the tree. StopExit and the running timer keep
 * the form from closing until that sequence has finished.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

namespace CalveNex
{
    public partial class CFRControl : Form
    {
        /// <summary>
        /// Countdown for configCFRProcessor: each tick handles one value and then decrements it, so
        /// a run starting at 6 lasts seven ticks (6 down to 0). Both click handlers reset it to 6
        /// before starting the timer.
        /// </summary>
        int cfrProcs = 6;
        /// <summary>
        /// Feature ID taken from the current tree selection; empty when the selection is not a
        /// feature or state node, which keeps DelID disabled.
        /// </summary>
        string DelFID = string.Empty;

        /// <summary>
        /// Parent text and own text of the node that was selected before a refresh, captured by
        /// SaveKeySelected or SaveKeySelectedBtn with SaveMode true.
        /// </summary>
        string SaveOpenID = string.Empty;
        string SaveOpenIDSub = string.Empty;

        /// <summary>
        /// First 12 characters of the saved texts. They equal "Feature ID: " (exactly 12
        /// characters) when the saved node or its parent was a feature node.
        /// </summary>
        string IDFixed = string.Empty;
        string IDFixedSub = string.Empty;

        /// <summary>
        /// Owner window passed to the constructor; only used when this form is allowed to close.
        /// </summary>
        private CalveNex calveNex;
        /// <summary>
        /// Progress window created per timer run; SetCFRInfo, InClosing and Close are called on it,
        /// and each access is guarded against null.
        /// </summary>
        private LoadWindows loadWindows;

        /// <summary>
        /// Child index of the last selected feature node inside its override root, restored by
        /// CFRExplorerViewBackIndex after the tree is rebuilt.
        /// </summary>
        int MemoryNode = default;
        /// <summary>
        /// Exact text of the override root ("Feature Management (Override N)") last seen by
        /// AfterSelect; CFRExplorerViewBackIndex matches root nodes against it.
        /// </summary>
        string MemoryParent = string.Empty;

        /// <summary>
        /// Override level (0 to 15) captured at click time so the timer writes to the level chosen
        /// then, even if OverrideVal changes meanwhile.
        /// </summary>
        int TempCFRLevel = default;
        /// <summary>
        /// True while an Apply or Delete is in progress; CFRWinClosing cancels closing while it is
        /// set.
        /// </summary>
        bool StopExit = default;

        /// <summary>
        /// Never added to Controls; its Items only serve as a list of boxed override levels whose
        /// direct registry access threw. Once a level is listed, later Apply or Delete calls on it
        /// go straight to the timer path for the life of this form.
        /// </summary>
        readonly ComboBox TrustedInstallerOverride = new ComboBox();
        /// <summary>
        /// Chooses the branch at timer tick 4: true deletes the DelFID key, false writes
        /// EnabledState for Ids.Text.
        /// </summary>
        bool DelKeyMode = default;

        /// <summary>
        /// The tree is still empty when AfterSelect runs here, so DelFID is cleared, Delete is
        /// disabled, and Ids_TextChanged disables Apply before any data is loaded.
        /// </summary>
        public CFRControl(CalveNex calveNex)
        {
            InitializeComponent();

            // The closing handler must be attached before the timer can ever run, because it is
            // what blocks closing during a timer sequence.
            FormClosing += new FormClosingEventHandler(CFRWinClosing);
            configCFRTimer.Tick += new EventHandler(configCFRProcessor);
            CFRExplorerView_AfterSelect(null, null);

            // Assigned after the initial AfterSelect call; nothing before this point uses
            // calveNex.
            this.calveNex = calveNex;
        }
        /// <summary>
        /// Closing is refused while StopExit is set or the timer is still ticking. Otherwise the
        /// owner's AMDEasyGoUI_Default is called before the form goes away.
        /// </summary>
        private void CFRWinClosing(object sender, FormClosingEventArgs e)
        {
            if (StopExit || configCFRTimer.Enabled) { e.Cancel = true; return; }
            calveNex.AMDEasyGoUI_Default();
        }

        /// <summary>
        /// Accepts a name only if it is non-empty and contains none of the characters quote, &amp;,
        /// |, &lt;, &gt;, ^, %, CR or LF. These characters would end the quoted registry path or be
        /// interpreted by cmd.exe in the command line built at tick 4.
        /// </summary>
        private static bool IsSafeRegName(string name)
        {
            return !string.IsNullOrEmpty(name) && name.IndexOfAny(new[] { '"', '&', '|', '<', '>', '^', '%', '\r', '\n' }) < 0;
        }

        /// <summary>
        /// Runs on the UI thread every 350 ms (configCFRTimer.Interval). Each tick acts on the
        /// current cfrProcs value and then decrements it. Tick 6 writes the helper, tick 4 does the
        /// registry change, ticks 5, 3, 2 and 1 only update loadWindows, and tick 0 cleans up and
        /// stops the timer. The form stays disabled but keeps pumping messages, so the ticks still
        /// arrive.
        /// </summary>
        private void configCFRProcessor(Object myObject, EventArgs myEventArgs)
        {
            // First tick: report progress stage 0, then make sure the working folder exists before
            // the helper file is written into it.
            if (cfrProcs == 6)
            {
                if (loadWindows != null)
                {
                    loadWindows.SetCFRInfo(0, cfrProcs);
                }
                if (!Directory.Exists("C:\\ProgramData\\drRunCFR"))
                {
                    try
                    {
                        Directory.CreateDirectory("C:\\ProgramData\\drRunCFR");
                    }
                    catch { }
                }
                try
                {
                    // Extracts the embedded resource bytes to disk so tick 4 can start it as a
                    // process. A failure is swallowed; tick 4's Process.Start would then throw and
                    // be swallowed too.
                    File.WriteAllBytes("C:\\ProgramData\\drRunCFR\\PowerRun.exe", Properties.Resources.PowerRun);
                }
                catch { }
            }
            if (cfrProcs == 5)
            {
                if (loadWindows != null)
                {
                    loadWindows.SetCFRInfo(1, cfrProcs);
                }
            }
            // Tick 4 is the only tick that changes the registry. It runs two ticks (700 ms) after
            // the helper was written.
            if (cfrProcs == 4)
            {
                // Delete branch: the key path is built from TempCFRLevel and DelFID. For example,
                // level 4 and ID 12345 give HKLM\...\Overrides\4\12345.
                if (DelKeyMode)
                {
                    string CfrRegPath = "HKLM\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + TempCFRLevel.ToString() + "\\" + DelFID;
                    // The name is screened before being placed in quotes on the cmd.exe line; a
                    // rejected name makes this tick do nothing.
                    if (IsSafeRegName(DelFID))
                    {
                        try
                        {
                            Process inc = new Process();
                            inc.StartInfo.UseShellExecute = false;
                            inc.StartInfo.CreateNoWindow = true;
                            inc.StartInfo.RedirectStandardOutput = true;
                            inc.StartInfo.RedirectStandardError = true;
                            inc.StartInfo.FileName = "C:\\ProgramData\\drRunCFR\\PowerRun.exe";
                            // /f suppresses reg's confirmation prompt. None is visible here
                            // because the window is hidden, and WaitForExit would otherwise never
                            // return.
                            inc.StartInfo.Arguments = "/SW:0 cmd.exe /c reg DELETE \"" + CfrRegPath + "\" /f";
                            inc.Start();
                            inc.WaitForExit();
                            inc.Close();
                        }
                        catch { }
                    }
                }
                else
                {
                    if (loadWindows != null)
                    {
                        loadWindows.SetCFRInfo(1, cfrProcs);
                    }

                    // Apply branch: the key is Overrides\TempCFRLevel\Ids.Text, read from the text
                    // box at tick time rather than at click time.
                    string CfrRegPath = "HKLM\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + TempCFRLevel.ToString() + "\\" + Ids.Text;
                    // Kept in a variable because it gates both the EnabledState write and the
                    // EnabledStateOptions write that follows.
                    bool safeName = IsSafeRegName(Ids.Text);
                    // An unacceptable name skips the EnabledState write; the empty block is
                    // intentional control flow.
                    if (!safeName)
                    {
                    }
                    else if (idsState.Checked)
                    {
                        try
                        {
                            Process inc = new Process();
                            inc.StartInfo.UseShellExecute = false;
                            inc.StartInfo.CreateNoWindow = true;
                            inc.StartInfo.RedirectStandardOutput = true;
                            inc.StartInfo.RedirectStandardError = true;
                            inc.StartInfo.FileName = "C:\\ProgramData\\drRunCFR\\PowerRun.exe";
                            // "Enabled" checked writes EnabledState 2, which FeaturesID later
                            // shows as "Enabled".
                            inc.StartInfo.Arguments = "/SW:0 cmd.exe /c reg add \"" + CfrRegPath + "\" /v EnabledState /t REG_DWORD /d 2 /f";
                            inc.Start();
                            inc.WaitForExit();
                            inc.Close();
                        }
                        catch { }
                    }
                    else if (UnAuto.Checked)
                    {
                        try
                        {
                            Process inc = new Process();
                            inc.StartInfo.UseShellExecute = false;
                            inc.StartInfo.CreateNoWindow = true;
                            inc.StartInfo.RedirectStandardOutput = true;
                            inc.StartInfo.RedirectStandardError = true;
                            inc.StartInfo.FileName = "C:\\ProgramData\\drRunCFR\\PowerRun.exe";
                            // "Auto" checked writes EnabledState 0, which FeaturesID shows as
                            // "Auto/Disabled". UnAuto_CheckedChanged keeps idsState unchecked
                            // whenever Auto is checked, so this branch is reached only when Auto
                            // is checked alone.
                            inc.StartInfo.Arguments = "/SW:0 cmd.exe /c reg add \"" + CfrRegPath + "\" /v EnabledState /t REG_DWORD /d 0 /f";
                            inc.Start();
                            inc.WaitForExit();
                            inc.Close();
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            Process inc = new Process();
                            inc.StartInfo.UseShellExecute = false;
                            inc.StartInfo.CreateNoWindow = true;
                            inc.StartInfo.RedirectStandardOutput = true;
                            inc.StartInfo.RedirectStandardError = true;
                            inc.StartInfo.FileName = "C:\\ProgramData\\drRunCFR\\PowerRun.exe";
                            // Neither box checked writes EnabledState 1, shown as "Disabled".
                            inc.StartInfo.Arguments = "/SW:0 cmd.exe /c reg add \"" + CfrRegPath + "\" /v EnabledState /t REG_DWORD /d 1 /f";
                            inc.Start();
                            inc.WaitForExit();
                            inc.Close();
                        }
                        catch { }
                    }

                    // The key is read in-process after the helper has run. LookEnabledStateOptions
                    // returns "E" both when EnabledStateOptions is absent and when the key cannot
                    // be opened, and either case leads to writing 0 here.
                    if (safeName && LookEnabledStateOptions(TempCFRLevel, Ids.Text).Equals("E"))
                    {
                        try
                        {
                            Process inc = new Process();
                            inc.StartInfo.UseShellExecute = false;
                            inc.StartInfo.CreateNoWindow = true;
                            inc.StartInfo.RedirectStandardOutput = true;
                            inc.StartInfo.RedirectStandardError = true;
                            inc.StartInfo.FileName = "C:\\ProgramData\\drRunCFR\\PowerRun.exe";
                            inc.StartInfo.Arguments = "/SW:0 cmd.exe /c reg add \"" + CfrRegPath + "\" /v EnabledStateOptions /t REG_DWORD /d 0 /f";
                            inc.Start();
                            inc.WaitForExit();
                            inc.Close();
                        }
                        catch { }
                    }
                }
            }
            // Ticks 3, 2 and 1 only advance the progress window; they give the reg command time
            // before the tree is re-read.
            if (cfrProcs == 3)
            {
                if (loadWindows != null)
                {
                    loadWindows.SetCFRInfo(1, cfrProcs);
                }
            }
            if (cfrProcs == 2)
            {
                if (loadWindows != null)
                {
                    loadWindows.SetCFRInfo(1, cfrProcs);
                }
            }
            if (cfrProcs == 1)
            {
                if (loadWindows != null)
                {
                    loadWindows.SetCFRInfo(2, cfrProcs);
                }
            }
            // Final tick: stop the timer first so no further tick arrives while the folder is
            // deleted and the tree is rebuilt.
            if (cfrProcs <= 0)
            {
                configCFRTimer.Stop();
                // Removes the extracted helper together with the folder; the next run extracts it
                // again at tick 6.
                if (Directory.Exists("C:\\ProgramData\\drRunCFR"))
                {
                    try
                    {
                        Directory.Delete("C:\\ProgramData\\drRunCFR", true);
                    }
                    catch { }
                }

                // Rebuilding the tree reloads state from the registry, so the view reflects what
                // the reg command actually changed.
                SearchCFRSubject();

                // Restores the selection saved when the click handler ran, matching on Ids.Text.
                SaveKeySelected(false);
                // Re-evaluates Apply and the checkbox visibility against the refreshed selection.
                Ids_TextChanged(null, null);

                if (loadWindows != null)
                {
                    loadWindows.SetCFRInfo(2, cfrProcs);
                    loadWindows.InClosing();
                    loadWindows.Close();
                }

                // Re-enabling the form and clearing StopExit together allow closing again. The
                // decrement below leaves cfrProcs at -1, but the timer is already stopped.
                Enabled = true;
                StopExit = false;
            }
            cfrProcs--;
        }

        /// <summary>
        /// Manual refresh. It saves the selection, rebuilds the tree, returns to the remembered
        /// override root and child, syncs the edit boxes, then reselects by the saved node texts.
        /// </summary>
        private void SearchCFR_Click(object sender, EventArgs e)
        {
            SaveKeySelectedBtn(true);
            FeaturesID();
            CFRExplorerViewBackIndex();
            // Called explicitly so the edit boxes are synced even when the reselection above left
            // nothing selected.
            CFRExplorerView_AfterSelect(null, null);
            SaveKeySelectedBtn(false);

            // Called last because the restore steps above may have changed Ids and OverrideVal.
            Ids_TextChanged(null, null);
        }
        /// <summary>
        /// Same refresh as SearchCFR_Click without saving or restoring by text; used after registry
        /// changes, whose callers restore the selection themselves.
        /// </summary>
        private void SearchCFRSubject()
        {
            FeaturesID();
            CFRExplorerViewBackIndex();
            CFRExplorerView_AfterSelect(null, null);
        }

        /// <summary>
        /// Rebuilds the whole tree from the registry. There is one root per level 0 to 15, and
        /// under it one node per subkey whose EnabledState parses as an integer of at least 0, each
        /// with a single "State: …" child.
        /// </summary>
        public void FeaturesID()
        {
            // Clearing first means every refresh rebuilds from scratch; selections and expansions
            // are lost unless restored afterwards.
            CFRExplorerView.Nodes.Clear();

            TreeNode CFROv0 = CFRExplorerView.Nodes.Add("Feature Management (Override 0)");
            TreeNode CFROv1 = CFRExplorerView.Nodes.Add("Feature Management (Override 1)");
            TreeNode CFROv2 = CFRExplorerView.Nodes.Add("Feature Management (Override 2)");
            TreeNode CFROv3 = CFRExplorerView.Nodes.Add("Feature Management (Override 3)");
            TreeNode CFROv4 = CFRExplorerView.Nodes.Add("Feature Management (Override 4)");
            TreeNode CFROv5 = CFRExplorerView.Nodes.Add("Feature Management (Override 5)");
            TreeNode CFROv6 = CFRExplorerView.Nodes.Add("Feature Management (Override 6)");
            TreeNode CFROv7 = CFRExplorerView.Nodes.Add("Feature Management (Override 7)");
            TreeNode CFROv8 = CFRExplorerView.Nodes.Add("Feature Management (Override 8)");
            TreeNode CFROv9 = CFRExplorerView.Nodes.Add("Feature Management (Override 9)");
            TreeNode CFROv10 = CFRExplorerView.Nodes.Add("Feature Management (Override 10)");
            TreeNode CFROv11 = CFRExplorerView.Nodes.Add("Feature Management (Override 11)");
            TreeNode CFROv12 = CFRExplorerView.Nodes.Add("Feature Management (Override 12)");
            TreeNode CFROv13 = CFRExplorerView.Nodes.Add("Feature Management (Override 13)");
            TreeNode CFROv14 = CFRExplorerView.Nodes.Add("Feature Management (Override 14)");
            TreeNode CFROv15 = CFRExplorerView.Nodes.Add("Feature Management (Override 15)");

            // The hidden combo box holds the strings "0" to "15" in order, so a loop index here
            // equals both the level number and the root node to fill.
            if (OcerrideValueBox.Items.Count > 0)
            {
                for (int CFROv = 0; CFROv < OcerrideValueBox.Items.Count; CFROv++)
                {
                    try
                    {
                        // Opened read-only. A missing level key gives null, and GetSubKeyNames
                        // then throws; the catch below skips that level and leaves its root empty.
                        RegistryKey RSS = Registry.LocalMachine;
                        RSS = RSS.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + OcerrideValueBox.Items[CFROv].ToString(), false);
                        foreach (string CFRSSFI in RSS.GetSubKeyNames())
                        {
                            RSS.OpenSubKey(CFRSSFI);
                            // If a subkey disappears between listing and opening, CFRESS is null.
                            // The read below then throws into its own catch and leaves ESSV at -1.
                            RegistryKey CFRESS = RSS.OpenSubKey(CFRSSFI);

                            // -1 marks "no usable EnabledState"; such subkeys are left out of the
                            // tree entirely.
                            int ESSV = -1;
                            try
                            {
                                // Goes through ToString so any stored value kind that prints as an
                                // integer is accepted; a missing value throws and leaves -1.
                                ESSV = Convert.ToInt32(CFRESS.GetValue("EnabledState").ToString());
                            }
                            catch { }

                            if (ESSV > -1)
                            {
                                // Every case follows the same pattern for its own level and root
                                // node; only the index and the prefix stripped from the key name
                                // differ.
                                switch (CFROv)
                                {
                                    case 0:
                                        // Any value other than 1 or 2 (0, for example) displays as
                                        // "Auto/Disabled"; these three texts are what AfterSelect
                                        // matches after cutting off "State: ".
                                        string ESS0 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS0 = "Enabled"; }
                                        if (ESSV == 1) { ESS0 = "Disabled"; }

                                        // The subkey's ToString yields its full path. Replacing
                                        // the level prefix turns
                                        // "HKEY_LOCAL_MACHINE\...\Overrides\0\12345" into "Feature
                                        // ID: 12345".
                                        TreeNode Fi00 = CFROv0.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\0\\", "Feature ID: "));
                                        // The "State: " prefix is exactly 7 characters, which is
                                        // why AfterSelect uses Substring(7) to get the state word
                                        // back.
                                        Fi00.Nodes.Add("State: " + ESS0);
                                        break;
                                    case 1:
                                        string ESS1 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS1 = "Enabled"; }
                                        if (ESSV == 1) { ESS1 = "Disabled"; }

                                        TreeNode Fi11 = CFROv1.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\1\\", "Feature ID: "));
                                        Fi11.Nodes.Add("State: " + ESS1);
                                        break;
                                    case 2:
                                        string ESS2 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS2 = "Enabled"; }
                                        if (ESSV == 1) { ESS2 = "Disabled"; }

                                        TreeNode Fi22 = CFROv2.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\2\\", "Feature ID: "));
                                        Fi22.Nodes.Add("State: " + ESS2);
                                        break;
                                    case 3:
                                        string ESS3 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS3 = "Enabled"; }
                                        if (ESSV == 1) { ESS3 = "Disabled"; }

                                        TreeNode Fi33 = CFROv3.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\3\\", "Feature ID: "));
                                        Fi33.Nodes.Add("State: " + ESS3);
                                        break;
                                    case 4:
                                        string ESS4 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS4 = "Enabled"; }
                                        if (ESSV == 1) { ESS4 = "Disabled"; }

                                        TreeNode Fi44 = CFROv4.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\4\\", "Feature ID: "));
                                        Fi44.Nodes.Add("State: " + ESS4);
                                        break;
                                    case 5:
                                        string ESS5 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS5 = "Enabled"; }
                                        if (ESSV == 1) { ESS5 = "Disabled"; }

                                        TreeNode Fi55 = CFROv5.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\5\\", "Feature ID: "));
                                        Fi55.Nodes.Add("State: " + ESS5);
                                        break;
                                    case 6:
                                        string ESS6 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS6 = "Enabled"; }
                                        if (ESSV == 1) { ESS6 = "Disabled"; }

                                        TreeNode Fi66 = CFROv6.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\6\\", "Feature ID: "));
                                        Fi66.Nodes.Add("State: " + ESS6);
                                        break;
                                    case 7:
                                        string ESS7 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS7 = "Enabled"; }
                                        if (ESSV == 1) { ESS7 = "Disabled"; }

                                        TreeNode Fi77 = CFROv7.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\7\\", "Feature ID: "));
                                        Fi77.Nodes.Add("State: " + ESS7);
                                        break;
                                    case 8:
                                        string ESS8 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS8 = "Enabled"; }
                                        if (ESSV == 1) { ESS8 = "Disabled"; }

                                        TreeNode Fi88 = CFROv8.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\8\\", "Feature ID: "));
                                        Fi88.Nodes.Add("State: " + ESS8);
                                        break;
                                    case 9:
                                        string ESS9 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS9 = "Enabled"; }
                                        if (ESSV == 1) { ESS9 = "Disabled"; }

                                        TreeNode Fi99 = CFROv9.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\9\\", "Feature ID: "));
                                        Fi99.Nodes.Add("State: " + ESS9);
                                        break;
                                    case 10:
                                        string ESS10 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS10 = "Enabled"; }
                                        if (ESSV == 1) { ESS10 = "Disabled"; }

                                        TreeNode Fi1010 = CFROv10.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\10\\", "Feature ID: "));
                                        Fi1010.Nodes.Add("State: " + ESS10);
                                        break;
                                    case 11:
                                        string ESS11 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS11 = "Enabled"; }
                                        if (ESSV == 1) { ESS11 = "Disabled"; }

                                        TreeNode Fi1111 = CFROv11.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\11\\", "Feature ID: "));
                                        Fi1111.Nodes.Add("State: " + ESS11);
                                        break;
                                    case 12:
                                        string ESS12 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS12 = "Enabled"; }
                                        if (ESSV == 1) { ESS12 = "Disabled"; }

                                        TreeNode Fi1212 = CFROv12.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\12\\", "Feature ID: "));
                                        Fi1212.Nodes.Add("State: " + ESS12);
                                        break;
                                    case 13:
                                        string ESS13 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS13 = "Enabled"; }
                                        if (ESSV == 1) { ESS13 = "Disabled"; }

                                        TreeNode Fi1313 = CFROv13.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\13\\", "Feature ID: "));
                                        Fi1313.Nodes.Add("State: " + ESS13);
                                        break;
                                    case 14:
                                        string ESS14 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS14 = "Enabled"; }
                                        if (ESSV == 1) { ESS14 = "Disabled"; }

                                        TreeNode Fi1414 = CFROv14.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\14\\", "Feature ID: "));
                                        Fi1414.Nodes.Add("State: " + ESS14);
                                        break;
                                    case 15:
                                        string ESS15 = "Auto/Disabled";
                                        if (ESSV == 2) { ESS15 = "Enabled"; }
                                        if (ESSV == 1) { ESS15 = "Disabled"; }

                                        TreeNode Fi1515 = CFROv15.Nodes.Add((RSS.OpenSubKey(CFRSSFI).ToString()).Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\15\\", "Feature ID: "));
                                        Fi1515.Nodes.Add("State: " + ESS15);
                                        break;
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// With SaveMode true it records the selected node's parent text and own text, plus their
        /// first 12 characters, and any missing piece stays empty. With SaveMode false it looks
        /// among the root nodes for the text "Feature ID: " + Ids.Text and, on a match, selects and
        /// expands that root's first child.
        /// </summary>
        public void SaveKeySelected(bool SaveMode)
        {
            //True Save False Restore
            if (SaveMode)
            {
                SaveOpenID = string.Empty;
                try
                {
                    // Throws NullReferenceException when nothing is selected or the node is a
                    // root; the empty catch leaves the field empty.
                    SaveOpenID = CFRExplorerView.SelectedNode.Parent.Text;
                }
                catch { }

                SaveOpenIDSub = string.Empty;
                try
                {
                    SaveOpenIDSub = CFRExplorerView.SelectedNode.Text;
                }
                catch { }

                IDFixed = string.Empty;
                try
                {
                    // Substring(0, 12) throws for texts shorter than 12 characters, so the empty
                    // default stays for short texts.
                    IDFixed = SaveOpenID.Substring(0, 12);
                }
                catch { }

                IDFixedSub = string.Empty;
                try
                {
                    IDFixedSub = SaveOpenIDSub.Substring(0, 12);
                }
                catch { }
            }
            else
            {
                // A saved selection on a feature node takes priority over one on a state node;
                // each branch returns, whether or not a match is found.
                if (IDFixedSub == "Feature ID: ")
                {
                    for (int CFROvR = 0; CFROvR < CFRExplorerView.Nodes.Count; CFROvR++)
                    {
                        if (CFRExplorerView.Nodes[CFROvR].Text == IDFixedSub + Ids.Text)
                        {
                            CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROvR].Nodes[0];
                            CFRExplorerView.Nodes[CFROvR].Nodes[0].Expand();
                            CFRExplorerView.Focus();
                            return;
                        }
                    }
                    return;
                }
                if (IDFixed == "Feature ID: ")
                {
                    for (int CFROvR = 0; CFROvR < CFRExplorerView.Nodes.Count; CFROvR++)
                    {
                        if (CFRExplorerView.Nodes[CFROvR].Text == IDFixed + Ids.Text)
                        {
                            CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROvR].Nodes[0];
                            CFRExplorerView.Nodes[CFROvR].Nodes[0].Expand();
                            CFRExplorerView.Focus();
                            return;
                        }
                    }
                    return;
                }
                // Reached when the saved selection was neither a feature nor a state node.
                for (int CFROvR = 0; CFROvR < CFRExplorerView.Nodes.Count; CFROvR++)
                {
                    if (CFRExplorerView.Nodes[CFROvR].Text == "Feature ID: " + Ids.Text)
                    {
                        CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROvR].Nodes[0];
                        CFRExplorerView.Nodes[CFROvR].Nodes[0].Expand();
                        CFRExplorerView.Focus();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Same save step as SaveKeySelected, but the restore compares root texts with the saved
        /// node texts themselves rather than building them from Ids.Text. That lets SearchCFR_Click
        /// restore independently of the edit boxes.
        /// </summary>
        public void SaveKeySelectedBtn(bool SaveMode)
        {
            //True Save False Restore
            if (SaveMode)
            {
                SaveOpenID = string.Empty;
                try
                {
                    SaveOpenID = CFRExplorerView.SelectedNode.Parent.Text;
                }
                catch { }

                SaveOpenIDSub = string.Empty;
                try
                {
                    SaveOpenIDSub = CFRExplorerView.SelectedNode.Text;
                }
                catch { }

                IDFixed = string.Empty;
                try
                {
                    IDFixed = SaveOpenID.Substring(0, 12);
                }
                catch { }

                IDFixedSub = string.Empty;
                try
                {
                    IDFixedSub = SaveOpenIDSub.Substring(0, 12);
                }
                catch { }
            }
            else
            {
                if (IDFixedSub == "Feature ID: ")
                {
                    for (int CFROvR = 0; CFROvR < CFRExplorerView.Nodes.Count;
CFROvR++)
                    {
                        // Compares the whole saved text, including the "Feature ID: " prefix.
                        if (CFRExplorerView.Nodes[CFROvR].Text == SaveOpenIDSub)
                        {
                            CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROvR].Nodes[0];
                            CFRExplorerView.Nodes[CFROvR].Nodes[0].Expand();
                            CFRExplorerView.Focus();
                            return;
                        }
                    }
                    return;
                }
                // Unlike the branch above, this one does not return when nothing matches, but
                // nothing else follows in the method.
                if (IDFixed == "Feature ID: ")
                {
                    for (int CFROvR = 0; CFROvR < CFRExplorerView.Nodes.Count; CFROvR++)
                    {
                        if (CFRExplorerView.Nodes[CFROvR].Text == SaveOpenID)
                        {
                            CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROvR].Nodes[0];
                            CFRExplorerView.Nodes[CFROvR].Nodes[0].Expand();
                            CFRExplorerView.Focus();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Auto and Enabled are mutually exclusive. Checking Auto clears and locks Enabled, and
        /// unchecking Auto only unlocks it, leaving it unchecked.
        /// </summary>
        private void UnAuto_CheckedChanged(Object sender, EventArgs e)
        {
            if (UnAuto.Checked)
            {
                idsState.Enabled = false;
                idsState.Checked = false;
            }
            else
            {
                idsState.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the project's web page through the shell; any failure to launch is ignored.
        /// </summary>
        private void OnlineWeb_Click(object sender, EventArgs e)
        {
            string HyperLink = "https://github.com/GallaLix/CalveNex";
            try
            {
                Process.Start(HyperLink);
            }
            catch { }
        }

        /// <summary>
        /// Apply is enabled only when Ids holds non-blank text and OverrideVal parses to an integer
        /// from 0 to 15. For example, "16", "" or "x" leave GetOval at 16 or -99 and disable it.
        /// </summary>
        private void Ids_TextChanged(object sender, EventArgs e)
        {
            // -99 stays when parsing fails, which falls outside 0 to 15 and marks the level
            // invalid.
            int GetOval = -99;
            try
            {
                GetOval = Convert.ToInt32(OverrideVal.Text);
            }
            catch { }

            // IsNullOrWhiteSpace alone already covers the empty and null tests that precede it.
            if(Ids.Text == string.Empty || string.IsNullOrEmpty(Ids.Text) || string.IsNullOrWhiteSpace(Ids.Text) || GetOval < 0 || GetOval > 15)
            {
                // In the invalid state the Auto and Enabled boxes are hidden. DefaultChk sits at
                // the same location and is shown disabled in their place.
                CFRChangingBtn.Enabled = false;
                UnAuto.Visible = idsState.Visible = false;
                DefaultChk.Visible = true;
                DefaultChk.Enabled = false;
            }
            else
            {
                // In the valid state Auto and Enabled replace DefaultChk, which is hidden again.
                CFRChangingBtn.Enabled = true;
                UnAuto.Visible = idsState.Visible = true;
                DefaultChk.Visible = DefaultChk.Enabled = false;
            }
        }

        /// <summary>
        /// Close goes through CFRWinClosing, so it has no effect while an operation is running.
        /// </summary>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same rule as Ids_TextChanged, so editing either box re-evaluates whether Apply is
        /// enabled.
        /// </summary>
        private void OverrideVal_TextChanged(object sender, EventArgs e)
        {
            int GetOval = -99;
            try
            {
                GetOval = Convert.ToInt32(OverrideVal.Text);
            }
            catch { }

            if (Ids.Text == string.Empty || string.IsNullOrEmpty(Ids.Text) || string.IsNullOrWhiteSpace(Ids.Text) || GetOval < 0 || GetOval > 15)
            {
                CFRChangingBtn.Enabled = false;
                UnAuto.Visible = idsState.Visible = false;
                DefaultChk.Visible = true;
                DefaultChk.Enabled = false;
            }
            else
            {
                CFRChangingBtn.Enabled = true;
                UnAuto.Visible = idsState.Visible = true;
                DefaultChk.Visible = DefaultChk.Enabled = false;
            }
        }

        /// <summary>
        /// Finishing step after a direct registry change. It refreshes the tree, restores the
        /// selection by Ids.Text, re-evaluates the buttons and unlocks the form.
        /// </summary>
        public void CommonEvent()
        {
            // Sleep blocks the UI thread for 1.5 s before the registry is re-read.
            System.Threading.Thread.Sleep(1500);
            SearchCFRSubject();
            SaveKeySelected(false);
            Ids_TextChanged(null, null);
            Enabled = true;
            StopExit = false;
        }

        /// <summary>
        /// Deletes the selected feature key at the level shown in OverrideVal. It tries a direct
        /// registry delete first and, if that throws, falls back to the timer sequence with
        /// DelKeyMode true.
        /// </summary>
        private void DelID_Click(object sender, EventArgs e)
        {
            int GetOval = -99;
            try
            {
                GetOval = Convert.ToInt32(OverrideVal.Text);
            }
            catch { }

            // DelFID is set only by AfterSelect when a feature or state node is chosen. The level
            // must parse to 0 to 15, otherwise the click does nothing.
            if (DelFID != string.Empty && !string.IsNullOrEmpty(DelFID) && !string.IsNullOrWhiteSpace(DelFID) && GetOval >= 0 && GetOval <= 15)
            {
                // Locks the form and blocks closing before any work. CommonEvent or the timer's
                // last tick undoes both.
                StopExit = true;
                Enabled = false;

                // Saves the selection now, so the refresh after deletion can reselect near it.
                SaveKeySelected(true);
                bool TrustHas = false;

                // Runs at most twice: a first pass tries the direct delete, and on failure the
                // continue re-enters with TrustHas true, which goes to the timer path and then
                // breaks.
                while (true)
                {
                    // The cache holds boxed ints, and Contains matches through Equals on those
                    // values. For example, if level 4 failed once, every later delete on level 4
                    // skips the direct attempt.
                    if (TrustedInstallerOverride.Items.Count > 0 && TrustedInstallerOverride.Items.Contains(GetOval))
                    {
                        TrustHas = true;
                    }
                    if (TrustHas)
                    {
                        // Copied because the timer reads TempCFRLevel ticks later, after
                        // OverrideVal could have changed.
                        TempCFRLevel = GetOval;
                        cfrProcs = 6;
                        loadWindows = new LoadWindows();
                        if (loadWindows != null)
                        {
                            loadWindows.SetCFRInfo(0, cfrProcs);
                        }
                        loadWindows.Show();
                        // Must be set before the timer starts, since tick 4 branches on it.
                        DelKeyMode = true;
                        // The handler returns right after this; completion, refresh and unlocking
                        // all happen in configCFRProcessor.
                        configCFRTimer.Start();
                    }
                    else
                    {
                        bool errorCatch = false;
                        string Confids = string.Empty;
                        Confids = "SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + GetOval.ToString();

                        try
                        {
                            // Opened writable. A level key that does not exist gives null, in
                            // which case nothing is deleted, no error is raised and CommonEvent
                            // still refreshes.
                            using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(Confids, true))
                            {
                                if (rk != null)
                                {
                                    // Removes the feature key with all its values and subkeys.
                                    rk.DeleteSubKeyTree(DelFID);
                                }
                            }
                        }
                        catch
                        {
                            // Any exception, such as access being denied, routes this level to the
                            // timer path.
                            errorCatch = true;
                        }

                        if (errorCatch)
                        {
                            // Records the level only once, so repeated failures do not grow the
                            // list.
                            if (!TrustedInstallerOverride.Items.Contains(GetOval))
                            {
                                TrustedInstallerOverride.Items.Add(GetOval);
                            }
                            TrustHas = true;
                            continue;
                        }
                        // Reached only on direct success; the form is unlocked synchronously here
                        // rather than by the timer.
                        CommonEvent();
                    }

                    // Ends the loop after either path has been started.
                    break;
                }
            }
        }

        /// <summary>
        /// Derives the override level and feature ID from a selection at any depth (root, feature
        /// or state node) and pushes them into OverrideVal and Ids. It also sets the Auto and
        /// Enabled boxes from the state text, remembers where the selection was, and enables Delete
        /// only when a feature is identified.
        /// </summary>
        private void CFRExplorerView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // With an empty tree nothing can be selected, so only Delete is disabled and the
            // button rules are re-evaluated.
            if (CFRExplorerView.Nodes.Count > 0)
            {
                string IdsCT1P = string.Empty;
                try
                {
                    // Each read below is wrapped in its own try, because roots have no parent,
                    // leaves have no children and SelectedNode may be null; any missing piece
                    // stays empty.
                    IdsCT1P = CFRExplorerView.SelectedNode.Parent.Text;
                }
                catch { }

                string IdsCT2P = string.Empty;
                try
                {
                    IdsCT2P = CFRExplorerView.SelectedNode.Parent.Parent.Text;
                }
                catch { }

                string Idss = string.Empty;
                try
                {
                    Idss = CFRExplorerView.SelectedNode.Text;
                }
                catch { }

                string IdssN = string.Empty;
                try
                {
                    // First child of the selection. For a feature node this is its "State: …"
                    // leaf.
                    IdssN = CFRExplorerView.SelectedNode.Nodes[0].Text;
                }
                catch { }

                string IdsP = string.Empty;
                try
                {
                    // First child of the parent. For a state leaf this is the leaf itself, so its
                    // state is read even when the leaf is selected.
                    IdsP = CFRExplorerView.SelectedNode.Parent.Nodes[0].Text;
                }
                catch { }

                string IDsS1_0 = string.Empty;
                try
                {
                    // Cuts a text such as "Feature ID: 12345" at 12 characters into "Feature ID: "
                    // and "12345".
                    IDsS1_0 = IdsCT1P.Substring(0, 12);
                }
                catch { }

                string IDsS1_1 = string.Empty;
                try
                {
                    IDsS1_1 = IdsCT1P.Substring(12);
                }
                catch { }

                string IDsS2_0 = string.Empty;
                try
                {
                    IDsS2_0 = Idss.Substring(0, 12);
                }
                catch { }

                string IDsS2_1 = string.Empty;
                try
                {
                    IDsS2_1 = Idss.Substring(12);
                }
                catch { }

                string IDsEP = string.Empty;
                try
                {
                    // Substring(7) removes "State: ", so "State: Enabled" becomes "Enabled". Texts
                    // that are not state lines give other strings, which match none of the state
                    // checks below.
                    IDsEP = IdsP.Substring(7);
                }
                catch { }

                string IDsC = string.Empty;
                try
                {
                    IDsC = Idss.Substring(7);
                }
                catch { }

                string IDsN1 = string.Empty;
                try
                {
                    IDsN1 = IdssN.Substring(7);
                }
                catch { }

                // Finds the root among parent, self or grandparent. For a state leaf under
                // "Feature Management (Override 4)" the first two checks fail and R3 yields "4".
                // With no selection all three texts are empty, so OverrideVal becomes empty.
                if (IdsCT1P.Contains("Feature Management (Override "))
                {
                    string R1 = IdsCT1P.Replace("Feature Management (Override ", string.Empty);
                    R1 = R1.Replace(")", string.Empty);
                    OverrideVal.Text = R1;
                    MemoryParent = IdsCT1P;
                }
                else if (Idss.Contains("Feature Management (Override "))
                {
                    string R2 = Idss.Replace("Feature Management (Override ", string.Empty);
                    R2 = R2.Replace(")", string.Empty);
                    OverrideVal.Text = R2;
                    MemoryParent = Idss;
                }
                else
                {
                    // Setting OverrideVal.Text raises OverrideVal_TextChanged, which re-evaluates
                    // Apply at once.
                    string R3 = IdsCT2P.Replace("Feature Management (Override ", string.Empty);
                    R3 = R3.Replace(")", string.Empty);
                    OverrideVal.Text = R3;
                    MemoryParent = IdsCT2P;
                }

                // The parent is a feature node, so a state leaf is selected. MemoryNode takes the
                // feature's index within its root.
                if (IDsS1_0 == "Feature ID: ")
                {
                    Ids.Text = IDsS1_1;
                    MemoryNode = CFRExplorerView.SelectedNode.Parent.Index;

                    // The checks compare whole strings, so "Auto/Disabled" never matches
                    // "Disabled". Enabled is tested first, then Disabled, and anything else counts
                    // as Auto.
                    if (IDsEP == "Auto/Disabled" || IDsEP == "Enabled" || IDsEP == "Disabled" || IDsC == "Auto/Disabled" || IDsC == "Enabled" || IDsC == "Disabled" || IDsN1 == "Auto/Disabled" || IDsN1 == "Enabled" || IDsN1 == "Disabled")
                    {
                        if (IDsEP == "Enabled" || IDsC == "Enabled" || IDsN1 == "Enabled")
                        {
                            UnAuto.Checked = false;
                            idsState.Checked = true;
                        }
                        else if (IDsEP == "Disabled" || IDsC == "Disabled" || IDsN1 == "Disabled")
                        {
                            UnAuto.Checked = false;
                            idsState.Checked = false;
                        }
                        else
                        {
                            // Checking UnAuto also raises UnAuto_CheckedChanged, which disables
                            // idsState.
                            UnAuto.Checked = true;
                            idsState.Checked = false;
                        }
                    }
                    // Delete acts on the same ID that was just placed into Ids.
                    DelFID = IDsS1_1;
                    DelID.Enabled = true;
                }
                else if (IDsS2_0 == "Feature ID: ")
                {
                    Ids.Text = IDsS2_1;
                    // The selection itself is a feature node, so its own index is remembered.
                    MemoryNode = CFRExplorerView.SelectedNode.Index;

                    if (IDsEP == "Auto/Disabled" || IDsEP == "Enabled" || IDsEP == "Disabled" || IDsC == "Auto/Disabled" || IDsC == "Enabled" || IDsC == "Disabled" || IDsN1 == "Auto/Disabled" || IDsN1 == "Enabled" || IDsN1 == "Disabled")
                    {
                        if (IDsEP == "Enabled" || IDsC == "Enabled" || IDsN1 == "Enabled")
                        {
                            UnAuto.Checked = false;
                            idsState.Checked = true;
                        }
                        else if (IDsEP == "Disabled" || IDsC == "Disabled" || IDsN1 == "Disabled")
                        {
                            UnAuto.Checked = false;
                            idsState.Checked = false;
                        }
                        else
                        {
                            UnAuto.Checked = true;
                            idsState.Checked = false;
                        }
                    }
                    DelFID = IDsS2_1;
                    DelID.Enabled = true;
                }
                else
                {
                    // A root node or an unrecognised text clears the delete target. Ids keeps its
                    // previous text, so Apply may stay enabled.
                    DelFID = string.Empty;
                    DelID.Enabled = false;
                }
            }
            else
            {
                DelFID = string.Empty;
                DelID.Enabled = false;
            }
            // Run last, because the Text assignments above may not fire TextChanged when the text
            // is unchanged.
            Ids_TextChanged(null, null);
        }

        /// <summary>
        /// Reopens the remembered override root after a rebuild. It selects and expands the root
        /// whose text equals MemoryParent, then tries to select the child at MemoryNode within it.
        /// </summary>
        public void CFRExplorerViewBackIndex()
        {
            int CFROVIEW = -1;

            if (CFRExplorerView.Nodes.Count > 0)
            {
                // Exact text match; an empty MemoryParent matches no root, and the method then
                // selects nothing.
                for (int CFROvR = 0; CFROvR < CFRExplorerView.Nodes.Count; CFROvR++)
                {
                    if (CFRExplorerView.Nodes[CFROvR].Text == MemoryParent)
                    {
                        CFROVIEW = CFROvR;
                        try
                        {
                            CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROvR];
                            CFRExplorerView.Nodes[CFROvR].Expand();
                            CFRExplorerView.Focus();
                        }
                        catch { }
                        break;
                    }
                }

                if (CFROVIEW > -1)
                {
                    // Selects the child only when MemoryNode is a valid index into the rebuilt
                    // root's children.
                    if (MemoryNode < CFRExplorerView.Nodes[CFROVIEW].Nodes.Count && MemoryNode > -1)
                    {
                        try
                        {
                            CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROVIEW].Nodes[MemoryNode];
                            CFRExplorerView.Nodes[CFROVIEW].Nodes[MemoryNode].Expand();
                            CFRExplorerView.Focus();
                        }
                        catch { }
                    }
                    else if (MemoryNode > CFRExplorerView.Nodes[CFROVIEW].Nodes.Count)
                    {
                        // When the remembered index lies beyond the number of children, it is
                        // lowered by one and checked again.
                        MemoryNode--;

                        if (MemoryNode < CFRExplorerView.Nodes[CFROVIEW].Nodes.Count && MemoryNode > -1)
                        {
                            try
                            {
                                CFRExplorerView.SelectedNode = CFRExplorerView.Nodes[CFROVIEW].Nodes[MemoryNode];
                                CFRExplorerView.Nodes[CFROVIEW].Nodes[MemoryNode].Expand();
                                CFRExplorerView.Focus();
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates or updates the feature key named by Ids at the level in OverrideVal. It writes
        /// EnabledState 2 for Enabled, 0 for Auto and 1 otherwise, then adds EnabledStateOptions 0
        /// if that value is absent. On an exception it falls back to the timer sequence with
        /// DelKeyMode false.
        /// </summary>
        private void AddCFRBtn_Click(object sender, EventArgs e)
        {
            int GetOval = -99;
            try
            {
                GetOval = Convert.ToInt32(OverrideVal.Text);
            }
            catch { }

            // Same conditions that enable the Apply button, checked again because the handler can
            // be reached with the button state out of date.
            if (Ids.Text != string.Empty && !string.IsNullOrEmpty(Ids.Text) && !string.IsNullOrWhiteSpace(Ids.Text) && GetOval >= 0 && GetOval <= 15)
            {
                StopExit = true;
                Enabled = false;

                // Saves the selection before the change, so CommonEvent or the timer's final tick
                // can restore it.
                SaveKeySelected(true);
                bool TrustHas = false;

                while (true)
                {
                    // A level that already failed skips straight to the timer path; the loop runs
                    // at most twice, as in DelID_Click.
                    if (TrustedInstallerOverride.Items.Count > 0 && TrustedInstallerOverride.Items.Contains(GetOval))
                    {
                        TrustHas = true;
                    }
                    if (TrustHas)
                    {
                        TempCFRLevel = GetOval;
                        cfrProcs = 6;
                        loadWindows = new LoadWindows();
                        if (loadWindows != null)
                        {
                            loadWindows.SetCFRInfo(0, cfrProcs);
                        }
                        loadWindows.Show();
                        // Cleared explicitly, since a previous Delete may have left it true.
                        DelKeyMode = false;
                        configCFRTimer.Start();
                    }
                    else
                    {
                        //Add & Change
                        bool errorCatch = false;
                        // Order matters: Enabled is tested before Auto, matching the value choice
                        // at timer tick 4.
                        if (idsState.Checked)
                        {
                            try
                            {
                                // CreateSubKey opens the key writable, creating it and any missing
                                // parent such as the level key if needed. For example, level 3 and
                                // ID 12345 write Overrides\3\12345\EnabledState.
                                using (RegistryKey rkTw = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + GetOval.ToString() + "\\" + Ids.Text))
                                {
                                    rkTw.SetValue("EnabledState", 2, RegistryValueKind.DWord);
                                }
                            }
                            catch
                            {
                                errorCatch = true;
                            }
                        }
                        else if (UnAuto.Checked)
                        {
                            try
                            {
                                using (RegistryKey rkTw = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + GetOval.ToString() + "\\" + Ids.Text))
                                {
                                    rkTw.SetValue("EnabledState", 0, RegistryValueKind.DWord);
                                }
                            }
                            catch
                            {
                                errorCatch = true;
                            }
                        }
                        else
                        {
                            try
                            {
                                using (RegistryKey rkTw =
Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + GetOval.ToString() + "\\" + Ids.Text))
                                {
                                    rkTw.SetValue("EnabledState", 1, RegistryValueKind.DWord);
                                }
                            }
                            catch
                            {
                                errorCatch = true;
                            }
                        }

                        // Any failure in the three writes caches the level and re-enters the loop
                        // on the timer path; EnabledStateOptions is then handled at tick 4 instead
                        // of here.
                        if (errorCatch)
                        {
                            if (!TrustedInstallerOverride.Items.Contains(GetOval))
                            {
                                TrustedInstallerOverride.Items.Add(GetOval);
                            }
                            TrustHas = true;
                            continue;
                        }

                        // Written only when the value is missing, so an existing
                        // EnabledStateOptions is left as it is; a failure here is ignored and does
                        // not trigger the fallback.
                        if (LookEnabledStateOptions(GetOval, Ids.Text).Equals("E"))
                        {
                            try
                            {
                                using (RegistryKey rkTw = Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + GetOval.ToString() + "\\" + Ids.Text))
                                {
                                    rkTw.SetValue("EnabledStateOptions", 0, RegistryValueKind.DWord);
                                }
                            }
                            catch { }
                        }
                        // Direct success: refresh and unlock now rather than through the timer.
                        CommonEvent();
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Returns the stored EnabledStateOptions as text, or "E" when the key is missing, the
        /// value is absent or empty, or any read throws. For example, a DWORD 1 returns "1", and a
        /// key without the value returns "E".
        /// </summary>
        public string LookEnabledStateOptions(int Oval, string OptID)
        {
            try
            {
                string VarESO = string.Empty;
                RegistryKey rk;
                // Opened read-only, so no write permission is needed just to check.
                rk = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\FeatureManagement\\Overrides\\" + Oval.ToString() + "\\" + OptID);
                if (rk == null)
                {
                    return "E";
                }
                try
                {
                    // Convert.ToString of a missing value (null) gives an empty string, which
                    // leads to the "E" below.
                    VarESO = Convert.ToString(rk.GetValue("EnabledStateOptions"));
                }
                catch (Exception)
                { }

                if (VarESO == string.Empty)
                {
                    return "E";
                }
                // The parse result is not used; a non-numeric value is swallowed and the raw text
                // is still returned.
                try
                {
                    Convert.ToInt32(VarESO);
                }
                catch { }
                return VarESO;
            }
            catch (Exception)
            { }

            // Reached only when opening the key throws; callers then treat the value as missing.
            return "E";
        }
    }
}
