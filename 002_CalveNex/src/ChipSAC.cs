/*
 * Runs a staged removal of AMD chipset drivers, services, installer products, registry keys and
 * folders from a WinForms dialog, then saves the on-screen log to a file. The constructor asks for
 * confirmation at once. On Yes, two UI timers start: Prostimer advances a tick counter shown as a
 * percent on the bar, and the job timer runs the next stage once the counter passes that stage's
 * threshold and CHHTime holds the previous stage's even value. Each stage matches registry values,
 * INF files or service display names against hidden combo-box lists, collects the hits in a
 * throw-away ComboBox, then acts through cmd.exe calls to msiexec, pnputil, sc and reg. Nearly
 * every step swallows exceptions, so a failed lookup or command only skips that target. The form
 * cannot close while the job timer runs or while the buttons are disabled.
 */
using System;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;
using System.Text;
using System.Collections.Generic;
using Microsoft.Win32;

namespace CalveNex
{
    public class ChipSAC : Form
    {
        /// <summary>
        /// Designer container that owns both timers; Dispose releases it and, through it, the
        /// timers.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox outputTextBox;
        /// <summary>
        /// Job timer, ticking every 350 ms. Its handler runs the cleanup stages, and its Enabled
        /// state is one of the two conditions that block closing the form.
        /// </summary>
        private System.Windows.Forms.Timer AMDChipsetCleanupUtilityTimer;
        /// <summary>
        /// Hidden, disabled combo box used only as a list of INF base names without extension;
        /// AMDChipCleanupCommon looks for &lt;name&gt;.inf in each driver-store folder.
        /// </summary>
        private ComboBox InfNameList;
        /// <summary>
        /// Hidden list of service names. AMDChipServiceUninstaller compares each one, as
        /// &lt;name&gt;.DisplayName, against the middle part of a service's DisplayName value,
        /// ignoring case.
        /// </summary>
        private ComboBox ServiceNameList;
        /// <summary>
        /// Hidden list of product-name fragments. A registry entry matches when its name contains
        /// any of them, ignoring case, or contains both "amd" and "chipset".
        /// </summary>
        private ComboBox AMDChipsetList;
        private Button CloseBtn;
        /// <summary>
        /// Mirrors the enabled state of both buttons. While it is false, ChipSACClosing cancels
        /// every close attempt, so the form stays open from construction until the user answers No
        /// or a run finishes.
        /// </summary>
        private bool StartAction = false;
        private Label AMDChipsetInfo;
        private ProgressBar ChipsetCleanPros;
        /// <summary>
        /// Stage value shared by both timer handlers: 0 before a run, odd while a stage executes,
        /// and the next even value once that stage returns. The folder stage ends at 17, so 16 is
        /// never set, and the final check tests for more than 16.
        /// </summary>
        public int CHHTime;
        /// <summary>
        /// Prostimer ticks since the run began; AMDChipsetCleanUpProcessClient resets it to 0. It
        /// is both the percent shown and the clock the job timer waits on.
        /// </summary>
        public int ProstimerClickCount;
        /// <summary>
        /// Progress timer ticking every 125 ms, so the counter reaches 100 after about 12.5 seconds
        /// of free UI time. Stages run on the same UI thread, so a long stage delays these ticks.
        /// </summary>
        private System.Windows.Forms.Timer Prostimer;
        private Button CleanUpBtn;
        /// <summary>
        /// These texts are fields rather than constants because SAChipLangRegion replaces them with
        /// translations before any of them is shown.
        /// </summary>
        string ChipRem = "After running and successfully completing the AMD Chipset Driver Cleanup Utility, it is recommended to restart the system to ensure that the hardware device can be reloaded.";
        string AMDAdvInfo = "Would you like to use AMD Chipset Driver Cleanup Utility to removes previously installed AMD chipset drivers and software?";
        string AMDSub = "The AMD Chipset Driver Cleanup Utility process will remove AMD chipset drivers and applications such as chipset drivers, 3D V-Cache driver, PPM driver and Ryzen balanced driver. This process will not remove or modify graphics drivers.";
        /// <summary>
        /// Appended to each InfNameList entry to form the file name searched for in every
        /// driver-store folder.
        /// </summary>
        string InfExt = ".inf";
        /// <summary>
        /// Both log folders sit under the program's startup folder; AutoCreateLogFolder creates
        /// them on demand, and logs are written into the second one.
        /// </summary>
        string appLog = Application.StartupPath + "\\Log";
        string SACUtilityappLog = Application.StartupPath + "\\Log\\SACUtility";

        /// <summary>
        /// The order matters here. Controls must exist before the region texts are set, and both
        /// Tick handlers must be attached before AMDChipsetCleanUpProcessClient starts the timers,
        /// which it does inside this constructor after the confirmation box.
        /// </summary>
        public ChipSAC(string InputeRegion)
        {
            InitializeComponent();
            // Set system region
            SAChipLangRegion(InputeRegion);
            // Set chipset info.
            AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility";
            // Form closed event
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChipSACClosing);
            // Button Events
            this.AMDChipsetCleanupUtilityTimer.Tick += new EventHandler(AMDChipsetCleanupUtilityJobClick);
            this.Prostimer.Tick += new EventHandler(ProstimerClick);
            // Start cleaning project...
            AMDChipsetCleanUpProcessClient();
        }

