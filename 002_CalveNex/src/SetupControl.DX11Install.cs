/*
 * Finds AMD display adapters in the registry and gates the DirectX 11 UMD steps of the setup form
 * on them. GetAMDEnumServicePoP walks PCI device entries to their driver class keys and filters by
 * provider and INF section. PopDX11 uses that scan to decide whether to open the RadeonDXControl
 * dialog, and InstallDX11Support calls PopDX11 after a successful install. The two checker methods
 * build candidate ccc2_install.exe paths from the selected INF files.
 * RadeonPanelUWPLoginInstallation runs hidden cmd.exe commands that edit the RadeonPanelUWP
 * startup value.
 */
using CalveNex.Properties;
using Microsoft.Win32;
using System;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CalveNex
{
	public partial class SetupControl : Form
	{
		/// <summary>
		/// Returns true once at least one qualifying device yields a usable D3DVendorName
		/// directory. A qualifying device has a Driver value naming the class GUID below, a
		/// ProviderName of AMD, and an InfSection from the fixed list. Every read is wrapped, so
		/// missing keys or values skip that device rather than throw.
		/// </summary>
		private bool GetAMDEnumServicePoP()
		{
			// This ComboBox is never displayed; its Items collection serves as a de-duplicated
			// result list.
			ComboBox cbDX11PnPDeviceList = new ComboBox();
			try
			{
				RegistryKey Key = Microsoft.Win32.Registry.LocalMachine;
				// The key is opened read-only. If this throws, the outer
				// catch makes the result false.
				Key = Key.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\PCI");
				// Key stays on the PCI root for the whole loop; each child is reopened from it by
				// name.
				string[] SubKeyNames = Key.GetSubKeyNames();
				foreach (string subKeyName in SubKeyNames)
				{
					Key.OpenSubKey(subKeyName);
					// RegistryKey.ToString returns the full path with the hive name, so the vendor
					// test matches anywhere in that path; upper-casing makes it case-insensitive.
					if (Key.OpenSubKey(subKeyName).ToString().ToUpper().Contains("VEN_1002") || Key.OpenSubKey(subKeyName).ToString().ToUpper().Contains("VEN_10DE"))
					{
						RegistryKey Key2 = Microsoft.Win32.Registry.LocalMachine;
						// Removes the hive prefix so the path can be reopened relative to
						// LocalMachine, e.g. "HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\PCI\X"
						// becomes "SYSTEM\ControlSet001\Enum\PCI\X".
						Key2 = Key2.OpenSubKey(Key.OpenSubKey(subKeyName).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));
						string[] SubKeyNames2 = Key2.GetSubKeyNames();
						foreach (string Key2Item in SubKeyNames2)
						{
							RegistryKey Key2Value = Key2.OpenSubKey(Key2Item);
							// A missing Driver value makes GetValue return null, ToString throw,
							// and the string stay empty.
							string Key2Driver = string.Empty;
							try
							{
								Key2Driver = Key2Value.GetValue("Driver").ToString();
							}
							catch
							{
							}
							// Skips the instance when Driver is empty or does not contain this
							// class GUID (compared in lower case).
							if (!(Key2Driver != string.Empty) || !Key2Driver.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
							{
								continue;
							}
							try
							{
								// Driver holds a path relative to the Class key, so it is appended
								// directly.
								RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key2Driver);
								if (key == null)
								{
									continue;
								}
								string Key3ProviderName = string.Empty;
								try
								{
									Key3ProviderName = key.GetValue("ProviderName").ToString();
								}
								catch
								{
								}
								string Key3InfSection = string.Empty;
								try
								{
									Key3InfSection = key.GetValue("InfSection").ToString();
								}
								catch
								{
								}
								// Another hidden ComboBox, used only to hold the multi-string
								// D3DVendorName entries.
								ComboBox Key3D3DVendorName = new ComboBox();
								try
								{
									// If the value is absent, the cast yields null and the foreach
									// throws; the catch leaves the list empty.
									string[] vendorNames = (string[])key.GetValue("D3DVendorName");
									foreach (string SubString in vendorNames)
									{
										Key3D3DVendorName.Items.Add(SubString.ToString());
									}
								}
								catch
								{
								}
								// A provider passes when it equals "AMD" in any case or contains
								// "advanced micro devices".
								if (!Key3ProviderName.ToUpper().Equals("AMD") && !Key3ProviderName.ToLower().Contains("advanced micro devices"))
								{
									continue;
								}
								try
								{
									// InfSection is compared lower-cased against the listed names;
									// any other section skips the device.
									if (!Key3InfSection.ToLower().Equals("ati2mtag_navi14") && !Key3InfSection.ToLower().Equals("ati2mtag_navi10") && !Key3InfSection.ToLower().Equals("ati2mtag_navi21") && !Key3InfSection.ToLower().Equals("ati2mtag_navi22") && !Key3InfSection.ToLower().Equals("ati2mtag_navi23") && !Key3InfSection.ToLower().Equals("ati2mtag_navi24") && !Key3InfSection.ToLower().Equals("ati2mtag_rembrandt") && !Key3InfSection.ToLower().Equals("ati2mtag_raphael") && !Key3InfSection.ToLower().Equals("ati2mtag_dragonrange") && !Key3InfSection.ToLower().Equals("ati2mtag_mendocino") && !Key3InfSection.ToLower().Equals("ati2mtag_legacy") && !Key3InfSection.ToLower().Equals("ati2mtag_picasso2") && !Key3InfSection.ToLower().Equals("ati2mtag_picassoam4") && !Key3InfSection.ToLower().Equals("ati2mtag_picasso") && !Key3InfSection.ToLower().Equals("ati2mtag_ravenam4") && !Key3InfSection.ToLower().Equals("ati2mtag_raven") && !Key3InfSection.ToLower().Equals("ati2mtag_barcelo") && !Key3InfSection.ToLower().Equals("ati2mtag_renoiram4") && !Key3InfSection.ToLower().Equals("ati2mtag_renoir") && !Key3InfSection.ToLower().Equals("ati2mtag_cezanne") && !Key3InfSection.ToLower().Equals("ati2mtag_vega20") && !Key3InfSection.ToLower().Equals("ati2mtag_polaris10") && !Key3InfSection.ToLower().Equals("ati2mtag_polaris11") && !Key3InfSection.ToLower().Equals("ati2mtag_polaris12") && !Key3InfSection.ToLower().Equals("ati2mtag_r7500"))
                                    {
                                        continue;
                                    }
                                    if (Key3D3DVendorName.Items.Count > 0)
                                    {
                                        // Only the first vendor name is used; the
                                        // GetUpperDirectory result is kept when it is non-empty
                                        // and not already listed.
                                        string getD3D11RegistryStr = GetUpperDirectory(Key3D3DVendorName.Items[0].ToString(), 1);
                                        if (getD3D11RegistryStr != string.Empty && !cbDX11PnPDeviceList.Items.Contains(getD3D11RegistryStr))
                                        {
                                            cbDX11PnPDeviceList.Items.Add(getD3D11RegistryStr);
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
			}
			catch
			{
			}
			// Entries collected before an exception ended the scan still count toward a true
			// result.
			if (cbDX11PnPDeviceList.Items.Count > 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so the registry scan runs only when PopUpDX11 is checked.
		/// </summary>
		public void PopDX11()
		{
			if (PopUpDX11.Checked && GetAMDEnumServicePoP())
			{
				string ResValue = "English (US)";
				try
				{
					// With no language selected, SelectedItem is null and ToString throws, so
					// "English (US)" remains.
					ResValue = Lc.SelectedItem.ToString();
				}
				catch
				{
				}
				// ShowDialog is modal, so the caller resumes only after the dialog closes.
				RadeonDXControl newDialog = new RadeonDXControl(ResValue);
				newDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Runs only when InstallDX11UMD is checked. Both timers are paused for the whole step and
		/// restarted whatever the outcome.
		/// </summary>
		public void InstallDX11Support()
		{
			if (InstallDX11UMD.Checked)
			{
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Searching for supported hardware to install Legacy DirectX 11 UMD driver...\r\n");
				ProcessTimer.Stop();
				SyncProgress.Stop();
				if (GetDX11UMDSupport())
				{
					// A return of 1 is treated as success; any other value logs the version
					// requirement message instead.
					if (DX11UMDInstallation() == 1)
					{
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Legacy DirectX 11 UMD driver installed successfully！\r\n");
						// PopDX11 performs its own registry scan independently of
						// GetDX11UMDSupport.
						PopDX11();
					}
					else
					{
						outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Legacy DirectX 11 UMD driver installation not started！Requires AMD Software: Adrenalin Edition 24.1.1 or later.\r\n");
					}
				}
				else
				{
					outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Legacy DirectX 11 UMD driver installation canceled. No compatible AMD Radeon RX GPU product found on your system.\r\n");
				}
				// Clears the GPU list and the DX11 and closing flags, and re-enables the close
				// button, on every outcome.
				GPUListDX11.Items.Clear();
				ProcessTimer.Start();
				SyncProgress.Start();
				EnabledDX11 = false;
				NoClosing = false;
				CLOSEBtn.Enabled = true;
			}
		}

		/// <summary>
		/// True when either INF list has items and a selected index; an empty list or an index of
		/// -1 fails that side.
		/// </summary>
		public bool GPUInfChecker()
		{
			if ((InfFilesListValue.Items.Count > 0 && InfFilesListValue.SelectedIndex > -1) || (InfFilesListValue2.Items.Count > 0 && InfFilesListValue2.SelectedIndex > -1))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds a path such as CustomInstallerPath "D:\Pkg", displayPathOut "X" →
		/// "D:\Pkg\Packages\Drivers\X\WT6A_INF\&lt;CheckGPUDriverRequire
		/// result&gt;\ccc2_install.exe". Returns true if that file, the second-list file, or the
		/// CCCPath file exists. It is also true when the settings UI and UWP options are both
		/// checked and MSIXPack lacks its placeholder item.
		/// </summary>
		public bool GPURadeonUIChecker()
		{
			string installPathStr = string.Empty;
			string installPathStr2 = string.Empty;
			if (InfFilesListValue.Items.Count > 0)
			{
				try
				{
					// A null SelectedItem throws here and leaves the path empty, and File.Exists
					// returns false for an empty path.
					installPathStr = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
				}
				catch
				{
				}
			}
			if (InfFilesListValue2.Items.Count > 0)
			{
				try
				{
					installPathStr2 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe";
				}
				catch
				{
				}
			}
            if ((File.Exists(installPathStr) || File.Exists(installPathStr2) || File.Exists(CCCPath + "\\" + CCCReferPath.Text + "\\ccc2_install.exe")) || ((RadeonSettingsUI.Checked && UseUWPAppx.Checked) && !MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>")))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same path checks as GPURadeonUIChecker, without the MSIX/APPX alternative.
		/// </summary>
		public bool GPURadeonUIInstallChecker()
		{
			string installPathStr = string.Empty;
			string installPathStr2 = string.Empty;
			if (InfFilesListValue.Items.Count > 0)
			{
				try
				{
					installPathStr = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\ccc2_install.exe";
				}
				catch
				{
				}
			}
			if (InfFilesListValue2.Items.Count > 0)
			{
				try
				{
					installPathStr2 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\ccc2_install.exe";
				}
				catch
				{
				}
			}
			if (File.Exists(installPathStr) || File.Exists(installPathStr2) || File.Exists(CCCPath + "\\" + CCCReferPath.Text + "\\ccc2_install.exe"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// When checked and the executable exists, runs the resource command and then removes
		/// RadeonPanelUWP from StartupApproved\Run. When checked without the executable, or when
		/// unchecked, it removes the value from both Run and StartupApproved\Run. Each command runs
		/// hidden and is awaited, so the commands run in sequence.
		/// </summary>
		public void RadeonPanelUWPLoginInstallation()
		{
			// Presence is tested only at this fixed path.
			string RadeonPanelPath = "C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSoftware.exe";
			if (RadeonPanelUWPLogin.Checked)
			{
				if (File.Exists(RadeonPanelPath))
				{
					try
					{
						// The command text comes from the resources and is passed to cmd.exe /c as
						// one string.
						string RadeonTask = global::CalveNex.Properties.Resources.RadeonRegPanel;
						System.Diagnostics.Process ExecuteTask = new System.Diagnostics.Process();
						ExecuteTask.StartInfo.UseShellExecute = false;
						ExecuteTask.StartInfo.CreateNoWindow = true;
						ExecuteTask.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
						ExecuteTask.StartInfo.FileName = "cmd.exe";
						ExecuteTask.StartInfo.Arguments = "/c " + RadeonTask;
						ExecuteTask.Start();
						// WaitForExit keeps this command finished before the StartupApproved
						// deletion begins.
						ExecuteTask.WaitForExit();
						ExecuteTask.Close();
					}
					catch
					{
					}
					try
					{
                        // Replace fills in the placeholder, giving REG DELETE
                        // "HKEY_LOCAL_MACHINE\...\StartupApproved\Run" /v "RadeonPanelUWP" /f; /f
                        // suppresses the confirmation prompt.
                        string RadeonTask = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run");
                        System.Diagnostics.Process ExecuteTask = new System.Diagnostics.Process();
                        ExecuteTask.StartInfo.UseShellExecute = false;
                        ExecuteTask.StartInfo.CreateNoWindow = true;
                        ExecuteTask.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
						ExecuteTask.StartInfo.FileName = "cmd.exe";
						ExecuteTask.StartInfo.Arguments = "/c " + RadeonTask;
						ExecuteTask.Start();
						ExecuteTask.WaitForExit();
						ExecuteTask.Close();
					}
					catch
					{
					}
				}
				else
				{
					try
					{
                        // When the executable is absent, the Run entry is deleted too.
                        string RadeonTask = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                        System.Diagnostics.Process ExecuteTask = new System.Diagnostics.Process();
                        ExecuteTask.StartInfo.UseShellExecute = false;
                        ExecuteTask.StartInfo.CreateNoWindow = true;
                        ExecuteTask.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
						ExecuteTask.StartInfo.FileName = "cmd.exe";
						ExecuteTask.StartInfo.Arguments = "/c " + RadeonTask;
						ExecuteTask.Start();
						ExecuteTask.WaitForExit();
						ExecuteTask.Close();
					}
					catch
					{
					}
					try
					{
                        string RadeonTask = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run");
                        System.Diagnostics.Process ExecuteTask = new System.Diagnostics.Process();
                        ExecuteTask.StartInfo.UseShellExecute = false;
                        ExecuteTask.StartInfo.CreateNoWindow = true;
                        ExecuteTask.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
						ExecuteTask.StartInfo.FileName = "cmd.exe";
						ExecuteTask.StartInfo.Arguments = "/c " + RadeonTask;
						ExecuteTask.Start();
						ExecuteTask.WaitForExit();
						ExecuteTask.Close();
					}
					catch
					{
					}
				}
				// Returns so the deletions below, meant for the unchecked case, do not run a
				// second time.
				return;
			}
			try
			{
                // A failing REG DELETE, such as for a value that is already absent, fails only in
                // the child process and raises no exception here.
                string RadeonTask = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                System.Diagnostics.Process ExecuteTask = new System.Diagnostics.Process();
                ExecuteTask.StartInfo.UseShellExecute = false;
                ExecuteTask.StartInfo.CreateNoWindow = true;
                ExecuteTask.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				ExecuteTask.StartInfo.FileName = "cmd.exe";
				ExecuteTask.StartInfo.Arguments = "/c " + RadeonTask;
				ExecuteTask.Start();
				ExecuteTask.WaitForExit();
				ExecuteTask.Close();
			}
			catch
			{
			}
			try
			{
                string RadeonTask = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run");
                System.Diagnostics.Process ExecuteTask = new System.Diagnostics.Process();
                ExecuteTask.StartInfo.UseShellExecute = false;
                ExecuteTask.StartInfo.CreateNoWindow = true;
                ExecuteTask.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
				ExecuteTask.StartInfo.FileName = "cmd.exe";
				ExecuteTask.StartInfo.Arguments = "/c " + RadeonTask;
				ExecuteTask.Start();
				ExecuteTask.WaitForExit();
				ExecuteTask.Close();
			}
			catch
			{
			}
		}
	}
}
