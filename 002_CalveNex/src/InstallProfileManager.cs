/*
 * Builds a read-only summary dialog for an applied install profile and lets the user adjust two
 * DX11 choices. The constructor first picks language-specific status prefixes in UIInfo.
 * OptionsInstallProfile then turns the incoming flags into labelled text entries in the unparented
 * CacheOpts combo box. SortItems splits those entries into a selected group and a rest group and
 * writes both into TidyBox. The two DX11 checkboxes are copied from the shared SetupControl
 * instance when the dialog opens and written back to it in the FormClosing handler. Running those
 * three steps in a different order leaves entries without prefixes or prints an empty summary.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class InstallProfileManager : Form
    {
        /// <summary>
        /// Takes one argument per profile option. Most are passed straight on to
        /// OptionsInstallProfile. For the feature-tuning flags, and for AMDEEUService and
        /// AMDCrashService, true means the item is shown as disabled rather than enabled. The No*
        /// audio flags mean the matching sub-driver is deselected. setupControlMode is kept for
        /// reading and saving the DX11 checkbox states, and InCustomInstallerPath is the folder
        /// probed for audio driver packages.
        /// </summary>
        public InstallProfileManager(
        string ProfileName, // 安裝設定檔名稱
        string Lang,
        bool RadeonGPU,
        bool HybridMode,
        string HybridModeFlag,
        bool HDAudioBus,
        bool AMDCrashDefDriver,
        bool PCIBridage,
        bool AMDLink,
        bool Noise,
        bool AMDHDAudioDevice,
        bool NAVIUCSI,
        bool PCIRoot,
        bool USBLedDriver,
        bool ISP,
        bool kipudrv,
        bool kipudrvWDF,
        bool kipudrvMCDM,
        bool RadeonPanel,
        bool UWPorDCHPanel,
        bool VCC,
        bool AMDEEUService,
        bool AMDCrashService,
        bool RodeonPanelLogin,
        bool RemoveRSXCM, 
        bool DeleteRadeonMM,
        bool CustomMenu,
        string CustomMenuFlag,
        bool RadeonOverlay,
        bool RadeonReLive,
        string RadeonTwk,
        bool UnlockReLive,
        bool VideoUpscaling,
        bool RSR,
        bool AFMF,
        bool Child,
        bool AMDRIS,
        bool AMDRES,
        bool FPSLimiter,
        bool OGLControl,
        bool SyncCompat,
        bool AMDAVEnabled,
        bool DisplayTab,
        bool DisplayColorSet,
        bool DColorEn,
        bool DCSpecf,
        bool CRU,
        bool SMRTtab,
        bool OCGPU,
        bool VRRM,
        bool AutoUpdateAMD,
        bool Hotkeys,
        bool HIPInstaller,
        bool HIPLibRT,
        bool HIPLibDev,
        bool HIPRayRT,
        bool HIPRayDev,
        bool HIPPcc,
        bool HIPPccDev,
        bool HIPVSP,
        bool cccData,
        bool UnpackBin,
        bool DeleteBin64,
        bool AMDAIM,
        bool AMDRyzenMasterSDK,
        bool AMDUEP,
        bool USBLedApps,
        bool AutoOpenGL,
        SetupControl setupControlMode,
        string PrimaryDrv,
        string CombinedDrv,
        string InCustomInstallerPath,
        bool NoACPAfd,
        bool NoACPBtAfd,
        bool NoACPBus,
        bool NoHDABus,
        bool NoHDMI,
        bool NoI2STDM,
        bool NoSAFD,
        bool NoSWR,
        bool NoSDWC,
        bool NoSDWS,
        bool NoACPAFDSVC,
        bool NoACPBTACX,
        bool NoACPBus2,
        bool NoACPHPd,
        bool NoACPUsbAfd,
        bool AutoGLVK
        )
        {
            // InitializeComponent must come first because every control touched below is created
            // there. The beep only plays the system sound and does not affect any state.
            InitializeComponent(); SystemSounds.Beep.Play(); // 初始化 (播放音效)
            // Must be assigned before GetDX11Bool reads from it a few lines down, and before any
            // close can reach RSC_FormClosing.
            setupControl = setupControlMode; // SetupControl 介面
            // Kept in a field because RSC_FormClosing has no other access to the RadeonGPU
            // argument when it decides whether to write back.
            GPUInstalledGlobal = RadeonGPU; // 顯示卡是否存在.
            // Must be stored before OptionsInstallProfile runs, because the audio sub-driver
            // checks build their file paths from this field.
            CustomInstallerPath = InCustomInstallerPath;
            // The handler runs on every close path, both the OK button and the title bar, so the
            // DX11 choices are saved however the dialog is dismissed.
            FormClosing += new FormClosingEventHandler(RSC_FormClosing); // 關閉介面 (記錄 bool).
            // Has to run before OptionsInstallProfile. The prefix fields start empty, so otherwise
            // an entry like "※ Install: X" would be just "X", and SortItems would file every entry
            // under the unselected group.
            UIInfo(Lang); // 介面語系
            // Copies the two DX11 checkbox states before the CheckedChanged handler is attached,
            // so setting Checked here does not trigger the enable/disable logic.
            GetDX11Bool(RadeonGPU); // 獲取 DX11 Bool 顯示狀態.
            if (RadeonGPU) // 如果 A卡存在.
            {
                // The checkbox is user-editable only when a GPU is reported.
                InstallDX11UMD.Enabled = true;
                // A manual call is needed because the initial Checked value was set before the
                // handler was subscribed. For example, if SetupControl has InstallDX11UMD
                // unchecked, this call disables PopUpDX11 and clears it.
                InstallDX11UMD_CheckedChanged(null, null); // DX11PopUp checked changed.
                // Subscribed only after the manual sync, so later user clicks keep PopUpDX11 tied
                // to InstallDX11UMD.
                InstallDX11UMD.CheckedChanged += new System.EventHandler(this.InstallDX11UMD_CheckedChanged); // DX11PopUp checked changed.
            }
            else
            {
                // Without a GPU, GetDX11Bool has already cleared both boxes. Disabling them here
                // keeps them cleared, since RSC_FormClosing skips the write-back anyway.
                InstallDX11UMD.Enabled = PopUpDX11.Enabled = false;
            }
            // Sets the window caption from the profile name, replacing the designer's default
            // title.
            ProfileTitle(Lang, ProfileName); // 安裝設定檔榜題
            // 已選取的安裝項目
            OptionsInstallProfile(RadeonGPU, HybridMode, HybridModeFlag, HDAudioBus, AMDCrashDefDriver, PCIBridage, AMDLink, Noise, AMDHDAudioDevice, NAVIUCSI, PCIRoot, USBLedDriver, ISP, kipudrv, kipudrvWDF, kipudrvMCDM, RadeonPanel, UWPorDCHPanel, VCC, AMDEEUService, AMDCrashService, RodeonPanelLogin, RemoveRSXCM, DeleteRadeonMM, CustomMenu, CustomMenuFlag, RadeonOverlay, RadeonReLive, RadeonTwk, UnlockReLive, VideoUpscaling, RSR, AFMF, Child, AMDRIS, AMDRES, FPSLimiter, OGLControl, SyncCompat, AMDAVEnabled, DisplayTab, DisplayColorSet, DColorEn, DCSpecf, CRU, SMRTtab, OCGPU, VRRM, AutoUpdateAMD, Hotkeys, HIPInstaller, HIPLibRT, HIPLibDev, HIPRayRT, HIPRayDev, HIPPcc, HIPPccDev, HIPVSP, cccData, UnpackBin, DeleteBin64, AMDAIM, AMDRyzenMasterSDK, AMDUEP, USBLedApps, AutoOpenGL, PrimaryDrv, CombinedDrv, NoACPAfd, NoACPBtAfd, NoACPBus, NoHDABus, NoHDMI, NoI2STDM, NoSAFD, NoSWR, NoSDWC, NoSDWS, NoACPAFDSVC, NoACPBTACX, NoACPBus2, NoACPHPd, NoACPUsbAfd, AutoGLVK);
            // Runs last, because it reads every entry OptionsInstallProfile added to CacheOpts and
            // the header label texts UIInfo may have changed.
            SortItems(); // 最佳化顯示.
        }
        // 獲取介面選項記錄
        private void RSC_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Without a GPU, nothing is written, so SetupControl keeps whatever DX11 values it
            // already had.
            if (GPUInstalledGlobal) // 獲取 SetupControl Instance 紀錄.
            {
                // Passes the final checkbox states back to the shared SetupControl instance. This
                // is the dialog's only output besides closing.
                setupControl.ConfigDX11options(InstallDX11UMD.Checked, PopUpDX11.Checked);
            }
        }
        // 從 SetupControl 讀取 DX11 Bool Values
        public void GetDX11Bool(bool GPUInstalled)
        {
            // Mirrors the current SetupControl checkboxes so the dialog opens showing the user's
            // existing choices.
            if (GPUInstalled) // 獲取 SetupControl Instance 紀錄.
            {
                InstallDX11UMD.Checked = setupControl.InstallDX11UMD.Checked;
                PopUpDX11.Checked = setupControl.PopUpDX11.Checked;
            }
            else
            {
                // With no GPU, both boxes are forced off regardless of SetupControl's state.
                InstallDX11UMD.Checked = PopUpDX11.Checked = false;
            }
        }
        // 已選取的安裝項目
        public void OptionsInstallProfile(
        bool RadeonGPU, // 顯示卡是否存在
        bool HybridMode,
        string HybridModeFlag,
        bool HDAudioBus,
        bool AMDCrashDefDriver,
        bool PCIBridage,
        bool AMDLink,
        bool Noise,
        bool AMDHDAudioDevice,
        bool NAVIUCSI,
        bool PCIRoot,
        bool USBLedDriver,
        bool ISP,
        bool kipudrv,
        bool kipudrvWDF,
        bool kipudrvMCDM,
        bool RadeonPanel,
        bool UWPorDCHPanel,
        bool VCC,
        bool AMDEEUService,
        bool AMDCrashService,
        bool RodeonPanelLogin,
        bool RemoveRSXCM, 
        bool DeleteRadeonMM,
        bool CustomMenu,
        string CustomMenuFlag,
        bool RadeonOverlay,
        bool RadeonReLive,
        string RadeonTwk,
        bool UnlockReLive,
        bool VideoUpscaling,
        bool RSR,
        bool AFMF,
        bool Child,
        bool AMDRIS,
        bool AMDRES,
        bool FPSLimiter,
        bool OGLControl,
        bool SyncCompat,
        bool AMDAVEnabled,
        bool DisplayTab,
        bool DisplayColorSet,
        bool DColorEn,
        bool DCSpecf,
        bool CRU,
        bool SMRTtab,
        bool OCGPU,
        bool VRRM,
        bool AutoUpdateAMD,
        bool Hotkeys,
        bool HIPInstaller,
        bool HIPLibRT,
        bool HIPLibDev,
        bool HIPRayRT,
        bool HIPRayDev,
        bool HIPPcc,
        bool HIPPccDev,
        bool HIPVSP,
        bool cccData,
        bool UnpackBin,
        bool DeleteBin64,
        bool AMDAIM,
        bool AMDRyzenMasterSDK,
        bool AMDUEP,
        bool USBLedApps,
        bool AutoOpenGL,
        string PrimaryDrv,
        string CombinedDrv,
        bool NoACPAfd,
        bool NoACPBtAfd,
        bool NoACPBus,
        bool NoHDABus,
        bool NoHDMI,
        bool NoI2STDM,
        bool NoSAFD,
        bool NoSWR,
        bool NoSDWC,
        bool NoSDWS,
        bool NoACPAFDSVC,
        bool NoACPBTACX,
        bool NoACPBus2,
        bool NoACPHPd,
        bool NoACPUsbAfd,
        bool AutoGLVK
        )
        {
            // Every driver entry starts with this display name, optionally followed by a path and
            // a role tag.
            string DriverName = "AMD Radeon Graphics Driver"; // 顯卡驅動程式
            // With a GPU the driver entries carry the install prefix. Without one they carry the
            // unselected prefix but keep the same layout.
            if (RadeonGPU) // 如果顯卡是 Radeon.
            {
                // Stays true only while neither driver path is usable. It decides whether the bare
                // fallback entry is added.
                bool seconddrv = true;
                // Null, empty and whitespace-only paths are all treated as absent.
                if (!string.IsNullOrWhiteSpace(PrimaryDrv) && PrimaryDrv != string.Empty)
                {
                    // For example, PrimaryDrv "A" gives the driver name followed by " @ A
                    // (Primary)", after the install prefix.
                    CacheOpts.Items.Add(InstallFlag + DriverName + " @ " + PrimaryDrv + " (Primary)");
                    seconddrv = false;
                }
                // Both paths can appear. PrimaryDrv "A" and CombinedDrv "B" produce two entries
                // and no bare one.
                if (!string.IsNullOrWhiteSpace(CombinedDrv) && CombinedDrv != string.Empty)
                {
                    CacheOpts.Items.Add(InstallFlag + DriverName + " @ " + CombinedDrv + " (Combined)");
                    seconddrv = false;
                }
                // Reached only when both paths were blank. A single entry with just the name is
                // then added.
                if (seconddrv) // 內定值.
                {
                    CacheOpts.Items.Add(InstallFlag + DriverName);
                }
            }
            else
            {
                // Same three-way path logic as the GPU branch, but every entry falls into the
                // unselected group.
                bool seconddrv = true;
                if (!string.IsNullOrWhiteSpace(PrimaryDrv) && PrimaryDrv != string.Empty)
                {
                    CacheOpts.Items.Add(UnselectedFlag + DriverName + " @ " + PrimaryDrv + " (Primary)");
                    seconddrv = false;
                }
                if (!string.IsNullOrWhiteSpace(CombinedDrv) && CombinedDrv != string.Empty)
                {
                    CacheOpts.Items.Add(UnselectedFlag + DriverName + " @ " + CombinedDrv + " (Combined)");
                    seconddrv = false;
                }
                if (seconddrv) // 內定值.
                {
                    CacheOpts.Items.Add(UnselectedFlag + DriverName);
                }
            }
            // The hybrid-mode entry shows the chosen mode text after " @ " only when it is
            // enabled.
            string HybridModeOption = "Compatible Hybrid Installation Mode"; // ( 創作者模式 - 混合型安裝)
            if (RadeonGPU)
            {
                if (HybridMode)
                {
                    // For example, HybridModeFlag "X" gives the enabled prefix, the option name,
                    // then " @ X".
                    CacheOpts.Items.Add(EnabledFlag + HybridModeOption + " @ " + HybridModeFlag);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + HybridModeOption);
                }
            }
            else
            {
                // Without a GPU the hybrid entry is marked skipped, whatever HybridMode holds.
                CacheOpts.Items.Add(skipFlag + HybridModeOption);
            }
            string HDABusOption = "High Definition Audio Bus"; // 高保真音訊匯流排
            string AMDCrashOption = "AMD Crash Defender Manager Driver"; // AMD 應用程式終止保護器
            string AMDBridageOption = "AMD PCI Bridge Device Extension"; // AMD 連結橋樑裝置延展
            string AMDLinkOption = "AMD Link Controller Emulation"; // 外接式控制裝置 (原生 Radeon Link)
            string AMDNoiseOption = "AMD Noise Suppression"; // AMD 噪音消除 (原始 Radeon Noise).
            // These five bus and helper entries depend on the GPU. Without one, all five are
            // marked skipped.
            if (RadeonGPU)
            {
                if (HDAudioBus)
                {
                    CacheOpts.Items.Add(InstallFlag + HDABusOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + HDABusOption);
                }
                // AMDCrashService takes precedence. When it is true, the driver entry is skipped
                // even if AMDCrashDefDriver is also true, and the service entry further down shows
                // as disabled.
                if (AMDCrashService) // AMD 應用程式終止保護器
                {
                    CacheOpts.Items.Add(skipFlag + AMDCrashOption); // 略過
                }
                else if (AMDCrashDefDriver)
                {
                    CacheOpts.Items.Add(InstallFlag + AMDCrashOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AMDCrashOption);
                }
                // The bridge, link and noise entries each map their flag directly to install or
                // unselected.
                if (PCIBridage)
                {
                    CacheOpts.Items.Add(InstallFlag + AMDBridageOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AMDBridageOption);
                }
                if (AMDLink)
                {
                    CacheOpts.Items.Add(InstallFlag + AMDLinkOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AMDLinkOption);
                }
                if (Noise)
                {
                    CacheOpts.Items.Add(InstallFlag + AMDNoiseOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AMDNoiseOption);
                }
            }
            else
            {
                // No GPU means none of the five items is evaluated, so their flags are ignored.
                CacheOpts.Items.Add(skipFlag + HDABusOption);
                CacheOpts.Items.Add(skipFlag + AMDCrashOption);
                CacheOpts.Items.Add(skipFlag + AMDBridageOption);
                CacheOpts.Items.Add(skipFlag + AMDLinkOption);
                CacheOpts.Items.Add(skipFlag + AMDNoiseOption);
            }
            // Display names for the parent audio device and its fifteen sub-drivers, listed in the
            // same order as the file probes below.
            string HDAudioOption = "AMD High Definition Audio Device"; // AMD 高保真音訊裝置
            string ACPAfdOption = "AMD Audio Filter"; // AMD 音訊過濾器
            string AMDAfdBtOption = "AMD Audio CoProcessor Bluetooth Audio filter"; // AMD 音訊共處理器藍牙音訊過濾器
            string AMDAudioBusOption = "AMD Audio CoProcessor Bus"; // AMD 音訊共處理器匯流排
            string AMDAudioCtlOption = "AMD High Definition Audio Controller"; // AMD 高保真音訊控制器
            string AMDHDMIOption = "AMD HDMI Audio"; // AMD HDMI 音訊
            string AMDI2STDMIOption = "AMD I2STDMI Filter"; // AMD I2STDMI 過濾器
            string AMDStreAudioOption = "AMD Streaming Audio Device"; // AMD 串流音訊裝置
            string AMDSoundWOption = "AMD Sound Wire Audio Device"; // AMD Sound Wire 音訊裝置
            string AMDSoundWCtlOption = "AMD SoundWire Audio Controller"; // AMD SoundWire 音訊控制器
            string AMDSoundWStreOption = "AMD SoundWire Audio Streaming Device"; // AMD SoundWire 音訊串流裝置
            string AMDExtOption = "AMD Audio Device Extension"; // AMD 音訊裝置延展
            string AMDAcxBtOption = "AMD BT LE ACX Audio Device"; // AMD BT LE ACX 音訊裝置
            string AMDAcxBus2Option = "AMD Audio CoProcessor Nxt"; // AMD 音訊共處理器續作
            string AMDHPDSVCOption = "AMD ACP AFD HPD User Service"; // AMD ACP AFD HPD 用戶服務
            string AMDUSBAudioOption = "AMD USB Audio Device"; // AMD USB 音訊裝置
            // This block is not gated on the GPU flag. It only depends on whether the parent audio
            // device was chosen.
            if (AMDHDAudioDevice)
            {
                CacheOpts.Items.Add(InstallFlag + HDAudioOption);
                // Each probe checks for one package's setup information file under
                // CustomInstallerPath, in a fixed sub-folder per component. TestA to TestO
                // correspond one-to-one to the fifteen names above.
                bool TestA = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPAfd\\WT64A\\amdacpafd.inf");
                bool TestB = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBtAfd\\WT64A\\amdacpbt.inf");
                bool TestC = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBus\\WT64A\\amdacpbus.inf");
                bool TestD = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\HDABus\\WT64A\\amdhdaudbus.inf");
                bool TestE = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\HDMI\\WT64A\\AtihdWT6.inf");
                bool TestF = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\I2STDM\\WT64A\\amdi2stdmafd.inf");
                bool TestG = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SAFD\\WT64A\\amdsafd.inf");
                bool TestH = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SWR\\WT64A\\amdsndwireafd.inf");
                bool TestI = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SDWC\\WT64A\\amdsdwc.inf");
                bool TestJ = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SDWS\\WT64A\\amdsdws.inf");
                bool TestK = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPAFDSVC\\WT64A\\amdacpafdext.inf");
                bool TestL = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBTACX\\WT64A\\amdacpbtacx.inf");
                bool TestM = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBus2\\WT64A\\amdacpbus2.inf");
                bool TestN = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPHPd\\WT64A\\amdacphpdext.inf");
                bool TestO = File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPUsbAfd\\WT64A\\amdacpusb.inf");
                // True if at least one sub-package exists. Each one is then judged on its own, and
                // missing packages are shown as skipped.
                if (TestA || TestB || TestC || TestD || TestE || TestF || TestG || TestH || TestI || TestJ || TestK || TestL || TestM || TestN || TestO)
                {
                    // Pattern repeated for all fifteen: a present package with its No* flag set is
                    // unselected, a present package without it is installed, and a missing package
                    // is skipped.
                    if (TestA)
                    {
                        if (NoACPAfd)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + ACPAfdOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + ACPAfdOption);
                        }
                    }
                    else
                    {
                        // For example, if only the HDMI file exists and NoHDMI is false, the HDMI
                        // entry is marked install and the other fourteen are marked skipped.
                        CacheOpts.Items.Add(skipFlag + ACPAfdOption);
                    }
                    if (TestB)
                    {
                        if (NoACPBtAfd)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDAfdBtOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDAfdBtOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDAfdBtOption);
                    }
                    if (TestC)
                    {
                        if (NoACPBus)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDAudioBusOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDAudioBusOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDAudioBusOption);
                    }
                    if (TestD)
                    {
                        if (NoHDABus)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDAudioCtlOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDAudioCtlOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDAudioCtlOption);
                    }
                    if (TestE)
                    {
                        if (NoHDMI)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDHDMIOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDHDMIOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDHDMIOption);
                    }
                    if (TestF)
                    {
                        if (NoI2STDM)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDI2STDMIOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDI2STDMIOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDI2STDMIOption);
                    }
                    if (TestG)
                    {
                        if (NoSAFD)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDStreAudioOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDStreAudioOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDStreAudioOption);
                    }
                    if (TestH)
                    {
                        if (NoSWR)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDSoundWOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDSoundWOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDSoundWOption);
                    }
                    if (TestI)
                    {
                        if (NoSDWC)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDSoundWCtlOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDSoundWCtlOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDSoundWCtlOption);
                    }
                    if (TestJ)
                    {
                        if (NoSDWS)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDSoundWStreOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDSoundWStreOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDSoundWStreOption);
                    }
                    if (TestK)
                    {
                        if (NoACPAFDSVC)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDExtOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDExtOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDExtOption);
                    }
                    if (TestL)
                    {
                        if (NoACPBTACX)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDAcxBtOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDAcxBtOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDAcxBtOption);
                    }
                    if (TestM)
                    {
                        if (NoACPBus2)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDAcxBus2Option);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDAcxBus2Option);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDAcxBus2Option);
                    }
                    if (TestN)
                    {
                        if (NoACPHPd)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDHPDSVCOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDHPDSVCOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDHPDSVCOption);
                    }
                    if (TestO)
                    {
                        if (NoACPUsbAfd)
                        {
                            CacheOpts.Items.Add(UnselectedFlag + AMDUSBAudioOption);
                        }
                        else
                        {
                            CacheOpts.Items.Add(InstallFlag + AMDUSBAudioOption);
                        }
                    }
                    else
                    {
                        CacheOpts.Items.Add(skipFlag + AMDUSBAudioOption);
                    }
                }
                else // 當其子選項不存在時內定全部勾選.
                {
                    // When no sub-package file is found at all, all fifteen are listed as install
                    // and every No* flag is ignored.
                    CacheOpts.Items.Add(InstallFlag + ACPAfdOption);
                    CacheOpts.Items.Add(InstallFlag + AMDAfdBtOption);
                    CacheOpts.Items.Add(InstallFlag + AMDAudioBusOption);
                    CacheOpts.Items.Add(InstallFlag + AMDAudioCtlOption);
                    CacheOpts.Items.Add(InstallFlag + AMDHDMIOption);
                    CacheOpts.Items.Add(InstallFlag + AMDI2STDMIOption);
                    CacheOpts.Items.Add(InstallFlag + AMDStreAudioOption);
                    CacheOpts.Items.Add(InstallFlag + AMDSoundWOption);
                    CacheOpts.Items.Add(InstallFlag + AMDSoundWCtlOption);
                    CacheOpts.Items.Add(InstallFlag + AMDSoundWStreOption);
                    CacheOpts.Items.Add(InstallFlag + AMDExtOption);
                    CacheOpts.Items.Add(InstallFlag + AMDAcxBtOption);
                    CacheOpts.Items.Add(InstallFlag + AMDAcxBus2Option);
                    CacheOpts.Items.Add(InstallFlag + AMDHPDSVCOption);
                    CacheOpts.Items.Add(InstallFlag + AMDUSBAudioOption);
                }
            }
            else
            {
                // With the parent device off, the parent is unselected and all fifteen children
                // are skipped, whether or not their files exist.
                CacheOpts.Items.Add(UnselectedFlag + HDAudioOption);
                CacheOpts.Items.Add(skipFlag + ACPAfdOption);
                CacheOpts.Items.Add(skipFlag + AMDAfdBtOption);
                CacheOpts.Items.Add(skipFlag + AMDAudioBusOption);
                CacheOpts.Items.Add(skipFlag + AMDAudioCtlOption);
                CacheOpts.Items.Add(skipFlag + AMDHDMIOption);
                CacheOpts.Items.Add(skipFlag + AMDI2STDMIOption);
                CacheOpts.Items.Add(skipFlag + AMDStreAudioOption);
                CacheOpts.Items.Add(skipFlag + AMDSoundWOption);
                CacheOpts.Items.Add(skipFlag + AMDSoundWCtlOption);
                CacheOpts.Items.Add(skipFlag + AMDSoundWStreOption);
                CacheOpts.Items.Add(skipFlag + AMDExtOption);
                CacheOpts.Items.Add(skipFlag + AMDAcxBtOption);
                CacheOpts.Items.Add(skipFlag + AMDAcxBus2Option);
                CacheOpts.Items.Add(skipFlag + AMDHPDSVCOption);
                CacheOpts.Items.Add(skipFlag + AMDUSBAudioOption);
            }
            // This entry and the next several depend on neither the GPU flag nor the control
            // panel. Each flag maps directly to install or unselected.
            string NaviUCSIOption = "AMD Navi UCSI Driver"; // AMD Navi UCSI 驅動程式
            if (NAVIUCSI)
            {
                CacheOpts.Items.Add(InstallFlag + NaviUCSIOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + NaviUCSIOption);
            }
            string PCIRootOption = "AMD PCI Root Bus Lower Filter"; // AMD PCI 根匯流排下層濾鏡
            if (PCIRoot)
            {
                CacheOpts.Items.Add(InstallFlag + PCIRootOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + PCIRootOption);
            }
            string USBLedOption = "AMD Radeon(TM) USB LED"; // AMD USB 燈號控制器
            if (USBLedDriver)
            {
                CacheOpts.Items.Add(InstallFlag + USBLedOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + USBLedOption);
            }
            string ISPOption = "AMD ISP Bridge Device"; // AMD ISP 影像處理橋接裝置
            if (ISP)
            {
                CacheOpts.Items.Add(InstallFlag + ISPOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + ISPOption);
            }
            // The three Kipudrv entries are independent. Any combination of kipudrv, kipudrvWDF
            // and kipudrvMCDM can be shown as install.
            string KrnDevOption = "AMD Kipudrv Device"; // AMD Kipudrv 裝置
            if (kipudrv)
            {
                CacheOpts.Items.Add(InstallFlag + KrnDevOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + KrnDevOption);
            }
            string KrnDevWDFOption = "AMD Kipudrv Device for WDF"; // AMD Kipudrv 裝置 (WDF 專用版本)
            if (kipudrvWDF)
            {
                CacheOpts.Items.Add(InstallFlag + KrnDevWDFOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + KrnDevWDFOption);
            }
            string KrnDevMCDMOption = "AMD Kipudrv Device for MCDM"; // AMD Kipudrv 裝置 (MCDM 專用版本)
            if (kipudrvMCDM)
            {
                CacheOpts.Items.Add(InstallFlag + KrnDevMCDMOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + KrnDevMCDMOption);
            }

            // The control panel choice also decides the VCC entry, because selecting the panel
            // forces the runtime on.
            string RadeonSWOption = "AMD Radeon Control Panel"; // 顯示卡控制台
            string VCCOption = "Microsoft Visual C++ Redistributable";
            if (RadeonPanel)
            {
                // The suffix defaults to DCH and switches to UWP when UWPorDCHPanel is true. It is
                // appended only in the installed case.
                string DCHName = " (DCH)";
                if (UWPorDCHPanel)
                {
                    DCHName = " (UWP)";
                }
                CacheOpts.Items.Add(InstallFlag + RadeonSWOption + DCHName);
                // With the panel selected, the VCC entry is always install, even if the VCC
                // argument is false.
                CacheOpts.Items.Add(InstallFlag + VCCOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + RadeonSWOption);
                // Only when the panel is not installed does the VCC flag itself decide the runtime
                // entry.
                if (VCC)
                {
                    CacheOpts.Items.Add(InstallFlag + VCCOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + VCCOption);
                }
            }

            string AMDEEUString = "AMD External Events Client Module"; // AMD 外部事件用戶端模組
            // Inverted flag: AMDEEUService true shows the module as disabled, and false shows it
            // as enabled. Without a GPU it is skipped.
            if (RadeonGPU)
            {
                if (AMDEEUService)
                {
                    CacheOpts.Items.Add(StopFlag + AMDEEUString);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + AMDEEUString);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + AMDEEUString);
            }

            // Follows the same precedence as the crash driver entry above. For example,
            // AMDCrashService true with AMDCrashDefDriver true gives a skipped driver and a
            // disabled service.
            string AMDCrashSVCOption = "AMD Crash Defender Service"; // AMD 應用程式終止保護器
            if (RadeonGPU)
            {
                if (AMDCrashService)
                {
                    CacheOpts.Items.Add(StopFlag + AMDCrashSVCOption);
                }
                else if (AMDCrashDefDriver)
                {
                    CacheOpts.Items.Add(EnabledFlag + AMDCrashSVCOption);
                }
                else
                {
                    // With a GPU but neither crash flag set, the service is skipped rather than
                    // unselected, matching the unselected driver entry.
                    CacheOpts.Items.Add(skipFlag + AMDCrashSVCOption); // 略過
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + AMDCrashSVCOption); // 略過
            }

            // The login-launch entry only makes sense with the panel installed. Otherwise it is
            // skipped whatever RodeonPanelLogin holds.
            string RadeonOPT = "Launch Radeon Software when a user logs on"; // 顯示卡控制台 (原生 WIN11 Windows啟動項目 開機登入自動啟動).
            if (RadeonPanel)
            {
                if (RodeonPanelLogin)
                {
                    CacheOpts.Items.Add(EnabledFlag + RadeonOPT);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + RadeonOPT);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + RadeonOPT); // 略過
            }
            string RadeonRSXCM = "Remove Radeon Software RSXCM Package"; // Radeon RSXCM 軟體包移除
            // RSXCM removal is considered only when the panel is installed and the whole context
            // menu is not being removed. DeleteRadeonMM true makes it skipped.
            if (RadeonPanel && !DeleteRadeonMM)
            {
                if (RemoveRSXCM)
                {
                    CacheOpts.Items.Add(EnabledFlag + RadeonRSXCM);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + RadeonRSXCM);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + RadeonRSXCM); // 略過
            }
            string RadeonMM = "Remove Radeon Software from the Right-Click Context Menu"; // Radeon 軟體右鍵選項移除
            // Shown as enabled or unselected from DeleteRadeonMM when the panel is installed. It
            // is skipped otherwise.
            if (RadeonPanel)
            {
                if (DeleteRadeonMM)
                {
                    CacheOpts.Items.Add(EnabledFlag + RadeonMM);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + RadeonMM);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + RadeonMM); // 略過
            }
            string CustomMMFileName = "Custom Radeon Software Context Menu"; // 自訂顯卡控制台右鍵菜單
            // Uses the same gate as RSXCM. A custom menu is pointless once the menu is removed.
            // When enabled, CustomMenuFlag appears in parentheses.
            if (RadeonPanel && !DeleteRadeonMM)
            {
                if (CustomMenu)
                {
                    CacheOpts.Items.Add(EnabledFlag + CustomMMFileName + " (" + CustomMenuFlag + ")");
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + CustomMMFileName);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + CustomMMFileName); // 略過
            }
            // The switch below sets exactly one of these four flags, so the feature blocks further
            // down always take exactly one path.
            Boolean Userrg = false; // 啟用所有顯示卡功能
            Boolean Stoprg = false; // 停用所有顯示卡功能
            Boolean ADrenalin = false; // 以使用者自訂顯示卡功能
            Boolean SendNul = false; // 其他設定
            // Matching is exact and case-sensitive. Any other text, including null, falls to
            // default and sets SendNul.
            switch (RadeonTwk)
            {
                case "If available, enable all Radeon features":
                    Userrg = true;
                    break;
                case "If available, disable all Radeon features":
                    Stoprg = true;
                    break;
                case "Customize Radeon features by user":
                    ADrenalin = true;
                    break;
                default:
                    SendNul = true;
                    break;
            }
            string OverlayOption = "Radeon Settings: Desktop Overlay Feature"; // 顯示卡控制台介面功能: OverlayDesktop
            // Precedence is the global disable preset first, then the global enable preset, then
            // the per-item flag. For example, Stoprg false, Userrg false and RadeonOverlay true
            // give a disabled entry.
            if (RadeonPanel)
            {
                if(Stoprg)
                {
                    CacheOpts.Items.Add(StopFlag + OverlayOption);
                }
                else if (Userrg)
                {
                    CacheOpts.Items.Add(EnabledFlag + OverlayOption);
                }
                else if (RadeonOverlay)
                {
                    CacheOpts.Items.Add(StopFlag + OverlayOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + OverlayOption);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + OverlayOption);
            }
            string ReLiveOption = "Radeon ReLive (Record & Stream) Feature"; // 顯示卡控制台介面功能: 錄製與串流
            // Same precedence as the overlay entry, with RadeonReLive as the per-item flag. The
            // custom and default presets both fall through to it.
            if (RadeonPanel)
            {
                if (Stoprg)
                {
                    CacheOpts.Items.Add(StopFlag + ReLiveOption);
                }
                else if (Userrg)
                {
                    CacheOpts.Items.Add(EnabledFlag + ReLiveOption);
                }
                else if (RadeonReLive)
                {
                    CacheOpts.Items.Add(StopFlag + ReLiveOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + ReLiveOption);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + ReLiveOption);
            }
            // The raw RadeonTwk text is appended after " @ ", so an unrecognised preset string
            // still appears verbatim in the summary.
            string TweakRadeonPreset = "Tweak Radeon Preset @ " + RadeonTwk; // 調校顯示卡控制台設定
            if (RadeonPanel)
            {
                CacheOpts.Items.Add(EnabledFlag + TweakRadeonPreset);
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + TweakRadeonPreset);
            }

            //===============================================================================================
            string ReLiveUnLock = "Unlock Radeon ReLive (Record & Stream) Feature"; // 解鎖回放功能
            // Twenty-one feature names, emitted in this same order by all four branches below so
            // the summary order stays stable.
            string VideoUpscale = "Video Upscale Feature"; // 影片上採樣功能
            string RSRenble = "AMD Radeon Super Resolution Feature"; // 超級解析度功能
            string AFMFenble = "AMD Fluid Motion Frames Feature"; // 感應幀產生
            string ChillenEble = "AMD Radeon Chill Feature"; // 冷卻溫度功能
            string RISenble = "AMD Radeon Image Sharpening Feature"; // 影像鋭利化
            string RenbleCompatSync = "AMD Radeon Enhanced Sync Feature"; // 防撕裂功能
            string FPSLimiterControl = "Frame Rate Target Control"; // 幀率控制
            string OpenGLTriEnble = "OpenGL Triple Buffering Control"; // OpenGL 三重緩衝
            string CompatSyncEnble = "Adaptive Sync Compatible Support"; // FreeSync 兼容
            string AVTabOption = "Audio & Video Tab"; // 視聽選項
            string DisplayTabOption = "Display Tab"; // 顯示選項
            string DAlbum = "Display Color Settings"; // 顯示華色彩設定
            string DAlbumEN = "Display Color Enhancement Settings"; // 顯示器色彩增強設定
            string DCSpecIf = "Display Specs Information"; // 螢幕規格資訊
            string CRUMode = "Custom Resolution Settings"; // 自定義解析度
            string SMFTabOption = "Smart Technology Tab"; // SMF 選項
            string TTabOption = "Tuning Tab and Radeon Wattman"; // 調校選項
            string VRRMOption = "VR Streaming Feature"; // 虛擬實境影像
            string AutoDownloadSW = "Check for AMD Software Updates Feature"; // 驅動程式下載
            string RadeonHotkeys = "AMD Radeon Hotkeys Feature"; // 快速鍵
            //===============================================================================================
            if (RadeonPanel & ADrenalin)
            {
                // Custom preset: each feature follows its own flag. UnlockReLive keeps its direct
                // sense, where true means enabled.
                if (UnlockReLive)
                {
                    CacheOpts.Items.Add(EnabledFlag + ReLiveUnLock);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + ReLiveUnLock);
                }
                // For the other twenty features the flag is inverted: true shows the feature as
                // disabled. For example, RSR true lists the super resolution feature as disabled.
                if (VideoUpscaling)
                {
                    CacheOpts.Items.Add(StopFlag + VideoUpscale);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + VideoUpscale);
                }
                if (RSR)
                {
                    CacheOpts.Items.Add(StopFlag + RSRenble);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + RSRenble);
                }
                if (AFMF)
                {
                    CacheOpts.Items.Add(StopFlag + AFMFenble);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + AFMFenble);
                }
                if (Child)
                {
                    CacheOpts.Items.Add(StopFlag + ChillenEble);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + ChillenEble);
                }
                if (AMDRIS)
                {
                    CacheOpts.Items.Add(StopFlag + RISenble);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + RISenble);
                }
                if (AMDRES)
                {
                    CacheOpts.Items.Add(StopFlag + RenbleCompatSync);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + RenbleCompatSync);
                }
                if (FPSLimiter)
                {
                    CacheOpts.Items.Add(StopFlag + FPSLimiterControl);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + FPSLimiterControl);
                }
                if (OGLControl)
                {
                    CacheOpts.Items.Add(StopFlag + OpenGLTriEnble);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + OpenGLTriEnble);
                }
                if (SyncCompat)
                {
                    CacheOpts.Items.Add(StopFlag + CompatSyncEnble);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + CompatSyncEnble);
                }
                if (AMDAVEnabled)
                {
                    CacheOpts.Items.Add(StopFlag + AVTabOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + AVTabOption);
                }
                if (DisplayTab)
                {
                    CacheOpts.Items.Add(StopFlag + DisplayTabOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + DisplayTabOption);
                }
                if (DisplayColorSet)
                {
                    CacheOpts.Items.Add(StopFlag + DAlbum);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + DAlbum);
                }
                if (DColorEn)
                {
                    CacheOpts.Items.Add(StopFlag + DAlbumEN);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + DAlbumEN);
                }
                if (DCSpecf)
                {
                    CacheOpts.Items.Add(StopFlag + DCSpecIf);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + DCSpecIf);
                }
                if (CRU)
                {
                    CacheOpts.Items.Add(StopFlag + CRUMode);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + CRUMode);
                }
                if (SMRTtab)
                {
                    CacheOpts.Items.Add(StopFlag + SMFTabOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + SMFTabOption);
                }
                if (OCGPU)
                {
                    CacheOpts.Items.Add(StopFlag + TTabOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + TTabOption);
                }
                if (VRRM)
                {
                    CacheOpts.Items.Add(StopFlag + VRRMOption);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + VRRMOption);
                }
                if (AutoUpdateAMD)
                {
                    CacheOpts.Items.Add(StopFlag + AutoDownloadSW);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + AutoDownloadSW);
                }
                if (Hotkeys)
                {
                    CacheOpts.Items.Add(StopFlag + RadeonHotkeys);
                }
                else
                {
                    CacheOpts.Items.Add(EnabledFlag + RadeonHotkeys);
                }
            }
            else if(RadeonPanel)
            {
                // With the panel installed and a non-custom preset, the preset alone decides.
                // Every per-feature flag is ignored in these branches.
                if (Stoprg)
                {
                    // Disable-all lists the unlock item as unselected, since it is not a feature
                    // that can be turned off, and every other feature as disabled.
                    CacheOpts.Items.Add(UnselectedFlag + ReLiveUnLock);
                    CacheOpts.Items.Add(StopFlag + VideoUpscale);
                    CacheOpts.Items.Add(StopFlag + RSRenble);
                    CacheOpts.Items.Add(StopFlag + AFMFenble);
                    CacheOpts.Items.Add(StopFlag + ChillenEble);
                    CacheOpts.Items.Add(StopFlag + RISenble);
                    CacheOpts.Items.Add(StopFlag + RenbleCompatSync);
                    CacheOpts.Items.Add(StopFlag + FPSLimiterControl);
                    CacheOpts.Items.Add(StopFlag + OpenGLTriEnble);
                    CacheOpts.Items.Add(StopFlag + CompatSyncEnble);
                    CacheOpts.Items.Add(StopFlag + AVTabOption);
                    CacheOpts.Items.Add(StopFlag + DisplayTabOption);
                    CacheOpts.Items.Add(StopFlag + DAlbum);
                    CacheOpts.Items.Add(StopFlag + DAlbumEN);
                    CacheOpts.Items.Add(StopFlag + DCSpecIf);
                    CacheOpts.Items.Add(StopFlag + CRUMode);
                    CacheOpts.Items.Add(StopFlag + SMFTabOption);
                    CacheOpts.Items.Add(StopFlag + TTabOption);
                    CacheOpts.Items.Add(StopFlag + VRRMOption);
                    CacheOpts.Items.Add(StopFlag + AutoDownloadSW);
                    CacheOpts.Items.Add(StopFlag + RadeonHotkeys);
                }
                else if(Userrg)
                {
                    // Enable-all marks all twenty-one entries, including the unlock item, as
                    // enabled.
                    CacheOpts.Items.Add(EnabledFlag + ReLiveUnLock);
                    CacheOpts.Items.Add(EnabledFlag + VideoUpscale);
                    CacheOpts.Items.Add(EnabledFlag + RSRenble);
                    CacheOpts.Items.Add(EnabledFlag + AFMFenble);
                    CacheOpts.Items.Add(EnabledFlag + ChillenEble);
                    CacheOpts.Items.Add(EnabledFlag + RISenble);
                    CacheOpts.Items.Add(EnabledFlag + RenbleCompatSync);
                    CacheOpts.Items.Add(EnabledFlag + FPSLimiterControl);
                    CacheOpts.Items.Add(EnabledFlag + OpenGLTriEnble);
                    CacheOpts.Items.Add(EnabledFlag + CompatSyncEnble);
                    CacheOpts.Items.Add(EnabledFlag + AVTabOption);
                    CacheOpts.Items.Add(EnabledFlag + DisplayTabOption);
                    CacheOpts.Items.Add(EnabledFlag + DAlbum);
                    CacheOpts.Items.Add(EnabledFlag + DAlbumEN);
                    CacheOpts.Items.Add(EnabledFlag + DCSpecIf);
                    CacheOpts.Items.Add(EnabledFlag + CRUMode);
                    CacheOpts.Items.Add(EnabledFlag + SMFTabOption);
                    CacheOpts.Items.Add(EnabledFlag + TTabOption);
                    CacheOpts.Items.Add(EnabledFlag + VRRMOption);
                    CacheOpts.Items.Add(EnabledFlag + AutoDownloadSW);
                    CacheOpts.Items.Add(EnabledFlag + RadeonHotkeys);
                }
                else if(SendNul)
                {
                    // Unrecognised or empty presets get the default view: the unlock item
                    // unselected and the other twenty enabled.
                    CacheOpts.Items.Add(UnselectedFlag + ReLiveUnLock);
                    CacheOpts.Items.Add(EnabledFlag + VideoUpscale);
                    CacheOpts.Items.Add(EnabledFlag + RSRenble);
                    CacheOpts.Items.Add(EnabledFlag + AFMFenble);
                    CacheOpts.Items.Add(EnabledFlag + ChillenEble);
                    CacheOpts.Items.Add(EnabledFlag + RISenble);
                    CacheOpts.Items.Add(EnabledFlag + RenbleCompatSync);
                    CacheOpts.Items.Add(EnabledFlag + FPSLimiterControl);
                    CacheOpts.Items.Add(EnabledFlag + OpenGLTriEnble);
                    CacheOpts.Items.Add(EnabledFlag + CompatSyncEnble);
                    CacheOpts.Items.Add(EnabledFlag + AVTabOption);
                    CacheOpts.Items.Add(EnabledFlag + DisplayTabOption);
                    CacheOpts.Items.Add(EnabledFlag + DAlbum);
                    CacheOpts.Items.Add(EnabledFlag + DAlbumEN);
                    CacheOpts.Items.Add(EnabledFlag + DCSpecIf);
                    CacheOpts.Items.Add(EnabledFlag + CRUMode);
                    CacheOpts.Items.Add(EnabledFlag + SMFTabOption);
                    CacheOpts.Items.Add(EnabledFlag + TTabOption);
                    CacheOpts.Items.Add(EnabledFlag + VRRMOption);
                    CacheOpts.Items.Add(EnabledFlag + AutoDownloadSW);
                    CacheOpts.Items.Add(EnabledFlag + RadeonHotkeys);
                }
            }
            else
            {
                // Without the control panel, every feature entry is skipped whatever preset or
                // flags were passed.
                CacheOpts.Items.Add(skipFlag + ReLiveUnLock);
                CacheOpts.Items.Add(skipFlag + VideoUpscale);
                CacheOpts.Items.Add(skipFlag + RSRenble);
                CacheOpts.Items.Add(skipFlag + AFMFenble);
                CacheOpts.Items.Add(skipFlag + ChillenEble);
                CacheOpts.Items.Add(skipFlag + RISenble);
                CacheOpts.Items.Add(skipFlag + RenbleCompatSync);
                CacheOpts.Items.Add(skipFlag + FPSLimiterControl);
                CacheOpts.Items.Add(skipFlag + OpenGLTriEnble);
                CacheOpts.Items.Add(skipFlag + CompatSyncEnble);
                CacheOpts.Items.Add(skipFlag + AVTabOption);
                CacheOpts.Items.Add(skipFlag + DisplayTabOption);
                CacheOpts.Items.Add(skipFlag + DAlbum);
                CacheOpts.Items.Add(skipFlag + DAlbumEN);
                CacheOpts.Items.Add(skipFlag + DCSpecIf);
                CacheOpts.Items.Add(skipFlag + CRUMode);
                CacheOpts.Items.Add(skipFlag + SMFTabOption);
                CacheOpts.Items.Add(skipFlag + TTabOption);
                CacheOpts.Items.Add(skipFlag + VRRMOption);
                CacheOpts.Items.Add(skipFlag + AutoDownloadSW);
                CacheOpts.Items.Add(skipFlag + RadeonHotkeys);
            }

            // The nine SDK entries appear only through the hybrid installer path checked below.
            string HIPInstallerOption =  "AMD HIP SDK for Windows Installation"; // Windows 下 AMD HIP 開發工具包安裝
            string HIPLibRTOption =  "HIP SDK Libraries Runtime"; // HIP SDK 函式庫運行時
            string HIPLibDevOption =  "HIP SDK Libraries Development"; // HIP SDK 函式庫開發
            string HIPRayRTOption =  "HIP SDK Ray Tracing Runtime"; // HIP SDK 光線追蹤運行時
            string HIPRayDevOption =  "HIP SDK Ray Tracing Development"; // HIP SDK 光線追蹤開發
            string HIPPccRTOption =  "HIP SDK Runtime Compiler Runtime"; // HIP SDK 運行時編譯器的運行時
            string HIPPccDevOption =  "HIP SDK Runtime Compiler Development"; // HIP SDK 運行時編譯器開發
            string HIPCoreOption =  "HIP SDK Core"; // HIP SDK 核心
            string HIPVSPOption =  "HIP SDK Visual Studio Plugin"; // HIP SDK 視覺工作平台外掛
            // Requires a GPU, hybrid mode on, and the mode text exactly equal to the literal
            // shown. Any other mode text skips all nine entries.
            if (RadeonGPU && HybridMode && HybridModeFlag.Equals("Radeon Setup (UI)"))
            {
                // HIPInstaller enables the SDK as a whole. Each library pair then follows its own
                // runtime or development flag.
                if (HIPInstaller)
                {
                    CacheOpts.Items.Add(EnabledFlag + HIPInstallerOption);
                    if (HIPLibRT)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPLibRTOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPLibRTOption);
                    }
                    if (HIPLibDev)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPLibDevOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPLibDevOption);
                    }
                    if (HIPRayRT)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPRayRTOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPRayRTOption);
                    }
                    if (HIPRayDev)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPRayDevOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPRayDevOption);
                    }
                    if (HIPPcc)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPPccRTOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPPccRTOption);
                    }
                    if (HIPPccDev)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPPccDevOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPPccDevOption);
                    }
                    // Inside this branch HIPInstaller is already true, so the core entry is always
                    // listed as install here.
                    if (HIPInstaller)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPCoreOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPCoreOption);
                    }
                    if (HIPVSP)
                    {
                        CacheOpts.Items.Add(InstallFlag + HIPVSPOption);
                    }
                    else
                    {
                        CacheOpts.Items.Add(UnselectedFlag + HIPVSPOption);
                    }
                }
                else
                {
                    // With the SDK off, the installer and core entries are unselected and the
                    // seven component entries are skipped.
                    CacheOpts.Items.Add(UnselectedFlag + HIPInstallerOption);
                    CacheOpts.Items.Add(skipFlag + HIPLibRTOption);
                    CacheOpts.Items.Add(skipFlag + HIPLibDevOption);
                    CacheOpts.Items.Add(skipFlag + HIPRayRTOption);
                    CacheOpts.Items.Add(skipFlag + HIPRayDevOption);
                    CacheOpts.Items.Add(skipFlag + HIPPccRTOption);
                    CacheOpts.Items.Add(skipFlag + HIPPccDevOption);
                    CacheOpts.Items.Add(UnselectedFlag + HIPCoreOption);
                    CacheOpts.Items.Add(skipFlag + HIPVSPOption);
                }
            }
            else
            {
                // Outside the hybrid path all nine SDK entries are skipped, so the user's SDK
                // flags have no visible effect.
                CacheOpts.Items.Add(skipFlag + HIPInstallerOption);
                CacheOpts.Items.Add(skipFlag + HIPLibRTOption);
                CacheOpts.Items.Add(skipFlag + HIPLibDevOption);
                CacheOpts.Items.Add(skipFlag + HIPRayRTOption);
                CacheOpts.Items.Add(skipFlag + HIPRayDevOption);
                CacheOpts.Items.Add(skipFlag + HIPPccRTOption);
                CacheOpts.Items.Add(skipFlag + HIPPccDevOption);
                CacheOpts.Items.Add(skipFlag + HIPCoreOption);
                CacheOpts.Items.Add(skipFlag + HIPVSPOption);
            }

            // The CCC data entry is tied to the panel. Without the panel it is skipped whatever
            // cccData holds.
            string CCCOption = "Catalyst Control Centre"; // Catalyst 控制中心 for Popular Radeon Software
            if (RadeonPanel)
            {
                if (cccData)
                {
                    CacheOpts.Items.Add(InstallFlag + CCCOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + CCCOption);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + CCCOption);
            }
            string UnpackBinOption = "Unpack CIM Package"; // 解壓 CIM 封包
            // Unpacking and bin cleanup are independent of GPU and panel. They show as enabled or
            // unselected.
            if (UnpackBin)
            {
                CacheOpts.Items.Add(EnabledFlag + UnpackBinOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + UnpackBinOption);
            }

            string Deleteis64 = "Remove AMD Installer Bin Files"; // 移除 AMD 安裝程式 Bin 檔案
            if (DeleteBin64)
            {
                CacheOpts.Items.Add(EnabledFlag + Deleteis64);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + Deleteis64);
            }
            string AMDAIMOption = "AMD Install Manager Software"; // AMD 安裝管理軟體
            // The install-manager entry is likewise ungated and maps AMDAIM directly to install or
            // unselected.
            if (AMDAIM)
            {
                CacheOpts.Items.Add(InstallFlag + AMDAIMOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + AMDAIMOption);
            }

            string AMDRyzenMasterOption = "AMD Ryzen Master SDK"; // AMD Ryzen Master SDK
            string AMDUEOption = "AMD User Experience Program"; // AMD User Experience Program
            // Both extras are panel-only. Without the panel they are skipped even if their flags
            // are true.
            if (RadeonPanel) // Radeon Software 專屬內容 選項.
            {
                if (AMDRyzenMasterSDK)
                {
                    CacheOpts.Items.Add(InstallFlag + AMDRyzenMasterOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AMDRyzenMasterOption);
                }
                if (AMDUEP)
                {
                    CacheOpts.Items.Add(InstallFlag + AMDUEOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AMDUEOption);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + AMDRyzenMasterOption); // 略過.
                CacheOpts.Items.Add(skipFlag + AMDUEOption); // 略過.
            }

            string AMDUSBLedOption = "AMD Radeon USB LED Application"; // AMD Radeon USB LED 應用程式
            // Unlike the USB LED driver entry earlier, this application entry is a separate flag,
            // and neither depends on the other.
            if (USBLedApps)
            {
                CacheOpts.Items.Add(InstallFlag + AMDUSBLedOption);
            }
            else
            {
                CacheOpts.Items.Add(UnselectedFlag + AMDUSBLedOption);
            }
            string AutoRegOpenCLOption = "Auto Register AMD-OpenCL User Mode Driver"; // AMD OpenCL 自動註冊
            // The AutoOpenGL parameter drives this OpenCL registration entry. It is skipped
            // without a GPU.
            if (RadeonGPU)
            {
                if (AutoOpenGL)
                {
                    CacheOpts.Items.Add(EnabledFlag + AutoRegOpenCLOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AutoRegOpenCLOption);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + AutoRegOpenCLOption);
            }
            string AutoGLVKOption = "Auto Open OpenGL and Vulkan Extension"; // OpenGL and Vulkan (VK) 額外選項自動開啟
            // Last entry, gated on the GPU the same way. AutoGLVK maps to enabled or unselected.
            if (RadeonGPU)
            {
                if(AutoGLVK)
                {
                    CacheOpts.Items.Add(EnabledFlag + AutoGLVKOption);
                }
                else
                {
                    CacheOpts.Items.Add(UnselectedFlag + AutoGLVKOption);
                }
            }
            else
            {
                CacheOpts.Items.Add(skipFlag + AutoGLVKOption); // 略過
            }
        }
        // 最佳化顯示 (selected True 上項; False 下項)
        public void SortItems()
        {
            // CacheOpts, InstalledOK and InstalledCancel are combo boxes never added to the form;
            // they serve only as item lists. None is cleared, so calling this twice would
            // duplicate the summary.
            if (CacheOpts.Items.Count > 0) // 當安裝項目大於零個..
            {
                for (int i = 0; i < CacheOpts.Items.Count; i++) // 依序列出.
                {
                    // Install and enabled prefixes in either language count as selected.
                    // Unselected, disabled and skipped entries all go to the second group. Order
                    // within each group follows insertion order.
                    if (CacheOpts.Items[i].ToString().Contains(DefaultInstall) || CacheOpts.Items[i].ToString().Contains(chtInstall) || CacheOpts.Items[i].ToString().Contains(DefaultEnabled) || CacheOpts.Items[i].ToString().Contains(chtEnabled)) // Selected.
                    {
                        // For example, "※ Install: X" goes here, while "※ Disabled: X" goes to
                        // InstalledCancel.
                        InstalledOK.Items.Add(CacheOpts.Items[i].ToString());
                    }
                    else  // NoInstall.
                    {
                        InstalledCancel.Items.Add(CacheOpts.Items[i].ToString());
                    }
                }
            }
            // 顯示已選取的安裝項目
            TidyBox.AppendText("【" + InstalledOptTop.Text + "】" + "\r\n");
            // Selected entries are collected line by line in the hidden SelectedOptions box before
            // being copied into the visible TidyBox.
            if (InstalledOK.Items.Count > 0)
            {
                for (int i = 0; i < InstalledOK.Items.Count; i++)
                {
                    SelectedOptions.AppendText(InstalledOK.Items[i].ToString() + "\r\n");
                }
            }
            else
            {
                // With nothing selected, a single "none" line in the current language is shown
                // instead of an empty section.
                SelectedOptions.AppendText(InstallNo + "\r\n");
            }
            // Adds the whole buffered selected section to TidyBox, followed by a blank separator
            // line.
            TidyBox.AppendText(SelectedOptions.Text + "\r\n");
            // 顯示未選取的安裝項目
            TidyBox.AppendText("【" + NoInstalledOpts.Text + "】" + "\r\n");
            // The second section lists everything not selected, each entry still carrying its own
            // unselected, disabled or skipped prefix.
            if (InstalledCancel.Items.Count > 0)
            {
                for (int i = 0; i < InstalledCancel.Items.Count; i++)
                {
                    UnselectedOptions.AppendText(InstalledCancel.Items[i].ToString() + "\r\n");
                }
            }
            else
            {
                // When every entry was selected, the placeholder shown is the "Disabled: None"
                // text rather than an "Unselected" one.
                UnselectedOptions.AppendText(UninstallNone + "\r\n");
            }
            // TidyBox is the only visible output. SelectedOptions and UnselectedOptions stay
            // hidden and act as staging buffers.
            TidyBox.AppendText(UnselectedOptions.Text + "\r\n");
        }
        // 介面語系
        public void UIInfo(string Lang)
        {
            // Only this exact language name selects the Chinese texts. Every other value,
            // including null, falls to English.
            if (Lang == "繁體中文")
            {
                //=====================================================
                InstallNo = NoneInstallcht; // None Install Info.
                // The placeholder strings must be set here too, because SortItems uses them when a
                // group is empty.
                UninstallNone = noneDefaultStopcht; // None Stop Info.
                InstallFlag = chtInstall; // Install Flag.
                EnabledFlag = chtEnabled; // Install Flag 2.
                UnselectedFlag = chtUnselected; // Users unselected.
                StopFlag = chtStop; // Stop Flag.
                skipFlag = chtSkip; // Skip install.
                //=====================================================

                InstalledOptTop.Text = "已選取的安裝項目"; // 已選取的安裝項目
                // These label texts become the section headers SortItems writes in brackets, so
                // they must be set before it runs.
                NoInstalledOpts.Text = "未選取的安裝項目"; // 未選取的安裝項目
                InstallDX11UMD.Text = "安裝舊版 DirectX 11 UMD 支援 (如果可用)";
                PopUpDX11.Text = "彈出控制台介面允許使用者配置 DirectX 11 API 模式"; // 會彈出介面讓用戶選擇DX11要使用的API模式.
                VisitGithub.Text = "Github";
            }
            else // ENG.
            {
                // The English branch leaves the labels and checkboxes with their designer texts
                // and only sets the prefix and placeholder fields.
                InstallNo = NoneInstall; // None Install Info.
                UninstallNone = noneDefaultStop; // None Stop Info.
                InstallFlag = DefaultInstall; // Install Flag.
                EnabledFlag = DefaultEnabled; // Install Flag 2.
                UnselectedFlag = DefaultUnselected; // Users unselected.
                StopFlag = DefaultStop; // Stop Flag.
                skipFlag = DefaultSkip; // Skip install.
            }
        }
        // 安裝設定檔榜題
        public void ProfileTitle(string Lang, string ProfileName)
        {
            // Uses the same exact language match as UIInfo, so both always agree on the language.
            if (Lang == "繁體中文")
            {
                this.Text = "已套用的安裝設定檔: " + ProfileName;
            }
            else // ENG.
            {
                this.Text = "Applied Install Profile: " + ProfileName;
            }
        }
        /// <summary>
        /// Keeps PopUpDX11 dependent on InstallDX11UMD. The pop-up option can only be chosen while
        /// the install option is checked.
        /// </summary>
        private void InstallDX11UMD_CheckedChanged(object sender, EventArgs e)
        {
            if (InstallDX11UMD.Checked)
            {
                PopUpDX11.Enabled = true;
            }
            else
            {
                // Unchecking also clears PopUpDX11, so a hidden true value cannot be saved back
                // through RSC_FormClosing.
                PopUpDX11.Enabled = false;
                PopUpDX11.Checked = false;
            }
        }
        /// <summary>
        /// Opens the project page stored in GitHubURL through the shell.
        /// </summary>
        private void VisitGithub_Click(object sender, EventArgs e)
        {
            string GitHubURL = "https://github.com/GallaLix/CalveNex";
            try
            {
                // Any failure to start the browser is swallowed, so the dialog stays open with no
                // message.
                Process.Start(GitHubURL);
            }
            catch { } // Unknown exception
        }

        /// <summary>
        /// Closing raises FormClosing, so RSC_FormClosing saves the DX11 choices before the dialog
        /// goes away.
        /// </summary>
        private void CLOSEBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
