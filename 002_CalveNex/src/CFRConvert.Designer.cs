using System.Windows.Forms;

namespace CalveNex
{
    partial class CFRConvert
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button ExitBtn;
        private System.Windows.Forms.TextBox FilesListBox;
        private System.Windows.Forms.Button Loadviveload;
        private System.Windows.Forms.TextBox CFRMain;
        private System.Windows.Forms.TextBox ParInput;
        private System.Windows.Forms.ComboBox CFRKeySct;
        private System.Windows.Forms.TextBox FilterCFR;
        private System.Windows.Forms.ComboBox CFRDeleted;
        private System.Windows.Forms.Button MakeVVID;
        private System.Windows.Forms.TabControl CFRTab;
        private System.Windows.Forms.TabPage FMTab;
        private System.Windows.Forms.TabPage FFTab;
        private System.Windows.Forms.TabPage resultTab;
        private System.Windows.Forms.TextBox CFRZero;
        private System.Windows.Forms.ComboBox HKEYPath;
        private System.Windows.Forms.Label vivelb;
        private System.Windows.Forms.TextBox InputViveID;
        private System.Windows.Forms.Label CFRLabel;
        private System.Windows.Forms.TextBox InputRGKey;
        private System.Windows.Forms.RadioButton ViVeRadion;
        private System.Windows.Forms.RadioButton CFRRadion;
        private System.Windows.Forms.TabPage OverridesZeroTab;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFRConvert));
            this.ExitBtn = new System.Windows.Forms.Button();
            this.FilesListBox = new System.Windows.Forms.TextBox();
            this.CFRKeySct = new System.Windows.Forms.ComboBox();
            this.ParInput = new System.Windows.Forms.TextBox();
            this.Loadviveload = new System.Windows.Forms.Button();
            this.CFRMain = new System.Windows.Forms.TextBox();
            this.FilterCFR = new System.Windows.Forms.TextBox();
            this.CFRDeleted = new System.Windows.Forms.ComboBox();
            this.MakeVVID = new System.Windows.Forms.Button();
            this.CFRTab = new System.Windows.Forms.TabControl();
            this.FMTab = new System.Windows.Forms.TabPage();
            this.FFTab = new System.Windows.Forms.TabPage();
            this.resultTab = new System.Windows.Forms.TabPage();
            this.CFRZero = new System.Windows.Forms.TextBox();
            this.HKEYPath = new System.Windows.Forms.ComboBox();
            this.vivelb = new System.Windows.Forms.Label();
            this.InputViveID = new System.Windows.Forms.TextBox();
            this.CFRLabel = new System.Windows.Forms.Label();
            this.InputRGKey = new System.Windows.Forms.TextBox();
            this.ViVeRadion = new System.Windows.Forms.RadioButton();
            this.CFRRadion = new System.Windows.Forms.RadioButton();
            this.OverridesZeroTab = new System.Windows.Forms.TabPage();
            this.CFRTab.SuspendLayout();
            this.FMTab.SuspendLayout();
            this.FFTab.SuspendLayout();
            this.resultTab.SuspendLayout();
            this.OverridesZeroTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new System.Drawing.Point(657, 327);
            this.ExitBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(68, 22);
            this.ExitBtn.TabIndex = 8;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = false;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // FilesListBox
            // 
            this.FilesListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilesListBox.Location = new System.Drawing.Point(1181, 1098);
            this.FilesListBox.Multiline = true;
            this.FilesListBox.Name = "FilesListBox";
            this.FilesListBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FilesListBox.Size = new System.Drawing.Size(1020, 274);
            this.FilesListBox.TabIndex = 0;
            this.FilesListBox.TabStop = false;
            // 
            // CFRKeySct
            // 
            this.CFRKeySct.BackColor = System.Drawing.SystemColors.Control;
            this.CFRKeySct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CFRKeySct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CFRKeySct.FormattingEnabled = true;
            this.CFRKeySct.Location = new System.Drawing.Point(485, 302);
            this.CFRKeySct.Name = "CFRKeySct";
            this.CFRKeySct.Size = new System.Drawing.Size(70, 21);
            this.CFRKeySct.TabIndex = 0;
            this.CFRKeySct.TabStop = false;
            // 
            // ParInput
            // 
            this.ParInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ParInput.Location = new System.Drawing.Point(3, 3);
            this.ParInput.MaxLength = 262144;
            this.ParInput.Multiline = true;
            this.ParInput.Name = "ParInput";
            this.ParInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ParInput.Size = new System.Drawing.Size(702, 232);
            this.ParInput.TabIndex = 0;
            this.ParInput.TabStop = false;
            // 
            // Loadviveload
            // 
            this.Loadviveload.BackColor = System.Drawing.SystemColors.Control;
            this.Loadviveload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Loadviveload.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Loadviveload.Location = new System.Drawing.Point(561, 327);
            this.Loadviveload.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Loadviveload.Name = "Loadviveload";
            this.Loadviveload.Size = new System.Drawing.Size(90, 22);
            this.Loadviveload.TabIndex = 7;
            this.Loadviveload.Text = "Start Filter";
            this.Loadviveload.UseVisualStyleBackColor = false;
            this.Loadviveload.Click += new System.EventHandler(this.Loadviveload_Click);
            // 
            // CFRMain
            // 
            this.CFRMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CFRMain.Location = new System.Drawing.Point(3, 3);
            this.CFRMain.MaxLength = 262144;
            this.CFRMain.Multiline = true;
            this.CFRMain.Name = "CFRMain";
            this.CFRMain.ReadOnly = true;
            this.CFRMain.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.CFRMain.Size = new System.Drawing.Size(702, 232);
            this.CFRMain.TabIndex = 0;
            this.CFRMain.TabStop = false;
            this.CFRMain.TextChanged += new System.EventHandler(this.ViveLib_TextChanged);
            // 
            // FilterCFR
            // 
            this.FilterCFR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilterCFR.Location = new System.Drawing.Point(3, 3);
            this.FilterCFR.MaxLength = 262144;
            this.FilterCFR.Multiline = true;
            this.FilterCFR.Name = "FilterCFR";
            this.FilterCFR.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.FilterCFR.Size = new System.Drawing.Size(702, 232);
            this.FilterCFR.TabIndex = 0;
            this.FilterCFR.TabStop = false;
            // 
            // CFRDeleted
            // 
            this.CFRDeleted.BackColor = System.Drawing.SystemColors.Control;
            this.CFRDeleted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CFRDeleted.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CFRDeleted.FormattingEnabled = true;
            this.CFRDeleted.Location = new System.Drawing.Point(561, 302);
            this.CFRDeleted.Name = "CFRDeleted";
            this.CFRDeleted.Size = new System.Drawing.Size(164, 21);
            this.CFRDeleted.TabIndex = 0;
            this.CFRDeleted.TabStop = false;
            // 
            // MakeVVID
            // 
            this.MakeVVID.BackColor = System.Drawing.SystemColors.Control;
            this.MakeVVID.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.MakeVVID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MakeVVID.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.MakeVVID.Location = new System.Drawing.Point(485, 327);
            this.MakeVVID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MakeVVID.Name = "MakeVVID";
            this.MakeVVID.Size = new System.Drawing.Size(70, 22);
            this.MakeVVID.TabIndex = 6;
            this.MakeVVID.Text = "Convert";
            this.MakeVVID.UseVisualStyleBackColor = false;
            this.MakeVVID.Click += new System.EventHandler(this.MakeVVID_Click);
            // 
            // CFRTab
            // 
            this.CFRTab.Controls.Add(this.FMTab);
            this.CFRTab.Controls.Add(this.FFTab);
            this.CFRTab.Controls.Add(this.resultTab);
            this.CFRTab.Controls.Add(this.OverridesZeroTab);
            this.CFRTab.Location = new System.Drawing.Point(6, 33);
            this.CFRTab.Name = "CFRTab";
            this.CFRTab.SelectedIndex = 0;
            this.CFRTab.Size = new System.Drawing.Size(719, 267);
            this.CFRTab.TabIndex = 2;
            // 
            // FMTab
            // 
            this.FMTab.AutoScroll = true;
            this.FMTab.Controls.Add(this.ParInput);
            this.FMTab.Location = new System.Drawing.Point(4, 22);
            this.FMTab.Name = "FMTab";
            this.FMTab.Padding = new System.Windows.Forms.Padding(3);
            this.FMTab.Size = new System.Drawing.Size(711, 241);
            this.FMTab.TabIndex = 0;
            this.FMTab.Text = "FeatureManagement Registry";
            this.FMTab.UseVisualStyleBackColor = true;
            // 
            // FFTab
            // 
            this.FFTab.AutoScroll = true;
            this.FFTab.Controls.Add(this.FilterCFR);
            this.FFTab.Location = new System.Drawing.Point(4, 22);
            this.FFTab.Name = "FFTab";
            this.FFTab.Padding = new System.Windows.Forms.Padding(3);
            this.FFTab.Size = new System.Drawing.Size(711, 241);
            this.FFTab.TabIndex = 1;
            this.FFTab.Text = "Exclude FeatureManagement Registry";
            this.FFTab.UseVisualStyleBackColor = true;
            // 
            // resultTab
            // 
            this.resultTab.AutoScroll = true;
            this.resultTab.Controls.Add(this.CFRMain);
            this.resultTab.Location = new System.Drawing.Point(4, 22);
            this.resultTab.Name = "resultTab";
            this.resultTab.Padding = new System.Windows.Forms.Padding(3);
            this.resultTab.Size = new System.Drawing.Size(711, 241);
            this.resultTab.TabIndex = 2;
            this.resultTab.Text = "Overrides 14";
            this.resultTab.UseVisualStyleBackColor = true;
            // 
            // CFRZero
            // 
            this.CFRZero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CFRZero.Location = new System.Drawing.Point(3, 3);
            this.CFRZero.MaxLength = 262144;
            this.CFRZero.Multiline = true;
            this.CFRZero.Name = "CFRZero";
            this.CFRZero.ReadOnly = true;
            this.CFRZero.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.CFRZero.Size = new System.Drawing.Size(702, 232);
            this.CFRZero.TabIndex = 0;
            this.CFRZero.TabStop = false;
            // 
            // HKEYPath
            // 
            this.HKEYPath.BackColor = System.Drawing.SystemColors.Control;
            this.HKEYPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HKEYPath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.HKEYPath.FormattingEnabled = true;
            this.HKEYPath.Items.AddRange(new object[] {
            "HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Control\\FeatureManagement\\Overrides",
            "HKEY_LOCAL_MACHINE\\OFFLINE\\ControlSet001\\Control\\FeatureManagement\\Overrides"});
            this.HKEYPath.Location = new System.Drawing.Point(6, 6);
            this.HKEYPath.Name = "HKEYPath";
            this.HKEYPath.Size = new System.Drawing.Size(715, 21);
            this.HKEYPath.TabIndex = 1;
            // 
            // vivelb
            // 
            this.vivelb.Location = new System.Drawing.Point(7, 327);
            this.vivelb.Name = "vivelb";
            this.vivelb.Size = new System.Drawing.Size(77, 22);
            this.vivelb.TabIndex = 0;
            this.vivelb.Text = "Vivetool ID:";
            this.vivelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InputViveID
            // 
            this.InputViveID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InputViveID.Location = new System.Drawing.Point(90, 327);
            this.InputViveID.Name = "InputViveID";
            this.InputViveID.Size = new System.Drawing.Size(150, 22);
            this.InputViveID.TabIndex = 4;
            this.InputViveID.TabStop = false;
            this.InputViveID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CFRLabel
            // 
            this.CFRLabel.Location = new System.Drawing.Point(246, 327);
            this.CFRLabel.Name = "CFRLabel";
            this.CFRLabel.Size = new System.Drawing.Size(77, 22);
            this.CFRLabel.TabIndex = 0;
            this.CFRLabel.Text = "Registry Key:";
            this.CFRLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InputRGKey
            // 
            this.InputRGKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InputRGKey.Location = new System.Drawing.Point(329, 327);
            this.InputRGKey.Name = "InputRGKey";
            this.InputRGKey.Size = new System.Drawing.Size(150, 22);
            this.InputRGKey.TabIndex = 5;
            this.InputRGKey.TabStop = false;
            this.InputRGKey.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ViVeRadion
            // 
            this.ViVeRadion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ViVeRadion.Location = new System.Drawing.Point(6, 302);
            this.ViVeRadion.Name = "ViVeRadion";
            this.ViVeRadion.Size = new System.Drawing.Size(234, 22);
            this.ViVeRadion.TabIndex = 2;
            this.ViVeRadion.TabStop = true;
            this.ViVeRadion.Text = "Convert Vivetool ID to Registry Key";
            this.ViVeRadion.UseVisualStyleBackColor = true;
            // 
            // CFRRadion
            // 
            this.CFRRadion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CFRRadion.Location = new System.Drawing.Point(246, 302);
            this.CFRRadion.Name = "CFRRadion";
            this.CFRRadion.Size = new System.Drawing.Size(233, 22);
            this.CFRRadion.TabIndex = 3;
            this.CFRRadion.TabStop = true;
            this.CFRRadion.Text = "Convert Registry Key to Vivetool ID";
            this.CFRRadion.UseVisualStyleBackColor = true;
            // 
            // OverridesZeroTab
            // 
            this.OverridesZeroTab.AutoScroll = true;
            this.OverridesZeroTab.Controls.Add(this.CFRZero);
            this.OverridesZeroTab.Location = new System.Drawing.Point(4, 22);
            this.OverridesZeroTab.Name = "OverridesZeroTab";
            this.OverridesZeroTab.Size = new System.Drawing.Size(711, 241);
            this.OverridesZeroTab.TabIndex = 3;
            this.OverridesZeroTab.Text = "Overrides 0";
            this.OverridesZeroTab.UseVisualStyleBackColor = true;
            // 
            // CFRConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 357);
            this.Controls.Add(this.CFRRadion);
            this.Controls.Add(this.ViVeRadion);
            this.Controls.Add(this.CFRLabel);
            this.Controls.Add(this.InputRGKey);
            this.Controls.Add(this.vivelb);
            this.Controls.Add(this.InputViveID);
            this.Controls.Add(this.HKEYPath);
            this.Controls.Add(this.CFRTab);
            this.Controls.Add(this.MakeVVID);
            this.Controls.Add(this.CFRDeleted);
            this.Controls.Add(this.CFRKeySct);
            this.Controls.Add(this.Loadviveload);
            this.Controls.Add(this.FilesListBox);
            this.Controls.Add(this.ExitBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(750, 396);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(750, 396);
            this.Name = "CFRConvert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Controlled Feature Rollout (CFR) Convert";
            this.CFRTab.ResumeLayout(false);
            this.FMTab.ResumeLayout(false);
            this.FMTab.PerformLayout();
            this.FFTab.ResumeLayout(false);
            this.FFTab.PerformLayout();
            this.resultTab.ResumeLayout(false);
            this.resultTab.PerformLayout();
            this.OverridesZeroTab.ResumeLayout(false);
            this.OverridesZeroTab.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
