/*
 * Stores and restores this form's selections under the HKLM SOFTWARE\CalveNex registry key, and
 * runs the platform command-line tools used during driver cleanup: pnputil, taskkill, reg and
 * PowerShell. The save methods write the text of the selected tree node and of its parent as
 * registry values. LoadTrIndex and LoadHistoryIndex read those values back through GetSaveNode and
 * GetHistorySaveNode and reselect nodes by matching text. RunClean can lock the UI with SetGUI and
 * start the DDUState timer, whose tick handler counts up dduS. The four Install* methods stop that
 * timer, then either re-enable the controls or hand over to RunChecker. Failures are swallowed
 * throughout: readers return 0 or an empty string, and writers and process launchers simply do
 * nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Win32;
using System.Security.Principal;
using System.IO.Compression;
using CalveNex.Properties;
using System.Management;

namespace CalveNex
{
    /// <summary>
    /// Class With Windows Form
    /// </summary>
    public partial class CalveNex : Form
    {
		/// <summary>
		/// Get Tab Index from Registry
		/// </summary>
        public int GetCalveNexTabIndex()
		{
			// The outer try also covers opening the HKLM key, so an access failure there returns
			// 0, just as a missing key does.
			try 
			{ 
				int val = 0;
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null)
                {
                    return 0;
                }
                try
                {
                    // Convert.ToInt32 turns an absent value (null) into 0, while a non-numeric
                    // string throws and is mapped to 0 by the catch below.
                    val = Convert.ToInt32(key.GetValue("CalveNexTabIndex"));
                }
                catch (Exception)
                {
                    return 0;
                }
                return val;

					
				} 
			catch (Exception) {return 0;} 
		}

		/// <summary>
		/// Save selected Driver Package index to registry
		/// </summary>
		public void SaveSelectedDriverPackage()
		{
			// The two reads are separate so that a top-level node, whose Parent is null and throws
			// here, still records its own text in DrvStorePPC while DrvStorePPI stays empty; with
			// no selection at all, both stay empty.
			string DrvStorePPI = string.Empty;

			try {DrvStorePPI = ZipFilesList.SelectedNode.Parent.Text;} catch{};

			string DrvStorePPC = string.Empty;

			try {DrvStorePPC = ZipFilesList.SelectedNode.Text;} catch{};


			// For child "B" under "A" this stores Parent=A and Child=B, while a top-level "A"
			// stores Parent=A and also Child=A, because DrvStorePPC is non-empty in both cases.
			if (DrvStorePPI != string.Empty)
			{
                try 
                { 
                    RegistryKey key1 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key1.SetValue("SaveNodeParent_CalveNex", DrvStorePPI, RegistryValueKind.String);

                }

				catch {}
				
			}
			else if (DrvStorePPC != string.Empty)
			{
				try 
				{ 
                    RegistryKey key5 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key5.SetValue("SaveNodeParent_CalveNex", DrvStorePPC, RegistryValueKind.String);
								
				}

				catch {}
			}
			else 
			{
				// With nothing selected, the stale value is removed so that loading selects
				// nothing; DeleteValue throws when the value is already absent, and the empty
				// catch absorbs that.
				try
				{
                    RegistryKey key6 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key6.DeleteValue("SaveNodeParent_CalveNex");
				}

				catch {}
			}

			// The child value is written whenever any node is selected, which is why a top-level
			// selection ends up with identical parent and child texts.
			if (DrvStorePPC != string.Empty)
			{
				try 
				{ 
                    RegistryKey key3 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key3.SetValue("SaveNodeChild_CalveNex", DrvStorePPC, RegistryValueKind.String);
								
				}

				catch {}
			}
			else 
			{
				try
				{
                    RegistryKey key4 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key4.DeleteValue("SaveNodeChild_CalveNex");
				}

				catch {}
			}
		}

		/// <summary>
		/// Uses the same parent/child scheme as SaveSelectedDriverPackage, but for the DrvHistory
		/// tree and with "_History" value names so the two trees keep separate saved selections.
		/// For a node deeper than two levels, only its immediate parent's text is stored.
		/// </summary>
		public void SaveSelectedHistoryDriverPackage()
		{
			string DrvStorePPI = string.Empty;

			try {DrvStorePPI = DrvHistory.SelectedNode.Parent.Text;} catch{};

			string DrvStorePPC = string.Empty;

			try {DrvStorePPC = DrvHistory.SelectedNode.Text;} catch{};


			if (DrvStorePPI != string.Empty)
			{
                try
                {
                    RegistryKey key1 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key1.SetValue("SaveNodeParent_CalveNex_History", DrvStorePPI, RegistryValueKind.String);
                }

                catch { }

			}
			else if (DrvStorePPC != string.Empty)
			{
				try 
				{ 
                    RegistryKey key5 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key5.SetValue("SaveNodeParent_CalveNex_History", DrvStorePPC, RegistryValueKind.String);
								
				}

				catch {}
			}
			else 
			{
				try
				{
                    RegistryKey key6 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key6.DeleteValue("SaveNodeParent_CalveNex_History");
				}

				catch {}
			}

			if (DrvStorePPC != string.Empty)
			{
				try 
				{ 
                    RegistryKey key3 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key3.SetValue("SaveNodeChild_CalveNex_History", DrvStorePPC, RegistryValueKind.String);
								
				}

				catch {}
			}
			else 
			{
				try
				{
                    RegistryKey key4 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    key4.DeleteValue("SaveNodeChild_CalveNex_History");
				}

				catch {}
			}
		}

		/// <summary>
		/// Restores the ZipFilesList selection from the saved texts. Only top-level nodes are
		/// compared with the saved parent text, and only their direct children with the saved child
		/// text.
		/// </summary>
		public void LoadTrIndex()
		{
			string IndexSave = GetSaveNode("SaveNodeParent"); 
			string IndexSave2 = GetSaveNode("SaveNodeChild"); 

			bool PathFounded = false;

			int SaveIndex = -1;

			if (ZipFilesList.Nodes.Count > 0)
			{
				for (int i = 0; i < ZipFilesList.Nodes.Count; i++)
				{ 
					// Matching is on exact text, so with nothing saved (empty string) only a node
					// with empty text could match. The break below leaves only the child loop, so
					// later top-level nodes with the same text are still checked and can take over
					// the selection.
					if (ZipFilesList.Nodes[i].Text == IndexSave)
					{
						SaveIndex = i;

						if (IndexSave2 != string.Empty)
						{
							for (int g = 0; g < ZipFilesList.Nodes[i].Nodes.Count; g++)
							{
								if (ZipFilesList.Nodes[i].Nodes[g].Text == IndexSave2)
								{                       
									try { ZipFilesList.SelectedNode = ZipFilesList.Nodes[i].Nodes[g]; ZipFilesList.Nodes[i].Nodes[g].Expand(); ZipFilesList.Focus(); } catch{};
											    

									PathFounded = true;

									break;
									   
								}   
							}
						}
						else 
						{
							try { ZipFilesList.SelectedNode = ZipFilesList.Nodes[i]; ZipFilesList.Nodes[i].Expand(); ZipFilesList.Focus(); } catch{};
									    
							PathFounded = true;

							break;
						}
					}
				}

				// This falls back to the matched top-level node when its saved child isn't found;
				// e.g. a top-level "A" saved as Parent=A, Child=A finds no child named "A", so "A"
				// itself is selected and expanded here.
				if (!PathFounded && SaveIndex > -1)
				{
					try { ZipFilesList.SelectedNode = ZipFilesList.Nodes[SaveIndex]; ZipFilesList.Nodes[SaveIndex].Expand(); ZipFilesList.Focus(); } catch{};
				}
			}
		}

		/// <summary>
		/// The history tree is searched two levels deep: for each top-level node, its second-level
		/// nodes are checked against the saved parent text first, and then the top-level node
		/// itself.
		/// </summary>
		public void LoadHistoryIndex()
		{
			string IndexSave = GetHistorySaveNode("SaveNodeParent"); 
			string IndexSave2 = GetHistorySaveNode("SaveNodeChild"); 

			bool PathFounded = false;

			int SaveIndex = -1;
			int SaveIndex2 = -1;
         

			if (DrvHistory.Nodes.Count > 0)
			{
				for (int i = 0; i < DrvHistory.Nodes.Count; i++)
				{ 
					// A second-level match records both indices (i, a) for the fallback, and the
					// saved child text is then looked for among that node's own children.
					for (int a = 0; a < DrvHistory.Nodes[i].Nodes.Count; a++)
					{ 
						if (DrvHistory.Nodes[i].Nodes[a].Text == IndexSave)
						{
							SaveIndex = i;
							SaveIndex2 = a;

							if (IndexSave2 != string.Empty)
							{
								for (int g = 0; g < DrvHistory.Nodes[i].Nodes[a].Nodes.Count; g++)
								{
									if (DrvHistory.Nodes[i].Nodes[a].Nodes[g].Text == IndexSave2)
									{                       
										try { DrvHistory.SelectedNode = DrvHistory.Nodes[i].Nodes[a].Nodes[g]; DrvHistory.Nodes[i].Nodes[a].Nodes[g].Expand(); DrvHistory.Focus(); } catch{};
											    

										PathFounded = true;

										break;
									   
									}   
								}
							}
							else 
							{
								try { DrvHistory.SelectedNode = DrvHistory.Nodes[i].Nodes[a]; DrvHistory.Nodes[i].Nodes[a].Expand(); DrvHistory.Focus(); } catch{};
									    
								PathFounded = true;

								break;
							}
						}
					}

					// This check runs after the second-level scan for the same i, so if both
					// match, the top-level selection made here is applied last and is the one that
					// remains.
					if (DrvHistory.Nodes[i].Text == IndexSave)
					{
						SaveIndex = i;
											
						if (IndexSave2 != string.Empty)
						{
							for (int g = 0; g < DrvHistory.Nodes[i].Nodes.Count; g++)
							{
								if (DrvHistory.Nodes[i].Nodes[g].Text == IndexSave2)
								{                       
									try { DrvHistory.SelectedNode = DrvHistory.Nodes[i].Nodes[g]; DrvHistory.Nodes[i].Nodes[g].Expand(); DrvHistory.Focus(); } catch{};
											    

									PathFounded = true;

									break;
									   
								}   
							}
						}
						else 
						{
							try { DrvHistory.SelectedNode = DrvHistory.Nodes[i]; DrvHistory.Nodes[i].Expand(); DrvHistory.Focus(); } catch{};
									    
							PathFounded = true;

							break;
						}
					}
				}

				// The fallback requires SaveIndex2, which only a second-level match sets; a
				// top-level match alone, with no matching child, leaves the selection unchanged.
				if (!PathFounded && SaveIndex > -1 && SaveIndex2 > -1)
				{
					try { DrvHistory.SelectedNode = DrvHistory.Nodes[SaveIndex].Nodes[SaveIndex2]; DrvHistory.Nodes[SaveIndex].Nodes[SaveIndex2].Expand(); DrvHistory.Focus(); } catch{};
				}
			}
		}

		/// <summary>
		/// Opens the key read-only and closes it in the finally block on both the success path and
		/// the failure path; a missing key yields an empty string, which LoadTrIndex treats as
		/// nothing saved.
		/// </summary>
		public string GetSaveNode(string Key)
		{
            try 
			{ 
				string val = string.Empty;
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null)
                {
                    return string.Empty;
                }
                try
                {
                    // The suffix is appended to the given key, so "SaveNodeParent" reads
                    // "SaveNodeParent_CalveNex". Convert.ToString of a missing value returns an
                    // empty string, so callers treat empty as "nothing saved".
                    val = Convert.ToString(key.GetValue(Key + "_CalveNex"));
                }

                catch (Exception)
                {
                    return string.Empty;
                }
                finally
                {
                    key.Close();
                    key.Dispose();
                }

				return val;
					
			}

			catch (Exception) {return string.Empty;} 
		}

		/// <summary>
		/// Works like GetSaveNode but reads the DrvHistory tree's values, so the callers for the
		/// two trees never see each other's saved selections.
		/// </summary>
		public string GetHistorySaveNode(string Key)
		{
            try 
			{ 
				string val = string.Empty;
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null)
                {
                    return string.Empty;
                }
                try
                {
                    // The suffix makes "SaveNodeChild" read "SaveNodeChild_CalveNex_History".
                    val = Convert.ToString(key.GetValue(Key + "_CalveNex_History"));
                }

                catch (Exception)
                {
                    return string.Empty;
                }
                finally
                {
                    key.Close();
                    key.Dispose();
                }

				return val;
					
			}

			catch (Exception) {return string.Empty;} 
		}

		/// <summary>
		/// With Load true, restores the DrvSecton selection from the registry; with Load false,
		/// saves the current selection, unless the list is empty or holds the "No GPU driver
		/// available" placeholder, which is never stored.
		/// </summary>
		public void SaveFinderDriverListBackup(bool Load)
		{
            if (Load)
			{ 
                string Text = GetFinderDriverListBackup();

                if (DrvSecton.Items.Contains(Text))
                {
                    try
                    {
                        DrvSecton.SelectedItem = Text;
                    }

                    catch
                    {

                    }
                }
                else
                {
                    // This handles the case where the exact saved text no longer exists, by
                    // matching on the text before the first '(' as a substring; e.g. a saved
                    // "Driver 1.0 (beta)" selects the first item containing "Driver 1.0 ". Split
                    // always returns at least one element, and when nothing was saved Text2[0] is
                    // empty, which every item contains, so index 0 is selected.
                    string[] Text2 = Text.Split('(');

                    if (Text2.Length > 0)
                    {
                        for (int i = 0; i < DrvSecton.Items.Count; i++)
                        {
                            if (DrvSecton.Items[i].ToString().Contains(Text2[0]))
                            {
                                DrvSecton.SelectedIndex = i;
                                return;
                            }
                        }
                    }
                }
            }
			else if (DrvSecton.Items.Count > 0 && !DrvSecton.Items.Contains("No GPU driver available"))
			{
				try
				{
					RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
					// If nothing is selected, SelectedItem is null and ToString throws, so nothing
					// is written and the previous value stays.
					key.SetValue("FinderDriverListBackup", DrvSecton.SelectedItem.ToString(), RegistryValueKind.String);
				}

				catch{}
			}
		}

        /// <summary>
        /// Same read pattern as GetSaveNode: a missing key, a missing value or a read failure all
        /// return an empty string.
        /// </summary>
        public string GetFinderDriverListBackup()
        {
            try
            {
                string val = string.Empty;
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null)
                {
                    return string.Empty;
                }
                try
                {
                    val = Convert.ToString(key.GetValue("FinderDriverListBackup"));
                }

                catch
                {
                    return string.Empty;
                }

                return val;

            }

            catch (Exception) { return string.Empty; }
        }

        /// <summary>
        /// Runs "pnputil /scan-devices" through a hidden cmd window and waits at most 6000 ms
        /// before continuing either way. Close only releases the handle, so a scan still running
        /// keeps going in the background.
        /// </summary>
        public void ScanHardwareChange()
        {
            try
            {
                Process p = new Process();

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.StartInfo.FileName = "cmd.exe";

                p.StartInfo.Arguments = @"/c pnputil.exe /scan-devices";
                p.Start();
                p.WaitForExit(6000);
                p.Close();
            }
            catch 
            {

            }
        }

		/// <summary>
		/// Timer tick handler: each tick adds one to the shared dduS counter and shows it with an
		/// "s" suffix. RunClean resets dduS to 0 before starting DDUState, so each run counts from
		/// 1.
		/// </summary>
		private void StateDDUTimer(Object myObject, EventArgs myEventArgs) 
		{
			dduS++;
			DDUInfo.Text = "Cleaning up... please wait" + " - " + dduS.ToString() + "s";
		}

		/// <summary>
		/// Kill process
		/// </summary>
		public void KillApp(string ProgramName)
			
		{
            try
            {
                Process p = new Process();

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "TASKKILL.EXE");

                p.StartInfo.Arguments = @"/im " + '"' + (ProgramName ?? string.Empty).Replace("\"", string.Empty) + '"' + @" /f";
                p.Start();
                p.WaitForExit();
                p.Close();
            }

            catch
            {

            }
        }

        /// <summary>
        /// Runs the same taskkill command as KillApp but waits at most 2000 ms, so the caller is
        /// never held up longer than that even if taskkill stalls.
        /// </summary>
        public void KillAppForWUS(string ProgramName)

        {
            try
            {
                Process p = new Process();

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "TASKKILL.EXE");

                p.StartInfo.Arguments = @"/im " + '"' + (ProgramName ?? string.Empty).Replace("\"", string.Empty) + '"' + @" /f";
                p.Start();
                p.WaitForExit(2000);
                p.Close();
            }

            catch
            {

            }
        }

		/// <summary>
		/// Kill regkey
		/// </summary>
		public void KillReg(string RegText)
		{
			try
			{
				Process p = new Process();

				p.StartInfo.UseShellExecute = false;
				p.StartInfo.CreateNoWindow = true;
				p.StartInfo.RedirectStandardOutput = true;
				p.StartInfo.RedirectStandardError = true;
				
				p.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "REG.EXE");

				p.StartInfo.Arguments = @"delete " + '"' + (RegText ?? string.Empty).Replace("\"", string.Empty) + '"' + @" /f" ;
				p.Start();
				p.WaitForExit();
				p.Dispose();  
				p.Close();
               
			}

			catch 
			{

			}
		}

		/// <summary>
		/// Kill regkey subkey
		/// </summary>
		public void KillRegSubKey(string RegText, string RegValue)
		{
			try
			{
				Process p = new Process();

				p.StartInfo.UseShellExecute = false;
				p.StartInfo.CreateNoWindow = true;
				p.StartInfo.RedirectStandardOutput = true;
				p.StartInfo.RedirectStandardError = true;
				
				p.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "REG.EXE");

				p.StartInfo.Arguments = @"delete " + '"' + (RegText ?? string.Empty).Replace("\"", string.Empty) + '"' + @" /v " + '"' + (RegValue ?? string.Empty).Replace("\"", string.Empty) + '"' + " /f";
				p.Start();
				p.WaitForExit();
				p.Dispose();  
				p.Close();
               
			}

			catch 
			{

			}
		}

        /// <summary>
        /// Set UI block
        /// </summary>
        public void SetGUI()
        {
            SymbolBtn.Enabled = false;
            CalveNexMn.Enabled = false;
            MSIModeControl.Enabled = false;
            WUPanelLauncher.Enabled = false;
            NVPMMControl.Enabled = false;
            ExitBtn.Enabled = false;
            StartTutorial.Enabled = false;
            WindowsKsLinks.Enabled = false;
            NVDLSSGlomLinks.Enabled = false;
            nvpmmLinks.Enabled = false;
            RunSAC.Enabled = false;
            RunRSC.Enabled = false;
            GPUListPost.Enabled = false;
            RedectBtn.Enabled = false;
            DriverManControl.Enabled = false;
        }

		/// <summary>
		/// Run DDU
		/// </summary>
		public void RunClean(string VenID, bool ExpMode)
		{
			// For any other vendor ID, clearing the fast-mode field is this method's only effect,
			// because the block below is skipped.
			if (!VenID.Equals("NVIDIA"))
			{
				NVIDIAFastMode = false;
			}

			if (FastModeEnabled.Checked && VenID.Equals("NVIDIA"))
			{
                // The status text is set before SetGUI and the timer start, so the user sees the
                // "calculating" text before the first tick replaces it with a count.
                DDUInfo.Text = "Cleaning up... please wait" + " - " + "calculating";

				dduS = 0;
				SetGUI();	
				DDUState.Start();

				if (VenID.Equals("NVIDIA"))
				{
					// The dialog language defaults to English and switches to Traditional Chinese
					// only when CHTToolStripMenuItem is checked.
					string NVCleanUpModeRun = "English (US)";
 
					if (CHTToolStripMenuItem.Checked)
					{
						NVCleanUpModeRun = "繁體中文";
					}
               
					// ShowDialog blocks this method until the dialog closes. The current
					// NVIDIAFastMode and the UninstallServ value last stored by SyncUninstallServ
					// are passed in at that point.
					ACCUDialogBox CUfNV = new ACCUDialogBox(NVCleanUpModeRun, this, true, ExpMode, NVIDIAFastMode, UninstallServ);
					CUfNV.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Stores the flag that RunClean later forwards to its dialog, so this has to be called
		/// before RunClean for the new value to take effect.
		/// </summary>
		public void SyncUninstallServ(bool UninstallServs)
		{
			UninstallServ = UninstallServs;
		}

        /// <summary>
        /// Maps each exact vendor-ID string to a SACUtility dialog that differs in its boolean
        /// flags and final integer argument. The strings are distinct, so at most one branch runs,
        /// and an unrecognized ID shows nothing. Each dialog blocks until it is closed.
        /// </summary>
        public void RunCleanForAdvThrd(string VenID, bool AMDCleanupToolRun, bool NVPMMUninstallOption)
        {
            if (VenID.Equals("NVIDIA"))
            {
                string NVCleanModeRuns = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    NVCleanModeRuns = "繁體中文";
                }

                // NVPMMUninstallOption changes only the final integer argument in this branch (8
                // instead of 0); all other arguments are identical.
                if (NVPMMUninstallOption)
                {
                    SACUtility CUfNVs = new SACUtility(NVCleanModeRuns, this, false, null, true, false, false, true, false, string.Empty, false, false, false, 8);
                    CUfNVs.ShowDialog();
                }

                else
                {
                    SACUtility CUfNVs = new SACUtility(NVCleanModeRuns, this, false, null, true, false, false, true, false, string.Empty, false, false, false, 0);
                    CUfNVs.ShowDialog();
                }

            }

            if (VenID.Equals("NVIDIA-S"))
            {
                string NVCleanModeRuns = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    NVCleanModeRuns = "繁體中文";
                }

                SACUtility CUfNVs = new SACUtility(NVCleanModeRuns, this, false, null, true, false, false, true, false, string.Empty, false, false, false, 2);
                CUfNVs.ShowDialog();
            }

            if (VenID.Equals("NVIDIA-PMM"))
            {
                string NVPMMModeRunS = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    NVPMMModeRunS = "繁體中文";
                }

                SACUtility CUfNVPMM = new SACUtility(NVPMMModeRunS, this, false, null, true, false, false, true, false, string.Empty, false, false, false, 4);
                CUfNVPMM.ShowDialog();
            }

            if (VenID.Equals("AMD"))
            {
                string AMDCleanUpModeRun = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    AMDCleanUpModeRun = "繁體中文";
                }

                // This branch forwards the caller's AMDCleanupToolRun, as does the "-S" branch.
                // The "-ACU" branch always passes true in that position and the "-Chip" branch
                // always passes false.
                SACUtility CUfAMD = new SACUtility(AMDCleanUpModeRun, this, false, null, false, true, AMDCleanupToolRun, true, false, string.Empty, false, false, false, 0);
                CUfAMD.ShowDialog();
            }

            if (VenID.Equals("AMD-ACU"))
            {
                string AMDCleanUpModeRun = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    AMDCleanUpModeRun = "繁體中文";
                }

                SACUtility CUfAMD = new SACUtility(AMDCleanUpModeRun, this, false, null, false, true, true, true, false, string.Empty, false, false, false, 0);
                CUfAMD.ShowDialog();
            }

            if (VenID.Equals("AMD-S"))
            {
                string AMDCUMRun2 = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    AMDCUMRun2 = "繁體中文";
                }

                SACUtility CUfAMD = new SACUtility(AMDCUMRun2, this, false, null, false, true, AMDCleanupToolRun, true, false, string.Empty, false, false, false, 1);
                CUfAMD.ShowDialog();
            }

            if (VenID.Equals("AMD-Chip"))
            {
                string AMDCUMRuncp = "English (US)";

                if (CHTToolStripMenuItem.Checked)
                {
                    AMDCUMRuncp = "繁體中文";
                }

                SACUtility CUfAMD = new SACUtility(AMDCUMRuncp, this, false, null, false, true, false, true, false, string.Empty, false, false, false, 3);
                CUfAMD.ShowDialog();
            }
        }

		/// <summary>
		/// Walks up FolderCount parent directories; e.g. "C:\a\b\c.txt" with 2 gives "C:\a". When
		/// the root is reached early, it returns the root. A count of zero or less returns the
		/// input unchanged, and if GetParent throws, the last path computed is returned.
		/// </summary>
		public string GetUpperDirectory(string inputPath, int FolderCount) 
		{
			string Path2 = inputPath;

			try
			{
				for (int i = 0; i < FolderCount; i++)
				{
					if (Directory.GetParent(Path2) != null)
					{
						Path2 = Directory.GetParent(Path2).FullName;
					}
				    
					else
					{
						return Path2; 
					}
				}
			}

			catch {}   
		    
			return Path2;
		}  

		/// <summary>
		/// Removes Appx packages for all users through PowerShell. RSX true removes a single
		/// package; false removes a longer list, which also includes that same package. Each
		/// removal has its own try and a 6000 ms wait, so a failure or timeout in one doesn't stop
		/// the rest.
		/// </summary>
		public void AMDPackageCleanup(bool RSX)
		{
			if (RSX)
			{       
				try
				{   
					string argument = "Get-AppxPackage -Name AdvancedMicroDevicesInc-RSXCM -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;
					p.StartInfo.FileName = "cmd.exe";
					// The pipeline is wrapped in double quotes so cmd passes it whole to
					// powershell and doesn't treat the "|" as its own pipe.
					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch{}
			}
			else 
			{
				try
				{   
					string argument = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDRadeonSoftware -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;
					p.StartInfo.FileName = "cmd.exe";
					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch {} 

				try
				{   
					string argument = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.59462344778C5 -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;
					p.StartInfo.FileName = "cmd.exe";
					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch {} 

				try
				{   
					string argument = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDGraphicsProfile -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;
					p.StartInfo.FileName = "cmd.exe";
					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch {} 

				try
				{   
					string argument =   "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDGraphicsProfile_0a9344xs7nr4m -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();

					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;

					p.StartInfo.FileName = "cmd.exe";

					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch{}  

				try
				{   
					string argument =   "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDDisplayEnhance_0a9344xs7nr4m -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();

					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;

					p.StartInfo.FileName = "cmd.exe";

					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch {} 

				try
				{   
					string argument =   "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDLink -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();

					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;

					p.StartInfo.FileName = "cmd.exe";

					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch {} 

				try
				{   
					string argument =   "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDSoftware -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();

					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;

					p.StartInfo.FileName = "cmd.exe";

					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch{} 

				try
				{   
					string argument = "Get-AppxPackage -Name AdvancedMicroDevicesInc-RSXCM -AllUsers | Remove-AppxPackage -AllUsers";
					Process p = new Process();
					p.StartInfo.UseShellExecute = false;
					p.StartInfo.CreateNoWindow = true;
					p.StartInfo.RedirectStandardOutput = true;
					p.StartInfo.RedirectStandardError = true;
					p.StartInfo.FileName = "cmd.exe";
					p.StartInfo.Arguments = @"/c powershell " + '"' + argument + '"';
					p.Start();
					p.WaitForExit(6000);
					p.Close();
				}

				catch{}

				// Runs only in the full-removal branch, after every package removal has been
				// attempted, and imports the RCRemoved resource through SACUtility.RegImport.
				SACUtility.RegImport(Resources.RCRemoved);
			}
		}

          /// <summary>
		/// Install driver
		/// </summary>
		public void InstallNVIDIADrvs(bool exp, bool NVMode)
		{
			// Stopping DDUState first freezes the elapsed count before the status line is replaced
			// with the version and OSvc text. When exp is false, control passes to RunChecker with
			// NVMode; otherwise the controls locked by SetGUI are re-enabled here. EnableReset is
			// cleared on both paths.
			DDUState.Stop();
			GetGPUEnumService();
            DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;

			if (!exp)
			{
				if (NVMode)
				{
					RunChecker(true);
				}

				else 
				{
					RunChecker(false);
				}
			}

			else
			{	
				DriverManControl.Enabled = true;
				RedectBtn.Enabled = true;
				SymbolBtn.Enabled = true;
				CalveNexMn.Enabled = true;
				MSIModeControl.Enabled = true;
				WUPanelLauncher.Enabled = true;
				NVPMMControl.Enabled = true;
				ExitBtn.Enabled = true;
				StartTutorial.Enabled = true;
				RunRSC.Enabled = true;
                RunSAC.Enabled = true;
                DriverManControl.Enabled = true;
				WindowsKsLinks.Enabled = true;
				NVDLSSGlomLinks.Enabled = true;
				nvpmmLinks.Enabled = true;	
			}

			EnableReset = false;
		}

		/// <summary>
		/// Install driver
		/// </summary>
		public void InstallAMDDrv(bool exp)
		{
			// Same sequence as InstallNVIDIADrvs, except that the non-exp path always calls
			// RunChecker(false).
			DDUState.Stop();
			GetGPUEnumService();
            DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;

			if (!exp)
			{
				RunChecker(false);
			}

			else
			{	
				DriverManControl.Enabled = true;
				RedectBtn.Enabled = true;
				SymbolBtn.Enabled = true;
				CalveNexMn.Enabled = true;
				MSIModeControl.Enabled = true;
				WUPanelLauncher.Enabled = true;
				NVPMMControl.Enabled = true;
				ExitBtn.Enabled = true;
				StartTutorial.Enabled = true;
				RunRSC.Enabled = true;
                RunSAC.Enabled = true;
                DriverManControl.Enabled = true;
				WindowsKsLinks.Enabled = true;
				NVDLSSGlomLinks.Enabled = true;
				NVDLSSGlomLinks.Enabled = true;
				nvpmmLinks.Enabled = true;	
			}

			EnableReset = false;
		}

           /// <summary>
		/// Install driver
		/// </summary>
		public void InstallNVIDIADrvsAdv()
		{
			// Used after the dialog-based cleanup: it always re-enables the controls and never
			// calls RunChecker. EnableReset is cleared before the controls are turned back on.
			DDUState.Stop();
			GetGPUEnumService();
            DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
	   
			EnableReset = false;
	           
			DriverManControl.Enabled = true;
			RedectBtn.Enabled = true;
			SymbolBtn.Enabled = true;
			CalveNexMn.Enabled = true;
			MSIModeControl.Enabled = true;
			WUPanelLauncher.Enabled = true;
			NVPMMControl.Enabled = true;
			ExitBtn.Enabled = true;
			StartTutorial.Enabled = true;
            RunSAC.Enabled = true;
			RunRSC.Enabled = true;
			DriverManControl.Enabled = true;
			WindowsKsLinks.Enabled = true;
			NVDLSSGlomLinks.Enabled = true;
			nvpmmLinks.Enabled = true;	
		}

		/// <summary>
		/// Install driver
		/// </summary>
		public void InstallAMDDrvAdv()
		{
			// Same as InstallNVIDIADrvsAdv, so either one can end a dialog-based cleanup with the
			// same resulting UI state.
			DDUState.Stop();
			GetGPUEnumService();
            DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + OSvc;
	   
			EnableReset = false;
	           
			DriverManControl.Enabled = true;
			RedectBtn.Enabled = true;
			
			SymbolBtn.Enabled = true;
			CalveNexMn.Enabled = true;
			MSIModeControl.Enabled = true;
			WUPanelLauncher.Enabled = true;
			NVPMMControl.Enabled = true;
			ExitBtn.Enabled = true;
			StartTutorial.Enabled = true;
			RunRSC.Enabled = true;
            RunSAC.Enabled = true;
            DriverManControl.Enabled = true;
			WindowsKsLinks.Enabled = true;
			NVDLSSGlomLinks.Enabled = true;
			NVDLSSGlomLinks.Enabled = true;
			nvpmmLinks.Enabled = true;	
		}  
	}
}
