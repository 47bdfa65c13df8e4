using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// The NVIDIA Power Management removal of CalveNex (CleanNVPMMService, CleanNVPMMan) for
    /// SACUtility's standalone mode, where no CalveNex window exists. The steps are the same as on
    /// CalveNex, through SACUtility's process, service, registry and folder helpers.
    /// </summary>
    public class CalveNexSub
    {
        private string NVPMMServ = "NVPMMLoader.exe";

        /// <summary>
        /// Removes the NVPMMLoader service: its process, the service, its registry and event log
        /// keys, C:\Program Files\NVPMM and its DriverStore folder (through PowerRun, which is
        /// written out for the call and deleted again with drRun).
        /// </summary>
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
                File.WriteAllBytes("C:\\ProgramData\\drRun\\PowerRun.exe", global::CalveNex.Properties.Resources.PowerRun);
            }
            catch
            {
            }

            SACUtility.KillApp(NVPMMServ);
            SACUtility.ServiceUninstall("NVPMMLoader");
            SACUtility.KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\NVPMMLoader");
            SACUtility.KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\NVPMMLoader");
            SACUtility.KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Services\\EventLog\\Application\\NVPMMLoader");
            SACUtility.KillReg("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\EventLog\\Application\\NVPMMLoader");

            string infFor0 = "C:\\Program Files\\NVPMM";
            SACUtility.DelRootProgram(infFor0);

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
            Thread.Sleep(1500);
            SACUtility.DelRootProgram("C:\\ProgramData\\drRun");
        }

        /// <summary>
        /// Removes the NVIDIA Power Management panel: NVPMan, its DriverStore folder, its registry
        /// keys (PMMPanelUninstall) and the desktop shortcut. NoMSG set to true suppresses the
        /// completion message.
        /// </summary>
        public void CleanNVPMMan(bool NoMSG)
        {
            if (Directory.Exists(@"C:\ProgramData\drRun") == false)
            {
                try
                {
                    Directory.CreateDirectory(@"C:\ProgramData\drRun");
                }
                catch
                {

                }
            }

            try
            {
                File.WriteAllBytes(@"C:\ProgramData\drRun\PowerRun.exe", global::CalveNex.Properties.Resources.PowerRun);
            }
            catch
            {

            }

            // A running panel would keep its image locked and leave its folder behind.
            SACUtility.KillApp("NVPMan.exe");

            string path = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9";

            Process PowerRun2_4 = new Process() { StartInfo = { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true, FileName = @"C:\ProgramData\drRun\PowerRun.exe", Arguments = "/SW:0 cmd.exe /c rd /q /s \"" + path + "\"" } };

            try
            {
                PowerRun2_4.Start();
                PowerRun2_4.WaitForExit();

                PowerRun2_4.Close();
            }
            catch
            {

            }

            SACUtility.RegImport(global::CalveNex.Properties.Resources.PMMPanelUninstall);

            var Desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (File.Exists(Desktop + "\\" + "NVIDIA Power Management Panel.lnk") == true)
            {
                try
                {
                    File.Delete(Desktop + "\\" + "NVIDIA Power Management Panel.lnk");
                }
                catch
                {

                }
            }

            Thread.Sleep(1500);
            SACUtility.DelRootProgram(@"C:\ProgramData\drRun");

            if (NoMSG == false)
            {
                MessageBox.Show("Uninstall the NVIDIA Power Management application is complete!", "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void CleanupServiceLog()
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

            SACUtility.KillApp("NVIDIAPowerService.exe");
            string infFor0 = "C:\\ProgramData\\NVIDIAPowerService";
            SACUtility.DelRootProgram(infFor0);
        }

    }
}
