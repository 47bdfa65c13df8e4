/*
 * Configures the look, placement, text, items and event handlers of the setup form's Home tab
 * controls and nests them into their group boxes.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;
using System.Security.Policy;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing;
using System.IO.Compression;
using System.Net.NetworkInformation;
using Microsoft.Win32.SafeHandles;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// Assigns properties without creating any control, so every field used here must already
        /// be instantiated before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetupControl));
            this.AMDPreviewDrivers2.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.AMDPreviewDrivers2.FlatAppearance.MouseOverBackColor = Color.Green;
            this.AMDPreviewDrivers2.FlatStyle = FlatStyle.Flat;
            this.AMDPreviewDrivers2.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.AMDPreviewDrivers2.Location = new Point(348, 296);
            this.AMDPreviewDrivers2.Margin = new Padding(3, 4, 3, 4);
            this.AMDPreviewDrivers2.Name = "AMDPreviewDrivers2";
            this.AMDPreviewDrivers2.Size = new Size(74, 25);
            this.AMDPreviewDrivers2.TabIndex = 14;
            this.AMDPreviewDrivers2.Text = "Combined";
            this.AMDPreviewDrivers2.UseVisualStyleBackColor = true;
            this.AMDPreviewDrivers2.Click += new EventHandler(this.AMDPreviewDrivers2_Click);

            this.InfFilesListValue2.BackColor = SystemColors.Control;
            this.InfFilesListValue2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InfFilesListValue2.FlatStyle = FlatStyle.Flat;
            this.InfFilesListValue2.ForeColor = Color.DarkGreen;
            this.InfFilesListValue2.FormattingEnabled = true;
            this.InfFilesListValue2.ImeMode = ImeMode.Disable;
            this.InfFilesListValue2.Location = new Point(283, 116);
            this.InfFilesListValue2.Margin = new Padding(3, 4, 3, 4);
            this.InfFilesListValue2.Name = "InfFilesListValue2";
            this.InfFilesListValue2.Size = new Size(139, 23);
            this.InfFilesListValue2.TabIndex = 4;
            this.InfFilesListValue2.SelectedIndexChanged += new EventHandler(this.InfFilesListValue2_SelectedIndexChanged);

            this.CCCListFolder2.BackColor = SystemColors.Control;
            this.CCCListFolder2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CCCListFolder2.FlatStyle = FlatStyle.Flat;
            this.CCCListFolder2.ForeColor = Color.DarkGreen;
            this.CCCListFolder2.FormattingEnabled = true;
            this.CCCListFolder2.ImeMode = ImeMode.Disable;
            this.CCCListFolder2.Location = new Point(283, 232);
            this.CCCListFolder2.Margin = new Padding(3, 4, 3, 4);
            this.CCCListFolder2.Name = "CCCListFolder2";
            this.CCCListFolder2.Size = new Size(139, 23);
            this.CCCListFolder2.TabIndex = 11;
            this.CCCListFolder2.SelectedIndexChanged += new EventHandler(this.CCCListFolder2_SelectedIndexChanged);

            this.CCCReferPath2.BackColor = SystemColors.ControlLight;
            this.CCCReferPath2.BorderStyle = BorderStyle.None;
            this.CCCReferPath2.ForeColor = Color.Black;
            this.CCCReferPath2.ImeMode = ImeMode.Disable;
            this.CCCReferPath2.Location = new Point(283, 205);
            this.CCCReferPath2.Margin = new Padding(3, 4, 3, 4);
            this.CCCReferPath2.Name = "CCCReferPath2";
            this.CCCReferPath2.ReadOnly = true;
            this.CCCReferPath2.Size = new Size(139, 16);
            this.CCCReferPath2.TabIndex = 10;
            this.CCCReferPath2.TabStop = false;
            this.CCCReferPath2.Text = "File not found";
            this.CCCReferPath2.TextAlign = HorizontalAlignment.Center;

            this.DRP2.Location = new Point(10, 205);
            this.DRP2.Name = "DRP2";
            this.DRP2.Size = new Size(267, 16);
            this.DRP2.TabIndex = 0;
            this.DRP2.Text = "Radeon UI Control Panel Path (Combined)";
            this.DRP2.TextAlign = ContentAlignment.MiddleLeft;

            this.DriverPackageINFFile2.BackColor = SystemColors.ControlLight;
            this.DriverPackageINFFile2.BorderStyle = BorderStyle.None;
            this.DriverPackageINFFile2.ImeMode = ImeMode.Disable;
            this.DriverPackageINFFile2.Location = new Point(13, 245);
            this.DriverPackageINFFile2.Margin = new Padding(3, 4, 3, 4);
            this.DriverPackageINFFile2.Name = "DriverPackageINFFile2";
            this.DriverPackageINFFile2.ReadOnly = true;
            this.DriverPackageINFFile2.Size = new Size(103, 16);
            this.DriverPackageINFFile2.TabIndex = 5;
            this.DriverPackageINFFile2.TabStop = false;
            this.DriverPackageINFFile2.Text = "File not found";
            this.DriverPackageINFFile2.TextAlign = HorizontalAlignment.Center;

            this.DPK2.Location = new Point(10, 116);
            this.DPK2.Name = "DPK2";
            this.DPK2.Size = new Size(267, 23);
            this.DPK2.TabIndex = 0;
            this.DPK2.Text = "Combined Basic Display Driver File";
            this.DPK2.TextAlign = ContentAlignment.MiddleLeft;

            this.RSAVERLb2.Location = new Point(10, 58);
            this.RSAVERLb2.Name = "RSAVERLb2";
            this.RSAVERLb2.Size = new Size(267, 16);
            this.RSAVERLb2.TabIndex = 0;
            this.RSAVERLb2.Text = "Combined Basic Display Driver Version";
            this.RSAVERLb2.TextAlign = ContentAlignment.MiddleLeft;

            this.WindowsDisplay2.BackColor = SystemColors.ControlLight;
            this.WindowsDisplay2.BorderStyle = BorderStyle.None;
            this.WindowsDisplay2.ImeMode = ImeMode.Disable;
            this.WindowsDisplay2.Location = new Point(283, 58);
            this.WindowsDisplay2.Margin = new Padding(3, 4, 3, 4);
            this.WindowsDisplay2.Name = "WindowsDisplay2";
            this.WindowsDisplay2.ReadOnly = true;
            this.WindowsDisplay2.Size = new Size(139, 16);
            this.WindowsDisplay2.TabIndex = 1;
            this.WindowsDisplay2.TabStop = false;
            this.WindowsDisplay2.Text = "Unknown Version";
            this.WindowsDisplay2.TextAlign = HorizontalAlignment.Center;

            this.DelBtn.Cursor = Cursors.Default;
            this.DelBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.DelBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.DelBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.DelBtn.FlatStyle = FlatStyle.Flat;
            this.DelBtn.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DelBtn.Location = new Point(237, 174);
            this.DelBtn.Margin = new Padding(3, 4, 3, 4);
            this.DelBtn.Name = "DelBtn";
            this.DelBtn.Size = new Size(40, 23);
            this.DelBtn.TabIndex = 8;
            this.DelBtn.TabStop = false;
            this.DelBtn.Text = "Del";
            this.DelBtn.UseVisualStyleBackColor = true;
            this.DelBtn.Click += new EventHandler(this.DelBtn_Click);

            this.AMDPreviewDrivers.Cursor = Cursors.Default;
            this.AMDPreviewDrivers.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.AMDPreviewDrivers.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.AMDPreviewDrivers.FlatAppearance.MouseOverBackColor = Color.Green;
            this.AMDPreviewDrivers.FlatStyle = FlatStyle.Flat;
            this.AMDPreviewDrivers.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.AMDPreviewDrivers.Location = new Point(283, 296);
            this.AMDPreviewDrivers.Margin = new Padding(3, 4, 3, 4);
            this.AMDPreviewDrivers.Name = "AMDPreviewDrivers";
            this.AMDPreviewDrivers.Size = new Size(59, 25);
            this.AMDPreviewDrivers.TabIndex = 13;
            this.AMDPreviewDrivers.Text = "Primary";
            this.AMDPreviewDrivers.UseVisualStyleBackColor = true;
            this.AMDPreviewDrivers.Click += new EventHandler(this.AMDPreviewDrivers_Click);

            this.AutoSC.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.AutoSC.Location = new Point(10, 263);
            this.AutoSC.Name = "AutoSC";
            this.AutoSC.Size = new Size(267, 23);
            this.AutoSC.TabIndex = 0;
            this.AutoSC.Text = "Scan for Compatible Graphics Drivers";
            this.AutoSC.TextAlign = ContentAlignment.MiddleLeft;

            this.InfFilesListValue.BackColor = SystemColors.Control;
            this.InfFilesListValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InfFilesListValue.FlatStyle = FlatStyle.Flat;
            this.InfFilesListValue.ForeColor = Color.DarkGreen;
            this.InfFilesListValue.FormattingEnabled = true;
            this.InfFilesListValue.ImeMode = ImeMode.Disable;
            this.InfFilesListValue.Location = new Point(283, 85);
            this.InfFilesListValue.Margin = new Padding(3, 4, 3, 4);
            this.InfFilesListValue.Name = "InfFilesListValue";
            this.InfFilesListValue.Size = new Size(139, 23);
            this.InfFilesListValue.TabIndex = 2;
            this.InfFilesListValue.SelectedIndexChanged += new EventHandler(this.InfFilesList_SelectedIndexChanged);

            this.AutoSearch.Cursor = Cursors.Default;
            this.AutoSearch.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.AutoSearch.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.AutoSearch.FlatAppearance.MouseOverBackColor = Color.Green;
            this.AutoSearch.FlatStyle = FlatStyle.Flat;
            this.AutoSearch.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.AutoSearch.ForeColor = SystemColors.ControlText;
            this.AutoSearch.Location = new Point(283, 263);
            this.AutoSearch.Margin = new Padding(3, 4, 3, 4);
            this.AutoSearch.Name = "AutoSearch";
            this.AutoSearch.Size = new Size(139, 23);
            this.AutoSearch.TabIndex = 12;
            this.AutoSearch.Text = "Start Now";
            this.AutoSearch.UseVisualStyleBackColor = true;
            this.AutoSearch.Click += new EventHandler(this.AutoSearch_Click);

            this.CCCListFolder.BackColor = SystemColors.Control;
            this.CCCListFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CCCListFolder.FlatStyle = FlatStyle.Flat;
            this.CCCListFolder.ForeColor = Color.DarkGreen;
            this.CCCListFolder.FormattingEnabled = true;
            this.CCCListFolder.ImeMode = ImeMode.Disable;
            this.CCCListFolder.Location = new Point(283, 174);
            this.CCCListFolder.Margin = new Padding(3, 4, 3, 4);
            this.CCCListFolder.Name = "CCCListFolder";
            this.CCCListFolder.Size = new Size(139, 23);
            this.CCCListFolder.TabIndex = 7;
            this.CCCListFolder.SelectedIndexChanged += new EventHandler(this.InfPathList_SelectedIndexChanged);

            this.CCCReferPath.BackColor = SystemColors.ControlLight;
            this.CCCReferPath.BorderStyle = BorderStyle.None;
            this.CCCReferPath.ForeColor = Color.Black;
            this.CCCReferPath.ImeMode = ImeMode.Disable;
            this.CCCReferPath.Location = new Point(283, 147);
            this.CCCReferPath.Margin = new Padding(3, 4, 3, 4);
            this.CCCReferPath.Name = "CCCReferPath";
            this.CCCReferPath.ReadOnly = true;
            this.CCCReferPath.Size = new Size(139, 16);
            this.CCCReferPath.TabIndex = 6;
            this.CCCReferPath.TabStop = false;
            this.CCCReferPath.Text = "File not found";
            this.CCCReferPath.TextAlign = HorizontalAlignment.Center;
            this.CCCReferPath.TextChanged += new EventHandler(this.CCCReferPath_TextChanged);
            this.CCCReferPath.MouseMove += new MouseEventHandler(this.INFPath_TextChanged);

            this.DRP.Location = new Point(10, 147);
            this.DRP.Name = "DRP";
            this.DRP.Size = new Size(267, 16);
            this.DRP.TabIndex = 0;
            this.DRP.Text = "Radeon UI Control Panel Path (Primary)";
            this.DRP.TextAlign = ContentAlignment.MiddleLeft;
            this.DriverPackageINFFile.BackColor = SystemColors.ControlLight;
            this.DriverPackageINFFile.BorderStyle = BorderStyle.None;
            this.DriverPackageINFFile.ImeMode = ImeMode.Disable;
            this.DriverPackageINFFile.Location = new Point(12, 225);
            this.DriverPackageINFFile.Margin = new Padding(3, 4, 3, 4);
            this.DriverPackageINFFile.Name = "DriverPackageINFFile";
            this.DriverPackageINFFile.ReadOnly = true;
            this.DriverPackageINFFile.Size = new Size(104, 16);
            this.DriverPackageINFFile.TabIndex = 3;
            this.DriverPackageINFFile.TabStop = false;
            this.DriverPackageINFFile.Text = "File not found";
            this.DriverPackageINFFile.TextAlign = HorizontalAlignment.Center;
            this.DriverPackageINFFile.TextChanged += new EventHandler(this.DriverPackageINFFile_TextChanged);

            this.DPK.Location = new Point(10, 85);
            this.DPK.Name = "DPK";
            this.DPK.Size = new Size(267, 23);
            this.DPK.TabIndex = 0;
            this.DPK.Text = "Primary Basic Display Driver File";
            this.DPK.TextAlign = ContentAlignment.MiddleLeft;

            this.RSAVERLb.Location = new Point(10, 29);
            this.RSAVERLb.Name = "RSAVERLb";
            this.RSAVERLb.Size = new Size(267, 16);
            this.RSAVERLb.TabIndex = 0;
            this.RSAVERLb.Text = "Primary Basic Display Driver Version";
            this.RSAVERLb.TextAlign = ContentAlignment.MiddleLeft;

            this.deviceList.BackColor = SystemColors.Control;
            this.deviceList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.deviceList.FlatStyle = FlatStyle.Flat;
            this.deviceList.ForeColor = SystemColors.WindowText;
            this.deviceList.FormattingEnabled = true;
            this.deviceList.ImeMode = ImeMode.Disable;
            this.deviceList.Location = new Point(89, 276);
            this.deviceList.Margin = new Padding(3, 4, 3, 4);
            this.deviceList.Name = "deviceList";
            this.deviceList.Size = new Size(333, 23);
            this.deviceList.TabIndex = 5;
            this.deviceList.SelectedIndexChanged += new EventHandler(this.deviceList_SelectedIndexChanged);

            this.InstallationType.BackColor = SystemColors.Control;
            this.InstallationType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.InstallationType.FlatStyle = FlatStyle.Flat;
            this.InstallationType.ForeColor = SystemColors.WindowText;
            this.InstallationType.FormattingEnabled = true;
            this.InstallationType.ImeMode = ImeMode.Disable;
            this.InstallationType.Items.AddRange(new object[]
            {
                "AMD Software: Adrenalin Edition",
                "AMD Software: PRO Edition"
            });
            this.InstallationType.Location = new Point(206, 247);
            this.InstallationType.Margin = new Padding(3, 4, 3, 4);
            this.InstallationType.Name = "InstallationType";
            this.InstallationType.Size = new Size(216, 23);
            this.InstallationType.TabIndex = 8;
            this.InstallationType.SelectedIndexChanged += new EventHandler(this.InstallationType_SelectedIndexChanged);

            this.InstaTypeLab.Location = new Point(10, 247);
            this.InstaTypeLab.Name = "InstaTypeLab";
            this.InstaTypeLab.Size = new Size(190, 24);
            this.InstaTypeLab.TabIndex = 0;
            this.InstaTypeLab.Text = "AMD Software Installer Edition";
            this.InstaTypeLab.TextAlign = ContentAlignment.MiddleLeft;

            this.CNCbranch.FlatStyle = FlatStyle.Flat;
            this.CNCbranch.Location = new Point(12, 23);
            this.CNCbranch.Margin = new Padding(3, 4, 3, 4);
            this.CNCbranch.Name = "CNCbranch";
            this.CNCbranch.Size = new Size(265, 24);
            this.CNCbranch.TabIndex = 1;
            this.CNCbranch.Text = "Catalyst Control Centre";
            this.CNCbranch.UseVisualStyleBackColor = true;
            this.CNCbranch.CheckedChanged += new EventHandler(this.CNCbranch_CheckedChanged);

            this.CIMPacked.FlatStyle = FlatStyle.Flat;
            this.CIMPacked.Location = new Point(12, 55);
            this.CIMPacked.Margin = new Padding(3, 4, 3, 4);
            this.CIMPacked.Name = "CIMPacked";
            this.CIMPacked.Size = new Size(265, 24);
            this.CIMPacked.TabIndex = 2;
            this.CIMPacked.Text = "Unpack CIM Package";
            this.CIMPacked.UseVisualStyleBackColor = true;

            this.LedUSBApp.FlatStyle = FlatStyle.Flat;
            this.LedUSBApp.Location = new Point(12, 215);
            this.LedUSBApp.Margin = new Padding(3, 4, 3, 4);
            this.LedUSBApp.Name = "LedUSBApp";
            this.LedUSBApp.Size = new Size(265, 24);
            this.LedUSBApp.TabIndex = 7;
            this.LedUSBApp.Text = "AMD Radeon USB LED Application";
            this.LedUSBApp.UseVisualStyleBackColor = true;
            this.LedUSBApp.CheckedChanged += new EventHandler(this.LedUSBApp_CheckedChanged);

            this.UserApps.FlatStyle = FlatStyle.Flat;
            this.UserApps.Location = new Point(12, 183);
            this.UserApps.Margin = new Padding(3, 4, 3, 4);
            this.UserApps.Name = "UserApps";
            this.UserApps.Size = new Size(265, 24);
            this.UserApps.TabIndex = 6;
            this.UserApps.Text = "AMD User Experience Program";
            this.UserApps.UseVisualStyleBackColor = true;
            this.UserApps.CheckedChanged += new EventHandler(this.UserApps_CheckedChanged);

            this.RMSDK.FlatStyle = FlatStyle.Flat;
            this.RMSDK.Location = new Point(12, 151);
            this.RMSDK.Margin = new Padding(3, 4, 3, 4);
            this.RMSDK.Name = "RMSDK";
            this.RMSDK.Size = new Size(265, 24);
            this.RMSDK.TabIndex = 5;
            this.RMSDK.Text = "AMD Ryzen Master SDK";
            this.RMSDK.UseVisualStyleBackColor = true;
            this.RMSDK.CheckedChanged += new EventHandler(this.RMSDK_CheckedChanged);

            this.SetupTab.Controls.Add(this.HomeTab);
            this.SetupTab.Controls.Add(this.AppTab);
            this.SetupTab.Controls.Add(this.MainTab);
            this.SetupTab.Controls.Add(this.AdvTab);
            this.SetupTab.Controls.Add(this.sctab);
            this.SetupTab.Controls.Add(this.InfoTab);
            this.SetupTab.Location = new Point(3, 2);
            this.SetupTab.Name = "SetupTab";
            this.SetupTab.SelectedIndex = 0;
            this.SetupTab.Size = new Size(467, 512);
            this.SetupTab.TabIndex = 0;

            this.HomeTab.AutoScroll = true;
            this.HomeTab.Controls.Add(this.InstallOptGP);
            this.HomeTab.Controls.Add(this.StartTutorial);
            this.HomeTab.Controls.Add(this.abtGB);
            this.HomeTab.Controls.Add(this.UWPGP);
            this.HomeTab.Location = new Point(4, 24);
            this.HomeTab.Name = "HomeTab";
            this.HomeTab.Size = new Size(459, 484);
            this.HomeTab.TabIndex = 6;
            this.HomeTab.Text = "Home";
            this.HomeTab.UseVisualStyleBackColor = true;

            this.InstallOptGP.Controls.Add(this.BeamBox);
            this.InstallOptGP.Controls.Add(this.FixedIBeamLbn);
            this.InstallOptGP.Controls.Add(this.UninstallAMDRadeonProvideDefender);
            this.InstallOptGP.Controls.Add(this.InstallAMDRadeonProvideDefender);
            this.InstallOptGP.Controls.Add(this.AMDHIPModeOnly);
            this.InstallOptGP.Controls.Add(this.OSLb);
            this.InstallOptGP.Controls.Add(this.OSInfoBox);
            this.InstallOptGP.Controls.Add(this.CleanUI);
            this.InstallOptGP.Controls.Add(this.UseAMDBuilt);
            this.InstallOptGP.Controls.Add(this.FactoryReset);
            this.InstallOptGP.Controls.Add(this.AutoProfile);
            this.InstallOptGP.Controls.Add(this.PrfApply);
            this.InstallOptGP.Controls.Add(this.ProfileLb);
            this.InstallOptGP.Controls.Add(this.SelectProfile);
            this.InstallOptGP.FlatStyle = FlatStyle.Flat;
            this.InstallOptGP.Location = new Point(3, 350);
            this.InstallOptGP.Name = "InstallOptGP";
            this.InstallOptGP.Size = new Size(428, 238);
            this.InstallOptGP.TabIndex = 0;
            this.InstallOptGP.TabStop = false;
            this.InstallOptGP.Text = "Installation Options";

            this.BeamBox.BackColor = SystemColors.Control;
            this.BeamBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.BeamBox.FlatStyle = FlatStyle.Flat;
            this.BeamBox.Font = new Font("Segoe UI", 8.25f);
            this.BeamBox.FormattingEnabled = true;
            this.BeamBox.Items.AddRange(new object[]
            {
                "Default",
                "Beam(R)",
                "Beam(I)",
                "Beam(IL)",
                "Beam(IM)",
                "Beam(L)",
                "Beam(M)",
                "Beam(RL)",
                "Beam(RM)"
            });
            this.BeamBox.Location = new Point(348, 202);
            this.BeamBox.Name = "BeamBox";
            this.BeamBox.Size = new Size(74, 21);
            this.BeamBox.TabIndex = 10;

            this.FixedIBeamLbn.Location = new Point(6, 202);
            this.FixedIBeamLbn.Name = "FixedIBeamLbn";
            this.FixedIBeamLbn.Size = new Size(336, 24);
            this.FixedIBeamLbn.TabIndex = 0;
            this.FixedIBeamLbn.Text = "Fixed Mouse Cursor Disappears When Hover Over Text";
            this.FixedIBeamLbn.TextAlign = ContentAlignment.MiddleLeft;

            this.UninstallAMDRadeonProvideDefender.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.UninstallAMDRadeonProvideDefender.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.UninstallAMDRadeonProvideDefender.FlatAppearance.MouseOverBackColor = Color.Green;
            this.UninstallAMDRadeonProvideDefender.FlatStyle = FlatStyle.Flat;
            this.UninstallAMDRadeonProvideDefender.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.UninstallAMDRadeonProvideDefender.Location = new Point(348, 172);
            this.UninstallAMDRadeonProvideDefender.Name = "UninstallAMDRadeonProvideDefender";
            this.UninstallAMDRadeonProvideDefender.Size = new Size(74, 23);
            this.UninstallAMDRadeonProvideDefender.TabIndex = 9;
            this.UninstallAMDRadeonProvideDefender.Text = "Uninstall";
            this.UninstallAMDRadeonProvideDefender.UseVisualStyleBackColor = true;
            this.UninstallAMDRadeonProvideDefender.Click += new EventHandler(this.UninstallAMDRadeonProvideDefender_Click);

            this.InstallAMDRadeonProvideDefender.FlatStyle = FlatStyle.Flat;
            this.InstallAMDRadeonProvideDefender.Location = new Point(6, 172);
            this.InstallAMDRadeonProvideDefender.Margin = new Padding(3, 4, 3, 4);
            this.InstallAMDRadeonProvideDefender.Name = "InstallAMDRadeonProvideDefender";
            this.InstallAMDRadeonProvideDefender.Size = new Size(336, 24);
            this.InstallAMDRadeonProvideDefender.TabIndex = 8;
            this.InstallAMDRadeonProvideDefender.Text = "AMD Software: Adrenalin Edition Provide Defender";
            this.InstallAMDRadeonProvideDefender.UseVisualStyleBackColor = true;

            this.AMDHIPModeOnly.FlatStyle = FlatStyle.Flat;
            this.AMDHIPModeOnly.Location = new Point(6, 142);
            this.AMDHIPModeOnly.Margin = new Padding(3, 4, 3, 4);
            this.AMDHIPModeOnly.Name = "AMDHIPModeOnly";
            this.AMDHIPModeOnly.Size = new Size(295, 24);
            this.AMDHIPModeOnly.TabIndex = 7;
            this.AMDHIPModeOnly.Text = "AMD HIP SDK for Windows Only";
            this.AMDHIPModeOnly.UseVisualStyleBackColor = true;

            this.OSLb.Location = new Point(6, 52);
            this.OSLb.Name = "OSLb";
            this.OSLb.Size = new Size(102, 23);
            this.OSLb.TabIndex = 0;
            this.OSLb.Text = "OS Version";
            this.OSLb.TextAlign = ContentAlignment.MiddleLeft;

            this.OSInfoBox.BackColor = SystemColors.Control;
            this.OSInfoBox.BorderStyle = BorderStyle.FixedSingle;
            this.OSInfoBox.ImeMode = ImeMode.Disable;
            this.OSInfoBox.Location = new Point(110, 52);
            this.OSInfoBox.Name = "OSInfoBox";
            this.OSInfoBox.ReadOnly = true;
            this.OSInfoBox.Size = new Size(232, 23);
            this.OSInfoBox.TabIndex = 0;
            this.OSInfoBox.TabStop = false;
            this.OSInfoBox.Text = "Windows OS";
            this.OSInfoBox.TextAlign = HorizontalAlignment.Center;

            this.CleanUI.FlatStyle = FlatStyle.Flat;
            this.CleanUI.Location = new Point(6, 112);
            this.CleanUI.Margin = new Padding(3, 4, 3, 4);
            this.CleanUI.Name = "CleanUI";
            this.CleanUI.Size = new Size(190, 24);
            this.CleanUI.TabIndex = 4;
            this.CleanUI.Text = "Clean Radeon Panel Install";
            this.CleanUI.UseVisualStyleBackColor = true;
            this.CleanUI.CheckedChanged += new EventHandler(this.CleanUI_CheckedChanged);

            this.UseAMDBuilt.FlatStyle = FlatStyle.Flat;
            this.UseAMDBuilt.Location = new Point(202, 112);
            this.UseAMDBuilt.Margin = new Padding(3, 4, 3, 4);
            this.UseAMDBuilt.Name = "UseAMDBuilt";
            this.UseAMDBuilt.Size = new Size(220, 24);
            this.UseAMDBuilt.TabIndex = 6;
            this.UseAMDBuilt.Text = "Built-in AMD Installer (Default)";
            this.UseAMDBuilt.UseVisualStyleBackColor = true;
            this.UseAMDBuilt.CheckedChanged += new EventHandler(this.UseAMDBuilt_CheckedChanged);

            this.FactoryReset.FlatStyle = FlatStyle.Flat;
            this.FactoryReset.Location = new Point(6, 82);
            this.FactoryReset.Margin = new Padding(3, 4, 3, 4);
            this.FactoryReset.Name = "FactoryReset";
            this.FactoryReset.Size = new Size(190, 24);
            this.FactoryReset.TabIndex = 3;
            this.FactoryReset.Text = "Factory Reset (Recommend)";
            this.FactoryReset.UseVisualStyleBackColor = true;
            this.FactoryReset.CheckedChanged += new EventHandler(this.FactoryReset_CheckedChanged);

            this.AutoProfile.FlatStyle = FlatStyle.Flat;
            this.AutoProfile.Location = new Point(202, 82);
            this.AutoProfile.Margin = new Padding(3, 4, 3, 4);
            this.AutoProfile.Name = "AutoProfile";
            this.AutoProfile.Size = new Size(220, 24);
            this.AutoProfile.TabIndex = 5;
            this.AutoProfile.Text = "Apply Installation Profile at Startup";
            this.AutoProfile.UseVisualStyleBackColor = true;
            this.AutoProfile.CheckedChanged += new EventHandler(this.AutoProfile_CheckedChanged);

            this.PrfApply.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.PrfApply.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.PrfApply.FlatAppearance.MouseOverBackColor = Color.Green;
            this.PrfApply.FlatStyle = FlatStyle.Flat;
            this.PrfApply.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.PrfApply.Location = new Point(348, 22);
            this.PrfApply.Name = "PrfApply";
            this.PrfApply.Size = new Size(74, 23);
            this.PrfApply.TabIndex = 2;
            this.PrfApply.Text = "Apply";
            this.PrfApply.UseVisualStyleBackColor = true;
            this.PrfApply.Click += new EventHandler(this.PrfApply_Click);

            this.ProfileLb.Location = new Point(6, 22);
            this.ProfileLb.Name = "ProfileLb";
            this.ProfileLb.Size = new Size(102, 23);
            this.ProfileLb.TabIndex = 0;
            this.ProfileLb.Text = "Install Profile";
            this.ProfileLb.TextAlign = ContentAlignment.MiddleLeft;

            this.SelectProfile.BackColor = SystemColors.Control;
            this.SelectProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SelectProfile.FlatStyle = FlatStyle.Flat;
            this.SelectProfile.FormattingEnabled = true;
            this.SelectProfile.Items.AddRange(new object[]
            {
                "[W11] Full Install - DCH",
                "[W11] Full Install - UWP",
                "[W10] Full Install - DCH",
                "[W10] Full Install - UWP",
                "[W10] Full Install (RDNA2) - DCH",
                "[W10] Full Install (RDNA2) - UWP",
                "[W11] Full Install with HIP - DCH",
                "[W11] Full Install with HIP - UWP",
                "[W10] Full Install with HIP - DCH",
                "[W10] Full Install with HIP - UWP",
                "[W10] Full Install with HIP (RDNA2) - DCH",
                "[W10] Full Install with HIP (RDNA2) - UWP",
                "[W11] Standard Install - DCH",
                "[W11] Standard Install - UWP",
                "[W10] Standard Install - DCH",
                "[W10] Standard Install - UWP",
                "[W10] Standard Install (RDNA2) - DCH",
                "[W10] Standard Install (RDNA2) - UWP",
                "[W11] Standard Install with HIP - DCH",
                "[W11] Standard Install with HIP - UWP",
                "[W10] Standard Install with HIP - DCH",
                "[W10] Standard Install with HIP - UWP",
                "[W10] Standard Install with HIP (RDNA2) - DCH",
                "[W10] Standard Install with HIP (RDNA2) - UWP",
                "[W11] Light Install - DCH",
                "[W11] Light Install - UWP",
                "[W10] Light Install - DCH",
                "[W10] Light Install - UWP",
                "[W10] Light Install (RDNA2) - DCH",
                "[W10] Light Install (RDNA2) - UWP",
                "[W11] Light Install with HIP - DCH",
                "[W11] Light Install with HIP - UWP",
                "[W10] Light Install with HIP - DCH",
                "[W10] Light Install with HIP - UWP",
                "[W10] Light Install with HIP (RDNA2) - DCH",
                "[W10] Light Install with HIP (RDNA2) - UWP",
                "[W11] Little Install - DCH",
                "[W11] Little Install - UWP",
                "[W10] Little Install - DCH",
                "[W10] Little Install - UWP",
                "[W10] Little Install (RDNA2) - DCH",
                "[W10] Little Install (RDNA2) - UWP",
                "[W11] Little Install with HIP - DCH",
                "[W11] Little Install with HIP - UWP",
                "[W10] Little Install with HIP - DCH",
                "[W10] Little Install with HIP - UWP",
                "[W10] Little Install with HIP (RDNA2) - DCH",
                "[W10] Little Install with HIP (RDNA2) - UWP",
                "[W11] Slimer Install - DCH",
                "[W11] Slimer Install - UWP",
                "[W10] Slimer Install - DCH",
                "[W10] Slimer Install - UWP",
                "[W10] Slimer Install (RDNA2) - DCH",
                "[W10] Slimer Install (RDNA2) - UWP",
                "[W11] Slimer Install with HIP - DCH",
                "[W11] Slimer Install with HIP - UWP",
                "[W10] Slimer Install with HIP - DCH",
                "[W10] Slimer Install with HIP - UWP",
                "[W10] Slimer Install with HIP (RDNA2) - DCH",
                "[W10] Slimer Install with HIP (RDNA2) - UWP",
                "[W11] Mini Install - DCH",
                "[W10] Mini Install - DCH",
                "[W10] Mini Install (RDNA2) - DCH",
                "[W11] Mini Install with HIP - DCH",
                "[W10] Mini Install with HIP - DCH",
                "[W10] Mini Install with HIP (RDNA2) - DCH",
                "[OS] Lite Install - DCH",
                "[W11] Radeon Control Only",
                "[W10] Radeon Control Only",
                "[W11] Radeon Control Only (UWP)",
                "[W10] Radeon Control Only (UWP)",
                "[W11] Little Radeon Control Only",
                "[W10] Little Radeon Control Only",
                "[W11] Little Radeon Control Only (UWP)",
                "[W10] Little Radeon Control Only (UWP)",
                "[W11] Mini Radeon Control Only",
                "[W10] Mini Radeon Control Only",
                "[W11] Mini Radeon Control Only (UWP)",
                "[W10] Mini Radeon Control Only (UWP)"
            });
            this.SelectProfile.Location = new Point(110, 22);
            this.SelectProfile.Name = "SelectProfile";
            this.SelectProfile.Size = new Size(232, 23);
            this.SelectProfile.TabIndex = 1;
            this.SelectProfile.SelectedIndexChanged += new EventHandler(this.SelectProfile_SelectedIndexChanged);

            this.StartTutorial.BackColor = Color.Transparent;
            this.StartTutorial.Controls.Add(this.HidePackageBox);
            this.StartTutorial.Controls.Add(this.RadeonItemsPackage);
            this.StartTutorial.Controls.Add(this.DelCMD);
            this.StartTutorial.Controls.Add(this.OpenAMDFilesBtn);
            this.StartTutorial.Controls.Add(this.AddedAMDLb);
            this.StartTutorial.Controls.Add(this.DrvListLb);
            this.StartTutorial.Controls.Add(this.FiNameLb);
            this.StartTutorial.Controls.Add(this.FiName);
            this.StartTutorial.Controls.Add(this.actPathLb);
            this.StartTutorial.Controls.Add(this.RefreshPathBtn);
            this.StartTutorial.Controls.Add(this.deviceLb);
            this.StartTutorial.Controls.Add(this.ReSearcher);
            this.StartTutorial.Controls.Add(this.GPUNameBox);
            this.StartTutorial.Controls.Add(this.GNameStr);
            this.StartTutorial.Controls.Add(this.CustomInstallerPath);
            this.StartTutorial.Controls.Add(this.deviceList);
            this.StartTutorial.Controls.Add(this.AMDCheckerList);
            this.StartTutorial.FlatStyle = FlatStyle.Flat;
            this.StartTutorial.Location = new Point(3, 4);
            this.StartTutorial.Name = "StartTutorial";
            this.StartTutorial.Size = new Size(428, 340);
            this.StartTutorial.TabIndex = 0;
            this.StartTutorial.TabStop = false;
            this.StartTutorial.Text = "Installation Package Selection";

            this.HidePackageBox.BackColor = SystemColors.Control;
            this.HidePackageBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.HidePackageBox.Enabled = false;
            this.HidePackageBox.FlatStyle = FlatStyle.Flat;
            this.HidePackageBox.FormattingEnabled = true;
            this.HidePackageBox.Location = new Point(89, 48);
            this.HidePackageBox.Name = "HidePackageBox";
            this.HidePackageBox.Size = new Size(333, 23);
            this.HidePackageBox.TabIndex = 0;
            this.HidePackageBox.TabStop = false;
            this.HidePackageBox.Visible = false;
            this.HidePackageBox.SelectedIndexChanged += new EventHandler(this.HidePackageBox_SelectedIndexChanged);

            this.RadeonItemsPackage.BackColor = SystemColors.Control;
            this.RadeonItemsPackage.BorderStyle = BorderStyle.FixedSingle;
            this.RadeonItemsPackage.HideSelection = false;
            this.RadeonItemsPackage.LargeImageList = this.AMDBrad;
            this.RadeonItemsPackage.Location = new Point(9, 48);
            this.RadeonItemsPackage.MultiSelect = false;
            this.RadeonItemsPackage.Name = "RadeonItemsPackage";
            this.RadeonItemsPackage.Size = new Size(413, 162);
            this.RadeonItemsPackage.SmallImageList = this.AMDBrad;
            this.RadeonItemsPackage.Sorting = SortOrder.Descending;
            this.RadeonItemsPackage.StateImageList = this.AMDBrad;
            this.RadeonItemsPackage.TabIndex = 2;
            this.RadeonItemsPackage.TileSize = new Size(420, 34);
            this.RadeonItemsPackage.UseCompatibleStateImageBehavior = false;
            this.RadeonItemsPackage.View = View.SmallIcon;
            this.RadeonItemsPackage.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.RadeonItemsPackage_ItemSelectionChanged);
            this.RadeonItemsPackage.SelectedIndexChanged += new EventHandler(this.RadeonItemsPackage_SelectedIndexChanged);
            this.RadeonItemsPackage.MouseEnter += new EventHandler(this.RadeonItemsPackage_MouseEnter);
            this.RadeonItemsPackage.MouseLeave += new EventHandler(this.RadeonItemsPackage_MouseLeave);

            this.AMDBrad.ImageStream = (ImageListStreamer)resources.GetObject("AMDBrad.ImageStream");
            this.AMDBrad.TransparentColor = Color.Transparent;
            this.AMDBrad.Images.SetKeyName(0, "AMDbranding");

            this.DelCMD.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.DelCMD.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.DelCMD.FlatAppearance.MouseOverBackColor = Color.Green;
            this.DelCMD.FlatStyle = FlatStyle.Flat;
            this.DelCMD.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.DelCMD.ForeColor = Color.Black;
            this.DelCMD.Location = new Point(348, 216);
            this.DelCMD.Name = "DelCMD";
            this.DelCMD.Size = new Size(74, 23);
            this.DelCMD.TabIndex = 4;
            this.DelCMD.Text = "Delete";
            this.DelCMD.UseVisualStyleBackColor = true;
            this.DelCMD.Click += new EventHandler(this.DelCMD_Click);

            this.OpenAMDFilesBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.OpenAMDFilesBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.OpenAMDFilesBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.OpenAMDFilesBtn.FlatStyle = FlatStyle.Flat;
            this.OpenAMDFilesBtn.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OpenAMDFilesBtn.ForeColor = Color.Black;
            this.OpenAMDFilesBtn.Location = new Point(309, 18);
            this.OpenAMDFilesBtn.Name = "OpenAMDFilesBtn";
            this.OpenAMDFilesBtn.Size = new Size(113, 23);
            this.OpenAMDFilesBtn.TabIndex = 1;
            this.OpenAMDFilesBtn.Text = "Open File";
            this.OpenAMDFilesBtn.UseVisualStyleBackColor = true;
            this.OpenAMDFilesBtn.Click += new EventHandler(this.OpenAMDFilesBtn_Click);

            this.AddedAMDLb.Location = new Point(6, 18);
            this.AddedAMDLb.Name = "AddedAMDLb";
            this.AddedAMDLb.Size = new Size(297, 23);
            this.AddedAMDLb.TabIndex = 0;
            this.AddedAMDLb.Text = "Add an AMD Software Driver Executable File";
            this.AddedAMDLb.TextAlign = ContentAlignment.MiddleLeft;

            this.DrvListLb.Enabled = false;
            this.DrvListLb.Location = new Point(6, 48);
            this.DrvListLb.Name = "DrvListLb";
            this.DrvListLb.Size = new Size(77, 23);
            this.DrvListLb.TabIndex = 0;
            this.DrvListLb.Text = "Driver List";
            this.DrvListLb.TextAlign = ContentAlignment.MiddleLeft;
            this.DrvListLb.Visible = false;

            this.FiNameLb.Location = new Point(6, 216);
            this.FiNameLb.Name = "FiNameLb";
            this.FiNameLb.Size = new Size(77, 23);
            this.FiNameLb.TabIndex = 0;
            this.FiNameLb.Text = "File Name";
            this.FiNameLb.TextAlign = ContentAlignment.MiddleLeft;

            this.FiName.BackColor = SystemColors.Control;
            this.FiName.BorderStyle = BorderStyle.FixedSingle;
            this.FiName.Location = new Point(89, 216);
            this.FiName.Name = "FiName";
            this.FiName.ReadOnly = true;
            this.FiName.Size = new Size(173, 23);
            this.FiName.TabIndex = 0;
            this.FiName.TabStop = false;

            this.actPathLb.Location = new Point(6, 246);
            this.actPathLb.Name = "actPathLb";
            this.actPathLb.Size = new Size(77, 23);
            this.actPathLb.TabIndex = 0;
            this.actPathLb.Text = "Active Path";
            this.actPathLb.TextAlign = ContentAlignment.MiddleLeft;

            this.RefreshPathBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.RefreshPathBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.RefreshPathBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.RefreshPathBtn.FlatStyle = FlatStyle.Flat;
            this.RefreshPathBtn.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.RefreshPathBtn.ForeColor = Color.Black;
            this.RefreshPathBtn.Location = new Point(268, 216);
            this.RefreshPathBtn.Name = "RefreshPathBtn";
            this.RefreshPathBtn.Size = new Size(74, 23);
            this.RefreshPathBtn.TabIndex = 3;
            this.RefreshPathBtn.Text = "Load";
            this.RefreshPathBtn.UseVisualStyleBackColor = true;
            this.RefreshPathBtn.Click += new EventHandler(this.RefreshPathBtn_Click);

            this.deviceLb.Location = new Point(6, 276);
            this.deviceLb.Name = "deviceLb";
            this.deviceLb.Size = new Size(77, 23);
            this.deviceLb.TabIndex = 0;
            this.deviceLb.Text = "Hardware ID";
            this.deviceLb.TextAlign = ContentAlignment.MiddleLeft;

            this.ReSearcher.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.ReSearcher.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.ReSearcher.FlatAppearance.MouseOverBackColor = Color.Green;
            this.ReSearcher.FlatStyle = FlatStyle.Flat;
            this.ReSearcher.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ReSearcher.Location = new Point(348, 306);
            this.ReSearcher.Name = "ReSearcher";
            this.ReSearcher.Size = new Size(74, 23);
            this.ReSearcher.TabIndex = 6;
            this.ReSearcher.Text = "Apply";
            this.ReSearcher.UseVisualStyleBackColor = true;
            this.ReSearcher.Click += new EventHandler(this.ReSearcher_Click);

            this.GPUNameBox.BackColor = SystemColors.Control;
            this.GPUNameBox.BorderStyle = BorderStyle.FixedSingle;
            this.GPUNameBox.Location = new Point(89, 306);
            this.GPUNameBox.Name = "GPUNameBox";
            this.GPUNameBox.ReadOnly = true;
            this.GPUNameBox.Size = new Size(253, 23);
            this.GPUNameBox.TabIndex = 0;
            this.GPUNameBox.TabStop = false;
            this.GPUNameBox.Text = "Unknown GPU Hardware Device";
            this.GPUNameBox.TextAlign = HorizontalAlignment.Center;
            this.GPUNameBox.TextChanged += new EventHandler(this.GPUNameBox_TextChanged);

            this.GNameStr.Location = new Point(6, 306);
            this.GNameStr.Name = "GNameStr";
            this.GNameStr.Size = new Size(77, 23);
            this.GNameStr.TabIndex = 0;
            this.GNameStr.Text = "GPU Name";
            this.GNameStr.TextAlign = ContentAlignment.MiddleLeft;

            this.CustomInstallerPath.BackColor = SystemColors.Control;
            this.CustomInstallerPath.BorderStyle = BorderStyle.FixedSingle;
            this.CustomInstallerPath.Location = new Point(89, 246);
            this.CustomInstallerPath.Name = "CustomInstallerPath";
            this.CustomInstallerPath.ReadOnly = true;
            this.CustomInstallerPath.Size = new Size(333, 23);
            this.CustomInstallerPath.TabIndex = 0;
            this.CustomInstallerPath.TabStop = false;

            this.AMDCheckerList.BackColor = SystemColors.Menu;
            this.AMDCheckerList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AMDCheckerList.Enabled = false;
            this.AMDCheckerList.FormattingEnabled = true;
            this.AMDCheckerList.Items.AddRange(new object[]
            {
                "\\amd-vulkan32.json",
                "\\amd-vulkan64.json",
                "\\amdadlx32.dll",
                "\\amdadlx64.dll",
                "\\amdav1enc32.dll",
                "\\amdav1enc64.dll",
                "\\amdave32.dll",
                "\\amdave64.dll",
                "\\amde31a.dat",
                "\\amde34a.dat",
                "\\amde34b.dat",
                "\\amde40a.dat",
                "\\amdefctb.dat",
                "\\amdenc32.dll",
                "\\amdenc64.dll",
                "\\amdept.dat",
                "\\amdfendr.ctz",
                "\\amdfendr.itz",
                "\\amdfendr.stz",
                "\\amdfendrmgr.stz",
                "\\amdfendrsr.etz",
                "\\amdgfxinfo32.dll",
                "\\amdgfxinfo64.dll",
                "\\amdh264enc32.dll",
                "\\amdh264enc64.dll",
                "\\amdh265enc32.dll",
                "\\amdh265enc64.dll",
                "\\amdhdl32.dll",
                "\\amdhdl64.dll",
                "\\amdhip64.dll",
                "\\amdhsail32.dll",
                "\\amdhsail64.dll",
                "\\amdhwdecoder_32.dll",
                "\\amdhwdecoder_64.dll",
                "\\amdicdxx.dat",
                "\\amdihk32.dll",
                "\\amdihk64.dll",
                "\\amdkernelevents.mc",
                "\\amdkmdag.sys",
                "\\amdkmpfd.ctz",
                "\\amdkmpfd.itz",
                "\\amdkmpfd.stz",
                "\\amdlogum.exe",
                "\\amdlvr32.dll",
                "\\amdlvr64.dll",
                "\\amdmantle32.dll",
                "\\amdmantle64.dll",
                "\\amdmiracast.dll",
                "\\amdmmcl.dll",
                "\\amdmmcl6.dll",
                "\\amdocl32.dll",
                "\\amdocl64.dll",
                "\\amdpcom32.dll",
                "\\amdpcom64.dll",
                "\\amdsacli32.dll",
                "\\amdsacli64.dll",
                "\\amdsasrv64.dll",
                "\\amdsmi.exe",
                "\\amduve32.dll",
                "\\amduve64.dll",
                "\\amdvlk32.dll",
                "\\amdvlk64.dll",
                "\\amdxc32.dll",
                "\\amdxc64.dll",
                "\\amdxc64.so",
                "\\amdxcstub32.dll",
                "\\amdxcstub64.dll",
                "\\amdxn32.dll",
                "\\amdxn64.dll",
                "\\amdxx32.dll",
                "\\amdxx64.dll",
                "\\amd_comgr.dll",
                "\\amd_comgr32.dll",
                "\\amd_opencl32.dll",
                "\\amd_opencl64.dll",
                "\\amf-mft-mjpeg-decoder32.dll",
                "\\amf-mft-mjpeg-decoder64.dll",
                "\\amf-pa-ml32.dll",
                "\\amf-pa-ml64.dll",
                "\\amfrt32.dll",
                "\\amfrt64.dll",
                "\\amfrtdrv32.dll",
                "\\amfrtdrv64.dll",
                "\\ati2erec.dll",
                "\\atiadlxx.dll",
                "\\atiadlxy.dll",
                "\\atiapfxx.blb",
                "\\aticfx32.dll",
                "\\aticfx64.dll",
                "\\aticfxstub32.dll",
                "\\aticfxstub64.dll",
                "\\atidemgy.dll",
                "\\atidxx32.dll",
                "\\atidxx64.dll",
                "\\atidxxstub32.dll",
                "\\atidxxstub64.dll",
                "\\atieah32.exe",
                "\\atieah64.exe",
                "\\atieclxx.exe",
                "\\atiesrxx.exe",
                "\\atig6pxx.dll",
                "\\atig6txx.dll",
                "\\atigktxx.dll",
                "\\atiglpxx.dll",
                "\\atiicdxx.dat",
                "\\atimpc32.dll",
                "\\atimpc64.dll",
                "\\atimuixx.dll",
                "\\atio6axx.dll",
                "\\atioglxx.dll",
                "\\atisamu32.dll",
                "\\atisamu64.dll",
                "\\atiu9p64.dll",
                "\\atiu9pag.dll",
                "\\atiumd64.dll",
                "\\atiumd6a.cap",
                "\\atiumd6a.dll",
                "\\atiumdag.dll",
                "\\atiumdva.cap",
                "\\atiumdva.dll",
                "\\atiuxp64.dll",
                "\\atiuxpag.dll",
                "\\ativce02.dat",
                "\\ativce03.dat",
                "\\ativvaxy_cik.dat",
                "\\ativvaxy_cik_nd.dat",
                "\\ativvaxy_cz_nd.dat",
                "\\ativvaxy_el_nd.dat",
                "\\ativvaxy_fj.dat",
                "\\ativvaxy_fj_nd.dat",
                "\\ativvaxy_gl_nd.dat",
                "\\ativvaxy_nv.dat",
                "\\ativvaxy_rv.dat",
                "\\ativvaxy_stn_nd.dat",
                "\\ativvaxy_vcn3.dat",
                "\\ativvaxy_vcn3_1.dat",
                "\\ativvaxy_vcn4.dat",
                "\\ativvaxy_vg20.dat",
                "\\ativvaxy_vg20_nd.dat",
                "\\ativvaxy_vi.dat",
                "\\ativvaxy_vi_nd.dat",
                "\\ativvsva.dat",
                "\\ativvsvl.dat",
                "\\ccc2_install.exe",
                "\\clinfo.exe",
                "\\detoured32.dll",
                "\\detoured64.dll",
                "\\dgtrayicon.exe",
                "\\eeurestart.exe",
                "\\featuresync.dll",
                "\\file_list.txt",
                "\\gamemanager32.dll",
                "\\gamemanager64.dll",
                "\\h9_easu_sx1_10_sy1_10.bin",
                "\\h9_easu_sx1_20_sy1_20.bin",
                "\\h9_easu_sx1_30_sy1_30.bin",
                "\\h9_easu_sx1_40_sy1_40.bin",
                "\\h9_easu_sx1_50_sy1_50.bin",
                "\\h9_easu_sx1_60_sy1_60.bin",
                "\\h9_easu_sx1_70_sy1_70.bin",
                "\\h9_easu_sx1_80_sy1_80.bin",
                "\\h9_easu_sx1_90_sy1_90.bin",
                "\\h9_easu_sx2_00_sy2_00.bin",
                "\\hiprt0200064.dll",
                "\\hiprt02000_amd.hipfb",
                "\\hiprt02000_nv.fatbin",
                "\\kapp_ci.sbin",
                "\\kapp_si.sbin",
                "\\libamdenc64.so",
                "\\libsmi_guest.dll",
                "\\libsmi_host.dll",
                "\\mantle32.dll",
                "\\mantle64.dll",
                "\\mantleaxl32.dll",
                "\\mantleaxl64.dll",
                "\\oro_compiled_kernels.fatbin",
                "\\oro_compiled_kernels.hipfb",
                "\\rapidfire.dll",
                "\\rapidfire64.dll",
                "\\rapidfireserver.dll",
                "\\rapidfireserver64.dll",
                "\\samu_krnl_ci.sbin",
                "\\samu_krnl_isv_ci.sbin",
                "\\vulkan32.dll",
                "\\vulkan64.dll",
                "\\vulkaninfo32.exe",
                "\\vulkaninfo64.exe"
            });
            this.AMDCheckerList.Location = new Point(401, 19);
            this.AMDCheckerList.Name = "AMDCheckerList";
            this.AMDCheckerList.Size = new Size(21, 23);
            this.AMDCheckerList.TabIndex = 1;
            this.AMDCheckerList.TabStop = false;
            this.AMDCheckerList.Visible = false;

            this.abtGB.Controls.Add(this.setupInfo);
            this.abtGB.Controls.Add(this.installerinfo);
            this.abtGB.Controls.Add(this.RSCVer);
            this.abtGB.Controls.Add(this.versionlink);
            this.abtGB.Controls.Add(this.Prod);
            this.abtGB.Controls.Add(this.produclink);
            this.abtGB.Controls.Add(this.maillink);
            this.abtGB.Controls.Add(this.emaillink);
            this.abtGB.Controls.Add(this.Authorlink);
            this.abtGB.Controls.Add(this.authorInfo);
            this.abtGB.FlatStyle = FlatStyle.Flat;
            this.abtGB.Location = new Point(3, 790);
            this.abtGB.Name = "abtGB";
            this.abtGB.Size = new Size(428, 144);
            this.abtGB.TabIndex = 0;
            this.abtGB.TabStop = false;
            this.abtGB.Text = "About";
            this.abtGB.Enter += new EventHandler(this.abtGB_Enter);

            this.setupInfo.Location = new Point(89, 110);
            this.setupInfo.Name = "setupInfo";
            this.setupInfo.Size = new Size(246, 23);
            this.setupInfo.TabIndex = 0;
            this.setupInfo.TabStop = true;
            this.setupInfo.Text = "AMD Software Installer v25.10";

            this.installerinfo.Location = new Point(6, 110);
            this.installerinfo.Name = "installerinfo";
            this.installerinfo.Size = new Size(77, 23);
            this.installerinfo.TabIndex = 0;
            this.installerinfo.TabStop = true;
            this.installerinfo.Text = "Installer：";

            this.RSCVer.Location = new Point(89, 87);
            this.RSCVer.Name = "RSCVer";
            this.RSCVer.Size = new Size(246, 23);
            this.RSCVer.TabIndex = 0;
            this.RSCVer.TabStop = true;
            this.RSCVer.Text = "<Version>";

            this.versionlink.Location = new Point(6, 87);
            this.versionlink.Name = "versionlink";
            this.versionlink.Size = new Size(77, 23);
            this.versionlink.TabIndex = 0;
            this.versionlink.TabStop = true;
            this.versionlink.Text = "Version：";

            this.Prod.Location = new Point(89, 64);
            this.Prod.Name = "Prod";
            this.Prod.Size = new Size(246, 23);
            this.Prod.TabIndex = 0;
            this.Prod.TabStop = true;
            this.Prod.Text = "<Product>";

            this.produclink.Location = new Point(6, 64);
            this.produclink.Name = "produclink";
            this.produclink.Size = new Size(77, 23);
            this.produclink.TabIndex = 0;
            this.produclink.TabStop = true;
            this.produclink.Text = "Product：";

            this.maillink.Location = new Point(89, 41);
            this.maillink.Name = "maillink";
            this.maillink.Size = new Size(246, 23);
            this.maillink.TabIndex = 0;
            this.maillink.TabStop = true;
            this.maillink.Text = "author@mail.example";

            this.emaillink.Location = new Point(6, 41);
            this.emaillink.Name = "emaillink";
            this.emaillink.Size = new Size(77, 23);
            this.emaillink.TabIndex = 0;
            this.emaillink.TabStop = true;
            this.emaillink.Text = "E-Mail：";

            this.Authorlink.Location = new Point(6, 18);
            this.Authorlink.Name = "Authorlink";
            this.Authorlink.Size = new Size(77, 23);
            this.Authorlink.TabIndex = 0;
            this.Authorlink.TabStop = true;
            this.Authorlink.Text = "Author：";

            this.authorInfo.Location = new Point(89, 18);
            this.authorInfo.Name = "authorInfo";
            this.authorInfo.Size = new Size(246, 23);
            this.authorInfo.TabIndex = 0;
            this.authorInfo.TabStop = true;
            this.authorInfo.Text = "Jordan (Jordan Sample)";

            this.UWPGP.Controls.Add(this.SearcherUWP);
            this.UWPGP.Controls.Add(this.mirUWP);
            this.UWPGP.Controls.Add(this.HL17);
            this.UWPGP.Controls.Add(this.rgBTN);
            this.UWPGP.Controls.Add(this.HL21);
            this.UWPGP.Controls.Add(this.HL18);
            this.UWPGP.Controls.Add(this.msUWP);
            this.UWPGP.Controls.Add(this.HL19);
            this.UWPGP.Controls.Add(this.mirUWPCombox);
            this.UWPGP.Controls.Add(this.HL20);
            this.UWPGP.Controls.Add(this.UWPPath);
            this.UWPGP.FlatStyle = FlatStyle.Flat;
            this.UWPGP.Location = new Point(3, 594);
            this.UWPGP.Name = "UWPGP";
            this.UWPGP.Size = new Size(428, 190);
            this.UWPGP.TabIndex = 0;
            this.UWPGP.TabStop = false;
            this.UWPGP.Text = "AMD Radeon Control Panel with Microsoft Store";

            this.SearcherUWP.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.SearcherUWP.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.SearcherUWP.FlatAppearance.MouseOverBackColor = Color.Green;
            this.SearcherUWP.FlatStyle = FlatStyle.Flat;
            this.SearcherUWP.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.SearcherUWP.Location = new Point(348, 55);
            this.SearcherUWP.Name = "SearcherUWP";
            this.SearcherUWP.Size = new Size(74, 23);
            this.SearcherUWP.TabIndex = 3;
            this.SearcherUWP.Text = "Search";
            this.SearcherUWP.UseVisualStyleBackColor = true;
            this.SearcherUWP.Click += new EventHandler(this.SearcherUWP_Click);
        }
    }
}
