namespace CalveNex
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using Microsoft.Win32;

    public partial class CalveNex : Form
    {
        public void AMDNoiseSuppressionCleanup()
        {
            try
            {
                Microsoft.Win32.RegistryKey key0 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
                key0.DeleteValue("AMDNoiseSuppression", true);
            }
            catch
            {
            }

            ComboBox SIDsList = new ComboBox();

            try
            {
                Microsoft.Win32.RegistryKey key1 = Microsoft.Win32.Registry.LocalMachine;
                key1 = key1.OpenSubKey("SOFTWARE\\Microsoft\\UserManager", true);

                foreach (string s in key1.GetSubKeyNames())
                {
                    RegistryKey SubKey1 = key1.OpenSubKey(s);
                    Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine;
                    key2 = key2.OpenSubKey(key1.OpenSubKey(s).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true);

                    foreach (string st in key2.GetSubKeyNames())
                    {
                        RegistryKey SubKey2 = key2.OpenSubKey(st);
                        string SIDInformation = string.Empty;

                        try
                        {
                            SIDInformation = Convert.ToString(SubKey2.GetValue("Sid"));
                        }
                        catch
                        {
                        }

                        if (SIDInformation != string.Empty)
                        {
                            SIDsList.Items.Add(SIDInformation);
                        }
                    }
                }
            }
            catch
            {
            }

            if (SIDsList.Items.Count > 0)
            {
                for (int t = 0; t < SIDsList.Items.Count; t++)
                {
                    string startupApprovedRunPath = "HKEY_USERS\\" + SIDsList.Items[t].ToString() + "\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartupApproved\\Run";
                    string runKeyPath = "HKEY_USERS\\" + SIDsList.Items[t].ToString() + "\\Software\\Microsoft\\Windows\\CurrentVersion\\Run";
                    KillRegSubKey(startupApprovedRunPath, "AMDNoiseSuppression");
                    KillRegSubKey(runKeyPath, "AMDNoiseSuppression");
                }
            }
        }

        public void AMDComponentsCleanup()
        {
            bool isFind = true;
            ComboBox SIDsList = new ComboBox();

            try
            {
                Microsoft.Win32.RegistryKey key1 = Microsoft.Win32.Registry.LocalMachine;
                key1 = key1.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components", true);

                foreach (string s in key1.GetSubKeyNames())
                {
                    RegistryKey SubKey1 = key1.OpenSubKey(s);

                    if (isFind == true)
                    {
                        Microsoft.Win32.RegistryKey key2 = Microsoft.Win32.Registry.LocalMachine;
                        key2 = key1.OpenSubKey(s);
                        string SIDInformation = string.Empty;

                        try
                        {
                            SIDInformation = (key2.GetValue("4C781A03A912B4F4CB3DC19D34437AEF")).ToString();
                        }
                        catch
                        {
                        }

                        string infFor = "C:\\Program Files\\AMD\\CNext\\CNext";

                        if (SIDInformation.ToLower().Contains(infFor.ToLower()))
                        {
                            SIDsList.Items.Add(key1.OpenSubKey(s).ToString().Replace("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\", string.Empty));
                        }
                    }
                }
            }
            catch
            {
            }

            if (SIDsList.Items.Count > 0)
            {
                for (int t = 0; t < SIDsList.Items.Count; t++)
                {
                    KillReg("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Installer\\UserData\\S-1-5-18\\Components\\" + SIDsList.Items[t].ToString());
                }
            }
        }

        private void ExtractHere_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            if (Directory.Exists(DriverPackagePath.Text) || Directory.Exists(DriverPackagePath2.Text))
            {
                if (ZipFilesList.Nodes.Count > 0 && ZipFilesList.SelectedNode != null && ZipFilesList.SelectedNode.Nodes.Count == 0)
                {
                    string PackageTag = string.Empty;
                    string PackageFile = string.Empty;
                    string PackageRoot = string.Empty;

                    try
                    {
                        PackageTag = ZipFilesList.SelectedNode.Text.Substring(0, 5);
                    }
                    catch
                    {
                    }

                    try
                    {
                        PackageFile = ZipFilesList.SelectedNode.Text.Substring(5, ZipFilesList.SelectedNode.Text.Length - 5);
                    }
                    catch
                    {
                    }

                    if (PackageTag.Equals("[P1]*"))
                    {
                        PackageRoot = DriverPackagePath.Text;
                    }

                    if (PackageTag.Equals("[P2]*"))
                    {
                        PackageRoot = DriverPackagePath2.Text;
                    }

                    if (File.Exists(PackageRoot + "\\" + PackageFile))
                    {
                        if (!Directory.Exists(Application.StartupPath + "\\Installer"))
                        {
                            try
                            {
                                Directory.CreateDirectory(Application.StartupPath + "\\Installer");
                            }
                            catch
                            {
                            }
                        }

                        if (DrvMgtEnabled.Checked)
                        {
                            if (!(InputPathroot != string.Empty) || !Directory.Exists(InputPathroot))
                            {
                                InputPathroot = Application.StartupPath + "\\Installer2";
                            }

                            if (!Directory.Exists(Application.StartupPath + "\\Installer2"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(Application.StartupPath + "\\Installer2");
                                }
                                catch
                                {
                                }
                            }

                            OpenFileCommonProgram(PackageRoot + "\\" + PackageFile, false, false);
                        }
                        else
                        {
                            OpenFileCommonProgram(PackageRoot + "\\" + PackageFile, false, false);
                        }
                    }
                    else
                    {
                        string AMDSetup = string.Empty;

                        if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                        {
                            AMDSetup = SetupMgt;
                        }
                        else
                        {
                            AMDSetup = Application.StartupPath + "\\Installer\\Setup.exe";
                        }

                        if (!File.Exists(AMDSetup))
                        {
                            RunAuto = false;
                            MessageBox.Show("The selected " + PackageFile + " file does not exist.", "Failed to extract file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            GetGPUEnumService();
                            ZipFilesList.Enabled = true;

                            if (!DrvMgtEnabled.Checked)
                            {
                                DriverChecker();
                            }

                            ZipFilesList_SelectedIndexChanged(null, null);

                            if (DrvMgtEnabled.Checked)
                            {
                                driversManagement.GetDefault();
                            }

                            if (RunAuto == true)
                            {
                                CustomBtn_Click(null, null);
                            }
                        }
                    }
                }
                else
                {
                    RunAuto = false;
                }
            }
            else
            {
                FindZip_Click(null, null);
                GetGPUEnumService();
                ZipFilesList.Enabled = true;

                if (!DrvMgtEnabled.Checked)
                {
                    DriverChecker();
                }

                ZipFilesList_SelectedIndexChanged(null, null);

                if (DrvMgtEnabled.Checked)
                {
                    driversManagement.GetDefault();
                }

                if (RunAuto == true)
                {
                    CustomBtn_Click(null, null);
                }
            }

            this.Enabled = true;
        }

        public void CleanNVPMMService()
        {
            if (!Directory.Exists("C:\\ProgramData\\drRun"))
            {
                try
                {
                    Directory.CreateDirectory("C:\\ProgramData\\drRun");
                }
                catch
                {
                }
            }

            try
            {
                File.WriteAllBytes("C:\\ProgramData\\drRun\\PowerRun.exe", Properties.Resources.PowerRun);
            }
            catch
            {
            }

            KillApp(NVPMMServ);
            ServiceUninstall("NVPMMLoader");
            KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\NVPMMLoader");
            KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\NVPMMLoader");
            KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\EventLog\\Application\\NVPMMLoader");
            KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\EventLog\\Application\\NVPMMLoader");

            string infFor0 = "C:\\Program Files\\NVPMM";
            DelRootProgram(infFor0);

            string paramaters = "C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmService.inf_amd64_2275c6a889c2f3";

            try
            {
                Process TweakPowerRun = new Process
                {
                    StartInfo = {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = "C:\\ProgramData\\drRun\\PowerRun.exe", 
                        Arguments = "/SW:0 cmd.exe /c rd /q /s \"" + paramaters + "\""
                    }
                };
                TweakPowerRun.Start();
                TweakPowerRun.WaitForExit();
                TweakPowerRun.Close();
            }
            catch
            {
            }

            CleanupServiceLog();
            System.Threading.Thread.Sleep(1500);
            DelRootProgram("C:\\ProgramData\\drRun");
        }

        public void CleanupServiceLog()
        {
            try
            {
                string Arguments = "REG DELETE \"REGVALUE\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\EventLog\\NVIDIA Power Management Service");
                Process CleanupSrv = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        FileName = "cmd.exe",
                        Arguments = "/c " + Arguments
                    }
                };
                CleanupSrv.Start();
                CleanupSrv.WaitForExit();
                CleanupSrv.Close();
            }
            catch
            {
            }

            try
            {
                string Arguments = "REG DELETE \"REGVALUE\" /f".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\EventLog\\NVIDIA Power Management Service");
                Process CleanupSrv = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        WindowStyle = ProcessWindowStyle.Hidden,
                        FileName = "cmd.exe",
                        Arguments = "/c " + Arguments
                    }
                };
                CleanupSrv.Start();
                CleanupSrv.WaitForExit();
                CleanupSrv.Close();
            }
            catch
            {
            }

            KillApp("NVIDIAPowerService.exe");
            string infFor0 = "C:\\ProgramData\\NVIDIAPowerService";
            DelRootProgram(infFor0);
        }

        public void ServiceInstall()
        {
            string LoggingPm = "NVPMMLoader";

            try
            {
                Process ServiceInstall = new Process
                {
                    StartInfo = {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = "C:\\Windows\\System32\\cmd.exe",
                        Arguments = "/c sc.exe create " + LoggingPm + " binpath=\"C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmService.inf_amd64_2275c6a889c2f3\\NVPMMLoader.exe\" type=own start=auto error=normal tag=no displayname=\"NVPMMLoader\""
                    }
                };
                ServiceInstall.Start();
                ServiceInstall.WaitForExit();
                ServiceInstall.Close();
            }
            catch
            {
            }
        }

        public void NvRunInstaller()
        {
            Process[] UeAMDInstaller3 = Process.GetProcessesByName(LegacySetup);
            Process[] UeAMDInstaller0 = Process.GetProcessesByName(UeAMDInstaller);
            Process[] UeAMDInstaller1 = Process.GetProcessesByName(OldInstaller);

            if (UeAMDInstaller3.Length != 0 || UeAMDInstaller0.Length != 0 || UeAMDInstaller1.Length != 0 || CheckNVIDIAInstallerRun())
            {
                if (CheckNVIDIAInstallerRun())
                {
                    foreach (Process pro in Process.GetProcesses())
                    {
                        if (pro.ProcessName.ToLower().Equals(Common.ToLower()))
                        {
                            try
                            {
                                pro.Kill();
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(LegacySetup.ToLower()))
                    {
                        try
                        {
                            pro.Kill();
                        }
                        catch
                        {
                        }
                    }
                }

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(OldInstaller.ToLower()))
                    {
                        try
                        {
                            pro.Kill();
                        }
                        catch
                        {
                        }
                    }
                }

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(UeAMDInstaller.ToLower()))
                    {
                        try
                        {
                            pro.Kill();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            Process AMDInstaller = new Process();

            if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
            {
                if (InstallType.Equals("NVIDIA"))
                {
                    if (NVHDAudio == true || NVModuleTracker == true || nvPCF == true || nvVAD == true || nvvHCI == true || ppc == true || shieldWirelessController == true || (nvPMMServ == true && NVServchecker() == false) || (nvpman == true && !File.Exists("C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmPanel.inf_amd64_9763c93714a0c9\\NVPMan.exe")))
                    {
                        NVInstallCom = true;
                    }
                    else
                    {
                        try
                        {
                            AMDInstaller.StartInfo.FileName = SetupMgt;
                            AMDInstaller.Start();
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    string AMDSetup = string.Empty;

                    if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                    {
                        AMDSetup = SetupMgt;
                    }
                    else
                    {
                        AMDSetup = Application.StartupPath + "\\Installer\\Setup.exe";
                    }

                    if (File.Exists(AMDSetup))
                    {
                        string language = englishUSToolStripMenuItem.Text;

                        if (CHTToolStripMenuItem.Checked)
                        {
                            language = CHTToolStripMenuItem.Text;
                        }

                        string ClearSetupFiles = driversManagement.SetFileListsPost();

                        if (OutRadeonLists.Items.Count == 0)
                        {
                            OutRadeonLists.Items.Add(AMDSetup);
                        }

                        SetupControl setupControl1 = new SetupControl(this, AMDSetup, language, this.App7z, this.OutRadeonLists, ClearSetupFiles, false, false);
                        setupControl1.Show();
                        AMDEasyGoUI_Hide();
                    }
                    else
                    {
                        MessageBox.Show("Oops~~ AMD Radeon Software installer file does not exist.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\nvlddmkm.sys") || File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\nvlddmkm.sy_") || File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\dbInstaller.exe") || File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\DisplayDriver.nvi"))
            {
                if (NVHDAudio == true || NVModuleTracker == true || nvPCF == true || nvVAD == true || nvvHCI == true || ppc == true || shieldWirelessController == true || (nvPMMServ == true && NVServchecker() == false) || (nvpman == true && !File.Exists("C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmPanel.inf_amd64_9763c93714a0c9\\NVPMan.exe")))
                {
                    NVInstallCom = true;
                }
                else
                {
                    try
                    {
                        if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                        {
                            AMDInstaller.StartInfo.FileName = SetupMgt;
                        }
                        else
                        {
                            AMDInstaller.StartInfo.FileName = Application.StartupPath + "\\Installer\\Setup.exe";
                        }

                        AMDInstaller.Start();
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                string AMDSetup = string.Empty;

                if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                {
                    AMDSetup = SetupMgt;
                }
                else
                {
                    AMDSetup = Application.StartupPath + "\\Installer\\Setup.exe";
                }

                if (File.Exists(AMDSetup))
                {
                    string language = englishUSToolStripMenuItem.Text;

                    if (CHTToolStripMenuItem.Checked)
                    {
                        language = CHTToolStripMenuItem.Text;
                    }

                    string ClearSetupFiles = driversManagement.SetFileListsPost();

                    if (OutRadeonLists.Items.Count == 0)
                    {
                        OutRadeonLists.Items.Add(AMDSetup);
                    }

                    SetupControl setupControl1 = new SetupControl(this, AMDSetup, language, this.App7z, this.OutRadeonLists, ClearSetupFiles, false, false);
                    setupControl1.Show();
                    AMDEasyGoUI_Hide();
                }
                else
                {
                    MessageBox.Show("Oops~~ AMD Radeon Software installer file does not exist.", "AMD Radeon Software installer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void NvRunInstaller2()
        {
            Process[] UeAMDInstaller3 = Process.GetProcessesByName(LegacySetup);
            Process[] UeAMDInstaller0 = Process.GetProcessesByName(UeAMDInstaller);
            Process[] UeAMDInstaller1 = Process.GetProcessesByName(OldInstaller);

            if (UeAMDInstaller3.Length != 0 || UeAMDInstaller0.Length != 0 || UeAMDInstaller1.Length != 0 || CheckNVIDIAInstallerRun())
            {
                if (CheckNVIDIAInstallerRun())
                {
                    foreach (Process pro in Process.GetProcesses())
                    {
                        if (pro.ProcessName.ToLower().Equals(Common.ToLower()))
                        {
                            try
                            {
                                pro.Kill();
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(LegacySetup.ToLower()))
                    {
                        try
                        {
                            pro.Kill();
                        }
                        catch
                        {
                        }
                    }
                }

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(OldInstaller.ToLower()))
                    {
                        try
                        {
                            pro.Kill();
                        }
                        catch
                        {
                        }
                    }
                }

                foreach (Process pro in Process.GetProcesses())
                {
                    if (pro.ProcessName.ToLower().Equals(UeAMDInstaller.ToLower()))
                    {
                        try
                        {
                            pro.Kill();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            Process AMDInstaller = new Process();

            if (SetupMgt != string.Empty)
            {
                if (NVHDAudio == true || NVModuleTracker == true || nvPCF == true || nvVAD == true || nvvHCI == true || ppc == true || shieldWirelessController == true || (nvPMMServ == true && NVServchecker() == false) || (nvpman == true && !File.Exists("C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmPanel.inf_amd64_9763c93714a0c9\\NVPMan.exe")))
                {
                    NVInstallCom = true;
                }
                else
                {
                    try
                    {
                        AMDInstaller.StartInfo.FileName = SetupMgt;
                        AMDInstaller.Start();
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void InstallNVPMMServiceProgram()
        {
            if (NVServchecker() == false && File.Exists(Application.StartupPath + "\\NvPMMService\\NVPMMLoader.exe"))
            {
                if (!Directory.Exists("C:\\ProgramData\\drRun"))
                {
                    try
                    {
                        Directory.CreateDirectory("C:\\ProgramData\\drRun");
                    }
                    catch
                    {
                    }
                }

                try
                {
                    File.WriteAllBytes("C:\\ProgramData\\drRun\\PowerRun.exe", Properties.Resources.PowerRun);
                }
                catch
                {
                }

                string infFor = "C:\\Windows\\System32\\DriverStore\\FileRepository\\nv_pmmService.inf_amd64_2275c6a889c2f3";

                try
                {
                    Process CreateDrive = new Process
                    {
                        StartInfo = {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = "C:\\ProgramData\\drRun\\PowerRun.exe",
                            Arguments = "/SW:0 cmd.exe /c mkdir \"" + infFor + "\""
                        }
                    };
                    CreateDrive.Start();
                    CreateDrive.WaitForExit();
                    CreateDrive.Close();
                }
                catch
                {
                }

                try
                {
                    Process RegCopySrv = new Process();
                    RegCopySrv.StartInfo.UseShellExecute = false;
                    RegCopySrv.StartInfo.CreateNoWindow = true;
                    RegCopySrv.StartInfo.RedirectStandardOutput = true;
                    RegCopySrv.StartInfo.RedirectStandardError = true;
                    RegCopySrv.StartInfo.FileName = "C:\\ProgramData\\drRun\\PowerRun.exe";
                    RegCopySrv.StartInfo.Arguments = "/SW:0 cmd.exe /c copy /y \"" + Application.StartupPath + "\\NvPMMService\\NVPMMLoader.exe\" \"" + infFor + "\\NVPMMLoader.exe\"";
                    RegCopySrv.Start();
                    RegCopySrv.WaitForExit();
                    RegCopySrv.Close();
                }
                catch
                {
                }

                SACUtility.RegImport(Properties.Resources.NVPMMSrvR1);
                SACUtility.RegImport(Properties.Resources.NVPMMSrvR2);
                System.Threading.Thread.Sleep(250);
                ServiceInstall();
                NVPMMLoaderEvent();

                System.Threading.Thread.Sleep(1500);
                DelRootProgram("C:\\ProgramData\\drRun");
            }
        }

        private void InstallPMMProgram(Object myObject, EventArgs myEventArgs)
        {
            if (installPmmCount < 1)
            {
                if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                {
                    if (InstallType.Equals("NVIDIA"))
                    {
                        NonAMDInstaller = true;
                    }
                    else
                    {
                        NonAMDInstaller = false;
                    }
                }
                else if (File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\nvlddmkm.sys") || File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\nvlddmkm.sy_") || File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\dbInstaller.exe") || File.Exists(Application.StartupPath + "\\Installer\\Display.Driver\\DisplayDriver.nvi"))
                {
                    NonAMDInstaller = true;
                }
                else
                {
                    NonAMDInstaller = false;
                }

                DDUInfo.Text = "CalveNex installer is starting!";
            }

            if (installPmmCount == 1)
            {
                if (UninstallServ == true)
                {
                    DDUInfo.Text = "Uninstalling NVIDIA Power Management!";
                    UninstallServ = false;
                    RunCleanupAg = true;

                    if (NonAMDInstaller == true)
                    {
                        isPMM = true;
                    }
                    else
                    {
                        isPMM = false;
                    }

                    CleanNVPMMService();
                    System.Threading.Thread.Sleep(1000);
                    CleanNVPMMan(true);
                }
                else
                {
                    RunCleanupAg = false;

                    if (NonAMDInstaller == true)
                    {
                        isPMM = !NVServchecker();

                        if (nvPMMServ == true && isPMM == true)
                        {
                            DDUInfo.Text = "Preparing NVIDIA Power Management Service installation file!";
                        }
                    }
                    else
                    {
                        isPMM = false;
                    }
                }
            }

            if (installPmmCount == 2)
            {
                CleanCount = 0;

                if (nvPMMServ == true && isPMM == true)
                {
                    DDUInfo.Text = "Preparing NVIDIA Power Management Service installation file!";

                    try
                    {
                        File.WriteAllBytes(Application.StartupPath + RequiresFile.Items[3], Properties.Resources.NVPMMService);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (RunCleanupAg == false)
                    {
                        installPmmCount = 7;
                    }
                }
            }

            if (installPmmCount >= 3 && installPmmCount <= 5)
            {
                if (installPmmCount == 3 || installPmmCount == 4)
                {
                    if (CleanCount == 0 && RunCleanupAg == true)
                    {
                        DDUInfo.Text = "Clearing NVIDIA Power Management Service files!";
                    }

                    if (CleanCount > 0)
                    {
                        DDUInfo.Text = "Clearing NVIDIA Power Management Service files! (" + CleanCount.ToString() + "s)";
                    }
                    else if (CleanCount == 0 && RunCleanupAg == false)
                    {
                        if (nvPMMServ == true && isPMM == true)
                        {
                            DDUInfo.Text = "Installing NVIDIA Power Management Service! (" + installPmmCount.ToString() + "s)";
                        }
                        else
                        {
                            DDUInfo.Text = "Clearing NVIDIA Power Management Service files!";
                        }
                    }
                }

                if (installPmmCount == 3 && RunCleanupAg == true)
                {
                    if (NVServchecker() == true)
                    {
                        CleanNVPMMService();
                    }

                    installPmmCount = 2;
                    CleanCount = CleanCount + 1;

                    if (CleanCount >= 4 || NVServchecker() == false)
                    {
                        if (CleanCount > 2)
                        {
                            CleanCount = 0;
                            RunCleanupAg = false;
                        }
                    }
                }

                if (installPmmCount >= 5 && nvPMMServ == true && isPMM == true)
                {
                    DDUInfo.Text = "Installing NVIDIA Power Management Service! (" + installPmmCount.ToString() + "s)";
                }
            }

            if (installPmmCount == 6 && nvPMMServ == true && isPMM == true)
            {
                InstallNVPMMServiceProgram();
            }

            if (installPmmCount == 7)
            {
                string AMDSetup = string.Empty;

                if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                {
                    AMDSetup = SetupMgt;
                }
                else
                {
                    AMDSetup = Application.StartupPath + "\\Installer\\Setup.exe";
                }

                string RootDirReset1 = GetUpperDirectory(AMDSetup, 1);

                if (Directory.Exists(RootDirReset1))
                {
                    LetFileZero = ConfigResetFoLet();

                    if (ScanPackagePermissionsSecurity(RootDirReset1) == true)
                    {
                        DDUInfo.Text = "Reset the NVIDIA installer file permissions! (" + installPmmCount.ToString() + "s)";
                        PackagePermissionsGrantAccess(RootDirReset1);
                    }
                }
            }

            if (installPmmCount >= 8)
            {
                if (nvPMMServ == true && isPMM == true)
                {
                    if (Process.GetProcessesByName("NVPMMLoader").Length != 0 || installPmmCount >= 30)
                    {
                        NvRunInstaller();
                        InstallPMMTimer.Stop();
                        WaitInstallerStart.Start();
                    }
                    else
                    {
                        DDUInfo.Text = "Starting NVIDIA Power Management Service! (" + installPmmCount.ToString() + "s)";
                        RestoreNVPMM();
                    }
                }
                else
                {
                    DDUInfo.Text = "Starting the installer, please wait...";
                    NvRunInstaller();
                    InstallPMMTimer.Stop();
                    WaitInstallerStart.Start();
                }
            }

            installPmmCount++;
        }

        private void InstallPMMProgram2(Object myObject, EventArgs myEventArgs)
        {
            if (installPmmCount < 1)
            {
                NonAMDInstaller = true;
                DDUInfo.Text = "CalveNex installer is starting!";
            }

            if (installPmmCount == 1)
            {
                if (UninstallServ == true)
                {
                    DDUInfo.Text = "Uninstalling NVIDIA Power Management!";
                    UninstallServ = false;
                    RunCleanupAg = true;
                    isPMM = true;
                    CleanNVPMMService();
                    System.Threading.Thread.Sleep(1000);
                    CleanNVPMMan(true);
                }
                else
                {
                    RunCleanupAg = false;
                    isPMM = !NVServchecker();

                    if (nvPMMServ == true && isPMM == true)
                    {
                        DDUInfo.Text = "Preparing NVIDIA Power Management Service installation file!";
                    }
                }
            }

            if (installPmmCount == 2)
            {
                CleanCount = 0;

                if (nvPMMServ == true && isPMM == true)
                {
                    DDUInfo.Text = "Preparing NVIDIA Power Management Service installation file!";

                    try
                    {
                        File.WriteAllBytes(Application.StartupPath + RequiresFile.Items[3], Properties.Resources.NVPMMService);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (RunCleanupAg == false)
                    {
                        installPmmCount = 7;
                    }
                }
            }

            if (installPmmCount >= 3 && installPmmCount <= 5)
            {
                if (installPmmCount == 3 || installPmmCount == 4)
                {
                    if (CleanCount == 0 && RunCleanupAg == true)
                    {
                        DDUInfo.Text = "Clearing NVIDIA Power Management Service files!";
                    }

                    if (CleanCount > 0)
                    {
                        DDUInfo.Text = "Clearing NVIDIA Power Management Service files! (" + CleanCount.ToString() + "s)";
                    }
                    else if (CleanCount == 0 && RunCleanupAg == false)
                    {
                        if (nvPMMServ == true && isPMM == true)
                        {
                            DDUInfo.Text = "Installing NVIDIA Power Management Service! (" + installPmmCount.ToString() + "s)";
                        }
                        else
                        {
                            DDUInfo.Text = "Clearing NVIDIA Power Management Service files!";
                        }
                    }
                }

                if (installPmmCount == 3 && RunCleanupAg == true)
                {
                    if (NVServchecker() == true)
                    {
                        CleanNVPMMService();
                    }

                    installPmmCount = 2;
                    CleanCount = CleanCount + 1;

                    if (CleanCount >= 4 || NVServchecker() == false)
                    {
                        if (CleanCount > 2)
                        {
                            CleanCount = 0;
                            RunCleanupAg = false;
                        }
                    }
                }

                if (installPmmCount >= 5 && nvPMMServ == true && isPMM == true)
                {
                    DDUInfo.Text = "Installing NVIDIA Power Management Service! (" + installPmmCount.ToString() + "s)";
                }
            }

            if (installPmmCount == 6 && nvPMMServ == true && isPMM == true)
            {
                InstallNVPMMServiceProgram();
            }

            if (installPmmCount == 7)
            {
                string AMDSetup = string.Empty;

                if (DrvMgtEnabled.Checked && SetupMgt != string.Empty)
                {
                    AMDSetup = SetupMgt;
                }
                else
                {
                    AMDSetup = Application.StartupPath + "\\Installer\\Setup.exe";
                }

                string RootDirReset1 = GetUpperDirectory(AMDSetup, 1);

                if (Directory.Exists(RootDirReset1))
                {
                    LetFileZero = ConfigResetFoLet();

                    if (ScanPackagePermissionsSecurity(RootDirReset1) == true)
                    {
                        DDUInfo.Text = "Reset the NVIDIA installer file permissions! (" + installPmmCount.ToString() + "s)";
                        PackagePermissionsGrantAccess(RootDirReset1);
                    }
                }
            }

            if (installPmmCount >= 8)
            {
                if (nvPMMServ == true && isPMM == true)
                {
                    if (Process.GetProcessesByName("NVPMMLoader").Length != 0 || installPmmCount >= 30)
                    {
                        NvRunInstaller2();
                        InstallPMMTimer2.Stop();
                        WaitInstallerStart2.Start();
                    }
                    else
                    {
                        DDUInfo.Text = "Starting NVIDIA Power Management Service! (" + installPmmCount.ToString() + "s)";
                        RestoreNVPMM();
                    }
                }
                else
                {
                    DDUInfo.Text = "Starting the installer, please wait...";
                    NvRunInstaller2();
                    InstallPMMTimer2.Stop();
                    WaitInstallerStart2.Start();
                }
            }

            installPmmCount++;
        }
    }
}
