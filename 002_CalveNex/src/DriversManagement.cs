/*
 * Lets the user pick a search folder, scans it for unpacked graphics driver packages that are
 * recognised by a kernel file named nvlddmkm or amdkmdag, and shows the chosen package's kernel
 * file, version, Setup.exe path and folder name. The search folder comes from the DriverRoot and
 * DirRoot values under HKLM\SOFTWARE\CalveNex, which the dialog also writes back, while
 * DriverVerIndex is read from CalveNex.xml. Every scan fills FinderDriverList and the owner's
 * DrvSecton list in lockstep, so one position names the same package in both, and SelectedIndex is
 * copied between them to keep them aligned. Selection changes and closing push the setup path, a
 * mode tag, the version, DisplayMode and the search folder to the owner through SetInstallMode.
 * The SetFileLists methods fill the owner's OutRadeonLists with package folders and its MGRDir
 * with the search folder.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace CalveNex
{
    /// <summary>
    /// Dialog that scans DirRoot for unpacked NVIDIA and AMD driver packages and shows the selected
    /// one's kernel file, version and Setup.exe path. Each change is pushed back to the owning
    /// CalveNex form.
    /// </summary>
    public class DriversManagement : Form
    {

        #region Components

        private TextBox SetupPath;
        private TextBox KernelVersion;
        private Button DirRootFind;
        private TextBox DirRoot;
        private Button FinderDriver;
        private ComboBox FinderDriverList;
        private GroupBox DriversManagementGp;
        private Label DirRootStr;
        private Label SetupPathStr;
        private Label KernelVersionStr;
        private TextBox FullPathSys;
        private Label FinderDriverListStr;
        private FolderBrowserDialog DirRootSearcher;
        private Button OKbtn;
        private ComboBox DriverRoot;
        private Label DriverRootStr;
        private TextBox AppZipName;
        private Label AppZN;
        private Button CleanupFolder;

        #endregion

        #region Private Setting

            #region Lang

            /// <summary>
            /// These ten strings hold the designer texts that SetLang copies from the group box,
            /// labels and buttons. englishUSTool writes them back, so switching from the
            /// Traditional Chinese texts back to English works without rebuilding the form.
            /// </summary>
            private string chk0000;
            private string chk0001;
            private string chk0002;
            private string chk0003;
            private string chk0004;
            private string gp;
            private string btn1;
            private string btn2;
            private string zn;
            private string DeleteBtn;

            #endregion

        #endregion

        #region Public Setting

            #region Bool State

            /// <summary>
            /// Stays true until the first LoadCalveNexSettingsEvent ends. While true, selecting a
            /// default location does not write the registry.
            /// </summary>
            public bool Loading = true;

            #endregion

            #region Setting

            /// <summary>
            /// Taken from DriverVerIndex in CalveNex.xml. It stays 0 when the file, the element or a
            /// valid number is absent.
            /// </summary>
            public int BackZip = 0;
            /// <summary>
            /// Cached result of SetDrvMgtEnabled. The constructor fills it, and SetFileListsPost
            /// and SetFileListsCommon reread the registry into it before deciding whether to
            /// rebuild OutRadeonLists at all.
            /// </summary>
            private bool DrvMgr = false;
            /// <summary>
            /// Name of the folder two levels above the directory of a selected amdkmdag file, sent
            /// to the owner with every SetInstallMode call. Only an amdkmdag selection changes it,
            /// so it keeps its last value, starting with "Display", while another kind of package
            /// is selected.
            /// </summary>
            private string DisplayMode = "Display";
            /// <summary>
            /// Owning form. Its DrvSecton list mirrors FinderDriverList, OutRadeonLists receives
            /// package folders and MGRDir the search folder. Most handlers here dereference it, so
            /// it has to be assigned before the first scan or detail refresh runs.
            /// </summary>
            private CalveNex AMDEasy;

            #endregion

        #endregion

        #region Components

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The DriverRoot item texts are matched as exact strings in
        /// DriverRoot_SelectedIndexChanged and LoadCalveNexSettingsEvent, and they are stored in the
        /// registry. Renaming one breaks those matches.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriversManagement));
            this.SetupPath = new System.Windows.Forms.TextBox();
            this.KernelVersion = new System.Windows.Forms.TextBox();
            this.DirRootFind = new System.Windows.Forms.Button();
            this.DirRoot = new System.Windows.Forms.TextBox();
            this.FinderDriver = new System.Windows.Forms.Button();
            this.FinderDriverList = new System.Windows.Forms.ComboBox();
            this.DriversManagementGp = new System.Windows.Forms.GroupBox();
            this.CleanupFolder = new System.Windows.Forms.Button();
            this.AppZN = new System.Windows.Forms.Label();
            this.AppZipName = new System.Windows.Forms.TextBox();
            this.DirRootStr = new System.Windows.Forms.Label();
            this.SetupPathStr = new System.Windows.Forms.Label();
            this.KernelVersionStr = new System.Windows.Forms.Label();
            this.FullPathSys = new System.Windows.Forms.TextBox();
            this.FinderDriverListStr = new System.Windows.Forms.Label();
            this.DirRootSearcher = new System.Windows.Forms.FolderBrowserDialog();
            this.OKbtn = new System.Windows.Forms.Button();
            this.DriverRoot = new System.Windows.Forms.ComboBox();
            this.DriverRootStr = new System.Windows.Forms.Label();
            this.DriversManagementGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetupPath
            // 
            this.SetupPath.BackColor = System.Drawing.SystemColors.Control;
            this.SetupPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SetupPath.Location = new System.Drawing.Point(137, 107);
            this.SetupPath.Name = "SetupPath";
            this.SetupPath.ReadOnly = true;
            this.SetupPath.Size = new System.Drawing.Size(357, 23);
            this.SetupPath.TabIndex = 7;
            // 
            // KernelVersion
            // 
            this.KernelVersion.BackColor = System.Drawing.SystemColors.Control;
            this.KernelVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KernelVersion.Location = new System.Drawing.Point(293, 78);
            this.KernelVersion.Name = "KernelVersion";
            this.KernelVersion.ReadOnly = true;
            this.KernelVersion.Size = new System.Drawing.Size(201, 23);
            this.KernelVersion.TabIndex = 6;
            this.KernelVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DirRootFind
            // 
            this.DirRootFind.Cursor = System.Windows.Forms.Cursors.Default;
            this.DirRootFind.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.DirRootFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.DirRootFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.DirRootFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DirRootFind.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DirRootFind.Location = new System.Drawing.Point(422, 18);
            this.DirRootFind.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.DirRootFind.Name = "DirRootFind";
            this.DirRootFind.Size = new System.Drawing.Size(72, 24);
            this.DirRootFind.TabIndex = 2;
            this.DirRootFind.Text = "Browse";
            this.DirRootFind.UseVisualStyleBackColor = true;
            this.DirRootFind.Click += new System.EventHandler(this.DirRootFind_Click);
            // 
            // DirRoot
            // 
            this.DirRoot.BackColor = System.Drawing.SystemColors.Control;
            this.DirRoot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DirRoot.Location = new System.Drawing.Point(137, 18);
            this.DirRoot.Name = "DirRoot";
            this.DirRoot.ReadOnly = true;
            this.DirRoot.Size = new System.Drawing.Size(279, 23);
            this.DirRoot.TabIndex = 1;
            this.DirRoot.TextChanged += new System.EventHandler(this.DirRoot_TextChanged);
            // 
            // FinderDriver
            // 
            this.FinderDriver.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.FinderDriver.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.FinderDriver.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.FinderDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FinderDriver.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FinderDriver.Location = new System.Drawing.Point(422, 48);
            this.FinderDriver.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FinderDriver.Name = "FinderDriver";
            this.FinderDriver.Size = new System.Drawing.Size(72, 23);
            this.FinderDriver.TabIndex = 4;
            this.FinderDriver.Text = "Search";
            this.FinderDriver.UseVisualStyleBackColor = true;
            this.FinderDriver.Click += new System.EventHandler(this.FinderDriver_Click);
            // 
            // FinderDriverList
            // 
            this.FinderDriverList.BackColor = System.Drawing.SystemColors.Menu;
            this.FinderDriverList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FinderDriverList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FinderDriverList.FormattingEnabled = true;
            this.FinderDriverList.Location = new System.Drawing.Point(137, 48);
            this.FinderDriverList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FinderDriverList.Name = "FinderDriverList";
            this.FinderDriverList.Size = new System.Drawing.Size(279, 23);
            this.FinderDriverList.TabIndex = 3;
            this.FinderDriverList.SelectedIndexChanged += new System.EventHandler(this.FinderDriverList_SelectedIndexChanged);
            // 
            // DriversManagementGp
            // 
            this.DriversManagementGp.Controls.Add(this.CleanupFolder);
            this.DriversManagementGp.Controls.Add(this.AppZN);
            this.DriversManagementGp.Controls.Add(this.AppZipName);
            this.DriversManagementGp.Controls.Add(this.DirRootStr);
            this.DriversManagementGp.Controls.Add(this.SetupPathStr);
            this.DriversManagementGp.Controls.Add(this.DirRootFind);
            this.DriversManagementGp.Controls.Add(this.KernelVersionStr);
            this.DriversManagementGp.Controls.Add(this.DirRoot);
            this.DriversManagementGp.Controls.Add(this.SetupPath);
            this.DriversManagementGp.Controls.Add(this.FullPathSys);
            this.DriversManagementGp.Controls.Add(this.KernelVersion);
            this.DriversManagementGp.Controls.Add(this.FinderDriverListStr);
            this.DriversManagementGp.Controls.Add(this.FinderDriverList);
            this.DriversManagementGp.Controls.Add(this.FinderDriver);
            this.DriversManagementGp.Location = new System.Drawing.Point(6, 6);
            this.DriversManagementGp.Name = "DriversManagementGp";
            this.DriversManagementGp.Size = new System.Drawing.Size(500, 170);
            this.DriversManagementGp.TabIndex = 0;
            this.DriversManagementGp.TabStop = false;
            this.DriversManagementGp.Text = "Management";
            // 
            // CleanupFolder
            // 
            this.CleanupFolder.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CleanupFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CleanupFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CleanupFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanupFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CleanupFolder.Location = new System.Drawing.Point(422, 136);
            this.CleanupFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CleanupFolder.Name = "CleanupFolder";
            this.CleanupFolder.Size = new System.Drawing.Size(72, 23);
            this.CleanupFolder.TabIndex = 9;
            this.CleanupFolder.Text = "Delete";
            this.CleanupFolder.UseVisualStyleBackColor = true;
            this.CleanupFolder.Click += new System.EventHandler(this.CleanupFolder_Click);
            // 
            // AppZN
            // 
            this.AppZN.Location = new System.Drawing.Point(6, 136);
            this.AppZN.Name = "AppZN";
            this.AppZN.Size = new System.Drawing.Size(125, 23);
            this.AppZN.TabIndex = 0;
            this.AppZN.Text = "File / Folder Name";
            this.AppZN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AppZipName
            // 
            this.AppZipName.BackColor = System.Drawing.SystemColors.Control;
            this.AppZipName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AppZipName.Location = new System.Drawing.Point(137, 136);
            this.AppZipName.Name = "AppZipName";
            this.AppZipName.ReadOnly = true;
            this.AppZipName.Size = new System.Drawing.Size(279, 23);
            this.AppZipName.TabIndex = 8;
            // 
            // DirRootStr
            // 
            this.DirRootStr.Location = new System.Drawing.Point(6, 18);
            this.DirRootStr.Name = "DirRootStr";
            this.DirRootStr.Size = new System.Drawing.Size(125, 23);
            this.DirRootStr.TabIndex = 0;
            this.DirRootStr.Text = "Drivers Search Path";
            this.DirRootStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SetupPathStr
            // 
            this.SetupPathStr.Location = new System.Drawing.Point(6, 107);
            this.SetupPathStr.Name = "SetupPathStr";
            this.SetupPathStr.Size = new System.Drawing.Size(125, 23);
            this.SetupPathStr.TabIndex = 0;
            this.SetupPathStr.Text = "Setup Path";
            this.SetupPathStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // KernelVersionStr
            // 
            this.KernelVersionStr.Location = new System.Drawing.Point(6, 78);
            this.KernelVersionStr.Name = "KernelVersionStr";
            this.KernelVersionStr.Size = new System.Drawing.Size(125, 23);
            this.KernelVersionStr.TabIndex = 0;
            this.KernelVersionStr.Text = "Kernel File";
            this.KernelVersionStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FullPathSys
            // 
            this.FullPathSys.BackColor = System.Drawing.SystemColors.Control;
            this.FullPathSys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FullPathSys.Location = new System.Drawing.Point(137, 78);
            this.FullPathSys.Name = "FullPathSys";
            this.FullPathSys.ReadOnly = true;
            this.FullPathSys.Size = new System.Drawing.Size(150, 23);
            this.FullPathSys.TabIndex = 5;
            this.FullPathSys.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FinderDriverListStr
            // 
            this.FinderDriverListStr.Location = new System.Drawing.Point(6, 48);
            this.FinderDriverListStr.Name = "FinderDriverListStr";
            this.FinderDriverListStr.Size = new System.Drawing.Size(125, 23);
            this.FinderDriverListStr.TabIndex = 0;
            this.FinderDriverListStr.Text = "Drivers List";
            this.FinderDriverListStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OKbtn
            // 
            this.OKbtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.OKbtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OKbtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OKbtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OKbtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKbtn.Location = new System.Drawing.Point(428, 183);
            this.OKbtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(78, 23);
            this.OKbtn.TabIndex = 11;
            this.OKbtn.Text = "OK";
            this.OKbtn.UseVisualStyleBackColor = true;
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // DriverRoot
            // 
            this.DriverRoot.BackColor = System.Drawing.SystemColors.Menu;
            this.DriverRoot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DriverRoot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DriverRoot.FormattingEnabled = true;
            this.DriverRoot.Items.AddRange(new object[] {
            "App Default Path",
            "Downloads (Default)",
            "Desktop",
            "MyDocuments",
            "MyVideos",
            "MyMusic",
            "MyPictures",
            "Custom"});
            this.DriverRoot.Location = new System.Drawing.Point(143, 183);
            this.DriverRoot.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DriverRoot.Name = "DriverRoot";
            this.DriverRoot.Size = new System.Drawing.Size(150, 23);
            this.DriverRoot.TabIndex = 10;
            this.DriverRoot.SelectedIndexChanged += new System.EventHandler(this.DriverRoot_SelectedIndexChanged);
            // 
            // DriverRootStr
            // 
            this.DriverRootStr.Location = new System.Drawing.Point(12, 183);
            this.DriverRootStr.Name = "DriverRootStr";
            this.DriverRootStr.Size = new System.Drawing.Size(125, 23);
            this.DriverRootStr.TabIndex = 0;
            this.DriverRootStr.Text = "Default Location";
            this.DriverRootStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriversManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 213);
            this.Controls.Add(this.DriverRootStr);
            this.Controls.Add(this.DriverRoot);
            this.Controls.Add(this.OKbtn);
            this.Controls.Add(this.DriversManagementGp);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 252);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 252);
            this.Name = "DriversManagement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drivers Management";
            this.DriversManagementGp.ResumeLayout(false);
            this.DriversManagementGp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Drvivers Management

        #region Format

        /// <summary>
        /// Order matters. SetLang must run right after InitializeComponent to capture the designer
        /// texts. AMDEasy must be set before LoadCalveNexSettingsEvent, because the scan fills its
        /// DrvSecton list.
        /// </summary>
        public DriversManagement(CalveNex go, string lang)
        {
            InitializeComponent();
            // Reads DrvMgtEnabled once here; only a stored 1 turns off the OutRadeonLists
            // rebuilding in SetFileListsPost and SetFileListsCommon, and both of those read the
            // value again anyway.
            this.DrvMgr = SetDrvMgtEnabled();

            // Fills BackZip from CalveNex.xml; a file that cannot be parsed as XML is deleted
            // during this call.
            LoadAppSettings();

            #region Default Lang

            // Captures the designer texts while they are still the defaults. Calling it after
            // CHTTool would capture the Chinese texts instead, and englishUSTool could then no
            // longer bring back the English ones.
            SetLang();
            // Only these two exact language names are recognised; any other value leaves the
            // designer texts in place.
            if (lang == "English (US)")
            {
                englishUSTool();
            }
            if (lang == "繁體中文")
            {
                CHTTool();
            }

            #endregion

            this.AMDEasy = go;
            // Hooks closing so that every way of closing the dialog, the OK button included,
            // pushes the final selection and install mode back to the owner.
            FormClosing += new FormClosingEventHandler(EasyGoClosing);

            // Runs while Loading is still true, so the DriverRoot selection made while loading
            // does not overwrite the stored registry values; the method itself sets Loading to
            // false at its end.
            LoadCalveNexSettingsEvent();

        }

        /// <summary>
        /// Returns false only when HKLM\SOFTWARE\CalveNex\DrvMgtEnabled converts to exactly 1. A
        /// missing key, a missing or non-numeric value, 0, any other number and any registry error
        /// all give true. Examples: "1" gives false, "0" gives true, "2" gives true, "abc" gives
        /// true.
        /// </summary>
        public bool SetDrvMgtEnabled()
        {
            try
            {
                string regValue = string.Empty;

                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (masterKey == null)
                {
                    return true;
                }

                try
                {
                    // A missing value comes back as null, which Convert.ToString turns into an
                    // empty string; that then fails the integer conversion below and leaves
                    // regNumber at -1.
                    regValue = Convert.ToString(masterKey.GetValue("DrvMgtEnabled"));
                }
                catch (Exception)
                {
                    return true;
                }

                // -1 marks a value that could not be converted; the empty catch below keeps it.
                int regNumber = -1;

                try
                {
                    regNumber = Convert.ToInt32(regValue);
                }
                catch 
                {
                
                }

                // Only 1 disables management; -1, 0 and every other number end in true.
                if (regNumber == -1)
                {
                    return true;
                }

                if (regNumber == 0)
                {
                    return true;
                }

                if (regNumber == 1)
                {
                    return false;
                }


                return true;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Runs while the dialog closes. It first aligns the owner's DrvSecton with
        /// FinderDriverList, then sends the setup path, a mode tag, the kernel version, DisplayMode
        /// and the search folder to SetInstallMode, and finally calls SyncDrvHistory. The mode tag
        /// is set only when the shown kernel file name contains nvlddmkm, ignoring case; for
        /// amdkmdag files and an empty list it stays empty.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e) 
        {
            string step2dvr = string.Empty;

            if (FullPathSys.Text.ToLower().Contains("nvlddmkm"))
            {
                step2dvr = "NVIDIA";
            }
            // Copying the index relies on the scan having filled both lists in the same order. If
            // DrvSecton rejects the index, for example because it holds fewer items, its first
            // item is chosen instead; an empty FinderDriverList goes straight to the first item,
            // which after a scan is the "No GPU driver available" entry.
            if (FinderDriverList.Items.Count > 0)
            {
                try
                {
                    AMDEasy.DrvSecton.SelectedIndex = FinderDriverList.SelectedIndex;
                }
                catch
                {
                    try
                    {
                        AMDEasy.DrvSecton.SelectedIndex = 0;
                    }
                    catch 
                    {
                    
                    }
                }
            }
            else
            {
                try
                {
                    AMDEasy.DrvSecton.SelectedIndex = 0;
                }
                catch
                {
                
                }
            }
            // Called only after DrvSecton has its index, so the owner holds both the selection and
            // the install mode before SyncDrvHistory runs with false, false and an empty string.
            AMDEasy.SetInstallMode(SetupPath.Text, step2dvr, KernelVersion.Text, DisplayMode, DirRoot.Text);
            AMDEasy.SyncDrvHistory(false, false, string.Empty);
        }

        #endregion

        #region Default DirRoot

        /// <summary>
        /// Restores the search folder from the registry and rescans. The stored DriverRoot choice
        /// is applied first, which through the SelectedIndexChanged event sets a preset folder and
        /// scans; then the stored DirRoot replaces that text, unusable values are redirected to the
        /// Installer2 folder, and the explicit DriverRoot_SelectedIndexChanged call near the end
        /// reapplies the choice. Net result: any preset ends on its own folder, while Custom keeps
        /// the stored DirRoot. The scan can run several times in one call; the last run decides the
        /// lists.
        /// </summary>
        public void LoadCalveNexSettingsEvent()
        {
            try
            {
                // Assigning SelectedItem fires DriverRoot_SelectedIndexChanged, which sets DirRoot
                // and runs DriverFinder. A stored name that matches no item exactly changes
                // nothing, so on first load the index stays -1; the catch also covers errors
                // raised inside that handler.
                DriverRoot.SelectedItem = SetDriverRoot();
            }
            catch { }
            // Falls back to the first item when the stored name was empty or unknown; this
            // assignment fires the handler and a scan as well.
            if (DriverRoot.SelectedIndex < 0)
            {
                DriverRoot.SelectedItem = "App Default Path";
            }

            // Replaces the folder the handler set with the stored DirRoot; SetDirRoot returns an
            // empty string when the key or value is missing.
            DirRoot.Text = SetDirRoot();

            // A stored path that is empty, the C: root, or shorter than four characters is
            // unusable; "D:\" with three characters is one example. The long inner condition then
            // passes only when the choice is Custom and the path equals none of the special
            // folders nor the Installer2 folder. For a preset choice nothing happens here, because
            // the DriverRoot_SelectedIndexChanged call further down puts the preset's folder back.
            if (DirRoot.Text == string.Empty || DirRoot.Text.ToLower().Equals("c:\\") || DirRoot.Text.Length < 4)
            {
                if (!DirRoot.Text.ToLower().Equals(Environment.GetFolderPath(
                    Environment.SpecialFolder.Desktop).ToLower()) && !DirRoot.Text.ToLower().Equals(Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal).ToLower()) && !DirRoot.Text.ToLower().Equals(Environment.GetFolderPath(
                    Environment.SpecialFolder.MyMusic).ToLower()) && !DirRoot.Text.ToLower().Equals(Environment.GetFolderPath(
                    Environment.SpecialFolder.MyPictures).ToLower()) && !DirRoot.Text.ToLower().Equals(Environment.GetFolderPath(
                    Environment.SpecialFolder.MyVideos).ToLower()) && !DirRoot.Text.ToLower().Equals(Application.StartupPath.ToLower() + "\\installer2") && !DirRoot.Text.ToLower().Equals(GetDownloadFolderPath().ToLower()) && !DriverRoot.SelectedItem.ToString().Equals(
                    "Downloads (Default)") && !DriverRoot.SelectedItem.ToString().Equals(
                    "Desktop") && !DriverRoot.SelectedItem.ToString().Equals(
                    "MyDocuments") && !DriverRoot.SelectedItem.ToString().Equals(
                    "MyMusic") && !DriverRoot.SelectedItem.ToString().Equals(
                    "MyPictures") && !DriverRoot.SelectedItem.ToString().Equals(
                    "MyVideos") && !DriverRoot.SelectedItem.ToString().Equals(
                    "App Default Path"))
                {
                    // Custom with an unusable path switches to App Default Path and the Installer2
                    // folder, and both registry values are rewritten so the next load starts from
                    // them. This assignment fires the handler too, which scans but, with Loading
                    // still true, writes nothing itself. Each write has its own try, so a failed
                    // DirRoot write does not stop the DriverRoot write.
                    DriverRoot.SelectedItem = "App Default Path";
                    DirRoot.Text = Application.StartupPath + "\\Installer2";
                    try
                    {
                        #region Config

                        RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                        aKey.SetValue("DirRoot", DirRoot.Text, RegistryValueKind.String);

                        #endregion
                    }
                    catch { }
                    try
                    {
                        #region Config

                        RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                        aKey.SetValue("DriverRoot", DriverRoot.SelectedItem.ToString(), RegistryValueKind.String);

                        #endregion
                    }
                    catch { }
                }
            }

            // The application folder itself, compared without regard to case, is not used as a
            // search folder; it is redirected to its Installer2 subfolder, and both registry
            // values are saved the same way as above.
            if (DirRoot.Text.ToLower().Equals(Application.StartupPath.ToLower()))
            {
                DriverRoot.SelectedItem = "App Default Path";
                DirRoot.Text = Application.StartupPath + "\\Installer2";
                try
                {
                    #region Config

                    RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    aKey.SetValue("DirRoot", DirRoot.Text, RegistryValueKind.String);

                    #endregion
                }
                catch { }
                try
                {
                    #region Config

                    RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    aKey.SetValue("DriverRoot", DriverRoot.SelectedItem.ToString(), RegistryValueKind.String);

                    #endregion
                }
                catch { }
            }
            // Reapplies the current choice: presets reset DirRoot to their folder, Custom only
            // enables Browse and keeps the stored path. On first load Loading is still true, so
            // nothing is written here, but on later calls from GetLoader or GetDefault this saves
            // DriverRoot and DirRoot before scanning.
            DriverRoot_SelectedIndexChanged(null, null);
            // Scans the final DirRoot again even though the call above already did, then refreshes
            // the detail fields, which also sends the install mode to the owner.
            DriverFinder();
            FinderDriverList_SelectedIndexChanged(null, null);
            // From here on, every DriverRoot change writes its choice and folder to the registry.
            Loading = false;
        }

        #endregion

        #region Rad Mode

        /// <summary>
        /// Returns the FileVersion string from the file's version resource, or "Unknown" when the
        /// file is missing or unreadable, has no version resource, or its version is blank. Every
        /// exception is caught, so the scan loops can call it on any path without their own guard.
        /// </summary>
        public string GetFileVer(string DLLpath)
        {
            try
            {
                string retVer = FileVersionInfo.GetVersionInfo(DLLpath).FileVersion;

                if (string.IsNullOrEmpty(retVer) || string.IsNullOrWhiteSpace(retVer) || retVer == string.Empty)
                {
                    return "Unknown";
                }

                return retVer;
            }
            catch { }
            return "Unknown";
        }

        /// <summary>
        /// Fills the detail fields from the selected kernel file path and pushes the result to the
        /// owner. It runs from the combo box event and from explicit calls with null arguments
        /// after scans, deletes and loading. With entries, the version comes from the kernel file
        /// or, for nvlddmkm, from dbInstaller.exe beside it, and Setup.exe is looked for one level
        /// above the kernel file's folder for nvlddmkm and five levels above for amdkmdag. With an
        /// empty list every field is cleared and disabled. Both paths end with SetInstallMode.
        /// </summary>
        private void FinderDriverList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FinderDriverList.Items.Count > 0)
            {
                try
                {
                    // SelectedItem is the full kernel file path. If nothing is selected it is
                    // null, the outer catch swallows the exception, and all fields keep their
                    // previous text and state.
                    KernelVersion.Text = GetFileVer(FinderDriverList.SelectedItem.ToString());

                    // Fallback for kernel files without a version: nvlddmkm takes the version of
                    // dbInstaller.exe in the same folder. amdkmdag has no such fallback and keeps
                    // "Unknown".
                    if (KernelVersion.Text == string.Empty || KernelVersion.Text == "Unknown")
                    {
                        string strFN = Path.GetFileNameWithoutExtension(FinderDriverList.SelectedItem.ToString());
                        string strDir = Path.GetDirectoryName(FinderDriverList.SelectedItem.ToString());
                        if (strFN.ToLower().Equals("nvlddmkm"))
                        {
                            #region NVDIA_EXE
                            try
                            {
                                string setupdbpathnvdia = strDir;

                                if (File.Exists(setupdbpathnvdia + "\\dbInstaller.exe"))
                                {
                                    KernelVersion.Text = GetFileVer(setupdbpathnvdia + "\\dbInstaller.exe");
                                }
                            }
                            catch { }
                            #endregion
                        }
                    }

                    // Shows only the file name, for example nvlddmkm.sys; the mode tag sent to the
                    // owner, here and in EasyGoClosing, is derived from this text.
                    FullPathSys.Text = Path.GetFileName(FinderDriverList.SelectedItem.ToString());
                    string id = Path.GetFileNameWithoutExtension(FinderDriverList.SelectedItem.ToString());
                    string folder = Path.GetDirectoryName(FinderDriverList.SelectedItem.ToString());
                    if (id.ToLower().Equals("nvlddmkm"))
                    {
                        #region NVIDIA_INSTALLER
                        try
                        {
                            // The package folder is the parent of the kernel file's folder.
                            // Example: D:\Drv\Pkg\Display.Driver\nvlddmkm.sys has the folder
                            // D:\Drv\Pkg\Display.Driver, one level up is D:\Drv\Pkg, so SetupPath
                            // becomes D:\Drv\Pkg\Setup.exe and the name shown is Pkg.
                            string SetupPathNvidia = GetUpperDirectory(folder, 1);

                            if (File.Exists(SetupPathNvidia + "\\Setup.exe"))
                            {
                                SetupPath.Text = SetupPathNvidia + "\\Setup.exe";
                                AppZipName.Text = Path.GetFileName(SetupPathNvidia);
                                // Path.GetFileName of a drive root such as D:\ is empty. The full
                                // path is shown instead and Delete stays off, so
                                // CleanupFolder_Click is never offered a whole drive through this
                                // button.
                                if (AppZipName.Text == string.Empty)
                                {
                                    CleanupFolder.Enabled = false;
                                    AppZipName.Text = SetupPathNvidia;
                                }
                                else 
                                {
                                    CleanupFolder.Enabled = true;
                                }
                            }
                        }
                        catch { }
                        #endregion
                    }
                    if (id.ToLower().Equals("amdkmdag"))
                    {
                        #region ATI_INSTALLER
                        // Example with the layout used in SetFileListsCommonFree: for
                        // D:\Drv\Pkg\Packages\Drivers\Display\WT6A_INF\B000000\amdkmdag.sys the
                        // file's folder is B000000; two levels up is Display, which becomes
                        // DisplayMode; five levels up is D:\Drv\Pkg, where Setup.exe is expected.
                        string strAmdDisplayDriverDir = Path.GetDirectoryName(FinderDriverList.SelectedItem.ToString());
                        string strUP1Folder = GetUpperDirectory(strAmdDisplayDriverDir, 2);
                        DisplayMode = Path.GetFileName(strUP1Folder);
                        try
                        {
                            // folder and strAmdDisplayDriverDir hold the same directory, so this
                            // is the package folder from the example above.
                            string strCheck1 = GetUpperDirectory(folder, 5);
                            if (File.Exists(strCheck1 + "\\Setup.exe"))
                            {
                                SetupPath.Text = strCheck1 + "\\Setup.exe";
                                AppZipName.Text = Path.GetFileName(strCheck1);
                                // Same drive-root guard as the nvlddmkm branch: an empty folder
                                // name shows the full path and keeps Delete off.
                                if (AppZipName.Text == string.Empty)
                                {
                                    CleanupFolder.Enabled = false;
                                    AppZipName.Text = strCheck1;
                                }
                                else
                                {
                                    CleanupFolder.Enabled = true;
                                }
                            }
                        }
                        catch { }
                        #endregion
                    }

                    #region Enabled Items

                    // Reached only when nothing above threw; after a failure the controls keep
                    // their previous enabled state.
                    SetupPath.Enabled = KernelVersion.Enabled = AppZipName.Enabled = FullPathSys.Enabled = FinderDriverList.Enabled = true;

                    #endregion
                }
                catch { }
            }
            else
            {
                // Empty list: Delete goes off and every detail control, the list itself included,
                // is cleared and disabled, showing that the current DirRoot holds no recognised
                // package.
                CleanupFolder.Enabled = false;
                KernelVersion.Text = string.Empty;
                FullPathSys.Text = string.Empty;
                SetupPath.Text = string.Empty;
                AppZipName.Text = string.Empty;
                #region Disabled Items

                FinderDriverList.Enabled = SetupPath.Enabled = KernelVersion.Enabled = AppZipName.Enabled = FullPathSys.Enabled = false;

                #endregion
            }
            #region Mode Types
            // Same tag rule as EasyGoClosing: set only when the shown kernel file name contains
            // nvlddmkm, otherwise empty, so amdkmdag selections and an empty list both send an
            // empty tag.
            string step2dvrA = string.Empty;

            if (FullPathSys.Text.ToLower().Contains("nvlddmkm"))
            {
                step2dvrA = "NVIDIA";
            }

            AMDEasy.SetInstallMode(SetupPath.Text, step2dvrA, KernelVersion.Text, DisplayMode, DirRoot.Text);

            #endregion
        }

        #endregion

        #region Driver Manager

        #region Driver Management Event

        /// <summary>
        /// Only rescans the current DirRoot; the path itself is neither changed nor saved here.
        /// </summary>
        private void FinderDriver_Click(object sender, EventArgs e)
        {
            DriverFinder();
        }

        /// <summary>
        /// Rebuilds FinderDriverList and the owner's DrvSecton from the files under DirRoot. Each
        /// match adds the kernel file path to FinderDriverList and one label to DrvSecton in the
        /// same step, so positions in the two lists name the same package. A match needs a file
        /// named nvlddmkm or amdkmdag with any extension, outside any $RECYCLE.BIN folder, a
        /// Setup.exe at the expected level above it, and a package folder that is a direct child of
        /// DirRoot. Afterwards the earlier position is restored where possible.
        /// </summary>
        public void DriverFinder()
        {
            // Remembered before the lists are cleared so the same position can be reselected after
            // the rescan. Example: index 1 with two new matches reselects 1; index 3 with two new
            // matches falls back to 0.
            int strldx = FinderDriverList.SelectedIndex;

            // Both buttons stay off while scanning. Search is turned back on at the end; Delete
            // only comes back when the detail refresh finds a package in a named folder.
            FinderDriver.Enabled = CleanupFolder.Enabled = false;

            if (Directory.Exists(DirRoot.Text))
            {
                #region Driver Locator

                FinderDriverList.Items.Clear();
                AMDEasy.DrvSecton.Items.Clear();

                try
                {

                    bool @IllegalPath = false;

                    string[] filesXV4 = null;

                    try
                    {
                        // Recursive listing of every file under DirRoot. One unreadable subfolder
                        // makes the whole call throw, and IllegalPath then switches to the
                        // fallback below that lists each top-level folder on its own.
                        filesXV4 = Directory.GetFiles(DirRoot.Text, "*.*", SearchOption.AllDirectories);
                    }
                    catch
                    {
                        @IllegalPath = true;
                    }

                    string[] folder = null;

                    try
                    {
                        // Top-level folders, used only by that fallback.
                        folder = Directory.GetDirectories(DirRoot.Text);
                    }
                    catch { }

                    // A ComboBox that is never shown, used only as a list of the top-level folder
                    // paths in the fallback; its item positions match the folder array.
                    ComboBox boxID = new ComboBox();

                    #region File Managment

                    if (!@IllegalPath)
                    {

                        #region Folder Managment

                        try
                        {
                            if (filesXV4 != null)
                            {
                                if (filesXV4.Length > 0)
                                {
                                    for (int sx = 0; sx < filesXV4.Length; sx++)
                                    {
                                        string id = Path.GetFileNameWithoutExtension(filesXV4[sx]);
                                        string folder1 = Path.GetDirectoryName(filesXV4[sx]);

                                        // Matching uses the file name without extension and
                                        // ignores case, so nvlddmkm.sys and any other nvlddmkm.*
                                        // file qualify. The upper-cased folder test skips copies
                                        // inside a recycle bin.
                                        if (id.ToLower().Equals("nvlddmkm") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                        {
                                            try
                                            {
                                                string SetupPathNvidia = GetUpperDirectory(folder1, 1);
                                                string MatchDisp = "\\Display.Driver";

                                                // An nvlddmkm package needs Setup.exe in the parent
                                                // of the kernel file's folder and dbInstaller.exe in
                                                // that parent's Display.Driver subfolder.
                                                if (File.Exists(SetupPathNvidia + "\\Setup.exe") && File.Exists(SetupPathNvidia + MatchDisp + "\\dbInstaller.exe"))
                                                {
                                                    // Depth check by counting backslashes: the candidate
                                                    // Setup.exe must have as many as
                                                    // DirRoot\EMP\Setup.exe, which places its package
                                                    // folder directly under DirRoot. Example: with
                                                    // DirRoot D:\Drv, D:\Drv\EMP\Setup.exe has 3,
                                                    // D:\Drv\Pkg\Setup.exe has 3 and is kept,
                                                    // D:\Drv\Old\Pkg\Setup.exe has 4 and is skipped.
                                                    int ditCountIT1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                    int ditCountIT2 = GetPathSpiltCount(SetupPathNvidia + "\\Setup.exe");
                                                    if (ditCountIT2 == ditCountIT1)
                                                    {
                                                        // A path already listed is skipped, and the label
                                                        // below is added only together with the path, which
                                                        // keeps both lists the same length.
                                                        if (!FinderDriverList.Items.Contains(filesXV4[sx]))
                                                        {
                                                            FinderDriverList.Items.Add(filesXV4[sx]);
                                                            // Version lookup mirrors
                                                            // FinderDriverList_SelectedIndexChanged: kernel file
                                                            // first, then dbInstaller.exe in the same folder,
                                                            // then "Unknown".
                                                            string retVer = GetFileVer(filesXV4[sx]);
                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                            {
                                                                retVer = "Unknown";
                                                            }
                                                            if (retVer == "Unknown" || retVer == string.Empty)
                                                            {
                                                                string strFN = Path.GetFileNameWithoutExtension(filesXV4[sx]);
                                                                string strDir = Path.GetDirectoryName(filesXV4[sx]);
                                                                if (strFN.ToLower().Equals("nvlddmkm"))
                                                                {
                                                                    #region NVDIA_EXE
                                                                    try
                                                                    {
                                                                        string setupdbpathnvdia = strDir;

                                                                        if (File.Exists(setupdbpathnvdia + "\\dbInstaller.exe"))
                                                                        {
                                                                            #region NVDIA_EXE
                                                                            try
                                                                            {
                                                                                retVer = GetFileVer(setupdbpathnvdia + "\\dbInstaller.exe");
                                                                            }
                                                                            catch { }
                                                                            #endregion
                                                                        }
                                                                    }
                                                                    catch { }
                                                                    #endregion
                                                                }
                                                            }
                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                            {
                                                                retVer = "Unknown";
                                                            }
                                                            // The label holds the version and, in parentheses,
                                                            // the file's index in the full listing rather than
                                                            // its position in the list. Example: the 58th file
                                                            // listed gives (57). Two packages with the same
                                                            // version therefore still get different labels.
                                                            AMDEasy.DrvSecton.Items.Add("NVIDIA Driver - " + retVer + " (" + sx.ToString() + ")");
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        // An amdkmdag package needs Setup.exe five levels above
                                        // the kernel file's folder and the same depth check;
                                        // unlike the nvlddmkm branch there is no duplicate check
                                        // and no second file is required.
                                        if (id.ToLower().Equals("amdkmdag") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                        {
                                            try
                                            {
                                                string SetupPathAMD = GetUpperDirectory(folder1, 5);
                                                if (File.Exists(SetupPathAMD + "\\Setup.exe"))
                                                {
                                                    int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                    int ditCountAMD2 = GetPathSpiltCount(SetupPathAMD + "\\Setup.exe");
                                                    if (ditCountAMD2 == ditCountAMD1)
                                                    {
                                                        FinderDriverList.Items.Add(filesXV4[sx]);
                                                        string retVer = GetFileVer(filesXV4[sx]);
                                                        if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                        {
                                                            retVer = "Unknown";
                                                        }
                                                        // With no readable version, this branch writes the
                                                        // package's Setup.exe path into the SetupPath box
                                                        // during the scan; the detail refresh after the scan
                                                        // sets SetupPath again when the selected package has
                                                        // a Setup.exe.
                                                        if (retVer == "Unknown" || retVer == string.Empty)
                                                        {
                                                            string strFN = Path.GetFileNameWithoutExtension(filesXV4[sx]);
                                                            string strDir = Path.GetDirectoryName(filesXV4[sx]);
                                                            if (strFN.ToLower().Equals("amdkmdag"))
                                                            {
                                                                #region ATI_INSTALLER
                                                                try
                                                                {
                                                                    string SetupPathAMD1 = GetUpperDirectory(strDir, 5);
                                                                    if (File.Exists(SetupPathAMD1 + "\\Setup.exe"))
                                                                    {
                                                                        SetupPath.Text = SetupPathAMD1 + "\\Setup.exe";
                                                                    }
                                                                }
                                                                catch { }
                                                                #endregion
                                                            }
                                                        }
                                                        if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                        {
                                                            retVer = "Unknown";
                                                        }
                                                        AMDEasy.DrvSecton.Items.Add("AMD Driver - " + retVer + " (" + sx.ToString() + ")");
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        #endregion

                    }

                    #endregion
                    #region Driver Finder

                    #region
                    // Fallback used only when the recursive listing of DirRoot failed. It scans,
                    // one at a time, each top-level folder that holds Setup.exe directly, so an
                    // unreadable folder only loses its own packages. The matching rules and
                    // lockstep filling are the same as above, but the label index is the file's
                    // index within that folder's own listing.
                    if (@IllegalPath)
                    {
                    try
                    {
                        if (folder != null)
                        {
                            if (folder.Length > 0)
                            {
                                for (int sx = 0; sx < folder.Length; sx++)
                                {

                                    boxID.Items.Add(folder[sx].ToString());

                                }
                                if (boxID.Items.Count > 0)
                                {
                                    for (int sx = 0; sx < boxID.Items.Count; sx++)
                                    {

                                        // Only folders holding Setup.exe themselves are scanned;
                                        // boxID and folder share positions, so folder[sx] below is
                                        // the same path.
                                        if (File.Exists(boxID.Items[sx].ToString() + "\\Setup.exe"))
                                        {
                                            string[] filesMZ4 = null;

                                            try
                                            {
                                                // A folder that cannot be listed leaves filesMZ4
                                                // null and is skipped.
                                                filesMZ4 = Directory.GetFiles(folder[sx], "*.*", SearchOption.AllDirectories);
                                            }
                                            catch { }

                                            #region Folder Managment

                                            try
                                            {
                                                if (filesMZ4 != null)
                                                {
                                                    if (filesMZ4.Length > 0)
                                                    {
                                                        for (int sy = 0; sy < filesMZ4.Length; sy++)
                                                        {
                                                            string id = Path.GetFileNameWithoutExtension(filesMZ4[sy]);
                                                            string folder1 = Path.GetDirectoryName(filesMZ4[sy]);

                                                            if (id.ToLower().Equals("nvlddmkm") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                                            {
                                                                try
                                                                {
                                                                    string SetupPathNvidia = GetUpperDirectory(folder1, 1);
                                                                    string MatchDisp = "\\Display.Driver";

                                                                    if (File.Exists(SetupPathNvidia + "\\Setup.exe") && File.Exists(SetupPathNvidia + MatchDisp + "\\dbInstaller.exe"))
                                                                    {
                                                                        int ditCountIT1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                                        int ditCountIT2 = GetPathSpiltCount(SetupPathNvidia + "\\Setup.exe");
                                                                        if (ditCountIT2 == ditCountIT1)
                                                                        {
                                                                            if (!FinderDriverList.Items.Contains(filesMZ4[sy]))
                                                                            {
                                                                                FinderDriverList.Items.Add(filesMZ4[sy]);
                                                                                string retVer = GetFileVer(filesMZ4[sy]);
                                                                                if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                                {
                                                                                    retVer = "Unknown";
                                                                                }
                                                                                if (retVer == "Unknown" || retVer == string.Empty)
                                                                                {
                                                                                    string strFN = Path.GetFileNameWithoutExtension(filesMZ4[sy]);
                                                                                    string strDir = Path.GetDirectoryName(filesMZ4[sy]);
                                                                                    if (strFN.ToLower().Equals("nvlddmkm"))
                                                                                    {
                                                                                        #region NVDIA_EXE
                                                                                        try
                                                                                        {
                                                                                            string setupdbpathnvdia = strDir;

                                                                                            if (File.Exists(setupdbpathnvdia + "\\dbInstaller.exe"))
                                                                                            {
                                                                                                #region NVDIA_EXE
                                                                                                try
                                                                                                {
                                                                                                    retVer = GetFileVer(setupdbpathnvdia + "\\dbInstaller.exe");
                                                                                                }
                                                                                                catch { }
                                                                                                #endregion
                                                                                            }
                                                                                        }
                                                                                        catch { }
                                                                                        #endregion
                                                                                    }
                                                                                }
                                                                                if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                                {
                                                                                    retVer = "Unknown";
                                                                                }
                                                                                AMDEasy.DrvSecton.Items.Add("NVIDIA Driver - " + retVer + " (" + sy.ToString() + ")");
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                            if (id.ToLower().Equals("amdkmdag") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                                            {
                                                                try
                                                                {
                                                                    string SetupPathAMD = GetUpperDirectory(folder1, 5);
                                                                    if (File.Exists(SetupPathAMD + "\\Setup.exe"))
                                                                    {
                                                                        int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                                        int ditCountAMD2 = GetPathSpiltCount(SetupPathAMD + "\\Setup.exe");
                                                                        if (ditCountAMD2 == ditCountAMD1)
                                                                        {
                                                                            FinderDriverList.Items.Add(filesMZ4[sy]);
                                                                            string retVer = GetFileVer(filesMZ4[sy]);
                                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                            {
                                                                                retVer = "Unknown";
                                                                            }
                                                                            if (retVer == "Unknown" || retVer == string.Empty)
                                                                            {
                                                                                string strFN = Path.GetFileNameWithoutExtension(filesMZ4[sy]);
                                                                                string strDir = Path.GetDirectoryName(filesMZ4[sy]);
                                                                                if (strFN.ToLower().Equals("amdkmdag"))
                                                                                {
                                                                                    #region ATI_INSTALLER
                                                                                    try
                                                                                    {
                                                                                        string SetupPathAMD1 = GetUpperDirectory(strDir, 5);
                                                                                        if (File.Exists(SetupPathAMD1 + "\\Setup.exe"))
                                                                                        {
                                                                                            SetupPath.Text = SetupPathAMD1 + "\\Setup.exe";
                                                                                        }
                                                                                    }
                                                                                    catch { }
                                                                                    #endregion
                                                                                }
                                                                            }
                                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                            {
                                                                                retVer = "Unknown";
                                                                            }
                                                                            AMDEasy.DrvSecton.Items.Add("AMD Driver - " + retVer + " (" + sy.ToString() + ")");
                                                                        }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                            #endregion
                                        }
                                    }


                                }
                            }
                        }
                    }
                    catch { }
                    }
                    #endregion
                    #endregion
                }
                catch { }
                #region error control

                #region Reset Position 1

                // A remembered -1 passes this check and leaves the selection cleared; an index
                // past the new end is skipped. Setting SelectedIndex fires the detail handler.
                if (strldx < FinderDriverList.Items.Count)
                {
                    try
                    {
                        FinderDriverList.SelectedIndex = strldx;
                    }
                    catch { }
                }

                #endregion

                #region Reset Position 2

                // Falls back to the first entry; on an empty list the setter throws and the catch
                // leaves nothing selected.
                if (FinderDriverList.SelectedIndex < 0)
                {
                    try
                    {
                        FinderDriverList.SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                }

                #endregion

                #region Sync Drv Sec
                // Mirrors the list position into DrvSecton, relying on the lockstep filling above.
                // If DrvSecton rejects the index, its first item is used.
                if (FinderDriverList.Items.Count > 0)
                {
                    try
                    {
                        AMDEasy.DrvSecton.SelectedIndex = FinderDriverList.SelectedIndex;
                    }
                    catch
                    {
                        try
                        {
                            AMDEasy.DrvSecton.SelectedIndex = 0;
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    try
                    {
                        AMDEasy.DrvSecton.SelectedIndex = 0;
                    }
                    catch
                    {

                    }
                }
                #endregion

                #endregion
                #endregion
            }
            else
            {
                #region Clean up
                // A missing DirRoot empties both lists; the step below then gives DrvSecton its
                // single entry.
                FinderDriverList.Items.Clear();
                AMDEasy.DrvSecton.Items.Clear();
                #endregion
            }

            #region error control
            // After any scan DrvSecton holds at least one item: the text "No GPU driver available"
            // is added and selected when nothing matched, and SyncDrv and SyncDrvBack look for
            // this exact text to skip syncing.
            if (AMDEasy.DrvSecton.Items.Count == 0)
            {
                AMDEasy.DrvSecton.Items.Add("No GPU driver available");
                AMDEasy.DrvSecton.SelectedItem = "No GPU driver available";
            }
            #endregion

            // Explicit refresh so the detail fields and the owner's install mode are updated even
            // when SelectedIndex did not change and no event fired.
            FinderDriverList_SelectedIndexChanged(null, null);
            FinderDriver.Enabled = true;
        }

        /// <summary>
        /// Same scan as DriverFinder, driven from outside: the caller supplies the index to
        /// reselect and the search folder. A folder that is the C: root or shorter than four
        /// characters is replaced by the Installer2 folder, and the resulting DirRoot is written to
        /// the registry before scanning, whatever Loading holds. DriverRoot's selection is left as
        /// it is.
        /// </summary>
        public void DriverFinderSync(int Index, string DirPathRoot)
        {
            // Index to restore after the scan; as in DriverFinder, -1 leaves nothing selected and
            // an index past the end falls back to 0.
            int strldx = Index;

            FinderDriver.Enabled = CleanupFolder.Enabled = false;

            // Example: "C:\" or "D:\" (three characters) become the Installer2 folder, while
            // "D:\Drv" is kept. The C: test ignores case.
            if (DirPathRoot.ToLower().Equals("c:\\") || DirPathRoot.Length < 4)
            {
                DirRoot.Text = Application.StartupPath + "\\Installer2";
            }
            else 
            {
                DirRoot.Text = DirPathRoot;
            }
            try
            {
                #region Config

                // Written before the existence check below, so even a folder that does not exist
                // is stored.
                RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                aKey.SetValue("DirRoot", DirRoot.Text, RegistryValueKind.String);

                #endregion
            }
            catch { }

            // From here to the end the code matches DriverFinder: lockstep filling of
            // FinderDriverList and DrvSecton, the per-folder fallback when the recursive listing
            // throws, the two-step reselection and the "No GPU driver available" entry.
            if (Directory.Exists(DirRoot.Text))
            {
                #region Driver Locator

                FinderDriverList.Items.Clear();
                AMDEasy.DrvSecton.Items.Clear();

                try
                {

                    bool @IllegalPath = false;

                    string[] filesXV4 = null;

                    try 
                    {
                        filesXV4 = Directory.GetFiles(DirRoot.Text, "*.*", SearchOption.AllDirectories);
                    }
                    catch 
                    {
                        @IllegalPath = true;
                    }

                    string[] folder = null;

                    try 
                    {
                        folder = Directory.GetDirectories(DirRoot.Text);
                    }
                    catch { }

                    ComboBox boxID = new ComboBox();

                    #region File Managment

                    if (!@IllegalPath)
                    {

                        #region Folder Managment

                        try
                        {
                            if (filesXV4 != null)
                            {
                                if (filesXV4.Length > 0)
                                {
                                    for (int sx = 0; sx < filesXV4.Length; sx++)
                                    {
                                        string id = Path.GetFileNameWithoutExtension(filesXV4[sx]);
                                        string folder1 = Path.GetDirectoryName(filesXV4[sx]);

                                        if (id.ToLower().Equals("nvlddmkm") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                        {
                                            try
                                            {
                                                string SetupPathNvidia = GetUpperDirectory(folder1, 1);
                                                string MatchDisp = "\\Display.Driver";

                                                if (File.Exists(SetupPathNvidia + "\\Setup.exe") && File.Exists(SetupPathNvidia + MatchDisp + "\\dbInstaller.exe"))
                                                {
                                                    int ditCountIT1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                    int ditCountIT2 = GetPathSpiltCount(SetupPathNvidia + "\\Setup.exe");
                                                    if (ditCountIT2 == ditCountIT1)
                                                    {
                                                        if (!FinderDriverList.Items.Contains(filesXV4[sx]))
                                                        {
                                                            FinderDriverList.Items.Add(filesXV4[sx]);
                                                            string retVer = GetFileVer(filesXV4[sx]);
                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                            {
                                                                retVer = "Unknown";
                                                            }
                                                            if (retVer == "Unknown" || retVer == string.Empty)
                                                            {
                                                                string strFN = Path.GetFileNameWithoutExtension(filesXV4[sx]);
                                                                string strDir = Path.GetDirectoryName(filesXV4[sx]);
                                                                if (strFN.ToLower().Equals("nvlddmkm"))
                                                                {
                                                                    #region NVDIA_EXE
                                                                    try
                                                                    {
                                                                        string setupdbpathnvdia = strDir;

                                                                        if (File.Exists(setupdbpathnvdia + "\\dbInstaller.exe"))
                                                                        {
                                                                            #region NVDIA_EXE
                                                                            try
                                                                            {
                                                                                retVer = GetFileVer(setupdbpathnvdia + "\\dbInstaller.exe");
                                                                            }
                                                                            catch { }
                                                                            #endregion
                                                                        }
                                                                    }
                                                                    catch { }
                                                                    #endregion
                                                                }
                                                            }
                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                            {
                                                                retVer = "Unknown";
                                                            }
                                                            AMDEasy.DrvSecton.Items.Add("NVIDIA Driver - " + retVer + " (" + sx.ToString() + ")");
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                        if (id.ToLower().Equals("amdkmdag") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                        {
                                            try
                                            {
                                                string SetupPathAMD = GetUpperDirectory(folder1, 5);
                                                if (File.Exists(SetupPathAMD + "\\Setup.exe"))
                                                {
                                                    int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                    int ditCountAMD2 = GetPathSpiltCount(SetupPathAMD + "\\Setup.exe");
                                                    if (ditCountAMD2 == ditCountAMD1)
                                                    {
                                                        FinderDriverList.Items.Add(filesXV4[sx]);
                                                        string retVer = GetFileVer(filesXV4[sx]);
                                                        if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                        {
                                                            retVer = "Unknown";
                                                        }
                                                        if (retVer == "Unknown" || retVer == string.Empty)
                                                        {
                                                            string strFN = Path.GetFileNameWithoutExtension(filesXV4[sx]);
                                                            string strDir = Path.GetDirectoryName(filesXV4[sx]);
                                                            if (strFN.ToLower().Equals("amdkmdag"))
                                                            {
                                                                #region ATI_INSTALLER
                                                                try
                                                                {
                                                                    string SetupPathAMD1 = GetUpperDirectory(strDir, 5);
                                                                    if (File.Exists(SetupPathAMD1 + "\\Setup.exe"))
                                                                    {
                                                                        SetupPath.Text = SetupPathAMD1 + "\\Setup.exe";
                                                                    }
                                                                }
                                                                catch { }
                                                                #endregion
                                                            }
                                                        }
                                                        if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                        {
                                                            retVer = "Unknown";
                                                        }
                                                        AMDEasy.DrvSecton.Items.Add("AMD Driver - " + retVer + " (" + sx.ToString() + ")");
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                        #endregion

                    }

                    #endregion
                    #region Driver Finder

                    #region
                    if (@IllegalPath)
                    {
                    try
                    {
                        if (folder != null)
                        {
                            if (folder.Length > 0)
                            {
                                for (int sx = 0; sx < folder.Length; sx++)
                                {

                                    boxID.Items.Add(folder[sx].ToString());

                                }
                                if (boxID.Items.Count > 0)
                                {
                                    for (int sx = 0; sx < boxID.Items.Count; sx++)
                                    {

                                        if (File.Exists(boxID.Items[sx].ToString() + "\\Setup.exe"))
                                        {
                                            string[] filesMZ4 = null;

                                            try
                                            {
                                                filesMZ4 = Directory.GetFiles(folder[sx], "*.*", SearchOption.AllDirectories);
                                            }
                                            catch { }

                                            #region Folder Managment

                                            try
                                            {
                                                if (filesMZ4 != null)
                                                {
                                                    if (filesMZ4.Length > 0)
                                                    {
                                                        for (int sy = 0; sy < filesMZ4.Length; sy++)
                                                        {
                                                            string id = Path.GetFileNameWithoutExtension(filesMZ4[sy]);
                                                            string folder1 = Path.GetDirectoryName(filesMZ4[sy]);

                                                            if (id.ToLower().Equals("nvlddmkm") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                                            {
                                                                try
                                                                {
                                                                    string SetupPathNvidia = GetUpperDirectory(folder1, 1);
                                                                    string MatchDisp = "\\Display.Driver";

                                                                    if (File.Exists(SetupPathNvidia + "\\Setup.exe") && File.Exists(SetupPathNvidia + MatchDisp + "\\dbInstaller.exe"))
                                                                    {
                                                                        int ditCountIT1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                                        int ditCountIT2 = GetPathSpiltCount(SetupPathNvidia + "\\Setup.exe");
                                                                        if (ditCountIT2 == ditCountIT1)
                                                                        {
                                                                            if (!FinderDriverList.Items.Contains(filesMZ4[sy]))
                                                                            {
                                                                                FinderDriverList.Items.Add(filesMZ4[sy]);
                                                                                string retVer = GetFileVer(filesMZ4[sy]);
                                                                                if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                                {
                                                                                    retVer = "Unknown";
                                                                                }
                                                                                if (retVer == "Unknown" || retVer == string.Empty)
                                                                                {
                                                                                    string strFN = Path.GetFileNameWithoutExtension(filesMZ4[sy]);
                                                                                    string strDir = Path.GetDirectoryName(filesMZ4[sy]);
                                                                                    if (strFN.ToLower().Equals("nvlddmkm"))
                                                                                    {
                                                                                        #region NVDIA_EXE
                                                                                        try
                                                                                        {
                                                                                            string setupdbpathnvdia = strDir;

                                                                                            if (File.Exists(setupdbpathnvdia + "\\dbInstaller.exe"))
                                                                                            {
                                                                                                #region NVDIA_EXE
                                                                                                try
                                                                                                {
                                                                                                    retVer = GetFileVer(setupdbpathnvdia + "\\dbInstaller.exe");
                                                                                                }
                                                                                                catch { }
                                                                                                #endregion
                                                                                            }
                                                                                        }
                                                                                        catch { }
                                                                                        #endregion
                                                                                    }
                                                                                }
                                                                                if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                                {
                                                                                    retVer = "Unknown";
                                                                                }
                                                                                AMDEasy.DrvSecton.Items.Add("NVIDIA Driver - " + retVer + " (" + sy.ToString() + ")");
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                            if (id.ToLower().Equals("amdkmdag") && !folder1.ToUpper().Contains("\\$RECYCLE.BIN\\"))
                                                            {
                                                                try
                                                                {
                                                                    string SetupPathAMD = GetUpperDirectory(folder1, 5);
                                                                    if (File.Exists(SetupPathAMD + "\\Setup.exe"))
                                                                    {
                                                                        int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                                                        int ditCountAMD2 = GetPathSpiltCount(SetupPathAMD + "\\Setup.exe");
                                                                        if (ditCountAMD2 == ditCountAMD1)
                                                                        {
                                                                            FinderDriverList.Items.Add(filesMZ4[sy]);
                                                                            string retVer = GetFileVer(filesMZ4[sy]);
                                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                            {
                                                                                retVer = "Unknown";
                                                                            }
                                                                            if (retVer == "Unknown" || retVer == string.Empty)
                                                                            {
                                                                                string strFN = Path.GetFileNameWithoutExtension(filesMZ4[sy]);
                                                                                string strDir = Path.GetDirectoryName(filesMZ4[sy]);
                                                                                if (strFN.ToLower().Equals("amdkmdag"))
                                                                                {
                                                                                    #region ATI_INSTALLER
                                                                                    try
                                                                                    {
                                                                                        string SetupPathAMD1 = GetUpperDirectory(strDir, 5);
                                                                                        if (File.Exists(SetupPathAMD1 + "\\Setup.exe"))
                                                                                        {
                                                                                            SetupPath.Text = SetupPathAMD1 + "\\Setup.exe";
                                                                                        }
                                                                                    }
                                                                                    catch { }
                                                                                    #endregion
                                                                                }
                                                                            }
                                                                            if (string.IsNullOrWhiteSpace(retVer) || string.IsNullOrEmpty(retVer) || retVer == string.Empty)
                                                                            {
                                                                                retVer = "Unknown";
                                                                            }
                                                                            AMDEasy.DrvSecton.Items.Add("AMD Driver - " + retVer + " (" + sy.ToString() + ")");
                                                                        }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                            #endregion
                                        }
                                    }


                                }
                            }
                        }
                    }
                    catch { }
                    }
                    #endregion
                    #endregion
                }
                catch { }
                #region error control

                #region Reset Position 1

                // Uses the caller's index instead of the position the list had before the scan.
                if (strldx < FinderDriverList.Items.Count)
                {
                    try
                    {
                        FinderDriverList.SelectedIndex = strldx;
                    }
                    catch { }
                }

                #endregion

                #region Reset Position 2

                if (FinderDriverList.SelectedIndex < 0)
                {
                    try
                    {
                        FinderDriverList.SelectedIndex = 0;
                    }
                    catch { }
                }

                #endregion

                #region Sync Drv Sec
                if (FinderDriverList.Items.Count > 0)
                {
                    try
                    {
                        AMDEasy.DrvSecton.SelectedIndex = FinderDriverList.SelectedIndex;
                    }
                    catch
                    {
                        try
                        {
                            AMDEasy.DrvSecton.SelectedIndex = 0;
                        }
                        catch
                        {

                        }
                    }
                }
                else
                {
                    try
                    {
                        AMDEasy.DrvSecton.SelectedIndex = 0;
                    }
                    catch
                    {

                    }
                }
                #endregion

                #endregion
                #endregion
            }
            else
            {
                #region Clean up
                FinderDriverList.Items.Clear();
                AMDEasy.DrvSecton.Items.Clear();
                #endregion
            }

            #region error control
            if (AMDEasy.DrvSecton.Items.Count == 0)
            {
                AMDEasy.DrvSecton.Items.Add("No GPU driver available");
                AMDEasy.DrvSecton.SelectedItem = "No GPU driver available";
            }
            #endregion

            // Refreshes the details and sends the install mode to the owner, as DriverFinder does.
            FinderDriverList_SelectedIndexChanged(null, null);
            FinderDriver.Enabled = true;
        }

        #region Setting Path

        /// <summary>
        /// Walks up FolderCount parent levels from inputPath, which may name a file or a folder. At
        /// a root it stops and returns that root; if a step throws, for example on an empty path,
        /// the last value reached is returned; a count of 0 or less returns the input unchanged.
        /// Examples: D:\A\B\C with 2 gives D:\A; D:\A with 5 gives D:\.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {

            string output = inputPath;

            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(output) != null)
                    {
                        output = Directory.GetParent(output).FullName;
                    }
                    else
                    {
                        return output;
                    }
                }
            }
            catch { }

            return output;
        }

        #endregion

        /// <summary>
        /// Browse button handler; the DriverRoot handler turns this button off for every choice but
        /// Custom. The chosen folder becomes DirRoot unless it is the C: root, shorter than four
        /// characters, or the application folder itself; those three become the Installer2 folder.
        /// The result is stored in the registry and scanned at once, and DriverRoot keeps its
        /// selection.
        /// </summary>
        private void DirRootFind_Click(object sender, EventArgs e)
        {
            if (DirRootSearcher.ShowDialog() == DialogResult.OK)
            {
                if (DirRootSearcher.SelectedPath.ToLower().Equals("c:\\") || DirRootSearcher.SelectedPath.Length < 4)
                {
                    DirRoot.Text = Application.StartupPath + "\\Installer2";
                }
                else if (DirRootSearcher.SelectedPath.ToLower().Equals(Application.StartupPath.ToLower()))
                {
                    DirRoot.Text = Application.StartupPath + "\\Installer2";
                }
                else
                {
                    DirRoot.Text = DirRootSearcher.SelectedPath;
                }
                try
                {
                    #region Config

                    RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                    aKey.SetValue("DirRoot", DirRoot.Text, RegistryValueKind.String);

                    #endregion
                }
                catch { }
                DriverFinder();
            }
        }

        #endregion

        #region Get Settings

        /// <summary>
        /// Returns the DirRoot string under HKLM\SOFTWARE\CalveNex. A missing key, a missing value
        /// or any registry error yields an empty string, which LoadCalveNexSettingsEvent treats as
        /// unusable.
        /// </summary>
        public string SetDirRoot()
        {
            try
            {
                string regValue = string.Empty;

                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (masterKey == null)
                {
                    return string.Empty;
                }

                try
                {
                    regValue = Convert.ToString(masterKey.GetValue("DirRoot"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return regValue;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Reapplies a language and reloads everything on a dialog that already exists.
        /// englishUSTool restores the texts SetLang captured in the constructor, so switching back
        /// from Traditional Chinese works. Because Loading is already false, the reload writes
        /// DriverRoot and DirRoot to the registry. LoadCalveNexSettingsEvent already ends with
        /// SetInstallMode through the detail refresh; the call below sends the same values once
        /// more.
        /// </summary>
        public void GetLoader(string lang)
        {

            #region Default Lang
            if (lang == "English (US)")
            {
                englishUSTool();
            }
            if (lang == "繁體中文")
            {
                CHTTool();
            }
            #endregion

            LoadCalveNexSettingsEvent();

            #region Mode Types
            string step2dvrA = string.Empty;

            if (FullPathSys.Text.ToLower().Contains("nvlddmkm"))
            {
                step2dvrA = "NVIDIA";
            }

            AMDEasy.SetInstallMode(SetupPath.Text, step2dvrA, KernelVersion.Text, DisplayMode, DirRoot.Text);

            #endregion
        }

        /// <summary>
        /// Copies the owner's DrvSecton position into FinderDriverList, the reverse of SyncDrvBack.
        /// It does nothing while DrvSecton holds the "No GPU driver available" entry or
        /// FinderDriverList is empty, and an index the list rejects is ignored. A changed index
        /// fires the detail handler, which pushes the new install mode to the owner.
        /// </summary>
        public void SyncDrv()
        {
            if (AMDEasy.DrvSecton.Items.Count > 0)
            {
                try
                {
                    if (AMDEasy.DrvSecton.Items.Contains("No GPU driver available") == false && FinderDriverList.Items.Count > 0)
                    {
                        try
                        {
                            FinderDriverList.SelectedIndex = AMDEasy.DrvSecton.SelectedIndex;
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }

        #region OUT GO DRV CLEANED

        /// <summary>
        /// Rebuilds the owner's OutRadeonLists with amdkmdag package folders, stores DirRoot in the
        /// owner's MGRDir and returns it. The list is cleared first and only refilled when
        /// DrvMgtEnabled is not 1, so a disabled setting leaves it empty. For each listed kernel
        /// file, a recursive search of the file's own folder for amdkmdag.sys decides whether the
        /// folder five levels above is added, provided it exists, sits at DirRoot's child depth and
        /// is not listed yet.
        /// </summary>
        public string SetFileListsPost()
        {
            this.DrvMgr = SetDrvMgtEnabled();

            AMDEasy.OutRadeonLists.Items.Clear();

            if (DrvMgr)
            {
                string[] files = null;
                bool SuP = false;
                if (FinderDriverList.Items.Count > 0)
                {
                    for (int i = 0; i < FinderDriverList.Items.Count; i++)
                    {
                        string GetUP = string.Empty;
                        try
                        {
                            GetUP = FinderDriverList.Items[i].ToString();
                        }
                        catch { }
                        // One level up from a file path is the folder that contains the file.
                        GetUP = GetUpperDirectory(GetUP, 1);
                        // A plain file name as the search pattern finds that exact file in any
                        // subfolder below GetUP.
                        string filefilter = "amdkmdag.sys";
                        if (Directory.Exists(GetUP))
                        {
                            try
                            {
                                files = Directory.GetFiles(GetUP, filefilter, SearchOption.AllDirectories);
                            }
                            catch { }
                            try
                            {
                                if (files != null)
                                {
                                    if (files.Length > 0)
                                    {
                                        SuP = true;
                                    }
                                }
                            }
                            catch { }
                        }
                        if (SuP == true)
                        {
                            // Example: for
                            // D:\Drv\Pkg\Packages\Drivers\Display\WT6A_INF\B000000\amdkmdag.sys,
                            // GetUP is the B000000 folder and five levels up is D:\Drv\Pkg, whose
                            // Setup.exe path has as many backslashes as D:\Drv\EMP\Setup.exe.
                            string retVer = GetUpperDirectory(GetUP, 5);
                            if (Directory.Exists(retVer))
                            {
                                int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                int ditCountAMD2 = GetPathSpiltCount(retVer + "\\Setup.exe");
                                if (ditCountAMD2 == ditCountAMD1)
                                {
                                    if (!AMDEasy.OutRadeonLists.Items.Contains(retVer))
                                    {
                                        AMDEasy.OutRadeonLists.Items.Add(retVer);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Set whether or not anything was added, so the owner always receives the current
            // search folder.
            AMDEasy.MGRDir = DirRoot.Text;
            return DirRoot.Text;
        }

        /// <summary>
        /// Same result as SetFileListsPost without reading DrvMgtEnabled: UseMgm is fixed at 1, so
        /// the list is always rebuilt from FinderDriverList and DrvMgr is left untouched.
        /// </summary>
        public string SetFileListsDirect()
        {
            int UseMgm = 1;

            AMDEasy.OutRadeonLists.Items.Clear();

            if (UseMgm != 0)
            {
                string[] files = null;
                bool SuP = false;
                if (FinderDriverList.Items.Count > 0)
                {
                    for (int i = 0; i < FinderDriverList.Items.Count; i++)
                    {
                        string GetUP = string.Empty;
                        try
                        {
                            GetUP = FinderDriverList.Items[i].ToString();
                        }
                        catch { }
                        GetUP = GetUpperDirectory(GetUP, 1);
                        string filefilter = "amdkmdag.sys";
                        if (Directory.Exists(GetUP))
                        {
                            try
                            {
                                files = Directory.GetFiles(GetUP, filefilter, SearchOption.AllDirectories);
                            }
                            catch { }
                            try
                            {
                                if (files != null)
                                {
                                    if (files.Length > 0)
                                    {
                                        SuP = true;
                                    }
                                }
                            }
                            catch { }
                        }
                        if (SuP == true)
                        {
                            string retVer = GetUpperDirectory(GetUP, 5);
                            if (Directory.Exists(retVer))
                            {
                                int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                int ditCountAMD2 = GetPathSpiltCount(retVer + "\\Setup.exe");
                                if (ditCountAMD2 == ditCountAMD1)
                                {
                                    if (!AMDEasy.OutRadeonLists.Items.Contains(retVer))
                                    {
                                        AMDEasy.OutRadeonLists.Items.Add(retVer);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            AMDEasy.MGRDir = DirRoot.Text;
            return DirRoot.Text;
        }

        /// <summary>
        /// Like SetFileListsPost but for both kinds of package and with no return value. For each
        /// listed kernel file it lists every file below the file's folder and lets the first one
        /// named nvlddmkm or amdkmdag decide the kind: amdkmdag adds the folder five levels up,
        /// nvlddmkm the folder one level up when it also has Display.Driver\dbInstaller.exe. Both
        /// must pass the DirRoot depth check and are added once. A DrvMgtEnabled value of 1 leaves
        /// OutRadeonLists empty.
        /// </summary>
        public void SetFileListsCommon()
        {
            this.DrvMgr = SetDrvMgtEnabled();

            AMDEasy.OutRadeonLists.Items.Clear();

            if (DrvMgr)
            {
                string[] files = null;
                bool SuPX = false;
                bool SuPX1 = false;
                if (FinderDriverList.Items.Count > 0)
                {
                    for (int i = 0; i < FinderDriverList.Items.Count; i++)
                    {
                        string GetUP = string.Empty;
                        try
                        {
                            GetUP = FinderDriverList.Items[i].ToString();
                        }
                        catch { }
                        GetUP 
                            = GetUpperDirectory(GetUP, 1);
                        if (Directory.Exists(GetUP))
                        {
                            try
                            {
                                // Lists every file below the kernel file's own folder, so the
                                // kernel file itself is found unless it was removed after the
                                // scan.
                                files = Directory.GetFiles(GetUP, "*.*", SearchOption.AllDirectories);
                            }
                            catch { }
                            try
                            {
                                if (files != null)
                                {
                                    if (files.Length > 0)
                                    {
                                        for (int xi = 0; xi < files.Length; xi++)
                                        {
                                            string id = Path.GetFileNameWithoutExtension(files[xi]);
                                            // The loop breaks at the first matching file, so the
                                            // listing order decides the kind when a folder holds
                                            // both names.
                                            if (id.ToLower().Equals("nvlddmkm") || id.ToLower().Equals("amdkmdag"))
                                            {
                                                if (id.ToLower().Equals("nvlddmkm"))
                                                {
                                                    SuPX = false;
                                                    SuPX1 = true;
                                                    break;
                                                }
                                                if (id.ToLower().Equals("amdkmdag"))
                                                {
                                                    SuPX = true;
                                                    SuPX1 = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                        if (SuPX == true)
                        {
                            string retVer = GetUpperDirectory(GetUP, 5);
                            if (Directory.Exists(retVer))
                            {
                                int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                int ditCountAMD2 = GetPathSpiltCount(retVer + "\\Setup.exe");
                                if (ditCountAMD2 == ditCountAMD1)
                                {
                                    if (!AMDEasy.OutRadeonLists.Items.Contains(retVer))
                                    {
                                        AMDEasy.OutRadeonLists.Items.Add(retVer);
                                    }
                                }
                            }
                        }
                        if (SuPX1 == true)
                        {
                            // One level up from the kernel file's folder is the package folder, as
                            // in the scan's nvlddmkm rule. Example: D:\Drv\Pkg\Display.Driver
                            // gives D:\Drv\Pkg.
                            string retVer = GetUpperDirectory(GetUP, 1);
                            if (Directory.Exists(retVer))
                            {
                                int ditCountAMD1 = GetPathSpiltCount(DirRoot.Text + "\\EMP\\Setup.exe");
                                int ditCountAMD2 = GetPathSpiltCount(retVer + "\\Setup.exe");
                                string filefilter = "\\Display.Driver";
                                if (ditCountAMD2 == ditCountAMD1 && File.Exists(retVer + "\\" + filefilter + "\\dbInstaller.exe"))
                                {
                                    if (!AMDEasy.OutRadeonLists.Items.Contains(retVer))
                                    {
                                        AMDEasy.OutRadeonLists.Items.Add(retVer);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            // MGRDir is set even when the list stayed empty.
            AMDEasy.MGRDir = DirRoot.Text;
        }

        /// <summary>
        /// Fills OutRadeonLists with amdkmdag package folders that sit beside AMDCurrentPath, the
        /// current one included, without using FinderDriverList or DirRoot. Each folder next to
        /// AMDCurrentPath is searched recursively for .sys files; a file named amdkmdag counts when
        /// its backslash count equals that of a reference path built from AMDCurrentPath, and the
        /// folder six levels above it is added once. Unlike the other SetFileLists methods it
        /// leaves MGRDir untouched, and the list stays empty when AMDCurrentPath does not exist.
        /// </summary>
        public void SetFileListsCommonFree(string AMDCurrentPath)
        {
            int UseMgm = 1;

            AMDEasy.OutRadeonLists.Items.Clear();

            if (UseMgm != 0 && Directory.Exists(AMDCurrentPath))
            {
                try
                {
                    string[] files = null;
                    string[] folder = null;
                    string retVer = GetUpperDirectory(AMDCurrentPath, 1);
                    // Reference depth from the fixed package layout appended to AMDCurrentPath.
                    // Example: D:\Drv\Pkg1 gives
                    // D:\Drv\Pkg1\Packages\Drivers\Display\WT6A_INF\B000000\Reference.sys with 8
                    // backslashes; a sibling's
                    // D:\Drv\Pkg2\Packages\Drivers\Display\X\Y\amdkmdag.sys also has 8 and
                    // qualifies. Only the depth is compared, not the folder names.
                    int ditCountAMD2 = GetPathSpiltCount(AMDCurrentPath + "\\Packages\\Drivers\\Display\\WT6A_INF\\B000000\\Reference.sys");
                    if (Directory.Exists(retVer))
                    {
                        try
                        {
                            folder = Directory.GetDirectories(retVer);
                        }
                        catch { }
                        try
                        {
                            if (folder != null)
                            {
                                if (folder.Length > 0)
                                {
                                    for (int xi = 0; xi < folder.Length; xi++)
                                    {
                                        try
                                        {
                                            files = Directory.GetFiles(folder[xi], "*.sys", SearchOption.AllDirectories);
                                        }
                                        catch { }
                                        try
                                        {
                                            if (files != null)
                                            {
                                                if (files.Length > 0)
                                                {
                                                    for (int yi = 0; yi < files.Length; yi++)
                                                    {
                                                        if (Path.GetFileNameWithoutExtension(files[yi]).ToLower().Equals("amdkmdag"))
                                                        {
                                                            // Six levels up from the file itself: the first step
                                                            // reaches its folder and the next five climb to the
                                                            // package. For the Pkg2 example above this gives
                                                            // D:\Drv\Pkg2.
                                                            string Take = GetUpperDirectory(files[yi], 6);
                                                            if (GetPathSpiltCount(files[yi]) == ditCountAMD2 && Directory.Exists(Take) && !AMDEasy.OutRadeonLists.Items.Contains(Take))
                                                            {
                                                                AMDEasy.OutRadeonLists.Items.Add(Take);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Counts backslash characters only, as a measure of path depth; forward slashes are not
        /// counted. Example: D:\Drv\EMP\Setup.exe gives 3. Callers compare it with
        /// DirRoot\EMP\Setup.exe, whose count alone matters.
        /// </summary>
        public static int GetPathSpiltCount(string str)
        {
            int count = 0;

            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == '\\')
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Copies FinderDriverList's position into the owner's DrvSecton. It is skipped while
        /// DrvSecton holds the "No GPU driver available" entry or the list is empty, and a rejected
        /// index is ignored with no fallback to the first item, unlike the sync inside the scans.
        /// </summary>
        public void SyncDrvBack()
        {
            if (AMDEasy.DrvSecton.Items.Count > 0)
            {
                try
                {
                    if (AMDEasy.DrvSecton.Items.Contains("No GPU driver available") == false && FinderDriverList.Items.Count > 0)
                    {
                        try
                        {
                            AMDEasy.DrvSecton.SelectedIndex = FinderDriverList.SelectedIndex;
                        }catch { }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Reloads from the current DriverRoot choice. Once construction has finished Loading is
        /// false, so the first call writes the current DriverRoot and its folder to the registry
        /// and scans; LoadCalveNexSettingsEvent then reads those values back and rescans, after
        /// which the install mode and the DrvSecton position are pushed to the owner.
        /// </summary>
        public void GetDefault()
        {
            #region Defaulted

            DriverRoot_SelectedIndexChanged(null, null);

            #endregion

            LoadCalveNexSettingsEvent();

            #region Mode Types
            string step2dvrA = string.Empty;

            if (FullPathSys.Text.ToLower().Contains("nvlddmkm"))
            {
                step2dvrA = "NVIDIA";
            }

            AMDEasy.SetInstallMode(SetupPath.Text, step2dvrA, KernelVersion.Text, DisplayMode, DirRoot.Text);

            #endregion

            SyncDrvBack();
        }

        /// <summary>
        /// Reads only DriverVerIndex from CalveNex.xml in the app folder. A number that fails to
        /// parse is ignored. A file that cannot be read as XML is deleted, so the next start begins
        /// with BackZip at 0.
        /// </summary>
        public void LoadAppSettings()
        {
            string settingsPath = Application.StartupPath + "\\CalveNex.xml";

            if (File.Exists(settingsPath))
            {
                try
                {
                    using (XmlReader reader = XmlReader.Create(settingsPath))
                    {
                        while (reader.Read())
                        {
                            if (reader.IsStartElement())
                            {
                                // Element names are compared case-sensitively. ReadString returns
                                // the element's text, and a value that does not convert to an int
                                // leaves BackZip unchanged; a later DriverVerIndex element
                                // overwrites an earlier one.
                                if (reader.Name.ToString() == "DriverVerIndex")
                                {
                                    try
                                    {
                                        BackZip = Convert.ToInt32(reader.ReadString().ToString());
                                    }
                                    catch { }
                                }
                            }
                            // Writes an empty line to the console for each node read; the settings
                            // are not affected.
                            Console.WriteLine("");
                        }
                    }
                }
                catch 
                {
                    try
                    {
                        File.Delete(settingsPath);
                    }
                    catch
                    {
                    
                    }
                }
            }
        }

        #region Read Driver Root

        /// <summary>
        /// Returns the DriverRoot name saved under HKLM\SOFTWARE\CalveNex, or an empty string on a
        /// missing key, a missing value or a registry error. LoadCalveNexSettingsEvent selects it
        /// only when it equals one of the DriverRoot item texts exactly.
        /// </summary>
        public string SetDriverRoot()
        {
            try
            {
                string regValue = string.Empty;

                RegistryKey masterKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");

                if (masterKey == null)
                {
                    return string.Empty;
                }

                try
                {
                    regValue = Convert.ToString(masterKey.GetValue("DriverRoot"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return regValue;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region Lang

        /// <summary>
        /// Copies the current texts of the ten translatable controls into the language fields. It
        /// has to run while the designer texts are still showing, which the constructor ensures by
        /// calling it before any language is applied.
        /// </summary>
        public void SetLang()
        {
            this.gp = DriversManagementGp.Text;
            #region Buttons
            this.chk0000 = DirRootStr.Text;
            this.chk0001 = FinderDriverListStr.Text;
            this.chk0002 = KernelVersionStr.Text;
            this.chk0003 = SetupPathStr.Text;
            this.chk0004 = DriverRootStr.Text;
            this.btn1 = DirRootFind.Text;
            this.btn2 = FinderDriver.Text;
            this.zn = AppZN.Text;
            this.DeleteBtn = CleanupFolder.Text;
            #endregion
        }

        /// <summary>
        /// Restores the texts SetLang captured, on the same ten controls that CHTTool changes.
        /// </summary>
        private void englishUSTool()
        {
            DriversManagementGp.Text = gp;
            DirRootStr.Text = this.chk0000;
            FinderDriverListStr.Text = this.chk0001;
            KernelVersionStr.Text = this.chk0002;
            SetupPathStr.Text = this.chk0003;
            DriverRootStr.Text = this.chk0004;
            DirRootFind.Text = this.btn1;
            FinderDriver.Text = this.btn2;
            AppZN.Text = this.zn;
            CleanupFolder.Text = this.DeleteBtn;
        }

        /// <summary>
        /// Sets fixed Traditional Chinese texts on ten controls. The form title, the OK button and
        /// the DriverRoot items keep their original texts.
        /// </summary>
        private void CHTTool()
        {
            DriversManagementGp.Text = "管理";
            DirRootStr.Text = "驅動搜尋路徑";
            FinderDriverListStr.Text = "驅動程式清單";
            KernelVersionStr.Text = "驅動內核檔案";
            SetupPathStr.Text = "安裝程序路徑";
            DriverRootStr.Text = "預設位置";
            DirRootFind.Text = "瀏覽";
            FinderDriver.Text = "搜尋";
            AppZN.Text = "檔案 (目錄) 名稱";
            CleanupFolder.Text = "刪除";
        }

        #endregion

        #region Button Func

        /// <summary>
        /// Closing raises FormClosing, so EasyGoClosing pushes the final selection and install mode
        /// to the owner.
        /// </summary>
        private void OKbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Show Effects

        #region DriverRoot

        /// <summary>
        /// Applies a DriverRoot choice: each preset sets DirRoot to its folder, App Default Path to
        /// the Installer2 subfolder of the application folder, and Custom keeps DirRoot and enables
        /// Browse. Outside loading the choice and DirRoot are saved, then the folder is rescanned
        /// for every choice, Custom included. It runs from the combo box event and from explicit
        /// calls with null arguments.
        /// </summary>
        private void DriverRoot_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DriverRoot.Items.Count > 0)
            {
                switch (DriverRoot.SelectedItem.ToString())
                {
                    case "Downloads (Default)":
                        // Reads the path through GetDownloadFolderPath from the current user's
                        // Explorer Shell Folders key.
                        DirRoot.Text = GetDownloadFolderPath();
                        break;
                    case "Desktop":
                        DirRoot.Text = Environment.GetFolderPath(
                            Environment.SpecialFolder.Desktop);
                        break;
                    case "MyDocuments":
                        DirRoot.Text = Environment.GetFolderPath(
                            Environment.SpecialFolder.Personal);
                        break;
                    case "MyMusic":
                        DirRoot.Text = Environment.GetFolderPath(
                            Environment.SpecialFolder.MyMusic);
                        break;
                    case "MyPictures":
                        DirRoot.Text = Environment.GetFolderPath(
                            Environment.SpecialFolder.MyPictures);
                        break;
                    case "MyVideos":
                        DirRoot.Text = Environment.GetFolderPath(
                            Environment.SpecialFolder.MyVideos);
                        break;
                    case "App Default Path":
                        DirRoot.Text = Application.StartupPath + "\\Installer2";
                        break;
                    case "Custom":
                        DirRootFind.Enabled = true;
                        break;
                }
                // While Loading is true the registry keeps its stored values, which
                // LoadCalveNexSettingsEvent reads right after making the selection.
                if (!Loading)
                {
                    try
                    {
                        #region Config

                        RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                        aKey.SetValue("DriverRoot", DriverRoot.SelectedItem.ToString(), RegistryValueKind.String);

                        #endregion
                    }
                    catch { }
                    try
                    {
                        #region Config

                        RegistryKey aKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex");
                        aKey.SetValue("DirRoot", DirRoot.Text, RegistryValueKind.String);

                        #endregion
                    }
                    catch { }
                }

                DriverFinder();
            }

            // Every choice but Custom turns Browse off, so DirRootFind_Click cannot replace a
            // preset's folder.
            if (!DriverRoot.SelectedItem.ToString().Equals("Custom"))
            {
                DirRootFind.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the path stored under this GUID-named value in the current user's Explorer Shell
        /// Folders key, with an empty string as the default when the value is absent.
        /// </summary>
        private string GetDownloadFolderPath()
        {
            return Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders",
                "{374DE290-123F-4565-9164-39C4925E467B}", string.Empty).ToString();
        }

        #endregion

        #region RANDOM

        private void DirRoot_TextChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion

        #region DEL

        /// <summary>
        /// Deletes the selected package after a Yes answer. The folder removed is the one holding
        /// the file in SetupPath, that is the package folder, with all its contents; a drive root
        /// is refused because its file name is empty. Errors while deleting are ignored, and a
        /// rescan follows so the lists drop what is gone. Both buttons are off while this runs;
        /// Search comes back at the end and Delete only if the refreshed selection allows it.
        /// </summary>
        private void CleanupFolder_Click(object sender, EventArgs e)
        {
            CleanupFolder.Enabled = FinderDriver.Enabled = false;
            if (FinderDriverList.Items.Count > 0)
            {
                string rmv_path = SetupPath.Text;
                // File.Exists runs before the question, so an empty or stale SetupPath skips the
                // prompt entirely.
                if (File.Exists(rmv_path) && MessageBox.Show("Would you like to delete the selected driver installation files?", this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    string rto_del = GetUpperDirectory(rmv_path, 1);
                    if (Path.GetFileName(rto_del) != string.Empty)
                    {
                        try
                        {
                            // Recursive delete; an error is swallowed and the rescan below shows
                            // whatever remains.
                            Directory.Delete(rto_del, true);
                        }
                        catch { }
                        FinderDriver_Click(null, null);
                    }
                }
            }
            // Runs even when nothing was deleted, and it is this refresh that decides whether
            // Delete is turned back on.
            FinderDriverList_SelectedIndexChanged(null, null);
            FinderDriver.Enabled = true;
        }

        #endregion

    }
}
