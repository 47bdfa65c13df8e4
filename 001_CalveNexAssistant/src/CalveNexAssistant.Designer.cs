namespace CalveNexAssistant
{
    partial class CalveNexAssistant
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalveNexAssistant));
            this.PartGp = new System.Windows.Forms.GroupBox();
            this.SCLauncher = new System.Windows.Forms.LinkLabel();
            this.CalveNexInstallRightClick = new System.Windows.Forms.CheckBox();
            this.OpenFileDir = new System.Windows.Forms.LinkLabel();
            this.SACRun = new System.Windows.Forms.LinkLabel();
            this.KeyModeRun = new System.Windows.Forms.LinkLabel();
            this.CalveNexRun = new System.Windows.Forms.LinkLabel();
            this.AMDOpenBox = new System.Windows.Forms.OpenFileDialog();
            this.ExitBtn = new System.Windows.Forms.Button();
            this.AutoExit = new System.Windows.Forms.CheckBox();
            this.WDCCLink = new System.Windows.Forms.LinkLabel();
            this.PartGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // PartGp
            // 
            this.PartGp.Controls.Add(this.WDCCLink);
            this.PartGp.Controls.Add(this.SCLauncher);
            this.PartGp.Controls.Add(this.CalveNexInstallRightClick);
            this.PartGp.Controls.Add(this.OpenFileDir);
            this.PartGp.Controls.Add(this.SACRun);
            this.PartGp.Controls.Add(this.KeyModeRun);
            this.PartGp.Controls.Add(this.CalveNexRun);
            this.PartGp.Location = new System.Drawing.Point(6, 6);
            this.PartGp.Name = "PartGp";
            this.PartGp.Size = new System.Drawing.Size(392, 199);
            this.PartGp.TabIndex = 0;
            this.PartGp.TabStop = false;
            this.PartGp.Text = "Startup Parameters";
            // 
            // SCLauncher
            // 
            this.SCLauncher.Location = new System.Drawing.Point(6, 164);
            this.SCLauncher.Name = "SCLauncher";
            this.SCLauncher.Size = new System.Drawing.Size(362, 23);
            this.SCLauncher.TabIndex = 7;
            this.SCLauncher.TabStop = true;
            this.SCLauncher.Text = "Run Super Command Line Startup";
            this.SCLauncher.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(SCLauncher_LinkClicked);
            // 
            // CalveNexInstallRightClick
            // 
            this.CalveNexInstallRightClick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CalveNexInstallRightClick.Location = new System.Drawing.Point(9, 138);
            this.CalveNexInstallRightClick.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CalveNexInstallRightClick.Name = "CalveNexInstallRightClick";
            this.CalveNexInstallRightClick.Size = new System.Drawing.Size(281, 21);
            this.CalveNexInstallRightClick.TabIndex = 6;
            this.CalveNexInstallRightClick.Text = "Add Install with CalveNex to Context Menu";
            this.CalveNexInstallRightClick.UseVisualStyleBackColor = true;
            this.CalveNexInstallRightClick.CheckedChanged += new System.EventHandler(this.CalveNexInstallRightClick_CheckedChanged);
            // 
            // OpenFileDir
            // 
            this.OpenFileDir.Location = new System.Drawing.Point(6, 87);
            this.OpenFileDir.Name = "OpenFileDir";
            this.OpenFileDir.Size = new System.Drawing.Size(380, 23);
            this.OpenFileDir.TabIndex = 4;
            this.OpenFileDir.TabStop = true;
            this.OpenFileDir.Text = "Open File with CalveNex Startup Parameters: --open-dir-<File Path>";
            this.OpenFileDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenFileDir_LinkClicked);
            // 
            // SACRun
            // 
            this.SACRun.Location = new System.Drawing.Point(6, 64);
            this.SACRun.Name = "SACRun";
            this.SACRun.Size = new System.Drawing.Size(380, 23);
            this.SACRun.TabIndex = 3;
            this.SACRun.TabStop = true;
            this.SACRun.Text = "Advanced Cleanup Utility Startup Parameters: --mode-sac";
            this.SACRun.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SACRun_LinkClicked);
            // 
            // KeyModeRun
            // 
            this.KeyModeRun.Location = new System.Drawing.Point(6, 41);
            this.KeyModeRun.Name = "KeyModeRun";
            this.KeyModeRun.Size = new System.Drawing.Size(380, 23);
            this.KeyModeRun.TabIndex = 2;
            this.KeyModeRun.TabStop = true;
            this.KeyModeRun.Text = "Windows Key-Point Startup Parameters: --mode-key";
            this.KeyModeRun.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.KeyModeRun_LinkClicked);
            // 
            // CalveNexRun
            // 
            this.CalveNexRun.Location = new System.Drawing.Point(6, 18);
            this.CalveNexRun.Name = "CalveNexRun";
            this.CalveNexRun.Size = new System.Drawing.Size(380, 23);
            this.CalveNexRun.TabIndex = 1;
            this.CalveNexRun.TabStop = true;
            this.CalveNexRun.Text = "CalveNex Startup Parameters: --mode-calvenex";
            this.CalveNexRun.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CalveNexRun_LinkClicked);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.White;
            this.ExitBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new System.Drawing.Point(318, 213);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(80, 23);
            this.ExitBtn.TabIndex = 9;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = false;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // AutoExit
            // 
            this.AutoExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoExit.Location = new System.Drawing.Point(6, 213);
            this.AutoExit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.AutoExit.Name = "AutoExit";
            this.AutoExit.Size = new System.Drawing.Size(306, 21);
            this.AutoExit.TabIndex = 8;
            this.AutoExit.Text = "Auto Close CalveNex Startup Assistant";
            this.AutoExit.UseVisualStyleBackColor = true;
            this.AutoExit.CheckedChanged += new System.EventHandler(this.AutoExit_CheckedChanged);
            // 
            // WDCCLink
            // 
            this.WDCCLink.Location = new System.Drawing.Point(6, 110);
            this.WDCCLink.Name = "WDCCLink";
            this.WDCCLink.Size = new System.Drawing.Size(380, 23);
            this.WDCCLink.TabIndex = 5;
            this.WDCCLink.TabStop = true;
            this.WDCCLink.Text = "Microsoft Defender Antivirus Control Parameters: --mode-wd-control";
            this.WDCCLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(WDCCLink_LinkClicked);
            // 
            // CalveNexAssistant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 244);
            this.Controls.Add(this.AutoExit);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.PartGp);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(426, 283);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(426, 283);
            this.Name = "CalveNexAssistant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalveNex Startup Assistant";
            this.PartGp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox PartGp;
        private System.Windows.Forms.LinkLabel CalveNexRun;
        private System.Windows.Forms.LinkLabel OpenFileDir;
        private System.Windows.Forms.LinkLabel SACRun;
        private System.Windows.Forms.LinkLabel KeyModeRun;
        public System.Windows.Forms.OpenFileDialog AMDOpenBox;
        private System.Windows.Forms.Button ExitBtn;
        public System.Windows.Forms.CheckBox AutoExit;
        public System.Windows.Forms.CheckBox CalveNexInstallRightClick;
        private System.Windows.Forms.LinkLabel SCLauncher;
        private System.Windows.Forms.LinkLabel WDCCLink;
    }
}
