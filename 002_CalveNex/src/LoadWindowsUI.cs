/*
 * Shows a borderless, always-on-top launcher splash with an image, a text label and a progress bar
 * scaled 0 to 100. SettingsTypeFor picks one of two wordings. SetInfo and SetInfoKeys report
 * steps, ProgressStateUISync moves the bar, and SetInfoUI shows notices for negative codes. All of
 * them write the same label and bar. NoCT makes FormClosing cancel every close until InClosing is
 * called, so InClosing must come before Close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalveNex
{
    public class LoadWindowsUI : Form
    {
        System.ComponentModel.IContainer components;
        private PictureBox AMDRadeonBMPPic;
        private ProgressBar ProgressStateUI;
        private LinkLabel AMDAtiLogoLink;
        private bool NoCT = true;
        public LoadWindowsUI()
        {
            this.InitializeComponent();
            FormClosing += new FormClosingEventHandler(EasyGoClosing);
            this.ProgressStateUI.Maximum = 100;
            this.ProgressStateUI.Value = 0;
        }

        public void SettingsTypeFor(Int32 Mode)
        {
            // The bar is reset before the mode checks, so a Mode other than 0 or 1 still restarts
            // progress but keeps the old texts.
            this.ProgressStateUI.Maximum = 100;
            this.ProgressStateUI.Value = 0;

            if (Mode == 0)
            {
                this.AMDAtiLogoLink.Text = "CalveNex";
                this.Text = "CalveNex Launcher";
            }
            if (Mode == 1)
            {
                this.AMDAtiLogoLink.Text = "CalveNex: Windows Key-Point";
                this.Text = "CalveNex: Windows Key-Point Launcher";
            }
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
                // Out-of-range values make the setter throw; the empty catch swallows the
                // exception and leaves the bar unchanged.
                this.ProgressStateUI.Value = SyncCount;
            }
            catch { }
        }

        public void SetInfoUI(int StringValue)
        {
            System.Int32 IntBody = 0;

            // The notice codes are negative: IntBody - 0x63 is -99, - 0x62 is -98 and - 0x61 is
            // -97. Any other value changes nothing.
            if (StringValue == IntBody - 0x63)
            {
                this.AMDAtiLogoLink.Text = "Deprecated: Uninstalling WinUpdate Extended...";
            }
            if (StringValue == IntBody - 0x62)
            {
                this.AMDAtiLogoLink.Text = "CalveNex";
            }
            if (StringValue == IntBody - 0x61)
            {
                this.AMDAtiLogoLink.Text = "Cleanup: Deleting temporary files...";
            }

        }

        /// <summary>
        /// The caption shows the step number, e.g. 3 gives "CalveNex (3)". Step 6 adds one and
        /// shows "CalveNex (7)". Only step 0 also focuses the form and resets the bar.
        /// </summary>
        public void SetInfo(int StringValue)
        {
            // Each branch writes the AMDAtiLogoLink label rather than the form's Text, and any
            // value outside 0 to 6 leaves the label as it was.
            System.Int32 IntBody = 0;
            if (StringValue == IntBody + 0x0)
            {
                this.Focus();
                this.ProgressStateUI.Maximum = 100;
                this.ProgressStateUI.Value = 0;
                this.AMDAtiLogoLink.Text = "CalveNex (" + StringValue.ToString() + ")";
            }
            if (StringValue == IntBody + 0x1)
            {
                this.AMDAtiLogoLink.Text = "CalveNex (" + StringValue.ToString() + ")";
            }
            if (StringValue == IntBody + 0x2)
            {
                this.AMDAtiLogoLink.Text = "CalveNex (" + StringValue.ToString() + ")";
            }
            if (StringValue == IntBody + 0x3)
            {
                this.AMDAtiLogoLink.Text = "CalveNex (" + StringValue.ToString() + ")";
            }
            if (StringValue == IntBody + 0x4)
            {
                this.AMDAtiLogoLink.Text = "CalveNex (" + StringValue.ToString() + ")";
            }
            if (StringValue == IntBody + 0x5)
            {
                this.AMDAtiLogoLink.Text = "CalveNex (" + StringValue.ToString() + ")";
            }
            if (StringValue == IntBody + 0x6)
            {
                this.AMDAtiLogoLink.Text = "CalveNex (" + (StringValue + 1).ToString() + ")";
            }
        }

        public void SetInfoKeys(int StringValue)
        {
            System.Int32 IntBody = 0;
            // Like SetInfo, code 0 focuses the form and resets the bar, but it leaves the label
            // text untouched; other codes do nothing.
            if (StringValue == IntBody + 0x0)
            {
                this.Focus();
                this.ProgressStateUI.Maximum = 100;
                this.ProgressStateUI.Value = 0;
            }
        }

        public void InClosing()
        {
            // Clears the flag that EasyGoClosing checks, so the next Close is allowed to finish.
            this.NoCT = false;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Equal MinimumSize and MaximumSize of 310 by 332 fix the window size. The label starts as
        /// "CalveNex" until SettingsTypeFor, SetInfo or SetInfoUI replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadWindowsUI));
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
            this.AMDRadeonBMPPic.Size = new System.Drawing.Size(310, 276);
            this.AMDRadeonBMPPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.AMDRadeonBMPPic.TabIndex = 1;
            this.AMDRadeonBMPPic.TabStop = false;
            // 
            // ProgressStateUI
            // 
            this.ProgressStateUI.BackColor = System.Drawing.Color.White;
            this.ProgressStateUI.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.ProgressStateUI.Location = new System.Drawing.Point(3, 282);
            this.ProgressStateUI.Name = "ProgressStateUI";
            this.ProgressStateUI.Size = new System.Drawing.Size(304, 23);
            this.ProgressStateUI.Step = 1;
            this.ProgressStateUI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressStateUI.TabIndex = 0;
            // 
            // AMDAtiLogoLink
            // 
            this.AMDAtiLogoLink.ActiveLinkColor = System.Drawing.Color.White;
            this.AMDAtiLogoLink.BackColor = System.Drawing.Color.Transparent;
            this.AMDAtiLogoLink.LinkColor = System.Drawing.Color.White;
            this.AMDAtiLogoLink.Location = new System.Drawing.Point(0, 308);
            this.AMDAtiLogoLink.Name = "AMDAtiLogoLink";
            this.AMDAtiLogoLink.Size = new System.Drawing.Size(310, 18);
            this.AMDAtiLogoLink.TabIndex = 0;
            this.AMDAtiLogoLink.TabStop = true;
            this.AMDAtiLogoLink.Text = "CalveNex";
            this.AMDAtiLogoLink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LoadWindowsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(310, 332);
            this.ControlBox = false;
            this.Controls.Add(this.AMDAtiLogoLink);
            this.Controls.Add(this.ProgressStateUI);
            this.Controls.Add(this.AMDRadeonBMPPic);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(310, 332);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(310, 332);
            this.Name = "LoadWindowsUI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CalveNex Launcher";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.AMDRadeonBMPPic)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
