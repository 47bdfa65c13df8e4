using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// Microsoft Defender Uninstaller. Uninstall first lets WindowsAppsList pick optional Windows
    /// Apps (AppX packages) to remove as well, then removes the Windows Security app
    /// (Microsoft.SecHealthUI) and the picked packages through PowerShell, and sets the Microsoft
    /// Defender services to disabled through reg. Every step is written to the log box.
    /// </summary>
    public partial class MDKL : Form
    {
        private CalveNex calveNex;
        private string Lang;
        private bool RunUninstall;
        private ListBox PendingApps = new ListBox();

        /// <summary>
        /// The Microsoft Defender and Windows Security services, set to Start 4 (disabled).
        /// </summary>
        private string[] DefenderServices = new string[] { "WinDefend", "WdNisSvc", "WdNisDrv", "WdFilter", "WdBoot", "Sense", "SecurityHealthService" };

        public MDKL(string lang, CalveNex an)
        {
            InitializeComponent();
            this.calveNex = an;
            this.Lang = lang;
            this.FormClosing += new FormClosingEventHandler(EasyGoClosing);
            SetLang(lang);
        }

        public void SetLang(string lang)
        {
            if (lang == "繁體中文")
            {
                Text = "Microsoft Defender 解除安裝程式";
                InfoLb.Text = "移除 Windows 安全性與 Microsoft Defender 服務，並可選擇一併移除 Windows Apps。";
                UninstallBtn.Text = "解除安裝";
                CloseBtn.Text = "結束";
            }
        }

        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            try { calveNex.AMDEasyGoUI_Default(); }
            catch { }
        }

        /// <summary>
        /// Called by WindowsAppsList when it closes with OK: the listed packages are removed with
        /// Microsoft Defender.
        /// </summary>
        public void PendingDeleteAppx(ListBox AppxList)
        {
            PendingApps.Items.Clear();
            for (int i = 0; i < AppxList.Items.Count; i++)
            {
                PendingApps.Items.Add(AppxList.Items[i].ToString());
            }
            RunUninstall = true;
        }

        /// <summary>
        /// Called by WindowsAppsList on any other close ("Cancel &amp; Continue"): no optional app
        /// is removed, and the uninstall goes on when Continue is set.
        /// </summary>
        public void CancelDeleteApps(bool Continue)
        {
            PendingApps.Items.Clear();
            RunUninstall = Continue;
        }

        private void UninstallBtn_Click(object sender, EventArgs e)
        {
            // The live Windows drive, "C:" on a standard install, without a trailing backslash as
            // WindowsAppsList expects.
            string SystemRoot = Environment.GetEnvironmentVariable("SystemDrive");
            if (string.IsNullOrEmpty(SystemRoot))
            {
                SystemRoot = "C:";
            }

            RunUninstall = false;
            WindowsAppsList appsList = new WindowsAppsList(this, SystemRoot, Lang);
            appsList.ShowDialog();
            if (!RunUninstall)
            {
                return;
            }

            Enabled = false;
            LogBox.Clear();
            RunPowerShell("Get-AppxPackage -Name Microsoft.SecHealthUI -AllUsers | Remove-AppxPackage -AllUsers");
            for (int i = 0; i < PendingApps.Items.Count; i++)
            {
                RunPowerShell("Remove-AppxPackage -Package " + PendingApps.Items[i].ToString() + " -AllUsers");
            }
            for (int i = 0; i < DefenderServices.Length; i++)
            {
                RunCmd("reg add \"HKLM\\SYSTEM\\CurrentControlSet\\Services\\" + DefenderServices[i] + "\" /v Start /t REG_DWORD /d 4 /f");
            }
            Enabled = true;

            if (Lang == "繁體中文")
            {
                MessageBox.Show("請重新啟動 Windows 以完成解除安裝。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Restart Windows to complete the uninstallation.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void RunPowerShell(string argument)
        {
            RunCmd("powershell \"" + argument + "\"");
        }

        /// <summary>
        /// Runs one command through a hidden cmd.exe, waits up to a minute, and logs the command and
        /// its result.
        /// </summary>
        private void RunCmd(string command)
        {
            LogBox.AppendText("> " + command + Environment.NewLine);
            try
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.Arguments = "/c " + command;
                p.Start();
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit(60000);
                if (output.Trim() != string.Empty)
                {
                    LogBox.AppendText(output.Trim() + Environment.NewLine);
                }
                p.Close();
            }
            catch (Exception ex)
            {
                LogBox.AppendText("Failed: " + ex.Message + Environment.NewLine);
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
