using System;
using System.Xml.Linq;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO.Compression;
using System.IO;

namespace CalveNex
{
    public partial class SetupControl : System.Windows.Forms.Form
    {
        #region fUNCTION

        public void LangChange(int LangCode)
        {
            if (LangCode == 0)
            {
                //English
                HomeTab.Text = Line0;
                AppTab.Text = Line1;
                MainTab.Text = Line2;
                AdvTab.Text = Line3;
                InfoTab.Text = Line4;
                HardwareIDList.Text = Line13;      
                appSet.Text = Line17;
                LangLb.Text = Line25;
                AMDRadeonSoftwareOptions.Text = Line26;
                excludeWU.Text = Line27;
                ConfigGP.Text = Line29;
                FastCleanChk.Text = Line30;
                AddOptGP.Text = Line31;
                abtGB.Text = Line32;
                dvrPatcher.Text = Line33;
                FModeRadeon.Text = Line34;
                RemoveRSXCM.Text = Line35;
                OptGPUc.Text = Line61;
                optGPULB.Text = Line62;
                SGPULB.Text = Line79;
                infLODLB.Text = Line80;
                DriveInfSpLb.Text = Line81;
                StopWU.Text = Line82;
                DisWU.Text = Line83;
                AutoBackupRadeonPanel.Text = Line86;
                StartTutorial.Text = Line87;
                AutoKillSetup.Text = Line92;
                ModuleGP.Text = Line93;
                EECM.Text = Line94;
                CDS.Text = Line95;
                bdInstaller.Text = Line96;
                DeleteRadeonMenu.Text = Line98;
                disRadeonDTO.Text = Line99;
                disReLive.Text = Line100;
                CompliModeSvrAticm.Text = Line101;
                AMDOCLDialog.Text = fixOCL;
                CIMPacked.Text = uCIM;
                CIMRename.Text = delBin;
                RADRLPStr.Text = RADverMod;
                AutoULPSdis.Text = ULPSdis;
                ReBarAutoOff.Text = rccMode;
                AFMFAPIs.Text = AFMFAPI;
                EnableHagsSupport.Text = GPUHags;
                DoNotamdPCIbus.Text = pciRoot;
                EnableLCM.Text = LGCM;
                InstallDX11UMD.Text = InstallDX11Opt;
                InstallOptGP.Text = InstallOpt;
                ProfileLb.Text = InstallProfile;
                FactoryReset.Text = FactRes;
                AutoProfile.Text = ApplyAuto;
                RSAVERLb.Text = RSAVERLb_;
                RSAVERLb2.Text = RSAVERLb2_;
                DPK.Text = DPK_;
                DPK2.Text = DPK2_;
                DRP.Text = DRP_;
                DRP2.Text = DRP2_;
                AutoSC.Text = AutoSC_;
                PVMerge.Text = PVMerge_;
                ExperimentalTabGP.Text = ExplTab;
                PopUpDX11.Text = Popupdx11;
                CleanUI.Text = CleanUILa;
                UseAMDBuilt.Text = AMDInstallerLa;
                DevPatchLb.Text = Dev1;
                DevPatchLb2.Text = Dev2;
                DevPatcher.Text = DevOpt1;
                DevPatcher2.Text = DevOpt2;
                PreferOCL.Text = oclStr;
                PreferOCL2.Text = oclStr2;
                PreferWIN.Text = WinInf;
                PreferWIN2.Text = WinInf2;
                PriDriverRP.Text = PriRadeonPanel;
                DrvListLb.Text = dlist;
                FiNameLb.Text = finame;
                actPathLb.Text = acrDir;
                deviceLb.Text = devids;
                GNameStr.Text = gpuna;
                AddedAMDLb.Text = AddedIm;
                OSLb.Text = OSIbn;
                VideoUpscaleCHK.Text = AMDvp;
                RadeonRSRCHK.Text = RSRvp;
                AFMFCHK.Text = afmfVp;
                RadeonChillCHK.Text = chillvp;
                RadeonISCHK.Text = imagvp;
                RadeonESyncCHK.Text = esyncVp;
                FrameRateCHK.Text = fpsctlvp;
                OGLTrpCHK.Text = ogctlvp;
                FreeSyncCHK.Text = vrrVp;
                TessellCHK.Text = tessModevp;
                DisplayTabCHK.Text = dpTab;
                DisplayColorSettingCHK.Text = dpColorVp;
                DisplayColorEnhCHK.Text = dpColorEnVp;
                DisplaySpecsCHK.Text = dpSpecVp;
                AMDCRUCHK.Text = cruVp;
                SmartTabCHK.Text = smartVp;
                OCTabCHK.Text = ocTABvP;
                VRTabCHK.Text = VRTvp;
                CheckAMDSoftwareUpdCHK.Text = CheckAMDSoftwareUpdCHKStr;
                AMDRadeonHKSCHK.Text = AMDRadeonHKSCHKStr;
                CrufLB.Text = CrRad;
                CRRadeonGP.Text = IndecTw;
                InstallMenu = InstallMenum;
                OpenFilePath = OpenFilePathm;
                GoogleName = GoogleNamem;
                DeleteDriverName = DeleteDriverNamem;
                OpenAMDFilesBtn.Text = OpenAMDFilesBtnm;
                RefreshPathBtn.Text = RefreshPathBtnm;
                DelCMD.Text = DelCMDm;
                ReSearcher.Text = ReSearcherm;
                SearcherUWP.Text = SearcherUWPm;
                Lodinf.Text = RefreshPathBtnm;
                DelDev.Text = DelCMDm;
                PrfApply.Text = ReSearcherm;
                SearcherUWPMain.Text = SearcherUWPm;
                ScanInf.Text = ScanInfm;
                AutoSearch.Text = AutoSearchm;
                AMDPreviewDrivers.Text = AMDPreviewDriversm;
                AMDPreviewDrivers2.Text = AMDPreviewDrivers2m;
                DevReload.Text = DevReloadm;
                SymbolToolUI.Text = SymbolToolUIm;
                oclUIBtn.Text = oclUIBtnm;
                ResetULPS.Text = ResetULPSm;
                TryDisableULPS.Text = TryDisableULPSm;
                RBRon.Text = RBRonm;
                RBROff.Text = RBROffm;
                RPLRBtn.Text = oclUIBtnm;
                AMDCCUMDOpen.Text = oclUIBtnm;
                RadeonPanelUWPLogin.Text = RadeonPanelUWPLoginStr;
                isHIPSDKInstaller.Text = isHIPSDKInstallerStr;
                AMDHIPModeOnly.Text = AMDHIPModeOnlyKL;
                UninstallAMDRadeonProvideDefender.Text = UninstallAMDRadeonProvideDefenderKL;
                FixedIBeamLbn.Text = FixedIBeamLbnKL;
                AMDCCUMDDialog.Text = AMDCCUMDDialogKN;
            }
            else if (LangCode == 1)
            {
                //TW
                HomeTab.Text = "首頁";
                AppTab.Text = "應用";
                MainTab.Text = "基本";
                AdvTab.Text = "進階";
                InfoTab.Text = "資訊";
                HardwareIDList.Text = "使用基於驅動程式支援的 GPU 硬件 ID (如果可用)";
                appSet.Text = "應用程式設定";
                LangLb.Text = "AMD Radeon Setup Tool 介面語言";
                AMDRadeonSoftwareOptions.Text = "AMD Radeon Software 選項";
                excludeWU.Text = "不包含 Windows 更新的驅動程式";
                ConfigGP.Text = "Radeon 基本顯示驅動程式";
                FastCleanChk.Text = "執行全新安裝 (清理 AMD 圖形驅動程式和應用程式)";
                AddOptGP.Text = "附加功能";
                abtGB.Text = "關於";
                OptGPUc.Text = "啟用可選的 GPU 相容裝置 ID (需要重新啟動應用程式)";
                optGPULB.Text = "裝置 ID";
                SGPULB.Text = "搜尋 GPU";
                infLODLB.Text = "Inf 檔案";
                DriveInfSpLb.Text = "從本地 *.inf 文件載入 GPU 支援清單";
                StopWU.Text = "當 Radeon Setup Tool 開始安裝時中斷 Windows Update 服務";
                DisWU.Text = "當 Radeon Setup Tool 執行時中斷 Windows Update 服務";
                AutoBackupRadeonPanel.Text = "自動備份並還原 Radeon 控制面板應用程式 (升級模式)";
                StartTutorial.Text = "選擇安裝包";
                AutoKillSetup.Text = "成功完成安裝後自動退出 AMD Software 安裝程序";
                ModuleGP.Text = "Radeon 功能";
                EECM.Text = "刪除 AMD External Events Client Module";
                CDS.Text = "刪除 AMD Crash Defender Service";
                bdInstaller.Text = "使用內建的 AMD Software 安裝程序作為預設的安裝程序";
                DeleteRadeonMenu.Text = "移除桌面 (右鍵) 選單中的 Radeon Software";
                disRadeonDTO.Text = "移除 Radeon Overlay 功能 (關聯功能將無法使用)";
                disReLive.Text = "移除 Radeon ReLive (錄製和直播) 功能";
                dvrPatcher.Text = "解鎖 Radeon ReLive (錄製和直播) 功能";
                CompliModeSvrAticm.Text = "自訂 Radeon Software 桌面 (右鍵) 選單";
                FModeRadeon.Text = "執行全新 Radeon 面板安裝 (僅移除 Radeon 面板)";
                RemoveRSXCM.Text = "移除 Radeon Software RSXCM 商店軟體包";
                AMDOCLDialog.Text = "自動註冊 AMD-OpenCL 使用者模式驅動程式";
                CIMPacked.Text = "複製 CIM 檔案";
                CIMRename.Text = "移除 AMD 安裝程序檔案";
                RADRLPStr.Text = "AMD Radeon 軟體版本修改器";
                AutoULPSdis.Text = "自動禁用超低電源狀態 (ULPS)";
                ReBarAutoOff.Text = "自動關閉 Rebar 控制模式";
                AFMFAPIs.Text = "啟用完整的 AMD Fluid Motion Frames APIs 支援 (如果可用)";
                EnableHagsSupport.Text = "啟用硬體加速 GPU 排程管理支援 (如果可用)";
                DoNotamdPCIbus.Text = "防止安裝 AMD PCI Root Bus Lower Filter";
                EnableLCM.Text = "啟用舊式相容的安裝模式";
                InstallDX11UMD.Text = "安裝舊版 DirectX 11 UMD 支援 (如果可用)";
                InstallOptGP.Text = "安裝選項";
                ProfileLb.Text = "安裝設定檔";
                FactoryReset.Text = "恢復原廠設置 (建議)";
                AutoProfile.Text = "每次啟動時套用安裝設定檔";
                RSAVERLb.Text = "主要的基本顯示驅動程式版本";
                RSAVERLb2.Text = "組合的基本顯示驅動程式版本";
                DPK.Text = "主要的基本顯示驅動程式檔案";
                DPK2.Text = "組合的基本顯示驅動程式檔案";
                DRP.Text = "Radeon 控制面板安裝 (主要)";
                DRP2.Text = "Radeon 控制面板安裝 (組合)";
                AutoSC.Text = "掃描相容的圖形驅動程式";
                PVMerge.Text = "預覽驅動程式合併工具";
                ExperimentalTabGP.Text = "實驗性";
                PopUpDX11.Text = "彈出控制台介面允許使用者配置 DirectX 11 API 模式";
                CleanUI.Text = "全新 Radeon 控制面板安裝";
                UseAMDBuilt.Text = "內建的 AMD 安裝程序 (預設)";
                DevPatchLb.Text = "主要的顯示驅動程式更新子目錄";
                DevPatchLb2.Text = "組合的顯示驅動程式更新子目錄";
                DevPatcher.Text = "啟用未發行的 UMD 驅動程式 (主要)";
                DevPatcher2.Text = "啟用未發行的 UMD 驅動程式 (組合)";
                PreferOCL.Text = "偏好 AMD-OpenCL 使用者模式驅動程式安裝 (主要)";
                PreferOCL2.Text = "偏好 AMD-OpenCL 使用者模式驅動程式安裝 (組合)";
                PreferWIN.Text = "偏好 AMD-Windows 支援套件安裝 (主要)";
                PreferWIN2.Text = "偏好 AMD-Windows 支援套件安裝 (組合)";
                PriDriverRP.Text = "優先驅動程式的 Radeon 控制面板";
                DrvListLb.Text = "驅動清單";
                FiNameLb.Text = "檔案名稱";
                actPathLb.Text = "啟動路徑";
                deviceLb.Text = "GPU 硬體 ID";
                GNameStr.Text = "GPU 名稱";
                AddedAMDLb.Text = "新增一個 AMD Software 驅動程式執行檔案";
                OSLb.Text = "作業系統版本";
                VideoUpscaleCHK.Text = "禁用 Video Upscale 功能";
                RadeonRSRCHK.Text = "禁用 AMD Radeon Super Resolution 功能";
                AFMFCHK.Text = "禁用 AMD Fluid Motion Frames 功能";
                RadeonChillCHK.Text = "禁用 AMD Radeon Chill 功能";
                RadeonISCHK.Text = "禁用 AMD Radeon Image Sharpening 功能";
                RadeonESyncCHK.Text = "禁用 Radeon 增強同步功能";
                FrameRateCHK.Text = "禁用畫格速率目標控制";
                OGLTrpCHK.Text = "禁用 OpenGL 三重緩衝控制";
                FreeSyncCHK.Text = "禁用顯示器可變重新整理速率技術支援";
                TessellCHK.Text = "移除 [音訊和視訊] 標籤";
                DisplayTabCHK.Text = "移除 [顯示器] 標籤";
                DisplayColorSettingCHK.Text = "禁用顯示器色彩設定";
                DisplayColorEnhCHK.Text = "禁用顯示器色彩增強設定";
                DisplaySpecsCHK.Text = "禁用顯示器規格資訊顯示";
                AMDCRUCHK.Text = "禁用自訂解析度";
                SmartTabCHK.Text = "移除 [Smart Technology] 標籤";
                OCTabCHK.Text = "移除 [微調] 標籤並禁用 AMD Radeon Wattman 功能";
                VRTabCHK.Text = "禁用 VR 串流功能";
                CheckAMDSoftwareUpdCHK.Text = "禁用 AMD Software 檢查更新";
                AMDRadeonHKSCHK.Text = "禁用 AMD Radeon 快速鍵功能並移除 [快速鍵] 標籤";
                CrufLB.Text = "調整 Radeon 功能";
                CRRadeonGP.Text = "自訂 Radeon 功能選項";
                InstallMenu = "載入這個驅動程式";
                OpenFilePath = "開啟檔案位置";
                GoogleName = "在 Google 搜尋";
                DeleteDriverName = "刪除這個驅動程式";
                OpenAMDFilesBtn.Text = "開啟檔案";
                RefreshPathBtn.Text = "載入";
                DelCMD.Text = "刪除";
                ReSearcher.Text = "套用";
                SearcherUWP.Text = "搜尋";
                Lodinf.Text = "載入";
                DelDev.Text = "刪除";
                PrfApply.Text = "套用";
                SearcherUWPMain.Text = "搜尋";
                ScanInf.Text = "掃描";
                AutoSearch.Text = "自動搜尋";
                DevReload.Text = "刷新";
                SymbolToolUI.Text = "開啟 Symbol 工具";
                oclUIBtn.Text = "開啟";
                RPLRBtn.Text = "開啟";
                AMDCCUMDOpen.Text = "開啟";
                ResetULPS.Text = "重置";
                TryDisableULPS.Text = "嘗試停用";
                RBRon.Text = "啟用";
                RBROff.Text = "關";
                RadeonPanelUWPLogin.Text = "當使用者登入 Windows 時啟動 Radeon Software";
                isHIPSDKInstaller.Text = "啟用 AMD HIP SDK for Windows 安裝";
                AMDHIPModeOnly.Text = "僅限 AMD HIP SDK for Windows 安裝";
                UninstallAMDRadeonProvideDefender.Text = "移除";
                FixedIBeamLbn.Text = "修正滑鼠懸停在文字上時滑鼠游標消失問題";
                AMDCCUMDDialog.Text = "自動開啟 AMD OpenGL 和 Vulkan 擴展";
            }
        }

