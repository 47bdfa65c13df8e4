using System;
using System.Management;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SetupControl
    {
        private void InitializeComponentPart6()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupControl));
                this.Win10PV.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.Win10PV.Location = new System.Drawing.Point(3, 729);
                this.Win10PV.Multiline = true;
                this.Win10PV.Name = "Win10PV";
                this.Win10PV.ReadOnly = true;
                this.Win10PV.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.Win10PV.Size = new System.Drawing.Size(417, 60);
                this.Win10PV.TabIndex = 0;
                this.Win10PV.TabStop = false;
                this.Win10PV.Text = "         {\r\n            \"Info\" : {\r\n               \"Description\" : \"Display driver for Windows 10 with Polaris or Vega series graphics\",";
                this.Win10PV.Visible = false;

                this.Win10Std.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.Win10Std.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.Win10Std.Location = new System.Drawing.Point(3, 663);
                this.Win10Std.Multiline = true;
                this.Win10Std.Name = "Win10Std";
                this.Win10Std.ReadOnly = true;
                this.Win10Std.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.Win10Std.Size = new System.Drawing.Size(417, 60);
                this.Win10Std.TabIndex = 0;
                this.Win10Std.TabStop = false;
                this.Win10Std.Text = "         {\r\n            \"Info\" : {\r\n               \"Description\" : \"Display driver for Windows 10\",";
                this.Win10Std.Visible = false;

                this.StopWU.Checked = true;
                this.StopWU.CheckState = System.Windows.Forms.CheckState.Checked;
                this.StopWU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.StopWU.Location = new System.Drawing.Point(3, 861);
                this.StopWU.Name = "StopWU";
                this.StopWU.Size = new System.Drawing.Size(410, 25);
                this.StopWU.TabIndex = 0;
                this.StopWU.TabStop = false;
                this.StopWU.Text = "Interrupt Windows Update Service while starting installation";
                this.StopWU.UseVisualStyleBackColor = true;
                this.StopWU.Visible = false;

                this.DisWU.Checked = true;
                this.DisWU.CheckState = System.Windows.Forms.CheckState.Checked;
                this.DisWU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.DisWU.Location = new System.Drawing.Point(3, 892);
                this.DisWU.Name = "DisWU";
                this.DisWU.Size = new System.Drawing.Size(410, 25);
                this.DisWU.TabIndex = 0;
                this.DisWU.TabStop = false;
                this.DisWU.Text = "Interrupt Windows Update Service when during application is running";
                this.DisWU.UseVisualStyleBackColor = true;
                this.DisWU.Visible = false;
                this.DisWU.CheckedChanged += new EventHandler(DisWU_CheckedChanged);

                this.ScrT9.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScrT9.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScrT9.Location = new System.Drawing.Point(3, 597);
                this.ScrT9.Multiline = true;
                this.ScrT9.Name = "ScrT9";
                this.ScrT9.ReadOnly = true;
                this.ScrT9.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScrT9.Size = new System.Drawing.Size(417, 60);
                this.ScrT9.TabIndex = 0;
                this.ScrT9.TabStop = false;
                this.ScrT9.Text = resources.GetString("ScrT9.Text");
                this.ScrT9.Visible = false;

                this.ScriptT8.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT8.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT8.Location = new System.Drawing.Point(3, 531);
                this.ScriptT8.Multiline = true;
                this.ScriptT8.Name = "ScriptT8";
                this.ScriptT8.ReadOnly = true;
                this.ScriptT8.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT8.Size = new System.Drawing.Size(417, 60);
                this.ScriptT8.TabIndex = 0;
                this.ScriptT8.TabStop = false;
                this.ScriptT8.Text = resources.GetString("ScriptT8.Text");
                this.ScriptT8.Visible = false;

                this.ScriptT7.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT7.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT7.Location = new System.Drawing.Point(3, 465);
                this.ScriptT7.Multiline = true;
                this.ScriptT7.Name = "ScriptT7";
                this.ScriptT7.ReadOnly = true;
                this.ScriptT7.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT7.Size = new System.Drawing.Size(417, 60);
                this.ScriptT7.TabIndex = 0;
                this.ScriptT7.TabStop = false;
                this.ScriptT7.Text = resources.GetString("ScriptT7.Text");
                this.ScriptT7.Visible = false;

                this.ScriptT6.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT6.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT6.Location = new System.Drawing.Point(3, 399);
                this.ScriptT6.Multiline = true;
                this.ScriptT6.Name = "ScriptT6";
                this.ScriptT6.ReadOnly = true;
                this.ScriptT6.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT6.Size = new System.Drawing.Size(417, 60);
                this.ScriptT6.TabIndex = 0;
                this.ScriptT6.TabStop = false;
                this.ScriptT6.Text = @"               ""url"" : ""Drivers\\Display\\WT6A_INF\\";
                this.ScriptT6.Visible = false;

                this.ScriptT5.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT5.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT5.Location = new System.Drawing.Point(3, 333);
                this.ScriptT5.Multiline = true;
                this.ScriptT5.Name = "ScriptT5";
                this.ScriptT5.ReadOnly = true;
                this.ScriptT5.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT5.Size = new System.Drawing.Size(417, 60);
                this.ScriptT5.TabIndex = 0;
                this.ScriptT5.TabStop = false;
                this.ScriptT5.Text = @"               ""universalinf"" : """;
                this.ScriptT5.Visible = false;

                this.ScriptT4.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT4.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT4.Location = new System.Drawing.Point(3, 267);
                this.ScriptT4.Multiline = true;
                this.ScriptT4.Name = "ScriptT4";
                this.ScriptT4.ReadOnly = true;
                this.ScriptT4.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT4.Size = new System.Drawing.Size(417, 60);
                this.ScriptT4.TabIndex = 0;
                this.ScriptT4.TabStop = false;
                this.ScriptT4.Text = resources.GetString("ScriptT4.Text");
                this.ScriptT4.Visible = false;

                this.ScriptT3.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT3.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT3.Location = new System.Drawing.Point(3, 201);
                this.ScriptT3.Multiline = true;
                this.ScriptT3.Name = "ScriptT3";
                this.ScriptT3.ReadOnly = true;
                this.ScriptT3.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT3.Size = new System.Drawing.Size(417, 60);
                this.ScriptT3.TabIndex = 0;
                this.ScriptT3.TabStop = false;
                this.ScriptT3.Text = @""",";
                this.ScriptT3.Visible = false;

                this.ScriptT2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptT2.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptT2.Location = new System.Drawing.Point(3, 135);
                this.ScriptT2.Multiline = true;
                this.ScriptT2.Name = "ScriptT2";
                this.ScriptT2.ReadOnly = true;
                this.ScriptT2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptT2.Size = new System.Drawing.Size(417, 60);
                this.ScriptT2.TabIndex = 0;
                this.ScriptT2.TabStop = false;
                this.ScriptT2.Text = @"               ""DrivePackageInffile"" : """;
                this.ScriptT2.Visible = false;

                this.ScriptProEdition.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptProEdition.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptProEdition.Location = new System.Drawing.Point(3, 69);
                this.ScriptProEdition.Multiline = true;
                this.ScriptProEdition.Name = "ScriptProEdition";
                this.ScriptProEdition.ReadOnly = true;
                this.ScriptProEdition.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptProEdition.Size = new System.Drawing.Size(414, 60);
                this.ScriptProEdition.TabIndex = 0;
                this.ScriptProEdition.TabStop = false;
                this.ScriptProEdition.Text = resources.GetString("ScriptProEdition.Text");
                this.ScriptProEdition.Visible = false;

                this.ScriptDefault.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.ScriptDefault.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.ScriptDefault.Location = new System.Drawing.Point(3, 3);
                this.ScriptDefault.Multiline = true;
                this.ScriptDefault.Name = "ScriptDefault";
                this.ScriptDefault.ReadOnly = true;
                this.ScriptDefault.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                this.ScriptDefault.Size = new System.Drawing.Size(414, 60);
                this.ScriptDefault.TabIndex = 0;
                this.ScriptDefault.TabStop = false;
                this.ScriptDefault.Text = resources.GetString("ScriptDefault.Text");
                this.ScriptDefault.Visible = false;

                this.InfoTab.AutoScroll = true;
                this.InfoTab.Controls.Add(this.outputTextBox);
                this.InfoTab.Location = new System.Drawing.Point(4, 24);
                this.InfoTab.Name = "InfoTab";
                this.InfoTab.Size = new System.Drawing.Size(459, 484);
                this.InfoTab.TabIndex = 3;
                this.InfoTab.Text = "Information";
                this.InfoTab.UseVisualStyleBackColor = true;

                this.ATITimer.Interval = 200;

                this.SynAppx.Interval = 35;

                this.CopyEvent.WorkerSupportsCancellation = true;

                this.BWExtract.WorkerReportsProgress = true;

                this.RadeonInstallerSync.Interval = 35;

                this.ProcessTimer.Interval = 275;

                this.DCHTimer.Interval = 2;

                this.CopyDrvTimer.Interval = 300;

                this.BINInstallerTimer.Interval = 150;

                // Custom Setup
                this.customTEXE.BorderStyle = BorderStyle.FixedSingle;
                this.customTEXE.ImeMode = System.Windows.Forms.ImeMode.Disable;
                this.customTEXE.Location = new System.Drawing.Point(111, 547);
                this.customTEXE.Name = "customTEXE";
                this.customTEXE.ReadOnly = true;
                this.customTEXE.Size = new System.Drawing.Size(355, 23);
                this.customTEXE.TabIndex = 0;
                this.customTEXE.TabStop = false;
                this.customTEXE.Text = @"AMD Radeon Software Customize Setup";

                this.ProgressStateUI.ForeColor = System.Drawing.Color.DarkOliveGreen;
                this.ProgressStateUI.Location = new System.Drawing.Point(111, 517);
                this.ProgressStateUI.Name = "ProgressStateUI";
                this.ProgressStateUI.Size = new System.Drawing.Size(355, 23);
                this.ProgressStateUI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
                this.ProgressStateUI.TabIndex = 0;
                
                this.TweakAppTimer.Interval = 120;

                this.OpenRunLoadTimer.Interval = 150;

                this.ReloadDelayTimer.Interval = 250;

                this.ResetPermissionsTimer.Interval = 50;

                this.SC_AMDRadeonProvideDefender.Interval = 500;

                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoScroll = true;
                this.AutoSize = true;
                this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.BackColor = System.Drawing.SystemColors.Control;
                this.ClientSize = new System.Drawing.Size(474, 579);
                this.Controls.Add(this.ProgressStateUI);
                this.Controls.Add(this.customTEXE);
                this.Controls.Add(this.SetupTab);
                this.Controls.Add(this.CLOSEBtn);
                this.Controls.Add(this.SetupButton);
                this.DoubleBuffered = true;
                this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.MaximizeBox = false;
                this.MaximumSize = new System.Drawing.Size(490, 618);
                this.MinimumSize = new System.Drawing.Size(490, 618);
                this.Name = "SetupControl";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "AMD Radeon Software Customize Setup";
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                this.AMDRadeonSoftwareOptions.ResumeLayout(false);
                this.ConfigGP.ResumeLayout(false);
                this.ConfigGP.PerformLayout();
                this.SetupTab.ResumeLayout(false);
                this.HomeTab.ResumeLayout(false);
                this.InstallOptGP.ResumeLayout(false);
                this.InstallOptGP.PerformLayout();
                this.StartTutorial.ResumeLayout(false);
                this.StartTutorial.PerformLayout();
                this.abtGB.ResumeLayout(false);
                this.UWPGP.ResumeLayout(false); this.UWPGP.PerformLayout();
                this.AppTab.ResumeLayout(false);
                this.appSet.ResumeLayout(false);
                this.appSet.PerformLayout();
                this.MainTab.ResumeLayout(false);
                this.AdvTab.ResumeLayout(false);
                this.AddOptGP.ResumeLayout(false);
                this.ExperimentalTabGP.ResumeLayout(false);
                this.ModuleGP.ResumeLayout(false);
                this.ROCmGP.ResumeLayout(false);
                this.CRRadeonGP.ResumeLayout(false);
                this.sctab.ResumeLayout(false);
                this.ScTablet.ResumeLayout(false);
                this.hwTab.ResumeLayout(false);
                this.hwTab.PerformLayout();
                this.ScriptTab.ResumeLayout(false);
                this.ScriptTab.PerformLayout();
                this.hideTab.ResumeLayout(false);
                this.hideTab.PerformLayout();
                this.jsonTab.ResumeLayout(false);
                this.jsonTab.PerformLayout();
                this.InfoTab.ResumeLayout(false);
                this.InfoTab.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
}
