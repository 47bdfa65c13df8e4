using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// Application settings window. It shows the main window's settings (language, drivers
    /// management, locked GPU, fast clean mode, Advanced Cleanup Utility Center) and the values under
    /// HKLM\SOFTWARE\CalveNex that only other parts read. Save writes the values and hands the main
    /// window's settings back through SyncAppSettingsLiteMode.
    /// </summary>
    public partial class CalveNexSettings : Form
    {
        private CalveNex calveNex;
        private string LangUI;

        public CalveNexSettings(CalveNex mDEasyGo, string lang)
        {
            InitializeComponent();
            this.calveNex = mDEasyGo;
            this.LangUI = lang;
            SetLang(lang);

            if (LangBox.Items.Contains(lang))
            {
                LangBox.SelectedItem = lang;
            }
            else
            {
                LangBox.SelectedIndex = 0;
            }

            DrvMgtEnabled.Checked = calveNex.DrvMgtEnabled.Checked;
            LockedGPU.Checked = calveNex.LockedGPU.Checked;
            FastModeEnabled.Checked = calveNex.FastModeEnabled.Checked;
            EnableACUCenter.Checked = calveNex.ConfigEnableACUCenter();

            // Each box shows what its reader makes of the stored value: EnabledDeprecatedFt,
            // ResetFoLet and DPIAnyFileTypeEnabled are on only at 1, WUxPrompt and RSCProfileHide
            // are off only at 2, and ZipMode 1 selects the external 7z.exe.
            EnabledDeprecatedFt.Checked = GetConfigValue("EnabledDeprecatedFt") == 1;
            WUxPrompt.Checked = GetConfigValue("WUxPrompt") != 2;
            ResetFoLet.Checked = GetConfigValue("ResetFoLet") == 1;
            DPIAnyFileTypeEnabled.Checked = GetConfigValue("DPIAnyFileTypeEnabled") == 1;
            RSCProfileHide.Checked = GetConfigValue("RSCProfileHide") != 2;
            ZipMode.Checked = GetConfigValue("ZipMode") == 1;
        }

        public void SetLang(string lang)
        {
            if (lang == "繁體中文")
            {
                Text = "應用程式設定";
                LangLb.Text = "語言";
                DrvMgtEnabled.Text = "啟用驅動程式管理";
                LockedGPU.Text = "鎖定 GPU 裝置 ID";
                GPUSettingsBtn.Text = "GPU 設定";
                FastModeEnabled.Text = "恢復原廠設置 (快速清理模式)";
                EnableACUCenter.Text = "啟用進階清理公用程式中心";
                EnabledDeprecatedFt.Text = "啟用已淘汰的功能 (重新啟動後生效)";
                WUxPrompt.Text = "變更 Windows Update 前先詢問";
                ResetFoLet.Text = "一律重置安裝程式的檔案權限";
                DPIAnyFileTypeEnabled.Text = "已解壓縮的 Package 列出所有檔案類型";
                RSCProfileHide.Text = "隱藏不適用於此 Windows 版本的安裝設定檔";
                ZipMode.Text = "使用外部 7z.exe 解壓縮";
                SaveBtn.Text = "儲存";
                CloseBtn.Text = "取消";
            }
        }

        /// <summary>
        /// Returns the stored number, or -1 when the key or value is missing or not a number.
        /// </summary>
        private int GetConfigValue(string name)
        {
            int value = -1;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key != null)
                {
                    value = Convert.ToInt32(Convert.ToString(key.GetValue(name)));
                }
            }
            catch { }
            return value;
        }

        private void SetConfigValue(string name, int value)
        {
            try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue(name, value, RegistryValueKind.DWord); }
            catch { }
        }

        /// <summary>
        /// EGSMore reports its lock state here when it closes.
        /// </summary>
        public void SetLockedGPU(bool Enabled)
        {
            LockedGPU.Checked = Enabled;
        }

        private void GPUSettingsBtn_Click(object sender, EventArgs e)
        {
            EGSMore winForm1 = new EGSMore(calveNex, LangUI, this);
            winForm1.ShowDialog();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            SetConfigValue("EnabledDeprecatedFt", EnabledDeprecatedFt.Checked ? 1 : 0);
            SetConfigValue("WUxPrompt", WUxPrompt.Checked ? 0 : 2);
            SetConfigValue("ResetFoLet", ResetFoLet.Checked ? 1 : 0);
            SetConfigValue("DPIAnyFileTypeEnabled", DPIAnyFileTypeEnabled.Checked ? 1 : 0);
            SetConfigValue("RSCProfileHide", RSCProfileHide.Checked ? 1 : 2);
            SetConfigValue("ZipMode", ZipMode.Checked ? 1 : 0);
            // Stored inverted, as the Advanced Cleanup Utility writes it: 0 turns the center on.
            SetConfigValue("EnableACUCenter", EnableACUCenter.Checked ? 0 : 1);

            // The main window's own checkbox handlers store drivers management, fast clean mode and
            // the GPU lock, and its language items store the language.
            calveNex.SyncAppSettingsLiteMode(DrvMgtEnabled.Checked, LangBox.SelectedItem.ToString(), LockedGPU.Checked, false, false, FastModeEnabled.Checked, EnableACUCenter.Checked);
            Close();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
