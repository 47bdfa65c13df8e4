/*
 * Shows a fixed-size dialog that finds AMD display adapters in the registry, reads which DirectX
 * 11 driver DLL set and user-mode driver profile each adapter is registered with, and rewrites
 * those registrations by running generated cmd.exe scripts. Construction fills two parallel lists,
 * one of hidden Enum paths and one of display names, then restores the adapter name last saved
 * under HKLM. Selecting an adapter reads its class key into off-screen lists and records the
 * detected mode and profile as backups. The Apply button is enabled only while the on-screen
 * choice differs from those backups. Applying runs the mode scripts, then the profile scripts,
 * then rereads the registry so the backups match the new state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalveNex
{
	public class RadeonDXControl : Form
	{
		/// <summary>
		/// Never added to the form; used as a plain list of the adapter's D3DVendorName paths whose
		/// files exist. A missing file therefore shifts later entries down, which changes what
		/// positions 0 and 2 hold during mode detection.
		/// </summary>
		public ComboBox dxPatchList = new ComboBox();

		/// <summary>
		/// File names only, without directories, of the UserModeDriverName entries that exist on
		/// disk. RemovelegacyDX compares its first four entries to pick a profile.
		/// </summary>
		public ComboBox UMDPatchList = new ComboBox();

		/// <summary>
		/// Standard-mode checkbox state as read from the registry for Legacy mode.
		/// OperationCheckDirectXOptions compares it with RadDX11.Checked to decide whether there is
		/// anything to apply.
		/// </summary>
		private bool dx11options;

		/// <summary>
		/// Mode detected from the registry for the selected adapter; a dxMode choice equal to this
		/// value means nothing to apply.
		/// </summary>
		private string dxModeBackup = string.Empty;

		/// <summary>
		/// Profile detected by RemovelegacyDX, compared with configUMD's selection in the same way
		/// as dxModeBackup.
		/// </summary>
		private string UMDModeBackup = string.Empty;

		/// <summary>
		/// Directory of the last existing UserModeDriverName file. It serves as the root for every
		/// DLL path written by D3DSW and UMDSW and for the file checks that gate each profile.
		/// </summary>
		private string UMDDir = string.Empty;

		/// <summary>
		/// These three strings must equal the configUMD items added in InitializeComponent, because
		/// the detected profile is assigned to configUMD.SelectedItem and later compared by string
		/// equality.
		/// </summary>
		private string configUMDStr_Std = "Radeon DirectX 11 Driver";

		private string configUMDStr_afmfStd = "AMD DirectX 9 UMD";

		private string configUMDStr_afmf2 = "AMD DirectX 9 Loader";

		/// <summary>
		/// Cleared by UMDSW when the selected profile's marker DLL is missing from UMDDir; D3DSW
		/// then reports that the profile was not applied.
		/// </summary>
		private bool UMDPass = true;

		private IContainer components = null;

		/// <summary>
		/// Hidden list of Enum-relative device paths, kept index-for-index with GPUNameSelected;
		/// its selection drives all registry reads.
		/// </summary>
		private ComboBox GPUList;

		/// <summary>
		/// Hidden holder for the full name of the selected adapter's class key, which is
		/// substituted for "xCountx" in every generated script.
		/// </summary>
		private TextBox GUIDTb;

		private Label UMDLb;

		public ComboBox dxMode;

		private Button dxModeBtn;

		public CheckBox RadDX11;

		private Button CloseBtn;

		private Label GPUName;

		private Label configUMDlb;

		public ComboBox configUMD;

		private Label configUMDHelper;

		private ComboBox GPUNameSelected;

		/// <summary>
		/// Order matters here: GetGPUEnumService selects index 0 and, through the selection events,
		/// loads that adapter's state. Only afterwards is the saved name applied, so a missing or
		/// stale saved name leaves the first adapter selected.
		/// </summary>
		public RadeonDXControl(string LnCode)
		{
			InitializeComponent();
			// GPUList and GUIDTb act only as state holders, so they are both disabled and hidden.
			GUIDTb.Enabled = (GPUList.Enabled = false);
			GUIDTb.Visible = (GPUList.Visible = false);
			base.FormClosing += RSC_FormClosing;
			LangChanged(LnCode);
			GetGPUEnumService();
			if (GPUNameSelected.Items.Count > 0)
			{
				string savedGpuName = SetGPUDeviceIDIndex();
				// The saved value is a display name, so the match is by text. With two adapters of
				// the same name, the first one in the list is chosen.
				if (GPUNameSelected.Items.Contains(savedGpuName))
				{
					try
					{
						// Setting the item raises GPUNameSelected_SelectedIndexChanged, which
						// moves GPUList to the same index and reloads that adapter's driver state.
						GPUNameSelected.SelectedItem = savedGpuName;
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Only the one language code tested here changes the captions; any other code keeps the
		/// English text set in InitializeComponent.
		/// </summary>
		public void LangChanged(string LnCode)
		{
			if (LnCode.Equals("繁體中文"))
			{
				Text = "AMD Radeon DirectX 控制台";
				GPUName.Text = "AMD 圖形裝置";
				UMDLb.Text = "DirectX 11 API 模式";
				configUMDlb.Text = "UMD 組態 Profile";
				RadDX11.Text = "標準模式";
				dxModeBtn.Text = "套用";
				CloseBtn.Text = "結束";
			}
		}

		private void RSC_FormClosing(object sender, FormClosingEventArgs e)
		{
			ClosingAndSave();
		}

		/// <summary>
		/// Stores the selected adapter's display name, not a numeric index, under the value named
		/// GPUDeviceIDIndex. An empty string is written when nothing is selected. Any failure, such
		/// as denied write access to HKLM, is swallowed.
		/// </summary>
		public void ClosingAndSave()
		{
			string selectedGpuName = string.Empty;
			if (GPUNameSelected.Items.Count > 0 && GPUNameSelected.SelectedIndex >= 0)
			{
				try
				{
					selectedGpuName = GPUNameSelected.SelectedItem.ToString();
				}
				catch
				{
				}
			}
			try
			{
				Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("GPUDeviceIDIndex", selectedGpuName, Microsoft.Win32.RegistryValueKind.String);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads back what ClosingAndSave stored. It returns an empty string when the key or value
		/// is missing or unreadable, and the constructor then keeps the default selection.
		/// </summary>
		public string SetGPUDeviceIDIndex()
		{
			try
			{
				string savedGpuName = string.Empty;
				Microsoft.Win32.RegistryKey settingsKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
				if (settingsKey == null)
				{
					return string.Empty;
				}
				try
				{
					savedGpuName = Convert.ToString(settingsKey.GetValue("GPUDeviceIDIndex"));
				}
				catch (Exception)
				{
					return string.Empty;
				}
				return savedGpuName;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Walks HKLM\SYSTEM\CurrentControlSet\Enum\PCI and keeps a device instance only if it
		/// passes each filter in turn. Its hardware-ID key must contain one of two PCI vendor IDs.
		/// Its Driver value must point into the display adapter class. Its class key's ProviderName
		/// must name AMD. Its InfSection must be on a fixed list. The folder of its first
		/// D3DVendorName entry must hold six specific DLLs. Any exception skips that device, or
		/// ends the whole walk if it comes from the outer level.
		/// </summary>
		private void GetGPUEnumService()
		{
			GPUList.Items.Clear();
			GPUNameSelected.Items.Clear();
			try
			{
				Microsoft.Win32.RegistryKey pciKey = Microsoft.Win32.Registry.LocalMachine;
				// Opening this key read-only can still throw if access is denied. The outer catch
				// then leaves the list empty, and the "not detected" path runs.
				pciKey = pciKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\PCI", writable: false);
				foreach (string hardwareIdName in pciKey.GetSubKeyNames())
				{
					pciKey.OpenSubKey(hardwareIdName);
					// The key's full name, for example
					// "HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\PCI\VEN_1002&...", is
					// upper-cased, so the vendor test is case-insensitive.
					if (!pciKey.OpenSubKey(hardwareIdName).ToString().ToUpper()
						.Contains("VEN_1002") && !pciKey.OpenSubKey(hardwareIdName).ToString().ToUpper()
						.Contains("VEN_10DE"))
					{
						continue;
					}
					Microsoft.Win32.RegistryKey hardwareIdKey = Microsoft.Win32.Registry.LocalMachine;
					// OpenSubKey on LocalMachine needs a relative path, so the hive prefix is
					// stripped from the full key name.
					hardwareIdKey = hardwareIdKey.OpenSubKey(pciKey.OpenSubKey(hardwareIdName).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), writable: false);
					string[] instanceNames = hardwareIdKey.GetSubKeyNames();
					foreach (string instanceName in instanceNames)
					{
						Microsoft.Win32.RegistryKey deviceKey = hardwareIdKey.OpenSubKey(instanceName);
						string driverValue = string.Empty;
						try
						{
							driverValue = deviceKey.GetValue("Driver").ToString();
						}
						catch
						{
						}
						// A missing Driver value leaves the string empty and the instance is
						// skipped. The GUID is the Windows Display adapters setup class.
						if (driverValue == string.Empty || !driverValue.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
						{
							continue;
						}
						try
						{
							// The Driver value is a subkey path below Control\Class, such as
							// "{4d36e968-...}\0000", so it can be appended directly.
							Microsoft.Win32.RegistryKey classKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\" + driverValue);
							if (classKey == null)
							{
								continue;
							}
							string providerName = string.Empty;
							try
							{
								providerName = classKey.GetValue("ProviderName").ToString();
							}
							catch
							{
							}
							string infSection = string.Empty;
							try
							{
								infSection = classKey.GetValue("InfSection").ToString();
							}
							catch
							{
							}
							// A throwaway ComboBox used only as a list; if D3DVendorName is
							// missing or not a multi-string, the cast throws and the list stays
							// empty.
							ComboBox vendorNameList = new ComboBox();
							try
							{
								string[] vendorNames = (string[])classKey.GetValue("D3DVendorName");
								foreach (string vendorName in vendorNames)
								{
									vendorNameList.Items.Add(vendorName.ToString());
								}
							}
							catch
							{
							}
							if (!providerName.ToUpper().Equals("AMD") && !providerName.ToLower().Contains("advanced micro devices"))
							{
								continue;
							}
							try
							{
								// The comparison is lower-cased, so a section name matches
								// regardless of its case in the registry.
								if (!infSection.ToLower().Equals("ati2mtag_navi14") && !infSection.ToLower().Equals("ati2mtag_navi10") && !infSection.ToLower().Equals("ati2mtag_navi21") && !infSection.ToLower().Equals("ati2mtag_navi22") && !infSection.ToLower().Equals("ati2mtag_navi23") && !infSection.ToLower().Equals("ati2mtag_navi24") && !infSection.ToLower().Equals("ati2mtag_rembrandt") && !infSection.ToLower().Equals("ati2mtag_raphael") && !infSection.ToLower().Equals("ati2mtag_dragonrange") && !infSection.ToLower().Equals("ati2mtag_mendocino") && !infSection.ToLower().Equals("ati2mtag_legacy") && !infSection.ToLower().Equals("ati2mtag_picasso2") && !infSection.ToLower().Equals("ati2mtag_picassoam4") && !infSection.ToLower().Equals("ati2mtag_picasso") && !infSection.ToLower().Equals("ati2mtag_ravenam4") && !infSection.ToLower().Equals("ati2mtag_raven") && !infSection.ToLower().Equals("ati2mtag_barcelo") && !infSection.ToLower().Equals("ati2mtag_renoiram4") && !infSection.ToLower().Equals("ati2mtag_renoir") && !infSection.ToLower().Equals("ati2mtag_cezanne") && !infSection.ToLower().Equals("ati2mtag_vega20") && !infSection.ToLower().Equals("ati2mtag_polaris10") && !infSection.ToLower().Equals("ati2mtag_polaris11") && !infSection.ToLower().Equals("ati2mtag_polaris12") && !infSection.ToLower().Equals("ati2mtag_r7500"))
								{
									continue;
								}
								if (vendorNameList.Items.Count > 0)
								{
									// With a count of 1, the vendor DLL path "C:\X\Y\atiumd64.dll"
									// becomes "C:\X\Y", the folder checked for the six DLLs.
									string upperDirectory = GetUpperDirectory(vendorNameList.Items[0].ToString(), 1);
									if (upperDirectory != string.Empty && driverValue.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}") && File.Exists(upperDirectory + "\\atidxx32.dll") && File.Exists(upperDirectory + "\\atidxx64.dll") && File.Exists(upperDirectory + "\\atiumd64.dll") && File.Exists(upperDirectory + "\\atiumdag.dll") && File.Exists(upperDirectory + "\\aticfx32.dll") && File.Exists(upperDirectory + "\\aticfx64.dll"))
									{
										// The stored path is relative to Enum, for example
										// "PCI\<hardware id>\<instance>", which is the form
										// driverClass expects.
										string enumPath = hardwareIdKey.OpenSubKey(instanceName).ToString().Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Enum\\", string.Empty);
										GPUList.Items.Add(enumPath);
										// Both lists are added to together, keeping their indexes
										// aligned; GPUNameSelected_SelectedIndexChanged relies on
										// that.
										GPUNameSelected.Items.Add(GPUDeviceName(enumPath));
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
					}
				}
			}
			catch
			{
			}
			// With no adapter found, both lists get a placeholder entry and every control is
			// disabled. This also covers an exception in the outer walk, since that leaves the
			// lists empty.
			if (GPUList.Items.Count <= 0)
			{
				GPUList.Items.Add("Supported AMD graphics hardware not detected");
				GPUList.SelectedItem = "Supported AMD graphics hardware not detected";
				GPUNameSelected.Items.Add("GPU not found");
				GPUNameSelected.SelectedItem = "GPU not found";
				dxMode.Enabled = (UMDLb.Enabled = (dxModeBtn.Enabled = (RadDX11.Enabled = (RadDX11.Checked = (GPUNameSelected.Enabled = (GPUName.Enabled = (configUMD.Enabled = (configUMDlb.Enabled = false))))))));
			}
			// The placeholder check keeps this branch from re-enabling the controls. Setting
			// GPUList.SelectedIndex raises GPUList_SelectedIndexChanged, which loads the first
			// adapter before dxMode's handler is called explicitly to set the checkbox.
			if (GPUList.SelectedIndex < 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
			{
				GPUList.SelectedIndex = 0;
				GPUNameSelected.SelectedIndex = 0;
				dxMode.Enabled = (UMDLb.Enabled = (dxModeBtn.Enabled = (GPUNameSelected.Enabled = (GPUName.Enabled = (configUMD.Enabled = (configUMDlb.Enabled = true))))));
				dxMode_SelectedIndexChanged(null, null);
			}
		}

		/// <summary>
		/// Climbs FolderCount parent directories and stops early at a root, returning the last path
		/// reached. For example, ("C:\A\B\c.dll", 2) gives "C:\A", and ("C:\", 3) gives "C:\". An
		/// invalid path is returned unchanged because the exception is swallowed.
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
		/// Maps an Enum-relative device path to its Driver value, the class subkey path. It returns
		/// an empty string when the key or value is missing; Convert.ToString turns a null value
		/// into an empty string.
		/// </summary>
		public string driverClass(string Key)
		{
			try
			{
				string driverValue = string.Empty;
				Microsoft.Win32.RegistryKey deviceKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + Key);
				if (deviceKey == null)
				{
					return string.Empty;
				}
				try
				{
					driverValue = Convert.ToString(deviceKey.GetValue("Driver"));
				}
				catch (Exception)
				{
					return string.Empty;
				}
				finally
				{
					deviceKey.Close();
					deviceKey.Dispose();
				}
				return driverValue;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Reads DriverDesc from the adapter's class key. "Unknown GPU device" is returned only
		/// when the key cannot be opened; an existing key without DriverDesc yields an empty
		/// string.
		/// </summary>
		public string GPUDeviceName(string Key)
		{
			string deviceName = "Unknown GPU device";
			try
			{
				// When driverClass returns an empty string, this opens the Class root itself,
				// which normally has no DriverDesc.
				Microsoft.Win32.RegistryKey classKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + driverClass(Key));
				if (classKey != null)
				{
					try
					{
						deviceName = Convert.ToString(classKey.GetValue("DriverDesc"));
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			return deviceName;
		}

		/// <summary>
		/// Resets and reloads every piece of per-adapter state used by detection and by the
		/// scripts: the vendor DLL list, the UMD file list, UMDDir and the class key name in
		/// GUIDTb. It then selects the detected profile.
		/// </summary>
		public void dxPatch(string Key)
		{
			dxPatchList.Items.Clear();
			UMDPatchList.Items.Clear();
			UMDDir = string.Empty;
			GUIDTb.Text = string.Empty;
			try
			{
				Microsoft.Win32.RegistryKey classKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
				// RegistryKey.ToString gives the full key name, including the HKEY_LOCAL_MACHINE
				// prefix, and that text is what later replaces "xCountx".
				GUIDTb.Text = classKey.ToString();
				if (classKey != null)
				{
					try
					{
						string[] vendorNames = (string[])classKey.GetValue("D3DVendorName");
						foreach (string vendorDllPath in vendorNames)
						{
							if (File.Exists(vendorDllPath))
							{
								dxPatchList.Items.Add(vendorDllPath.ToString());
							}
						}
					}
					catch
					{
					}
					try
					{
						string[] userModeDriverNames = (string[])classKey.GetValue("UserModeDriverName");
						foreach (string umdPath in userModeDriverNames)
						{
							if (File.Exists(umdPath))
							{
								// UMDDir is overwritten on every existing entry, so it ends up as
								// the folder of the last one found.
								UMDDir = GetUpperDirectory(umdPath, 1);
								string umdFileName = Path.GetFileName(umdPath);
								UMDPatchList.Items.Add(umdFileName.ToString());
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
			if (configUMD.Items.Count > 0)
			{
				try
				{
					// The detected profile becomes both the selection and the backup, so the Apply
					// button starts out disabled for the profile.
					configUMD.SelectedItem = (UMDModeBackup = RemovelegacyDX());
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Returns true only when InstalledDisplayDrivers has at least 14 entries whose first 14,
		/// in order, contain the names of the 14-entry list D3DSW writes for Legacy mode when
		/// GFX10Plus is false, which happens when the checkbox is checked. Any other order or
		/// length, or a missing value, gives false.
		/// </summary>
		public bool dxlegacyDX(string Key)
		{
			ComboBox displayDriverList = new ComboBox();
			try
			{
				Microsoft.Win32.RegistryKey classKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
				if (classKey != null)
				{
					try
					{
						string[] installedDisplayDrivers = (string[])classKey.GetValue("InstalledDisplayDrivers");
						foreach (string driverName in installedDisplayDrivers)
						{
							displayDriverList.Items.Add(driverName.ToString());
						}
					}
					finally
					{
						classKey.Close();
						classKey.Dispose();
					}
				}
			}
			catch
			{
			}
			try
			{
				// Entries are matched by substring after lower-casing, so "aticfx64" also matches
				// a longer name that contains it.
				if (displayDriverList.Items.Count > 0 && displayDriverList.Items.Count >= 14 && displayDriverList.Items[0].ToString().ToLower().Contains("aticfx64") && displayDriverList.Items[1].ToString().ToLower().Contains("aticfx64") && displayDriverList.Items[2].ToString().ToLower().Contains("aticfx64") && displayDriverList.Items[3].ToString().ToLower().Contains("amdxc64") && displayDriverList.Items[4].ToString().ToLower().Contains("aticfx32") && displayDriverList.Items[5].ToString().ToLower().Contains("aticfx32") && displayDriverList.Items[6].ToString().ToLower().Contains("aticfx32") && displayDriverList.Items[7].ToString().ToLower().Contains("amdxc32") && displayDriverList.Items[8].ToString().ToLower().Contains("amdxn64") && displayDriverList.Items[9].ToString().ToLower().Contains("atidxx64") && displayDriverList.Items[10].ToString().ToLower().Contains("amdxn32") && displayDriverList.Items[11].ToString().ToLower().Contains("atidxx32") && displayDriverList.Items[12].ToString().ToLower().Contains("atiumdva") && displayDriverList.Items[13].ToString().ToLower().Contains("atiumd6a"))
				{
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Picks the profile from the first four UMD file names, matching them exactly after
		/// lower-casing. It falls back to the standard profile when the list is empty, when no
		/// pattern fits, or when fewer than four names make the indexing throw into the catch.
		/// </summary>
		public string RemovelegacyDX()
		{
			try
			{
				if (UMDPatchList.Items.Count > 0)
				{
					if (UMDPatchList.Items[0].ToString().ToLower().Equals("aticfx64.dll") && UMDPatchList.Items[1].ToString().ToLower().Equals("aticfx64.dll") && UMDPatchList.Items[2].ToString().ToLower().Equals("aticfx64.dll") && UMDPatchList.Items[3].ToString().ToLower().Equals("amdxc64.dll"))
					{
						return configUMDStr_Std;
					}
					if (UMDPatchList.Items[0].ToString().ToLower().Equals("amdxn64.dll") && UMDPatchList.Items[1].ToString().ToLower().Equals("amdxx64.dll") && UMDPatchList.Items[2].ToString().ToLower().Equals("amdxx64.dll") && UMDPatchList.Items[3].ToString().ToLower().Equals("amdxc64.dll"))
					{
						return configUMDStr_afmfStd;
					}
					if (UMDPatchList.Items[0].ToString().ToLower().Equals("atidx9loader64.dll") && UMDPatchList.Items[1].ToString().ToLower().Equals("amdxx64.dll") && UMDPatchList.Items[2].ToString().ToLower().Equals("amdxx64.dll") && UMDPatchList.Items[3].ToString().ToLower().Equals("amdxc64.dll"))
					{
						return configUMDStr_afmf2;
					}
				}
			}
			catch
			{
			}
			return configUMDStr_Std;
		}

		private void GPUList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (GPUList.Items.Count > 0 && GPUList.SelectedIndex > -1)
			{
				// Reloads the adapter's state first, because the checks below read dxPatchList.
				dxPatch(driverClass(GPUList.SelectedItem.ToString()));
				try
				{
					// The mode is identified by the file names at positions 0 and 2 of the
					// existing vendor DLLs, compared case-sensitively. When none of the four pairs
					// matches, or the list has fewer than three entries, dxModeBackup keeps its
					// earlier value and the first mode is shown.
					if (Path.GetFileName(dxPatchList.Items[2].ToString()).Equals("atidxx64.dll") && Path.GetFileName(dxPatchList.Items[0].ToString()).Equals("atiumd64.dll"))
					{
						dxMode.SelectedItem = (dxModeBackup = "Regular DirectX 11");
					}
					if (Path.GetFileName(dxPatchList.Items[2].ToString()).Equals("amdxx64.dll") && Path.GetFileName(dxPatchList.Items[0].ToString()).Equals("atiumd64.dll"))
					{
						dxMode.SelectedItem = (dxModeBackup = "Enhance DirectX 11");
					}
					if (Path.GetFileName(dxPatchList.Items[2].ToString()).Equals("atidxx64.dll") && Path.GetFileName(dxPatchList.Items[0].ToString()).Equals("amdxn64.dll"))
					{
						dxMode.SelectedItem = (dxModeBackup = "Legacy DirectX 11");
					}
					if (Path.GetFileName(dxPatchList.Items[2].ToString()).Equals("amdxx64.dll") && Path.GetFileName(dxPatchList.Items[0].ToString()).Equals("amdxn64.dll"))
					{
						dxMode.SelectedItem = (dxModeBackup = "Unified DirectX 10 / 11");
					}
				}
				catch
				{
				}
				if (dxMode.SelectedIndex < 0)
				{
					dxMode.SelectedIndex = 0;
				}
			}
			OperationCheckDirectXOptions();
		}

		/// <summary>
		/// Enables Apply only when both combo boxes have a selection and it differs from what the
		/// registry held. The checkbox counts only in Legacy mode, since
		/// dxMode_SelectedIndexChanged clears and disables it for every other mode.
		/// </summary>
		public void OperationCheckDirectXOptions()
		{
			if (dxMode.Items.Count > 0 && dxMode.SelectedIndex > -1 && configUMD.Items.Count > 0 && configUMD.SelectedIndex > -1)
			{
				if (dxMode.SelectedItem.ToString() == "Legacy DirectX 11")
				{
					if (dxMode.SelectedItem.ToString() != dxModeBackup || configUMD.SelectedItem.ToString() != UMDModeBackup || RadDX11.Checked != dx11options)
					{
						dxModeBtn.Enabled = true;
					}
					else
					{
						dxModeBtn.Enabled = false;
					}
				}
				else if (dxMode.SelectedItem.ToString() != dxModeBackup || configUMD.SelectedItem.ToString() != UMDModeBackup)
				{
					dxModeBtn.Enabled = true;
				}
				else
				{
					dxModeBtn.Enabled = false;
				}
			}
			else
			{
				dxModeBtn.Enabled = false;
			}
		}

		private void dxModeBtn_Click(object sender, EventArgs e)
		{
			// A checked box means the 14-entry Legacy list, so its negation is passed as
			// GFX10Plus.
			D3DSW(dxMode.SelectedItem.ToString(), !RadDX11.Checked);
			// Rereading the registry after the write refreshes both backups and dx11options, so
			// Apply is disabled again when the write took effect.
			GPUList_SelectedIndexChanged(null, null);
			dxMode_SelectedIndexChanged(null, null);
			configUMD_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Runs the two scripts for the selected profile, each a resource template with
		/// placeholders replaced by DLL paths under InfRoot and by the class key name. Each profile
		/// requires one marker DLL in UMDDir; if it is absent, nothing runs and UMDPass turns
		/// false. An empty GUIDTb skips the scripts but leaves UMDPass true.
		/// </summary>
		public void UMDSW(string InfRoot)
		{
			UMDPass = true;
			bool hasAticfx64 = false;
			bool hasDx9Loader64 = false;
			bool hasAmdxn64 = false;
			if (File.Exists(UMDDir + "\\aticfx64.dll"))
			{
				hasAticfx64 = true;
			}
			if (File.Exists(UMDDir + "\\atidx9loader64.dll"))
			{
				hasDx9Loader64 = true;
			}
			if (File.Exists(UMDDir + "\\amdxn64.dll"))
			{
				hasAmdxn64 = true;
			}
			// The three profile strings differ, so at most one of these branches runs for a given
			// selection.
			if (configUMD.SelectedItem.ToString().Equals(configUMDStr_Std))
			{
				if (hasAticfx64)
				{
					string stdScript64 = string.Empty;
					string stdScript32 = string.Empty;
					// The template is the raw text passed to cmd.exe /c, with paths substituted as
					// plain text and no quoting added.
					stdScript64 = Properties.Resources.UMD64stub.Replace("D_3_D_V_e_n_d_o_r_DX12", InfRoot + "\\aticfx64.dll");
					stdScript64 = stdScript64.Replace("D_3_D_V_e_n_d_o_r_DX11", InfRoot + "\\amdxc64.dll");
					stdScript32 = Properties.Resources.UMD32stub.Replace("E_3_D_V_e_n_d_o_r_DX12", InfRoot + "\\aticfx32.dll");
					stdScript32 = stdScript32.Replace("E_3_D_V_e_n_d_o_r_DX11", InfRoot + "\\amdxc32.dll");
					string classKeyName = GUIDTb.Text;
					if (classKeyName != string.Empty)
					{
						stdScript64 = stdScript64.Replace("xCountx", classKeyName);
						stdScript32 = stdScript32.Replace("xCountx", classKeyName);
						try
						{
							Process process = new Process
							{
								StartInfo = 
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									RedirectStandardOutput = true,
									RedirectStandardError = true,
									FileName = "C:\\Windows\\System32\\cmd.exe",
									Arguments = "/c  \"" + stdScript64 + "\""
								}
							};
							// WaitForExit makes the 64-bit script finish before the 32-bit one
							// starts, and any launch failure is ignored.
							process.Start();
							process.WaitForExit();
							process.Close();
						}
						catch
						{
						}
						try
						{
							Process process = new Process
							{
								StartInfo = 
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									RedirectStandardOutput = true,
									RedirectStandardError = true,
									FileName = "C:\\Windows\\System32\\cmd.exe",
									Arguments = "/c  \"" + stdScript32 + "\""
								}
							};
							process.Start();
							process.WaitForExit();
							process.Close();
						}
						catch
						{
						}
					}
				}
				else
				{
					UMDPass = false;
				}
			}
			if (configUMD.SelectedItem.ToString().Equals(configUMDStr_afmfStd))
			{
				if (hasAmdxn64)
				{
					string dx9UmdScript64 = string.Empty;
					string dx9UmdScript32 = string.Empty;
					dx9UmdScript64 = Properties.Resources.nUMD64.Replace("D_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\amdxn64.dll");
					dx9UmdScript64 = dx9UmdScript64.Replace("D_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx64.dll");
					dx9UmdScript64 = dx9UmdScript64.Replace("D_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc64.dll");
					dx9UmdScript32 = Properties.Resources.nUMD32.Replace("E_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\amdxn32.dll");
					dx9UmdScript32 = dx9UmdScript32.Replace("E_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx32.dll");
					dx9UmdScript32 = dx9UmdScript32.Replace("E_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc32.dll");
					string classKeyName = GUIDTb.Text;
					if (classKeyName != string.Empty)
					{
						dx9UmdScript64 = dx9UmdScript64.Replace("xCountx", classKeyName);
						dx9UmdScript32 = dx9UmdScript32.Replace("xCountx", classKeyName);
						try
						{
							Process process = new Process
							{
								StartInfo = 
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									RedirectStandardOutput = true,
									RedirectStandardError = true,
									FileName = "C:\\Windows\\System32\\cmd.exe",
									Arguments = "/c  \"" + dx9UmdScript64 + "\""
								}
							};
							process.Start();
							process.WaitForExit();
							process.Close();
						}
						catch
						{
						}
						try
						{
							Process process = new Process
							{
								StartInfo = 
								{
									UseShellExecute = false,
									CreateNoWindow = true,
									RedirectStandardOutput = true,
									RedirectStandardError = true,
									FileName = "C:\\Windows\\System32\\cmd.exe",
									Arguments = "/c  \"" + dx9UmdScript32 + "\""
								}
							};
							process.Start();
							process.WaitForExit();
							process.Close();
						}
						catch
						{
						}
					}
				}
				else
				{
					UMDPass = false;
				}
			}
			// The last profile uses an early return instead of a wrapping if; the effect is the
			// same as the two branches above.
			if (!configUMD.SelectedItem.ToString().Equals(configUMDStr_afmf2))
			{
				return;
			}
			if (hasDx9Loader64)
			{
				string loaderScript64 = string.Empty;
				string loaderScript32 = string.Empty;
				loaderScript64 = Properties.Resources.nUMD64.Replace("D_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\atidx9loader64.dll");
				loaderScript64 = loaderScript64.Replace("D_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx64.dll");
				loaderScript64 = loaderScript64.Replace("D_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc64.dll");
				loaderScript32 = Properties.Resources.nUMD32.Replace("E_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\atidx9loader32.dll");
				loaderScript32 = loaderScript32.Replace("E_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx32.dll");
				loaderScript32 = loaderScript32.Replace("E_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc32.dll");
				string classKeyName = GUIDTb.Text;
				if (classKeyName != string.Empty)
				{
					loaderScript64 = loaderScript64.Replace("xCountx", classKeyName);
					loaderScript32 = loaderScript32.Replace("xCountx", classKeyName);
					try
					{
						Process process = new Process
						{
							StartInfo = 
							{
								UseShellExecute = false,
								CreateNoWindow = true,
								RedirectStandardOutput = true,
								RedirectStandardError = true,
								FileName = "C:\\Windows\\System32\\cmd.exe",
								Arguments = "/c  \"" + loaderScript64 + "\""
							}
						};
						process.Start();
						process.WaitForExit();
						process.Close();
					}
					catch
					{
					}
					try
					{
						Process process = new Process
						{
							StartInfo = 
							{
								UseShellExecute = false,
								CreateNoWindow = true,
								RedirectStandardOutput = true,
								RedirectStandardError = true,
								FileName = "C:\\Windows\\System32\\cmd.exe",
								Arguments = "/c  \"" + loaderScript32 + "\""
							}
						};
						process.Start();
						process.WaitForExit();
						process.Close();
					}
					catch
					{
					}
				}
			}
			else
			{
				UMDPass = false;
			}
		}

		/// <summary>
		/// Builds three scripts for the chosen mode: a 64-bit and a 32-bit script from templates
		/// with the two DLL placeholders filled, and a driver-list script whose placeholder is
		/// replaced by DLL base names joined by backslash-zero text. It runs them in that order,
		/// then runs UMDSW for the profile and reports the result. A mode string outside the four
		/// cases leaves all three scripts empty.
		/// </summary>
		public void D3DSW(string dxMode, bool GFX10Plus)
		{
			string script64 = string.Empty;
			string script32 = string.Empty;
			string driverListScript = string.Empty;
			string infRoot = UMDDir;
			bool hasAticfx64 = false;
			// Only the Unified mode uses this check, to decide between its 16-entry list and the
			// 8-entry list without the aticfx entries.
			if (File.Exists(UMDDir + "\\aticfx64.dll"))
			{
				hasAticfx64 = true;
			}
			switch (dxMode)
			{
			case "Regular DirectX 11":
				script64 = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumd64.dll");
				script64 = script64.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx64.dll");
				script32 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumdag.dll");
				script32 = script32.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx32.dll");
				driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0atiumd64\\0atidxx64\\0atidxx64\\0atiumdag\\0atidxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
				break;
			case "Enhance DirectX 11":
				script64 = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumd64.dll");
				script64 = script64.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx64.dll");
				script32 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumdag.dll");
				script32 = script32.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx32.dll");
				driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0atiumd64\\0amdxx64\\0atidxx64\\0atiumdag\\0amdxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
				break;
			case "Legacy DirectX 11":
				script64 = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn64.dll");
				script64 = script64.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx64.dll");
				script32 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn32.dll");
				script32 = script32.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx32.dll");
				// True writes a 16-entry list with atidxx64 and atidxx32 doubled; false writes the
				// 14-entry list that dxlegacyDX recognises as checked.
				if (GFX10Plus)
				{
					driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0amdxn64\\0atidxx64\\0atidxx64\\0amdxn32\\0atidxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
				}
				else
				{
					driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0amdxn64\\0atidxx64\\0amdxn32\\0atidxx32\\0atiumdva\\0atiumd6a");
				}
				break;
			case "Unified DirectX 10 / 11":
				script64 = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn64.dll");
				script64 = script64.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx64.dll");
				script32 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn32.dll");
				script32 = script32.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx32.dll");
				// Only the standard profile with aticfx64.dll present in UMDDir keeps the aticfx
				// entries. Either profile from the other two always gets the 8-entry list.
				if (configUMD.SelectedItem.ToString().Equals(configUMDStr_Std))
				{
					if (hasAticfx64)
					{
						driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0amdxn64\\0amdxx64\\0atidxx64\\0amdxn32\\0amdxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
					}
					else
					{
						driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "amdxc64\\0amdxc32\\0amdxn64\\0amdxx64\\0amdxn32\\0amdxx32\\0atiumdva\\0atiumd6a");
					}
				}
				else
				{
					driverListScript = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "amdxc64\\0amdxc32\\0amdxn64\\0amdxx64\\0amdxn32\\0amdxx32\\0atiumdva\\0atiumd6a");
				}
				break;
			}
			// An empty GUIDTb leaves these replacements writing nothing in place of "xCountx", and
			// the scripts still run.
			script64 = script64.Replace("xCountx", GUIDTb.Text);
			script32 = script32.Replace("xCountx", GUIDTb.Text);
			driverListScript = driverListScript.Replace("xCountx", GUIDTb.Text);
			try
			{
				Process process = new Process
				{
					StartInfo = 
					{
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						FileName = "C:\\Windows\\System32\\cmd.exe",
						Arguments = "/c  \"" + script64 + "\""
					}
				};
				process.Start();
				process.WaitForExit();
				process.Close();
			}
			catch
			{
			}
			try
			{
				Process process = new Process
				{
					StartInfo = 
					{
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						FileName = "C:\\Windows\\System32\\cmd.exe",
						Arguments = "/c  \"" + script32 + "\""
					}
				};
				process.Start();
				process.WaitForExit();
				process.Close();
			}
			catch
			{
			}
			try
			{
				Process process = new Process
				{
					StartInfo = 
					{
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						RedirectStandardError = true,
						FileName = "C:\\Windows\\System32\\cmd.exe",
						Arguments = "/c  \"" + driverListScript + "\""
					}
				};
				process.Start();
				process.WaitForExit();
				process.Close();
			}
			catch
			{
			}
			// Profile scripts run after all three mode scripts have exited; UMDSW sets UMDPass,
			// which is read right after it returns.
			UMDSW(infRoot);
			// The mode scripts always count as done, since their failures are swallowed; only a
			// missing profile DLL changes the message.
			if (UMDPass)
			{
				MessageBox.Show("DirectX mode switch completed.", "DirectX Control", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string umdProfileName = string.Empty;
			try
			{
				umdProfileName = configUMD.SelectedItem.ToString();
			}
			catch
			{
			}
			if (umdProfileName != string.Empty)
			{
				MessageBox.Show("DirectX mode switch completed.\r\nUMD Configure Profile is not applied: " + umdProfileName, "DirectX Control", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("DirectX mode switch completed.", "DirectX Control", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Only Legacy mode uses the checkbox, whose state is read from InstalledDisplayDrivers and
		/// also stored as dx11options so it starts out matching. Every other mode unchecks and
		/// disables it.
		/// </summary>
		private void dxMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dxMode.SelectedItem.ToString() == "Legacy DirectX 11")
			{
				if (GPUList.Items.Count > 0)
				{
					RadDX11.Enabled = true;
					RadDX11.Checked = (dx11options = dxlegacyDX(driverClass(GPUList.SelectedItem.ToString())));
				}
			}
			else
			{
				RadDX11.Enabled = (RadDX11.Checked = false);
			}
			OperationCheckDirectXOptions();
		}

		private void RadDX11_CheckedChanged(object sender, EventArgs e)
		{
			OperationCheckDirectXOptions();
		}

		private void CloseBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void configUMD_SelectedIndexChanged(object sender, EventArgs e)
		{
			OperationCheckDirectXOptions();
		}

		/// <summary>
		/// Mirrors the visible name selection onto the hidden path list by index, which is valid
		/// only while both lists were filled together; setting the index raises
		/// GPUList_SelectedIndexChanged.
		/// </summary>
		private void GPUNameSelected_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (GPUNameSelected.Items.Count > 0 && GPUList.Items.Count > 0 && GPUNameSelected.Items.Count == GPUList.Items.Count)
			{
				try
				{
					GPUList.SelectedIndex = GPUNameSelected.SelectedIndex;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Releases the designer container only when called from Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The dxMode items must equal the case labels in D3DSW and the strings
		/// set during detection, and the configUMD items must equal the configUMDStr fields.
		/// GPUList and GUIDTb are laid out here but hidden by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RadeonDXControl));
			GPUList = new System.Windows.Forms.ComboBox();
			GUIDTb = new System.Windows.Forms.TextBox();
			UMDLb = new System.Windows.Forms.Label();
			dxMode = new System.Windows.Forms.ComboBox();
			dxModeBtn = new System.Windows.Forms.Button();
			RadDX11 = new System.Windows.Forms.CheckBox();
			CloseBtn = new System.Windows.Forms.Button();
			GPUName = new System.Windows.Forms.Label();
			configUMDlb = new System.Windows.Forms.Label();
			configUMD = new System.Windows.Forms.ComboBox();
			configUMDHelper = new System.Windows.Forms.Label();
			GPUNameSelected = new System.Windows.Forms.ComboBox();
			SuspendLayout();
			GPUList.BackColor = System.Drawing.SystemColors.Menu;
			GPUList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GPUList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			GPUList.FormattingEnabled = true;
			GPUList.Location = new System.Drawing.Point(141, 242);
			GPUList.Name = "GPUList";
			GPUList.Size = new System.Drawing.Size(38, 23);
			GPUList.TabIndex = 0;
			GPUList.TabStop = false;
			GPUList.SelectedIndexChanged += new System.EventHandler(GPUList_SelectedIndexChanged);
			GUIDTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			GUIDTb.Location = new System.Drawing.Point(115, 242);
			GUIDTb.Name = "GUIDTb";
			GUIDTb.ReadOnly = true;
			GUIDTb.Size = new System.Drawing.Size(20, 23);
			GUIDTb.TabIndex = 0;
			GUIDTb.TabStop = false;
			UMDLb.Location = new System.Drawing.Point(6, 39);
			UMDLb.Name = "UMDLb";
			UMDLb.Size = new System.Drawing.Size(132, 23);
			UMDLb.TabIndex = 0;
			UMDLb.Text = "DirectX 11 API Mode";
			UMDLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			dxMode.BackColor = System.Drawing.SystemColors.Menu;
			dxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			dxMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			dxMode.FormattingEnabled = true;
			dxMode.Items.AddRange(new object[4] { "Regular DirectX 11", "Enhance DirectX 11", "Legacy DirectX 11", "Unified DirectX 10 / 11" });
			dxMode.Location = new System.Drawing.Point(144, 39);
			dxMode.Name = "dxMode";
			dxMode.Size = new System.Drawing.Size(180, 23);
			dxMode.TabIndex = 2;
			dxMode.SelectedIndexChanged += new System.EventHandler(dxMode_SelectedIndexChanged);
			dxModeBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
			dxModeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			dxModeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			dxModeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			dxModeBtn.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dxModeBtn.Location = new System.Drawing.Point(185, 242);
			dxModeBtn.Name = "dxModeBtn";
			dxModeBtn.Size = new System.Drawing.Size(72, 25);
			dxModeBtn.TabIndex = 5;
			dxModeBtn.Text = "Apply";
			dxModeBtn.UseVisualStyleBackColor = true;
			dxModeBtn.Click += new System.EventHandler(dxModeBtn_Click);
			RadDX11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			RadDX11.Location = new System.Drawing.Point(9, 242);
			RadDX11.Name = "RadDX11";
			RadDX11.Size = new System.Drawing.Size(126, 23);
			RadDX11.TabIndex = 4;
			RadDX11.Text = "Standard Mode";
			RadDX11.UseVisualStyleBackColor = true;
			RadDX11.CheckedChanged += new System.EventHandler(RadDX11_CheckedChanged);
			CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
			CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			CloseBtn.Location = new System.Drawing.Point(263, 242);
			CloseBtn.Name = "CloseBtn";
			CloseBtn.Size = new System.Drawing.Size(61, 25);
			CloseBtn.TabIndex = 6;
			CloseBtn.Text = "Close";
			CloseBtn.UseVisualStyleBackColor = true;
			CloseBtn.Click += new System.EventHandler(CloseBtn_Click);
			GPUName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			GPUName.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			GPUName.Location = new System.Drawing.Point(6, 9);
			GPUName.Name = "GPUName";
			GPUName.Size = new System.Drawing.Size(132, 23);
			GPUName.TabIndex = 0;
			GPUName.Text = "AMD Graphics Device";
			GPUName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			configUMDlb.Location = new System.Drawing.Point(6, 69);
			configUMDlb.Name = "configUMDlb";
			configUMDlb.Size = new System.Drawing.Size(132, 23);
			configUMDlb.TabIndex = 0;
			configUMDlb.Text = "UMD Configure Profile";
			configUMDlb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			configUMD.BackColor = System.Drawing.SystemColors.Menu;
			configUMD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			configUMD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			configUMD.FormattingEnabled = true;
			configUMD.Items.AddRange(new object[3] { "Radeon DirectX 11 Driver", "AMD DirectX 9 UMD", "AMD DirectX 9 Loader" });
			configUMD.Location = new System.Drawing.Point(144, 69);
			configUMD.Name = "configUMD";
			configUMD.Size = new System.Drawing.Size(180, 23);
			configUMD.TabIndex = 3;
			configUMD.SelectedIndexChanged += new System.EventHandler(configUMD_SelectedIndexChanged);
			configUMDHelper.Location = new System.Drawing.Point(6, 95);
			configUMDHelper.Name = "configUMDHelper";
			configUMDHelper.Size = new System.Drawing.Size(318, 144);
			configUMDHelper.TabIndex = 0;
			configUMDHelper.Text = resources.GetString("configUMDHelper.Text");
			GPUNameSelected.BackColor = System.Drawing.SystemColors.Menu;
			GPUNameSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			GPUNameSelected.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			GPUNameSelected.FormattingEnabled = true;
			GPUNameSelected.Location = new System.Drawing.Point(144, 9);
			GPUNameSelected.Name = "GPUNameSelected";
			GPUNameSelected.Size = new System.Drawing.Size(180, 23);
			GPUNameSelected.TabIndex = 1;
			GPUNameSelected.SelectedIndexChanged += new System.EventHandler(GPUNameSelected_SelectedIndexChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(334, 278);
			base.Controls.Add(GPUNameSelected);
			base.Controls.Add(configUMDHelper);
			base.Controls.Add(configUMD);
			base.Controls.Add(configUMDlb);
			base.Controls.Add(GPUName);
			base.Controls.Add(CloseBtn);
			base.Controls.Add(RadDX11);
			base.Controls.Add(UMDLb);
			base.Controls.Add(dxMode);
			base.Controls.Add(dxModeBtn);
			base.Controls.Add(GUIDTb);
			base.Controls.Add(GPUList);
			base.Font = new System.Drawing.Font("Segoe UI", 9f);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(350, 317);
			base.MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(350, 317);
			base.Name = "RadeonDXControl";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "AMD Radeon DirectX Control";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
