/*
 * Runs an NVIDIA graphics driver and software removal as a timer callback, plus two AMD cleanup
 * helpers. NVIDIACleanupGPUTimer moves the GPURemNum field through numbered steps. Each step is a
 * separate if, checked in order, so several steps can run in one tick, and the display.inf step
 * holds the counter back for one extra tick. Steps log to outputTextBox and run pnputil or
 * PowerShell through a hidden cmd.exe with an 8 second wait, and most failures are swallowed so
 * the sequence goes on. AMDGraphicsCleanup deletes DriverStore packages found beside amdkmdag.sys,
 * and AMDPackageCleanup removes AMD Appx packages for all users and then imports a registry
 * resource.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Resources;
using System.Threading;
using System.Linq;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Management;

using System.IO.Compression;
using CalveNex.Properties;


		  
namespace CalveNex
{
	public partial class SACUtility : Form
	{
        /// <summary>
        /// Tick handler driven by GPURemNum: 0 starts, 1 hands off to GFEKillTimer, 2 through 9 do
        /// the removal, and anything above 11 finishes. This method never sets the counter to 2, so
        /// the removal steps run only on ticks where GPURemNum already holds 2 or more on entry.
        /// Example: entering with 2 and GPUUninstallBool true runs steps 2 to 7 in one tick and
        /// stops at 7 after pnputil. The next tick moves 7 to 8, then 9, then 12, and finishes.
        /// </summary>
        private void NVIDIACleanupGPUTimer(Object myObject, EventArgs myEventArgs)
		{
            // Reused as the pnputil command text in step 2 and as the nvlddmkm lookup result in
            // step 6.
            string argContent;
            // devcon.exe under the startup folder's 7z subfolder gates the whole run; without it
            // the else branch cancels and restores the UI.
            if (File.Exists(Application.StartupPath + "\\7z\\devcon.exe"))
			{

                // Kept disabled for the whole run; only the finish and cancel branches turn it
                // back on.
                CloseBtn.Enabled = false;

                if (GPURemNum == 0)
                {

         
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Starting cleanup!" + "\r\n");

                    try
                    {
                        // Clears the device installation policy key so driver removal is not
                        // blocked by it; a missing key throws, and that is ignored.
                        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");
                    }
                    catch
                    {
                    }

                    // Moves straight to 1, so the next block runs in this same tick.
                    GPURemNum += 1;
                    GPUUninstallBool = false;
                }


                // Stops this timer, resets the counter to 0 and starts GFEKillTimer, so a run
                // begun at 0 stops here on its first tick.
                if (GPURemNum == 1)
                {
                    this.BackupVaule = 2;
                    NVIDIAGPUCleanTimer.Stop();
                    GPURemNum = 0;
                    NVCleanAll = true;
                    GFEKillTimer.Start();
                }

                if (GPURemNum == 2)
				{

                    // The loop below reads NVIDIAOemPar after this search fills it.
                    DevConSearcher("VEN_10DE");

                    if ((NVIDIAOemPar.Items.Count > 0))
                    {
                        // One pnputil call per listed .inf, with up to 8 seconds each plus 200 ms
                        // between calls. Ten entries can take about 82 seconds on the UI thread.
                        for (int a = 0; (a <= (NVIDIAOemPar.Items.Count - 1)); a += 1)
                        {
                            outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] GPU: Uninstalling graphics driver *.Inf file: " + (NVIDIAOemPar.Items[a].ToString() + "\r\n")))));

	
	                        try
	                        {
                                argContent = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
                                // The placeholder in the template is swapped for the entry's text,
                                // so the name ends up inside the quotes pnputil receives.
                                argContent = argContent.Replace("UNINSTALLAMD", NVIDIAOemPar.Items[a].ToString());
                                Process RegImp = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + argContent } };
		                        RegImp.Start();
                                // Waits at most 8 seconds. A pnputil that is still running is not
                                // killed; Close only releases the handle.
                                RegImp.WaitForExit(8000);
                                RegImp.Close();
                                Thread.Sleep(200);
	                        }
	                        catch
	                        {
	                        }
	                    }

                        // Set only when at least one .inf was listed; step 7 reads it to decide
                        // whether to run the display.inf uninstall.
                        GPUUninstallBool = true;
                    }

                    // Steps 3 to 6 follow in this same tick because each if is tested after the
                    // one before it has changed the counter.
                    GPURemNum = 3;
				}


                if (GPURemNum == 3)
				{

                    NVIDIAControlPanelUWPUninstall();

                    GPURemNum = 4;

				}


				if (GPURemNum == 4)
				{

                    UninstallNVIDIAPackageFromRegister();

                    GPURemNum = 5;
				}

				if (GPURemNum == 5)
				{
                    NVIDIAGraphicsCleanup();

                    CleanupNVIDIASoftwarePart();

                    CleanupNVIDIAx86SoftwarePart();

                    outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] NVIDIA Software: Cleaning registry keys!" + "\r\n"))));

                    // Removes the vendor's keys under HKLM, its WOW6432Node mirror and HKCU; the
                    // two HKLM views are listed separately because a 64-bit process sees them as
                    // different paths.
                    KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\NVIDIA Corporation");
                    KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\NVIDIA Corporation");
                    KillReg(@"HKEY_CURRENT_USER\SOFTWARE\NVIDIA Corporation");

                    // Uninstall entries sharing one product GUID with different component
                    // suffixes; each one is removed by its exact name.
                    KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.Driver");
                    KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.PhysX");
                    KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_HDAudio.Driver");
                    KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_installer");



                    CleanDeleteFile(1);

                    GPURemNum = 6;



                }


				if (GPURemNum == 6)
				{
                    argContent = GetNVIDIAGPUnvlddmkm();

                    // Any non-empty result asks step 7 to uninstall display.inf even if step 2
                    // found nothing; an empty result leaves the flag as step 2 set it.
                    if (!argContent.Equals(string.Empty))
                    {
                        GPUUninstallBool = true;
                        GPURemNum = 7;
                    }
                    else
					{
                        GPURemNum = 7;
                    }
				}


                if (GPURemNum == 7)
				{

                    // A true flag runs pnputil and clears the flag but leaves the counter at 7, so
                    // steps 8 onward wait for the next tick. There the flag is false and the else
                    // branch moves on.
                    if (GPUUninstallBool == true)
					{

                        outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] GPU: Uninstalling display.inf driver!" + "\r\n"))));

                        try
                        {
                            // Output and error are redirected but never read.
                            Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c pnputil /delete-driver display.inf /uninstall /force" } };
                            GFlush.Start();
                            GFlush.WaitForExit(8000);
                            GFlush.Close();
                        }
                        catch
                        {
                        }

                        GPUUninstallBool = false;

					}
					else
					{
                        GPURemNum = 8;
                    }


				}


				if (GPURemNum == 8)
				{
					if (GFEBox.Items.Count > 0)
					{
						// Each GFEBox entry is treated as a folder path; entries that are not
						// existing folders are skipped.
						for (int i = 0; (i <= (GFEBox.Items.Count - 1)); i += 1)
						{
							if (Directory.Exists(GFEBox.Items[i].ToString()))
							{
								string[] files = null;
								if (Directory.Exists(GFEBox.Items[i].ToString()))
								{
									try
									{
										// Lists every file in the tree; if listing throws, files
										// stays null, no file is deleted one by one, and
										// DelRootProgram still runs on the folder.
										files = Directory.GetFiles(GFEBox.Items[i].ToString(), "*.*", SearchOption.AllDirectories);
									}
									catch
									{
									}
								}

								try
								{
									if (((files != null) && (files.Length != 0)))
									{
										for (int j = 0; (j <= (files.Length - 1)); j += 1)
										{
											string fname = Path.GetFileName(files[j].ToString());


											// Only .exe files are checked against running
											// processes, by file name without extension. Any
											// process with that name counts, even one started from
											// another folder.
											if ((Path.GetExtension(files[j].ToString()).ToLower().Equals(".exe")))
											{
	

												try
												{
													if ((Process.GetProcessesByName(Path.GetFileNameWithoutExtension(fname)).Length != 0))
													{
														outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] NVIDIA Software: Killing process: " + (fname + "\r\n")))));
														KillSafe(fname, files[j].ToString());
													}
												}
												catch
												{
												}
												
                                                // Runs once for each .exe whether or not it was
                                                // running, so a folder holding 4 executables adds
                                                // about one second.
                                                System.Threading.Thread.Sleep(250);
											}

											// Every file is logged and then deleted, executables
											// included. A delete that fails, such as on a file
											// still in use, is skipped silently.
											outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] NVIDIA Software: Removing file: " + (files[j].ToString() + "\r\n")))));

											try
											{
												File.Delete(files[j].ToString());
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

								// Runs after the per-file deletes so it only has to handle what
								// those left behind.
								DelRootProgram(GFEBox.Items[i].ToString());

							}

						}
					}

                    


                    GPURemNum = 9;
                }



                if (GPURemNum == 9)
				{

                    outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] NVIDIA Software: Cleaning NVIDIA shader cache and dependency files!" + "\r\n"))));

                    
                    // The path is built on drive C, not from the Program Files environment folder,
                    // so an install on another drive is not touched here.
                    string NvInstPath = ("C:" + ("\\" + ("Program Files" + ("\\" + ("NVIDIA Corporation" + "\\" + "Installer2")))));
                    string[] DependencyDictionary = null;

                    try
                    {
                        DependencyDictionary = Directory.GetDirectories(NvInstPath, "*.*", SearchOption.TopDirectoryOnly);
                    }
                    catch
                    {
                    }


                    try
                    {
                        // Installer2 is removed only when it exists and has no subfolders; files
                        // inside it do not block removal. If GetDirectories threw, the array stays
                        // null and nothing is removed.
                        if ((((DependencyDictionary != null) && (DependencyDictionary.Length == 0)) && (Directory.Exists(NvInstPath))))
                        {
                            outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] NVIDIA Software: Removing directory: " + (NvInstPath + "\r\n")))));
                            DelRootProgram(NvInstPath);
                        }
                    }
                    catch
                    {

                    }

                    

                    // check NVIDiA folder

                    string NvFolderPath = ("C:" + ("\\" + ("Program Files" + ("\\" + "NVIDIA Corporation"))));
                    string[] DependencyDictionary2 = null;

                    try
                    {
                        DependencyDictionary2 = Directory.GetDirectories(NvFolderPath, "*.*", SearchOption.TopDirectoryOnly);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Same rule for the vendor folder itself: it goes only when no subfolder
                        // remains. Removing Installer2 just before can make it empty enough to
                        // qualify in the same tick.
                        if ((((DependencyDictionary2 != null) && (DependencyDictionary2.Length == 0))))
                        {
                            DelRootProgram(NvFolderPath);
                        }
                    }
                    catch
                    {

                    }


                    // check x86
                    string NvFolderPath32 = ("C:" + ("\\" + ("Program Files (x86)" + ("\\" + "NVIDIA Corporation"))));
                    string[] DependencyDictionary32 = null;

                    try
                    {
                        DependencyDictionary32 = Directory.GetDirectories(NvFolderPath32, "*.*", SearchOption.TopDirectoryOnly);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Same subfolder-only check for the 32-bit Program Files copy.
                        if ((((DependencyDictionary32 != null) && (DependencyDictionary32.Length == 0))))
                        {
                            DelRootProgram(NvFolderPath32);
                        }
                    }
                    catch
                    {

                    }




                    string nvFolder = "C:\\ProgramData\\NVIDIA";
                    DelRootProgram(nvFolder);

                    string nvFolder2 = "C:\\ProgramData\\NVIDIA Corporation";
                    DelRootProgram(nvFolder2);

                    string p = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    // The paths below append Local, Roaming and LocalLow to lad, so they expect it
                    // to be the AppData folder above p. These paths cover only the current user's
                    // profile.
                    string lad = GetUpperDirectory(p, 1);


                    string nvFolder3 = lad + "\\Local\\NVIDIA";
                    DelRootProgram(nvFolder3);

                    string nvFolder4 = lad + "\\Local\\NVIDIA Corporation";
                    DelRootProgram(nvFolder4);

                    string nvFolder5 = lad + "\\Roaming\\NVIDIA";
                    DelRootProgram(nvFolder5);

                    // The PerDriverVersion subfolder is deleted before its parent NVIDIA folder
                    // under LocalLow.
                    string nvFolder6 = lad + "\\LocalLow\\NVIDIA\\PerDriverVersion";
                    DelRootProgram(nvFolder6);

                    string nvFolder7 = lad + "\\LocalLow\\NVIDIA";
                    DelRootProgram(nvFolder7);


                    // Jumps past 10 and 11 straight into the finish block below, which tests for
                    // anything greater than 11.
                    GPURemNum = 12;

				}



                if (GPURemNum > 11)
				{

                    // The timer is stopped before the final work so no further tick re-enters the
                    // steps while it runs.
                    NVIDIAGPUCleanTimer.Stop();

                    NVIDIACleanup();

                    DelRootProgram("C:\\ProgramData\\drRun_SAC");
                    // The click handler is called directly with null sender and arguments.
                    RedectBtn_Click(null, null);

                    ScanHardwareChange();
                    
                    // FastMode saves the log under its own name and closes the form without
                    // re-enabling controls.
                    if (FastMode == true) 
					{
						SaveSACUtilityLog("NVIDIA-AutoCleanup");
                        Close();
                    }
                    else
					{
                        // Chained assignment: one true value is given to all five Enabled
                        // properties.
                        GPUDevGP.Enabled = UninstallBtn.Enabled = CloseBtn.Enabled = (GPUType.Enabled = (MoreGP.Enabled = true));
                        outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] CalveNex Advanced Cleanup Utility: Cleanup completed!" + "\r\n")))); ;


                        SaveSACUtilityLog("NVIDIA-Cleanup");
                        // Only this exact language string gets the Traditional Chinese caption;
                        // every other value falls back to English.
                        if (this.Lang == "繁體中文")

                        {
                            CloseBtn.Text = "結束";
                        }
                        else
                        {
                            CloseBtn.Text = "Close";
                        }
                    }


                }


            }
			else
			{
                // Cancel path: same UI restore as the finish block, but no cleanup steps run and
                // no log is saved, not even in FastMode.
                NVIDIAGPUCleanTimer.Stop();


                DelRootProgram("C:\\ProgramData\\drRun_SAC");

                RedectBtn_Click(null, null);
                

                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] CalveNex Advanced Cleanup Utility: Cleanup canceled!" + "\r\n")))); ;


                if (FastMode == true)
                {
                    Close();
                }
                else
                {
                    GPUDevGP.Enabled = UninstallBtn.Enabled = CloseBtn.Enabled = (GPUType.Enabled = (MoreGP.Enabled = true));

                    if (this.Lang == "繁體中文")

                    {
                        CloseBtn.Text = "結束";
                    }
                    else
                    {
                        CloseBtn.Text = "Close";
                    }
                }

            }

        }


        //-------AMD EXTRA--------
        public void AMDGraphicsCleanup()
		{


            // Used only as an in-memory list; the control is never added to the form.
            ComboBox AMDOemPar = new ComboBox();

            try
			{
                string folder1;
                folder1 = "C:\\Windows\\System32\\DriverStore\\FileRepository";
                // Collects every .sys file in the driver store recursively. If enumeration throws
                // partway, the files added before the error are kept and processed.
                foreach (string f in Directory.EnumerateFiles(folder1, "*.sys", SearchOption.AllDirectories))
                {
                    AMDOemPar.Items.Add(f.ToString());
                }
            }
			catch
			{

            }


            if (AMDOemPar.Items.Count > 0)
			{
                for (int i = 0; (i <= (AMDOemPar.Items.Count - 1)); i += 1)
                {
                    // A plain substring match on the full path, so the test is case-sensitive and
                    // also matches any path that merely contains this name.
                    if (AMDOemPar.Items[i].ToString().Contains("amdkmdag.sys"))
					{
                        string argContent;
                        // Cuts the last 13 characters, the 12 of "amdkmdag.sys" plus the backslash
                        // before it, leaving the package folder. Example:
                        // "...\FileRepository\pkg\amdkmdag.sys" becomes "...\FileRepository\pkg".
                        string NoWFile = AMDOemPar.Items[i].ToString().Substring(0, AMDOemPar.Items[i].ToString().Length - 13);

                        NoWFile = GetUpperDirectory(NoWFile, 1);

                        try
                        {
                            // Looks for .inf files only at the top level of the folder
                            // GetUpperDirectory returned; a folder reached from two .sys matches
                            // is processed twice.
                            string[] files = Directory.GetFiles(NoWFile, "*.inf");
                            if ((files.Length != 0))
                            {
                                for (int j = 0; (j <= (files.Length - 1)); j += 1)
                                {
                                    string fname = string.Empty;

                                    try
                                    {
                                        fname = Path.GetFileName(files[j].ToString());
                                    }
                                    catch
                                    {
                                    }

                                    // fname is empty only if GetFileName threw. The log line is
                                    // skipped, but pnputil still runs on the package.
                                    if (fname != string.Empty)
                                    {
                                        outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] GPU: Uninstalling graphics driver *.Inf file from DriverStore: " + (fname + "\r\n")))));
                                    }
                                    try
                                    {
                                        argContent = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
                                        // pnputil gets the published oemNN.inf name of the
                                        // DriverStore .inf.
                                        argContent = argContent.Replace("UNINSTALLAMD", PublishedInfName(files[j].ToString()));
                                        Process RegImp = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + argContent } };
                                        RegImp.Start();
                                        // The same 8 second bound and 200 ms pause as the NVIDIA
                                        // step 2 loop.
                                        RegImp.WaitForExit(8000);
                                        RegImp.Close();
                                        Thread.Sleep(200);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
        }

        public void AMDPackageCleanup()
		{
            ComboBox AMDPkg = new ComboBox();


            // Matched case-insensitively against each package folder name in the machine-wide
            // package repository key.
            string appid = "AdvancedMicroDevicesInc-";

            // ----List files-----
            try
            {
                RegistryKey key = Registry.LocalMachine;
                // Opened read-only. A missing key gives null, the next line throws, and the catch
                // leaves the list empty.
                key = key.OpenSubKey(@"SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository\Packages", false);
                foreach (string s in key.GetSubKeyNames())
                {
                    if (s.ToLower().Contains(appid.ToLower()))
                    {
                        string RemName = s.Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppModel\PackageRepository\Packages\", string.Empty);
                        // Keeps each package name once, so each one is removed only once in the
                        // loop below.
                        if (!AMDPkg.Items.Contains(RemName))
                        {
                            AMDPkg.Items.Add(RemName);
                        }
                    }
                }
                key.Close();
            }
            catch
            {
            }
            
            // END--------Listing AMD Packages--------------END


            bool Del001 = false;
            bool Del002 = false;
            bool Del003 = false;
            bool Del004 = false;
            bool Del005 = false;
            bool Del006 = false;
            bool Del007 = false;
            bool Del008 = false;




            if (AMDPkg.Items.Count > 0)
            {
                for (int i = 0; (i <= (AMDPkg.Items.Count - 1)); i += 1)
                {
                    outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package: " + (AMDPkg.Items[i].ToString() + "\r\n")))));

                    try
                    {
                        // The name goes inside a PowerShell single-quoted string, so single quotes
                        // are doubled. Double quotes are dropped because the whole command is
                        // wrapped in double quotes for cmd.
                        string cmd = "Remove-AppxPackage -Package '" + AMDPkg.Items[i].ToString().Replace("'", "''").Replace("\"", string.Empty) + "' -AllUsers";
                        Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                        GFlush.Start();
                        GFlush.WaitForExit(8000);
                        GFlush.Close();
                    }
                    catch
                    {
                    }

                    // These flags only choose which "(*)" log lines appear below. They are plain
                    // substring tests, so a RSXCMCHAT package also sets Del008 through its RSXCM
                    // prefix.
                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-RSXCMCHAT"))
                    {
                        Del001 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-2.AMDRadeonSoftware"))
                    {
                        Del002 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-2.59462344778C5"))
                    {
                        Del003 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-2.AMDGraphicsProfile"))
                    {
                        Del004 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-2.AMDDisplayEnhance_0a9344xs7nr4m"))
                    {
                        Del005 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-2.AMDLink"))
                    {
                        Del006 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-2.AMDSoftware"))
                    {
                        Del007 = true;
                    }

                    if (AMDPkg.Items[i].ToString().Contains("AdvancedMicroDevicesInc-RSXCM"))
                    {
                        Del008 = true;
                    }
                }
            }


            if (Del001 == true)
			{
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-RSXCMCHAT" + "\r\n"))));
            }


            try
            {
                // Each fixed-name removal runs whether or not its flag is set. The flag decides
                // only whether the line above is logged, so this covers packages the registry scan
                // missed.
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-RSXCMCHAT -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }

            if (Del002 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-2.AMDRadeonSoftware" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDRadeonSoftware -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            if (Del003 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-2.59462344778C5" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.59462344778C5 -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            if (Del004 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-2.AMDGraphicsProfile" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDGraphicsProfile -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }

            try
            {
                // An extra removal of this suffixed name with no log line of its own; it runs
                // every time.
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDGraphicsProfile_0a9344xs7nr4m -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            if (Del005 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-2.AMDDisplayEnhance_0a9344xs7nr4m" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDDisplayEnhance_0a9344xs7nr4m -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            if (Del006 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-2.AMDLink" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDLink -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            if (Del007 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-2.AMDSoftware" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-2.AMDSoftware -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            if (Del008 == true)
            {
                outputTextBox.AppendText(("[" + (DateTime.Now.ToString("HH:mm:ss") + ("] AMD Software: Removing Appx Package (*): AdvancedMicroDevicesInc-RSXCM" + "\r\n"))));
            }


            try
            {
                string cmd = "Get-AppxPackage -Name AdvancedMicroDevicesInc-RSXCM -AllUsers | Remove-AppxPackage -AllUsers";
                Process GFlush = new Process { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c powershell \"" + cmd + "\"" } };
                GFlush.Start();
                GFlush.WaitForExit(8000);
                GFlush.Close();
            }
            catch
            {
            }


            // Runs after all package removals, whether or not any AMD package was found.
            RegImport(Resources.RCRemoved);





        }



        //--- END AMD EXTRA---
    };
}
