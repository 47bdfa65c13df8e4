/*
 * Holds the setup form's shared state and runs its staged startup. The constructor keeps the form
 * disabled, minimized and invisible and shows the loadWindowsForRadeon progress window. It reads
 * the driver-manager flag, wires the timer, worker and control handlers, picks the UI language and
 * starts OpenRunLoadTimer. On each tick of that timer, RadeonSetupStartup uses RadeonTimerLoad as
 * a step counter. Chosen counter values unpack 7-Zip, fill the package list, delete config files,
 * load INF and GPU data and restore settings, while the other values only move the progress
 * display. At 100 the timer stops and the form is enabled and restored, and GlobalReloadSetup
 * repeats the data-loading steps outside startup.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;
using CalveNex.Properties;
using Microsoft.Win32;

namespace CalveNex
{
	public partial class SetupControl : Form
	{
		/// <summary>
		/// Zero stored with a scale of two, so it prints as 0.00 rather than 0.
		/// </summary>
		public Decimal AppxCount = new Decimal(00, 0, 0, false, (byte)2);
		/// <summary>
		/// Zero stored with a scale of one, so it prints as 0.0.
		/// </summary>
		public Decimal UNStri = new Decimal(00, 0, 0, false, (byte)1);
		/// <summary>
		/// The constructor copies App7Program here, but startup step 0 calls zipInstall, which
		/// overwrites it with the chosen 7-Zip executable path.
		/// </summary>
		public string App7z = string.Empty;
		/// <summary>
		/// Used as XMLSource at startup step 30 when CustomInstallerPath.Text is not an existing
		/// folder.
		/// </summary>
		public string XMLDefaultPath = Application.StartupPath + "\\SaveBin\\Display.xml";
		public string CNextApp64Prv = "C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSettings.exe";
		public string CNextApp64 = "C:\\Program Files\\AMD\\CNext\\CNext\\RadeonSoftware.exe";
		public string JsonControl = string.Empty;
		public string GPURealName = string.Empty;
		public string CCCPath = Application.StartupPath + "\\CCCExternal";
		public string customPath = string.Empty;
		public string CopyPrimary = string.Empty;
		public string CopyCombined = string.Empty;
		public string cmd_cim = " LAUNCHED_FROM_CIM=1 ";
		public string UIMode = "UWPMode";
		public string AMDGraphicsAppxPackage = "AdvancedMicroDevicesInc-2.AMDRadeonSoftware_";
		public string DriverPathZIP = string.Empty;
		public string Bin64AppName = "Default (Fast)";
		public string HybrideApp = string.Empty;
		public string HybrideOldApp = string.Empty;
		public string cNext64 = "\\ccc-next64\\CNext";
		public string mpodisText = "Disable Multiplane Overlay (MPO)";
		public string gpuNameID = string.Empty;
		public string RecovyRadeonPath = string.Empty;
		public string BackInfo = string.Empty;
		public bool RadeonGPUDrinerInstalled = true;
		public bool Once = true;
		public bool CNInstall = true;
		public bool bwC = true;
		public bool ACPAfd = true;
		public bool ACPBtAfd = true;
		public bool ACPBus = true;
		public bool HDABus = true;
		public bool atihdwt6 = true;
		public bool I2STDM = true;
		public bool SAFD = true;
		public bool SWR = true;
		public bool waitGD = true;
		public bool waitUN = true;
		public bool SDWC = true;
		public bool SDWS = true;
		/// <summary>
		/// Written to the startup log, the RSCVer label and the customTEXE title.
		/// </summary>
		public string RSCVersion = "25.20.10.48";
		public string BINInstaller = string.Empty;
		public string Config64 = string.Empty;
		public ComboBox CopyIndex = new ComboBox();
		public ComboBox CopyIndex2 = new ComboBox();
		public ComboBox AMDOemPar = new ComboBox();
		public TextBox LogInstall = new TextBox();
		public ComboBox API = new ComboBox();
		public ComboBox DelList = new ComboBox();
		public ComboBox RecoyAMD = new ComboBox();
		public ComboBox Dev_Drv = new ComboBox();
		public ComboBox Dev_Drv2 = new ComboBox();
		public ComboBox Dev_Res = new ComboBox();
		public ComboBox Dev_Res2 = new ComboBox();
		public ListBox BackList_ = new ListBox();
		public ComboBox AMDList = new ComboBox();
		public ComboBox AMDTrack = new ComboBox();
		public string DevString = string.Empty;
		public string DevString2 = string.Empty;
		private ComboBox HWGPUid = new ComboBox();
		private ComboBox RadeonMSFiles = new ComboBox();
		private ComboBox GPUListDX11 = new ComboBox();
		private ComboBox GPUListPathID = new ComboBox();
		private ComboBox FakePreviousBox = new ComboBox();
		private ComboBox InputComBoxlayer = new ComboBox();
		private TextBox DirRootDX11 = new TextBox();
		/// <summary>
		/// Set again at step 0 and cleared when the startup counter reaches 100.
		/// </summary>
		private bool Rstart = true;
		/// <summary>
		/// Stays true through the early startup steps and is cleared at step 55, just before
		/// HidePackageBox_SelectedIndexChanged is called directly.
		/// </summary>
		private bool disableLoadPath = true;
		private string PrvPath = string.Empty;
		/// <summary>
		/// Root folder of managed driver packages. At step 3 this prefix plus a backslash is
		/// removed from package paths, and it is added back to build CustomInstallerPath.Text.
		/// </summary>
		private string DrvMgrPath = string.Empty;
		/// <summary>
		/// Receives the selected package name or path once startup has finished.
		/// </summary>
		private string FileLoaded = string.Empty;
		private string mDriver = string.Empty;
		/// <summary>
		/// Display.xml location chosen at startup step 30.
		/// </summary>
		private string XMLSource = string.Empty;
		private string displayPathOut = "Display";
		private string displayPathOut2 = "Display2";
		private string EnableDIMEInstall = string.Empty;
		private string BackupCustomLm = string.Empty;
		private ComboBox AMDFeaturesFlagNA = new ComboBox();
		private ComboBox AMDFeaturesFlagDw = new ComboBox();
		private ComboBox AMDFeaturesOther = new ComboBox();
		private string AMDpath_ReloadDelay = string.Empty;
		private string RootPath_GB = string.Empty;
		private string FileNamePath_GB = string.Empty;
		private string OGL64Dll = "atio6axx.dll";
		private string VK64Dll = "amd-vulkan64.json";
		private int FMode = -1;
		private int ReTryLimit = 3822;
		private string InstallMenu = "Load This Driver";
		private string OpenFilePath = "Open File Location";
		private string GoogleName = "Search on Google";
		private string DeleteDriverName = "Delete This Driver";
		private string FileLoadLast = string.Empty;
		private string appLog = Application.StartupPath + "\\Log";
		private string SetupControlappLog = Application.StartupPath + "\\Log\\SetupControl";
		private ComboBox ResetPermissionsPathList = new ComboBox();
		/// <summary>
		/// Progress window shown while this form is hidden. Each startup tick updates it through
		/// SetInfo and ProgressStateUISync, and the final step closes it.
		/// </summary>
		private LoadWindows loadWindows = new LoadWindows();
		private LoadWindowsForRadeon loadWindowsForRadeon = new LoadWindowsForRadeon();
		private AppUIControl appUIControl = new AppUIControl();

		public int explorerTime = 8;

		public int diaCheck = -1;
		/// <summary>
		/// Builds the form hidden: disabled, minimized, out of the taskbar and fully transparent,
		/// while loadWindowsForRadeon is visible. Most arguments are only stored here, and the work
		/// that reads them runs later, tick by tick, in RadeonSetupStartup.
		/// </summary>
		public SetupControl(CalveNex nv, string Driver, string langInput, string App7Program, ComboBox InputComBox, string MGRPath, bool LoadPath, bool LockMGR)
		{
			Enabled = false;
			ConfigWindowsDefault(true);
			ShowInTaskbar = false;
			Opacity = 0.0;
			loadWindowsForRadeon.Show();
			InitializeComponent();
			RadeonLanguageSetup();
			// With LockMGR set, driver-manager mode is forced on; otherwise the registry value
			// read by SetDrvMgtEnabled decides.
			if (!LockMGR)
			{
				DrvMgr = SetDrvMgtEnabled();
			}
			else
			{
				DrvMgr = true;
			}
			LockedMGR = LockMGR;
			if (MGRPath != string.Empty)
			{
				try
				{
					DrvMgrPath = MGRPath;
				}
				catch
				{
				}
			}
			// From here on, InputComBoxlayer refers to the caller's ComboBox, and startup step 3
			// reads its items.
			InputComBoxlayer = InputComBox;
			LockMGRer = LockMGR;
			mDriver = Driver;
			mLoadPath = LoadPath;
			App7z = App7Program;
			CalveNex = nv;
			// Handlers are attached once, before the startup timer starts. The BeamBox selection
			// handler is the exception and is attached only when startup ends.
			FormClosing += new FormClosingEventHandler(RSC_FormClosing);
			Shown += new EventHandler(FormLoad);
			AutoSize = true;
			ProcessTimer.Tick += new EventHandler(TimerEventProcessor);
			ReloadDelayTimer.Tick += new EventHandler(ReloadDelayTimerProcessor);
			ResetPermissionsTimer.Tick += new EventHandler(ResetPermissionsTimerProcessor);
			SC_AMDRadeonProvideDefender.Tick += new EventHandler(SC_AMDRadeonProvideDefenderProcessor);
			DCHTimer.Tick += new EventHandler(DCHTimerEventProcessor);
			CopyDrvTimer.Tick += new EventHandler(DrvTimerEvent);
			BINInstallerTimer.Tick += new EventHandler(BINTimerEvent);
			TweakAppTimer.Tick += new EventHandler(TweakEvent);
			OpenRunLoadTimer.Tick += new EventHandler(RadeonSetupStartup);
			msUWP.MouseClick += new MouseEventHandler(CopyUWP);
			msUWP.MouseDoubleClick += new MouseEventHandler(CopyUWP);
			RadeonInstallerSync.Tick += new EventHandler(SyncRI);
			SyncProgress.Tick += new EventHandler(SyncProgressUI);
			SynAppx.Tick += new EventHandler(SyncProgressUI_Appx);
			CopyEvent.DoWork += new System.ComponentModel.DoWorkEventHandler(CCC_DoWork);
			CopyEvent.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(CCC_RunWorkerCompleted);
			BWExtract.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BWE_RunWorkerCompleted);
			BWExtract.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(BWE_ProgressChanged);
			WaitCCC.Tick += new EventHandler(WaitCCCTimer);
			ATITimer.Tick += new EventHandler(WaitAti);
			WUGlobStop.Tick += new EventHandler(WUGlobStopTimerEvent);
			CCCListFolder.MouseMove += new MouseEventHandler(InfPathList_MV);
			CCCReferPath.MouseMove += new MouseEventHandler(INFPath_TextChanged);
			InfFilesListValue.MouseMove += new MouseEventHandler(InfFilesList_SelectedIndexChanged);
			InfFilesListValue2.MouseMove += new MouseEventHandler(InfFilesListValue2_SelectedIndexChanged);
			UseUWPAppx.MouseMove += new MouseEventHandler(AppxCCC_CheckedChanged);
			mirUWP.MouseMove += new MouseEventHandler(AppxCCC_CheckedChanged);
			// Each log line starts with an HH:mm:ss timestamp.
			outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Version: " + Application.ProductVersion + "\r\n");
			outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Radeon Software Customize Setup Version: " + RSCVersion + "\r\n");
			Prod.Text = "Part of CalveNex";
			RSCVer.Text = RSCVersion;
			GPUNum.Enabled = GPUxName.Enabled = false;
			ScTablet.TabPages.Remove(hideTab);
			SetupTab.TabPages.Remove(sctab);
			API.Items.AddRange(new object[]{
				"\\DisplayDriver\\atiacm64.dll",
				"\\DisplayDriver\\atiacmLocalisation.ini",
				"\\DisplayDriver\\branding.bmp",
				"\\DisplayDriver\\brandingRSX.bmp",
				"\\DisplayDriver\\brandingWS_RSX.bmp",
				"\\DisplayDriver\\branding_vdi_rsx.ico",
				"\\DisplayDriver\\brandingVDI_RSX.bmp",
				"\\DisplayDriver\\branding_pro_rsx.ico",
				"\\DisplayDriver\\branding_rsx.ico"});
			excludeWU.Checked = WU();
			// These defaults apply only when nothing is selected yet.
			if (UseSetupApp.SelectedIndex < 0)
			{
				UseSetupApp.SelectedItem = "Radeon Setup (UI)";
			}
			if (InstallationType.SelectedIndex < 0)
			{
				InstallationType.SelectedItem = "AMD Software: Adrenalin Edition";
			}
			// A langInput matching neither listed language falls back to the current culture:
			// zh-TW or zh-CHT selects 繁體中文, and any other culture selects English (US). With an
			// empty langInput, the same fallback runs only if Lc has no selection.
			if (langInput != string.Empty)
			{
				if (langInput == "English (US)")
				{
					Lc.SelectedItem = "English (US)";
				}
				if (langInput == "繁體中文")
				{
					Lc.SelectedItem = "繁體中文";
				}
				if (Lc.SelectedIndex < 0)
				{
					string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
					if (cultureName == "zh-TW" || cultureName == "zh-CHT")
					{
						Lc.SelectedItem = "繁體中文";
					}
					else
					{
						Lc.SelectedItem = "English (US)";
					}
				}
			}
			else if (Lc.SelectedIndex < 0)
			{
				string cultureName = System.Globalization.CultureInfo.CurrentCulture.Name;
				if (cultureName == "zh-TW" || cultureName == "zh-CHT")
				{
					Lc.SelectedItem = "繁體中文";
				}
				else
				{
					Lc.SelectedItem = "English (US)";
				}
			}
			// A 1 ms interval lets step 0 run almost at once. Step 0 slows the timer to 150 ms,
			// and step 6 speeds it to 15 ms.
			OpenRunLoadTimer.Interval = 1;
			RadeonTimerLoad = 0;
			OpenRunLoadTimer.Start();
		}
		/// <summary>
		/// Rebuilds RadeonItemsPackage from HidePackageBox. It makes one column, adds each package
		/// name as a small-icon item with the AMDbranding image key, and sorts the result; an empty
		/// HidePackageBox leaves the view with only the column.
		/// </summary>
		public void SyncATiSoftwareListBox()
		{
			RadeonItemsPackage.Columns.Clear();
			RadeonItemsPackage.Items.Clear();
			RadeonItemsPackage.Scrollable = true;
			RadeonItemsPackage.View = System.Windows.Forms.View.SmallIcon;
			ColumnHeader value = new ColumnHeader
			{
				Text = "Installation Package",
				Name = "DriverPackage"
			};
			RadeonItemsPackage.Columns.Add(value);
			// The column fills 95% of the control, e.g. a 400 px wide view gives a 380 px column.
			value.Width = (int)(RadeonItemsPackage.Width * 0.95);
			if (HidePackageBox.Items.Count > 0)
			{
				// The Count check above guards the do-while, so index 0 is never read from an
				// empty list.
				int itemIndex = 0;
				do
				{
					RadeonItemsPackage.Items.Add(HidePackageBox.Items[itemIndex].ToString(), "AMDbranding");
					itemIndex++;
				} while (itemIndex <= HidePackageBox.Items.Count - 1);
			}
			RadeonItemsPackage.Sort();
		}

		/// <summary>
		/// Picks the 7-Zip executable. The StartupPath\7z copy wins when both 7z.exe and 7z.dll are
		/// there, and the Program Files install is next when both exist there. Otherwise it falls
		/// back to the StartupPath path even if those files are absent.
		/// </summary>
		public void zipInstall()
		{
			if (File.Exists(Application.StartupPath + "\\7z\\7z.exe") && File.Exists(Application.StartupPath + "\\7z\\7z.dll"))
			{
				App7z = Application.StartupPath + "\\7z\\7z.exe";
			}
			else if (File.Exists("C:\\Program Files\\7-Zip\\7z.exe") && File.Exists("C:\\Program Files\\7-Zip\\7z.dll"))
			{
				App7z = "C:\\Program Files\\7-Zip\\7z.exe";
			}
			else
			{
				App7z = Application.StartupPath + "\\7z\\7z.exe";
			}
		}
		/// <summary>
		/// Runs once per OpenRunLoadTimer tick, with RadeonTimerLoad selecting the step. The
		/// counter is incremented at the end of every tick, so each value is handled once. Values
		/// without a block, such as 2, 7 or 9, only advance the progress display. Order matters:
		/// step 3 fills HidePackageBox and CustomInstallerPath, which step 4 and step 30 read.
		/// </summary>
		private void RadeonSetupStartup(object myObject, EventArgs myEventArgs)
		{
			// Keeps the form disabled on every tick until the finish block enables it.
			Enabled = false;
			if (RadeonTimerLoad == 0)
			{
				loadWindowsForRadeon.SetInfo(0);
				// Each embedded 7-Zip file is written only when missing, creating the folder first
				// if needed. Any failure is swallowed, so a partial set can remain, and zipInstall
				// then chooses the path.
				if (!File.Exists(Application.StartupPath + "\\7z\\7z.dll"))
				{
					if (!Directory.Exists(Application.StartupPath + "\\7z"))
					{
						try
						{
							Directory.CreateDirectory(Application.StartupPath + "\\7z");
						}
						catch
						{
						}
					}
					try
					{
						File.WriteAllBytes(Application.StartupPath + "\\7z\\7z.dll", Resources._7z2);
					}
					catch
					{
					}
				}
				if (!File.Exists(Application.StartupPath + "\\7z\\7z.exe"))
				{
					if (!Directory.Exists(Application.StartupPath + "\\7z"))
					{
						try
						{
							Directory.CreateDirectory(Application.StartupPath + "\\7z");
						}
						catch
						{
						}
					}
					try
					{
						File.WriteAllBytes(Application.StartupPath + "\\7z\\7z.exe", Resources._7z2407);
					}
					catch
					{
					}
				}
				if (!File.Exists(Application.StartupPath + "\\7z\\7-zip32.dll"))
				{
					if (!Directory.Exists(Application.StartupPath + "\\7z"))
					{
						try
						{
							Directory.CreateDirectory(Application.StartupPath + "\\7z");
						}
						catch
						{
						}
					}
					try
					{
						File.WriteAllBytes(Application.StartupPath + "\\7z\\7-zip32.dll", Resources._7_zip32);
					}
					catch
					{
					}
				}
				if (!File.Exists(Application.StartupPath + "\\7z\\7zFM.exe"))
				{
					if (!Directory.Exists(Application.StartupPath + "\\7z"))
					{
						try
						{
							Directory.CreateDirectory(Application.StartupPath + "\\7z");
						}
						catch
						{
						}
					}
					try
					{
						File.WriteAllBytes(Application.StartupPath + "\\7z\\7zFM.exe", Resources._7zFM);
					}
					catch
					{
					}
				}
				if (!File.Exists(Application.StartupPath + "\\7z\\7-zip.dll"))
				{
					if (!Directory.Exists(Application.StartupPath + "\\7z"))
					{
						try
						{
							Directory.CreateDirectory(Application.StartupPath + "\\7z");
						}
						catch
						{
						}
					}
					try
					{
						File.WriteAllBytes(Application.StartupPath + "\\7z\\7-zip.dll", Resources._7_zip);
					}
					catch
					{
					}
				}
				if (!File.Exists(Application.StartupPath + "\\7z\\7zG.exe"))
				{
					if (!Directory.Exists(Application.StartupPath + "\\7z"))
					{
						try
						{
							Directory.CreateDirectory(Application.StartupPath + "\\7z");
						}
						catch
						{
						}
					}
					try
					{
						File.WriteAllBytes(Application.StartupPath + "\\7z\\7zG.exe", Resources._7zG);
					}
					catch
					{
					}
				}
				zipInstall();
				Rstart = true;
				OpenRunLoadTimer.Interval = 150;
			}
			if (RadeonTimerLoad == 1)
			{
				loadWindowsForRadeon.SetInfo(1);
				TextBox windowsDisplayBox = WindowsDisplay;
				TextBox windowsDisplay2Box = WindowsDisplay2;
				TextBox driverInfFileBox = DriverPackageINFFile;
				TextBox driverInfFile2Box = DriverPackageINFFile2;
				string clearedText;
				// The chained assignment clears the four display and INF text boxes, then both
				// CCCReferPath boxes.
				WindowsDisplay.Text = clearedText = (DriverPackageINFFile.Text = (WindowsDisplay2.Text = (DriverPackageINFFile2.Text = string.Empty)));
				CCCReferPath.Text = (CCCReferPath2.Text = clearedText);
				SetRadeonControl();
				customTEXE.Text = "AMD Radeon Software Customize Setup v" + RSCVersion;
				OSInfoBox.Text = CalveNex.GetWindowsVersion();
			}
			if (RadeonTimerLoad == 3)
			{
				loadWindowsForRadeon.SetInfo(1);
				// In driver-manager mode, only InputComBoxlayer items that are directories become
				// packages, stored relative to DrvMgrPath. Example: DrvMgrPath D:\Drv and item
				// D:\Drv\PkgA add PkgA, once only.
				if (DrvMgr)
				{
					if (InputComBoxlayer.Items.Count > 0)
					{
						bool isNotDirectory = true;
						int itemIndex = 0;
						do
						{
							try
							{
								if ((File.GetAttributes(InputComBoxlayer.Items[itemIndex].ToString()) & FileAttributes.Directory) == FileAttributes.Directory)
								{
									isNotDirectory = false;
								}
								else
								{
									isNotDirectory = true;
								}
							}
							catch
							{
							}
							if (!isNotDirectory)
							{
								string relativePackageName = string.Empty;
								try
								{
									relativePackageName = InputComBoxlayer.Items[itemIndex].ToString().Replace(DrvMgrPath + "\\", string.Empty);
								}
								catch
								{
								}
								if (relativePackageName != string.Empty && !string.IsNullOrWhiteSpace(relativePackageName) && !string.IsNullOrEmpty(relativePackageName) && !HidePackageBox.Items.Contains(relativePackageName))
								{
									HidePackageBox.Items.Add(relativePackageName);
								}
							}
							itemIndex++;
						} while (itemIndex <= InputComBoxlayer.Items.Count - 1);
					}
					// Selection order is the package named by mDriver, then the
					// SetAMDSoftwareItemSelected value when mLoadPath is set, which overrides the
					// first. When neither matches, the first item is selected.
					string driverPackageName = string.Empty;
					if (HidePackageBox.Items.Count > 0)
					{
						if (!LockMGRer)
						{
							try
							{
								// When not locked, the name is the file name of the path
								// GetUpperDirectory(mDriver, 1) returns. When locked, it is the
								// last segment of mDriver itself.
								driverPackageName = System.IO.Path.GetFileName(GetUpperDirectory(mDriver, 1));
							}
							catch
							{
							}
						}
						else
						{
							try
							{
								driverPackageName = System.IO.Path.GetFileName(mDriver);
							}
							catch
							{
							}
						}
					}
					if (HidePackageBox.Items.Count > 0)
					{
						if (driverPackageName != string.Empty && HidePackageBox.Items.Contains(driverPackageName))
						{
							try
							{
								HidePackageBox.SelectedItem = driverPackageName;
							}
							catch
							{
							}
						}
						if (mLoadPath)
						{
							string value = SetAMDSoftwareItemSelected();
							if (HidePackageBox.Items.Contains(value))
							{
								try
								{
									HidePackageBox.SelectedItem = value;
								}
								catch
								{
								}
							}
						}
						if (HidePackageBox.SelectedIndex < 0)
						{
							HidePackageBox.SelectedIndex = 0;
						}
						string selectedPackageName = string.Empty;
						try
						{
							selectedPackageName = HidePackageBox.SelectedItem.ToString();
						}
						catch
						{
						}
						// The relative name is joined back onto DrvMgrPath, e.g. D:\Drv plus PkgA
						// gives D:\Drv\PkgA.
						CustomInstallerPath.Text = DrvMgrPath + "\\" + selectedPackageName;
					}
					else
					{
						CustomInstallerPath.Text = Application.StartupPath + "\\Installer";
					}
				}
				else
				{
					// Without driver manager, customPath is assigned only while it is empty, so it
					// takes the first item's upper directory. Each pass then offers that same
					// value, and Contains keeps it to a single entry.
					if (InputComBoxlayer.Items.Count > 0)
					{
						int itemIndex = 0;
						do
						{
							string upperDirectory = GetUpperDirectory(InputComBoxlayer.Items[itemIndex].ToString(), 1);
							if (customPath == string.Empty)
							{
								customPath = upperDirectory;
							}
							if (customPath != string.Empty && !string.IsNullOrWhiteSpace(customPath) && !string.IsNullOrEmpty(customPath) && !HidePackageBox.Items.Contains(customPath))
							{
								HidePackageBox.Items.Add(customPath);
							}
							itemIndex++;
						} while (itemIndex <= InputComBoxlayer.Items.Count - 1);
					}
					string bundledInstallerPath;
					try
					{
						bundledInstallerPath = Application.StartupPath + "\\Installer";
					}
					catch
					{
						bundledInstallerPath = string.Empty;
					}
					// The bundled StartupPath\Installer folder is preferred when it is in the
					// list; otherwise index 0 is used.
					if (HidePackageBox.Items.Count > 0)
					{
						if (bundledInstallerPath != string.Empty && HidePackageBox.Items.Contains(bundledInstallerPath))
						{
							try
							{
								HidePackageBox.SelectedItem = bundledInstallerPath;
							}
							catch
							{
							}
						}
						if (HidePackageBox.SelectedIndex < 0)
						{
							HidePackageBox.SelectedIndex = 0;
						}
						string selectedPackagePath = string.Empty;
						try
						{
							selectedPackagePath = HidePackageBox.SelectedItem.ToString();
						}
						catch
						{
						}
						CustomInstallerPath.Text = selectedPackagePath;
					}
					else
					{
						// With no items, customPath and the installer box both fall back to
						// StartupPath\Installer.
						if (customPath == string.Empty)
						{
							customPath = Application.StartupPath + "\\Installer";
						}
						CustomInstallerPath.Text = Application.StartupPath + "\\Installer";
					}
				}
			}
			if (RadeonTimerLoad == 4)
			{
				loadWindowsForRadeon.SetInfo(1);
				SyncATiSoftwareListBox();
				SetInputAMDPathEnabled();
				DirRootDX11.Text = "C:\\ProgramData\\drRun2";
				InstallAMDSetup();
				GetAMDEnumService();
			}
			if (RadeonTimerLoad == 5)
			{
				loadWindowsForRadeon.SetInfo(1);
				// Step 5 deletes six .pcc files under C:\ProgramData\AMDConfig when they exist. A
				// file that cannot be deleted is left in place and the rest still run.
				if (File.Exists("C:\\ProgramData\\AMDConfig\\RegData.pcc"))
				{
					try
					{
						File.Delete("C:\\ProgramData\\AMDConfig\\RegData.pcc");
					}
					catch
					{
					}
				}
				if (File.Exists("C:\\ProgramData\\AMDConfig\\UserRegData.pcc"))
				{
					try
					{
						File.Delete("C:\\ProgramData\\AMDConfig\\UserRegData.pcc");
					}
					catch
					{
					}
				}
				if (File.Exists("C:\\ProgramData\\AMDConfig\\CNRegData.pcc"))
				{
					try
					{
						File.Delete("C:\\ProgramData\\AMDConfig\\CNRegData.pcc");
					}
					catch
					{
					}
				}
				if (File.Exists("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc"))
				{
					try
					{
						File.Delete("C:\\ProgramData\\AMDConfig\\DVRRegData.pcc");
					}
					catch
					{
					}
				}
				if (File.Exists("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc"))
				{
					try
					{
						File.Delete("C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc");
					}
					catch
					{
					}
				}
				if (File.Exists("C:\\ProgramData\\AMDConfig\\VRRegData.pcc"))
				{
					try
					{
						File.Delete("C:\\ProgramData\\AMDConfig\\VRRegData.pcc");
					}
					catch
					{
					}
				}
			}
			if (RadeonTimerLoad == 6)
			{
				loadWindowsForRadeon.SetInfo(1);
				SettingIBeam();
				// From here on each tick takes 15 ms.
				OpenRunLoadTimer.Interval = 15;
			}
			if (RadeonTimerLoad == 8)
			{
				loadWindowsForRadeon.SetInfo(1);
				AddInf(false);
			}
			if (RadeonTimerLoad == 10)
			{
				loadWindowsForRadeon.SetInfo(1);
				Lodinf_Click(null, null);
			}
			if (RadeonTimerLoad == 15)
			{
				loadWindowsForRadeon.SetInfo(1);
				AddGPUNameList();
			}
			if (RadeonTimerLoad == 20)
			{
				loadWindowsForRadeon.SetInfo(1);
				CheckGPUtoList(false);
			}
			if (RadeonTimerLoad == 25)
			{
				loadWindowsForRadeon.SetInfo(2);
				LoadingSupport();
			}
			if (RadeonTimerLoad == 30)
			{
				loadWindowsForRadeon.SetInfo(2);
				// SaveBin is created first so that the default Display.xml path has a folder. A
				// Display.xml in the installer folder from step 3 takes priority, and a missing
				// file is created by calling xmlWrite with empty values.
				if (!Directory.Exists(Application.StartupPath + "\\SaveBin"))
				{
					try
					{
						Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
					}
					catch
					{
					}
				}
				if (Directory.Exists(CustomInstallerPath.Text))
				{
					XMLSource = CustomInstallerPath.Text + "\\Display.xml";
				}
				else
				{
					XMLSource = XMLDefaultPath;
				}
				if (!File.Exists(XMLSource))
				{
					xmlWrite(string.Empty, string.Empty, string.Empty, true);
				}
				CreateFolder();
			}
			if (RadeonTimerLoad == 35)
			{
				loadWindowsForRadeon.SetInfo(3);
				SetComBoxStyle();
				LoadAppSettings();
			}
			if (RadeonTimerLoad == 40)
			{
				loadWindowsForRadeon.SetInfo(3);
				DriverGraphics_CheckedChanged(null, null);
				RadeonUI_CheckedChanged(null, null);
				SetTextBoxState();
			}
			if (RadeonTimerLoad == 45)
			{
				loadWindowsForRadeon.SetInfo(3);
				GPUName();
			}
			if (RadeonTimerLoad == 50)
			{
				loadWindowsForRadeon.SetInfo(4);
				AppxCCCCheckedChanged();
				// Falls back to the first MSIX package when none is selected.
				if (MSIXPack.Items.Count > 0 && MSIXPack.SelectedIndex < 0)
				{
					MSIXPack.SelectedIndex = 0;
				}
				DeleteRadeonMenu_CheckedChanged(null, null);
				CallOptGPU = true;
				IDsList_SelectedIndexChanged(null, null);
				SearchGPU_TextChanged(null, null);
				DisWU_CheckedChanged(null, null);
				WUGlobStop.Start();
				AutoSearch_Run();
				DevReloader();
			}
			if (RadeonTimerLoad == 55)
			{
				loadWindowsForRadeon.SetInfo(5);
				// Restores the saved DevString selections only when the lists already contain
				// them.
				if (DevCopyFolder.Items.Count > 0 && DevCopyFolder.Items.Contains(DevString))
				{
					try
					{
						DevCopyFolder.SelectedItem = DevString;
					}
					catch
					{
					}
				}
				if (DevCopyFolder2.Items.Count > 0 && DevCopyFolder2.Items.Contains(DevString2))
				{
					try
					{
						DevCopyFolder2.SelectedItem = DevString2;
					}
					catch
					{
					}
				}
				disableLoadPath = false;
				HidePackageBox_SelectedIndexChanged(null, null);
			}
			// With AutoProfile off, step 60 jumps the counter to 80. After this tick's increment,
			// the next tick runs as 81, so ticks 61 to 80 are skipped; with AutoProfile on, those
			// ticks only show SetInfo(7).
			if (RadeonTimerLoad == 60)
			{
				if (AutoProfile.Checked)
				{
					loadWindowsForRadeon.SetInfo(7);
				}
				else
				{
					loadWindowsForRadeon.SetInfo(5);
					RadeonTimerLoad = 80;
				}
			}
			// Also runs on the jump tick, because the counter is already 80 at this point.
			if (RadeonTimerLoad >= 65 && RadeonTimerLoad <= 80)
			{
				if (AutoProfile.Checked)
				{
					loadWindowsForRadeon.SetInfo(7);
				}
				else
				{
					loadWindowsForRadeon.SetInfo(5);
				}
			}
			// At exactly 100 the progress is synced here. The later 1 to 99 sync does not run,
			// because the finish block resets the counter to 0.
			if (RadeonTimerLoad == 100)
			{
				loadWindowsForRadeon.ProgressStateUISync(RadeonTimerLoad);
			}

			// Finish: the timer stops and the counter resets to 0, which the trailing increment
			// turns into 1. Rstart is cleared and the form enabled. SC_AMDRadeonProvideDefender
			// starts only now, and with AutoProfile checked InstallProfileDynac runs before the
			// progress window closes.
			if (RadeonTimerLoad >= 100)
			{
				OpenRunLoadTimer.Stop();
				SC_AMDRadeonProvideDefender.Start();
				RadeonTimerLoad = 0;
				Rstart = false;
				Enabled = true;
				if (!AutoProfile.Checked)
				{
					loadWindowsForRadeon.SetInfo(6);
				}
				else
				{
					loadWindowsForRadeon.SetInfo(7);
					InstallProfileDynac();
				}
				loadWindowsForRadeon.InClosing();
				loadWindowsForRadeon.Close();
				if (HidePackageBox.Items.Count > 0)
				{
					try
					{
						FileLoaded = HidePackageBox.SelectedItem.ToString();
					}
					catch
					{
					}
				}
				// Attached only now, so selection changes made during the startup steps never
				// reach BeamBox_SelectedIndexChanged.
				BeamBox.SelectedIndexChanged += new EventHandler(BeamBox_SelectedIndexChanged);
				RadeonLoaderSettings();
				// The constructor minimized the form, so ConfigWindowsDefault(false) restores it
				// to Normal. WinForms treats an Opacity above 1.0 as fully opaque.
				ConfigWindowsDefault(false);
				ShowInTaskbar = true;
				Opacity = 100.0;
				Focus();
			}
			// Syncs progress for every step from 1 to 99; tick 0 shows only SetInfo(0).
			if (RadeonTimerLoad >= 1 && RadeonTimerLoad < 100)
			{
				loadWindowsForRadeon.ProgressStateUISync(RadeonTimerLoad);
			}
			RadeonTimerLoad++;
		}
		/// <summary>
		/// The | operator binds tighter than || but looser than ==, so the first test reads:
		/// Normal, or Maximized, or LetMinized. Any of these minimizes the form and returns. The
		/// second branch is reached only when the form is Minimized and LetMinized is false, and it
		/// restores Normal. Example: the constructor passes true and the form minimizes; the finish
		/// step passes false while minimized and the form returns to Normal.
		/// </summary>
		public void ConfigWindowsDefault(bool LetMinized)
		{
			if (WindowState == FormWindowState.Normal || WindowState == FormWindowState.Maximized | LetMinized)
			{
				WindowState = FormWindowState.Minimized;
				return;
			}
			if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Minimized || WindowState != FormWindowState.Normal)
			{
				WindowState = FormWindowState.Normal;
			}
		}
		/// <summary>
		/// Repeats startup steps 8 to 25 with CheckGPUtoList(true) instead of false, then calls
		/// OptGPUc_CheckedChanged. Each call has its own try block, so one failure does not stop
		/// the rest.
		/// </summary>
		public void GlobalReloadSetup()
		{
			try
			{
				AddInf(false);
			}
			catch
			{
			}
			try
			{
				Lodinf_Click(null, null);
			}
			catch
			{
			}
			try
			{
				AddGPUNameList();
			}
			catch
			{
			}
			try
			{
				CheckGPUtoList(true);
			}
			catch
			{
			}
			try
			{
				LoadingSupport();
			}
			catch
			{
			}
			try
			{
				OptGPUc_CheckedChanged(null, null);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns false only when SOFTWARE\CalveNex\DrvMgtEnabled parses as 1. A missing key, a
		/// missing value, text that is not a number, 0, or any other number all return true.
		/// </summary>
		public bool SetDrvMgtEnabled()
		{
			try
			{
				string drvMgtText = string.Empty;
				// The key is opened read-only. If OpenSubKey throws, for example on denied access,
				// the outer catch also returns true.
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
				if (registryKey == null)
				{
					return true;
				}
				try
				{
					// Convert.ToString turns a missing value into an empty string. Convert.ToInt32
					// then throws on it, so parsedValue stays -1.
					drvMgtText = Convert.ToString(registryKey.GetValue("DrvMgtEnabled"));
				}
				catch (Exception)
				{
					return true;
				}
				int parsedValue = -1;
				try
				{
					parsedValue = Convert.ToInt32(drvMgtText);
				}
				catch
				{
				}
				int drvMgtValue = parsedValue;
				if (drvMgtValue == -1)
				{
					return true;
				}
				if (drvMgtValue == 0)
				{
					return true;
				}
				if (drvMgtValue != 1)
				{
					return true;
				}
				return false;
			}
			catch (Exception)
			{
				return true;
			}
		}
	}
}
