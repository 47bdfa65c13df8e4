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
		public ComboBox dxPatchList = new ComboBox();

		public ComboBox UMDPatchList = new ComboBox();

		private bool dx11options;

		private string dxModeBackup = string.Empty;

		private string UMDModeBackup = string.Empty;

		private string UMDDir = string.Empty;

		/// <summary>
		/// These three strings must match configUMD's designer items exactly.
		/// </summary>
		private string configUMDStr_Std = "Radeon DirectX 11 Driver";

		private string configUMDStr_afmfStd = "AMD DirectX 9 UMD";

		private string configUMDStr_afmf2 = "AMD DirectX 9 Loader";

		private bool UMDPass = true;

		private IContainer components = null;

		private ComboBox GPUList;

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

		public RadeonDXControl(string LnCode)
		{
			InitializeComponent();
			// GPUList holds Enum paths and GUIDTb holds the class key name; both act only as
			// hidden state.
			GUIDTb.Enabled = (GPUList.Enabled = false);
			GUIDTb.Visible = (GPUList.Visible = false);
			base.FormClosing += RSC_FormClosing;
			LangChanged(LnCode);
			GetGPUEnumService();
			// Restoring the saved name goes through GPUNameSelected_SelectedIndexChanged, so it
			// also reloads the mode for that card. A saved name no longer listed, such as "GPU not
			// found", is ignored.
			if (GPUNameSelected.Items.Count > 0)
			{
				string s = SetGPUDeviceIDIndex();
				if (GPUNameSelected.Items.Contains(s))
				{
					try
					{
						GPUNameSelected.SelectedItem = s;
					}
					catch
					{
					}
				}
			}
		}

		public void LangChanged(string LnCode)
		{
			// Only the combo items' language is left unchanged, because the mode and profile
			// strings are compared as keys throughout. Any other language code keeps the
			// designer's English text.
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

		public void ClosingAndSave()
		{
			string value = string.Empty;
			// When no card was found, the placeholder "GPU not found" is selected and gets saved.
			// Writing under HKLM can fail without elevation, and that failure is ignored.
			if (GPUNameSelected.Items.Count > 0 && GPUNameSelected.SelectedIndex >= 0)
			{
				try
				{
					value = GPUNameSelected.SelectedItem.ToString();
				}
				catch
				{
				}
			}
			try
			{
				Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("GPUDeviceIDIndex", value, Microsoft.Win32.RegistryValueKind.String);
			}
			catch
			{
			}
		}

		public string SetGPUDeviceIDIndex()
		{
			try
			{
				string result = string.Empty;
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
				if (registryKey == null)
				{
					return string.Empty;
				}
				try
				{
					// A missing value yields an empty string, since Convert.ToString of null
					// returns "".
					result = Convert.ToString(registryKey.GetValue("GPUDeviceIDIndex"));
				}
				catch (Exception)
				{
					return string.Empty;
				}
				return result;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		private void GetGPUEnumService()
		{
			GPUList.Items.Clear();
			GPUNameSelected.Items.Clear();
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine;
				// Opening this key read-only can still throw if access is denied. The outer catch
				// then leaves the list empty, and the "not detected" path runs.
				registryKey = registryKey.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\PCI", writable: false);
				foreach (string name in registryKey.GetSubKeyNames())
				{
					registryKey.OpenSubKey(name);
					if (!registryKey.OpenSubKey(name).ToString().ToUpper()
						.Contains("VEN_1002") && !registryKey.OpenSubKey(name).ToString().ToUpper()
						.Contains("VEN_10DE"))
					{
						continue;
					}
					Microsoft.Win32.RegistryKey registryKey2 = Microsoft.Win32.Registry.LocalMachine;
					registryKey2 = registryKey2.OpenSubKey(registryKey.OpenSubKey(name).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), writable: false);
					string[] subKeyNames2 = registryKey2.GetSubKeyNames();
					foreach (string name2 in subKeyNames2)
					{
						Microsoft.Win32.RegistryKey registryKey3 = registryKey2.OpenSubKey(name2);
						string text = string.Empty;
						try
						{
							text = registryKey3.GetValue("Driver").ToString();
						}
						catch
						{
						}
						// Driver holds a class GUID plus an instance suffix. Only entries under
						// this one class GUID go on to the Class key lookup.
						if (text == string.Empty || !text.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
						{
							continue;
						}
						_ = string.Empty;
						try
						{
							Microsoft.Win32.RegistryKey registryKey4 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\" + text);
							if (registryKey4 == null)
							{
								continue;
							}
							string text2 = string.Empty;
							try
							{
								text2 = registryKey4.GetValue("ProviderName").ToString();
							}
							catch
							{
							}
							string text3 = string.Empty;
							try
							{
								text3 = registryKey4.GetValue("InfSection").ToString();
							}
							catch
							{
							}
							ComboBox comboBox = new ComboBox();
							try
							{
								string[] array2 = (string[])registryKey4.GetValue("D3DVendorName");
								foreach (string item in array2)
								{
									comboBox.Items.Add(item.ToString());
								}
							}
							catch
							{
							}
							// Vendor-ID matches from other providers are dropped here by
							// ProviderName.
							if (!text2.ToUpper().Equals("AMD") && !text2.ToLower().Contains("advanced micro devices"))
							{
								continue;
							}
							try
							{
								// Only these InfSection names count as supported cards.
								if (!text3.ToLower().Equals("ati2mtag_navi14") && !text3.ToLower().Equals("ati2mtag_navi10") && !text3.ToLower().Equals("ati2mtag_navi21") && !text3.ToLower().Equals("ati2mtag_navi22") && !text3.ToLower().Equals("ati2mtag_navi23") && !text3.ToLower().Equals("ati2mtag_navi24") && !text3.ToLower().Equals("ati2mtag_rembrandt") && !text3.ToLower().Equals("ati2mtag_raphael") && !text3.ToLower().Equals("ati2mtag_dragonrange") && !text3.ToLower().Equals("ati2mtag_mendocino") && !text3.ToLower().Equals("ati2mtag_legacy") && !text3.ToLower().Equals("ati2mtag_picasso2") && !text3.ToLower().Equals("ati2mtag_picassoam4") && !text3.ToLower().Equals("ati2mtag_picasso") && !text3.ToLower().Equals("ati2mtag_ravenam4") && !text3.ToLower().Equals("ati2mtag_raven") && !text3.ToLower().Equals("ati2mtag_barcelo") && !text3.ToLower().Equals("ati2mtag_renoiram4") && !text3.ToLower().Equals("ati2mtag_renoir") && !text3.ToLower().Equals("ati2mtag_cezanne") && !text3.ToLower().Equals("ati2mtag_vega20") && !text3.ToLower().Equals("ati2mtag_polaris10") && !text3.ToLower().Equals("ati2mtag_polaris11") && !text3.ToLower().Equals("ati2mtag_polaris12") && !text3.ToLower().Equals("ati2mtag_r7500"))
								{
									continue;
								}
								if (comboBox.Items.Count > 0)
								{
									string upperDirectory = GetUpperDirectory(comboBox.Items[0].ToString(), 1);
									// The driver folder is taken as the parent of the first
									// D3DVendorName entry, and all six DLLs must be present there.
									if (upperDirectory != string.Empty && text.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}") && File.Exists(upperDirectory + "\\atidxx32.dll") && File.Exists(upperDirectory + "\\atidxx64.dll") && File.Exists(upperDirectory + "\\atiumd64.dll") && File.Exists(upperDirectory + "\\atiumdag.dll") && File.Exists(upperDirectory + "\\aticfx32.dll") && File.Exists(upperDirectory + "\\aticfx64.dll"))
									{
										// Strips the Enum prefix so driverClass can rebuild the
										// key path from the combo text.
										string text4 = registryKey2.OpenSubKey(name2).ToString().Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Enum\\", string.Empty);
										GPUList.Items.Add(text4);
										GPUNameSelected.Items.Add(GPUDeviceName(text4));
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
			if (GPUList.Items.Count <= 0)
			{
				// This exact string is also the sentinel tested below; the two must stay
				// identical.
				GPUList.Items.Add("Supported AMD graphics hardware not detected");
				GPUList.SelectedItem = "Supported AMD graphics hardware not detected";
				GPUNameSelected.Items.Add("GPU not found");
				GPUNameSelected.SelectedItem = "GPU not found";
				dxMode.Enabled = (UMDLb.Enabled = (dxModeBtn.Enabled = (RadDX11.Enabled = (RadDX11.Checked = (GPUNameSelected.Enabled = (GPUName.Enabled = (configUMD.Enabled = (configUMDlb.Enabled = false))))))));
			}
			if (GPUList.SelectedIndex < 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
			{
				GPUList.SelectedIndex = 0;
				GPUNameSelected.SelectedIndex = 0;
				dxMode.Enabled = (UMDLb.Enabled = (dxModeBtn.Enabled = (GPUNameSelected.Enabled = (GPUName.Enabled = (configUMD.Enabled = (configUMDlb.Enabled = true))))));
				// Called explicitly so RadDX11 and Apply are set even if dxMode's index did not
				// change.
				dxMode_SelectedIndexChanged(null, null);
			}
		}

		/// <summary>
		/// Walks up FolderCount parents. For example, "C:\A\B\x.dll" with 1 gives "C:\A\B", and 0
		/// returns the input. It stops early at a root, and an invalid path returns the last good
		/// value.
		/// </summary>
		public string GetUpperDirectory(string inputPath, int FolderCount)
		{
			string result = inputPath;
			try
			{
				for (int i = 0; i < FolderCount; i++)
				{
					if (Directory.GetParent(result) != null)
					{
						result = Directory.GetParent(result).FullName;
						continue;
					}
					return result;
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Returns the Driver value of an Enum key, or an empty string when the key or value is
		/// missing.
		/// </summary>
		public string driverClass(string Key)
		{
			try
			{
				string result = string.Empty;
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\" + Key);
				if (registryKey == null)
				{
					return string.Empty;
				}
				try
				{
					result = Convert.ToString(registryKey.GetValue("Driver"));
				}
				catch (Exception)
				{
					return string.Empty;
				}
				finally
				{
					registryKey.Close();
					registryKey.Dispose();
				}
				return result;
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		public string GPUDeviceName(string Key)
		{
			// This default survives only if opening the key fails; a missing DriverDesc gives an
			// empty name.
			string result = "Unknown GPU device";
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + driverClass(Key));
				if (registryKey != null)
				{
					try
					{
						result = Convert.ToString(registryKey.GetValue("DriverDesc"));
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			return result;
		}

		public void dxPatch(string Key)
		{
			dxPatchList.Items.Clear();
			UMDPatchList.Items.Clear();
			UMDDir = string.Empty;
			GUIDTb.Text = string.Empty;
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
				// The full key name, starting with HKEY_LOCAL_MACHINE, is what UMDSW and D3DSW
				// substitute for "xCountx" in the scripts. If the key is missing, ToString throws
				// before this assignment, so GUIDTb stays empty.
				GUIDTb.Text = registryKey.ToString();
				if (registryKey != null)
				{
					try
					{
						string[] array = (string[])registryKey.GetValue("D3DVendorName");
						foreach (string text in array)
						{
							if (File.Exists(text))
							{
								dxPatchList.Items.Add(text.ToString());
							}
						}
					}
					catch
					{
					}
					try
					{
						string[] array = (string[])registryKey.GetValue("UserModeDriverName");
						foreach (string text2 in array)
						{
							if (File.Exists(text2))
							{
								// UMDDir ends up as the folder of the last UserModeDriverName
								// entry that exists. UMDPatchList keeps bare file names because
								// RemovelegacyDX compares names only.
								UMDDir = GetUpperDirectory(text2, 1);
								string value = Path.GetFileName(text2);
								UMDPatchList.Items.Add(value.ToString());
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
					// Records the profile found in the registry as the baseline that
					// OperationCheckDirectXOptions compares against.
					configUMD.SelectedItem = (UMDModeBackup = RemovelegacyDX());
				}
				catch
				{
				}
			}
		}

		public bool dxlegacyDX(string Key)
		{
			ComboBox comboBox = new ComboBox();
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
				if (registryKey != null)
				{
					try
					{
						string[] array = (string[])registryKey.GetValue("InstalledDisplayDrivers");
						foreach (string item in array)
						{
							comboBox.Items.Add(item.ToString());
						}
					}
					finally
					{
						registryKey.Close();
						registryKey.Dispose();
					}
				}
			}
			catch
			{
			}
			try
			{
				// Checks for the 14-entry InstalledDisplayDrivers list that D3DSW writes for
				// "Legacy DirectX 11" when Standard Mode is checked (GFX10Plus false). The
				// 16-entry GFX10Plus list fails at index 10, where it holds atidxx64 rather than
				// amdxn32. Contains matches with or without a ".dll" suffix.
				if (comboBox.Items.Count > 0 && comboBox.Items.Count >= 14 && comboBox.Items[0].ToString().ToLower().Contains("aticfx64") && comboBox.Items[1].ToString().ToLower().Contains("aticfx64") && comboBox.Items[2].ToString().ToLower().Contains("aticfx64") && comboBox.Items[3].ToString().ToLower().Contains("amdxc64") && comboBox.Items[4].ToString().ToLower().Contains("aticfx32") && comboBox.Items[5].ToString().ToLower().Contains("aticfx32") && comboBox.Items[6].ToString().ToLower().Contains("aticfx32") && comboBox.Items[7].ToString().ToLower().Contains("amdxc32") && comboBox.Items[8].ToString().ToLower().Contains("amdxn64") && comboBox.Items[9].ToString().ToLower().Contains("atidxx64") && comboBox.Items[10].ToString().ToLower().Contains("amdxn32") && comboBox.Items[11].ToString().ToLower().Contains("atidxx32") && comboBox.Items[12].ToString().ToLower().Contains("atiumdva") && comboBox.Items[13].ToString().ToLower().Contains("atiumd6a"))
				{
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		public string RemovelegacyDX()
		{
			try
			{
				if (UMDPatchList.Items.Count > 0)
				{
					// Maps the first four UMD file names to a profile name. Fewer than four
					// entries throws, the catch returns the standard profile, and so does any
					// unmatched pattern. The returned strings must equal configUMD's items for
					// SelectedItem to take.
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
				dxPatch(driverClass(GPUList.SelectedItem.ToString()));
				try
				{
					// Mode detection reads dxPatchList positions 0 and 2. Because dxPatch keeps
					// only files that exist, one missing file shifts these positions. Fewer than
					// three entries throws, and the catch leaves the fallback below in charge. If
					// no pattern matches, dxModeBackup keeps the value from the previously
					// selected card.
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

		public void OperationCheckDirectXOptions()
		{
			// Apply is enabled only when the selection differs from what was read from the
			// registry. RadDX11 counts only in Legacy mode, because dxMode_SelectedIndexChanged
			// disables and clears it otherwise.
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
			// Standard Mode checked means GFX10Plus is false, which selects the shorter Legacy
			// list.
			D3DSW(dxMode.SelectedItem.ToString(), !RadDX11.Checked);
			// Re-reads the registry so the backups match what was just written. The two handler
			// calls after it then recompute the checkbox and disable Apply. The backups must be
			// refreshed before those checks run.
			GPUList_SelectedIndexChanged(null, null);
			dxMode_SelectedIndexChanged(null, null);
			configUMD_SelectedIndexChanged(null, null);
		}

		public void UMDSW(string InfRoot)
		{
			// UMDPass turns false only when the chosen profile's marker DLL is missing from
			// UMDDir. An empty GUIDTb skips the scripts but leaves UMDPass true.
			UMDPass = true;
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			if (File.Exists(UMDDir + "\\aticfx64.dll"))
			{
				flag = true;
			}
			if (File.Exists(UMDDir + "\\atidx9loader64.dll"))
			{
				flag2 = true;
			}
			if (File.Exists(UMDDir + "\\amdxn64.dll"))
			{
				flag3 = true;
			}
			// Each profile needs its own marker file: aticfx64.dll for the standard driver,
			// amdxn64.dll for the DirectX 9 UMD, and atidx9loader64.dll for the loader.
			// Placeholders starting "D_3_D" belong to the 64-bit template and "E_3_D" to the
			// 32-bit one.
			if (configUMD.SelectedItem.ToString().Equals(configUMDStr_Std))
			{
				if (flag)
				{
					string text = string.Empty;
					string text2 = string.Empty;
					text = Properties.Resources.UMD64stub.Replace("D_3_D_V_e_n_d_o_r_DX12", InfRoot + "\\aticfx64.dll");
					text = text.Replace("D_3_D_V_e_n_d_o_r_DX11", InfRoot + "\\amdxc64.dll");
					text2 = Properties.Resources.UMD32stub.Replace("E_3_D_V_e_n_d_o_r_DX12", InfRoot + "\\aticfx32.dll");
					text2 = text2.Replace("E_3_D_V_e_n_d_o_r_DX11", InfRoot + "\\amdxc32.dll");
					string text3 = GUIDTb.Text;
					if (text3 != string.Empty)
					{
						text = text.Replace("xCountx", text3);
						text2 = text2.Replace("xCountx", text3);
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
									Arguments = "/c  \"" + text + "\""
								}
							};
							process.Start();
							// WaitForExit runs the 64-bit script to completion before the 32-bit
							// one starts.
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
									Arguments = "/c  \"" + text2 + "\""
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
				if (flag3)
				{
					string text4 = string.Empty;
					string text5 = string.Empty;
					text4 = Properties.Resources.nUMD64.Replace("D_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\amdxn64.dll");
					text4 = text4.Replace("D_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx64.dll");
					text4 = text4.Replace("D_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc64.dll");
					text5 = Properties.Resources.nUMD32.Replace("E_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\amdxn32.dll");
					text5 = text5.Replace("E_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx32.dll");
					text5 = text5.Replace("E_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc32.dll");
					string text6 = GUIDTb.Text;
					if (text6 != string.Empty)
					{
						text4 = text4.Replace("xCountx", text6);
						text5 = text5.Replace("xCountx", text6);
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
									Arguments = "/c  \"" + text4 + "\""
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
									Arguments = "/c  \"" + text5 + "\""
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
			if (!configUMD.SelectedItem.ToString().Equals(configUMDStr_afmf2))
			{
				return;
			}
			if (flag2)
			{
				string text7 = string.Empty;
				string text8 = string.Empty;
				// Uses the same nUMD templates as the DirectX 9 UMD profile; only slot A changes
				// to the loader DLL.
				text7 = Properties.Resources.nUMD64.Replace("D_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\atidx9loader64.dll");
				text7 = text7.Replace("D_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx64.dll");
				text7 = text7.Replace("D_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc64.dll");
				text8 = Properties.Resources.nUMD32.Replace("E_3_D_V_e_n_d_o_r_DXA", InfRoot + "\\atidx9loader32.dll");
				text8 = text8.Replace("E_3_D_V_e_n_d_o_r_DXB", InfRoot + "\\amdxx32.dll");
				text8 = text8.Replace("E_3_D_V_e_n_d_o_r_DXC", InfRoot + "\\amdxc32.dll");
				string text9 = GUIDTb.Text;
				if (text9 != string.Empty)
				{
					text7 = text7.Replace("xCountx", text9);
					text8 = text8.Replace("xCountx", text9);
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
								Arguments = "/c  \"" + text7 + "\""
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
								Arguments = "/c  \"" + text8 + "\""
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
		/// An unmatched dxMode leaves all three scripts empty.
		/// </summary>
		public void D3DSW(string dxMode, bool GFX10Plus)
		{
			string text = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string infRoot = UMDDir;
			bool flag = false;
			if (File.Exists(UMDDir + "\\aticfx64.dll"))
			{
				flag = true;
			}
			switch (dxMode)
			{
			case "Regular DirectX 11":
				text = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumd64.dll");
				text = text.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx64.dll");
				text2 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumdag.dll");
				text2 = text2.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx32.dll");
				// The "\\0" in these lists is the two characters backslash and zero, not NUL, so
				// the script receives them as literal separators. Entry order matters: dxlegacyDX
				// and RemovelegacyDX read entries by position.
				text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0atiumd64\\0atidxx64\\0atidxx64\\0atiumdag\\0atidxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
				break;
			case "Enhance DirectX 11":
				text = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumd64.dll");
				text = text.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx64.dll");
				text2 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\atiumdag.dll");
				text2 = text2.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx32.dll");
				text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0atiumd64\\0amdxx64\\0atidxx64\\0atiumdag\\0amdxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
				break;
			case "Legacy DirectX 11":
				text = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn64.dll");
				text = text.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx64.dll");
				text2 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn32.dll");
				text2 = text2.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\atidxx32.dll");
				if (GFX10Plus)
				{
					text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0amdxn64\\0atidxx64\\0atidxx64\\0amdxn32\\0atidxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
				}
				else
				{
					text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0amdxn64\\0atidxx64\\0amdxn32\\0atidxx32\\0atiumdva\\0atiumd6a");
				}
				break;
			case "Unified DirectX 10 / 11":
				text = Properties.Resources.D3DSW_Struc_64.Replace("D_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn64.dll");
				text = text.Replace("D_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx64.dll");
				text2 = Properties.Resources.D3DSW_Struc_32.Replace("E_3_D_V_e_n_d_o_r_DX12", infRoot + "\\amdxn32.dll");
				text2 = text2.Replace("E_3_D_V_e_n_d_o_r_DX11", infRoot + "\\amdxx32.dll");
				// With the standard profile and aticfx64.dll present, the 16-entry list keeps the
				// aticfx entries. Otherwise the 8-entry list drops them.
				if (configUMD.SelectedItem.ToString().Equals(configUMDStr_Std))
				{
					if (flag)
					{
						text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "aticfx64\\0aticfx64\\0aticfx64\\0amdxc64\\0aticfx32\\0aticfx32\\0aticfx32\\0amdxc32\\0amdxn64\\0amdxx64\\0atidxx64\\0amdxn32\\0amdxx32\\0atidxx32\\0atiumdva\\0atiumd6a");
					}
					else
					{
						text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "amdxc64\\0amdxc32\\0amdxn64\\0amdxx64\\0amdxn32\\0amdxx32\\0atiumdva\\0atiumd6a");
					}
				}
				else
				{
					text3 = Properties.Resources.D3DSW.Replace("InstallDrversFilesNumberOrder", "amdxc64\\0amdxc32\\0amdxn64\\0amdxx64\\0amdxn32\\0amdxx32\\0atiumdva\\0atiumd6a");
				}
				break;
			}
			text = text.Replace("xCountx", GUIDTb.Text);
			text2 = text2.Replace("xCountx", GUIDTb.Text);
			text3 = text3.Replace("xCountx", GUIDTb.Text);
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
						Arguments = "/c  \"" + text + "\""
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
						Arguments = "/c  \"" + text2 + "\""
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
						Arguments = "/c  \"" + text3 + "\""
					}
				};
				process.Start();
				process.WaitForExit();
				process.Close();
			}
			catch
			{
			}
			// The UMD profile is applied after the three driver scripts. Only UMDPass decides the
			// message; the scripts' exit codes are never read, so "completed" is shown either way.
			UMDSW(infRoot);
			if (UMDPass)
			{
				MessageBox.Show("DirectX mode switch completed.", "DirectX Control", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			string text4 = string.Empty;
			try
			{
				text4 = configUMD.SelectedItem.ToString();
			}
			catch
			{
			}
			if (text4 != string.Empty)
			{
				MessageBox.Show("DirectX mode switch completed.\r\nUMD Configure Profile is not applied: " + text4, "DirectX Control", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				MessageBox.Show("DirectX mode switch completed.", "DirectX Control", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void dxMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dxMode.SelectedItem.ToString() == "Legacy DirectX 11")
			{
				if (GPUList.Items.Count > 0)
				{
					RadDX11.Enabled = true;
					// dx11options records the detected state so that toggling the box back reverts
					// Apply to disabled.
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

		private void GPUNameSelected_SelectedIndexChanged(object sender, EventArgs e)
		{
			// GPUList and GPUNameSelected are filled in the same step, so equal indices refer to
			// the same card. The mirror runs only while the counts match. Setting GPUList's index
			// triggers dxPatch for that card.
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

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
