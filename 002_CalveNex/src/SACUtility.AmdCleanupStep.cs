using System;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SACUtility : Form
    {
        /// <summary>
        /// Step 6 of the AMD cleanup: the AMD registry leftovers go first (the CNext component
        /// records, the Noise Suppression start entries, the Crash Defender and External Events
        /// service keys), then AMDCleanupTool either starts the vendor cleanup utility, whose
        /// timers set GPURemNum to -90 when it ends, or sets -90 at once when AMDClrTool is off.
        /// </summary>
        public void AMDCleanup()
        {
            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + "AMD Software: Cleaning AMD registry entries and services!" + "\r\n");
            AMDComponentsCleanup();
            AMDNoiseSuppressionCleanup();
            UninstallAMDServiceFromRegisterCommon();
            AMDCleanupTool(AMDClrTool);
        }
    }
}
