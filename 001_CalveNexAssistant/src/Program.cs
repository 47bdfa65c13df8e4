/*
 * Entry point that picks one of two windows from the command line. An --open-dir-<path> argument
 * that names an existing file opens ANFileInfo for that file, with no administrator check and no
 * single-instance check. Otherwise an administrator process refreshes the context-menu command,
 * records its own path under HKLM\SOFTWARE\CalveNex and runs the CalveNexAssistant form. A
 * non-administrator process instead starts the same executable again with the runas verb and then
 * returns. Both of these branches do nothing when RunningInstance finds another copy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Globalization;

namespace CalveNexAssistant
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Each argument becomes one "Argument=" line in a TextBox that is never displayed, so
            // the arguments can be scanned line by line.
            TextBox ArgumentBox = new TextBox();
            foreach (string Argument in args)
            {

                ArgumentBox.AppendText("Argument=" + Argument + "\r\n");
            }

            bool LP1 = false;
            string Lobble1Arg = string.Empty;
            for (int l = 0; l < ArgumentBox.Lines.Length; l++)
            {
                // The test lowercases the line. When several arguments match, the last one wins,
                // because each match overwrites Lobble1Arg.
                if (ArgumentBox.Lines[l].ToString().ToLower().Contains("argument=--open-dir-"))
                {
                    LP1 = true;
                    // For example, the line Argument=--open-dir-"C:\a b.exe" becomes C:\a b.exe
                    // after this replacement and the quote removal below.
                    Lobble1Arg = ArgumentBox.Lines[l].ToString().Replace("Argument=--open-dir-", String.Empty);
                    Lobble1Arg = Lobble1Arg.Replace("\"", String.Empty);
                }
            }

            if (LP1)
            {
                // A missing file shows an error and then drops into the normal administrator
                // branch instead of ending the program.
                if (!System.IO.File.Exists(Lobble1Arg))
                {
                    MessageBox.Show("The input file does not exist.\r\nFile Path: " + Lobble1Arg, "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    LP1 = false;
                }
            }

            if (LP1)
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

                Application.Run(new ANFileInfo(Lobble1Arg, UITransSwitch));
            }
            else
            {

                var identity = WindowsIdentity.GetCurrent();
                var principal = new WindowsPrincipal(identity);
                // Administrator rights are needed because the form and the helpers below write
                // under HKLM and HKCR.
                if (principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    // A second copy ends quietly here, without showing a form.
                    if (RunningInstance() == null)
                    {

                        // Both helpers run before the form is created, so the form constructor
                        // reads an already refreshed registry.
                        ConfigRightClick();
                        SetInstallRoot();

                        Application.Run(new CalveNexAssistant());
                    }
                }
                else
                {

                    if (RunningInstance() == null)
                    {
                        // With UseShellExecute true, the runas verb requests elevation for a new
                        // copy of this executable. This process then returns from Main.
                        ProcessStartInfo startInfo = new ProcessStartInfo()
                        {
                            UseShellExecute = true,

                            FileName = Application.ExecutablePath,

                            Verb = "runas"
                        };
                        try
                        {
                            Process.Start(startInfo);
                        }
                        catch (Exception ex)
                        {
                            // Refusing the elevation prompt throws from Process.Start, and the
                            // error text is shown here.
                            MessageBox.Show("This program must be started as a system administrator!\nError Message：" + ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the stored flag is 1, and rewrites Icon and command to the current
        /// executable path, so the menu entry follows the assistant if it has moved. It sets no
        /// caption value.
        /// </summary>
        public static void ConfigRightClick()
        {
            if (CalveNexInstallRightClickKey())
            {
                try
                {
                    Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("*\\shell\\Install with CalveNex").SetValue("Icon", "\"" + Application.ExecutablePath.Replace("\\", "\\\\") + "\"" + ",0", Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }

                try
                {
                    Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("*\\shell\\Install with CalveNex\\command").SetValue(string.Empty, "\"" + Application.ExecutablePath.Replace("\\", "\\\\") + "\"" + Properties.Resources.popini, Microsoft.Win32.RegistryValueKind.String);
                }
                catch
                {
                }
            }
        }

        public static void SetInstallRoot()
        {
            try
            {
                // The path is stored exactly as it is, with single backslashes, unlike the doubled
                // backslashes in the context-menu values.
                Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("CalveNexAssistantInstallRoot", Application.ExecutablePath, Microsoft.Win32.RegistryValueKind.String);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same rule as the form's CalveNexInstallRightClickKey: only a value that converts to 1
        /// gives true, and a missing key, a missing value or any other number gives false.
        /// </summary>
        public static bool CalveNexInstallRightClickKey()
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
                        RegValue = Convert.ToString(SettingVM.GetValue("CalveNexInstallRightClick"));
                    }
                    catch (Exception)
                    {

                    }


                    if (RegValue == string.Empty)
                    {
                        return false;
                    }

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
        /// Returns the first process with the same process name but a different Id, provided this
        /// assembly's location, with forward slashes turned into backslashes, equals the current
        /// process's main-module path. Otherwise it returns null, and Main treats null as meaning
        /// that no other copy is running.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);

            //Loop through the running processes in with the same name
            foreach (Process process in processes)
            {
                //Ignore the current process
                if (process.Id != current.Id)
                {
                    //Make sure that the process is running from the exe file.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == current.MainModule.FileName)
                    {
                        //Return the other process instance.
                        return process;
                    }
                }
            }
            //No other instance was found, return null.
            return null;
        }
    }
}
