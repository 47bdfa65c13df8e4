using Microsoft.Win32;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;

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
