/*
 * Runs a tweak of AMD Radeon Software feature values one step per call, with TweakCount as the
 * step counter shared between calls. With PrsMode set, 21 of the counts from 0 to 97 each handle
 * one feature: its checkbox picks "true" or "false", written first under every numbered Class
 * subkey whose InfSection matches, then under HKLM and HKCU Software\AMD\CN, each write by a
 * hidden cmd.exe running REG ADD. Without PrsMode the counter jumps ahead and ConfigRadeonFeatures
 * runs once. Each call then increments TweakCount and shows it on ProgressStateUI and SetupButton.
 * At 100 it stops TweakAppTimer, restores the form and starts ProcessTimer and SyncProgress.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Media;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Holds no loop over the steps. All progress is kept in TweakCount between calls, so a
        /// caller must keep calling it until the finishing block runs. Anything else that changes
        /// TweakCount between two calls changes which step runs next.
        /// </summary>
        public void RadeonTweakProcess()
        {
            // CLOSEBtn is disabled on every call, idle counts included, and enabled again only in
            // the finishing block at 100. The close button therefore stays off for the whole run.
            CLOSEBtn.Enabled = false;
            // The caption is set again on every call. customTEXE gets BackupCustomLm back only
            // when the run ends, so any other text put there during the run is replaced at the
            // next call.
            customTEXE.Text = "Tweaking AMD Radeon Software Features...";

            // The header is logged only while the count is -1, that is, on a call made before step
            // 0. No step matches -1, so this call only logs and then moves the count to 0. Step
            // 0's work happens on the next call.
            if (TweakCount == -1)
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Radeon Software Features...\r\n");
            }

            // PrsMode picks between the per-feature sequence below and the short path in the else
            // branch. It is read again on every call, and the two paths use different step
            // numbers. Switching it in mid-run changes which counts do work from the next call on.
            if (PrsMode)
            {
                // Step 0 handles the Radeon overlay value. The subkey scan and every write happen
                // during this single call. In the worst case the call waits for 102 cmd.exe
                // processes: one per matching subkey for 0000 to 0099, plus the two
                // Software\AMD\CN writes.
                if (TweakCount == 0)
                {
                    // This step is the one with inverted data. A checked disRadeonDTO writes
                    // AllowRSOverlay = "false", and an unchecked one writes "true". Most later
                    // steps write "true" when their box is checked.
                    if (disRadeonDTO.Checked)
                    {
                        // The "Disabling" line is logged before the scan and the "Disabled！" line
                        // after the HKCU write. Nothing is logged per subkey or per failed write,
                        // so the log cannot show how many instances were changed.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Radeon Overlay Feature...\r\n");
                        // Subkeys are probed by number, 0 to 99, not listed with GetSubKeyNames.
                        // An instance stored as 0100 or higher is never reached, and a missing
                        // number costs only an OpenSubKey that returns null.
                        for (int i = 0; i < 100; i++)
                        {
                            // The starting "00" never survives. Every i from 0 to 99 takes exactly
                            // one of the two branches below, and both assign it.
                            string it = "00";
                            // Pads i to four digits. i = 7 takes this branch and gives "0007"; i =
                            // 42 takes the else branch and gives "0042". The scheme needs i to
                            // have at most two digits, which the loop bound of 100 ensures.
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            // Each number has its own try. An exception while opening or reading
                            // one instance, such as a denied read, skips only that number, and the
                            // loop goes on to the next.
                            try
                            {
                                // The single-argument OpenSubKey opens the key read-only. The key
                                // is used only to read InfSection; every write goes through REG
                                // ADD in a child process.
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                // The four-digit suffix is appended to the Class key path, so i =
                                // 3 opens the subkey named 0003 under it.
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                // OpenSubKey returns null when no subkey has that number, which is
                                // the usual case for most of the 100 numbers. Such numbers are
                                // skipped without any log line.
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        // infSection starts empty so that a failed read below
                                        // still leaves a string on which ToLower and Contains work
                                        // and simply do not match.
                                        string infSection = string.Empty;
                                        try
                                        {
                                            // If InfSection is stored as a non-string type, the
                                            // cast throws InvalidCastException, which is caught
                                            // here, and the subkey does not match. If the value is
                                            // missing, GetValue returns null and
                                            // Convert.ToString(string) passes it through as null.
                                            // ToLower then throws, and the enclosing catch skips
                                            // the subkey.
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // The command comes from a template by token
                                            // replacement. REGVALUE becomes the full
                                            // HKEY_LOCAL_MACHINE path of this instance, and
                                            // REGNUMBER becomes the data. /f makes REG ADD
                                            // overwrite an existing value without prompting, and
                                            // /t REG_SZ stores the data as the text "false", not
                                            // as a number.
                                            string regCmdAr = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // REGNUMBER is replaced after REGVALUE. The inserted
                                            // key path contains no REGNUMBER token, so the order
                                            // does not change the result.
                                            regCmdAr = regCmdAr.Replace("REGNUMBER", "false");
                                            // cmd.exe runs the REG ADD line through /c and then
                                            // exits. UseShellExecute false together with
                                            // CreateNoWindow keeps a console window from appearing
                                            // for each of the many writes in a step.
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdAr }
                                            };
                                            // WaitForExit blocks this call until cmd.exe ends, so
                                            // writes run one at a time and in order, and the step
                                            // returns only after its last write. The exit code is
                                            // never read, so a failed REG ADD, for example one
                                            // denied on HKLM, leaves no entry in outputTextBox.
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // After the per-instance writes, the same name and data go under
                        // HKLM\Software\AMD\CN. REG ADD creates a missing key path, so this write
                        // happens even when no Class subkey matched.
                        try
                        {
                            // Key path case does not matter to the registry, so "Software" here
                            // and "SOFTWARE" in the Class path are both valid spellings.
                            string regCmdBr = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdBr = regCmdBr.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdBr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // The third write targets HKEY_CURRENT_USER. The child cmd.exe inherits
                        // this process's account, so this is the hive of whatever account runs the
                        // program.
                        try
                        {
                            // The data is again "false", matching the checked branch. Each of the
                            // three targets gets the same value in a given run.
                            string regCmdCr = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdCr = regCmdCr.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Written whether or not any write above succeeded; it records only that
                        // the step ran.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Radeon Overlay Feature Disabled！\r\n");
                    }
                    else
                    {
                        // With disRadeonDTO unchecked, all three targets get AllowRSOverlay =
                        // "true". The step never deletes the value, so an unchecked box still
                        // leaves an explicit value behind.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Radeon Overlay Feature...\r\n");
                        // Same numbered probe as the checked branch; only the data token differs.
                        // A change to the scan, such as its range, has to be made in both branches
                        // of every step.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same InfSection test as in the checked branch. A subkey
                                        // that fails it gets neither "true" nor "false", so its
                                        // existing AllowRSOverlay value, if any, stays as it was.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // The path token is filled in the same way as in the
                                            // checked branch; only the data below differs.
                                            string regCmdAs = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true" here is the reverse of the checked branch's
                                            // "false".
                                            regCmdAs = regCmdAs.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdAs }
                                            };
                                            // Each matching instance costs one blocking child
                                            // process, so a machine with many matching instances
                                            // spends a proportionally longer time on this call.
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // The HKLM write mirrors the checked branch with "true". The order is the
                        // instance keys, then HKLM, then HKCU.
                        try
                        {
                            string regCmdCs = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdCs = regCmdCs.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCs }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU gets "true" as well. It runs even if the HKLM write above threw,
                        // since each write has its own try.
                        try
                        {
                            string regCmdCt = "REG ADD \"REGVALUE\" /f /v \"AllowRSOverlay\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdCt = regCmdCt.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCt }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // "Tweaked！" ends the unchecked path in every step, and "Disabled！" ends
                        // the checked one. Only these log words show which branch ran.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Radeon Overlay Feature Tweaked！\r\n");
                    }
                }
                // Step 5 handles video upscale. Counts 1 to 4 match no step and only advance the
                // counter, so four idle calls pass between the overlay step and this one.
                if (TweakCount == 5)
                {
                    // A checked VideoUpscaleCHK writes videoupscale_runtime_component_na = "true",
                    // and an unchecked one writes "false". From this step on, a checked box maps
                    // to "true", the reverse of the overlay step.
                    if (VideoUpscaleCHK.Checked)
                    {
                        // Logged once, before the scan. A machine with no matching subkey still
                        // gets this line and the "Disabled！" one.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Video Upscale Feature...\r\n");
                        // Same four-digit probe as step 0: i = 9 opens 0009 and i = 10 opens 0010.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                // The key is opened read-only, only to read InfSection.
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Only subkeys that pass the same "ati2mtag" test as step
                                        // 0 get the videoupscale value; others are left untouched.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // In this step the REG ADD is not in its own try. An
                                            // exception from Process.Start falls to the enclosing
                                            // catch and ends the work on this subkey only.
                                            string regCmdCu = "REG ADD \"REGVALUE\" /f /v \"videoupscale_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // Data "true" for the checked box.
                                            regCmdCu = regCmdCu.Replace("REGNUMBER", "true");
                                            // Same hidden cmd.exe set-up as every write in this
                                            // method.
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCu }
                                            };
                                            // The process handle is released by Close after the
                                            // wait, so no handle stays open per write.
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM\Software\AMD\CN gets the same name with "true". This write and the
                        // HKCU one sit outside the loop, so they run once per step, not once per
                        // instance.
                        try
                        {
                            // Built from the same template with only the key path changed.
                            string regCmdCv = "REG ADD \"REGVALUE\" /f /v \"videoupscale_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdCv = regCmdCv.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCv }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU gets "true" as well, in its own try.
                        try
                        {
                            // The HKCU path is the only thing that differs from the HKLM write
                            // above.
                            string regCmdCw = "REG ADD \"REGVALUE\" /f /v \"videoupscale_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdCw = regCmdCw.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCw }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Written unconditionally after the three kinds of write.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Video Upscale Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked: the same targets get "false".
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Video Upscale Feature...\r\n");
                        // Second copy of the subkey probe for this step; it differs from the
                        // checked branch only in the data.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same case-folded InfSection test.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same value name as the checked branch, so both
                                            // branches overwrite one shared value.
                                            string regCmdCx = "REG ADD \"REGVALUE\" /f /v \"videoupscale_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false" for an unchecked box.
                                            regCmdCx = regCmdCx.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCx }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM gets "false".
                        try
                        {
                            string regCmdCy = "REG ADD \"REGVALUE\" /f /v \"videoupscale_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdCy = regCmdCy.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCy }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU gets "false".
                        try
                        {
                            string regCmdCz = "REG ADD \"REGVALUE\" /f /v \"videoupscale_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdCz = regCmdCz.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdCz }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Closes the unchecked path of step 5.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Video Upscale Feature Tweaked！\r\n");
                    }
                }
                // Step 9 handles Radeon Super Resolution, after idle counts 6 to 8.
                if (TweakCount == 9)
                {
                    // A checked RadeonRSRCHK writes radeon_superresolution_ui_component_na =
                    // "true" to every matching instance, HKLM and HKCU. An unchecked one writes
                    // "false" to the same three targets.
                    if (RadeonRSRCHK.Checked)
                    {
                        // Start-of-step log line for the checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling AMD Radeon Super Resolution Feature...\r\n");
                        // Probes 0000 to 0099 in the same way as the earlier steps.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                // Numbers that do not exist give null and are skipped.
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same InfSection match; a non-string or missing
                                        // InfSection means no match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // REGVALUE is replaced with this instance's HKLM path.
                                            string regCmdDa = "REG ADD \"REGVALUE\" /f /v \"radeon_superresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true" for the checked box.
                                            regCmdDa = regCmdDa.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDa }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // Writes the same name to HKLM\Software\AMD\CN once per step.
                        try
                        {
                            string regCmdDb = "REG ADD \"REGVALUE\" /f /v \"radeon_superresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDb = regCmdDb.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDb }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Then to HKCU\Software\AMD\CN.
                        try
                        {
                            string regCmdDc = "REG ADD \"REGVALUE\" /f /v \"radeon_superresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDc = regCmdDc.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDc }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End-of-step log for the checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Super Resolution Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path of step 9.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Radeon Super Resolution Feature...\r\n");
                        // The scan repeats with "false" as the data.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same value name as the checked branch.
                                            string regCmdDd = "REG ADD \"REGVALUE\" /f /v \"radeon_superresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false" for an unchecked box.
                                            regCmdDd = regCmdDd.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDd }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM with "false".
                        try
                        {
                            string regCmdDe = "REG ADD \"REGVALUE\" /f /v \"radeon_superresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDe = regCmdDe.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDe }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU with "false".
                        try
                        {
                            string regCmdDf = "REG ADD \"REGVALUE\" /f /v \"radeon_superresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDf = regCmdDf.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDf }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End-of-step log for the unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Super Resolution Feature Tweaked！\r\n");
                    }
                }
                // Step 12 handles Fluid Motion Frames, after idle counts 10 and 11.
                if (TweakCount == 12)
                {
                    // A checked AFMFCHK writes frame_gen_ui_component_na = "true", and an
                    // unchecked one writes "false". The worst case is again 102 child processes.
                    if (AFMFCHK.Checked)
                    {
                        // Logged before the scan.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling AMD Fluid Motion Frames Feature...\r\n");
                        // Four-digit probe from 0000 to 0099.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Only matching instances get frame_gen_ui_component_na.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // The value name here is frame_gen_ui_component_na;
                                            // the path token carries this instance's suffix.
                                            string regCmdDg = "REG ADD \"REGVALUE\" /f /v \"frame_gen_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true" for the checked box.
                                            regCmdDg = regCmdDg.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDg }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM\Software\AMD\CN with "true".
                        try
                        {
                            string regCmdDh = "REG ADD \"REGVALUE\" /f /v \"frame_gen_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDh = regCmdDh.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDh }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU\Software\AMD\CN with "true".
                        try
                        {
                            string regCmdDi = "REG ADD \"REGVALUE\" /f /v \"frame_gen_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDi = regCmdDi.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDi }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Logged after all three kinds of write.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Fluid Motion Frames Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path: "false" for frame_gen_ui_component_na.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Fluid Motion Frames Feature...\r\n");
                        // Same probe, second copy.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name as the checked branch.
                                            string regCmdDj = "REG ADD \"REGVALUE\" /f /v \"frame_gen_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdDj = regCmdDj.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDj }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM with "false".
                        try
                        {
                            string regCmdDk = "REG ADD \"REGVALUE\" /f /v \"frame_gen_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDk = regCmdDk.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDk }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU with "false".
                        try
                        {
                            string regCmdDl = "REG ADD \"REGVALUE\" /f /v \"frame_gen_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDl = regCmdDl.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDl }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 12.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Fluid Motion Frames Feature Tweaked！\r\n");
                    }
                }
                // Step 16 handles Radeon Chill, after idle counts 13 to 15.
                if (TweakCount == 16)
                {
                    // A checked RadeonChillCHK writes chill_component_na = "true"; unchecked
                    // writes "false".
                    if (RadeonChillCHK.Checked)
                    {
                        // Start log for the checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling AMD Radeon Chill Feature...\r\n");
                        // Subkeys 0000 to 0099, probed by number.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same "ati2mtag" filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // This value name has no "_ui_" or "_runtime_" part;
                                            // it is written exactly as given.
                                            string regCmdDm = "REG ADD \"REGVALUE\" /f /v \"chill_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true" for the checked box.
                                            regCmdDm = regCmdDm.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDm }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM, once per step.
                        try
                        {
                            string regCmdDn = "REG ADD \"REGVALUE\" /f /v \"chill_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDn = regCmdDn.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDn }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU, once per step.
                        try
                        {
                            string regCmdDo = "REG ADD \"REGVALUE\" /f /v \"chill_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDo = regCmdDo.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDo }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Chill Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path of step 16.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Radeon Chill Feature...\r\n");
                        // Probe for the "false" writes.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same value name.
                                            string regCmdDp = "REG ADD \"REGVALUE\" /f /v \"chill_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdDp = regCmdDp.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDp }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM with "false".
                        try
                        {
                            string regCmdDq = "REG ADD \"REGVALUE\" /f /v \"chill_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDq = regCmdDq.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDq }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU with "false".
                        try
                        {
                            string regCmdDr = "REG ADD \"REGVALUE\" /f /v \"chill_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDr = regCmdDr.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Chill Feature Tweaked！\r\n");
                    }
                }
                // Step 25 handles image sharpening. Counts 17 to 24 are idle, the longest gap so
                // far: eight calls that only move the progress bar.
                if (TweakCount == 25)
                {
                    // A checked RadeonISCHK writes imagesharpening_runtime_component_na = "true",
                    // and an unchecked one writes "false".
                    if (RadeonISCHK.Checked)
                    {
                        // Logged before the scan.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling AMD Radeon Image Sharpening Feature...\r\n");
                        // Same numbered probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same InfSection test.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Per-instance REG ADD for
                                            // imagesharpening_runtime_component_na.
                                            string regCmdDs = "REG ADD \"REGVALUE\" /f /v \"imagesharpening_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdDs = regCmdDs.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDs }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM\Software\AMD\CN.
                        try
                        {
                            string regCmdDt = "REG ADD \"REGVALUE\" /f /v \"imagesharpening_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDt = regCmdDt.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDt }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU\Software\AMD\CN.
                        try
                        {
                            string regCmdDu = "REG ADD \"REGVALUE\" /f /v \"imagesharpening_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDu = regCmdDu.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDu }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Image Sharpening Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path: "false" to the same value.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Radeon Image Sharpening Feature...\r\n");
                        // Probe for the "false" writes.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdDv = "REG ADD \"REGVALUE\" /f /v \"imagesharpening_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdDv = regCmdDv.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDv }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdDw = "REG ADD \"REGVALUE\" /f /v \"imagesharpening_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdDw = regCmdDw.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDw }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdDx = "REG ADD \"REGVALUE\" /f /v \"imagesharpening_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdDx = regCmdDx.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDx }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 25.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Image Sharpening Feature Tweaked！\r\n");
                    }
                }
                // Step 33 handles Enhanced Sync, after idle counts 26 to 32. It writes two value
                // names per target, so the worst case is 204 child processes: two per instance for
                // 100 instances, plus four after the loop.
                if (TweakCount == 33)
                {
                    // A checked RadeonESyncCHK writes "true" to both enhanced_sync_ui_component_na
                    // and enhancedsync_ui_component_na; an unchecked one writes "false" to both.
                    // The two spellings are distinct names, so both are set.
                    if (RadeonESyncCHK.Checked)
                    {
                        // Start log for the checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling AMD Radeon Enhanced Sync Feature...\r\n");
                        // Same four-digit probe; each matching instance gets two writes.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Both writes below depend on this one match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Each of the two writes has its own try, so a failure
                                            // starting the first still lets the second run for the
                                            // same instance.
                                            try
                                            {
                                                // First spelling, with the underscore.
                                                string regCmdDy = "REG ADD \"REGVALUE\" /f /v \"enhanced_sync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdDy = regCmdDy.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDy }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // The second write's own try, independent of the
                                            // first.
                                            try
                                            {
                                                // Second spelling, without the underscore between
                                                // "enhanced" and "sync".
                                                string regCmdDz = "REG ADD \"REGVALUE\" /f /v \"enhancedsync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdDz = regCmdDz.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdDz }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // After the loop, four writes run in this order: HKLM first spelling, HKLM
                        // second, HKCU first, HKCU second.
                        try
                        {
                            string regCmdEa = "REG ADD \"REGVALUE\" /f /v \"enhanced_sync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEa = regCmdEa.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEa }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM, second spelling.
                        try
                        {
                            string regCmdEb = "REG ADD \"REGVALUE\" /f /v \"enhancedsync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEb = regCmdEb.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEb }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU, first spelling.
                        try
                        {
                            string regCmdEc = "REG ADD \"REGVALUE\" /f /v \"enhanced_sync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEc = regCmdEc.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEc }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU, second spelling, last write of the checked path.
                        try
                        {
                            string regCmdEd = "REG ADD \"REGVALUE\" /f /v \"enhancedsync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEd = regCmdEd.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEd }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Logged after all four Software\AMD\CN writes.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Enhanced Sync Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path: both spellings get "false" on every target.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Radeon Enhanced Sync Feature...\r\n");
                        // Probe for the "false" pair.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same match gate for the pair.
                                            try
                                            {
                                                // First spelling.
                                                string regCmdEe = "REG ADD \"REGVALUE\" /f /v \"enhanced_sync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdEe = regCmdEe.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEe }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the second spelling.
                                            try
                                            {
                                                // Second spelling.
                                                string regCmdEf = "REG ADD \"REGVALUE\" /f /v \"enhancedsync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdEf = regCmdEf.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEf }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // Same four-write order as the checked branch, with "false".
                        try
                        {
                            string regCmdEg = "REG ADD \"REGVALUE\" /f /v \"enhanced_sync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEg = regCmdEg.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEg }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM, second spelling.
                        try
                        {
                            string regCmdEh = "REG ADD \"REGVALUE\" /f /v \"enhancedsync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEh = regCmdEh.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEh }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU, first spelling.
                        try
                        {
                            string regCmdEi = "REG ADD \"REGVALUE\" /f /v \"enhanced_sync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEi = regCmdEi.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEi }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU, second spelling.
                        try
                        {
                            string regCmdEj = "REG ADD \"REGVALUE\" /f /v \"enhancedsync_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEj = regCmdEj.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEj }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 33.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Enhanced Sync Feature Tweaked！\r\n");
                    }
                }
                // Step 37 handles frame rate target control, after idle counts 34 to 36.
                if (TweakCount == 37)
                {
                    // A checked FrameRateCHK writes framerate_runtime_component_na = "true";
                    // unchecked writes "false".
                    if (FrameRateCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Frame Rate Target Control Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // framerate_runtime_component_na for this instance.
                                            string regCmdEk = "REG ADD \"REGVALUE\" /f /v \"framerate_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdEk = regCmdEk.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEk }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdEl = "REG ADD \"REGVALUE\" /f /v \"framerate_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEl = regCmdEl.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEl }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdEm = "REG ADD \"REGVALUE\" /f /v \"framerate_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEm = regCmdEm.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEm }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Frame Rate Target Control Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Frame Rate Target Control Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdEn = "REG ADD \"REGVALUE\" /f /v \"framerate_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdEn = regCmdEn.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEn }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdEo = "REG ADD \"REGVALUE\" /f /v \"framerate_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEo = regCmdEo.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEo }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdEp = "REG ADD \"REGVALUE\" /f /v \"framerate_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEp = regCmdEp.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEp }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 37.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Frame Rate Target Control Feature Tweaked！\r\n");
                    }
                }
                // Step 41 handles OpenGL triple buffering, after idle counts 38 to 40.
                if (TweakCount == 41)
                {
                    // A checked OGLTrpCHK writes ogltriplebuffering_ui_component_na = "true";
                    // unchecked writes "false".
                    if (OGLTrpCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling OpenGL Triple Buffering Control Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // ogltriplebuffering_ui_component_na.
                                            string regCmdEq = "REG ADD \"REGVALUE\" /f /v \"ogltriplebuffering_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdEq = regCmdEq.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEq }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdEr = "REG ADD \"REGVALUE\" /f /v \"ogltriplebuffering_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEr = regCmdEr.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdEs = "REG ADD \"REGVALUE\" /f /v \"ogltriplebuffering_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEs = regCmdEs.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEs }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: OpenGL Triple Buffering Control Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking OpenGL Triple Buffering Control Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdEt = "REG ADD \"REGVALUE\" /f /v \"ogltriplebuffering_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdEt = regCmdEt.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEt }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdEu = "REG ADD \"REGVALUE\" /f /v \"ogltriplebuffering_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEu = regCmdEu.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEu }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdEv = "REG ADD \"REGVALUE\" /f /v \"ogltriplebuffering_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEv = regCmdEv.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEv }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 41.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: OpenGL Triple Buffering Control Feature Tweaked！\r\n");
                    }
                }
                // Step 45 handles adaptive sync, after idle counts 42 to 44.
                if (TweakCount == 45)
                {
                    // A checked FreeSyncCHK writes freesync_runtime_component_na = "true";
                    // unchecked writes "false".
                    if (FreeSyncCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Adaptive Sync Compatible Support Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // freesync_runtime_component_na.
                                            string regCmdEw = "REG ADD \"REGVALUE\" /f /v \"freesync_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdEw = regCmdEw.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEw }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdEx = "REG ADD \"REGVALUE\" /f /v \"freesync_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdEx = regCmdEx.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEx }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdEy = "REG ADD \"REGVALUE\" /f /v \"freesync_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdEy = regCmdEy.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEy }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Adaptive Sync Compatible Support Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Adaptive Sync Compatible Support Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdEz = "REG ADD \"REGVALUE\" /f /v \"freesync_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdEz = regCmdEz.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdEz }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdFa = "REG ADD \"REGVALUE\" /f /v \"freesync_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFa = regCmdFa.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFa }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdFb = "REG ADD \"REGVALUE\" /f /v \"freesync_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFb = regCmdFb.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFb }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 45.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Adaptive Sync Compatible Support Feature Tweaked！\r\n");
                    }
                }
                // Step 47 handles hotkeys. Only count 46 is idle before it, the shortest gap in
                // the sequence.
                if (TweakCount == 47)
                {
                    // A checked AMDRadeonHKSCHK writes hotkeys_ui_component_na = "true"; unchecked
                    // writes "false".
                    if (AMDRadeonHKSCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling AMD Radeon Hotkeys Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // hotkeys_ui_component_na.
                                            string regCmdFc = "REG ADD \"REGVALUE\" /f /v \"hotkeys_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdFc = regCmdFc.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFc }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdFd = "REG ADD \"REGVALUE\" /f /v \"hotkeys_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFd = regCmdFd.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFd }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdFe = "REG ADD \"REGVALUE\" /f /v \"hotkeys_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFe = regCmdFe.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFe }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Hotkeys Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking AMD Radeon Hotkeys Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdFf = "REG ADD \"REGVALUE\" /f /v \"hotkeys_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdFf = regCmdFf.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFf }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdFg = "REG ADD \"REGVALUE\" /f /v \"hotkeys_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFg = regCmdFg.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFg }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdFh = "REG ADD \"REGVALUE\" /f /v \"hotkeys_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFh = regCmdFh.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFh }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 47.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD Radeon Hotkeys Feature Tweaked！\r\n");
                    }
                }
                // Step 50 handles the audio and video values, after idle counts 48 and 49. It
                // writes two names per target, so up to 204 child processes.
                if (TweakCount == 50)
                {
                    // TessellCHK picks the branch here. Checked writes "true" to
                    // video_runtime_component_na and audio_ui_component_NA; unchecked writes
                    // "false" to both.
                    if (TessellCHK.Checked)
                    {
                        // Start log for the checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Audio && Video Tab Feature...\r\n");
                        // Same probe; each match gets two writes.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Both writes depend on this match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try, so the audio write below still runs if this
                                            // one fails.
                                            try
                                            {
                                                // video_runtime_component_na.
                                                string regCmdFi = "REG ADD \"REGVALUE\" /f /v \"video_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdFi = regCmdFi.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFi }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the audio value.
                                            try
                                            {
                                                // Registry value names ignore case, so
                                                // audio_ui_component_NA addresses the same value
                                                // whatever case an existing one uses.
                                                string regCmdFj = "REG ADD \"REGVALUE\" /f /v \"audio_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdFj = regCmdFj.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFj }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // After the loop, the order differs from step 33: HKLM video, HKCU video,
                        // then HKLM audio, HKCU audio.
                        try
                        {
                            string regCmdFk = "REG ADD \"REGVALUE\" /f /v \"video_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFk = regCmdFk.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFk }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU video.
                        try
                        {
                            string regCmdFl = "REG ADD \"REGVALUE\" /f /v \"video_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFl = regCmdFl.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFl }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM audio.
                        try
                        {
                            string regCmdFm = "REG ADD \"REGVALUE\" /f /v \"audio_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFm = regCmdFm.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFm }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU audio, last write of the checked path.
                        try
                        {
                            string regCmdFn = "REG ADD \"REGVALUE\" /f /v \"audio_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFn = regCmdFn.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFn }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Audio && Video Tab Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path: both names get "false".
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Audio && Video Tab Feature...\r\n");
                        // Probe for the "false" pair.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try for the video write.
                                            try
                                            {
                                                // video_runtime_component_na.
                                                string regCmdFo = "REG ADD \"REGVALUE\" /f /v \"video_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdFo = regCmdFo.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFo }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the audio write.
                                            try
                                            {
                                                // audio_ui_component_NA.
                                                string regCmdFp = "REG ADD \"REGVALUE\" /f /v \"audio_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdFp = regCmdFp.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFp }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // HKLM video "false", then HKCU video, HKLM audio, HKCU audio.
                        try
                        {
                            string regCmdFq = "REG ADD \"REGVALUE\" /f /v \"video_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFq = regCmdFq.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFq }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU video.
                        try
                        {
                            string regCmdFr = "REG ADD \"REGVALUE\" /f /v \"video_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFr = regCmdFr.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM audio.
                        try
                        {
                            string regCmdFs = "REG ADD \"REGVALUE\" /f /v \"audio_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFs = regCmdFs.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFs }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU audio.
                        try
                        {
                            string regCmdFt = "REG ADD \"REGVALUE\" /f /v \"audio_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFt = regCmdFt.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFt }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 50.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Audio && Video Tab Feature Tweaked！\r\n");
                    }
                }
                // Step 54 handles the display list value, after idle counts 51 to 53.
                // DisplayTabCHK also feeds the next three display steps.
                if (TweakCount == 54)
                {
                    // A checked DisplayTabCHK writes displays_list_ui_component_na = "true";
                    // unchecked writes "false".
                    if (DisplayTabCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Display Tab Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // displays_list_ui_component_na.
                                            string regCmdFu = "REG ADD \"REGVALUE\" /f /v \"displays_list_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdFu = regCmdFu.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFu }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdFv = "REG ADD \"REGVALUE\" /f /v \"displays_list_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFv = regCmdFv.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFv }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdFw = "REG ADD \"REGVALUE\" /f /v \"displays_list_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFw = regCmdFw.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFw }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Tab Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Display Tab Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdFx = "REG ADD \"REGVALUE\" /f /v \"displays_list_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdFx = regCmdFx.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFx }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdFy = "REG ADD \"REGVALUE\" /f /v \"displays_list_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdFy = regCmdFy.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFy }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdFz = "REG ADD \"REGVALUE\" /f /v \"displays_list_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdFz = regCmdFz.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdFz }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 54.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Tab Feature Tweaked！\r\n");
                    }
                }
                // Step 58 handles display color settings, after idle counts 55 to 57.
                if (TweakCount == 58)
                {
                    // A checked DisplayTabCHK sends this step down the "true" path whatever
                    // DisplayColorSettingCHK says. "false" is written only when both boxes are
                    // clear. Example: tab checked and color setting clear still writes "true".
                    if (DisplayTabCHK.Checked || DisplayColorSettingCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Display Color Settings Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // displayprops_runtime_component_na.
                                            string regCmdGa = "REG ADD \"REGVALUE\" /f /v \"displayprops_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdGa = regCmdGa.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGa }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdGb = "REG ADD \"REGVALUE\" /f /v \"displayprops_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGb = regCmdGb.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGb }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdGc = "REG ADD \"REGVALUE\" /f /v \"displayprops_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGc = regCmdGc.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGc }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Color Settings Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Reached only with DisplayTabCHK and DisplayColorSettingCHK both clear.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Display Color Settings Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdGd = "REG ADD \"REGVALUE\" /f /v \"displayprops_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdGd = regCmdGd.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGd }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdGe = "REG ADD \"REGVALUE\" /f /v \"displayprops_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGe = regCmdGe.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGe }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdGf = "REG ADD \"REGVALUE\" /f /v \"displayprops_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGf = regCmdGf.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGf }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 58.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Color Settings Feature Tweaked！\r\n");
                    }
                }
                // Step 65 handles color enhancement, after idle counts 59 to 64.
                if (TweakCount == 65)
                {
                    // The same OR rule as step 58, with DisplayColorEnhCHK: either box checked
                    // gives "true" for color_enhancement_runtime_component_na.
                    if (DisplayTabCHK.Checked || DisplayColorEnhCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Display Color Enhancement Settings Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // The single write here has its own inner try; a
                                            // failure is caught there, before the per-subkey
                                            // catch.
                                            try
                                            {
                                                // color_enhancement_runtime_component_na.
                                                string regCmdGg = "REG ADD \"REGVALUE\" /f /v \"color_enhancement_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdGg = regCmdGg.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGg }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // HKLM.
                        try
                        {
                            string regCmdGh = "REG ADD \"REGVALUE\" /f /v \"color_enhancement_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGh = regCmdGh.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGh }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdGi = "REG ADD \"REGVALUE\" /f /v \"color_enhancement_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGi = regCmdGi.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGi }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Color Enhancement Settings Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Reached only with both boxes clear.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Display Color Enhancement Settings Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Inner try again.
                                            try
                                            {
                                                // Same name.
                                                string regCmdGj = "REG ADD \"REGVALUE\" /f /v \"color_enhancement_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdGj = regCmdGj.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGj }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // HKLM "false".
                        try
                        {
                            string regCmdGk = "REG ADD \"REGVALUE\" /f /v \"color_enhancement_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGk = regCmdGk.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGk }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdGl = "REG ADD \"REGVALUE\" /f /v \"color_enhancement_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGl = regCmdGl.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGl }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 65.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Color Enhancement Settings Feature Tweaked！\r\n");
                    }
                }
                // Step 73 handles display specs, after idle counts 66 to 72.
                if (TweakCount == 73)
                {
                    // Either DisplayTabCHK or DisplaySpecsCHK checked gives "true" for
                    // displayspec_runtime_component_na; both clear gives "false".
                    if (DisplayTabCHK.Checked || DisplaySpecsCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Display Specs Information Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // displayspec_runtime_component_na.
                                            string regCmdGm = "REG ADD \"REGVALUE\" /f /v \"displayspec_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdGm = regCmdGm.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGm }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdGn = "REG ADD \"REGVALUE\" /f /v \"displayspec_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGn = regCmdGn.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGn }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdGo = "REG ADD \"REGVALUE\" /f /v \"displayspec_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGo = regCmdGo.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGo }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Specs Information Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Both boxes clear.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Display Specs Information Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdGp = "REG ADD \"REGVALUE\" /f /v \"displayspec_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdGp = regCmdGp.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGp }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdGq = "REG ADD \"REGVALUE\" /f /v \"displayspec_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGq = regCmdGq.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGq }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdGr = "REG ADD \"REGVALUE\" /f /v \"displayspec_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGr = regCmdGr.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 73.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Display Specs Information Feature Tweaked！\r\n");
                    }
                }
                // Step 77 handles custom resolution, after idle counts 74 to 76. It writes two
                // names, so up to 204 child processes.
                if (TweakCount == 77)
                {
                    // Either DisplayTabCHK or AMDCRUCHK checked gives "true" for
                    // customresolution_runtime_component_na and customresolution_ui_component_na;
                    // both clear gives "false".
                    if (DisplayTabCHK.Checked || AMDCRUCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Custom Resolution Settings Feature...\r\n");
                        // Same probe; two writes per match.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Both writes depend on this match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try for the runtime value.
                                            try
                                            {
                                                // customresolution_runtime_component_na.
                                                string regCmdGs = "REG ADD \"REGVALUE\" /f /v \"customresolution_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdGs = regCmdGs.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGs }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the ui value.
                                            try
                                            {
                                                // customresolution_ui_component_na.
                                                string regCmdGt = "REG ADD \"REGVALUE\" /f /v \"customresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdGt = regCmdGt.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGt }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // After the loop: HKLM runtime, HKLM ui, HKCU runtime, HKCU ui.
                        try
                        {
                            string regCmdGu = "REG ADD \"REGVALUE\" /f /v \"customresolution_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGu = regCmdGu.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGu }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM ui.
                        try
                        {
                            string regCmdGv = "REG ADD \"REGVALUE\" /f /v \"customresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdGv = regCmdGv.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGv }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU runtime.
                        try
                        {
                            string regCmdGw = "REG ADD \"REGVALUE\" /f /v \"customresolution_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGw = regCmdGw.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGw }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU ui.
                        try
                        {
                            string regCmdGx = "REG ADD \"REGVALUE\" /f /v \"customresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdGx = regCmdGx.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGx }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Custom Resolution Settings Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Both boxes clear.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Custom Resolution Settings Feature...\r\n");
                        // Probe for the "false" pair.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try for the runtime value.
                                            try
                                            {
                                                // Runtime name.
                                                string regCmdGy = "REG ADD \"REGVALUE\" /f /v \"customresolution_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdGy = regCmdGy.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGy }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the ui value.
                                            try
                                            {
                                                // Ui name.
                                                string regCmdGz = "REG ADD \"REGVALUE\" /f /v \"customresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdGz = regCmdGz.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdGz }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // HKLM runtime "false", then HKLM ui, HKCU runtime, HKCU ui.
                        try
                        {
                            string regCmdHa = "REG ADD \"REGVALUE\" /f /v \"customresolution_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHa = regCmdHa.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHa }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM ui.
                        try
                        {
                            string regCmdHb = "REG ADD \"REGVALUE\" /f /v \"customresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHb = regCmdHb.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHb }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU runtime.
                        try
                        {
                            string regCmdHc = "REG ADD \"REGVALUE\" /f /v \"customresolution_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHc = regCmdHc.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHc }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU ui.
                        try
                        {
                            string regCmdHd = "REG ADD \"REGVALUE\" /f /v \"customresolution_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHd = regCmdHd.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHd }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 77.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Custom Resolution Settings Feature Tweaked！\r\n");
                    }
                }
                // Step 84 handles the smart technology values, after idle counts 78 to 83.
                if (TweakCount == 84)
                {
                    // A checked SmartTabCHK writes "true" to smartfeatures_ui_component_NA and
                    // smarttools_runtime_component_na; unchecked writes "false" to both.
                    if (SmartTabCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Smart Technology Tab Feature...\r\n");
                        // Same probe; two writes per match.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Both writes depend on this match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try for the first name.
                                            try
                                            {
                                                // smartfeatures_ui_component_NA.
                                                string regCmdHe = "REG ADD \"REGVALUE\" /f /v \"smartfeatures_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdHe = regCmdHe.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHe }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the second name.
                                            try
                                            {
                                                // smarttools_runtime_component_na.
                                                string regCmdHf = "REG ADD \"REGVALUE\" /f /v \"smarttools_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdHf = regCmdHf.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHf }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // After the loop: HKLM smartfeatures, HKLM smarttools, HKCU smartfeatures,
                        // HKCU smarttools.
                        try
                        {
                            string regCmdHg = "REG ADD \"REGVALUE\" /f /v \"smartfeatures_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHg = regCmdHg.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHg }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM smarttools.
                        try
                        {
                            string regCmdHh = "REG ADD \"REGVALUE\" /f /v \"smarttools_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHh = regCmdHh.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHh }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU smartfeatures.
                        try
                        {
                            string regCmdHi = "REG ADD \"REGVALUE\" /f /v \"smartfeatures_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHi = regCmdHi.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHi }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU smarttools.
                        try
                        {
                            string regCmdHj = "REG ADD \"REGVALUE\" /f /v \"smarttools_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHj = regCmdHj.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHj }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Smart Technology Tab Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Smart Technology Tab Feature...\r\n");
                        // Probe for the "false" pair.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try, first name.
                                            try
                                            {
                                                // smartfeatures_ui_component_NA.
                                                string regCmdHk = "REG ADD \"REGVALUE\" /f /v \"smartfeatures_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdHk = regCmdHk.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHk }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try, second name.
                                            try
                                            {
                                                // smarttools_runtime_component_na.
                                                string regCmdHl = "REG ADD \"REGVALUE\" /f /v \"smarttools_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdHl = regCmdHl.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHl }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // HKLM smartfeatures "false".
                        try
                        {
                            string regCmdHm = "REG ADD \"REGVALUE\" /f /v \"smartfeatures_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHm = regCmdHm.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHm }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM smarttools.
                        try
                        {
                            string regCmdHn = "REG ADD \"REGVALUE\" /f /v \"smarttools_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHn = regCmdHn.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHn }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU smartfeatures.
                        try
                        {
                            string regCmdHo = "REG ADD \"REGVALUE\" /f /v \"smartfeatures_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHo = regCmdHo.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHo }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU smarttools.
                        try
                        {
                            string regCmdHp = "REG ADD \"REGVALUE\" /f /v \"smarttools_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHp = regCmdHp.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHp }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 84.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Smart Technology Tab Feature Tweaked！\r\n");
                    }
                }
                // Step 88 handles the tuning values, after idle counts 85 to 87. Three names per
                // target give a worst case of 306 child processes, the most of any step.
                if (TweakCount == 88)
                {
                    // OCTabCHK decides AdvancedMetrics_NA and wattman_ui_component_na: checked
                    // gives "true", unchecked gives "false". cpumetrics_ui_component_NA gets
                    // "false" in both branches, so this box does not change it.
                    if (OCTabCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Tuning Tab and Radeon Wattman Feature...\r\n");
                        // Same probe; three writes per match.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // All three writes depend on this match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try for AdvancedMetrics_NA.
                                            try
                                            {
                                                // AdvancedMetrics_NA.
                                                string regCmdHq = "REG ADD \"REGVALUE\" /f /v \"AdvancedMetrics_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdHq = regCmdHq.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHq }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the wattman value.
                                            try
                                            {
                                                // wattman_ui_component_na.
                                                string regCmdHr = "REG ADD \"REGVALUE\" /f /v \"wattman_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdHr = regCmdHr.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHr }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the cpumetrics value.
                                            try
                                            {
                                                // cpumetrics_ui_component_NA.
                                                string regCmdHs = "REG ADD \"REGVALUE\" /f /v \"cpumetrics_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false" even on the checked path.
                                                regCmdHs = regCmdHs.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHs }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // After the loop, six writes by name: HKLM AdvancedMetrics, wattman,
                        // cpumetrics, then HKCU in the same order.
                        try
                        {
                            string regCmdHt = "REG ADD \"REGVALUE\" /f /v \"AdvancedMetrics_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHt = regCmdHt.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHt }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM wattman.
                        try
                        {
                            string regCmdHu = "REG ADD \"REGVALUE\" /f /v \"wattman_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdHu = regCmdHu.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHu }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM cpumetrics.
                        try
                        {
                            // Same name as the per-instance write.
                            string regCmdHv = "REG ADD \"REGVALUE\" /f /v \"cpumetrics_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            // "false".
                            regCmdHv = regCmdHv.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHv }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU AdvancedMetrics.
                        try
                        {
                            string regCmdHw = "REG ADD \"REGVALUE\" /f /v \"AdvancedMetrics_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHw = regCmdHw.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHw }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU wattman.
                        try
                        {
                            string regCmdHx = "REG ADD \"REGVALUE\" /f /v \"wattman_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdHx = regCmdHx.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHx }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU cpumetrics.
                        try
                        {
                            // Same name.
                            string regCmdHy = "REG ADD \"REGVALUE\" /f /v \"cpumetrics_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            // "false".
                            regCmdHy = regCmdHy.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHy }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tuning Tab and Radeon Wattman Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path: all three names get "false".
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Tuning Tab and Radeon Wattman Feature...\r\n");
                        // Probe for the three writes.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same match gate.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try, AdvancedMetrics.
                                            try
                                            {
                                                // AdvancedMetrics_NA.
                                                string regCmdHz = "REG ADD \"REGVALUE\" /f /v \"AdvancedMetrics_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdHz = regCmdHz.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdHz }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try, wattman.
                                            try
                                            {
                                                // wattman_ui_component_na.
                                                string regCmdIa = "REG ADD \"REGVALUE\" /f /v \"wattman_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdIa = regCmdIa.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIa }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try, cpumetrics.
                                            try
                                            {
                                                // cpumetrics_ui_component_NA.
                                                string regCmdIb = "REG ADD \"REGVALUE\" /f /v \"cpumetrics_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false", the same as the checked branch.
                                                regCmdIb = regCmdIb.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIb }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // Same six-write order as the checked branch, all "false".
                        try
                        {
                            string regCmdIc = "REG ADD \"REGVALUE\" /f /v \"AdvancedMetrics_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIc = regCmdIc.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIc }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM wattman.
                        try
                        {
                            string regCmdId = "REG ADD \"REGVALUE\" /f /v \"wattman_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdId = regCmdId.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdId }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM cpumetrics.
                        try
                        {
                            string regCmdIe = "REG ADD \"REGVALUE\" /f /v \"cpumetrics_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIe = regCmdIe.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIe }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU AdvancedMetrics.
                        try
                        {
                            string regCmdIf = "REG ADD \"REGVALUE\" /f /v \"AdvancedMetrics_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIf = regCmdIf.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIf }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU wattman.
                        try
                        {
                            string regCmdIg = "REG ADD \"REGVALUE\" /f /v \"wattman_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIg = regCmdIg.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIg }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU cpumetrics.
                        try
                        {
                            string regCmdIh = "REG ADD \"REGVALUE\" /f /v \"cpumetrics_ui_component_NA\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIh = regCmdIh.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIh }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 88.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tuning Tab and Radeon Wattman Feature Tweaked！\r\n");
                    }
                }
                // Step 94 handles VR streaming, after idle counts 89 to 93.
                if (TweakCount == 94)
                {
                    // A checked VRTabCHK writes wirelessvr_runtime_component_na = "true";
                    // unchecked writes "false".
                    if (VRTabCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling VR Streaming Feature...\r\n");
                        // Same probe.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Same filter.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // wirelessvr_runtime_component_na.
                                            string regCmdIi = "REG ADD \"REGVALUE\" /f /v \"wirelessvr_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "true".
                                            regCmdIi = regCmdIi.Replace("REGNUMBER", "true");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIi }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM.
                        try
                        {
                            string regCmdIj = "REG ADD \"REGVALUE\" /f /v \"wirelessvr_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIj = regCmdIj.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIj }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU.
                        try
                        {
                            string regCmdIk = "REG ADD \"REGVALUE\" /f /v \"wirelessvr_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIk = regCmdIk.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIk }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: VR Streaming Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking VR Streaming Feature...\r\n");
                        // Probe for "false".
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Same name.
                                            string regCmdIl = "REG ADD \"REGVALUE\" /f /v \"wirelessvr_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                            // "false".
                                            regCmdIl = regCmdIl.Replace("REGNUMBER", "false");
                                            Process proc = new Process()
                                            {
                                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIl }
                                            };
                                            proc.Start(); proc.WaitForExit(); proc.Close();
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
                        // HKLM "false".
                        try
                        {
                            string regCmdIm = "REG ADD \"REGVALUE\" /f /v \"wirelessvr_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIm = regCmdIm.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIm }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU "false".
                        try
                        {
                            string regCmdIn = "REG ADD \"REGVALUE\" /f /v \"wirelessvr_runtime_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIn = regCmdIn.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIn }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 94.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: VR Streaming Feature Tweaked！\r\n");
                    }
                }
                // Step 97 is the last feature step, after idle counts 95 and 96. Counts 98 and 99
                // follow as idle calls, and the call at 99 finishes the run.
                if (TweakCount == 97)
                {
                    // A checked CheckAMDSoftwareUpdCHK writes "true" to
                    // driverupdate_ui_component_na and Notify_DriverUpdate_hide; unchecked writes
                    // "false" to both.
                    if (CheckAMDSoftwareUpdCHK.Checked)
                    {
                        // Start log.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Disabling Check for AMD Software Updates Feature...\r\n");
                        // Same probe; two writes per match.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        // Both writes depend on this match.
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try for the driverupdate value.
                                            try
                                            {
                                                // driverupdate_ui_component_na.
                                                string regCmdIo = "REG ADD \"REGVALUE\" /f /v \"driverupdate_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdIo = regCmdIo.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIo }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try for the notify value.
                                            try
                                            {
                                                // Notify_DriverUpdate_hide, the one value name in
                                                // the sequence without the _na or _NA ending.
                                                string regCmdIp = "REG ADD \"REGVALUE\" /f /v \"Notify_DriverUpdate_hide\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "true".
                                                regCmdIp = regCmdIp.Replace("REGNUMBER", "true");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIp }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // After the loop: HKLM driverupdate, HKCU driverupdate, HKLM notify, HKCU
                        // notify.
                        try
                        {
                            string regCmdIq = "REG ADD \"REGVALUE\" /f /v \"driverupdate_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIq = regCmdIq.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIq }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU driverupdate.
                        try
                        {
                            string regCmdIr = "REG ADD \"REGVALUE\" /f /v \"driverupdate_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIr = regCmdIr.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIr }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM notify.
                        try
                        {
                            string regCmdIs = "REG ADD \"REGVALUE\" /f /v \"Notify_DriverUpdate_hide\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIs = regCmdIs.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIs }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU notify.
                        try
                        {
                            string regCmdIt = "REG ADD \"REGVALUE\" /f /v \"Notify_DriverUpdate_hide\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIt = regCmdIt.Replace("REGNUMBER", "true");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIt }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // End log, checked.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Check for AMD Software Updates Feature Disabled！\r\n");
                    }
                    else
                    {
                        // Unchecked path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Tweaking Check for AMD Software Updates Feature...\r\n");
                        // Probe for the "false" pair.
                        for (int i = 0; i < 100; i++)
                        {
                            string it = "00";
                            if (i <= 9)
                            {
                                it = "000" + i.ToString();
                            }
                            else
                            {
                                it = "00" + i.ToString();
                            }
                            try
                            {
                                RegistryKey driverKey2 = Registry.LocalMachine;
                                driverKey2 = driverKey2.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                if (driverKey2 != null)
                                {
                                    try
                                    {
                                        string infSection = string.Empty;
                                        try
                                        {
                                            infSection = Convert.ToString((string)driverKey2.GetValue("InfSection"));
                                        }
                                        catch
                                        {
                                        }
                                        if (infSection.ToLower().Contains("ati2mtag"))
                                        {
                                            // Own try, driverupdate.
                                            try
                                            {
                                                // driverupdate_ui_component_na.
                                                string regCmdIu = "REG ADD \"REGVALUE\" /f /v \"driverupdate_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdIu = regCmdIu.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIu }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
                                            }
                                            catch
                                            {
                                            }
                                            // Own try, notify.
                                            try
                                            {
                                                // Notify_DriverUpdate_hide.
                                                string regCmdIv = "REG ADD \"REGVALUE\" /f /v \"Notify_DriverUpdate_hide\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Class\\{4d36e968-e325-11ce-bfc1-08002be10318}\\" + it);
                                                // "false".
                                                regCmdIv = regCmdIv.Replace("REGNUMBER", "false");
                                                Process proc = new Process()
                                                {
                                                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIv }
                                                };
                                                proc.Start(); proc.WaitForExit(); proc.Close();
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
                            }
                            catch
                            {
                            }
                        }
                        // HKLM driverupdate "false", then HKCU driverupdate, HKLM notify, HKCU
                        // notify.
                        try
                        {
                            string regCmdIw = "REG ADD \"REGVALUE\" /f /v \"driverupdate_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIw = regCmdIw.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIw }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU driverupdate.
                        try
                        {
                            string regCmdIx = "REG ADD \"REGVALUE\" /f /v \"driverupdate_ui_component_na\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIx = regCmdIx.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIx }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKLM notify.
                        try
                        {
                            string regCmdIy = "REG ADD \"REGVALUE\" /f /v \"Notify_DriverUpdate_hide\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_LOCAL_MACHINE\\Software\\AMD\\CN");
                            regCmdIy = regCmdIy.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIy }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // HKCU notify.
                        try
                        {
                            string regCmdIz = "REG ADD \"REGVALUE\" /f /v \"Notify_DriverUpdate_hide\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", "HKEY_CURRENT_USER\\Software\\AMD\\CN");
                            regCmdIz = regCmdIz.Replace("REGNUMBER", "false");
                            Process proc = new Process()
                            {
                                StartInfo = { UseShellExecute = false, CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, FileName = "cmd.exe", Arguments = "/c " + regCmdIz }
                            };
                            proc.Start(); proc.WaitForExit(); proc.Close();
                        }
                        catch
                        {
                        }
                        // Ends step 97, the last step that writes anything in the PrsMode path.
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Check for AMD Software Updates Feature Tweaked！\r\n");
                    }
                }
            }
            else
            {
                // Without PrsMode only counts 1 and 56 do work. Trace from -1: the calls at -1 and
                // 0 only advance. At 1 the count is set to 54, and the increment below makes it
                // 55. The call at 55 advances to 56, and at 56 ConfigRadeonFeatures runs and the
                // count becomes 82, then 83. Calls at 83 to 99 only advance, and the one at 99
                // finishes: 22 calls in all instead of 101.
                if (TweakCount == 1)
                {
                    // 54 here rather than 55 depends on the increment below. ProgressStateUI jumps
                    // from 1 straight to 55 on this call.
                    TweakCount = 54;
                }
                // A separate if, not an else. It cannot fire on the same call as the jump above
                // because the count is 54 at that point, and 56 is reached two calls later.
                if (TweakCount == 56)
                {
                    // PrsEnabled is passed on only in this path; the PrsMode steps never read it.
                    // The call runs before the counter moves, so the count stays 56 until it
                    // returns.
                    ConfigRadeonFeatures(PrsEnabled);
                    // 82 plus the increment gives 83, leaving 17 idle calls, 83 to 99, before the
                    // finishing block.
                    TweakCount = 82;
                }
            }
            // The one increment shared by both paths. Every call moves the counter by one on top
            // of any jump set above; for example, step 97's call leaves it at 98.
            TweakCount = TweakCount + 1;
            try
            {
                // A ProgressBar throws ArgumentOutOfRangeException for a Value outside
                // Minimum..Maximum. The catch drops that, so a bar with a smaller range simply
                // stops updating while the steps go on. Maximum is set to 100 only in the
                // finishing block.
                ProgressStateUI.Value = TweakCount;
            }
            catch
            {
            }
            // Shows the count after the increment, so step 0's call leaves "Tweaking (1)" and the
            // last call leaves "Tweaking (100)".
            SetupButton.Text = "Tweaking (" + TweakCount.ToString() + ")";
            // The test uses >= rather than ==, so a count already above 100 also ends the run. In
            // both paths here the final increment is from 99 to 100.
            if (TweakCount >= 100)
            {
                // Stopping TweakAppTimer is what ends the sequence; this method has no guard
                // against further calls. A call after the reset below would start at count 0,
                // running step 0 again without the header.
                TweakAppTimer.Stop();
                // Reset to 0, not -1, so the header is logged on a later run only if the count is
                // set to -1 first.
                TweakCount = 0;
                // Value is zeroed before Maximum is set. The bar ends empty with range 0..100,
                // whatever its range was during the run.
                ProgressStateUI.Value = 0;
                ProgressStateUI.Maximum = 100;
                // InstallProgressCount takes BINIndex. ProcessTimer and SyncProgress are started
                // last, after every reset in this block.
                InstallProgressCount = BINIndex;
                // customTEXE gets BackupCustomLm back in place of the "Tweaking AMD Radeon
                // Software Features..." caption set at the top of each call.
                customTEXE.Text = BackupCustomLm;
                // Re-enables the close button that was disabled at the top of each call.
                CLOSEBtn.Enabled = true;
                ProcessTimer.Start();
                SyncProgress.Start();
            }
        }
    }
}
