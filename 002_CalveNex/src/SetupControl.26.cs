using CalveNex.Setups;
using CalveNex.Wizards;
using Microsoft.Win32;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using static CalveNex.Helper;
using static CalveNex.Setups.AnDrive;
using static CalveNex.Setups.AnService;
using static CalveNex.Setups.CalveNexClient;
using static CalveNex.Setups.CalveNexMonitor;
using static CalveNex.Setups.CalveNexServer;
using static CalveNex.Setups.CalveNexYarp;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Static, so every SetupControl instance shares this one lock and their file operations
        /// never overlap.
        /// </summary>
        static object FilesLock = new object();
    }
}
