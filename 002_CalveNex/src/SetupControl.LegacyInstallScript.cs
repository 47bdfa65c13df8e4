/*
 * Builds the JSON install script shown in JsonScript from the ticked components and the package
 * files found under CustomInstallerPath, and refreshes the MSIX/APPX package lists from the
 * MSStore folder next to the application. LegacyMode_Common appends one text fragment per selected
 * component whose file exists. It then strips the last comma, appends ScriptT9's text and ends by
 * calling UseSetupApp_SelectedIndexChanged. CheckGPUDriverCat pulls the value after the first '='
 * on the first INF line containing CatalogFile. AppxCCC_CheckedChanged sets enable states,
 * rebuilds the MSIXPack and mirUWPCombox lists and syncs mirUWP before handing over to
 * LegacyMode_CheckedChanged, with uwpdebug held false until it finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace CalveNex
{
	public partial class SetupControl : Form
	{





























































































		/// <summary>
		/// Appends to JsonScript rather than rebuilding it, so its text depends on what updJsonXML
		/// leaves there first. The fragments are added in a fixed order: audio entries, then UCSI,
		/// LED, IPU/NPU, ISP, PCI bus, the four OCL/WIN entries, SDK, branding, install manager,
		/// HIP SDK packages and the link app.
		/// </summary>
		private void LegacyMode_Common()
		{
			// When legacy mode is off the script is cleared; when it is on but both INF lists are
			// empty, JsonScript is left exactly as it was.
			if(LegacyModeSetup.Checked)
			{
				if(InfFilesListValue.Items.Count > 0 || InfFilesListValue2.Items.Count > 0)
				{
					// Called before any fragment is appended, so every fragment lands after
					// whatever this leaves in JsonScript.
					updJsonXML();
					if(AMDHDA.Checked)
					{
						// Each audio entry needs both its INF on disk under CustomInstallerPath
						// and its matching No* field false; either condition alone suppresses the
						// entry.
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBus\\WT64A\\amdacpbus.inf") && !NoACPBus)
						{
							JsonScript.AppendText(amdacpbusINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\HDABus\\WT64A\\amdhdaudbus.inf") && !NoHDABus)
						{
							JsonScript.AppendText(HDABusINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\I2STDM\\WT64A\\amdi2stdmafd.inf") && !NoI2STDM)
						{
							JsonScript.AppendText(I2STDMINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SWR\\WT64A\\amdsndwireafd.inf") && !NoSWR)
						{
							JsonScript.AppendText(SWRINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\HDMI\\WT64A\\AtihdWT6.inf") && !NoHDMI)
						{
							JsonScript.AppendText(HDMIINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPAfd\\WT64A\\amdacpafd.inf") && !NoACPAfd)
						{
							JsonScript.AppendText(ACPafdINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SAFD\\WT64A\\amdsafd.inf") && !NoSAFD)
						{
							JsonScript.AppendText(SAFDINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBtAfd\\WT64A\\amdacpbt.inf") && !NoACPBtAfd)
						{
							JsonScript.AppendText(ACPBtINF.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SDWC\\WT64A\\amdsdwc.inf") && !NoSDWC)
						{
							JsonScript.AppendText(SDWCjson.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\SDWS\\WT64A\\amdsdws.inf") && !NoSDWS)
						{
							JsonScript.AppendText(SDWSjson.Text + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPAFDSVC\\WT64A\\amdacpafdext.inf") && !NoACPAFDSVC)
						{
							JsonScript.AppendText(Properties.Resources.ACPAFDSVC + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBTACX\\WT64A\\amdacpbtacx.inf") && !NoACPBTACX)
						{
							JsonScript.AppendText(Properties.Resources.ACPBTACX + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPBus2\\WT64A\\amdacpbus2.inf") && !NoACPBus2)
						{
							JsonScript.AppendText(Properties.Resources.ACPBUS2 + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPHPd\\WT64A\\amdacphpdext.inf") && !NoACPHPd)
						{
							JsonScript.AppendText(Properties.Resources.ACPHPD + "\r\n");
						}
						if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\Audio\\ACPUsbAfd\\WT64A\\amdacpusb.inf") && !NoACPUsbAfd)
						{
							JsonScript.AppendText(Properties.Resources.ACPUsbAfd + "\r\n");
						}
					}
					// From here each optional entry is gated by its checkbox and the existence of
					// its package file; a ticked box with a missing file adds nothing.
					if(NaviUCSI.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\SBDrv\\AMDUCSI\\WT64A\\amducsi.inf"))
					{
						JsonScript.AppendText(UCSIINF.Text + "\r\n");
					}
					if(ledUSB.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\RadeonLED\\WT64A\\amdusbledfd.inf"))
					{
						JsonScript.AppendText(LedINF.Text + "\r\n");
					}
					if(LedUSBApp.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\RadeonLED\\RadeonLED.msi"))
					{
						JsonScript.AppendText(LedAPPS.Text + "\r\n");
					}
					if(AMDIPUSrv.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDIPU\\WT64A\\kipudrv.inf"))
					{
						JsonScript.AppendText(AMDIPUjson.Text + "\r\n");
					}
					if(AMDIPUSrvWDF.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDNPUWDF\\WT64A\\kipudrv.inf"))
					{
						JsonScript.AppendText(AMDIPUjsonWDF.Text + "\r\n");
					}
					if(AMDIPUSrvMCDM.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDNPUMCDM\\WT64A\\kipudrv.inf"))
					{
						JsonScript.AppendText(AMDIPUjsonMCDM.Text + "\r\n");
					}
					if(amdisp.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDISP\\WT64A\\amdisp.inf"))
					{
						JsonScript.AppendText(Properties.Resources.amdisp + "\r\n");
					}
					if(AMDPCIbusInstall.Checked)
					{
						// Any exception while building the path, such as a null SelectedItem in
						// InfFilesListValue, is swallowed and leaves pciFileFound false, so no PCI
						// entry is written.
						bool pciFileFound = false;
						try
						{
							// The folder name is whatever CheckGPUDriverRequire returns for the
							// selected INF under displayPathOut. The entry is written only if
							// amdkmpfd.itz sits inside that folder.
							pciFileFound = File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz");
						}
						catch
						{
						}
						if(pciFileFound)
						{
							JsonScript.AppendText(AMDpciJson.Text + "\r\n");
						}
					}
					// The four blocks below share one pattern: list the .inf files in the amdocl
					// or amdwin folder, take the first whose base name contains the folder keyword
					// (case-insensitive), and substitute that name into a resource template. The
					// "2" variants read displayPathOut2, the others displayPathOut.
					if(PreferOCL2.Checked)
					{
						bool infFound = false;
						string infName = string.Empty;
						string[] infFiles = null;
						try
						{
							// A missing folder makes GetFiles throw; the catch leaves infFiles
							// null, so nothing is appended.
							infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdocl", "*.inf");
						}
						catch
						{
						}
						try
						{
							if(infFiles != null && infFiles.Length != 0)
							{
								for(int i = 0; i < infFiles.Length; i++)
								{
									string fileName = string.Empty;
									try
									{
										fileName = Path.GetFileNameWithoutExtension(infFiles[i]);
									}
									catch
									{
									}
									// Stops at the first match, so with several matching files the
									// one GetFiles returns first wins.
									if(fileName != string.Empty && fileName.ToLower().Contains("amdocl"))
									{
										infName = fileName;
										break;
									}
								}
							}
						}
						catch
						{
						}
						if(infName != string.Empty)
						{
							try
							{
								// Re-checks with the exact ".inf" extension. With a three-letter
								// pattern, GetFiles can also return files with longer extensions,
								// whose base name would not have an .inf file behind it.
								infFound = File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdocl\\" + infName + ".inf");
							}
							catch
							{
							}
							if(infFound)
							{
								// Example: a file amdocl64.inf gives infName "amdocl64", which
								// replaces every "*o*c*l*" in PreOCLIndex2.
								JsonScript.AppendText(Properties.Resources.PreOCLIndex2.Replace("*o*c*l*", infName) + "\r\n");
							}
						}
					}
					if(PreferOCL.Checked)
					{
						bool infFound = false;
						string infName = string.Empty;
						string[] infFiles = null;
						try
						{
							// Same search as above but under displayPathOut, and the result fills
							// the PreOCLIndex template.
							infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdocl", "*.inf");
						}
						catch
						{
						}
						try
						{
							if(infFiles != null && infFiles.Length != 0)
							{
								for(int j = 0; j < infFiles.Length; j++)
								{
									string fileName = string.Empty;
									try
									{
										fileName = Path.GetFileNameWithoutExtension(infFiles[j]);
									}
									catch
									{
									}
									if(fileName != string.Empty && fileName.ToLower().Contains("amdocl"))
									{
										infName = fileName;
										break;
									}
								}
							}
						}
						catch
						{
						}
						if(infName != string.Empty)
						{
							try
							{
								infFound = File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdocl\\" + infName + ".inf");
							}
							catch
							{
							}
							if(infFound)
							{
								JsonScript.AppendText(Properties.Resources.PreOCLIndex.Replace("*o*c*l*", infName) + "\r\n");
							}
						}
					}
					if(PreferWIN2.Checked)
					{
						bool infFound = false;
						string infName = string.Empty;
						string[] infFiles = null;
						try
						{
							// Looks for "amdwin" names in the amdwin folder of displayPathOut2;
							// the found name replaces "*w*i*n*" in PreWin2.
							infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdwin", "*.inf");
						}
						catch
						{
						}
						try
						{
							if(infFiles != null && infFiles.Length != 0)
							{
								for(int k = 0; k < infFiles.Length; k++)
								{
									string fileName = string.Empty;
									try
									{
										fileName = Path.GetFileNameWithoutExtension(infFiles[k]);
									}
									catch
									{
									}
									if(fileName != string.Empty && fileName.ToLower().Contains("amdwin"))
									{
										infName = fileName;
										break;
									}
								}
							}
						}
						catch
						{
						}
						if(infName != string.Empty)
						{
							try
							{
								infFound = File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdwin\\" + infName + ".inf");
							}
							catch
							{
							}
							if(infFound)
							{
								JsonScript.AppendText(Properties.Resources.PreWin2.Replace("*w*i*n*", infName) + "\r\n");
							}
						}
					}
					if(PreferWIN.Checked)
					{
						bool infFound = false;
						string infName = string.Empty;
						string[] infFiles = null;
						try
						{
							// Same amdwin search under displayPathOut, filling the PreWin
							// template.
							infFiles = Directory.GetFiles(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdwin", "*.inf");
						}
						catch
						{
						}
						try
						{
							if(infFiles != null && infFiles.Length != 0)
							{
								for(int l = 0; l < infFiles.Length; l++)
								{
									string fileName = string.Empty;
									try
									{
										fileName = Path.GetFileNameWithoutExtension(infFiles[l]);
									}
									catch
									{
									}
									if(fileName != string.Empty && fileName.ToLower().Contains("amdwin"))
									{
										infName = fileName;
										break;
									}
								}
							}
						}
						catch
						{
						}
						if(infName != string.Empty)
						{
							try
							{
								infFound = File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdwin\\" + infName + ".inf");
							}
							catch
							{
							}
							if(infFound)
							{
								JsonScript.AppendText(Properties.Resources.PreWin.Replace("*w*i*n*", infName) + "\r\n");
							}
						}
					}
					if(RMSDK.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\RyzenMasterSDK\\RyzenMasterSDK.msi"))
					{
						JsonScript.AppendText(RMSDKINF.Text + "\r\n");
					}
					if(CNCbranch.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\CNBranding\\CNBranding64.msi"))
					{
						JsonScript.AppendText(ccbranch.Text + "\r\n");
					}
					if(AMDInstallManager.Checked)
					{
						// EnableDIMEInstall is treated as a full path; if that file does not
						// exist, no install-manager entry of either kind is written.
						string dimeInfPath = EnableDIMEInstall;
						if(File.Exists(dimeInfPath))
						{
							string driversFolder = "\\Packages\\Drivers\\";
							string infFolder = "\\WT6A_INF\\";
							// The segment test is case-insensitive, so any path containing both
							// \Packages\Drivers\ and \WT6A_INF\ takes the DIME template branch.
							if(dimeInfPath.ToLower().Contains(driversFolder.ToLower()) && dimeInfPath.ToLower().Contains(infFolder.ToLower()))
							{
								string driversRoot = CustomInstallerPath.Text + "\\Packages\\Drivers\\";
								// The result is lower-cased. Example: root C:\Pkg and path
								// C:\Pkg\Packages\Drivers\Disp\WT6A_INF\a.inf give
								// "disp\wt6a_inf\a.inf". A path under another root keeps its full
								// lower-cased text because nothing matches the replace.
								string relativePath = dimeInfPath.ToLower().Replace(driversRoot.ToLower(), string.Empty);
								// Doubles each backslash so the path is a valid escaped string
								// inside the JSON text: "disp\wt6a_inf\a.inf" becomes
								// "disp\\wt6a_inf\\a.inf".
								relativePath = relativePath.Replace("\\", "\\\\");
								JsonScript.AppendText(Properties.Resources.AMDDIME.Replace("#A#M#D#D#I#M#E", relativePath) + "\r\n");
							}
							else
							{
								JsonScript.AppendText(Properties.Resources.AMDInstallManager + "\r\n");
							}
						}
					}
					// The seven package boxes and the plugin box only count while
					// isHIPSDKInstaller is ticked.
					if(isHIPSDKInstaller.Checked)
					{
						if(ROCm_Libs_RT.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\LibrariesRuntime\\ROCm_Libs_RT.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_Libs_RT + "\r\n");
						}
						if(ROCm_Libs_Dev.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\LibrariesDevelopment\\ROCm_Libs_Dev.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_Libs_Dev + "\r\n");
						}
						if(ROCm_RayTracing_RT.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\RayTracingRuntime\\ROCm_RayTracing_RT.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_RayTracing_RT + "\r\n");
						}
						if(ROCm_RayTracing_Dev.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\RayTracingDevelopment\\ROCm_RayTracing_Dev.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_RayTracing_Dev + "\r\n");
						}
						if(ROCm_RTC_RT.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\RTCRuntime\\ROCm_RTC_RT.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_RTC_RT + "\r\n");
						}
						if(ROCm_RTC_Dev.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\RTCDevelopment\\ROCm_RTC_Dev.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_RTC_Dev + "\r\n");
						}
						if(ROCm_SDK_Core.Checked && File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\SDKCore\\ROCm_SDK_Core.msi"))
						{
							JsonScript.AppendText(Properties.Resources.ROCm_SDK_Core + "\r\n");
						}
						// One checkbox covers all three plugin packages; each one whose msi is
						// present is added, so zero to three entries can result.
						if(ROCmVisualStudioPlugin.Checked)
						{
							if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\VisualStudioPlugin2017\\ROCmVisualStudioPlugin2017.msi"))
							{
								JsonScript.AppendText(Properties.Resources.ROCmVisualStudioPlugin2017 + "\r\n");
							}
							if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\VisualStudioPlugin2019\\ROCmVisualStudioPlugin2019.msi"))
							{
								JsonScript.AppendText(Properties.Resources.ROCmVisualStudioPlugin2019 + "\r\n");
							}
							if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Apps\\ROCmSDKPackages\\VisualStudioPlugin2022\\ROCmVisualStudioPlugin2022.msi"))
							{
								JsonScript.AppendText(Properties.Resources.ROCmVisualStudioPlugin2022 + "\r\n");
							}
						}
					}
					// This entry depends only on the file being present, not on any checkbox.
					if(File.Exists(CustomInstallerPath.Text + "\\Packages\\Appx\\amdlink\\frommsstore\\321befb4e027436c8deb130641cff67f.msix"))
					{
						JsonScript.AppendText(amdLink.Text + "\r\n");
					}
					try
					{
						// Removes the last comma anywhere in the text, which is the trailing
						// separator when the last fragment ends with one. With no comma at all,
						// LastIndexOf gives -1, Remove throws and the catch leaves the text
						// unchanged.
						JsonScript.Text = JsonScript.Text.Remove(JsonScript.Text.LastIndexOf(","), 1);
					}
					catch
					{
					}
					// Appended after the comma removal so its own text is never touched by it.
					JsonScript.AppendText(ScriptT9.Text + "\r\n");
				}
			}
			else
			{
				JsonScript.Clear();
			}
			// Runs in both branches, passing null sender and args.
			UseSetupApp_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// Returns an empty string when the file cannot be read or no line contains "CatalogFile".
		/// The match is case-sensitive, so "catalogfile" is not found.
		/// </summary>
		public string CheckGPUDriverCat(string deviceInf)
		{
			string find = "CatalogFile";
			string catalogLine = string.Empty;
			string catalogFile = string.Empty;
			List<string> matchedLines = null;
			try
			{
				string[] lines = File.ReadAllLines(deviceInf);
				foreach(string line in lines)
				{
					// Starts collecting at the first matching line and then keeps every later line
					// too; only the first collected line is used below.
					if(line.Contains(find) && matchedLines == null)
					{
						matchedLines = new List<string>();
					}
					if(matchedLines != null)
					{
						matchedLines.Add(line);
					}
				}
			}
			catch
			{
			}
			try
			{
				// If nothing matched, matchedLines is still null; the exception is caught and
				// catalogLine stays empty.
				catalogLine = matchedLines[0].ToString();
			}
			catch
			{
			}
			try
			{
				// LastIndexOf("=", j, 1) inspects only position j, so walking j upward finds the
				// first '=' in the line.
				for(int j = 0; j < catalogLine.Length; j++)
				{
					if(catalogLine.LastIndexOf("=", j, 1) != -1)
					{
						// Keeps everything after that '=' untrimmed. "CatalogFile=x.cat" gives
						// "x.cat", while "CatalogFile = x.cat" gives " x.cat" with the leading
						// space.
						catalogFile = catalogLine.Remove(0, catalogLine.LastIndexOf("=", j, 1) + 1);
						break;
					}
				}
			}
			catch
			{
			}
			return catalogFile;
		}

		private void AppxCCC_CheckedChanged(object sender, EventArgs e)
		{
			// uwpdebug stays false for the whole refresh, including the LegacyMode_CheckedChanged
			// call at the end, and is set true only on the last line.
			uwpdebug = false;
			// SearcherUWPMain is enabled only when RadeonSettingsUI, InstallCCCMode and UseUWPAppx
			// are all ticked. In every other case MSIXPack and AppxLB are disabled too.
			if(RadeonSettingsUI.Checked && InstallCCCMode.Checked)
			{
				if(UseUWPAppx.Checked)
				{
					SearcherUWPMain.Enabled = true;
				}
				else
				{
					SearcherUWPMain.Enabled = false;
					MSIXPack.Enabled = (AppxLB.Enabled = false);
				}
			}
			else
			{
				SearcherUWPMain.Enabled = false;
				MSIXPack.Enabled = (AppxLB.Enabled = false);
			}
			// The placeholder entry is removed first so it is not mistaken for a package during
			// the rebuild; it is added back later only if a list ends up empty.
			if(MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
			{
				MSIXPack.Items.Remove("<Type of MSIX/APPX Package File>");
			}
			if(mirUWPCombox.Items.Contains("<Type of MSIX/APPX Package File>"))
			{
				mirUWPCombox.Items.Remove("<Type of MSIX/APPX Package File>");
			}
			string storeFolder = "\\MSStore\\";
			// Without an MSStore folder both lists are reduced to the single placeholder entry.
			if(!Directory.Exists(Application.StartupPath + "\\MSStore"))
			{
				MSIXPack.Items.Clear();
				mirUWPCombox.Items.Clear();
				if(!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
				{
					MSIXPack.Items.Add("<Type of MSIX/APPX Package File>");
				}
				if(!mirUWPCombox.Items.Contains("<Type of MSIX/APPX Package File>"))
				{
					mirUWPCombox.Items.Add("<Type of MSIX/APPX Package File>");
				}
			}
			else
			{
				try
				{
					string[] storeFiles = null;
					try
					{
						storeFiles = Directory.GetFiles(Application.StartupPath + "\\MSStore", "*.*");
					}
					catch
					{
					}
					try
					{
						if(storeFiles != null)
						{
							if(storeFiles.Length != 0)
							{
								for(int i = 0; i < storeFiles.Length; i++)
								{
									// Only files whose lower-cased full path contains
									// AMDGraphicsAppxPackage are listed, and they are stored
									// lower-cased as the text after StartupPath\MSStore\ plus that
									// package name. Example: C:\App\MSStore\Pkg_1.0.msix with
									// package name "Pkg_" is listed as "1.0.msix".
									if(storeFiles[i].ToLower().ToString().Contains(AMDGraphicsAppxPackage.ToLower()))
									{
										// Checking Contains first keeps the same file from being
										// added twice across repeated calls.
										if(!MSIXPack.Items.Contains(storeFiles[i].ToLower().ToString().Replace(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower(), string.Empty)))
										{
											MSIXPack.Items.Add(storeFiles[i].ToLower().ToString().Replace(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower(), string.Empty));
										}
										if(!mirUWPCombox.Items.Contains(storeFiles[i].ToLower().ToString().Replace(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower(), string.Empty)))
										{
											mirUWPCombox.Items.Add(storeFiles[i].ToLower().ToString().Replace(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower(), string.Empty));
										}
									}
								}
								// Rebuilds each entry's full path from the same prefix and drops
								// entries whose file is no longer on disk.
								for(int j = 0; j < MSIXPack.Items.Count; j++)
								{
									if(!File.Exists(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower() + MSIXPack.Items[j].ToString().ToLower()))
									{
										try
										{
											MSIXPack.Items.Remove(MSIXPack.Items[j].ToString().ToLower().Replace(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower(), string.Empty));
										}
										catch
										{
										}
									}
								}
								// Same pruning for mirUWPCombox, which is filled from the same
								// files.
								for(int k = 0; k < mirUWPCombox.Items.Count; k++)
								{
									if(!File.Exists(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower() + mirUWPCombox.Items[k].ToString().ToLower()))
									{
										try
										{
											mirUWPCombox.Items.Remove(mirUWPCombox.Items[k].ToString().ToLower().Replace(Application.StartupPath.ToLower() + storeFolder.ToLower() + AMDGraphicsAppxPackage.ToLower(), string.Empty));
										}
										catch
										{
										}
									}
								}
							}
							else
							{
								MSIXPack.Items.Clear();
								mirUWPCombox.Items.Clear();
							}
						}
						else
						{
							MSIXPack.Items.Clear();
							mirUWPCombox.Items.Clear();
						}
					}
					catch
					{
					}
				}
				catch
				{
					// Clears both lists if the outer block fails; failures inside the inner try
					// are swallowed without clearing.
					MSIXPack.Items.Clear();
					mirUWPCombox.Items.Clear();
				}
				if(MSIXPack.Items.Count > 0)
				{
					if(MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
					{
						MSIXPack.Items.Remove("<Type of MSIX/APPX Package File>");
					}
					// MSIXPack and AppxLB are re-enabled only when real entries exist and the same
					// three boxes as above are ticked.
					if(RadeonSettingsUI.Checked && InstallCCCMode.Checked && UseUWPAppx.Checked)
					{
						MSIXPack.Enabled = (AppxLB.Enabled = true);
					}
				}
				else
				{
					// An empty MSIXPack gets the placeholder back and stays disabled.
					if(!MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))
					{
						MSIXPack.Items.Add("<Type of MSIX/APPX Package File>");
					}
					MSIXPack.Enabled = (AppxLB.Enabled = false);
				}
				if(mirUWPCombox.Items.Count > 0)
				{
					if(mirUWPCombox.Items.Contains("<Type of MSIX/APPX Package File>"))
					{
						mirUWPCombox.Items.Remove("<Type of MSIX/APPX Package File>");
					}
				}
				else if(!mirUWPCombox.Items.Contains("<Type of MSIX/APPX Package File>"))
				{
					mirUWPCombox.Items.Add("<Type of MSIX/APPX Package File>");
				}
			}
			// mirUWP follows the same three-box condition. Checked is set only when it differs, so
			// the control is not reassigned when it already matches.
			if(RadeonSettingsUI.Checked && InstallCCCMode.Checked && UseUWPAppx.Checked)
			{
				if(!mirUWP.Checked)
				{
					mirUWP.Checked = true;
				}
			}
			else if(mirUWP.Checked)
			{
				mirUWP.Checked = false;
			}
			// Selects the first entry when nothing is selected, which is the placeholder when it
			// is the only item.
			if(MSIXPack.Items.Count > 0 && MSIXPack.SelectedIndex < 0)
			{
				MSIXPack.SelectedIndex = 0;
			}
			if(mirUWPCombox.Items.Count > 0 && mirUWPCombox.SelectedIndex < 0)
			{
				mirUWPCombox.SelectedIndex = 0;
			}
			// Called with null sender and args after the lists and mirUWP are settled, so it sees
			// their final state.
			LegacyMode_CheckedChanged(null, null);
			uwpdebug = true;
		}
	}
}