        //==================== Main Process - Start ====================
        public void AMDChipsetCleanUpProcessClient()
        {
            // Resetting the counter, the stage value and the bar lets CleanUpBtn rerun the whole
            // sequence from stage 0 after a finished or declined run.
            CHHTime = 0;
            ProstimerClickCount = 0;
            ChipsetCleanPros.Value = 0;
            // Control Button Set (disable)
            ControlButtonSet(false);

            AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility: Confirming...";

            // The confirmation box is modal. On No, neither timer starts and the buttons are
            // re-enabled, so the dialog can be closed or the run retried.
            if (MessageBox.Show(AMDAdvInfo + "\r\n" + AMDSub, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility: Cleaning up...";
                // Prostimer starts first so the counter is already climbing when the job timer's
                // first tick runs stage 1 from CHHTime 0.
                Prostimer.Start();
                AMDChipsetCleanupUtilityTimer.Start();
            }
            else
            {
                // Control Button Set (Enable)
                ControlButtonSet(true);
                AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility: Canceled by user!";
                // A declined run is logged only in the text box; SaveSACUtilityLog is called only
                // on completion, so no file is written.
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Canceled by user!\r\n");
            }
        }
        //==================== Main Process - End ====================

        //==================== Language Settings - Start ====================
        public void SAChipLangRegion(string InputeRegion)
        {
            // Only the exact Traditional Chinese label switches texts. Any other non-null value
            // keeps the English defaults from the fields and the designer.
            if (InputeRegion.Equals("繁體中文"))
            {
                this.Text = "AMD 晶片組清理公用程式";
                ChipRem = "運行並成功完成 AMD 晶片組清理公用程式後，建議重新啟動系統以確保可以重新載入硬體設備。";
                AMDAdvInfo = "您想使用 AMD Chipset Driver Cleanup Utility 刪除先前安裝的 AMD 晶片組驅動程式和軟體檔案嗎？";
                AMDSub = "AMD Chipset Driver Cleanup Utility 將刪除 AMD 晶片組驅動程式和應用程序，例如晶片組驅動程式、3D V-Cache、PPM 驅動程式和 Ryzen Balanced 電源管理驅動程式。此過程不會刪除或修改顯示卡驅動程式。";
                CloseBtn.Text = "結束";
                CleanUpBtn.Text = "清理";
            }
        }
        //==================== Language Settings - End ====================

        //==================== ProstimerClick Event - Start ====================
        private void ProstimerClick(object myObject, EventArgs myEventArgs)
        {
            // Runs on the UI thread every 125 ms. Each tick adds one, so the counter equals the
            // number of ticks processed since the run started.
            ProstimerClickCount++;
            if (ProstimerClickCount == 0)
            {
                AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility: Cleaning up...";
            }
            // The percent appears in the label only after stage 1 has begun (CHHTime above 0) and
            // stops updating past 100, even though the timer may keep ticking.
            if (CHHTime > 0 && ProstimerClickCount <= 100)
            {
                AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility: Cleaning up... (" + ProstimerClickCount.ToString() + "%)";
            }
            // The bar keeps the default Maximum of 100, so larger counts are skipped here, and the
            // empty catch absorbs any setter exception.
            if (ProstimerClickCount <= 100)
            {
                try
                {
                    ChipsetCleanPros.Value = ProstimerClickCount;
                }
                catch { }
            }
            // Each odd stage value is paired with a cap just below the job timer's threshold for
            // the next stage: 19 before 21, 35 before 37, 53 before 55, and so on. The bar stops
            // when the count reaches the cap while that stage value is current.
            if (CHHTime == 1 && ProstimerClickCount >= 19)
            {
                Prostimer.Stop();
            }
            if (CHHTime == 3 && ProstimerClickCount >= 35)
            {
                Prostimer.Stop();
            }
            if (CHHTime == 5 && ProstimerClickCount >= 53)
            {
                Prostimer.Stop();
            }
            if (CHHTime == 7 && ProstimerClickCount >= 65)
            {
                Prostimer.Stop();
            }
            if (CHHTime == 9 && ProstimerClickCount >= 73)
            {
                Prostimer.Stop();
            }
            if (CHHTime == 11 && ProstimerClickCount >= 85)
            {
                Prostimer.Stop();
            }
            if (CHHTime == 13 && ProstimerClickCount >= 94)
            {
                Prostimer.Stop();
            }
            // With stage 17 set, the bar stops at 100. This freezes the counter at a value that
            // satisfies the job timer's final check.
            if (CHHTime == 17 && ProstimerClickCount >= 100)
            {
                Prostimer.Stop();
            }
        }
        //==================== ProstimerClick Event - End ====================

        //==================== AMDChipsetCleanupUtilityTimer Event - Start ====================
        private void AMDChipsetCleanupUtilityJobClick(object myObject, EventArgs myEventArgs)
        {
            // Stage 1 runs on the first job tick whatever the counter reads. It logs the start and
            // then uninstalls MSI products listed in the 32-bit Uninstall view.
            if (CHHTime == 0)
            {
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Starting AMD Chipset Driver cleanup process... This may take several minutes!\r\n");
                // CHHTime gets the odd value before the call and the even value after it, so the
                // next stage's condition matches only once this stage has returned.
                CHHTime = 1;
                RunWOW6432NodeUninstallAMDChipsetMode();
                CHHTime = 2;
            }
            // Stage 3 needs counter 21 and a finished stage 1. The counter cannot change within
            // this handler, so a tick that arrives with the counter already past later thresholds
            // runs several stages back to back.
            if (ProstimerClickCount >= 21 && CHHTime == 2)
            {
                CHHTime = 3;
                // Restarting Prostimer lets the bar resume if a cap check stopped it; calling
                // Start on a running timer leaves it running.
                Prostimer.Start();
                // Uninstalls MSI products recorded in the per-machine installer data, deletes
                // their folders and removes their product keys.
                RunUninstallAMDChipsetMode();
                CHHTime = 4;
            }
            // Stage 5, at counter 37, deletes matching driver packages from the driver store
            // through pnputil.
            if (ProstimerClickCount >= 37 && CHHTime == 4)
            {
                CHHTime = 5;
                Prostimer.Start();
                AMDChipCleanupCommon();
                CHHTime = 6;
            }
            // Stage 7, at counter 55, deletes matching service registry keys and then the services
            // themselves.
            if (ProstimerClickCount >= 55 && CHHTime == 6)
            {
                CHHTime = 7;
                Prostimer.Start();
                AMDChipServiceUninstaller();
                CHHTime = 8;
            }
            // Stage 9, at counter 67, deletes matching 32-bit Uninstall entries by key, without
            // running any uninstaller.
            if (ProstimerClickCount >= 67 && CHHTime == 8)
            {
                CHHTime = 9;
                Prostimer.Start();
                CleanupAMDChipsetSoftware_WOW();
                CHHTime = 10;
            }
            // Stage 11, at counter 75, deletes matching Installer\Products entries and native
            // Uninstall entries by key.
            if (ProstimerClickCount >= 75 && CHHTime == 10)
            {
                CHHTime = 11;
                Prostimer.Start();
                CleanupAMDChipsetSoftware();
                CHHTime = 12;
            }
            // Stage 13, at counter 87, logs the search and clears matching keys under the 32-bit
            // AMD registry branch.
            if (ProstimerClickCount >= 87 && CHHTime == 12)
            {
                CHHTime = 13;
                Prostimer.Start();
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Searching and cleaning up AMD Chipset Driver associated registry keys!\r\n");
                LoopDeleteRegKeyWOW6432();
                CHHTime = 14;
            }
            // Stage 15, at counter 96, removes three fixed folders. The third goes one level up
            // from local application data and then into Roaming, so ...\AppData\Local becomes
            // ...\AppData\Roaming\AMD\Chipset_Software.
            if (ProstimerClickCount >= 96 && CHHTime == 14)
            {
                CHHTime = 15;
                Prostimer.Start();
                string AMDChipsetInstallerFile = @"C:\AMD\Chipset_Installer";
                string AMDChipsetSoftwareFile  = @"C:\AMD\Chipset_Software";
                string AMDChipsetSoftwareData  = GetUpperDirectory(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), 1) + "\\Roaming\\AMD\\Chipset_Software";
                // Each folder is checked first so that a log line is written only for folders that
                // exist.
                if (Directory.Exists(AMDChipsetInstallerFile))
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Cleaning up [" + AMDChipsetInstallerFile + "] directory!\r\n");
                    DelRootProgram(AMDChipsetInstallerFile);
                }
                if (Directory.Exists(AMDChipsetSoftwareFile))
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Cleaning up [" + AMDChipsetSoftwareFile + "] directory!\r\n");
                    DelRootProgram(AMDChipsetSoftwareFile);
                }
                if (Directory.Exists(AMDChipsetSoftwareData))
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Cleaning up [" + AMDChipsetSoftwareData + "] directory!\r\n");
                    DelRootProgram(AMDChipsetSoftwareData);
                }
                // The stage value jumps from 15 to 17. Both the Prostimer cap check and the final
                // check below key on 17.
                CHHTime = 17;
            }
            // Completion needs the counter at 100 as well as stage 17, so after the last stage the
            // dialog waits for the bar to fill. It then stops both timers, saves the log and
            // re-enables the buttons.
            if (ProstimerClickCount >= 100 && CHHTime > 16)
            {
                Prostimer.Stop();
                AMDChipsetCleanupUtilityTimer.Stop();
                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: AMD Chipset Driver cleanup completed!\r\n");
                AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility: Cleanup completed!";
                // The log is saved before the modal restart notice, so the file already holds the
                // completion line.
                SaveSACUtilityLog();
                MessageBox.Show(ChipRem, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Control Button Set (Enable)
                ControlButtonSet(true);
            }
        }
        //==================== AMDChipsetCleanupUtilityTimer Event - End ====================

        private void CleanUpBtn_Click(object sender, EventArgs e)
        {
            // Click ChipSAC Utility
            AMDChipsetCleanUpProcessClient();
        }

        /// <summary>
        /// Close still goes through ChipSACClosing, which cancels it while a run is active.
        /// </summary>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //==================== Control Button Set Function - Start ====================
        public void ControlButtonSet(bool SW)
        {
            // The chained assignment gives both buttons and StartAction the same value, so the
            // close gate in ChipSACClosing always follows the buttons' state.
            CleanUpBtn.Enabled = StartAction = CloseBtn.Enabled = SW;          
        }
        //==================== Control Button Set Function - End ====================

        //==================== AMD Chipset Driver, Service, App and Registry Key uninstall and clear process - Start ====================
        //==================== CleanUp Common - Start ====================
        public void AMDChipCleanupCommon()
        {
            // Walks every driver-store folder and, for each INF base name, checks for <name>.inf
            // there. A hit marks the whole folder, and every .inf file in it is deleted through
            // pnputil. A folder that matches two names has its INFs processed twice. If the store
            // cannot be listed, the outer catch ends the stage with nothing removed.
            try
            {
                //==================== Clear AMD Chipset Infomation - Start ====================
                string[] DirList = Directory.GetDirectories(@"C:\Windows\System32\DriverStore\FileRepository");
                if (DirList.Length != 0)
                {
                    try
                    {
                        for (int i = 0; i < DirList.Length; i++)
                        {
                            for (int a = 0; a < InfNameList.Items.Count; a++)
                            {
                                // For the entry "amdpsp" in a folder F, the path checked is
                                // F\amdpsp.inf.
                                if (File.Exists(DirList[i].ToString() + @"\" + InfNameList.Items[a].ToString() + InfExt))
                                {
                                    bool CatBool = true;
                                    // For amdgpio2 and amdi2c, the folder must also hold a
                                    // same-named .cat file before it is accepted; every other name
                                    // needs only the .inf.
                                    if (InfNameList.Items[a].ToString().ToLower().Equals("amdgpio2"))
                                    {
                                        if (!File.Exists(DirList[i].ToString() + @"\" + InfNameList.Items[a].ToString() + ".cat"))
                                        {
                                            CatBool = false;
                                        }
                                    }
                                    if (InfNameList.Items[a].ToString().ToLower().Equals("amdi2c"))
                                    {
                                        if (!File.Exists(DirList[i].ToString() + @"\" + InfNameList.Items[a].ToString() + ".cat"))
                                        {
                                            CatBool = false;
                                        }
                                    }
                                    if (CatBool)
                                    {
                                        // A new, never-shown ComboBox serves as the list of all
                                        // .inf files in the matched folder, not only the file that
                                        // matched.
                                        ComboBox AMDChipsetInfList = new ComboBox();
                                        try
                                        {
                                            // The catch keeps one unreadable folder from stopping
                                            // the scan; that folder's list just stays empty.
                                            string[] InfFileList = Directory.GetFiles(DirList[i].ToString(), "*.inf");
                                            if (InfFileList.Length != 0)
                                            {
                                                for (int s = 0; s < InfFileList.Length; s++)
                                                {
                                                    AMDChipsetInfList.Items.Add(InfFileList[s].ToString());
                                                }
                                            }
                                        }
                                        catch { }
                                        if (AMDChipsetInfList.Items.Count > 0)
                                        {
                                            for (int p = 0; p < AMDChipsetInfList.Items.Count; p++)
                                            {
                                                // Two log lines per INF: the file name with its
                                                // index in the folder list, then its full path.
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Uninstalling " + Path.GetFileName(AMDChipsetInfList.Items[p].ToString()) + " Driver [" + p.ToString() + "]\r\n");
                                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Path: [" + p.ToString() + "] " + AMDChipsetInfList.Items[p].ToString() + "\r\n");

                                                try
                                                {
                                                    // The placeholder becomes the INF's published name,
                                                    // with quotes removed so it cannot end the quoted
                                                    // argument early. /uninstall also detaches the
                                                    // driver from devices using it, and /force deletes
                                                    // the package even while it is in use.
                                                    string InfunCmd = "PNPUTIL /delete-driver \"UNINSTALLAMD\" /uninstall /force";
                                                    InfunCmd = InfunCmd.Replace("UNINSTALLAMD", StripQuotes(SACUtility.PublishedInfName(AMDChipsetInfList.Items[p].ToString())));
                                                    Process CmdProcess = new Process
                                                    {
                                                        StartInfo =
                                                        {
                                                        UseShellExecute = false,
                                                        CreateNoWindow = true,
                                                        WindowStyle = ProcessWindowStyle.Hidden,
                                                        FileName = "cmd.exe",
                                                        Arguments = "/c " + InfunCmd
                                                        }
                                                    };
                                                    CmdProcess.Start();
                                                    // Waits at most 30 seconds per package. A pnputil
                                                    // still running after that keeps running once the
                                                    // handle is closed, and the loop pauses 200 ms
                                                    // before the next package.
                                                    CmdProcess.WaitForExit(30000);
                                                    CmdProcess.Close();
                                                    Thread.Sleep(200);
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
                //==================== Clear AMD Chipset Infomation - End ====================
            }
            catch { }
        }
        //==================== CleanUp Common - End ====================

        //==================== Uninstall AMD Chipset Software via Service - Start ====================
        public void AMDChipServiceUninstaller()
        {
            // Scans every service key under ControlSet001\Services and keeps those whose
            // DisplayName refers to <entry>.DisplayName for an entry of ServiceNameList. It then
            // deletes each kept key with reg and removes the service with sc. Three parallel lists
            // hold the key path, the short key name and the readable display name at the same
            // index.
            bool AMDCHStart = true;
            ComboBox ServList = new ComboBox();
            ComboBox ServValue = new ComboBox();
            ComboBox ServDisplayName = new ComboBox();
            ComboBox AMDChipsetDisplayName = new ComboBox();
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                // If this key cannot be opened, the resulting exception ends the scan through the
                // outer catch, so all lists stay empty and nothing is removed.
                localMachine = localMachine.OpenSubKey(@"SYSTEM\ControlSet001\Services", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (AMDCHStart == true)
                    {
                        // Each service subkey is opened read-only, just to read its values.
                        RegistryKey newKey = localMachine.OpenSubKey(keyName);
                        string ServicesName = string.Empty;
                        try
                        {
                            // A key without ObjectName keeps ServicesName empty and is skipped by
                            // the check below.
                            ServicesName = newKey.GetValue("ObjectName").ToString();
                        }
                        catch { }

                        string Service_DisplayName = string.Empty;

                        try
                        {
                            Service_DisplayName = newKey.GetValue("DisplayName").ToString();
                        }
                        catch { }

                        string ServiceName = string.Empty;
                        string DisplayName = string.Empty;
                        string[] ServiceDisplayName = null;
                        try
                        {
                            // Example: a DisplayName of "x%Foo.DisplayName%;Foo Service" splits on
                            // '%' into "x", "Foo.DisplayName" and ";Foo Service". This gives
                            // ServiceName "Foo.DisplayName" and, after the semicolon is removed,
                            // DisplayName "Foo Service". A value without '%' leaves both names
                            // empty.
                            ServiceDisplayName = Service_DisplayName.Split('%');
                        }
                        catch { }
                        try
                        {
                            if (ServiceDisplayName != null)
                            {
                                if (ServiceDisplayName.Length != 0)
                                {
                                    ServiceName = ServiceDisplayName[1];
                                }

                                if (ServiceDisplayName.Length > 1)
                                {
                                    DisplayName = ServiceDisplayName[2].Replace(";", string.Empty);
                                }
                            }
                        }
                        catch { }

                        // Only service keys with a non-empty ObjectName go on to the name
                        // comparison.
                        if (ServicesName != string.Empty)
                        {
                            // The comparison ignores case, so the entry "Foo" matches the
                            // ServiceName "foo.displayname".
                            for (int i = 0; i < ServiceNameList.Items.Count; i++)
                            {
                                string ServiceNamer = ServiceNameList.Items[i].ToString() + ".DisplayName";
                                if (ServiceName.ToLower().Equals(ServiceNamer.ToLower()))
                                {
                                    // RegistryKey.ToString gives the full path starting with
                                    // HKEY_LOCAL_MACHINE, the form KillReg passes to reg delete.
                                    ServList.Items.Add(localMachine.OpenSubKey(keyName).ToString());
                                    string Serv = string.Empty;
                                    // The short service name is the last path segment: backslashes
                                    // become '*' and the string is split on it, so
                                    // ...\Services\Foo gives Foo.
                                    string Value = localMachine.OpenSubKey(keyName).ToString().Replace(@"\", "*");
                                    string[] ServValueFile = null;
                                    try
                                    {
                                        ServValueFile = Value.Split('*');
                                    }
                                    catch { }
                                    try
                                    {
                                        if (ServValueFile != null && ServValueFile.Length != 0)
                                        {
                                            Serv = ServValueFile[ServValueFile.Length - 1];
                                        }
                                    }
                                    catch { }
                                    // ServValue and ServDisplayName each get one item per match,
                                    // so index i in both lists refers to the same service.
                                    ServValue.Items.Add(Serv);
                                    ServDisplayName.Items.Add(DisplayName);
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // Registry keys are deleted in a first pass; services are then stopped and deleted by
            // name in a second pass over the parallel lists.
            if (ServList.Items.Count > 0)
            {
                for (int i = 0; i < ServList.Items.Count; i++)
                {
                    KillReg(ServList.Items[i].ToString());
                }
            }

            if (ServValue.Items.Count > 0)
            {
                for (int i = 0; i < ServValue.Items.Count; i++)
                {
                    // Fallback label, used only if the display-name list has no entry at this
                    // index.
                    string AMDChipsetServ = "AMD Chipset Driver Kernel";
                    try
                    {
                        AMDChipsetServ = ServDisplayName.Items[i].ToString();
                    }
                    catch { }
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Uninstalling " + AMDChipsetServ + " (" + ServValue.Items[i].ToString() + ") Service [" + i.ToString() + "]\r\n");
                    ServiceUninstall(ServValue.Items[i].ToString());
                }
            }
        }
        //==================== Uninstall AMD Chipset Software via Service - End ====================

        //==================== Uninstall AMD Chipset Software - Start ====================
        public void CleanupAMDChipsetSoftware()
        {
            // Runs two passes over HKLM: Installer\Products keys matched by ProductName, then
            // native Uninstall keys matched by DisplayName. Each matching key is removed with reg
            // delete, and no uninstaller is run.
            bool CSWstart = true;
            ComboBox ChipsetKinstaller = new ComboBox();
            ComboBox ChipsetUninstaller = new ComboBox();
            //==================== Installer\Products - Start ====================
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                // If this key cannot be opened, the catch ends this pass only; the Uninstall pass
                // below still runs.
                localMachine = localMachine.OpenSubKey(@"SOFTWARE\Classes\Installer\Products", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (CSWstart)
                    {
                        RegistryKey newKey = localMachine.OpenSubKey(keyName);
                        string ProductName = string.Empty;
                        try
                        {
                            // A key without ProductName keeps an empty name, which contains no
                            // list entry and neither word, so it never matches.
                            ProductName = newKey.GetValue("ProductName").ToString();
                        }
                        catch { }
                        for (int i = 0; i < AMDChipsetList.Items.Count; i++)
                        {
                            // The amd-and-chipset test does not depend on i, so a key can match on
                            // every pass of this loop; the Contains check keeps each key path only
                            // once.
                            if (ProductName.ToLower().Contains(AMDChipsetList.Items[i].ToString().ToLower()) || (ProductName.ToLower().Contains("amd") && ProductName.ToLower().Contains("chipset")))
                            {
                                if (!ChipsetKinstaller.Items.Contains(localMachine.OpenSubKey(keyName).ToString()))
                                {
                                    ChipsetKinstaller.Items.Add(localMachine.OpenSubKey(keyName).ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            //==================== Installer\Products - End ====================

            if (ChipsetKinstaller.Items.Count > 0)
            {
                // Each key is logged with its index and removed. Keys that reg cannot delete are
                // silently kept.
                for (int i = 0; i < ChipsetKinstaller.Items.Count; i++)
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Delete " + ChipsetKinstaller.Items[i].ToString() + " registry key [" + i.ToString() + "]\r\n");
                    KillReg(ChipsetKinstaller.Items[i].ToString());
                }
            }

            //==================== Uninstall - Start ====================
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                localMachine = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (CSWstart)
                    {
                        RegistryKey newKey = localMachine.OpenSubKey(keyName);
                        string DisplayName = string.Empty;
                        try
                        {
                            DisplayName = newKey.GetValue("DisplayName").ToString();
                        }
                        catch { }
                        for (int i = 0; i < AMDChipsetList.Items.Count; i++)
                        {
                            if (DisplayName.ToLower().Contains(AMDChipsetList.Items[i].ToString().ToLower()) || (DisplayName.ToLower().Contains("amd") && DisplayName.ToLower().Contains("chipset")))
                            {
                                if (!ChipsetUninstaller.Items.Contains(localMachine.OpenSubKey(keyName).ToString()))
                                {
                                    ChipsetUninstaller.Items.Add(localMachine.OpenSubKey(keyName).ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            //==================== Uninstall - End ====================
            
            if (ChipsetUninstaller.Items.Count > 0)
            {
                for (int i = 0; i < ChipsetUninstaller.Items.Count; i++)
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Delete " + ChipsetUninstaller.Items[i].ToString() + " registry key [" + i.ToString() + "]\r\n");
                    KillReg(ChipsetUninstaller.Items[i].ToString());
                }
            }
        }

        /// <summary>
        /// Applies the same matching as the Uninstall pass of CleanupAMDChipsetSoftware to the
        /// 32-bit WOW6432Node view. It runs as stage 9, after stage 1 has already run MsiExec on
        /// MSI entries there, and deletes the matching keys it finds.
        /// </summary>
        public void CleanupAMDChipsetSoftware_WOW()
        {
            bool CSWstart = true;
            ComboBox ChipsetApp = new ComboBox();
            //==================== WOW6432Node Uninstall - Start ==================== 
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                localMachine = localMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (CSWstart)
                    {
                        RegistryKey newKey = localMachine.OpenSubKey(keyName);
                        string DisplayName = string.Empty;
                        try
                        {
                            DisplayName = newKey.GetValue("DisplayName").ToString();
                        }
                        catch { }
                        for (int i = 0; i < AMDChipsetList.Items.Count; i++)
                        {
                            if (DisplayName.ToLower().Contains(AMDChipsetList.Items[i].ToString().ToLower()) || (DisplayName.ToLower().Contains("amd") && DisplayName.ToLower().Contains("chipset")))
                            {
                                if (!ChipsetApp.Items.Contains(localMachine.OpenSubKey(keyName).ToString()))
                                {
                                    ChipsetApp.Items.Add(localMachine.OpenSubKey(keyName).ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            //==================== WOW6432Node Uninstall - End ==================== 

            if (ChipsetApp.Items.Count > 0)
            {
                for (int i = 0; i < ChipsetApp.Items.Count; i++)
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Delete " + ChipsetApp.Items[i].ToString() + " registry key [" + i.ToString() + "]\r\n");
                    KillReg(ChipsetApp.Items[i].ToString());
                }
            }
        }

        /// <summary>
        /// Reads the InstallProperties subkey of each product under the LocalSystem installer data
        /// (S-1-5-18). It collects products that have an MsiExec uninstall string or an existing
        /// cached package and whose name or install source points to AMD chipset software. Each
        /// collected product is uninstalled quietly, then its install folder is deleted and its
        /// product key removed.
        /// </summary>
        public void RunUninstallAMDChipsetMode()
        {
            bool AMDChipsetUninstallStart = true;
            ComboBox ChipsetUninstaller = new ComboBox();
            //==================== Uninstall - Start ====================
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                localMachine = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (AMDChipsetUninstallStart)
                    {
                        // A product without InstallProperties gets a null key. Every GetValue then
                        // throws and is caught, and with all values empty the product fails the
                        // filter below.
                        RegistryKey newKey = localMachine.OpenSubKey(keyName + @"\InstallProperties");
                        string DisplayName = string.Empty;
                        try
                        {
                            DisplayName = newKey.GetValue("DisplayName").ToString();
                        }
                        catch { }
                        string UninstallString = string.Empty;
                        try
                        {
                            UninstallString = newKey.GetValue("UninstallString").ToString();
                        }
                        catch { }
                        string InstallLocation = string.Empty;
                        try
                        {
                            InstallLocation = newKey.GetValue("InstallLocation").ToString();
                        }
                        catch { }
                        string InstallSource = string.Empty;
                        try
                        {
                            InstallSource = newKey.GetValue("InstallSource").ToString();
                        }
                        catch { }
                        string LocalPackage = string.Empty;
                        try
                        {
                            LocalPackage = newKey.GetValue("LocalPackage").ToString();
                        }
                        catch { }
                        // MsiExec.exe is compared ignoring case. TarDir catches products installed
                        // from the AMD chipset software folder even when their names match nothing
                        // in the list.
                        string ScoeHelper = "MsiExec.exe";
                        string TarDir = @"C:\AMD\Chipset_Software";
                        for (int i = 0; i < AMDChipsetList.Items.Count; i++)
                        {
                            // Gate one: an MsiExec uninstall string or a LocalPackage file on
                            // disk. Gate two: a name match or an install source under TarDir.
                            if (UninstallString.ToLower().Contains(ScoeHelper.ToLower()) || System.IO.File.Exists(LocalPackage))
                            {
                                if ((DisplayName.ToLower().Contains(AMDChipsetList.Items[i].ToString().ToLower())) || (InstallSource.ToLower().Contains(TarDir.ToLower())) || (DisplayName.ToLower().Contains("amd") && DisplayName.ToLower().Contains("chipset")))
                                {
                                    string[] AMDChipProduct = null;
                                    string[] AMDChipInfId = null;
                                    string InfProduct = string.Empty;
                                    string InfProductx = string.Empty;
                                    // The product code is parsed only from an MsiExec string;
                                    // otherwise InfProduct stays empty and the cached package path
                                    // is used instead.
                                    if (UninstallString.ToLower().Contains(ScoeHelper.ToLower()))
                                    {
                                        try
                                        {
                                            // Example: "MsiExec.exe /X{1234-ABCD}" splits on '{'
                                            // into "MsiExec.exe /X" and "1234-ABCD}". Adding "a"
                                            // gives "1234-ABCD}a", and splitting on '}' gives
                                            // "1234-ABCD". InfProduct becomes "1234-ABCD}", the
                                            // code without its opening brace.
                                            AMDChipProduct = UninstallString.Split('{');
                                        }
                                        catch { }
                                        try
                                        {
                                            if (AMDChipProduct != null && AMDChipProduct.Length != 0)
                                            {
                                                InfProductx = AMDChipProduct[1];
                                            }
                                        }
                                        catch { }
                                        if (InfProductx != string.Empty)
                                        {
                                            InfProductx = InfProductx + "a";
                                        }
                                        try
                                        {
                                            try
                                            {
                                                AMDChipInfId = InfProductx.Split('}');
                                            }
                                            catch { }
                                            try
                                            {
                                                if (AMDChipInfId != null && AMDChipInfId.Length != 0)
                                                {
                                                    InfProduct = AMDChipInfId[0] + "}";
                                                }
                                            }
                                            catch { }
                                        }
                                        catch { }
                                    }
                                    // An entry needs a parsed code or an existing package. Fields
                                    // are joined with '*' in the order name, code, product key
                                    // path, install folder, package path, and split back in that
                                    // order below.
                                    if (InfProduct != string.Empty || System.IO.File.Exists(LocalPackage))
                                    {
                                        string UninstallData = DisplayName + "*" + InfProduct + "*" + localMachine.OpenSubKey(keyName).ToString() + "*" + InstallLocation + "*" + LocalPackage;
                                        // The loop over AMDChipsetList can produce the same entry
                                        // once per matching fragment; the Contains check keeps a
                                        // single copy.
                                        if (!ChipsetUninstaller.Items.Contains(UninstallData))
                                        {
                                            ChipsetUninstaller.Items.Add(UninstallData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            //==================== Uninstall - End ====================

            if (ChipsetUninstaller.Items.Count > 0)
            {
                for (int i = 0; i < ChipsetUninstaller.Items.Count; i++)
                {
                    string[] AMDChipsetList = null;
                    string INFBaseProduct = string.Empty;
                    string INFGUID = string.Empty;
                    string INFReg = string.Empty;
                    string INFProductPath = string.Empty;
                    string INFLocalPackage = string.Empty;
                    try
                    {
                        // Splitting restores the five fields; any missing trailing field stays
                        // empty.
                        AMDChipsetList = ChipsetUninstaller.Items[i].ToString().Split('*');
                    }
                    catch { }
                    try
                    {
                        if (AMDChipsetList != null)
                        {
                            if (AMDChipsetList.Length != 0)
                            {
                                INFBaseProduct = AMDChipsetList[0];
                            }
                            if (AMDChipsetList.Length > 1)
                            {
                                INFGUID = AMDChipsetList[1];
                            }
                            if (AMDChipsetList.Length > 2)
                            {
                                INFReg = AMDChipsetList[2];
                            }
                            if (AMDChipsetList.Length > 3)
                            {
                                INFProductPath = AMDChipsetList[3];
                            }

                            if (AMDChipsetList.Length > 4)
                            {
                                INFLocalPackage = AMDChipsetList[4];
                            }
                        }
                    }
                    catch { }

                    // A parsed code takes priority: MsiExec /X receives it with the opening brace
                    // put back, for example /X"{1234-ABCD}". Without a code, the cached package
                    // path is passed to /X instead, but only if that file exists.
                    if (INFGUID != string.Empty)
                    {
                        if (!string.IsNullOrEmpty(INFBaseProduct) && !string.IsNullOrWhiteSpace(INFBaseProduct))
                        {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Uninstalling " + INFBaseProduct + " ({" + INFGUID + ")!\r\n");
                        }
                        try
                        {
                            Process CmdProcess = new Process
                            {
                                StartInfo =
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    RedirectStandardOutput = true,
                                    RedirectStandardError = true,
                                    FileName = "cmd.exe",
                                    Arguments = "/c MsiExec.exe /quiet /X" + @"""" + "{" + StripQuotes(INFGUID) + @""""
                                }
                            };
                            CmdProcess.Start();
                            // WaitForExit has no timeout, so the UI thread, and with it Prostimer,
                            // is blocked until MsiExec exits.
                            CmdProcess.WaitForExit();
                            CmdProcess.Close();
                        }
                        catch { }
                    }
                    else
                    {
                        if (System.IO.File.Exists(INFLocalPackage))
                        {
                            if (!string.IsNullOrEmpty(INFBaseProduct) && !string.IsNullOrWhiteSpace(INFBaseProduct))
                            {
                                outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Uninstalling " + INFBaseProduct + " (" + INFLocalPackage + ")!\r\n");
                            }
                            try
                            {
                                Process CmdProcess = new Process
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        RedirectStandardOutput = true,
                                        RedirectStandardError = true,
                                        FileName = "cmd.exe",
                                        Arguments = @"/c MsiExec.exe /quiet /X" + @"""" + StripQuotes(INFLocalPackage) + @""""
                                    }
                                };
                                CmdProcess.Start();
                                CmdProcess.WaitForExit();
                                CmdProcess.Close();
                            }
                            catch { }
                        }
                    }

                    if (INFProductPath != string.Empty)
                    {
                        // A trailing backslash is dropped first, so a drive root such as C:\
                        // becomes C: and fails the length test below, which keeps a whole drive
                        // from reaching DelRootProgram.
                        if (INFProductPath.Substring(INFProductPath.Length - 1, 1) == @"\")
                        {
                            INFProductPath = INFProductPath.Remove(INFProductPath.Length - 1);
                        }

                        if (System.IO.Directory.Exists(INFProductPath) && INFProductPath.Length > 3)
                        {
                            outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Cleaning up [" + INFProductPath + "] directory!\r\n");
                            DelRootProgram(INFProductPath);
                        }
                    }

                    // The product key is removed last, after its uninstall and folder cleanup.
                    if (INFReg.ToString() != string.Empty && !string.IsNullOrEmpty(INFReg.ToString()) && !string.IsNullOrWhiteSpace(INFReg.ToString()))
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Delete " + INFReg + " registry key [" + i.ToString() + "]\r\n");
                        KillReg(INFReg.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Stage 1 works like RunUninstallAMDChipsetMode, but on the 32-bit Uninstall view. Only
        /// entries with an MsiExec uninstall string qualify, only three fields are kept (name, code
        /// and key path), and MsiExec runs for each collected entry before its Uninstall key is
        /// deleted.
        /// </summary>
        public void RunWOW6432NodeUninstallAMDChipsetMode()
        {
            bool AMDChipsetUninstallStart = true;
            ComboBox ChipsetUninstaller = new ComboBox();
            //==================== Uninstall (WOW6432Node) - Start ====================
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                localMachine = localMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (AMDChipsetUninstallStart)
                    {
                        RegistryKey newKey = localMachine.OpenSubKey(keyName);
                        string DisplayName = string.Empty;
                        try
                        {
                            DisplayName = newKey.GetValue("DisplayName").ToString();
                        }
                        catch { }
                        string UninstallString = string.Empty;
                        try
                        {
                            UninstallString = newKey.GetValue("UninstallString").ToString();
                        }
                        catch { }
                        string InstallSource = string.Empty;
                        try
                        {
                            InstallSource = newKey.GetValue("InstallSource").ToString();
                        }
                        catch { }
                        string ScoeHelper = "MsiExec.exe";
                        string TarDir = @"C:\AMD\Chipset_Software";
                        for (int i = 0; i < AMDChipsetList.Items.Count; i++)
                        {
                            if (UninstallString.ToLower().Contains(ScoeHelper.ToLower()))
                            {
                                if ((DisplayName.ToLower().Contains(AMDChipsetList.Items[i].ToString().ToLower())) || (InstallSource.ToLower().Contains(TarDir.ToLower())) || (DisplayName.ToLower().Contains("amd") && DisplayName.ToLower().Contains("chipset")))
                                {
                                    string[] AMDChipProduct = null;
                                    string[] AMDChipInfId = null;
                                    string InfProduct = string.Empty;
                                    string InfProductx = string.Empty;
                                    try
                                    {
                                        AMDChipProduct = UninstallString.Split('{');
                                    }
                                    catch { }
                                    try
                                    {
                                        if (AMDChipProduct != null && AMDChipProduct.Length != 0)
                                        {
                                            InfProductx = AMDChipProduct[1];
                                        }
                                    }
                                    catch { }
                                    // Uses the same brace parsing as RunUninstallAMDChipsetMode:
                                    // the text after the first '{' up to the next '}' becomes the
                                    // code, stored with only its closing brace.
                                    if (InfProductx != string.Empty)
                                    {
                                        InfProductx = InfProductx + "a";
                                    }
                                    try
                                    {
                                        try
                                        {
                                            AMDChipInfId = InfProductx.Split('}');
                                        }
                                        catch { }
                                        try
                                        {
                                            if (AMDChipInfId != null && AMDChipInfId.Length != 0)
                                            {
                                                InfProduct = AMDChipInfId[0] + "}";
                                            }
                                        }
                                        catch { }
                                    }
                                    catch { }
                                    // Only entries with a parsed code are kept; the stored key
                                    // path is the Uninstall subkey itself.
                                    if (InfProduct != string.Empty)
                                    {
                                        string UninstallData = DisplayName + "*" + InfProduct + "*" + localMachine.OpenSubKey(keyName).ToString();
                                        if (!ChipsetUninstaller.Items.Contains(UninstallData))
                                        {
                                            ChipsetUninstaller.Items.Add(UninstallData);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            //==================== Uninstall (WOW6432Node) - End ====================

            if (ChipsetUninstaller.Items.Count > 0)
            {
                for (int i = 0; i < ChipsetUninstaller.Items.Count; i++)
                {
                    string[] AMDChipsetList = null;
                    string INFBaseProduct = string.Empty;
                    string INFGUID = string.Empty;
                    string INFReg = string.Empty;
                    try
                    {
                        AMDChipsetList = ChipsetUninstaller.Items[i].ToString().Split('*');
                    }
                    catch { }
                    try
                    {
                        if (AMDChipsetList != null)
                        {
                            if (AMDChipsetList.Length != 0)
                            {
                                INFBaseProduct = AMDChipsetList[0];
                            }
                            if (AMDChipsetList.Length > 1)
                            {
                                INFGUID = AMDChipsetList[1];
                            }
                            if (AMDChipsetList.Length > 2)
                            {
                                INFReg = AMDChipsetList[2];
                            }
                        }
                    }
                    catch { }

                    // The name is logged only when it is not blank; MsiExec and the key deletion
                    // run either way.
                    if (!string.IsNullOrEmpty(INFBaseProduct) && !string.IsNullOrWhiteSpace(INFBaseProduct))
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Uninstalling " + INFBaseProduct + " ({" + INFGUID + ") #WOW6432Node!\r\n");
                    }
                    try
                    {
                        Process CmdProcess = new Process
                        {
                            StartInfo =
                            {
                                UseShellExecute = false,
                                CreateNoWindow = true,
                                RedirectStandardOutput = true,
                                RedirectStandardError = true,
                                FileName = "cmd.exe",
                                Arguments = "/c MsiExec.exe /quiet /X" + @"""" + "{" + StripQuotes(INFGUID) + @""""
                            }
                        };
                        CmdProcess.Start();
                        // No timeout here either, so this stage holds the UI thread until each
                        // MsiExec exits.
                        CmdProcess.WaitForExit();
                        CmdProcess.Close();
                    }
                    catch { }

                    if (INFReg.ToString() != string.Empty && !string.IsNullOrEmpty(INFReg.ToString()) && !string.IsNullOrWhiteSpace(INFReg.ToString()))
                    {
                        outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Delete " + INFReg + " registry key [" + i.ToString() + "]\r\n");
                        KillReg(INFReg.ToString());
                    }
                }
            }
        }
        //==================== Uninstall AMD Chipset Software - End ====================

        //==================== Delete AMD Chipset Registry key AMD directory - Start ====================
        public void LoopDeleteRegKeyWOW6432()
        {
            // Scans subkeys of the 32-bit AMD registry branch by ProductName, using the same match
            // rule as the other scans. Each matching key is deleted with reg, and then the
            // UninstallLayer resource text is imported with its "*k*" placeholder replaced by that
            // key's full path.
            bool AMDRegstart = true;
            ComboBox AMDRegKey = new ComboBox();
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;
                localMachine = localMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\AMD", true);
                foreach (string keyName in localMachine.GetSubKeyNames())
                {
                    if (AMDRegstart)
                    {
                        RegistryKey newKey = localMachine.OpenSubKey(keyName);
                        string ProductName = string.Empty;
                        try
                        {
                            ProductName = newKey.GetValue("ProductName").ToString();
                        }
                        catch { }
                        for (int i = 0; i < AMDChipsetList.Items.Count; i++)
                        {
                            if (ProductName.ToLower().Contains(AMDChipsetList.Items[i].ToString().ToLower()) || (ProductName.ToLower().Contains("amd") && ProductName.ToLower().Contains("chipset")))
                            {
                                if (!AMDRegKey.Items.Contains(localMachine.OpenSubKey(keyName).ToString()))
                                {
                                    AMDRegKey.Items.Add(localMachine.OpenSubKey(keyName).ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            if (AMDRegKey.Items.Count > 0)
            {
                for (int i = 0; i < AMDRegKey.Items.Count; i++)
                {
                    outputTextBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] AMD Chipset Driver Cleanup Utility: Delete " + AMDRegKey.Items[i].ToString() + " registry key [" + i.ToString() + "]\r\n");
                    KillReg(AMDRegKey.Items[i].ToString());
                    // The import runs after the delete, and each call writes, imports and removes
                    // its own temp file.
                    RegImport(Properties.Resources.UninstallLayer.Replace("*k*", AMDRegKey.Items[i].ToString()));
                }
            }
        }

        /// <summary>
        /// Climbs FolderCount levels with Directory.GetParent and stops early at a root, where
        /// GetParent returns null. A path exception returns the last path reached. Example:
        /// C:\Users\x\AppData\Local with 1 gives C:\Users\x\AppData; with 0 the input comes back
        /// unchanged.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            string PathData = inputPath;
            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (System.IO.Directory.GetParent(PathData) != null)
                    {
                        PathData = System.IO.Directory.GetParent(PathData).FullName;
                    }
                    else
                    {
                        return PathData;
                    }
                }
            }
            catch { }
            return PathData;
        }
        //==================== Delete AMD Chipset Registry key AMD directory - End ====================

        //==================== Service Uninstall - Start ====================
        public void ServiceUninstall(string ServName)
        {
            // Asks the service to stop unless it is already stopped or stopping, pauses 500 ms
            // without checking for the Stopped state, then marks the service for deletion with
            // sc.exe.
            string ServiceName = ServName;
            try
            {
                ServiceController ScName = new ServiceController(ServiceName);
                // For a name with no installed service, reading Status throws; the catch skips the
                // stop, and sc delete still runs.
                if (ScName.Status != ServiceControllerStatus.Stopped && ScName.Status != ServiceControllerStatus.StopPending)
                {
                    ScName.Stop();
                }
            }
            catch { }
            Thread.Sleep(500);
            try
            {
                Process CmdProcess = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = @"C:\Windows\System32\cmd.exe",
                        Arguments = "/c sc.exe delete " + @"""" + StripQuotes(ServiceName) + @""""
                    }
                };
                CmdProcess.Start();
                CmdProcess.WaitForExit();
                CmdProcess.Close();
            }
            catch { }
        }
        //==================== Service Uninstall - End ====================
        //==================== AMD Chipset Driver, Service, App and Registry Key uninstall and clear process - End ====================

        private void ChipSACClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the close while the job timer runs or while StartAction is false. This
            // covers the confirmation prompt and every running stage, and applies to the title-bar
            // close button as well as CloseBtn.
            if (AMDChipsetCleanupUtilityTimer.Enabled || StartAction == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes every double quote so the value can sit inside a quoted cmd argument; null
        /// passes through as null.
        /// </summary>
        private static string StripQuotes(string value)
        {
            return value == null ? null : value.Replace("\"", string.Empty);
        }

        /// <summary>
        /// Deletes a registry key and its subkeys with reg delete /f, which skips the confirmation
        /// prompt. Every path passed here comes from RegistryKey.ToString and so starts with
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        public void KillReg(string RegText)
        {
            try
            {
                Process CmdProcess = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = "cmd.exe",
                        Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE " + "delete " + @"""" + StripQuotes(RegText) + @""" /f"
                    }
                };
                CmdProcess.Start();
                CmdProcess.WaitForExit();
                CmdProcess.Dispose();
                CmdProcess.Close();
            }
            catch { }
        }

        public void RegImport(string RegPath)
        {
            // Writes the given .reg text to a fixed temp file name, imports it with reg import,
            // then deletes the file. Because the name is reused, calls must not overlap; here they
            // run one after another on the UI thread.
            string regFile = Path.Combine(Path.GetTempPath(), "RegData.pcc");
            try
            {
                StreamWriter wfile = new StreamWriter(regFile);
                wfile.Write(RegPath);
                wfile.Close();
            }
            catch { }
            try
            {
                Process CmdProcess = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = @"C:\Windows\System32\cmd.exe",
                        Arguments = "/c %WINDIR%\\SYSTEM32\\REG.EXE " + @"import """ + regFile + @""""
                    }
                };
                CmdProcess.Start();
                CmdProcess.WaitForExit();
                CmdProcess.Close();
            }
            catch { }
            
            // The temp file is removed even when the import fails.
            if (File.Exists(regFile))
            {
                try
                {
                    File.Delete(regFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// Tries a recursive Directory.Delete first. If that throws, or the folder still exists, it
        /// falls back to cmd rd /q /s and waits at most 6 seconds. A path that does not exist is
        /// left alone.
        /// </summary>
        public void DelRootProgram(string delPath)
        {
            bool DirStatus = false;
            if (Directory.Exists(delPath))
            {
                try
                {
                    // Any exception here sets DirStatus, which forces the rd fallback below.
                    Directory.Delete(delPath, true);
                }
                catch 
                {
                    DirStatus = true;
                }
            }

            if (DirStatus || Directory.Exists(delPath))
            {
                try
                {
                    Process CmdProcess = new Process
                    {
                        StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = @"C:\Windows\System32\cmd.exe",
                            Arguments = "/c rd /q /s " + @"""" + StripQuotes(delPath) + @""""
                        }
                    };
                    CmdProcess.Start();
                    // A slower rd keeps running after Close, and the method returns.
                    CmdProcess.WaitForExit(6000);
                    CmdProcess.Close();
                }
                catch { }
            }
        }
        //==================== Save Log - Start ====================
        public void AutoCreateLogFolder()
        {
            // Creates Log and then Log\SACUtility under the startup folder, each only if missing.
            // Failures are ignored, and SaveSACUtilityLog checks for the folder again before
            // pruning.
            if (!Directory.Exists(appLog))
            {
                try
                {
                    Directory.CreateDirectory(appLog);
                }
                catch { }
            }
            if (!Directory.Exists(SACUtilityappLog))
            {
                try
                {
                    Directory.CreateDirectory(SACUtilityappLog);
                }
                catch { }
            }
        }

        /// <summary>
        /// The lock is static, so log writes from any instance in this process are serialized on
        /// one lock.
        /// </summary>
        private static object FilesLock = new Object();

        public void SaveSACUtilityLog()
        {
            // Prunes old logs, then writes the whole text box to a new file named with the current
            // time, down to the second.
            string SearchPattern = "CalveNex-SACUtility-AMDRyzenChipset-Log-";
            ComboBox CurrentFileNameList = new ComboBox();
            ComboBox InfoFileNameList = new ComboBox();
            AutoCreateLogFolder();
            if (Directory.Exists(SACUtilityappLog))
            {
                try
                {
                    // Only the top level of the log folder is searched.
                    string[] InfoFiles = Directory.GetFiles(SACUtilityappLog, "*.SACUtilitylog", SearchOption.TopDirectoryOnly);
                    try
                    {
                        // Pruning starts only when the folder holds more than 14 .SACUtilitylog
                        // files. They are then split into files whose name contains this prefix
                        // and all the others.
                        if (InfoFiles != null && InfoFiles.Length > 14)
                        {
                            for (int i = 0; i < InfoFiles.Length; i++)
                            {
                                if (Path.GetFileName(InfoFiles[i].ToString()).ToLower().Contains(SearchPattern.ToLower()))
                                {
                                    CurrentFileNameList.Items.Add(InfoFiles[i].ToString());
                                }
                                else
                                {
                                    InfoFileNameList.Items.Add(InfoFiles[i].ToString());
                                }
                            }
                        }
                    }
                    catch { }
                }
                catch { }

                // With more than 14 prefixed files, every one except the last in GetFiles order is
                // deleted. For 16 files, i is 15, indexes 0 to 14 are deleted, and one file
                // remains.
                if (CurrentFileNameList.Items.Count > 14)
                {
                    for (int i = CurrentFileNameList.Items.Count - 1, k = 0; k < i; k++)
                    {
                        try
                        {
                            File.Delete(CurrentFileNameList.Items[k].ToString());
                        }
                        catch { }
                    }
                }

                // Other .SACUtilitylog files are all deleted once there are more than 14 of them.
                if (InfoFileNameList.Items.Count > 14)
                {
                    for (int i = 0; i < InfoFileNameList.Items.Count; i++)
                    {
                        try
                        {
                            File.Delete(InfoFileNameList.Items[i].ToString());
                        }
                        catch { }
                    }
                }
            }

            // Names differ only by the second, so two saves within the same second target the same
            // file.
            string TimeUnit = DateTime.Now.ToString("MM-dd-yyyy-HH-mm-ss");
            string LogFile = SACUtilityappLog + "\\CalveNex-SACUtility-AMDRyzenChipset-Log-" + TimeUnit + ".SACUtilitylog";
            // Any existing file is deleted first because FileMode.OpenOrCreate does not truncate,
            // so a longer old file would keep its tail after the new text.
            if (System.IO.File.Exists(LogFile))
            {
                try
                {
                    System.IO.File.Delete(LogFile);
                }
                catch { }
            }
            try
            {
                lock (FilesLock)
                {
                    // ReadWrite sharing means a viewer holding the file open does not block the
                    // write; the text is encoded as UTF-8.
                    using (System.IO.StreamWriter SWPerfLog = new System.IO.StreamWriter(new FileStream(LogFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite), System.Text.Encoding.UTF8))
                    {
                        // The whole text box goes into the file, including lines from earlier runs
                        // in the same dialog.
                        SWPerfLog.WriteLine(outputTextBox.Text);
                        SWPerfLog.Flush();
                    }
                }
            }
            catch { }
        }
        //==================== Save Log - End ====================

        //==================== Form Components ====================
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container and, with it, both timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The three hidden, disabled combo boxes hold the INF, service and
        /// product-name lists the stages match against. The job timer ticks every 350 ms and
        /// Prostimer every 125 ms, and both buttons start disabled until a run ends or is declined.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChipSAC));
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.AMDChipsetCleanupUtilityTimer = new System.Windows.Forms.Timer(this.components);
            this.InfNameList = new System.Windows.Forms.ComboBox();
            this.ServiceNameList = new System.Windows.Forms.ComboBox();
            this.AMDChipsetList = new System.Windows.Forms.ComboBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.AMDChipsetInfo = new System.Windows.Forms.Label();
            this.ChipsetCleanPros = new System.Windows.Forms.ProgressBar();
            this.Prostimer = new System.Windows.Forms.Timer(this.components);
            this.CleanUpBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // outputTextBox
            // 
            this.outputTextBox.BackColor = System.Drawing.Color.White;
            this.outputTextBox.Location = new System.Drawing.Point(13, 14);
            this.outputTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outputTextBox.Size = new System.Drawing.Size(793, 220);
            this.outputTextBox.TabIndex = 1;
            this.outputTextBox.TabStop = false;
            // 
            // AMDChipsetCleanupUtilityTimer
            // 
            this.AMDChipsetCleanupUtilityTimer.Interval = 350;
            // 
            // InfNameList
            // 
            this.InfNameList.BackColor = System.Drawing.SystemColors.Menu;
            this.InfNameList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InfNameList.Enabled = false;
            this.InfNameList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.InfNameList.FormattingEnabled = true;
            this.InfNameList.Items.AddRange(new object[] {
            "AmdPpkg",
            "AMS-MailBoxDrv",
            "AmdAppCompat",
            "AmdAS4",
            "amd3dvcache",
            "AMDCIR",
            "amdgpio3",
            "amdgpio2",
            "amdi2c",
            "AMDInterface",
            "AmdIOV",
            "AmdMicroPEP",
            "plutonnull",
            "AMDPCIDev",
            "amdpmf",
            "amdoemprov",
            "amdpsp",
            "ZenProMnf",
            "amdsfhkmdf",
            "amdsfhumdf",
            "amdsfhkmdfi2c",
            "amdsfhspbi2c",
            "SMBUSamd",
            "amduart",
            "amdusb4net",
            "amdusb4pcifilter",
            "amdusb4cm",
            "amdusbhubfilter",
            "usbfilter",
            "amdwirelessbutton"});
            this.InfNameList.Location = new System.Drawing.Point(697, 264);
            this.InfNameList.Name = "InfNameList";
            this.InfNameList.Size = new System.Drawing.Size(20, 23);
            this.InfNameList.TabIndex = 0;
            this.InfNameList.TabStop = false;
            this.InfNameList.Visible = false;
            // 
            // ServiceNameList
            // 
            this.ServiceNameList.BackColor = System.Drawing.SystemColors.Menu;
            this.ServiceNameList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServiceNameList.Enabled = false;
            this.ServiceNameList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ServiceNameList.FormattingEnabled = true;
            this.ServiceNameList.Items.AddRange(new object[] {
            "AmdPpkgSvc",
            "AmdAppCompatSvc",
            "amd3dvcacheSvc",
            "AMDPMFSVC",
            "amdpmfservice"});
            this.ServiceNameList.Location = new System.Drawing.Point(645, 264);
            this.ServiceNameList.Name = "ServiceNameList";
            this.ServiceNameList.Size = new System.Drawing.Size(20, 23);
            this.ServiceNameList.TabIndex = 0;
            this.ServiceNameList.TabStop = false;
            this.ServiceNameList.Visible = false;
            // 
            // AMDChipsetList
            // 
            this.AMDChipsetList.BackColor = System.Drawing.SystemColors.Menu;
            this.AMDChipsetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AMDChipsetList.Enabled = false;
            this.AMDChipsetList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AMDChipsetList.FormattingEnabled = true;
            this.AMDChipsetList.Items.AddRange(new object[] {
            "AMD_Chipset_Drivers",
            "AMD Chipset Software",
            "AMD PPM Provisioning File Driver",
            "AMD AMS Mailbox Driver",
            "AMD Application Compatibility Database Driver",
            "AS4 ACPI Driver",
            "AMD 3D V-Cache Performance Optimizer Driver",
            "AMD Consumer Infrared Driver",
            "Promontory_GPIO Driver",
            "AMD GPIO2 Driver",
            "AMD I2C Driver",
            "AMD Interface Driver",
            "AMD IOV Driver",
            "AMD MicroPEP Driver",
            "AMD NULL Driver for Microsoft Pluton Security Processor 1",
            "AMD NULL Driver for Microsoft Pluton Security Processor 2",
            "AMD PCI Driver",
            "AMD PMF-6000Series Driver",
            "AMD PMF-7040Series Driver",
            "AMD PMF-7736Series Driver",
            "AMD PMF-8000Series Driver",
            "AMD PMF Ryzen AI 300 Series_2 Driver",
            "AMD PMF Ryzen AI 300 Series Driver",
            "AMD Provisioning for OEM",
            "AMD PSP Driver",
            "AMD S0i3 Filter Driver",
            "AMD SFH Driver",
            "AMD SFH1.1 Driver",
            "AMD SFH I2C Driver",
            "AMD SBxxx SMBus Driver",
            "AMD UART Driver",
            "AMD USB4 CM Driver",
            "AMD_USB4_CM_Driver",
            "AMD USB Filter Driver",
            "AMD Wireless Button Driver",
            "AMD Ryzen Balanced Driver"});
            this.AMDChipsetList.Location = new System.Drawing.Point(671, 264);
            this.AMDChipsetList.Name = "AMDChipsetList";
            this.AMDChipsetList.Size = new System.Drawing.Size(20, 23);
            this.AMDChipsetList.TabIndex = 0;
            this.AMDChipsetList.TabStop = false;
            this.AMDChipsetList.Visible = false;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseBtn.Enabled = false;
            this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseBtn.Location = new System.Drawing.Point(738, 246);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(68, 25);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // AMDChipsetInfo
            // 
            this.AMDChipsetInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDChipsetInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.AMDChipsetInfo.Location = new System.Drawing.Point(12, 246);
            this.AMDChipsetInfo.Name = "AMDChipsetInfo";
            this.AMDChipsetInfo.Size = new System.Drawing.Size(340, 23);
            this.AMDChipsetInfo.TabIndex = 0;
            this.AMDChipsetInfo.Text = "AMD Chipset Driver Cleanup Utility";
            this.AMDChipsetInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChipsetCleanPros
            // 
            this.ChipsetCleanPros.ForeColor = System.Drawing.Color.DarkGreen;
            this.ChipsetCleanPros.Location = new System.Drawing.Point(358, 246);
            this.ChipsetCleanPros.Name = "ChipsetCleanPros";
            this.ChipsetCleanPros.Size = new System.Drawing.Size(300, 23);
            this.ChipsetCleanPros.Step = 1;
            this.ChipsetCleanPros.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ChipsetCleanPros.TabIndex = 0;
            // 
            // Prostimer
            // 
            this.Prostimer.Interval = 125;
            // 
            // CleanUpBtn
            // 
            this.CleanUpBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CleanUpBtn.Enabled = false;
            this.CleanUpBtn.FlatAppearance.BorderColor = System.Drawing.Color.Sienna;
            this.CleanUpBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CleanUpBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CleanUpBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanUpBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CleanUpBtn.Location = new System.Drawing.Point(664, 246);
            this.CleanUpBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CleanUpBtn.Name = "CleanUpBtn";
            this.CleanUpBtn.Size = new System.Drawing.Size(68, 25);
            this.CleanUpBtn.TabIndex = 3;
            this.CleanUpBtn.Text = "Cleanup";
            this.CleanUpBtn.UseVisualStyleBackColor = true;
            this.CleanUpBtn.Click += new System.EventHandler(this.CleanUpBtn_Click);
            // 
            // ChipSAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 283);
            this.Controls.Add(this.CleanUpBtn);
            this.Controls.Add(this.ChipsetCleanPros);
            this.Controls.Add(this.AMDChipsetInfo);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.AMDChipsetList);
            this.Controls.Add(this.ServiceNameList);
            this.Controls.Add(this.InfNameList);
            this.Controls.Add(this.outputTextBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(835, 322);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(835, 322);
            this.Name = "ChipSAC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AMD Chipset Driver Cleanup Utility";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
