/*
 * Partial part of the main form that decides which install dialog to open for a driver package,
 * keeps the user's settings in an XML file and in the machine registry, and deletes folders, stops
 * processes and repairs folder permissions. SetInstallMode fills SetupMgt, DisplayMode and
 * InputPathroot, and InstallBtnX reads them later, so SetInstallMode has to run first. ASyncValue2
 * can start InstallBtnX automatically, but only while RunAuto is set, and InstallAsync clears that
 * flag. xmlWrite writes the settings file at xmlPath, which LoadAppSettings and
 * LoadAppSettingsStart read back into text boxes and HKLM\SOFTWARE\CalveNex values.
 * ScanPackagePermissionsSecurity tests a folder's ACL and PackagePermissionsGrantAccess rewrites
 * it.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Management;
using System.Security.Principal;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;
using System.Media;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Security.AccessControl;

namespace CalveNex
{
    public partial class CalveNex : Form
    {
        /// <summary>
        /// Clears RunAuto so that a later ASyncValue2 call only stores values and never opens the
        /// install flow, then refreshes the status line with the product version and OSvc.
        /// </summary>
        public void InstallAsync()
        {
            this.RunAuto = false;
            this.DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + this.OSvc;
        }

        /// <summary>
        /// Copies the nine caller-supplied flags into the same form fields that SyncNVIDIASettings
        /// fills from its query methods, then refreshes the status text; unlike ASyncValue2 it
        /// never starts an install.
        /// </summary>
        public void ASyncValue(
          bool NVHDAudioDrv,
          bool nvModuleTracker,
          bool NVPCF,
          bool NVVAD,
          bool NVVHCI,
          bool NVPPC,
          bool NVSWC,
          bool nvpmmServ,
          bool nvpMan
          )
        {
            // Parameter order differs from field order here: the first parameter goes to NVHDAudio
            // and the second to NVModuleTracker, so callers must pass them in the declared
            // parameter order.
            this.NVModuleTracker = nvModuleTracker;
            this.NVHDAudio = NVHDAudioDrv;
            this.nvPCF = NVPCF;
            this.nvVAD = NVVAD;
            this.nvvHCI = NVVHCI;
            this.ppc = NVPPC;
            this.shieldWirelessController = NVSWC;
            this.nvPMMServ = nvpmmServ;
            this.nvpman = nvpMan;
            this.DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + this.OSvc;
        }

        /// <summary>
        /// Same field copy as ASyncValue, but it can also start the install flow exactly once when
        /// RunAuto was set beforehand.
        /// </summary>
        public void ASyncValue2(
          bool NVHDAudioDrv,
          bool nvModuleTracker,
          bool NVPCF,
          bool NVVAD,
          bool NVVHCI,
          bool NVPPC,
          bool NVSWC,
          bool nvpmmServ,
          bool nvpMan
          )
        {
            this.NVModuleTracker = nvModuleTracker;
            this.NVHDAudio = NVHDAudioDrv;
            this.nvPCF = NVPCF;
            this.nvVAD = NVVAD;
            this.nvvHCI = NVVHCI;
            this.ppc = NVPPC;
            this.shieldWirelessController = NVSWC;
            this.nvPMMServ = nvpmmServ;
            this.nvpman = nvpMan;
            // RunAuto is cleared before InstallBtnX runs, so a second call made during or after
            // the modal dialog does not start the install again.
            if (this.RunAuto)
            {
                this.RunAuto = false;
                this.InstallBtnX();
            }
            this.DDUInfo.Text = "CalveNex version " + Application.ProductVersion + " ; " + this.OSvc;
        }
        /// <summary>
        /// Chooses a package folder, works out which package layout it holds, and either opens the
        /// modal InstallOption dialog for the layout it finds or falls through to AutoInstall when
        /// neither layout is present.
        /// </summary>
        private void InstallBtnX()
        {
            // The language label is the English menu item's text unless the CHT item is checked;
            // the same choice is repeated below for the dialog.
            String LangS = englishUSToolStripMenuItem.Text;
            if (CHTToolStripMenuItem.Checked)
            {
                LangS = CHTToolStripMenuItem.Text;
            }

            this.driversManagement.GetLoader(LangS);
            bool enableFast = false;
            int InfStart = 0, InfStart1 = 0;
            string PkgPath;
            // Counts GPU list entries whose text contains "VEN_1002" (InfStart) or "VEN_10DE"
            // (InfStart1), case-insensitively via ToUpper. For example, two entries containing
            // "ven_10de" give InfStart1 = 2 and InfStart = 0, and only the counts being above zero
            // matter below.
            for (int i = 0; i < this.GPUList.Items.Count; ++i)
            {
                if (GPUList.Items[i].ToString().ToUpper().Contains("VEN_1002")) InfStart++;
                if (GPUList.Items[i].ToString().ToUpper().Contains("VEN_10DE")) InfStart1++;
            }
            // A user-selected setup file is used only when driver management is checked and
            // SetupMgt is non-empty; otherwise the bundled Installer folder under the startup path
            // is used.
            if (this.DrvMgtEnabled.Checked && this.SetupMgt != string.Empty)
            {
                PkgPath = GetUpperDirectory(this.SetupMgt, 1);
                string Detname = string.Empty;
                // Path.GetFileName can throw on a malformed path; the catch leaves Detname empty,
                // and the status text is then left unchanged.
                try
                {
                    // 2019-1-28也許會出事，所以處理一下
                    Detname = Path.GetFileName(PkgPath);
                }
                catch { }
                if (Detname != string.Empty)
                {
                    DDUInfo.Text = "Opening " + Detname;
                }
            }
            else
            {
                PkgPath = Application.StartupPath + "\\Installer";
            }

            // First layout: any one of the four files under Display.Driver is enough to pick it.
            if (File.Exists(PkgPath + "\\Display.Driver\\nvlddmkm.sys") || File.Exists(PkgPath + "\\Display.Driver\\nvlddmkm.sy_") || File.Exists(PkgPath + "\\Display.Driver\\dbInstaller.exe") || File.Exists(PkgPath + "\\Display.Driver\\DisplayDriver.nvi"))
            {
                bool fastChecked = this.FastModeEnabled.Checked;
                // Fast mode is offered only when the checkbox is ticked and at least one VEN_10DE
                // entry was counted; with no such entry enableFast stays false even if the box is
                // checked.
                if ((InfStart1 > 0) && fastChecked)
                {
                    enableFast = true;
                }
                else
                {
                    enableFast = false;
                }

                  string LangS1 = englishUSToolStripMenuItem.Text;
                  if (CHTToolStripMenuItem.Checked)
                  {
                      LangS1 = CHTToolStripMenuItem.Text;
                  }
                // The fifth constructor argument is false for this layout and true for the
                // WT6A_INF layout below; PkgPath is passed so the dialog works on the same folder
                // that was tested here.
                InstallOption installOption = new InstallOption(this, FastModeEnabled.Checked, enableFast, string.Empty, InfStart1 > 0, false,LangS1,true,PkgPath);
                installOption.UpdateUI(this.FastModeEnabled.Checked, enableFast, string.Empty, InfStart1 > 0, false,false, string.Empty,PkgPath);
                // ShowDialog blocks until the dialog closes, and the return keeps AutoInstall from
                // also running.
                installOption.ShowDialog();
                return;
            }
            else if (Directory.Exists(PkgPath + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF"))
            {
                // Checkfiles is a form field, so its value (null or the .inf list) remains visible
                // to other code after this method returns.
                this.Checkfiles = null;

                try
                {
                    // A failed listing leaves Checkfiles null, which the next test treats the same
                    // as finding no .inf files.
                    this.Checkfiles = Directory.GetFiles(PkgPath + "\\Packages\\Drivers\\" + DisplayMode + "\\WT6A_INF", "*.inf");
                }
                catch { }
                bool fastChecked = this.FastModeEnabled.Checked;
                // Here enableFast needs at least one .inf file, at least one VEN_1002 entry and
                // the checkbox; the single '&' evaluates both sides but gives the same result as
                // '&&' for these bools.
                if (this.Checkfiles != null && this.Checkfiles.Length != 0 && InfStart > 0 & fastChecked)
                {
                    enableFast = true;
                }
                else
                {
                    enableFast = false;
                }

                String LangS1 = englishUSToolStripMenuItem.Text;
                if (CHTToolStripMenuItem.Checked)
                {
                    LangS1 = CHTToolStripMenuItem.Text;
                }
                InstallOption installOption = new InstallOption(this, FastModeEnabled.Checked, enableFast, string.Empty, InfStart > 0 , true, LangS1,true,PkgPath);
                installOption.UpdateUI(this.FastModeEnabled.Checked, enableFast, string.Empty, InfStart > 0  , true,false, string.Empty,PkgPath);
                installOption.ShowDialog();
                return;
            }

            // Reached only when neither package layout was found under PkgPath.
            this.AutoInstall();
        }

        /// <summary>
        /// Refreshes the nine component flags by calling each query method once, overwriting
        /// whatever ASyncValue or ASyncValue2 stored last.
        /// </summary>
        public void SyncNVIDIASettings()
        {
            this.NVHDAudio = this.nvHDAudio();
            this.NVModuleTracker = this.NvModuleTracker();
            this.nvPCF = this.NVPCF();
            this.nvVAD = this.NvVAD();
            this.nvvHCI = this.NvvHCI();
            this.ppc = this.NvPPC();
            this.shieldWirelessController = this.ShieldWirelessController();

            this.nvPMMServ = this.NvPMMService();
            this.nvpman =this.EnableNVPMan();
        }

        /// <summary>
        /// Replaces any existing desktop shortcut with a new one that points at a fixed DriverStore
        /// path and passes args as its arguments; every failure is swallowed, so callers get no
        /// signal.
        /// </summary>
        public void CreateNVPMMShortcut(string args = "")
        {
            try
            {
                string deskDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop); 
                // The old shortcut is deleted first; if the delete fails, Save below overwrites
                // the same file name anyway.
                if (System.IO.File.Exists(deskDir +  "\\NVIDIA Power Management Panel.lnk"))
                {
                    try
                    {
                        File.Delete(deskDir + "\\NVIDIA Power Management Panel.lnk");
                    }
                    catch { }
                }

                // The shortcut is built through the WScript.Shell COM object with late binding, so
                // a missing ProgID or COM error surfaces only as an exception caught below.
                dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                dynamic shortcut = shell.CreateShortcut(deskDir + "\\NVIDIA Power Management Panel.lnk");
                // The target path is not checked; the shortcut is saved even when no file exists
                // there.
                shortcut.TargetPath = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe";
                shortcut.Arguments = args;
                shortcut.WorkingDirectory = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\";
                shortcut.Save();
            }
            catch { }
        }

        /// <summary>
        /// Stores the chosen setup file, mode and version, and either shows which package was
        /// selected or falls back to DriverChecker.
        /// </summary>
        public void SetInstallMode(
          string setupPath,
          string Mode,
          string Ver,
            string disMode, string InputPathRoot)
        {
            // An InputPathRoot that is empty or does not exist falls back to the Installer2 folder
            // under the startup path, and MGRDir always mirrors the chosen root.
            if (InputPathRoot != string.Empty && System.IO.Directory.Exists(InputPathRoot))
                this.InputPathroot = InputPathRoot;
            else
                this.InputPathroot = Application.StartupPath + "\\Installer2";
            MGRDir = InputPathroot;

            this.SetupMgt = setupPath;
            this.InstallType = Mode;
            this.DriverVersionInfo = Ver;
            // DisplayMode is always set to "Display" here, and InstallBtnX uses it to build the
            // Packages\Drivers\...\WT6A_INF path.
            this.DisplayMode = "Display";
            // The label shows the selection only when the path is non-empty, driver management is
            // checked and the file exists; the Mode comparison is case-sensitive, and any other
            // value, including empty, takes the second label text.
            if (setupPath != string.Empty && this.DrvMgtEnabled.Checked && System.IO.File.Exists(setupPath))
            {
                if (this.InstallType.Equals("NVIDIA"))
                {
                    this.AMDRADLb.Text = "NVIDIA GeForce® Driver - " + Ver + " selected.";
                    return;
                }
                this.AMDRADLb.Text = "AMD Radeon™ Driver - " + Ver + " selected.";
            }
            else
                this.DriverChecker();
        }

        /// <summary>
        /// Delegates the restart to pCControl with the Reboot option.
        /// </summary>
        public void ReBootNow()
        {
            this.pCControl.ExitWindows(RestartOptions.Reboot, true);
        }
        /// <summary>
        /// Writes the settings file; when initial is true the stored DriverVerIndex is 0 instead of
        /// the combo box's current index.
        /// </summary>
        public void xmlWrite(bool initial)
        {
            // Creation of the SaveBin folder is tried but not required; if it fails, the save
            // below fails and the message box reports it.
            if (!System.IO.Directory.Exists(Application.StartupPath + "\\SaveBin"))
            {
                try
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
                }
                catch { }
            }
            try
            {
                // Resets the file's attributes to Normal so a read-only or hidden settings file
                // can be overwritten.
                if (System.IO.File.Exists(this.xmlPath))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(this.xmlPath);
                    fileInfo.Attributes = System.IO.FileAttributes.Normal;
                }
            }
            catch { }
            int driverVerIndex = 0;
            if (!initial)
                driverVerIndex = this.DrvSecton.SelectedIndex;

            // Element order matters: CalveNexDriverPath is written before DriverPackagePath2, and
            // LoadAppSettings depends on that when it compares the two paths.
            XElement xelement = new XElement("CalveNexXML", new XElement[1]
    {
      new XElement("CalveNexConfig", new object[5]
      {
        new XElement("CalveNexDriverPath", this.DriverPackagePath.Text),
        new XElement("DriverVerIndex", driverVerIndex),
        new XElement("DriverPackagePath2", this.DriverPackagePath2.Text),
        new XElement("SetDirRoot", this.SetDirRoot()),
        new XElement("SetDriverRoot", this.SetDriverRoot())
      }
      )
    }
            );

            // UTF-8 without a byte-order mark, written indented.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;
            try
            {
                // The writer is closed only on success; any exception, including one from
                // SetDirRoot or SetDriverRoot earlier in building the tree, does not reach this
                // catch, which covers only the writing steps.
                XmlWriter xsw = XmlWriter.Create(this.xmlPath, settings);
                xelement.Save(xsw);
                xsw.Flush();
                xsw.Close();
            }
            catch
            {
                // The only error the user sees from saving; earlier folder and attribute failures
                // stay silent.
                MessageBox.Show("Unable to save application settings.", "Application Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the two package paths from the settings file into their text boxes, replaces
        /// missing folders with detected defaults, and copies both into HKLM. Any read or parse
        /// error deletes the settings file, so a corrupt file is rebuilt by the next xmlWrite.
        /// </summary>
        public void LoadAppSettings()
        {
            // With no file the text boxes keep their current contents and nothing is written to
            // the registry.
            if (!File.Exists(this.xmlPath))
                return;
            try
            {
                using (XmlReader reader = XmlReader.Create(this.xmlPath))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            string str3 = reader.Name.ToString();
                            switch (str3)
                            {
                                // ReadString takes the element's text and advances the reader past
                                // it.
                                case "CalveNexDriverPath":
                                    this.DriverPackagePath.Text = reader.ReadString().ToString();
                                    // Fallback chain for an empty or missing folder:
                                    // GetNvDriverPack first, then AMDPackPath if that also returns
                                    // empty. For example, a saved path to a deleted folder ends up
                                    // as the detected pack path.
                                    if (this.DriverPackagePath.Text == string.Empty || !System.IO.Directory.Exists(this.DriverPackagePath.Text))
                                    {
                                        this.DriverPackagePath.Text = this.GetNvDriverPack();
                                        if (this.DriverPackagePath.Text == string.Empty)
                                            this.DriverPackagePath.Text = this.AMDPackPath;
                                    }
                                    // Writing under HKLM can fail without elevation; the failure
                                    // is ignored and the text box keeps the path.
                                    try
                                    {
                                        RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                                        registryKey.SetValue("NvDriverPack", this.DriverPackagePath.Text, Microsoft.Win32.RegistryValueKind.String);
                                        break;
                                    }
                                    catch { break; }

                                // Same fallback as above, but with only GetNvDriverPack2 and no
                                // second default, so the box may end up empty.
                                case "DriverPackagePath2":
                                    this.DriverPackagePath2.Text = reader.ReadString().ToString();
                                    if (this.DriverPackagePath2.Text == string.Empty || !System.IO.Directory.Exists(this.DriverPackagePath2.Text))
                                    {
                                        this.DriverPackagePath2.Text = this.GetNvDriverPack2();
                                        if (this.DriverPackagePath2.Text == string.Empty)
                                            this.DriverPackagePath2.Text = string.Empty;
                                    }
                                    // This relies on CalveNexDriverPath coming before
                                    // DriverPackagePath2 in the file, which xmlWrite guarantees.
                                    // The second path is then blanked when it names the same
                                    // folder as the first, ignoring case.
                                    if (this.DriverPackagePath2.Text.ToLower().Equals(this.DriverPackagePath.Text.ToLower()))
                                        this.DriverPackagePath2.Text = string.Empty;
                                    // The value is written even when it is empty, so the registry
                                    // entry is cleared in step with the text box.
                                    try
                                    {
                                        RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                                        registryKey.SetValue("NvDriverPack2", this.DriverPackagePath2.Text, Microsoft.Win32.RegistryValueKind.String);
                                    }
                                    catch { }
                                    break;

                                default:
                                    break;
                            }
                        }
                        Console.WriteLine("");
                    }
                }
            }
            catch
            {
                // A settings file that cannot be parsed is deleted, and a failed delete is
                // ignored.
                try
                {
                    File.Delete(this.xmlPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Reads only SetDirRoot and SetDriverRoot from the settings file and copies their text
        /// into the DirRoot and DriverRoot registry values; the form's text boxes are left alone.
        /// Parse errors delete the file, as in LoadAppSettings.
        /// </summary>
        public void LoadAppSettingsStart()
        {
            if (!File.Exists(this.xmlPath))
                return;
            try
            {
                using (XmlReader reader = XmlReader.Create(this.xmlPath))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement())
                        {
                            string str3 = reader.Name.ToString();
                            switch (str3)
                            {
                                // The element text is written as it stands, with no check that the
                                // folder exists; an empty element writes an empty value.
                                case "SetDirRoot":
                                    try
                                    {
                                        RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                                        registryKey.SetValue("DirRoot", reader.ReadString().ToString(), Microsoft.Win32.RegistryValueKind.String);
                                    }
                                    catch { }
                                    break;

                                case "SetDriverRoot":
                                    try
                                    {
                                        RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                                        registryKey.SetValue("DriverRoot", reader.ReadString().ToString(), Microsoft.Win32.RegistryValueKind.String);
                                    }
                                    catch { }
                                    break;

                                default:
                                    break;
                            }
                        }
                        Console.WriteLine("");
                    }
                }
            }
            catch
            {
                try
                {
                    File.Delete(this.xmlPath);
                }
                catch { }
            }
        }
        /// <summary>
        /// Deletes a folder tree, first through Directory.Delete and then, if that failed or the
        /// folder is still there, through "rd /q /s" in a hidden cmd window.
        /// </summary>
        public void DelRootProgram(string delPath)
        {
            Boolean NeedCmd = false;

            // A folder that does not exist skips the managed delete, and the existence test below
            // then skips the fallback as well.
            if (System.IO.Directory.Exists(delPath))
            {
                try
                {
                    Directory.Delete(delPath, true);
                }
                catch
                {
                    NeedCmd = true;
                }
            }
            // The fallback is skipped for paths containing a double quote, because the path is
            // wrapped in quotes inside the cmd argument string.
            if ((NeedCmd || System.IO.Directory.Exists(delPath)) && !delPath.Contains("\""))
            {
                try
                {
                    System.Diagnostics.Process rdProcess = new System.Diagnostics.Process()
                    {
                        StartInfo =
                    {
                      UseShellExecute = false,
                      CreateNoWindow = true,
                      RedirectStandardOutput = true,
                      RedirectStandardError = true,
                      FileName = "C:\\Windows\\System32\\cmd.exe",
                      Arguments = "/c rd /q /s \"" + delPath + "\""
                    }
                    };
                    rdProcess.Start();
                    // Waits at most 6 seconds for rd; a longer delete keeps running after Close,
                    // and the method returns without knowing the outcome.
                    rdProcess.WaitForExit(6000);
                    rdProcess.Close();
                }
                catch { }
            }
        }
        /// <summary>
        /// Force-ends processes whose executable name matches InputApp and whose full module path
        /// equals AccuratePath, ignoring case, so a same-named program elsewhere is left running.
        /// </summary>
        public void KillSafe(string InputApp, string AccuratePath)
        {

            // The lookup name drops the extension, since GetProcessesByName expects names like
            // "app" rather than "app.exe"; an invalid path leaves it empty and nothing is ended.
            string fileName = string.Empty;
            try
            { fileName = Path.GetFileNameWithoutExtension(InputApp); }
            catch { }

            if (fileName != string.Empty)
            {
                try
                {
                    // Reading MainModule can throw for a process that cannot be opened; the outer
                    // catch then ends the loop, so later processes with the same name are not
                    // examined.
                    foreach (Process pro in Process.GetProcessesByName(fileName))
                    {
                        string path1 = pro.MainModule.FileName.ToLower();
                        string path2 = AccuratePath;
                        if (path1.Equals(path2.ToLower()))
                        {
                            string id = pro.Id.ToString();

                            try
                            {
                                // Each match is ended by PID through taskkill /f, and the call
                                // waits with no timeout for taskkill to finish.
                                System.Diagnostics.Process taskkillProcess = new System.Diagnostics.Process()
                                {
                                    StartInfo =
                   {
                     UseShellExecute = false,
                     CreateNoWindow = true,
                     RedirectStandardOutput = true,
                     RedirectStandardError = true,
                     FileName = "cmd.exe",
                     Arguments = "/c %WINDIR%\\SYSTEM32\\TASKKILL.EXE /PID \"" + id + "\" /f"
                   }
                                };
                                taskkillProcess.Start();
                                taskkillProcess.WaitForExit();
                                taskkillProcess.Close();
                            }
                            catch { }
                        }
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Returns whatever commonDyn.Check7ZipRun reports.
        /// </summary>
        public bool Report7ZRun()
        {

            return commonDyn.Check7ZipRun();
        }
        /// <summary>
        /// Takes ownership of a folder tree and rewrites its ACLs in two shell passes: the first
        /// resets the tree to inherited permissions, the second grants the given account full
        /// control with inheritance.
        /// </summary>
        public void SetPackagePermissionsSecurity(string PackagePath, string domainName, string userName)
        {
            string userCMD = domainName + "\\" + userName;
            // Paths or account names with a double quote are refused, since both are placed inside
            // quoted cmd arguments; a null path is treated as empty for this test only.
            if ((PackagePath ?? string.Empty).Contains("\"") || userCMD.Contains("\""))
                return;
            try
            {
                System.Diagnostics.Process resetProcess = new System.Diagnostics.Process();
                resetProcess.StartInfo.UseShellExecute = false;
                resetProcess.StartInfo.CreateNoWindow = true;
                resetProcess.StartInfo.RedirectStandardOutput = false;
                resetProcess.StartInfo.RedirectStandardError = false;
                resetProcess.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                // "&&" runs icacls only if takeown succeeds; /r /d y answers takeown's prompts
                // with yes, and /reset /t /c /l resets every entry in the tree, continues past
                // errors and acts on links themselves.
                resetProcess.StartInfo.Arguments = "/c takeown /f \"" + PackagePath + "\" /r /d y && icacls \"" + PackagePath + "\" /reset /t /c /l";
                resetProcess.Start();
                resetProcess.WaitForExit();
                resetProcess.Close();
            }
            catch { }

            try
            {
                // The second pass takes ownership again, then grants the account full control that
                // applies to files (OI) and subfolders (CI) throughout the tree; /q suppresses
                // success messages.
                System.Diagnostics.Process grantProcess = new System.Diagnostics.Process();
                grantProcess.StartInfo.UseShellExecute = false;
                grantProcess.StartInfo.CreateNoWindow = true;
                grantProcess.StartInfo.RedirectStandardOutput = false;
                grantProcess.StartInfo.RedirectStandardError = false;
                grantProcess.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                grantProcess.StartInfo.Arguments = "/c takeown /f \"" + PackagePath + "\" /r /d y && icacls \"" + PackagePath + "\" /grant \"" + userCMD + ":(OI)(CI)F\" /t /c /l /q";
                grantProcess.Start();
                grantProcess.WaitForExit();
                grantProcess.Close();
            }
            catch { }
        }

        /// <summary>
        /// After the two shell passes, adds inherit-only rules for five identities to the folder's
        /// ACL and applies them all in a single SetAccessControl call at the end.
        /// </summary>
        private void PackagePermissionsGrantAccess(string PackageFullPath)
        {
            // The shell passes run first, so the rules added below land on top of the reset and
            // granted ACL.
            SetPackagePermissionsSecurity(PackageFullPath, Environment.UserDomainName.ToString(), Environment.UserName.ToString());
            try
            {
                String cmdPath = Environment.UserDomainName.ToString() + "\\" + Environment.UserName.ToString();
                String UserGrp = "Users";
                String UserSys = "SYSTEM";
                String UserGrp2 = "Administrators";
                String UserGrp3 = "Authenticated Users";
                DirectoryInfo dInfo = new DirectoryInfo(PackageFullPath);
                // Each identity gets two rules, one ContainerInherit and one ObjectInherit; with
                // InheritOnly they reach subfolders and files but not the folder itself. Each add
                // has its own try, so an account name that cannot be resolved loses only its own
                // rule.
                DirectorySecurity dSecurity = dInfo.GetAccessControl(AccessControlSections.All);
                try
                {//Authenticated Users                                             
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserGrp3,
                        FileSystemRights.Delete,
                   InheritanceFlags.ContainerInherit,
                    PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {//Authenticated Users                                             
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserGrp3,
                        FileSystemRights.Delete,
                  InheritanceFlags.ObjectInherit,
                   PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserGrp2,
                        FileSystemRights.FullControl,
                        InheritanceFlags.ContainerInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserGrp2,
                        FileSystemRights.FullControl,
                        InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(cmdPath,
                        FileSystemRights.FullControl,
                        InheritanceFlags.ContainerInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(cmdPath,
                         FileSystemRights.FullControl,
                         InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserGrp,
                        FileSystemRights.ReadAndExecute,
                        InheritanceFlags.ContainerInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserGrp,
                        FileSystemRights.ReadAndExecute,
                        InheritanceFlags.ObjectInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserSys,
                        FileSystemRights.FullControl,
                        InheritanceFlags.ContainerInherit,
                        PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    dSecurity.AddAccessRule(new FileSystemAccessRule(UserSys,
            FileSystemRights.FullControl,
            InheritanceFlags.ObjectInherit,
            PropagationFlags.InheritOnly, AccessControlType.Allow));
                }
                catch { }
                try
                {
                    // Nothing changes on disk until this call; if it fails, every rule added above
                    // is discarded.
                    dInfo.SetAccessControl(dSecurity);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Tells whether a folder's ACL looks as if it needs repair by comparing, for four
        /// accounts, the rights text of their rules with expected strings.
        /// </summary>
        public bool ScanPackagePermissionsSecurity(string PackageFullPath)
        {
            // When LetFileZero is set, the scan is skipped and the folder always counts as needing
            // repair.
            if (LetFileZero)
                return true;

            // The combo boxes serve only as lists of distinct matching rights strings; only their
            // item counts are used afterwards.
            ComboBox currentUserRights = new ComboBox();
            ComboBox builtinUsersRights = new ComboBox();
            ComboBox systemRights = new ComboBox();
            ComboBox authUsersRights = new ComboBox();
            string folderPath = PackageFullPath;
            string currentUserAccount = Environment.UserDomainName.ToString() + "\\" + Environment.UserName.ToString();
            string IdentityReference1 = "BUILTIN\\Users";
            string IdentityReference2 = "NT AUTHORITY\\SYSTEM";
            string IdentityReference3 = "NT AUTHORITY\\Authenticated Users";
            string FileSystemRights = "";
            bool currentUserLacksRights = false;
            bool builtinUsersLacksRights = false;
            bool systemLacksRights = false;
            bool authUsersLacksRights = false;
            bool currentUserNoRule = true;
            bool builtinUsersNoRule = true;
            bool systemNoRule = true;
            bool authUsersNoRule = true;
            try
            {
                // Explicit and inherited rules are both read and translated to account names, so
                // the comparisons are against names such as "BUILTIN\\Users", not SIDs.
                foreach (FileSystemAccessRule accessRule in Directory.GetAccessControl(folderPath).GetAccessRules(true, true, typeof(NTAccount)))
                {
                    if (accessRule.IdentityReference.Value == currentUserAccount)
                    {
                        FileSystemRights = accessRule.FileSystemRights.ToString();
                        if (FileSystemRights.ToUpper().Equals("FULLCONTROL") && !currentUserRights.Items.Contains(FileSystemRights))
                            currentUserRights.Items.Add(FileSystemRights);
                        currentUserNoRule = false;
                    }
                    if (accessRule.IdentityReference.Value == IdentityReference1)
                    {
                        FileSystemRights = accessRule.FileSystemRights.ToString();
                        if (FileSystemRights.ToUpper().Equals("READANDEXECUTE, SYNCHRONIZE") && !builtinUsersRights.Items.Contains(FileSystemRights))
                            builtinUsersRights.Items.Add(FileSystemRights);
                        builtinUsersNoRule = false;
                    }
                    if (accessRule.IdentityReference.Value == IdentityReference2)
                    {
                        FileSystemRights = accessRule.FileSystemRights.ToString();
                        if (FileSystemRights.ToUpper().Equals("FULLCONTROL") && !systemRights.Items.Contains(FileSystemRights))
                            systemRights.Items.Add(FileSystemRights);
                        systemNoRule = false;
                    }
                    if (accessRule.IdentityReference.Value == IdentityReference3)
                    {
                        FileSystemRights = accessRule.FileSystemRights.ToString();
                        // For Authenticated Users, any one of three rights texts counts as a
                        // match; the numeric text is what the enum prints for a value with no
                        // single named form.
                        if ((FileSystemRights.ToUpper().Equals("MODIFY, SYNCHRONIZE") || FileSystemRights.ToUpper().Equals("DELETE, SYNCHRONIZE") || FileSystemRights.ToUpper().Equals("-536805376")) 
                            && !authUsersRights.Items.Contains(FileSystemRights))
                            authUsersRights.Items.Add(FileSystemRights);
                        authUsersNoRule = false;
                    }
                }
            }
            catch { }
            if (currentUserRights.Items.Count == 0)
                currentUserLacksRights = true;
            if (builtinUsersRights.Items.Count == 0)
                builtinUsersLacksRights = true;
            if (systemRights.Items.Count == 0)
                systemLacksRights = true;
            if (authUsersRights.Items.Count == 0)
                authUsersLacksRights = true;
            // Returns true when the folder looks as if it needs repair. The *NoRule flags stay true
            // when an identity has no rule at all, and the *LacksRights flags are true when none of its
            // rules has the expected rights text. So one missing or differently shaped rule is
            // enough. An exception while reading the ACL also leaves the *NoRule flags true, so an
            // unreadable folder counts as needing repair.
            return currentUserLacksRights | builtinUsersLacksRights | systemLacksRights | authUsersLacksRights | currentUserNoRule | builtinUsersNoRule | systemNoRule | authUsersNoRule;
        }

        /// <summary>
        /// Reads ResetFoLet from HKLM\SOFTWARE\CalveNex and returns true only when it converts to
        /// exactly 1.
        /// </summary>
        public bool ConfigResetFoLet()
        {
            try
            {
                string convertterS = string.Empty;
                // A missing key leaves the text empty, and the method then returns false.
                RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (registryKey != null)
                {
                    try { convertterS = Convert.ToString(registryKey.GetValue("ResetFoLet")); }
                    catch { }
                }
                int convertter = 0;
                // Empty or non-numeric text makes Convert.ToInt32 throw; the catch leaves 0, and
                // "2" converts to 2, so both return false.
                try { convertter = Convert.ToInt32(convertterS); }
                catch { }
                if (convertter == 0)
                {
                    return false;
                }
                else if (convertter == 1)
                {
                    return true;
                }
                else
                    return false;
            }catch { }
            return false;
       }
    }
}
