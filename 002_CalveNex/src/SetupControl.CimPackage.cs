/*
 * Finds AMD display devices in the registry, turns the chosen device into the hardware ID the
 * setup works with, and stages installer files from a custom folder into Program Files.
 * GetAMDEnumService fills deviceList and AMDTrack, then fires deviceList_SelectedIndexChanged so
 * dependent controls follow the new list. GPUDeviceID reads the selection in deviceList together
 * with the OptGPUc, IDsList and GPUEnableOPT state, and may change that checkbox as a side effect.
 * CIM copies files when CIMPacked is checked, and in every case then resets state and starts
 * ProcessTimer and SyncProgress. Most failures land in empty catch blocks.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Reflection;
using System.Management;
using System.Security.AccessControl;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Text;

namespace CalveNex
{
	public partial class SetupControl : Form
	{
		/// <summary>
		/// Rebuilds deviceList from the PCI enumeration tree. A device qualifies when its folder
		/// name contains VEN_1002 and its Driver value holds the class GUID checked below. Only the
		/// first HardwareID of each qualifying instance is listed. Both lists are cleared first, so
		/// a repeat call does not stack entries.
		/// </summary>
		private void GetAMDEnumService()
		{
			deviceList.Items.Clear();
            AMDTrack.Items.Clear();
			try
			{
				var amdGPUSVCKeys = Microsoft.Win32.Registry.LocalMachine;
				// The key is opened read-only. If that open throws, the
				// outer catch ends the scan early and only the placeholder ID is offered.
				amdGPUSVCKeys = amdGPUSVCKeys.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI");
				foreach (var amdGPUWDMSvcKey in amdGPUSVCKeys.GetSubKeyNames())
				{
					amdGPUSVCKeys.OpenSubKey(amdGPUWDMSvcKey);
					// RegistryKey.ToString yields the full key name, e.g.
					// HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\PCI\VEN_1002&DEV_1234&..., so
					// the vendor test matches on the device folder name.
					if (amdGPUSVCKeys.OpenSubKey(amdGPUWDMSvcKey).ToString().ToUpper().Contains("VEN_1002"))
					{
						var amdGPUWDMSvcKey1 = Microsoft.Win32.Registry.LocalMachine;
						// Strips the hive prefix from that full name so the remaining path can be
						// reopened under Registry.LocalMachine.
						amdGPUWDMSvcKey1 = amdGPUWDMSvcKey1.OpenSubKey(amdGPUSVCKeys.OpenSubKey(amdGPUWDMSvcKey).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));
						foreach (var amdGPUWDMSvcKey2 in amdGPUWDMSvcKey1.GetSubKeyNames())
						{
							var amdGPUWDMSvcKey3 = amdGPUWDMSvcKey1.OpenSubKey(amdGPUWDMSvcKey2);
							// The ComboBox is never shown. It only holds the instance's HardwareID
							// strings in registry order, so Items[0] is the first one listed.
							ComboBox hardwareArr = new ComboBox();
							foreach (string value in (string[])amdGPUWDMSvcKey3.GetValue("HardwareID")) { hardwareArr.Items.Add(value.ToString()); }
							var clsG = string.Empty;
							// A missing Driver value leaves clsG empty, and the instance is then
							// skipped entirely.
							try { clsG = amdGPUWDMSvcKey3.GetValue("Driver").ToString(); } catch { }

							// Runs inside the per-instance loop and adds the path of every sibling
							// instance, relative to the Enum key. A device with two instance
							// subkeys therefore adds each of their paths twice.
							foreach (var amdGPUWDMSvcKey4 in amdGPUWDMSvcKey1.GetSubKeyNames()) { AMDTrack.Items.Add(amdGPUWDMSvcKey1.OpenSubKey(amdGPUWDMSvcKey4).ToString().Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Enum\\", string.Empty)); }

							var driverAMD = false;
							if (clsG != string.Empty)
							{
								if (clsG.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
								{
									try
									{
										var driverClass = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + clsG, false);
										if (driverClass != null)
										{
											var providerAMD = string.Empty;
											try { providerAMD = driverClass.GetValue("ProviderName").ToString(); } catch { }
											var infPath = string.Empty;
											try { infPath = driverClass.GetValue("InfPath").ToString(); } catch { }
											// A driver counts as AMD when ProviderName names AMD,
											// or when InfPath contains "oem". Either missing value
											// stays an empty string, which fails every test here.
											if (providerAMD.ToUpper().Equals("AMD") || providerAMD.ToLower().Contains("advanced micro devices") || infPath.ToLower().Contains("oem"))
											{
												try { if (providerAMD.ToUpper().Contains("AMD") || providerAMD.ToLower().Contains("advanced micro devices")) { driverAMD = true; } else { driverAMD = false; } } catch { }
												if (!driverAMD) { try { if (infPath.ToLower().Contains("oem")) { driverAMD = true; } } catch { } }
											}
										}
									}
									catch { }
								}
								if (hardwareArr.Items.Count > 0)
								{
									if (clsG.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
									{
										// A listed instance needs the class GUID. It also needs
										// either the driver check to pass or its first hardware ID
										// to contain VEN_1002.
										if (driverAMD || hardwareArr.Items[0].ToString().ToUpper().Contains("VEN_1002"))
										{
											deviceList.Items.Add(hardwareArr.Items[0].ToString());
										}
									}
								}
							}
						}
					}
				}
			}
			catch { }
			// Restores the entry returned by SetSelectedAMDGPUsDevice when it is in the list.
			// Otherwise the first device is selected.
			if (deviceList.Items.Count > 0)
			{
				var SetSelected = SetSelectedAMDGPUsDevice();
				if (deviceList.Items.Contains(SetSelected))
				{
					try { deviceList.SelectedItem = SetSelected; }
					catch { }
				}
				if (deviceList.SelectedIndex < 0) { deviceList.SelectedIndex = 0; }
			}
			else
			{
                // With no device found, a wildcard placeholder is offered; GPUDeviceID turns it
                // into the bare "PCI\VEN_1002&DEV_" prefix.
                deviceList.Items.Add("PCI\\VEN_1002&DEV_*");
				if (deviceList.SelectedIndex < 0) { deviceList.SelectedIndex = 0; }
            }
			// Called directly with null sender and args, so the handler must not depend on them.
			this.deviceList_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Returns the hardware ID the setup should target, or an empty string. With twoPass set,
		/// an ID carrying SUBSYS_ is cut down to its first 22 characters plus the six at index 38.
		/// For example, "PCI\VEN_1002&amp;DEV_1234&amp;SUBSYS_12345678&amp;REV_00" becomes
		/// "PCI\VEN_1002&amp;DEV_1234&amp;REV_00". Without twoPass, the whole ID comes back.
		/// </summary>
		public string GPUDeviceID(bool twoPass)
		{
			string deviceID = deviceList.SelectedItem.ToString();
			if (deviceID.Equals("PCI\\VEN_1002&DEV_*")) { deviceID = "PCI\\VEN_1002&DEV_"; }
			// GetSystemMetrics(SM_CLEANBOOT) is zero on a normal boot. In Safe Mode, control goes
			// to the else branch, where OptGPUc is unchecked and IDsList is ignored.
			if (GetSystemMetrics(SM_CLEANBOOT) == 0)
			{
                // A non-AMD or empty selection forces OptGPUc on. The ID then comes from IDsList,
                // unless IDsList holds the "Unknown Device ID" entry, in which case the original
                // ID is kept.
                if (deviceID == string.Empty || (!deviceID.Contains("PCI\\VEN_1002")))
                {
                    if (!OptGPUc.Checked) { OptGPUc.Checked = true; }
				    if (!IDsList.Items.Contains("Unknown Device ID (Missing driver *inf required file)")) { deviceID = IDsList.SelectedItem.ToString(); }
					OptGPUc.Enabled = false;
                }
				else
				{
					// OptGPUc mirrors the GPUEnableOPT field here. A checked box swaps in the
					// IDsList selection on the same condition as above.
					if (GPUEnableOPT) { if (!OptGPUc.Checked) { OptGPUc.Checked = true; } }
					else { if (OptGPUc.Checked) { OptGPUc.Checked = false; } }
					if (OptGPUc.Checked && !IDsList.Items.Contains("Unknown Device ID (Missing driver *inf required file)")) { deviceID = IDsList.SelectedItem.ToString(); }
					OptGPUc.Enabled = false;
                }
			}
			else
			{
                if (OptGPUc.Checked) { OptGPUc.Checked = false; }
				OptGPUc.Enabled = false;
            }
			try
			{
				if (deviceID != string.Empty)
				{
					if (deviceID.ToString().Contains("PCI\\VEN_1002"))
					{
						if (deviceID.ToString().Contains("SUBSYS_"))
						{
							if (twoPass)
							{
								int StartX = 22;
								// When the ID is at least 22 characters long, the loop body never
								// runs and StartX stays 22.
								for (int i = 22; i > deviceID.Length; i--) { StartX = i; }
								if (StartX <= -1) { StartX = 0; }
								// A prefix without the vendor tag falls through to the final empty
								// return.
								if (deviceID.ToString().Substring(0, StartX).Contains("PCI\\VEN_1002")) { return deviceID.ToString().Substring(0, StartX) + deviceID.ToString().Substring(38, 6); }
							}
							else { return deviceID.ToString(); }
						}
						else { return deviceID.ToString(); }
					}
				}
				else
				{
					return string.Empty;
				}
			}
			catch { }
			return string.Empty;
		}
		/// <summary>
		/// Empties a directory depth-first, then removes it. Directory.Delete is non-recursive, so
		/// it only succeeds once the contents are gone. Errors on individual entries are ignored,
		/// so some items may survive. The attribute resets run before the existence check, so a
		/// missing path throws to the caller.
		/// </summary>
		public void DeleteSrcFolder1(string file)
		{
			var currentFAttribute = new DirectoryInfo(file);
			// Attributes are cleared before deletion because a read-only attribute makes the
			// delete calls fail.
			currentFAttribute.Attributes = default(FileAttributes);
			File.SetAttributes(file, FileAttributes.Normal);
			if (Directory.Exists(file))
			{
				foreach (string currentFile in Directory.GetFileSystemEntries(file))
				{
					if (File.Exists(currentFile))
					{
						try { File.Delete(currentFile); }
						catch { }
					}
					else
					{
						try { DeleteSrcFolder1(currentFile); }
						catch { }
					}
				}

				try { Directory.Delete(file); }
				catch { }
			}
		}
		/// <summary>
		/// Removes a fixed set of installer executables and icons from the CIM Bin64 folder when
		/// present. Files that cannot be deleted are silently kept.
		/// </summary>
		public void CIMRen()
		{
			ComboBox ListOfCIMFiles = new ComboBox();
			ListOfCIMFiles.Items.AddRange(new object[] {
							@"C:\Program Files\AMD\CIM\Bin64\AMDCleanupUtility.exe",
							@"C:\Program Files\AMD\CIM\Bin64\AMDInstallUEP.exe",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSoftwareInstaller.exe",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSoftwareConsumer.ico",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSplashScreen.exe",
							@"C:\Program Files\AMD\CIM\Bin64\ATISetup.exe",
							@"C:\Program Files\AMD\CIM\Bin64\RadeonInstaller.exe",
							@"C:\Program Files\AMD\CIM\Bin64\Setup.exe",
							@"C:\Program Files\AMD\CIM\Bin64\CombinedInstaller.ico",
							@"C:\Program Files\AMD\CIM\Bin64\InstallManagerApp.exe"});
			for (int i = 0; i < ListOfCIMFiles.Items.Count; i++)
			{
				if (File.Exists(ListOfCIMFiles.Items[i].ToString()))
				{
					try { File.Delete(ListOfCIMFiles.Items[i].ToString()); }
					catch { }
				}
			}
		}
		/// <summary>
		/// When CIMPacked is checked, this replaces the CIM folder with files from
		/// CustomInstallerPath and logs how many were copied. The state reset and timer start at
		/// the end run in both cases. Any exception from the UI calls is logged as an Error line,
		/// and nothing after the failing step runs.
		/// </summary>
		public void CIM()
		{
			try
			{
				ComboBox ListOfCIMFiles = new ComboBox();
				ComboBox ListOfCIMFolders = new ComboBox();
				if (CIMPacked.Checked)
				{
					var ExtractedFiles = 0;
					// Locks the option and configuration groups and relabels the buttons while
					// copying is in progress.
					this.AMDRadeonSoftwareOptions.Enabled = this.ConfigGP.Enabled = false;
					SetupButton.Text = "CIM unpacking";
					this.CLOSEBtn.Text = "Cancel";
					this.outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Start installing the CIM package.\r\n");
					// Target paths under the installed CIM folder. Each source path is found by
					// replacing the "C:\Program Files\AMD\CIM" prefix with
					// CustomInstallerPath.Text. With D:\pkg, for example, Bin64\7z.dll is read
					// from D:\pkg\Bin64\7z.dll.
					ListOfCIMFiles.Items.AddRange(new object[] {
							@"C:\Program Files\AMD\CIM\Bin64\7z.dll",
							@"C:\Program Files\AMD\CIM\Bin64\7z.exe",
							@"C:\Program Files\AMD\CIM\Bin64\ADDL_COMMON.dll",
							@"C:\Program Files\AMD\CIM\Bin64\AMDBugReportTool.exe",
							@"C:\Program Files\AMD\CIM\Bin64\AMDCleanupUtility.exe",
							@"C:\Program Files\AMD\CIM\Bin64\amdicdxx.dat",
							@"C:\Program Files\AMD\CIM\Bin64\AMDInstallUEP.exe",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSoftwareInstaller.exe",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSoftwarePro.ico",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSoftwareConsumer.ico",
							@"C:\Program Files\AMD\CIM\Bin64\AMDSplashScreen.exe",
							@"C:\Program Files\AMD\CIM\Bin64\ATISetup.exe",
							@"C:\Program Files\AMD\CIM\Bin64\aws-cpp-sdk-core.dll",
							@"C:\Program Files\AMD\CIM\Bin64\aws-cpp-sdk-s3.dll",
							@"C:\Program Files\AMD\CIM\Bin64\opengl32sw.dll",
							@"C:\Program Files\AMD\CIM\Bin64\RadeonInstaller.exe",
							@"C:\Program Files\AMD\CIM\Bin64\resources.rcc",
							@"C:\Program Files\AMD\CIM\Bin64\Setup.exe",
							@"C:\Program Files\AMD\CIM\Bin64\xerces-c_2_6.dll",
							@"C:\Program Files\AMD\CIM\Bin64\cccmanifest_64.json",
							@"C:\Program Files\AMD\CIM\Bin64\CombinedInstaller.ico",
							@"C:\Program Files\AMD\CIM\Bin64\InstallManagerApp.exe",
							@"C:\Program Files\AMD\CIM\Bin64\localization\cs\INext_cs.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\da_DK\INext_da_DK.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\de\INext_de.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\el_GR\INext_el_GR.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\es_ES\INext_es_ES.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\fi_FI\INext_fi_FI.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\fr_FR\INext_fr_FR.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\hu_HU\INext_hu_HU.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\it_IT\INext_it_IT.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\ja\INext_ja.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\ko_KR\INext_ko_KR.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\nl_NL\INext_nl_NL.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\no\INext_no.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\pl\INext_pl.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\pt_BR\INext_pt_BR.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\ru_RU\INext_ru_RU.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\sv_SE\INext_sv_SE.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\th\INext_th.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\tr_TR\INext_tr_TR.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\zh_CN\INext_zh_CN.qm",
							@"C:\Program Files\AMD\CIM\Bin64\localization\zh_TW\INext_zh_TW.qm",
							@"C:\Program Files\AMD\CIM\Bin64\qsetup.txt",
							@"C:\Program Files\AMD\CIM\Bin64\RadeonSoftwarePro.ico",
							@"C:\Program Files\AMD\CIM\Bin64\amd_icon_pro.ico",
							@"C:\Program Files\AMD\CIM\Bin64\resources_pro.rcc",
							@"C:\Program Files\AMD\CIM\Config\AMDAUEPInstaller.xml",
							@"C:\Program Files\AMD\CIM\Config\AMDCOMPUTE.xml",
							@"C:\Program Files\AMD\CIM\Config\AMDLinkDriverUpdate.xml",
							@"C:\Program Files\AMD\CIM\Config\AMDRELAUNCHER.xml",
							@"C:\Program Files\AMD\CIM\Config\AMDScoSupportTypeUpdate.xml",
							@"C:\Program Files\AMD\CIM\Config\AMDUpdater.xml",
							@"C:\Program Files\AMD\CIM\Config\AMDUWPLauncher.xml",
							@"C:\Program Files\AMD\CIM\Config\BuildHighlights.xml",
							@"C:\Program Files\AMD\CIM\Config\cccmanifest_64.json",
							@"C:\Program Files\AMD\CIM\Config\CNVersions.json",
							@"C:\Program Files\AMD\CIM\Config\CIMTracker.json",
							@"C:\Program Files\AMD\CIM\Config\EnableWindowsDriverSearch.xml",
							@"C:\Program Files\AMD\CIM\Config\InstallLegacy.json",
							@"C:\Program Files\AMD\CIM\Config\InstallManifest.json",
							@"C:\Program Files\AMD\CIM\Config\InstallUEP.xml",
							@"C:\Program Files\AMD\CIM\Config\ModifyLinkUpdate.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetCHS.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetCHT.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetCSY.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetDAN.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetDEU.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetENU.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetESP.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetFIN.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetFRA.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetGRK.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetHNG.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetITA.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetJPN.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetKOR.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetNLD.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetNOR.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetPLK.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetPTB.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetRSA.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetSVE.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetTHA.xml",
							@"C:\Program Files\AMD\CIM\Config\MonetTRK.xml",
							@"C:\Program Files\AMD\CIM\Config\workaround.xml",
							@"C:\Program Files\AMD\CNext\CNext\AUEP64.msi"});
					// Every directory the copies land in. File.Copy does not create folders, so
					// these must exist first.
					ListOfCIMFolders.Items.AddRange(new object[] {@"C:\Program Files\AMD\CIM\Bin64\localization",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\cs",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\da_DK",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\de",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\el_GR",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\es_ES",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\fi_FI",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\fr_FR",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\hu_HU",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\it_IT",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\ja",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\ko_KR",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\nl_NL",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\no",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\pl",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\pt_BR",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\ru_RU",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\sv_SE",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\th",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\tr_TR",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\zh_CN",
																  @"C:\Program Files\AMD\CIM\Bin64\localization\zh_TW",
																  @"C:\Program Files\AMD\CIM\Bin64",
																  @"C:\Program Files\AMD\CIM\Config"
					});
					var DeleteFPath = @"C:\Program Files\AMD\CIM";
					// The existing CIM folder is wiped only when the custom path holds at least
					// one listed file. A blank path, or one that provides none of the files,
					// leaves the current installation untouched.
					if (Directory.Exists(DeleteFPath) && !string.IsNullOrWhiteSpace(CustomInstallerPath.Text) && ListOfCIMFiles.Items.Cast<object>().Any(f => File.Exists(CustomInstallerPath.Text + f.ToString().Replace(@"C:\Program Files\AMD\CIM", string.Empty))))
					{
						var currentFAttribute = new DirectoryInfo(DeleteFPath);
						try { currentFAttribute.Attributes = default(FileAttributes); }
						catch { }
						if (Directory.Exists(DeleteFPath))
						{
							foreach (string currentFile in Directory.GetFileSystemEntries(DeleteFPath))
							{
								if (File.Exists(currentFile))
								{
									try { File.Delete(currentFile); }
									catch { }
								}
								else
								{
									try { DeleteSrcFolder1(currentFile); }
									catch { }
								}
							}
							try { Directory.Delete(DeleteFPath); }
							catch { }
						}
					}
					for (int i = 0; i < ListOfCIMFolders.Items.Count; i++)
					{
						if (!Directory.Exists(ListOfCIMFolders.Items[i].ToString()))
						{
							try { Directory.CreateDirectory(ListOfCIMFolders.Items[i].ToString()); }
							catch { }
						}
					}
					for (int i = 0; i < ListOfCIMFiles.Items.Count; i++)
					{
						// Files absent from the package are skipped and not counted. Those files
						// are missing from the target after the wipe above.
						if (File.Exists(CustomInstallerPath.Text + ListOfCIMFiles.Items[i].ToString().Replace(@"C:\Program Files\AMD\CIM", string.Empty)))
						{
							// The counter goes up before the copy and back down if it throws, so
							// it ends as the number of files actually copied. Existing targets are
							// overwritten.
							try { ExtractedFiles++; File.Copy(ListOfCIMFiles.Items[i].ToString().Replace(@"C:\Program Files\AMD\CIM", CustomInstallerPath.Text), ListOfCIMFiles.Items[i].ToString(), true); }
							catch { ExtractedFiles--; }
						}
					}
					// Logs copied over listed files. A package missing one file shows a count one
					// below the list size.
					this.outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: CIM unpacked successfully. Unpacked Files: " + ExtractedFiles.ToString() + @"/" + ListOfCIMFiles.Items.Count.ToString() + "\r\n");
					// Resets the progress display to 0 of 100 before the timers start driving it.
					this.InstallProgressCount = 0;
					this.ProgressStateUI.Value = 0;
					this.ProgressStateUI.Maximum = 100;
				}
				// This reset sequence runs whether or not a package was unpacked. ParOGL is
				// cleared before the timers start, so their first ticks see zero.
				hwchk = false;
                LoadingSupport();
                LegacyMode_CheckedChanged(null, null);
				ParOGL = 0;
				this.ProcessTimer.Start();
				this.SyncProgress.Start();
			}
			catch (Exception ex) { this.outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Error: " + ex.Message + "\r\n"); }
		}
	}
}
