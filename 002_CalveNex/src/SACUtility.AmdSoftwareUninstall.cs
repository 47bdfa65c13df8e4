/*
 * Removes installed vendor software from a Windows machine by reading Windows Installer data under
 * HKEY_LOCAL_MACHINE, running silent MsiExec uninstalls, deleting leftover folders and deleting
 * registry keys, with progress lines appended to outputTextBox. RunUninstallAMDSoftwareTedMode
 * drives the main chain: a per-product installer pass, an Uninstall-key pass, folder cleanup,
 * service-key removal and finally the ROCm pass, which ends with its own registry cleanup. Form
 * ComboBox controls such as AMDFirePro, ROCmFilesList and AppxUninstallList, along with local
 * ComboBox objects, act as deduplicated work lists; each method clears the form lists it fills
 * before scanning. Product codes are cut out of UninstallString values, and each MsiExec run is
 * awaited before the next begins. Almost every step sits in an empty catch, so a key, file or
 * process that fails is skipped and the sequence continues.
 */
namespace CalveNex {
    using System;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Security.Principal;
    using System.Diagnostics;
    using System.IO;

    public partial class SACUtility : Form {
        /// <summary>
        /// Does nothing unless disableFOD is set. Otherwise it walks every .exe below the Program
        /// Files (x86) vendor folder and deletes each file, first passing it to KillSafe when a
        /// process with the same base name is running. If the folder is missing or GetFiles throws,
        /// the outer catch ends the method without deleting anything.
        /// </summary>
        public void CleanupNVIDIAx86SoftwarePart() {
            if (disableFOD) {
                try {
                    // The array holds file paths, not folders, despite its name; AllDirectories
                    // makes the search recursive, so executables in nested subfolders are
                    // included.
                    string[] nvidia_install_folders = System.IO.Directory.GetFiles(@"C:\Program Files (x86)\NVIDIA Corporation", "*.exe", System.IO.SearchOption.AllDirectories);
                    if (nvidia_install_folders.Length > 0) {
                        for (int a = 0; a < nvidia_install_folders.Length; a++) {
                            // Process.GetProcessesByName expects a name without ".exe", so the
                            // base name is used for the lookup, while the full file name goes into
                            // the log and to KillSafe.
                            string exe_name = System.IO.Path.GetFileNameWithoutExtension(nvidia_install_folders[a]), exefile_name = System.IO.Path.GetFileName(nvidia_install_folders[a]);
                            if (exe_name != string.Empty) {
                                try {
                                    // Each lookup is wrapped separately, so a failure while
                                    // querying processes for one file still lets the sleep and the
                                    // delete below run for that file.
                                    if (Process.GetProcessesByName(exe_name).Length > 0) {
                                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Killing process: " + exefile_name + "\r\n");
                                        KillSafe(exefile_name, nvidia_install_folders[a]);
                                    }
                                } catch {
                                }
                                // Every file waits a fixed 250 ms whether or not a process was
                                // found, so 40 executables add at least 10 seconds to the run.
                                System.Threading.Thread.Sleep(250);
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Removing file: " + nvidia_install_folders[a] + "\r\n");
                                try {
                                    // Delete failures, such as a file that is still locked, are
                                    // ignored silently, even though the "Removing file" line above
                                    // was already logged.
                                    File.Delete(nvidia_install_folders[a]);
                                } catch {
                                }
                            }
                        }
                    }
                } catch {
                }
            }
        }

