using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// Entry point of CalveNex.exe. The launcher passes one argument that names the window to run:
    /// --mode-calvenex (or none), --open-dir-"file", --mode-sac, --mode-key or --mode-wd-control.
    /// Elevation and single instance are the launcher's checks, not this one's.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The arguments are parsed as the launcher parses its own: each one becomes an
            // "Argument=" line, the match ignores case, and the last matching line wins.
            TextBox ArgumentBox = new TextBox();
            foreach (string Argument in args)
            {
                ArgumentBox.AppendText("Argument=" + Argument + "\r\n");
            }

            string RunMode = "calvenex";
            string OpenFile = string.Empty;
            for (int l = 0; l < ArgumentBox.Lines.Length; l++)
            {
                if (ArgumentBox.Lines[l].ToString().ToLower().Contains("argument=--open-dir-"))
                {
                    RunMode = "calvenex";
                    // Replace is case-sensitive and all quotes are stripped, as in the launcher.
                    OpenFile = ArgumentBox.Lines[l].ToString().Replace("Argument=--open-dir-", String.Empty);
                    OpenFile = OpenFile.Replace("\"", String.Empty);
                }
                else if (ArgumentBox.Lines[l].ToString().ToLower().Contains("argument=--mode-calvenex"))
                {
                    RunMode = "calvenex";
                    OpenFile = string.Empty;
                }
                else if (ArgumentBox.Lines[l].ToString().ToLower().Contains("argument=--mode-sac"))
                {
                    RunMode = "sac";
                }
                else if (ArgumentBox.Lines[l].ToString().ToLower().Contains("argument=--mode-key"))
                {
                    RunMode = "key";
                }
                else if (ArgumentBox.Lines[l].ToString().ToLower().Contains("argument=--mode-wd-control"))
                {
                    RunMode = "wd-control";
                }
            }

            if (RunMode == "calvenex")
            {
                // CalveNex reads UILanguage itself, and opens OpenFile at the end of its startup
                // when the file exists.
                Application.Run(new CalveNex(OpenFile));
                return;
            }

            // The standalone windows take the caption of the language menu item. A stored
            // UILanguage picks it, otherwise the UI culture does, as in the launcher.
            string UITransSwitch = string.Empty;
            string UILanguage = string.Empty;
            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (rk != null)
                {
                    UILanguage = Convert.ToString(rk.GetValue("UILanguage"));
                }
            }
            catch
            {
            }
            if (UILanguage == "CHT")
            {
                UITransSwitch = "繁體中文";
            }
            else if (UILanguage == "US")
            {
                UITransSwitch = "English (US)";
            }
            else
            {
                string userCurrentLanguage = CultureInfo.CurrentCulture.Name;
                if (userCurrentLanguage == "zh-TW" || userCurrentLanguage == "zh-CHT")
                {
                    UITransSwitch = "繁體中文";
                }
                else
                {
                    UITransSwitch = "English (US)";
                }
            }

            if (RunMode == "sac")
            {
                // Singlemode (last argument) runs without CalveNex and SetupControl; MinBox only
                // opens the form without starting a cleanup.
                Application.Run(new SACUtility(UITransSwitch, null, true, null, false, false, false, false, false, string.Empty, false, true));
            }
            else if (RunMode == "key")
            {
                Application.Run(new wuscnr(UITransSwitch, null, true));
            }
            else if (RunMode == "wd-control")
            {
                Application.Run(new Tamperbox2(UITransSwitch, true));
            }
        }
    }
}
