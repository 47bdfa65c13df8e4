/*
 * Stores two DLSS-related switches as DWORD values under the HKLM NGXCore key and reads them back,
 * lets the user pick a game folder that is saved under the HKLM CalveNex key, and checks the
 * version resources of DLSS and Streamline libraries in that folder. BrownPack_Click sets both
 * nvidiaGomPath and MainExePath, saves the path, then calls ScanDlssFilesVersion. DlssInfoChecker
 * and SLInfoChecker build file names from MainExePath and share the three Compatibility fields,
 * which each call clears and refills. DlssGLOMui calls DupString to snapshot the control texts
 * before it overwrites them, and DlssInfoChecker uses the MainCP and CMMs captions it sets.
 * Registry and file errors are swallowed throughout.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Globalization;
namespace CalveNex
{
    public partial class nvidiaDlssGlom : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes 1024 when checked and 0 when cleared. CreateSubKey creates the key if it is
        /// missing. Any exception, such as denied access to HKLM, is swallowed, so the checkbox can
        /// show a state the registry does not hold.
        /// </summary>
        private void ShowDlssIndicator_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowDlssIndicator.Checked)
            {
                try
                {
                    // 1024 is the only value getShowDlssIndicator reads back as enabled.
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").SetValue("ShowDlssIndicator", 1024, RegistryValueKind.DWord);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").SetValue("ShowDlssIndicator", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Opens the folder dialog at the current path when that folder exists. On OK it updates
        /// the path, the label, the registry and the scan. On cancel nothing changes.
        /// </summary>
        private void BrownPack_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(nvidiaGomPath.Text))
            {
                DirRootSearcher.SelectedPath = nvidiaGomPath.Text;
            }
            if (DirRootSearcher.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // MainExePath must be set here because DlssInfoChecker and SLInfoChecker build
                // every file name from it.
                MainExePath = nvidiaGomPath.Text = DirRootSearcher.SelectedPath;
                // Long paths keep only their last 24 characters. For example,
                // C:\Games\MyGame\Binaries\Win64 has 30 characters, so the label shows
                // ...es\MyGame\Binaries\Win64.
                if (nvidiaGomPath.Text.Length > 24)
                {
                    string choppedtxt = nvidiaGomPath.Text.Substring(nvidiaGomPath.Text.Length - 24);
                    FilePathRoot.Text = "..." + choppedtxt;
                }
                else
                {
                    FilePathRoot.Text = nvidiaGomPath.Text;
                }
                try
                {
                    // GetnvidiaGomPath reads this same value back.
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("nvidiaGomPath", nvidiaGomPath.Text, RegistryValueKind.String);
                }
                catch
                {
                }
                // The scan runs only after MainExePath holds the newly chosen folder.
                ScanDlssFilesVersion();
            }
        }

        /// <summary>
        /// Opens Explorer on the full path held in nvidiaGomPath, not on the shortened label text.
        /// Nothing happens when that folder does not exist, and a failed launch is ignored.
        /// </summary>
        private void FilePathRoot_TextChanged(object sender, EventArgs e)
        {
            string folderPath = nvidiaGomPath.Text;
            if (Directory.Exists(folderPath))
            {
                try
                {
                    System.Diagnostics.Process.Start("Explorer.exe", "/e, " + folderPath);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Returns the saved folder path. It returns an empty string when the key is absent, when
        /// reading fails or when any other exception occurs.
        /// </summary>
        public string GetnvidiaGomPath()
        {
            try
            {
                string nvidiaGomPathData = string.Empty;
                RegistryKey key;
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key == null)
                {
                    return string.Empty;
                }
                try
                {
                    // Convert.ToString(null) returns an empty string, so a missing value gives the
                    // same result as a missing key.
                    nvidiaGomPathData = Convert.ToString(key.GetValue("nvidiaGomPath"));
                }
                catch
                {
                    return string.Empty;
                }
                return nvidiaGomPathData;
            }
            catch (Exception)
            {
                return string.Empty;
            }

        }
        /// <summary>
        /// Returns true only when the stored value converts to exactly 1024. A missing key, a
        /// missing value, a non-numeric value or any other number gives false; for example, a
        /// stored 1 returns false.
        /// </summary>
        public bool getShowDlssIndicator()
        {
            try
            {
                string ShowDlssIndicatordata = string.Empty;
                RegistryKey key;
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore");
                if (key == null)
                {
                    return false;
                }
                try
                {
                    ShowDlssIndicatordata = Convert.ToString(key.GetValue("ShowDlssIndicator"));
                }
                catch (Exception)
                {
                }
                // An empty string here means the value was missing or could not be read.
                if (ShowDlssIndicatordata == string.Empty)
                {
                    return false;
                }
                int CheckValue = 0;
                try
                {
                    // A value that cannot be parsed leaves CheckValue at 0, which falls through to
                    // false.
                    CheckValue = Convert.ToInt32(ShowDlssIndicatordata);
                }
                catch
                {
                }
                if (CheckValue == 1024)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Mode chooses the library: 1 is DlssGMain, 2 is DlssDMain, 3 is sldlss, 4 is deepdvc, and
        /// 0 or any other number keeps DlssMain. A strict match of company, description and product
        /// name sets the title to MainCP and returns true. Otherwise a second stage compares the
        /// file against the Compatibility fields.
        /// </summary>
        public bool DlssInfoChecker(int Mode)
        {
            string FileName = MainExePath + "\\" + DlssMain;
            if (Mode == 1)
            {
                FileName = MainExePath + "\\" + DlssGMain;
            }
            if (Mode == 2)
            {
                FileName = MainExePath + "\\" + DlssDMain;
            }
            if (Mode == 3)
            {
                FileName = MainExePath + "\\" + sldlss;
            }
            if (Mode == 4)
            {
                FileName = MainExePath + "\\" + deepdvc;
            }
            // Clearing these fields keeps values from an earlier call from taking part in this
            // comparison.
            CompatibilityDlssCompany = string.Empty;
            CompatibilityDlssDesc = string.Empty;
            CompatibilityDlssProductName = string.Empty;
            string productdsc = string.Empty;
            string productname = string.Empty;
            string company = string.Empty;
            // A missing file makes GetVersionInfo throw. The exception is caught and all three
            // strings stay empty.
            try
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(FileName);
                productdsc = info.FileDescription ?? string.Empty;
                productname = info.ProductName ?? string.Empty;
                company = info.CompanyName ?? string.Empty;
            }
            catch
            {

            }
            // The comparison is case-insensitive but exact, so a company string with any extra
            // text does not match.
            if (company.ToUpper().Equals("NVIDIA"))
            {
                if (Mode == 0)
                {
                    // Either both the first description and product pair must match, or it is
                    // enough that the description contains NGX DLSS or that the product name
                    // equals NGX DL SUPERSAMPLING.
                    if ((productdsc.ToUpper().Contains("NVIDIA DLSS") && productname.ToUpper().Equals("NVIDIA DEEP LEARNING SUPERSAMPLING")) || (productdsc.ToUpper().Contains("NGX DLSS") || productname.ToUpper().Equals("NGX DL SUPERSAMPLING")))
                    {
                        this.Text = MainCP;
                        return true;
                    }
                    else
                    {
                        CompatibilityDlssCompany = company;
                        CompatibilityDlssDesc = productdsc;
                        CompatibilityDlssProductName = productname;
                    }
                }
                else if (Mode == 1)
                {
                    if ((productdsc.ToUpper().Contains("NVIDIA DLSS-G") && productname.ToUpper().Contains("NVIDIA DLSS-G")))
                    {
                        this.Text = MainCP;
                        return true;
                    }
                    else
                    {
                        CompatibilityDlssCompany = company;
                        CompatibilityDlssDesc = productdsc;
                        CompatibilityDlssProductName = productname;
                    }
                }
                else if (Mode == 2)
                {
                    if ((productdsc.ToUpper().Contains("NVIDIA DLSS") && productname.ToUpper().Equals("NVIDIA DLSS RAY RECONSTRUCTION")))
                    {
                        this.Text = MainCP;
                        return true;
                    }
                    else
                    {
                        CompatibilityDlssCompany = company;
                        CompatibilityDlssDesc = productdsc;
                        CompatibilityDlssProductName = productname;
                    }
                }
                else if (Mode == 3)
                {
                    // Accepts a description containing SL. with either the production or the
                    // development Streamline product name.
                    if ((productdsc.ToUpper().Contains("SL.")))
                    {
                        if (productname.ToUpper().Equals("NVIDIA STREAMLINE PRODUCTION") || productname.ToUpper().Equals("NVIDIA STREAMLINE DEVELOPMENT"))
                        {
                            this.Text = MainCP;
                            return true;
                        }
                    }
                    {
                        // This bare block has no else in front of it, so it runs whenever the
                        // checks above did not return.
                        CompatibilityDlssCompany = company;
                        CompatibilityDlssDesc = productdsc;
                        CompatibilityDlssProductName = productname;
                    }
                }
                else if (Mode == 4)
                {
                    if ((productdsc.ToUpper().Contains("NVIDIA DEEP DIGITAL VIBRANCE CONTROL") && productname.ToUpper().Equals("NVIDIA DEEPDVC")))
                    {
                        this.Text = MainCP;
                        return true;
                    }
                    else
                    {
                        CompatibilityDlssCompany = company;
                        CompatibilityDlssDesc = productdsc;
                        CompatibilityDlssProductName = productname;
                    }
                }
            }
            else
            {
                CompatibilityDlssCompany = company;
                CompatibilityDlssDesc = productdsc;
                CompatibilityDlssProductName = productname;
            }
            // For modes 0 to 4, and for any file whose company is not NVIDIA, the Compatibility
            // fields were just filled from this file's own strings, so the company comparison
            // matches and the title gets MainCP plus the CMMs suffix. For an NVIDIA file with a
            // mode outside 0 to 4, the fields are still empty and the method returns false.
            if (company.ToUpper().Equals(CompatibilityDlssCompany.ToUpper()))
            {
                this.Text = MainCP + CMMs;
                if (Mode == 0)
                {
                    // For an unchanged file the description contains itself and the product name
                    // equals itself, so each mode branch compares against the values just stored.
                    if ((productdsc.ToUpper().Contains(CompatibilityDlssDesc.ToUpper()) && productname.ToUpper().Equals(CompatibilityDlssProductName.ToUpper())))
                    {
                        return true;
                    }
                }
                else if (Mode == 1)
                {
                    if ((productdsc.ToUpper().Contains(CompatibilityDlssDesc.ToUpper()) && productname.ToUpper().Equals(CompatibilityDlssProductName.ToUpper())))
                    {
                        return true;
                    }
                }
                else if (Mode == 2)
                {
                    if ((productdsc.ToUpper().Contains(CompatibilityDlssDesc.ToUpper()) && productname.ToUpper().Equals(CompatibilityDlssProductName.ToUpper())))
                    {
                        return true;
                    }
                }
                else if (Mode == 3)
                {
                    if ((productdsc.ToUpper().Contains(CompatibilityDlssDesc.ToUpper()) && productname.ToUpper().Equals(CompatibilityDlssProductName.ToUpper())))
                    {
                        return true;
                    }
                }
                else if (Mode == 4)
                {
                    if ((productdsc.ToUpper().Contains(CompatibilityDlssDesc.ToUpper()) && productname.ToUpper().Equals(CompatibilityDlssProductName.ToUpper())))
                    {
                        return true;
                    }
                }
            }
            return false;

        }
        /// <summary>
        /// Applies the same two-stage check as Mode 3 of DlssInfoChecker to any file name under
        /// MainExePath, but it never changes the window title.
        /// </summary>
        public bool SLInfoChecker(string sMode)
        {
            string FileName = MainExePath + "\\" + sMode;
            string productdsc = string.Empty;
            string productname = string.Empty;
            string company = string.Empty;
            CompatibilityDlssCompany = string.Empty;
            CompatibilityDlssDesc = string.Empty;
            CompatibilityDlssProductName = string.Empty;
            try
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(FileName);
                productdsc = info.FileDescription ?? string.Empty;
                productname = info.ProductName ?? string.Empty;
                company = info.CompanyName ?? string.Empty;
            }
            catch
            {

            }
            // A file that passes the Streamline rules returns true here. Every other file has its
            // strings copied into the Compatibility fields before the second stage.
            if (company.ToUpper().Equals("NVIDIA"))
            {
                if ((productdsc.ToUpper().Contains("SL.")))
                {
                    if (productname.ToUpper().Equals("NVIDIA STREAMLINE PRODUCTION") || productname.ToUpper().Equals("NVIDIA STREAMLINE DEVELOPMENT"))
                    {
                        return true;
                    }
                }
                CompatibilityDlssCompany = company;
                CompatibilityDlssDesc = productdsc;
                CompatibilityDlssProductName = productname;
            }
            else
            {
                CompatibilityDlssCompany = company;
                CompatibilityDlssDesc = productdsc;
                CompatibilityDlssProductName = productname;
            }
            // The fields come from this file when the company is not NVIDIA or when the Streamline
            // rules failed, so the comparison below matches against the file's own strings.
            if (company.ToUpper().Equals(CompatibilityDlssCompany.ToUpper()))
            {
                if ((productdsc.ToUpper().Contains(CompatibilityDlssDesc.ToUpper()) && productname.ToUpper().Equals(CompatibilityDlssProductName.ToUpper())))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes 1 when checked and 0 when cleared. getSLOverrideMode treats only 1 as enabled,
        /// and write errors are swallowed.
        /// </summary>
        private void SLOverrideMode_CheckedChanged(object sender, EventArgs e)
        {
            if (SLOverrideMode.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").SetValue("SLOverrideMode", 1, RegistryValueKind.DWord);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").SetValue("SLOverrideMode", 0, RegistryValueKind.DWord);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Uses the same read pattern as getShowDlssIndicator but compares with 1. Missing,
        /// unreadable or non-numeric values give false.
        /// </summary>
        public bool getSLOverrideMode()
        {
            try
            {
                string SLOverrideModedata = string.Empty;
                RegistryKey key;
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore");
                if (key == null)
                {
                    return false;
                }
                try
                {
                    SLOverrideModedata = Convert.ToString(key.GetValue("SLOverrideMode"));
                }
                catch (Exception)
                {
                }
                if (SLOverrideModedata == string.Empty)
                {
                    return false;
                }
                int CheckValue = 0;
                try
                {
                    // A parse failure leaves CheckValue at 0, so the method returns false.
                    CheckValue = Convert.ToInt32(SLOverrideModedata);
                }
                catch
                {
                }
                if (CheckValue == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Chooses a language, then sets every caption. Chinese captions are literals, and English
        /// captions are the control texts snapshotted by DupString.
        /// </summary>
        public void DlssGLOMui(string SingleUI)
        {
            // The snapshot must come before any assignment below. Because it is taken on every
            // call, the English branch restores whatever texts the controls held when this call
            // began.
            DupString();
            string langeg = string.Empty;
            string cultureName = CultureInfo.CurrentCulture.Name;
            // Only these two exact culture names select Chinese; any other zh culture name gets
            // English.
            if (cultureName == "zh-TW" || cultureName == "zh-CHT")
            {
                langeg = "繁體中文";
            }
            else
            {
                langeg = "English (US)";
            }
            // With CalveNexMode set, SingleUI overrides the culture; only the exact text 繁體中文
            // selects Chinese, and any other value falls to English.
            if (CalveNexMode)
            {
                langeg = SingleUI;
            }
            if (langeg == "繁體中文")
            {
                // CMMs is the suffix that DlssInfoChecker appends to MainCP when it falls back to
                // the compatibility match.
                CMMs = " (相容模式)";
                // MainCP is set as well so that later titles from DlssInfoChecker use the Chinese
                // caption.
                this.Text = MainCP = "DLSS 全局覆蓋模式";
                DLSSGOMTitlelinkLabel.Text = "DLSS 全局覆蓋模式";
                DLSSGOMTipsLink.Text = "DLSS 全局覆蓋模式允許您更新 DLSS 遊戲使用最新的 DLSS 模型";
                BrownPack.Text = LogPathSettings.Text = "瀏覽";
                UpdateDlssBtn.Text = "更新";
                RefreshBtn.Text = "重整";
                UndoBtn.Text = "重置";
                ShowDlssIndicator.Text = "顯示 DLSS 指標";
                ExitBtn.Text = "結束";
                SLOverrideMode.Text = "啟用 NVIDIA Streamline 覆蓋模式";
                dlssOverriddenByUser.Text = "強制在所有 DLSS 標題遊戲啟用 DLSS 覆蓋 (推薦)";
                EnableConsoleSL.Text = "啟用 Streamline 除錯模式";
                EnableConsoleNGX.Text = "啟用 NGX 記錄模式 (推薦)";
                debugModeGP.Text = "除錯";
                LLConfigslb.Text = "除錯模式紀錄等級";
                LogFilePathBoxlb.Text =  "除錯模式紀錄路徑";
                DLSSlibLL.Text = "DLSS 資料庫位置";
                NGXUpdatedBtn.Text = "從服務器下載";
            }
            else
            {
                // Resets the suffix to CMM and copies each snapshot field back to its control.
                CMMs = CMM;
                this.Text = MainCP = DlssTitle;
                DLSSGOMTitlelinkLabel.Text = DlssTips;
                DLSSGOMTipsLink.Text = DLSSGOMTipsLinK;
                BrownPack.Text = LogPathSettings.Text = DlssBrw;
                UpdateDlssBtn.Text = Updbtn;
                RefreshBtn.Text = Syncbtn;
                UndoBtn.Text = Undobtn;
                ShowDlssIndicator.Text = ShowDlssindicator;
                ExitBtn.Text = Exitcn;
                SLOverrideMode.Text = SlSDK;
                dlssOverriddenByUser.Text = dlssOverriddenByUserLn;
                EnableConsoleSL.Text = EnableConsoleSLKn;
                EnableConsoleNGX.Text = EnableConsoleNGXKn;
                debugModeGP.Text = debugModeGPKn;
                LLConfigslb.Text = LLConfigslbKn;
                LogFilePathBoxlb.Text = LogFilePathBoxlbKn;
                DLSSlibLL.Text = DLSSlibLLKn;
                NGXUpdatedBtn.Text = NGXUpdatedBtnKn;
            }
        }
        /// <summary>
        /// Copies the current caption of every localized control into its field, and resets CMMs to
        /// CMM. DlssTitle and DlssTips both take the form's Text, so the English branch of
        /// DlssGLOMui gives the title link label the form caption.
        /// </summary>
        public void DupString()
        {
            CMMs = CMM;
            DlssTitle = MainCP = this.Text;
            DlssTips = this.Text;
            DLSSGOMTipsLinK = DLSSGOMTipsLink.Text;
            DlssBrw = BrownPack.Text;
            Updbtn = UpdateDlssBtn.Text;
            Syncbtn = RefreshBtn.Text;
            Undobtn = UndoBtn.Text;
            ShowDlssindicator = ShowDlssIndicator.Text;
            Exitcn = ExitBtn.Text;
            SlSDK = SLOverrideMode.Text;
            dlssOverriddenByUserLn = dlssOverriddenByUser.Text;
            EnableConsoleSLKn = EnableConsoleSL.Text;
            EnableConsoleNGXKn = EnableConsoleNGX.Text;
            debugModeGPKn = debugModeGP.Text;
            LLConfigslbKn = LLConfigslb.Text;
            LogFilePathBoxlbKn = LogFilePathBoxlb.Text;
            DLSSlibLLKn = DLSSlibLL.Text;
            NGXUpdatedBtnKn = NGXUpdatedBtn.Text;
        }
        /// <summary>
        /// Disposes the designer component container only when disposing is true and the container
        /// exists, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
