/*
 * Builds a fixed-size About dialog that shows version text and which optional components are
 * installed. The constructor creates the controls, then fills the large info box from a resource
 * template by swapping placeholder tokens for entry-assembly version parts and hard-coded
 * component versions. It then checks for three component executables, using the HKLM
 * SOFTWARE\CalveNex key and two fixed paths, and shows each one's file version or "not found".
 * That registry key is also read to decide whether one entry is marked "(Disabled)". Every lookup
 * failure ends as an empty string, "Unknown" or false, so the dialog opens even when nothing is
 * found.
 */
using CalveNex.Properties;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// A modal-style form that is centred on its parent and kept out of the taskbar; all its text
    /// is computed once, in the constructor.
    /// </summary>
    public class CalveNexAbout : Form
    {
        private IContainer components;
        private Button CloseBtn;
        private LinkLabel AuhWeblinkLabel;
        private GroupBox AWFeaturesGp;
        private TextBox NVPMMPanelInstall;
        private LinkLabel nvpanellink;
        private TextBox NVPMMInstalled;
        private LinkLabel nvpmmslink;
        private TextBox CalveNexAssistantInstalled;
        private LinkLabel Aasitlink;
        private TextBox CalveNexInfoBox;

        // CalveNex Patch Version Detection
        string CalveNexRevision = Assembly.GetEntryAssembly().GetName().Version.Revision.ToString();
        // CalveNex Major Patch Version Detection
        string CalveNexMajor = Assembly.GetEntryAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetEntryAssembly().GetName().Version.Minor.ToString() + "." + Assembly.GetEntryAssembly().GetName().Version.Build.ToString();

        public CalveNexAbout()
        {
            // Must run first, because both later calls write into controls created here and would
            // hit null fields otherwise.
            InitializeComponent();
            LoadAboutInfo();
            GetCalveNexFeatures();
        }

        public void LoadAboutInfo()
        {
            // This TextBox is never shown: it only holds the text while tokens are replaced, and
            // its Text is copied into CalveNexInfoBox at the end.
            TextBox AboutText = new TextBox();
            // CalveNex Ver Detection
            if (CalveNexRevision != "0")
            {
                AboutText.Text = Resources.CalveNexVerInfo.Replace("#A#", CalveNexMajor + " Patch " + CalveNexRevision);
            }
            else
            {
                AboutText.Text = Resources.CalveNexVerInfo.Replace("#A#", CalveNexMajor);
            }
            // Config Version
            string ConfigVer = Assembly.GetEntryAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetEntryAssembly().GetName().Version.Minor.ToString();
            AboutText.Text = AboutText.Text.Replace("#B#", ConfigVer);

            // Config
            string CalveNexAssistantVer = "1.7.10.0";
            string AMDCleanUpVer = "3.50.1410";
            string AntiBKPVer = "4.80.13.20";
            string AntiRSCSVer = "25.20.10.48";
            string NVPMMVer = "3.60.582.30";
            // The literal "<Removed>" is shown in the dialog in place of a version number.
            string WindowsUSBservVer = "<Removed>";
            string MDUVer = "1.4.0.15";
            string DDAAppPatchVer = "10.0.22621.5472";
            string DDAAppPatchVerNew = "24H2";
            string WERCleanupVer = "<Removed>";
            string SystemFanBoostFixVer = "1.18.1401.150";
            string DLSSGenOverlayVer = "2.4.10.2";

            // Each #...# token in the CalveNexVerInfo resource is swapped for the literal above. A
            // token the resource doesn't contain is simply skipped.
            AboutText.Text = AboutText.Text.Replace("#AWAss#", CalveNexAssistantVer);
            AboutText.Text = AboutText.Text.Replace("#ADCU#", AMDCleanUpVer);
            AboutText.Text = AboutText.Text.Replace("#AWKP#", AntiBKPVer);
            AboutText.Text = AboutText.Text.Replace("#RSCS#", AntiRSCSVer);
            AboutText.Text = AboutText.Text.Replace("#NVPMM#", NVPMMVer);
            AboutText.Text = AboutText.Text.Replace("#WUSE#", WindowsUSBservVer);
            AboutText.Text = AboutText.Text.Replace("#MDU#", MDUVer);
            // This reads the registry through ConfigEnabledDeprecatedFt; unless that returns true,
            // the version is followed by " (Disabled)".
            AboutText.Text = AboutText.Text.Replace("#DDAP#", DDAAppPatchVer + (!ConfigEnabledDeprecatedFt() ? " (Disabled)" : ""));
            AboutText.Text = AboutText.Text.Replace("#DDAPNEW#", DDAAppPatchVerNew);
            AboutText.Text = AboutText.Text.Replace("#WERC#", WERCleanupVer);
            AboutText.Text = AboutText.Text.Replace("#SFBF#", SystemFanBoostFixVer);
            AboutText.Text = AboutText.Text.Replace("#DLSSGOM#", DLSSGenOverlayVer);
            CalveNexInfoBox.Text = AboutText.Text;
        }

        public void GetCalveNexFeatures()
        {
            // Only codes 0, 2 and 3 are recognised by SetCalveNexVersion; an empty result means
            // the file wasn't found.
            string Aasspath = SetCalveNexVersion(0);
            string NVPMMpath = SetCalveNexVersion(2);
            string NVPMMpanelpath = SetCalveNexVersion(3);
            if (Aasspath != string.Empty)
            {
                // GetFileVer can still return "Unknown" here, for example "CalveNex Assistant
                // installed (Unknown)" when the file has no version resource.
                CalveNexAssistantInstalled.Text = "CalveNex Assistant installed (" + GetFileVer(Aasspath) + ")";
            }
            else
            {
                CalveNexAssistantInstalled.Text = "CalveNex Assistant not found";
            }
            if (NVPMMpath != string.Empty)
            {
                NVPMMInstalled.Text = "NVIDIA Power Management Service installed (" + GetFileVer(NVPMMpath) + ")";
            }
            else
            {
                NVPMMInstalled.Text = "NVIDIA Power Management Service not found";
            }
            if (NVPMMpanelpath != string.Empty)
            {
                NVPMMPanelInstall.Text = "NVIDIA Power Management Panel installed (" + GetFileVer(NVPMMpanelpath) + ")";
            }
            else
            {
                NVPMMPanelInstall.Text = "NVIDIA Power Management Panel not found";
            }
        }

        /// <summary>
        /// Maps a feature code to the full path of an existing executable, or to an empty string
        /// when the key is missing, the file is absent, the code is unknown or anything throws.
        /// </summary>
        public string SetCalveNexVersion(int FeatureCode)
        {
            try
            {
                string path = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                // The SOFTWARE\CalveNex key must exist even for codes 2 and 3, although those never
                // read from it.
                if (registryKey == null)
                {
                    return string.Empty;
                }
                switch (FeatureCode)
                {
                    case 0:
                        try
                        {
                            // A missing value comes back as null, and Convert.ToString turns that
                            // into an empty string; File.Exists("") is false, so a missing value
                            // also yields an empty result.
                            path = Convert.ToString(registryKey.GetValue("CalveNexAssistantInstallRoot"));
                        }
                        catch (Exception)
                        {
                            return string.Empty;
                        }
                        if (File.Exists(path))
                        {
                            return path;
                        }
                        return string.Empty;
                    case 2:
                        // This is a fixed absolute path that only has to exist; nothing in the
                        // registry changes it.
                        string NVPMMPath = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe";
                        if (File.Exists(NVPMMPath))
                        {
                            return NVPMMPath;
                        }
                        return string.Empty;
                    case 3:
                        string NVPMMPanelPath = @"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe";
                        if (File.Exists(NVPMMPanelPath))
                        {
                            return NVPMMPanelPath;
                        }
                        return string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            // This is reached only for feature codes other than 0, 2 and 3, which the switch does
            // not match.
            return string.Empty;
        }

        /// <summary>
        /// Returns the FileVersion string from the file's version resource, or "Unknown" when that
        /// string is null, empty or whitespace, or when reading it throws.
        /// </summary>
        public string GetFileVer(string DLLpath)
        {
            try
            {
                string versionToFile = FileVersionInfo.GetVersionInfo(DLLpath).FileVersion;
                if (string.IsNullOrEmpty(versionToFile) || string.IsNullOrWhiteSpace(versionToFile) || versionToFile == string.Empty)
                {
                    return "Unknown";
                }
                return versionToFile;
            }
            catch
            {
                return "Unknown";
            }
        }

        /// <summary>
        /// Returns true only when the EnabledDeprecatedFt value under HKLM SOFTWARE\CalveNex
        /// converts to exactly 1; any other number, any unparsable text or a missing key or value
        /// gives false.
        /// </summary>
        public bool ConfigEnabledDeprecatedFt()
        {
            try
            {
                string EnabledDeprecatedFtFlag = string.Empty;
                RegistryKey registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (registryKey != null)
                {
                    try
                    {
                        EnabledDeprecatedFtFlag = Convert.ToString(registryKey.GetValue("EnabledDeprecatedFt"));
                    }
                    catch
                    {
                    }
                }
                int FtFlag = 0;
                try
                {
                    // When the value is missing, the string is empty, Convert.ToInt32("") throws a
                    // FormatException, and FtFlag stays 0, which gives false.
                    FtFlag = Convert.ToInt32(EnabledDeprecatedFtFlag);
                }
                catch
                {
                }
                if (FtFlag == 0)
                {
                    return false;
                }
                if (FtFlag == 1)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AuhWeblinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string Weblink = "https://github.com/GallaLix/CalveNex";
            try
            {
                // Any exception from launching the link, such as the shell not being able to open
                // it, is swallowed, so the click does nothing visible.
                Process.Start(Weblink);
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so in practice only
            // base.Dispose releases the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout code: MinimumSize and MaximumSize are both 528×434 and the border is FixedDialog,
        /// so the window can't be resized. Each name label at x 6 sits beside a borderless
        /// read-only TextBox at x 137, on rows y 18, 39 and 60 of the group box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalveNexAbout));
            this.AuhWeblinkLabel = new LinkLabel();
            this.CloseBtn = new Button();
            this.AWFeaturesGp = new GroupBox();
            this.NVPMMPanelInstall = new TextBox();
            this.nvpanellink = new LinkLabel();
            this.NVPMMInstalled = new TextBox();
            this.nvpmmslink = new LinkLabel();
            this.CalveNexAssistantInstalled = new TextBox();
            this.Aasitlink = new LinkLabel();
            this.CalveNexInfoBox = new TextBox();
            this.AWFeaturesGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // AuhWeblinkLabel
            // 
            this.AuhWeblinkLabel.BackColor = Color.Transparent;
            this.AuhWeblinkLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.AuhWeblinkLabel.LinkColor = Color.Blue;
            this.AuhWeblinkLabel.Location = new Point(18, 358);
            this.AuhWeblinkLabel.Name = "AuhWeblinkLabel";
            this.AuhWeblinkLabel.Size = new Size(274, 23);
            this.AuhWeblinkLabel.TabIndex = 1;
            this.AuhWeblinkLabel.TabStop = true;
            this.AuhWeblinkLabel.Text = "https://github.com/GallaLix/CalveNex";
            this.AuhWeblinkLabel.TextAlign = ContentAlignment.BottomLeft;
            this.AuhWeblinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.AuhWeblinkLabel_LinkClicked);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.CloseBtn.FlatStyle = FlatStyle.Flat;
            this.CloseBtn.Font = new Font("Segoe UI", 8.25F);
            this.CloseBtn.Location = new Point(427, 361);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new Size(75, 24);
            this.CloseBtn.TabIndex = 2;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new EventHandler(this.CloseBtn_Click);
            // 
            // AWFeaturesGp
            // 
            this.AWFeaturesGp.BackColor = SystemColors.Control;
            this.AWFeaturesGp.Controls.Add(this.NVPMMPanelInstall);
            this.AWFeaturesGp.Controls.Add(this.nvpanellink);
            this.AWFeaturesGp.Controls.Add(this.NVPMMInstalled);
            this.AWFeaturesGp.Controls.Add(this.nvpmmslink);
            this.AWFeaturesGp.Controls.Add(this.CalveNexAssistantInstalled);
            this.AWFeaturesGp.Controls.Add(this.Aasitlink);
            this.AWFeaturesGp.ForeColor = SystemColors.WindowText;
            this.AWFeaturesGp.Location = new Point(12, 268);
            this.AWFeaturesGp.Name = "AWFeaturesGp";
            this.AWFeaturesGp.Size = new Size(490, 87);
            this.AWFeaturesGp.TabIndex = 0;
            this.AWFeaturesGp.TabStop = false;
            this.AWFeaturesGp.Text = "CalveNex Installed Features Information";
            // 
            // NVPMMPanelInstall
            // 
            this.NVPMMPanelInstall.BorderStyle = BorderStyle.None;
            this.NVPMMPanelInstall.Font = new Font("Segoe UI", 8.25F);
            this.NVPMMPanelInstall.Location = new Point(137, 60);
            this.NVPMMPanelInstall.Name = "NVPMMPanelInstall";
            this.NVPMMPanelInstall.ReadOnly = true;
            this.NVPMMPanelInstall.Size = new Size(347, 15);
            this.NVPMMPanelInstall.TabIndex = 0;
            this.NVPMMPanelInstall.TabStop = false;
            // 
            // nvpanellink
            // 
            this.nvpanellink.Font = new Font("Segoe UI", 8.25F);
            this.nvpanellink.LinkColor = SystemColors.WindowText;
            this.nvpanellink.Location = new Point(6, 60);
            this.nvpanellink.Name = "nvpanellink";
            this.nvpanellink.Size = new Size(125, 15);
            this.nvpanellink.TabIndex = 0;
            this.nvpanellink.Text = "NVIDIA PM Panel";
            // 
            // NVPMMInstalled
            // 
            this.NVPMMInstalled.BorderStyle = BorderStyle.None;
            this.NVPMMInstalled.Font = new Font("Segoe UI", 8.25F);
            this.NVPMMInstalled.Location = new Point(137, 39);
            this.NVPMMInstalled.Name = "NVPMMInstalled";
            this.NVPMMInstalled.ReadOnly = true;
            this.NVPMMInstalled.Size = new Size(347, 15);
            this.NVPMMInstalled.TabIndex = 0;
            this.NVPMMInstalled.TabStop = false;
            // 
            // nvpmmslink
            // 
            this.nvpmmslink.Font = new Font("Segoe UI", 8.25F);
            this.nvpmmslink.LinkColor = SystemColors.WindowText;
            this.nvpmmslink.Location = new Point(6, 39);
            this.nvpmmslink.Name = "nvpmmslink";
            this.nvpmmslink.Size = new Size(125, 15);
            this.nvpmmslink.TabIndex = 0;
            this.nvpmmslink.Text = "NVIDIA PM Service";
            // 
            // CalveNexAssistantInstalled
            // 
            this.CalveNexAssistantInstalled.BorderStyle = BorderStyle.None;
            this.CalveNexAssistantInstalled.Font = new Font("Segoe UI", 8.25F);
            this.CalveNexAssistantInstalled.Location = new Point(137, 18);
            this.CalveNexAssistantInstalled.Name = "CalveNexAssistantInstalled";
            this.CalveNexAssistantInstalled.ReadOnly = true;
            this.CalveNexAssistantInstalled.Size = new Size(347, 15);
            this.CalveNexAssistantInstalled.TabIndex = 0;
            this.CalveNexAssistantInstalled.TabStop = false;
            // 
            // Aasitlink
            // 
            this.Aasitlink.Font = new Font("Segoe UI", 8.25F);
            this.Aasitlink.LinkColor = SystemColors.WindowText;
            this.Aasitlink.Location = new Point(6, 18);
            this.Aasitlink.Name = "Aasitlink";
            this.Aasitlink.Size = new Size(125, 15);
            this.Aasitlink.TabIndex = 0;
            this.Aasitlink.Text = "CalveNex Assistant";
            // 
            // CalveNexInfoBox
            // 
            this.CalveNexInfoBox.BackColor = Color.Silver;
            this.CalveNexInfoBox.BorderStyle = BorderStyle.FixedSingle;
            this.CalveNexInfoBox.Location = new Point(12, 12);
            this.CalveNexInfoBox.Multiline = true;
            this.CalveNexInfoBox.Name = "CalveNexInfoBox";
            this.CalveNexInfoBox.ReadOnly = true;
            this.CalveNexInfoBox.ScrollBars = ScrollBars.Both;
            this.CalveNexInfoBox.Size = new Size(490, 250);
            this.CalveNexInfoBox.TabIndex = 0;
            this.CalveNexInfoBox.TabStop = false;
            // 
            // CalveNexAbout
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(512, 395);
            this.Controls.Add(this.CalveNexInfoBox);
            this.Controls.Add(this.AWFeaturesGp);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.AuhWeblinkLabel);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(528, 434);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(528, 434);
            this.Name = "CalveNexAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.AWFeaturesGp.ResumeLayout(false);
            this.AWFeaturesGp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
