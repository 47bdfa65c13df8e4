/*
 * A Windows Forms dialog that shows the manufacturer and package folder name for a GPU driver
 * install, and lets the user pick options before handing them to the owning CalveNex object. The
 * constructors and UpdateUI copy the caller's flags into fields, then switch the logos and
 * checkboxes between an AMD layout and an NVIDIA layout. FCM_CheckedChanged keeps DIRDisable in
 * step with the FCM checkbox. On Install, StartInstallBtn_Click passes these values to
 * InstallBtnClone or InstallBtnCloneAnother. Every close of the form calls the owner's
 * InstallAsync. SetLang saves the designer captions so englishUSTool can restore them after
 * CHTTool replaces them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace CalveNex
{
    public class InstallOption : Form
    {
        /// <summary>
        /// Owner that receives the chosen options on Install, and whose InstallAsync runs whenever
        /// this form closes.
        /// </summary>
        private CalveNex easyGo;
        /// <summary>
        /// Copied from the constructor or UpdateUI arguments. InstallGPU and GPUCount together
        /// decide whether FCM is usable, and DIRDisable mirrors FCM's checked state and is passed
        /// inverted as the first install argument.
        /// </summary>
        private bool InstallGPU, GPUCount, AMDInstall, NVFastMode, DIRDisable;
        /// <summary>
        /// Designer-time captions saved by SetLang, so that englishUSTool can put them back after
        /// CHTTool has overwritten them.
        /// </summary>
        private String chk0000, chk0003, btn0, ManufLbb, CancelBtnK, DriverFolderNameLnb, TitleLb, openFileLocationK;

        private IContainer components;
        public CheckBox FCM;
        private Button StartInstallBtn;
        private Button CancelBtn;
        public CheckBox UninstallNVPMMLoader;
        private PictureBox ATiLogo;
        private TextBox ManufacturerBox;
        private Label ManufLb;
        private Label DriverFolderNameLn;
        private TextBox FileDriverName;
        private PictureBox NVIDIALogoPic;
        /// <summary>
        /// Installer path for fast mode; only UpdateUI sets it, so a dialog that has only been
        /// constructed keeps it empty and NVFastMode false.
        /// </summary>
        private String NVInstallPath = String.Empty;
        /// <summary>
        /// Folder opened by openFileLocation_Click; its last path segment is what FileDriverName
        /// shows.
        /// </summary>
        private String FolderPath = String.Empty;  
        private Button openFileLocation;

        public InstallOption(CalveNex mDEasyGo, bool fcm, bool installGPU, String DDUPath, bool GPUcount, bool isAMD, String lang, String SetupROOT)
        {
            // InitializeComponent must run first because SetLang reads the captions it sets, and
            // SetLang must run before CHTTool so the English captions are saved first; any other
            // lang value keeps the designer text.
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(EasyGoClosing);
            SetLang();
            if (lang == "English (US)")
            {
                englishUSTool();
            }
            if (lang == "繁體中文")
            {
                CHTTool();
            }

            // Stored before the vendor branch because FCM_CheckedChanged, called below, reads
            // InstallGPU and GPUCount.
            AMDInstall = isAMD;
            GPUCount = GPUcount;
            easyGo = mDEasyGo;
            InstallGPU = installGPU;
            FolderPath = SetupROOT;

            if (Directory.Exists(SetupROOT))
            {
                openFileLocation.Enabled = true;
            }
            else
            {
                openFileLocation.Enabled = false;
            }


            if (AMDInstall)
            {
                ATiLogo.Visible = true;
                NVIDIALogoPic.Visible = false;
                ManufacturerBox.Text = "Advanced Micro Devices, Inc.";
                FCM.Enabled = FCM.Checked = false;
                // Path.GetFileName keeps the last segment, e.g. "D:\Drivers\Pkg" shows "Pkg",
                // while a trailing separator as in "D:\Drivers\Pkg\" shows an empty box.
                FileDriverName.Text = Path.GetFileName(SetupROOT);
                UninstallNVPMMLoader.Enabled = UninstallNVPMMLoader.Checked = false;
            }
            else
            {
                ATiLogo.Visible = false;
                NVIDIALogoPic.Visible = true;
                ManufacturerBox.Text = "NVIDIA Corporation";
                FileDriverName.Text = Path.GetFileName(SetupROOT);
                // FCM can only be used when at least one of InstallGPU or GPUCount is true; the
                // bitwise | evaluates both operands.
                FCM.Enabled = (InstallGPU | GPUCount) ? true : false;
                if (installGPU) { FCM.Checked = fcm; }
                // Setting Checked raises CheckedChanged only when the value changes, so this
                // direct call still syncs DIRDisable when fcm matched the current state or
                // installGPU was false.
                FCM_CheckedChanged(null, null);

                // The option is offered only if at least one of the two fixed DriverStore
                // executables exists; when enabled, its checked state is left as it was.
                if (!File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") && 
                    !File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    UninstallNVPMMLoader.Enabled = UninstallNVPMMLoader.Checked = false;
                }
                else
                {
                    UninstallNVPMMLoader.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Same setup as the other constructor, except that the form is centred on the screen
        /// instead of using the designer's CenterParent.
        /// </summary>
        public InstallOption(CalveNex mDEasyGo, bool fcm, bool installGPU, String DDUPath, bool GPUcount, bool isAMD, String lang, bool dvr, String SetupROOT)
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(EasyGoClosing);
            this.StartPosition = FormStartPosition.CenterScreen;
            SetLang();
            if (lang == "English (US)")
            {
                englishUSTool();
            }
            if (lang == "繁體中文")
            {
                CHTTool();
            }

            AMDInstall = isAMD;
            GPUCount = GPUcount;
            easyGo = mDEasyGo;
            InstallGPU = installGPU;
            FolderPath = SetupROOT;

            if (Directory.Exists(SetupROOT))
            {
                openFileLocation.Enabled = true;
            }
            else
            {
                openFileLocation.Enabled = false;
            }


            if (AMDInstall)
            {
                ATiLogo.Visible = true;
                NVIDIALogoPic.Visible = false;
                ManufacturerBox.Text = "Advanced Micro Devices, Inc.";
                FCM.Enabled = FCM.Checked = false;
                FileDriverName.Text = Path.GetFileName(SetupROOT);
                UninstallNVPMMLoader.Enabled = UninstallNVPMMLoader.Checked = false;
            }
            else
            {
                ATiLogo.Visible = false;
                NVIDIALogoPic.Visible = true;
                ManufacturerBox.Text = "NVIDIA Corporation";
                FileDriverName.Text = Path.GetFileName(SetupROOT);
                FCM.Enabled = (InstallGPU | GPUCount) ? true : false;
                if (installGPU) { FCM.Checked = fcm; }
                FCM_CheckedChanged(null, null);

                if (!File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") &&
                    !File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    UninstallNVPMMLoader.Enabled = UninstallNVPMMLoader.Checked = false;
                }
                else
                {
                    UninstallNVPMMLoader.Enabled = true;
                }
            }
        }

        /// <summary>
        /// FormClosing fires on every close: Cancel, the title bar, and the Close after Install, in
        /// which case the install call has already returned before InstallAsync starts.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            easyGo.InstallAsync();
        }


        /// <summary>
        /// Refreshes an existing dialog without rebuilding it or reapplying the language; unlike
        /// the constructors it also sets NVFastMode and NVInstallPath, the only route to the
        /// fast-mode install.
        /// </summary>
        public void UpdateUI(bool fcm, bool installGPU, String DDUPath, bool GPUcount, bool isAMD, bool NVFmode, String StartInstallNVIDIA, String SetupROOT)
        {
            NVFastMode = NVFmode;
            NVInstallPath = StartInstallNVIDIA;
            AMDInstall = isAMD;
            GPUCount = GPUcount;
            InstallGPU = installGPU;
            FolderPath = SetupROOT;

            if (Directory.Exists(SetupROOT))
            {
                openFileLocation.Enabled = true;
            }
            else
            {
                openFileLocation.Enabled = false;
            }

            if (AMDInstall)
            {
                ATiLogo.Visible = true;
                NVIDIALogoPic.Visible = false;
                ManufacturerBox.Text = "Advanced Micro Devices, Inc.";
                FCM.Enabled = FCM.Checked = false;
                FileDriverName.Text = Path.GetFileName(SetupROOT);
                UninstallNVPMMLoader.Enabled = UninstallNVPMMLoader.Checked = false;
            }
            else
            {
                ATiLogo.Visible = false;
                NVIDIALogoPic.Visible = true;
                ManufacturerBox.Text = "NVIDIA Corporation";
                FileDriverName.Text = Path.GetFileName(SetupROOT);
                FCM.Enabled = (InstallGPU | GPUCount) ? true : false;
                if (installGPU) { FCM.Checked = fcm; }
                FCM_CheckedChanged(null, null);

                if (!File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") &&
                    !File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    UninstallNVPMMLoader.Enabled = UninstallNVPMMLoader.Checked = false;
                }
                else
                {
                    UninstallNVPMMLoader.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Hide comes first so the window disappears while the install call runs, and Close then
        /// triggers EasyGoClosing. Example: NVIDIA with InstallGPU true and FCM checked gives
        /// DIRDisable true, so the first argument is false. The AMD branch ignores NVFastMode.
        /// </summary>
        private void StartInstallBtn_Click(object sender, EventArgs e)
        {
            if (AMDInstall)
            {
                Hide();
                easyGo.InstallBtnClone(!DIRDisable, this.FCM.Checked, this.FCM.Checked, this.UninstallNVPMMLoader.Checked);
                Close();
            }
            else
            {
                Hide();
                if (NVFastMode)
                {
                    // Fast mode forwards the installer path that UpdateUI stored, with a fixed
                    // false as the fifth argument.
                    easyGo.InstallBtnCloneAnother(!DIRDisable, this.FCM.Checked, this.FCM.Checked, this.UninstallNVPMMLoader.Checked, false, NVInstallPath);
                }
                else
                {
                    easyGo.InstallBtnClone(!DIRDisable, this.FCM.Checked, this.FCM.Checked, this.UninstallNVPMMLoader.Checked);
                }
                Close();
            }
        }

        private void FCM_CheckedChanged(object sender, EventArgs e)
        {
            // When both flags are false, setting Checked to false here re-raises this handler once
            // if the box was checked; that second pass sees no change, so it does not loop.
            if (InstallGPU | GPUCount)
            {
                if (FCM.Checked == true)
                {
                    DIRDisable = true;
                }
                else
                {
                    DIRDisable = false;
                }
            }
            else
            {
                FCM.Checked = false;
                FCM.Enabled = false;
            }
        }

        private void UninstallNVPMMLoader_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void openFileLocation_Click(object sender, EventArgs e)
        {
            // Existence is checked again because the folder may have been removed since the button
            // was enabled. The path is quoted after Explorer's "/e," switch so that spaces
            // survive, and exceptions from starting Explorer are swallowed, so the dialog stays
            // open.
            String strCmdText = FolderPath;
            if (Directory.Exists(strCmdText))
            {
                try
                {
                    Process.Start("Explorer.exe", "/e, \"" + strCmdText + "\"");
                }
                catch
                {

                }
            }              
        }

        /// <summary>
        /// Must run before any translation; running it after CHTTool would save the Chinese
        /// captions as the English ones.
        /// </summary>
        public void SetLang()
        {
            chk0000 = FCM.Text;
            chk0003 = UninstallNVPMMLoader.Text;
            btn0 = StartInstallBtn.Text;
            ManufLbb = ManufLb.Text;
            CancelBtnK = CancelBtn.Text;
            DriverFolderNameLnb = DriverFolderNameLn.Text;
            openFileLocationK = openFileLocation.Text;
            TitleLb = this.Text;
        }

        private void englishUSTool()
        {
            FCM.Text = chk0000;
            UninstallNVPMMLoader.Text = chk0003;
            StartInstallBtn.Text = btn0;
            ManufLb.Text = ManufLbb;
            CancelBtn.Text = CancelBtnK;
            DriverFolderNameLn.Text = DriverFolderNameLnb;
            openFileLocation.Text = openFileLocationK;
            this.Text = TitleLb;
        }

        /// <summary>
        /// Replaces every caption with fixed Traditional Chinese text; the English text can only
        /// come back through englishUSTool using what SetLang saved.
        /// </summary>
        private void CHTTool()
        {
            FCM.Text = "啟用進階清理公用程式";
            UninstallNVPMMLoader.Text = "移除 NVIDIA Power Management";
            StartInstallBtn.Text = "安裝";
            ManufLb.Text = "製造商";
            CancelBtn.Text = "取消";
            DriverFolderNameLn.Text = "檔案名稱";
            openFileLocation.Text = "開啟檔案位置";
            this.Text = "選擇如何安裝驅動程式";
        }



        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout: both logo PictureBoxes share the same position and size, so the vendor
        /// branches toggle Visible to show one. Minimum and maximum sizes are equal, so the dialog
        /// cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallOption));
            this.UninstallNVPMMLoader = new System.Windows.Forms.CheckBox();
            this.FCM = new System.Windows.Forms.CheckBox();
            this.StartInstallBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.ATiLogo = new System.Windows.Forms.PictureBox();
            this.ManufacturerBox = new System.Windows.Forms.TextBox();
            this.ManufLb = new System.Windows.Forms.Label();
            this.DriverFolderNameLn = new System.Windows.Forms.Label();
            this.FileDriverName = new System.Windows.Forms.TextBox();
            this.NVIDIALogoPic = new System.Windows.Forms.PictureBox();
            this.openFileLocation = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ATiLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NVIDIALogoPic)).BeginInit();
            this.SuspendLayout();
            // 
            // UninstallNVPMMLoader
            // 
            this.UninstallNVPMMLoader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UninstallNVPMMLoader.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.UninstallNVPMMLoader.Location = new System.Drawing.Point(175, 72);
            this.UninstallNVPMMLoader.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.UninstallNVPMMLoader.Name = "UninstallNVPMMLoader";
            this.UninstallNVPMMLoader.Size = new System.Drawing.Size(300, 23);
            this.UninstallNVPMMLoader.TabIndex = 4;
            this.UninstallNVPMMLoader.Text = "Uninstall NVIDIA Power Management";
            this.UninstallNVPMMLoader.UseVisualStyleBackColor = true;
            this.UninstallNVPMMLoader.CheckedChanged += new System.EventHandler(this.UninstallNVPMMLoader_CheckedChanged);
            // 
            // FCM
            // 
            this.FCM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FCM.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FCM.Location = new System.Drawing.Point(175, 105);
            this.FCM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.FCM.Name = "FCM";
            this.FCM.Size = new System.Drawing.Size(223, 23);
            this.FCM.TabIndex = 5;
            this.FCM.Text = "Enable Advanced Cleanup Utility";
            this.FCM.UseVisualStyleBackColor = true;
            this.FCM.CheckedChanged += new System.EventHandler(this.FCM_CheckedChanged);
            // 
            // StartInstallBtn
            // 
            this.StartInstallBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.StartInstallBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.StartInstallBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.StartInstallBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.StartInstallBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartInstallBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartInstallBtn.Location = new System.Drawing.Point(404, 105);
            this.StartInstallBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.StartInstallBtn.Name = "StartInstallBtn";
            this.StartInstallBtn.Size = new System.Drawing.Size(68, 26);
            this.StartInstallBtn.TabIndex = 1;
            this.StartInstallBtn.Text = "Install";
            this.StartInstallBtn.UseVisualStyleBackColor = true;
            this.StartInstallBtn.Click += new System.EventHandler(this.StartInstallBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CancelBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CancelBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelBtn.Location = new System.Drawing.Point(404, 141);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(68, 26);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // ATiLogo
            // 
            this.ATiLogo.Image = ((System.Drawing.Image)(resources.GetObject("ATiLogo.Image")));
            this.ATiLogo.Location = new System.Drawing.Point(12, 12);
            this.ATiLogo.Name = "ATiLogo";
            this.ATiLogo.Size = new System.Drawing.Size(154, 158);
            this.ATiLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ATiLogo.TabIndex = 8;
            this.ATiLogo.TabStop = false;
            // 
            // ManufacturerBox
            // 
            this.ManufacturerBox.BackColor = System.Drawing.SystemColors.Control;
            this.ManufacturerBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ManufacturerBox.Location = new System.Drawing.Point(268, 12);
            this.ManufacturerBox.Name = "ManufacturerBox";
            this.ManufacturerBox.ReadOnly = true;
            this.ManufacturerBox.Size = new System.Drawing.Size(204, 22);
            this.ManufacturerBox.TabIndex = 0;
            this.ManufacturerBox.TabStop = false;
            this.ManufacturerBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ManufLb
            // 
            this.ManufLb.Location = new System.Drawing.Point(172, 12);
            this.ManufLb.Name = "ManufLb";
            this.ManufLb.Size = new System.Drawing.Size(90, 23);
            this.ManufLb.TabIndex = 0;
            this.ManufLb.Text = "Manufacturer";
            this.ManufLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DriverFolderNameLn
            // 
            this.DriverFolderNameLn.Location = new System.Drawing.Point(172, 42);
            this.DriverFolderNameLn.Name = "DriverFolderNameLn";
            this.DriverFolderNameLn.Size = new System.Drawing.Size(90, 23);
            this.DriverFolderNameLn.TabIndex = 0;
            this.DriverFolderNameLn.Text = "File Name";
            this.DriverFolderNameLn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FileDriverName
            // 
            this.FileDriverName.BackColor = System.Drawing.SystemColors.Control;
            this.FileDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileDriverName.Location = new System.Drawing.Point(268, 42);
            this.FileDriverName.Name = "FileDriverName";
            this.FileDriverName.ReadOnly = true;
            this.FileDriverName.Size = new System.Drawing.Size(204, 22);
            this.FileDriverName.TabIndex = 0;
            this.FileDriverName.TabStop = false;
            this.FileDriverName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // NVIDIALogoPic
            // 
            this.NVIDIALogoPic.Image = ((System.Drawing.Image)(resources.GetObject("NVIDIALogoPic.Image")));
            this.NVIDIALogoPic.Location = new System.Drawing.Point(12, 12);
            this.NVIDIALogoPic.Name = "NVIDIALogoPic";
            this.NVIDIALogoPic.Size = new System.Drawing.Size(154, 158);
            this.NVIDIALogoPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.NVIDIALogoPic.TabIndex = 12;
            this.NVIDIALogoPic.TabStop = false;
            // 
            // openFileLocation
            // 
            this.openFileLocation.Cursor = System.Windows.Forms.Cursors.Default;
            this.openFileLocation.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.openFileLocation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.openFileLocation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.openFileLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openFileLocation.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.openFileLocation.Location = new System.Drawing.Point(268, 141);
            this.openFileLocation.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.openFileLocation.Name = "openFileLocation";
            this.openFileLocation.Size = new System.Drawing.Size(130, 26);
            this.openFileLocation.TabIndex = 3;
            this.openFileLocation.Text = "Open File Location";
            this.openFileLocation.UseVisualStyleBackColor = true;
            this.openFileLocation.Click += new System.EventHandler(this.openFileLocation_Click);
            // 
            // InstallOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 181);
            this.Controls.Add(this.openFileLocation);
            this.Controls.Add(this.NVIDIALogoPic);
            this.Controls.Add(this.FileDriverName);
            this.Controls.Add(this.DriverFolderNameLn);
            this.Controls.Add(this.ManufLb);
            this.Controls.Add(this.ManufacturerBox);
            this.Controls.Add(this.UninstallNVPMMLoader);
            this.Controls.Add(this.ATiLogo);
            this.Controls.Add(this.FCM);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.StartInstallBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 220);
            this.Name = "InstallOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose How to Install the Driver";
            ((System.ComponentModel.ISupportInitialize)(this.ATiLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NVIDIALogoPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
