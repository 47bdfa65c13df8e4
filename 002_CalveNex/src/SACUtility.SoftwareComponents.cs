/*
 * Finds AMD and NVIDIA display devices in the registry and removes their drivers, processes,
 * files, folders, shortcuts and registry keys, logging each step to outputTextBox.
 * GetGPUEnumService fills GPUList with device instance paths relative to ControlSet001\Enum, and
 * fills OEMPar and NVIDIAOemPar with their driver InfPath values. DevConSearcher and driverClass
 * reopen those GPUList paths, so the scan must run before them. Uninstall steps run external tools
 * (devcon, pnputil, reg.exe, cmd RMDIR and PowerRun.exe) and wait for them.
 * CleanupRadeonSoftwareComponents runs the AMD steps in a fixed order: stop explorer if needed,
 * end processes, delete keys and folders, then restart explorer. The flags SkippingMode and
 * disableFOD gate a scheduled-task cleanup and the NVIDIA folder pass.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Principal;
using Microsoft.Win32;
using System.Threading;
using System.ServiceProcess;

namespace CalveNex
{
    /// <summary>
    /// Provides functionality for managing and removing AMD and NVIDIA graphics driver components,
    /// services, registry entries, and related processes.
    /// </summary>
    public partial class SACUtility : Form
    {
        #region AMD Radeon Software Community
        /// <summary>
        /// Rebuilds the three lists from a fresh registry scan. Each GPUList entry is an instance
        /// path such as "PCI\VEN_X&amp;DEV_Y\4&amp;abc&amp;0&amp;0008", which is what
        /// DevConSearcher and driverClass append to ControlSet001\Enum. The selection that existed
        /// before the scan is restored by text when an equal entry appears again.
        /// </summary>
        void GetGPUEnumService()
        {
            // Read before the Clear calls below, because clearing the list drops the selection. A
            // failure while reading it leaves the text empty.
            var tmpGPUListSelected = string.Empty;
            try
            {
                if (GPUList.SelectedItem != null)
                    tmpGPUListSelected = GPUList.SelectedItem.ToString();
            }
            catch
            {
            }

            // OEMPar and NVIDIAOemPar are filled only inside the loop below, so after this call
            // they hold only this scan's paths. Two adapters installed from the same package add
            // the same InfPath twice.
            GPUList.Items.Clear();
            OEMPar.Items.Clear();
            NVIDIAOemPar.Items.Clear();

            try
            {
                var key = Registry.LocalMachine;
                key = key.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\PCI");
                var strings = key.GetSubKeyNames();
                foreach (var str in strings)
                {
                    // ToString on a RegistryKey gives its full name, for example
                    // "HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\PCI\<str>", so this tests the
                    // hardware-ID folder name str. Upper-casing makes the vendor test
                    // case-insensitive. An exception anywhere in this loop reaches the outer catch
                    // and ends the scan, so folders not yet visited add nothing.
                    if (key.OpenSubKey(str).ToString().ToUpper().Contains("VEN_1002") ||
                        key.OpenSubKey(str).ToString().ToUpper().Contains("VEN_10DE"))
                    {
                        var keyPCI = Registry.LocalMachine;
                        // Reopens the same key by stripping the hive prefix from its full name.
                        // For example,
                        // "HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\PCI\VEN_X&DEV_Y" becomes
                        // "SYSTEM\ControlSet001\Enum\PCI\VEN_X&DEV_Y", which
                        // Registry.LocalMachine.OpenSubKey accepts.
                        keyPCI = keyPCI.OpenSubKey(key.OpenSubKey(str).ToString().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));

                        var stringsPCI = keyPCI.GetSubKeyNames();
                        // Each subkey here is one device instance of this hardware ID, so one
                        // physical card can yield several entries.
                        foreach (var strPCI in stringsPCI)
                        {
                            var vid = keyPCI.OpenSubKey(strPCI);
                            var driver = string.Empty;
                            try
                            {
                                // Driver names the instance's key under Control\Class, in the form
                                // "{class GUID}\NNNN". When the value is absent, GetValue returns
                                // null, ToString throws, and driver stays empty, which skips the
                                // instance.
                                driver = vid.GetValue("Driver").ToString();
                            }
                            catch { }

                            // Becomes true only when the driver key's provider is recognised
                            // below. Instances of other providers, or with no Driver value, are
                            // not listed even when they sit under a matching vendor folder.
                            var evGPU = false;
                            if (driver != string.Empty)
                            {
                                // Only drivers of this device class are looked up. Lower-casing
                                // both sides makes the GUID comparison independent of letter case.
                                if (driver.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    try
                                    {
                                        var KeyD = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\Class\\" + driver);
                                        if (KeyD != null)
                                        {
                                            var ProviderName = string.Empty;
                                            try
                                            {
                                                // A missing ProviderName leaves the text empty,
                                                // which matches neither provider test, so the
                                                // instance is dropped.
                                                ProviderName = KeyD.GetValue("ProviderName").ToString();
                                            }
                                            catch { }

                                            var tmpInfPath = string.Empty;
                                            try
                                            {
                                                tmpInfPath = KeyD.GetValue("InfPath").ToString();
                                            }
                                            catch { }

                                            // AMD is accepted as exactly "AMD" in any case, or as
                                            // any name containing "advanced micro devices". For
                                            // example, "Advanced Micro Devices, Inc." passes the
                                            // second test. NVIDIA, by contrast, must equal
                                            // "NVIDIA" exactly, ignoring case.
                                            if (ProviderName.ToUpper().Equals("AMD") || ProviderName.ToLower().Contains("advanced micro devices"))
                                            {
                                                // tmpInfPath is still empty here when the InfPath
                                                // value is missing, and that empty string is added
                                                // to the list as it is.
                                                OEMPar.Items.Add(tmpInfPath);
                                                evGPU = true;
                                            }

                                            if (ProviderName.ToUpper().Equals("NVIDIA"))
                                            {
                                                NVIDIAOemPar.Items.Add(tmpInfPath);
                                                evGPU = true;
                                            }
                                        }
                                    }
                                    catch { }
                                }
                            }

                            if (evGPU)
                            {
                                if (driver.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    // Removes the fixed prefix so the entry is relative to Enum,
                                    // for example "PCI\VEN_X&DEV_Y\4&abc&0&0008". Code that
                                    // reopens these entries prepends the same ControlSet001\Enum
                                    // prefix.
                                    var _device_key_s = keyPCI.OpenSubKey(strPCI).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", string.Empty);
                                    GPUList.Items.Add(_device_key_s);
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // An empty list gets a placeholder entry and is disabled. Because the placeholder
            // makes Count 1, the selection block below still runs and selects it.
            if (GPUList.Items.Count <= 0)
            {
                GPUList.Items.Add("No GPU device detected");
                GPUList.Enabled = false;

                try
                {
                    // With no matching device, the device-ID lock this tool writes is lifted and
                    // the other DeviceInstall policies stay. Any failure, including Restrictions
                    // being absent, is ignored.
                    RegistryKey restrictionsKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions", true);
                    restrictionsKey.DeleteSubKeyTree("DenyDeviceIDs", false);
                    restrictionsKey.DeleteValue("DenyDeviceIDs", false);
                    restrictionsKey.DeleteValue("DenyDeviceIDsEnabled", false);
                    restrictionsKey.DeleteValue("DenyDeviceIDsRetroactive", false);
                }
                catch { }
            }
            else
            {
                // The list is re-enabled only when at least one AMD or NVIDIA display instance was
                // found.
                GPUList.Enabled = true;
            }

            // This always runs after the placeholder logic. Setting SelectedItem to text with no
            // equal entry selects nothing, and the index check then falls back to the first entry.
            if (GPUList.Items.Count > 0)
            {
                try
                {
                    GPUList.SelectedItem = tmpGPUListSelected;
                }
                catch
                {
                }

                if (GPUList.SelectedIndex < 0)
                {
                    GPUList.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Restores the selection from the saved values in the order: saved item text, then saved
        /// index, then the first entry. Example: the saved text is absent from a two-entry list and
        /// the saved index is 3; 3 is not below 2, so neither applies and index 0 is chosen. A
        /// saved index of -1 passes the range test and clears the selection, and the final check
        /// then selects 0.
        /// </summary>
        public void LoadGPUID()
        {
            if (GPUList.Items.Count > 0)
            {
                var GPUListSelected = GetGPUListSelected();
                var GPUListIndex = GetGPUListSelectedValue();

                // Matching by text comes first, because the list order can change between scans
                // while the instance path stays the same.
                if (GPUList.Items.Contains(GPUListSelected))
                {
                    try
                    {
                        GPUList.SelectedItem = GPUListSelected;
                    }
                    catch { }
                }
                else if ((GPUListIndex) < GPUList.Items.Count)
                {
                    try
                    {
                        // A saved index below -1 makes the setter throw; the catch leaves the
                        // selection as it was, and the check below handles it.
                        GPUList.SelectedIndex = GPUListIndex;
                    }
                    catch { }
                }

                if (GPUList.SelectedIndex < 0)
                {
                    try
                    {
                        GPUList.SelectedIndex = 0;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Returns the saved index from HKLM\SOFTWARE\CalveNex, or 0 when the key is missing or the
        /// value cannot be converted. An absent value also yields 0, since Convert.ToInt32(null)
        /// returns 0.
        /// </summary>
        public int GetGPUListSelectedValue()
        {
            try
            {
                var result = 0;

                // Opened read-only; this method only reads the value written under
                // SOFTWARE\CalveNex.
                var regSOFQAWARE = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (regSOFQAWARE != null)
                {
                    try
                    {
                        // Both a DWORD 2 and a string "2" convert to 2. A string such as "abc"
                        // throws FormatException and gives 0, which LoadGPUID then treats as the
                        // first entry.
                        result = Convert.ToInt32(regSOFQAWARE.GetValue("GPUListSelectedValue"));
                    }
                    catch (Exception ex)
                    {
                        return 0;
                    }

                    return result;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        /// <summary>
        /// Read-side counterpart of GetGPUListSelectedValue for the saved entry text.
        /// Convert.ToString(null) gives an empty string, so an absent value, a missing key and any
        /// exception all return empty.
        /// </summary>
        public string GetGPUListSelected()
        {
            try
            {
                var result = String.Empty;

                var regSOFQAWARE = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (regSOFQAWARE != null)
                {
                    try
                    {
                        result = Convert.ToString(regSOFQAWARE.GetValue("GPUListSelected"));
                    }
                    catch (Exception ex)
                    {
                        return string.Empty;
                    }

                    return result;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Looks at Control\Class instances 0000 to 0009, since "\000" plus i for i from 0 to 9
        /// gives four-digit names. It returns the InfPath of the first instance whose
        /// UserModeDListDriverName value sits in a folder that also holds amdkmdag.sys, and an
        /// empty string when none does. Instances from 0010 up are not examined.
        /// </summary>
        public string GetAMDGPUkmdag()
        {
            const string gpuClassMasterPath = @"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}\000";
            const string sIoPSubPath = "InfPath";
            const string udDlName = "UserModeDListDriverName";
            const string amdKmdagSysout = @"\amdkmdag.sys";

            for (int i = 0; i < 10; i++)
            {
                try
                {
                    // Registry.GetValue with a full key name returns null when the key is missing,
                    // and the default null here when the value is missing, so both cases lead to
                    // the continue below.
                    var userModeDriverValue = Registry.GetValue(gpuClassMasterPath + i.ToString(), udDlName, null);
                    var infPathValue = Registry.GetValue(gpuClassMasterPath + i.ToString(), sIoPSubPath, null);

                    var userModeDriver = string.Empty;
                    if (userModeDriverValue != null)
                        userModeDriver = userModeDriverValue.ToString();

                    if (userModeDriver == string.Empty)
                        continue;

                    var directoryPath = userModeDriver;
                    // Cuts the file name off the value. For example, "X:\dir\sub\drv.dll" becomes
                    // "X:\dir\sub", and the test below checks "X:\dir\sub\amdkmdag.sys". A value
                    // with no backslash, or only one at index 0, is used whole.
                    var lastSlash = directoryPath.LastIndexOf('\\');
                    if (lastSlash > 0)
                        directoryPath = directoryPath.Substring(0, lastSlash);

                    // Both conditions must hold; an instance whose folder has the file but no
                    // InfPath value moves on to the next index.
                    if (File.Exists(directoryPath + amdKmdagSysout) && infPathValue != null)
                    {
                        return infPathValue.ToString();
                    }
                }
                catch { }
            }
            return string.Empty;
        }

        /// <summary>
        /// ret:2 InfPathVersion driver ver
        /// </summary>
        public string GetGPUDeviceInfPath(string Key, bool isCheckVer)
        {
            // With isCheckVer false, returns the InfPath text of the class key named by Key, for
            // example "{GUID}\0001". With true, returns the DriverVersion wrapped for display:
            // "31.0.1" becomes " (31.0.1)", and a missing version gives an empty string. A missing
            // key or any exception also gives an empty string.
            var driverVersion = string.Empty;
            try
            {
                var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);
                if (key != null)
                {
                    if (isCheckVer == false)
                    {
                        try
                        {
                            var InfPath = Convert.ToString(key.GetValue("InfPath"));

                            return InfPath;
                        }
                        catch
                        {
                            return string.Empty;
                        }
                    }
                    try
                    {
                        driverVersion = Convert.ToString(key.GetValue("DriverVersion"));
                    }
                    catch { }

                    if (driverVersion != string.Empty)
                    {
                        driverVersion = " (" + driverVersion + ")";
                    }
                    return driverVersion;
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
        /// For each GPUList entry, reads its HardwareID list and tests only the first ID against
        /// manufacturersID after upper-casing it. An argument containing lower-case letters
        /// therefore never matches. A match passes the whole first ID to DevConUninstallGPUKiller.
        /// Nothing runs when devcon.exe is absent from the 7z folder beside the program. The
        /// placeholder entry opens no key and is skipped.
        /// </summary>
        public void DevConSearcher(string manufacturersID)
        {
            if (File.Exists(Application.StartupPath + "\\7z\\devcon.exe") && GPUList.Items.Count > 0)
            {
                for (int i = 0; i < GPUList.Items.Count; i++)
                {
                    try
                    {
                        // A new, never-shown ComboBox per device serves only as a list of that
                        // device's hardware IDs.
                        ComboBox cb = new ComboBox();
                        RegistryKey key = Registry.LocalMachine;
                        key = key.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + GPUList.Items[i].ToString());
                        if (key != null)
                        {
                            try
                            {
                                // HardwareID is expected to be a multi-string. When it is missing,
                                // the cast yields null, the foreach throws, and the catch leaves
                                // cb empty, so the device is skipped.
                                foreach (var hwid in (string[])key.GetValue("HardwareID"))
                                {
                                    cb.Items.Add(hwid.ToString());
                                }
                            }
                            catch { }

                            if (cb.Items.Count > 0)
                            {
                                // The bound of 1 means only index 0, the first hardware ID, is
                                // ever tested.
                                for (int b = 0; b < 1; b++)
                                {
                                    if (cb.Items[b].ToString().ToUpper().Contains(manufacturersID))
                                    {
                                        DevConUninstallGPUKiller(cb.Items[b].ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Runs "devcon remove" with the given ID in quotes, without a window, and waits at most
        /// 8000 ms. If devcon is still running after that, the method returns anyway; Close only
        /// releases the handle and does not end the process.
        /// </summary>
        public void DevConUninstallGPUKiller(string pcideviceID)
        {
            if (File.Exists(Application.StartupPath + "\\7z\\devcon.exe"))
            {
                try
                {
                    var P = new Process
                    {
                        StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = Application.StartupPath + "\\7z\\devcon.exe", Arguments = $"remove \"{pcideviceID}\"" }
                    };
                    P.Start();
                    P.WaitForExit(8000);
                    P.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Driver Device PCIE Class
        /// </summary>
        public string driverClass(string Key)
        {
            // Maps an Enum-relative instance path to its Driver value, such as "{GUID}\0001",
            // which has the form GetGPUDeviceInfPath takes as Key. A missing key or value gives an
            // empty string. The finally block closes the key on both the success path and the
            // error path.
            try
            {
                var result = string.Empty;

                var subKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + Key);
                if (subKey != null)
                {
                    try
                    {
                        result = Convert.ToString(subKey.GetValue("Driver"));
                    }
                    catch (Exception ex)
                    {
                        return string.Empty;
                    }
                    finally
                    {
                        subKey.Close();
                        subKey.Dispose();
                    }

                    return result;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// RegPath is the text of a .reg file, not a path. It must carry a header such as "Windows
        /// Registry Editor Version 5.00" for reg.exe to accept it. The text is written to a new
        /// temp file, imported through cmd and reg.exe, and the file is then deleted. The import's
        /// success or failure is not checked.
        /// </summary>
        public static void RegImport(string RegPath)
        {
            var regFile = string.Empty;
            try
            {
                // GetTempFileName creates a unique empty file, and the writer then overwrites it
                // with the text. If this step throws, regFile may still be empty, and the import
                // below is attempted anyway.
                regFile = Path.GetTempFileName();
                var outputFile = new StreamWriter(regFile);
                outputFile.Write(RegPath);
                outputFile.Close();
            }
            catch { }

            // Fixed pauses of 500 ms before the import and 250 ms after it bracket the reg.exe
            // run.
            Thread.Sleep(500);

            try
            {
                var P = new Process
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\Windows\System32\cmd.exe", Arguments = @"/c %WINDIR%\SYSTEM32\REG.EXE import """ + regFile + @"""" }
            };
                P.Start();
                // Waits with no timeout, so the caller is blocked until cmd and reg.exe have both
                // exited.
                P.WaitForExit();
                P.Close();
            }
            catch { }

            Thread.Sleep(250);

            if (File.Exists(regFile))
            {
                try
                {
                    File.Delete(regFile);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// pnputil /delete-driver takes a driver package's published name (oemNN.inf), not a path
        /// in the driver store. The store folder's key under DriverDatabase\DriverPackages holds
        /// that name as its default value; without such a key the path is returned as given.
        /// </summary>
        public static string PublishedInfName(string storeInfPath)
        {
            RegistryKey packageKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\DriverDatabase\DriverPackages\" + Path.GetFileName(Path.GetDirectoryName(storeInfPath)));
            return packageKey?.GetValue(string.Empty) as string ?? storeInfPath;
        }

        /// <summary>
        /// Collects each install package whose DrvStoreInfPath file exists, then runs pnputil to
        /// delete and uninstall that driver by its published name. The product name is logged
        /// first when one was read.
        /// </summary>
        void RemoveAMDRadeonSoftwareWithKey()
        {
            // Two hidden ComboBoxes act as parallel lists: entry i of CBArray is a driver-store
            // INF path, and entry i of CBArrayName is its product name. Both are added together,
            // so their lengths stay equal.
            ComboBox CBArray = new ComboBox();
            ComboBox CBArrayName = new ComboBox();

            try
            {
                var key = Registry.LocalMachine;
                // If the Packages key is missing, OpenSubKey returns null and GetSubKeyNames
                // throws. The catch then leaves both lists empty, and nothing is uninstalled.
                key = key.OpenSubKey(@"SOFTWARE\ATI Technologies\Install\Packages", true);
                var strings = key.GetSubKeyNames();
                foreach (var str in strings)
                {
                    if (key.OpenSubKey(str).ToString() != string.Empty)
                    {
                        var key2 = Registry.LocalMachine;
                        // Same full-name-to-relative-path reopening as in GetGPUEnumService: the
                        // hive prefix is stripped so the key can be reopened from
                        // Registry.LocalMachine.
                        key2 = key2.OpenSubKey(key.OpenSubKey(str).ToString().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                        if (key2 != null)
                        {
                            var pk = string.Empty;
                            try
                            {
                                // A missing DrvStoreInfPath leaves pk empty, File.Exists returns
                                // false for it, and the package is skipped entirely, including the
                                // KillReg call.
                                pk = key2.GetValue("DrvStoreInfPath").ToString();
                            }
                            catch { }
                            var pkName = string.Empty;
                            try
                            {
                                pkName = key2.GetValue("ProductName").ToString();
                            }
                            catch { }
                            if (File.Exists(pk))
                            {
                                CBArray.Items.Add(pk);
                                CBArrayName.Items.Add(pkName);

                                // KillReg gets the package key's full name. The path and product
                                // name are already stored in the lists, so the uninstall loop
                                // below does not read this key again.
                                KillReg(key2.ToString());
                            }
                        }
                    }
                }
            }
            catch { }

            if (CBArray.Items.Count > 0)
            {
                for (int i = 0; i < CBArray.Items.Count; i++)
                {
                    if (i < CBArrayName.Items.Count)
                    {
                        var iPiName = string.Empty;
                        try
                        {
                            iPiName = CBArrayName.Items[i].ToString();
                        }
                        catch { }
                        // The product name is logged first, even when the INF check below then
                        // skips the package.
                        if (iPiName != string.Empty)
                        {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Uninstalling " + iPiName + "!\r\n");
                        }
                    }

                    // Each path is checked again at uninstall time; a file that no longer exists
                    // is skipped without running pnputil.
                    if (File.Exists(CBArray.Items[i].ToString()))
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Uninstalling driver *.Inf file: " + CBArray.Items[i].ToString() + "\r\n");

                        try
                        {
                            var P = new Process
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = @"/c pnputil /delete-driver """ + PublishedInfName(CBArray.Items[i].ToString()) + @""" /uninstall /force" }
                            };
                            P.Start();
                            P.WaitForExit(8000);
                            P.Close();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// All paths are fixed C:\ literals, not read from the environment. When the program folder
        /// exists, it logs, passes every .exe below it (recursively) to KillSafe by name and full
        /// path, calls KillApp by name, then calls DelRootProgram on the folder. The Start Menu
        /// folder is handled even when the program folder is absent.
        /// </summary>
        public void CleanAMDInstallManagerComponents()
        {
            const string systemdriveprogfiles = @"C:\Program Files\";
            const string systemdriveprogdata = @"C:\ProgramData\";
            const string amdFolders = @"AMD\";
            const string AMDInstallManagerFolder = @"AMDInstallManager";
            const string AMDInstallManager_exe = @"AMDInstallManager.exe";
            var startMenuShortcutUninstall = systemdriveprogdata + @"Microsoft\Windows\Start Menu\Programs\AMDInstallManager";

            if (Directory.Exists(systemdriveprogfiles + amdFolders + AMDInstallManagerFolder))
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Cleanup AMD Install Manager!\r\n");

                try
                {
                    // An unreadable subfolder makes GetFiles throw, and the catch then skips all
                    // KillSafe calls. KillApp and the folder deletion below still run.
                    var files = Directory.GetFiles(systemdriveprogfiles + amdFolders + AMDInstallManagerFolder, "*.exe", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessNameEx = Path.GetFileName(files[i]);
                            KillSafe(iprocessNameEx, files[i]);
                        }
                    }
                }
                catch { }

                KillApp(AMDInstallManager_exe);

                var AMDInstallManagerDir = systemdriveprogfiles + amdFolders + AMDInstallManagerFolder;
                // Checked again because the folder may already be gone after the kill step.
                if (Directory.Exists(AMDInstallManagerDir))
                {
                    DelRootProgram(AMDInstallManagerDir);
                }
            }

            if (Directory.Exists(startMenuShortcutUninstall))
            {
                DelRootProgram(startMenuShortcutUninstall);
            }
        }

        /// <summary>
        /// Same sequence as CleanAMDInstallManagerComponents, applied to the AMDChat folder and its
        /// Start Menu entry. Here the local AMDInstallManagerDir holds the AMDChat path.
        /// </summary>
        public void CleanAMDChatComponents()
        {
            const string systemdriveprogfiles = @"C:\Program Files\";
            const string systemdriveprogdata = @"C:\ProgramData\";
            const string amdFolders = @"AMD\";
            const string AMDChatFolder = @"AMDChat";
            const string AMDChat_exe = @"AMDChat.exe";
            var startMenuShortcutUninstall = systemdriveprogdata + @"Microsoft\Windows\Start Menu\Programs\AMDChat";

            if (Directory.Exists(systemdriveprogfiles + amdFolders + AMDChatFolder))
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Cleanup AMD Chat!\r\n");

                try
                {
                    var files = Directory.GetFiles(systemdriveprogfiles + amdFolders + AMDChatFolder, "*.exe", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessNameEx = Path.GetFileName(files[i]);
                            KillSafe(iprocessNameEx, files[i]);
                        }
                    }
                }
                catch { }

                KillApp(AMDChat_exe);

                var AMDInstallManagerDir = systemdriveprogfiles + amdFolders + AMDChatFolder;
                if (Directory.Exists(AMDInstallManagerDir))
                {
                    DelRootProgram(AMDInstallManagerDir);
                }
            }

            if (Directory.Exists(startMenuShortcutUninstall))
            {
                DelRootProgram(startMenuShortcutUninstall);
            }
        }

        /// <summary>
        /// Runs the full AMD cleanup in order. Explorer is ended when a Radeon settings program is
        /// installed; then helper programs are cleaned, exes are deleted, named processes are
        /// ended, keys are passed to KillReg, and the remaining processes are killed per folder.
        /// Folders and shortcuts are then deleted, the UWP app removed, CNext removed via RMDIR,
        /// and further cleanups run. Explorer is started again only if it was ended here.
        /// </summary>
        public void CleanupRadeonSoftwareComponents()
        {
            #region Remove AMD Software Sections
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Removing AMD Software: Adrenalin (PRO) Edition components!\r\n");
            this.Focus();

            // Records whether explorer was ended, so that the last step starts it again exactly
            // once.
            var singleReloadTaskbar = false;

            var pathCNext = @"C:\Program Files\AMD\CNext\CNext";
            if (Directory.Exists(pathCNext))
            {
                if (File.Exists(pathCNext + @"\RadeonSettings.exe") || File.Exists(pathCNext + @"\RadeonSoftware.exe"))
                {
                    // Explorer is ended only when one of the two settings executables exists in
                    // CNext, or when the scan below finds one under WindowsApps.
                    KillApp("explorer.exe");
                    singleReloadTaskbar = true;
                }
            }

            var pathWindowsApps = @"C:\Program Files\WindowsApps";
            if (Directory.Exists(pathWindowsApps))
            {
                string[] files = null;
                try
                {
                    // If enumeration throws, for example on a folder the process cannot read,
                    // files stays null and the WindowsApps scan is skipped.
                    files = Directory.GetFiles(pathWindowsApps, "*.exe", SearchOption.AllDirectories);
                }
                catch { }

                try
                {
                    if (files != null)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessNameEx = Path.GetFileName(files[i]);
                            var rdestringname = @"RadeonSettings.exe";
                            var rdestringname2 = @"RadeonSoftware.exe";

                            // Both sides are lower-cased, so names are matched regardless of case.
                            // The file name is compared, not the folder, so a match anywhere under
                            // WindowsApps counts.
                            if (iprocessNameEx.ToLower().Equals(rdestringname.ToLower()) || iprocessNameEx.ToLower().Equals(rdestringname2.ToLower()))
                            {
                                KillApp("explorer.exe");
                                singleReloadTaskbar = true;
                                break; //need to single exit wait explorer.exe close.
                            }
                        }
                    }
                }
                catch { }
            }

            KillApp("AMDInstallManager.exe");
            CleanAMDInstallManagerComponents();

            KillApp("AMDChat.exe");
            CleanAMDChatComponents();

            // This deletes every .exe it can under C:\Program Files\AMD, including CNext, before
            // the named KillApp calls. The later per-folder KillSafe passes therefore see only
            // files whose deletion failed here.
            CleanupAMDSoftwareSection();

            KillApp("AMDFendRSR.exe");
            KillApp("amdow.exe");

            //RSxxx
            KillApp("AMDRSServ.exe");
            KillApp("AMDRSSrcExt.exe");

            KillApp("ATIECLXX.EXE");
            KillApp("ATIESRXX.EXE");
            KillApp("CNCMD.exe");
            KillApp("MMLoadDrv.exe");
            KillApp("MMLoadDrvPXDiscrete.exe");
            KillApp("RadeonSettings.exe");
            KillApp("RadeonSoftware.exe");
            KillApp("RSServCmd.exe");

            //Metric
            KillApp("CPUMetricsServer.exe");

            // Full key names are passed with the hive included, for both HKEY_LOCAL_MACHINE and
            // HKEY_CURRENT_USER, so each hive's copy is handed to KillReg separately.
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\CN");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\DVR");
            KillReg(@"HKEY_CURRENT_USER\SOFTWARE\AMD\CN");
            KillReg(@"HKEY_CURRENT_USER\SOFTWARE\AMD\DVR");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\AMDAnalytics");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\DU");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\DUTrack");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\EEU");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\AMD\Install");
            KillReg(@"HKEY_CURRENT_USER\SOFTWARE\AMD\AIM");
            KillReg(@"HKEY_CURRENT_USER\SOFTWARE\AMD\HKIDs");
            KillReg(@"HKEY_CURRENT_USER\SOFTWARE\AMD\SA");

            if (Directory.Exists(pathCNext))
            {
                try
                {
                    var files = Directory.GetFiles(pathCNext, "*.exe", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessNameEx = Path.GetFileName(files[i]);
                            KillSafe(iprocessNameEx, files[i]);
                        }
                    }
                }
                catch { }
            }

            // Unlike the CNext pass, there is no existence check here. A missing folder makes
            // GetFiles throw DirectoryNotFoundException, which the catch absorbs.
            var pathPPClientFolder = @"C:\Program Files\AMD\Performance Profile Client";
            try
            {
                var files = Directory.GetFiles(pathPPClientFolder, "*.exe", SearchOption.AllDirectories);

                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        var iprocessNameEx = Path.GetFileName(files[i]);
                        KillSafe(iprocessNameEx, files[i]);
                    }
                }
            }
            catch { }

            var pathPrivacyViewFolder = @"C:\Program Files\AMD\AMD Privacy View";
            try
            {
                string[] files = Directory.GetFiles(pathPrivacyViewFolder, "*.exe", SearchOption.AllDirectories);

                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        var iprocessNameEx = Path.GetFileName(files[i]);
                        KillSafe(iprocessNameEx, files[i]);
                    }
                }
            }
            catch { }

            // kill anyway ppc
            KillApp("AUEPDU.exe");

            KillApp("AMDPrivacyView.exe");

            // A 500 ms pause separates the process-ending stage from the folder deletions that
            // follow.
            Thread.Sleep(500);
            #endregion

            #region Remove AMD Software Folders
            // The two subfolders are deleted before their parent C:\Program Files\AMD. Each
            // deletion is guarded by its own existence check, so a folder already removed with an
            // earlier one is skipped.
            var pathAMD = @"C:\Program Files\AMD";
            var pathPPCFolder = @"C:\Program Files\AMD\Performance Profile Client";
            var pathPrivacyFolder = @"C:\Program Files\AMD\AMD Privacy View";

            var startMenuPrograms1 = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\AMD Software: PRO Edition";
            // The character after "Software" in this name is not an ASCII colon, which a Windows
            // folder name cannot contain. Replacing it with ":" would make this path never match.
            var startMenuPrograms2 = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\AMD Software꞉ Adrenalin Edition";
            var startMenuPrograms3 = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\AMD Bug Report Tool";
            var startMenuPrograms4 = @"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\AMD";

            var pathprivacyPubDesktop = @"C:\Users\Public\Desktop\AMD Privacy View.lnk";
            if (File.Exists(pathprivacyPubDesktop))
            {
                try
                {
                    File.Delete(pathprivacyPubDesktop);
                }
                catch { }
            }

            // The shortcut is removed from both the shared Public desktop and the desktop of the
            // account running the tool.
            var pathprivacyUserDesktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\AMD Privacy View.lnk";
            if (File.Exists(pathprivacyUserDesktop))
            {
                try
                {
                    File.Delete(pathprivacyUserDesktop);
                }
                catch { }
            }

            if (Directory.Exists(pathPPCFolder))
            {
                DelRootProgram(pathPPCFolder);
            }

            if (Directory.Exists(pathPrivacyFolder))
            {
                DelRootProgram(pathPrivacyFolder);
            }

            if (Directory.Exists(pathAMD))
            {
                DelRootProgram(pathAMD);
            }

            if (Directory.Exists(startMenuPrograms1))
            {
                DelRootProgram(startMenuPrograms1);
            }

            if (Directory.Exists(startMenuPrograms2))
            {
                DelRootProgram(startMenuPrograms2);
            }

            if (Directory.Exists(startMenuPrograms3))
            {
                DelRootProgram(startMenuPrograms3);
            }

            if (Directory.Exists(startMenuPrograms4))
            {
                DelRootProgram(startMenuPrograms4);
            }

            // The UWP uninstall runs after the folder deletions and before the final RMDIR of
            // CNext.
            AMDRadeonUWPUninstall();

            var pathCNextRoot = @"C:\Program Files\AMD\CNext";
            // Runs only if CNext survived the DelRootProgram call on its parent folder.
            if (Directory.Exists(pathCNextRoot))
            {
                try
                {
                    var P = new Process
                    {
                        StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = "cmd.exe", Arguments = @"/c RMDIR " + '"' + pathCNextRoot + '"' + @" /s /q" }
                    };
                    P.Start();
                    P.WaitForExit();
                    P.Close();
                }
                catch { }
            }

            CleanupAMDInstallManager();
            CleanupAMDChat();
            CleanupAMDSettings();
            CleanupAMDNotifyIconSettings();

            // The scheduled-task cleanup runs only while SkippingMode is true.
            if (SkippingMode)
            {
                CleanUpTaskSch();
            }
            #endregion

            #region other remnant
            if (singleReloadTaskbar)
            {
                // Restarts the shell only when it was ended earlier in this method.
                Process.Start("explorer.exe");
            }
            #endregion
        }

        /// <summary>
        /// For every .exe under C:\Program Files\AMD, recursively: if a process with that base name
        /// is running, it logs the name and calls KillSafe; then it waits 250 ms, logs and deletes
        /// the file. The pause happens for every file, so 40 executables add 10 s. Matching is by
        /// process name, not by path, so a same-named program elsewhere also counts.
        /// </summary>
        public void CleanupAMDSoftwareSection()
        {
            #region AMD Service Check
            var pathAMD = @"C:\Program Files\AMD";

            try
            {
                var files = Directory.GetFiles(pathAMD, "*.exe", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        var iprocessName = Path.GetFileNameWithoutExtension(files[i]);
                        var iprocessNameEx = Path.GetFileName(files[i]);

                        // Empty only for a file named exactly ".exe", whose name without extension
                        // is empty. Such a file is neither killed nor deleted.
                        if (iprocessName != string.Empty)
                        {
                            try
                            {
                                var processlist = Process.GetProcessesByName(iprocessName);
                                if (processlist.Length > 0)
                                {
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Killing process: " + iprocessNameEx + "\r\n");
                                    KillSafe(iprocessNameEx, files[i]);
                                }
                            }
                            catch { }

                            Thread.Sleep(250);

                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Removing file: " + files[i] + "\r\n");

                            try
                            {
                                // Deletion is tried even when KillSafe failed. A file that is
                                // still locked throws, the catch skips it, and it stays on disk.
                                File.Delete(files[i]);
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Same kill pass as CleanupAMDSoftwareSection, but without the pause and deletion, so the
        /// executables stay on disk.
        /// </summary>
        public void CleanupAMDSoftwarePMode()
        {
            #region AMD Service Check
            var pathAMD = @"C:\Program Files\AMD";

            try
            {
                var files = Directory.GetFiles(pathAMD, "*.exe", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        var iprocessName = Path.GetFileNameWithoutExtension(files[i]);
                        var iprocessNameEx = Path.GetFileName(files[i]);

                        if (iprocessName != string.Empty)
                        {
                            try
                            {
                                var processlist = Process.GetProcessesByName(iprocessName);
                                if (processlist.Length > 0)
                                {
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Killing process: " + iprocessNameEx + "\r\n");
                                    KillSafe(iprocessNameEx, files[i]);
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            catch { }
            #endregion
        }

        /// <summary>
        /// Kill-then-delete pass for any folder, following the same per-file steps as
        /// CleanupAMDSoftwareSection. Msg only turns logging on or off; processes are killed and
        /// files deleted either way. An empty path, a null path (Directory.Exists(null) is false)
        /// or a missing folder does nothing.
        /// </summary>
        public void CleanupNVIDIASoftwarePartCommon(string InputPath, bool Msg)
        {
            if (InputPath != string.Empty && Directory.Exists(InputPath))
            {
                try
                {
                    var files = Directory.GetFiles(InputPath, "*.exe", SearchOption.AllDirectories);

                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessName = Path.GetFileNameWithoutExtension(files[i]);
                            var iprocessNameEx = Path.GetFileName(files[i]);

                            if (iprocessName != string.Empty)
                            {
                                try
                                {
                                    var processlist = Process.GetProcessesByName(iprocessName);
                                    if (processlist.Length > 0)
                                    {
                                        if (Msg)
                                        {
                                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Killing process: " + iprocessNameEx + "\r\n");
                                        }

                                        KillSafe(iprocessNameEx, files[i]);
                                    }
                                }
                                catch { }

                                Thread.Sleep(250);

                                if (Msg)
                                {
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Removing file: " + files[i] + "\r\n");
                                }

                                try
                                {
                                    File.Delete(files[i]);
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same per-file kill pass with AMD log labels, but each deletion runs "cmd.exe /c del /f
        /// /q" through PowerRun.exe at a fixed ProgramData path, waiting with no timeout. If
        /// PowerRun.exe is missing, Start throws, the catch skips it, and the file stays.
        /// </summary>
        public void CleanupAMDSoftwarePartCommon(string InputPath)
        {
            if (InputPath != string.Empty && Directory.Exists(InputPath))
            {
                try
                {
                    var files = Directory.GetFiles(InputPath, "*.exe", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessName = Path.GetFileNameWithoutExtension(files[i]);
                            var iprocessNameEx = Path.GetFileName(files[i]);

                            if (iprocessName != string.Empty)
                            {
                                try
                                {
                                    var processlist = Process.GetProcessesByName(iprocessName);
                                    if (processlist.Length > 0)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Killing process: " + iprocessNameEx + "\r\n");

                                        KillSafe(iprocessNameEx, files[i]);
                                    }
                                }
                                catch { }

                                Thread.Sleep(250);

                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Removing file: " + files[i] + "\r\n");

                                try
                                {
                                    var P = new Process
                                    {
                                        StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\ProgramData\drRun_SAC\PowerRun.exe", Arguments = @"/SW:0 cmd.exe /c del /f /q """ + files[i] + @"""" }
                                };
                                    P.Start();
                                    P.WaitForExit();
                                    P.Close();
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Same as CleanupAMDSoftwarePartCommon, including deletion through PowerRun.exe, but the
        /// log lines say NVIDIA Software.
        /// </summary>
        public void CleanupNVIDIASoftwarePartControl(string InputPath)
        {
            if (InputPath != string.Empty && Directory.Exists(InputPath))
            {
                try
                {
                    var files = Directory.GetFiles(InputPath, "*.exe", SearchOption.AllDirectories);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessName = Path.GetFileNameWithoutExtension(files[i]);
                            var iprocessNameEx = Path.GetFileName(files[i]);

                            if (iprocessName != string.Empty)
                            {
                                try
                                {
                                    var processlist = Process.GetProcessesByName(iprocessName);
                                    if (processlist.Length > 0)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Killing process: " + iprocessNameEx + "\r\n");

                                        KillSafe(iprocessNameEx, files[i]);
                                    }
                                }
                                catch { }

                                Thread.Sleep(250);

                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Removing file: " + files[i] + "\r\n");

                                try
                                {
                                    var P = new Process
                                    {
                                        StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\ProgramData\drRun_SAC\PowerRun.exe", Arguments = @"/SW:0 cmd.exe /c del /f /q """ + files[i] + @"""" }
                                };
                                    P.Start();
                                    P.WaitForExit();
                                    P.Close();
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Removes a whole folder tree quietly with "rd /q /s" run through PowerRun.exe, waiting
        /// with no timeout. Nothing happens when the folder is absent. The result is not checked,
        /// so the folder may still exist afterwards.
        /// </summary>
        public void DelRootProgramSuper(string delPath)
        {
            if (Directory.Exists(delPath))
            {
                try
                {
                    var P = new Process
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\ProgramData\drRun_SAC\PowerRun.exe", Arguments = @"/SW:0 cmd.exe /c rd /q /s """ + delPath + @"""" }
            };
                    P.Start();
                    P.WaitForExit();
                    P.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Does nothing unless disableFOD is true. When it is, runs the same kill-then-delete pass
        /// as CleanupAMDSoftwareSection over C:\Program Files\NVIDIA Corporation, logging with
        /// NVIDIA labels.
        /// </summary>
        public void CleanupNVIDIASoftwarePart()
        {
            #region Nvidia Service Check
            if (disableFOD)
            {
                var pathNVIDIA = @"C:\Program Files\NVIDIA Corporation";

                try
                {
                    // A missing NVIDIA folder makes GetFiles throw, and the outer catch ends the
                    // method without any change.
                    var files = Directory.GetFiles(pathNVIDIA, "*.exe", SearchOption.AllDirectories);

                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var iprocessName = Path.GetFileNameWithoutExtension(files[i]);
                            var iprocessNameEx = Path.GetFileName(files[i]);

                            if (iprocessName != string.Empty)
                            {
                                try
                                {
                                    var processlist = Process.GetProcessesByName(iprocessName);
                                    if (processlist.Length > 0)
                                    {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Killing process: " + iprocessNameEx + "\r\n");
                                        KillSafe(iprocessNameEx, files[i]);
                                    }
                                }
                                catch { }

                                // The 250 ms pause runs for every executable found, running or
                                // not, before its deletion is tried.
                                Thread.Sleep(250);

                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Removing file: " + files[i] + "\r\n");

                                try
                                {
                                    File.Delete(files[i]);
                                }
                                catch { }
                            }
                        }
                    }
                }
                catch { }
            }
            #endregion
        }
        #endregion
    }
}
