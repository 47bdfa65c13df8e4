namespace CalveNex
{
    partial class Tamperbox2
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
            this.TamperLb = new System.Windows.Forms.Label();
            this.TamperValue = new System.Windows.Forms.Label();
            this.AntivirusLb = new System.Windows.Forms.Label();
            this.AntivirusValue = new System.Windows.Forms.Label();
            this.TamperSettingsBtn = new System.Windows.Forms.Button();
            this.DisableBtn = new System.Windows.Forms.Button();
            this.EnableBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TamperLb
            // 
            this.TamperLb.Location = new System.Drawing.Point(12, 15);
            this.TamperLb.Name = "TamperLb";
            this.TamperLb.Size = new System.Drawing.Size(170, 15);
            this.TamperLb.TabIndex = 0;
            this.TamperLb.Text = "Tamper Protection";
            // 
            // TamperValue
            // 
            this.TamperValue.Location = new System.Drawing.Point(188, 15);
            this.TamperValue.Name = "TamperValue";
            this.TamperValue.Size = new System.Drawing.Size(120, 15);
            this.TamperValue.TabIndex = 1;
            // 
            // AntivirusLb
            // 
            this.AntivirusLb.Location = new System.Drawing.Point(12, 40);
            this.AntivirusLb.Name = "AntivirusLb";
            this.AntivirusLb.Size = new System.Drawing.Size(170, 15);
            this.AntivirusLb.TabIndex = 2;
            this.AntivirusLb.Text = "Microsoft Defender Antivirus";
            // 
            // AntivirusValue
            // 
            this.AntivirusValue.Location = new System.Drawing.Point(188, 40);
            this.AntivirusValue.Name = "AntivirusValue";
            this.AntivirusValue.Size = new System.Drawing.Size(120, 15);
            this.AntivirusValue.TabIndex = 3;
            // 
            // TamperSettingsBtn
            // 
            this.TamperSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TamperSettingsBtn.Location = new System.Drawing.Point(12, 68);
            this.TamperSettingsBtn.Name = "TamperSettingsBtn";
            this.TamperSettingsBtn.Size = new System.Drawing.Size(296, 23);
            this.TamperSettingsBtn.TabIndex = 4;
            this.TamperSettingsBtn.Text = "Open Tamper Protection Settings";
            this.TamperSettingsBtn.UseVisualStyleBackColor = true;
            this.TamperSettingsBtn.Click += new System.EventHandler(this.TamperSettingsBtn_Click);
            // 
            // DisableBtn
            // 
            this.DisableBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DisableBtn.Location = new System.Drawing.Point(12, 97);
            this.DisableBtn.Name = "DisableBtn";
            this.DisableBtn.Size = new System.Drawing.Size(145, 23);
            this.DisableBtn.TabIndex = 5;
            this.DisableBtn.Text = "Disable Defender";
            this.DisableBtn.UseVisualStyleBackColor = true;
            this.DisableBtn.Click += new System.EventHandler(this.DisableBtn_Click);
            // 
            // EnableBtn
            // 
            this.EnableBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.EnableBtn.Location = new System.Drawing.Point(163, 97);
            this.EnableBtn.Name = "EnableBtn";
            this.EnableBtn.Size = new System.Drawing.Size(145, 23);
            this.EnableBtn.TabIndex = 6;
            this.EnableBtn.Text = "Enable Defender";
            this.EnableBtn.UseVisualStyleBackColor = true;
            this.EnableBtn.Click += new System.EventHandler(this.EnableBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CloseBtn.Location = new System.Drawing.Point(163, 130);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(145, 23);
            this.CloseBtn.TabIndex = 7;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // Tamperbox2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 165);
            this.Controls.Add(this.TamperLb);
            this.Controls.Add(this.TamperValue);
            this.Controls.Add(this.AntivirusLb);
            this.Controls.Add(this.AntivirusValue);
            this.Controls.Add(this.TamperSettingsBtn);
            this.Controls.Add(this.DisableBtn);
            this.Controls.Add(this.EnableBtn);
            this.Controls.Add(this.CloseBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tamperbox2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Microsoft Defender Antivirus Control";
            this.Activated += new System.EventHandler(this.Tamperbox2_Activated);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label TamperLb;
        private System.Windows.Forms.Label TamperValue;
        private System.Windows.Forms.Label AntivirusLb;
        private System.Windows.Forms.Label AntivirusValue;
        private System.Windows.Forms.Button TamperSettingsBtn;
        private System.Windows.Forms.Button DisableBtn;
        private System.Windows.Forms.Button EnableBtn;
        private System.Windows.Forms.Button CloseBtn;
    }
}
