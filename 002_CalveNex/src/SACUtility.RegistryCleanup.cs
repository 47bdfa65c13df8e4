/*
 * Removes registry entries, scheduled tasks, notification-area records and folders that
 * graphics-driver software leaves behind, and holds the form handlers that drive this cleanup. The
 * registry cleanups share one pattern: open a root key, enumerate its subkeys, read one string
 * value from each, collect the full paths of subkeys whose value contains a target fragment into
 * an in-memory ComboBox, then pass each path to KillReg, which runs reg.exe delete.
 * CleanupTaskScheduler follows the same pattern over the task cache but deletes through
 * schtasks.exe. The remaining members store settings under HKLM\SOFTWARE\CalveNex, refresh control
 * state in RedectBtn_Click and route the three cleanup buttons through SACUninstallCommandLine.
 * Exceptions are swallowed almost everywhere, so a missing key, value or file skips that item and
 * never stops the caller.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SACUtility : Form
    {
        /// <summary>
        /// Scans three registry roots for entries that match the user's name list, deletes every
        /// match, then removes one service and a fixed set of keys. A subkey matches when its
        /// ProductName or DisplayName contains any UserDataCombobox item, ignoring case. For the
        /// two Uninstall roots, a subkey also matches when that name contains a fixed fragment.
        /// Each root is scanned and cleaned fully before the next root is opened.
        /// </summary>
        public void CleanupAMDSettings()
        {
            bool RunNext = true;
            // These ComboBoxes are never shown. They act as lists of full key paths, one per root,
            // and Items.Contains keeps each path from being added twice.
            ComboBox MSIResult = new ComboBox();
            ComboBox MSIResult2 = new ComboBox();
            ComboBox MSIResult3 = new ComboBox();
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                // If this key is missing, OpenSubKey returns null and GetSubKeyNames throws into
                // the outer catch, so the root is skipped. An exception part way through the loop
                // also ends the scan, but paths already collected are still deleted below.
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Classes\\Installer\\Products", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        // A missing ProductName makes GetValue return null and ToString throw,
                        // which leaves the name empty. An empty name can only match an empty list
                        // item. An empty item, however, would match every subkey.
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("ProductName").ToString(); } catch { }
                        for (int i = 0; i < UserDataCombobox.Items.Count; i++)
                        {
                            // RegistryKey.ToString returns the full key name, such as
                            // HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Installer\Products\<subkey>,
                            // which is the form reg.exe accepts. Example: the name "Foo Bar Tool"
                            // and the item "BAR" lower-case to "foo bar tool" and "bar", so the
                            // key matches.
                            if (AnotherSubKeyName.ToLower().Contains(UserDataCombobox.Items[i].ToString().ToLower()) &&
                                !MSIResult.Items.Contains(rsKey.OpenSubKey(SubN).ToString()))
                            { MSIResult.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                        }
                    }
                }
            }
            catch { }
            // Deletion waits until the enumeration of this root is finished, so no key under the
            // open rsKey is removed while its subkey names are being walked.
            if (MSIResult.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult.Items.Count; i++)
                {
                    KillReg(MSIResult.Items[i].ToString());
                }
            }
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                // This is the native-view uninstall list, and here the name comes from DisplayName
                // instead of ProductName.
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("DisplayName").ToString(); } catch { }
                        // This fixed fragment is checked alongside every list item with OR. A
                        // subkey can match even when UserDataCombobox is empty, although the loop
                        // below then never runs and nothing is added.
                        string RadeonNameNewType = "AMD Software";
                        for (int i = 0; i < UserDataCombobox.Items.Count; i++)
                        {
                            if (AnotherSubKeyName.ToLower().Contains(UserDataCombobox.Items[i].ToString().ToLower()) || AnotherSubKeyName.ToLower().Contains(RadeonNameNewType.ToLower()))
                            {
                                // Without this check, a subkey that matches several list items, or
                                // both an item and the fragment, would be queued once per match.
                                if (!MSIResult2.Items.Contains(rsKey.OpenSubKey(SubN).ToString()))
                                { MSIResult2.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                            }
                        }
                    }
                }
            }
            catch { }
            if (MSIResult2.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult2.Items.Count; i++)
                {
                    KillReg(MSIResult2.Items[i].ToString());
                }
            }
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                // This is the 32-bit registry view of the same uninstall list, so entries written
                // by 32-bit installers are also found.
                rsKey = rsKey.OpenSubKey("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("DisplayName").ToString(); } catch { }
                        string RadeonNameNewType = "AMD Software";
                        for (int i = 0; i < UserDataCombobox.Items.Count; i++)
                        {
                            if (AnotherSubKeyName.ToLower().Contains(UserDataCombobox.Items[i].ToString().ToLower()) || AnotherSubKeyName.ToLower().Contains(RadeonNameNewType.ToLower()))
                            {
                                if (!MSIResult3.Items.Contains(rsKey.OpenSubKey(SubN).ToString()))
                                { MSIResult3.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                            }
                        }
                    }
                }
            }
            catch { }
            if (MSIResult3.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult3.Items.Count; i++)
                {
                    KillReg(MSIResult3.Items[i].ToString());
                }
            }
            // ServiceUninstall is called with the service name before the service's keys are
            // deleted from both ControlSet001 and CurrentControlSet. KillReg ignores reg.exe's
            // result, so any fixed path below that does not exist is simply passed over.
            ServiceUninstall("AUEPLauncher");
            KillReg(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\AUEPLauncher");
            KillReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\AUEPLauncher");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Classes\CLSID\{860BB310-5D01-11d0-BD3B-00A0C911CE86}\Instance\{99621C9D-7C66-4B70-86D1-E0CE7A8D7463}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\WOW6432Node\Classes\CLSID\{99621C9D-7C66-4B70-86D1-E0CE7A8D7463}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\WOW6432Node\CLSID\{860BB310-5D01-11d0-BD3B-00A0C911CE86}\Instance\{99621C9D-7C66-4B70-86D1-E0CE7A8D7463}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\WOW6432Node\CLSID\{99621C9D-7C66-4B70-86D1-E0CE7A8D7463}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\CLSID\{860BB310-5D01-11d0-BD3B-00A0C911CE86}\Instance\{99621C9D-7C66-4B70-86D1-E0CE7A8D7463}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\Installer\Products\6AE42E8DB7080D84686D9A5C7EB4F8C2");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\CLSID\{99621C9D-7C66-4B70-86D1-E0CE7A8D7463}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{D8E24EA6-807B-48D0-86D6-A9C5E74B8F2C}");
            // reg.exe runs under the same account as this process, so this HKEY_CURRENT_USER path
            // refers to that account's hive.
            KillReg(@"HKEY_CURRENT_USER\Software\AMD\AMD Privacy View");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\AMDPrivacyView");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\AMD Catalyst Install Manager");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{70264FE2-C97B-4BD7-A733-8CF3C7F67164}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{8C8AEA2F-7AC4-4A41-B79B-B1B82C08F947}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{DF5D5812-3A34-4D82-8315-8116E122EF1C}");
        }
        /// <summary>
        /// Deletes installer-product and uninstall entries whose name contains one fixed fragment,
        /// then clears a compatibility-layer value and two settings keys. Unlike
        /// CleanupAMDSettings, it uses no user list and has no Contains check. Each subkey is
        /// visited once per root, so a path can still be queued only once.
        /// </summary>
        public void CleanupAMDInstallManager()
        {
            bool RunNext = true;
            ComboBox MSIResult = new ComboBox();
            ComboBox MSIResult2 = new ComboBox();
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                // A missing root key throws into the catch, and that whole root is skipped.
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Classes\\Installer\\Products", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("ProductName").ToString(); } catch { }
                        string RadeonNameNewType = "AMD Install Manager";
                        // The comparison ignores case because both sides are lower-cased. Subkeys
                        // without ProductName keep an empty name and never match.
                        if (AnotherSubKeyName.ToLower().Contains(RadeonNameNewType.ToLower())) { MSIResult.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                    }
                }
            }
            catch { }
            if (MSIResult.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult.Items.Count; i++)
                {
                    KillReg(MSIResult.Items[i].ToString());
                }
            }
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("DisplayName").ToString(); } catch { }
                        string RadeonNameNewType = "AMD Install Manager";
                        // Matches found in this second root go into a separate list and are
                        // deleted after the first root's matches.
                        if (AnotherSubKeyName.ToLower().Contains(RadeonNameNewType.ToLower())) { MSIResult2.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                    }
                }
            }
            catch { }
            if (MSIResult2.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult2.Items.Count; i++)
                {
                    KillReg(MSIResult2.Items[i].ToString());
                }
            }
            string AMDInstallManagerPath = @"C:\Program Files\AMD\AMDInstallManager\AMDInstallManager.exe";
            // Compatibility layers are stored with the program's full path as the value name.
            // CreateSubKey opens the Layers key, creating it if needed. DeleteValue with true
            // throws when the value is absent, and the catch ignores that.
            try { Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\AppCompatFlags\Layers").DeleteValue(AMDInstallManagerPath, true); } catch { }
            KillReg(@"HKEY_CURRENT_USER\Software\AMD\AMDInstallManager");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\AMDInstallManager");
        }
        /// <summary>
        /// Same two-root scan-and-delete as CleanupAMDInstallManager, using a different fixed name
        /// fragment and no extra fixed keys.
        /// </summary>
        public void CleanupAMDChat()
        {
            bool RunNext = true;
            ComboBox MSIResult = new ComboBox();
            ComboBox MSIResult2 = new ComboBox();
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Classes\\Installer\\Products", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("ProductName").ToString(); } catch { }
                        string RadeonNameNewType = "AMD Chat";
                        if (AnotherSubKeyName.ToLower().Contains(RadeonNameNewType.ToLower())) { MSIResult.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                    }
                }
            }
            catch { }
            if (MSIResult.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult.Items.Count; i++)
                {
                    KillReg(MSIResult.Items[i].ToString());
                }
            }
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("DisplayName").ToString(); } catch { }
                        string RadeonNameNewType = "AMD Chat";
                        if (AnotherSubKeyName.ToLower().Contains(RadeonNameNewType.ToLower())) { MSIResult2.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                    }
                }
            }
            catch { }
            if (MSIResult2.Items.Count > 0)
            {
                for (int i = 0; i < MSIResult2.Items.Count; i++)
                {
                    KillReg(MSIResult2.Items[i].ToString());
                }
            }
        }
        /// <summary>
        /// Deletes the current user's notification-area icon records whose ExecutablePath contains
        /// any of three path fragments, ignoring case. Each record is a subkey of Control
        /// Panel\NotifyIconSettings, and the whole subkey is removed through KillReg.
        /// </summary>
        public void CleanupAMDNotifyIconSettings()
        {
            bool RunNext = true;
            ComboBox NotifyIconSettingsResult = new ComboBox();
            try
            {
                RegistryKey rsKey = Registry.CurrentUser;
                rsKey = rsKey.OpenSubKey("Control Panel\\NotifyIconSettings", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        // Records without ExecutablePath keep an empty string and match none of
                        // the fragments, because every fragment is non-empty.
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("ExecutablePath").ToString(); } catch { }
                        string RadeonSettingsPatch1Type = "\\AMD\\CNext\\CNext\\RadeonSoftware.exe";
                        string RadeonSettingsPatch2Type = "\\AMD\\CNext\\CNext\\RadeonSettings.exe";
                        string RadeonSettingsPatch3Type = "\\AMD\\AMDInstallManager\\AMDInstallManager.exe";
                        // Each fragment begins with a backslash, so only a path segment that
                        // starts at a folder boundary matches. For example, "c:\x\setup.exe"
                        // contains "\setup.exe" but "c:\x\mysetup.exe" does not.
                        if (AnotherSubKeyName.ToLower().Contains(RadeonSettingsPatch1Type.ToLower()) ||
                            AnotherSubKeyName.ToLower().Contains(RadeonSettingsPatch2Type.ToLower()) ||
                            AnotherSubKeyName.ToLower().Contains(RadeonSettingsPatch3Type.ToLower()))
                        { NotifyIconSettingsResult.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                    }
                }
            }
            catch { }
            if (NotifyIconSettingsResult.Items.Count > 0)
            {
                for (int i = 0; i < NotifyIconSettingsResult.Items.Count; i++)
                {
                    KillReg(NotifyIconSettingsResult.Items[i].ToString());
                }
            }
        }
        /// <summary>
        /// Same notification-area cleanup as CleanupAMDNotifyIconSettings, matching ExecutablePath
        /// against two other executable-name fragments.
        /// </summary>
        public void CleanupNVIDIANotifyIconSettings()
        {
            bool RunNext = true;
            ComboBox NotifyIconSettingsResult = new ComboBox();
            try
            {
                RegistryKey rsKey = Registry.CurrentUser;
                rsKey = rsKey.OpenSubKey("Control Panel\\NotifyIconSettings", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string AnotherSubKeyName = string.Empty;
                        try { AnotherSubKeyName = AnotherSubKey.GetValue("ExecutablePath").ToString(); } catch { }
                        string RadeonSettingsPatch1Type = "\\NVDisplay.Container.exe";
                        string RadeonSettingsPatch2Type = "\\NVIDIA Broadcast.exe";
                        // Each fragment is a backslash followed by a file name, so any folder
                        // ending in that exact file name matches.
                        if (AnotherSubKeyName.ToLower().Contains(RadeonSettingsPatch1Type.ToLower()) ||
                            AnotherSubKeyName.ToLower().Contains(RadeonSettingsPatch2Type.ToLower()))
                        { NotifyIconSettingsResult.Items.Add(rsKey.OpenSubKey(SubN).ToString()); }
                    }
                }
            }
            catch { }
            if (NotifyIconSettingsResult.Items.Count > 0)
            {
                for (int i = 0; i < NotifyIconSettingsResult.Items.Count; i++)
                {
                    KillReg(NotifyIconSettingsResult.Items[i].ToString());
                }
            }
        }
        /// <summary>
        /// Deletes scheduled tasks whose cache entry names a given vendor as author. The author
        /// name defaults to one vendor string and switches to the other only when GPUHowDo equals
        /// "NVIDIA" exactly, with case counted. Task paths are read from the registry task cache,
        /// de-duplicated, and each one is deleted through UninstallTaskScheduler.
        /// </summary>
        public void CleanupTaskScheduler(string GPUHowDo)
        {
            bool RunNext = true;
            string UninstallNamesP = "Advanced Micro Devices";
            if (GPUHowDo.Equals("NVIDIA")) { UninstallNamesP = "NVIDIA Corporation"; }
            ComboBox TaskSchedulerTXT = new ComboBox();
            try
            {
                RegistryKey rsKey = Registry.LocalMachine;
                // The cache is opened read-only because tasks are removed through schtasks.exe,
                // not by editing these keys.
                rsKey = rsKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks", RegistryKeyPermissionCheck.ReadSubTree);
                string[] subNames = rsKey.GetSubKeyNames();
                foreach (string SubN in subNames)
                {
                    if (RunNext)
                    {
                        // Create Another SubKey
                        RegistryKey AnotherSubKey = rsKey.OpenSubKey(SubN);
                        string InstallerDisplayName = string.Empty;
                        string TaskSchedulerTXTtemp = string.Empty;
                        // Author and Path are read independently. A missing value leaves that
                        // string empty, and the filter below then rejects the task.
                        try { InstallerDisplayName = AnotherSubKey.GetValue("Author").ToString(); } catch { }
                        try { TaskSchedulerTXTtemp = AnotherSubKey.GetValue("Path").ToString(); } catch { }
                        if (TaskSchedulerTXTtemp != string.Empty && !string.IsNullOrWhiteSpace(TaskSchedulerTXTtemp) && !string.IsNullOrEmpty(TaskSchedulerTXTtemp))
                        {
                            try
                            {
                                // A leading backslash is dropped, so "\Folder\Task" becomes
                                // "Folder\Task" before it is passed to schtasks /tn. Paths without
                                // the backslash are kept as they are.
                                if (TaskSchedulerTXTtemp.Substring(0, 1) == "\\")
                                { TaskSchedulerTXTtemp = TaskSchedulerTXTtemp.Substring(1, TaskSchedulerTXTtemp.Length - 1); }
                            }
                            catch { }
                        }
                        // Besides containing the vendor name, the author may be at most four
                        // characters longer than it. For a name of length 18, authors of up to 22
                        // characters pass, so a longer author string that only happens to include
                        // the name is rejected.
                        if (TaskSchedulerTXTtemp != string.Empty && !string.IsNullOrWhiteSpace(TaskSchedulerTXTtemp) && !string.IsNullOrEmpty(TaskSchedulerTXTtemp) &&
                            InstallerDisplayName.ToLower().Contains(UninstallNamesP.ToLower()) && InstallerDisplayName.Length <= UninstallNamesP.Length + 4 &&
                            !TaskSchedulerTXT.Items.Contains(TaskSchedulerTXTtemp))
                        { TaskSchedulerTXT.Items.Add(TaskSchedulerTXTtemp); }
                    }
                }
            }
            catch { }
            if (TaskSchedulerTXT.Items.Count > 0)
            {
                for (int i = 0; i < TaskSchedulerTXT.Items.Count; i++)
                {
                    // The tasks are deleted one after another, and each deletion waits up to one
                    // second.
                    UninstallTaskScheduler(TaskSchedulerTXT.Items[i].ToString());
                }
            }
        }
        /// <summary>
        /// Runs schtasks /delete /tn "&lt;name&gt;" /f with no window. Any double quotes are first
        /// removed from the name so that it stays inside one quoted argument. The wait is capped at
        /// one second, and the exit code is not checked. The log line is appended even when
        /// starting the process fails, for example "[14:05:09] Task Scheduler Uninstall:
        /// Folder\Task".
        /// </summary>
        private void UninstallTaskScheduler(string TaskSchedulerKey)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%WINDIR%\SYSTEM32\SCHTASKS.EXE");
                proc.StartInfo.Arguments = @"/delete /tn """ + TaskSchedulerKey.Replace("\"", string.Empty) + @""" /f";
                proc.Start();
                proc.WaitForExit(1000);
                proc.Close();
            }
            catch { }
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Task Scheduler Uninstall: " + TaskSchedulerKey + "\r\n");
        }
        private void NVClean_Click(object sender, EventArgs e)
        { SACUninstallCommandLine(NVIDIAPowerManagementCleanup.Name); }
        /// <summary>
        /// Disables the form, runs the service cleanup, pauses one second, then runs the second
        /// cleanup with msg passed through. The form is re-enabled only after both calls return.
        /// </summary>
        public void UninstallPMMSoftwareSub(bool msg)
        {
            this.Focus(); this.Enabled = false;
            CalveNexSubMode.CleanNVPMMService();
            Thread.Sleep(1000); this.Focus();
            CalveNexSubMode.CleanNVPMMan(msg);
            this.Enabled = true;
        }
        private void RADComClr_Click(object sender, EventArgs e)
        { SACUninstallCommandLine(AMDRadeonSoftwareCleanup.Name); }
        /// <summary>
        /// ButtonType is compared with control names as exact strings, and any other value does
        /// nothing. The power-management branch runs only when at least one of two driver-store
        /// files exists, so a second request after a successful removal is a no-op.
        /// </summary>
        public void SACUninstallCommandLine(string ButtonType)
        {
            if (ButtonType == "AMDRadeonSoftwareCleanup") { RunCleanFastModeRad(); }
            else if (ButtonType == "GeForceExperienceCleanup") { RunCleanupGFE(); }
            else if (ButtonType == "NVIDIAPowerManagementCleanup")
            {
                if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") ||
                    File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    this.Enabled = false;
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Uninstalling NVIDIA Power Management!\r\n");
                    // In single mode the local routine runs. Otherwise the call goes to the
                    // calveNex instance.
                    if (!SingleMode) { calveNex.UninstallPMMSoftware(true); }
                    else { UninstallPMMSoftwareSub(true); }
                    // Refreshing here re-checks the driver-store files, which updates the cleanup
                    // button's Enabled state to match the files now on disk.
                    RedectBtn_Click(null, null);
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Successfully uninstalled NVIDIA Power Management!\r\n");
                    // The log is saved only on this branch, after both timestamped lines have been
                    // written to the output box.
                    SaveSACUtilityLog("NVIDIA-Power-Management");
                    this.Enabled = true;
                }
            }
        }
        private void CleanAllTemp_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The form stays disabled during the delete call and the three-second pause, and
            // RedectBtn_Click then rebuilds the pending-file list.
            CleanDeleteFile(3);
            Thread.Sleep(3000);
            RedectBtn_Click(null, null);
            this.Enabled = true;
        }
        private void NVCPUninstall_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored as a DWORD under HKLM\SOFTWARE\CalveNex. A failed write is
            // ignored, so the checkbox and the stored value can differ.
            if (NVCPUninstall.Checked)
            { try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVCPUninstall", 1, RegistryValueKind.DWord); } catch { } }
            else { try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVCPUninstall", 0, RegistryValueKind.DWord); } catch { } }
        }
        /// <summary>
        /// Returns true only when HKLM\SOFTWARE\CalveNex\NVCPUninstall converts to exactly 1. A
        /// missing key gives false. A missing value converts to 0 and also gives false. A value
        /// that cannot be converted, such as a non-numeric string, throws and returns false.
        /// </summary>
        public bool GetNVCPUninstall()
        {
            try
            {
                int NVCPUninstallCode = 0;
                RegistryKey GPUs = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (GPUs == null) { return false; }
                try { NVCPUninstallCode = Convert.ToInt32(GPUs.GetValue("NVCPUninstall")); }
                catch (Exception) { return false; }
                if (NVCPUninstallCode != 1) { return false; }
                return true;
            }
            catch (Exception)
            { return false; }
        }
        private void CleanGFEBtn_Click(object sender, EventArgs e)
        { SACUninstallCommandLine(GeForceExperienceCleanup.Name); }
        /// <summary>
        /// Locks the main controls, resets the run state and starts GFEKillTimer. The method does
        /// no cleanup itself, so the work follows from the timer's ticks. StopRun is cleared here
        /// so that CloseBtn_Click can later set it to request a cancel.
        /// </summary>
        public void RunCleanupGFE()
        {
            GPUDevGP.Enabled =
            GPUType.Enabled =
            MoreGP.Enabled = UninstallBtn.Enabled =
            CloseBtn.Enabled = false;
            // CloseBtn.Text doubles as a mode flag. CloseBtn_Click closes the form only for its
            // two close captions, so these cancel captions make a click request a stop instead.
            if (Lang == "繁體中文") { CloseBtn.Text = "取消"; }
            else { CloseBtn.Text = "Cancel"; }
            StopRun = false;
            GPURemNum = 0; NVCleanAll = false;
            CloseBtn.Enabled = false;
            GFEKillTimer.Start();
        }
        private void AMDRadeonSoftwareCleanup_MouseMove(object sender, MouseEventArgs e)
        {
            // The label turns red only while the button is enabled. A disabled button leaves the
            // label in the normal text colour.
            if (AMDRadeonSoftwareCleanup.Enabled) { RadsoftLb.ForeColor = Color.Red; }
            else { RadsoftLb.ForeColor = SystemColors.ControlText; }
        }
        private void AMDRadeonSoftwareCleanup_MouseLeave(object sender, EventArgs e)
        { RadsoftLb.ForeColor = SystemColors.ControlText; }
        private void GeForceExperienceCleanup_MouseMove(object sender, MouseEventArgs e)
        {
            if (GeForceExperienceCleanup.Enabled) { GFELb.ForeColor = Color.Red; }
            else { GFELb.ForeColor = SystemColors.ControlText; }
        }
        private void GeForceExperienceCleanup_MouseLeave(object sender, EventArgs e)
        { GFELb.ForeColor = SystemColors.ControlText; }
        private void NVIDIAPowerManagementCleanup_MouseMove(object sender, MouseEventArgs e)
        {
            if (NVIDIAPowerManagementCleanup.Enabled) { NVPMMLb.ForeColor = Color.Red; }
            else { NVPMMLb.ForeColor = SystemColors.ControlText; }
        }
        private void NVIDIAPowerManagementCleanup_MouseLeave(object sender, EventArgs e)
        { NVPMMLb.ForeColor = SystemColors.ControlText; }
        /// <summary>
        /// Runs taskkill /im "&lt;name&gt;" /f and waits for it with no time limit. Quotes are
        /// removed from the image name first, and every process with that image name is ended
        /// regardless of where it runs from.
        /// </summary>
        public static void KillApp(string ProgramName)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%WINDIR%\SYSTEM32\TASKKILL.EXE");
                proc.StartInfo.Arguments = @"/im """ + ProgramName.Replace("\"", string.Empty) + @""" /f";
                proc.Start();
                proc.WaitForExit();
                proc.Close();
            }
            catch { }
        }
        /// <summary>
        /// Rescans state after a cleanup. It refreshes the GPU list and relists the *.delete files
        /// in MoveTarget. It stores WURunDelete as MoveTarget when such files exist, or as an empty
        /// string when none exist. It enables the power-management button only if one of its
        /// driver-store files is present.
        /// </summary>
        private void RedectBtn_Click(object sender, EventArgs e)
        {
            GetGPUEnumService();
            DSTemp.Items.Clear();
            // An error while enumerating, such as a missing MoveTarget folder, leaves the list
            // empty, which is then treated the same as no pending files.
            try { foreach (string Dir in Directory.EnumerateFiles(MoveTarget, "*.delete")) { DSTemp.Items.Add(Dir.ToString()); } } catch { }
            if (DSTemp.Items.Count == 0)
            {
                DSTemp.Enabled = CleanAllTemp.Enabled = false;
                try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("WURunDelete", string.Empty, RegistryValueKind.String); } catch { }
            }
            else
            {
                // A ComboBox with items but no selection gets its first item selected, so the
                // control never shows blank while enabled.
                if (DSTemp.SelectedIndex < 0) { DSTemp.SelectedIndex = 0; }
                DSTemp.Enabled = CleanAllTemp.Enabled = true;
                try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("WURunDelete", MoveTarget, RegistryValueKind.String); } catch { }
            }
            if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") ||
                File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
            { NVIDIAPowerManagementCleanup.Enabled = true; }
            else { NVIDIAPowerManagementCleanup.Enabled = false; }
            UninstallNVIDIASoftwarePackageFromRegisterCommon();
        }
        private void GPUList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GPUList.Items.Count > 0 && GPUList.SelectedIndex > -1)
            {
                // Each step has its own try block, so a failure in one, such as a missing class
                // key, does not stop the others from running.
                try { PCIPatch(driverClass(GPUList.SelectedItem.ToString())); } catch { }
                try { infPathFile.Text = GetGPUDeviceInfPath(driverClass(GPUList.SelectedItem.ToString()), false); } catch { }
                // The title is built from ACUTitle, the device name with its " - " prefix and the
                // inf path, and SingleInfo is appended only in single mode.
                try { if (SingleMode) { this.Text = ACUTitle + GetGPUDeviceProductName(driverClass(GPUList.SelectedItem.ToString()), true) + GetGPUDeviceInfPath(driverClass(GPUList.SelectedItem.ToString()), true) + SingleInfo; } else { this.Text = ACUTitle + GetGPUDeviceProductName(driverClass(GPUList.SelectedItem.ToString()), true) + GetGPUDeviceInfPath(driverClass(GPUList.SelectedItem.ToString()), true); } } catch { }
            }
        }
        /// <summary>
        /// Reads DriverDesc from the device's class key under ControlSet001. A missing key, missing
        /// value or error yields an empty string. When isHome is set, a non-empty name is prefixed
        /// for the title bar, so "Card X" becomes " - Card X". An empty name is returned without
        /// the prefix.
        /// </summary>
        public string GetGPUDeviceProductName(string Key, bool isHome)
        {
            string DisplayName = string.Empty;
            try
            {
                RegistryKey GPUs = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
                if (GPUs != null)
                {
                    // Convert.ToString turns a missing value (null) into an empty string, so this
                    // path does not throw.
                    try { DisplayName = Convert.ToString(GPUs.GetValue("DriverDesc")); }
                    catch { }
                }
            }
            catch { }
            if (DisplayName != string.Empty)
            {
                if (isHome) { return " - " + DisplayName; }
                return DisplayName;
            }
            return DisplayName;
        }
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Only the two close captions close the form. Any other caption, such as the cancel
            // captions set by RunCleanupGFE, sets StopRun instead.
            if (CloseBtn.Text == "Close" || CloseBtn.Text == "結束") { Close(); }
            else { StopRun = true; }
        }
        public void SetNVIDIAMode(bool NVIDIAFastMode)
        { NVIDIAFastModeRun = NVIDIAFastMode; }
        private void GPUType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stored value is the combo index, so it stays meaningful only while the item
            // order of GPUType stays the same.
            if (GPUType.SelectedIndex >= 0)
            { try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("GPUType", GPUType.SelectedIndex, RegistryValueKind.DWord); } catch { } }
        }
        /// <summary>
        /// Returns the stored GPUType index, or 0 when the key or value is missing or not numeric.
        /// The DWORD is read, turned into a string, then parsed back, so a stored 2 becomes "2" and
        /// then 2.
        /// </summary>
        public int SetGPUType()
        {
            try
            {
                string GPUIndex = string.Empty;
                RegistryKey GPUs = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (GPUs == null) { return 0; }
                try { GPUIndex = Convert.ToString(GPUs.GetValue("GPUType")); }
                catch (Exception) { return 0; }
                int NumberGPUIndex = 0;
                try { NumberGPUIndex = Convert.ToInt32(GPUIndex); } catch { }
                return NumberGPUIndex;
            }
            catch (Exception)
            { return 0; }
        }
        public void PCIPatch(string Key)
        {
            // The box is cleared first, so a missing class key, which makes ToString throw on
            // null, leaves it empty instead of showing the previous device.
            GUIDTb.Text = string.Empty;
            try { GUIDTb.Text = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key).ToString(); } catch { }
        }
        /// <summary>
        /// Runs reg.exe delete "&lt;key&gt;" /f, which removes the key and all of its subkeys
        /// without a prompt. Quotes are stripped so the path stays one argument. The call waits for
        /// reg.exe with no time limit and ignores its exit code, so a missing key passes silently.
        /// </summary>
        public static void KillReg(string RegText)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%WINDIR%\SYSTEM32\REG.EXE");
                proc.StartInfo.Arguments = @"delete """ + RegText.Replace("\"", string.Empty) + @""" /f";
                proc.Start();
                proc.WaitForExit();
                proc.Dispose();
                proc.Close();
            }
            catch { }
        }
        /// <summary>
        /// Same as KillReg, but adds /v so that only the named value is deleted and the key is
        /// kept.
        /// </summary>
        public void KillRegSubKey(string RegText, string RegValue)
        {
            try
            {
                Process proc = new Process();
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.StartInfo.RedirectStandardError = true;
                proc.StartInfo.FileName = Environment.ExpandEnvironmentVariables(@"%WINDIR%\SYSTEM32\REG.EXE");
                proc.StartInfo.Arguments = @"delete """ + RegText.Replace("\"", string.Empty) + @""" /v """ + RegValue.Replace("\"", string.Empty) + @""" /f";
                proc.Start();
                proc.WaitForExit();
                proc.Dispose();
                proc.Close();
            }
            catch { }
        }
        /// <summary>
        /// Deletes a folder tree recursively. If Directory.Delete throws or the folder still exists
        /// afterwards, cmd's rd /q /s is tried as a second attempt, with a wait of up to eight
        /// seconds. A path that does not exist does nothing.
        /// </summary>
        public static void DelRootProgram(string delPath)
        {
            bool RunMoveItem = false;
            if (Directory.Exists(delPath))
            { try { Directory.Delete(delPath, true); } catch { RunMoveItem = true; } }
            if (RunMoveItem || Directory.Exists(delPath))
            {
                try
                {
                    Process proc = new Process();
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.CreateNoWindow = true;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.RedirectStandardError = true;
                    proc.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
                    proc.StartInfo.Arguments = @"/c rd /q /s """ + delPath + @"""";
                    proc.Start();
                    proc.WaitForExit(8000);
                    proc.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Ends only processes whose image name matches InputApp and whose main module path equals
        /// AccuratePath, ignoring case. For example, InputApp "C:\x\App.exe" gives the process name
        /// "App". Each match is ended by PID through taskkill. Reading MainModule can throw for
        /// some processes, and because the outer catch wraps the loop, such an exception ends the
        /// loop early.
        /// </summary>
        public void KillSafe(string InputApp, string AccuratePath)
        {
            string ProcessN = string.Empty;
            try { ProcessN = Path.GetFileNameWithoutExtension(InputApp); } catch { }
            if (ProcessN != string.Empty)
            {
                try
                {
                    foreach (Process p in System.Diagnostics.Process.GetProcessesByName(ProcessN))
                    {
                        string PPath = p.MainModule.FileName.ToLower();
                        if (PPath.Equals(AccuratePath.ToLower()))
                        {
                            string PPathID = p.Id.ToString();
                            try
                            {
                                Process proc = new Process();
                                proc.StartInfo.UseShellExecute = false;
                                proc.StartInfo.CreateNoWindow = true;
                                proc.StartInfo.RedirectStandardOutput = true;
                                proc.StartInfo.RedirectStandardError = true;
                                proc.StartInfo.FileName = "cmd.exe";
                                proc.StartInfo.Arguments = @"/c %WINDIR%\SYSTEM32\TASKKILL.EXE /PID """ + PPathID + @""" /f";
                                proc.Start();
                                proc.WaitForExit();
                                proc.Close();
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
        }

        public void AutoCreateLogFolder()
        {
            // Each folder is created only if it is absent. A creation failure is ignored, so later
            // log writes may still find no folder.
            if (!Directory.Exists(appLog)) { try { Directory.CreateDirectory(appLog); } catch { } }
            if (!Directory.Exists(SACUtilityappLog)) { try { Directory.CreateDirectory(SACUtilityappLog); } catch { } }
        }
    }
}
