/*
 * Removes NVIDIA and AMD graphics software from Windows: DriverStore driver packages through
 * pnputil, uninstall registry entries with their install folders, MSI products through msiexec,
 * vendor registry keys, Store app folders and startup values. Most methods first collect strings
 * into ComboBox item lists used as plain lists, then act on each entry and log timestamped lines
 * to outputTextBox. UninstallNVIDIASoftwarePackageFromRegisterCommon fills form-level lists that
 * UninstallNVIDIASoftwarePackageFromRegister and RunUninstallNVIDIAMode then read, so it must run
 * first. Exceptions are swallowed by empty catch blocks, so a failure ends only the try block it
 * occurs in.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Diagnostics;
using Microsoft.Win32;
using System.Management;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace CalveNex
{
    public partial class SACUtility : Form
    {
        /// <summary>
        /// Finds each DriverStore folder holding nvlddmkm.sys and removes every .inf package in
        /// those folders with pnputil. It then calls CleanupNVIDIANotifyIconSettings, even when
        /// nothing was found.
        /// </summary>
        public void NVIDIAGraphicsCleanup()
        {
            // The ComboBox is never shown; its Items collection serves as a string list of the
            // full .sys paths found.
            ComboBox tmpNvFile = new ComboBox();
            try
            {
                // Searches all subfolders recursively. If enumeration throws partway, for example
                // on a folder that cannot be read, the paths added before the exception are kept
                // and processed below.
                foreach (string singleFile in Directory.EnumerateFiles(@"C:\Windows\System32\DriverStore\FileRepository", "*.sys", SearchOption.AllDirectories))
                {
                    tmpNvFile.Items.Add(singleFile.ToString());
                }
            }
            catch { }
            if (tmpNvFile.Items.Count > 0)
            {
                for (int i = 0; i < tmpNvFile.Items.Count; i++)
                {
                    // Case-sensitive substring test on the full path, so any .sys path containing
                    // this text is treated as a driver folder.
                    if (tmpNvFile.Items[i].ToString().Contains("nvlddmkm.sys"))
                    {
                        // Cuts the last 13 characters, the backslash plus the 12-character file
                        // name, to get the folder: C:\...\FileRepository\pkg\nvlddmkm.sys becomes
                        // C:\...\FileRepository\pkg.
                        string GetNVFolder = tmpNvFile.Items[i].ToString().Substring(0, tmpNvFile.Items[i].ToString().Length - 13);
                        try
                        {
                            // Only the folder's top level is searched for .inf files; a missing or
                            // unreadable folder throws and skips this match.
                            string[] InfArray = Directory.GetFiles(GetNVFolder.ToString(), "*.inf");
                            if (InfArray.Length != 0)
                            {
                                for (int x = 0; x < InfArray.Length; x++)
                                {
                                    string InfFile = string.Empty;
                                    try
                                    { InfFile = System.IO.Path.GetFileName(InfArray[x].ToString()); }
                                    catch { }
                                    // Logs only the file name. If GetFileName failed, nothing is
                                    // logged, but the pnputil step still runs for that entry.
                                    if (InfFile != string.Empty) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] GPU: Uninstalling graphics driver *.Inf file from DriverStore: " + InfFile + "\r\n"); }
                                    try
                                    {
                                        // pnputil /delete-driver takes the published name under
                                        // which Windows registered the package, not the file name
                                        // in the folder, so the path goes through
                                        // PublishedInfName. /uninstall also removes the package
                                        // from devices using it, and /force proceeds even while
                                        // devices use it.
                                        string RemovePNPInf = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
                                        // The .inf's published name is placed inside the quotes
                                        // of the pnputil command.
                                        RemovePNPInf = RemovePNPInf.Replace("UNINSTALLAMD", PublishedInfName(InfArray[x].ToString()));
                                        // Runs through a hidden cmd.exe with /c, so the shell
                                        // exits once pnputil returns; output is not redirected.
                                        Process procInf = new Process
                                        {
                                            StartInfo = { UseShellExecute = false, CreateNoWindow = true, FileName = "cmd.exe", Arguments = "/c " + RemovePNPInf, WindowStyle = ProcessWindowStyle.Hidden }
                                        };
                                        // Waits at most 8 seconds per package; if pnputil is still
                                        // running then, the loop moves on without stopping it, and
                                        // the 200 ms pause spaces consecutive removals.
                                        procInf.Start(); procInf.WaitForExit(8000); procInf.Close(); Thread.Sleep(200);
                                    }
                                    catch { }
                                }
                            }
                        }
                        catch { }
                    }
                }
            }
            // Runs regardless of whether any driver package was found or removed.
            CleanupNVIDIANotifyIconSettings();
        }
        /// <summary>
        /// Scans the machine-wide uninstall entries for NVIDIA products installed under a Program
        /// Files NVIDIA Corporation folder and passes each match's key to KillReg during the scan.
        /// Afterwards it cleans and deletes the recorded install and source folders. Its lists are
        /// local, so it neither reads nor changes the form-level lists used by the Common scan.
        /// </summary>
        public void UninstallNVIDIAPackageFromRegister()
        {
            // Install locations and display names are added in pairs, so index i in
            // NVIDIAMainFolder matches index i in NVIDIAProductName. NVIDIARootFolder gets an
            // entry only when the source differs from the location, so its indexes line up with
            // neither.
            ComboBox NVIDIAMainFolder = new ComboBox();
            ComboBox NVIDIARootFolder = new ComboBox();
            ComboBox NVIDIAProductName = new ComboBox();
            try
            {
                RegistryKey regpath = Registry.LocalMachine;
                // Opened writable. Each subkey is reopened below by its full name through a
                // separate read-only handle.
                regpath = regpath.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true);
                foreach (string keypath in regpath.GetSubKeyNames())
                {
                    // ToString on a RegistryKey gives its full name, such as
                    // HKEY_LOCAL_MACHINE\SOFTWARE\...\Uninstall\<subkey>. If OpenSubKey returns
                    // null, the exception ends the whole scan, but entries collected so far are
                    // still processed below.
                    if (regpath.OpenSubKey(keypath).ToString() != string.Empty)
                    {
                        RegistryKey regInfo = Registry.LocalMachine;
                        // Stripping the hive prefix turns the full name back into a path relative
                        // to HKEY_LOCAL_MACHINE so it can be reopened.
                        regInfo = regInfo.OpenSubKey(regpath.OpenSubKey(keypath).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));
                        if (regInfo != null)
                        {
                            // A missing value makes GetValue return null and ToString throw. The
                            // catch leaves the string empty, so every later test works on empty
                            // strings instead of null.
                            string PublisherName = string.Empty;
                            try
                            { PublisherName = regInfo.GetValue("Publisher").ToString(); }
                            catch { }
                            string InstallLocationPath = string.Empty;
                            try
                            { InstallLocationPath = regInfo.GetValue("InstallLocation").ToString(); }
                            catch { }
                            // Both path values go through FixedPathString before comparison, so
                            // the prefix tests and the location-versus-source check below see its
                            // output.
                            InstallLocationPath = FixedPathString(InstallLocationPath);
                            string InstallSourcePath = string.Empty;
                            try
                            { InstallSourcePath = regInfo.GetValue("InstallSource").ToString(); }
                            catch { }
                            InstallSourcePath = FixedPathString(InstallSourcePath);
                            string DisplayNameEntry = string.Empty;
                            try
                            { DisplayNameEntry = regInfo.GetValue("DisplayName").ToString(); }
                            catch { }
                            string Findnvidiastring0 = "NVIDIA Corporation";
                            // Accepts an entry when the publisher contains NVIDIA Corporation in
                            // any letter case. It also accepts one whose key name, relative to
                            // Uninstall, contains this fixed GUID in any case, even without a
                            // publisher value.
                            if (PublisherName.ToLower().Contains(Findnvidiastring0.ToLower()) || regInfo.ToString().Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" + "\\", string.Empty).ToUpper().Contains("{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"))
                            {
                                string Findnvidiastring1 = "C:\\Program Files\\NVIDIA Corporation";
                                string Findnvidiastring2 = "C:\\Program Files (x86)\\NVIDIA Corporation";
                                bool Findnvidiafolder = false;
                                // The install location must contain one of the two Program Files
                                // NVIDIA Corporation paths, compared in lower case. An entry with
                                // an empty location is never collected, even if the publisher
                                // matched.
                                if (InstallLocationPath.ToLower().Contains(Findnvidiastring1.ToLower()) || InstallLocationPath.ToLower().Contains(Findnvidiastring2.ToLower()))
                                {
                                    Findnvidiafolder = true;
                                }
                                if (Findnvidiafolder)
                                {
                                    NVIDIAMainFolder.Items.Add(InstallLocationPath);
                                    // Case-insensitive comparison keeps the source out of the list
                                    // when it is the same folder as the location, so that folder
                                    // is not processed twice. An empty source that differs from
                                    // the location is still added, but Directory.Exists skips it
                                    // later.
                                    if (InstallSourcePath.ToLower() != InstallLocationPath.ToLower())
                                    {
                                        NVIDIARootFolder.Items.Add(InstallSourcePath);
                                    }
                                    NVIDIAProductName.Items.Add(DisplayNameEntry);
                                    // The registry entry is handed to KillReg now, inside the
                                    // scan, before any folder is touched; the folder phase below
                                    // works only from the collected lists.
                                    KillReg(regInfo.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            if (NVIDIAMainFolder.Items.Count > 0)
            {
                for (int i = 0; i < NVIDIAMainFolder.Items.Count; i++)
                {
                    string NVIDIAProductDisplayName = string.Empty;
                    // Entries whose folder no longer exists are skipped without logging.
                    if (Directory.Exists(NVIDIAMainFolder.Items[i].ToString()))
                    {
                        // The bounds check guards the paired lookup. A missing or empty display
                        // name only suppresses the log line; the cleanup still runs.
                        if (i < NVIDIAProductName.Items.Count) { NVIDIAProductDisplayName = NVIDIAProductName.Items[i].ToString(); }
                        if (NVIDIAProductDisplayName != string.Empty) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling " + NVIDIAProductDisplayName + "!\r\n"); }
                        // The folder first goes to CleanupNVIDIASoftwarePartCommon with false,
                        // then to DelRootProgram after a 250 ms pause. The same sequence repeats
                        // for source folders below and in
                        // UninstallNVIDIASoftwarePackageFromRegister.
                        CleanupNVIDIASoftwarePartCommon(NVIDIAMainFolder.Items[i].ToString(), false);
                        Thread.Sleep(250);
                        DelRootProgram(NVIDIAMainFolder.Items[i].ToString());
                    }
                }
            }
            // Source folders run second, after all install locations are handled. They are logged
            // by path because they have no paired display name.
            if (NVIDIARootFolder.Items.Count > 0)
            {
                for (int i = 0; i < NVIDIARootFolder.Items.Count; i++)
                {
                    if (Directory.Exists(NVIDIARootFolder.Items[i].ToString()))
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Deleting folder: " + NVIDIARootFolder.Items[i] + "\r\n");
                        CleanupNVIDIASoftwarePartCommon(NVIDIARootFolder.Items[i].ToString(), false);
                        Thread.Sleep(250);
                        DelRootProgram(NVIDIARootFolder.Items[i].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Refreshes the form-level lists through the Common scan and passes every collected
        /// uninstall key to KillReg. It then cleans and deletes the recorded install folders, then
        /// the source folders. Finally it runs msiexec for the MSI products recorded during the
        /// scan.
        /// </summary>
        public void UninstallNVIDIASoftwarePackageFromRegister()
        {
            UninstallNVIDIASoftwarePackageFromRegisterCommon();
            // registryNvidiaKeys holds full key names from both scan branches, so MSI-based
            // entries are also passed to KillReg here, before RunUninstallNVIDIAMode runs msiexec
            // for them.
            if (registryNvidiaKeys.Items.Count > 0)
            {
                for (int i = 0; i < registryNvidiaKeys.Items.Count; i++)
                {
                    KillReg(registryNvidiaKeys.Items[i].ToString());
                }
            }
            if (InstallRegKeyID.Items.Count > 0)
            {
                for (int i = 0; i < InstallRegKeyID.Items.Count; i++)
                {
                    string NVIDIAProductDisplayName = string.Empty;
                    // InstallRegKeyID and displayNVIDIAID are filled together in the folder-based
                    // branches of the scan, so index i pairs a folder with its display name. Empty
                    // or deleted folders fail Directory.Exists and are skipped.
                    if (Directory.Exists(InstallRegKeyID.Items[i].ToString()))
                    {
                        if (i < displayNVIDIAID.Items.Count) { NVIDIAProductDisplayName = displayNVIDIAID.Items[i].ToString(); }
                        if (NVIDIAProductDisplayName != string.Empty) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling " + NVIDIAProductDisplayName + "!\r\n"); }
                        CleanupNVIDIASoftwarePartCommon(InstallRegKeyID.Items[i].ToString(), false);
                        Thread.Sleep(250);
                        DelRootProgram(InstallRegKeyID.Items[i].ToString());
                    }
                }
            }
            // Source folders are only recorded when they differ from the install location, so this
            // list can be shorter than InstallRegKeyID and has no matching names.
            if (InstallSourceRegKeyID.Items.Count > 0)
            {
                for (int i = 0; i < InstallSourceRegKeyID.Items.Count; i++)
                {
                    if (Directory.Exists(InstallSourceRegKeyID.Items[i].ToString()))
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Deleting folder: " + InstallSourceRegKeyID.Items[i].ToString() + "\r\n");
                        CleanupNVIDIASoftwarePartCommon(InstallSourceRegKeyID.Items[i].ToString(), false);
                        Thread.Sleep(250);
                        DelRootProgram(InstallSourceRegKeyID.Items[i].ToString());
                    }
                }
            }
            // Runs last, after the key and folder steps above, using the NVIDIAMSIExec list filled
            // by the same scan.
            RunUninstallNVIDIAMode();
        }
        /// <summary>
        /// Rebuilds the shared lists from the machine-wide uninstall entries and splits NVIDIA
        /// entries into two kinds. MSI products are recorded by product code; other products are
        /// recorded by install folder. It then restores the NVSoftwareList selection and deletes
        /// nothing itself.
        /// </summary>
        public void UninstallNVIDIASoftwarePackageFromRegisterCommon()
        {
            // The selection is saved before Items.Clear resets it, so it can be restored by index
            // after the list is rebuilt.
            int currentSelectedIndex = 0;
            try { currentSelectedIndex = NVSoftwareList.SelectedIndex; } catch { }
            // All eight lists are cleared together, so a repeated scan starts from empty lists and
            // entries from an earlier run do not remain.
            InstallRegKeyID.Items.Clear();
            InstallSourceRegKeyID.Items.Clear();
            displayNVIDIAID.Items.Clear();
            registryNvidiaKeys.Items.Clear();
            NVSoftwareList.Items.Clear();
            NVIDIAProductShortName.Items.Clear();
            NVIDIACombinedName.Items.Clear();
            NVIDIAMSIExec.Items.Clear();
            try
            {
                RegistryKey regpath = Registry.LocalMachine;
                regpath = regpath.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true);
                foreach (string keypath in regpath.GetSubKeyNames())
                {
                    if (regpath.OpenSubKey(keypath).ToString() != string.Empty)
                    {
                        RegistryKey regInfo = Registry.LocalMachine;
                        regInfo = regInfo.OpenSubKey(regpath.OpenSubKey(keypath).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));
                        if (regInfo != null)
                        {
                            string PublisherName = string.Empty;
                            try
                            { PublisherName = regInfo.GetValue("Publisher").ToString(); }
                            catch { }
                            string InstallLocationPath = string.Empty;
                            try
                            { InstallLocationPath = regInfo.GetValue("InstallLocation").ToString(); }
                            catch { }
                            InstallLocationPath = FixedPathString(InstallLocationPath);
                            string InstallSourcePath = string.Empty;
                            try
                            { InstallSourcePath = regInfo.GetValue("InstallSource").ToString(); }
                            catch { }
                            InstallSourcePath = FixedPathString(InstallSourcePath);
                            string DisplayNameEntry = string.Empty;
                            try
                            { DisplayNameEntry = regInfo.GetValue("DisplayName").ToString(); }
                            catch { }
                            // NVI2_Package and NVI2_Setup are tested below against the Program
                            // Files prefixes, alongside InstallLocation. Their GetUpperDirectory
                            // results with argument 1 go into NVIDIACombinedName.
                            string NVIDIAPackageRootFolder = string.Empty;
                            try
                            { NVIDIAPackageRootFolder = regInfo.GetValue("NVI2_Package").ToString(); }
                            catch { }
                            string NVIDIAPackageMainFolder = string.Empty;
                            NVIDIAPackageMainFolder = GetUpperDirectory(NVIDIAPackageRootFolder, 1);
                            string NVIDIAMainFolderOnly = string.Empty;
                            try
                            {
                                NVIDIAMainFolderOnly = regInfo.GetValue("NVI2_Setup").ToString();
                            }
                            catch { }
                            string InstallMainFolder = string.Empty;
                            InstallMainFolder = GetUpperDirectory(NVIDIAMainFolderOnly, 1);
                            string InstallStringLocation = string.Empty;
                            try
                            { InstallStringLocation = regInfo.GetValue("UninstallString").ToString(); }
                            catch { }
                            string Findnvidiastring0 = "NVIDIA Corporation";
                            // An NVIDIA entry whose uninstall command contains msiexec.exe is
                            // recorded by product code. It never reaches the folder-based branch
                            // below, even if it also has an NVIDIA install folder.
                            if (PublisherName.ToLower().Contains(Findnvidiastring0.ToLower()) && InstallStringLocation.ToLower().Contains("msiexec.exe"))
                            {
                                string[] NVIDIAArray = null;
                                string[] NVIDIASubArray = null;
                                string NVIDIAMSIExecKey = string.Empty;
                                string UninstallID = string.Empty;
                                // Traces the product code out of the uninstall command.
                                // MsiExec.exe /X{ABC-123} splits on { into MsiExec.exe /X and
                                // ABC-123}, so UninstallID becomes ABC-123}. With the appended a
                                // it becomes ABC-123}a.
                                try
                                { NVIDIAArray = InstallStringLocation.Split('{'); }
                                catch { }
                                try
                                { UninstallID = NVIDIAArray[1]; }
                                catch { }
                                if (UninstallID != string.Empty) { UninstallID = UninstallID + "a"; }
                                try
                                {
                                    // Splitting ABC-123}a on } gives ABC-123 and a, so the key
                                    // becomes ABC-123}, without its opening brace. With no { in
                                    // the command, UninstallID stays empty and the key is just },
                                    // which Guid.TryParse rejects in RunUninstallNVIDIAMode.
                                    try
                                    { NVIDIASubArray = UninstallID.Split('}'); }
                                    catch { }
                                    try
                                    { NVIDIAMSIExecKey = NVIDIASubArray[0] + "}"; }
                                    catch { }
                                }
                                catch { }
                                // An empty display name gets a generic label, so NVSoftwareList
                                // and the later log line have text to show for an MSI product.
                                if (DisplayNameEntry == string.Empty) { DisplayNameEntry = "NVIDIA Software"; }
                                // Key and name are stored as one string joined by *, for example
                                // ABC-123}*NVIDIA Software, which RunUninstallNVIDIAMode splits
                                // apart again. The Contains check stops duplicate product entries.
                                if (!NVIDIAMSIExec.Items.Contains(NVIDIAMSIExecKey + "*" + DisplayNameEntry)) { NVIDIAMSIExec.Items.Add(NVIDIAMSIExecKey + "*" + DisplayNameEntry); }
                                if (!registryNvidiaKeys.Items.Contains(regInfo.ToString())) { registryNvidiaKeys.Items.Add(regInfo.ToString()); }
                                // Added without a duplicate check, so two entries with the same
                                // display name both appear in NVSoftwareList.
                                NVSoftwareList.Items.Add(DisplayNameEntry);
                            }
                            else if (PublisherName.ToLower().Contains(Findnvidiastring0.ToLower()) || regInfo.ToString().Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" + "\\", string.Empty).ToUpper().Contains("{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}"))
                            {
                                // Folder-based branch. It is reached by non-MSI NVIDIA entries and
                                // by entries under the fixed GUID key. The key name relative to
                                // Uninstall is split on underscores to get a short product id.
                                string Findnvidiastring1 = @"C:\Program Files\NVIDIA Corporation";
                                string Findnvidiastring2 = @"C:\Program Files (x86)\NVIDIA Corporation";
                                string GetCurrentSelectedRegKey = regInfo.ToString().Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall" + "\\", string.Empty);
                                string[] GetArray = null;
                                string GetKeyID = string.Empty;
                                try
                                { GetArray = GetCurrentSelectedRegKey.Split('_'); }
                                catch { }
                                // Takes the part after the first underscore, in lower case, so a
                                // key named {GUID}_Display.Driver gives display.driver. A key with
                                // no underscore throws on index 1, leaving GetKeyID empty.
                                try
                                {
                                    if (GetArray != null && GetArray.Length != 0)
                                    {
                                        GetKeyID = GetArray[1].ToLower();
                                    }
                                }
                                catch { }
                                // These short ids are the ones the normal path leaves alone; the
                                // comparison below lower-cases both sides.
                                string NVIDIAProductName3 = "Display.Driver";
                                string NVIDIAProductName4 = "Display.PhysX";
                                string NVIDIAProductName5 = "HDAudio.Driver";
                                string NVIDIAProductName6 = "installer";
                                // When NVCleanAll is set and either cleanup timer is running,
                                // every NVIDIA entry under a Program Files NVIDIA Corporation path
                                // is collected, including the four excluded ids. The continue then
                                // skips the filtered block below.
                                if (NVCleanAll == true && (GFEKillTimer.Enabled || NVIDIAGPUCleanTimer.Enabled))
                                {
                                    // Any of three paths counts: InstallLocation, NVI2_Package or
                                    // NVI2_Setup containing either Program Files NVIDIA
                                    // Corporation prefix, compared in lower case.
                                    if (InstallLocationPath.ToLower().Contains(Findnvidiastring1.ToLower()) || InstallLocationPath.ToLower().Contains(Findnvidiastring2.ToLower()) || NVIDIAPackageRootFolder.ToLower().Contains(Findnvidiastring1.ToLower()) || NVIDIAPackageRootFolder.ToLower().Contains(Findnvidiastring2.ToLower()) || NVIDIAMainFolderOnly.ToLower().Contains(Findnvidiastring1.ToLower()) || NVIDIAMainFolderOnly.ToLower().Contains(Findnvidiastring2.ToLower()))
                                    {
                                        // The full key name is the duplicate check. One accepted
                                        // entry adds to InstallRegKeyID, displayNVIDIAID and
                                        // NVIDIAProductShortName at once, so those three stay
                                        // aligned by index. NVSoftwareList also holds MSI
                                        // products, and the source and combined-name lists can be
                                        // shorter.
                                        if (!registryNvidiaKeys.Items.Contains(regInfo.ToString()))
                                        {
                                            registryNvidiaKeys.Items.Add(regInfo.ToString());
                                            InstallRegKeyID.Items.Add(InstallLocationPath);
                                            if (InstallSourcePath.ToLower() != InstallLocationPath.ToLower()) { InstallSourceRegKeyID.Items.Add(InstallSourcePath); }
                                            displayNVIDIAID.Items.Add(DisplayNameEntry);
                                            // With no display name the short id is shown instead,
                                            // which is itself empty when the key name had no
                                            // underscore.
                                            if (DisplayNameEntry != string.Empty) { NVSoftwareList.Items.Add(DisplayNameEntry); }
                                            else { NVSoftwareList.Items.Add(GetKeyID); }
                                            NVIDIAProductShortName.Items.Add(GetKeyID);
                                            // NVIDIACombinedName keeps unique values only, so
                                            // shared package and setup parent folders are stored
                                            // once even when many entries point to them.
                                            if (!NVIDIACombinedName.Items.Contains(NVIDIAPackageMainFolder)) { NVIDIACombinedName.Items.Add(NVIDIAPackageMainFolder); }
                                            if (!NVIDIACombinedName.Items.Contains(InstallMainFolder)) { NVIDIACombinedName.Items.Add(InstallMainFolder); }
                                        }
                                    }
                                    continue;
                                }
                                // Normal path: the same collection as above, but entries whose
                                // short id is display.driver, display.physx, hdaudio.driver or
                                // installer are left out.
                                if (!GetKeyID.ToLower().Equals(NVIDIAProductName3.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIAProductName4.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIAProductName5.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIAProductName6.ToLower()))
                                {
                                    if (InstallLocationPath.ToLower().Contains(Findnvidiastring1.ToLower()) || InstallLocationPath.ToLower().Contains(Findnvidiastring2.ToLower()) || NVIDIAPackageRootFolder.ToLower().Contains(Findnvidiastring1.ToLower()) || NVIDIAPackageRootFolder.ToLower().Contains(Findnvidiastring2.ToLower()) || NVIDIAMainFolderOnly.ToLower().Contains(Findnvidiastring1.ToLower()) || NVIDIAMainFolderOnly.ToLower().Contains(Findnvidiastring2.ToLower()))
                                    {
                                        if (!registryNvidiaKeys.Items.Contains(regInfo.ToString()))
                                        {
                                            registryNvidiaKeys.Items.Add(regInfo.ToString());
                                            InstallRegKeyID.Items.Add(InstallLocationPath);
                                            if (InstallSourcePath.ToLower() != InstallLocationPath.ToLower()) { InstallSourceRegKeyID.Items.Add(InstallSourcePath); }
                                            displayNVIDIAID.Items.Add(DisplayNameEntry);
                                            if (DisplayNameEntry != string.Empty) { NVSoftwareList.Items.Add(DisplayNameEntry); }
                                            else { NVSoftwareList.Items.Add(GetKeyID); }
                                            NVIDIAProductShortName.Items.Add(GetKeyID);
                                            if (!NVIDIACombinedName.Items.Contains(NVIDIAPackageMainFolder)) { NVIDIACombinedName.Items.Add(NVIDIAPackageMainFolder); }
                                            if (!NVIDIACombinedName.Items.Contains(InstallMainFolder)) { NVIDIACombinedName.Items.Add(InstallMainFolder); }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch { }
            if (NVSoftwareList.Items.Count > 0)
            {
                // Restores the old selection only when that index still exists. A saved index 3
                // with two rebuilt items fails the test and the next line selects 0; a saved -1
                // also ends at 0.
                if (NVSoftwareList.Items.Count > currentSelectedIndex) { try { NVSoftwareList.SelectedIndex = currentSelectedIndex; } catch { } }
                if (NVSoftwareList.SelectedIndex < 0) { NVSoftwareList.SelectedIndex = 0; return; }
            }
            else
            {
                // With nothing found, a placeholder entry is shown and selected, so NVSoftwareList
                // is not left empty after a scan.
                NVSoftwareList.Items.Add("NVIDIA Software not found"); NVSoftwareList.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Uninstalls each MSI product recorded in NVIDIAMSIExec by running msiexec quietly with
        /// its product code. Products are handled one at a time, and the method waits for each to
        /// finish.
        /// </summary>
        public void RunUninstallNVIDIAMode()
        {
            if (NVIDIAMSIExec.Items.Count > 0)
            {
                for (int i = 0; i < NVIDIAMSIExec.Items.Count; i++)
                {
                    string[] NVIDIAMSIExecArray = null;
                    string NVIDIAMSIExecProductName = string.Empty;
                    string NVIDIAMSIExecKey = string.Empty;
                    // Each item is key*name. The key is the product code without its opening
                    // brace, for example ABC-123}, and the name part may be missing.
                    try
                    { NVIDIAMSIExecArray = NVIDIAMSIExec.Items[i].ToString().Split('*'); }
                    catch { }
                    try
                    {
                        if (NVIDIAMSIExecArray != null)
                        {
                            if (NVIDIAMSIExecArray.Length != 0) { NVIDIAMSIExecKey = NVIDIAMSIExecArray[0]; }
                            if (NVIDIAMSIExecArray.Length > 1) { NVIDIAMSIExecProductName = NVIDIAMSIExecArray[1]; }
                        }
                    }
                    catch { }
                    Guid NVIDIAMSIExecGuid;
                    // The opening brace is restored before parsing, so ABC-123} becomes {ABC-123}.
                    // Codes that do not parse as a GUID, such as the bare } left by a failed
                    // extraction, are skipped without logging.
                    if (NVIDIAMSIExecKey != string.Empty && Guid.TryParse("{" + NVIDIAMSIExecKey, out NVIDIAMSIExecGuid))
                    {
                        // The log line rebuilds the braced code the same way; an empty or
                        // whitespace-only name only suppresses the line.
                        if (NVIDIAMSIExecProductName != string.Empty && !string.IsNullOrEmpty(NVIDIAMSIExecProductName) && !string.IsNullOrWhiteSpace(NVIDIAMSIExecProductName)) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling " + NVIDIAMSIExecProductName + " ({" + NVIDIAMSIExecKey + ")!\r\n"); }
                        try
                        {
                            // /X with the braced product code removes that product, and /quiet
                            // runs msiexec without its user interface.
                            Process cmdMSIExec = new Process
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, FileName = "cmd.exe", Arguments = ("/c MsiExec.exe /quiet /X" + "\"" + "{" + NVIDIAMSIExecKey + "\""), RedirectStandardOutput = true, RedirectStandardError = true }
                            };
                            cmdMSIExec.Start();
                            // No timeout here, unlike the pnputil and PowerShell calls, so the
                            // loop waits as long as each uninstall takes.
                            cmdMSIExec.WaitForExit();
                            cmdMSIExec.Close();
                        }
                        catch { }
                    }
                }
            }
        }
        /// <summary>
        /// Collects NVIDIA registry subkeys from four places, machine and per-user, each with its
        /// own list of names to keep. Every other subkey's full name is passed to KillReg once all
        /// four scans finish.
        /// </summary>
        public void KillNVIDIASoftwarePackageRegister()
        {
            // Local list shared by all four scans. Each scan has its own try block, so a missing
            // root key in one hive only skips that scan.
            ComboBox NVIDIAPendingRegKeys = new ComboBox();
            try
            {
                RegistryKey regpath = Registry.LocalMachine;
                regpath = regpath.OpenSubKey(@"SOFTWARE\NVIDIA Corporation\Global", true);
                foreach (string keypath in regpath.GetSubKeyNames())
                {
                    if (regpath.OpenSubKey(keypath).ToString() != string.Empty)
                    {
                        // Removing the parent's full name and its trailing backslash leaves just
                        // the subkey name for the case-insensitive comparison.
                        string GetKeyID = regpath.OpenSubKey(keypath).ToString().Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\NVIDIA Corporation\Global" + "\\", string.Empty);
                        string NVIDIALMKey0 = "CoProcManager";
                        string NVIDIALMKey1 = "DrsPath";
                        string NVIDIALMKey2 = "NGXCore";
                        string NVIDIALMKey3 = "NVTweak";
                        // Under the machine Global key, every subkey except CoProcManager,
                        // DrsPath, NGXCore and NVTweak is collected.
                        if (!GetKeyID.ToLower().Equals(NVIDIALMKey0.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKey1.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKey2.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKey3.ToLower()))
                        {
                            NVIDIAPendingRegKeys.Items.Add(regpath.OpenSubKey(keypath).ToString());
                        }
                    }
                }
            }
            catch { }
            try
            {
                RegistryKey regpath = Registry.LocalMachine;
                regpath = regpath.OpenSubKey(@"SOFTWARE\NVIDIA Corporation", true);
                foreach (string keypath in regpath.GetSubKeyNames())
                {
                    if (regpath.OpenSubKey(keypath).ToString() != string.Empty)
                    {
                        string GetKeyID = regpath.OpenSubKey(keypath).ToString().Replace(@"HKEY_LOCAL_MACHINE\SOFTWARE\NVIDIA Corporation" + "\\", string.Empty);
                        string NVIDIALMKeyC0 = "Global";
                        string NVIDIALMKeyC1 = "Installer2";
                        string NVIDIALMKeyC2 = "NVDisplay.Container";
                        string NVIDIALMKeyC3 = "PhysXUpdateLoader";
                        string NVIDIALMKeyC4 = "Uxd";
                        // Under the machine NVIDIA Corporation key, Global itself is kept, so only
                        // the unlisted Global subkeys from the first scan go. Every sibling except
                        // Installer2, NVDisplay.Container, PhysXUpdateLoader and Uxd is collected.
                        if (!GetKeyID.ToLower().Equals(NVIDIALMKeyC0.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKeyC1.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKeyC2.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKeyC3.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIALMKeyC4.ToLower()))
                        {
                            NVIDIAPendingRegKeys.Items.Add(regpath.OpenSubKey(keypath).ToString());
                        }
                    }
                }
            }
            catch { }
            try
            {
                RegistryKey regpath = Registry.CurrentUser;
                regpath = regpath.OpenSubKey(@"SOFTWARE\NVIDIA Corporation\Global", true);
                foreach (string keypath in regpath.GetSubKeyNames())
                {
                    if (regpath.OpenSubKey(keypath).ToString() != string.Empty)
                    {
                        string GetKeyID = regpath.OpenSubKey(keypath).ToString().Replace(@"HKEY_CURRENT_USER\SOFTWARE\NVIDIA Corporation\Global" + "\\", string.Empty);
                        string NVIDIACMKey0 = "CoProcManager";
                        string NVIDIACMKey1 = "UserLoggedIn";
                        string NVIDIACMKey2 = "NVTweak";
                        // The per-user Global scan keeps CoProcManager, UserLoggedIn and NVTweak.
                        if (!GetKeyID.ToLower().Equals(NVIDIACMKey0.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIACMKey1.ToLower()) && !GetKeyID.ToLower().Equals(NVIDIACMKey2.ToLower()))
                        {
                            NVIDIAPendingRegKeys.Items.Add(regpath.OpenSubKey(keypath).ToString());
                        }
                    }
                }
            }
            catch { }
            try
            {
                RegistryKey regpath = Registry.CurrentUser;
                regpath = regpath.OpenSubKey(@"SOFTWARE\NVIDIA Corporation", true);
                foreach (string keypath in regpath.GetSubKeyNames())
                {
                    if (regpath.OpenSubKey(keypath).ToString() != string.Empty)
                    {
                        string GetKeyID = regpath.OpenSubKey(keypath).ToString().Replace(@"HKEY_CURRENT_USER\SOFTWARE\NVIDIA Corporation" + "\\", string.Empty);
                        string NVIDIACMKeyC0 = "Global";
                        // Under the per-user NVIDIA Corporation key, only Global is kept; every
                        // other subkey is collected.
                        if (!GetKeyID.ToLower().Equals(NVIDIACMKeyC0.ToLower()))
                        {
                            NVIDIAPendingRegKeys.Items.Add(regpath.OpenSubKey(keypath).ToString());
                        }
                    }
                }
            }
            catch { }
            // Deletion starts only after all scans. The names are full paths including the hive,
            // for example HKEY_CURRENT_USER\SOFTWARE\NVIDIA Corporation\<subkey>, and KillReg
            // receives them as they are.
            if (NVIDIAPendingRegKeys.Items.Count > 0)
            {
                for (int i = 0; i < NVIDIAPendingRegKeys.Items.Count; i++)
                {
                    KillReg(NVIDIAPendingRegKeys.Items[i].ToString());
                }
            }
        }
        /// <summary>
        /// Finds AMD Store app folders under WindowsApps and processes each with
        /// CleanupAMDSoftwarePartCommon and then DelRootProgramSuper, while a PowerRun.exe copy
        /// sits in a ProgramData folder. It then removes the Radeon panel startup values and calls
        /// AMDPackageCleanup.
        /// </summary>
        public void AMDRadeonUWPUninstall()
        {
            AMDRadeonUWP.Items.Clear();
            string[] RadeonPackname = null;
            // Only the top level of WindowsApps is listed. If it cannot be read, the array stays
            // null and no Store app is processed, but the two final calls still run.
            try
            { RadeonPackname = Directory.GetDirectories("C:\\Program Files\\WindowsApps"); }
            catch { }
            try
            {
                if (RadeonPackname != null && RadeonPackname.Length != 0)
                {
                    for (int i = 0; i < RadeonPackname.Length; i++)
                    {
                        string StorePackKey3a = "AdvancedMicroDevicesInc";
                        string StorePackKey3b = "AMDRadeonSoftware";
                        string StorePackKey3c = "AMDGraphicsProfile";
                        string StorePackKey3d = "AMDDisplayEnhance";
                        string StorePackKey3e = "AMDLink";
                        string StorePackKey3f = "AMDSoftware";
                        string StorePackKey3g = "-RSXCM";
                        string RadeonUWPKEY = System.IO.Path.GetFileName(RadeonPackname[i].ToString());
                        // A folder name must contain AdvancedMicroDevicesInc and at least one of
                        // the six product markers, all compared in lower case; the full folder
                        // path is stored.
                        if (RadeonUWPKEY.ToLower().Contains(StorePackKey3a.ToLower()))
                        {
                            if (RadeonUWPKEY.ToLower().Contains(StorePackKey3b.ToLower()) || RadeonUWPKEY.ToLower().Contains(StorePackKey3c.ToLower()) || RadeonUWPKEY.ToLower().Contains(StorePackKey3d.ToLower()) || RadeonUWPKEY.ToLower().Contains(StorePackKey3e.ToLower()) || RadeonUWPKEY.ToLower().Contains(StorePackKey3f.ToLower()) || RadeonUWPKEY.ToLower().Contains(StorePackKey3g.ToLower()))
                            { AMDRadeonUWP.Items.Add(RadeonPackname[i]); }
                        }
                    }
                }
            }
            catch { }
            if (AMDRadeonUWP.Items.Count > 0)
            {
                // PowerRun.exe is written from the embedded resource before the loop, and its
                // folder is deleted after the loop, so the file exists only while the Store app
                // folders are processed. A failed write is ignored, and the loop still runs.
                if (!Directory.Exists(@"C:\ProgramData\drRun_SAC"))
                {
                    try
                    { Directory.CreateDirectory(@"C:\ProgramData\drRun_SAC"); }
                    catch { }
                }
                try
                { File.WriteAllBytes(@"C:\ProgramData\drRun_SAC\PowerRun.exe", Properties.Resources.PowerRun); }
                catch { }
                for (int i = 0; i < AMDRadeonUWP.Items.Count; i++)
                {
                    CleanupAMDSoftwarePartCommon(AMDRadeonUWP.Items[i].ToString());
                    Thread.Sleep(250);
                    DelRootProgramSuper(AMDRadeonUWP.Items[i].ToString());
                }
                // The 500 ms pause comes after the last package step and before the helper folder
                // is deleted.
                Thread.Sleep(500);
                DelRootProgram(@"C:\ProgramData\drRun_SAC");
            }
            // Runs whether or not any Store app folder was found.
            RemoveRadeonPanelAtiLogin();
            AMDPackageCleanup();
        }
        /// <summary>
        /// Deletes the RadeonPanelUWP value from the machine-wide Run key and from its
        /// StartupApproved\Run counterpart, using reg.exe through cmd.
        /// </summary>
        public void RemoveRadeonPanelAtiLogin()
        {
            try
            {
                // The REGVALUE placeholder becomes the full key path inside the quotes; /v names
                // the value to delete and /f deletes without a confirmation prompt.
                string AMDRadeonPanelUWPprograms = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f";
                AMDRadeonPanelUWPprograms = AMDRadeonPanelUWPprograms.Replace("REGVALUE", "HKEY_LOCAL_MACHINE" + @"\SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                Process AMDRadeonPanelUWPproc0 = new Process
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, FileName = "cmd.exe", Arguments = "/c " + AMDRadeonPanelUWPprograms, WindowStyle = ProcessWindowStyle.Hidden }
                };
                // Waits without a timeout. The exit code is not checked, so a missing value does
                // not stop the second deletion.
                AMDRadeonPanelUWPproc0.Start(); AMDRadeonPanelUWPproc0.WaitForExit(); AMDRadeonPanelUWPproc0.Close();
            }
            catch { }
            // Separate try block, so the StartupApproved entry is still attempted if starting the
            // first command threw.
            try
            {
                string AMDRadeonPanelUWPprograms = "REG DELETE \"REGVALUE\" /v \"RadeonPanelUWP\" /f";
                AMDRadeonPanelUWPprograms = AMDRadeonPanelUWPprograms.Replace("REGVALUE", "HKEY_LOCAL_MACHINE" + @"\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\StartupApproved\Run");
                Process AMDRadeonPanelUWPproc1 = new Process
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, FileName = "cmd.exe", Arguments = "/c " + AMDRadeonPanelUWPprograms, WindowStyle = ProcessWindowStyle.Hidden }
                };
                AMDRadeonPanelUWPproc1.Start(); AMDRadeonPanelUWPproc1.WaitForExit(); AMDRadeonPanelUWPproc1.Close();
            }
            catch { }
        }
        /// <summary>
        /// When NVCPUninstall is checked, deletes NVIDIA Control Panel Store app folders from
        /// WindowsApps, then removes the app package for all users through PowerShell. When it is
        /// unchecked, the method only clears the list.
        /// </summary>
        public void NVIDIAControlPanelUWPUninstall()
        {
            NVIDIAControlPanelUWP.Items.Clear();
            string[] NVIDIACPPackname = null;
            string StorePackNameLMa = "NVIDIAControlPanel";
            string StorePackNameLMb = "NVIDIACorp";
            if (NVCPUninstall.Checked)
            {
                try
                { NVIDIACPPackname = Directory.GetDirectories("C:\\Program Files\\WindowsApps"); }
                catch { }
                try
                {
                    if (NVIDIACPPackname != null && NVIDIACPPackname.Length != 0)
                    {
                        for (int i = 0; i < NVIDIACPPackname.Length; i++)
                        {
                            string NVCPKEY = System.IO.Path.GetFileName(NVIDIACPPackname[i].ToString());
                            // Both markers must appear in the folder name, compared in lower case;
                            // the full folder path is stored.
                            if (NVCPKEY.ToLower().Contains(StorePackNameLMb.ToLower()) && NVCPKEY.ToLower().Contains(StorePackNameLMa.ToLower()))
                            {
                                NVIDIAControlPanelUWP.Items.Add(NVIDIACPPackname[i]);
                            }
                        }
                    }
                }
                catch { }
                if (NVIDIAControlPanelUWP.Items.Count > 0)
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA Control Panel (Windows Store App)!\r\n");
                    if (!Directory.Exists(@"C:\ProgramData\drRun_SAC"))
                    {
                        try
                        { Directory.CreateDirectory(@"C:\ProgramData\drRun_SAC"); }
                        catch { }
                    }
                    // Same PowerRun.exe staging as in AMDRadeonUWPUninstall, but each folder goes
                    // to CleanupNVIDIASoftwarePartControl before DelRootProgramSuper.
                    try
                    { File.WriteAllBytes(@"C:\ProgramData\drRun_SAC\PowerRun.exe", Properties.Resources.PowerRun); }
                    catch { }
                    for (int i = 0; i < NVIDIAControlPanelUWP.Items.Count; i++)
                    {
                        CleanupNVIDIASoftwarePartControl(NVIDIAControlPanelUWP.Items[i].ToString());
                        Thread.Sleep(250);
                        DelRootProgramSuper(NVIDIAControlPanelUWP.Items[i].ToString());
                    }
                    Thread.Sleep(500);
                    DelRootProgram(@"C:\ProgramData\drRun_SAC");
                }
                // Runs whenever the box is checked, even if no folder was found, as
                // Get-AppxPackage -Name NVIDIACorp.NVIDIAControlPanel -AllUsers |
                // Remove-AppxPackage -AllUsers. The whole pipeline is quoted as one argument to
                // powershell, and the wait is capped at 8 seconds.
                try
                {
                    string NVIDIACPuwp = "Get-AppxPackage -Name " + StorePackNameLMb + "." + StorePackNameLMa + " -AllUsers | Remove-AppxPackage -AllUsers";
                    Process NVIDIAUWPProcess = new Process
                    {
                        StartInfo = { UseShellExecute = false, CreateNoWindow = true, FileName = "cmd.exe", Arguments = "/c powershell " + "\"" + NVIDIACPuwp + "\"", RedirectStandardOutput = true, RedirectStandardError = true }
                    };
                    NVIDIAUWPProcess.Start(); NVIDIAUWPProcess.WaitForExit(8000); NVIDIAUWPProcess.Close();
                }
                catch { }

            }
        }

        /// <summary>
        /// Deletes the MoveTarget folder, but only when it directly contains at least one file
        /// ending in .delete; Mode chooses the log label.
        /// </summary>
        public void CleanDeleteFile(int Mode)
        {
            ComboBox GetFile = new ComboBox();
            try
            {
                // Only the top level of MoveTarget is searched. A missing folder throws, leaves
                // the list empty, and the method then does nothing.
                foreach (string singleFile1x in Directory.EnumerateFiles(MoveTarget, "*.delete"))
                {
                    GetFile.Items.Add(singleFile1x.ToString());
                }
            }
            catch { }
            if (GetFile.Items.Count > 0)
            {
                // Mode 0 logs as AMD, 1 as NVIDIA and 3 as the utility itself. Any other value, 2
                // included, logs nothing but still deletes the folder.
                if (Mode == 0) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Deleting folder: " + MoveTarget + "\r\n"); }
                if (Mode == 1) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Deleting folder: " + MoveTarget + "\r\n"); }
                if (Mode == 3) { outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Deleting folder: " + MoveTarget + "\r\n"); }
                DelRootProgram(MoveTarget);
            }
        }
    }
}