        /// <summary>
        /// Main uninstall sequence, and the order matters: the installer UserData pass and
        /// CleanupAMDSoftwarePMode run first, then Uninstall entries using MsiExec whose
        /// DisplayName contains one of six names are removed by product code. Non-MSI entries for
        /// the Pro settings package under the Common Files folder are collected for folder
        /// deletion. Service keys and the ROCm pass come last.
        /// </summary>
        public void RunUninstallAMDSoftwareTedMode() {
            RunUninstallUserDataMode();

            CleanupAMDSoftwarePMode();

            bool HKLM = true;

            // Cleared so that locations left over from an earlier run are not deleted a second
            // time.
            AMDFirePro.Items.Clear();

            try {
                RegistryKey key = Registry.LocalMachine;
                // The key is opened writable. If that throws, or the returned null makes
                // GetSubKeyNames throw, the outer catch skips the whole scan, but the Common Files
                // folder check and the later calls still run.
                key = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true); {
                    foreach (string skName in key.GetSubKeyNames()) {
                        if (HKLM) {
                            RegistryKey subkey = key.OpenSubKey(skName);
                            string DisplayName = string.Empty, UninstallString = string.Empty, InstallLocation = string.Empty;
                            try {
                                // GetValue returns null for a value that is missing, so ToString
                                // throws and the catch leaves the field as an empty string; every
                                // comparison below then runs safely on "".
                                DisplayName = subkey.GetValue("DisplayName").ToString();
                            } catch {
                            }
                            try {
                                UninstallString = subkey.GetValue("UninstallString").ToString();
                            } catch {
                            }
                            try {
                                InstallLocation = subkey.GetValue("InstallLocation").ToString();
                            } catch {
                            }
                            InstallLocation = FixedPathString(InstallLocation);

                            string MsiExec = "MsiExec.exe", AMD_DVR64 = "AMD DVR64", AMD_WVR64 = "AMD WVR64", AMD_Privacy_View = "AMD Privacy View", RyzenMasterSDK = "RyzenMasterSDK", AMD_Chat = "AMD Chat", AMD_Install_Manager = "AMD Install Manager", AMD_FirePro_Settings = "AMD Radeon Pro and AMD FirePro Settings";

                            // Only entries that uninstall through Windows Installer are treated as
                            // MSI products; any other entry falls through to the else-if branch
                            // that collects folders.
                            if (UninstallString.ToLower().Contains(MsiExec.ToLower())) {
                                // Case-insensitive substring match against six product names, so a
                                // DisplayName that only contains one of them, for example one with
                                // a version suffix, also matches.
                                if ((DisplayName.ToLower().Contains(AMD_WVR64.ToLower())) || (DisplayName.ToLower().Contains(AMD_DVR64.ToLower())) || (DisplayName.ToLower().Contains(AMD_Privacy_View.ToLower())) || (DisplayName.ToLower().Contains(RyzenMasterSDK.ToLower())) || (DisplayName.ToLower().Contains(AMD_Chat.ToLower())) || (DisplayName.ToLower().Contains(AMD_Install_Manager.ToLower()))) {
                                    string[] ProductCode = null, ArchitectureIdentifier = null;
                                    string AppsGUID = string.Empty, AppsGUID2 = string.Empty;

                                    try {
                                        // Product code extraction, traced: "MsiExec.exe /X{ABC}"
                                        // splits on '{' into ["MsiExec.exe /X", "ABC}"], so
                                        // element 1 is "ABC}".
                                        ProductCode = UninstallString.Split('{');
                                    } catch {
                                    }
                                    try {
                                        if (ProductCode != null && ProductCode.Length > 0) {
                                            AppsGUID2 = ProductCode[1];
                                        }
                                    } catch {
                                    }
                                    if (AppsGUID2 != string.Empty) {
                                        // "ABC}" becomes "ABC}a", which splits on '}' into ["ABC",
                                        // "a"] below; element 0 plus "}" gives AppsGUID "ABC}".
                                        AppsGUID2 += "a";
                                    }
                                    try {
                                        try {
                                            ArchitectureIdentifier = AppsGUID2.Split('}');
                                        } catch {
                                        }
                                        try {
                                            if(ArchitectureIdentifier != null && ArchitectureIdentifier.Length > 0) {
                                                AppsGUID = ArchitectureIdentifier[0] + "}";
                                            }
                                        } catch {
                                        }
                                    } catch {
                                    }

                                    if (AppsGUID != string.Empty) {
                                        string DisplayName2 = string.Empty;
                                        DisplayName2 = DisplayName;
                                        if((!string.IsNullOrEmpty(DisplayName2)) && (!string.IsNullOrWhiteSpace(DisplayName2))) {
                                            // AppsGUID keeps its closing brace, so the log shows
                                            // "({ABC})" and the arguments below become /quiet
                                            // /X"{ABC}", with any quotes removed from the code
                                            // first.
                                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Uninstalling " + DisplayName2 + " ({" + AppsGUID + ")!\r\n");
                                        }
                                        try {
                                            Process runcmd = new Process();
                                            runcmd.StartInfo = new ProcessStartInfo {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                RedirectStandardOutput = true,
                                                RedirectStandardError = true,
                                                FileName = "MsiExec.exe",
                                                Arguments = "/quiet /X" + "\"" + "{" + AppsGUID.Replace("\"", string.Empty) + "\""
                                            };
                                            runcmd.Start();
                                            // Waiting here makes the uninstalls run one after
                                            // another; no exit code is read, so a failed uninstall
                                            // goes unnoticed and the loop moves on.
                                            runcmd.WaitForExit();
                                            runcmd.Close();
                                        } catch {
                                        }
                                    }
                                }
                            } else if ((DisplayName.ToLower().Contains(AMD_FirePro_Settings.ToLower())) && (Directory.Exists(InstallLocation))) {
                                string gpupro012 = @"C:\Program Files\Common Files\AMD";
                                if ((InstallLocation.ToLower().Contains(gpupro012.ToLower())) && (!AMDFirePro.Items.Contains(InstallLocation))) {
                                    AMDFirePro.Items.Add(InstallLocation);
                                }
                            }
                        }
                    }
                }
            } catch {
            }

            string gpupro0123 = @"C:\Program Files\Common Files\AMD";
            // The Common Files folder is queued even when no registry entry pointed to it; the
            // Contains check stops a second entry when the scan above already added it.
            if ((Directory.Exists(gpupro0123)) && (!AMDFirePro.Items.Contains(gpupro0123))) {
                AMDFirePro.Items.Add(gpupro0123);
            }

            if (AMDFirePro.Items.Count > 0) {
                for (int gpupro = 0; gpupro < AMDFirePro.Items.Count; gpupro++) {
                    // Each queued folder is cleaned in full by CleanAMDPartComponents, including
                    // everything else stored under that Common Files folder.
                    CleanAMDPartComponents(AMDFirePro.Items[gpupro].ToString());
                }
            }

            UninstallAMDRyzenMasterSDKFromRegisterCommon();

            // Runs last. Its own scan reads the Uninstall key again after the removals above, so
            // entries already uninstalled by MsiExec no longer appear in it.
            RunUninstallAMDROCmComponents();
        }

