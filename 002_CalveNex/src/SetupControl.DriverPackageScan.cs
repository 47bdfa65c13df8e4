/*
 * Rebuilds the driver-package selection lists on the setup form and copies the text of many
 * controls into string fields. SearchDriverProgram disables the action buttons and saves the
 * current selections. It then fills the two control-panel folder lists with subfolders that
 * contain ccc2_install.exe, looking first under CCCPath and otherwise inside each package's
 * WT6A_INF folder. It fills the two INF lists from .inf files whose kernel driver and catalog
 * files exist, restores the saved selections, and logs a summary to outputTextBox unless RunStart
 * is true. Finally it calls the dependent change handlers and re-enables the controls, while
 * RadeonLanguageSetup copies the current control captions into fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// RunStart true suppresses every outputTextBox line in this method; the scan and the list
        /// updates happen either way. Almost every step sits in an empty catch block, so a missing
        /// folder or a failed selection leaves a list empty or unselected instead of stopping the
        /// refresh.
        /// </summary>
        public void SearchDriverProgram(bool RunStart)
        {
            try
            {
				// These controls stay disabled while the lists are rebuilt. At the end only
				// AutoSearch, OpenAMDFilesBtn, ReSearcher and DevReload are switched back on
				// directly; the others are left to the helper calls made there.
				AutoSearch.Enabled = OpenAMDFilesBtn.Enabled = DelCMD.Enabled = DelBtn.Enabled = ReSearcher.Enabled = DevReload.Enabled = DelDev.Enabled = RefreshPathBtn.Enabled = FakePreviousBox.Enabled = RadeonItemsPackage.Enabled = false;
				// Selections are saved before the lists are cleared, because clearing resets
				// SelectedIndex to -1. They are written back near the end of the method.
				CloneIndexDrv = InfFilesListValue.SelectedIndex;
				CloneIndexDrv2 = InfFilesListValue2.SelectedIndex;
                if (CCCListFolder.Items.Count > 0)
                {
                    // Setting -1 for an empty folder list makes the restore step near the end skip
                    // that list.
                    CloneIndexPath = CCCListFolder.SelectedIndex;
                }
                else
                {
                    CloneIndexPath = -1;
                }
				// Both folder lists and both INF lists start empty on every call, so entries from
				// an earlier scan never survive a rescan.
				CCCListFolder.Items.Clear();
				CCCListFolder2.Items.Clear();
				InfFilesListValue.Items.Clear();
				InfFilesListValue2.Items.Clear();
                try
                {
                    string[] CCCFolum = null;
                    // A missing or unreadable CCCPath throws here. The empty catch leaves CCCFolum
                    // null, the loop is skipped, and the fallback package scan below runs because
                    // the list stays empty.
                    try { CCCFolum = Directory.GetDirectories(CCCPath); } catch { }
                    try
                    {
                        if (CCCFolum != null && CCCFolum.Length != 0)
                        {
                            for (int driPack = 0; driPack < CCCFolum.Length; driPack++)
                            {
                                // Only subfolders holding ccc2_install.exe count. The stored name
                                // is the path with the CCCPath prefix and its backslash removed,
                                // e.g. CCCPath\X becomes X, and both lists get the same entry.
                                if (File.Exists(CCCFolum[driPack].ToString() + @"\ccc2_install.exe"))
                                {
									CCCListFolder.Items.Add(CCCFolum[driPack].ToString().Replace(CCCPath + @"\", string.Empty));
									CCCListFolder2.Items.Add(CCCFolum[driPack].ToString().Replace(CCCPath + @"\", string.Empty));
								}
                            }
                        }
                    }
                    catch {}
                }
                catch {}
				// CCCExt records whether any control panel folder was found under CCCPath. When it
				// is false, each driver package is searched instead.
				if (CCCListFolder.Items.Count <= 0)
				{
					CCCExt = false;
				}
				else
				{
					CCCExt = true;
				}
                if (CCCExt == false)
                {
					try
					{
						string[] CCCFolum = null;
						// Fallback for the primary list: subfolders of the displayPathOut
						// package's WT6A_INF folder, stored relative to that folder. Unlike the
						// CCCPath case, each list is filled from its own package here.
						try { CCCFolum = Directory.GetDirectories(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF"); } catch { }
						try
						{
							if (CCCFolum != null && CCCFolum.Length != 0)
							{
								for (int driPack = 0; driPack < CCCFolum.Length; driPack++)
								{
									if (File.Exists(CCCFolum[driPack].ToString() + @"\ccc2_install.exe"))
									{
										CCCListFolder.Items.Add(CCCFolum[driPack].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty));
									}
								}
							}
						}
						catch { }
					}
					catch { }
					try
					{
						string[] CCCpath = null;
						// Same search for the secondary list, but in the displayPathOut2 package.
						try { CCCpath = Directory.GetDirectories(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF"); } catch { }
						try
						{
							if (CCCpath != null && CCCpath.Length != 0)
							{
								for (int driPack = 0; driPack < CCCpath.Length; driPack++)
								{
									if (File.Exists(CCCpath[driPack].ToString() + @"\ccc2_install.exe"))
									{
										CCCListFolder2.Items.Add(CCCpath[driPack].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty));
									}
								}
							}
						}
						catch { }
					}
					catch { }
                }
               if (CCCListFolder.Items.Count > 0)
               {
					try
					{
						// SetCCCinstall supplies the folder name to preselect. If it fails or
						// matches no item, the catch and the index-0 fallback further down still
						// leave a selection.
						CCCListFolder.SelectedItem = SetCCCinstall();
					}
					catch { }
               }

               if (CCCListFolder2.Items.Count > 0)
               {
                   // The secondary list follows the primary selection when it holds the same
                   // folder name; otherwise it takes its first item. When the primary list is
                   // empty, CCCClone stays empty and the secondary list simply gets index 0.
                   string CCCClone = string.Empty;
                   if (CCCListFolder.Items.Count > 0)
                   {
                       try { CCCClone = CCCListFolder.SelectedItem.ToString(); } catch {}
                   }
                   if (CCCListFolder2.Items.Contains(CCCClone))
                   {
                       try { CCCListFolder2.SelectedItem = CCCClone; } catch {}
                   }
                   if (CCCListFolder2.SelectedIndex < 0)
                   {
                       CCCListFolder2.SelectedIndex = 0;
                   }
               }
               // Guarantees a selection before SelectedItem is read on the next step. A non-empty
               // list with nothing selected would make that read throw, and the outer catch would
               // then skip the rest of the refresh.
               if (CCCListFolder.SelectedIndex <= -1 && CCCListFolder.Items.Count > 0)
               {
                   CCCListFolder.SelectedIndex = 0;
               }
               if (CCCListFolder.Items.Count > 0)
               {
					// CCCReferPath mirrors the chosen folder name. It is cleared further down if
					// the list is empty.
					CCCReferPath.Text = CCCListFolder.SelectedItem.ToString();
               }
               if (CCCListFolder2.SelectedIndex <= -1 && CCCListFolder2.Items.Count > 0)
               {
                   CCCListFolder2.SelectedIndex = 0;
               }
               if (CCCListFolder2.Items.Count > 0)
               {
					CCCReferPath2.Text = CCCListFolder2.SelectedItem.ToString();
               }
                // Each CopyIndex entry is an INF name with the CheckGPUVerisAMD version string
                // appended, e.g. a.inf and version v give a.infv. Both lists are rebuilt for their
                // own package.
                CopyIndex.Items.Clear();
                CopyIndex2.Items.Clear();
                try
                {
                    string[] OurINFFiles = null;
                    // Only top-level .inf files of the primary package's WT6A_INF folder are read.
                    // A missing folder leaves OurINFFiles null, and every list filled from it
                    // stays empty.
                    try { OurINFFiles = Directory.GetFiles(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF", "*.inf"); } catch { }
                    // This unshown ListBox just holds the full paths in directory order for the
                    // selection pass after validation.
                    ListBox infPathFile = new ListBox();

                    try
                    {
                        if (OurINFFiles != null && OurINFFiles.Length != 0)
                        {
                            for (int infFile = 0; infFile < OurINFFiles.Length; infFile++)
                            {
                                infPathFile.Items.Add(OurINFFiles[infFile].ToString());
                            }
                        }
                    }
                    catch {}
					bool PreparedDrv = false;
					try
                    {
                        if (OurINFFiles != null && OurINFFiles.Length != 0)
                        {
										for (int infFile = 0; infFile < OurINFFiles.Length; infFile++)
                            {
												// An INF is usable only if amdkmdag.sys exists in
												// the subfolder that CheckGPUDriverRequire derives
												// from it and the CheckGPUDriverCat path also
												// exists, both relative to WT6A_INF. The flag is
												// reset for every file so one file's result never
												// carries over to the next.
												PreparedDrv = false;
												if (!PreparedDrv && File.Exists(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\" + CheckGPUDriverRequire(OurINFFiles[infFile].ToString()) + @"\amdkmdag.sys"))
												{
													PreparedDrv = true;
												}
												if (PreparedDrv && File.Exists(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\" + CheckGPUDriverCat(OurINFFiles[infFile].ToString())))
												{
													// Names are stored relative to WT6A_INF and added
													// once each. The device ID and search log lines are
													// written only when a name is newly added.
													if (!InfFilesListValue.Items.Contains(OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty)))
													{
														InfFilesListValue.Items.Add(OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty));
                                                    if (RunStart == false)
                                                    {
                                                        // GPUDeviceID(false) is called again for each added
                                                        // INF, so the device ID line appears once per usable
                                                        // file.
                                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Radeon Graphics Device ID: " + GPUDeviceID(false) + "\r\n");
                                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Search for available driver (" + OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty) + ") for " + GPURealName + " (" + CheckGPUVerisAMD(OurINFFiles[infFile].ToString()) + ")\r\n");
                                                    }
													}
													// This check runs on the combined name-and-version
													// string, independently of the InfFilesListValue
													// check above.
													if (!CopyIndex.Items.Contains(OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty) + CheckGPUVerisAMD(OurINFFiles[infFile].ToString())))
													{
														CopyIndex.Items.Add(OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty) + CheckGPUVerisAMD(OurINFFiles[infFile].ToString()));
													}
												}
                                    else
													{
														// The failure message tells the two checks apart.
														// PreparedDrv false means amdkmdag.sys is missing;
														// true means the kernel file exists but the catalog
														// file does not.
														if (RunStart == false)
														{
													    if (!PreparedDrv)
													    {
													        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The graphics driver file is missing. Please download the driver package again. (" + OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty) + ") for " + GPURealName + " (" + CheckGPUVerisAMD(OurINFFiles[infFile].ToString()) + ")\r\n");
													    }
													    else
													    {
													        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Search for available driver (" + OurINFFiles[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty) + ") for " + GPURealName + " (" + CheckGPUVerisAMD(OurINFFiles[infFile].ToString()) + ") ; But the <" + CheckGPUDriverCat(OurINFFiles[infFile].ToString()) + "> file is missing or not found.\r\n");
													    }
														}
													}
                            }
                        }
                    }
					catch {}
                    // Walks the INF paths in directory order and selects the first one that still
                    // exists and passed validation, copying its relative name into
                    // DriverPackageINFFile. IndexOf finds a match because that text was just built
                    // from an item already in the list.
                    if (InfFilesListValue.Items.Count > 0)
                    {
                        for (int al = 0; al < infPathFile.Items.Count; al++)
                        {
                            if (File.Exists(infPathFile.Items[al].ToString()) && InfFilesListValue.Items.Contains(infPathFile.Items[al].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty)))
                            {
                            			DriverPackageINFFile.Text = infPathFile.Items[al].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut + @"\" + @"WT6A_INF\", string.Empty);
                            			InfFilesListValue.SelectedIndex = InfFilesListValue.Items.IndexOf(DriverPackageINFFile.Text);
                                break;
                            }
                        }
                    }
                }
                catch { }
                // Same validation and selection pass for the secondary package under
                // displayPathOut2. It feeds InfFilesListValue2, CopyIndex2 and
                // DriverPackageINFFile2.
                try
                {
                    string[] OurINFFiles2 = null;
                    try { OurINFFiles2 = Directory.GetFiles(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + "WT6A_INF", "*.inf"); } catch { }
                    ListBox infPathFile2 = new ListBox();
                    try
                    {
                        if (OurINFFiles2 != null && OurINFFiles2.Length != 0)
                        {
                            for (int infFile = 0; infFile < OurINFFiles2.Length; infFile++)
                            {
                                infPathFile2.Items.Add(OurINFFiles2[infFile].ToString());
                            }
                        }
                    }
                    catch {}
					bool PreparedDrv = false;
                    try
                    {
                        if (OurINFFiles2 != null && OurINFFiles2.Length != 0)
                        {
                            for (int infFile = 0; infFile < OurINFFiles2.Length; infFile++)
                            {
								// Reset for every file, exactly as in the primary pass.
								PreparedDrv = false;
								if (!PreparedDrv && File.Exists(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\" + CheckGPUDriverRequire(OurINFFiles2[infFile].ToString()) + @"\amdkmdag.sys"))
								{
									PreparedDrv = true;
								}
								if (PreparedDrv && File.Exists(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\" + CheckGPUDriverCat(OurINFFiles2[infFile].ToString())))
								{
									if (!InfFilesListValue2.Items.Contains(OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty)))
									{
										InfFilesListValue2.Items.Add(OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty));
                                    if (RunStart == false)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Radeon Graphics Device ID: " + GPUDeviceID(false) + "\r\n");
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Search for available driver (" + OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty) + ") for " + GPURealName + " (" + CheckGPUVerisAMD(OurINFFiles2[infFile].ToString()) + ")\r\n");
                                    }
									}
									if (!CopyIndex2.Items.Contains(OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty) + CheckGPUVerisAMD(OurINFFiles2[infFile].ToString())))
									{
										CopyIndex2.Items.Add(OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty) + CheckGPUVerisAMD(OurINFFiles2[infFile].ToString()));
									}
								}
                                    else
									{
								        if (RunStart == false)
								        {
								            if (!PreparedDrv)
								            {
								                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The graphics driver file is missing. Please download the driver package again. (" + OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty) + ") for " + GPURealName + " (" + CheckGPUVerisAMD(OurINFFiles2[infFile].ToString()) + ")\r\n");
								            }
								            else
								            {
								                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Search for available driver (" + OurINFFiles2[infFile].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty) + ") for " + GPURealName + " (" + CheckGPUVerisAMD(OurINFFiles2[infFile].ToString()) + ") ; But the <" + CheckGPUDriverCat(OurINFFiles2[infFile].ToString()) + "> file is missing or not found.\r\n");
								            }
								        }
								    }
                            }
                        }
                    }
					catch {}
                    // Picks the first surviving INF of the secondary package, as for the primary
                    // list.
                    if (InfFilesListValue2.Items.Count > 0)
                    {
                        for (int al = 0; al < infPathFile2.Items.Count; al++)
                        {
                            if (File.Exists(infPathFile2.Items[al].ToString()) && InfFilesListValue2.Items.Contains(infPathFile2.Items[al].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty)))
                            {
                            			DriverPackageINFFile2.Text = infPathFile2.Items[al].ToString().Replace(CustomInstallerPath.Text + @"\Packages\Drivers\" + displayPathOut2 + @"\" + @"WT6A_INF\", string.Empty);
                            			InfFilesListValue2.SelectedIndex = InfFilesListValue2.Items.IndexOf(DriverPackageINFFile2.Text);
                                break;
                            }
                        }
                    }
                }
                catch { }
                // Falls back to the first item when the pass above selected nothing, e.g. when the
                // matching file vanished from disk between the two checks.
                if (InfFilesListValue.SelectedIndex <= -1 && InfFilesListValue.Items.Count > 0)
                {
                    InfFilesListValue.SelectedIndex = 0;
                }
                if (InfFilesListValue2.SelectedIndex <= -1 && InfFilesListValue2.Items.Count > 0)
                {
                    InfFilesListValue2.SelectedIndex = 0;
                }
               // Each list is enabled only when it has items. CCCListFolder2 is only disabled here
               // when empty; this method does not switch it back on.
               if (CCCListFolder.Items.Count <= 0)
               {
                          CCCListFolder.Enabled = false;
               }
               else
               {
                          CCCListFolder.Enabled = true;
               }
               
               if (CCCListFolder2.Items.Count <= 0)
               {
                          CCCListFolder2.Enabled = false;
               }
                             
                if (InfFilesListValue.Items.Count <= 0)
                {
                          InfFilesListValue.Enabled = false;
                }
                else
                {
                          InfFilesListValue.Enabled = true;
                }
                
                if (InfFilesListValue2.Items.Count <= 0)
                {
                          InfFilesListValue2.Enabled = false;
                }
                else
                {
                          InfFilesListValue2.Enabled = true;
                }
				// Writes back the index saved at the start, overriding the automatic choice above.
				// If the list has shrunk, SelectedIndex throws ArgumentOutOfRangeException and the
				// catch falls back to index 0, e.g. a saved 3 with two items now gives 0. On an
				// empty list that also throws and the selection stays -1.
				if (CloneIndexDrv >= 0)
				{
	                try
	                {
	                    InfFilesListValue.SelectedIndex = CloneIndexDrv;
	                }
	                catch 
	                {
	                    try
	                    {
	                        InfFilesListValue.SelectedIndex = 0;
	                    }
	                    catch {}
	                }
				}
				// Same write-back for the secondary INF list.
				if (CloneIndexDrv2 >= 0)
				{
	                try
	                {
	                    InfFilesListValue2.SelectedIndex = CloneIndexDrv2;
	                }
	                catch 
	                {
	                    try
	                    {
	                        InfFilesListValue2.SelectedIndex = 0;
	                    }
	                    catch {}
	                }
				}
				// Writes back the primary folder selection only. The secondary folder list keeps
				// the choice made earlier, which followed the primary one.
				if (CloneIndexPath >= 0)
				{
					try
					{
						CCCListFolder.SelectedIndex = CloneIndexPath;
					}
					catch
					{
						try
						{
							CCCListFolder.SelectedIndex = 0;
						}
						catch {}
					}
				}
				// COuts counts the folder lists that have entries (2, 1 or 0). hasSearch picks the
				// log message: 1 means no control panel, 2 no INF in either package, 3 none in the
				// primary, 5 none in the secondary. Later assignments overwrite earlier ones, so a
				// missing INF outranks a missing panel, and COuts then adds the panel detail to
				// the message.
				int hasSearch = 0;
				int COuts = 2;
			    if (CCCListFolder.Items.Count <= 0 && CCCListFolder2.Items.Count <= 0)
			    {
			        // Reference path boxes are cleared for empty lists so they never show a folder
			        // from a previous scan.
			        CCCReferPath.Clear();
			        CCCReferPath2.Clear();
			        COuts = 0;
			    }
			    else
			    {
			        if (CCCListFolder.Items.Count <= 0)
			        {
			            CCCReferPath.Clear();
			            COuts -= 1;
			        }
			        if (CCCListFolder2.Items.Count <= 0)
			        {
			            CCCReferPath2.Clear();
			            COuts -= 1;
			        }
			    }
				if (COuts <= 0)
				{
					hasSearch = 1;
				}
                if (InfFilesListValue.Items.Count <= 0 && InfFilesListValue2.Items.Count <= 0)
                {
                    // With no usable INF at all, every display and INF name box is emptied so no
                    // stale package data is shown.
                    WindowsDisplay.Clear();
                    WindowsDisplay2.Clear();
                    DriverPackageINFFile.Clear();
                    DriverPackageINFFile2.Clear();
					hasSearch = 2;
                }
                else
                {
                    // Reached only when at least one INF list has items, so at most one of these
                    // two branches runs.
                    if (InfFilesListValue.Items.Count <= 0)
                    {
                        WindowsDisplay.Clear();
                        DriverPackageINFFile.Clear();
						hasSearch = 3;
                    }
                    if (InfFilesListValue2.Items.Count <= 0)
                    {
                        WindowsDisplay2.Clear();
                        DriverPackageINFFile2.Clear();
						hasSearch = 5;
                    }
                }
                // A device ID containing PCI\VEN_1002 is treated as the Radeon device case, as the
                // log texts show. With no usable INF in either package, this single error line
                // replaces the detailed messages.
                if (InfFilesListValue.Items.Count <= 0 && InfFilesListValue2.Items.Count <= 0 && GPUDeviceID(false).Contains("PCI\\VEN_1002"))
                {
					if (RunStart == false)
					{
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: No available AMD Radeon graphics driver was found or not compatible with your graphics device (ERROR ID 0x9F)！\r\n");
					}
                }
				else
				{
					if (RunStart == false)
					{
                           if (GPUDeviceID(false).Contains("PCI\\VEN_1002"))
                           {
						// hasSearch chooses the message, and COuts <= 0 adds the missing control
						// panel to the driver message. hasSearch 0 means everything was found and
						// logs nothing.
						switch (hasSearch)
						{
							case 1:
				  			      outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon UI Control Panel not found.\r\n");
								break;
							case 2:
							      if (COuts <= 0)
							      {
							          outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon UI Control Panel and Radeon Graphics Driver file not found.\r\n");
							      }	
							      else
							      {
							          outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon Graphics Driver file not found.\r\n");
							      }
								break;
							case 3:
							      if (COuts <= 0)
							      {
							          outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon UI Control Panel and Radeon Graphics Driver (Primary) file not found.\r\n");
							      }	
							      else
							      {
							          outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon Graphics Driver (Primary) file not found.\r\n");
							      }
								break;
							case 5:
							      if (COuts <= 0)
							      {
							          outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon UI Control Panel and Radeon Graphics Driver (Combined) file not found.\r\n");
							      }	
							      else
							      {
							          outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The Radeon Graphics Driver (Combined) file not found.\r\n");
							      }
								break;
						}
                           }
                           else
                           {
                               // GetSystemMetrics(SM_CLEANBOOT) is 0 for a normal boot and nonzero
                               // in safe mode, so the incompatibility note is not logged when
                               // Windows runs in safe mode.
                               if (GetSystemMetrics(SM_CLEANBOOT) == 0)
                               {
                                   outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: The installed graphics device not compatible with this installation tool.\r\n");
                               }
                           }
					}
				}
				// These handlers are invoked directly with null arguments to refresh dependent
				// state from the final selections, so they must accept null sender and event args.
				SearchPart(false);
                INFPath_TextChanged(null, null);
                InfPathList_SelectedIndexChanged(null, null);
                CCCListFolder2_SelectedIndexChanged(null, null);
            }
            catch { }
			// Runs after the outer catch, so the controls are re-enabled even if the scan threw.
			// The 100 ms sleep blocks the calling thread, which has to be the UI thread because
			// controls are touched throughout.
			Thread.Sleep(100);
			// Only these four are re-enabled unconditionally. The path, delete and refresh
			// controls get their state from the following helper calls.
			AutoSearch.Enabled = OpenAMDFilesBtn.Enabled = ReSearcher.Enabled = DevReload.Enabled = true;
			SetInputAMDPathEnabled();
			SetDELEnabled();
			SetRefreshEnabled();
			// Device selection handling and the device and INF configuration rescans run last,
			// after the lists are final and the controls are enabled again.
			deviceList_SelectedIndexChanged(null, null);
			DevReloader2();
			InfFilesConfigScan();
        }
        /// <summary>
        /// Copies the current Text of tabs, labels, check boxes and buttons into string fields so
        /// the captions can be reused later. Each value is taken once per call, so later caption
        /// changes are not reflected until this runs again, and it must run after the captions it
        /// should capture are set.
        /// </summary>
        public void RadeonLanguageSetup()
        {
                Line0 = HomeTab.Text;
                Line1 = AppTab.Text;
                Line2 = MainTab.Text;
                Line3 = AdvTab.Text;
                Line4 = InfoTab.Text;
                Line13 = HardwareIDList.Text;
                Line17 = appSet.Text;
                Line25 = LangLb.Text;
                Line26 = AMDRadeonSoftwareOptions.Text;
                Line27 = excludeWU.Text;
                Line29 = ConfigGP.Text;
                Line30 = FastCleanChk.Text;
                Line31 = AddOptGP.Text;
                Line32 = abtGB.Text;
                Line33 = dvrPatcher.Text;
                Line34 = FModeRadeon.Text;
                Line35 = RemoveRSXCM.Text;
                Line61 = OptGPUc.Text;
                Line62 = optGPULB.Text;
                Line79 = SGPULB.Text;
                Line80 = infLODLB.Text;
                Line81 = DriveInfSpLb.Text;
                Line82 = StopWU.Text;
                Line83 = DisWU.Text;
                Line86 = AutoBackupRadeonPanel.Text;
                Line87 = StartTutorial.Text;
                Line92 = AutoKillSetup.Text;
                Line93 = ModuleGP.Text;
                Line94 = EECM.Text;
                Line95 = CDS.Text;
                Line96 = bdInstaller.Text;
                Line98 = DeleteRadeonMenu.Text;
                Line99 = disRadeonDTO.Text;
                Line100 = disReLive.Text;
                Line101 = CompliModeSvrAticm.Text;
                fixOCL = AMDOCLDialog.Text;
                uCIM = CIMPacked.Text;
                delBin = CIMRename.Text;
                RADverMod = RADRLPStr.Text;
                ULPSdis = AutoULPSdis.Text;
                rccMode = ReBarAutoOff.Text;
                AFMFAPI = AFMFAPIs.Text;
                GPUHags = EnableHagsSupport.Text;
                pciRoot = DoNotamdPCIbus.Text;
                LGCM = EnableLCM.Text;
                InstallDX11Opt = InstallDX11UMD.Text;
                InstallOpt = InstallOptGP.Text;
                InstallProfile = ProfileLb.Text;
                FactRes = FactoryReset.Text;
                ApplyAuto = AutoProfile.Text;
                RSAVERLb_ = RSAVERLb.Text;
                RSAVERLb2_ = RSAVERLb2.Text;
                DPK_ = DPK.Text;
                DPK2_ = DPK2.Text;
                DRP_ = DRP.Text;
                DRP2_ = DRP2.Text;
                AutoSC_ = AutoSC.Text;
                PVMerge_ = PVMerge.Text;
                ExplTab = ExperimentalTabGP.Text;
                Popupdx11 = PopUpDX11.Text;
                    CleanUILa = CleanUI.Text;
                    AMDInstallerLa = UseAMDBuilt.Text;
                Dev1 = DevPatchLb.Text;
                Dev2 = DevPatchLb2.Text;
                DevOpt1 = DevPatcher.Text;
                DevOpt2 = DevPatcher2.Text;
                oclStr = PreferOCL.Text;
                oclStr2 = PreferOCL2.Text;
                WinInf = PreferWIN.Text;
                WinInf2 = PreferWIN2.Text;
                PriRadeonPanel = PriDriverRP.Text;

                // Captions of the labels describing the driver list, file name, active path,
                // device IDs, GPU name and added entries.
                dlist = DrvListLb.Text;
                finame = FiNameLb.Text;
                acrDir = actPathLb.Text;
                devids = deviceLb.Text;
                gpuna = GNameStr.Text;
                AddedIm = AddedAMDLb.Text;

                OSIbn = OSLb.Text;

                // Captions of the feature check boxes, stored in matching fields.
                AMDvp = VideoUpscaleCHK.Text;
                RSRvp = RadeonRSRCHK.Text;
                afmfVp = AFMFCHK.Text;
                chillvp = RadeonChillCHK.Text;
                imagvp = RadeonISCHK.Text;
                esyncVp = RadeonESyncCHK.Text;
                fpsctlvp = FrameRateCHK.Text;
                ogctlvp = OGLTrpCHK.Text;
                vrrVp = FreeSyncCHK.Text;
                tessModevp = TessellCHK.Text;
                dpTab = DisplayTabCHK.Text;
                dpColorVp = DisplayColorSettingCHK.Text;
                dpColorEnVp = DisplayColorEnhCHK.Text;
                dpSpecVp = DisplaySpecsCHK.Text;
                cruVp = AMDCRUCHK.Text;
                smartVp = SmartTabCHK.Text;
                ocTABvP = OCTabCHK.Text;
                VRTvp = VRTabCHK.Text;
                CheckAMDSoftwareUpdCHKStr = CheckAMDSoftwareUpdCHK.Text;
                AMDRadeonHKSCHKStr = AMDRadeonHKSCHK.Text;

                CrRad = CrufLB.Text;
                IndecTw = CRRadeonGP.Text;
                // These four copy from other fields rather than from a control's Text.
                InstallMenum = InstallMenu;
                OpenFilePathm = OpenFilePath;
                GoogleNamem = GoogleName;
                DeleteDriverNamem = DeleteDriverName;
                OpenAMDFilesBtnm = OpenAMDFilesBtn.Text;
                RefreshPathBtnm = RefreshPathBtn.Text;
                DelCMDm = DelCMD.Text;
                ReSearcherm = ReSearcher.Text;
                SearcherUWPm = SearcherUWP.Text;
                ScanInfm = ScanInf.Text;
                AutoSearchm = AutoSearch.Text;
                AMDPreviewDriversm = AMDPreviewDrivers.Text;
                AMDPreviewDrivers2m = AMDPreviewDrivers2.Text;
                DevReloadm = DevReload.Text;
                SymbolToolUIm = SymbolToolUI.Text;
                oclUIBtnm = oclUIBtn.Text;
                ResetULPSm = ResetULPS.Text;
                TryDisableULPSm = TryDisableULPS.Text;
                RBRonm = RBRon.Text;
                RBROffm = RBROff.Text;
                RadeonPanelUWPLoginStr = RadeonPanelUWPLogin.Text;
                isHIPSDKInstallerStr = isHIPSDKInstaller.Text;
                AMDHIPModeOnlyKL = AMDHIPModeOnly.Text;
                UninstallAMDRadeonProvideDefenderKL = UninstallAMDRadeonProvideDefender.Text;
                FixedIBeamLbnKL = FixedIBeamLbn.Text;
                AMDCCUMDDialogKN = AMDCCUMDDialog.Text;
	}
    }
}
