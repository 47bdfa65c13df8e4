using System.Diagnostics;

namespace CalveNex
{
    /// <summary>
    /// Ends the Windows session through Windows' own shutdown.exe, the way the other host tools
    /// (cmd.exe, sc.exe) are called.
    /// </summary>
    public class PCControl
    {
        /// <summary>
        /// Reboot runs "shutdown /r /t 0"; force adds /f, which closes running programs without
        /// asking them. A failure to start shutdown.exe is ignored, so nothing happens then.
        /// </summary>
        public void ExitWindows(RestartOptions mode, bool force)
        {
            string Arguments = string.Empty;
            if (mode == RestartOptions.Reboot)
            {
                Arguments = "/r /t 0";
            }
            if (force)
            {
                Arguments = Arguments + " /f";
            }
            try
            {
                Process p = new Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.FileName = @"C:\Windows\System32\shutdown.exe";
                p.StartInfo.Arguments = Arguments;
                p.Start();
                p.WaitForExit();
                p.Close();
            }
            catch { }
        }
    }
}
namespace CalveNex
{
    public enum RestartOptions
    {
        Reboot
    }
}
