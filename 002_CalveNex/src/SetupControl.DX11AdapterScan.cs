/*
 * Applies graphics-driver tweaks for the setup form. It writes and clears a device-install block
 * policy for two hardware IDs, stops driver-related processes and replaces or deletes their files,
 * sets the GFGEnableAPI DWORD under the machine and user AMD DVR keys, and stages DX11 user-mode
 * driver files. GetGPUEnumServiceDX11 scans the PCI enum registry into GPUListDX11 and
 * GPUListPathID. GetDX11UMDSupport reads the first of those lists, and PauseToStartInstallDX11
 * reruns the scan before it decides whether to extract. Most steps swallow their own exceptions,
 * so a failed registry or file operation lets the rest of the sequence run and reports nothing.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Security.Principal;
using System.Security.AccessControl;
using Microsoft.Win32;
using CalveNex.Properties;
using System.IO.Compression;

namespace CalveNex
{
    public partial class SetupControl
    {
        /// <summary>
        /// Writes a device-install restriction policy under HKLM that lists two hardware IDs. It
        /// needs write access to HKLM; if creating any of the keys throws, the outer catch ends the
        /// method silently, and no partial list is reported.
        /// </summary>
        private void BlockedPCIBusID()
        {
            try
            {
                RegistryKey guid = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");

                RegistryKey guid2 = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions");

                // These three DWORDs switch the restriction on. A retroactive value of 0 applies
                // the block only to future installs and leaves devices that are already installed
                // alone.
                guid2.SetValue("DenyDeviceIDs", 1, RegistryValueKind.DWord);
                guid2.SetValue("DenyDeviceIDsEnabled", 1, RegistryValueKind.DWord);
                guid2.SetValue("DenyDeviceIDsRetroactive", 0, RegistryValueKind.DWord);
                // The subkey of the same name is deleted and then recreated, so entries from an
                // earlier run are cleared before the new list is written. A missing subkey makes
                // the delete throw, and that error is ignored.
                try
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions\DenyDeviceIDs");
                }
                catch { }

                RegistryKey guid3value = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions\DenyDeviceIDs");

                int i = 0;
                // A throwaway ComboBox serves only as an ordered list of IDs to write; it is never
                // shown.
                ComboBox DisPCIMMIOSink = new ComboBox();
                DisPCIMMIOSink.Items.Clear();

                DisPCIMMIOSink.Items.Add("ACPI\\PNP0A03");
                DisPCIMMIOSink.Items.Add("ACPI\\PNP0A08");


                if (DisPCIMMIOSink.Items.Count > 0)
                {
                    // Each ID is stored as a string value named by its index. With the two IDs,
                    // the result is values "0" and "1". A failure on one entry does not stop the
                    // next.
                    for (i = 0; i < DisPCIMMIOSink.Items.Count; i++)
                    {
                        int j = i;
                        try
                        {
                            guid3value.SetValue(j.ToString(), DisPCIMMIOSink.Items[i].ToString(), RegistryValueKind.String);
                        }
                        catch { }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Removes the whole DeviceInstall policy tree. This undoes BlockedPCIBusID together with
        /// any other values under that key. A missing key throws, and the catch ignores it.
        /// </summary>
        private void ResetPCIBusID()
        {
            try
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Acts on two checkboxes on their own. The DTO box replaces amdow.exe with the bundled
        /// resource. The ReLive box stops a set of processes and deletes the files listed in
        /// dvrFilesList and DelList.
        /// </summary>
        public void RadeonSettingsInstall()
        {
            if (disRadeonDTO.Checked)
            {
                // The process is stopped first because Windows will not delete or overwrite the
                // file of a running executable.
                KillApp("amdow.exe");


                // Delete & Write File
                if (File.Exists(@"C:\Program Files\AMD\CNext\CNext\amdow.exe"))
                {
                    try
                    {
                        File.Delete(@"C:\Program Files\AMD\CNext\CNext\amdow.exe");


                    }
                    catch { }
                }

                // Write File
                try
                {
                    // The write runs even if the delete above failed. If the file is still locked,
                    // this write also throws and is ignored.
                    File.WriteAllBytes(@"C:\Program Files\AMD\CNext\CNext\amdow.exe", Resources.amdow);


                }
                catch { }
            }
            // Every process that may hold the files below open is stopped before any deletion is
            // tried.
            if (disReLive.Checked)
            {
                KillApp("amdow.exe");
                KillApp("AMDRSServ.exe");
                KillApp("AMDRSSrcExt.exe");
                KillApp("CNCMD.exe");
                KillApp("MMLoadDrv.exe");
                KillApp("MMLoadDrvPXDiscrete.exe");
                KillApp("RadeonSettings.exe");
                KillApp("RadeonSoftware.exe");
                KillApp("RSServCmd.exe");
                KillApp("CPUMetricsServer.exe");

                // Each entry in the list is taken as a full file path. Missing files are skipped,
                // and a delete that fails is ignored.
                for (int i = 0; i < dvrFilesList.Items.Count; i++)
                {
                    if (File.Exists(dvrFilesList.Items[i].ToString()))
                    {
                        try
                        {
                            File.Delete(dvrFilesList.Items[i].ToString());
                        }
                        catch { }
                    }
                }

                for (int i = 0; i < DelList.Items.Count; i++)
                {
                    if (File.Exists(DelList.Items[i].ToString()))
                    {
                        try
                        {
                            File.Delete(DelList.Items[i].ToString());
                        }
                        catch { }
                    }
                }

                // When both boxes are checked, this branch also deletes the amdow.exe written by
                // the first block, along with AMDRSServ.exe.
                if (disRadeonDTO.Checked)
                {
                    // Delete File
                    if (File.Exists(@"C:\Program Files\AMD\CNext\CNext\amdow.exe"))
                    {
                        try
                        {
                            File.Delete(@"C:\Program Files\AMD\CNext\CNext\amdow.exe");
                        }
                        catch { }
                    }
                    if (File.Exists(@"C:\Program Files\AMD\CNext\CNext\AMDRSServ.exe"))
                    {
                        try
                        {
                            File.Delete(@"C:\Program Files\AMD\CNext\CNext\AMDRSServ.exe");
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Stops every running process whose name matches one of three installer names. The match
        /// ignores case, and ProcessName has no ".exe" suffix, so the names are compared without
        /// it.
        /// </summary>
        public void AMDTaskiller()
        {
            String uninstallProcessInstaller = "AMDSoftwareInstaller";
            String uninstallProcessInstaller2 = "RadeonInstaller";
            String uninstallProcessInstaller3 = "ATISetup";

            // The process list is read afresh for each name. A process that cannot be killed, for
            // example because it has already exited or access is denied, is skipped.
            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.ToLower().Equals(uninstallProcessInstaller.ToLower()))
                {
                    try
                    {
                        process.Kill();
                    }
                    catch { }
                }
            }

            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.ToLower().Equals(uninstallProcessInstaller2.ToLower()))
                {
                    try
                    {
                        process.Kill();
                    }
                    catch { }
                }
            }

            foreach (Process process in Process.GetProcesses())
            {
                if (process.ProcessName.ToLower().Equals(uninstallProcessInstaller3.ToLower()))
                {
                    try
                    {
                        process.Kill();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Makes sure GFGEnableAPI is 7 under both HKLM and HKCU SOFTWARE\AMD\DVR, and writes only
        /// the hive or hives that differ.
        /// </summary>
        public void GFGEnableAPIProcess()
        {
            try
            {
                RegistryKey GFGEnableAPI11 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\AMD\DVR");
                RegistryKey GFGEnableAPI12 = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\AMD\DVR");

                string APIGFGEA11 = string.Empty;
                string APIGFGEA12 = string.Empty;

                try
                {
                    // A missing key leaves GFGEnableAPI11 null, so GetValue throws and the catch
                    // keeps the empty string. A missing value makes Convert.ToString return an
                    // empty string. In both cases the result is not "7", so the value gets
                    // written.
                    APIGFGEA11 = Convert.ToString(GFGEnableAPI11.GetValue("GFGEnableAPI"));
                }
                catch { }

                try
                {
                    APIGFGEA12 = Convert.ToString(GFGEnableAPI12.GetValue("GFGEnableAPI"));
                }
                catch { }

                // The log lines appear only when at least one hive needs the change. The second
                // log line is written even if REG ADD failed, because its exit code is never
                // checked.
                if (APIGFGEA11 != "7" || APIGFGEA12 != "7")
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Fluid Motion Frames enable all API support Feature...\r\n");

                    if (APIGFGEA11 != "7")
                    {
                        try
                        {
                            // The REG ADD template is filled in by placeholder replacement. The
                            // result is REG ADD "HKEY_LOCAL_MACHINE\SOFTWARE\AMD\DVR" /f /v
                            // "GFGEnableAPI" /t REG_DWORD /d 7, and /f overwrites without a
                            // prompt.
                            string regvalue1 = "REG ADD \"REGVALUE\" /f /v \"GFGEnableAPI\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", @"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\DVR");
                            regvalue1 = regvalue1.Replace("REGNUMBER", "7");


                            Process p3 = new Process();

                            p3.StartInfo.UseShellExecute = false;
                            p3.StartInfo.CreateNoWindow = true;
                            p3.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            p3.StartInfo.FileName = "cmd.exe";
                            p3.StartInfo.Arguments = @"/c " + regvalue1;
                            p3.Start();
                            // WaitForExit makes the machine write finish before the user write
                            // starts and before the completion message is logged.
                            p3.WaitForExit();
                            p3.Close();

                        }
                        catch { }
                    }
                    if (APIGFGEA12 != "7")
                    {
                        try
                        {
                            // This is the same command aimed at HKEY_CURRENT_USER. It runs under
                            // the current process's user, so it writes to that user's hive.
                            string regvalue2 = "REG ADD \"REGVALUE\" /f /v \"GFGEnableAPI\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", @"HKEY_CURRENT_USER\SOFTWARE\AMD\DVR");
                            regvalue2 = regvalue2.Replace("REGNUMBER", "7");

                            Process p4 = new Process();

                            p4.StartInfo.UseShellExecute = false;
                            p4.StartInfo.CreateNoWindow = true;
                            p4.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            p4.StartInfo.FileName = "cmd.exe";
                            p4.StartInfo.Arguments = @"/c " + regvalue2;
                            p4.Start();
                            p4.WaitForExit();
                            p4.Close();

                        }
                        catch { }
                    }
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Fluid Motion Frames Feature enabled all API support！\r\n");
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills GPUListDX11 with names of supported AMD adapters and GPUListPathID with their
        /// device-instance paths, read from the PCI enum tree of ControlSet001. Both lists are
        /// cleared first, so a failed scan leaves them empty rather than stale.
        /// </summary>
        private void GetGPUEnumServiceDX11()
        {
            GPUListDX11.Items.Clear();
            GPUListPathID.Items.Clear();

            try
            {
                RegistryKey GPUEnumPCI = Registry.LocalMachine;

                // The key is opened read-only. If that open throws, the outer catch leaves both
                // lists empty.
                GPUEnumPCI = GPUEnumPCI.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI");

                // Each subkey is a PCI hardware ID. Only keys whose full path contains VEN_1002 or
                // VEN_10DE, in any case, are looked at further.
                foreach (string GPUEnumPCIDEV in GPUEnumPCI.GetSubKeyNames())
                {
                    GPUEnumPCI.OpenSubKey(GPUEnumPCIDEV);
                    if (GPUEnumPCI.OpenSubKey(GPUEnumPCIDEV).ToString().ToUpper().Contains("VEN_1002") ||
                        GPUEnumPCI.OpenSubKey(GPUEnumPCIDEV).ToString().ToUpper().Contains("VEN_10DE"))
                    {
                        RegistryKey GPUEnumPCIDEVname = Registry.LocalMachine;
                        // The device key is opened again from its full path with the
                        // HKEY_LOCAL_MACHINE\ prefix removed. That gives a handle whose subkeys
                        // are the device instances.
                        GPUEnumPCIDEVname = GPUEnumPCIDEVname.OpenSubKey(GPUEnumPCI.OpenSubKey(GPUEnumPCIDEV).ToString().Replace(@"HKEY_LOCAL_MACHINE\", ""));

                        foreach (string EnumSubkeyName in GPUEnumPCIDEVname.GetSubKeyNames())
                        {
                            RegistryKey EnumSubkeyNamePath1 = GPUEnumPCIDEVname.OpenSubKey(EnumSubkeyName);

                            string EnumSubkeyNamePath = string.Empty;

                            try
                            {
                                // Driver is read as "{class GUID}\index", for example
                                // "{4d36e968-e325-11ce-bfc1-08002be10318}\0000". If it is missing,
                                // the path stays empty and the instance is skipped.
                                EnumSubkeyNamePath = EnumSubkeyNamePath1.GetValue("Driver").ToString();
                            }
                            catch { }

                            if (EnumSubkeyNamePath != string.Empty)
                            {
                                // Only instances whose Driver value points into the display
                                // adapter setup class are inspected further.
                                if (EnumSubkeyNamePath.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    try
                                    {
                                        // Driver is appended to Control\Class to reach the driver
                                        // key, which holds ProviderName, InfSection and
                                        // D3DVendorName.
                                        RegistryKey GPUEnumServiceTool = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + EnumSubkeyNamePath);
                                        if (GPUEnumServiceTool != null)
                                        {

                                            string ProviderName = string.Empty;
                                            try
                                            {
                                                ProviderName = GPUEnumServiceTool.GetValue("ProviderName").ToString();
                                            }
                                            catch { }

                                            string InfSection = string.Empty;

                                            try
                                            {
                                                InfSection = GPUEnumServiceTool.GetValue("InfSection").ToString();
                                            }
                                            catch { }

                                            ComboBox GetGPUListNit = new ComboBox();


                                            try
                                            {
                                                // D3DVendorName is cast to a multi-string array. A
                                                // missing value or a value of another type throws,
                                                // and the temporary list is left empty.
                                                foreach (string GetGPUDisName in (string[])GPUEnumServiceTool.GetValue("D3DVendorName"))
                                                {
                                                    GetGPUListNit.Items.Add(GetGPUDisName.ToString());
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // The provider must be "AMD" in any case, or contain
                                            // "advanced micro devices". The InfSection must
                                            // exactly match one entry of the fixed list below; any
                                            // other section is ignored.
                                            if (ProviderName.ToUpper().Equals("AMD") || ProviderName.ToLower().Contains("advanced micro devices"))
                                            {
                                                try
                                                {
                                                    if (InfSection.ToLower().Equals("ati2mtag_navi14") ||
                                                        InfSection.ToLower().Equals("ati2mtag_navi10") ||
                                                        InfSection.ToLower().Equals("ati2mtag_navi21") ||
                                                        InfSection.ToLower().Equals("ati2mtag_navi22") ||
                                                        InfSection.ToLower().Equals("ati2mtag_navi23") ||
                                                        InfSection.ToLower().Equals("ati2mtag_navi24") ||
                                                        InfSection.ToLower().Equals("ati2mtag_rembrandt") ||
                                                        InfSection.ToLower().Equals("ati2mtag_raphael") ||
                                                        InfSection.ToLower().Equals("ati2mtag_dragonrange") ||
                                                        InfSection.ToLower().Equals("ati2mtag_mendocino") ||
                                                        InfSection.ToLower().Equals("ati2mtag_legacy") ||
                                                        InfSection.ToLower().Equals("ati2mtag_picasso2") ||
                                                        InfSection.ToLower().Equals("ati2mtag_picassoam4") ||
                                                        InfSection.ToLower().Equals("ati2mtag_picasso") ||
                                                        InfSection.ToLower().Equals("ati2mtag_ravenam4") ||
                                                        InfSection.ToLower().Equals("ati2mtag_raven") ||
                                                        InfSection.ToLower().Equals("ati2mtag_barcelo") ||
                                                        InfSection.ToLower().Equals("ati2mtag_renoiram4") ||
                                                        InfSection.ToLower().Equals("ati2mtag_renoir") ||
                                                        InfSection.ToLower().Equals("ati2mtag_cezanne") ||
                                                        InfSection.ToLower().Equals("ati2mtag_vega20") ||
                                                        InfSection.ToLower().Equals("ati2mtag_polaris10") ||
                                                        InfSection.ToLower().Equals("ati2mtag_polaris11") ||
                                                        InfSection.ToLower().Equals("ati2mtag_polaris12") ||
                                                        InfSection.ToLower().Equals("ati2mtag_r7500"))
                                                    {
                                                        if (GetGPUListNit.Items.Count > 0)
                                                        {
                                                            // Only the first D3DVendorName entry is used. It
                                                            // goes through GetUpperDirectory at level 1, and an
                                                            // empty result skips the device.
                                                            string GetGPUName = GetUpperDirectory(GetGPUListNit.Items[0].ToString(), 1);

                                                            if (GetGPUName != string.Empty)
                                                            {
                                                                // Each list drops its own duplicates. Two instances
                                                                // that give the same name add one name but two
                                                                // paths, so the lists need not line up by index.
                                                                if (!GPUListDX11.Items.Contains(GetGPUName))
                                                                {
                                                                    GPUListDX11.Items.Add(GetGPUName);
                                                                }


                                                                if (EnumSubkeyNamePath.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                                                {
                                                                    string str = GPUEnumPCIDEVname.OpenSubKey(EnumSubkeyName).ToString();


                                                                    // The stored path is relative to the Enum key, for
                                                                    // example "PCI\VEN_1002&DEV_xxxx\yyyy". That is the
                                                                    // form GetUMDDriver expects.
                                                                    if (!GPUListPathID.Items.Contains(str.Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\",
                                                                        string.Empty)))
                                                                    {
                                                                        GPUListPathID.Items.Add(str.Replace
                                                                            (@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\",
                                                                            string.Empty));
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns an Enum-relative instance path into the full registry path of its driver class
        /// key. For example, Driver "{…}\0001" gives
        /// "HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Class\{…}\0001". A missing key or
        /// Driver value returns an empty string.
        /// </summary>
        public string GetUMDDriver(string umd)
        {
            string umddatas = string.Empty;
            try
            {
                RegistryKey GPUEnumPCI = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + umd);
                if (GPUEnumPCI != null)
                {
                    try
                    {
                        umddatas = Convert.ToString(GPUEnumPCI.GetValue("Driver"));
                    }
                    catch { }
                }
            }
            catch { }

            if (umddatas != string.Empty)
            {
                return @"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Class\" + umddatas;
            }

            return string.Empty;
        }

        /// <summary>
        /// Reports only what the last GetGPUEnumServiceDX11 run left in GPUListDX11. It returns
        /// false if no scan has run or if the last one found nothing.
        /// </summary>
        public bool GetDX11UMDSupport()
        {
            if (GPUListDX11.Items.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Runs the scan and clears DirRootDX11. Only if a supported adapter is found does it stage
        /// the helper and the DX11 archive and extract it. EnabledDX11 is true only after that
        /// branch has finished.
        /// </summary>
        public void PauseToStartInstallDX11()
        {
            EnabledDX11 = false;
            ReTryLimit = 3822;

            if (InstallDX11UMD.Checked)
            {
                // The scan runs here, so the decision below uses the current registry state and
                // not the result of an earlier scan.
                GetGPUEnumServiceDX11();

                // The target folder is removed first, so the extraction starts from an empty
                // directory. If the removal fails, the old contents stay.
                if (Directory.Exists(DirRootDX11.Text))
                {
                    try
                    {
                        Directory.Delete(DirRootDX11.Text, true);
                    }
                    catch { }
                }

                if (GPUListDX11.Items.Count > 0)
                {
                    // Process Enable
                    EnabledDX11 = false;
                    // The close button is turned off and the progress timers are paused while the
                    // files are written and extracted. The saved InstallProgressCount is put back
                    // afterwards, so the progress value is the same after extraction as before it.
                    CLOSEBtn.Enabled = false;
                    NoClosing = true;
                    CloneInstallValue = InstallProgressCount;
                    ProcessTimer.Stop();
                    SyncProgress.Stop();


                    if (!Directory.Exists(@"C:\ProgramData\drRun2"))
                    {
                        try
                        {
                            Directory.CreateDirectory(@"C:\ProgramData\drRun2");
                        }
                        catch { }
                    }

                    // Write UMD
                    try
                    {
                        // The PowerRun.exe resource is written to its own ProgramData folder. If
                        // the folder could not be created, this write fails silently.
                        File.WriteAllBytes(@"C:\ProgramData\drRun2\PowerRun.exe", Resources.PowerRun);
                    }
                    catch { }

                    try
                    {
                        Directory.CreateDirectory(DirRootDX11.Text);
                        // The archive resource is written into the freshly created target folder
                        // and extracted into that same folder.
                        File.WriteAllBytes(DirRootDX11.Text + @"\atidxumd.zip", Resources.atidxumd);
                    }
                    catch { }

                    // Both counters are reset to 0 just before DecompressionUtilityTool runs, so
                    // values from an earlier extraction do not carry over.
                    ZipValue = 0;
                    ZipMaxValue = 0;

                    DecompressionUtilityTool(DirRootDX11.Text + @"\atidxumd.zip", DirRootDX11.Text, false);

                    // Process Clear
                    InstallProgressCount = CloneInstallValue;
                    // The timers restart and EnabledDX11 is set only after the extraction call
                    // returns.
                    ProcessTimer.Start();
                    SyncProgress.Start();
                    EnabledDX11 = true;
                }
            }
        }
    }
}
