/*
 * Drives the setup form's GPU search and device-ID pickers, its closing sequence, and the timer
 * callbacks that wait on an external installer. Text typed in SearchGPU filters GPUxName into
 * Finder. A Finder pick selects the IDsList row that sits at the same index as the matching GPUNum
 * entry, and IDsList then fills optID and HWString. These handlers are gated by the shared
 * CallOptGPU flag. Closing is refused while any work timer or busy flag is active; otherwise
 * settings are saved, temporary files and folders are removed, and an interrupted install has its
 * installer processes killed and its backups moved back. WaitCCCTimer polls for installer config
 * files, launches Setup.exe and then starts ATITimer, while WaitAti waits for the installer
 * process to disappear before starting the progress timers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Net.Sockets;
using System.IO;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using System.Diagnostics.Eventing.Reader;
using System.Management.Instrumentation;
using Microsoft.Win32;
using System.Reflection;
using System.Security.Principal;
using System.ServiceProcess;
using System.Resources;



namespace CalveNex
{   
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Walks up FolderCount parent levels from inputPath and stops early at the root, because
        /// GetParent returns null there. For example, C:\a\b\c with 2 gives C:\a, and with 5 gives
        /// C:\. A zero or negative count returns the input unchanged, and any exception returns the
        /// last path reached.
        /// </summary>
        public string GetUpperDirectory(String inputPath, int FolderCount)
        {
            string ReturnPath = inputPath;
            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(ReturnPath) != null)
                    {
                        ReturnPath = Directory.GetParent(ReturnPath).FullName;
                    }
                    else
                    {
                        return ReturnPath;
                    }
                }
            }
            catch
            {

            }
            return ReturnPath;
        }
        /// <summary>
        /// Turning on the disable option forces StopWU on and locks it, so the two options cannot
        /// disagree. Unchecking only unlocks StopWU and leaves its checked state as it was.
        /// </summary>
        void DisWU_CheckedChanged(object sender, EventArgs e)
        {
            if (DisWU.Checked)
            {
                StopWU.Checked = true;
                this.StopWU.Enabled = false;
            }
            else
            {
                this.StopWU.Enabled = true;
            }
        }
        void optID_TextChanged(object sender, EventArgs e)
        {

        }
        void SearchGPU_TextChanged(object sender, EventArgs e)
        {

            // Filtering runs only when the search box is enabled, CallOptGPU is set and there are
            // GPU names to search.
            if (this.SearchGPU.Enabled == true && this.CallOptGPU == true && GPUxName.Items.Count > 0)
            {
                if (!SearchGPU.Text.Equals(string.Empty))
                {
                    try
                    {
                        // Each GPUxName entry containing the query (an ordinal, case-sensitive
                        // Contains) is added to Finder once. After each match, Finder is pruned of
                        // entries that lack the current text, so results left over from an earlier
                        // query drop out.
                        for (int i = 0; i < GPUxName.Items.Count; i++)
                        {
                            if (GPUxName.Items[i].ToString().Contains(SearchGPU.Text))
                            {
                                if (!this.Finder.Items.Contains(GPUxName.Items[i].ToString()))
                                {
                                    this.Finder.Items.Add(GPUxName.Items[i].ToString());
                                }


                                for (int i2 = 0; i2 < Finder.Items.Count; i2++)
                                {

                                    if (!Finder.Items[i2].ToString().Contains(SearchGPU.Text))
                                    {
                                        // Removal is by text, so the first Finder item with that
                                        // text is the one removed.
                                        this.Finder.Items.Remove(Finder.Items[i2].ToString());

                                    }
                                }

                                // When the filter leaves results but nothing is selected, the
                                // first result is selected so Finder_SelectedIndexChanged can
                                // follow it.
                                if (this.Finder.Items.Count > 0 && this.Finder.SelectedIndex < 0)
                                {
                                    this.Finder.SelectedIndex = 0;
                                }

                            }


                        }
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // An empty query resets Finder to the single placeholder entry and selects it.
                    // Setting SelectedIndex is wrapped because it throws when the index is out of
                    // range.
                    this.Finder.Items.Clear();
                    if (!this.Finder.Items.Contains("Find GPU Device" + ""))
                    {
                        this.Finder.Items.Add("Find GPU Device" + "");
                    }
                    if (Finder.SelectedIndex < 0)
                    {
                        try
                        {
                            this.Finder.SelectedIndex = 0;
                        }
                        catch
                        {

                        }
                    }

                }
            }
            if (this.Finder.Items.Count < 0)
            {
                this.Finder.Items.Clear();
                if (!this.Finder.Items.Contains("Find GPU Device" + ""))
                {
                    this.Finder.Items.Add("Find GPU Device" + "");
                }
                if (Finder.SelectedIndex < 0)
                {
                    this.Finder.SelectedIndex = 0;
                }


            }
        }
        /// <summary>
        /// Remembers the selected inf name, rescans with AddInf(false), then reselects that name if
        /// it still exists or falls back to the first entry. The GPU lists are reloaded only when
        /// the selection ended up different from before.
        /// </summary>
        void ScanInf_Click(object sender, EventArgs e)
        {

            // Lodinfcb must have a selection here; a null SelectedItem throws before the rescan
            // starts.
            string inftext = this.Lodinfcb.SelectedItem.ToString();
            AddInf(false);

            if (Lodinfcb.Items.Contains(inftext))
            {
                Lodinfcb.SelectedItem = inftext;
            }
            else
            {
                try
                {
                    this.Lodinfcb.SelectedIndex = 0;
                }
                catch
                {

                }
            }

            // Reloads through Lodinf_Click only if the fallback to index 0 picked a different inf
            // than before.
            if (this.Lodinfcb.SelectedItem.ToString() != inftext)
            {
                Lodinf_Click(null, null);
            }

        }
        /// <summary>
        /// Rescans with AddInf(true), always reloads the GPU lists through Lodinf_Click, then calls
        /// SearchDriverProgram(false). Unlike ScanInf_Click, it does not try to keep the previous
        /// inf selection.
        /// </summary>
        public void ScanInfAsync()
        {
            AddInf(true);
            Lodinf_Click(null, null);
            SearchDriverProgram(false);
        }
        void GPUxName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rebuilds the GPU name and ID lists only when CustomInstallerPath.Text joined directly to
        /// the selected inf name is an existing file. There is no separator added, so one of the
        /// two strings must supply it. Any null selection lands in the empty catch and leaves the
        /// lists as they were.
        /// </summary>
        void Lodinf_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(this.CustomInstallerPath.Text + this.Lodinfcb.SelectedItem.ToString()))
                {
                    // Captures the current ID, search text and Finder choice first, because
                    // clearing the search and refilling the lists changes all three through their
                    // change handlers.
                    string iSItemText = IDsList.SelectedItem.ToString();
                    string sGText = SearchGPU.Text;
                    string finderText = Finder.SelectedItem.ToString();
                    // Clearing the search first can put Finder back to its placeholder through
                    // SearchGPU_TextChanged before AddGPUNameList and CheckGPUtoList(true) refill
                    // the lists.
                    SearchGPU.Text = string.Empty;
                    AddGPUNameList();
                    CheckGPUtoList(true);

                    // The old ID, search text and Finder choice are restored only while SearchGPU
                    // is enabled, which OptGPUc_CheckedChanged ties to the OptGPUc checkbox.
                    if (IDsList.Items.Contains(iSItemText)
                        && this.SearchGPU.Enabled == true)
                    {
                        IDsList.SelectedItem = iSItemText;
                    }
                    if (this.SearchGPU.Enabled == true)
                    {
                        SearchGPU.Text = sGText;
                        Finder.SelectedItem = finderText;
                    }


                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Selecting a Finder result selects the same name in GPUxName. It then takes the trailing
        /// parenthesised part of that name and selects the IDsList row at the index of the first
        /// GPUNum entry containing it.
        /// </summary>
        void Finder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CallOptGPU == true && GPUxName.Items.Count > 0)
            {
                try
                {
                    if (GPUxName.Items.Contains(Finder.SelectedItem.ToString()))
                    {
                        GPUxName.SelectedItem = Finder.SelectedItem.ToString();

                        string GPUNameString = GPUxName.SelectedItem.ToString();
                        // Scans backwards from the last character for the final '(' and keeps the
                        // text from there to the end. For example, "Card X (ABCD)" becomes
                        // "(ABCD)". Index 0 is never examined, so a name with no '(' after its
                        // first character is kept whole.
                        for (int i = 1; i < GPUNameString.Length; i++)
                        {
                            try
                            {
                                if (GPUNameString.Substring(GPUNameString.Length - i, 1).ToString().Equals("("))
                                {
                                    GPUNameString = GPUNameString.Substring(GPUNameString.Length - i, GPUNameString.Length - (GPUNameString.Length - i)).ToString();
                                    break;
                                }
                            }
                            catch
                            {


                            }
                        }
                        // GPUNum and IDsList are treated as parallel lists, so the matching GPUNum
                        // position is used directly as the IDsList index; only the first match
                        // counts.
                        for (int i2 = 0; i2 < GPUNum.Items.Count; i2++)
                        {
                            if (GPUNum.Items[i2].ToString().Contains(GPUNameString))
                            {
                                IDsList.SelectedIndex = i2;
                                break;
                            }

                        }
                    }
                }
                catch
                {

                }
            }


        }
        /// <summary>
        /// Selects the first GPUxName entry whose text contains the selected GPUNum value.
        /// </summary>
        void GPUNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CallOptGPU == true && GPUxName.Items.Count > 0)
            {
                try
                {
                    for (int i2 = 0; i2 < GPUxName.Items.Count; i2++)
                    {
                        if (GPUxName.Items[i2].ToString().Contains(GPUNum.SelectedItem.ToString()))
                        {
                            GPUxName.SelectedItem = GPUxName.Items[i2].ToString();
                            break;
                        }
                        else
                        {

                            // Each non-matching entry requests the fallback name, so when nothing
                            // matches, the fallback is the last selection requested. A later match
                            // overrides it and ends the loop.
                            GPUxName.SelectedItem = "Unknown AMD Radeon GPU";

                        }

                    }
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Copies the selected ID into optID, looks up its hardware string for HWString, then moves
        /// GPUNum to the same index so the name lists follow the ID list. With an empty list, only
        /// optID is cleared.
        /// </summary>
        void IDsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CallOptGPU == true)
            {
                if (IDsList.Items.Count > 0)
                {
                    try
                    {
                        optID.Text = IDsList.SelectedItem.ToString();
                        // The placeholder ID shown for a missing inf gets fixed text instead of an
                        // IndexInfHW lookup, which would have no matching hardware entry.
                        if (IDsList.SelectedItem.ToString().Equals("Unknown Device ID (Missing driver *inf required file)"))
                        {
                            HWString.Text = "Unknown Hardware Check ID";
                        }
                        else
                        {
                            HWString.Text = IndexInfHW(IDsList.SelectedIndex);
                        }

                    }
                    catch { }
                    // This sits in its own try, so a failure while updating the text does not stop
                    // the index sync; an out-of-range index is silently ignored.
                    try
                    {
                        GPUNum.SelectedIndex = IDsList.SelectedIndex;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    optID.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Enables or disables every GPU override control together, then reruns
        /// IDsList_SelectedIndexChanged with null arguments to refresh optID and HWString for the
        /// new state.
        /// </summary>
        void OptGPUc_CheckedChanged(object sender, EventArgs e)
        {
            if (OptGPUc.Checked == true)
            {
                SearchGPU.Enabled = Finder.Enabled = SGPULB.Enabled = HWString.Enabled = optID.Enabled = IDsList.Enabled = GPUNameLb.Enabled = optGPULB.Enabled = true;
            }
            else
            {
                SearchGPU.Enabled = Finder.Enabled = SGPULB.Enabled = HWString.Enabled = optID.Enabled = IDsList.Enabled = GPUNameLb.Enabled = optGPULB.Enabled = false;

            }
            IDsList_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Passes the combo's index straight to LangChange; this is -1 when nothing is selected.
        /// </summary>
        void Lc_SelectedIndexChanged(object sender, EventArgs e)
        {
            LangChange(Lc.SelectedIndex);
        }
        /// <summary>
        /// Writes ExcludeWUDriversInQualityUpdate as DWORD 1 under both the policy key and the UX
        /// settings key, or deletes it from both when unchecked. CreateSubKey also creates a
        /// missing key, and each path has its own try so a failure on one does not block the other.
        /// </summary>
        void excludeWU_CheckedChanged(object sender, EventArgs e)
        {
            if (excludeWU.Checked == true)
            {
                try
                {
                    RegistryKey WUdt = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Policies\\Microsoft\\Windows\\WindowsUpdate");
                    WUdt.SetValue("ExcludeWUDriversInQualityUpdate", 1);

                }
                catch { }
                try
                {
                    RegistryKey WUdt = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings");
                    WUdt.SetValue("ExcludeWUDriversInQualityUpdate", 1);

                }
                catch { }
            }
            else
            {
                try
                {
                    RegistryKey WUdt = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Policies\\Microsoft\\Windows\\WindowsUpdate");
                    // DeleteValue with true throws when the value is absent; the empty catch
                    // treats that case as already removed.
                    WUdt.DeleteValue("ExcludeWUDriversInQualityUpdate", true);

                }
                catch { }
                try
                {
                    RegistryKey WUdt = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\WindowsUpdate\\UX\\Settings");
                    WUdt.DeleteValue("ExcludeWUDriversInQualityUpdate", true);

                }
                catch { }


            }
        }
        /// <summary>
        /// Closing is cancelled at once, with nothing saved, while any listed timer is running or
        /// fourceRun, Rstart or NoClosing is set. Otherwise the user's settings are written out
        /// before the close is confirmed.
        /// </summary>
        void RSC_FormClosing(object sender, FormClosingEventArgs e)
        {


            if (DCHTimer.Enabled == true || fourceRun == true || CopyDrvTimer.Enabled == true || BINInstallerTimer.Enabled == true ||
    TweakAppTimer.Enabled == true || OpenRunLoadTimer.Enabled == true || Rstart == true || NoClosing == true || ReloadDelayTimer.Enabled == true
           || ResetPermissionsTimer.Enabled == true)
            {

                e.Cancel = true;
                return;
            }

            // The saves run before the confirmation prompt, so settings are written even if the
            // user then chooses to stay.
            SaveCCC();
            SaveCCC2();
            SaveUWP();
            xmlWrite(WindowsDisplay.Text, DriverPackageINFFile.Text, this.CCCReferPath.Text, false);
            // The prompt appears only while InstallProgressCount is non-zero; when idle, the
            // short-circuit skips it and confirmClose is true.
            bool confirmClose = InstallProgressCount == 0 || System.Windows.Forms.MessageBox.Show("Setup is in progress, are you sure you want to terminate and close?", "Program is processing...", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes;
            if (!confirmClose)
            {
                e.Cancel = true;
                return;
            }
            // Removes the temporary log and registry-data files one at a time. Each delete has its
            // own try, so a locked file does not stop the rest or the close.
            if (File.Exists("C:\\ProgramData\\AMDConfig\\AMDInstall.log"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\AMDInstall.log");
                }
                catch { }

            }

            if (File.Exists("C:\\ProgramData\\AMDConfig\\RegData.pcc"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\RegData.pcc");
                }
                catch { }
            }
            if (File.Exists("C:\\ProgramData\\AMDConfig\\UserRegData.pcc"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\UserRegData.pcc");
                }
                catch { }

            }
            if (File.Exists("C:\\ProgramData\\AMDConfig\\CNRegData.pcc"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\CNRegData.pcc");
                }
                catch { }
            }
            if (File.Exists("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc");
                }
                catch { }
            }
            if (File.Exists("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc");
                }
                catch { }
            }
            if (File.Exists("C:\\ProgramData\\AMDConfig\\VRRegData.pcc"))
            {
                try
                {
                    File.Delete("C:\\ProgramData\\AMDConfig\\VRRegData.pcc");
                }
                catch { }
            }
            // Working folders beside the executable are removed through DelRootProgram, each
            // wrapped so one failure does not abort closing.
            try
            {
                string driverFolders = Application.StartupPath + "\\ccc-next64";
                DelRootProgram(driverFolders);
            }
            catch { }
            try
            {
                string driverFolders = Application.StartupPath + "\\Apps";
                DelRootProgram(driverFolders);
            }
            catch { }
            try
            {
                string driverFolders = Application.StartupPath + "\\CCC-Install";
                DelRootProgram(driverFolders);
            }
            catch { }
            DelRootProgram("C:\\Program Files\\CNext_Recover");
            DelRootProgram("C:\\ProgramData\\AMDConfig");
            DelRootProgram("C:\\ProgramData\\drRun");
            // When an install was interrupted, this branch kills the installer processes, moves
            // any backups back into place, reverts patches and resets the CalveNex object. An idle
            // close only refreshes CalveNex.
            if (InstallProgressCount != 0)
            {
                if (confirmClose)
                {
                    string instProNEW = "AMDSoftwareInstaller";
                    string instPro = "RadeonInstaller";
                    string instPro2 = "ATISetup";


                    // Process names carry no extension and are compared case-insensitively; each
                    // of the three names gets its own pass over a fresh process snapshot, and a
                    // process that has already exited is skipped by the catch.
                    foreach (Process pro in Process.GetProcesses())
                    {
                        if (pro.ProcessName.ToLower().Equals(instProNEW.ToLower()))
                        {
                            try
                            {
                                pro.Kill();
                            }
                            catch { }

                        }

                    }
                    foreach (Process pro in Process.GetProcesses())
                    {
                        if (pro.ProcessName.ToLower().Equals(instPro.ToLower()))
                        {

                            try
                            {
                                pro.Kill();
                            }
                            catch { }

                        }

                    }

                    foreach (Process pro in Process.GetProcesses())
                    {
                        if (pro.ProcessName.ToLower().Equals(instPro2.ToLower()))
                        {

                            try
                            {
                                pro.Kill();
                            }
                            catch { }

                        }

                    }
                    // Backups are restored only outside HIP-only mode, with BACKUPRAD set and auto
                    // backup checked. A backed-up settings executable and cncmd.exe must also
                    // exist.
                    if (!EnabledInstallHIPOnlyMode && this.BACKUPRAD == true && AutoBackupRadeonPanel.Checked == true)
                    {
                        if (File.Exists("C:\\Program Files\\AMD_Backup\\RadeonSoftware.exe") || File.Exists("C:\\Program Files\\AMD_Backup\\RadeonSettings.exe"))
                        {
                            if (File.Exists("C:\\Program Files\\AMD_Backup\\cncmd.exe"))
                            {

                                // Only the parent of RecovyRadeonPath is created, because
                                // DirectoryInfo.MoveTo requires that the destination itself does
                                // not exist yet.
                                if (!System.IO.Directory.Exists(RecovyRadeonPath))
                                {

                                    try
                                    {
                                        System.IO.Directory.CreateDirectory(RecovyRadeonPath.Substring(0, RecovyRadeonPath.LastIndexOf("\\")));
                                    }
                                    catch { }
                                }

                                string IsPath = RecovyRadeonPath;
                                string IsSourcePath = "C:\\Program Files\\AMD_Backup";
                                if (System.IO.Directory.Exists(IsSourcePath))
                                {
                                    System.IO.DirectoryInfo moveD = new System.IO.DirectoryInfo(IsSourcePath);
                                    // For the same reason, any existing destination is deleted
                                    // before the backup folder is moved onto it.
                                    if (System.IO.Directory.Exists(IsPath))
                                    {
                                        DelRootProgram(IsPath);
                                    }

                                    try
                                    {
                                        moveD.MoveTo(IsPath);
                                    }
                                    catch { }
                                }



                                // The same delete-then-move is repeated for the WVR backup folder.
                                string IsWPath = "C:\\Program Files\\AMD\\WVR";
                                string IsWSourcePath = "C:\\Program Files\\AMDWVR_Backup";
                                if (System.IO.Directory.Exists(IsWSourcePath))
                                {
                                    System.IO.DirectoryInfo moveD = new System.IO.DirectoryInfo(IsWSourcePath);
                                    if (System.IO.Directory.Exists(IsWPath))
                                    {
                                        DelRootProgram(IsWPath);
                                    }

                                    try
                                    {
                                        moveD.MoveTo(IsWPath);
                                    }
                                    catch { }
                                }


                            }
                        }


                    }

                    // With files restored, this reverts the module patch, restores the driver and
                    // stops progress polling. The CalveNex object then re-detects the GPU and
                    // archives and resets its UI.
                    ModulePatcher(false, false);
                    RestoreDrv();
                    this.ProcessTimer.Stop();
                    this.CalveNex.RedetectGPU();
                    this.CalveNex.ReSearchZip();
                    this.CalveNex.AMDEasyGoUI_Default();

                }
                else
                {
                    e.Cancel = true;

                }
            }
            else
            {
                // Idle close: the same refresh as above, plus SyncDrvHistory with the installer
                // path.
                this.CalveNex.RedetectGPU();
                this.CalveNex.ReSearchZip();
                this.CalveNex.SyncDrvHistory(false, true, this.CustomInstallerPath.Text);
                this.CalveNex.AMDEasyGoUI_Default();
            }
        }
        /// <summary>
        /// Starts explorer.exe only when no process named explorer exists, so calling it while
        /// Explorer is running does nothing.
        /// </summary>
        public void RestExplorer()
        {
            if (Process.GetProcessesByName("explorer").Length == 0)
            {
                Process.Start("explorer.exe");
            }
        }
        /// <summary>
        /// In uwpdebug mode, mirrors the MSIX package choice into mirUWPCombox when that combo
        /// holds the same text.
        /// </summary>
        void MSIXPack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (uwpdebug == true)
            {
                if (this.mirUWPCombox.Items.Contains(MSIXPack.SelectedItem.ToString()))
                {
                    this.mirUWPCombox.SelectedItem = MSIXPack.SelectedItem.ToString();
                }
            }
        }
        /// <summary>
        /// Runs taskkill hidden and blocks until it exits; start failures are swallowed. The name
        /// is an image name with extension, so KillApp("Setup.exe") runs taskkill /im "Setup.exe"
        /// /f.
        /// </summary>
        public void KillApp(String ProgramName)
        {
            try
            {
                Process ProcessApp = new Process
                {
                    StartInfo = {
                     UseShellExecute = false,
                     CreateNoWindow = true,
                     RedirectStandardOutput = true,
                     RedirectStandardError = true,
                     FileName = Path.Combine(Environment.SystemDirectory, "taskkill.exe"),
                     Arguments = "/im \"" + ProgramName + "\" /f"
                                }
                };
                ProcessApp.Start();
                ProcessApp.WaitForExit();
                ProcessApp.Close();
            }
            catch { }
        }
        /// <summary>
        /// Runs reg delete hidden and waits for it. RegText is inserted unquoted, so a key with
        /// spaces must arrive already quoted, e.g. "HKCU\Software\A B" gives reg delete
        /// "HKCU\Software\A B" /f.
        /// </summary>
        public void KillReg(String RegText)
        {
            try
            {
                Process ProcessApp = new Process
                {
                    StartInfo = {
                     UseShellExecute = false,
                     CreateNoWindow = true,
                     RedirectStandardOutput = true,
                     RedirectStandardError = true,
                     FileName = Path.Combine(Environment.SystemDirectory, "reg.exe"),
                     Arguments = "delete " + RegText + " /f"
                                }
                };
                ProcessApp.Start();
                ProcessApp.WaitForExit();
                ProcessApp.Close();
            }
            catch { }
        }
        /// <summary>
        /// Makes sure the MSStore and CCCExternal folders exist beside the executable; each is in
        /// its own try so one failure does not skip the other.
        /// </summary>
        public void CreateFolder()
        {
            try
            {
                if (!Directory.Exists(Application.StartupPath + "\\MSStore"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\MSStore");
                }

            }
            catch { }
            try
            {
                if (!Directory.Exists(Application.StartupPath + "\\CCCExternal"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\CCCExternal");
                }

            }
            catch { }
        }
        /// <summary>
        /// Outside a DCH run, the bar spans 0 to 100 and the button shows the count as a
        /// percentage, so 42 reads "Processing (42%)". While DCHTimer runs, the count is a
        /// zero-based position over RadeonMSFiles, so 4 with 10 files reads "5 - 10".
        /// </summary>
        void SyncProgressUI(Object myObject, EventArgs myEventArgs)
        {
            if (DCHTimer.Enabled == false)
            {
                this.ProgressStateUI.Maximum = 100;
            }
            try
            {

                // Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException, and
                // the catch leaves the bar as it was.
                this.ProgressStateUI.Value = InstallProgressCount;
            }
            catch { }
            if (DCHTimer.Enabled == false)
            {
                this.SetupButton.Text = "Processing (" + InstallProgressCount.ToString() + "%)";
            }
            else
            {
                int dcFolders = InstallProgressCount + 1;
                SetupButton.Text = dcFolders.ToString() + " - " + this.RadeonMSFiles.Items.Count.ToString();
            }


        }
        /// <summary>
        /// Each file in cnFilesList and DVR64Files counts as three work units. With 4 and 2 files
        /// the maximum is 18, and an AppxCount of 9 shows 50%.
        /// </summary>
        void SyncProgressUI_Appx(Object myObject, EventArgs myEventArgs)
        {
            var workCount = 3;
            this.ProgressStateUI.Maximum = cnFilesList.Items.Count * workCount + DVR64Files.Items.Count * workCount;
            try
            {
                this.ProgressStateUI.Value = (int)AppxCount;
            }
            catch { }
            // Adds one dot per tick and resets to "Applying" once eight dots are reached, which
            // animates the label.
            SetupButton.Text = SetupButton.Text + ".";
            if (SetupButton.Text.Equals("Applying........"))
            {
                SetupButton.Text = "Applying";
            }
            // Uses decimal arithmetic so the percentage rounds cleanly to two places, e.g. 9 of 18
            // gives 50.00.
            customTEXE.Text = "Installing AMD Radeon Settings MSIX/Appx (" + Math.Round(AppxCount * (100.00m / (cnFilesList.Items.Count * workCount + DVR64Files.Items.Count * workCount)), 2).ToString() + "%)";
        }
        /// <summary>
        /// Copies a whole tree. It gathers every file and subdirectory recursively, creates each
        /// directory under destDir, then copies the files with overwrite. Targets come from
        /// text-replacing sourceDir inside each full name, so C:\src\a\b.txt with destDir D:\dst
        /// becomes D:\dst\a\b.txt; sourceDir must be spelt as DirectoryInfo reports it.
        /// </summary>
        public static void CopyDireToDire(string sourceDir, string destDir)
        {
            try
            {
                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(sourceDir);
                List<System.IO.FileInfo> fileList = new List<System.IO.FileInfo>();
                GetFileList(dir, fileList);

                //所有子文件夹リスト取得
                List<System.IO.DirectoryInfo> dirList = new List<System.IO.DirectoryInfo>();
                GetDirList(dir, dirList);

                //ディレクトリ作成
                foreach (System.IO.DirectoryInfo destDirInfo in dirList)
                {
                    string destDirPath = destDirInfo.FullName.Replace(sourceDir, destDir);
                    if (!System.IO.Directory.Exists(destDirPath))
                    {
                        try
                        {
                            System.IO.Directory.CreateDirectory(destDirPath);
                        }
                        catch { }
                    }
                }
                // Directories are created before files so each target folder exists. A failure on
                // one item is swallowed and the copy goes on.
                foreach (System.IO.FileInfo fileInfo in fileList)
                {
                    string ConvFileName = fileInfo.FullName;
                    string destFileName = ConvFileName.Replace(sourceDir, destDir);

                    try
                    {
                        System.IO.File.Copy(ConvFileName, destFileName, true);
                    }
                    catch { }
                }
            }
            catch { }
        }

        private static void GetFileList(System.IO.DirectoryInfo dir, List<System.IO.FileInfo> fileList)
        {
            //対象ディレクトリのファイルリストを追加
            fileList.AddRange(dir.GetFiles());
            //対象ディレクトリ以下のすべてのディレクトリについて、
            //再帰的にこのメソッドで処理する
            foreach (System.IO.DirectoryInfo subDir in dir.GetDirectories())
            {
                GetFileList(subDir, fileList);
            }
        }

        private static void GetDirList(System.IO.DirectoryInfo dir, List<System.IO.DirectoryInfo> dirList)
        {
            dirList.AddRange(dir.GetDirectories());
            //対象ディレクトリ以下のすべてのディレクトリについて、
            //再帰的にこのメソッドで処理する
            foreach (System.IO.DirectoryInfo subDir in dir.GetDirectories())
            {
                GetDirList(subDir, dirList);
            }
        }
        /// <summary>
        /// Only counts 43 and 45 do anything; any other value returns without changes. At 45, each
        /// of the numbered subkeys 0000 to 0003 that exists gets its matching resource imported, so
        /// two present subkeys mean two imports.
        /// </summary>
        public void RegDVR(int Count)
        {

            if (Count == 43)
            {
                this.RadeonSoftwareMenu();
                RegImport(Properties.Resources.RadeonUIACE);
                RegImport(Properties.Resources.RadeonSoftwareDVR);
                RegImport(Properties.Resources.RadeonUIInitial);


            }
            if (Count == 45)
            {
                if (Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\0000") != null)
                {
                    RegImport(Properties.Resources.ccc_Data0000);
                }
                if (Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\0001") != null)
                {
                    RegImport(Properties.Resources.ccc_Data0001);
                }
                if (Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\0002") != null)
                {
                    RegImport(Properties.Resources.ccc_Data0002);
                }

                if (Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\0003") != null)
                {
                    RegImport(Properties.Resources.ccc_Data0003);
                }

            }

        }
        /// <summary>
        /// Reports whether a Setup.exe launch has been attempted; OpenAMDSetupApplication sets the
        /// flag.
        /// </summary>
        public bool TryUACService()
        {
            return AMDSetupRun;
        }
        /// <summary>
        /// Launches Setup.exe from the installer folder once, passing -INSTALL only in Compatible
        /// (Silent) mode. AMDSetupRun is set before Start, so even a start that throws counts as
        /// launched for later calls; the result is false in every case.
        /// </summary>
        bool OpenAMDSetupApplication()
        {
            if (TryUACService() == false)
            {
                string StartPS_L = string.Empty;
                if (UseSetupApp.Items[UseSetupApp.SelectedIndex].ToString().Equals("Compatible (Silent)"))
                {
                    StartPS_L = "-INSTALL";
                }
                Process runPro = new Process();

                try
                {
                    AMDSetupRun = true;
                    runPro.StartInfo.FileName = CustomInstallerPath.Text + "\\Setup.exe";
                    runPro.StartInfo.Arguments = StartPS_L;
                    runPro.Start();
                }
                catch { }
            }
            return false;
        }
        void SyncRI(Object myObject, EventArgs myEventArgs)
        {
        }
        /// <summary>
        /// Runs on each tick. It optionally stops the Windows Update service, then checks whether
        /// HybrideApp, or HybrideOldApp when set, is running. While one is, the button gets a dot
        /// per tick; otherwise the follow-up install starts once waitGD is clear.
        /// </summary>
        void WaitAti(object myObject, EventArgs myEventArgs)
        {
            if (StopWU.Checked)
            {
                try
                {
                    ServiceController wuaus = new ServiceController("wuauserv");
                    // A stop is requested only when the service is neither stopped nor already
                    // stopping, which avoids a redundant stop request.
                    if (!wuaus.Status.Equals(ServiceControllerStatus.Stopped) && !wuaus.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        wuaus.Stop();
                    }
                }
                catch { }

            }

            bool isAMDStatusProOld = false;

            // An empty HybrideOldApp skips the check for the older installer process.
            if (HybrideOldApp != string.Empty)
            {

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(HybrideOldApp.ToLower()))
                    {
                        isAMDStatusProOld = true;
                    }
                }
            }


            bool isAMDStatusPro = false;
            foreach (Process pro in Process.GetProcesses())
            {
                if (pro.ProcessName.ToLower().Equals(HybrideApp.ToLower()))
                {
                    isAMDStatusPro = true;
                }
            }

            if (isAMDStatusPro || isAMDStatusProOld)
            {

                SetupButton.Text = SetupButton.Text + ".";
                // Silent mode cycles the dots under "Installing"; interactive mode also calls
                // SyncInstallMan each tick and cycles them under "Waiting".
                if (UseSetupApp.Items[UseSetupApp.SelectedIndex].ToString().Equals("Compatible (Silent)"))
                {
                    if (SetupButton.Text.Equals("Installing........"))
                    {
                        SetupButton.Text = "Installing";
                    }
                }
                else
                {
                    SyncInstallMan();
                    if (SetupButton.Text.Equals("Waiting........"))
                    {
                        SetupButton.Text = "Waiting";
                    }
                }
            }
            else
            {

                // With no installer process left, the post-install steps run only when waitGD is
                // false. ATITimer then stops and ProcessTimer and SyncProgress take over.
                if (!waitGD)
                {
                    StartAMDInstallerAuto();
                    DeleteJXL();
                    this.ATITimer.Stop();
                    this.ProcessTimer.Start();
                    SyncProgress.Start();
                }
            }
        }
        /// <summary>
        /// CCCInstallTimer cycles from 1 to 99 on each tick. Windows Update is stopped on ticks 20,
        /// 40, 60 and 80, and the config-file check runs only on ticks 5 to 95.
        /// </summary>
        void WaitCCCTimer(object myObject, EventArgs myEventArgs)
        {
            CCCInstallTimer++;
            if (CCCInstallTimer == 0 || CCCInstallTimer == 20 || CCCInstallTimer == 40 || CCCInstallTimer == 60 || CCCInstallTimer == 80)
            {
                if (StopWU.Checked)
                {
                    try
                    {
                        ServiceController wuaus = new ServiceController("wuauserv");
                        if (!wuaus.Status.Equals(ServiceControllerStatus.Stopped) && !wuaus.Status.Equals(ServiceControllerStatus.StopPending))
                        {
                            wuaus.Stop();
                        }
                    }
                    catch { }

                }

            }
            // Requires InstallManifest.json plus cccmanifest_64.json and CIMTracker.json, each of
            // the latter two accepted with or without the _bak suffix, under the installer's
            // Config folder.
            if (CCCInstallTimer >= 5 && CCCInstallTimer <= 95)
            {
                if (File.Exists(CustomInstallerPath.Text + "\\Config\\InstallManifest.json"))
                {

                    if (File.Exists(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json") || File.Exists(CustomInstallerPath.Text + "\\Config\\cccmanifest_64.json_bak"))
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Config\\CIMTracker.json") || File.Exists(CustomInstallerPath.Text + "\\Config\\CIMTracker.json_bak"))
                        {

                            // Resetting the counter means the next check comes five ticks later,
                            // when the counter climbs back to 5.
                            CCCInstallTimer = 0;
                            bool isAMDStatusPro = false;
                            foreach (Process pro in Process.GetProcesses())
                            {
                                if (pro.ProcessName.ToLower().Equals(HybrideApp.ToLower()))
                                {
                                    isAMDStatusPro = true;
                                }
                            }

                            if (UseSetupApp.Items[UseSetupApp.SelectedIndex].ToString().Equals("Compatible (Silent)"))
                            {

                                // Silent mode: once the installer process is running, control
                                // passes to ATITimer. Until then, each check calls
                                // OpenAMDSetupApplication while waitGD is set, and that method
                                // launches only once.
                                if (isAMDStatusPro)
                                {
                                    if (UseSetupApp.Items[UseSetupApp.SelectedIndex].ToString().Equals("Compatible (Silent)"))
                                    {
                                        SetupButton.Text = "Installing";
                                    }
                                    waitGD = false;

                                    this.WaitCCC.Stop();
                                    this.ATITimer.Start();
                                }
                                else
                                {
                                    if (waitGD)
                                    {

                                        OpenAMDSetupApplication();

                                    }
                                }
                            }
                            else
                            {

                                // Interactive mode launches once and clears waitGD right away,
                                // then hands over to ATITimer as soon as either installer process
                                // name is running.
                                SetupButton.Text = "Waiting";
                                if (waitGD)
                                {
                                    OpenAMDSetupApplication();
                                    waitGD = false;

                                }
                                foreach (Process pro in Process.GetProcesses())
                                {
                                    if (pro.ProcessName.ToLower() == HybrideApp.ToLower() || pro.ProcessName.ToLower() == HybrideOldApp.ToLower())
                                    {
                                        waitGD = false;
                                        this.WaitCCC.Stop();
                                        this.ATITimer.Start();
                                    }
                                }
                            }

                        }
                    }
                }
            }

            // Wraps the counter at 100 so the service-stop ticks and the 5 to 95 check window
            // repeat.
            if (CCCInstallTimer >= 100)
            {

                CCCInstallTimer = 0;

            }
        }
    }
}
