using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Security.Principal;
using Microsoft.Win32;
using System.ComponentModel;
using System.Threading;

namespace CalveNex
{
    /// <summary>
    /// 显卡驱动清理工具
    /// </summary>
    public partial class SACUtility : Form
    {
        /// <summary>
        /// 文件锁
        /// </summary>
        private static object FilesLock = new object();

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SACUtility));
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.UninstallBtn = new System.Windows.Forms.Button();
            this.RedectBtn = new System.Windows.Forms.Button();
            this.gpuIDLb = new System.Windows.Forms.Label();
            this.GPUList = new System.Windows.Forms.ComboBox();
            this.AMDGPUCleanTimer = new System.Windows.Forms.Timer(this.components);
            this.AMDCleanupToolRunning = new System.Windows.Forms.Timer(this.components);
            this.StartAMDCleanupTool = new System.Windows.Forms.Timer(this.components);
            this.infPathFile = new System.Windows.Forms.TextBox();
            this.guidLb = new System.Windows.Forms.Label();
            this.GUIDTb = new System.Windows.Forms.TextBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.GPUDevGP = new System.Windows.Forms.GroupBox();
            this.CleanAllTemp = new System.Windows.Forms.Button();
            this.DSTemp = new System.Windows.Forms.ComboBox();
            this.TempLb = new System.Windows.Forms.Label();
            this.GPUType = new System.Windows.Forms.ComboBox();
            this.NVIDIAGPUCleanTimer = new System.Windows.Forms.Timer(this.components);
            this.GeForceExperienceCleanup = new System.Windows.Forms.Button();
            this.GFEKillTimer = new System.Windows.Forms.Timer(this.components);
            this.MoreGP = new System.Windows.Forms.GroupBox();
            this.NVSoftwareList = new System.Windows.Forms.ComboBox();
            this.NVCPUninstall = new System.Windows.Forms.CheckBox();
            this.NVIDIAPowerManagementCleanup = new System.Windows.Forms.Button();
            this.NVPMMLb = new System.Windows.Forms.Label();
            this.AMDRadeonSoftwareCleanup = new System.Windows.Forms.Button();
            this.RadsoftLb = new System.Windows.Forms.Label();
            this.GFELb = new System.Windows.Forms.Label();
            this.AbtGP = new System.Windows.Forms.GroupBox();
            this.acuVer = new System.Windows.Forms.TextBox();
            this.AcuVerLb = new System.Windows.Forms.Label();
            this.AppVerTx = new System.Windows.Forms.TextBox();
            this.ProjectAuthorTx = new System.Windows.Forms.TextBox();
            this.ProjectNameTx = new System.Windows.Forms.TextBox();
            this.pjAuthorLb = new System.Windows.Forms.Label();
            this.AppVerLb = new System.Windows.Forms.Label();
            this.pjnameLb = new System.Windows.Forms.Label();
            this.GPUDevGP.SuspendLayout();
            this.MoreGP.SuspendLayout();
            this.AbtGP.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputTextBox
            // 
            this.outputTextBox.BackColor = System.Drawing.Color.White;
            this.outputTextBox.Location = new System.Drawing.Point(6, 128);
            this.outputTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ReadOnly = true;
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outputTextBox.Size = new System.Drawing.Size(645, 220);
            this.outputTextBox.TabIndex = 0;
            this.outputTextBox.TabStop = false;
            // 
            // UninstallBtn
            // 
            this.UninstallBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.UninstallBtn.FlatAppearance.BorderColor = System.Drawing.Color.Sienna;
            this.UninstallBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.UninstallBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.UninstallBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UninstallBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.UninstallBtn.Location = new System.Drawing.Point(568, 43);
            this.UninstallBtn.Margin = new System.Windows.Forms.Padding(4);
            this.UninstallBtn.Name = "UninstallBtn";
            this.UninstallBtn.Size = new System.Drawing.Size(83, 42);
            this.UninstallBtn.TabIndex = 2;
            this.UninstallBtn.Text = "Cleanup";
            this.UninstallBtn.UseVisualStyleBackColor = true;
            this.UninstallBtn.Click += new System.EventHandler(this.UninstallBtn_Click);
            // 
            // RedectBtn
            // 
            this.RedectBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.RedectBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RedectBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RedectBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RedectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RedectBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RedectBtn.Location = new System.Drawing.Point(442, 16);
            this.RedectBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.RedectBtn.Name = "RedectBtn";
            this.RedectBtn.Size = new System.Drawing.Size(100, 24);
            this.RedectBtn.TabIndex = 1;
            this.RedectBtn.Text = "Refresh";
            this.RedectBtn.UseVisualStyleBackColor = true;
            this.RedectBtn.Click += new System.EventHandler(this.RedectBtn_Click);
            // 
            // gpuIDLb
            // 
            this.gpuIDLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gpuIDLb.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gpuIDLb.Location = new System.Drawing.Point(6, 16);
            this.gpuIDLb.Name = "gpuIDLb";
            this.gpuIDLb.Size = new System.Drawing.Size(105, 23);
            this.gpuIDLb.TabIndex = 0;
            this.gpuIDLb.Text = "GPU Device ID";
            this.gpuIDLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GPUList
            // 
            this.GPUList.BackColor = System.Drawing.SystemColors.Menu;
            this.GPUList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPUList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GPUList.FormattingEnabled = true;
            this.GPUList.Location = new System.Drawing.Point(117, 16);
            this.GPUList.Name = "GPUList";
            this.GPUList.Size = new System.Drawing.Size(319, 23);
            this.GPUList.TabIndex = 2;
            this.GPUList.SelectedIndexChanged += new System.EventHandler(this.GPUList_SelectedIndexChanged);
            // 
            // AMDGPUCleanTimer
            // 
            this.AMDGPUCleanTimer.Interval = 350;
            // 
            // AMDCleanupToolRunning
            // 
            this.AMDCleanupToolRunning.Interval = 500;
            // 
            // StartAMDCleanupTool
            // 
            this.StartAMDCleanupTool.Interval = 250;
            // 
            // infPathFile
            // 
            this.infPathFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infPathFile.Location = new System.Drawing.Point(442, 46);
            this.infPathFile.Name = "infPathFile";
            this.infPathFile.ReadOnly = true;
            this.infPathFile.Size = new System.Drawing.Size(100, 23);
            this.infPathFile.TabIndex = 0;
            this.infPathFile.TabStop = false;
            this.infPathFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // guidLb
            // 
            this.guidLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.guidLb.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.guidLb.Location = new System.Drawing.Point(6, 46);
            this.guidLb.Name = "guidLb";
            this.guidLb.Size = new System.Drawing.Size(105, 23);
            this.guidLb.TabIndex = 0;
            this.guidLb.Text = "GPU GUID Path";
            this.guidLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GUIDTb
            // 
            this.GUIDTb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GUIDTb.Location = new System.Drawing.Point(117, 46);
            this.GUIDTb.Name = "GUIDTb";
            this.GUIDTb.ReadOnly = true;
            this.GUIDTb.Size = new System.Drawing.Size(319, 23);
            this.GUIDTb.TabIndex = 0;
            this.GUIDTb.TabStop = false;
            // 
            // CloseBtn
            // 
            this.CloseBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.CloseBtn.Location = new System.Drawing.Point(568, 94);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(83, 24);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // GPUDevGP
            // 
            this.GPUDevGP.Controls.Add(this.CleanAllTemp);
            this.GPUDevGP.Controls.Add(this.DSTemp);
            this.GPUDevGP.Controls.Add(this.TempLb);
            this.GPUDevGP.Controls.Add(this.GPUList);
            this.GPUDevGP.Controls.Add(this.gpuIDLb);
            this.GPUDevGP.Controls.Add(this.infPathFile);
            this.GPUDevGP.Controls.Add(this.RedectBtn);
            this.GPUDevGP.Controls.Add(this.guidLb);
            this.GPUDevGP.Controls.Add(this.GUIDTb);
            this.GPUDevGP.Location = new System.Drawing.Point(6, 6);
            this.GPUDevGP.Name = "GPUDevGP";
            this.GPUDevGP.Size = new System.Drawing.Size(555, 114);
            this.GPUDevGP.TabIndex = 0;
            this.GPUDevGP.TabStop = false;
            this.GPUDevGP.Text = "GPU Device";
            // 
            // CleanAllTemp
            // 
            this.CleanAllTemp.Cursor = System.Windows.Forms.Cursors.Default;
            this.CleanAllTemp.FlatAppearance.BorderColor = System.Drawing.Color.Indigo;
            this.CleanAllTemp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CleanAllTemp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CleanAllTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanAllTemp.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.CleanAllTemp.Location = new System.Drawing.Point(442, 76);
            this.CleanAllTemp.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.CleanAllTemp.Name = "CleanAllTemp";
            this.CleanAllTemp.Size = new System.Drawing.Size(100, 24);
            this.CleanAllTemp.TabIndex = 3;
            this.CleanAllTemp.Text = "Clean All";
            this.CleanAllTemp.UseVisualStyleBackColor = true;
            this.CleanAllTemp.Click += new System.EventHandler(this.CleanAllTemp_Click);
            // 
            // DSTemp
            // 
            this.DSTemp.BackColor = System.Drawing.SystemColors.Menu;
            this.DSTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DSTemp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DSTemp.FormattingEnabled = true;
            this.DSTemp.Location = new System.Drawing.Point(117, 76);
            this.DSTemp.Name = "DSTemp";
            this.DSTemp.Size = new System.Drawing.Size(319, 23);
            this.DSTemp.TabIndex = 4;
            // 
            // TempLb
            // 
            this.TempLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TempLb.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.TempLb.Location = new System.Drawing.Point(6, 76);
            this.TempLb.Name = "TempLb";
            this.TempLb.Size = new System.Drawing.Size(105, 23);
            this.TempLb.TabIndex = 0;
            this.TempLb.Text = "Temporary Files";
            this.TempLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GPUType
            // 
            this.GPUType.BackColor = System.Drawing.SystemColors.Menu;
            this.GPUType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPUType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.GPUType.FormattingEnabled = true;
            this.GPUType.Items.AddRange(new object[] {
            "AMD",
            "NVIDIA",
            "AMDChip"});
            this.GPUType.Location = new System.Drawing.Point(568, 13);
            this.GPUType.Name = "GPUType";
            this.GPUType.Size = new System.Drawing.Size(83, 23);
            this.GPUType.TabIndex = 1;
            this.GPUType.SelectedIndexChanged += new System.EventHandler(this.GPUType_SelectedIndexChanged);
            // 
            // NVIDIAGPUCleanTimer
            // 
            this.NVIDIAGPUCleanTimer.Interval = 350;
            // 
            // GeForceExperienceCleanup
            // 
            this.GeForceExperienceCleanup.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.GeForceExperienceCleanup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.GeForceExperienceCleanup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.GeForceExperienceCleanup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GeForceExperienceCleanup.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.GeForceExperienceCleanup.Location = new System.Drawing.Point(9, 49);
            this.GeForceExperienceCleanup.Margin = new System.Windows.Forms.Padding(4);
            this.GeForceExperienceCleanup.Name = "GeForceExperienceCleanup";
            this.GeForceExperienceCleanup.Size = new System.Drawing.Size(50, 23);
            this.GeForceExperienceCleanup.TabIndex = 2;
            this.GeForceExperienceCleanup.Text = "Start";
            this.GeForceExperienceCleanup.UseVisualStyleBackColor = true;
            this.GeForceExperienceCleanup.Click += new System.EventHandler(this.CleanGFEBtn_Click);
            this.GeForceExperienceCleanup.MouseLeave += new System.EventHandler(this.GeForceExperienceCleanup_MouseLeave);
            this.GeForceExperienceCleanup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GeForceExperienceCleanup_MouseMove);
            // 
            // GFEKillTimer
            // 
            this.GFEKillTimer.Interval = 350;
            // 
            // MoreGP
            // 
            this.MoreGP.Controls.Add(this.NVSoftwareList);
            this.MoreGP.Controls.Add(this.NVCPUninstall);
            this.MoreGP.Controls.Add(this.NVIDIAPowerManagementCleanup);
            this.MoreGP.Controls.Add(this.NVPMMLb);
            this.MoreGP.Controls.Add(this.AMDRadeonSoftwareCleanup);
            this.MoreGP.Controls.Add(this.RadsoftLb);
            this.MoreGP.Controls.Add(this.GFELb);
            this.MoreGP.Controls.Add(this.GeForceExperienceCleanup);
            this.MoreGP.Location = new System.Drawing.Point(6, 356);
            this.MoreGP.Name = "MoreGP";
            this.MoreGP.Size = new System.Drawing.Size(469, 144);
            this.MoreGP.TabIndex = 0;
            this.MoreGP.TabStop = false;
            this.MoreGP.Text = "More Cleanup Options";
            // 
            // NVSoftwareList
            // 
            this.NVSoftwareList.BackColor = System.Drawing.SystemColors.Menu;
            this.NVSoftwareList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NVSoftwareList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NVSoftwareList.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.NVSoftwareList.FormattingEnabled = true;
            this.NVSoftwareList.Location = new System.Drawing.Point(236, 49);
            this.NVSoftwareList.Name = "NVSoftwareList";
            this.NVSoftwareList.Size = new System.Drawing.Size(226, 21);
            this.NVSoftwareList.TabIndex = 0;
            this.NVSoftwareList.TabStop = false;
            // 
            // NVCPUninstall
            // 
            this.NVCPUninstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVCPUninstall.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.NVCPUninstall.Location = new System.Drawing.Point(9, 110);
            this.NVCPUninstall.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.NVCPUninstall.Name = "NVCPUninstall";
            this.NVCPUninstall.Size = new System.Drawing.Size(453, 21);
            this.NVCPUninstall.TabIndex = 4;
            this.NVCPUninstall.Text = "Always Cleanup NVIDIA Control Panel Application (NVIDIA Only)";
            this.NVCPUninstall.UseVisualStyleBackColor = true;
            this.NVCPUninstall.CheckedChanged += new System.EventHandler(this.NVCPUninstall_CheckedChanged);
            // 
            // NVIDIAPowerManagementCleanup
            // 
            this.NVIDIAPowerManagementCleanup.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.NVIDIAPowerManagementCleanup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.NVIDIAPowerManagementCleanup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.NVIDIAPowerManagementCleanup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVIDIAPowerManagementCleanup.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.NVIDIAPowerManagementCleanup.Location = new System.Drawing.Point(9, 80);
            this.NVIDIAPowerManagementCleanup.Margin = new System.Windows.Forms.Padding(4);
            this.NVIDIAPowerManagementCleanup.Name = "NVIDIAPowerManagementCleanup";
            this.NVIDIAPowerManagementCleanup.Size = new System.Drawing.Size(50, 23);
            this.NVIDIAPowerManagementCleanup.TabIndex = 3;
            this.NVIDIAPowerManagementCleanup.Text = "Start";
            this.NVIDIAPowerManagementCleanup.UseVisualStyleBackColor = true;
            this.NVIDIAPowerManagementCleanup.Click += new System.EventHandler(this.NVClean_Click);
            this.NVIDIAPowerManagementCleanup.MouseLeave += new System.EventHandler(this.NVIDIAPowerManagementCleanup_MouseLeave);
            this.NVIDIAPowerManagementCleanup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NVIDIAPowerManagementCleanup_MouseMove);
            // 
            // NVPMMLb
            // 
            this.NVPMMLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVPMMLb.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.NVPMMLb.Location = new System.Drawing.Point(66, 80);
            this.NVPMMLb.Name = "NVPMMLb";
            this.NVPMMLb.Size = new System.Drawing.Size(396, 23);
            this.NVPMMLb.TabIndex = 0;
            this.NVPMMLb.Text = "Cleanup NVIDIA Power Management (Except GPU driver)";
            this.NVPMMLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AMDRadeonSoftwareCleanup
            // 
            this.AMDRadeonSoftwareCleanup.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.AMDRadeonSoftwareCleanup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.AMDRadeonSoftwareCleanup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.AMDRadeonSoftwareCleanup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDRadeonSoftwareCleanup.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.AMDRadeonSoftwareCleanup.Location = new System.Drawing.Point(9, 18);
            this.AMDRadeonSoftwareCleanup.Margin = new System.Windows.Forms.Padding(4);
            this.AMDRadeonSoftwareCleanup.Name = "AMDRadeonSoftwareCleanup";
            this.AMDRadeonSoftwareCleanup.Size = new System.Drawing.Size(50, 23);
            this.AMDRadeonSoftwareCleanup.TabIndex = 1;
            this.AMDRadeonSoftwareCleanup.Text = "Start";
            this.AMDRadeonSoftwareCleanup.UseVisualStyleBackColor = true;
            this.AMDRadeonSoftwareCleanup.Click += new System.EventHandler(this.RADComClr_Click);
            this.AMDRadeonSoftwareCleanup.MouseLeave += new System.EventHandler(this.AMDRadeonSoftwareCleanup_MouseLeave);
            this.AMDRadeonSoftwareCleanup.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AMDRadeonSoftwareCleanup_MouseMove);
            // 
            // RadsoftLb
            // 
            this.RadsoftLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadsoftLb.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RadsoftLb.Location = new System.Drawing.Point(66, 18);
            this.RadsoftLb.Name = "RadsoftLb";
            this.RadsoftLb.Size = new System.Drawing.Size(396, 23);
            this.RadsoftLb.TabIndex = 0;
            this.RadsoftLb.Text = "Cleanup AMD Radeon Software (Except GPU driver)";
            this.RadsoftLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GFELb
            // 
            this.GFELb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GFELb.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.GFELb.Location = new System.Drawing.Point(66, 49);
            this.GFELb.Name = "GFELb";
            this.GFELb.Size = new System.Drawing.Size(164, 23);
            this.GFELb.TabIndex = 0;
            this.GFELb.Text = "Cleanup All NVIDIA Software";
            this.GFELb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AbtGP
            // 
            this.AbtGP.Controls.Add(this.acuVer);
            this.AbtGP.Controls.Add(this.AcuVerLb);
            this.AbtGP.Controls.Add(this.AppVerTx);
            this.AbtGP.Controls.Add(this.ProjectAuthorTx);
            this.AbtGP.Controls.Add(this.ProjectNameTx);
            this.AbtGP.Controls.Add(this.pjAuthorLb);
            this.AbtGP.Controls.Add(this.AppVerLb);
            this.AbtGP.Controls.Add(this.pjnameLb);
            this.AbtGP.Location = new System.Drawing.Point(481, 356);
            this.AbtGP.Name = "AbtGP";
            this.AbtGP.Size = new System.Drawing.Size(170, 144);
            this.AbtGP.TabIndex = 0;
            this.AbtGP.TabStop = false;
            this.AbtGP.Text = "About";
            // 
            // acuVer
            // 
            this.acuVer.BackColor = System.Drawing.Color.White;
            this.acuVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.acuVer.ForeColor = System.Drawing.Color.DarkBlue;
            this.acuVer.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.acuVer.Location = new System.Drawing.Point(67, 110);
            this.acuVer.Name = "acuVer";
            this.acuVer.ReadOnly = true;
            this.acuVer.Size = new System.Drawing.Size(97, 23);
            this.acuVer.TabIndex = 0;
            this.acuVer.TabStop = false;
            this.acuVer.Text = "3.50.1410";
            this.acuVer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AcuVerLb
            // 
            this.AcuVerLb.Location = new System.Drawing.Point(6, 110);
            this.AcuVerLb.Name = "AcuVerLb";
            this.AcuVerLb.Size = new System.Drawing.Size(55, 24);
            this.AcuVerLb.TabIndex = 0;
            this.AcuVerLb.Text = "ACU Ver";
            this.AcuVerLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AppVerTx
            // 
            this.AppVerTx.BackColor = System.Drawing.Color.White;
            this.AppVerTx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AppVerTx.ForeColor = System.Drawing.Color.DarkBlue;
            this.AppVerTx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.AppVerTx.Location = new System.Drawing.Point(67, 80);
            this.AppVerTx.Name = "AppVerTx";
            this.AppVerTx.ReadOnly = true;
            this.AppVerTx.Size = new System.Drawing.Size(97, 23);
            this.AppVerTx.TabIndex = 0;
            this.AppVerTx.TabStop = false;
            this.AppVerTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ProjectAuthorTx
            // 
            this.ProjectAuthorTx.BackColor = System.Drawing.Color.White;
            this.ProjectAuthorTx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProjectAuthorTx.ForeColor = System.Drawing.Color.DarkBlue;
            this.ProjectAuthorTx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ProjectAuthorTx.Location = new System.Drawing.Point(67, 50);
            this.ProjectAuthorTx.Name = "ProjectAuthorTx";
            this.ProjectAuthorTx.ReadOnly = true;
            this.ProjectAuthorTx.Size = new System.Drawing.Size(97, 23);
            this.ProjectAuthorTx.TabIndex = 0;
            this.ProjectAuthorTx.TabStop = false;
            this.ProjectAuthorTx.Text = "Alex Sample";
            this.ProjectAuthorTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ProjectNameTx
            // 
            this.ProjectNameTx.BackColor = System.Drawing.Color.White;
            this.ProjectNameTx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProjectNameTx.ForeColor = System.Drawing.Color.DarkBlue;
            this.ProjectNameTx.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ProjectNameTx.Location = new System.Drawing.Point(67, 20);
            this.ProjectNameTx.Name = "ProjectNameTx";
            this.ProjectNameTx.ReadOnly = true;
            this.ProjectNameTx.Size = new System.Drawing.Size(97, 23);
            this.ProjectNameTx.TabIndex = 0;
            this.ProjectNameTx.TabStop = false;
            this.ProjectNameTx.Text = "CalveNex";
            this.ProjectNameTx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pjAuthorLb
            // 
            this.pjAuthorLb.Location = new System.Drawing.Point(6, 50);
            this.pjAuthorLb.Name = "pjAuthorLb";
            this.pjAuthorLb.Size = new System.Drawing.Size(55, 24);
            this.pjAuthorLb.TabIndex = 0;
            this.pjAuthorLb.Text = "Author";
            this.pjAuthorLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AppVerLb
            // 
            this.AppVerLb.Location = new System.Drawing.Point(6, 80);
            this.AppVerLb.Name = "AppVerLb";
            this.AppVerLb.Size = new System.Drawing.Size(55, 24);
            this.AppVerLb.TabIndex = 0;
            this.AppVerLb.Text = "Version";
            this.AppVerLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pjnameLb
            // 
            this.pjnameLb.Location = new System.Drawing.Point(6, 20);
            this.pjnameLb.Name = "pjnameLb";
            this.pjnameLb.Size = new System.Drawing.Size(55, 24);
            this.pjnameLb.TabIndex = 0;
            this.pjnameLb.Text = "Project";
            this.pjnameLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SACUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 512);
            this.Controls.Add(this.AbtGP);
            this.Controls.Add(this.MoreGP);
            this.Controls.Add(this.GPUType);
            this.Controls.Add(this.GPUDevGP);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.UninstallBtn);
            this.Controls.Add(this.outputTextBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(678, 551);
            this.MinimumSize = new System.Drawing.Size(678, 551);
            this.Name = "SACUtility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CalveNex Advanced Cleanup Utility";
            this.GPUDevGP.ResumeLayout(false);
            this.GPUDevGP.PerformLayout();
            this.MoreGP.ResumeLayout(false);
            this.AbtGP.ResumeLayout(false);
            this.AbtGP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
