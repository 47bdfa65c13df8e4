using System;
using System.Runtime.InteropServices;

namespace OSCheckApp
{
    /// <summary>
    /// The real Windows version. Environment.OSVersion is capped at 6.2 for programs without a
    /// Windows 10 manifest, so the version is read from ntdll's RtlGetVersion, which is not. Where
    /// that call is not available, Environment.OSVersion is returned as it is.
    /// </summary>
    public static class OSVersion
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RTL_OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public ushort wServicePackMajor;
            public ushort wServicePackMinor;
            public ushort wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        [DllImport("ntdll.dll", EntryPoint = "RtlGetVersion")]
        private static extern int RtlGetVersion(ref RTL_OSVERSIONINFOEX versionInfo);

        public static OperatingSystem GetOSVersion()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                try
                {
                    RTL_OSVERSIONINFOEX info = new RTL_OSVERSIONINFOEX();
                    info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(RTL_OSVERSIONINFOEX));
                    // 0 is STATUS_SUCCESS.
                    if (RtlGetVersion(ref info) == 0)
                    {
                        return new OperatingSystem(PlatformID.Win32NT, new Version(info.dwMajorVersion, info.dwMinorVersion, info.dwBuildNumber, 0));
                    }
                }
                catch { }
            }
            return Environment.OSVersion;
        }
    }
}
