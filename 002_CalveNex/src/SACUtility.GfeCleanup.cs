/*
 * Removes NVIDIA companion software (the app, GeForce Experience, Broadcast, FrameView and their
 * services) and moves a locked AMD driver file aside. GFETimer is a timer handler that steps the
 * shared counter GPURemNum through its stages, and stage 3 calls
 * NVIDIASubroutineCleanupInitialTasks. That method fills GFEBox with folder paths, narrowed by the
 * NVCleanAll flag, deletes them, and moves any files that survive into MoveTarget under numbered
 * names. It then removes services, registry keys and the desktop shortcuts listed in NVLnk, which
 * LoadedUserLnkCombobox fills. MoveLockedAMDFilesToCleanup uses the same MoveTarget naming scheme
 * but moves its file through an embedded helper executable.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Security.Principal;
using System.IO.Compression;

namespace CalveNex
{
    public partial class SACUtility : Form
    {
        /// <summary>
        /// Each stage block sets GPURemNum to the value the next block tests, and the blocks are
        /// checked in order. One tick that starts at 0 or 1 therefore runs 1, 3, 5, 7 and then the
        /// finishing block, and stops the timer within that same tick.
        /// </summary>
        private void GFETimer(object myObject, EventArgs myEventArgs)
        {
            // The close button stays disabled until the software-only, non-fast branch below turns
            // it back on. In the NVCleanAll branch it stays disabled while the driver cleanup
            // timer takes over.
            CloseBtn.Enabled = false;
            // A counter of 0 is treated as a fresh start, so the first stage runs.
            if (GPURemNum == 0) { GPURemNum = 1; }
            if (GPURemNum == 1)
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Uninstalling NVIDIA App and GeForce Experience!" + "\r\n");
                // Scheduled tasks and the registered package uninstall run before any folder is
                // touched.
                CleanupTaskScheduler("NVIDIA");
                UninstallNVIDIASoftwarePackageFromRegister();
                GPURemNum = 3;
            }

            if (GPURemNum == 3)
            {
                NVIDIASubroutineCleanupInitialTasks();
                GPURemNum = 5;
            }

            // Stage 5 does no work and only moves the counter on to 7.
            if (GPURemNum == 5)
            {
                GPURemNum = 7;
            }

            if (GPURemNum == 7)
            {
                // GFEBox still holds the list that stage 3 built and already deleted once. This
                // pass retries only the folders that still exist.
                if (GFEBox.Items.Count > 0)
                {
                    for (int i = 0; i < GFEBox.Items.Count; i++)
                    {
                        if (Directory.Exists(GFEBox.Items[i].ToString()))
                        {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Deleting folder: " + GFEBox.Items[i] + "\r\n");
                            DelRootProgram(GFEBox.Items[i].ToString());
                        }
                    }
                }
                GPURemNum = 8;
            }

            if (GPURemNum >= 8)
            {
                // The timer is stopped before anything else so no further tick re-enters the
                // finished sequence. RedectBtn_Click is called directly with null arguments, so it
                // must not rely on its sender or event arguments.
                GFEKillTimer.Stop();
                RedectBtn_Click(null, null);
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] CalveNex Advanced Cleanup Utility: Uninstall NVIDIA App and GeForce Experience Finished!" + "\r\n");
                UninstallNVIDIASoftwarePackageFromRegisterCommon();
                // GPURemNum is also the step counter for the driver cleanup, so the value saved in
                // BackupVaule is restored before NVIDIAGPUCleanTimer starts.
                if (NVCleanAll)
                {
                    GPURemNum = BackupVaule;
                    NVIDIAGPUCleanTimer.Start();
                }
                else
                {
                    // This branch covers the software-only run, so the log is saved under the
                    // software-only name.
                    SaveSACUtilityLog("NVIDIA-SoftwareOnly-Cleanup");
                    // The form closes only when both mainNvidiaInstallation and FastMode are set.
                    // Otherwise the controls are re-enabled for another run.
                    if (mainNvidiaInstallation && FastMode)
                    {
                        Close();
                    }
                    else
                    {
                        // NVCleanAll is reset to true, so the next run uses the unfiltered,
                        // full-cleanup lists unless the flag is cleared again.
                        NVCleanAll = true;
                        GPUDevGP.Enabled = true;
                        UninstallBtn.Enabled = true;
                        CloseBtn.Enabled = true;
                        GPUType.Enabled = true;
                        MoreGP.Enabled = true;
                        // The close button label follows the selected interface language and falls
                        // back to English for any other value.
                        if (Lang == "繁體中文")
                        {
                            CloseBtn.Text = "結束";
                        }
                        else
                        {
                            CloseBtn.Text = "Close";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each entry starts with a backslash because CleanNVIDIAlnk appends it directly to desktop
        /// folder paths that have no trailing separator. Calling this twice adds every name again,
        /// and a duplicate only causes a repeated existence check.
        /// </summary>
        public void LoadedUserLnkCombobox()
        {
            NVLnk.Items.AddRange(new object[] {
                              @"\GeForce Experience.lnk",
                              @"\NVIDIA.lnk",
                              @"\NVIDIA App.lnk",
                              @"\NVIDIA Broadcast.lnk",
                              @"\FrameView.lnk"});
        }

        /// <summary>
        /// Builds the full deletion list in GFEBox, deletes it, moves leftover files aside, and
        /// then removes services, registry keys and shortcuts. Several steps depend on NVCleanAll:
        /// when it is set, whole NVIDIA folders are queued, and when it is clear, driver and cache
        /// folders are kept.
        /// </summary>
        public void NVIDIASubroutineCleanupInitialTasks()
        {
            // Triger is set only when the Installer2 listing succeeded and returned entries. It
            // guards the product-name loop below, which indexes InstallerPath and would fail on
            // null.
            bool Triger = false;
            String[] InstallerPath = null;
            // The list is cleared so entries from an earlier run are not processed again.
            GFEBox.Items.Clear();
            // The code appends \Roaming, \Local and \LocalLow to this value, so it is treated as
            // the folder that contains the Local application data folder.
            String LocalDir = GetUpperDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), 1);

            try
            {
                // If the folder is missing or unreadable, the exception is swallowed and
                // InstallerPath stays null, so the next block is skipped.
                InstallerPath = Directory.GetDirectories(@"C:\Program Files\NVIDIA Corporation\Installer2");
            }
            catch { }
            try
            {
                if (InstallerPath != null && InstallerPath.Length > 0)
                {
                    Triger = true;
                    for (int i = 0; i < InstallerPath.Length; i++)
                    {
                        String LockInstallerCore = "InstallerCore";
                        String LockDisplayDriver = "Display.Driver";
                        String LockDisplayPhysX = "Display.PhysX";
                        String LockHDAudioDriver = "HDAudio.Driver";
                        String LockHD = ".{";
                        String AddInstallerName = Path.GetFileName(InstallerPath[i]);

                        // In full mode every Installer2 package folder is queued. Otherwise
                        // InstallerCore, matched by its whole name, and the Display.Driver,
                        // Display.PhysX and HDAudio.Driver package folders are kept. For example,
                        // "Display.Driver.{X}" lowercases to a name containing "display.driver.{"
                        // and is skipped, while "Display.NvApp.{X}" is queued.
                        if (NVCleanAll)
                        {
                            if (!GFEBox.Items.Contains(InstallerPath[i]))
                            {
                                GFEBox.Items.Add(InstallerPath[i]);
                            }
                        }
                        else
                        {
                            if (!AddInstallerName.ToLower().Equals(LockInstallerCore.ToLower())
                             && !AddInstallerName.ToLower().Contains(LockDisplayDriver.ToLower() + LockHD)
                             && !AddInstallerName.ToLower().Contains(LockDisplayPhysX.ToLower() + LockHD)
                             && !AddInstallerName.ToLower().Contains(LockHDAudioDriver.ToLower() + LockHD)
                             && !GFEBox.Items.Contains(InstallerPath[i]))
                            {
                                GFEBox.Items.Add(InstallerPath[i]);
                            }
                        }
                    }
                }
            }
            catch { }

            // Any Installer2 folder whose name contains one of the product short names, ignoring
            // case, is queued. A match is added even if the filter above skipped that folder.
            if (Triger && NVIDIAProductShortName.Items.Count > 0)
            {
                for (int z = 0; z < NVIDIAProductShortName.Items.Count; z++)
                {
                    for (int i = 0; i < InstallerPath.Length; i++)
                    {
                        if (Path.GetFileName(InstallerPath[i]).ToLower().Contains(NVIDIAProductShortName.Items[z].ToString().ToLower()) && !GFEBox.Items.Contains(InstallerPath[i]))
                        {
                            GFEBox.Items.Add(InstallerPath[i]);
                        }
                    }
                }
            }

            // The combined-name entries are added as they are, and later steps use them directly
            // as paths.
            if (NVIDIACombinedName.Items.Count > 0)
            {
                for (int i = 0; i < NVIDIACombinedName.Items.Count; i++)
                {
                    if (!GFEBox.Items.Contains(NVIDIACombinedName.Items[i]))
                    {
                        GFEBox.Items.Add(NVIDIACombinedName.Items[i]);
                    }
                }
            }

            // The fixed paths are added without a duplicate check, so GFEBox can hold the same
            // path twice (NvDriverUpdateCheck is added twice below). Each copy is then processed
            // separately.
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA GPU Computing Toolkit");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA GPU Computing Toolkit");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\FrameView");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NVIDIA Broadcast");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NVIDIA Broadcast");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\FrameView");
            GFEBox.Items.Add(LocalDir + @"\Roaming\nvidia-broadcast");
            GFEBox.Items.Add(LocalDir + @"\Roaming\NVIDIA Corporation");
            GFEBox.Items.Add(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\NVIDIA FrameView");
            GFEBox.Items.Add(@"C:\ProgramData\Microsoft\Windows\Start Menu\Programs\NVIDIA Corporation");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NVIDIA app");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation\GfnRuntimeSdk");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation\NVIDIA App");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation\NVIDIA App2");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation\NVIDIA Overlay");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation\NVIDIA GeForce Experience");
            GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA Corporation\NvNode");

            // Full mode queues the whole NVIDIA folder under Roaming, Local and LocalLow.
            // Otherwise each of those folders is listed one level deep and its subfolders are
            // queued, except the kept cache folders.
            if (NVCleanAll)
            {
                GFEBox.Items.Add(LocalDir + @"\Roaming\NVIDIA");
                GFEBox.Items.Add(LocalDir + @"\Local\NVIDIA");
                GFEBox.Items.Add(LocalDir + @"\LocalLow\NVIDIA");
            }
            else
            {
                String[] DirectoryPath = null;

                try
                {
                    // A missing folder throws here. The exception is swallowed, DirectoryPath
                    // stays null and the loop below is skipped.
                    DirectoryPath = Directory.GetDirectories(LocalDir + @"\Roaming\NVIDIA", "*.*", SearchOption.TopDirectoryOnly);
                }
                catch { }
                try
                {
                    if (DirectoryPath != null && DirectoryPath.Length > 0)
                    {
                        for (int i = 0; i < DirectoryPath.Length; i++)
                        {
                            String LockRoamingNVDXCache = "DXCache";
                            if (!Path.GetFileName(DirectoryPath[i]).ToLower().Equals(LockRoamingNVDXCache.ToLower()) && !GFEBox.Items.Contains(DirectoryPath[i].ToString()))
                            {
                                GFEBox.Items.Add(DirectoryPath[i].ToString());
                            }
                        }
                    }
                }
                catch { }

                // The array is reset so that a failed listing of the next folder cannot leave the
                // previous folder's results to be queued again.
                DirectoryPath = null;
                try
                {
                    DirectoryPath = Directory.GetDirectories(LocalDir + @"\Local\NVIDIA", "*.*", SearchOption.TopDirectoryOnly);
                }
                catch { }
                try
                {
                    if (DirectoryPath != null && DirectoryPath.Length > 0)
                    {
                        for (int i = 0; i < DirectoryPath.Length; i++)
                        {
                            String LockLocalNVDXCache = "DXCache";
                            if (!Path.GetFileName(DirectoryPath[i]).ToLower().Equals(LockLocalNVDXCache.ToLower()) && !GFEBox.Items.Contains(DirectoryPath[i].ToString()))
                            {
                                GFEBox.Items.Add(DirectoryPath[i].ToString());
                            }
                        }
                    }
                }
                catch { }

                DirectoryPath = null;
                try
                {
                    DirectoryPath = Directory.GetDirectories(LocalDir + @"\LocalLow\NVIDIA", "*.*", SearchOption.TopDirectoryOnly);
                }
                catch { }
                try
                {
                    if (DirectoryPath != null && DirectoryPath.Length > 0)
                    {
                        for (int i = 0; i < DirectoryPath.Length; i++)
                        {
                            // Under LocalLow, PerDriverVersion is kept as well as DXCache. Both
                            // are matched by whole name, ignoring case.
                            String LockCacheLocalLowNV = "DXCache";
                            String LockPerDriverVersionLocalLowNV = "PerDriverVersion";
                            String NameListIn = Path.GetFileName(DirectoryPath[i]);
                            if (!NameListIn.ToLower().Equals(LockCacheLocalLowNV.ToLower()) && !NameListIn.ToLower().Equals(LockPerDriverVersionLocalLowNV.ToLower()) && !GFEBox.Items.Contains(DirectoryPath[i].ToString()))
                            {
                                GFEBox.Items.Add(DirectoryPath[i].ToString());
                            }
                        }
                    }
                }
                catch { }
            }

            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\CrashDumps");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\Downloader");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\GfeBridges");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NvBackend");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NvNode");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NvStreamSrv");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\nvstreamsvc");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NvTelemetry");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\RX");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\ShadowPlay");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\FrameViewSDK");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\DisplayDriverRAS");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NvVAD");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NvApp-UpdateFramework");
            GFEBox.Items.Add(@"C:\ProgramData\NVIDIA Corporation\NVIDIA app");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\Update Core");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\NvContainer");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\NvNode");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\NvStreamSrv");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\NvTelemetry");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\ShadowPlay");
            GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\NVIDIA app");

            // Full mode also queues PhysX and every top-level subfolder of the 32-bit NVIDIA
            // Corporation folder, with no name filter.
            if (NVCleanAll)
            {
                GFEBox.Items.Add(@"C:\Program Files (x86)\NVIDIA Corporation\PhysX");
                String[] DirectoryPath = null;
                try
                {
                    DirectoryPath = Directory.GetDirectories(@"C:\Program Files (x86)\NVIDIA Corporation", "*.*", SearchOption.TopDirectoryOnly);
                }
                catch { }
                try
                {
                    if (DirectoryPath != null && DirectoryPath.Length > 0)
                    {
                        for (int i = 0; i < DirectoryPath.Length; i++)
                        {
                            if (!GFEBox.Items.Contains(DirectoryPath[i].ToString()))
                            {
                                GFEBox.Items.Add(DirectoryPath[i].ToString());
                            }
                        }
                    }
                }
                catch { }
            }

            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NvBackend");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NvContainer");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NvDriverUpdateCheck");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NVIDIA GeForce Experience");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NVIDIA NvDLISR");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NvStreamSrv");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NvTelemetry");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\ShadowPlay");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\Update Core");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\FrameViewSDK");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\NvDriverUpdateCheck");
            GFEBox.Items.Add(@"C:\Program Files\NVIDIA Corporation\SHIELD Wireless Controller");

            // Full mode queues every top-level subfolder of the 64-bit NVIDIA Corporation folder,
            // with no name filter.
            if (NVCleanAll)
            {
                String[] DirectoryPath = null;
                try
                {
                    DirectoryPath = Directory.GetDirectories(@"C:\Program Files\NVIDIA Corporation", "*.*", SearchOption.TopDirectoryOnly);
                }
                catch { }
                try
                {
                    if (DirectoryPath != null && DirectoryPath.Length > 0)
                    {
                        for (int i = 0; i < DirectoryPath.Length; i++)
                        {
                            if (!GFEBox.Items.Contains(DirectoryPath[i].ToString()))
                            {
                                GFEBox.Items.Add(DirectoryPath[i].ToString());
                            }
                        }
                    }
                }
                catch { }
            }

            // Subfolders of the ProgramData NVIDIA Corporation folder are queued in both modes.
            // Drs, GameSessionTelemetry, NvProfileUpdaterPlugin, nvtopps and umdlogs are kept,
            // compared by whole name and ignoring case.
            String[] CenterName = null;
            try
            {
                CenterName = Directory.GetDirectories(@"C:\ProgramData\NVIDIA Corporation");
            }
            catch { }
            try
            {
                if (CenterName != null && CenterName.Length > 0)
                {
                    for (int i = 0; i < CenterName.Length; i++)
                    {
                        String LockNVDrs = "Drs";
                        String LockNVGameSessionTelemetry = "GameSessionTelemetry";
                        String LockNVProfileUpdaterPlugin = "NvProfileUpdaterPlugin";
                        String LockNVTopps = "nvtopps";
                        String LockNVUMDLog = "umdlogs";
                        String NameListSe = Path.GetFileName(CenterName[i]);
                        if (!NameListSe.ToLower().Equals(LockNVDrs.ToLower())
                         && !NameListSe.ToLower().Equals(LockNVGameSessionTelemetry.ToLower())
                         && !NameListSe.ToLower().Equals(LockNVProfileUpdaterPlugin.ToLower())
                         && !NameListSe.ToLower().Equals(LockNVTopps.ToLower())
                         && !NameListSe.ToLower().Equals(LockNVUMDLog.ToLower())
                         && !GFEBox.Items.Contains(CenterName[i].ToString()))
                        {
                            GFEBox.Items.Add(CenterName[i].ToString());
                        }
                    }
                }
            }
            catch { }

            // The first pass calls the per-path cleanup and then deletes the folder. The 250 ms
            // pause per entry blocks the calling thread, so for example 60 queued paths add about
            // 15 seconds.
            if (GFEBox.Items.Count > 0)
            {
                for (int i = 0; i < GFEBox.Items.Count; i++)
                {
                    CleanupNVIDIASoftwarePartCommon(GFEBox.Items[i].ToString(), true);
                    Thread.Sleep(250);
                    DelRootProgram(GFEBox.Items[i].ToString());
                }
            }

            // The second pass handles files that remain after deletion. It moves them into
            // MoveTarget, so their original folders no longer hold them.
            if (GFEBox.Items.Count > 0)
            {
                for (int i = 0; i < GFEBox.Items.Count; i++)
                {
                    // A new ComboBox is used only as a list that collects every file under this
                    // entry, including files in nested subfolders.
                    ComboBox LockFileList = new ComboBox();
                    String[] FilePath = null;
                    try
                    {
                        // A path that no longer exists throws here. The exception is swallowed and
                        // the entry adds no files.
                        FilePath = Directory.GetFiles(GFEBox.Items[i].ToString(), "*.*", SearchOption.AllDirectories);
                    }
                    catch { }
                    try
                    {
                        if (FilePath != null && FilePath.Length > 0)
                        {
                            for (int z = 0; z < FilePath.Length; z++)
                            {
                                LockFileList.Items.Add(FilePath[z].ToString());
                            }
                        }
                    }
                    catch { }
                    if (LockFileList.Items.Count > 0)
                    {
                        // MoveTarget is created on demand. If creation fails, the existence check
                        // below skips moving files for this entry.
                        if (!Directory.Exists(MoveTarget))
                        {
                            try
                            {
                                Directory.CreateDirectory(MoveTarget);
                            }
                            catch { }
                        }
                        if (Directory.Exists(MoveTarget))
                        {
                            for (int x = 0; x < LockFileList.Items.Count; x++)
                            {
                                if (File.Exists(LockFileList.Items[x].ToString()))
                                {
                                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] NVIDIA Software: Pre-deleting file: " + LockFileList.Items[x].ToString() + "\r\n");
                                    // The loop looks for the first free name, file0.delete,
                                    // file1.delete and so on, and FileCount grows each time a name
                                    // is taken. Example: if file0 and file1 exist, id 0 raises
                                    // FileCount to 2, id 1 raises it to 3, and id 2 is free, so
                                    // filePath becomes MoveTarget\file2.delete.
                                    int FileCount = 1;
                                    String filePath = MoveTarget;
                                    for (int id = 0; id < FileCount; id++)
                                    {
                                        if (File.Exists(filePath + @"\file" + id.ToString() + ".delete"))
                                        {
                                            FileCount++;
                                        }
                                        else
                                        {
                                            filePath = MoveTarget + @"\file" + id.ToString() + ".delete";
                                            break;
                                        }
                                    }
                                    try
                                    {
                                        // If the move fails, the file is left where it is and the
                                        // loop continues with the next one.
                                        File.Move(LockFileList.Items[x].ToString(), filePath);
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                }
            }

            CleanDeleteFile(1);
            // The two services are uninstalled first. Their keys under both ControlSet001 and
            // CurrentControlSet are then deleted further down.
            ServiceUninstall("FvSvc");
            ServiceUninstall("NvContainerLocalSystem");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\NVIDIA Corporation\Global\NvBroadcast");
            KillReg(@"HKEY_CURRENT_USER\Software\NVIDIA Corporation\NVIDIA Broadcast");
            // Run value names must match exactly, so the forms with and without a trailing space
            // are both removed.
            KillRegSubKey(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "NVIDIA Broadcast ");
            KillRegSubKey(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run", "NVIDIA Broadcast");
            KillRegSubKey(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\RunNotification", "StartupTNotiNVIDIA Broadcast ");
            KillRegSubKey(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\RunNotification", "StartupTNotiNVIDIA Broadcast");
            // The same class ID is removed from both the native and the WOW6432Node class views,
            // together with its Instance registration under another class.
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\CLSID\{7BBFF097-B3FB-4B26-B685-7A998DE7CEAC}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\CLSID\{860BB310-5D01-11d0-BD3B-00A0C911CE86}\Instance\{7BBFF097-B3FB-4B26-B685-7A998DE7CEAC}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\WOW6432Node\CLSID\{7BBFF097-B3FB-4B26-B685-7A998DE7CEAC}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\WOW6432Node\CLSID\{860BB310-5D01-11d0-BD3B-00A0C911CE86}\Instance\{7BBFF097-B3FB-4B26-B685-7A998DE7CEAC}");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\WINEVT\Publishers\{b37f4ca5-5507-42cf-b8c7-babe280601d2}");
            KillReg(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\FvSvc");
            KillReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\FvSvc");
            KillReg(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Services\NvContainerLocalSystem");
            KillReg(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\NvContainerLocalSystem");
            // Each package's uninstall entry is this shared GUID followed by an underscore and the
            // package name. Every entry listed here is deleted one key at a time.
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.GFExperience");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.Update");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_GFExperience.NvStreamSrv");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_GpxCommon.Oss");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvBackend");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.ContainerTelemetryApiHelper");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.LocalSystem");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.MessageBus");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.NvapiMonitor");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.ServiceUser");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.Session");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvContainer.User");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvModuleTracker.Driver");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvNodejs");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvPlugin.Watchdog");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvTelemetry");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvVHCI");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_OSC");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_ShadowPlay");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_VirtualAudio.Driver");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.NvApp");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.NvApp.MessageBus");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.NvApp.NvBackend");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_NvDLISR");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Display.Optimus");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_FrameViewSdk");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_ShieldWirelessController");
            KillReg(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{B2FE1952-0186-46C3-BAEC-A80AA35AC5B8}_Update.Core");
            KillReg(@"HKEY_CLASSES_ROOT\GeForceExperience");
            KillReg(@"HKEY_CLASSES_ROOT\nvidiaapp");
            // The package registry cleanup and the shortcut removal run last, after the files and
            // keys above.
            KillNVIDIASoftwarePackageRegister();
            CleanNVIDIAlnk();
        }

        /// <summary>
        /// Removes the shortcuts listed in NVLnk from the public desktop and from the current
        /// user's desktop. For example, C:\Users\Public\Desktop plus \NVIDIA App.lnk gives the full
        /// shortcut path. A failed delete is ignored, and if NVLnk is empty, nothing is removed.
        /// </summary>
        public void CleanNVIDIAlnk()
        {
            // The array has one element, and only index 0 is used.
            String[] PublicPath = { @"C:\Users\Public\Desktop" };
            for (int i = 0; i < NVLnk.Items.Count; i++)
            {
                if (File.Exists((string)PublicPath[0] + NVLnk.Items[i].ToString()))
                {
                    try
                    {
                        File.Delete((string)PublicPath[0] + NVLnk.Items[i].ToString());
                    }
                    catch { }
                }
            }
            // The current user's desktop is resolved at run time, so the path follows the account
            // that runs the tool.
            String CurrentPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            for (int i = 0; i < NVLnk.Items.Count; i++)
            {
                if (File.Exists((string)CurrentPath + NVLnk.Items[i].ToString()))
                {
                    try
                    {
                        File.Delete((string)CurrentPath + NVLnk.Items[i].ToString());
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Runs only if the Ryzen Master driver file exists. It writes the embedded PowerRun
        /// resource to a helper folder, picks a free numbered name in MoveTarget, runs a hidden
        /// move through that helper and waits for it, and then deletes the helper folder.
        /// </summary>
        public void MoveLockedAMDFilesToCleanup()
        {
            String[] FilePath = { @"C:\Windows\System32\AMDRyzenMasterDriver.sys" };
            if (File.Exists(FilePath[0]))
            {
                if (!Directory.Exists(MoveTarget))
                {
                    try
                    {
                        Directory.CreateDirectory(MoveTarget);
                    }
                    catch { }
                }
                if (Directory.Exists(MoveTarget))
                {
                    // The helper folder is created only when needed. If creation fails, the write
                    // below throws, and that exception is swallowed.
                    if (!Directory.Exists(@"C:\ProgramData\drRun_SAC"))
                    {
                        try
                        {
                            Directory.CreateDirectory(@"C:\ProgramData\drRun_SAC");
                        }
                        catch { }
                    }
                    try
                    {
                        // The resource is written again on every call, overwriting any earlier
                        // copy. If the write fails, Start below fails too and is caught.
                        File.WriteAllBytes(@"C:\ProgramData\drRun_SAC\PowerRun.exe", Properties.Resources.PowerRun);
                    }
                    catch { }
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Software: Pre-deleting file: " + (string)FilePath[0] + "\r\n");
                    int FileCount = 1;
                    String filePath = MoveTarget;
                    // The same first-free name search as in the NVIDIA file pass gives
                    // fileN.delete, where N is the lowest number not yet taken in MoveTarget.
                    for (int i = 0; i < FileCount; i++)
                    {
                        if (File.Exists(filePath + @"\file" + i.ToString() + ".delete"))
                        {
                            FileCount++;
                        }
                        else
                        {
                            filePath = MoveTarget + @"\file" + i.ToString() + ".delete";
                            break;
                        }
                    }
                    try
                    {
                        Process p = new Process();
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.RedirectStandardError = true;
                        p.StartInfo.FileName = @"C:\ProgramData\drRun_SAC\PowerRun.exe";
                        // Both paths are quoted so spaces survive the command line, and move /y
                        // overwrites the target without prompting.
                        p.StartInfo.Arguments = "/SW:0 cmd.exe /c move /y \"" + (string)FilePath[0] + "\" \"" + filePath + "\"";
                        p.Start();
                        // Waiting for the helper to exit makes sure the move has finished before
                        // the helper folder is deleted below.
                        p.WaitForExit();
                        p.Close();
                    }
                    catch { }
                }
                // The pause and the helper folder removal run whenever the driver file exists,
                // including when MoveTarget could not be created and no move was tried.
                Thread.Sleep(1000);
                DelRootProgram(@"C:\ProgramData\drRun_SAC");
            }
        }

    }
}
