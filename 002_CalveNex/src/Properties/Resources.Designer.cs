namespace CalveNex.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx: the outside programs and packages the
    /// tool writes out (blank placeholders here), and its own .reg, JSON and script templates.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("CalveNex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static byte[] _7_zip
        {
            get { return (byte[])ResourceManager.GetObject("_7_zip"); }
        }

        internal static byte[] _7_zip32
        {
            get { return (byte[])ResourceManager.GetObject("_7_zip32"); }
        }

        internal static byte[] _7z2
        {
            get { return (byte[])ResourceManager.GetObject("_7z2"); }
        }

        internal static byte[] _7z2407
        {
            get { return (byte[])ResourceManager.GetObject("_7z2407"); }
        }

        internal static byte[] _7zFM
        {
            get { return (byte[])ResourceManager.GetObject("_7zFM"); }
        }

        internal static byte[] _7zG
        {
            get { return (byte[])ResourceManager.GetObject("_7zG"); }
        }

        internal static string ACLsFd
        {
            get { return ResourceManager.GetString("ACLsFd"); }
        }

        internal static string ACLsFs
        {
            get { return ResourceManager.GetString("ACLsFs"); }
        }

        internal static string ACPAFDSVC
        {
            get { return ResourceManager.GetString("ACPAFDSVC"); }
        }

        internal static string ACPBTACX
        {
            get { return ResourceManager.GetString("ACPBTACX"); }
        }

        internal static string ACPBUS2
        {
            get { return ResourceManager.GetString("ACPBUS2"); }
        }

        internal static string ACPHPD
        {
            get { return ResourceManager.GetString("ACPHPD"); }
        }

        internal static string ACPUsbAfd
        {
            get { return ResourceManager.GetString("ACPUsbAfd"); }
        }

        internal static byte[] AMDCleanupUtility
        {
            get { return (byte[])ResourceManager.GetObject("AMDCleanupUtility"); }
        }

        internal static string AMDDIME
        {
            get { return ResourceManager.GetString("AMDDIME"); }
        }

        internal static byte[] amdfendrsr
        {
            get { return (byte[])ResourceManager.GetObject("amdfendrsr"); }
        }

        internal static string AMDInstallManager
        {
            get { return ResourceManager.GetString("AMDInstallManager"); }
        }

        internal static string amdisp
        {
            get { return ResourceManager.GetString("amdisp"); }
        }

        internal static byte[] amdow
        {
            get { return (byte[])ResourceManager.GetObject("amdow"); }
        }

        internal static byte[] amdradeonsetup
        {
            get { return (byte[])ResourceManager.GetObject("amdradeonsetup"); }
        }

        internal static byte[] atiacm64
        {
            get { return (byte[])ResourceManager.GetObject("atiacm64"); }
        }

        internal static byte[] atiacmLocalisation
        {
            get { return (byte[])ResourceManager.GetObject("atiacmLocalisation"); }
        }

        internal static byte[] atidxumd
        {
            get { return (byte[])ResourceManager.GetObject("atidxumd"); }
        }

        internal static byte[] atieclxx
        {
            get { return (byte[])ResourceManager.GetObject("atieclxx"); }
        }

        internal static byte[] atiesrxx
        {
            get { return (byte[])ResourceManager.GetObject("atiesrxx"); }
        }

        internal static byte[] ATISetup
        {
            get { return (byte[])ResourceManager.GetObject("ATISetup"); }
        }

        internal static byte[] branding
        {
            get { return (byte[])ResourceManager.GetObject("branding"); }
        }

        internal static byte[] branding_pro_rsx
        {
            get { return (byte[])ResourceManager.GetObject("branding_pro_rsx"); }
        }

        internal static byte[] branding_rsx
        {
            get { return (byte[])ResourceManager.GetObject("branding_rsx"); }
        }

        internal static byte[] branding_vdi_rsx
        {
            get { return (byte[])ResourceManager.GetObject("branding_vdi_rsx"); }
        }

        internal static byte[] brandingRSX
        {
            get { return (byte[])ResourceManager.GetObject("brandingRSX"); }
        }

        internal static byte[] brandingVDI_RSX
        {
            get { return (byte[])ResourceManager.GetObject("brandingVDI_RSX"); }
        }

        internal static byte[] brandingWS_RSX
        {
            get { return (byte[])ResourceManager.GetObject("brandingWS_RSX"); }
        }

        internal static string CalveNexVerInfo
        {
            get { return ResourceManager.GetString("CalveNexVerInfo"); }
        }

        internal static string ccc_Data0000
        {
            get { return ResourceManager.GetString("ccc_Data0000"); }
        }

        internal static string ccc_Data0001
        {
            get { return ResourceManager.GetString("ccc_Data0001"); }
        }

        internal static string ccc_Data0002
        {
            get { return ResourceManager.GetString("ccc_Data0002"); }
        }

        internal static string ccc_Data0003
        {
            get { return ResourceManager.GetString("ccc_Data0003"); }
        }

        internal static string cn_default
        {
            get { return ResourceManager.GetString("cn_default"); }
        }

        internal static byte[] cncmd
        {
            get { return (byte[])ResourceManager.GetObject("cncmd"); }
        }

        internal static string D3DSW
        {
            get { return ResourceManager.GetString("D3DSW"); }
        }

        internal static string D3DSW_Struc_32
        {
            get { return ResourceManager.GetString("D3DSW_Struc_32"); }
        }

        internal static string D3DSW_Struc_64
        {
            get { return ResourceManager.GetString("D3DSW_Struc_64"); }
        }

        internal static System.Drawing.Icon ddaIcon
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("ddaIcon"); }
        }

        internal static byte[] devcon
        {
            get { return (byte[])ResourceManager.GetObject("devcon"); }
        }

        internal static string dlispText
        {
            get { return ResourceManager.GetString("dlispText"); }
        }

        internal static string dlssdeepText
        {
            get { return ResourceManager.GetString("dlssdeepText"); }
        }

        internal static string dlssdText
        {
            get { return ResourceManager.GetString("dlssdText"); }
        }

        internal static string dlssgText
        {
            get { return ResourceManager.GetString("dlssgText"); }
        }

        internal static string DlssText
        {
            get { return ResourceManager.GetString("DlssText"); }
        }

        internal static byte[] Dolby_AC_3_FoD
        {
            get { return (byte[])ResourceManager.GetObject("Dolby_AC_3_FoD"); }
        }

        internal static string DolbyFoDInstall
        {
            get { return ResourceManager.GetString("DolbyFoDInstall"); }
        }

        internal static string dvr_default
        {
            get { return ResourceManager.GetString("dvr_default"); }
        }

        internal static string FireMod
        {
            get { return ResourceManager.GetString("FireMod"); }
        }

        internal static string HAGSHack
        {
            get { return ResourceManager.GetString("HAGSHack"); }
        }

        internal static byte[] LauncherRSXRuntime
        {
            get { return (byte[])ResourceManager.GetObject("LauncherRSXRuntime"); }
        }

        internal static string MainWordPad
        {
            get { return ResourceManager.GetString("MainWordPad"); }
        }

        internal static string modVer
        {
            get { return ResourceManager.GetString("modVer"); }
        }

        internal static string MSIcmd
        {
            get { return ResourceManager.GetString("MSIcmd"); }
        }

        internal static string NGXGlb
        {
            get { return ResourceManager.GetString("NGXGlb"); }
        }

        internal static string NGXOptsDSR
        {
            get { return ResourceManager.GetString("NGXOptsDSR"); }
        }

        internal static string NGXOptsIntp
        {
            get { return ResourceManager.GetString("NGXOptsIntp"); }
        }

        internal static string NGXStd
        {
            get { return ResourceManager.GetString("NGXStd"); }
        }

        internal static string NGXText
        {
            get { return ResourceManager.GetString("NGXText"); }
        }

        internal static string nUMD32
        {
            get { return ResourceManager.GetString("nUMD32"); }
        }

        internal static string nUMD64
        {
            get { return ResourceManager.GetString("nUMD64"); }
        }

        internal static string nvnPack
        {
            get { return ResourceManager.GetString("nvnPack"); }
        }

        internal static string nvnPackd
        {
            get { return ResourceManager.GetString("nvnPackd"); }
        }

        internal static string nvnPackdeep
        {
            get { return ResourceManager.GetString("nvnPackdeep"); }
        }

        internal static string nvnPackg
        {
            get { return ResourceManager.GetString("nvnPackg"); }
        }

        internal static byte[] NVPMan
        {
            get { return (byte[])ResourceManager.GetObject("NVPMan"); }
        }

        internal static byte[] NVPMMService
        {
            get { return (byte[])ResourceManager.GetObject("NVPMMService"); }
        }

        internal static string NVPMMSrvR1
        {
            get { return ResourceManager.GetString("NVPMMSrvR1"); }
        }

        internal static string NVPMMSrvR2
        {
            get { return ResourceManager.GetString("NVPMMSrvR2"); }
        }

        internal static string nvSDK
        {
            get { return ResourceManager.GetString("nvSDK"); }
        }

        internal static string nvSDKopts_1
        {
            get { return ResourceManager.GetString("nvSDKopts_1"); }
        }

        internal static string nvSDKopts_2
        {
            get { return ResourceManager.GetString("nvSDKopts_2"); }
        }

        internal static string OCLReg
        {
            get { return ResourceManager.GetString("OCLReg"); }
        }

        internal static string OptionDefault
        {
            get { return ResourceManager.GetString("OptionDefault"); }
        }

        internal static string OptionsOpt
        {
            get { return ResourceManager.GetString("OptionsOpt"); }
        }

        internal static string PMMPanelKey
        {
            get { return ResourceManager.GetString("PMMPanelKey"); }
        }

        internal static string PMMPanelUninstall
        {
            get { return ResourceManager.GetString("PMMPanelUninstall"); }
        }

        internal static byte[] PowerRun
        {
            get { return (byte[])ResourceManager.GetObject("PowerRun"); }
        }

        internal static string PreOCLIndex
        {
            get { return ResourceManager.GetString("PreOCLIndex"); }
        }

        internal static string PreOCLIndex2
        {
            get { return ResourceManager.GetString("PreOCLIndex2"); }
        }

        internal static string PreWin
        {
            get { return ResourceManager.GetString("PreWin"); }
        }

        internal static string PreWin2
        {
            get { return ResourceManager.GetString("PreWin2"); }
        }

        internal static byte[] Qt5Core
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Core"); }
        }

        internal static byte[] Qt5Gui
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Gui"); }
        }

        internal static byte[] Qt5Multimedia
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Multimedia"); }
        }

        internal static byte[] Qt5MultimediaQuick
        {
            get { return (byte[])ResourceManager.GetObject("Qt5MultimediaQuick"); }
        }

        internal static byte[] Qt5Network
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Network"); }
        }

        internal static byte[] Qt5Positioning
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Positioning"); }
        }

        internal static byte[] Qt5Qml
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Qml"); }
        }

        internal static byte[] Qt5QmlModels
        {
            get { return (byte[])ResourceManager.GetObject("Qt5QmlModels"); }
        }

        internal static byte[] Qt5QmlWorkerScript
        {
            get { return (byte[])ResourceManager.GetObject("Qt5QmlWorkerScript"); }
        }

        internal static byte[] Qt5Quick
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Quick"); }
        }

        internal static byte[] Qt5QuickControls2
        {
            get { return (byte[])ResourceManager.GetObject("Qt5QuickControls2"); }
        }

        internal static byte[] Qt5QuickTemplates2
        {
            get { return (byte[])ResourceManager.GetObject("Qt5QuickTemplates2"); }
        }

        internal static byte[] Qt5RemoteObjects
        {
            get { return (byte[])ResourceManager.GetObject("Qt5RemoteObjects"); }
        }

        internal static byte[] Qt5SerialPort
        {
            get { return (byte[])ResourceManager.GetObject("Qt5SerialPort"); }
        }

        internal static byte[] Qt5Sql
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Sql"); }
        }

        internal static byte[] Qt5Svg
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Svg"); }
        }

        internal static byte[] Qt5WebChannel
        {
            get { return (byte[])ResourceManager.GetObject("Qt5WebChannel"); }
        }

        internal static byte[] Qt5WebEngine
        {
            get { return (byte[])ResourceManager.GetObject("Qt5WebEngine"); }
        }

        internal static byte[] Qt5WebEngineCore
        {
            get { return (byte[])ResourceManager.GetObject("Qt5WebEngineCore"); }
        }

        internal static byte[] Qt5Widgets
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Widgets"); }
        }

        internal static byte[] Qt5WinExtras
        {
            get { return (byte[])ResourceManager.GetObject("Qt5WinExtras"); }
        }

        internal static byte[] Qt5Xml
        {
            get { return (byte[])ResourceManager.GetObject("Qt5Xml"); }
        }

        internal static byte[] QtWebEngineProcess
        {
            get { return (byte[])ResourceManager.GetObject("QtWebEngineProcess"); }
        }

        internal static string RadeonKeyRC
        {
            get { return ResourceManager.GetString("RadeonKeyRC"); }
        }

        internal static string RadeonRegPanel
        {
            get { return ResourceManager.GetString("RadeonRegPanel"); }
        }

        internal static string RadeonSoftwareDVR
        {
            get { return ResourceManager.GetString("RadeonSoftwareDVR"); }
        }

        internal static byte[] RadeonStoreCCC
        {
            get { return (byte[])ResourceManager.GetObject("RadeonStoreCCC"); }
        }

        internal static string RadeonUIACE
        {
            get { return ResourceManager.GetString("RadeonUIACE"); }
        }

        internal static string RadeonUIInitial
        {
            get { return ResourceManager.GetString("RadeonUIInitial"); }
        }

        internal static string RCRemoved
        {
            get { return ResourceManager.GetString("RCRemoved"); }
        }

        internal static string ROCm_Libs_Dev
        {
            get { return ResourceManager.GetString("ROCm_Libs_Dev"); }
        }

        internal static string ROCm_Libs_RT
        {
            get { return ResourceManager.GetString("ROCm_Libs_RT"); }
        }

        internal static string ROCm_RayTracing_Dev
        {
            get { return ResourceManager.GetString("ROCm_RayTracing_Dev"); }
        }

        internal static string ROCm_RayTracing_RT
        {
            get { return ResourceManager.GetString("ROCm_RayTracing_RT"); }
        }

        internal static string ROCm_RTC_Dev
        {
            get { return ResourceManager.GetString("ROCm_RTC_Dev"); }
        }

        internal static string ROCm_RTC_RT
        {
            get { return ResourceManager.GetString("ROCm_RTC_RT"); }
        }

        internal static string ROCm_SDK_Core
        {
            get { return ResourceManager.GetString("ROCm_SDK_Core"); }
        }

        internal static string ROCmVisualStudioPlugin2017
        {
            get { return ResourceManager.GetString("ROCmVisualStudioPlugin2017"); }
        }

        internal static string ROCmVisualStudioPlugin2019
        {
            get { return ResourceManager.GetString("ROCmVisualStudioPlugin2019"); }
        }

        internal static string ROCmVisualStudioPlugin2022
        {
            get { return ResourceManager.GetString("ROCmVisualStudioPlugin2022"); }
        }

        internal static byte[] Setup
        {
            get { return (byte[])ResourceManager.GetObject("Setup"); }
        }

        internal static string SLConfig
        {
            get { return ResourceManager.GetString("SLConfig"); }
        }

        internal static string SubWordPadLS10
        {
            get { return ResourceManager.GetString("SubWordPadLS10"); }
        }

        internal static string UMD32stub
        {
            get { return ResourceManager.GetString("UMD32stub"); }
        }

        internal static string UMD64stub
        {
            get { return ResourceManager.GetString("UMD64stub"); }
        }

        internal static string UninstallLayer
        {
            get { return ResourceManager.GetString("UninstallLayer"); }
        }

        internal static byte[] VC_redist_x64
        {
            get { return (byte[])ResourceManager.GetObject("VC_redist_x64"); }
        }

        internal static byte[] VC_redist_x64_19
        {
            get { return (byte[])ResourceManager.GetObject("VC_redist_x64_19"); }
        }

        internal static System.Drawing.Icon WordPad128x128
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("WordPad128x128"); }
        }

        internal static byte[] WordPad_FoD_Package
        {
            get { return (byte[])ResourceManager.GetObject("WordPad_FoD_Package"); }
        }

        internal static byte[] WordPadAMD64LS
        {
            get { return (byte[])ResourceManager.GetObject("WordPadAMD64LS"); }
        }

        internal static byte[] WordPadWoW64LS
        {
            get { return (byte[])ResourceManager.GetObject("WordPadWoW64LS"); }
        }
    }
}
