using System.Diagnostics;
using System.IO;

namespace CalveNex
{
    /// <summary>
    /// Holds the 7-Zip program chosen at start (CalveNex.App7z) and tells whether it is running.
    /// </summary>
    public class CommonDyn
    {
        private string App7z = string.Empty;

        public void LoadSettings(string app7zPath)
        {
            this.App7z = app7zPath ?? string.Empty;
        }

        /// <summary>
        /// True while a process with the 7-Zip program's name (7z for 7z.exe) runs. GetProcessesByName
        /// expects the name without ".exe", so the extension is stripped first. An empty path, or
        /// any failure, gives false.
        /// </summary>
        public bool Check7ZipRun()
        {
            string fileName = string.Empty;
            try
            { fileName = Path.GetFileNameWithoutExtension(App7z); }
            catch { }

            if (fileName != string.Empty)
            {
                try
                {
                    if (Process.GetProcessesByName(fileName).Length > 0)
                    {
                        return true;
                    }
                }
                catch { }
            }
            return false;
        }
    }
}
