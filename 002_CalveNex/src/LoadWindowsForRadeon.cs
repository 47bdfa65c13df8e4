/*
 * Shows a borderless, always-on-top splash with an image, a caption and a progress bar scaled 0 to
 * 100. Callers push values through ProgressStateUISync and restart the bar with SetInfo(0). NoCT
 * makes FormClosing cancel every close until InClosing is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalveNex
{
    public class LoadWindowsForRadeon : Form
    {
        System.ComponentModel.IContainer components;
        private PictureBox AMDRadeonBMPPic;
        private ProgressBar ProgressStateUI;
        private LinkLabel AMDAtiLogoLink;
        private bool NoCT = true;
        public LoadWindowsForRadeon()
        {
            this.InitializeComponent();
            FormClosing += new FormClosingEventHandler(EasyGoClosing);
            this.ProgressStateUI.Maximum = 100;
            this.ProgressStateUI.Value = 0;
        }

        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            if (this.NoCT == true)
            {
                e.Cancel = true;
            }
        }

        public void ProgressStateUISync(System.Int32 SyncCount)
        {
            try
            {
                // A value outside 0 to Maximum makes the ProgressBar.Value setter throw; the empty
                // catch drops it, so 150 leaves the bar at its previous value.
                this.ProgressStateUI.Value = SyncCount;
            }
            catch { }
        }

        public void SetInfo(int StringValue)
        {
            System.Int32 IntBody = 0;
            // Only code 0 has an effect: it gives the form input focus and restarts the bar at 0
            // of 100.
            if (StringValue == IntBody + 0x0)
            {
                this.Focus();
                this.ProgressStateUI.Maximum = 100;
                this.ProgressStateUI.Value = 0;
            }
        }

        public void InClosing()
        {
            // Must run before Close, or EasyGoClosing cancels the close.
            this.NoCT = false;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadWindowsForRadeon));
            this.AMDRadeonBMPPic = new System.Windows.Forms.PictureBox();
            this.ProgressStateUI = new System.Windows.Forms.ProgressBar();
            this.AMDAtiLogoLink = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.AMDRadeonBMPPic)).BeginInit();
            this.SuspendLayout();
            // 
            // AMDRadeonBMPPic
            // 
            this.AMDRadeonBMPPic.Image = ((System.Drawing.Image)(resources.GetObject("AMDRadeonBMPPic.Image")));
            this.AMDRadeonBMPPic.Location = new System.Drawing.Point(0, 0);
            this.AMDRadeonBMPPic.Name = "AMDRadeonBMPPic";
            this.AMDRadeonBMPPic.Size = new System.Drawing.Size(510, 194);
            this.AMDRadeonBMPPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AMDRadeonBMPPic.TabIndex = 1;
            this.AMDRadeonBMPPic.TabStop = false;
            // 
            // ProgressStateUI
            // 
            this.ProgressStateUI.BackColor = System.Drawing.Color.White;
            this.ProgressStateUI.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.ProgressStateUI.Location = new System.Drawing.Point(3, 200);
            this.ProgressStateUI.Name = "ProgressStateUI";
            this.ProgressStateUI.Size = new System.Drawing.Size(505, 23);
            this.ProgressStateUI.Step = 1;
            this.ProgressStateUI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressStateUI.TabIndex = 0;
            // 
            // AMDAtiLogoLink
            // 
            this.AMDAtiLogoLink.ActiveLinkColor = System.Drawing.Color.White;
            this.AMDAtiLogoLink.BackColor = System.Drawing.Color.Transparent;
            this.AMDAtiLogoLink.LinkColor = System.Drawing.Color.White;
            this.AMDAtiLogoLink.Location = new System.Drawing.Point(0, 226);
            this.AMDAtiLogoLink.Name = "AMDAtiLogoLink";
            this.AMDAtiLogoLink.Size = new System.Drawing.Size(510, 18);
            this.AMDAtiLogoLink.TabIndex = 0;
            this.AMDAtiLogoLink.Text = "AMD Radeon Software Customize Setup";
            this.AMDAtiLogoLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LoadWindowsForRadeon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(511, 250);
            this.ControlBox = false;
            this.Controls.Add(this.AMDAtiLogoLink);
            this.Controls.Add(this.ProgressStateUI);
            this.Controls.Add(this.AMDRadeonBMPPic);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(511, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(511, 250);
            this.Name = "LoadWindowsForRadeon";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AMD Radeon Software Customize Setup Launcher";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.AMDRadeonBMPPic)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
