/*
 * Removes leftover GPU driver packages, services, registry values and scheduled tasks on Windows,
 * and drives an external vendor cleanup utility from the form. The RunClean entry points lock the
 * UI, make sure devcon.exe is unpacked, reset the flags shared with the timer handlers (StopRun,
 * AMDClrTool, SkippingMode, GPURemNum, GPUUninstallBool) and start a timer whose tick handler does
 * the work. When the external utility is chosen, AMDCleanupTool unpacks it and RunAMDCleanUpUti
 * launches it and starts StartAMDCleanupTool. That timer hands off to AMDCleanupToolRunning once
 * the utility process appears, and the second timer polls until the process is gone, then tidies
 * up and stores -90 in GPURemNum. StopRun seen at a tick of either timer cancels the run the same
 * way.
 */
using System;
using System.IO;
using System.Threading;
using System.Linq;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Management;
using System.ServiceProcess;

namespace CalveNex
{
    public partial class SACUtility : Form
	{
		/// <summary>
		/// Walks every driver-store package folder and removes each package whose INF matches one
		/// of seven fixed file names, then deletes a related service and its registry keys. One
		/// folder can hold several of the names, and each match is removed in turn. The service and
		/// registry steps sit after both try blocks, so they still run when listing the folders
		/// fails.
		/// </summary>
		public void NVIDIACleanup()
		{
			try
			{
				// Listing needs read access to the driver store; if it throws, the outer catch
				// skips all package removal but not the service steps below.
				string[] getDirectories = Directory.GetDirectories(@"C:\Windows\System32\DriverStore\FileRepository");
				if (getDirectories.Length > 0)
				{
					// This catch wraps the whole loop, so an exception escaping any one folder's
					// checks ends the scan for every later folder.
					try
					{
						for (int i = 0; i < getDirectories.Length; i++)
						{
							// Each INF check below follows the same pattern: log the folder index
							// and full INF path, resolve the published name, then run pnputil
							// through cmd.
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\nvhda.inf")))
							{
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA Azalia / HDMI Audio driver [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\nvhda.inf\r\n");
								try
								{
									// The placeholder token is swapped for the INF's published
									// name, and the quotes keep it as one pnputil argument.
									string str = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str = str.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\nvhda.inf")));
									// cmd /c runs the single pnputil command and exits; no window
									// is shown and the output is not captured.
									Process process = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str) }
									};
									process.Start();
									// Waits at most 8 seconds; Close only releases the handle, so
									// a pnputil still running past that keeps going while the loop
									// moves on.
									process.WaitForExit(8000);
									process.Close();
									// The 200 ms pause separates consecutive pnputil runs; the
									// same wait, Close and pause repeat for every INF name below.
									Thread.Sleep(200);
								}
								catch
								{
								}
							}
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\nvmoduletracker.inf"))) {
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NvModuleTracker Device [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\nvmoduletracker.inf\r\n");
								try
								{
									string str1 = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str1 = str1.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\nvmoduletracker.inf")));
									Process process1 = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str1) }
									};
									process1.Start();
									process1.WaitForExit(8000);
									process1.Close();
									Thread.Sleep(200);
								}
								catch
								{
								}
							}
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\NVSWCFilter.inf"))) {
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA SHIELD Wireless Controller Trackpad [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\NVSWCFilter.inf\r\n");
								try
								{
									string str2 = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str2 = str2.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\NVSWCFilter.inf")));
									Process process2 = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str2) }
									};
									process2.Start();
									process2.WaitForExit(8000);
									process2.Close();
									Thread.Sleep(200);
								}
								catch
								{
								}
							}
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\nvvad.inf"))) {
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA Virtual Audio Device (Wave Extensible) (WDM) [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\nvvad.inf\r\n");
								try
								{
									string str3 = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str3 = str3.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\nvvad.inf")));
									Process process3 = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str3) }
									};
									process3.Start();
									process3.WaitForExit(8000);
									process3.Close();
									Thread.Sleep(200);
								}
								catch
								{
								}
							}
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\nvvhci.inf"))) {
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVVHCI Enumerator Service [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\nvvhci.inf\r\n");
								try
								{
									string str4 = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str4 = str4.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\nvvhci.inf")));
									Process process4 = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str4) }
									};
									process4.Start();
									process4.WaitForExit(8000);
									process4.Close();
									Thread.Sleep(200);
								}
								catch
								{
								}
							}
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\nvpcf.inf"))) {
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA Platform Controllers and Framework [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\nvpcf.inf\r\n");
								try
								{
									string str5 = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str5 = str5.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\nvpcf.inf")));
									Process process5 = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str5) }
									};
									process5.Start();
									process5.WaitForExit(8000);
									process5.Close();
									Thread.Sleep(200);
								}
								catch
								{
								}
							}
							if (File.Exists(string.Concat(getDirectories[i].ToString(), "\\nvppc.inf")))
							{
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA USB Type-C Port Policy Controller [" + i.ToString() + "]\r\n");
								outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + i.ToString() + "] " + getDirectories[i].ToString() + "\\nvppc.inf\r\n");
								try
								{
									string str6 = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
									str6 = str6.Replace("UNINSTALLAMD", PublishedInfName(string.Concat(getDirectories[i].ToString(), "\\nvppc.inf")));
									Process process6 = new Process()
									{
										StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = string.Concat("/c ", str6) }
									};
									process6.Start();
									process6.WaitForExit(8000);
									process6.Close();
									Thread.Sleep(200);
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
			}
            catch
            { }
			// The service is stopped and deleted through sc first; each key below is then removed
			// under both ControlSet001 and CurrentControlSet, a pair repeated for four service
			// names.
			ServiceUninstall("NVDisplay.ContainerLocalSystem");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\NVDisplay.ContainerLocalSystem");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\NVDisplay.ContainerLocalSystem");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\NvModuleTracker");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\NvModuleTracker");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\nvvad_WaveExtensible");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\nvvad_WaveExtensible");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\nvvhci");
			KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\nvvhci");
		}

		/// <summary>
		/// Reads ProviderName from display-class instance keys and returns the first one that
		/// contains the vendor's name in any case, or an empty string when none matches. i runs 0
		/// to 9 and is appended to "000", so the keys read are 0000 through 0009.
		/// </summary>
		public string GetNVIDIAGPUnvlddmkm()
		{
			for (int i = 0; i < 10; i++) {
				try
				{
					// Registry.GetValue returns null when the key or value is missing, so the
					// provider name stays empty and the loop moves to the next index.
					object value = Registry.GetValue(string.Concat("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\000", i.ToString()), "ProviderName", null);
					string empty = string.Empty;
					if (value != null)
					{
						empty = value.ToString();
					}
					if (empty != string.Empty && empty.ToLower().Contains("nvidia"))
					{
						return empty;
					}
				}
				catch
				{
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Unpacks the embedded devcon resource to StartupPath\7z\devcon.exe only when that file is
		/// missing, creating the folder first. An existing file is kept as it is; folder or write
		/// failures are swallowed, so the file may still be absent afterwards.
		/// </summary>
		public void DeConInstall()
		{
			if (!File.Exists(string.Concat(Application.StartupPath, "\\7z\\devcon.exe")))
			{
				if (!Directory.Exists(string.Concat(Application.StartupPath, "\\7z")))
				{
					try
					{
						Directory.CreateDirectory(string.Concat(Application.StartupPath, "\\7z"));
					}
					catch
					{
					}
				}
				try
				{
					File.WriteAllBytes(string.Concat(Application.StartupPath, "\\7z\\devcon.exe"), Properties.Resources.devcon);
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Starts the path run by NVIDIAGPUCleanTimer: controls are locked, the shared flags are
		/// reset with AMDClrTool forced false, and the timer's tick handler carries on from here.
		/// </summary>
		public void RunCleanNV()
		{
			GPUType.Enabled = false;
			MoreGP.Enabled = false;
			GPUDevGP.Enabled = false;
			CloseBtn.Enabled = false;
			UninstallBtn.Enabled = false;
			DeConInstall();
			// The Cancel label follows the UI language; the button itself stays disabled here and
			// is re-enabled by later steps such as the cleanup-utility timers.
			if (Lang == "繁體中文")
			{
				CloseBtn.Text = "取消";
			}
			else
			{
				CloseBtn.Text = "Cancel";
			}
			// StopRun is cleared so that a cancel left over from an earlier run cannot end this
			// one at its first tick.
			SkippingMode = false;
			StopRun = false;
			AMDClrTool = false;
			GPURemNum = 0;
			GPUUninstallBool = false;
			CloseBtn.Enabled = false;
			NVIDIAGPUCleanTimer.Start();
		}

		/// <summary>
		/// Same setup as RunCleanNV, but asks the user whether to run the external cleanup utility
		/// and records the answer in AMDClrTool before starting AMDGPUCleanTimer.
		/// </summary>
		public void RunClean()
		{
			GPUType.Enabled = false;
			MoreGP.Enabled = false;
			GPUDevGP.Enabled = false;
			CloseBtn.Enabled = false;
			UninstallBtn.Enabled = false;
			DeConInstall();
			if (Lang == "繁體中文")
			{
				CloseBtn.Text = "取消";
			}
			else
			{
				CloseBtn.Text = "Cancel";
			}
			SkippingMode = false;
			StopRun = false;
			AMDClrTool = false;
			// Yes sets AMDClrTool true and No leaves it false.
			if (MessageBox.Show(AMDAdvInfo + "\r\n" + AMDSub, ACUTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				AMDClrTool = true;
			}
			else
			{
				AMDClrTool = false;
			}
			GPURemNum = 0;
			GPUUninstallBool = false;
			CloseBtn.Enabled = false;
			AMDGPUCleanTimer.Start();
		}

		/// <summary>
		/// Like RunCleanNV, but first stores the caller's flag in FastMode, which stays set on the
		/// form after this run.
		/// </summary>
		public void RunCleanNVFastMode(bool DisableActionMode)
		{
			this.FastMode = DisableActionMode;
			GPUType.Enabled = false;
			MoreGP.Enabled = false;
			GPUDevGP.Enabled = false;
			CloseBtn.Enabled = false;
			UninstallBtn.Enabled = false;
			DeConInstall();
			if (Lang == "繁體中文")
			{
				CloseBtn.Text = "取消";
			}
			else
			{
				CloseBtn.Text = "Cancel";
			}
			SkippingMode = false;
			StopRun = false;
			AMDClrTool = false;
			GPURemNum = 0;
			GPUUninstallBool = false;
			CloseBtn.Enabled = false;
			NVIDIAGPUCleanTimer.Start();
		}

		/// <summary>
		/// Fast path for AMDGPUCleanTimer without a prompt: AMDClrTool is false in SetupMode and
		/// otherwise copies AMDCleanupToolRun. Unlike the other entry points it does not reset
		/// SkippingMode, so the value from a previous run carries over.
		/// </summary>
		public void RunCleanFastMode(bool DisableActionMode)
		{
			this.FastMode = DisableActionMode;
			GPUType.Enabled = false;
			MoreGP.Enabled = false;
			GPUDevGP.Enabled = false;
			CloseBtn.Enabled = false;
			UninstallBtn.Enabled = false;
			DeConInstall();
			if (Lang == "繁體中文")
			{
				CloseBtn.Text = "取消";
			}
			else
			{
				CloseBtn.Text = "Cancel";
			}
			StopRun = false;
			if (Modetype == "SetupMode")
			{
				AMDClrTool = false;
			}
			else
			{
				AMDClrTool = AMDCleanupToolRun;
			}
			GPURemNum = 0;
			GPUUninstallBool = false;
			CloseBtn.Enabled = false;
			AMDGPUCleanTimer.Start();
		}

		/// <summary>
		/// Starts AMDGPUCleanTimer with SkippingMode on, FastMode off and the external utility not
		/// used.
		/// </summary>
		public void RunCleanFastModeRad()
		{
			GPUType.Enabled = false;
			MoreGP.Enabled = false;
			GPUDevGP.Enabled = false;
			CloseBtn.Enabled = false;
			UninstallBtn.Enabled = false;
			DeConInstall();
			if (Lang == "繁體中文")
			{
				CloseBtn.Text = "取消";
			}
			else
			{
				CloseBtn.Text = "Cancel";
			}
			SkippingMode = true;
			FastMode = false;
			StopRun = false;
			AMDClrTool = false;
			GPURemNum = 0;
			GPUUninstallBool = false;
			CloseBtn.Enabled = false;
			AMDGPUCleanTimer.Start();
		}
		
		/// <summary>
		/// First-stage poll after the utility setup is launched: it waits until
		/// AMDCleanupUtility.exe exists under the unpacked folder and a process of that name is
		/// running, then stops itself and starts AMDCleanupToolRunning. Until then each tick either
		/// cancels or does nothing.
		/// </summary>
		private void StartAMDCleanupToolTimer(object myObject, EventArgs myEventArgs)
		{
			// Cancel becomes usable once either stage timer is running.
			if (AMDCleanupToolRunning.Enabled || StartAMDCleanupTool.Enabled) {
				CloseBtn.Enabled = true;
			}
			// Cancel path, identical in both stages: kill both helper processes, stop both timers,
			// delete the unpacked folder, redetect, rescan devices and store -90 in GPURemNum, the
			// same value used on completion.
			if (StopRun)
			{
				KillApp("ATISetup.exe");
				KillApp("AMDCleanupUtility.exe");
				AMDClrTool = false;
				StopRun = false;
				StartAMDCleanupTool.Stop();
				AMDCleanupToolRunning.Stop();
				DelRootProgram("C:\\ProgramData\\AMDClr");
				RedectBtn_Click(null, null);
				ScanHardwareChange();
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Cleanup canceled!\r\n");
				GPURemNum = -90;
				return;
			}
			if (File.Exists("C:\\ProgramData\\AMDClr\\Bin64\\AMDCleanupUtility.exe")) {
				if (StopRun)
				{
					KillApp("ATISetup.exe");
					KillApp("AMDCleanupUtility.exe");
					AMDClrTool = false;
					StopRun = false;
					StartAMDCleanupTool.Stop();
					AMDCleanupToolRunning.Stop();
					DelRootProgram("C:\\ProgramData\\AMDClr");
					RedectBtn_Click(null, null);
					ScanHardwareChange();
					outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Cleanup canceled!\r\n");
					GPURemNum = -90;
				}
				else
				{
					// The file alone is not enough; handing off before the process is visible
					// would let the second stage see no process and report completion at once.
					if (AMDCleanupUtilityRunning())
					{
						StartAMDCleanupTool.Stop();
						AMDCleanupToolRunning.Start();
					}
				}
			}
		}

		/// <summary>
		/// Second-stage poll: while the utility process runs each tick does nothing; once no
		/// process of that name remains it deletes the unpacked folder, redetects, rescans devices,
		/// logs completion and stores -90 in GPURemNum.
		/// </summary>
		private void AMDCleanupToolTimer(object myObject, EventArgs myEventArgs)
		{
			if (AMDCleanupToolRunning.Enabled || StartAMDCleanupTool.Enabled) {
				CloseBtn.Enabled = true;
			}
			if (StopRun)
			{
				KillApp("ATISetup.exe");
				KillApp("AMDCleanupUtility.exe");
				AMDClrTool = false;
				StopRun = false;
				StartAMDCleanupTool.Stop();
				AMDCleanupToolRunning.Stop();
				DelRootProgram("C:\\ProgramData\\AMDClr");
				RedectBtn_Click(null, null);
				ScanHardwareChange();
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Cleanup canceled!\r\n");
				GPURemNum = -90;
				return;
			}
			// Completion is judged only by the process being absent, so any exit of the utility is
			// logged as completed.
			if (!AMDCleanupUtilityRunning())
			{
				AMDClrTool = false;
				StopRun = false;
				AMDCleanupToolRunning.Stop();
				DelRootProgram("C:\\ProgramData\\AMDClr");
				RedectBtn_Click(null, null);
				ScanHardwareChange();
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Cleanup completed!\r\n");
				GPURemNum = -90;
			}
		}

		/// <summary>
		/// With RunIt true, unpacks three embedded programs under C:\ProgramData\AMDClr, ends
		/// running installer or cleanup processes and launches the setup; with RunIt false it only
		/// stores -90 in GPURemNum and the external stage is skipped.
		/// </summary>
		public void AMDCleanupTool(bool RunIt)
		{
			if (RunIt)
			{
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Starting AMD Cleanup Utility!\r\n");
				if (!Directory.Exists("C:\\ProgramData\\AMDClr"))
				{
					try
					{
						Directory.CreateDirectory("C:\\ProgramData\\AMDClr");
					}
					catch
					{
					}
				}
				if (!Directory.Exists("C:\\ProgramData\\AMDClr\\Bin64"))
				{
					try
					{
						Directory.CreateDirectory("C:\\ProgramData\\AMDClr\\Bin64");
					}
					catch
					{
					}
				}
				try
				{
					// Each write has its own catch, so if one fails that file keeps whatever was
					// there and the other files are still written.
					File.WriteAllBytes("C:\\ProgramData\\AMDClr\\Bin64\\AMDCleanupUtility.exe", Properties.Resources.AMDCleanupUtility);
				}
				catch
				{
				}
				try
				{
					File.WriteAllBytes("C:\\ProgramData\\AMDClr\\Bin64\\ATISetup.exe", Properties.Resources.ATISetup);
				}
				catch
				{
				}
				try
				{
					File.WriteAllBytes("C:\\ProgramData\\AMDClr\\Setup.exe", Properties.Resources.Setup);
				}
				catch
				{
				}
				// GetProcessesByName takes names without .exe, while KillApp is given the file
				// name with it.
				Process[] processesByName = Process.GetProcessesByName("ATISetup");
				Process[] processArray = Process.GetProcessesByName("AMDCleanupUtility");
				Process[] processArray1 = Process.GetProcessesByName("AMDSoftwareInstaller");
				Process[] processArray2 = Process.GetProcessesByName("RadeonInstaller");
				// Both branches launch the setup; this check only decides whether the four process
				// names are killed first.
				if (processesByName.Length > 0 || processArray.Length > 0 || processArray1.Length > 0 || processArray2.Length > 0)
				{
					KillApp("ATISetup.exe");
					KillApp("AMDCleanupUtility.exe");
					KillApp("AMDSoftwareInstaller.exe");
					KillApp("RadeonInstaller.exe");
					RunAMDCleanUpUti();
				}
				else
				{
					RunAMDCleanUpUti();
				}
			}
			else
			{
				GPURemNum = -90;
			}
		}

		/// <summary>
		/// Launches Setup.exe with the uninstall-all argument and does not wait for it; Close only
		/// drops the handle. Cancel is enabled and the first-stage timer started even when the
		/// launch throws.
		/// </summary>
		private void RunAMDCleanUpUti()
		{
			string str = string.Empty;
			str = "-UNINSTALL ALL";
			Process process = new Process();
			try
			{
				process.StartInfo.FileName = "C:\\ProgramData\\AMDClr\\Setup.exe";
				process.StartInfo.Arguments = str;
				process.Start();
				process.Close();
			}
			catch
			{
			}
			CloseBtn.Enabled = true;
			StartAMDCleanupTool.Start();
		}

		/// <summary>
		/// Removes the noise-suppression autostart value from the machine Run key, then from each
		/// user hive's Run and StartupApproved\Run keys. User SIDs come from Sid values two levels
		/// below SOFTWARE\Microsoft\UserManager and are gathered in a ComboBox used only as a list.
		/// </summary>
		public void AMDNoiseSuppressionCleanup()
		{
			try
			{
				// CreateSubKey opens the Run key writable or creates it; DeleteValue with true
				// throws when the value is missing, and the catch ignores that.
				Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run").DeleteValue("AMDNoiseSuppression", true);
			}
			catch
			{
			}
			ComboBox comboBox = new ComboBox();
			try
			{
				RegistryKey registryKey = Registry.LocalMachine;
				registryKey = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\UserManager", true);
				string[] subKeyNames = registryKey.GetSubKeyNames();
				for (int i = 0; i < subKeyNames.Length; i++)
				{
					string str = subKeyNames[i];
					RegistryKey registryKey1 = Registry.LocalMachine;
					// RegistryKey.ToString gives the full key name with its hive prefix; stripping
					// HKEY_LOCAL_MACHINE\ lets the same key be reopened writable relative to
					// LocalMachine.
					registryKey1 = registryKey1.OpenSubKey(registryKey.OpenSubKey(str).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true);
					string[] strArrays = registryKey1.GetSubKeyNames();
					for (int j = 0; j < strArrays.Length; j++)
					{
						RegistryKey registryKey2 = registryKey1.OpenSubKey(strArrays[j]);
						string empty = string.Empty;
						try
						{
							// A subkey without Sid yields null, which Convert.ToString turns into
							// an empty string, so it is skipped below.
							empty = Convert.ToString(registryKey2.GetValue("Sid"));
						}
						catch
						{
						}
						if (empty != string.Empty)
						{
							// Items accepts duplicates, so a SID found under several keys is
							// processed more than once below.
							comboBox.Items.Add(empty);
						}
					}
				}
			}
			catch
			{
			}
			// A failure while collecting ends the scan but keeps the SIDs already found, and those
			// are still processed here.
			if (comboBox.Items.Count > 0)
			{
				for (int k = 0; k < comboBox.Items.Count; k++)
				{
					// Both the per-user Run key and its StartupApproved\Run counterpart are passed
					// to KillRegSubKey with the same value name.
					string str1 = string.Concat(new string[] { "HKEY_USERS\\", comboBox.Items[k].ToString(), "\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run" });
					string str2 = string.Concat(new string[] { "HKEY_USERS\\", comboBox.Items[k].ToString(), "\\Software\\Microsoft\\Windows\\CurrentVersion\\Run" });
					KillRegSubKey(str1, "AMDNoiseSuppression");
					KillRegSubKey(str2, "AMDNoiseSuppression");
				}
			}
		}

		/// <summary>
		/// Removes Windows Installer component keys under the LocalSystem user data whose value of
		/// a fixed name contains a fixed install path. Matching subkey names are gathered first,
		/// then each rebuilt full path is passed to KillReg.
		/// </summary>
		public void AMDComponentsCleanup()
		{
			bool isOkay = true;
			ComboBox comboBox = new ComboBox();
			try
			{
				RegistryKey registryKey = Registry.LocalMachine;
				registryKey = registryKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components", true);
				string[] subKeyNames = registryKey.GetSubKeyNames();
				for (int i = 0; i < subKeyNames.Length; i++)
				{
					string str = subKeyNames[i];
					if (isOkay)
					{
						RegistryKey registryKey1 = registryKey.OpenSubKey(str);
						string empty = string.Empty;
						try
						{
							// A missing value makes GetValue return null and ToString throw; the
							// catch leaves empty as an empty string, which never contains the
							// path.
							empty = registryKey1.GetValue("4C781A03A912B4F4CB3DC19D34437AEF").ToString();
						}
						catch
						{
						}
						string str1 = "C:\\Program Files\\AMD\\CNext\\CNext";
						// Both sides are lowered, so the match ignores case and also hits values
						// naming files deeper below that path.
						if (empty.ToLower().Contains(str1.ToLower()))
						{
							// The subkey's full name minus the Components prefix is just its own
							// name, which is used to rebuild the path for KillReg.
							comboBox.Items.Add(registryKey.OpenSubKey(str).ToString().Replace("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\", string.Empty));
						}
					}
				}
			}
			catch
			{
			}
			if (comboBox.Items.Count > 0)
			{
				for (int j = 0; j < comboBox.Items.Count; j++)
				{
					KillReg(string.Concat("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\", comboBox.Items[j].ToString()));
				}
			}
		}

		/// <summary>
		/// Reports whether any process named AMDCleanupUtility exists; an enumeration error counts
		/// as not running, which the second-stage timer reads as completion.
		/// </summary>
		public bool AMDCleanupUtilityRunning()
		{
			string str = "AMDCleanupUtility";
			if (str != string.Empty)
			{
				try
				{
					if (Process.GetProcessesByName(str).Length > 0)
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
		/// Deletes seven named scheduled tasks through SchTasks, with /f skipping the confirmation
		/// prompt. Each call has its own catch and a wait of at most one second, so a failing or
		/// slow call does not stop the rest.
		/// </summary>
		public void CleanUpTaskSch()
		{
			try
			{
				Process process = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"AMDInstallLauncher\" /f" }
				};
				process.Start();
				process.WaitForExit(1000);
				process.Close();
			}
			catch
			{
			}
			try
			{
				Process process1 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"AMDLinkUpdate\" /f" }
				};
				process1.Start();
				process1.WaitForExit(1000);
				process1.Close();
			}
			catch
			{
			}
			try
			{
				Process process2 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"ModifyLinkUpdate\" /f" }
				};
				process2.Start();
				process2.WaitForExit(1000);
				process2.Close();
			}
			catch
			{
			}
			try
			{
				Process process3 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"StartCN\" /f" }
				};
				process3.Start();
				process3.WaitForExit(1000);
				process3.Close();
			}
			catch
			{
			}
			try
			{
				Process process4 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"StartDVR\" /f" }
				};
				process4.Start();
				process4.WaitForExit(1000);
				process4.Close();
			}
			catch
			{
			}
			try
			{
				Process process5 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"AMDRyzenMasterSDKTask\" /f" }
				};
				process5.Start();
				process5.WaitForExit(1000);
				process5.Close();
			}
			catch
			{
			}
			try
			{
				Process process6 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"AMDScoSupportTypeUpdate\" /f" }
				};
				process6.Start();
				process6.WaitForExit(1000);
				process6.Close();
			}
			catch
			{
			}
			try
			{
				Process process7 = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\cmd.exe", Arguments = "/c SchTasks /delete /tn \"StartCNBM\" /f" }
				};
				process7.Start();
				process7.WaitForExit(1000);
				process7.Close();
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Stops the named service unless it is already stopped or stopping, waits half a second,
		/// then deletes it with sc. If the service cannot be queried the exception is ignored and
		/// sc is still run.
		/// </summary>
		public static void ServiceUninstall(string ServName)
		{
			string servName = ServName;
			try
			{
				ServiceController serviceController = new ServiceController(servName);
				if (serviceController.Status != ServiceControllerStatus.Stopped && serviceController.Status != ServiceControllerStatus.StopPending)
				{
					serviceController.Stop();
				}
			}
			catch
			{
			}
			Thread.Sleep(500);
			try
			{
				// Quotes are stripped so the name stays one quoted sc argument; a null name
				// becomes an empty one.
				string safeName = (servName ?? string.Empty).Replace("\"", string.Empty);
				Process process = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "C:\\Windows\\System32\\sc.exe", Arguments = string.Concat("delete \"", safeName, "\"") }
                };
                process.Start();
                // No timeout here, unlike the pnputil calls, so the caller blocks until sc exits.
                process.WaitForExit();
				process.Close();
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Runs pnputil /scan-devices and waits at most 8 seconds; a longer scan keeps running
		/// after Close.
		/// </summary>
		public void ScanHardwareChange()
		{
			try
			{
				Process process = new Process()
				{
					StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = "/c pnputil.exe /scan-devices" }
				};
				process.Start();
				process.WaitForExit(8000);
				process.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Climbs FolderCount levels up from inputPath and stops early at a root. Example:
		/// "C:\a\b\c" with 2 gives "C:\a"; with 5 it reaches "C:\" and returns that; a count of 0
		/// or less returns the input unchanged. If GetParent throws on an invalid path, the last
		/// path reached is returned.
		/// </summary>
		public string GetUpperDirectory(string inputPath, int FolderCount)
		{
			string parent = inputPath;
			try
			{
				for (int i = 0; i < FolderCount; i++)
				{
					if (Directory.GetParent(parent) != null)
					{
						parent = Directory.GetParent(parent).FullName;
					}
					else
					{
						return parent;
					}
				}
			}
			catch
			{
				return parent;
			}
			return parent;
		}
	}
}
