using System;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// Windows Key-Point: shows the state of the Windows Update service (wuauserv) and pauses or
    /// resumes it through its start type. Opened from the main window after AMDEasyGoUI_Hide, or on
    /// its own with no CalveNex (Singlemode).
    /// </summary>
    public partial class wuscnr : Form
    {
        private CalveNex calveNex;
        private bool SingleMode;
        private string Lang;
        private const string WUServiceKey = "SYSTEM\\CurrentControlSet\\Services\\wuauserv";

        public wuscnr(string lang, CalveNex an, bool Singlemode)
        {
            InitializeComponent();
            this.calveNex = an;
            this.SingleMode = Singlemode;
            this.Lang = lang;
            this.FormClosing += new FormClosingEventHandler(EasyGoClosing);
            SetLang(lang);
            WUStateReload();
        }

        public void SetLang(string lang)
        {
            if (lang == "繁體中文")
            {
                WUStartLb.Text = "啟動類型";
                WUStatusLb.Text = "服務狀態";
                WUPauseBtn.Text = "暫停 Windows Update";
                WUResumeBtn.Text = "恢復 Windows Update";
                WUSettingsBtn.Text = "驅動程式設定";
                CloseBtn.Text = "結束";
            }
        }

        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            if (SingleMode)
            {
                return;
            }
            try { calveNex.AMDEasyGoUI_Default(); }
            catch { }
        }

        /// <summary>
        /// Start 2 is automatic, 3 manual and 4 disabled. The running state comes from the service
        /// controller; where it can't be read the state shows as unknown.
        /// </summary>
        private void WUStateReload()
        {
            int startType = -1;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(WUServiceKey);
                if (key != null)
                {
                    startType = Convert.ToInt32(key.GetValue("Start"));
                }
            }
            catch { }

            string startText = "Unknown";
            if (startType == 2) startText = (Lang == "繁體中文") ? "自動" : "Automatic";
            if (startType == 3) startText = (Lang == "繁體中文") ? "手動" : "Manual";
            if (startType == 4) startText = (Lang == "繁體中文") ? "已停用" : "Disabled";
            if (startType == -1 && Lang == "繁體中文") startText = "未知";
            WUStartValue.Text = startText;

            string statusText = (Lang == "繁體中文") ? "未知" : "Unknown";
            try
            {
                ServiceController WUsvc = new ServiceController("wuauserv");
                statusText = WUsvc.Status.ToString();
            }
            catch { }
            WUStatusValue.Text = statusText;

            WUPauseBtn.Enabled = startType != 4;
            WUResumeBtn.Enabled = startType == 4 || startType == -1;
        }

        /// <summary>
        /// Only a stored WUxPrompt of 2 skips the question, as CalveNex.getWUxPrompt reads it.
        /// </summary>
        private bool WUxPromptOk(string question)
        {
            int value = -1;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key != null)
                {
                    value = Convert.ToInt32(Convert.ToString(key.GetValue("WUxPrompt")));
                }
            }
            catch { }
            if (value == 2)
            {
                return true;
            }
            return MessageBox.Show(question, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void WUPauseBtn_Click(object sender, EventArgs e)
        {
            string question = (Lang == "繁體中文") ? "要停止並停用 Windows Update 服務嗎?" : "Stop and disable the Windows Update service?";
            if (!WUxPromptOk(question))
            {
                return;
            }
            try { Registry.LocalMachine.CreateSubKey(WUServiceKey).SetValue("Start", 4, RegistryValueKind.DWord); }
            catch { }
            try
            {
                ServiceController WUsvc = new ServiceController("wuauserv");
                if (WUsvc.Status != ServiceControllerStatus.Stopped && WUsvc.Status != ServiceControllerStatus.StopPending)
                {
                    WUsvc.Stop();
                }
            }
            catch { }
            WUStateReload();
        }

        private void WUResumeBtn_Click(object sender, EventArgs e)
        {
            string question = (Lang == "繁體中文") ? "要恢復 Windows Update 服務嗎?" : "Resume the Windows Update service?";
            if (!WUxPromptOk(question))
            {
                return;
            }
            // Manual start is the service's Windows default; Windows starts it on demand.
            try { Registry.LocalMachine.CreateSubKey(WUServiceKey).SetValue("Start", 3, RegistryValueKind.DWord); }
            catch { }
            try
            {
                ServiceController WUsvc = new ServiceController("wuauserv");
                if (WUsvc.Status == ServiceControllerStatus.Stopped)
                {
                    WUsvc.Start();
                }
            }
            catch { }
            WUStateReload();
        }

        /// <summary>
        /// The Windows Update driver exclusion is EGSMore's, as on the main window's WU settings
        /// button. With no CalveNex, EGSMore's push of the lock state to it fails inside its own
        /// try.
        /// </summary>
        private void WUSettingsBtn_Click(object sender, EventArgs e)
        {
            EGSMore winForm1 = new EGSMore(calveNex, Lang, null);
            winForm1.ShowDialog();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
