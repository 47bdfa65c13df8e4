/*
 * Imports saved registry files through reg.exe, writes install details into HKLM, and handles
 * setup-form events that search driver packages, match GPU entries and enable or lock related
 * options. Each registry import runs a hidden cmd.exe and waits for it to exit, so imports happen
 * one after another. Several option checkbox handlers pass null arguments to
 * LegacyMode_CheckedChanged, so their option logic is recomputed in one place. The search actions
 * call ScanInf_Click, Lodinf_Click, SaveCCC/SaveCCC2 and SearchDriverProgram in a fixed order.
 * Selection handlers copy the chosen INF name and related index text into the form's text boxes.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CalveNex
{
    public partial class SetupControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs five reg.exe imports of .pcc files from the ProgramData config folder, then writes
        /// this form's install fields as string values under an HKLM install subkey. Each import
        /// has its own try block, so a missing file or failed launch does not stop the rest.
        /// Imports run in the order shown, so a value present in more than one file ends up with
        /// the content of the later file.
        /// </summary>
        public void SetRadeonValue()
        {
            /// Apply Command - Regedit Registry value ///
            try {
                // cmd.exe is started without a shell or window; WaitForExit blocks the UI thread
                // until reg.exe finishes, and this is what keeps the imports sequential.
                System.Diagnostics.Process SettingRegData = new System.Diagnostics.Process();
                SettingRegData.StartInfo.UseShellExecute = false;
                SettingRegData.StartInfo.CreateNoWindow = true;
                SettingRegData.StartInfo.RedirectStandardOutput = true;
                SettingRegData.StartInfo.RedirectStandardError = true;
                SettingRegData.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                SettingRegData.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"C:\\ProgramData\\AMDConfig\\UserRegData.pcc\"";
                SettingRegData.Start();
                SettingRegData.WaitForExit();
                SettingRegData.Close();
            } catch {

            }
            try {
                System.Diagnostics.Process SettingRegData = new System.Diagnostics.Process();
                SettingRegData.StartInfo.UseShellExecute = false;
                SettingRegData.StartInfo.CreateNoWindow = true;
                SettingRegData.StartInfo.RedirectStandardOutput = true;
                SettingRegData.StartInfo.RedirectStandardError = true;
                SettingRegData.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                SettingRegData.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"C:\\ProgramData\\AMDConfig\\CNRegData.pcc\"";
                SettingRegData.Start();
                SettingRegData.WaitForExit();
                SettingRegData.Close();
            } catch {

            }
            try {
                System.Diagnostics.Process SettingRegData = new System.Diagnostics.Process();
                SettingRegData.StartInfo.UseShellExecute = false;
                SettingRegData.StartInfo.CreateNoWindow = true;
                SettingRegData.StartInfo.RedirectStandardOutput = true;
                SettingRegData.StartInfo.RedirectStandardError = true;
                SettingRegData.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                SettingRegData.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"C:\\ProgramData\\AMDConfig\\DVRRegData.pcc\"";
                SettingRegData.Start();
                SettingRegData.WaitForExit();
                SettingRegData.Close();
            } catch {

            }
            try {
                System.Diagnostics.Process SettingRegData = new System.Diagnostics.Process();
                SettingRegData.StartInfo.UseShellExecute = false;
                SettingRegData.StartInfo.CreateNoWindow = true;
                SettingRegData.StartInfo.RedirectStandardOutput = true;
                SettingRegData.StartInfo.RedirectStandardError = true;
                SettingRegData.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                SettingRegData.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"C:\\ProgramData\\AMDConfig\\ATIDVRRegData.pcc\"";
                SettingRegData.Start();
                SettingRegData.WaitForExit();
                SettingRegData.Close();
            } catch {

            }
            try {
                System.Diagnostics.Process SettingRegData = new System.Diagnostics.Process();
                SettingRegData.StartInfo.UseShellExecute = false;
                SettingRegData.StartInfo.CreateNoWindow = true;
                SettingRegData.StartInfo.RedirectStandardOutput = true;
                SettingRegData.StartInfo.RedirectStandardError = true;
                SettingRegData.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                SettingRegData.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"C:\\ProgramData\\AMDConfig\\VRRegData.pcc\"";
                SettingRegData.Start();
                SettingRegData.WaitForExit();
                SettingRegData.Close();
            } catch {

            }
            /// Registry Setting ///
            try {
                // CreateSubKey opens the key if it exists or creates it. Writing under HKLM needs
                // an elevated process, and any failure here is swallowed by the empty catch.
                RegistryKey CNextLicense;
                CNextLicense = Registry.LocalMachine.CreateSubKey("SOFTWARE\\ATI Technologies\\Install\\CNext");
                // SetValue throws on a null value, so the first null field stops every later value
                // in this block from being written, and the catch hides it.
                CNextLicense.SetValue("VerMSI", VerMSI, RegistryValueKind.String);
                CNextLicense.SetValue("AdminUser", AdminUser, RegistryValueKind.String);
                CNextLicense.SetValue("WindowsBuild", WindowsBuild, RegistryValueKind.String);
                CNextLicense.SetValue("SysLanguageID", SysLanguageID, RegistryValueKind.String);
                CNextLicense.SetValue("ServicePackLvl", ServicePackLvl, RegistryValueKind.String);
                CNextLicense.SetValue("ServicePackMinor", ServicePackMinor, RegistryValueKind.String);
                CNextLicense.SetValue("WinNT", WinNT, RegistryValueKind.String);
                CNextLicense.SetValue("Win64", Win64, RegistryValueKind.String);
                CNextLicense.SetValue("InstallDir", InstallDir, RegistryValueKind.String);
                CNextLicense.SetValue("ProductLang", ProductLang, RegistryValueKind.String);
                CNextLicense.SetValue("ReplacedFiles", ReplacedFiles, RegistryValueKind.String);
                CNextLicense.SetValue("UILevel", UILevel, RegistryValueKind.String);
                CNextLicense.SetValue("LogonUser", LogonUser, RegistryValueKind.String);
                CNextLicense.SetValue("UserLangID", UserLangID, RegistryValueKind.String);
                CNextLicense.SetValue("SupportNET4", SupportNET4, RegistryValueKind.String);
                CNextLicense.SetValue("ProductName", ProductName_, RegistryValueKind.String);
                CNextLicense.SetValue("Location", Location_, RegistryValueKind.String);
                CNextLicense.SetValue("ProductCode", ProductCode, RegistryValueKind.String);
                CNextLicense.SetValue("InstallTime", InstallTime, RegistryValueKind.String);
                CNextLicense.SetValue("ComputerName", ComputerName, RegistryValueKind.String);
                CNextLicense.SetValue("RepairString", RepairString, RegistryValueKind.String);
                CNextLicense.SetValue("UninstallString", UninstallString, RegistryValueKind.String);
                CNextLicense.SetValue("ProductVersion", ProductVersion_, RegistryValueKind.String);
                CNextLicense.SetValue("UpgradeCode", UpgradeCode, RegistryValueKind.String);
                CNextLicense.SetValue("PackageCode", PackageCode, RegistryValueKind.String);
                CNextLicense.SetValue("OriginalDB", OriginalDB, RegistryValueKind.String);
                CNextLicense.SetValue("SourceDir", SourceDir, RegistryValueKind.String);
                CNextLicense.SetValue("RootDrive", RootDrive, RegistryValueKind.String);
                CNextLicense.SetValue("InstallDate", InstallDate, RegistryValueKind.String);
            } catch {

            }
        }

        /// <summary>
        /// SaveUWP runs before AppxCCCCheckedChanged only when the combo box holds real entries
        /// rather than the placeholder text, and it runs again after that call in every case.
        /// </summary>
        private void SearcherUWP_Click(object sender, System.EventArgs e)
        {
            if ((mirUWPCombox.Items.Count > 0) && (!(mirUWPCombox.Items.Contains("<Type of MSIX/APPX Package File>"))))
            {
                SaveUWP();
            }
            AppxCCCCheckedChanged();
            SaveUWP();
        }

        /// <summary>
        /// Same sequence as SearcherUWP_Click, but the check is made against the MSIXPack list
        /// instead of mirUWPCombox.
        /// </summary>
        private void SearcherUWPMain_Click(object sender, System.EventArgs e)
        {
            if ((MSIXPack.Items.Count > 0) && (!(MSIXPack.Items.Contains("<Type of MSIX/APPX Package File>"))))
            {
                SaveUWP();
            }
            AppxCCCCheckedChanged();
            SaveUWP();
        }

        private void disRadeonDTO_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Looks through device class subkeys 0000 to 0009 for a UserModeDListDriverName value and
        /// returns the first .inf file found in the driver folder two levels above that file, or an
        /// empty string if none is found. Convert.ToString(i) gives one digit here, so "000" plus i
        /// covers only ten subkeys.
        /// </summary>
        public string GetGPUPath()
        {
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    // Registry.GetValue returns null when the value is missing, and it also
                    // returns null when the key is missing, so absent devices fall through to the
                    // next index.
                    object RegValue = Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control"
                + "\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\000" + Convert.ToString(i), "UserModeDListDriverName", null);
                    string FilePath = string.Empty;
                    if (RegValue != null)
                    {
                        FilePath = RegValue.ToString();
                    }
                    if ((FilePath != String.Empty))
                    {
                        string Path = FilePath;
                        int j = 0;
                        // Walks back from the end of the string and cuts at the second backslash,
                        // which drops the file name and its parent folder. Example:
                        // "C:\A\B\C\d.dll" finds a backslash before "d.dll" (j=1), then one before
                        // "C" (j=2), and leaves "C:\A\B". Index 0 is never examined. With fewer
                        // than two backslashes the path is left whole, GetFiles throws, and
                        // ListGPUPath stays null.
                        for (int k = 1; k < Path.Length; k++)
                        {
                            if (Path.Substring(Path.Length - k, 1).ToString() == "\\")
                            {
                                j++;
                                if (j >= 2)
                                {
                                    Path = Path.Substring(0, Path.Length - k);
                                    break;
                                }
                            }
                        }
                        string[] ListGPUPath;
                        ListGPUPath = null;
                        /// One ///
                        try
                        {
                            // GetFiles searches only the top level of the folder, and the order of
                            // the returned files is not guaranteed, so "first" means whichever
                            // file the file system lists first.
                            ListGPUPath = Directory.GetFiles(Path, "*.inf");
                        }
                        catch
                        {

                        }
                        try
                        {
                            if (ListGPUPath != null)
                            {
                                if (ListGPUPath.Length != 0)
                                {
                                    for (int X = 0; (X < ListGPUPath.Length); X++)
                                    {
                                        if (File.Exists(ListGPUPath[X].ToString()))
                                        {
                                            return ListGPUPath[X].ToString();
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {

                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Despite its name, RegPath is written as the text of a temporary RegData.pcc file, so
        /// callers must pass complete registry-file content, not a path. The file is imported with
        /// reg.exe and then deleted.
        /// </summary>
        public void RegImport(string RegPath)
        {
            string regFile = Path.Combine(Path.GetTempPath(), "RegData.pcc");
            try
            {
                // If this write fails, the import below still runs, against whatever RegData.pcc
                // already exists in the temp folder, if any.
                System.IO.StreamWriter SetupExit = new System.IO.StreamWriter(regFile);
                SetupExit.Write(RegPath);
                SetupExit.Close();
            }
            catch
            {

            }
            try
            {
                System.Diagnostics.Process SettingRegData = new System.Diagnostics.Process();
                SettingRegData.StartInfo.UseShellExecute = false;
                SettingRegData.StartInfo.CreateNoWindow = true;
                SettingRegData.StartInfo.RedirectStandardOutput = true;
                SettingRegData.StartInfo.RedirectStandardError = true;
                SettingRegData.StartInfo.FileName = "C:\\Windows\\System32\\cmd.exe";
                SettingRegData.StartInfo.Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE import \"" + regFile + "\"";
                SettingRegData.Start();
                SettingRegData.WaitForExit();
                SettingRegData.Close();
            }
            catch
            {

            }
            // Removes the temp file whether or not the import succeeded. A failed delete is
            // ignored.
            if (File.Exists(regFile))
            {
                try
                {
                    File.Delete(regFile);
                }
                catch
                {

                }
            }
        }

        private void AutoULPSdis_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void AMDIPUSrv_CheckedChanged(object sender, System.EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void AMDIPUSrvWDF_CheckedChanged(object sender, System.EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void AMDIPUSrvMCDM_CheckedChanged(object sender, System.EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        /// AMDOpenCLFixed ///
        private void RBRon_Click(object sender, System.EventArgs e)
        {
            // Both buttons build AMDOpenCLFixed with the same arguments and differ only in calling
            // AutoEnSam or AutoDisSam.
            AMDOpenCLFixed RBRon = new AMDOpenCLFixed(this, false);
            RBRon.AutoEnSam();
        }

        private void RBROff_Click(object sender, System.EventArgs e)
        {
            AMDOpenCLFixed RBRon = new AMDOpenCLFixed(this, false);
            RBRon.AutoDisSam();
        }

        private void AMDPCIbusInstall_CheckedChanged(object sender, System.EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        private void DoNotamdPCIbus_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking this box forces the PCI bus install option off and locks it. Unchecking it
            // unlocks that option but does not restore its previous checked state.
            if (DoNotamdPCIbus.Checked)
            {
                AMDPCIbusInstall.Enabled = AMDPCIbusInstall.Checked = false;
            }
            else
            {
                AMDPCIbusInstall.Enabled = true;
            }
        }

        private void XE_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void Noise_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// Settings: Legacy Mode ///
        private void EnableLCM_CheckedChanged(object sender, System.EventArgs e)
        {
            LegacyMode_CheckedChanged(null, null);
        }

        /// <summary>
        /// Finds the first AMDTrack entry that contains the selected device name, ignoring case,
        /// and shows that entry's product name followed by its INF path. With no selection, each
        /// comparison throws inside the loop, Match stays empty, and the unknown-device text is
        /// shown.
        /// </summary>
        private void deviceList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string Match = string.Empty;
            if (AMDTrack.Items.Count > 0)
            {
                for (int i = 0; i < AMDTrack.Items.Count; i++)
                {
                    try
                    {
                        if (AMDTrack.Items[i].ToString().ToUpper().Contains(deviceList.SelectedItem.ToString().ToUpper()))
                        {
                            Match = AMDTrack.Items[i].ToString();
                            break;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            if (Match != string.Empty)
            {
                try
                {
                    GPUNameBox.Text = CalveNex.GetGPUDeviceProductName(driverClass(Match), false) + CalveNex.GetGPUDeviceInfPath(driverClass(Match), true);
                }
                catch
                {

                }
            }
            else
            {
                GPUNameBox.Text = "Unknown GPU Hardware Device";
            }
        }

        private void FastCleanChk_CheckedChanged(object sender, System.EventArgs e)
        {
            // Fast clean forces FModeRadeon on and locks it. Unchecking only unlocks it and leaves
            // it checked. CheckReset runs in both cases.
            if (FastCleanChk.Checked == true)
            {
                FModeRadeon.Enabled = false;
                FModeRadeon.Checked = true;
            }
            else
            {
                FModeRadeon.Enabled = true;
            }
            CheckReset();
        }

        private void ReSearcher_Click(object sender, System.EventArgs e)
        {
            // Reads the vertical scroll offset before the search and writes it back afterwards, so
            // the tab stays at the same place after the lists are reloaded.
            int ScaleScroll = HomeTab.AutoScrollPosition.Y;
            AutoSearch_Click(null, null);
            HomeTab.AutoScrollPosition = new Point(0, ScaleScroll);
        }

        private void GPUNameBox_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void DriverPackageINFFile_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void RadeonVer_TextChanged(object sender, System.EventArgs e)
        {
        }

        /////////////// Fast Search 1 ////////////////
        private void AutoSearch_Click(object sender, System.EventArgs e)
        {
            // The INF scan and load run first. The SaveCCC calls are guarded by item counts before
            // SearchDriverProgram(false) and run unconditionally after it, so lists filled by the
            // search are also saved.
            ScanInf_Click(null, null);
            Lodinf_Click(null, null);
            if (CCCListFolder.Items.Count > 0)
            {
                SaveCCC();
            }
            if (CCCListFolder2.Items.Count > 0)
            {
                SaveCCC2();
            }
            SearchDriverProgram(false);
            SaveCCC();
            SaveCCC2();
        }

        /// <summary>
        /// Does the same work as AutoSearch_Click, but can be called directly without event
        /// arguments.
        /// </summary>
        private void AutoSearch_Run()
        {
            ScanInf_Click(null, null);
            Lodinf_Click(null, null);
            if (CCCListFolder.Items.Count > 0)
            {
                SaveCCC();
            }
            if (CCCListFolder2.Items.Count > 0)
            {
                SaveCCC2();
            }
            SearchDriverProgram(false);
            SaveCCC();
            SaveCCC2();
        }
        /////////////// Fast Search 1 ////////////////
        public string SetCCCinstall()
        {
            try
            {
                string CCCRead = String.Empty;
                RegistryKey RegCNext = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (RegCNext == null)
                {
                    return String.Empty;
                }
                try
                {
                    CCCRead = System.Convert.ToString(RegCNext.GetValue("CCCListFolder"));
                }
                catch (Exception)
                {
                    return String.Empty;
                }
                return CCCRead;
            }
            catch (Exception)
            {
            }
            return String.Empty;
        }

        /// <summary>
        /// Copies the selected INF name into DriverPackageINFFile, then shows in WindowsDisplay the
        /// part of the first CopyIndex entry that contains that name.
        /// </summary>
        private void InfFilesList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sfpath = string.Empty;
            try
            {
                sfpath = InfFilesListValue.SelectedItem.ToString();
            }
            catch
            {

            }
            DriverPackageINFFile.Text = sfpath;
            if (CopyIndex.Items.Count > 0)
            {
                try
                {
                    // The else branch clears WindowsDisplay for each non-matching entry before a
                    // match, so a later match still overwrites it. When nothing matches, the box
                    // ends up empty.
                    for (int i = 0; i < CopyIndex.Items.Count; i++)
                    {
                        if (CopyIndex.Items[i].ToString().Contains(InfFilesListValue.SelectedItem.ToString()))
                        {
                            // The text is cut at the name length plus 12 from the start of the
                            // entry, whatever the name's position in it. Example: "a.inf" has
                            // length 5, so the cut is at 17. If the entry is 17 characters or
                            // shorter, the display keeps its previous text.
                            int CutLength = InfFilesListValue.SelectedItem.ToString().Length + 12;
                            if (CutLength < CopyIndex.Items[i].ToString().Length)
                            {
                                WindowsDisplay.Text = CopyIndex.Items[i].ToString().Substring(CutLength);
                            }
                            break;
                        }
                        else
                        {
                            WindowsDisplay.Clear();
                        }
                    }
                }
                catch
                {
                    // An exception, such as a null SelectedItem, clears the display instead of
                    // leaving stale text.
                    WindowsDisplay.Clear();
                }
            }
            else
            {
                WindowsDisplay.Clear();
            }
            // Runs after the INF change so the option controls are recomputed for the new
            // selection.
            LegacyMode_CheckedChanged(null, null);
        }

        private void Lodinfcb_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void INFPath_TextChanged(object sender, MouseEventArgs e)
        {
        }

        private void AMDPreviewDrivers2_Click(object sender, System.EventArgs e)
        {
            // Both Setup.exe and the WT6A_INF folder for displayPathOut2 must exist under
            // CustomInstallerPath before an INF is even considered.
            if (System.IO.File.Exists(CustomInstallerPath.Text + "\\Setup.exe")
                && System.IO.Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF"))
            {
                string driverInfPath = string.Empty;
                try
                {
                    // Throws when nothing is selected in InfFilesListValue2. driverInfPath then
                    // stays empty, File.Exists fails, and the error message is shown.
                    driverInfPath = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString();
                }
                catch
                {

                }
                // CheckGPUDriverRequire derives a folder name from the INF file, and that folder
                // must exist under WT6A_INF. The same name is passed to AMDMixer, which opens
                // modally with the setup path, displayPathOut2 and the button text.
                if (System.IO.File.Exists(driverInfPath) &&
                System.IO.Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(driverInfPath)))
                {
                    AMDMixer AMDPreview = new AMDMixer(this, CustomInstallerPath.Text + "\\Setup.exe", CheckGPUDriverRequire(driverInfPath), displayPathOut2, AMDPreviewDrivers2.Text);
                    AMDPreview.ShowDialog();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Oops~~ AMD Radeon Software installer file does not exist.", "AMD Radeon Software installer",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Oops~~ AMD Radeon Software installer file does not exist.", "AMD Radeon Software installer",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Disables PrfApply and SetupButton while InstallProfileDynac runs. When Start is false
        /// the profile is always installed. When Start is true it is installed only if AutoProfile
        /// is checked.
        /// </summary>
        public void AutoStartup(bool Start)
        {
            PrfApply.Enabled = SetupButton.Enabled = false;
            if (!(Start == true && AutoProfile.Checked == false))
            {
                InstallProfileDynac();
            }
            PrfApply.Enabled = SetupButton.Enabled = true;
        }
    }
}
