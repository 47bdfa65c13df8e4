/*
 * Reads and writes the tool's HKLM settings, prepares the folders and bundled binaries it runs,
 * changes folder permissions and Windows Update policy values, and handles the form's GPU
 * selection, exit and closing events. Most methods wrap each registry, file or process step in its
 * own empty catch, so one failing step never stops the next and callers get a default instead of
 * an exception. Form state such as MoveTarget, SevenVersion, NVPMMServiceVerLogo and App7z is read
 * or set here. CalveNexRequireFiles creates missing files, CheckSevenZipVersion overwrites
 * existing ones whose version differs, and zipInstall picks which 7z.exe App7z names. On close,
 * EasyGoClosing refuses while any timer or busy flag is active, then saves selection state to the
 * registry and the history tree to disk.
 */
using System;
using System.Linq;

namespace CalveNex
{
    public partial class CalveNex : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs two cmd passes on the same tree. The first resets explicit ACLs to inherited ones,
        /// and the second grants the given account full control. Each pass waits for its process
        /// to exit before moving on.
        /// </summary>
        public void SetwuauservxPermissionsSecurityForStartup(string PackagePath, string domainName, string userName)
        {
            string userFullName = $@"{domainName}\{userName}";
            try
            {
                // No window is created and output is not captured, and the exit code is not read,
                // so the method returns the same way whether or not either tool succeeded.
                var cmd = new System.Diagnostics.Process();
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.RedirectStandardOutput = false;
                cmd.StartInfo.RedirectStandardError = false;
                cmd.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
                // takeown /r /d y takes ownership of the whole tree and answers yes to every
                // prompt; && runs icacls only when takeown exits with 0. icacls /reset /t replaces
                // explicit ACLs with inherited ones on every item below, /c keeps going past
                // per-file errors, and /l acts on symbolic links themselves rather than their
                // targets.
                cmd.StartInfo.Arguments = $@"/c takeown /f ""{PackagePath}"" /r /d y && icacls ""{PackagePath}"" /reset /t /c /l";
                cmd.Start();
                // Waiting here makes the reset finish before the grant pass starts; if both ran at
                // once, the reset could strip the grant just added.
                cmd.WaitForExit();
                cmd.Close();
            }
            catch { }
            // A separate try lets the grant run even when the reset pass threw, for example
            // because cmd.exe could not be started.
            try
            {
                var cmd = new System.Diagnostics.Process();
                cmd.StartInfo.UseShellExecute = false;
                cmd.StartInfo.CreateNoWindow = true;
                cmd.StartInfo.RedirectStandardOutput = false;
                cmd.StartInfo.RedirectStandardError = false;
                cmd.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
                // Ownership is taken again before granting. (OI)(CI)F gives the account full
                // control that files (OI) and subfolders (CI) inherit, and /q suppresses success
                // messages.
                cmd.StartInfo.Arguments = $@"/c takeown /f ""{PackagePath}"" /r /d y && icacls ""{PackagePath}"" /grant ""{userFullName}:(OI)(CI)F"" /t /c /l /q";
                cmd.Start();
                cmd.WaitForExit();
                cmd.Close();
            }
            catch { }
        }
        private void wuauservxPermissionsGrantAccessForStartup(string PackageFullPath)
        {
            // A path that is not an existing directory gets nothing: neither the cmd passes nor
            // the ACL edits below run on files or missing paths.
            if (System.IO.Directory.Exists(PackageFullPath))
            {
                // The cmd passes finish before the ACL is read below, so the rules added next
                // build on the reset and granted ACL rather than the earlier one.
                SetwuauservxPermissionsSecurityForStartup(PackageFullPath, System.Environment.UserDomainName.ToString(), System.Environment.UserName.ToString());
                try
                {
                    var FullUserAccountName = $@"{System.Environment.UserDomainName.ToString()}\{System.Environment.UserName.ToString()}";
                    // Group names are passed as plain strings and must resolve to accounts on this
                    // machine; a name that does not resolve fails inside its own try below, and
                    // only that rule is dropped.
                    var UsersAccountName = "Users";
                    var SystemAccountName = "SYSTEM";
                    var AdministratorsAccountName = "Administrators";
                    var AuthenticatedUserAccountName = "Authenticated Users";

                    // The security object is edited in memory only; nothing reaches disk until
                    // SetAccessControl at the end. If reading it throws, the outer catch skips
                    // every rule.
                    var PreSecModeFolderACL = new System.IO.DirectoryInfo(PackageFullPath);
                    var TmpSecC = PreSecModeFolderACL.GetAccessControl(System.Security.AccessControl.AccessControlSections.All);
                    try
                    {
                        // Every rule is added as a pair: ContainerInherit with InheritOnly reaches
                        // subfolders, ObjectInherit with InheritOnly reaches files, and
                        // InheritOnly keeps both off the folder itself. Here Authenticated Users
                        // may delete items below the folder.
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(AuthenticatedUserAccountName, System.Security.AccessControl.FileSystemRights.Delete,
                            System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(AuthenticatedUserAccountName, System.Security.AccessControl.FileSystemRights.Delete,
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        // Administrators get full control over everything below the folder, again
                        // as one subfolder rule and one file rule.
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(AdministratorsAccountName, System.Security.AccessControl.FileSystemRights.FullControl,
                            System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(AdministratorsAccountName, System.Security.AccessControl.FileSystemRights.FullControl,
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        // The current user's full-control pair overlaps the access the icacls
                        // grant gave, here as inheritable rules only.
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(FullUserAccountName, System.Security.AccessControl.FileSystemRights.FullControl,
                            System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(FullUserAccountName, System.Security.AccessControl.FileSystemRights.FullControl,
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        // Users get read and execute below the folder, with no write or delete
                        // right.
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(UsersAccountName, System.Security.AccessControl.FileSystemRights.ReadAndExecute,
                            System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(UsersAccountName, System.Security.AccessControl.FileSystemRights.ReadAndExecute,
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        // SYSTEM gets the same full-control pair as Administrators.
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(SystemAccountName, System.Security.AccessControl.FileSystemRights.FullControl,
                            System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        TmpSecC.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(SystemAccountName, System.Security.AccessControl.FileSystemRights.FullControl,
                            System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.InheritOnly,
                            System.Security.AccessControl.AccessControlType.Allow));
                    }
                    catch { }
                    try
                    {
                        // This single write applies the edited ACL. If it throws, all rules added
                        // above are lost together, while the icacls changes made earlier stay in
                        // place.
                        PreSecModeFolderACL.SetAccessControl(TmpSecC);
                    }
                    catch { }
                }
                catch { }

            }
        }
        /// <summary>
        /// Removes Windows Update pause and deferral policy values from HKLM, each attempt on its
        /// own. Opening the key writable needs administrator rights.
        /// </summary>
        public void DeletePreviewRegistry()
        {

            try
            {
                // If the policy key does not exist, RC is null: each DeleteValue then throws and
                // is swallowed, and RC.Close throws into the outer catch, so the method ends
                // quietly with nothing changed.
                var RC = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", true);
                try
                {
                    // DeleteValue throws when the value is absent; its own try means a missing
                    // value never stops the remaining deletions.
                    RC.DeleteValue("PolicySettingsDWU");
                }
                catch { }

                try
                {
                    RC.DeleteValue("PauseFeatureUpdatesStartTime");
                }
                catch { }
                try
                {
                    RC.DeleteValue("PauseQualityUpdatesStartTime");
                }
                catch { }




                try
                {
                    RC.DeleteValue("DeferFeatureUpdatesPeriodInDays");
                }
                catch { }
                try
                {
                    RC.DeleteValue("DeferQualityUpdatesPeriodInDays");
                }
                catch { }


                try
                {
                    RC.DeleteValue("DeferFeatureUpdates");
                }
                catch { }
                try
                {
                    RC.DeleteValue("DeferQualityUpdates");
                }
                catch { }
                RC.Close();
            }
            catch { }
        }


        /// <summary>
        /// Returns MoveTarget, and uses the stored WURunDelete value only when the two match
        /// ignoring case, which keeps the registry's casing. Example: MoveTarget "C:\Work\Out" with
        /// stored "c:\work\out" returns "c:\work\out"; stored "D:\Other" returns "C:\Work\Out".
        /// </summary>
        public string GlobalClearup()
        {
            // Starting from MoveTarget covers a missing key, a missing value and a read error
            // alike. MoveTarget must not be null, since the comparison below calls ToLower on it
            // outside any try.
            string FN = MoveTarget;
            try
            {
                var RKEY = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (RKEY != null)
                {
                    try
                    {
                        // Convert.ToString of a missing value yields an empty string, which fails
                        // the comparison and falls back to MoveTarget.
                        FN = System.Convert.ToString(RKEY.GetValue("WURunDelete"));
                    }
                    catch { }

                }
            }
            catch { }

            if (FN.ToLower() != MoveTarget.ToLower())
            {
                FN = MoveTarget;
            }
            return FN;

        }
        public void GrayFlags()
        {
        }

        private void AfterLoading(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Refreshes each of these form fields by calling its matching query method once, in the
        /// order shown.
        /// </summary>
        public void NVIDIASettings()
        {

            NVHDAudio = nvHDAudio();
            NVModuleTracker = NvModuleTracker();
            nvPCF = NVPCF();
            nvVAD = NvVAD();
            nvvHCI = NvvHCI();

            ppc = NvPPC();

            shieldWirelessController = ShieldWirelessController();
            nvPMMServ = NvPMMService();

            nvpman = EnableNVPMan();

        }
        /// <summary>
        /// Chooses the 7z.exe that App7z points at. The copy beside the application wins, then the
        /// one under C:\Program Files\7-Zip; each counts only when 7z.dll sits next to it.
        /// </summary>
        public void zipInstall()
        {

            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + String.Format(@"\7z\7z.exe")))
            {
                if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + String.Format(@"\7z\7z.dll")))
                {
                    App7z = $@"{System.Windows.Forms.Application.StartupPath}\7z\7z.exe";
                    return;
                }
            }
            if (System.IO.File.Exists(System.IO.Path.Combine(@"C:\Program Files\7-Zip", "7z.exe")))
            {
                if (System.IO.File.Exists(System.IO.Path.Combine(@"C:\Program Files\7-Zip", "7z.dll")))
                {
                    App7z = $@"C:\Program Files\7-Zip\7z.exe";
                    return;
                }
            }

            // If neither pair is complete, App7z still points to the bundled location even when
            // that file is absent, so callers always get a path; CalveNexRequireFiles creates that
            // folder.
            App7z = $@"{System.Windows.Forms.Application.StartupPath}\7z\7z.exe";

        }

        private void GPUList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Copies GPUListPost's selection into GPUList first. If that changes GPUList's index,
            // this handler can be raised again before the lookups below run.
            if (GPUList.Items.Count > 0 && GPUListPost.SelectedIndex > -1)
            {
                GPUList.SelectedIndex = GPUListPost.SelectedIndex;
            }

            // Each lookup below converts the selected entry with driverClass and has its own try,
            // so a failed PCI, INF or title lookup leaves the others working.
            if (GPUList.Items.Count > 0 && GPUList.SelectedIndex > -1)
            {

                try
                {
                    PCIPatch(driverClass(GPUList.SelectedItem.ToString()));
                }
                catch { }
                try
                {
                    // Passing false asks for the raw InfPath rather than the formatted version
                    // text.
                    infPathFile.Text = GetGPUDeviceInfPath(driverClass(GPUList.SelectedItem.ToString()), false);
                }
                catch { }
                try
                {
                    // The title reads as "CalveNex - Name (1.2)". Each missing part collapses to an
                    // empty string.
                    this.Text = $@"CalveNex{GetGPUDeviceProductName(driverClass(GPUList.SelectedItem.ToString()), true)}{GetGPUDeviceInfPath(driverClass(GPUList.SelectedItem.ToString()),true)}";
                }
                catch { }
            }
        }
        /// <summary>
        /// Shows in GUIDTb the full name of the class subkey as RegistryKey.ToString gives it,
        /// starting with HKEY_LOCAL_MACHINE. The box is cleared first, so for a missing key
        /// OpenSubKey returns null, ToString throws into the catch, and the box stays empty.
        /// </summary>
        public void PCIPatch(string Key)
        {
            GUIDTb.Text = string.Empty;

            try
            {
                // Path.Combine joins the class root, which already ends in a backslash, with Key,
                // e.g. Key "X\0001" gives "SYSTEM\ControlSet001\Control\Class\X\0001". Key must be
                // relative, because a rooted Key would replace the root.
                var keyRead = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(System.IO.Path.Combine(@"SYSTEM\ControlSet001\Control\Class\", Key));
                GUIDTb.Text = keyRead.ToString();
            }
            catch { }


        }
        /// <summary>
        /// Returns one of two values from the class key: with isCheckVer false, the raw InfPath;
        /// with true, DriverVersion formatted for the title, e.g. "1.2" becomes " (1.2)". A missing
        /// key, a missing value or any error returns an empty string.
        /// </summary>
        public string GetGPUDeviceInfPath(string Key, bool isCheckVer)
        {
            string result = string.Empty;
            try
            {
                var GPURegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(System.IO.Path.Combine(@"SYSTEM\ControlSet001\Control\Class\", Key));

                if (GPURegistry != null)
                {
                    if (isCheckVer == false)
                    {
                        try
                        {
                            // The inner catch gives an empty string for a value that cannot be
                            // read, the same result as a missing key.
                            return System.Convert.ToString(GPURegistry.GetValue("InfPath"));
                        }
                        catch
                        {
                            return string.Empty;
                        }
                    }
                    else
                    {
                        try
                        {
                            result = System.Convert.ToString(GPURegistry.GetValue("DriverVersion"));
                        }
                        catch { }

                        // The leading space and parentheses are added only for a non-empty
                        // version, so a missing one adds nothing to the window title.
                        if (result != string.Empty)
                        {
                            result = $@" ({result})";
                        }
                        return result;
                    }

                }
                return string.Empty;
            }
            catch { return string.Empty; }
        }
        /// <summary>
        /// Returns DriverDesc from the class key; with isHome true it is prefixed " - " for the
        /// window title, e.g. "Name" becomes " - Name". A missing key, missing value or read error
        /// gives an empty string, which is returned without the prefix in both modes.
        /// </summary>
        public string GetGPUDeviceProductName(string Key, bool isHome)
        {
            string result = string.Empty;
            try
            {
                var GPURegistry = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(System.IO.Path.Combine(@"SYSTEM\ControlSet001\Control\Class\", Key));

                if (GPURegistry != null)
                {
                    try
                    {
                        result = System.Convert.ToString(GPURegistry.GetValue("DriverDesc"));
                    }
                    catch { }
                }

            }
            catch { }

            if (result != string.Empty)
            {
                if (isHome == true)
                {
                    return $@" - {result}";
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return result;
            }
        }
        /// <summary>
        /// Reads EnabledDeprecatedFt as a switch that is on only for the value 1. A missing key or
        /// value leaves FN empty, which fails to convert, so ConvNum stays 0; 0, 2, negative
        /// numbers and non-numeric text all give false.
        /// </summary>
        public bool ConfigEnabledDeprecatedFt()
        {
            try
            {
                string FN = string.Empty;
                var RKEY = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (RKEY != null)
                {
                    try
                    {
                        FN = System.Convert.ToString(RKEY.GetValue("EnabledDeprecatedFt"));
                    }
                    catch { }

                }
                int ConvNum = 0;
                try
                {
                    ConvNum = System.Convert.ToInt32(FN);
                }
                catch { }
                if (ConvNum == 0)
                {
                    return false;
                }
                else if (ConvNum == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {


            }

            return false;
        }

        /// <summary>
        /// Reads EnableACUCenter with the opposite polarity from EnabledDeprecatedFt: any positive
        /// number returns false, while 0, negative numbers, non-numeric text and a missing key or
        /// value all return true. For example "1" gives false and "0" gives true.
        /// </summary>
        public bool ConfigEnableACUCenter()
        {
            try
            {
                string FN = string.Empty;
                var RKEY = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (RKEY != null)
                {
                    try
                    {
                        FN = System.Convert.ToString(RKEY.GetValue("EnableACUCenter"));
                    }
                    catch { }

                }
                int ConvNum = 0;
                try
                {
                    ConvNum = System.Convert.ToInt32(FN);
                }
                catch { }
                // The test is > 0, not == 1, so "2" or "5" also return false.
                if (ConvNum > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {


            }

            return true;
        }
        /// <summary>
        /// Returns true unless WUxPrompt holds exactly 2. A missing key, a missing value,
        /// non-numeric text, 0 and 1 all return true; only "2" returns false.
        /// </summary>
        public bool getWUxPrompt()
        {
            try
            {
                string FN = string.Empty;
                var RKEY = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (RKEY == null)
                {
                    return true;
                }
                else
                {
                    try
                    {
                        FN = System.Convert.ToString(RKEY.GetValue("WUxPrompt"));
                    }
                    catch (Exception)
                    {
                        return true;
                    }
                }
                // Starting at -1 marks text that failed to convert; it takes the same true branch
                // as 0 and every number other than 2.
                int ConvNum = -1;
                try
                {
                    ConvNum = System.Convert.ToInt32(FN);
                }
                catch { }
                if (ConvNum == 0)
                {
                    return true;
                }
                else if (ConvNum == 2)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Stops the named service, waits a fixed 500 ms, then removes it with sc delete. The stop
        /// is only requested, not awaited; sc delete marks the service for deletion, so one still
        /// stopping is removed once it stops.
        /// </summary>
        public void ServiceUninstall(string ServName)
        {
            var servName = ServName;

            try
            {
                var servCont = new System.ServiceProcess.ServiceController(servName);
                // Stop is requested only for services not already stopped or stopping, since Stop
                // throws on a stopped service. A service that does not exist throws here too; the
                // catch absorbs it and sc delete is still attempted.
                if (servCont.Status.ToString() != "Stopped" && servCont.Status.ToString() != "StopPending")
                {
                    servCont.Stop();
                }
            }
            catch { }
            System.Threading.Thread.Sleep(500);
            try
            {
                // Double quotes are stripped from the name before it is wrapped in quotes, so the
                // name stays one argument to sc; a null name becomes an empty quoted argument.
                var p = new System.Diagnostics.Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = @"C:\Windows\System32\sc.exe",
                        Arguments = $@"delete ""{servName?.Replace("\"", string.Empty)}"""
                    }
                };

                p.Start();

                p.WaitForExit();
                p.Close();

            }
            catch { }

        }

        /// <summary>
        /// Creates the \7z and \NvPMMService folders under the application directory, then writes
        /// each bundled resource to the path listed at the same index in RequiresFile. Indexes 0 to
        /// 7 each map to one resource; further entries are checked but nothing is written for them.
        /// </summary>
        public void CalveNexRequireFiles()
        {
            string CurVer = string.Empty;

            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\7z") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\7z");
                }
                catch { }
            }
            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\NvPMMService") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\NvPMMService");

                }
                catch { }
            }

            if (RequiresFile.Items.Count > 0)
            {
                try
                {
                    // The file at index 3 supplies the reference version for the whole set. If the
                    // list has fewer than four entries or that file is missing, CurVer stays
                    // empty.
                    if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[3]}"))
                    {
                        CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[3]}");
                    }
                }
                catch { }
                for (int i = 0; i < RequiresFile.Items.Count; i++)
                {

                    // A file is written when it is missing or when CurVer differs from
                    // NVPMMServiceVerLogo; in that second case every listed file is rewritten, not
                    // only index 3. Each entry is appended straight to StartupPath, so entries
                    // must begin with their own backslash, e.g. "\folder\file".
                    if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}") || CurVer != NVPMMServiceVerLogo)
                    {
                        if (i == 0)
                        {
                            try
                            {
                                // WriteAllBytes replaces any existing file; a file that is in use
                                // makes the write fail inside its own try and keeps its old
                                // contents.
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources._7z2);
                            }
                            catch { }
                        }
                        if (i == 1)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources._7z2407);
                            }
                            catch { }
                        }
                        if (i == 2)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources.devcon);
                            }
                            catch { }
                        }
                        if (i == 3)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources.NVPMMService);
                            }
                            catch { }
                        }
                        if (i == 4)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources._7_zip32);
                            }
                            catch { }
                        }
                        if (i == 5)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources._7zFM);
                            }
                            catch { }
                        }
                        if (i == 6)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources._7_zip);
                            }
                            catch { }
                        }
                        if (i == 7)
                        {
                            try
                            {
                                System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + $@"{RequiresFile.Items[i]}",
                                Properties.Resources._7zG);
                            }
                            catch { }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// For each of six 7-Zip files already present under \7z, compares the file version with
        /// SevenVersion and overwrites the file from the matching resource when they differ.
        /// Missing files stay missing; unlike CalveNexRequireFiles, nothing is created here.
        /// </summary>
        public void CheckSevenZipVersion()
        {
            string CurVer = string.Empty;
            // A version that cannot be read leaves CurVer empty, which counts as a mismatch
            // whenever SevenVersion is set, so the file is rewritten.
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll"))
            {
                try
                {
                    CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll");
                }
                catch { }
                if (CurVer != SevenVersion)
                {
                    try
                    {
                        System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7z.dll",
                        Properties.Resources._7z2);
                    }
                    catch { }
                }
            }
            // CurVer is reset before each file so one file's version never carries over into the
            // next check.
            CurVer = string.Empty;
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe"))
            {
                try
                {
                    CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe");
                }
                catch { }
                if (CurVer != SevenVersion)
                {
                    try
                    {
                        System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7z.exe",
                        Properties.Resources._7z2407);
                    }
                    catch { }
                }
            }
            CurVer = string.Empty;
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll"))
            {
                try
                {
                    CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll");
                }
                catch { }
                if (CurVer != SevenVersion)
                {
                    try
                    {
                        System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip32.dll",
                        Properties.Resources._7_zip32);
                    }
                    catch { }
                }
            }
            CurVer = string.Empty;
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe"))
            {
                try
                {
                    CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe");
                }
                catch { }
                if (CurVer != SevenVersion)
                {
                    try
                    {
                        System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7zFM.exe",
                        Properties.Resources._7zFM);
                    }
                    catch { }
                }
            }
            CurVer = string.Empty;
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll"))
            {
                try
                {
                    CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll");
                }
                catch { }
                if (CurVer != SevenVersion)
                {
                    try
                    {


                        System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7-zip.dll",
                        Properties.Resources._7_zip);
                    }
                    catch { }
                }
            }
            CurVer = string.Empty;
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe"))
            {
                try
                {
                    CurVer = GetFileVer(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe");
                }
                catch { }
                if (CurVer != SevenVersion)
                {
                    try
                    {
                        System.IO.File.WriteAllBytes(System.Windows.Forms.Application.StartupPath + @"\7z\7zG.exe",
                        Properties.Resources._7zG);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Sets four string flags to "1" under HKLM\SOFTWARE\NVPMM\Settings, creating the key if
        /// needed. Each write opens the key again in its own try, so one failure does not stop the
        /// rest; nothing here clears the flags.
        /// </summary>
        public void NVPMMLoaderEvent()
        {
            try
            {

                var RCAM2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVPMM\Settings");
                RCAM2.SetValue("Reload", "1", Microsoft.Win32.RegistryValueKind.String);
            }
            catch { }

            try
            {

                var RCAM2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVPMM\Settings");
                RCAM2.SetValue("CLKReload", "1", Microsoft.Win32.RegistryValueKind.String);
            }
            catch { }

            try
            {

                var RCAM2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVPMM\Settings");
                RCAM2.SetValue("SetGPUCLK", "1", Microsoft.Win32.RegistryValueKind.String);
            }
            catch { }

            try
            {

                var RCAM2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\NVPMM\Settings");
                RCAM2.SetValue("SetGPUGlobClock", "1", Microsoft.Win32.RegistryValueKind.String);
            }
            catch { }
        }

        /// <summary>
        /// Picks the loader language from the Chinese menu check, then runs GetLoader,
        /// SetFileListsCommon and DriverListAddContent on OutRadeonLists in that order.
        /// </summary>
        public void StartQuickLauncherUI()
        {
            string AppLangTb = "English (US)";

            if (CHTToolStripMenuItem.Checked == true)
            {
                AppLangTb = "繁體中文";
            }
            driversManagement.GetLoader(AppLangTb);
            driversManagement.SetFileListsCommon();
            int countFoldersAMD = OutRadeonLists.Items.Count;
            DriverListAddContent(OutRadeonLists);

        }
        /// <summary>
        /// Same sequence as StartQuickLauncherUI; SyncAppSettingsLiteMode calls it when SyncPath is
        /// true.
        /// </summary>
        public void SyncAppSettingsDriverList()
        {
            string AppLangTb = "English (US)";

            if (CHTToolStripMenuItem.Checked == true)
            {
                AppLangTb = "繁體中文";
            }
            driversManagement.GetLoader(AppLangTb);
            driversManagement.SetFileListsCommon();
            int countFoldersAMD = OutRadeonLists.Items.Count;
            DriverListAddContent(OutRadeonLists);
        }

        /// <summary>
        /// Applies settings passed in from elsewhere. Only the two exact language strings switch
        /// language, by calling the menu click handlers with null arguments; any other text keeps
        /// the current language. The switch runs first, so the menu text chosen below follows the
        /// new language.
        /// </summary>
        public void SyncAppSettingsLiteMode(bool mgrBool, string LangInput, bool LockGPU, bool skipMode, bool SyncPath, bool FastCleanMode, bool enableACUCenter)
        {
            switch (LangInput)
            {
                case "English (US)":
                    englishUSToolStripMenuItem_Click(null, null);
                    break;
                case "繁體中文":
                    CHTToolStripMenuItem_Click(null, null);
                    break;
            };


            // With skipMode true, LockedGPU and FastModeEnabled keep their current checks, while
            // every other setting still applies.
            if (skipMode == false)
            {
                LockedGPU.Checked = LockGPU;
                FastModeEnabled.Checked = FastCleanMode;
            }
            DrvMgtEnabled.Checked = mgrBool;
            EnableACUCenter = enableACUCenter;
            // The menu text has four forms, one per pairing of language and center setting; the
            // "Center" wording marks the enabled form.
            if (EnableACUCenter == false)
            {
                if (CHTToolStripMenuItem.Checked == true)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility";
                }
            }
            else
            {
                if (CHTToolStripMenuItem.Checked == true)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式中心";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility Center";
                }



            }

            // FindZip_Click runs before the driver list is reloaded.
            if (SyncPath == true)
            {
                FindZip_Click(null, null);
                SyncAppSettingsDriverList();
            }
        }
        /// <summary>
        /// Applies the same center flag and menu text logic as SyncAppSettingsLiteMode, without
        /// touching language or any other control.
        /// </summary>
        public void SyncAppSettingsForCenter(bool enableACUCenter)
        {
   
                EnableACUCenter = enableACUCenter;
            if (EnableACUCenter == false)
            {
                if (CHTToolStripMenuItem.Checked == true)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility";
                }
            }
            else
            {
                if (CHTToolStripMenuItem.Checked == true)
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "進階清理公用程式中心";
                }
                else
                {
                    aMDSoftwareAdvancedCleanupUtilityToolStripMenuItem.Text = "Advanced Cleanup Utility Center";
                }



            }
        }
        /// <summary>
        /// Does nothing while either installer wait timer or either PMM install timer is running.
        /// Otherwise the caption picks the action: "Stop" clears the auto-run flags, "Suspend" also
        /// ends running installers and restores the UI, and any other caption closes the form.
        /// </summary>
        private void ExitBtn_Click(object sender, System.EventArgs e)
        {
            if (InstallPMMTimer.Enabled == false & WaitNVIDIAInstaller.Enabled == false)
            {
                if (InstallPMMTimer2.Enabled == false & WaitNVIDIAInstaller2.Enabled == false)
                {
                    if (ExitBtn.Text.ToString() == "Stop")
                    {
                        UninstallServ = false;
                        RunAuto = false;

                        return;
                    }
                    else if (ExitBtn.Text.ToString() == "Suspend")
                    {
                        UninstallServ = false;
                        RunAuto = false;

                        // GetProcessesByName takes names without ".exe", and the loops below
                        // compare ProcessName the same way, lower-cased, so these fields must hold
                        // bare process names.
                        var procLegacySetupA = System.Diagnostics.Process.GetProcessesByName(LegacySetup);
                        var procLegacyUEInstaller = System.Diagnostics.Process.GetProcessesByName(UeAMDInstaller);
                        var procLegacySetupOld = System.Diagnostics.Process.GetProcessesByName(OldInstaller);
                        if (procLegacySetupA.Length > 0 || procLegacyUEInstaller.Length > 0 || procLegacySetupOld.Length > 0 || CheckNVIDIAInstallerRun() == true)
                        {
                            // The check runs again here, so processes named Common are killed only
                            // while it is true; the other three names are killed whenever any of
                            // the four checks matched.
                            if (CheckNVIDIAInstallerRun() == true)
                            {
                                foreach (System.Diagnostics.Process oproc in System.Diagnostics.Process.GetProcesses())
                                {
                                    if (oproc.ProcessName.ToLower().Equals(Common.ToLower()))
                                    {
                                        try
                                        {
                                            // Kill failures, e.g. access denied or a process that
                                            // has already exited, are swallowed so the scan
                                            // continues.
                                            oproc.Kill();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            foreach (System.Diagnostics.Process oproc in System.Diagnostics.Process.GetProcesses())
                            {
                                if (oproc.ProcessName.ToLower().Equals(LegacySetup.ToLower()))
                                {
                                    try
                                    {
                                        oproc.Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            foreach (System.Diagnostics.Process oproc in System.Diagnostics.Process.GetProcesses())
                            {
                                if (oproc.ProcessName.ToLower().Equals(OldInstaller.ToLower()))
                                {
                                    try
                                    {
                                        oproc.Kill();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            foreach (System.Diagnostics.Process oproc in System.Diagnostics.Process.GetProcesses())
                            {
                                if (oproc.ProcessName.ToLower().Equals(UeAMDInstaller.ToLower()))
                                {
                                    try
                                    {
                                        oproc.Kill();
                                    }
                                    catch
                                    {


                                    }
                                }
                            }
                        }
                        // The four wait timers are stopped whether or not any process was killed.
                        WaitInstallerStart.Stop();
                        WaitUserInstall.Stop();
                        WaitInstallerStart2.Stop();
                        WaitUserInstall2.Stop();
                        var SymbolBtn = this.SymbolBtn;


                        var CalveNexMn = this.CalveNexMn;



                        var MSIModeControl = this.MSIModeControl;


                        var WUPanelLauncher = this.WUPanelLauncher;

                        var NVPMMControl = this.NVPMMControl;




                        var ExitBtn = this.ExitBtn;



                        var StartTutorial = this.StartTutorial;




                        var NVIDIAGLomLinks = this.NVDLSSGlomLinks;

                        var WindowsKsLinks = this.WindowsKsLinks;

                        var nvpmmLinks = this.nvpmmLinks;

                        var RedectBtn = this.RedectBtn;
                        var RunAMC = this.RunRSC;



                        var RunMC = this.RunSAC;

                        var DriverManControl = this.DriverManControl;



                        // The chained assignment enables all listed controls at once; the local
                        // copies refer to the same controls and only shorten the line.
                        SymbolBtn.Enabled = CalveNexMn.Enabled = MSIModeControl.Enabled =
                        WUPanelLauncher.Enabled = NVPMMControl.Enabled = ExitBtn.Enabled =
                        StartTutorial.Enabled = WindowsKsLinks.Enabled =
                        NVIDIAGLomLinks.Enabled = nvpmmLinks.Enabled = RunMC.Enabled =
                        RunAMC.Enabled = RedectBtn.Enabled = DriverManControl.Enabled = true;


                        // With the caption now "Close", the next click takes the close branch.
                        // Fast-clean mode returns to the value saved in BackupFastClean.
                        ExitBtn.Text = "Close";
                        FastModeEnabled.Checked = BackupFastClean;
                        GetGPUEnumService();
                        DDUInfo.Text = $@"CalveNex version {System.Windows.Forms.Application.ProductVersion} ; {OSvc}";


                    }
                    else
                    {
                        Close();
                    }
                }

            }
        }

        /// <summary>
        /// Opens Tamperbox2 modally with the current language, "English (US)" or the Chinese menu
        /// item's text; ShowDialog blocks until the dialog closes.
        /// </summary>
        private void MDAControl_Click()
        {
            string TxtLang = $@"English (US)";

            if (CHTToolStripMenuItem.Checked == true)
            {
                TxtLang = $@"{CHTToolStripMenuItem.Text}";

            }

            var sub = new Tamperbox2(TxtLang, false);
            sub.ShowDialog();
        }


        /// <summary>
        /// The flag is set before RunClean so the cleanup run sees the chosen mode.
        /// </summary>
        public void NVIDIAInstallOption(bool NVFMode)
        {
            NVIDIAFastMode = NVFMode;
            RunClean("NVIDIA", false);
        }

        /// <summary>
        /// Cancels the close while any listed timer or busy flag is active. Otherwise it saves
        /// state in a fixed order: XML settings, the GPU id, two registry values, driver package
        /// selections, then the history tree.
        /// </summary>
        private void EasyGoClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DDUTimer.Enabled == true || StartDDU.Enabled == true || DDUState.Enabled == true || WaitInstallerStart.Enabled == true || WaitUserInstall.Enabled == true || WaitNVIDIAInstaller.Enabled == true || InstallPMMTimer.Enabled == true || PPMan == true || OpenRunLoadTimer.Enabled == true || calveNexRunOpenCase == true || InstallPMMTimer2.Enabled == true || WaitNVIDIAInstaller2.Enabled == true || WaitInstallerStart2.Enabled == true || WaitUserInstall2.Enabled == true)
            {
                e.Cancel = true;
                return;
            }
            xmlWrite(false);

            CloseSaveGPUID();
            if (DrvSecton.Items.Count > 0)
            {
                // The list choice is not stored when any entry reads "No GPU driver available"; a
                // null SelectedItem throws inside the try, and nothing is stored.
                if (DrvSecton.Items.Contains("No GPU driver available") == false)
                {
                    try
                    {
                        var RCAM2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex");
                        RCAM2.SetValue("FinderDriverList",
                        DrvSecton.SelectedItem.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    }
                    catch { }
                }
            }

            try
            {
                // The tab index is stored as a DWORD, so it is read back as a number.
                var RCAM2 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex");
                RCAM2.SetValue("CalveNexTabIndex",
                DriverManControl.SelectedIndex, Microsoft.Win32.RegistryValueKind.DWord);
            }
            catch { }

            SaveFinderDriverListBackup(false);

            SaveSelectedDriverPackage();
            SaveSelectedHistoryDriverPackage();
            // SaveBin is created if needed so SaveTree can open its file; if creation fails,
            // SaveTree's own catch absorbs the error.
            if (System.IO.Directory.Exists(System.Windows.Forms.Application.StartupPath + @"\SaveBin") == false)
            {
                try
                {
                    System.IO.Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + @"\SaveBin");
                }
                catch { }
            }
            SaveTree(DrvHistory, System.Windows.Forms.Application.StartupPath + @"\SaveBin\CalveNexHistoryBin.wpi");

        }
        /// <summary>
        /// Serializes the tree's top-level nodes as a List of TreeNode with BinaryFormatter.
        /// FileMode.Create truncates an existing file, and any failure, including a missing folder,
        /// is swallowed.
        /// </summary>
        public static void SaveTree(System.Windows.Forms.TreeView tree, string filename)
        {
            try
            {
                using (var stream = System.IO.File.Open(filename, System.IO.FileMode.Create))
                {
                    var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Serialize(stream, tree.Nodes.Cast<System.Windows.Forms.TreeNode>().ToList());
                }
            }
            catch { }
        }
    }

}
