using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// The NVIDIA Power Management removal of CalveNex (CleanNVPMMService, CleanNVPMMan and the
    /// helpers they call) for SACUtility's standalone mode, where no CalveNex window exists. The
    /// steps are the same as on CalveNex.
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
            Thread.Sleep(1500);
            DelRootProgram("C:\\ProgramData\\drRun");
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
            KillApp("NVPMan.exe");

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
            DelRootProgram(@"C:\ProgramData\drRun");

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

            KillApp("NVIDIAPowerService.exe");
            string infFor0 = "C:\\ProgramData\\NVIDIAPowerService";
            DelRootProgram(infFor0);
        }

        /// <summary>
        /// Kill process
        /// </summary>
        private void KillApp(string ProgramName)
        {
            try
            {
                Process p = new Process();

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "TASKKILL.EXE");

                p.StartInfo.Arguments = @"/im " + '"' + (ProgramName ?? string.Empty).Replace("\"", string.Empty) + '"' + @" /f";
                p.Start();
                p.WaitForExit();
                p.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Kill regkey
        /// </summary>
        private void KillReg(string RegText)
        {
            try
            {
                Process p = new Process();

                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;

                p.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "REG.EXE");

                p.StartInfo.Arguments = @"delete " + '"' + (RegText ?? string.Empty).Replace("\"", string.Empty) + '"' + @" /f";
                p.Start();
                p.WaitForExit();
                p.Dispose();
                p.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stops the service unless it is already stopped or stopping, then runs "sc delete".
        /// </summary>
        private void ServiceUninstall(string ServName)
        {
            var servName = ServName;

            try
            {
                var servCont = new System.ServiceProcess.ServiceController(servName);
                if (servCont.Status.ToString() != "Stopped" && servCont.Status.ToString() != "StopPending")
                {
                    servCont.Stop();
                }
            }
            catch { }
            Thread.Sleep(500);
            try
            {
                var p = new Process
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
        /// A managed recursive delete comes first. Locked or protected content falls back to cmd
        /// rd.
        /// </summary>
        private void DelRootProgram(string delPath)
        {
            Boolean NeedCmd = false;

            if (Directory.Exists(delPath))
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
            if ((NeedCmd || Directory.Exists(delPath)) && !delPath.Contains("\""))
            {
                try
                {
                    Process process1 = new Process()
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
                    process1.Start();
                    process1.WaitForExit(6000);
                    process1.Close();
                }
                catch { }
            }
        }
    }
}
