/*
 * Runs the Radeon feature tweak step of the setup form. StartRadeonTweaker reads the preset box,
 * resets the progress UI and starts TweakAppTimer. ConfigRadeonFeatures probes the instance keys
 * under one device class key and picks those whose InfSection contains ati2mtag. It sorts their
 * feature value names into three list boxes through GetRegistrySubKeys, then rewrites them with
 * cmd.exe REG ADD, both under each matching key and under Software\AMD\CN in HKLM and HKCU. The
 * list boxes carry the names from scanning to writing and are cleared at the start of each call.
 * BackRadeonRegValue runs SaveUserRadeonProfile, which exports AMD keys to files with reg.exe, and
 * then copies install values from the CNext key into form fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;

namespace CalveNex
{
	#region Class SetupControl
	/// Dialog control at beginning of setup.
	public partial class SetupControl : Form
	{
		/// <summary>
		/// Prepares the form for the tweak step and then starts TweakAppTimer; it writes nothing to
		/// the registry itself. It records the preset choice in PrsMode and PrsEnabled, keeps
		/// copies of the status text and of InstallProgressCount, and stops ProcessTimer and
		/// SyncProgress before TweakAppTimer starts.
		/// </summary>
		public void StartRadeonTweaker()
		{
			// Nothing in this method enables the Close button again.
			CLOSEBtn.Enabled = false;
			
			// An empty preset box gives PrsMode false without reading SelectedItem.
			if(CustomRadeonPreset.Items.Count > 0)
			{
				// PrsMode is true only for this exact entry text; Equals on strings is
				// case-sensitive and ordinal.
				if(System.Convert.ToString(CustomRadeonPreset.SelectedItem).Equals("Customize Radeon features by user"))
				{
					PrsMode = true;
				}
				else
				{
					PrsMode = false;
				}
			}
			else
			{
				PrsMode = false;
			}
			
			// PrsEnabled becomes true only for the "disable all" entry; the "enable all" entry and
			// any other text leave it false.
			PrsEnabled = false;
			
			if(!PrsMode)
			{
				// When the box is empty SelectedItem is null, Convert.ToString gives an empty
				// string and neither check below matches.
				if(System.Convert.ToString(CustomRadeonPreset.SelectedItem).Equals("If available, enable all Radeon features"))
				{
					PrsEnabled = false;
				}
				
				if(System.Convert.ToString(CustomRadeonPreset.SelectedItem).Equals("If available, disable all Radeon features"))
				{
					PrsEnabled = true;
				}
			}
			
			// Copied before the status text is replaced further down.
			BackupCustomLm = customTEXE.Text;
			
			BINIndex = InstallProgressCount;
			
			ProcessTimer.Stop();
			SyncProgress.Stop();
			
			TweakCount = -1;
			
			ProgressStateUI.Value = 0;
			ProgressStateUI.Maximum = 100;
			
			customTEXE.Text = "Tweaking AMD Radeon Software Features...";
			
			TweakAppTimer.Start();
		}
		
		/// <summary>
		/// Removes double quotes and percent signs from a value name before it is placed inside a
		/// quoted cmd.exe /c command. A quote would close the /v argument early, and cmd expands
		/// text between % signs as an environment variable. Null or empty input gives an empty
		/// string. Example: a name written A"B%C_NA becomes ABC_NA.
		/// </summary>
		private static string SafeRegValueName(string name)
		{
			if(string.IsNullOrEmpty(name))
			{
				return string.Empty;
			}
			
			return name.Replace("\"", string.Empty).Replace("%", string.Empty);
		}
		
		/// <summary>
		/// Reads the value names of one key under HKLM and adds the feature names to the three list
		/// boxes, which are what the shown caller uses. A missing key or any registry error leaves
		/// the boxes as they were, because the whole body is inside a catch-all. A name is added
		/// only if it is not already present, so a name found under two adapter keys appears once.
		/// </summary>
		private Dictionary<string, object> GetRegistrySubKeys(string InputKeyPath)
		{
		    Dictionary<string, object> registryData = new Dictionary<string, object>();
		    try
		    {
			    string keyPath = InputKeyPath;
			    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyPath))
			    {
			        if (key != null)
			        {
			            // GetValueNames lists the values of this key, so each name here is a value
			            // name, not a subkey.
			            string[] subKeyNames = key.GetValueNames();

			            foreach (var subKeyName in subKeyNames)
			            {
			                object value = key.GetValue(subKeyName);
			                
			                // Takes the last three characters, or the whole name when it is
			                // shorter. Example: Foo_NA gives _NA, and a two-letter name stays as
			                // it is.
			                string subString = subKeyName.Length >= 3 ? subKeyName.Substring(subKeyName.Length - 3, 3) : subKeyName;
			                
			                // Passes names ending in _NA in any case, and the exact name
			                // AllowRSOverlay in any case. Example: Foo_na passes; Foo_NAx and
			                // NA_Foo are skipped.
			                if((subKeyName.ToLower().Contains("_na") && subString.ToLower().Equals("_na")) || subKeyName.ToLower().Equals("allowrsoverlay"))
			                {
			                	string SxyT = string.Empty;
			                	
			                	// A null value converts to an empty string, which sends the name
			                	// to the DWORD list below.
			                	try{SxyT = System.Convert.ToString(value);}catch{}
			                	
			                	// AllowRSOverlay is checked first, so it goes to AMDFeaturesOther
			                	// whatever its data. The other names go by their data. Example:
			                	// Foo_NA holding the text False goes to AMDFeaturesFlagNA; Bar_NA
			                	// holding the number 1 converts to "1" and goes to
			                	// AMDFeaturesFlagDw.
			                	if(subKeyName.ToLower().Equals("allowrsoverlay"))
			                	{
			                		if(!AMDFeaturesOther.Items.Contains(subKeyName))
			                		{
			                			AMDFeaturesOther.Items.Add(subKeyName);
			                		}
			                	}
			                	else if(SxyT.ToLower() == "true" || SxyT.ToLower() == "false")
			                	{
			                		if(!AMDFeaturesFlagNA.Items.Contains(subKeyName))
			                		{
			                			AMDFeaturesFlagNA.Items.Add(subKeyName);
			                		}
			                	}
			                	else
			                	{
			                		if(!AMDFeaturesFlagDw.Items.Contains(subKeyName))
			                		{
			                			AMDFeaturesFlagDw.Items.Add(subKeyName);
			                		}
			                	}
			                }
			            }

			            key.Close();
			        }
			    }
		    }
		    catch
		    {
		    }
		    
		    return registryData;
		}
		
		/// <summary>
		/// Scans the matching adapter keys, then writes every collected name with one value chosen
		/// by DisableFeatures. With false, FlagNA names get the text false, AllowRSOverlay gets
		/// true, FlagDw names get 0 and the DVR values get 1. With true, each of these is swapped
		/// to true, false, 1 and 0. Each write is a separate cmd.exe run that is awaited before the
		/// next one starts, so the calling thread is blocked until all of them finish.
		/// </summary>
		public void ConfigRadeonFeatures(bool DisableFeatures)
		{
			// Clearing first means the lists hold only names found by this call.
			AMDFeaturesFlagNA.Items.Clear();
			AMDFeaturesFlagDw.Items.Clear();
			AMDFeaturesOther.Items.Clear();
			
			string REGNUMBER_FALSE = "false";
			string REGNUMBER_TRUE = "true";
			
			int DVRInstallEligible_DVRTrackingEnabledBuild_01 = 0;
			int DVRInstallEligible_DVRTrackingEnabledBuild_02 = 1;
			
			// These four locals carry the values to write; swapping each pair lets the same write
			// code serve both directions.
			if(DisableFeatures)
			{
				REGNUMBER_FALSE = "true";
				REGNUMBER_TRUE = "false";
				DVRInstallEligible_DVRTrackingEnabledBuild_01 = 1;
				DVRInstallEligible_DVRTrackingEnabledBuild_02 = 0;
			}
			
			SetupButton.Text = "Tweaking...";
			
			// Instance keys are probed as 0000 to 0099; key numbers of 100 or more are never
			// reached. Example: i = 7 gives 0007 and i = 42 gives 0042.
			for(int i = 0; i < 100; i++)
			{
				string IntPostString = "00";
				
				if(i <= 9)
				{
					IntPostString = "000" + i.ToString();
				}
				else
				{
					IntPostString = "00" + i.ToString();
				}
				
				try
				{
					// OpenSubKey with a single argument opens the key read-only. The scan only
					// reads, and all writes go through REG ADD.
					RegistryKey firstKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
						
					if (firstKey != null)
					{
						try
						{
							string test = string.Empty;
							
							try{test = System.Convert.ToString(firstKey.GetValue("InfSection"));}catch{}

							// Only keys whose InfSection contains ati2mtag, in any case, are
							// scanned. A missing InfSection reads as an empty string and is
							// skipped.
							if (test.ToLower().Contains("ati2mtag"))
							{
								GetRegistrySubKeys("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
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
			
			ProgressStateUI.Value = 0;
			// Each collected name is counted twice: once for its write under the adapter key and
			// once for its HKLM and HKCU pair under Software\AMD\CN. Example: 5 FlagNA, 3 FlagDw
			// and 1 Other name give a maximum of 18. With two matching adapter keys, the first
			// pass steps once per key and Value would pass Maximum. The try around each increment
			// swallows the exception ProgressBar throws in that case.
			ProgressStateUI.Maximum = (AMDFeaturesFlagNA.Items.Count * 2) + (AMDFeaturesFlagDw.Items.Count * 2) + (AMDFeaturesOther.Items.Count * 2);
			
			// With no names collected, no registry write is made. The bar stays at 0 with a
			// maximum of 0, and SetupButton keeps its Tweaking... text.
			if(AMDFeaturesFlagNA.Items.Count > 0 || AMDFeaturesFlagDw.Items.Count > 0 || AMDFeaturesOther.Items.Count > 0)
			{
				// The second pass repeats the same probe, so writes go only to keys that pass the
				// ati2mtag test. Every such key receives every collected name, even a name that
				// was found only under another key.
				for(int i = 0; i < 100; i++)
				{
					string IntPostString = "00";
					
					if(i <= 9)
					{
						IntPostString = "000" + i.ToString();
					}
					else
					{
						IntPostString = "00" + i.ToString();
					}
					
					try
					{
						RegistryKey firstKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
						
						if (firstKey != null)
						{
							try
							{
								string test = string.Empty;
								
								try{test = System.Convert.ToString(firstKey.GetValue("InfSection"));}catch{}

								if (test.ToLower().Contains("ati2mtag"))
								{
									if(AMDFeaturesFlagNA.Items.Count > 0)
									{
										for(int zp = 0; zp < AMDFeaturesFlagNA.Items.Count; zp++)
										{
											try
											{
												// REG ADD with /f overwrites the value without a
												// prompt. The names in this list are written as REG_SZ
												// text; the FlagDw names below are written as REG_DWORD.
												string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_SZ /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesFlagNA.Items[zp].ToString()));
							        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
							        					// FlagNA names take REGNUMBER_FALSE: the text false
							        					// when enabling and true when disabling.
							        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", REGNUMBER_FALSE);
							        					
							        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
							        					{
							        						process.StartInfo.UseShellExecute = false;
							        						process.StartInfo.CreateNoWindow = true;
							        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
							        						process.StartInfo.FileName = "cmd.exe";
							        						// cmd.exe /c runs the single REG ADD line and exits,
							        						// and WaitForExit keeps the writes one at a time and
							        						// in order. The exit code is not read, so the bar
							        						// advances whether or not REG ADD succeeded.
							        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
							        						process.Start();
							        						process.WaitForExit();
							        						process.Close();
							        					}
											}
											catch
											{
											}
											// Steps once per name for each matching adapter key,
											// against the maximum computed before this pass.
											try{ProgressStateUI.Value += 1;}catch{}
											customTEXE.Text = "Tweaking " + ProgressStateUI.Value.ToString() + " of " + ProgressStateUI.Maximum.ToString() + " features registry...";
										}
									}
									
									if(AMDFeaturesOther.Items.Count > 0)
									{
										for(int zp = 0; zp < AMDFeaturesOther.Items.Count; zp++)
										{
											try
											{
												string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_SZ /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesOther.Items[zp].ToString()));
							        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
							        					// AllowRSOverlay gets the opposite text to the
							        					// FlagNA names: true when enabling and false when
							        					// disabling.
							        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", REGNUMBER_TRUE);
							        					
							        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
							        					{
							        						process.StartInfo.UseShellExecute = false;
							        						process.StartInfo.CreateNoWindow = true;
							        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
							        						process.StartInfo.FileName = "cmd.exe";
							        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
							        						process.Start();
							        						process.WaitForExit();
							        						process.Close();
							        					}
											}
											catch
											{
											}
											try{ProgressStateUI.Value += 1;}catch{}
											customTEXE.Text = "Tweaking " + ProgressStateUI.Value.ToString() + " of " + ProgressStateUI.Maximum.ToString() + " features registry...";
										}
									}
									
									if(AMDFeaturesFlagDw.Items.Count > 0)
									{
										for(int zp = 0; zp < AMDFeaturesFlagDw.Items.Count; zp++)
										{
											try
											{
												// FlagDw names are written as REG_DWORD with 0 when
												// enabling and 1 when disabling.
												string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_DWORD /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesFlagDw.Items[zp].ToString()));
							        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
							        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_01.ToString());
							        					
							        					
							        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
							        					{
							        						process.StartInfo.UseShellExecute = false;
							        						process.StartInfo.CreateNoWindow = true;
							        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
							        						process.StartInfo.FileName = "cmd.exe";
							        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
							        						process.Start();
							        						process.WaitForExit();
							        						process.Close();
							        					}
											}
											catch
											{
											}
											try{ProgressStateUI.Value += 1;}catch{}
											customTEXE.Text = "Tweaking " + ProgressStateUI.Value.ToString() + " of " + ProgressStateUI.Maximum.ToString() + " features registry...";
										}
									}
									
									try
									{
										// DVRInstallEligible here and DVRTrackingEnabledBuild
										// below get the second value: 1 when enabling and 0 when
										// disabling, the reverse of the FlagDw names. They are
										// written to every matching key whether or not they
										// existed before, and they do not move the bar.
										string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"DVRInstallEligible\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
						        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_02.ToString());
						        					
						        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
						        					{
						        						process.StartInfo.UseShellExecute = false;
						        						process.StartInfo.CreateNoWindow = true;
						        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
						        						process.StartInfo.FileName = "cmd.exe";
						        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
						        						process.Start();
						        						process.WaitForExit();
						        						process.Close();
						        					}
									}
									catch
									{
									}
									
									try
									{
										string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"DVRTrackingEnabledBuild\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + IntPostString);
						        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_02.ToString());
						        					
						        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
						        					{
						        						process.StartInfo.UseShellExecute = false;
						        						process.StartInfo.CreateNoWindow = true;
						        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
						        						process.StartInfo.FileName = "cmd.exe";
						        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
						        						process.Start();
						        						process.WaitForExit();
						        						process.Close();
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
					}
					catch
					{
					}
				}
				
				// The same names are written again, with the same types, under Software\AMD\CN,
				// first in HKLM and then in HKCU. Each name advances the bar once for both writes
				// together.
				if(AMDFeaturesFlagNA.Items.Count > 0)
				{
					for(int zp = 0; zp < AMDFeaturesFlagNA.Items.Count; zp++)
					{
						try
						{
							// The name is taken from the same list item as in the adapter pass, so
							// it goes through the same quote and percent stripping.
							string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_SZ /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesFlagNA.Items[zp].ToString()));
	        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
	        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", REGNUMBER_FALSE);
	        					
	        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
	        					{
	        						process.StartInfo.UseShellExecute = false;
	        						process.StartInfo.CreateNoWindow = true;
	        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        						process.StartInfo.FileName = "cmd.exe";
	        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
	        						process.Start();
	        						process.WaitForExit();
	        						process.Close();
	        					}
						}
						catch
						{
						}
						
						try
						{
							string REGKEY_CMD_NAt = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_SZ /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesFlagNA.Items[zp].ToString()));
	        					REGKEY_CMD_NAt = REGKEY_CMD_NAt.Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
	        					REGKEY_CMD_NAt = REGKEY_CMD_NAt.Replace("REGNUMBER", REGNUMBER_FALSE);
	        					
	        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
	        					{
	        						process.StartInfo.UseShellExecute = false;
	        						process.StartInfo.CreateNoWindow = true;
	        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        						process.StartInfo.FileName = "cmd.exe";
	        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NAt;
	        						process.Start();
	        						process.WaitForExit();
	        						process.Close();
	        					}
						}
						catch
						{
						}
						
						try{ProgressStateUI.Value += 1;}catch{}
						customTEXE.Text = "Tweaking " + ProgressStateUI.Value.ToString() + " of " + ProgressStateUI.Maximum.ToString() + " features registry...";
					}
				}
				
				// AllowRSOverlay keeps the same text here as in the adapter pass, in both hives.
				if(AMDFeaturesOther.Items.Count > 0)
				{
					for(int zp = 0; zp < AMDFeaturesOther.Items.Count; zp++)
					{
						try
						{
							string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_SZ /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesOther.Items[zp].ToString()));
	        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
	        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", REGNUMBER_TRUE);
	        					
	        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
	        					{
	        						process.StartInfo.UseShellExecute = false;
	        						process.StartInfo.CreateNoWindow = true;
	        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        						process.StartInfo.FileName = "cmd.exe";
	        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
	        						process.Start();
	        						process.WaitForExit();
	        						process.Close();
	        					}
						}
						catch
						{
						}
						
						try
						{
							string REGKEY_CMD_NAt = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_SZ /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesOther.Items[zp].ToString()));
	        					REGKEY_CMD_NAt = REGKEY_CMD_NAt.Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
	        					REGKEY_CMD_NAt = REGKEY_CMD_NAt.Replace("REGNUMBER", REGNUMBER_TRUE);
	        					
	        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
	        					{
	        						process.StartInfo.UseShellExecute = false;
	        						process.StartInfo.CreateNoWindow = true;
	        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        						process.StartInfo.FileName = "cmd.exe";
	        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NAt;
	        						process.Start();
	        						process.WaitForExit();
	        						process.Close();
	        					}
						}
						catch
						{
						}
						
						try{ProgressStateUI.Value += 1;}catch{}
						customTEXE.Text = "Tweaking " + ProgressStateUI.Value.ToString() + " of " + ProgressStateUI.Maximum.ToString() + " features registry...";
					}
				}
				
				if(AMDFeaturesFlagDw.Items.Count > 0)
				{
					for(int zp = 0; zp < AMDFeaturesFlagDw.Items.Count; zp++)
					{
						try
						{
							// FlagDw names keep their DWORD type and their first value here, as in
							// the adapter pass.
							string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_DWORD /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesFlagDw.Items[zp].ToString()));
	        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
	        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_01.ToString());
	        					
	        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
	        					{
	        						process.StartInfo.UseShellExecute = false;
	        						process.StartInfo.CreateNoWindow = true;
	        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        						process.StartInfo.FileName = "cmd.exe";
	        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
	        						process.Start();
	        						process.WaitForExit();
	        						process.Close();
	        					}
						}
						catch
						{
						}
						
						try
						{
							string REGKEY_CMD_NAt = "REG ADD \"REGVALUE\" /f /v \"*InputNA*\" /t REG_DWORD /d \"REGNUMBER\"".Replace("*InputNA*", SafeRegValueName(AMDFeaturesFlagDw.Items[zp].ToString()));
	        					REGKEY_CMD_NAt = REGKEY_CMD_NAt.Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
	        					REGKEY_CMD_NAt = REGKEY_CMD_NAt.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_01.ToString());
	        					
	        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
	        					{
	        						process.StartInfo.UseShellExecute = false;
	        						process.StartInfo.CreateNoWindow = true;
	        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
	        						process.StartInfo.FileName = "cmd.exe";
	        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NAt;
	        						process.Start();
	        						process.WaitForExit();
	        						process.Close();
	        					}
						}
						catch
						{
						}
						
						try{ProgressStateUI.Value += 1;}catch{}
						customTEXE.Text = "Tweaking " + ProgressStateUI.Value.ToString() + " of " + ProgressStateUI.Maximum.ToString() + " features registry...";
					}
				}
				
				try
				{
					// DvrEnabled is set under Software\AMD\DVR in HKLM and then in HKCU, with the
					// same value as DVRInstallEligible: 1 when enabling and 0 when disabling.
					// These two writes do not move the bar and are made only when at least one
					// name was collected.
					string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"DvrEnabled\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\DVR");
        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_02.ToString());
        					
        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
        					{
        						process.StartInfo.UseShellExecute = false;
        						process.StartInfo.CreateNoWindow = true;
        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        						process.StartInfo.FileName = "cmd.exe";
        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
        						process.Start();
        						process.WaitForExit();
        						process.Close();
        					}
				}
				catch
				{
				}
				
				try
				{
					string REGKEY_CMD_NA = "REG ADD \"REGVALUE\" /f /v \"DvrEnabled\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\DVR");
        					REGKEY_CMD_NA = REGKEY_CMD_NA.Replace("REGNUMBER", DVRInstallEligible_DVRTrackingEnabledBuild_02.ToString());
        					
        					using (System.Diagnostics.Process process = new System.Diagnostics.Process())
        					{
        						process.StartInfo.UseShellExecute = false;
        						process.StartInfo.CreateNoWindow = true;
        						process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        						process.StartInfo.FileName = "cmd.exe";
        						process.StartInfo.Arguments = "/c " + REGKEY_CMD_NA;
        						process.Start();
        						process.WaitForExit();
        						process.Close();
        					}
				}
				catch
				{
				}
				
				// The log line is added after all writes, with no result from any single write.
				outputTextBox.AppendText("[" + System.DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Features Tweaked！\r\n");
				customTEXE.Text = "Tweaking AMD Radeon Software Features...";
				// Puts back the 0 to 100 scale that StartRadeonTweaker set, then shows TweakCount
				// on it.
				ProgressStateUI.Value = 0;
				ProgressStateUI.Maximum = 100;
				ProgressStateUI.Value = TweakCount;
			}
		}
		
		/// <summary>
		/// Has the EventHandler signature, so it can be attached to an event such as a timer tick.
		/// It ignores both arguments and calls RadeonTweakProcess.
		/// </summary>
		void TweakEvent(object myObject, EventArgs myEventArgs)
		{
			RadeonTweakProcess();
		}
		
		#region Save and Load user profile
		/// <summary>
		/// Exports five AMD and ATI registry keys with reg.exe export, one file each, into
		/// C:\ProgramData\AMDConfig, creating the folder first. /y overwrites an existing file
		/// without a prompt, so each call replaces the previous copies. Each export has its own
		/// try, so one failing export does not stop the rest. The exit codes are not read.
		/// </summary>
		public void SaveUserRadeonProfile()
		{

			try
			{
				// The folder check shares a try with the first export. If creating the folder
				// throws, the HKCU export is skipped, but the four exports after it still run.
				if(!Directory.Exists("C:\\ProgramData\\AMDConfig"))
				{
					Directory.CreateDirectory("C:\\ProgramData\\AMDConfig");
				}
				
				using (System.Diagnostics.Process process = new System.Diagnostics.Process())
				{
					process.StartInfo.FileName = "reg.exe";
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					// The whole HKCU Software\AMD key goes into one file; the four HKLM exports
					// below take narrower keys.
					process.StartInfo.Arguments = "export \"HKEY_CURRENT_USER\\Software\\AMD\" \"C:\\ProgramData\\AMDConfig\\UserRegData.pcc\" /y";
					process.Start();
					process.WaitForExit();
					process.Close();
				}
			}
			catch
			{
			}
			
			try
			{
				using (System.Diagnostics.Process process = new System.Diagnostics.Process())
				{
					process.StartInfo.FileName = "reg.exe";
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.Arguments = "export \"HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\CN\" \"C:\\ProgramData\\AMDConfig\\CNRegData.pcc\" /y";
					process.Start();
					process.WaitForExit();
					process.Close();
				}
			}
			catch
			{
			}
			
			try
			{
				using (System.Diagnostics.Process process = new System.Diagnostics.Process())
				{
					process.StartInfo.FileName = "reg.exe";
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.Arguments = "export \"HKEY_LOCAL_MACHINE\\SOFTWARE\\AMD\\DVR\" \"C:\\ProgramData\\AMDConfig\\DVRRegData.pcc\" /y";
					process.Start();
					process.WaitForExit();
					process.Close();
				}
			}
			catch
			{
			}
			
			try
			{
				using (System.Diagnostics.Process process = new System.Diagnostics.Process())
				{
					process.StartInfo.FileName = "reg.exe";
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.Arguments = "export \"HKEY_LOCAL_MACHINE\\SOFTWARE\\ATI Technologies\\Install\\AMD DVR\" \"C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc\" /y";
					process.Start();
					process.WaitForExit();
					process.Close();
				}
			}
			catch
			{
			}
			
			try
			{
				using (System.Diagnostics.Process process = new System.Diagnostics.Process())
				{
					process.StartInfo.FileName = "reg.exe";
					process.StartInfo.UseShellExecute = false;
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.RedirectStandardOutput = true;
					process.StartInfo.RedirectStandardError = true;
					process.StartInfo.Arguments = "export \"HKEY_LOCAL_MACHINE\\SOFTWARE\\ATI Technologies\\Install\\WVR64\" \"C:\\ProgramData\\AMDConfig\\VRRegData.pcc\" /y";
					process.Start();
					process.WaitForExit();
					process.Close();
				}
			}
			catch
			{
			}
		}
		
		/// <summary>
		/// Runs the export first, then reads install values from HKLM SOFTWARE\ATI
		/// Technologies\Install\CNext into the form's string fields. If the key is missing, no
		/// field changes. A missing value reads as null and becomes an empty string through
		/// Convert.ToString, so that field is cleared. Each read has its own try, so one failure
		/// does not skip the others.
		/// </summary>
		public void BackRadeonRegValue()
		{
			SaveUserRadeonProfile();
			
			RegistryKey baseKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ATI Technologies\\Install\\CNext");
			
			if (baseKey != null)
			{
				try{VerMSI = System.Convert.ToString(baseKey.GetValue("VerMSI"));}catch{}
				try{AdminUser = System.Convert.ToString(baseKey.GetValue("AdminUser"));}catch{}
				try{WindowsBuild = System.Convert.ToString(baseKey.GetValue("WindowsBuild"));}catch{}
				try{SysLanguageID = System.Convert.ToString(baseKey.GetValue("SysLanguageID"));}catch{}
				try{ServicePackLvl = System.Convert.ToString(baseKey.GetValue("ServicePackLvl"));}catch{}
				try{ServicePackMinor = System.Convert.ToString(baseKey.GetValue("ServicePackMinor"));}catch{}
				try{WinNT = System.Convert.ToString(baseKey.GetValue("WinNT"));}catch{}
				try{Win64 = System.Convert.ToString(baseKey.GetValue("Win64"));}catch{}
				try{InstallDir = System.Convert.ToString(baseKey.GetValue("InstallDir"));}catch{}
				try{ProductLang = System.Convert.ToString(baseKey.GetValue("ProductLang"));}catch{}
				try{ReplacedFiles = System.Convert.ToString(baseKey.GetValue("ReplacedFiles"));}catch{}
				try{UILevel = System.Convert.ToString(baseKey.GetValue("UILevel"));}catch{}
				try{LogonUser = System.Convert.ToString(baseKey.GetValue("LogonUser"));}catch{}
				try{UserLangID = System.Convert.ToString(baseKey.GetValue("UserLangID"));}catch{}
				try{SupportNET4 = System.Convert.ToString(baseKey.GetValue("SupportNET4"));}catch{}
				// ProductName, Location and ProductVersion are stored in fields with a trailing
				// underscore; the other fields share the name of their value.
				try{ProductName_ = System.Convert.ToString(baseKey.GetValue("ProductName"));}catch{}
				try{Location_ = System.Convert.ToString(baseKey.GetValue("Location"));}catch{}
				try{ProductCode = System.Convert.ToString(baseKey.GetValue("ProductCode"));}catch{}
				try{InstallTime = System.Convert.ToString(baseKey.GetValue("InstallTime"));}catch{}
				try{ComputerName = System.Convert.ToString(baseKey.GetValue("ComputerName"));}catch{}
				try{RepairString = System.Convert.ToString(baseKey.GetValue("RepairString"));}catch{}
				try{UninstallString = System.Convert.ToString(baseKey.GetValue("UninstallString"));}catch{}
				try{ProductVersion_ = System.Convert.ToString(baseKey.GetValue("ProductVersion"));}catch{}
				try{UpgradeCode = System.Convert.ToString(baseKey.GetValue("UpgradeCode"));}catch{}
				try{PackageCode = System.Convert.ToString(baseKey.GetValue("PackageCode"));}catch{}
				try{OriginalDB = System.Convert.ToString(baseKey.GetValue("OriginalDB"));}catch{}
				try{SourceDir = System.Convert.ToString(baseKey.GetValue("SourceDir"));}catch{}
				try{RootDrive = System.Convert.ToString(baseKey.GetValue("RootDrive"));}catch{}
				try{InstallDate = System.Convert.ToString(baseKey.GetValue("InstallDate"));}catch{}
			}
		}
		#endregion
	}
	#endregion
}
