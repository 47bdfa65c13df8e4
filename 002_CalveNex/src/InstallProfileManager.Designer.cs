namespace CalveNex
{
    partial class InstallProfileManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallProfileManager));
            this.SelectedOptions = new System.Windows.Forms.TextBox();
            this.InstalledOptTop = new System.Windows.Forms.Label();
            this.NoInstalledOpts = new System.Windows.Forms.Label();
            this.UnselectedOptions = new System.Windows.Forms.TextBox();
            this.CLOSEBtn = new System.Windows.Forms.Button();
            this.InstallDX11UMD = new System.Windows.Forms.CheckBox();
            this.PopUpDX11 = new System.Windows.Forms.CheckBox();
            this.VisitGithub = new System.Windows.Forms.Button();
            this.TidyBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // SelectedOptions
            // 
            this.SelectedOptions.BackColor = System.Drawing.Color.White;
            this.SelectedOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SelectedOptions.Enabled = false;
            this.SelectedOptions.Location = new System.Drawing.Point(441, 275);
            this.SelectedOptions.Margin = new System.Windows.Forms.Padding(4);
            this.SelectedOptions.Multiline = true;
            this.SelectedOptions.Name = "SelectedOptions";
            this.SelectedOptions.ReadOnly = true;
            this.SelectedOptions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SelectedOptions.Size = new System.Drawing.Size(40, 37);
            this.SelectedOptions.TabIndex = 0;
            this.SelectedOptions.TabStop = false;
            this.SelectedOptions.Visible = false;
            // 
            // InstalledOptTop
            // 
            this.InstalledOptTop.Enabled = false;
            this.InstalledOptTop.ForeColor = System.Drawing.Color.Green;
            this.InstalledOptTop.Location = new System.Drawing.Point(79, 275);
            this.InstalledOptTop.Name = "InstalledOptTop";
            this.InstalledOptTop.Size = new System.Drawing.Size(307, 23);
            this.InstalledOptTop.TabIndex = 0;
            this.InstalledOptTop.Text = "Selected Installation Options";
            this.InstalledOptTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InstalledOptTop.Visible = false;
            // 
            // NoInstalledOpts
            // 
            this.NoInstalledOpts.Enabled = false;
            this.NoInstalledOpts.ForeColor = System.Drawing.Color.Red;
            this.NoInstalledOpts.Location = new System.Drawing.Point(79, 298);
            this.NoInstalledOpts.Name = "NoInstalledOpts";
            this.NoInstalledOpts.Size = new System.Drawing.Size(307, 23);
            this.NoInstalledOpts.TabIndex = 0;
            this.NoInstalledOpts.Text = "Unselected Installation Options";
            this.NoInstalledOpts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NoInstalledOpts.Visible = false;
            // 
            // UnselectedOptions
            // 
            this.UnselectedOptions.BackColor = System.Drawing.Color.White;
            this.UnselectedOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UnselectedOptions.Enabled = false;
            this.UnselectedOptions.Location = new System.Drawing.Point(393, 275);
            this.UnselectedOptions.Margin = new System.Windows.Forms.Padding(4);
            this.UnselectedOptions.Multiline = true;
            this.UnselectedOptions.Name = "UnselectedOptions";
            this.UnselectedOptions.ReadOnly = true;
            this.UnselectedOptions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.UnselectedOptions.Size = new System.Drawing.Size(40, 37);
            this.UnselectedOptions.TabIndex = 0;
            this.UnselectedOptions.TabStop = false;
            this.UnselectedOptions.Visible = false;
            // 
            // CLOSEBtn
            // 
            this.CLOSEBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CLOSEBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CLOSEBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CLOSEBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CLOSEBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CLOSEBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLOSEBtn.Location = new System.Drawing.Point(417, 243);
            this.CLOSEBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CLOSEBtn.Name = "CLOSEBtn";
            this.CLOSEBtn.Size = new System.Drawing.Size(70, 24);
            this.CLOSEBtn.TabIndex = 4;
            this.CLOSEBtn.Text = "OK";
            this.CLOSEBtn.UseVisualStyleBackColor = true;
            this.CLOSEBtn.Click += new System.EventHandler(this.CLOSEBtn_Click);
            // 
            // InstallDX11UMD
            // 
            this.InstallDX11UMD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstallDX11UMD.Location = new System.Drawing.Point(12, 211);
            this.InstallDX11UMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InstallDX11UMD.Name = "InstallDX11UMD";
            this.InstallDX11UMD.Size = new System.Drawing.Size(320, 24);
            this.InstallDX11UMD.TabIndex = 1;
            this.InstallDX11UMD.Text = "Install Legacy DirectX 11 UMD Support (If supported)";
            this.InstallDX11UMD.UseVisualStyleBackColor = true;
            // 
            // PopUpDX11
            // 
            this.PopUpDX11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PopUpDX11.Location = new System.Drawing.Point(12, 243);
            this.PopUpDX11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PopUpDX11.Name = "PopUpDX11";
            this.PopUpDX11.Size = new System.Drawing.Size(393, 24);
            this.PopUpDX11.TabIndex = 2;
            this.PopUpDX11.Text = "Pop-up Interface Allows Users to Configure DirectX 11 API Mode";
            this.PopUpDX11.UseVisualStyleBackColor = true;
            // 
            // VisitGithub
            // 
            this.VisitGithub.Cursor = System.Windows.Forms.Cursors.Default;
            this.VisitGithub.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.VisitGithub.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.VisitGithub.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.VisitGithub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VisitGithub.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VisitGithub.Location = new System.Drawing.Point(417, 211);
            this.VisitGithub.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.VisitGithub.Name = "VisitGithub";
            this.VisitGithub.Size = new System.Drawing.Size(70, 24);
            this.VisitGithub.TabIndex = 3;
            this.VisitGithub.Text = "Github";
            this.VisitGithub.UseVisualStyleBackColor = true;
            this.VisitGithub.Click += new System.EventHandler(this.VisitGithub_Click);
            // 
            // TidyBox
            // 
            this.TidyBox.BackColor = System.Drawing.SystemColors.Control;
            this.TidyBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TidyBox.Location = new System.Drawing.Point(3, 3);
            this.TidyBox.Margin = new System.Windows.Forms.Padding(4);
            this.TidyBox.Multiline = true;
            this.TidyBox.Name = "TidyBox";
            this.TidyBox.ReadOnly = true;
            this.TidyBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TidyBox.Size = new System.Drawing.Size(484, 200);
            this.TidyBox.TabIndex = 0;
            this.TidyBox.TabStop = false;
            // 
            // InstallProfileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(494, 275);
            this.Controls.Add(this.TidyBox);
            this.Controls.Add(this.VisitGithub);
            this.Controls.Add(this.PopUpDX11);
            this.Controls.Add(this.InstallDX11UMD);
            this.Controls.Add(this.CLOSEBtn);
            this.Controls.Add(this.NoInstalledOpts);
            this.Controls.Add(this.UnselectedOptions);
            this.Controls.Add(this.InstalledOptTop);
            this.Controls.Add(this.SelectedOptions);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(510, 314);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(510, 314);
            this.Name = "InstallProfileManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Install Profile Viewer";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox SelectedOptions;
        private System.Windows.Forms.Label InstalledOptTop;
        private System.Windows.Forms.Label NoInstalledOpts;
        private System.Windows.Forms.TextBox UnselectedOptions;
        private System.Windows.Forms.ComboBox CacheOpts = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox InstalledOK = new System.Windows.Forms.ComboBox();
        private System.Windows.Forms.ComboBox InstalledCancel = new System.Windows.Forms.ComboBox();
        private bool GPUInstalledGlobal;
        // 選取選項.
        private string DefaultInstall = "※ Install: ";
        private string chtInstall = "※ 安裝: ";
        private string DefaultEnabled = "※ Enabled: ";
        private string chtEnabled = "※ 啟用: ";
        // 未選取選項.
        private string DefaultUnselected = "※ Unselected: ";
        private string chtUnselected = "※ 未選取: ";
        private string DefaultStop = "※ Disabled: ";
        private string chtStop = "※ 已停用: ";
        private string DefaultSkip = "※ Skipped: ";
        private string chtSkip = "※ 已略過: ";
        // 空字串佈.
        private string NoneInstall = "※ Install: None";
        private string NoneInstallcht = "※ 安裝: 無";
        private string noneDefaultStop = "※ Disabled: None";
        private string noneDefaultStopcht = "※ 已停用: 無";
        // 狀態元標鑑別佈.
        private string InstallFlag = string.Empty;
        private string EnabledFlag = string.Empty;
        private string UnselectedFlag = string.Empty;
        private string StopFlag = string.Empty;
        private string skipFlag = string.Empty;
        private string CustomInstallerPath = string.Empty;
        private string InstallNo = string.Empty;
        private string UninstallNone = string.Empty;
        private System.Windows.Forms.TextBox TidyBox;
        public System.Windows.Forms.Button CLOSEBtn;
        public System.Windows.Forms.CheckBox InstallDX11UMD;
        public System.Windows.Forms.CheckBox PopUpDX11;
        public System.Windows.Forms.Button VisitGithub;
        private SetupControl setupControl;
    }
}
