/*
 * RestoreDrv puts original .inf files back in place under
 * CustomInstallerPath.Text\Packages\Drivers, using their .inf_bak backups. It handles two driver
 * folders, named by the fields displayPathOut and displayPathOut2, and five components inside each
 * folder's WT6A_INF subfolder. Every path is built when the method runs, so the text box and both
 * fields must hold their final values before it is called. The method returns nothing and reports
 * nothing, so a caller cannot tell which components were restored.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Forms;
using static System.Environment;
using static System.Windows.Forms.Application;
using static System.Windows.Forms.SystemInformation;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        // ========================== START DRIVER ================================
        void RestoreDrv()

        {
            // Each component's backup is copied over its .inf (overwrite on), and the backup is
            // deleted in the same try only after that copy worked, so a locked or read-only .inf
            // keeps its .inf_bak for the next restore. Every component has its own try so that one
            // missing or locked file does not stop the remaining ones. A missing .inf_bak makes
            // File.Copy throw, and that is caught here.
            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdafd\\amdafd.inf_bak"); }
            catch { }

            // Paths follow one pattern: with CustomInstallerPath.Text "D:\Inst" and displayPathOut
            // "X", this line copies D:\Inst\Packages\Drivers\X\WT6A_INF\amdfendr\amdfendr.inf_bak
            // onto amdfendr.inf in the same folder. Any new component needs the same folder, file
            // name and suffix in all four places on its line.
            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfendr\\amdfendr.inf_bak"); }
            catch { }

            // The folder name amdpcibridge differs from the file name amdpcibridgeextension, so a
            // change here must keep both parts of each path, unlike the other components.
            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf_bak"); }
            catch { }

            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdxe\\amdxe.inf_bak"); }
            catch { }

            // The uppercase AMDFDANS file name still matches a lowercase file on disk, because
            // Windows path lookups are case-insensitive by default.
            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf_bak"); }
            catch { }


            // The same five components are restored again under displayPathOut2. If both fields
            // hold the same folder, the first group has already deleted each .inf_bak. Every copy
            // below then throws and is caught, so this group changes nothing.
            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdafd\\amdafd.inf_bak"); }
            catch { }

            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfendr\\amdfendr.inf_bak"); }
            catch { }

            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdpcibridge\\amdpcibridgeextension.inf_bak"); }
            catch { }

            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdxe\\amdxe.inf_bak"); }
            catch { }

            // This is the last step. Any exception here is dropped like the others, so the method
            // always ends normally.
            try { File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf_bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf", true); File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\amdfdans\\AMDFDANS.inf_bak"); }
            catch { }
        }
    }
}
