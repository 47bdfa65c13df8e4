/*
 * Shows a Windows Forms window that removes AMD and NVIDIA graphics drivers and companion
 * software, then hands control back to the caller when the user closes it. Each constructor runs
 * CommonActionEvent to set the language, mode flags and timer handlers. Unless MinBox is set, it
 * then starts a cleanup path chosen from its NVIDIA flag or mode level. Timers drive the
 * multi-step work, and EasyGoClosing refuses to close while any of them is enabled. On close the
 * selected GPU is written to the registry. Outside standalone mode, the CalveNex or SetupControl
 * instance is then told to refresh or to install drivers, depending on FastMode, the GPU type and
 * the AMD and setup flags.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

namespace CalveNex;

public partial class SACUtility : Form
{
	/// <summary>
	/// Created only in standalone mode, where no main window is passed in.
	/// </summary>
	private CalveNexSub CalveNexSubMode;

	private CalveNex calveNex;

	private SetupControl setups;

	public bool NVCleanAll = true;

	public int GPURemNum;

	public int CleanCount;

	public int BackupVaule;

	/// <summary>
	/// Tick counter for the PMM timer: 0 disables the form, 1 runs the uninstall, and 2 or more
	/// finishes the sequence.
	/// </summary>
	public int PmmValue;

	public bool GPUUninstallBool;

	public bool StopRun;

	public bool AMDClrTool;

	public bool FastMode;

	public bool NVMode;

	public bool AMDOut;

	public bool AMDCleanupToolRun;

	public bool AdvMode;

	public bool Exp;

	public bool SkippingMode;

	public bool CleanDeviceID;

	public string[] files;

	private bool SingleMode;

	/// <summary>
	/// After PMM removal, true goes on to NVIDIA fast-mode cleanup, while false only saves the log
	/// and re-enables the form.
	/// </summary>
	private bool EnablePMMRemover;

	/// <summary>
	/// Passed to SyncUninstallServ on close, and cleared once the PMM timer finishes in the main
	/// NVIDIA install path.
	/// </summary>
	private bool PMMCheckInstalled;

	/// <summary>
	/// Set true only by the constructor that takes NVIDIASoftwareOnly and PMMChecked. It makes
	/// closing call SyncUninstallServ and makes PMM removal go straight on to NVIDIA fast-mode
	/// cleanup.
	/// </summary>
	private bool mainNvidiaInstallation;

	private bool disableFOD;

	private bool NVIDIAFastModeRun;

	public string infpath = string.Empty;

	public string Lang = "English (US)";

	public string Modetype = string.Empty;

	private string AMDAdvInfo = "Would you like to use AMD Cleanup Utility to removes previously installed AMD driver files?";

	private string AMDSub = "The AMD Cleanup Utility process will remove AMD drivers and applications such as graphics drivers, audio drivers, and Radeon Software. This process will not remove or modify AMD chipset drivers.";

	private string ACUTitle = string.Empty;

	private ComboBox OEMPar = new ComboBox();

	private ComboBox NVIDIAOemPar = new ComboBox();

	private ComboBox GFEBox = new ComboBox();

	private ComboBox AMDRadeonUWP = new ComboBox();

	private ComboBox NVIDIAControlPanelUWP = new ComboBox();

	private Timer PMMUninstallTimer = new Timer();

	/// <summary>
	/// Path.GetTempPath ends with a separator, so this names a folder directly inside the user's
	/// temp directory.
	/// </summary>
	private string MoveTarget = Path.GetTempPath() + "CalveNex_Temp_Removed";

	/// <summary>
	/// Defaults to true, and only the constructor taking DisableActionMode can set it false. False
	/// makes closing refresh the main window instead of going on to a driver install.
	/// </summary>
	private bool DisableActionModeS = true;

	/// <summary>
	/// Suffix added to the title in standalone mode; SetUILang replaces it with Chinese text.
	/// </summary>
	private string SingleInfo = " (Standalone Mode)";

	private ComboBox MSStoreRadeonList = new ComboBox();

	private ComboBox InstallRegKeyID = new ComboBox();

	private ComboBox InstallSourceRegKeyID = new ComboBox();

	private ComboBox displayNVIDIAID = new ComboBox();

	private ComboBox registryNvidiaKeys = new ComboBox();

	private ComboBox NVIDIAProductShortName = new ComboBox();

	private ComboBox NVIDIACombinedName = new ComboBox();

	private ComboBox NVIDIAMSIExec = new ComboBox();

	private ComboBox NVLnk = new ComboBox();

	private ComboBox AMDFirePro = new ComboBox();

	private ComboBox ROCmFilesList = new ComboBox();

	private ComboBox CustomROCmFilesList = new ComboBox();

	private ComboBox AppxUninstallList = new ComboBox();

	private ComboBox AMDRyzenMasterSDKList = new ComboBox();

	private ComboBox AMDServiceList = new ComboBox();

	private ComboBox UserDataCombobox = new ComboBox();

	private string appLog = Application.StartupPath + "\\Log";

	private string SACUtilityappLog = Application.StartupPath + "\\Log\\SACUtility";

	private IContainer components;

	private TextBox outputTextBox;

	private Button UninstallBtn;

	private Button RedectBtn;

	private Label gpuIDLb;

	private ComboBox GPUList;

	private Timer AMDGPUCleanTimer;

	private Timer AMDCleanupToolRunning;

	private Timer StartAMDCleanupTool;

	private TextBox infPathFile;

	private Label guidLb;

	private TextBox GUIDTb;

	private Button CloseBtn;

	private GroupBox GPUDevGP;

	private ComboBox GPUType;

	private Timer NVIDIAGPUCleanTimer;

	private Label TempLb;

	private Button CleanAllTemp;

	private ComboBox DSTemp;

	private Button GeForceExperienceCleanup;

	private Timer GFEKillTimer;

	private GroupBox MoreGP;

	private Label GFELb;

	private Button AMDRadeonSoftwareCleanup;

	private Label RadsoftLb;

	private Button NVIDIAPowerManagementCleanup;

	private Label NVPMMLb;

	private GroupBox AbtGP;

	private TextBox AppVerTx;

	private TextBox ProjectAuthorTx;

	private TextBox ProjectNameTx;

	private Label pjAuthorLb;

	private Label AppVerLb;

	private Label pjnameLb;

	public CheckBox NVCPUninstall;

	private TextBox acuVer;

	private Label AcuVerLb;

	private ComboBox NVSoftwareList;

	/// <summary>
	/// P/Invoke into the Windows device installer: installs the driver package at FullInfPath and
	/// reports through NeedReboot whether a restart is needed.
	/// </summary>
	[DllImport("newdev.dll", EntryPoint = "DiInstallDriver")]
	public static extern bool DiInstallDriver([In] IntPtr hwndParent, [In] string FullInfPath, [In] uint Flags, [Out] out bool NeedReboot);

	public SACUtility(string LangStr, CalveNex an, bool MinBox, SetupControl setupControl, bool NVIDIAMode, bool AMDAnW, bool AMDCleanupTool, bool Adv, bool ExpMode, string ModeType, bool RadeonSoftwareOnly, bool Singlemode)
	{
		InitializeComponent();
		mainNvidiaInstallation = false;
		CommonActionEvent(LangStr, an, MinBox, setupControl, NVIDIAMode, AMDAnW, AMDCleanupTool, Adv, ExpMode, ModeType, RadeonSoftwareOnly, Singlemode);
		DisableActionModeS = true;
		// MinBox returns before any cleanup starts, leaving the window for manual use.
		if (MinBox)
		{
			return;
		}
		// GPUType index 1 is the NVIDIA entry and index 0 the AMD one; EasyGoClosing relies on the
		// same index 1.
		if (NVIDIAMode)
		{
			GPUType.SelectedIndex = 1;
			RunCleanNVFastMode(true);
		}
		else
		{
			GPUType.SelectedIndex = 0;
			RunCleanFastMode(true);
		}
	}

	public SACUtility(string LangStr, CalveNex an, bool MinBox, SetupControl setupControl, bool NVIDIAMode, bool AMDAnW, bool AMDCleanupTool, bool Adv, bool ExpMode, string ModeType, bool RadeonSoftwareOnly, bool Singlemode, bool NVIDIASoftwareOnly, bool PMMChecked)
	{
		InitializeComponent();
		// Set before CommonActionEvent so the later PMM timer and closing handlers take the
		// main-install branches.
		mainNvidiaInstallation = true;
		CommonActionEvent(LangStr, an, MinBox, setupControl, NVIDIAMode, AMDAnW, AMDCleanupTool, Adv, ExpMode, ModeType, RadeonSoftwareOnly, Singlemode);
		DisableActionModeS = true;
		PMMCheckInstalled = PMMChecked;
		if (MinBox)
		{
			return;
		}
		// NVIDIASoftwareOnly skips the driver clean and removes only the NVIDIA software set;
		// otherwise PMMChecked decides whether Power Management is removed first.
		if (!NVIDIASoftwareOnly)
		{
			GPUType.SelectedIndex = 1;
			if (!PMMChecked)
			{
				RunCleanNVFastMode(true);
				return;
			}
			outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "CalveNex Advanced Cleanup Utility" + ": " + "Uninstalling NVIDIA Power Management!" + "\r\n");
			// Three ticks at 300 ms, about 0.9 s, run the PMM sequence; EnablePMMRemover true
			// makes its last tick start NVIDIA fast-mode cleanup.
			PMMUninstallTimer.Interval = 300;
			PMMUninstallTimer.Tick += NVIDIAPMMUninstallTimer;
			PmmValue = 0;
			EnablePMMRemover = true;
			PMMUninstallTimer.Start();
		}
		else
		{
			GPUType.SelectedIndex = 1;
			// DisableActionModeS was just set to true, so FastMode becomes true and closing goes
			// on to the NVIDIA install.
			FastMode = DisableActionModeS;
			RunUninstallGFETask();
		}
	}

	public SACUtility(string LangStr, CalveNex an, bool MinBox, SetupControl setupControl, bool NVIDIAMode, bool AMDAnW, bool AMDCleanupTool, bool Adv, bool ExpMode, string ModeType, bool RadeonSoftwareOnly, bool Singlemode, bool DisableActionMode, int ModeLevel)
	{
		InitializeComponent();
		mainNvidiaInstallation = false;
		CommonActionEvent(LangStr, an, MinBox, setupControl, NVIDIAMode, AMDAnW, AMDCleanupTool, Adv, ExpMode, ModeType, RadeonSoftwareOnly, Singlemode);
		DisableActionModeS = DisableActionMode;
		if (MinBox)
		{
			return;
		}
		// ModeLevel picks a single task. Values other than 1, 2, 3, 4 and 8 do nothing, and zero
		// or less falls through to the usual fast-mode cleanup.
		if (ModeLevel > 0)
		{
			// Set before the switch so EasyGoClosing treats the single task as fast mode when
			// actions are enabled.
			FastMode = DisableActionMode;
			switch (ModeLevel)
			{
			case 1:
				RADComClr_Click(null, null);
				return;
			case 2:
				CleanGFEBtn_Click(null, null);
				return;
			case 3:
				// Selecting the item is best effort: the chipset dialog opens even if AMDChip is
				// not in the list.
				try
				{
					GPUType.SelectedItem = "AMDChip";
				}
				catch
				{
				}
				// Cleared so a later SetupMode close passes false to InstallRunOut.
				SkippingMode = false;
				new ChipSAC(Lang).ShowDialog();
				return;
			case 4:
				// Case 4 removes PMM and stops; case 8 differs only in EnablePMMRemover, which
				// chains NVIDIA fast-mode cleanup afterwards.
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "CalveNex Advanced Cleanup Utility" + ": " + "Uninstalling NVIDIA Power Management!" + "\r\n");
				PMMUninstallTimer.Interval = 300;
				PMMUninstallTimer.Tick += NVIDIAPMMUninstallTimer;
				PmmValue = 0;
				EnablePMMRemover = false;
				PMMUninstallTimer.Start();
				return;
			case 8:
				outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "CalveNex Advanced Cleanup Utility" + ": " + "Uninstalling NVIDIA Power Management!" + "\r\n");
				PMMUninstallTimer.Interval = 300;
				PMMUninstallTimer.Tick += NVIDIAPMMUninstallTimer;
				PmmValue = 0;
				EnablePMMRemover = true;
				PMMUninstallTimer.Start();
				return;
			default:
				return;
			}
		}
		if (NVIDIAMode)
		{
			GPUType.SelectedIndex = 1;
			RunCleanNVFastMode(DisableActionMode);
		}
		else
		{
			GPUType.SelectedIndex = 0;
			RunCleanFastMode(DisableActionMode);
		}
	}

	public void RunUninstallGFETask()
	{
		CleanGFEBtn_Click(null, null);
	}

	public void CommonActionEvent(string LangStr, CalveNex an, bool MinBox, SetupControl setupControl, bool NVIDIAMode, bool AMDAnW, bool AMDCleanupTool, bool Adv, bool ExpMode, string ModeType, bool RadeonSoftwareOnly, bool Singlemode)
	{
		SingleMode = Singlemode;
		// In standalone mode calveNex and setups are never assigned. Every path that uses them must
		// first check SingleMode, as EasyGoClosing does.
		if (SingleMode)
		{
			CalveNexRequireFiles();
			CalveNexSubMode = new CalveNexSub();
			StartPosition = FormStartPosition.CenterScreen;
		}
		else
		{
			calveNex = an;
			setups = setupControl;
		}
		LoadedUserDataCombobox();
		LoadedUserLnkCombobox();
		AppVerTx.Text = Application.ProductVersion;
		// Captures the designer title so SetUILang can add the standalone suffix to it.
		ACUTitle = Text;
		Text = ACUTitle;
		Lang = LangStr;
		NVMode = NVIDIAMode;
		AMDOut = AMDAnW;
		AdvMode = Adv;
		Exp = ExpMode;
		Modetype = ModeType;
		SkippingMode = RadeonSoftwareOnly;
		AMDCleanupToolRun = AMDCleanupTool;
		SetUILang();
		// SetGPUType is called again for the assignment. An index past the list end falls back to
		// 0, so a result of 3 with three items selects the first item.
		if (SetGPUType() < GPUType.Items.Count)
		{
			GPUType.SelectedIndex = SetGPUType();
		}
		else
		{
			GPUType.SelectedIndex = 0;
		}
		MinimizeBox = MinBox;
		// These handlers are attached here, and each constructor runs CommonActionEvent once, so
		// every handler fires once per tick. The constructors that start PMMUninstallTimer attach
		// its handler themselves.
		FormClosing += EasyGoClosing;
		StartAMDCleanupTool.Tick += StartAMDCleanupToolTimer;
		GFEKillTimer.Tick += GFETimer;
		AMDCleanupToolRunning.Tick += AMDCleanupToolTimer;
		AMDGPUCleanTimer.Tick += AMDCleanGPUTimer;
		NVIDIAGPUCleanTimer.Tick += NVIDIACleanupGPUTimer;
		// GPUs are detected before LoadGPUID and the NVIDIA software package scan run.
		RedectBtn_Click(null, null);
		LoadGPUID();
		UninstallNVIDIASoftwarePackageFromRegisterCommon();
	}

	/// <summary>
	/// Driven by PMMUninstallTimer every 300 ms. Tick 0 disables the form, and tick 1 uninstalls
	/// PMM through the main window if either PMM executable is present. Tick 2 stops the timer,
	/// detaches this handler, refreshes the GPU list and runs the follow-up.
	/// </summary>
	private void NVIDIAPMMUninstallTimer(object myObject, EventArgs myEventArgs)
	{
		if (PmmValue == 0)
		{
			Enabled = false;
		}
		if (PmmValue == 1 && (File.Exists("C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmPanel.inf_amd64_9763c93714a0c9\\NVPMan.exe") || File.Exists("C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmService.inf_amd64_2275c6a889c2f3\\NVPMMLoader.exe")))
		{
			// In standalone mode calveNex is null, so the null-conditional skips the uninstall
			// there.
			calveNex?.UninstallPMMSoftware(true);
		}
		if (PmmValue >= 2)
		{
			PMMUninstallTimer.Stop();
			// Detaching matters because the constructors attach this handler with +=; a second
			// start would otherwise run it twice per tick.
			PMMUninstallTimer.Tick -= NVIDIAPMMUninstallTimer;
			RedectBtn_Click(null, null);
			outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "CalveNex Advanced Cleanup Utility" + ": " + "Successfully uninstalled NVIDIA Power Management!" + "\r\n");
			if (!EnablePMMRemover)
			{
				SaveSACUtilityLog("NVIDIA-Power-Management");
				Enabled = true;
			}
			else
			{
				Enabled = true;
				// In the main NVIDIA install, clearing PMMCheckInstalled makes the
				// SyncUninstallServ call on close receive false.
				if (mainNvidiaInstallation)
				{
					PMMCheckInstalled = false;
					RunCleanNVFastMode(DisableActionMode: true);
				}
				else
				{
					GPUType.SelectedIndex = 1;
					RunCleanNVFastMode(DisableActionModeS);
				}
			}
		}
		// Incremented after the checks, so the first tick sees 0.
		PmmValue++;
	}

	/// <summary>
	/// Only the exact Traditional Chinese name triggers translation; every other value keeps the
	/// designer's English text.
	/// </summary>
	public void SetUILang()
	{
		// The checkbox state is read again each time the language is applied.
		NVCPUninstall.Checked = GetNVCPUninstall();
		if (Lang == "繁體中文")
		{
			GPUDevGP.Text = "GPU 裝置";
			gpuIDLb.Text = "GPU 裝置 ID";
			guidLb.Text = "GPU GUID 路徑";
			RedectBtn.Text = "刷新";
			UninstallBtn.Text = "清理";
			CloseBtn.Text = "結束";
			AMDAdvInfo = "您想使用 AMD Cleanup Utility 刪除先前安裝的 AMD 驅動程式檔案嗎？";
			AMDSub = "AMD Cleanup Utility 將刪除 AMD 驅動程式和應用程序，例如顯示卡驅動程式、音訊驅動程式和 Radeon Software。此過程不會刪除或修改 AMD 晶片組驅動程式。";
			ACUTitle = "CalveNex 進階清理公用程式";
			SingleInfo = " (獨立模式)";
			if (SingleMode)
			{
				Text = ACUTitle + " (獨立模式)";
			}
			else
			{
				Text = ACUTitle;
			}
			GFELb.Text = "清理所有 NVIDIA Software";
			RadsoftLb.Text = "清理 AMD Radeon Software (除了 GPU 驅動程式)";
			NVPMMLb.Text = "清理 NVIDIA Power Management (除了 GPU 驅動程式)";
			AbtGP.Text = "關於";
			pjnameLb.Text = "專案";
			pjAuthorLb.Text = "作者";
			AppVerLb.Text = "版本";
			MoreGP.Text = "更多清理選項";
			AMDRadeonSoftwareCleanup.Text = GeForceExperienceCleanup.Text = NVIDIAPowerManagementCleanup.Text = "開始";
			CleanAllTemp.Text = "立即清理";
			TempLb.Text = "臨時檔案";
			NVCPUninstall.Text = "總是清理 NVIDIA 控制面板應用程式 (僅限 NVIDIA)";
		}
		else if (SingleMode)
		{
			// For other languages the standalone suffix is added to the current designer title.
			Text += SingleInfo;
		}
	}

	/// <summary>
	/// Makes sure devcon.exe exists in the 7z folder beside the executable, writing it from
	/// embedded resources. An existing file is kept, and failures are ignored, so the file may
	/// still be missing afterwards.
	/// </summary>
	public void CalveNexRequireFiles()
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
		if (!File.Exists(Application.StartupPath + "\\7z\\devcon.exe"))
		{
			try
			{
				File.WriteAllBytes(Application.StartupPath + "\\7z\\devcon.exe", global::CalveNex.Properties.Resources.devcon);
			}
			catch
			{
			}
		}
	}

	/// <summary>
	/// Stores the selected GPU text and index under HKLM. Each value has its own try, so one
	/// failing write, such as having no selection, does not stop the other.
	/// </summary>
	public void CloseSaveGPUID()
	{
		try
		{
			Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("GPUListSelected", GPUList.SelectedItem.ToString(), RegistryValueKind.String);
		}
		catch
		{
		}
		try
		{
			Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("GPUListSelectedValue", GPUList.SelectedIndex.ToString(), RegistryValueKind.String);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Closing is cancelled while any of the six cleanup timers is running, so a sequence can't be
	/// cut off halfway.
	/// </summary>
	private void EasyGoClosing(object sender, FormClosingEventArgs e)
	{
		if (AMDGPUCleanTimer.Enabled || AMDCleanupToolRunning.Enabled || StartAMDCleanupTool.Enabled || NVIDIAGPUCleanTimer.Enabled || GFEKillTimer.Enabled || PMMUninstallTimer.Enabled)
		{
			e.Cancel = true;
			return;
		}
		else
		{
			CloseSaveGPUID();
		}
		if (SingleMode)
		{
			return;
		}
		// With actions disabled, closing only refreshes the main window's GPU view.
		if (!DisableActionModeS)
		{
			calveNex.RedetectGPU();
			calveNex.LoadGPUID();
			calveNex.AMDEasyGoUI_Default();
			return;
		}
		if (mainNvidiaInstallation)
		{
			calveNex.SyncUninstallServ(PMMCheckInstalled);
		}
		// Example: ModeLevel 2 sets FastMode true. With GPUType at index 1 and AdvMode false,
		// closing then calls InstallNVIDIADrvs(Exp, NVIDIAFastModeRun).
		if (!FastMode)
		{
			calveNex.RedetectGPU();
			calveNex.LoadGPUID();
			calveNex.AMDEasyGoUI_Default();
		}
		else if (GPUType.SelectedIndex == 1 || NVMode)
		{
			if (AdvMode)
			{
				calveNex.InstallNVIDIADrvsAdv();
			}
			else
			{
				calveNex.InstallNVIDIADrvs(Exp, NVIDIAFastModeRun);
			}
		}
		else if (AMDOut)
		{
			if (AdvMode)
			{
				calveNex.InstallAMDDrvAdv();
			}
			else
			{
				calveNex.InstallAMDDrv(Exp);
			}
		}
		else if (Modetype == "SetupMode")
		{
			setups.InstallRunOut(SkippingMode, false, true, outputTextBox.Text);
		}
	}

	/// <summary>
	/// Dispatches on the item text, not the index, so any text other than AMD, NVIDIA or AMDChip
	/// does nothing.
	/// </summary>
	private void UninstallBtn_Click(object sender, EventArgs e)
	{
		if (GPUType.Items.Count <= 0)
		{
			return;
		}
		// Cleared so a manual clean is not handed to InstallRunOut as Radeon-only.
		SkippingMode = false;
		string gpuType = GPUType.SelectedItem.ToString();
		if (gpuType == "AMD")
		{
			RunClean();
			return;
		}
		if (gpuType == "NVIDIA")
		{
			RunCleanNV();
			return;
		}
		if (!(gpuType == "AMDChip"))
		{
			return;
		}
		ChipSAC chipSAC = new ChipSAC(Lang);
		chipSAC.ShowDialog();
	}

	/// <summary>
	/// Removes the AMDRadeonProvideDefender service. Its processes go first so their files aren't
	/// held, then the service and its keys under both ControlSet001 and CurrentControlSet. Next
	/// come its System32 folder and a second REG DELETE pass on the event log keys, and finally its
	/// ProgramData folder.
	/// </summary>
	public void CleanupAMDRadeonProvideDefendererviceLog()
	{
		KillApp("AMDRadeonProvideDefender.exe");
		KillApp("AMDSoftwareCommandLine.exe");
		ServiceUninstall("AMDRadeonProvideDefender");
		KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\AMDRadeonProvideDefender");
		KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\AMDRadeonProvideDefender");
		KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\EventLog\\Adrenalin Edition Provide Defender");
		KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\EventLog\\Adrenalin Edition Provide Defender");
		string path = "C:\\Windows\\System32\\AMDRadeonProvideDefender";
		DelRootProgram(path);
		try
		{
			// Quoted because the key name contains spaces. cmd /c runs REG hidden, the call waits
			// for it, and any failure is ignored.
			string fileName = "REG DELETE \"REGVALUE\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\EventLog\\Adrenalin Edition Provide Defender");
			Process process = new Process();
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process.StartInfo.FileName = "cmd.exe";
			process.StartInfo.Arguments = "/c " + fileName;
			process.Start();
			process.WaitForExit();
			process.Close();
		}
		catch
		{
		}
		try
		{
			// Same deletion for the ControlSet001 copy of the event log key.
			string fileName2 = "REG DELETE \"REGVALUE\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\EventLog\\Adrenalin Edition Provide Defender");
			Process process2 = new Process();
			process2.StartInfo.UseShellExecute = false;
			process2.StartInfo.CreateNoWindow = true;
			process2.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			process2.StartInfo.FileName = "cmd.exe";
			process2.StartInfo.Arguments = "/c " + fileName2;
			process2.Start();
			process2.WaitForExit();
			process2.Close();
		}
		catch
		{
		}
		string path2 = "C:\\ProgramData\\AMDSoftwareCommandLine";
		DelRootProgram(path2);
	}
}
