/*
 * Builds the launcher window, which starts the CalveNex executable with one mode argument per link
 * and stores two checkbox settings as DWORD values under HKLM\SOFTWARE\CalveNex. Every launch
 * handler follows the same steps: it resolves the executable through SetCalveNexRoot, refuses to
 * start while any process named CalveNex is running, and closes the form only when Start did not
 * throw and AutoExit is checked. The constructor localizes the captions first and then restores
 * both checkboxes from the registry, and restoring them can raise their CheckedChanged handlers.
 * The Super Command Line link hides this window while a modal SCL dialog runs, passing this form
 * and a language label to it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.ServiceProcess;
using System.Globalization;

namespace CalveNexAssistant
{
    public partial class CalveNexAssistant : Form
    {

        /// <summary>
        /// Main window of the launcher. Each link starts the main tool with one mode argument, and
        /// the checkboxes read and write settings under HKLM\SOFTWARE\CalveNex.
        /// </summary>
        public CalveNexAssistant()
        {
            // This must run first, because ConfigUILang and the Checked assignments below use
            // controls that it creates.
            InitializeComponent();
            // Captions change only for the zh-TW and zh-CHT cultures; every other culture keeps
            // the English designer text.
            ConfigUILang();

            // InitializeComponent leaves both checkboxes unchecked, so assigning true raises
            // AutoExit_CheckedChanged, which writes the same value 1 back, while assigning false
            // raises no event.
            AutoExit.Checked = SetAutoExit();
            // Setting Checked fires CalveNexInstallRightClick_CheckedChanged. A stored 1 rewrites
            // the context-menu entry, and anything else deletes the entry tree.
            CalveNexInstallRightClick.Checked = CalveNexInstallRightClickKey();
        }

        /// <summary>
        /// Starts the tool in its default mode. Nothing happens when the executable path from
        /// SetCalveNexRoot does not exist.
        /// </summary>
        private void CalveNexRun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // SetCalveNexRoot already falls back to CalveNex.exe beside this program, so this
            // check fails only when neither path exists, and in that case the click does nothing
            // and shows no message.
            if (System.IO.File.Exists(SetCalveNexRoot()))
            {
                // ExecuteStatus becomes true only when Start returns without throwing, and it
                // alone decides the auto-close below. ExecuteCondition blocks the launch while the
                // tool is running.
                bool ExecuteStatus = false;
                bool ExecuteCondition = true;

                try
                {
                    // Any process named CalveNex blocks the launch, wherever it was started from.
                    // If listing the processes throws, the empty catch leaves ExecuteCondition
                    // true and the launch goes ahead.
                    if (Process.GetProcessesByName("CalveNex").Length > 0)
                    {
                        ExecuteCondition = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { }

                if (ExecuteCondition)
                {
                    Process NewProcess = new Process();
                    // Process.Start accepts the redirect flags below only when UseShellExecute is
                    // false.
                    NewProcess.StartInfo.UseShellExecute = false;
                    NewProcess.StartInfo.CreateNoWindow = true;
                    NewProcess.StartInfo.RedirectStandardOutput = true;
                    NewProcess.StartInfo.RedirectStandardError = true;
                    NewProcess.StartInfo.FileName = SetCalveNexRoot();
                    NewProcess.StartInfo.Arguments = " --mode-calvenex";
                    try
                    {
                        // A failed start is swallowed. The user sees no message, and the form
                        // stays open because ExecuteStatus stays false.
                        NewProcess.Start();
                        ExecuteStatus = true;
                    }
                    catch
                    {
                        ExecuteStatus = false;
                    }

                }


                // This form is the one Program.Main passes to Application.Run, so closing it ends
                // the assistant once the child process has started.
                if (AutoExit.Checked && ExecuteStatus)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Same flow as CalveNexRun_LinkClicked, passing --mode-key.
        /// </summary>
        private void KeyModeRun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (System.IO.File.Exists(SetCalveNexRoot()))
            {
                bool ExecuteStatus = false;
                bool ExecuteCondition = true;

                try
                {
                    if (Process.GetProcessesByName("CalveNex").Length > 0)
                    {
                        ExecuteCondition = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { }

                if (ExecuteCondition)
                {
                    Process NewProcess = new Process();
                    NewProcess.StartInfo.UseShellExecute = false;
                    NewProcess.StartInfo.CreateNoWindow = true;
                    NewProcess.StartInfo.RedirectStandardOutput = true;
                    NewProcess.StartInfo.RedirectStandardError = true;
                    NewProcess.StartInfo.FileName = SetCalveNexRoot();
                    // This argument is the only difference from CalveNexRun_LinkClicked, so a
                    // change to the shared flow has to be repeated in each launch handler.
                    NewProcess.StartInfo.Arguments = " --mode-key";
                    try
                    {
                        NewProcess.Start();
                        ExecuteStatus = true;
                    }
                    catch
                    {
                        ExecuteStatus = false;
                    }
                }


                if (AutoExit.Checked && ExecuteStatus)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Same flow as CalveNexRun_LinkClicked, passing --mode-sac.
        /// </summary>
        private void SACRun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (System.IO.File.Exists(SetCalveNexRoot()))
            {
                bool ExecuteStatus = false;
                bool ExecuteCondition = true;

                try
                {
                    if (Process.GetProcessesByName("CalveNex").Length > 0)
                    {
                        ExecuteCondition = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { }

                if (ExecuteCondition)
                {
                    Process NewProcess = new Process();
                    NewProcess.StartInfo.UseShellExecute = false;
                    NewProcess.StartInfo.CreateNoWindow = true;
                    NewProcess.StartInfo.RedirectStandardOutput = true;
                    NewProcess.StartInfo.RedirectStandardError = true;
                    NewProcess.StartInfo.FileName = SetCalveNexRoot();
                    // Apart from this argument, the check, start and auto-close steps match the
                    // other launch handlers.
                    NewProcess.StartInfo.Arguments = " --mode-sac";
                    try
                    {
                        NewProcess.Start();
                        ExecuteStatus = true;
                    }
                    catch
                    {
                        ExecuteStatus = false;
                    }

                }


                if (AutoExit.Checked && ExecuteStatus)
                {
                    this.Close();
                }
            }

        }

        /// <summary>
        /// Asks the user for a file and starts the tool with --open-dir- followed by the quoted
        /// path. It uses the same running-process guard and auto-close rule as the other links, but
        /// it starts nothing when the dialog is cancelled.
        /// </summary>
        private void OpenFileDir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            if (System.IO.File.Exists(SetCalveNexRoot()))
            {
                bool ExecuteStatus = false;
                bool ExecuteCondition = true;

                try
                {
                    if (Process.GetProcessesByName("CalveNex").Length > 0)
                    {
                        ExecuteCondition = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { }

                if (ExecuteCondition)
                {
                    // The form is disabled while the file dialog is open and re-enabled
                    // afterwards, on both the OK path and the cancel path.
                    this.Enabled = false;
                    // The pattern part of the filter is *.*, so any file can be picked even though
                    // the description names executables.
                    AMDOpenBox.Filter = "AMD Software / NVIDIA GeForce Game Ready (Studio) driver executable file (*.exe)|*.*";
                    AMDOpenBox.Title = "Please select an AMD Software / NVIDIA GeForce Game Ready (Studio) driver executable file.";

                    if (AMDOpenBox.ShowDialog() == DialogResult.OK)
                    {
                        Process NewProcess = new Process();
                        NewProcess.StartInfo.UseShellExecute = false;
                        NewProcess.StartInfo.CreateNoWindow = true;
                        NewProcess.StartInfo.RedirectStandardOutput = true;
                        NewProcess.StartInfo.RedirectStandardError = true;
                        NewProcess.StartInfo.FileName = SetCalveNexRoot();
                        // For example, picking C:\Drivers\set up.exe gives the arguments
                        // --open-dir-"C:\Drivers\set up.exe". The quotes keep a path that contains
                        // spaces inside a single argument.
                        NewProcess.StartInfo.Arguments = " --open-dir-\"" + AMDOpenBox.FileName + "\"";
                        try
                        {
                            NewProcess.Start();
                            ExecuteStatus = true;
                        }
                        catch
                        {
                            ExecuteStatus = false;
                        }
                    }
                    this.Enabled = true;
                }


                // If the dialog is cancelled, ExecuteStatus stays false, so the form stays open
                // even when AutoExit is checked.
                if (AutoExit.Checked && ExecuteStatus)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Writes the checkbox state to the DWORD AutoExitAssit under HKLM\SOFTWARE\CalveNex, as 1
        /// when checked and 0 when not. CreateSubKey creates the key if it is missing. Any failure,
        /// such as lacking rights to HKLM, is ignored, so the setting is then simply not saved.
        /// </summary>
        private void AutoExit_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoExit.Checked)
            {
                try
                {
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("AutoExitAssit", 1, Microsoft.Win32.RegistryValueKind.DWord);
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("AutoExitAssit", 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Returns true only when AutoExitAssit converts to the integer 1. A missing key returns
        /// false at once. A missing value becomes an empty string, Convert.ToInt32 throws on it,
        /// RegD stays -1, and the result is false. The text "1" gives true, while "2" or "yes" give
        /// false.
        /// </summary>
        public bool SetAutoExit()
        {
            try
            {
                string RegValue = String.Empty;
                // OpenSubKey opens the key read-only and returns null when the key does not exist.
                // That null is handled by the branch below.
                Microsoft.Win32.RegistryKey SettingVM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (SettingVM == null)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        RegValue = Convert.ToString(SettingVM.GetValue("AutoExitAssit"));
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    // RegD starts at -1 so that a failed conversion can never match 1.
                    int RegD = -1;
                    try
                    {
                        RegD = Convert.ToInt32(RegValue);
                    }
                    catch { }

                    if (RegD == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Resolves the tool executable. The registry value CalveNexInstallRoot is used only if that
        /// file exists, otherwise the method falls back to CalveNex.exe next to this program.
        /// </summary>
        public string SetCalveNexRoot()
        {
            // Example: with StartupPath C:\Tools, the fallback is C:\Tools\CalveNex.exe.
            string DefaultInstallRoot = Application.StartupPath + "\\CalveNex.exe";
            string RegValue = String.Empty;
            try
            {
                Microsoft.Win32.RegistryKey SettingVM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (SettingVM == null)
                {
                    return DefaultInstallRoot;
                }
                else
                {
                    try
                    {
                        RegValue = Convert.ToString(SettingVM.GetValue("CalveNexInstallRoot"));
                    }
                    catch (Exception)
                    {
                        return DefaultInstallRoot;
                    }

                    // File.Exists returns false for an empty string, so a missing
                    // CalveNexInstallRoot value also leads to the fallback path.
                    if (System.IO.File.Exists(RegValue))
                    {
                        return RegValue;
                    }
                    else
                    {
                        return DefaultInstallRoot;
                    }
                }
            }
            catch (Exception)
            {
                return DefaultInstallRoot;
            }
        }

        private void ExitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Adds or removes the "Install with CalveNex" entry for all file types (the * key under
        /// HKCR) and records the choice under HKLM.
        /// </summary>
        private void CalveNexInstallRightClick_CheckedChanged(object sender, EventArgs e)
        {
            if (CalveNexInstallRightClick.Checked)
            {
                try
                {
                    // The flag is written first. If that write fails, the HKCR writes below are
                    // still attempted.
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexInstallRightClick", 1, Microsoft.Win32.RegistryValueKind.DWord);
                }
                catch
                {
                }

                string UITransSwitch = string.Empty;
                // The culture name must match exactly. For example, zh-HK and zh-CN both get the
                // English caption.
                string userCurrentLanguage = CultureInfo.CurrentCulture.Name;
                if (userCurrentLanguage == "zh-TW" || userCurrentLanguage == "zh-CHT")
                {
                    UITransSwitch = "繁體中文";
                }
                else
                {
                    UITransSwitch = "English (US)";
                }

                if (UITransSwitch.Equals("繁體中文"))
                {
                    try
                    {
                        // The unnamed default value of the verb key holds the caption that the
                        // shell shows in the menu. The key name stays "Install with CalveNex" in
                        // both languages, and both the delete branch below and
                        // Program.ConfigRightClick rely on that name.
                        Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("*\\shell\\Install with CalveNex").SetValue(string.Empty, "使用 CalveNex 安裝", Microsoft.Win32.RegistryValueKind.String);
                    }
                    catch
                    {
                    }

                }
                else
                {
                    try
                    {
                        Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("*\\shell\\Install with CalveNex").SetValue(string.Empty, "Install with CalveNex", Microsoft.Win32.RegistryValueKind.String);
                    }
                    catch
                    {
                    }

                }

                try
                {
                    // The Icon value is this assistant's own path in quotes, followed by icon
                    // index 0, with every backslash doubled. For example, C:\Tools\A.exe is stored
                    // as "C:\\Tools\\A.exe",0.
                    Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("*\\shell\\Install with CalveNex").SetValue("Icon", "\"" + System.Windows.Forms.Application.ExecutablePath.Replace("\\", "\\\\") + "\"" + ",0", Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }

                try
                {
                    // The menu command runs this assistant, not CalveNex: the same
                    // doubled-backslash quoted path, followed by the text of the popini resource.
                    Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("*\\shell\\Install with CalveNex\\command").SetValue(string.Empty, "\"" + System.Windows.Forms.Application.ExecutablePath.Replace("\\", "\\\\") + "\"" + Properties.Resources.popini, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // The flag is stored as 0 before the verb key is removed, so the next start of
                    // Program.Main skips ConfigRightClick.
                    Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexInstallRightClick", 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
                catch { }

                string FullPathKeyToDelete = "*\\shell\\Install with CalveNex";
                // DeleteRegistryFolder removes the verb key together with its command subkey.
                // Errors, including a key that is already gone, are swallowed there.
                DeleteRegistryFolder(Microsoft.Win32.RegistryHive.ClassesRoot, FullPathKeyToDelete);


            }
        }

        /// <summary>
        /// Returns true only when CalveNexInstallRightClick parses to 1. An empty or missing value
        /// gives false. This mirrors Program.CalveNexInstallRightClickKey.
        /// </summary>
        public bool CalveNexInstallRightClickKey()
        {
            try
            {
                string RegValue = string.Empty;
                Microsoft.Win32.RegistryKey SettingVM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (SettingVM == null)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        // GetValue returns null when the value is missing, and Convert.ToString
                        // turns that null into an empty string, which the check below catches.
                        RegValue = Convert.ToString(SettingVM.GetValue("CalveNexInstallRightClick"));
                    }
                    catch (Exception)
                    {

                    }


                    if (RegValue == string.Empty)
                    {
                        return false;
                    }

                    // RegD starts at 0 here, so non-numeric text converts to nothing and the
                    // method returns false.
                    int RegD = 0;
                    try
                    {
                        RegD = Convert.ToInt32(RegValue);
                    }
                    catch { }

                    if (RegD == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the designer's English captions with Traditional Chinese ones when
        /// CurrentCulture.Name is zh-TW or zh-CHT, and changes nothing for any other culture. The
        /// choice follows CurrentCulture, the format culture, rather than CurrentUICulture.
        /// </summary>
        public void ConfigUILang()
        {
            string UITransSwitch = string.Empty;

            string userCurrentLanguage = CultureInfo.CurrentCulture.Name;
            if (userCurrentLanguage == "zh-TW" || userCurrentLanguage == "zh-CHT")
            {
                UITransSwitch = "繁體中文";
            }
            else
            {
                UITransSwitch = "English (US)";
            }

            if (UITransSwitch.Equals("繁體中文"))
            {
                this.Text = "CalveNex 啟動小幫手";
                PartGp.Text = "啟動參數";
                CalveNexRun.Text = "(預設) 啟動 CalveNex | 參數: --mode-calvenex";
                KeyModeRun.Text = "直接啟動 Windows Key-Point | 參數: --mode-key";
                SACRun.Text = "直接啟動進階清理公用程式 | 參數: --mode-sac";
                OpenFileDir.Text = "開啟檔案並使用 CalveNex 安裝 | 參數: --open-dir-<File Path>";
                CalveNexInstallRightClick.Text = "在右鍵選單中新增使用 CalveNex 安裝";
                AutoExit.Text = "自動結束 CalveNex 啟動小幫手";
                ExitBtn.Text = "結束";
                SCLauncher.Text = "執行超級命令列啟動器";
                WDCCLink.Text = "啟動 Microsoft Defender 防毒功能控制中心| 參數: --mode-wd-control";

            }
        }

        /// <summary>
        /// Opens the chosen hive through the 64-bit registry view and deletes the named key with
        /// all of its subkeys. Every exception is ignored, including the one thrown when the key
        /// does not exist.
        /// </summary>
        public static void DeleteRegistryFolder(Microsoft.Win32.RegistryHive registryHive, string fullPathKeyToDelete)
        {
            try
            {
                using (Microsoft.Win32.RegistryKey baseKey =
                    Microsoft.Win32.RegistryKey.OpenBaseKey(registryHive, Microsoft.Win32.RegistryView.Registry64))
                {
                    baseKey.DeleteSubKeyTree(fullPathKeyToDelete);
                }
            }
            catch { }
        }

        /// <summary>
        /// Hides this form and its taskbar button, then opens the SCL dialog modally with this form
        /// and the language label. The handler continues only after that dialog closes, and nothing
        /// in it shows the form again.
        /// </summary>
        private void SCLauncher_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string UITransSwitch = string.Empty;

            string userCurrentLanguage = CultureInfo.CurrentCulture.Name;
            if (userCurrentLanguage == "zh-TW" || userCurrentLanguage == "zh-CHT")
            {
                UITransSwitch = "繁體中文";
            }
            else
            {
                UITransSwitch = "English (US)";
            }

            AMDEasyGoUI_Hide();
            SCL GoNext = new SCL(this, UITransSwitch);
            GoNext.ShowDialog();

        }

        /// <summary>
        /// Reverses AMDEasyGoUI_Hide: it restores the taskbar button and then shows and focuses the
        /// form. It is public, so code that holds this instance can call it.
        /// </summary>
        public void AMDEasyGoUI_Default()
        {
            this.ShowInTaskbar = true;
            this.Show();
            this.Focus();
        }

        public void AMDEasyGoUI_Hide()
        {
            // The window is hidden first, and then the taskbar button is cleared, so nothing of
            // the form stays visible while another dialog is shown.
            this.Hide();
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Same flow as CalveNexRun_LinkClicked, passing --mode-wd-control.
        /// </summary>
        private void WDCCLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (System.IO.File.Exists(SetCalveNexRoot()))
            {
                bool ExecuteStatus = false;
                bool ExecuteCondition = true;

                try
                {
                    if (Process.GetProcessesByName("CalveNex").Length > 0)
                    {
                        ExecuteCondition = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { }

                if (ExecuteCondition)
                {
                    Process NewProcess = new Process();
                    NewProcess.StartInfo.UseShellExecute = false;
                    NewProcess.StartInfo.CreateNoWindow = true;
                    NewProcess.StartInfo.RedirectStandardOutput = true;
                    NewProcess.StartInfo.RedirectStandardError = true;
                    NewProcess.StartInfo.FileName = SetCalveNexRoot();
                    // Apart from this argument, the check, start and auto-close steps match
                    // CalveNexRun_LinkClicked.
                    NewProcess.StartInfo.Arguments = " --mode-wd-control";
                    try
                    {
                        NewProcess.Start();
                        ExecuteStatus = true;
                    }
                    catch
                    {
                        ExecuteStatus = false;
                    }

                }


                if (AutoExit.Checked && ExecuteStatus)
                {
                    this.Close();
                }
            }
        }

    }
}
