namespace CalveNex
{
    partial class wuscnr
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.WUStartLb = new System.Windows.Forms.Label();
            this.WUStartValue = new System.Windows.Forms.Label();
            this.WUStatusLb = new System.Windows.Forms.Label();
            this.WUStatusValue = new System.Windows.Forms.Label();
            this.WUPauseBtn = new System.Windows.Forms.Button();
            this.WUResumeBtn = new System.Windows.Forms.Button();
            this.WUSettingsBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // WUStartLb
            // 
            this.WUStartLb.Location = new System.Drawing.Point(12, 15);
            this.WUStartLb.Name = "WUStartLb";
            this.WUStartLb.Size = new System.Drawing.Size(110, 15);
            this.WUStartLb.TabIndex = 0;
            this.WUStartLb.Text = "Startup type";
            // 
            // WUStartValue
            // 
            this.WUStartValue.Location = new System.Drawing.Point(128, 15);
            this.WUStartValue.Name = "WUStartValue";
            this.WUStartValue.Size = new System.Drawing.Size(180, 15);
            this.WUStartValue.TabIndex = 1;
            // 
            // WUStatusLb
            // 
            this.WUStatusLb.Location = new System.Drawing.Point(12, 40);
            this.WUStatusLb.Name = "WUStatusLb";
            this.WUStatusLb.Size = new System.Drawing.Size(110, 15);
            this.WUStatusLb.TabIndex = 2;
            this.WUStatusLb.Text = "Service status";
            // 
            // WUStatusValue
            // 
            this.WUStatusValue.Location = new System.Drawing.Point(128, 40);
            this.WUStatusValue.Name = "WUStatusValue";
            this.WUStatusValue.Size = new System.Drawing.Size(180, 15);
            this.WUStatusValue.TabIndex = 3;
            // 
            // WUPauseBtn
            // 
            this.WUPauseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WUPauseBtn.Location = new System.Drawing.Point(12, 68);
            this.WUPauseBtn.Name = "WUPauseBtn";
            this.WUPauseBtn.Size = new System.Drawing.Size(145, 23);
            this.WUPauseBtn.TabIndex = 4;
            this.WUPauseBtn.Text = "Pause Windows Update";
            this.WUPauseBtn.UseVisualStyleBackColor = true;
            this.WUPauseBtn.Click += new System.EventHandler(this.WUPauseBtn_Click);
            // 
            // WUResumeBtn
            // 
            this.WUResumeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WUResumeBtn.Location = new System.Drawing.Point(163, 68);
            this.WUResumeBtn.Name = "WUResumeBtn";
            this.WUResumeBtn.Size = new System.Drawing.Size(145, 23);
            this.WUResumeBtn.TabIndex = 5;
            this.WUResumeBtn.Text = "Resume Windows Update";
            this.WUResumeBtn.UseVisualStyleBackColor = true;
            this.WUResumeBtn.Click += new System.EventHandler(this.WUResumeBtn_Click);
            // 
            // WUSettingsBtn
            // 
            this.WUSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.WUSettingsBtn.Location = new System.Drawing.Point(12, 100);
            this.WUSettingsBtn.Name = "WUSettingsBtn";
            this.WUSettingsBtn.Size = new System.Drawing.Size(145, 23);
            this.WUSettingsBtn.TabIndex = 6;
            this.WUSettingsBtn.Text = "Driver Settings";
            this.WUSettingsBtn.UseVisualStyleBackColor = true;
            this.WUSettingsBtn.Click += new System.EventHandler(this.WUSettingsBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CloseBtn.Location = new System.Drawing.Point(163, 100);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(145, 23);
            this.CloseBtn.TabIndex = 7;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // wuscnr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 135);
            this.Controls.Add(this.WUStartLb);
            this.Controls.Add(this.WUStartValue);
            this.Controls.Add(this.WUStatusLb);
            this.Controls.Add(this.WUStatusValue);
            this.Controls.Add(this.WUPauseBtn);
            this.Controls.Add(this.WUResumeBtn);
            this.Controls.Add(this.WUSettingsBtn);
            this.Controls.Add(this.CloseBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "wuscnr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Key-Point";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label WUStartLb;
        private System.Windows.Forms.Label WUStartValue;
        private System.Windows.Forms.Label WUStatusLb;
        private System.Windows.Forms.Label WUStatusValue;
        private System.Windows.Forms.Button WUPauseBtn;
        private System.Windows.Forms.Button WUResumeBtn;
        private System.Windows.Forms.Button WUSettingsBtn;
        private System.Windows.Forms.Button CloseBtn;
    }
}
