/*
 * Sets positions, captions, defaults and event handlers for the setup form's option tab controls.
 */
namespace CalveNex {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SetupControl : Form {
        /// <summary>
        /// Only assigns properties, so every referenced control field must already be constructed.
        /// </summary>
        private void InitializeComponentPart3() {
            // 
            // mirUWP
            // 
            this.mirUWP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mirUWP.Location = new System.Drawing.Point(6, 23);
            this.mirUWP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mirUWP.Name = "mirUWP";
            this.mirUWP.Size = new System.Drawing.Size(295, 24);
            this.mirUWP.TabIndex = 1;
            this.mirUWP.Text = "Install the Microsoft UWP Radeon Control Panel";
            this.mirUWP.UseVisualStyleBackColor = true;
            this.mirUWP.CheckedChanged += new System.EventHandler(this.mirUWP_CheckedChanged);
            // 
            // HL17
            // 
            this.HL17.Location = new System.Drawing.Point(3, 87);
            this.HL17.Name = "HL17";
            this.HL17.Size = new System.Drawing.Size(300, 24);
            this.HL17.TabIndex = 0;
            this.HL17.Text = "Microsoft UWP Radeon Control Panel download form";
            this.HL17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rgBTN
            // 
            this.rgBTN.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.rgBTN.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.rgBTN.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.rgBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rgBTN.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rgBTN.Location = new System.Drawing.Point(309, 90);
            this.rgBTN.Name = "rgBTN";
            this.rgBTN.Size = new System.Drawing.Size(113, 23);
            this.rgBTN.TabIndex = 4;
            this.rgBTN.Text = "store.rg";
            this.rgBTN.UseVisualStyleBackColor = true;
            this.rgBTN.Click += new System.EventHandler(this.rgBTN_Click);
            // 
            // HL21
            // 
            this.HL21.Location = new System.Drawing.Point(6, 55);
            this.HL21.Name = "HL21";
            this.HL21.Size = new System.Drawing.Size(102, 23);
            this.HL21.TabIndex = 0;
            this.HL21.Text = "UWP UI Package";
            this.HL21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // HL18
            // 
            this.HL18.Location = new System.Drawing.Point(3, 119);
            this.HL18.Name = "HL18";
            this.HL18.Size = new System.Drawing.Size(80, 24);
            this.HL18.TabIndex = 0;
            this.HL18.Text = "and copy link";
            this.HL18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // msUWP
            // 
            this.msUWP.Location = new System.Drawing.Point(89, 123);
            this.msUWP.Name = "msUWP";
            this.msUWP.ReadOnly = true;
            this.msUWP.Size = new System.Drawing.Size(246, 23);
            this.msUWP.TabIndex = 5;
            this.msUWP.TabStop = false;
            this.msUWP.Text = "https://apps.microsoft.com/store/detail/amd-radeon-software/9NZ1BJQN6BHL?hl=en-us" +
    "&gl=US";
            this.msUWP.TextChanged += new System.EventHandler(this.msUWP_TextChanged);
            // 
            // HL19
            // 
            this.HL19.Location = new System.Drawing.Point(341, 119);
            this.HL19.Name = "HL19";
            this.HL19.Size = new System.Drawing.Size(69, 24);
            this.HL19.TabIndex = 0;
            this.HL19.Text = "to search.";
            this.HL19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mirUWPCombox
            // 
            this.mirUWPCombox.BackColor = System.Drawing.SystemColors.Control;
            this.mirUWPCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mirUWPCombox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mirUWPCombox.FormattingEnabled = true;
            this.mirUWPCombox.Items.AddRange(new object[] {
            "<Type of MSIX/APPX Package File>"});
            this.mirUWPCombox.Location = new System.Drawing.Point(110, 55);
            this.mirUWPCombox.Name = "mirUWPCombox";
            this.mirUWPCombox.Size = new System.Drawing.Size(232, 23);
            this.mirUWPCombox.TabIndex = 2;
            this.mirUWPCombox.SelectedIndexChanged += new System.EventHandler(this.mirUWPCombox_SelectedIndexChanged);
            // 
            // HL20
            // 
            this.HL20.Location = new System.Drawing.Point(3, 151);
            this.HL20.Name = "HL20";
            this.HL20.Size = new System.Drawing.Size(224, 24);
            this.HL20.TabIndex = 0;
            this.HL20.Text = "Put or download MSIX/Appx package to";
            this.HL20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UWPPath
            // 
            this.UWPPath.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.UWPPath.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.UWPPath.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.UWPPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UWPPath.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UWPPath.Location = new System.Drawing.Point(233, 154);
            this.UWPPath.Name = "UWPPath";
            this.UWPPath.Size = new System.Drawing.Size(189, 23);
            this.UWPPath.TabIndex = 6;
            this.UWPPath.Text = "MSStore directory.";
            this.UWPPath.UseVisualStyleBackColor = true;
            this.UWPPath.Click += new System.EventHandler(this.UWPPath_Click);
            // 
            // AppTab
            // 
            this.AppTab.AutoScroll = true;
            this.AppTab.Controls.Add(this.appSet);
            this.AppTab.Location = new System.Drawing.Point(4, 24);
            this.AppTab.Name = "AppTab";
            this.AppTab.Size = new System.Drawing.Size(459, 484);
            this.AppTab.TabIndex = 8;
            this.AppTab.Text = "App";
            this.AppTab.UseVisualStyleBackColor = true;
            // 
            // appSet
            // 
            this.appSet.Controls.Add(this.bdInstaller);
            this.appSet.Controls.Add(this.FModeRadeon);
            this.appSet.Controls.Add(this.FastCleanChk);
            this.appSet.Controls.Add(this.AutoKillSetup);
            this.appSet.Controls.Add(this.AutoBackupRadeonPanel);
            this.appSet.Controls.Add(this.ScanInf);
            this.appSet.Controls.Add(this.DriveInfSpLb);
            this.appSet.Controls.Add(this.Lodinf);
            this.appSet.Controls.Add(this.infLODLB);
            this.appSet.Controls.Add(this.Lodinfcb);
            this.appSet.Controls.Add(this.Finder);
            this.appSet.Controls.Add(this.SGPULB);
            this.appSet.Controls.Add(this.SearchGPU);
            this.appSet.Controls.Add(this.HWString);
            this.appSet.Controls.Add(this.HardwareIDList);
            this.appSet.Controls.Add(this.GPUNameLb);
            this.appSet.Controls.Add(this.GPUNum);
            this.appSet.Controls.Add(this.GPUxName);
            this.appSet.Controls.Add(this.optID);
            this.appSet.Controls.Add(this.optGPULB);
            this.appSet.Controls.Add(this.IDsList);
            this.appSet.Controls.Add(this.OptGPUc);
            this.appSet.Controls.Add(this.Lc);
            this.appSet.Controls.Add(this.LangLb);
            this.appSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.appSet.Location = new System.Drawing.Point(3, 4);
            this.appSet.Name = "appSet";
            this.appSet.Size = new System.Drawing.Size(428, 470);
            this.appSet.TabIndex = 0;
            this.appSet.TabStop = false;
            this.appSet.Text = "App Settings";
            // 
            // bdInstaller
            // 
            this.bdInstaller.Checked = true;
            this.bdInstaller.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bdInstaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bdInstaller.Location = new System.Drawing.Point(12, 77);
            this.bdInstaller.Name = "bdInstaller";
            this.bdInstaller.Size = new System.Drawing.Size(410, 25);
            this.bdInstaller.TabIndex = 3;
            this.bdInstaller.Text = "Use built-in AMD Installer as a default GPU graphics driver installer";
            this.bdInstaller.UseVisualStyleBackColor = true;
            this.bdInstaller.CheckedChanged += new System.EventHandler(this.bdInstaller_CheckedChanged);
            // 
            // FModeRadeon
            // 
            this.FModeRadeon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FModeRadeon.Location = new System.Drawing.Point(12, 139);
            this.FModeRadeon.Name = "FModeRadeon";
            this.FModeRadeon.Size = new System.Drawing.Size(410, 25);
            this.FModeRadeon.TabIndex = 5;
            this.FModeRadeon.Text = "Perform a Clean Radeon Panel Install (Remove Radeon Panel only)";
            this.FModeRadeon.UseVisualStyleBackColor = true;
            this.FModeRadeon.CheckedChanged += new System.EventHandler(this.FModeRadeon_CheckedChanged);
            // 
            // FastCleanChk
            // 
            this.FastCleanChk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FastCleanChk.Location = new System.Drawing.Point(12, 108);
            this.FastCleanChk.Name = "FastCleanChk";
            this.FastCleanChk.Size = new System.Drawing.Size(410, 25);
            this.FastCleanChk.TabIndex = 4;
            this.FastCleanChk.Text = "Perform a Clean Install (Clean up AMD graphics drivers and apps)";
            this.FastCleanChk.UseVisualStyleBackColor = true;
            this.FastCleanChk.CheckedChanged += new System.EventHandler(this.FastCleanChk_CheckedChanged);
            // 
            // AutoKillSetup
            // 
            this.AutoKillSetup.Checked = true;
            this.AutoKillSetup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AutoKillSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoKillSetup.Location = new System.Drawing.Point(12, 46);
            this.AutoKillSetup.Name = "AutoKillSetup";
            this.AutoKillSetup.Size = new System.Drawing.Size(410, 25);
            this.AutoKillSetup.TabIndex = 2;
            this.AutoKillSetup.Text = "Auto exit the AMD Installer when the installer complete the installation";
            this.AutoKillSetup.UseVisualStyleBackColor = true;
            // 
            // AutoBackupRadeonPanel
            // 
            this.AutoBackupRadeonPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoBackupRadeonPanel.Location = new System.Drawing.Point(12, 170);
            this.AutoBackupRadeonPanel.Name = "AutoBackupRadeonPanel";
            this.AutoBackupRadeonPanel.Size = new System.Drawing.Size(410, 25);
            this.AutoBackupRadeonPanel.TabIndex = 6;
            this.AutoBackupRadeonPanel.Text = "Automatic backup and restore of Radeon Panel (Upgrade Mode)";
            this.AutoBackupRadeonPanel.UseVisualStyleBackColor = true;
            // 
            // ScanInf
            // 
            this.ScanInf.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ScanInf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ScanInf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ScanInf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScanInf.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScanInf.Location = new System.Drawing.Point(342, 230);
            this.ScanInf.Name = "ScanInf";
            this.ScanInf.Size = new System.Drawing.Size(54, 24);
            this.ScanInf.TabIndex = 9;
            this.ScanInf.Text = "Scan";
            this.ScanInf.UseVisualStyleBackColor = true;
            this.ScanInf.Click += new System.EventHandler(this.ScanInf_Click);
            // 
            // DriveInfSpLb
            // 
            this.DriveInfSpLb.Location = new System.Drawing.Point(9, 230);
            this.DriveInfSpLb.Name = "DriveInfSpLb";
            this.DriveInfSpLb.Size = new System.Drawing.Size(267, 21);
            this.DriveInfSpLb.TabIndex = 0;
            this.DriveInfSpLb.Text = "Load GPU support list from local driver file";
            this.DriveInfSpLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lodinf
            // 
            this.Lodinf.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.Lodinf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.Lodinf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.Lodinf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Lodinf.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lodinf.Location = new System.Drawing.Point(282, 230);
            this.Lodinf.Name = "Lodinf";
            this.Lodinf.Size = new System.Drawing.Size(54, 24);
            this.Lodinf.TabIndex = 8;
            this.Lodinf.Text = "Load";
            this.Lodinf.UseVisualStyleBackColor = true;
            this.Lodinf.Click += new System.EventHandler(this.Lodinf_Click);
            // 
            // infLODLB
            // 
            this.infLODLB.Location = new System.Drawing.Point(9, 201);
            this.infLODLB.Name = "infLODLB";
            this.infLODLB.Size = new System.Drawing.Size(71, 21);
            this.infLODLB.TabIndex = 19;
            this.infLODLB.Text = "Driver File";
            this.infLODLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lodinfcb
            // 
            this.Lodinfcb.BackColor = System.Drawing.SystemColors.Control;
            this.Lodinfcb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lodinfcb.Enabled = false;
            this.Lodinfcb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Lodinfcb.FormattingEnabled = true;
            this.Lodinfcb.ItemHeight = 15;
            this.Lodinfcb.Location = new System.Drawing.Point(86, 201);
            this.Lodinfcb.Name = "Lodinfcb";
            this.Lodinfcb.Size = new System.Drawing.Size(310, 23);
            this.Lodinfcb.TabIndex = 7;
            this.Lodinfcb.SelectedIndexChanged += new System.EventHandler(this.Lodinfcb_SelectedIndexChanged);
            // 
            // Finder
            // 
            this.Finder.BackColor = System.Drawing.SystemColors.Control;
            this.Finder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Finder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Finder.FormattingEnabled = true;
            this.Finder.Location = new System.Drawing.Point(187, 436);
            this.Finder.Name = "Finder";
            this.Finder.Size = new System.Drawing.Size(209, 23);
            this.Finder.TabIndex = 18;
            this.Finder.SelectedIndexChanged += new System.EventHandler(this.Finder_SelectedIndexChanged);
            // 
            // SGPULB
            // 
            this.SGPULB.Location = new System.Drawing.Point(9, 437);
            this.SGPULB.Name = "SGPULB";
            this.SGPULB.Size = new System.Drawing.Size(71, 23);
            this.SGPULB.TabIndex = 0;
            this.SGPULB.Text = "Search GPU";
            this.SGPULB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SearchGPU
            // 
            this.SearchGPU.BackColor = System.Drawing.SystemColors.Control;
            this.SearchGPU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchGPU.Location = new System.Drawing.Point(86, 437);
            this.SearchGPU.Name = "SearchGPU";
            this.SearchGPU.Size = new System.Drawing.Size(95, 23);
            this.SearchGPU.TabIndex = 17;
            this.SearchGPU.TabStop = false;
            this.SearchGPU.TextChanged += new System.EventHandler(this.SearchGPU_TextChanged);
            // 
            // HWString
            // 
            this.HWString.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HWString.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HWString.Location = new System.Drawing.Point(187, 328);
            this.HWString.Name = "HWString";
            this.HWString.ReadOnly = true;
            this.HWString.Size = new System.Drawing.Size(209, 16);
            this.HWString.TabIndex = 13;
            this.HWString.TabStop = false;
            // 
            // HardwareIDList
            // 
            this.HardwareIDList.Checked = true;
            this.HardwareIDList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.HardwareIDList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HardwareIDList.Location = new System.Drawing.Point(12, 258);
            this.HardwareIDList.Name = "HardwareIDList";
            this.HardwareIDList.Size = new System.Drawing.Size(410, 25);
            this.HardwareIDList.TabIndex = 10;
            this.HardwareIDList.Text = "Use GPU hardware ID based on driver file (if available)";
            this.HardwareIDList.UseVisualStyleBackColor = true;
            // 
            // GPUNameLb
            // 
            this.GPUNameLb.Location = new System.Drawing.Point(9, 325);
            this.GPUNameLb.Name = "GPUNameLb";
            this.GPUNameLb.Size = new System.Drawing.Size(71, 51);
            this.GPUNameLb.TabIndex = 0;
            this.GPUNameLb.Text = "GPU";
            this.GPUNameLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GPUNum
            // 
            this.GPUNum.BackColor = System.Drawing.SystemColors.Control;
            this.GPUNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPUNum.Enabled = false;
            this.GPUNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GPUNum.FormattingEnabled = true;
            this.GPUNum.Location = new System.Drawing.Point(86, 325);
            this.GPUNum.Name = "GPUNum";
            this.GPUNum.Size = new System.Drawing.Size(95, 23);
            this.GPUNum.TabIndex = 12;
            this.GPUNum.SelectedIndexChanged += new System.EventHandler(this.GPUNum_SelectedIndexChanged);
            // 
            // GPUxName
            // 
            this.GPUxName.BackColor = System.Drawing.SystemColors.Control;
            this.GPUxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPUxName.Enabled = false;
            this.GPUxName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GPUxName.FormattingEnabled = true;
            this.GPUxName.ItemHeight = 15;
            this.GPUxName.Location = new System.Drawing.Point(86, 353);
            this.GPUxName.Name = "GPUxName";
            this.GPUxName.Size = new System.Drawing.Size(310, 23);
            this.GPUxName.TabIndex = 14;
            this.GPUxName.SelectedIndexChanged += new System.EventHandler(this.GPUxName_SelectedIndexChanged);
            // 
            // optID
            // 
            this.optID.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.optID.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.optID.Location = new System.Drawing.Point(86, 383);
            this.optID.Name = "optID";
            this.optID.ReadOnly = true;
            this.optID.Size = new System.Drawing.Size(310, 16);
            this.optID.TabIndex = 15;
            this.optID.TextChanged += new System.EventHandler(this.optID_TextChanged);
            // 
            // optGPULB
            // 
            this.optGPULB.Location = new System.Drawing.Point(9, 383);
            this.optGPULB.Name = "optGPULB";
            this.optGPULB.Size = new System.Drawing.Size(71, 48);
            this.optGPULB.TabIndex = 0;
            this.optGPULB.Text = "Device ID";
            this.optGPULB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IDsList
            // 
            this.IDsList.BackColor = System.Drawing.SystemColors.Control;
            this.IDsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IDsList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IDsList.FormattingEnabled = true;
            this.IDsList.Location = new System.Drawing.Point(86, 408);
            this.IDsList.Name = "IDsList";
            this.IDsList.Size = new System.Drawing.Size(310, 23);
            this.IDsList.TabIndex = 16;
            this.IDsList.SelectedIndexChanged += new System.EventHandler(this.IDsList_SelectedIndexChanged);
            // 
            // OptGPUc
            // 
            this.OptGPUc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OptGPUc.Location = new System.Drawing.Point(12, 289);
            this.OptGPUc.Name = "OptGPUc";
            this.OptGPUc.Size = new System.Drawing.Size(410, 25);
            this.OptGPUc.TabIndex = 11;
            this.OptGPUc.Text = "Enable optional GPU Compatible Device ID (Require restart the app)";
            this.OptGPUc.UseVisualStyleBackColor = true;
            this.OptGPUc.CheckedChanged += new System.EventHandler(this.OptGPUc_CheckedChanged);
            // 
            // Lc
            // 
            this.Lc.BackColor = System.Drawing.SystemColors.Control;
            this.Lc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Lc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Lc.FormattingEnabled = true;
            this.Lc.Items.AddRange(new object[] {
            "English (US)",
            "繁體中文"});
            this.Lc.Location = new System.Drawing.Point(254, 17);
            this.Lc.Name = "Lc";
            this.Lc.Size = new System.Drawing.Size(139, 23);
            this.Lc.TabIndex = 1;
            this.Lc.SelectedIndexChanged += new System.EventHandler(this.Lc_SelectedIndexChanged);
            // 
            // LangLb
            // 
            this.LangLb.Location = new System.Drawing.Point(6, 19);
            this.LangLb.Name = "LangLb";
            this.LangLb.Size = new System.Drawing.Size(242, 21);
            this.LangLb.TabIndex = 0;
            this.LangLb.Text = "AMD Radeon Setup Tool UI Language";
            this.LangLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainTab
            // 
            this.MainTab.AutoScroll = true;
            this.MainTab.Controls.Add(this.AMDRadeonSoftwareOptions);
            this.MainTab.Location = new System.Drawing.Point(4, 24);
            this.MainTab.Name = "MainTab";
            this.MainTab.Padding = new System.Windows.Forms.Padding(3);
            this.MainTab.Size = new System.Drawing.Size(459, 484);
            this.MainTab.TabIndex = 0;
            this.MainTab.Text = "Main";
            this.MainTab.UseVisualStyleBackColor = true;
            // 
            // AdvTab
            // 
            this.AdvTab.AutoScroll = true;
            this.AdvTab.Controls.Add(this.AddOptGP);
            this.AdvTab.Controls.Add(this.ModuleGP);
            this.AdvTab.Controls.Add(this.ConfigGP);
            this.AdvTab.Location = new System.Drawing.Point(4, 24);
            this.AdvTab.Name = "AdvTab";
            this.AdvTab.Padding = new System.Windows.Forms.Padding(3);
            this.AdvTab.Size = new System.Drawing.Size(459, 484);
            this.AdvTab.TabIndex = 1;
            this.AdvTab.Text = "Advanced";
            this.AdvTab.UseVisualStyleBackColor = true;
            // 
            // AddOptGP
            // 
            this.AddOptGP.Controls.Add(this.AMDCCUMDOpen);
            this.AddOptGP.Controls.Add(this.AMDCCUMDDialog);
            this.AddOptGP.Controls.Add(this.AMDInstallManager);
            this.AddOptGP.Controls.Add(this.ExperimentalTabGP);
            this.AddOptGP.Controls.Add(this.RBROff);
            this.AddOptGP.Controls.Add(this.RBRon);
            this.AddOptGP.Controls.Add(this.ReBarAutoOff);
            this.AddOptGP.Controls.Add(this.TryDisableULPS);
            this.AddOptGP.Controls.Add(this.ResetULPS);
            this.AddOptGP.Controls.Add(this.AutoULPSdis);
            this.AddOptGP.Controls.Add(this.RADRLPStr);
            this.AddOptGP.Controls.Add(this.RPLRBtn);
            this.AddOptGP.Controls.Add(this.oclUIBtn);
            this.AddOptGP.Controls.Add(this.AMDOCLDialog);
            this.AddOptGP.Controls.Add(this.CIMRename);
            this.AddOptGP.Controls.Add(this.InstallationType);
            this.AddOptGP.Controls.Add(this.InstaTypeLab);
            this.AddOptGP.Controls.Add(this.RMSDK);
            this.AddOptGP.Controls.Add(this.UserApps);
            this.AddOptGP.Controls.Add(this.LedUSBApp);
            this.AddOptGP.Controls.Add(this.CIMPacked);
            this.AddOptGP.Controls.Add(this.CNCbranch);
            this.AddOptGP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddOptGP.Location = new System.Drawing.Point(3, 1937);
            this.AddOptGP.Name = "AddOptGP";
            this.AddOptGP.Size = new System.Drawing.Size(428, 664);
            this.AddOptGP.TabIndex = 0;
            this.AddOptGP.TabStop = false;
            this.AddOptGP.Text = "Additional";
            // 
            // AMDCCUMDOpen
            // 
            this.AMDCCUMDOpen.Cursor = System.Windows.Forms.Cursors.Default;
            this.AMDCCUMDOpen.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.AMDCCUMDOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.AMDCCUMDOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.AMDCCUMDOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDCCUMDOpen.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AMDCCUMDOpen.Location = new System.Drawing.Point(343, 313);
            this.AMDCCUMDOpen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDCCUMDOpen.Name = "AMDCCUMDOpen";
            this.AMDCCUMDOpen.Size = new System.Drawing.Size(79, 25);
            this.AMDCCUMDOpen.TabIndex = 12;
            this.AMDCCUMDOpen.Text = "Open";
            this.AMDCCUMDOpen.UseVisualStyleBackColor = true;
            this.AMDCCUMDOpen.Click += new System.EventHandler(this.AMDCCUMDOpen_Click);
            // 
            // AMDCCUMDDialog
            // 
            this.AMDCCUMDDialog.Checked = true;
            this.AMDCCUMDDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AMDCCUMDDialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDCCUMDDialog.Location = new System.Drawing.Point(12, 313);
            this.AMDCCUMDDialog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDCCUMDDialog.Name = "AMDCCUMDDialog";
            this.AMDCCUMDDialog.Size = new System.Drawing.Size(325, 24);
            this.AMDCCUMDDialog.TabIndex = 11;
            this.AMDCCUMDDialog.Text = "Auto Open AMD OpenGL and Vulkan Extension";
            this.AMDCCUMDDialog.UseVisualStyleBackColor = true;
            // 
            // AMDInstallManager
            // 
            this.AMDInstallManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDInstallManager.Location = new System.Drawing.Point(12, 119);
            this.AMDInstallManager.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDInstallManager.Name = "AMDInstallManager";
            this.AMDInstallManager.Size = new System.Drawing.Size(265, 24);
            this.AMDInstallManager.TabIndex = 4;
            this.AMDInstallManager.Text = "AMD Install Manager Software";
            this.AMDInstallManager.UseVisualStyleBackColor = true;
            this.AMDInstallManager.CheckedChanged += new System.EventHandler(this.AMDInstallManager_CheckedChanged);
            // 
            // ExperimentalTabGP
            // 
            this.ExperimentalTabGP.Controls.Add(this.PopUpDX11);
            this.ExperimentalTabGP.Controls.Add(this.AFMFAPIs);
            this.ExperimentalTabGP.Controls.Add(this.InstallDX11UMD);
            this.ExperimentalTabGP.Controls.Add(this.EnableHagsSupport);
            this.ExperimentalTabGP.Controls.Add(this.EnableLCM);
            this.ExperimentalTabGP.Controls.Add(this.DoNotamdPCIbus);
            this.ExperimentalTabGP.Location = new System.Drawing.Point(6, 441);
            this.ExperimentalTabGP.Name = "ExperimentalTabGP";
            this.ExperimentalTabGP.Size = new System.Drawing.Size(416, 216);
            this.ExperimentalTabGP.TabIndex = 0;
            this.ExperimentalTabGP.TabStop = false;
            this.ExperimentalTabGP.Text = "Experimental";
            // 
            // PopUpDX11
            // 
            this.PopUpDX11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PopUpDX11.Location = new System.Drawing.Point(6, 183);
            this.PopUpDX11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PopUpDX11.Name = "PopUpDX11";
            this.PopUpDX11.Size = new System.Drawing.Size(393, 24);
            this.PopUpDX11.TabIndex = 25;
            this.PopUpDX11.Text = "Pop-up Interface Allows Users to Configure DirectX 11 API Mode";
            this.PopUpDX11.UseVisualStyleBackColor = true;
            // 
            // AFMFAPIs
            // 
            this.AFMFAPIs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AFMFAPIs.Location = new System.Drawing.Point(6, 23);
            this.AFMFAPIs.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AFMFAPIs.Name = "AFMFAPIs";
            this.AFMFAPIs.Size = new System.Drawing.Size(393, 24);
            this.AFMFAPIs.TabIndex = 20;
            this.AFMFAPIs.Text = "Enable All APIs for AMD Fluid Motion Frames (If supported)";
            this.AFMFAPIs.UseVisualStyleBackColor = true;
            this.AFMFAPIs.CheckedChanged += new System.EventHandler(this.AFMFAPIs_CheckedChanged);
            // 
            // InstallDX11UMD
            // 
            this.InstallDX11UMD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.InstallDX11UMD.Location = new System.Drawing.Point(6, 151);
            this.InstallDX11UMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.InstallDX11UMD.Name = "InstallDX11UMD";
            this.InstallDX11UMD.Size = new System.Drawing.Size(393, 24);
            this.InstallDX11UMD.TabIndex = 24;
            this.InstallDX11UMD.Text = "Install Legacy DirectX 11 UMD Support (If supported)";
            this.InstallDX11UMD.UseVisualStyleBackColor = true;
            this.InstallDX11UMD.CheckedChanged += new System.EventHandler(this.InstallDX11UMD_CheckedChanged);
            // 
            // EnableHagsSupport
            // 
            this.EnableHagsSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableHagsSupport.Location = new System.Drawing.Point(6, 55);
            this.EnableHagsSupport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EnableHagsSupport.Name = "EnableHagsSupport";
            this.EnableHagsSupport.Size = new System.Drawing.Size(393, 24);
            this.EnableHagsSupport.TabIndex = 21;
            this.EnableHagsSupport.Text = "Enable Hardware-Accelerated GPU Scheduling (If supported)";
            this.EnableHagsSupport.UseVisualStyleBackColor = true;
            // 
            // EnableLCM
            // 
            this.EnableLCM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableLCM.Location = new System.Drawing.Point(6, 119);
            this.EnableLCM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EnableLCM.Name = "EnableLCM";
            this.EnableLCM.Size = new System.Drawing.Size(393, 24);
            this.EnableLCM.TabIndex = 23;
            this.EnableLCM.Text = "Enable Legacy Compatibility Mode Installation";
            this.EnableLCM.UseVisualStyleBackColor = true;
            this.EnableLCM.CheckedChanged += new System.EventHandler(this.EnableLCM_CheckedChanged);
            // 
            // DoNotamdPCIbus
            // 
            this.DoNotamdPCIbus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DoNotamdPCIbus.Location = new System.Drawing.Point(6, 87);
            this.DoNotamdPCIbus.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DoNotamdPCIbus.Name = "DoNotamdPCIbus";
            this.DoNotamdPCIbus.Size = new System.Drawing.Size(393, 24);
            this.DoNotamdPCIbus.TabIndex = 22;
            this.DoNotamdPCIbus.Text = "Prevent Installation of AMD PCI Root Bus Lower Filter";
            this.DoNotamdPCIbus.UseVisualStyleBackColor = true;
            this.DoNotamdPCIbus.CheckedChanged += new System.EventHandler(this.DoNotamdPCIbus_CheckedChanged);
            // 
            // RBROff
            // 
            this.RBROff.Cursor = System.Windows.Forms.Cursors.Default;
            this.RBROff.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RBROff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RBROff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RBROff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBROff.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBROff.Location = new System.Drawing.Point(283, 409);
            this.RBROff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RBROff.Name = "RBROff";
            this.RBROff.Size = new System.Drawing.Size(54, 25);
            this.RBROff.TabIndex = 18;
            this.RBROff.Text = "Off";
            this.RBROff.UseVisualStyleBackColor = true;
            this.RBROff.Click += new System.EventHandler(this.RBROff_Click);
            // 
            // RBRon
            // 
            this.RBRon.Cursor = System.Windows.Forms.Cursors.Default;
            this.RBRon.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RBRon.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RBRon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RBRon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RBRon.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBRon.Location = new System.Drawing.Point(343, 409);
            this.RBRon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RBRon.Name = "RBRon";
            this.RBRon.Size = new System.Drawing.Size(79, 25);
            this.RBRon.TabIndex = 19;
            this.RBRon.Text = "Turn On";
            this.RBRon.UseVisualStyleBackColor = true;
            this.RBRon.Click += new System.EventHandler(this.RBRon_Click);
            // 
            // ReBarAutoOff
            // 
            this.ReBarAutoOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReBarAutoOff.Location = new System.Drawing.Point(12, 409);
            this.ReBarAutoOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ReBarAutoOff.Name = "ReBarAutoOff";
            this.ReBarAutoOff.Size = new System.Drawing.Size(265, 24);
            this.ReBarAutoOff.TabIndex = 17;
            this.ReBarAutoOff.Text = "Auto Turn Off Rebar Control Mode";
            this.ReBarAutoOff.UseVisualStyleBackColor = true;
            // 
            // TryDisableULPS
            // 
            this.TryDisableULPS.Cursor = System.Windows.Forms.Cursors.Default;
            this.TryDisableULPS.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.TryDisableULPS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.TryDisableULPS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.TryDisableULPS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TryDisableULPS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TryDisableULPS.Location = new System.Drawing.Point(343, 377);
            this.TryDisableULPS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TryDisableULPS.Name = "TryDisableULPS";
            this.TryDisableULPS.Size = new System.Drawing.Size(79, 25);
            this.TryDisableULPS.TabIndex = 16;
            this.TryDisableULPS.Text = "Try Disable";
            this.TryDisableULPS.UseVisualStyleBackColor = true;
            this.TryDisableULPS.Click += new System.EventHandler(this.TryDisableULPS_Click);
            // 
            // ResetULPS
            // 
            this.ResetULPS.Cursor = System.Windows.Forms.Cursors.Default;
            this.ResetULPS.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ResetULPS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ResetULPS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ResetULPS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ResetULPS.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetULPS.Location = new System.Drawing.Point(283, 377);
            this.ResetULPS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ResetULPS.Name = "ResetULPS";
            this.ResetULPS.Size = new System.Drawing.Size(54, 25);
            this.ResetULPS.TabIndex = 15;
            this.ResetULPS.Text = "Reset";
            this.ResetULPS.UseVisualStyleBackColor = true;
            this.ResetULPS.Click += new System.EventHandler(this.ResetULPS_Click);
            // 
            // AutoULPSdis
            // 
            this.AutoULPSdis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoULPSdis.Location = new System.Drawing.Point(12, 377);
            this.AutoULPSdis.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AutoULPSdis.Name = "AutoULPSdis";
            this.AutoULPSdis.Size = new System.Drawing.Size(265, 24);
            this.AutoULPSdis.TabIndex = 14;
            this.AutoULPSdis.Text = "Auto Disable Ultra-Low Power State (ULPS)";
            this.AutoULPSdis.UseVisualStyleBackColor = true;
            this.AutoULPSdis.CheckedChanged += new System.EventHandler(this.AutoULPSdis_CheckedChanged);
            // 
            // RADRLPStr
            // 
            this.RADRLPStr.Location = new System.Drawing.Point(10, 345);
            this.RADRLPStr.Name = "RADRLPStr";
            this.RADRLPStr.Size = new System.Drawing.Size(327, 24);
            this.RADRLPStr.TabIndex = 0;
            this.RADRLPStr.Text = "AMD Radeon Software Version Modifier";
            this.RADRLPStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RPLRBtn
            // 
            this.RPLRBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.RPLRBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RPLRBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RPLRBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RPLRBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RPLRBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RPLRBtn.Location = new System.Drawing.Point(343, 345);
            this.RPLRBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RPLRBtn.Name = "RPLRBtn";
            this.RPLRBtn.Size = new System.Drawing.Size(79, 25);
            this.RPLRBtn.TabIndex = 13;
            this.RPLRBtn.Text = "Open";
            this.RPLRBtn.UseVisualStyleBackColor = true;
            this.RPLRBtn.Click += new System.EventHandler(this.RPLRBtn_Click);
            // 
            // oclUIBtn
            // 
            this.oclUIBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.oclUIBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.oclUIBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.oclUIBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.oclUIBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.oclUIBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.oclUIBtn.Location = new System.Drawing.Point(343, 281);
            this.oclUIBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oclUIBtn.Name = "oclUIBtn";
            this.oclUIBtn.Size = new System.Drawing.Size(79, 25);
            this.oclUIBtn.TabIndex = 10;
            this.oclUIBtn.Text = "Open";
            this.oclUIBtn.UseVisualStyleBackColor = true;
            this.oclUIBtn.Click += new System.EventHandler(this.oclUIBtn_Click);
            // 
            // AMDOCLDialog
            // 
            this.AMDOCLDialog.Checked = true;
            this.AMDOCLDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AMDOCLDialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDOCLDialog.Location = new System.Drawing.Point(12, 281);
            this.AMDOCLDialog.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDOCLDialog.Name = "AMDOCLDialog";
            this.AMDOCLDialog.Size = new System.Drawing.Size(325, 24);
            this.AMDOCLDialog.TabIndex = 9;
            this.AMDOCLDialog.Text = "Auto Register AMD-OpenCL User Mode Driver";
            this.AMDOCLDialog.UseVisualStyleBackColor = true;
            // 
            // CIMRename
            // 
            this.CIMRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CIMRename.Location = new System.Drawing.Point(12, 87);
            this.CIMRename.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CIMRename.Name = "CIMRename";
            this.CIMRename.Size = new System.Drawing.Size(265, 24);
            this.CIMRename.TabIndex = 3;
            this.CIMRename.Text = "Remove AMD Installer Bin Files";
            this.CIMRename.UseVisualStyleBackColor = true;
            // 
            // ModuleGP
            // 
            this.ModuleGP.Controls.Add(this.ROCmGP);
            this.ModuleGP.Controls.Add(this.RadeonPanelUWPLogin);
            this.ModuleGP.Controls.Add(this.RadeonContextMode);
            this.ModuleGP.Controls.Add(this.CrufLB);
            this.ModuleGP.Controls.Add(this.CustomRadeonPreset);
            this.ModuleGP.Controls.Add(this.CRRadeonGP);
            this.ModuleGP.Controls.Add(this.RemoveRSXCM);
            this.ModuleGP.Controls.Add(this.CompliModeSvrAticm);
            this.ModuleGP.Controls.Add(this.disReLive);
            this.ModuleGP.Controls.Add(this.disRadeonDTO);
            this.ModuleGP.Controls.Add(this.DeleteRadeonMenu);
            this.ModuleGP.Controls.Add(this.CDS);
            this.ModuleGP.Controls.Add(this.EECM);
            this.ModuleGP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ModuleGP.Location = new System.Drawing.Point(3, 597);
            this.ModuleGP.Name = "ModuleGP";
            this.ModuleGP.Size = new System.Drawing.Size(428, 1334);
            this.ModuleGP.TabIndex = 0;
            this.ModuleGP.TabStop = false;
            this.ModuleGP.Text = "Radeon Features";
            // 
            // ROCmGP
            // 
            this.ROCmGP.Controls.Add(this.ROCmVisualStudioPlugin);
            this.ROCmGP.Controls.Add(this.ROCm_SDK_Core);
            this.ROCmGP.Controls.Add(this.ROCm_RTC_Dev);
            this.ROCmGP.Controls.Add(this.ROCm_RTC_RT);
            this.ROCmGP.Controls.Add(this.ROCm_RayTracing_Dev);
            this.ROCmGP.Controls.Add(this.ROCm_RayTracing_RT);
            this.ROCmGP.Controls.Add(this.ROCm_Libs_Dev);
            this.ROCmGP.Controls.Add(this.ROCm_Libs_RT);
            this.ROCmGP.Controls.Add(this.isHIPSDKInstaller);
            this.ROCmGP.Location = new System.Drawing.Point(6, 1015);
            this.ROCmGP.Name = "ROCmGP";
            this.ROCmGP.Size = new System.Drawing.Size(415, 313);
            this.ROCmGP.TabIndex = 0;
            this.ROCmGP.TabStop = false;
            this.ROCmGP.Text = "AMD HIP SDK for Windows";
            // 
            // ROCmVisualStudioPlugin
            // 
            this.ROCmVisualStudioPlugin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCmVisualStudioPlugin.Location = new System.Drawing.Point(6, 279);
            this.ROCmVisualStudioPlugin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCmVisualStudioPlugin.Name = "ROCmVisualStudioPlugin";
            this.ROCmVisualStudioPlugin.Size = new System.Drawing.Size(399, 24);
            this.ROCmVisualStudioPlugin.TabIndex = 40;
            this.ROCmVisualStudioPlugin.Text = "HIP SDK Visual Studio Plugin";
            this.ROCmVisualStudioPlugin.UseVisualStyleBackColor = true;
            this.ROCmVisualStudioPlugin.CheckedChanged += new System.EventHandler(this.ROCmVisualStudioPlugin_CheckedChanged);
            // 
            // ROCm_SDK_Core
            // 
            this.ROCm_SDK_Core.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_SDK_Core.Location = new System.Drawing.Point(6, 247);
            this.ROCm_SDK_Core.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_SDK_Core.Name = "ROCm_SDK_Core";
            this.ROCm_SDK_Core.Size = new System.Drawing.Size(399, 24);
            this.ROCm_SDK_Core.TabIndex = 39;
            this.ROCm_SDK_Core.Text = "HIP SDK Core";
            this.ROCm_SDK_Core.UseVisualStyleBackColor = true;
            this.ROCm_SDK_Core.CheckedChanged += new System.EventHandler(this.ROCm_SDK_Core_CheckedChanged);
            // 
            // ROCm_RTC_Dev
            // 
            this.ROCm_RTC_Dev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_RTC_Dev.Location = new System.Drawing.Point(6, 215);
            this.ROCm_RTC_Dev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_RTC_Dev.Name = "ROCm_RTC_Dev";
            this.ROCm_RTC_Dev.Size = new System.Drawing.Size(399, 24);
            this.ROCm_RTC_Dev.TabIndex = 38;
            this.ROCm_RTC_Dev.Text = "HIP SDK Runtime Compiler Development";
            this.ROCm_RTC_Dev.UseVisualStyleBackColor = true;
            this.ROCm_RTC_Dev.CheckedChanged += new System.EventHandler(this.ROCm_RTC_Dev_CheckedChanged);
            // 
            // ROCm_RTC_RT
            // 
            this.ROCm_RTC_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_RTC_RT.Location = new System.Drawing.Point(6, 183);
            this.ROCm_RTC_RT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_RTC_RT.Name = "ROCm_RTC_RT";
            this.ROCm_RTC_RT.Size = new System.Drawing.Size(399, 24);
            this.ROCm_RTC_RT.TabIndex = 37;
            this.ROCm_RTC_RT.Text = "HIP SDK Runtime Compiler Runtime";
            this.ROCm_RTC_RT.UseVisualStyleBackColor = true;
            this.ROCm_RTC_RT.CheckedChanged += new System.EventHandler(this.ROCm_RTC_RT_CheckedChanged);
            // 
            // ROCm_RayTracing_Dev
            // 
            this.ROCm_RayTracing_Dev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_RayTracing_Dev.Location = new System.Drawing.Point(6, 151);
            this.ROCm_RayTracing_Dev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_RayTracing_Dev.Name = "ROCm_RayTracing_Dev";
            this.ROCm_RayTracing_Dev.Size = new System.Drawing.Size(399, 24);
            this.ROCm_RayTracing_Dev.TabIndex = 36;
            this.ROCm_RayTracing_Dev.Text = "HIP SDK Ray Tracing Development";
            this.ROCm_RayTracing_Dev.UseVisualStyleBackColor = true;
            this.ROCm_RayTracing_Dev.CheckedChanged += new System.EventHandler(this.ROCm_RayTracing_Dev_CheckedChanged);
            // 
            // ROCm_RayTracing_RT
            // 
            this.ROCm_RayTracing_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_RayTracing_RT.Location = new System.Drawing.Point(6, 119);
            this.ROCm_RayTracing_RT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_RayTracing_RT.Name = "ROCm_RayTracing_RT";
            this.ROCm_RayTracing_RT.Size = new System.Drawing.Size(399, 24);
            this.ROCm_RayTracing_RT.TabIndex = 35;
            this.ROCm_RayTracing_RT.Text = "HIP SDK Ray Tracing Runtime";
            this.ROCm_RayTracing_RT.UseVisualStyleBackColor = true;
            this.ROCm_RayTracing_RT.CheckedChanged += new System.EventHandler(this.ROCm_RayTracing_RT_CheckedChanged);
            // 
            // ROCm_Libs_Dev
            // 
            this.ROCm_Libs_Dev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_Libs_Dev.Location = new System.Drawing.Point(6, 87);
            this.ROCm_Libs_Dev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_Libs_Dev.Name = "ROCm_Libs_Dev";
            this.ROCm_Libs_Dev.Size = new System.Drawing.Size(399, 24);
            this.ROCm_Libs_Dev.TabIndex = 34;
            this.ROCm_Libs_Dev.Text = "HIP SDK Libraries Development";
            this.ROCm_Libs_Dev.UseVisualStyleBackColor = true;
            this.ROCm_Libs_Dev.CheckedChanged += new System.EventHandler(this.ROCm_Libs_Dev_CheckedChanged);
            // 
            // ROCm_Libs_RT
            // 
            this.ROCm_Libs_RT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ROCm_Libs_RT.Location = new System.Drawing.Point(6, 55);
            this.ROCm_Libs_RT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ROCm_Libs_RT.Name = "ROCm_Libs_RT";
            this.ROCm_Libs_RT.Size = new System.Drawing.Size(399, 24);
            this.ROCm_Libs_RT.TabIndex = 33;
            this.ROCm_Libs_RT.Text = "HIP SDK Libraries Runtime";
            this.ROCm_Libs_RT.UseVisualStyleBackColor = true;
            this.ROCm_Libs_RT.CheckedChanged += new System.EventHandler(this.ROCm_Libs_RT_CheckedChanged);
            // 
            // isHIPSDKInstaller
            // 
            this.isHIPSDKInstaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isHIPSDKInstaller.Location = new System.Drawing.Point(6, 23);
            this.isHIPSDKInstaller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.isHIPSDKInstaller.Name = "isHIPSDKInstaller";
            this.isHIPSDKInstaller.Size = new System.Drawing.Size(399, 24);
            this.isHIPSDKInstaller.TabIndex = 32;
            this.isHIPSDKInstaller.Text = "Enable AMD HIP SDK for Windows Installation";
            this.isHIPSDKInstaller.UseVisualStyleBackColor = true;
            this.isHIPSDKInstaller.CheckedChanged += new System.EventHandler(this.isHIPSDKInstaller_CheckedChanged);
            // 
            // RadeonPanelUWPLogin
            // 
            this.RadeonPanelUWPLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonPanelUWPLogin.Location = new System.Drawing.Point(12, 87);
            this.RadeonPanelUWPLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonPanelUWPLogin.Name = "RadeonPanelUWPLogin";
            this.RadeonPanelUWPLogin.Size = new System.Drawing.Size(399, 24);
            this.RadeonPanelUWPLogin.TabIndex = 3;
            this.RadeonPanelUWPLogin.Text = "Launch Radeon Software when a user logs on";
            this.RadeonPanelUWPLogin.UseVisualStyleBackColor = true;
            // 
            // RadeonContextMode
            // 
            this.RadeonContextMode.BackColor = System.Drawing.SystemColors.Control;
            this.RadeonContextMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RadeonContextMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonContextMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RadeonContextMode.FormattingEnabled = true;
            this.RadeonContextMode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.RadeonContextMode.Items.AddRange(new object[] {
            "Standard Mode",
            "Legacy Mode",
            "Microsoft Store"});
            this.RadeonContextMode.Location = new System.Drawing.Point(283, 183);
            this.RadeonContextMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonContextMode.Name = "RadeonContextMode";
            this.RadeonContextMode.Size = new System.Drawing.Size(139, 23);
            this.RadeonContextMode.TabIndex = 7;
            // 
            // CrufLB
            // 
            this.CrufLB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrufLB.Location = new System.Drawing.Point(10, 279);
            this.CrufLB.Name = "CrufLB";
            this.CrufLB.Size = new System.Drawing.Size(122, 23);
            this.CrufLB.TabIndex = 0;
            this.CrufLB.Text = "Tweak Radeon Preset";
            this.CrufLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CustomRadeonPreset
            // 
            this.CustomRadeonPreset.BackColor = System.Drawing.SystemColors.Control;
            this.CustomRadeonPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomRadeonPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CustomRadeonPreset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CustomRadeonPreset.FormattingEnabled = true;
            this.CustomRadeonPreset.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CustomRadeonPreset.Items.AddRange(new object[] {
            "If available, enable all Radeon features",
            "If available, disable all Radeon features",
            "Customize Radeon features by user",
            "Ignore, use CalveNex defaults"});
            this.CustomRadeonPreset.Location = new System.Drawing.Point(138, 279);
            this.CustomRadeonPreset.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomRadeonPreset.Name = "CustomRadeonPreset";
            this.CustomRadeonPreset.Size = new System.Drawing.Size(283, 23);
            this.CustomRadeonPreset.TabIndex = 10;
            this.CustomRadeonPreset.SelectedIndexChanged += new System.EventHandler(this.CustomRadeonPreset_SelectedIndexChanged);
            // 
            // CRRadeonGP
            // 
            this.CRRadeonGP.Controls.Add(this.dvrPatcher);
            this.CRRadeonGP.Controls.Add(this.AMDRadeonHKSCHK);
            this.CRRadeonGP.Controls.Add(this.VideoUpscaleCHK);
            this.CRRadeonGP.Controls.Add(this.CheckAMDSoftwareUpdCHK);
            this.CRRadeonGP.Controls.Add(this.RadeonRSRCHK);
            this.CRRadeonGP.Controls.Add(this.VRTabCHK);
            this.CRRadeonGP.Controls.Add(this.AFMFCHK);
            this.CRRadeonGP.Controls.Add(this.OCTabCHK);
            this.CRRadeonGP.Controls.Add(this.RadeonChillCHK);
            this.CRRadeonGP.Controls.Add(this.SmartTabCHK);
            this.CRRadeonGP.Controls.Add(this.RadeonISCHK);
            this.CRRadeonGP.Controls.Add(this.AMDCRUCHK);
            this.CRRadeonGP.Controls.Add(this.RadeonESyncCHK);
            this.CRRadeonGP.Controls.Add(this.DisplaySpecsCHK);
            this.CRRadeonGP.Controls.Add(this.FrameRateCHK);
            this.CRRadeonGP.Controls.Add(this.DisplayColorEnhCHK);
            this.CRRadeonGP.Controls.Add(this.TessellCHK);
            this.CRRadeonGP.Controls.Add(this.DisplayColorSettingCHK);
            this.CRRadeonGP.Controls.Add(this.OGLTrpCHK);
            this.CRRadeonGP.Controls.Add(this.DisplayTabCHK);
            this.CRRadeonGP.Controls.Add(this.FreeSyncCHK);
            this.CRRadeonGP.Location = new System.Drawing.Point(6, 309);
            this.CRRadeonGP.Name = "CRRadeonGP";
            this.CRRadeonGP.Size = new System.Drawing.Size(416, 700);
            this.CRRadeonGP.TabIndex = 0;
            this.CRRadeonGP.TabStop = false;
            this.CRRadeonGP.Text = "Customize Radeon Features Options";
            // 
            // dvrPatcher
            // 
            this.dvrPatcher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dvrPatcher.Location = new System.Drawing.Point(6, 23);
            this.dvrPatcher.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dvrPatcher.Name = "dvrPatcher";
            this.dvrPatcher.Size = new System.Drawing.Size(399, 24);
            this.dvrPatcher.TabIndex = 11;
            this.dvrPatcher.Text = "Unlock Radeon ReLive (Record && Stream) Feature";
            this.dvrPatcher.UseVisualStyleBackColor = true;
            this.dvrPatcher.CheckedChanged += new System.EventHandler(this.dvrPatcher_CheckedChanged);
            // 
            // AMDRadeonHKSCHK
            // 
            this.AMDRadeonHKSCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDRadeonHKSCHK.Location = new System.Drawing.Point(6, 663);
            this.AMDRadeonHKSCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDRadeonHKSCHK.Name = "AMDRadeonHKSCHK";
            this.AMDRadeonHKSCHK.Size = new System.Drawing.Size(399, 24);
            this.AMDRadeonHKSCHK.TabIndex = 31;
            this.AMDRadeonHKSCHK.Text = "Disable AMD Radeon Hotkeys Feature";
            this.AMDRadeonHKSCHK.UseVisualStyleBackColor = true;
            // 
            // VideoUpscaleCHK
            // 
            this.VideoUpscaleCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VideoUpscaleCHK.Location = new System.Drawing.Point(6, 55);
            this.VideoUpscaleCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.VideoUpscaleCHK.Name = "VideoUpscaleCHK";
            this.VideoUpscaleCHK.Size = new System.Drawing.Size(399, 24);
            this.VideoUpscaleCHK.TabIndex = 12;
            this.VideoUpscaleCHK.Text = "Disable Video Upscale Feature";
            this.VideoUpscaleCHK.UseVisualStyleBackColor = true;
            // 
            // CheckAMDSoftwareUpdCHK
            // 
            this.CheckAMDSoftwareUpdCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckAMDSoftwareUpdCHK.Location = new System.Drawing.Point(6, 631);
            this.CheckAMDSoftwareUpdCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CheckAMDSoftwareUpdCHK.Name = "CheckAMDSoftwareUpdCHK";
            this.CheckAMDSoftwareUpdCHK.Size = new System.Drawing.Size(399, 24);
            this.CheckAMDSoftwareUpdCHK.TabIndex = 30;
            this.CheckAMDSoftwareUpdCHK.Text = "Disable Check for AMD Software Updates Feature";
            this.CheckAMDSoftwareUpdCHK.UseVisualStyleBackColor = true;
            this.CheckAMDSoftwareUpdCHK.CheckedChanged += new System.EventHandler(this.CheckAMDSoftwareUpdCHK_CheckedChanged);
            // 
            // RadeonRSRCHK
            // 
            this.RadeonRSRCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonRSRCHK.Location = new System.Drawing.Point(6, 87);
            this.RadeonRSRCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonRSRCHK.Name = "RadeonRSRCHK";
            this.RadeonRSRCHK.Size = new System.Drawing.Size(399, 24);
            this.RadeonRSRCHK.TabIndex = 13;
            this.RadeonRSRCHK.Text = "Disable AMD Radeon Super Resolution Feature";
            this.RadeonRSRCHK.UseVisualStyleBackColor = true;
            // 
            // VRTabCHK
            // 
            this.VRTabCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VRTabCHK.Location = new System.Drawing.Point(6, 599);
            this.VRTabCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.VRTabCHK.Name = "VRTabCHK";
            this.VRTabCHK.Size = new System.Drawing.Size(399, 24);
            this.VRTabCHK.TabIndex = 29;
            this.VRTabCHK.Text = "Disable VR Streaming Feature";
            this.VRTabCHK.UseVisualStyleBackColor = true;
            // 
            // AFMFCHK
            // 
            this.AFMFCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AFMFCHK.Location = new System.Drawing.Point(6, 119);
            this.AFMFCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AFMFCHK.Name = "AFMFCHK";
            this.AFMFCHK.Size = new System.Drawing.Size(399, 24);
            this.AFMFCHK.TabIndex = 14;
            this.AFMFCHK.Text = "Disable AMD Fluid Motion Frames Feature";
            this.AFMFCHK.UseVisualStyleBackColor = true;
            this.AFMFCHK.CheckedChanged += new System.EventHandler(this.AFMFCHK_CheckedChanged);
            // 
            // OCTabCHK
            // 
            this.OCTabCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OCTabCHK.Location = new System.Drawing.Point(6, 567);
            this.OCTabCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OCTabCHK.Name = "OCTabCHK";
            this.OCTabCHK.Size = new System.Drawing.Size(399, 24);
            this.OCTabCHK.TabIndex = 28;
            this.OCTabCHK.Text = "Disable Tuning Tab and Radeon Wattman";
            this.OCTabCHK.UseVisualStyleBackColor = true;
            this.OCTabCHK.CheckedChanged += new System.EventHandler(this.OCTabCHK_CheckedChanged);
            // 
            // RadeonChillCHK
            // 
            this.RadeonChillCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonChillCHK.Location = new System.Drawing.Point(6, 151);
            this.RadeonChillCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonChillCHK.Name = "RadeonChillCHK";
            this.RadeonChillCHK.Size = new System.Drawing.Size(399, 24);
            this.RadeonChillCHK.TabIndex = 15;
        }
    }
}