        #region ReLoadDevicesList

        public void SetRefreshEnabled()
        {
            if (CustomInstallerPath.Text != PrvPath)
            {
                RefreshPathBtn.ForeColor = System.Drawing.Color.Red;

                if (DrvMgr)
                {
                    if (HidePackageBox.Items.Count > 0 && HidePackageBox.SelectedIndex >= 0)
                    {
                        string ItemStr = string.Empty;

                        try
                        {
                            ItemStr = HidePackageBox.SelectedItem.ToString();
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(ItemStr) && !string.IsNullOrWhiteSpace(ItemStr))
                        {
                            RefreshPathBtn.Enabled = true;
                        }
                        else
                        {
                            RefreshPathBtn.Enabled = false;
                        }
                    }
                    else
                    {
                        RefreshPathBtn.Enabled = false;
                    }
                }
                else
                {
                    RefreshPathBtn.Enabled = false;
                }
            }
            else
            {
                RefreshPathBtn.ForeColor = System.Drawing.Color.Black;
                RefreshPathBtn.Enabled = false;
            }
        }

        #endregion

        #region OnlineDriver

        private void GetAMDGPUEnumService()
        {
            HWGPUid.Items.Clear();
            AMDOemPar.Items.Clear();

            try
            {
                Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine;
                Key = Key.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\PCI");
                foreach (string SubKeyName in Key.GetSubKeyNames())
                {
                    Key.OpenSubKey(SubKeyName);

                    if (Key.OpenSubKey(SubKeyName).ToString().ToUpper().Contains("VEN_1002"))
                    {
                        Microsoft.Win32.RegistryKey Key1 = Microsoft.Win32.Registry.LocalMachine;
                        Key1 = Key1.OpenSubKey(Key.OpenSubKey(SubKeyName).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));

                        foreach (string Subnames in Key1.GetSubKeyNames())
                        {
                            Microsoft.Win32.RegistryKey InputKey = Key1.OpenSubKey(Subnames);

                            string cvalue = string.Empty;
                            try
                            {
                                cvalue = InputKey.GetValue("Driver").ToString();
                            }
                            catch { }

                            bool CanCheckGP = false;
                            if (cvalue != string.Empty)
                            {
                                if (cvalue.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    try
                                    {
                                        Microsoft.Win32.RegistryKey Keys = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + cvalue);

                                        if (Keys != null)
                                        {
                                            string ProviderName = string.Empty;
                                            try
                                            {
                                                ProviderName = Keys.GetValue("ProviderName").ToString();
                                            }
                                            catch { }

                                            string InfPath = string.Empty;
                                            try
                                            {
                                                InfPath = Keys.GetValue("InfPath").ToString();
                                            }
                                            catch { }

                                            if (ProviderName.ToUpper().Equals("AMD") || ProviderName.ToLower().Contains("advanced micro devices") || InfPath.ToLower().Contains("oem"))
                                            {
                                                try
                                                {
                                                    if (ProviderName.ToUpper().Contains("AMD") || ProviderName.ToLower().Contains("advanced micro devices"))
                                                    {
                                                        AMDOemPar.Items.Add(InfPath);
                                                        CanCheckGP = true;
                                                    }
                                                    else
                                                    {
                                                        CanCheckGP = false;
                                                    }
                                                }
                                                catch { }

                                                if (!CanCheckGP)
                                                {
                                                    try
                                                    {
                                                        if (InfPath.ToLower().Contains("oem"))
                                                        {
                                                            CanCheckGP = true;
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                }


                                if (CanCheckGP && cvalue.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    HWGPUid.Items.Add(Key1.OpenSubKey(Subnames).ToString().Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Enum\\", string.Empty));
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            if (HWGPUid.Items.Count > 0)
            {
                HWGPUid.SelectedIndex = 0;
            }
        }

        #endregion

        #region CleanUp 

        public void CleanUpTaskSch()
        {
            //AMDInstallLauncher
            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""AMDInstallLauncher"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            //AMDLinkUpdate
            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""AMDLinkUpdate"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            //ModifyLinkUpdate
            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""ModifyLinkUpdate"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""StartCN"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""StartDVR"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            //AMDRyzenMasterSDKTask
            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""AMDRyzenMasterSDKTask"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            //AMDScoSupportTypeUpdate
            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""AMDScoSupportTypeUpdate"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }

            //CN Boost Monitor
            try
            {
                Process ProcessRun = new Process()
                {
                    StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = $@"C:\Windows\System32\cmd.exe",
                            Arguments = $@"/c SchTasks /delete /tn ""StartCNBM"" /f"
                        }

                };
                ProcessRun.Start();
                ProcessRun.WaitForExit(1000);
                ProcessRun.Close();
            }
            catch { }
        }

        public void RunCleanGPUDriver()
        {
            if (GetCleanModeBool(true) && (FastCleanChk.Checked) && GPUInfChecker())
            {
                GetAMDGPUEnumService();

                if (HWGPUid.Items.Count > 0)
                {
                    PreparingAMDAdvCleanupUti();
                }
            }
        }

        #endregion

        #region New CleanUp Tools 

        public bool GetCleanModeBool(bool RadeonGPUMode)
        {
            if (RadeonGPUMode)
            {
                if (RADGraphics.Checked)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (RadeonSettingsUI.Checked)
                {
                    return true;
                }
                return false;
            }
        }

        public void PreparingAMDAdvCleanupUti()
        {
            CLOSEBtn.Enabled = false;
            ProcessTimer.Stop();
            SyncProgress.Stop();

            string lanName = "English (US)";

            try
            {
                lanName = Lc.SelectedItem.ToString();
            }
            catch { }

            customTEXE.Text = "Cleaning up drivers and apps...";
            outputTextBox.AppendText($"[{DateTime.Now:HH:mm:ss}] Info: Starting CalveNex Advanced Cleanup Utility！\r\n");
            ACCUDialogBox ACCUDialog = new ACCUDialogBox(lanName, CalveNex, this, true);
            ACCUDialog.ShowDialog();
        }

        public void PreparingAMDRadeonSoftwareOnly()
        {
            if (GetCleanModeBool(false) && GPURadeonUIChecker())
            {
                CLOSEBtn.Enabled = false;
                ProcessTimer.Stop();
                SyncProgress.Stop();

                string lanName = "English (US)";

                try
                {
                    lanName = Lc.SelectedItem.ToString();
                }
                catch { }

                customTEXE.Text = "Removing Radeon Software apps...";
                outputTextBox.AppendText($"[{DateTime.Now:HH:mm:ss}] Info: Starting CalveNex Advanced Cleanup Utility！\r\n");
                ACCUDialogBox ACCUDialog = new ACCUDialogBox(lanName, CalveNex, this, false);
                ACCUDialog.ShowDialog();
            }
        }

        public string driverClass(string Key)
        {
            try
            {
                string value = string.Empty;
                var openSubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\" + Key);
                if (openSubKey == null)
                {
                    return string.Empty;
                }
                else
                {
                    try
                    {
                        value = Convert.ToString(openSubKey.GetValue("Driver"));
                    }
                    catch
                    {
                        return string.Empty;
                    }
                    finally
                    {
                        openSubKey.Close();
                        openSubKey.Dispose();
                    }
                    return value;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion

        #region External tools

        public void OCLCloased()
        {
            ProcessTimer.Start();
            SyncProgress.Start();
        }

        public void VKCloased(TextBox inputBox)
        {
            ParOGL = 0;
            outputTextBox.AppendText(inputBox.Text + "\r\n");
            ProcessTimer.Start();
            SyncProgress.Start();
        }

        public void InstallRunOut(bool SkipMode, bool CleanUIMode, bool AutoComplete, string SACInfoOut)
        {
            outputTextBox.AppendText("[Task] Advanced Cleanup Utility Information: Start！\r\n");

            if (AutoComplete)
            {
                outputTextBox.AppendText(SACInfoOut + "\r\n");
                outputTextBox.AppendText("[Task] Advanced Cleanup Utility Information: Completed！\r\n");
            }
            else
            {
                outputTextBox.AppendText("[Task] Advanced Cleanup Utility Information: Canceled！\r\n");
            }

            if (CleanUIMode)
            {
                RestoreCleanRadeonUI = false;
            }

            if (!SkipMode)
            {
                CalveNex.ScanHardwareChange();
            }

            ProcessTimer.Start();
            SyncProgress.Start();
            CLOSEBtn.Enabled = true;
        }

        #endregion

        #region Event AutoKill

        private void RadeonItemsPackage_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            bool RunRenxed = false;

            if (!DCHTimer.Enabled && !fourceRun && !CopyDrvTimer.Enabled && !BINInstallerTimer.Enabled && !TweakAppTimer.Enabled && !OpenRunLoadTimer.Enabled && !Rstart && !NoClosing && RadeonItemsPackage.Enabled)
            {
                try
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right && RadeonItemsPackage.FocusedItem != null)
                    {
                        if (RadeonItemsPackage.FocusedItem.Bounds.Contains(e.Location))
                        {
                            if (CustomInstallerPath.Text != PrvPath)
                            {
                                RunRenxed = true;
                            }

                            ContextMenu cmRightClick = new ContextMenu();

                            if (RunRenxed)
                            {
                                MenuItem mInstall = new MenuItem(InstallMenu);
                                mInstall.Click += (object sender2, EventArgs e2) =>
                                {
                                    InstallAction(sender, e);
                                };
                                cmRightClick.MenuItems.Add(mInstall);
                            }

                            MenuItem mDelete = new MenuItem(DeleteDriverName);
                            mDelete.Click += (object sender2, EventArgs e2) =>
                            {
                                DeleteActionClick(sender, e);
                            };
                            cmRightClick.MenuItems.Add(mDelete);

                            MenuItem mOpenFile = new MenuItem(OpenFilePath);
                            mOpenFile.Click += (object sender2, EventArgs e2) =>
                            {
                                OpenFileActionClick(sender, e);
                            };
                            cmRightClick.MenuItems.Add(mOpenFile);

                            MenuItem mGoogle = new MenuItem(GoogleName);
                            mGoogle.Click += (object sender2, EventArgs e2) =>
                            {
                                GoogleActionClick(sender, e);
                            };
                            cmRightClick.MenuItems.Add(mGoogle);

                            cmRightClick.Show(RadeonItemsPackage, new Point(e.X, e.Y));
                        }
                    }
                }
                catch { }
            }
        }

        private void InstallAction(object sender, MouseEventArgs e)
        {
            if (HidePackageBox.Items.Count > 0)
            {
                RefreshPathBtn.Enabled = DelDev.Enabled = DevReload.Enabled = ReSearcher.Enabled = DelBtn.Enabled = DelCMD.Enabled = OpenAMDFilesBtn.Enabled = AutoSearch.Enabled = FakePreviousBox.Enabled = RadeonItemsPackage.Enabled = false;

                ReloadDelay = 0;
                AMDpath_ReloadDelay = string.Empty;
                GoDelProc = DelMode_ReloadDelay = false;
                DeleteMode = false;

                loadWindows = new LoadWindows();
                ReloadDelayTimer.Start();
            }
        }

        private void OpenFileActionClick(object sender, MouseEventArgs e)
        {
            string DiskCatlogNew = string.Empty;
            try
            {
                DiskCatlogNew = CustomInstallerPath.Text;
            }
            catch { }

            try
            {
                if (DiskCatlogNew != string.Empty && Directory.Exists(DiskCatlogNew))
                {
                    try
                    {
                        string DiskCatlog = DiskCatlogNew;
                        if (Directory.Exists(DiskCatlog))
                        {
                            try
                            {
                                System.Diagnostics.Process.Start("Explorer.exe", "/e, " + DiskCatlog);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void GoogleActionClick(object sender, MouseEventArgs e)
        {
            string InputName = string.Empty;

            try
            {
                InputName = RadeonItemsPackage.SelectedItems[0].Text;
            }
            catch { }

            try
            {
                if (InputName != string.Empty)
                {
                    try
                    {
                        string GoogleSerch = Uri.EscapeDataString(InputName);
                        string cv = $@"https://www.google.com/search?q=" + GoogleSerch;

                        try
                        {
                            System.Diagnostics.Process.Start(cv);
                        }
                        catch { }
                    }
                    catch { }
                }
            }
            catch { }
        }

        private void DeleteActionClick(object sender, MouseEventArgs e)
        {
            DelCMD_Click(null, null);
        }

        #endregion

        #endregion
    }
}
