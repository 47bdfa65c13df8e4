namespace CalveNex
{
    partial class CalveNexSettings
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
            this.LangLb = new System.Windows.Forms.Label();
            this.LangBox = new System.Windows.Forms.ComboBox();
            this.DrvMgtEnabled = new System.Windows.Forms.CheckBox();
            this.LockedGPU = new System.Windows.Forms.CheckBox();
            this.GPUSettingsBtn = new System.Windows.Forms.Button();
            this.FastModeEnabled = new System.Windows.Forms.CheckBox();
            this.EnableACUCenter = new System.Windows.Forms.CheckBox();
            this.EnabledDeprecatedFt = new System.Windows.Forms.CheckBox();
            this.WUxPrompt = new System.Windows.Forms.CheckBox();
            this.ResetFoLet = new System.Windows.Forms.CheckBox();
            this.DPIAnyFileTypeEnabled = new System.Windows.Forms.CheckBox();
            this.RSCProfileHide = new System.Windows.Forms.CheckBox();
            this.ZipMode = new System.Windows.Forms.CheckBox();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LangLb
            // 
            this.LangLb.AutoSize = true;
            this.LangLb.Location = new System.Drawing.Point(12, 15);
            this.LangLb.Name = "LangLb";
            this.LangLb.Size = new System.Drawing.Size(59, 15);
            this.LangLb.TabIndex = 0;
            this.LangLb.Text = "Language";
            // 
            // LangBox
            // 
            this.LangBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LangBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LangBox.FormattingEnabled = true;
            this.LangBox.Items.AddRange(new object[] {
            "English (US)",
            "繁體中文"});
            this.LangBox.Location = new System.Drawing.Point(120, 12);
            this.LangBox.Name = "LangBox";
            this.LangBox.Size = new System.Drawing.Size(150, 23);
            this.LangBox.TabIndex = 1;
            // 
            // DrvMgtEnabled
            // 
            this.DrvMgtEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DrvMgtEnabled.Location = new System.Drawing.Point(12, 44);
            this.DrvMgtEnabled.Name = "DrvMgtEnabled";
            this.DrvMgtEnabled.Size = new System.Drawing.Size(380, 21);
            this.DrvMgtEnabled.TabIndex = 2;
            this.DrvMgtEnabled.Text = "Enable Drivers Management";
            this.DrvMgtEnabled.UseVisualStyleBackColor = true;
            // 
            // LockedGPU
            // 
            this.LockedGPU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LockedGPU.Location = new System.Drawing.Point(12, 70);
            this.LockedGPU.Name = "LockedGPU";
            this.LockedGPU.Size = new System.Drawing.Size(260, 21);
            this.LockedGPU.TabIndex = 3;
            this.LockedGPU.Text = "Lock GPU Device IDs";
            this.LockedGPU.UseVisualStyleBackColor = true;
            // 
            // GPUSettingsBtn
            // 
            this.GPUSettingsBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GPUSettingsBtn.Location = new System.Drawing.Point(280, 69);
            this.GPUSettingsBtn.Name = "GPUSettingsBtn";
            this.GPUSettingsBtn.Size = new System.Drawing.Size(112, 23);
            this.GPUSettingsBtn.TabIndex = 4;
            this.GPUSettingsBtn.Text = "GPU Settings";
            this.GPUSettingsBtn.UseVisualStyleBackColor = true;
            this.GPUSettingsBtn.Click += new System.EventHandler(this.GPUSettingsBtn_Click);
            // 
            // FastModeEnabled
            // 
            this.FastModeEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FastModeEnabled.Location = new System.Drawing.Point(12, 96);
            this.FastModeEnabled.Name = "FastModeEnabled";
            this.FastModeEnabled.Size = new System.Drawing.Size(380, 21);
            this.FastModeEnabled.TabIndex = 5;
            this.FastModeEnabled.Text = "Factory Reset (Fast Clean Mode)";
            this.FastModeEnabled.UseVisualStyleBackColor = true;
            // 
            // EnableACUCenter
            // 
            this.EnableACUCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableACUCenter.Location = new System.Drawing.Point(12, 122);
            this.EnableACUCenter.Name = "EnableACUCenter";
            this.EnableACUCenter.Size = new System.Drawing.Size(380, 21);
            this.EnableACUCenter.TabIndex = 6;
            this.EnableACUCenter.Text = "Enable Advanced Cleanup Utility Center";
            this.EnableACUCenter.UseVisualStyleBackColor = true;
            // 
            // EnabledDeprecatedFt
            // 
            this.EnabledDeprecatedFt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnabledDeprecatedFt.Location = new System.Drawing.Point(12, 148);
            this.EnabledDeprecatedFt.Name = "EnabledDeprecatedFt";
            this.EnabledDeprecatedFt.Size = new System.Drawing.Size(380, 21);
            this.EnabledDeprecatedFt.TabIndex = 7;
            this.EnabledDeprecatedFt.Text = "Enable deprecated features (after restart)";
            this.EnabledDeprecatedFt.UseVisualStyleBackColor = true;
            // 
            // WUxPrompt
            // 
            this.WUxPrompt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.WUxPrompt.Location = new System.Drawing.Point(12, 174);
            this.WUxPrompt.Name = "WUxPrompt";
            this.WUxPrompt.Size = new System.Drawing.Size(380, 21);
            this.WUxPrompt.TabIndex = 8;
            this.WUxPrompt.Text = "Ask before changing Windows Update";
            this.WUxPrompt.UseVisualStyleBackColor = true;
            // 
            // ResetFoLet
            // 
            this.ResetFoLet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResetFoLet.Location = new System.Drawing.Point(12, 200);
            this.ResetFoLet.Name = "ResetFoLet";
            this.ResetFoLet.Size = new System.Drawing.Size(380, 21);
            this.ResetFoLet.TabIndex = 9;
            this.ResetFoLet.Text = "Always reset the installer file permissions";
            this.ResetFoLet.UseVisualStyleBackColor = true;
            // 
            // DPIAnyFileTypeEnabled
            // 
            this.DPIAnyFileTypeEnabled.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DPIAnyFileTypeEnabled.Location = new System.Drawing.Point(12, 226);
            this.DPIAnyFileTypeEnabled.Name = "DPIAnyFileTypeEnabled";
            this.DPIAnyFileTypeEnabled.Size = new System.Drawing.Size(380, 21);
            this.DPIAnyFileTypeEnabled.TabIndex = 10;
            this.DPIAnyFileTypeEnabled.Text = "List files of any type in decompressed packages";
            this.DPIAnyFileTypeEnabled.UseVisualStyleBackColor = true;
            // 
            // RSCProfileHide
            // 
            this.RSCProfileHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RSCProfileHide.Location = new System.Drawing.Point(12, 252);
            this.RSCProfileHide.Name = "RSCProfileHide";
            this.RSCProfileHide.Size = new System.Drawing.Size(380, 21);
            this.RSCProfileHide.TabIndex = 11;
            this.RSCProfileHide.Text = "Hide install profiles not meant for this Windows version";
            this.RSCProfileHide.UseVisualStyleBackColor = true;
            // 
            // ZipMode
            // 
            this.ZipMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ZipMode.Location = new System.Drawing.Point(12, 278);
            this.ZipMode.Name = "ZipMode";
            this.ZipMode.Size = new System.Drawing.Size(380, 21);
            this.ZipMode.TabIndex = 12;
            this.ZipMode.Text = "Decompress with the external 7z.exe";
            this.ZipMode.UseVisualStyleBackColor = true;
            // 
            // SaveBtn
            // 
            this.SaveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SaveBtn.Location = new System.Drawing.Point(196, 312);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(95, 23);
            this.SaveBtn.TabIndex = 13;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CloseBtn.Location = new System.Drawing.Point(297, 312);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(95, 23);
            this.CloseBtn.TabIndex = 14;
            this.CloseBtn.Text = "Cancel";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // CalveNexSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 347);
            this.Controls.Add(this.LangLb);
            this.Controls.Add(this.LangBox);
            this.Controls.Add(this.DrvMgtEnabled);
            this.Controls.Add(this.LockedGPU);
            this.Controls.Add(this.GPUSettingsBtn);
            this.Controls.Add(this.FastModeEnabled);
            this.Controls.Add(this.EnableACUCenter);
            this.Controls.Add(this.EnabledDeprecatedFt);
            this.Controls.Add(this.WUxPrompt);
            this.Controls.Add(this.ResetFoLet);
            this.Controls.Add(this.DPIAnyFileTypeEnabled);
            this.Controls.Add(this.RSCProfileHide);
            this.Controls.Add(this.ZipMode);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.CloseBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalveNexSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Application Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LangLb;
        private System.Windows.Forms.ComboBox LangBox;
        private System.Windows.Forms.CheckBox DrvMgtEnabled;
        private System.Windows.Forms.CheckBox LockedGPU;
        private System.Windows.Forms.Button GPUSettingsBtn;
        private System.Windows.Forms.CheckBox FastModeEnabled;
        private System.Windows.Forms.CheckBox EnableACUCenter;
        private System.Windows.Forms.CheckBox EnabledDeprecatedFt;
        private System.Windows.Forms.CheckBox WUxPrompt;
        private System.Windows.Forms.CheckBox ResetFoLet;
        private System.Windows.Forms.CheckBox DPIAnyFileTypeEnabled;
        private System.Windows.Forms.CheckBox RSCProfileHide;
        private System.Windows.Forms.CheckBox ZipMode;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.Button CloseBtn;
    }
}
