using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// Microsoft Defender Antivirus Control: shows tamper protection and the Defender policy state,
    /// and turns Microsoft Defender Antivirus off or on through its policy values. Windows ignores
    /// those policies while tamper protection is on, and tamper protection itself is switched only in
    /// Windows Security, so that page is opened for it and the switch waits for it to be off.
    /// </summary>
    public partial class Tamperbox2 : Form
    {
        private string Lang;
        private const string DefenderFeaturesKey = "SOFTWARE\\Microsoft\\Windows Defender\\Features";
        private const string DefenderPolicyKey = "SOFTWARE\\Policies\\Microsoft\\Windows Defender";
        private const string RealTimePolicyKey = "SOFTWARE\\Policies\\Microsoft\\Windows Defender\\Real-Time Protection";

        public Tamperbox2(string lang, bool Singlemode)
        {
            InitializeComponent();
            this.Lang = lang;
            // Run on its own it is the program's only window, so it keeps a taskbar entry.
            this.ShowInTaskbar = Singlemode;
            SetLang(lang);
            DefenderStateReload();
        }

        public void SetLang(string lang)
        {
            if (lang == "繁體中文")
            {
                Text = "Microsoft Defender 防毒功能控制中心";
                TamperLb.Text = "竄改防護";
                AntivirusLb.Text = "Microsoft Defender 防毒";
                TamperSettingsBtn.Text = "開啟竄改防護設定";
                DisableBtn.Text = "停用 Microsoft Defender";
                EnableBtn.Text = "啟用 Microsoft Defender";
                CloseBtn.Text = "結束";
            }
        }

        private int GetDWord(string path, string name)
        {
            int value = -1;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(path);
                if (key != null)
                {
                    value = Convert.ToInt32(key.GetValue(name, -1));
                }
            }
            catch { }
            return value;
        }

        /// <summary>
        /// TamperProtection is 5 when on and 4 when off; a missing value counts as off.
        /// </summary>
        private bool TamperProtectionOn()
        {
            int value = GetDWord(DefenderFeaturesKey, "TamperProtection");
            return value != -1 && (value & 1) == 1;
        }

        private bool DefenderDisabled()
        {
            return GetDWord(DefenderPolicyKey, "DisableAntiSpyware") == 1 || GetDWord(RealTimePolicyKey, "DisableRealtimeMonitoring") == 1;
        }

        private void DefenderStateReload()
        {
            bool CHT = Lang == "繁體中文";
            bool tamper = TamperProtectionOn();
            bool disabled = DefenderDisabled();
            TamperValue.Text = tamper ? (CHT ? "開啟" : "On") : (CHT ? "關閉" : "Off");
            AntivirusValue.Text = disabled ? (CHT ? "已停用" : "Disabled") : (CHT ? "已啟用" : "Enabled");
            // Policies written while tamper protection is on are ignored, so tamper protection has
            // to go first.
            DisableBtn.Enabled = !tamper && !disabled;
            EnableBtn.Enabled = disabled;
        }

        private void TamperSettingsBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("explorer.exe", "windowsdefender://threatsettings");
            }
            catch { }
        }

        private void DisableBtn_Click(object sender, EventArgs e)
        {
            try { Registry.LocalMachine.CreateSubKey(DefenderPolicyKey).SetValue("DisableAntiSpyware", 1, RegistryValueKind.DWord); }
            catch { }
            try { Registry.LocalMachine.CreateSubKey(RealTimePolicyKey).SetValue("DisableRealtimeMonitoring", 1, RegistryValueKind.DWord); }
            catch { }
            DefenderStateReload();
        }

        private void EnableBtn_Click(object sender, EventArgs e)
        {
            try { Registry.LocalMachine.CreateSubKey(DefenderPolicyKey).DeleteValue("DisableAntiSpyware", false); }
            catch { }
            try { Registry.LocalMachine.CreateSubKey(RealTimePolicyKey).DeleteValue("DisableRealtimeMonitoring", false); }
            catch { }
            DefenderStateReload();
        }

        /// <summary>
        /// Tamper protection is changed outside this window, so coming back to it reads the state
        /// again.
        /// </summary>
        private void Tamperbox2_Activated(object sender, EventArgs e)
        {
            DefenderStateReload();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
