/*
 * Writes and reads the registry entries that a Radeon Software install relies on, extracts
 * archives, and connects several form controls to these actions. InstallCCCReg and
 * InstallRadeonUIReg write the same settings tree, except that only the first records a
 * ProductVersion. Both point a desktop context-menu handler at the CLSID that RadeonSoftwareMenu
 * builds under HKLM. Both find the display driver through getDevicePath, which searches the ATI
 * install package list and falls back to GetGPUPath. dvrPatcherProcess acts only for the
 * user-customized preset and sets ReLive flags by running REG ADD through cmd.exe, one process at
 * a time.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Linq;
using Microsoft.Win32;
using System.Management;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.VisualStyles;
using System.ServiceProcess;
using System.IO.Compression;

namespace CalveNex
{
	public partial class SetupControl : Form
	{
		/// <summary>
		/// Extracts the archive at ccc2Path into ccc2Temp and blocks the caller until extraction
		/// ends. Either timer may be null. Non-null timers are stopped first so their ticks cannot
		/// run while the extractor works. They are restarted afterwards whether or not the
		/// extraction succeeded.
		/// </summary>
		public void ZIPInstall(string ccc2Path, string ccc2Temp, System.Windows.Forms.Timer ProcessTimerApp, System.Windows.Forms.Timer SyncProgressApp)
		{
			if (ProcessTimerApp != null)
			{
				ProcessTimerApp.Stop();
			}
			if (SyncProgressApp != null)
			{
				SyncProgressApp.Stop();
			}
			// The work runs on a separate thread, but the Join below makes the whole method
			// synchronous for its caller.
			ZIPInstallProcess = new Thread(() => {
				try
				{
					// The arguments use 7-Zip command-line syntax: x extracts with full paths, -y
					// answers yes to every prompt, -aos skips files that already exist in the
					// target, and -o sets the output folder. For example, ccc2Path D:\a.zip and
					// ccc2Temp D:\t give x "D:\a.zip" -y -aos -o"D:\t\".
					string pp = App7z;
					string uu = "x \"" + ccc2Path + "\" -y -aos -o\"" + ccc2Temp + "\\\"";
					Process cp = new Process()
					{
						StartInfo = new ProcessStartInfo()
						{
							FileName = pp,
							Arguments = uu,
							WindowStyle = ProcessWindowStyle.Hidden
						}
					};
					cp.Start();
					// Waits for the extractor to exit. The exit code is not read, so a failed
					// extraction looks the same as a successful one.
					cp.WaitForExit();
					cp.Close();
					try
					{
						// The thread asks to abort itself once the extractor has closed. Whatever
						// that request raises is caught, and the thread ends either way, which
						// releases the Join.
						ZIPInstallProcess.Abort();
					}
					catch
					{

					}
				}
				catch
				{
					try
					{
						ZIPInstallProcess.Abort();
					}
					catch
					{

					}
				}
			});
			ZIPInstallProcess.Start();
			// Holds the calling thread, usually the UI thread, until the extractor thread has
			// finished.
			ZIPInstallProcess.Join();
			if (ProcessTimerApp != null)
			{
				ProcessTimerApp.Start();
			}
			if (SyncProgressApp != null)
			{
				SyncProgressApp.Start();
			}
		}
		/// <summary>
		/// Rebuilds the HKLM class registration for the CLSID that InstallCCCReg and
		/// InstallRadeonUIReg name as a desktop-background context-menu handler. The old tree is
		/// deleted first, so stale subkeys from an earlier registration do not survive.
		/// </summary>
		public void RadeonSoftwareMenu()
		{
			try
			{
				// DeleteSubKeyTree throws when the key does not exist yet, as on a first install.
				// That case is ignored so the rebuild below still runs.
				Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}");
			}
			catch
			{
			}
			// CreateSubKey opens the key if it exists and creates it otherwise. Each call below
			// therefore both creates the subkey and returns a handle for its default value.
			RegistryKey ACEApp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}");
			ACEApp.SetValue(string.Empty, "SimpleShlExt Class");
			RegistryKey ACESub = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}\InprocServer32");
			ACESub.SetValue("ThreadingModel", "Apartment");
			RegistryKey ACESubA = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}\ProgID");
			ACESubA.SetValue(string.Empty, "Radeon Context Menu");
			// Programmable is only created. Its presence is the entry; it holds no value.
			RegistryKey ACESubB = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}\Programmable");
			RegistryKey ACESubC = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}\TypeLib");
			ACESubC.SetValue(string.Empty, "{5E2121EE-0300-11D4-8D3B-444553540000}");
			RegistryKey ACESubD = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Classes\CLSID\{5E2121EE-0300-11D4-8D3B-444553540000}\VersionIndependentProgID");
			ACESubD.SetValue(string.Empty, "Radeon Context Menu");
		}
		/// <summary>
		/// Writes the Radeon Software settings: empty HKCU ACE settings keys, fixed install
		/// metadata under HKLM ATI Technologies\Install\CNext, a context-menu handler, and launcher
		/// values under HKLM SOFTWARE\AMD\CN. Writing to HKLM and HKCR needs administrator rights;
		/// a denied write throws out of this method. It differs from InstallRadeonUIReg only in the
		/// ProductVersion value, so changes to shared values must be made in both.
		/// </summary>
		public void InstallCCCReg()
		{
			// Several of these keys only need to exist and receive no values, so their handles go
			// unused.
			RegistryKey HKCU_Root = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings");
			RegistryKey HKCU_Root_1 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\ADL");
			RegistryKey HKCU_Root_2 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\ADL\\AppProfiles");
			HKCU_Root_2.SetValue("AplReloadCounter", 0);
			RegistryKey HKCU_Root_4 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\ADL\\MaxCofuncPaths");
			RegistryKey HKCU_Root_5 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\Runtime");
			HKCU_Root_5.SetValue("Language", string.Empty);
			RegistryKey ACE_Root = Registry.LocalMachine.CreateSubKey("Software\\ATI Technologies\\Install\\CNext");
			ACE_Root.SetValue("VerMSI", "5.00", RegistryValueKind.String);
			ACE_Root.SetValue("AdminUser", "1", RegistryValueKind.String);
			ACE_Root.SetValue("WindowsBuild", "9600", RegistryValueKind.String);
			ACE_Root.SetValue("SysLanguageID", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("ServicePackLvl", "0", RegistryValueKind.String);
			ACE_Root.SetValue("ServicePackMinor", "0", RegistryValueKind.String);
			ACE_Root.SetValue("WinNT", "603", RegistryValueKind.String);
			ACE_Root.SetValue("Win64", "603", RegistryValueKind.String);
			ACE_Root.SetValue("InstallDir", "C:\\Program Files\\AMD\\", RegistryValueKind.String);
			ACE_Root.SetValue("ProductLang", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("ReplacedFiles", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("UILevel", "2", RegistryValueKind.String);
			ACE_Root.SetValue("LogonUser", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("UserLangID", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("SupportNET4", "Yes", RegistryValueKind.String);
			try
			{
				// CheckUWP reads the version from the package manifest in the ccc-next64 folder
				// next to the executable. If it throws, for example because the manifest is
				// missing, the catch writes the same product text without a version in
				// parentheses.
				ACE_Root.SetValue("ProductVersion", "Microsoft Store UWP (" + CheckUWP(Application.StartupPath + "\\ccc-next64\\AppxManifest.xml") + ")", RegistryValueKind.String);
			}
			catch
			{
				ACE_Root.SetValue("ProductVersion", "Microsoft Store UWP", RegistryValueKind.String);
			}
			ACE_Root.SetValue("ProductName", "AMD Settings", RegistryValueKind.String);
			ACE_Root.SetValue("Location", "C:\\Program Files\\AMD\\CNext\\CNext", RegistryValueKind.String);
			// The handler entry and the Approved entry both carry the CLSID that
			// RadeonSoftwareMenu registers, so the three must use the same GUID.
			RegistryKey ACE_Reg_3 = Registry.ClassesRoot.CreateSubKey(@"Directory\Background\shellex\ContextMenuHandlers\ACE");
			ACE_Reg_3.SetValue(string.Empty, "{5E2121EE-0300-11D4-8D3B-444553540000}");
			RegistryKey ACE6_Reg_3 = Registry.ClassesRoot.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved");
			ACE6_Reg_3.SetValue("{5E2121EE-0300-11D4-8D3B-444553540000}", "Catalyst Context Menu extension", RegistryValueKind.String);
			RegistryKey ACE_Launcher = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\AMD\CN");
			// getDevicePath is called twice and searches the registry each time. The launcher key
			// gets a DWORD named after the driver GUID, set to 1, only when a device path is found
			// and CheckGUID returns a non-empty GUID. If a path is found but no GUID comes back,
			// nothing is written and the fallback below is not tried.
			if (getDevicePath() != string.Empty)
			{
				string GUIDs = string.Empty;
				GUIDs = CheckGUID(getDevicePath());
				if (GUIDs != string.Empty)
				{
					ACE_Launcher.SetValue(GUIDs, 1, RegistryValueKind.DWord);
					outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Find the device registry - " + GUIDs + "\r\n");
				}
			}
			else
			{
				// With no device path, the GUID is taken from the INF selected in the custom
				// installer folder. Its path is built as
				// CustomInstallerPath\Packages\Drivers\displayPathOut\WT6A_INF\DriverPackageINFFile.
				// Any failure skips the entry silently.
				try
				{
					ACE_Launcher.SetValue(CheckGUID(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + DriverPackageINFFile.Text), 1, RegistryValueKind.DWord);
				}
				catch
				{

				}
			}
			// These fixed launcher values are written on every run, whether or not a GUID entry
			// was added above.
			ACE_Launcher.SetValue("InstallDir", "C:\\Program Files\\AMD\\CNext\\CNext\\", RegistryValueKind.String);
			ACE_Launcher.SetValue("Benchmark", "false", RegistryValueKind.String);
			ACE_Launcher.SetValue("UnloadDelay", 300, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("MemorySizeTreshold", 200, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("color_mapping_runtime_component_NA", "true", RegistryValueKind.String);
			ACE_Launcher.SetValue("CollectGIData", 0, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("InitDelay", 60, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("OpenVRDir", "C:\\Program Files\\AMD\\\\WVR\\OpenVR\\bin", RegistryValueKind.String);
			ACE_Launcher.SetValue("CNBrandingInstallDir", "C:\\Program Files\\AMD\\CNext\\CNBranding\\", RegistryValueKind.String);
			ACE_Launcher.SetValue("Adrenalin", "True", RegistryValueKind.String);
		}
		/// <summary>
		/// Writes the same keys and values as InstallCCCReg, including the GUID lookup and its
		/// fallback, but leaves out ProductVersion. Any ProductVersion already present is therefore
		/// left as it was.
		/// </summary>
		public void InstallRadeonUIReg()
		{
			RegistryKey HKCU_Root = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings");
			RegistryKey HKCU_Root_1 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\ADL");
			RegistryKey HKCU_Root_2 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\ADL\\AppProfiles");
			HKCU_Root_2.SetValue("AplReloadCounter", 0);
			RegistryKey HKCU_Root_4 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\ADL\\MaxCofuncPaths");
			RegistryKey HKCU_Root_5 = Registry.CurrentUser.CreateSubKey("Software\\ATI\\ACE\\Settings\\Runtime");
			HKCU_Root_5.SetValue("Language", string.Empty);
			RegistryKey ACE_Root = Registry.LocalMachine.CreateSubKey("Software\\ATI Technologies\\Install\\CNext");
			ACE_Root.SetValue("VerMSI", "5.00", RegistryValueKind.String);
			ACE_Root.SetValue("AdminUser", "1", RegistryValueKind.String);
			ACE_Root.SetValue("WindowsBuild", "9600", RegistryValueKind.String);
			ACE_Root.SetValue("SysLanguageID", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("ServicePackLvl", "0", RegistryValueKind.String);
			ACE_Root.SetValue("ServicePackMinor", "0", RegistryValueKind.String);
			ACE_Root.SetValue("WinNT", "603", RegistryValueKind.String);
			ACE_Root.SetValue("Win64", "603", RegistryValueKind.String);
			ACE_Root.SetValue("InstallDir", "C:\\Program Files\\AMD\\", RegistryValueKind.String);
			ACE_Root.SetValue("ProductLang", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("ReplacedFiles", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("UILevel", "2", RegistryValueKind.String);
			ACE_Root.SetValue("LogonUser", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("UserLangID", string.Empty, RegistryValueKind.String);
			ACE_Root.SetValue("SupportNET4", "Yes", RegistryValueKind.String);
			ACE_Root.SetValue("ProductName", "AMD Settings", RegistryValueKind.String);
			ACE_Root.SetValue("Location", "C:\\Program Files\\AMD\\CNext\\CNext", RegistryValueKind.String);
			RegistryKey ACE_Reg_3 = Registry.ClassesRoot.CreateSubKey(@"Directory\Background\shellex\ContextMenuHandlers\ACE");
			ACE_Reg_3.SetValue(string.Empty, "{5E2121EE-0300-11D4-8D3B-444553540000}");
			RegistryKey ACE6_Reg_3 = Registry.ClassesRoot.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved");
			ACE6_Reg_3.SetValue("{5E2121EE-0300-11D4-8D3B-444553540000}", "Catalyst Context Menu extension", RegistryValueKind.String);
			RegistryKey ACE_Launcher = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\AMD\CN");
			if (getDevicePath() != string.Empty)
			{
				string GUIDs = string.Empty;
				GUIDs = CheckGUID(getDevicePath());
				if (GUIDs != string.Empty)
				{
					ACE_Launcher.SetValue(GUIDs, 1, RegistryValueKind.DWord);
					outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Find the device registry - " + GUIDs + "\r\n");
				}
			}
			else
			{
				try
				{
					ACE_Launcher.SetValue(CheckGUID(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + DriverPackageINFFile.Text), 1, RegistryValueKind.DWord);
				}
				catch
				{

				}
			}
			ACE_Launcher.SetValue("InstallDir", "C:\\Program Files\\AMD\\CNext\\CNext\\", RegistryValueKind.String);
			ACE_Launcher.SetValue("Benchmark", "false", RegistryValueKind.String);
			ACE_Launcher.SetValue("UnloadDelay", 300, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("MemorySizeTreshold", 200, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("color_mapping_runtime_component_NA", "true", RegistryValueKind.String);
			ACE_Launcher.SetValue("CollectGIData", 0, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("InitDelay", 60, RegistryValueKind.DWord);
			ACE_Launcher.SetValue("OpenVRDir", "C:\\Program Files\\AMD\\\\WVR\\OpenVR\\bin", RegistryValueKind.String);
			ACE_Launcher.SetValue("CNBrandingInstallDir", "C:\\Program Files\\AMD\\CNext\\CNBranding\\", RegistryValueKind.String);
			ACE_Launcher.SetValue("Adrenalin", "True", RegistryValueKind.String);
		}
		/// <summary>
		/// Returns the driver-store INF path of the first package under HKLM ATI
		/// Technologies\Install\Packages whose ProductName, PackageName and PackageDescription all
		/// contain "Display". Otherwise it returns whatever GetGPUPath gives. For example, a
		/// package with ProductName "AMD Display Driver", PackageName "Display" and
		/// PackageDescription "Display Driver" returns its DrvStoreInfPath.
		/// </summary>
		public string getDevicePath()
		{
			try
			{
				// If the Packages key is missing, OpenSubKey returns null and the call on it
				// throws. The catch then sends control to the GetGPUPath fallback.
				string[] getADLL = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ATI Technologies\Install\Packages").GetSubKeyNames();
				if (getADLL != null || getADLL.Length != 0)
				{
					foreach (string DD in getADLL)
					{
						Object IP1 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI Technologies\Install\Packages\" + DD.ToString(), "DrvStoreInfPath", null);
						Object IP2 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI Technologies\Install\Packages\" + DD.ToString(), "ProductName", null);
						Object IP3 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI Technologies\Install\Packages\" + DD.ToString(), "PackageName", null);
						Object IP4 = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\ATI Technologies\Install\Packages\" + DD.ToString(), "PackageDescription", null);
						// Packages without a DrvStoreInfPath value are skipped. The "Display" test
						// is case-sensitive, so "display" would not match.
						if (IP1 != null)
						{
							if (IP2.ToString().Contains("Display") && IP3.ToString().Contains("Display") && IP4.ToString().Contains("Display"))
							{
								return IP1.ToString();
							}
						}
					}
				}
			}
			catch
			{

			}
			// Reached when no package matched or when any read threw. An exception in the middle
			// of the loop abandons the remaining packages.
			return GetGPUPath();
		}
		void abtGB_Enter(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Opens the AMDMixer dialog only when the custom installer folder holds Setup.exe and the
		/// WT6A_INF folder for displayPathOut. The INF chosen in InfFilesListValue must also exist,
		/// and CheckGPUDriverRequire must name a subfolder of WT6A_INF that exists.
		/// </summary>
		void AMDPreviewDrivers_Click(object sender, EventArgs e)
		{
			if (File.Exists(CustomInstallerPath.Text + "\\Setup.exe") && Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF"))
			{
				string INFPaths = string.Empty;
				try
				{
					// With no INF selected, SelectedItem is null and this line throws. INFPaths
					// then stays empty, File.Exists below returns false, and the error message is
					// shown.
					INFPaths = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString();
				}
				catch
				{

				}
				// CheckGPUDriverRequire is evaluated here and again when building the dialog, so
				// both calls must return the same folder name.
				if (File.Exists(INFPaths) && Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(INFPaths)))
				{
					AMDMixer amd = new AMDMixer(this, CustomInstallerPath.Text + "\\Setup.exe", CheckGPUDriverRequire(INFPaths), displayPathOut, AMDPreviewDrivers.Text);
					amd.ShowDialog();
				}
				else
				{
					MessageBox.Show("Oops~~ AMD Radeon Software installer file does not exist.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				MessageBox.Show("Oops~~ AMD Radeon Software installer file does not exist.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}
		/// <summary>
		/// Returns where Radeon Software is installed. It prefers Location under HKLM ATI
		/// Technologies\Install\CNext, then InstallDir under HKLM SOFTWARE\AMD\CN, and returns an
		/// empty string if neither is set. After InstallCCCReg the result is C:\Program
		/// Files\AMD\CNext\CNext with no trailing backslash. If only the AMD\CN key exists, the
		/// result ends with a backslash.
		/// </summary>
		public string getRadeonPath()
		{
			try
			{
				RegistryKey RadeonPaths = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ATI Technologies\Install\CNext");
				RegistryKey RadeonDriver = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\AMD\CN");
				string IS1 = string.Empty;
				try
				{
					// A missing key makes OpenSubKey return null, so GetValue throws and IS1 stays
					// empty. A missing value gives null, which Convert.ToString turns into an
					// empty string.
					IS1 = System.Convert.ToString(RadeonPaths.GetValue("Location"));
				}
				catch
				{

				}
				string IS2 = string.Empty;
				try
				{
					IS2 = System.Convert.ToString(RadeonDriver.GetValue("InstallDir"));
				}
				catch
				{

				}
				if (!string.IsNullOrEmpty(IS1))
				{
					return IS1;
				}
				else if (!string.IsNullOrEmpty(IS2))
				{
					return IS2;
				}
				return string.Empty;
			}
			catch
			{
			}
			return string.Empty;
		}
		void dvrPatcher_CheckedChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// Makes disabling ReLive and patching it mutually exclusive. Checking disReLive unchecks
		/// and greys out dvrPatcher. Unchecking disReLive only re-enables dvrPatcher and leaves it
		/// unchecked. Because dvrPatcherProcess tests dvrPatcher first, this keeps the disable
		/// branch reachable.
		/// </summary>
		void disReLive_CheckedChanged(object sender, EventArgs e)
		{
			if (disReLive.Checked)
			{
				dvrPatcher.Checked = dvrPatcher.Enabled = false;
			}
			else
			{
				dvrPatcher.Enabled = true;
			}
		}
		void oclUIBtn_Click(object sender, EventArgs e)
		{
			// The second argument is true here, where the form is shown modally. The ULPS handlers
			// below pass false and call a single method without showing the form.
			AMDOpenCLFixed amd = new AMDOpenCLFixed(this, true);
			amd.ShowDialog();
		}
		/// <summary>
		/// Deletes the folder selected in CCCListFolder under CCCPath, then searches again for
		/// driver programs. It needs a non-empty list, a selection, and a folder that exists on
		/// disk.
		/// </summary>
		void DelBtn_Click(object sender, EventArgs e)
		{
			if (CCCListFolder.Items.Count > 0)
			{
				if (CCCListFolder.SelectedIndex > -1)
				{
					if (Directory.Exists(CCCPath + "\\" + CCCListFolder.SelectedItem.ToString()))
					{
						// The locals refer to the same controls as the fields. Assigning Enabled
						// through them disables the buttons and boxes while the delete and search
						// run. This method does not re-enable them.
						Button AutoSearchBtn = AutoSearch;
						Button OpenAMDFilesButton = OpenAMDFilesBtn;
						Button DelCMDBtn = DelCMD;
						Button DelBtnBtn = DelBtn;
						Button ReSearcherBtn = ReSearcher;
						Button DevReloadBtn = DevReload;
						Button DelDevBtn = DelDev;
						Button RefreshPathBtnn = RefreshPathBtn;
						RadeonItemsPackage.Enabled = FakePreviousBox.Enabled = RefreshPathBtnn.Enabled = DelDevBtn.Enabled = DevReloadBtn.Enabled = ReSearcherBtn.Enabled = DelBtnBtn.Enabled = DelCMDBtn.Enabled = OpenAMDFilesButton.Enabled = AutoSearchBtn.Enabled = false;
						string SelectPath = string.Empty;
						try
						{
							SelectPath = CCCPath + "\\" + CCCListFolder.SelectedItem.ToString();
						}
						catch
						{

						}
						if (SelectPath != string.Empty)
						{
							DelRootProgram(SelectPath);
						}
						// The search runs even when SelectPath stayed empty and nothing was
						// deleted.
						SearchDriverProgram(false);
					}
				}
			}
		}
		void RPLRBtn_Click(object sender, EventArgs e)
		{
			RadeonDRLP radeondrlp = new RadeonDRLP();
			radeondrlp.ShowDialog();
		}
		void ResetULPS_Click(object sender, EventArgs e)
		{
			AMDOpenCLFixed amd = new AMDOpenCLFixed(this, false);
			amd.AutoResetULPS();
		}
		/// <summary>
		/// Both ULPS handlers create AMDOpenCLFixed without showing it and call one method directly
		/// on it.
		/// </summary>
		void TryDisableULPS_Click(object sender, EventArgs e)
		{
			AMDOpenCLFixed amd = new AMDOpenCLFixed(this, false);
			amd.AutoDisULPS();
		}
		/// <summary>
		/// Writes the ReLive flags only when the preset box selects "Customize Radeon features by
		/// user". Any other choice leaves the registry untouched, including the CalveNex defaults
		/// entry. dvrPatcher sets the flags to 1 and disReLive sets them to 0; when neither is
		/// checked, nothing happens. Each write launches cmd.exe /c REG ADD and waits for it before
		/// the next write. Failures and exit codes are ignored.
		/// </summary>
		public void dvrPatcherProcess()
		{
			if (!CustomRadeonPreset.SelectedItem.ToString().Equals("Ignore, use CalveNex defaults"))
			{
				bool keepGoing = false;
				if (CustomRadeonPreset.Items.Count > 0 && CustomRadeonPreset.SelectedItem.ToString().Equals("Customize Radeon features by user"))
				{
					keepGoing = true;
				}
				if (keepGoing)
				{
					if (dvrPatcher.Checked)
					{
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Enabling Radeon ReLive (Record && Stream) Feature...\r\n");
						// Visits the adapter instance subkeys 0000 to 0099 under the device class
						// key. i = 7 gives "0007" and i = 42 gives "0042". The initial "00" is
						// always replaced, and instances numbered 0100 or above are never visited.
						for (int i = 0; i < 100; i++)
						{
							string DVR_Path = "00";
							if (i <= 9)
							{
								DVR_Path = "000" + i.ToString();
							}
							else
							{
								DVR_Path = "00" + i.ToString();
							}
							try
							{
								// Missing instance numbers return null and are skipped, so gaps in
								// the numbering do not stop the loop.
								RegistryKey DVR_Device = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}\" + DVR_Path);
								if (DVR_Device != null)
								{
									try
									{
										string DVRDevice = string.Empty;
										try
										{
											DVRDevice = System.Convert.ToString(DVR_Device.GetValue("InfSection"));
										}
										catch
										{

										}
										// Only instances whose InfSection contains ati2mtag,
										// compared case-insensitively, get the per-device flags. A
										// missing InfSection gives an empty string, which never
										// matches.
										if (DVRDevice.ToLower().Contains("ati2mtag"))
										{
											try
											{
												// REGVALUE and REGNUMBER are placeholders replaced
												// below. For instance 0001 the command becomes REG
												// ADD
												// "HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}\0001"
												// /f /v "DVRInstallEligible" /t REG_DWORD /d 1. The
												// /f switch overwrites an existing value without
												// prompting.
												string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DVRInstallEligible\" /t REG_DWORD /d REGNUMBER";
												DVRKey = DVRKey.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + DVR_Path);
												DVRKey = DVRKey.Replace("REGNUMBER", "1");
												Process DVRCMD2 = new Process()
												{
													StartInfo = new ProcessStartInfo()
													{
														UseShellExecute = false,
														CreateNoWindow = true,
														WindowStyle = ProcessWindowStyle.Hidden,
														FileName = "cmd.exe",
														Arguments = "/c " + DVRKey,
													}
												};
												DVRCMD2.Start();
												// Waiting keeps the REG ADD processes sequential, so
												// only one runs at a time.
												DVRCMD2.WaitForExit();
												DVRCMD2.Close();
											}
											catch
											{
											}
											try
											{
												string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DVRTrackingEnabledBuild\" /t REG_DWORD /d REGNUMBER";
												DVRKey = DVRKey.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + DVR_Path);
												DVRKey = DVRKey.Replace("REGNUMBER", "1");
												Process DVRCMD3 = new Process()
												{
													StartInfo = new ProcessStartInfo()
													{
														UseShellExecute = false,
														CreateNoWindow = true,
														WindowStyle = ProcessWindowStyle.Hidden,
														FileName = "cmd.exe",
														Arguments = "/c " + DVRKey,
													}
												};
												DVRCMD3.Start();
												DVRCMD3.WaitForExit();
												DVRCMD3.Close();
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
							catch
							{

							}
						}
						// After the per-device flags, DvrEnabled is set in HKLM and then in HKCU.
						// The HKCU write lands in the profile of the account running this program.
						try
						{
							string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DvrEnabled\" /t REG_DWORD /d REGNUMBER";
							DVRKey = DVRKey.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\DVR");
							DVRKey = DVRKey.Replace("REGNUMBER", "1");
							Process DVRCMD4 = new Process()
							{
								StartInfo = new ProcessStartInfo()
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									WindowStyle = ProcessWindowStyle.Hidden,
									FileName = "cmd.exe",
									Arguments = "/c " + DVRKey,
								}
							};
							DVRCMD4.Start();
							DVRCMD4.WaitForExit();
							DVRCMD4.Close();
						}
						catch
						{
						}
						try
						{
							string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DvrEnabled\" /t REG_DWORD /d REGNUMBER";
							DVRKey = DVRKey.Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\DVR");
							DVRKey = DVRKey.Replace("REGNUMBER", "1");
							Process DVRCMD5 = new Process()
							{
								StartInfo = new ProcessStartInfo()
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									WindowStyle = ProcessWindowStyle.Hidden,
									FileName = "cmd.exe",
									Arguments = "/c " + DVRKey,
								}
							};
							DVRCMD5.Start();
							DVRCMD5.WaitForExit();
							DVRCMD5.Close();
						}
						catch
						{
						}
						// This message is logged even if every REG ADD above failed, because their
						// failures are swallowed.
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "Info: Radeon ReLive (Record && Stream) Feature Patched！\r\n");
					}
					else if (disReLive.Checked)
					{
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Radeon ReLive (Record && Stream) Feature...\r\n");
						// Mirrors the enable loop over the same 0000 to 0099 instances but writes
						// 0 to DVRInstallEligible and DVRTrackingEnabledBuild. Changes to the key
						// path or value names must be made in both branches.
						for (int i = 0; i < 100; i++)
						{
							string DVR_Path = "00";
							if (i <= 9)
							{
								DVR_Path = "000" + i.ToString();
							}
							else
							{
								DVR_Path = "00" + i.ToString();
							}
							try
							{
								RegistryKey DVR_Device = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}\" + DVR_Path);
								if (DVR_Device != null)
								{
									try
									{
										string DVRDevice = string.Empty;
										try
										{
											DVRDevice = System.Convert.ToString(DVR_Device.GetValue("InfSection"));
										}
										catch
										{

										}
										if (DVRDevice.ToLower().Contains("ati2mtag"))
										{
											try
											{
												string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DVRInstallEligible\" /t REG_DWORD /d REGNUMBER";
												DVRKey = DVRKey.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + DVR_Path);
												DVRKey = DVRKey.Replace("REGNUMBER", "0");
												Process DVRCMD2 = new Process()
												{
													StartInfo = new ProcessStartInfo()
													{
														UseShellExecute = false,
														CreateNoWindow = true,
														WindowStyle = ProcessWindowStyle.Hidden,
														FileName = "cmd.exe",
														Arguments = "/c " + DVRKey,
													}
												};
												DVRCMD2.Start();
												DVRCMD2.WaitForExit();
												DVRCMD2.Close();
											}
											catch
											{
											}
											try
											{
												string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DVRTrackingEnabledBuild\" /t REG_DWORD /d REGNUMBER";
												DVRKey = DVRKey.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + DVR_Path);
												DVRKey = DVRKey.Replace("REGNUMBER", "0");
												Process DVRCMD3 = new Process()
												{
													StartInfo = new ProcessStartInfo()
													{
														UseShellExecute = false,
														CreateNoWindow = true,
														WindowStyle = ProcessWindowStyle.Hidden,
														FileName = "cmd.exe",
														Arguments = "/c " + DVRKey
													}
												};
												DVRCMD3.Start();
												DVRCMD3.WaitForExit();
												DVRCMD3.Close();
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
							catch
							{

							}
						}
						// Clears DvrEnabled in HKLM and HKCU, undoing the two writes of the enable
						// branch.
						try
						{
							string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DvrEnabled\" /t REG_DWORD /d REGNUMBER";
							DVRKey = DVRKey.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\DVR");
							DVRKey = DVRKey.Replace("REGNUMBER", "0");
							Process DVRCMD4 = new Process()
							{
								StartInfo = new ProcessStartInfo()
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									WindowStyle = ProcessWindowStyle.Hidden,
									FileName = "cmd.exe",
									Arguments = "/c " + DVRKey
								}
							};
							DVRCMD4.Start();
							DVRCMD4.WaitForExit();
							DVRCMD4.Close();
						}
						catch
						{
						}
						try
						{
							string DVRKey = "REG ADD \"REGVALUE\" /f /v \"DvrEnabled\" /t REG_DWORD /d REGNUMBER";
							DVRKey = DVRKey.Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\DVR");
							DVRKey = DVRKey.Replace("REGNUMBER", "0");
							Process DVRCMD5 = new Process()
							{
								StartInfo = new ProcessStartInfo()
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									WindowStyle = ProcessWindowStyle.Hidden,
									FileName = "cmd.exe",
									Arguments = "/c " + DVRKey
								}
							};
							DVRCMD5.Start();
							DVRCMD5.WaitForExit();
							DVRCMD5.Close();
						}
						catch
						{

						}
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "Info: Radeon ReLive (Record && Stream) Feature Disabled！\r\n");
					}
				}
			}
		}
	}
}
