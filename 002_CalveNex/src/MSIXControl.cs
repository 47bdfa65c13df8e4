/*
 * Lists PCI devices whose registry enum keys contain VEN_1002 or VEN_10DE, shows driver details
 * for the chosen one, and lets the user switch its MSISupported value and, for devices whose
 * service is nvlddmkm, its EnableGpuFirmware value. The constructor scans
 * HKLM\SYSTEM\ControlSet001\Enum\PCI into the combo box and reselects the device saved in
 * HKLM\SOFTWARE\CalveNex. Selecting a device fills the path, INF and description boxes, and loads
 * the current values into both the check boxes and the backupMsi/backupgsp fields. Apply is
 * enabled only while a check box differs from its backup. Applying writes through reg.exe, then
 * rescans so the backups match the registry again.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;

namespace CalveNex
{
    public class MSIXControl : Form
    {
        /// <summary>
        /// MSISupported state last read for the selected device. The MSI check box is compared
        /// against it to decide whether Apply has anything to write.
        /// </summary>
        private bool backupMsi = false;

        /// <summary>
        /// Set only while ApplyBtn_Click runs. The Close button and RSC_FormClosing both refuse to
        /// close the form while it is true.
        /// </summary>
        private bool CloseStop = false;

        /// <summary>
        /// EnableGpuFirmware state last read for the selected device. It is forced to false when
        /// the device does not qualify, so an unchanged box never looks like a pending change.
        /// </summary>
        private bool backupgsp = false;

        /// <summary>
        /// True only when the selected item contains VEN_10DE and its Service value is nvlddmkm.
        /// Apply writes EnableGpuFirmware only in that case.
        /// </summary>
        private bool Rungsp = false;

        private IContainer components;

        private GroupBox MSIGp;

        private TextBox infPathFile;

        private Button RedectBtn;

        private Button ApplyBtn;

        public CheckBox MSIModeEnabled;

        private Label gpuIDLb;

        private Label guidLb;

        private ComboBox MSIConfigManager;

        private TextBox GUIDTb;

        private Button CloseBtn;

        private TextBox KernelVerInfo;

        public CheckBox EnableGpuFirmware;

        /// <summary>
        /// InitializeComponent must run first, because every later step touches the controls it
        /// creates. GetGPUEnumService selects index 0, which fires SelectedIndexChanged and loads
        /// that device's details. The saved selection then replaces it if it is still listed.
        /// </summary>
        public MSIXControl(string lscode)
        {
            InitializeComponent();

            FormClosing += RSC_FormClosing;

            GetGPUEnumService();

            // Skips restoring when only the placeholder item exists, because the combo box is
            // disabled then.
            if (MSIConfigManager.Items.Count > 0 && !MSIConfigManager.Items.Contains("No device detected"))
            {
                try
                {
                    // An empty or unknown saved value matches no item, so the selection made by
                    // the scan stays.
                    MSIConfigManager.SelectedItem = SetSelectedGPUsDevice();
                }
                catch { }
            }

            ConfigUI(lscode);
        }

        /// <summary>
        /// Only the exact string 繁體中文 replaces the captions. Any other value keeps the English text
        /// set in InitializeComponent.
        /// </summary>
        public void ConfigUI(string LScode)
        {
            // 設定 UI 語系
            if (LScode.Equals("繁體中文"))
            {
                Text = "PCI Enum 設定";
                MSIGp.Text = "PCI Enum 註冊表樹狀表 (列舉 VEN1002/VEN10DE Vendor 裝置)";
                gpuIDLb.Text = "裝置 ID";
                guidLb.Text = "GUID 路徑";
                RedectBtn.Text = "重新整理";
                MSIModeEnabled.Text = "啟用訊息驅動中斷 (MSI)";
                EnableGpuFirmware.Text = "啟用 GSP 韌體支持 (僅限 NVIDIA)";
                CloseBtn.Text = "結束";
                ApplyBtn.Text = "套用";
            }
        }

        /// <summary>
        /// Cancelling while CloseStop is set keeps the form open until Apply has finished its
        /// registry writes and rescan.
        /// </summary>
        private void RSC_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseStop)
            {
                e.Cancel = true;
                return;
            }

            // The selection is stored under HKLM\SOFTWARE\CalveNex for the next open. Write
            // failures are ignored.
            if (MSIConfigManager.Items.Count > 0 && MSIConfigManager.SelectedIndex >= 0 && !MSIConfigManager.Items.Contains("No device detected"))
            {
                try
                {
                    // Reg Write
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("SelectedGPUsDevice", MSIConfigManager.SelectedItem.ToString(), RegistryValueKind.String);
                }
                catch { }
            }
        }

        /// <summary>
        /// Reads the saved device path rather than setting it. A missing key, a missing value
        /// (Convert.ToString(null) gives an empty string) or any read error all yield an empty
        /// string.
        /// </summary>
        public string SetSelectedGPUsDevice()
        {
            try
            {
                string result = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine;
                registryKey = registryKey.OpenSubKey("SOFTWARE\\CalveNex");

                if (registryKey == null)
                {
                    return string.Empty;
                }

                try
                {
                    result = Convert.ToString(registryKey.GetValue("SelectedGPUsDevice"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the device list. It remembers the current item, clears the list, and walks
        /// every subkey of Enum\PCI. It matches VEN_1002 or VEN_10DE in each subkey's full name
        /// without regard to case, and adds every instance below a matching subkey. Afterwards it
        /// restores the old selection, or falls back to the first item.
        /// </summary>
        private void GetGPUEnumService()
        {
            string oldGPU = string.Empty;

            try
            {
                // With nothing selected, SelectedItem is null and ToString throws. The catch
                // leaves oldGPU empty, so the fallback to index 0 applies.
                oldGPU = MSIConfigManager.SelectedItem.ToString();
            }
            catch { }

            MSIConfigManager.Items.Clear();

            try
            {
                RegistryKey registryKey = Registry.LocalMachine;
                // The key is opened read-only. Any exception ends the scan and
                // keeps only the items added so far, and an empty list shows the placeholder.
                registryKey = registryKey.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\PCI");

                foreach (string subkeyname in registryKey.GetSubKeyNames())
                {
                    RegistryKey registryKey2 = registryKey.OpenSubKey(subkeyname);
                    if (registryKey.OpenSubKey(subkeyname).ToString().ToUpper().Contains("VEN_1002") || registryKey.OpenSubKey(subkeyname).ToString().ToUpper().Contains("VEN_10DE"))
                    {
                        RegistryKey registryKey3 = Registry.LocalMachine;
                        // RegistryKey.ToString gives the full name starting with
                        // HKEY_LOCAL_MACHINE\. Stripping that prefix turns it back into a path
                        // that LocalMachine.OpenSubKey accepts.
                        registryKey3 = registryKey3.OpenSubKey(registryKey.OpenSubKey(subkeyname).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));

                        foreach (string subkeyname2 in registryKey3.GetSubKeyNames())
                        {
                            // Each instance is stored as its path below Enum. For example,
                            // HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\PCI\VEN_10DE&X\Y
                            // becomes PCI\VEN_10DE&X\Y. driverClass, ServiceClass, GetMSIMode and
                            // Apply all append this to ...\Enum\ again.
                            MSIConfigManager.Items.Add(registryKey3.OpenSubKey(subkeyname2).ToString().Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Enum\\", string.Empty));
                        }
                    }
                }
            }
            catch { }

            // If no compatible device
            if (MSIConfigManager.Items.Count <= 0)
            {
                MSIConfigManager.Items.Add("No device detected");
                MSIConfigManager.Enabled = false;
            }
            else
            {
                MSIConfigManager.Enabled = true;
            }

            if (MSIConfigManager.Items.Count > 0)
            {
                try
                {
                    // Selecting an item fires SelectedIndexChanged, which reloads all the device
                    // details. If oldGPU is not in the new list, SelectedIndex stays -1 and the
                    // check below picks item 0.
                    MSIConfigManager.SelectedItem = oldGPU;
                }
                catch { }

                if (MSIConfigManager.SelectedIndex < 0)
                {
                    MSIConfigManager.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// Reads MSISupported from the device's MessageSignaledInterruptProperties key. A missing
        /// key or value, or an unreadable one, counts as 0. It sets the check box and backupMsi
        /// together, so the comparison in MSIModeEnabled_CheckedChanged sees no pending change.
        /// </summary>
        public void GetMSIMode(string HKey)
        {
            int MSISupported = 0;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine;
                registryKey = registryKey.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\" + HKey + "\\Device Parameters\\Interrupt Management\\MessageSignaledInterruptProperties", false);
                if (registryKey != null)
                {
                    try
                    {
                        MSISupported = Convert.ToInt32(registryKey.GetValue("MSISupported"));
                    }
                    catch { }
                }
            }
            catch { }

            // Only the value 1 means on. For example, a stored 2 falls to the last branch and
            // shows as unchecked.
            if (MSISupported == 0)
            {
                MSIModeEnabled.Checked = backupMsi = false;
            }
            else if (MSISupported == 1)
            {
                MSIModeEnabled.Checked = backupMsi = true;
            }
            else
            {
                MSIModeEnabled.Checked = backupMsi = false;
            }
        }

        /// <summary>
        /// HKey is the full class key name from GUIDTb, so the HKEY_LOCAL_MACHINE\ prefix is
        /// stripped first. The key is opened for writing. Any exception while opening, reading or
        /// closing leaves the value 0, which shows as unchecked.
        /// </summary>
        public void GetMSIModeEnableGpuFirmware(string HKey)
        {
            int MSISupported = 0;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine;
                registryKey = registryKey.OpenSubKey(HKey.Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true);
                if (registryKey != null)
                {
                    try
                    {
                        MSISupported = Convert.ToInt32(registryKey.GetValue("EnableGpuFirmware"));
                    }
                    catch { }
                }
                registryKey.Close();
            }
            catch { }

            // As in GetMSIMode, only 1 counts as enabled, and the backup is updated together with
            // the box.
            if (MSISupported == 0)
            {
                EnableGpuFirmware.Checked = backupgsp = false;
            }
            else if (MSISupported == 1)
            {
                EnableGpuFirmware.Checked = backupgsp = true;
            }
            else
            {
                EnableGpuFirmware.Checked = backupgsp = false;
            }
        }

        private void RedectBtn_Click(object sender, EventArgs e)
        {
            GetGPUEnumService();
        }

        /// <summary>
        /// Loads everything for the newly selected device. The Driver value found by driverClass is
        /// a subkey path under Control\Class. The calls are ordered so that PCIPatch fills GUIDTb
        /// before GetMSIModeEnableGpuFirmware reads it.
        /// </summary>
        private void MSIConfigManager_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MSIConfigManager.Items.Count > 0 && MSIConfigManager.SelectedIndex > -1)
            {
                if (!MSIConfigManager.SelectedItem.ToString().Equals("No device detected"))
                {
                    try
                    {
                        PCIPatch(driverClass(MSIConfigManager.SelectedItem.ToString()));
                    }
                    catch { }

                    try
                    {
                        // With false, the method returns the class key's InfPath value instead of
                        // the version.
                        infPathFile.Text = GetGPUDeviceInfPath(driverClass(MSIConfigManager.SelectedItem.ToString()), false);
                    }
                    catch { }

                    try
                    {
                        // Shows the description followed by the bracketed version. For example,
                        // DriverDesc "X" and DriverVersion "1.2" give "X (1.2)".
                        KernelVerInfo.Text = GetGPUDeviceProductName(driverClass(MSIConfigManager.SelectedItem.ToString())) + GetGPUDeviceInfPath(driverClass(MSIConfigManager.SelectedItem.ToString()), true);
                    }
                    catch { }

                    try
                    {
                        GetMSIMode(MSIConfigManager.SelectedItem.ToString());
                    }
                    catch { }

                    MSIModeEnabled.Enabled = true;
                    // Called directly so the Apply button is recomputed against the fresh
                    // backupMsi. Setting Checked to the value it already has raises no event.
                    MSIModeEnabled_CheckedChanged(null, null);
                    bool NVidiaDevice = ServiceClass(MSIConfigManager.SelectedItem.ToString());

                    // Both conditions must hold. An item can contain VEN_10DE and still have a
                    // different Service value.
                    if (MSIConfigManager.SelectedItem.ToString().ToUpper().Contains("VEN_10DE") & NVidiaDevice)
                    {
                        try
                        {
                            GetMSIModeEnableGpuFirmware(GUIDTb.Text);
                        }
                        catch { }

                        EnableGpuFirmware.Enabled = true;
                        Rungsp = true;
                    }
                    else
                    {
                        // Clearing the box and backupgsp together, and disabling the box, keeps
                        // the GSP state out of the Apply decision for this device.
                        EnableGpuFirmware.Checked = backupgsp = false;
                        EnableGpuFirmware.Enabled = false;
                        Rungsp = false;
                    }
                }
                else
                {
                    // The placeholder is selected, so no device setting can be changed or applied.
                    ApplyBtn.Enabled = MSIModeEnabled.Enabled = EnableGpuFirmware.Enabled = false;
                    Rungsp = false;
                }
            }
            else
            {
                ApplyBtn.Enabled = MSIModeEnabled.Enabled = EnableGpuFirmware.Enabled = false;
                Rungsp = false;
            }
        }

        /// <summary>
        /// Shows the full name of the device's class key, for example
        /// HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Class\&lt;Driver value&gt;. If the key
        /// is missing, ToString on null throws, and the catch leaves the box empty.
        /// </summary>
        public void PCIPatch(string Key)
        {
            GUIDTb.Text = string.Empty;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
                GUIDTb.Text = registryKey.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Returns the device instance's Driver value, or an empty string when the key is missing
        /// or any read fails. The finally block closes the key on both the success and the error
        /// path.
        /// </summary>
        public string driverClass(string Key)
        {
            try
            {
                string result = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\" + Key);

                if (registryKey == null)
                {
                    return string.Empty;
                }

                try
                {
                    result = Convert.ToString(registryKey.GetValue("Driver"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                finally
                {
                    registryKey.Close();
                    registryKey.Dispose();
                }

                return result;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True only when the instance's Service value equals nvlddmkm, ignoring case. A missing
        /// key or value, or any error, gives false.
        /// </summary>
        public bool ServiceClass(string Key)
        {
            try
            {
                string result = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\" + Key);

                if (registryKey == null)
                {
                    return false;
                }

                try
                {
                    result = Convert.ToString(registryKey.GetValue("Service"));
                }
                catch (Exception)
                {
                    return false;
                }
                finally
                {
                    registryKey.Close();
                    registryKey.Dispose();
                }

                if (result.ToLower().Equals("nvlddmkm"))
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// One lookup in the class key serves two callers. With isCheckVer true it returns " (" +
        /// DriverVersion + ")", or an empty string when there is no version. Otherwise it returns
        /// InfPath. A missing key returns an empty string in both modes.
        /// </summary>
        public string GetGPUDeviceInfPath(string Key, bool isCheckVer)
        {
            string DriverVersion = string.Empty;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
                if (registryKey != null)
                {
                    if (isCheckVer)
                    {
                        try
                        {
                            DriverVersion = Convert.ToString(registryKey.GetValue("DriverVersion"));
                        }
                        catch { }
                        if (DriverVersion != string.Empty)
                        {
                            // For example, DriverVersion 1.2 becomes " (1.2)". The leading space
                            // lets the result be appended straight after the description.
                            DriverVersion = " (" + DriverVersion + ")";
                        }
                        return DriverVersion;
                    }
                    else
                    {
                        try
                        {
                            return (Convert.ToString(registryKey.GetValue("InfPath")));
                        }
                        catch
                        {
                            return string.Empty;
                        }
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the class key's DriverDesc. A missing key or a failed read leaves it empty.
        /// </summary>
        public string GetGPUDeviceProductName(string Key)
        {
            string DriverDesc = string.Empty;
            try
            {
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + Key);
                if (registryKey != null)
                {
                    try
                    {
                        DriverDesc = Convert.ToString(registryKey.GetValue("DriverDesc"));
                    }
                    catch { }
                }
            }
            catch { }
            return DriverDesc;
        }

        /// <summary>
        /// Shared by both check boxes and called directly after a device loads. Apply is enabled
        /// when the MSI box differs from backupMsi. It is also enabled when the GSP box differs
        /// from backupgsp, but only while that box is enabled.
        /// </summary>
        private void MSIModeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Render Apply button state
            if (MSIConfigManager.Items.Count > 0 && MSIConfigManager.SelectedIndex > -1)
            {
                if (MSIModeEnabled.Checked != backupMsi || (EnableGpuFirmware.Checked != (backupgsp) & EnableGpuFirmware.Enabled))
                {
                    ApplyBtn.Enabled = true;
                }
                else
                {
                    ApplyBtn.Enabled = false;
                }
            }
            else
            {
                ApplyBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the pending changes, the GSP value first and then MSI. It then shows one summary
        /// message and rescans. Everything runs on the UI thread and blocks on each child process.
        /// </summary>
        private void ApplyBtn_Click(object sender, EventArgs e)
        {
            string statusA = "Disabled";
            string statusB = "Disabled";
            bool RungspRun = false;
            bool runMsi = false;

            if (MSIConfigManager.Items.Count > 0 && MSIConfigManager.SelectedIndex > -1)
            {
                // Locks the form against closing and edits until the rescan at the end has
                // finished.
                CloseStop = true;
                MSIGp.Enabled = CloseBtn.Enabled = false;

                // EnableGpuFirmware Activation Cmd
                if (GUIDTb.Text != string.Empty && EnableGpuFirmware.Checked != (backupgsp) && Rungsp)
                {
                    try
                    {
                        // For example, GUIDTb "HKEY_LOCAL_MACHINE\...\Class\G\0000" with the box
                        // checked gives: ADD "HKEY_LOCAL_MACHINE\...\Class\G\0000" /f /v
                        // "EnableGpuFirmware" /t REG_DWORD /d 1. The /f switch overwrites without
                        // prompting.
                        string EnableGpu = "ADD \"REGVALUE\" /f /v \"EnableGpuFirmware\" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);

                        if (EnableGpuFirmware.Checked)
                        {
                            statusB = "Enabled";
                            EnableGpu = EnableGpu.Replace("REGNUMBER", "1");
                        }
                        else
                        {
                            EnableGpu = EnableGpu.Replace("REGNUMBER", "0");
                        }

                        // The key path is wrapped in double quotes inside the argument string. A
                        // path that already contains a quote is therefore not passed to reg.exe.
                        if (!GUIDTb.Text.Contains("\""))
                        {
                            // Execute the command
                            Process process = new Process
                            {
                                StartInfo = new ProcessStartInfo
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    WindowStyle = ProcessWindowStyle.Hidden,
                                    FileName = @"reg.exe",
                                    Arguments = EnableGpu
                                }
                            };

                            process.Start();
                            process.WaitForExit();
                            process.Close();
                        }
                    }
                    catch { }

                    Thread.Sleep(500);
                    // Set even when reg.exe did not run, so the message reports the requested
                    // status rather than a confirmed one.
                    RungspRun = true;
                }

                // MSI Mode
                if (MSIModeEnabled.Checked != backupMsi)
                {
                    string msiHK = string.Empty;
                    try
                    {
                        msiHK = "HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Enum\\" + MSIConfigManager.SelectedItem.ToString() + @"\Device Parameters\Interrupt Management\MessageSignaledInterruptProperties";
                    }
                    catch
                    {
                        msiHK = string.Empty;
                    }

                    if (msiHK != string.Empty)
                    {
                        // The resource text is a template. Its xCountx placeholder receives the
                        // eight-digit status and xHKEYx receives the key path.
                        string msiCmd = Properties.Resources.MSIcmd;
                        string msiStatus = "00000000";

                        if (MSIModeEnabled.Checked)
                        {
                            msiStatus = "00000001";
                            statusA = "Enabled";
                        }

                        msiCmd = msiCmd.Replace("xCountx", msiStatus);
                        msiCmd = msiCmd.Replace("xHKEYx", msiHK);

                        if (msiCmd != string.Empty)
                        {
                            // A new folder per Apply, named with a 32-character GUID in the "N"
                            // format, keeps runs from sharing the file.
                            string msiTempDir = Path.Combine(Path.GetTempPath(), "msiCMDtemp" + Guid.NewGuid().ToString("N"));
                            if (!Directory.Exists(msiTempDir))
                            {
                                try
                                {
                                    Directory.CreateDirectory(msiTempDir);
                                }
                                catch { }
                            }

                            try
                            {
                                StreamWriter ret = new StreamWriter(Path.Combine(msiTempDir, "msiCMDtemp.reg"));
                                ret.Write(msiCmd);
                                ret.Close();
                            }
                            catch { }

                            Thread.Sleep(500);

                            try
                            {
                                // Execute the command
                                Process process = new Process
                                {
                                    StartInfo = new ProcessStartInfo
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                        FileName = @"C:\Windows\System32\cmd.exe",
                                        Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"" + Path.Combine(msiTempDir, "msiCMDtemp.reg") + "\""
                                    }
                                };

                                process.Start();
                                process.WaitForExit();
                                process.Close();
                            }
                            catch { }

                            Thread.Sleep(500);
                            // Removes the temporary folder and file once the import has returned.
                            DelRootProgram(msiTempDir);
                            runMsi = true;
                        }
                    }
                }

                // Output result message
                if (runMsi && !RungspRun)
                {
                    MessageBox.Show("Message Signaled-Based Interrupts Status: " + statusA + "\r\nNotice: Restart the system to take effect.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (!runMsi & RungspRun)
                {
                    MessageBox.Show("GSP Firmware Status: " + statusB + "\r\nNotice: Restart the system to take effect.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (runMsi & RungspRun)
                {
                    MessageBox.Show("[1] Message Signaled-Based Interrupts Status: " + statusA + "\r\n[2] GSP Firmware Status: " + statusB + "\r\nNotice: Restart the system to take effect.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The rescan reselects the same device, which rereads the registry. This resets
                // the backups, so Apply turns disabled if the write took effect.
                RedectBtn_Click(null, null);
                CloseStop = false;
                MSIGp.Enabled = CloseBtn.Enabled = true;
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            if (!CloseStop)
            {
                Close();
            }
        }

        /// <summary>
        /// Tries Directory.Delete recursively first. If that throws or the folder still exists, it
        /// falls back to "rd /q /s" through cmd.exe. Errors in the fallback are ignored.
        /// </summary>
        public void DelRootProgram(string delPath)
        {
            bool isPss = false;
            if (Directory.Exists(delPath))
            {
                try
                {
                    Directory.Delete(delPath, recursive: true);
                }
                catch
                {
                    isPss = true;
                }
            }

            if (isPss || Directory.Exists(delPath))
            {
                try
                {
                    Process process = new Process
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = @"C:\Windows\System32\cmd.exe",
                            Arguments = "/c rd /q /s \"" + delPath + "\""
                        }
                    };
                    process.Start();
                    // Waits at most 6000 ms, that is 6 seconds, so a stuck rd cannot hang the
                    // Apply flow indefinitely.
                    process.WaitForExit(6000);
                    process.Close();
                }
                catch { }
            }
        }


        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the Form
        /// base class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls with their English captions. Both check boxes are
        /// wired to MSIModeEnabled_CheckedChanged. The form is fixed at 440 by 230, because the
        /// minimum and maximum sizes are equal.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MSIXControl));
            this.MSIGp = new System.Windows.Forms.GroupBox();
            this.EnableGpuFirmware = new System.Windows.Forms.CheckBox();
            this.infPathFile = new System.Windows.Forms.TextBox();
            this.RedectBtn = new System.Windows.Forms.Button();
            this.MSIModeEnabled = new System.Windows.Forms.CheckBox();
            this.gpuIDLb = new System.Windows.Forms.Label();
            this.guidLb = new System.Windows.Forms.Label();
            this.MSIConfigManager = new System.Windows.Forms.ComboBox();
            this.GUIDTb = new System.Windows.Forms.TextBox();
            this.ApplyBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.KernelVerInfo = new System.Windows.Forms.TextBox();
            this.MSIGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // MSIGp
            // 
            this.MSIGp.Controls.Add(this.EnableGpuFirmware);
            this.MSIGp.Controls.Add(this.infPathFile);
            this.MSIGp.Controls.Add(this.RedectBtn);
            this.MSIGp.Controls.Add(this.MSIModeEnabled);
            this.MSIGp.Controls.Add(this.gpuIDLb);
            this.MSIGp.Controls.Add(this.guidLb);
            this.MSIGp.Controls.Add(this.MSIConfigManager);
            this.MSIGp.Controls.Add(this.GUIDTb);
            this.MSIGp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MSIGp.Location = new System.Drawing.Point(6, 6);
            this.MSIGp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MSIGp.Name = "MSIGp";
            this.MSIGp.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MSIGp.Size = new System.Drawing.Size(410, 145);
            this.MSIGp.TabIndex = 0;
            this.MSIGp.TabStop = false;
            this.MSIGp.Text = "PCI Enum Registry Tree (Lists VEN1002/VEN10DE Vendor Devices)";
            // 
            // EnableGpuFirmware
            // 
            this.EnableGpuFirmware.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableGpuFirmware.Location = new System.Drawing.Point(9, 114);
            this.EnableGpuFirmware.Name = "EnableGpuFirmware";
            this.EnableGpuFirmware.Size = new System.Drawing.Size(318, 22);
            this.EnableGpuFirmware.TabIndex = 6;
            this.EnableGpuFirmware.Text = "Enable GSP Firmware (NVIDIA Only)";
            this.EnableGpuFirmware.UseVisualStyleBackColor = true;
            this.EnableGpuFirmware.CheckedChanged += new System.EventHandler(this.MSIModeEnabled_CheckedChanged);
            // 
            // infPathFile
            // 
            this.infPathFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infPathFile.Location = new System.Drawing.Point(333, 52);
            this.infPathFile.Name = "infPathFile";
            this.infPathFile.ReadOnly = true;
            this.infPathFile.Size = new System.Drawing.Size(68, 23);
            this.infPathFile.TabIndex = 4;
            this.infPathFile.TabStop = false;
            this.infPathFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RedectBtn
            // 
            this.RedectBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.RedectBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RedectBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RedectBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RedectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RedectBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedectBtn.Location = new System.Drawing.Point(333, 20);
            this.RedectBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.RedectBtn.Name = "RedectBtn";
            this.RedectBtn.Size = new System.Drawing.Size(68, 24);
            this.RedectBtn.TabIndex = 2;
            this.RedectBtn.Text = "Refresh";
            this.RedectBtn.UseVisualStyleBackColor = true;
            this.RedectBtn.Click += new System.EventHandler(this.RedectBtn_Click);
            // 
            // MSIModeEnabled
            // 
            this.MSIModeEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MSIModeEnabled.Location = new System.Drawing.Point(9, 84);
            this.MSIModeEnabled.Name = "MSIModeEnabled";
            this.MSIModeEnabled.Size = new System.Drawing.Size(318, 22);
            this.MSIModeEnabled.TabIndex = 5;
            this.MSIModeEnabled.Text = "Message Signaled-Based Interrupts";
            this.MSIModeEnabled.UseVisualStyleBackColor = true;
            this.MSIModeEnabled.CheckedChanged += new System.EventHandler(this.MSIModeEnabled_CheckedChanged);
            // 
            // gpuIDLb
            // 
            this.gpuIDLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpuIDLb.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpuIDLb.Location = new System.Drawing.Point(6, 20);
            this.gpuIDLb.Name = "gpuIDLb";
            this.gpuIDLb.Size = new System.Drawing.Size(105, 23);
            this.gpuIDLb.TabIndex = 0;
            this.gpuIDLb.Text = "Device ID";
            this.gpuIDLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // guidLb
            // 
            this.guidLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.guidLb.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guidLb.Location = new System.Drawing.Point(6, 52);
            this.guidLb.Name = "guidLb";
            this.guidLb.Size = new System.Drawing.Size(105, 23);
            this.guidLb.TabIndex = 0;
            this.guidLb.Text = "GUID Path";
            this.guidLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MSIConfigManager
            // 
            this.MSIConfigManager.BackColor = System.Drawing.SystemColors.Menu;
            this.MSIConfigManager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MSIConfigManager.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.MSIConfigManager.FormattingEnabled = true;
            this.MSIConfigManager.Location = new System.Drawing.Point(117, 20);
            this.MSIConfigManager.Name = "MSIConfigManager";
            this.MSIConfigManager.Size = new System.Drawing.Size(210, 23);
            this.MSIConfigManager.TabIndex = 1;
            this.MSIConfigManager.SelectedIndexChanged += new System.EventHandler(this.MSIConfigManager_SelectedIndexChanged);
            // 
            // GUIDTb
            // 
            this.GUIDTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GUIDTb.Location = new System.Drawing.Point(117, 52);
            this.GUIDTb.Name = "GUIDTb";
            this.GUIDTb.ReadOnly = true;
            this.GUIDTb.Size = new System.Drawing.Size(210, 23);
            this.GUIDTb.TabIndex = 3;
            this.GUIDTb.TabStop = false;
            // 
            // ApplyBtn
            // 
            this.ApplyBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.ApplyBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ApplyBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ApplyBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ApplyBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ApplyBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ApplyBtn.Location = new System.Drawing.Point(336, 160);
            this.ApplyBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.Size = new System.Drawing.Size(80, 24);
            this.ApplyBtn.TabIndex = 7;
            this.ApplyBtn.Text = "Apply";
            this.ApplyBtn.UseVisualStyleBackColor = true;
            this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseBtn.Location = new System.Drawing.Point(250, 160);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(80, 24);
            this.CloseBtn.TabIndex = 8;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // KernelVerInfo
            // 
            this.KernelVerInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KernelVerInfo.Location = new System.Drawing.Point(6, 160);
            this.KernelVerInfo.Name = "KernelVerInfo";
            this.KernelVerInfo.ReadOnly = true;
            this.KernelVerInfo.Size = new System.Drawing.Size(238, 23);
            this.KernelVerInfo.TabIndex = 0;
            this.KernelVerInfo.TabStop = false;
            this.KernelVerInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MSIXControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 191);
            this.Controls.Add(this.KernelVerInfo);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.MSIGp);
            this.Controls.Add(this.ApplyBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(440, 230);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(440, 230);
            this.Name = "MSIXControl";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PCI Enum Settings";
            this.MSIGp.ResumeLayout(false);
            this.MSIGp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
