using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Forms;
using System.Xml;
using CalveNex;
using Microsoft.Win32;

namespace CalveNex
{
	public partial class SetupControl : Form
	{
		/// <summary>
		/// Removes a folder tree in two stages: a managed recursive delete, then a hidden cmd "rd
		/// /q /s" on the same path. Errors in both stages are swallowed, so callers can't tell
		/// whether the folder is gone. Each caller that needs an empty target calls this before
		/// writing into it.
		/// </summary>
		public void DelRootProgram(string delPath)
		{
			bool deleteFailed = false;
			if (Directory.Exists(delPath))
			{
				try
				{
					Directory.Delete(delPath, true);
				}
				catch
				{
					deleteFailed = true;
				}
			}
			// The fallback runs when the managed delete threw or the folder still exists. A path
			// that never existed skips both stages, because deleteFailed stays false and Exists
			// returns false.
			if (deleteFailed || Directory.Exists(delPath))
			{
				try
				{
					Process process = new Process();
					process.StartInfo = new ProcessStartInfo
					{
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						FileName = "C:\\Windows\\System32\\cmd.exe",
						Arguments = "/c rd /q /s " + "\"" + delPath + "\""
					};
					process.Start();
					// The wait is capped at six seconds. After that the handle is closed and the
					// method returns whether or not rd has finished; Close does not end the child
					// process.
					process.WaitForExit(6000);
					process.Close();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Timer tick that copies one extracted file per tick into the install folder, with
		/// InstallProgressCount as the cursor into RadeonMSFiles. The destination swaps the temp
		/// root prefix for the install root, so &lt;temp&gt;\CNext_Backup\radeonsoftware\x\y.dll
		/// goes to ...\CNext\CNext\x\y.dll. When the cursor reaches the list count, the run is
		/// finished and state is restored.
		/// </summary>
		private void DCHTimerEventProcessor(object myObject, EventArgs myEventArgs)
		{
			if (InstallProgressCount < RadeonMSFiles.Items.Count)
			{
				if (File.Exists(RadeonMSFiles.Items[InstallProgressCount].ToString()))
				{
					try
					{
						// The copy overwrites an existing target. A failed copy is skipped
						// silently and the cursor still advances, so one locked file cannot stall
						// the tick loop.
						File.Copy(RadeonMSFiles.Items[InstallProgressCount].ToString(), RadeonMSFiles.Items[InstallProgressCount].ToString().Replace(Path.GetTempPath() + "\\CNext_Backup\\radeonsoftware", "C:\\Program Files\\AMD\\CNext\\CNext"), true);
					}
					catch
					{
					}
				}
				InstallProgressCount++;
				return;
			}
			// The timer stops first so no later tick re-enters. The cursor gets back the value
			// that ConvertRadeonPanel_DCH saved in BackupInstallCount before resetting it.
			// ProcessTimer, which that method paused, resumes last.
			DCHTimer.Stop();
			DelRootProgram(string.Concat(Path.GetTempPath(), "\\CNext_Backup"));
			ProgressStateUI.Value = 0;
			ProgressStateUI.Maximum = 100;
			InstallProgressCount = BackupInstallCount;
			fourceRun = false;
			CLOSEBtn.Enabled = true;
			ProcessTimer.Start();
		}

		/// <summary>
		/// Runs only when three checkboxes are set and the package list holds no placeholder entry.
		/// It resolves the selected package under StartupPath\MSStore, stops the panel's processes
		/// and deletes the install folder, then extracts the package into temp, lists the files and
		/// builds the folder tree. It hands the file copying to DCHTimer, whose tick method
		/// finishes the run later.
		/// </summary>
		public void ConvertRadeonPanel_DCH()
		{
			if (RadeonSettingsUI.Checked && InstallCCCMode.Checked && UseUWPAppx.Checked && !MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
			{
				string appxPackageName = string.Empty;
				try
				{
					// With nothing selected, SelectedIndex is -1 and the indexer throws. The name
					// then stays empty and the next check returns.
					appxPackageName = AMDGraphicsAppxPackage + MSIXPack.Items[MSIXPack.SelectedIndex].ToString();
				}
				catch
				{
				}
				// This return happens before any process is killed or any folder is deleted, so a
				// missing package changes nothing on disk.
				if (!(appxPackageName != string.Empty) || !File.Exists(Application.StartupPath + "\\MSStore\\" + appxPackageName))
				{
					return;
				}
				DelRootProgram(Path.GetTempPath() + "\\CNext_Backup");
				// Running executables keep their files locked, so these processes are stopped by
				// name before the install folder is deleted.
				KillApp("AMDFendRSR.exe");
				KillApp("amdow.exe");
				KillApp("AMDRSServ.exe");
				KillApp("AMDRSSrcExt.exe");
				KillApp("ATIECLXX.EXE");
				KillApp("ATIESRXX.EXE");
				KillApp("CNCMD.exe");
				KillApp("MMLoadDrv.exe");
				KillApp("MMLoadDrvPXDiscrete.exe");
				KillApp("RadeonSettings.exe");
				KillApp("RadeonSoftware.exe");
				KillApp("RSServCmd.exe");
				KillApp("CPUMetricsServer.exe");
				try
				{
					string[] panelExeFiles = null;
					try
					{
						panelExeFiles = Directory.GetFiles("C:\\Program Files\\AMD\\CNext\\CNext", "*.exe", SearchOption.AllDirectories);
					}
					catch
					{
					}
					try
					{
						// Every exe anywhere under the install folder goes to KillSafe with its
						// file name and full path. This also covers processes from that folder
						// that are not in the fixed list above.
						if (panelExeFiles != null && panelExeFiles.Length != 0)
						{
							for (int i = 0; i < panelExeFiles.Length; i++)
							{
								string filename = Path.GetFileName(panelExeFiles[i]);
								CalveNex.KillSafe(filename, panelExeFiles[i]);
							}
						}
					}
					catch
					{
					}
				}
				catch
				{
				}
				DelRootProgram("C:\\Program Files\\AMD\\CNext\\CNext");
				ZIPInstall(Application.StartupPath + "\\MSStore\\" + appxPackageName, Path.GetTempPath() + "\\CNext_Backup", ProcessTimer, SyncProgress);
				// The list is refilled with every file under the extracted radeonsoftware
				// subfolder. If that subfolder is missing or empty, the method returns here, after
				// the install folder has already been deleted.
				RadeonMSFiles.Items.Clear();
				string[] resourceString = null;
				try
				{
					resourceString = Directory.GetFiles(Path.GetTempPath() + "\\CNext_Backup\\radeonsoftware", "*.*", SearchOption.AllDirectories);
				}
				catch
				{
				}
				if (resourceString != null && resourceString.Length != 0)
				{
					for (int j = 0; j < resourceString.Length; j++)
					{
						RadeonMSFiles.Items.Add(resourceString[j].ToString());
					}
				}
				if (RadeonMSFiles.Items.Count <= 0)
				{
					return;
				}
				// The three levels of the install root are created one at a time, each in its own
				// try, so one failure does not stop the next attempt.
				if (!Directory.Exists("C:\\Program Files\\AMD"))
				{
					try
					{
						Directory.CreateDirectory("C:\\Program Files\\AMD");
					}
					catch
					{
					}
				}
				if (!Directory.Exists("C:\\Program Files\\AMD\\CNext"))
				{
					try
					{
						Directory.CreateDirectory("C:\\Program Files\\AMD\\CNext");
					}
					catch
					{
					}
				}
				if (!Directory.Exists("C:\\Program Files\\AMD\\CNext\\CNext"))
				{
					try
					{
						Directory.CreateDirectory("C:\\Program Files\\AMD\\CNext\\CNext");
					}
					catch
					{
					}
				}
				// While the timer copy runs, Setup and Close are disabled and ProcessTimer is
				// paused. With RADNum at 0 the cursor restarts at the first file, and the progress
				// maximum equals the file count.
				fourceRun = true;
				SetupButton.Enabled = (CLOSEBtn.Enabled = false);
				ProcessTimer.Stop();
				BackupInstallCount = InstallProgressCount;
				RADNum = 0;
				ProgressStateUI.Value = 0;
				ProgressStateUI.Maximum = RadeonMSFiles.Items.Count;
				InstallProgressCount = RADNum;
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Start creating the Radeon Panel application installation directory！" + "\r\n");
				for (int k = 0; k < RadeonMSFiles.Items.Count; k++)
				{
					try
					{
						// input is the level-1 GetUpperDirectory result with the temp root removed
						// and backslashes turned into forward slashes, so "/a/b" gives a
						// folderDepth of 2.
						string input = GetUpperDirectory(RadeonMSFiles.Items[k].ToString(), 1).Replace(Path.GetTempPath() + "\\CNext_Backup\\radeonsoftware", string.Empty).Replace("\\", "/");
						char x = '/';
						// folderDepth is the count of separators in the file's folder relative to the
						// extracted root. Each level from folderDepth down to 1 is passed to
						// GetUpperDirectory, and the checks below keep the fixed install root and
						// its parents out of the create calls.
						int folderDepth = input.Where((char c) => c == x).Count();
						while (folderDepth > 0)
						{
							string upperDirectory = GetUpperDirectory(RadeonMSFiles.Items[k].ToString().Replace(Path.GetTempPath() + "\\CNext_Backup\\radeonsoftware", "C:\\Program Files\\AMD\\CNext\\CNext"), folderDepth);
							// These are exact, case-sensitive string compares, so a root is
							// skipped only when the returned path spells it exactly this way.
							if (!upperDirectory.Equals("C:\\Program Files\\AMD\\CNext\\CNext") && !upperDirectory.Equals("C:\\Program Files\\AMD\\CNext") && !upperDirectory.Equals("C:\\Program Files\\AMD") && !upperDirectory.Equals("C:\\Program Files") && !upperDirectory.Equals("C:\\") && !Directory.Exists(upperDirectory))
							{
								try
								{
									Directory.CreateDirectory(upperDirectory);
								}
								catch
								{
								}
							}
							folderDepth--;
						}
					}
					catch
					{
					}
				}
				// The method returns right after starting the timer, so the conversion completes
				// asynchronously in DCHTimerEventProcessor.
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Start converting Radeon Panel to DCH standard version！" + "\r\n");
				DCHTimer.Start();
			}
		}

		/// <summary>
		/// Deletes one named value under a registry key by running reg.exe delete through a hidden
		/// cmd; /f suppresses the confirmation prompt. Each argument is wrapped in quotes on the
		/// command line, so an argument that contains a quote makes the method return without
		/// running anything. A null argument passes that check and is joined as empty text. The
		/// wait has no timeout.
		/// </summary>
		public void KillRegSubKey(string RegText, string RegValue)
		{
			try
			{
				if ((RegText != null && RegText.IndexOf('"') >= 0) || (RegValue != null && RegValue.IndexOf('"') >= 0))
				{
					return;
				}
				Process process = new Process();
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.StartInfo.FileName = "cmd.exe";
				process.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE delete " + "\"" + RegText + "\"" + " /v " + "\"" + RegValue + "\"" + " /f";
				process.Start();
				process.WaitForExit();
				process.Dispose();
				process.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Makes the display and path boxes read-only, enables both INF boxes, then rescans INF
		/// files. BWE_RunWorkerCompleted calls it after loading saved settings.
		/// </summary>
		private void SetTextBoxState()
		{
			WindowsDisplay.ReadOnly = (DriverPackageINFFile.ReadOnly = true);
			CCCReferPath.ReadOnly = true;
			WindowsDisplay2.ReadOnly = (DriverPackageINFFile2.ReadOnly = true);
			CCCReferPath2.ReadOnly = true;
			DriverPackageINFFile.Enabled = (DriverPackageINFFile2.Enabled = true);
			InfFilesConfigScan();
		}

		/// <summary>
		/// Background worker body. It writes an empty stub at each listed path in both install
		/// trees and copies the source tree into StartupPath+cNext64 and into a freshly cleared
		/// recover folder. It then overwrites the stubs with the real files, deletes the listed
		/// files from the cNext64 copy, calls PreRadeon and adds the Radeon_ccc files. In the
		/// cnFilesList loops AppxCount rises for every entry even when the step throws; in the
		/// later DVR64Files loops it rises only on success.
		/// </summary>
		private void CCC_DoWork(object sender, DoWorkEventArgs e)
		{
			string cnextSubPath = "Program Files 64\\AMD\\CNext\\CNext";
			string radeonSoftwareSubPath = "\\ccc-next64\\radeonsoftware";
			for (int i = 0; i < cnFilesList.Items.Count; i++)
			{
				try
				{
					// The StreamWriter constructor creates or truncates the file but does not
					// create missing folders. A missing parent throws, and that entry is skipped.
					StreamWriter streamWriter = new StreamWriter(Application.StartupPath + "\\CCC-Install\\CN\\cnext\\cnext64\\" + cnextSubPath + cnFilesList.Items[i].ToString());
					streamWriter.Write(string.Empty);
					streamWriter.Close();
				}
				catch
				{
				}
				AppxCount++;
			}
			for (int j = 0; j < DVR64Files.Items.Count; j++)
			{
				try
				{
					StreamWriter dvrStubWriter = new StreamWriter(Application.StartupPath + "\\CCC-Install\\CN\\amddvr\\amddvr64\\" + cnextSubPath + DVR64Files.Items[j].ToString());
					dvrStubWriter.Write(string.Empty);
					dvrStubWriter.Close();
				}
				catch
				{
				}
				AppxCount++;
			}
			if (!Directory.Exists(Application.StartupPath + "\\ccc-next64"))
			{
				try
				{
					Directory.CreateDirectory(Application.StartupPath + "\\ccc-next64");
				}
				catch
				{
				}
			}
			CopyDireToDire(Application.StartupPath + radeonSoftwareSubPath, Application.StartupPath + cNext64);
			// The recover folder is deleted and recreated so the copy below starts from an empty
			// folder.
			DelRootProgram("C:\\Program Files\\CNext_Recover");
			if (!Directory.Exists("C:\\Program Files\\CNext_Recover"))
			{
				try
				{
					Directory.CreateDirectory("C:\\Program Files\\CNext_Recover");
				}
				catch
				{
				}
			}
			CopyDireToDire(Application.StartupPath + radeonSoftwareSubPath, "C:\\Program Files\\CNext_Recover");
			for (int k = 0; k < cnFilesList.Items.Count; k++)
			{
				try
				{
					File.Copy(Application.StartupPath + radeonSoftwareSubPath + cnFilesList.Items[k].ToString(), Application.StartupPath + "\\CCC-Install\\CN\\cnext\\cnext64\\" + cnextSubPath + cnFilesList.Items[k].ToString(), true);
				}
				catch
				{
				}
				AppxCount++;
			}
			for (int l = 0; l < DVR64Files.Items.Count; l++)
			{
				try
				{
					File.Copy(Application.StartupPath + radeonSoftwareSubPath + DVR64Files.Items[l].ToString(), Application.StartupPath + "\\CCC-Install\\CN\\amddvr\\amddvr64\\" + cnextSubPath + DVR64Files.Items[l].ToString(), true);
					AppxCount++;
				}
				catch
				{
				}
			}
			for (int m = 0; m < cnFilesList.Items.Count; m++)
			{
				try
				{
					File.Delete(Application.StartupPath + cNext64 + cnFilesList.Items[m].ToString());
				}
				catch
				{
				}
				AppxCount++;
			}
			for (int n = 0; n < DVR64Files.Items.Count; n++)
			{
				try
				{
					File.Delete(Application.StartupPath + cNext64 + DVR64Files.Items[n].ToString());
					AppxCount++;
				}
				catch
				{
				}
			}
			PreRadeon();
			try
			{
				string[] files = null;
				try
				{
					files = Directory.GetFiles(Application.StartupPath + "\\SetupSTM\\DisplayDriver\\Radeon_ccc", "*.*");
				}
				catch
				{
				}
				try
				{
					if (files != null && files.Length != 0)
					{
						for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
						{
							try
							{
								// destFileName keeps the last backslash and everything after it,
								// so "...\Radeon_ccc\a.dll" becomes "\a.dll". Only top-level files
								// are listed, because GetFiles without a search option does not
								// recurse.
								string destFileName = files[fileIndex].ToString().Substring(files[fileIndex].ToString().LastIndexOf("\\"), files[fileIndex].ToString().Length - files[fileIndex].ToString().LastIndexOf("\\"));
								File.Copy(files[fileIndex].ToString(), Application.StartupPath + "\\CCC-Install\\CN\\cnext\\cnext64\\" + cnextSubPath + destFileName, true);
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
			catch
			{
			}
			customTEXE.Text = "Installing AMD Radeon Software UI...";
		}

		/// <summary>
		/// If bwCancel is false, the run ended normally: SynAppx stops and the progress and process
		/// timers restart to continue the install. Otherwise the flag is cleared so the next run
		/// starts uncancelled, all five timers stop, AppxCount is reset, and the UI returns to its
		/// idle state before cleanup.
		/// </summary>
		private void CCC_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!bwCancel)
			{
				SynAppx.Stop();
				SyncProgress.Start();
				ProcessTimer.Start();
				return;
			}
			bwCancel = false;
			ProcessTimer.Stop();
			SyncProgress.Stop();
			SynAppx.Stop();
			WaitCCC.Stop();
			ATITimer.Stop();
			AppxCount = 0.00m;
			bwC = true;
			RestUISyn(
				0,
				"Close",
				"Install",
				true,
				100,
				"UWPMode",
				8,
				WU(),
				true);
			customTEXE.Text = "AMD Radeon Software Customize Setup v" + RSCVersion;
			waitGD = true;
			DeleteJXL();
			// This kills only the processes named cmd that this tool started as its children.
			foreach (Process process in Process.GetProcesses())
			{
				if (process.ProcessName.Equals("cmd") && IsOwnChildProcess(process))
				{
					try
					{
						process.Kill();
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Sequential layout with six pointer-sized fields, matching the basic information block
		/// returned for information class 0. Marshal.SizeOf gives 48 bytes in a 64-bit process and
		/// 24 in a 32-bit one.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct ChildProcessBasicInfo
		{
			public IntPtr Reserved1;
			public IntPtr PebBaseAddress;
			public IntPtr Reserved2;
			public IntPtr Reserved3;
			public IntPtr UniqueProcessId;
			public IntPtr InheritedFromUniqueProcessId;
		}

		[DllImport("ntdll.dll")]
		private static extern int NtQueryInformationProcess(IntPtr processHandle, int processInformationClass, ref ChildProcessBasicInfo processInformation, int processInformationLength, out int returnLength);

		/// <summary>
		/// Returns true only when the ntdll query returns status 0, the reported parent id equals
		/// this process's id, and the process started no earlier than this one. The start-time
		/// check stops a process that merely inherited a reused parent id from matching. Any
		/// exception, such as denied access to Handle or an exited process, gives false.
		/// </summary>
		private static bool IsOwnChildProcess(Process process)
		{
			try
			{
				ChildProcessBasicInfo info = new ChildProcessBasicInfo();
				int returnLength;
				if (NtQueryInformationProcess(process.Handle, 0, ref info, Marshal.SizeOf(info), out returnLength) != 0)
				{
					return false;
				}
				Process current = Process.GetCurrentProcess();
				return info.InheritedFromUniqueProcessId.ToInt64() == current.Id && process.StartTime >= current.StartTime;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Re-enables the controls, then reads the saved settings file and turns the text of each
		/// known element into its checkbox state; unknown elements are ignored. Convert.ToBoolean
		/// accepts only "True" or "False" in any case. Malformed XML or other text throws, and the
		/// settings file is deleted, while checkboxes set before the failure keep their values.
		/// </summary>
		private void BWE_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			SetupTab.Enabled = (SetupButton.Enabled = (CLOSEBtn.Enabled = true));
			ProgressStateUI.Value = 0;
			if (File.Exists(XMLSource))
			{
				try
				{
					using (XmlReader xmlReader = XmlReader.Create(XMLSource))
					{
						while (xmlReader.Read())
						{
							if (xmlReader.IsStartElement())
							{
								switch (xmlReader.Name.ToString())
								{
									case "AMDGraphics":
										RADGraphics.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "HDAudioBus":
										hdabus.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "AMDCrashDMD":
										CrashDriver.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "PCIBridgeBus":
										PCIBus.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "AMDXE":
										XE.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "AMDHDAudio":
										AMDHDA.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "UCMUCSI":
										NaviUCSI.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "RadeonUSBLed":
										ledUSB.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "RadeonUI":
										RadeonSettingsUI.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "MSVCC":
										MSVSInstall.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "RyzenMasterSDK":
										RMSDK.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "AUEP":
										UserApps.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "RadeonUSBApp":
										LedUSBApp.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "CIM":
										CIMPacked.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "CCC":
										CNCbranch.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "UWPMode":
										InstallCCCMode.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "CCCEmb":
										UseUWPAppx.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "GDMode":
										LegacyModeSetup.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
									case "Noise":
										Noise.Checked = Convert.ToBoolean(xmlReader.ReadString().ToString());
										break;
								}
							}
							Console.WriteLine("");
						}
					}
				}
				catch
				{
					try
					{
						File.Delete(XMLSource);
					}
					catch
					{
					}
				}
			}
			SearchDriverProgram(false);
			SetTextBoxState();
			customTEXE.Text = "AMD Radeon Software Customize Setup v" + RSCVersion;
		}

		private void BWE_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try
			{
				// A value outside Minimum..Maximum throws ArgumentOutOfRangeException. The catch
				// drops that report and leaves the bar unchanged.
				ProgressStateUI.Value = e.ProgressPercentage;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any ID shorter than 21 characters leaves nameLength one past its length, so only IDs of
		/// 21 or more characters are actually cut.
		/// </summary>
		public string GPU_NameString(string InputID)
		{
			try
			{
				int nameLength = 21;
				// This caps the result at 21 characters. A 30-character ID leaves nameLength at 21 and
				// returns its first 21 characters. A 10-character ID ends with nameLength at 11, so
				// Substring throws and the whole ID is returned unchanged. A null ID throws at
				// Length and null is returned.
				for (int i = 21; i > InputID.Length; i--)
				{
					nameLength = i;
				}
				if (nameLength <= -1)
				{
					nameLength = 0;
				}
				string trimmedName = InputID;
				try
				{
					trimmedName = InputID.Substring(0, nameLength);
				}
				catch
				{
				}
				return trimmedName;
			}
			catch
			{
			}
			return InputID;
		}

		/// <summary>
		/// Creates the two-level ANR folder under System32 and returns if it still does not exist.
		/// Then, for each display path and each of the nine file names, it copies the file from the
		/// installer's driver package when the target is absent.
		/// </summary>
		public void AMDANRInstall()
		{
			string anrPath = "C:\\Windows\\System32\\AMD\\ANR";
			if (!Directory.Exists("C:\\Windows\\System32\\AMD"))
			{
				try
				{
					Directory.CreateDirectory("C:\\Windows\\System32\\AMD");
				}
				catch
				{
				}
			}
			if (!Directory.Exists(anrPath))
			{
				try
				{
					Directory.CreateDirectory(anrPath);
				}
				catch
				{
				}
			}
			if (!Directory.Exists(anrPath))
			{
				return;
			}
			string[] anrFiles = new string[]
			{
				"AMDNoiseSuppression.exe",
				"ANR-bgproc-Lib.dll",
				"anronnxlib.dll",
				"anrsvc.dll",
				"Default.anrcfg",
				"DirectML.dll",
				"onnxruntime.dll",
				"STLN_model.onnx",
				"STLN_modelv2.onnx"
			};
			// Order matters: a file already present at the target is skipped, so displayPathOut2
			// supplies each file it holds, and displayPathOut only fills the gaps. Existing
			// targets are never replaced, even though the copy's overwrite flag is true.
			string[] displayPaths = new string[] { displayPathOut2, displayPathOut };
			foreach (string displayPath in displayPaths)
			{
				foreach (string anrFile in anrFiles)
				{
					string targetFile = anrPath + "\\" + anrFile;
					if (!File.Exists(targetFile))
					{
						try
						{
							string sourceFile = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPath + "\\WT6A_INF\\amdfdans\\" + anrFile;
							if (File.Exists(sourceFile))
							{
								File.Copy(sourceFile, targetFile, true);
							}
						}
						catch
						{
						}
					}
				}
			}
		}
	}
}