        /// <summary>
        /// Removes compute SDK parts in three steps. It collects product codes for ten component
        /// names as "name;code" strings, sorts every existing InstallLocation into a default or
        /// custom folder list, then runs the MSI uninstalls. After that it deletes the default
        /// folders, plus only those custom subfolders that hold known toolchain executables, and
        /// finishes with CleanupAMDROCmRegistry.
        /// </summary>
        public void RunUninstallAMDROCmComponents() {
            ROCmFilesList.Items.Clear();
            CustomROCmFilesList.Items.Clear();
            // All three form lists are emptied first because each one is filled only by this call
            // and read again later in it.
            AppxUninstallList.Items.Clear();

            bool HKLM = true;

            try {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true); {
                    foreach (string skName in key.GetSubKeyNames()) {
                        if (HKLM) {
                            RegistryKey subkey = key.OpenSubKey(skName);
                            string DisplayName = string.Empty, UninstallString = string.Empty, InstallLocation = string.Empty;
                            try {
                                DisplayName = subkey.GetValue("DisplayName").ToString();
                            } catch {
                            }
                            try {
                                UninstallString = subkey.GetValue("UninstallString").ToString();
                            } catch {
                            }
                            try {
                                InstallLocation = subkey.GetValue("InstallLocation").ToString();
                            } catch {
                            }
                            InstallLocation = FixedPathString(InstallLocation);

                            string DefaultInstallPath = @"C:\Program Files\AMD", MsiExec = "MsiExec.exe", HIP_SDK_Version_61 = "HIP SDK Libraries Runtime", HIP_SDK_Version_62 = "HIP SDK Ray Tracing Development", HIP_SDK_Version_63 = "HIP SDK Core", HIP_SDK_Version_64 = "HIP SDK Visual Studio 2022 Plugin", HIP_SDK_Version_65 = "HIP SDK Visual Studio 2019 Plugin", HIP_SDK_Version_66 = "HIP SDK Visual Studio 2017 Plugin", HIP_SDK_Version_67 = "HIP SDK Runtime Compiler Development", HIP_SDK_Version_68 = "HIP SDK Runtime Compiler Runtime", HIP_SDK_Version_69 = "HIP SDK Libraries Development", HIP_SDK_Version_70 = "HIP SDK Ray Tracing Runtime";

                            if (UninstallString.ToLower().Contains(MsiExec.ToLower())) {
                                if ((DisplayName.ToLower().Contains(HIP_SDK_Version_62.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_61.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_63.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_64.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_65.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_66.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_67.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_68.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_69.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_70.ToLower()))) {
                                    string[] ProductCode = null, ArchitectureIdentifier = null;
                                    string AppsGUID = string.Empty, AppsGUID2 = string.Empty;

                                    try {
                                        ProductCode = UninstallString.Split('{');
                                    } catch {
                                    }
                                    try {
                                        if (ProductCode != null && ProductCode.Length > 0) {
                                            AppsGUID2 = ProductCode[1];
                                        }
                                    } catch {
                                    }
                                    if (AppsGUID2 != string.Empty) {
                                        AppsGUID2 += "a";
                                    }
                                    try {
                                        try {
                                            ArchitectureIdentifier = AppsGUID2.Split('}');
                                        } catch {
                                        }
                                        try {
                                            if (ArchitectureIdentifier != null && ArchitectureIdentifier.Length > 0) {
                                                AppsGUID = ArchitectureIdentifier[0] + "}";
                                            }
                                        } catch {
                                        }
                                    } catch {
                                    }

                                    if (AppsGUID != string.Empty) {
                                        string DisplayNameNow = DisplayName + ";" + AppsGUID;
                                        if (!AppxUninstallList.Items.Contains(DisplayNameNow)) {
                                            AppxUninstallList.Items.Add(DisplayNameNow);
                                        }
                                    }
                                }
                            }

                            // This classification runs for every Uninstall entry, not only the ten
                            // matched components. Any existing location containing "C:\Program
                            // Files\AMD", such as "C:\Program Files\AMD\ROCm\6.1", is queued for
                            // deletion in full. Every other existing location becomes a custom
                            // candidate that is filtered further below.
                            if (InstallLocation.ToLower().Contains(DefaultInstallPath.ToLower())) {
                                if (Directory.Exists(InstallLocation)) {
                                    if (!ROCmFilesList.Items.Contains(InstallLocation)) {
                                        ROCmFilesList.Items.Add(InstallLocation);
                                    }
                                }
                            } else {
                                // An empty InstallLocation fails Directory.Exists, so entries
                                // without a location never reach either list.
                                if (Directory.Exists(InstallLocation)) {
                                    if (!CustomROCmFilesList.Items.Contains(InstallLocation)) {
                                        CustomROCmFilesList.Items.Add(InstallLocation);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch {
            }

            // Local ComboBox objects used only as lists: List1 gathers the first-level subfolders
            // of each custom candidate, and List2 keeps those confirmed by an executable match.
            System.Windows.Forms.ComboBox CustomROCmFilesList1 = new System.Windows.Forms.ComboBox(), CustomROCmFilesList2 = new System.Windows.Forms.ComboBox();
            if (CustomROCmFilesList.Items.Count > 0) {
                for (int CustomROCmFilesloops = 0; CustomROCmFilesloops < CustomROCmFilesList.Items.Count; CustomROCmFilesloops++) {
                    string hip_sdk_Now = CustomROCmFilesList.Items[CustomROCmFilesloops].ToString();
                    string[] hip_sdk_list_folder = null;
                    try {
                        // Only the top level is listed, so each custom location contributes its
                        // direct subfolders; these subfolders, not the location itself, are what
                        // can later be deleted.
                        hip_sdk_list_folder = Directory.GetDirectories(hip_sdk_Now, "*.*", SearchOption.TopDirectoryOnly);
                    } catch {
                    }
                    try {
                        if (hip_sdk_list_folder != null && hip_sdk_list_folder.Length > 0) {
                            for (int BINNumber = 0; BINNumber < hip_sdk_list_folder.Length; BINNumber++) {
                                CustomROCmFilesList1.Items.Add(hip_sdk_list_folder[BINNumber].ToString());
                            }
                        }
                    } catch {
                    }
                }
            }
            if (CustomROCmFilesList1.Items.Count > 0) {
                for (int CustomROCmFilesloops = 0; CustomROCmFilesloops < CustomROCmFilesList1.Items.Count; CustomROCmFilesloops++) {
                    string hip_sdk_Now = CustomROCmFilesList1.Items[CustomROCmFilesloops].ToString();
                    string[] hip_sdk_list_file = null;
                    string hip_sdk_temp_folderpath = string.Empty;
                    try {
                        // Each subfolder is searched recursively. A GetFiles failure leaves the
                        // array null, and the null check then skips that subfolder.
                        hip_sdk_list_file = Directory.GetFiles(hip_sdk_Now, "*.exe", SearchOption.AllDirectories);
                    } catch {
                    }
                    try {
                        if (hip_sdk_list_file != null && hip_sdk_list_file.Length > 0) {
                            for (int BINNumber2 = 0; BINNumber2 < hip_sdk_list_file.Length; BINNumber2++) {
                                string hip_sdk_binname = Path.GetFileName(hip_sdk_list_file[BINNumber2].ToString());
                                // One of eleven toolchain executable names, compared
                                // case-insensitively on the file name alone, is enough to mark the
                                // whole subfolder. Example: "D:\Tools\SDK\6.1" with
                                // "bin\hipcc.bin.exe" inside is recorded as "D:\Tools\SDK\6.1".
                                if (hip_sdk_binname.ToLower().Equals("hipcc.bin.exe") || hip_sdk_binname.ToLower().Equals("llc.exe") || hip_sdk_binname.ToLower().Equals("lld.exe") || hip_sdk_binname.ToLower().Equals("hipinfo.exe") || hip_sdk_binname.ToLower().Equals("lld-link.exe") || hip_sdk_binname.ToLower().Equals("llvm-ar.exe") || hip_sdk_binname.ToLower().Equals("llvm-as.exe") || hip_sdk_binname.ToLower().Equals("llvm-dis.exe") || hip_sdk_binname.ToLower().Equals("llvm-link.exe") || hip_sdk_binname.ToLower().Equals("llvm-mc.exe") || hip_sdk_binname.ToLower().Equals("llvm-rc.exe")) {
                                    hip_sdk_temp_folderpath = hip_sdk_Now;
                                    // The first hit settles it, so the rest of the files in that
                                    // subfolder are not checked.
                                    break;
                                }
                            }
                        }
                    } catch {
                    }

                    if ((hip_sdk_temp_folderpath != string.Empty) && Directory.Exists(hip_sdk_temp_folderpath)) {
                        string CustomROCmFilesName = hip_sdk_temp_folderpath;
                        if (!CustomROCmFilesList2.Items.Contains(CustomROCmFilesName)) {
                            // The number in the log is the subfolder's index in List1, not a count
                            // of locations found, so the logged numbers can skip values.
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Found AMD ROCm Components (" + CustomROCmFilesloops.ToString() + ") Install Location!\r\n");
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: (" + CustomROCmFilesloops.ToString() + ") Install Location: " + CustomROCmFilesName + "\r\n");
                            CustomROCmFilesList2.Items.Add(CustomROCmFilesName);
                        }
                    }
                }
            }

            if (AppxUninstallList.Items.Count > 0) {
                for (int Appx = 0; Appx < AppxUninstallList.Items.Count; Appx++) {
                    string DisplayNameNow = string.Empty, AppsGUID = string.Empty;
                    string[] ProductCode = null;
                    try {
                        ProductCode = AppxUninstallList.Items[Appx].ToString().Split(';');
                    } catch {
                    }
                    try {
                        if (ProductCode != null) {
                            if (ProductCode.Length > 0) {
                                DisplayNameNow = ProductCode[0];
                            }
                            if (ProductCode.Length > 1) {
                                AppsGUID = ProductCode[1];
                            }
                        }
                    } catch {
                    }

                    if (AppsGUID != string.Empty) {
                        if ((!string.IsNullOrEmpty(DisplayNameNow)) && (!string.IsNullOrWhiteSpace(DisplayNameNow))) {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Uninstalling " + DisplayNameNow + " ({" + AppsGUID + ")!\r\n");
                        }
                        try {
                            Process runcmd = new Process();
                            runcmd.StartInfo = new ProcessStartInfo {
                                UseShellExecute = false,
                                CreateNoWindow = true,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true,
                                FileName = "MsiExec.exe",
                                Arguments = "/quiet /X" + "\"" + "{" + AppsGUID.Replace("\"", string.Empty) + "\""
                            };
                            runcmd.Start();
                            // Each uninstall finishes before the next starts, and they all run
                            // before any folder is deleted below.
                            runcmd.WaitForExit();
                            runcmd.Close();
                        } catch {
                        }
                    }
                }
            }

            if (Directory.Exists(@"C:\Program Files\AMD\ROCm") && (!ROCmFilesList.Items.Contains(@"C:\Program Files\AMD\ROCm"))) {
                // The default folder is queued even when no Uninstall entry pointed to it, and
                // only if it exists.
                ROCmFilesList.Items.Add(@"C:\Program Files\AMD\ROCm");
            }

            if (CustomROCmFilesList2.Items.Count > 0) {
                bool have_dir = false;
                // This existence probe only decides whether the header line is logged and the loop
                // runs; CleanAMDROCmComponentsCustom checks each path again itself.
                for (int CustomROCmFilesTestloops = 0; CustomROCmFilesTestloops < CustomROCmFilesList2.Items.Count; CustomROCmFilesTestloops++) {
                    if (Directory.Exists(CustomROCmFilesList2.Items[CustomROCmFilesTestloops].ToString())) {
                        have_dir = true;
                        break;
                    }
                }
                if (have_dir) {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Cleanup AMD ROCm Components (Custom Install Location)!\r\n");
                    for (int CustomROCmFilesloops = 0; CustomROCmFilesloops < CustomROCmFilesList2.Items.Count; CustomROCmFilesloops++) {
                        CleanAMDROCmComponentsCustom(CustomROCmFilesList2.Items[CustomROCmFilesloops].ToString());
                    }
                }
            }

            if (ROCmFilesList.Items.Count > 0) {
                bool have_dir = false;
                for (int ROCmFilesTestloops = 0; ROCmFilesTestloops < ROCmFilesList.Items.Count; ROCmFilesTestloops++) {
                    if (Directory.Exists(ROCmFilesList.Items[ROCmFilesTestloops].ToString())) {
                        have_dir = true;
                        break;
                    }
                }
                if (have_dir) {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Cleanup AMD ROCm Components (Default Install Location)!\r\n");
                    for (int ROCmFilesloops = 0; ROCmFilesloops < ROCmFilesList.Items.Count; ROCmFilesloops++) {
                        // Default-location folders go through CleanAMDPartComponents, which writes
                        // no per-folder log line, unlike the custom path above.
                        CleanAMDPartComponents(ROCmFilesList.Items[ROCmFilesloops].ToString());
                    }
                }
            }

            // Runs after the MSI uninstalls, so it deletes whatever installer keys for the ten
            // components are still present.
            CleanupAMDROCmRegistry();
        }

        /// <summary>
        /// Removes at most one trailing backslash: "C:\Foo\" becomes "C:\Foo", "C:\Foo\\" becomes
        /// "C:\Foo\", and an empty string is returned unchanged.
        /// </summary>
        public string FixedPathString(string InstallLocation) {
            string InstallLocation2 = InstallLocation;
            if (InstallLocation2 != string.Empty) {
                try {
                    // InstallLocation2 is reused to hold just the last character of the input; an
                    // empty input never reaches this Substring call.
                    InstallLocation2 = InstallLocation.Substring(InstallLocation.Length - 1, 1);
                } catch {
                }
                if (InstallLocation2 == "\\") {
                    InstallLocation = InstallLocation.Substring(0, InstallLocation.Length - 1);
                }
            }

            return InstallLocation;
        }
        
        /// <summary>
        /// For an existing folder, every .exe below it, searched recursively, is passed by file
        /// name and full path to KillSafe. After that, DelRootProgram removes the folder if it
        /// still exists. A path that does not exist is a no-op.
        /// </summary>
        public void CleanAMDPartComponents(string appsPath) {
            if (Directory.Exists(appsPath)) {
                try {
                    string[] SubAppPath_BINEXE = System.IO.Directory.GetFiles(appsPath, "*.exe", System.IO.SearchOption.AllDirectories);

                    if (SubAppPath_BINEXE.Length > 0) {
                        for (int BINNumber = 0; BINNumber < SubAppPath_BINEXE.Length; BINNumber++) {
                            string ExecFilePath = Path.GetFileName(SubAppPath_BINEXE[BINNumber]);
                            // KillSafe receives the name with ".exe" included, unlike the lookup
                            // in CleanupNVIDIAx86SoftwarePart, which strips the extension.
                            KillSafe(ExecFilePath, SubAppPath_BINEXE[BINNumber]);
                        }
                    }
                } catch {
                }

                // Checked again because the KillSafe calls run first, and DelRootProgram is only
                // called for a path that still exists.
                if (Directory.Exists(appsPath)) {
                    DelRootProgram(appsPath);
                }
            }

            return;
        }

        /// <summary>
        /// Same steps as CleanAMDPartComponents, with an added log line naming the folder before
        /// deletion; it is used for confirmed custom-location subfolders.
        /// </summary>
        public void CleanAMDROCmComponentsCustom(string appsPath) {
            if (Directory.Exists(appsPath)) {
                try {
                    string[] SubAppPath_BINEXE = System.IO.Directory.GetFiles(appsPath, "*.exe", System.IO.SearchOption.AllDirectories);

                    if (SubAppPath_BINEXE.Length > 0) {
                        for (int BINNumber = 0; BINNumber < SubAppPath_BINEXE.Length; BINNumber++) {
                            string ExecFilePath = Path.GetFileName(SubAppPath_BINEXE[BINNumber]);
                            KillSafe(ExecFilePath, SubAppPath_BINEXE[BINNumber]);
                        }
                    }
                } catch {
                }

                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Delete AMD ROCm Folder: " + appsPath + "\r\n");

                if (Directory.Exists(appsPath)) {
                    DelRootProgram(appsPath);
                }
            }

            return;
        }

        /// <summary>
        /// Two passes, each collecting full key names whose name value contains one of the ten
        /// component names and then passing them to KillReg. The first pass reads ProductName under
        /// Classes\Installer\Products, the second reads DisplayName under the Uninstall key.
        /// </summary>
        public void CleanupAMDROCmRegistry() {
            bool HKLM = true;

            // Local ComboBox objects used as deduplicated lists of full key paths, one per pass.
            ComboBox HKLMUninstallRegList = new ComboBox(), HKLMUninstallList = new ComboBox();
            try {
                RegistryKey key1 = Registry.LocalMachine;
                key1 = key1.OpenSubKey(@"SOFTWARE\Classes\Installer\Products", true); {
                    foreach (string skName in key1.GetSubKeyNames()) {
                        if (HKLM) {
                            RegistryKey subkey1 = key1.OpenSubKey(skName);
                            string DisplayName = string.Empty;

                            try {
                                // Installer product keys store the name in ProductName rather than
                                // DisplayName; a missing value leaves the name empty, and an empty
                                // name matches none of the ten names.
                                DisplayName = subkey1.GetValue("ProductName").ToString();
                            } catch {
                            }

                            string HIP_SDK_Version_61 = "HIP SDK Libraries Runtime", HIP_SDK_Version_62 = "HIP SDK Ray Tracing Development", HIP_SDK_Version_63 = "HIP SDK Core", HIP_SDK_Version_64 = "HIP SDK Visual Studio 2022 Plugin", HIP_SDK_Version_65 = "HIP SDK Visual Studio 2019 Plugin", HIP_SDK_Version_66 = "HIP SDK Visual Studio 2017 Plugin", HIP_SDK_Version_67 = "HIP SDK Runtime Compiler Development", HIP_SDK_Version_68 = "HIP SDK Runtime Compiler Runtime", HIP_SDK_Version_69 = "HIP SDK Libraries Development", HIP_SDK_Version_70 = "HIP SDK Ray Tracing Runtime";

                            if ((DisplayName.ToLower().Contains(HIP_SDK_Version_62.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_61.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_63.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_64.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_65.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_66.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_67.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_68.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_69.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_70.ToLower()))) {
                                // RegistryKey.ToString gives the full path starting with
                                // "HKEY_LOCAL_MACHINE\", and KillReg receives that form.
                                if (!HKLMUninstallRegList.Items.Contains(key1.OpenSubKey(skName).ToString())) {
                                    HKLMUninstallRegList.Items.Add(key1.OpenSubKey(skName).ToString());
                                }
                            }
                        }
                    }
                }
            } catch {
            }
            // The first pass's keys are deleted before the Uninstall key is scanned, so the second
            // pass does not depend on them.
            if (HKLMUninstallRegList.Items.Count > 0) {
                for (int HKLMUninstallRegLoops = 0; HKLMUninstallRegLoops < HKLMUninstallRegList.Items.Count; HKLMUninstallRegLoops++) {
                    KillReg(HKLMUninstallRegList.Items[HKLMUninstallRegLoops].ToString());
                }
            }

            try {
                RegistryKey key1 = Registry.LocalMachine;
                key1 = key1.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true); {
                    foreach (string skName in key1.GetSubKeyNames()) {
                        if (HKLM) {
                            RegistryKey subkey1 = key1.OpenSubKey(skName);
                            string DisplayName = string.Empty;

                            try {
                                DisplayName = subkey1.GetValue("DisplayName").ToString();
                            } catch {
                            }

                            string HIP_SDK_Version_61 = "HIP SDK Libraries Runtime", HIP_SDK_Version_62 = "HIP SDK Ray Tracing Development", HIP_SDK_Version_63 = "HIP SDK Core", HIP_SDK_Version_64 = "HIP SDK Visual Studio 2022 Plugin", HIP_SDK_Version_65 = "HIP SDK Visual Studio 2019 Plugin", HIP_SDK_Version_66 = "HIP SDK Visual Studio 2017 Plugin", HIP_SDK_Version_67 = "HIP SDK Runtime Compiler Development", HIP_SDK_Version_68 = "HIP SDK Runtime Compiler Runtime", HIP_SDK_Version_69 = "HIP SDK Libraries Development", HIP_SDK_Version_70 = "HIP SDK Ray Tracing Runtime";

                            if ((DisplayName.ToLower().Contains(HIP_SDK_Version_62.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_61.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_63.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_64.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_65.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_66.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_67.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_68.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_69.ToLower())) || (DisplayName.ToLower().Contains(HIP_SDK_Version_70.ToLower()))) {
                                if (!HKLMUninstallList.Items.Contains(key1.OpenSubKey(skName).ToString())) {
                                    HKLMUninstallList.Items.Add(key1.OpenSubKey(skName).ToString());
                                }
                            }
                        }
                    }
                }
            } catch {
            }
            if (HKLMUninstallList.Items.Count > 0) {
                for (int HKLMUninstallRegLoops = 0; HKLMUninstallRegLoops < HKLMUninstallList.Items.Count; HKLMUninstallRegLoops++) {
                    KillReg(HKLMUninstallList.Items[HKLMUninstallRegLoops].ToString());
                }
            }
        }

        /// <summary>
        /// Scans service keys under ControlSet001. For each service whose name contains the driver
        /// name (case-insensitive), it queues the ControlSet001 path and the same name under
        /// CurrentControlSet, then passes every queued path to KillReg.
        /// </summary>
        public void UninstallAMDRyzenMasterSDKFromRegisterCommon() {
            // Cleared so only this scan's results are passed to KillReg.
            AMDRyzenMasterSDKList.Items.Clear();

            try {
                RegistryKey key13 = Registry.LocalMachine;
                key13 = key13.OpenSubKey(@"SYSTEM\ControlSet001\Services", true); {
                    foreach (string skName in key13.GetSubKeyNames()) {
                        if (key13.OpenSubKey(skName).ToString() != string.Empty) {
                            RegistryKey subkeyz3 = Registry.LocalMachine;
                            // Strips the hive prefix to get a path relative to LocalMachine and
                            // reopens the key read-only; a null result skips that service.
                            subkeyz3 = subkeyz3.OpenSubKey(key13.OpenSubKey(skName).ToString().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                            if (subkeyz3 != null) {
                                string RyzenMasterDriverV = @"AMDRyzenMasterDriverV";
                                // After removing the fixed prefix only the service name is left,
                                // so the match is a case-insensitive substring test on that name,
                                // and any service whose name contains the driver name matches.
                                if (subkeyz3.ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\", string.Empty).ToUpper().Contains(RyzenMasterDriverV.ToUpper())) {
                                    AMDRyzenMasterSDKList.Items.Add(subkeyz3.ToString());

                                    string anotherKeyPath = subkeyz3.ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\", string.Empty);
                                    // The CurrentControlSet path is built from the same service
                                    // name and is not checked for existence before being queued.
                                    AMDRyzenMasterSDKList.Items.Add(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + anotherKeyPath);
                                }
                            }
                        }
                    }
                }
            } catch {
            }

            if (AMDRyzenMasterSDKList.Items.Count > 0) {
                for (int apps = 0; apps < AMDRyzenMasterSDKList.Items.Count; apps++) {
                    KillReg(AMDRyzenMasterSDKList.Items[apps].ToString());
                }
            }
        }

        /// <summary>
        /// Same scan as UninstallAMDServiceFromRegisterCommon's sibling above, but it matches two
        /// service names and checks the list before adding, so each service's pair of paths is
        /// queued once.
        /// </summary>
        public void UninstallAMDServiceFromRegisterCommon() {
            AMDServiceList.Items.Clear();

            try {
                RegistryKey key13 = Registry.LocalMachine;
                key13 = key13.OpenSubKey(@"SYSTEM\ControlSet001\Services", true); {
                    foreach (string skName in key13.GetSubKeyNames()) {
                        if (key13.OpenSubKey(skName).ToString() != string.Empty) {
                            RegistryKey subkeyz3 = Registry.LocalMachine;
                            subkeyz3 = subkeyz3.OpenSubKey(key13.OpenSubKey(skName).ToString().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                            if (subkeyz3 != null) {
                                string CrashDefender = @"AMD Crash Defender Service";
                                string ExternalEventsUtility = @"AMD External Events Utility";
                                if ((subkeyz3.ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\", string.Empty).ToUpper().Contains(CrashDefender.ToUpper())) || (subkeyz3.ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\", string.Empty).ToUpper().Contains(ExternalEventsUtility.ToUpper()))) {
                                    // The check uses the ControlSet001 path, and the
                                    // CurrentControlSet path is added together with it, so both
                                    // stay paired.
                                    if (!AMDServiceList.Items.Contains(subkeyz3.ToString())) {
                                        AMDServiceList.Items.Add(subkeyz3.ToString());

                                        string anotherKeyPath = subkeyz3.ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\", string.Empty);
                                        AMDServiceList.Items.Add(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + anotherKeyPath);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch {
            }

            if (AMDServiceList.Items.Count > 0) {
                for (int apps = 0; apps < AMDServiceList.Items.Count; apps++) {
                    KillReg(AMDServiceList.Items[apps].ToString());
                }
            }
        }

        /// <summary>
        /// Fills the thirteen name fragments that RunUninstallUserDataMode matches against. There
        /// is no Clear, so a second call appends duplicates; DataMode's Contains check there keeps
        /// them from causing repeated uninstalls.
        /// </summary>
        public void LoadedUserDataCombobox() {
            UserDataCombobox.Items.AddRange(new object[] {
                "AMD Radeon USB LED Application", "Branding64", "AMD Settings - Branding", "AMD Settings", "AMD DVR64", "AMD WVR64", "AMD Privacy View", "RyzenMasterSDK", "AMD Chat", "AMD Install Manager", "AMD User Experience Program Installer", "AMD Radeon Pro and AMD FirePro Settings", "AMD Software"
            });
        }
        /// <summary>
        /// Reads each system-account product under the Installer UserData key and matches its
        /// DisplayName against every UserDataCombobox fragment. Matches are queued as
        /// "name*code*productKey*package" strings, then each is uninstalled by product code, or by
        /// cached package path when no code was found. The product key is deleted afterwards.
        /// UserDataCombobox must already be filled, or nothing matches.
        /// </summary>
        public void RunUninstallUserDataMode() {
            bool HKLM = true;

            // Local ComboBox used as a deduplicated queue; the substring matches overlap (for
            // example "AMD Settings" also matches "AMD Settings - Branding"), and Contains keeps
            // one entry per product.
            ComboBox DataMode = new ComboBox();

            try {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products", true); {
                    foreach (string skName in key.GetSubKeyNames()) {
                        if (HKLM) {
                            // Values are read from the InstallProperties subkey. If it is missing,
                            // subkey is null, each GetValue throws into its catch, and the product
                            // is skipped because both fields stay empty.
                            RegistryKey subkey = key.OpenSubKey(skName + @"\InstallProperties");
                            string DisplayName = string.Empty, UninstallString = string.Empty, LocalPackage = string.Empty;
                            try {
                                DisplayName = subkey.GetValue("DisplayName").ToString();
                            } catch {
                            }
                            try {
                                UninstallString = subkey.GetValue("UninstallString").ToString();
                            } catch {
                            }
                            try {
                                LocalPackage = subkey.GetValue("LocalPackage").ToString();
                            } catch {
                            }

                            string MsiExec = "MsiExec.exe";
                            for (int DataModeLoops = 0; DataModeLoops < UserDataCombobox.Items.Count; DataModeLoops++) {
                                // A product qualifies either through an MsiExec uninstall command
                                // or through a cached LocalPackage file that exists on disk.
                                if ((UninstallString.ToLower().Contains(MsiExec.ToLower())) || (File.Exists(LocalPackage))) {
                                    if (DisplayName.ToLower().Contains(UserDataCombobox.Items[DataModeLoops].ToString().ToLower())) {
                                        string[] ProductCode = null, ArchitectureIdentifier = null;
                                        string AppsGUID = string.Empty, AppsGUID2 = string.Empty;

                                        // A product code is cut out only when the uninstall
                                        // command mentions MsiExec; otherwise AppsGUID stays empty
                                        // and the package path is used instead.
                                        if (UninstallString.ToLower().Contains(MsiExec.ToLower())) {
                                            try {
                                                ProductCode = UninstallString.Split('{');
                                            } catch {
                                            }
                                            try {
                                                if (ProductCode != null && ProductCode.Length > 0) {
                                                    AppsGUID2 = ProductCode[1];
                                                }
                                            } catch {
                                            }
                                            if (AppsGUID2 != string.Empty) {
                                                AppsGUID2 += "a";
                                            }
                                            try {
                                                try {
                                                    ArchitectureIdentifier = AppsGUID2.Split('}');
                                                } catch {
                                                }
                                                try {
                                                    if (ArchitectureIdentifier != null && ArchitectureIdentifier.Length > 0) {
                                                        AppsGUID = ArchitectureIdentifier[0] + "}";
                                                    }
                                                } catch {
                                                }
                                            } catch {
                                            }
                                        }

                                        if ((AppsGUID != string.Empty) || (File.Exists(LocalPackage))) {
                                            // Packed with '*' as the separator, for example
                                            // "Name*ABC}*HKEY_LOCAL_MACHINE\...\Products\X*C:\...\pkg.msi";
                                            // the third part is the product key itself, not
                                            // InstallProperties.
                                            string GetSomeString = DisplayName + "*" + AppsGUID + "*" + key.OpenSubKey(skName).ToString() + "*" + LocalPackage;
                                            if (!DataMode.Items.Contains(GetSomeString)) {
                                                DataMode.Items.Add(GetSomeString);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            } catch {
            }

            if (DataMode.Items.Count > 0) {
                for (int DataLoops = 0; DataLoops < DataMode.Items.Count; DataLoops++) {
                    string DisplayNameNow = string.Empty, AppsGUID = string.Empty, AppsRegPath = string.Empty, AppsMsiPath = string.Empty;
                    string[] ProductCode = null;
                    try {
                        // Splits on '*' to recover the four parts; missing trailing parts stay
                        // empty.
                        ProductCode = DataMode.Items[DataLoops].ToString().Split('*');
                    } catch {
                    }
                    try {
                        if (ProductCode != null) {
                            if (ProductCode.Length > 0) {
                                DisplayNameNow = ProductCode[0];
                            }
                            if (ProductCode.Length > 1) {
                                AppsGUID = ProductCode[1];
                            }
                            if (ProductCode.Length > 2) {
                                AppsRegPath = ProductCode[2];
                            }
                            if (ProductCode.Length > 3) {
                                AppsMsiPath = ProductCode[3];
                            }
                        }
                    } catch {
                    }

                    if (AppsGUID != string.Empty) {
                        if ((!string.IsNullOrEmpty(DisplayNameNow)) && (!string.IsNullOrWhiteSpace(DisplayNameNow))) {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Uninstalling " + DisplayNameNow + " ({" + AppsGUID + ")!\r\n");
                        }
                        try {
                            Process runcmd = new Process();
                            runcmd.StartInfo = new ProcessStartInfo {
                                UseShellExecute = false,
                                CreateNoWindow = true,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true,
                                FileName = "MsiExec.exe",
                                Arguments = "/quiet /X" + "\"" + "{" + AppsGUID.Replace("\"", string.Empty) + "\""
                            };
                            runcmd.Start();
                            runcmd.WaitForExit();
                            runcmd.Close();
                        } catch {
                        }
                    } else if (File.Exists(AppsMsiPath)) {
                        if ((!string.IsNullOrEmpty(DisplayNameNow)) && (!string.IsNullOrWhiteSpace(DisplayNameNow))) {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Uninstalling " + DisplayNameNow + " (" + AppsMsiPath + ")!\r\n");
                        }
                        try {
                            Process runcmd = new Process();
                            runcmd.StartInfo = new ProcessStartInfo {
                                UseShellExecute = false,
                                CreateNoWindow = true,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true,
                                FileName = "MsiExec.exe",
                                Arguments = "/quiet /X" + "\"" + AppsMsiPath.Replace("\"", string.Empty) + "\""
                            };
                            runcmd.Start();
                            runcmd.WaitForExit();
                            runcmd.Close();
                        } catch {
                        }
                    }

                    // The product key is passed to KillReg whenever its path is known, whether or
                    // not the uninstall above succeeded or even ran.
                    if (AppsRegPath.ToString() != string.Empty && !string.IsNullOrEmpty(AppsRegPath.ToString()) && !string.IsNullOrWhiteSpace(AppsRegPath.ToString())) {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Delete " + AppsRegPath + " registry key [" + DataLoops.ToString() + "]\r\n");
                        KillReg(AppsRegPath.ToString());
                    }
                }
            }
        }
    }
}
