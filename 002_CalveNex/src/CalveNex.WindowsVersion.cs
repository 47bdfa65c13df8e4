/*
 * Builds a display string for the running Windows release from the major version and build number
 * reported by OSCheckApp.OSVersion.GetOSVersion(), and releases the form's components on disposal.
 * For major version 10, the build number is tested against three separate ranges in sequence, and
 * each range can set both the OS label and a release name. When no range assigns a name, the
 * method falls back to the generic label plus the full version string.
 */
using System;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class CalveNex : Form
    {
        public string GetWindowsVersion()
        {
            // Stays empty unless one of the major-10 blocks below matches, and that emptiness is
            // what selects the fallback return at the end.
            var windowsVersion = string.Empty;

            var osName = "Windows OS";

            var majorVersion = OSCheckApp.OSVersion.GetOSVersion().Version.Major;
            var minorVersion = OSCheckApp.OSVersion.GetOSVersion().Version.Minor;
            var buildVersion = OSCheckApp.OSVersion.GetOSVersion().Version.Build;

            if (majorVersion == 10)
            {
                // Builds 19046 to 19535 match neither this range nor the next, so build 19500, for
                // example, returns "Windows OS Version" followed by the full version.
                if (buildVersion >= 10240 && buildVersion <= 19045)
                {
                    // Preset so that a build in range with no exact case below still gets a name.
                    windowsVersion = "Dev Build";
                    osName = "Windows 10";

                    switch (buildVersion)
                    {
                        case 10240:
                            windowsVersion = "1507";
                            break;
                        case 10586:
                            windowsVersion = "1511";
                            break;
                        case 14393:
                            windowsVersion = "1607";
                            break;
                        case 15063:
                            windowsVersion = "1703";
                            break;
                        case 16299:
                            windowsVersion = "1709";
                            break;
                        case 17134:
                            windowsVersion = "1803";
                            break;
                        case 17763:
                            windowsVersion = "1809";
                            break;
                        case 18362:
                            windowsVersion = "1903";
                            break;
                        case 18363:
                            windowsVersion = "1909";
                            break;
                        case 19041:
                            windowsVersion = "2004";
                            break;
                        case 19042:
                            windowsVersion = "20H2";
                            break;
                        case 19043:
                            windowsVersion = "21H1";
                            break;
                        case 19044:
                            windowsVersion = "21H2";
                            break;
                        case 19045:
                            windowsVersion = "22H2";
                            break;
                    }
                }

                // 20348 and 20349 are left out here so the block further down can label them
                // Windows 10 instead of Windows 11.
                if (buildVersion >= 19536 && buildVersion <= 27999 && buildVersion != 20348 && buildVersion != 20349)
                {
                    windowsVersion = "Dev Build";
                    osName = "Windows 11";

                    switch (buildVersion)
                    {
                        case 22000:
                            windowsVersion = "21H2";
                            break;
                        case 25398:
                            windowsVersion = "23H2";
                            break;
                    }

                    // These range checks run after the switch and can override it. Build 22621
                    // matches no case and becomes 22H2 here, while 22000 falls in no range and
                    // keeps 21H2. 25398 is excluded from the 24H2 range so that its switch value
                    // 23H2 survives.
                    if (buildVersion >= 22449 && buildVersion <= 22621)
                    {
                        windowsVersion = "22H2";
                    }

                    if (buildVersion >= 22631 && buildVersion <= 22635)
                    {
                        windowsVersion = "23H2";
                    }

                    if (buildVersion >= 25115 && buildVersion <= 26199 && buildVersion != 25398)
                    {
                        windowsVersion = "24H2";
                    }

                    if (buildVersion >= 26200 && buildVersion <= 26999)
                    {
                        windowsVersion = "25H2";
                    }

                    // Builds 27000 to 27999 fall through every named range and end as Dev Build. A
                    // build such as 22700 already holds Dev Build from the preset above.
                    if (buildVersion >= 27000)
                    {
                        windowsVersion = "Dev Build";
                    }
                }

                if (buildVersion == 20348 || buildVersion == 20349)
                {
                    windowsVersion = "Dev Build";
                    osName = "Windows 10";
                    switch (buildVersion)
                    {
                        case 20348:
                            windowsVersion = "21H2";
                            break;
                        case 20349:
                            windowsVersion = "22H2";
                            break;
                    }
                }
            }

            // Only major-10 builds that matched a range reach here with a name, so every other
            // major version uses the fallback.
            if (windowsVersion != string.Empty)
            {
                return osName + " Version " + windowsVersion;
            }

            return osName + " Version " + OSCheckApp.OSVersion.GetOSVersion().Version.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit disposal path, not when called with
            // disposing false. The base call still runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
