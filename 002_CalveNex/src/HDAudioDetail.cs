/*
 * Shows a fixed-size dialog with fifteen "do not install" checkboxes, one per audio driver
 * package. The constructor seeds each box's checked state from the caller's flags and enables it
 * only when that package's .inf file exists under the installer path. Whenever the form closes,
 * whether by the Close button or the window frame, the closing handler passes every box's state
 * back to the owning SetupControl in one call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalveNex
{
    public class HDAudioDetail : Form
    {
        /// <summary>
        /// Receives the final checkbox states when the form closes; set once in the constructor.
        /// </summary>
        private SetupControl setupCtrl;

        private System.ComponentModel.IContainer components;

        public CheckBox NoACPAfd;

        public CheckBox NoACPBtAfd;

        public CheckBox NoACPBus;

        public CheckBox NoHDABus;

        public CheckBox NoHDMI;

        public CheckBox NoI2STDM;

        public CheckBox NoSAFD;

        public CheckBox NoSWR;

        public CheckBox NoSDWC;

        public CheckBox NoSDWS;

        public CheckBox NoACPAFDSVC;

        public CheckBox NoACPBTACX;

        public CheckBox NoACPBus2;

        public CheckBox NoACPHPd;

        public CheckBox NoACPUsbAfd;

        public Button CLOSEBtn;

        /// <summary>
        /// The fifteen bool parameters and the fifteen existence checks follow the same order as
        /// the checkboxes and the arguments sent back on close.
        /// </summary>
        public HDAudioDetail(SetupControl control, bool SNoACPAfd, bool SNoACPBtAfd, bool SNoACPBus, bool SNoHDABus, bool SNoHDMI, bool SNoI2STDM, bool SNoSAFD, bool SNoSWR, bool SNoSDWC, bool SNoSDWS, bool SNoACPAFDSVC, bool SNoACPBTACX, bool SNoACPBus2, bool SNoACPHPd, bool SNoACPUsbAfd, string CustomInstallerPath)
        {
            // Must run first, because the checkbox fields stay null until InitializeComponent
            // creates them.
            InitializeComponent();
            // Subscribing here rather than to the button alone means the states are reported on
            // every way of closing.
            FormClosing += new FormClosingEventHandler(RSC_FormClosing);
            setupCtrl = control;
            // Paths are built by plain concatenation, so CustomInstallerPath should have no
            // trailing backslash. For example, "C:\Inst" gives
            // "C:\Inst\Packages\Drivers\Audio\ACPAfd\WT64A\amdacpafd.inf". File.Exists returns
            // false rather than throwing on a bad path.
            bool exists = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPAfd\\WT64A\\amdacpafd.inf");
            bool exists2 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBtAfd\\WT64A\\amdacpbt.inf");
            bool exists3 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBus\\WT64A\\amdacpbus.inf");
            bool exists4 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\HDABus\\WT64A\\amdhdaudbus.inf");
            bool exists5 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\HDMI\\WT64A\\AtihdWT6.inf");
            bool exists6 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\I2STDM\\WT64A\\amdi2stdmafd.inf");
            bool exists7 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SAFD\\WT64A\\amdsafd.inf");
            bool exists8 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SWR\\WT64A\\amdsndwireafd.inf");
            bool exists9 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SDWC\\WT64A\\amdsdwc.inf");
            bool exists10 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\SDWS\\WT64A\\amdsdws.inf");
            bool exists11 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPAFDSVC\\WT64A\\amdacpafdext.inf");
            bool exists12 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBTACX\\WT64A\\amdacpbtacx.inf");
            bool exists13 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPBus2\\WT64A\\amdacpbus2.inf");
            bool exists14 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPHPd\\WT64A\\amdacphpdext.inf");
            bool exists15 = System.IO.File.Exists(CustomInstallerPath + "\\Packages\\Drivers\\Audio\\ACPUsbAfd\\WT64A\\amdacpusb.inf");
            // Checked is assigned even when the box ends up disabled, so a caller's true flag
            // survives for a missing package and is still reported on close.
            NoACPAfd.Checked = SNoACPAfd;
            NoACPAfd.Enabled = exists;
            NoACPBtAfd.Checked = SNoACPBtAfd;
            NoACPBtAfd.Enabled = exists2;
            NoACPBus.Checked = SNoACPBus;
            NoACPBus.Enabled = exists3;
            NoHDABus.Checked = SNoHDABus;
            NoHDABus.Enabled = exists4;
            NoHDMI.Checked = SNoHDMI;
            NoHDMI.Enabled = exists5;
            NoI2STDM.Checked = SNoI2STDM;
            NoI2STDM.Enabled = exists6;
            NoSAFD.Checked = SNoSAFD;
            NoSAFD.Enabled = exists7;
            NoSWR.Checked = SNoSWR;
            NoSWR.Enabled = exists8;
            NoSDWC.Checked = SNoSDWC;
            NoSDWC.Enabled = exists9;
            NoSDWS.Checked = SNoSDWS;
            NoSDWS.Enabled = exists10;
            NoACPAFDSVC.Checked = SNoACPAFDSVC;
            NoACPAFDSVC.Enabled = exists11;
            NoACPBTACX.Checked = SNoACPBTACX;
            NoACPBTACX.Enabled = exists12;
            NoACPBus2.Checked = SNoACPBus2;
            NoACPBus2.Enabled = exists13;
            NoACPHPd.Checked = SNoACPHPd;
            NoACPHPd.Enabled = exists14;
            NoACPUsbAfd.Checked = SNoACPUsbAfd;
            NoACPUsbAfd.Enabled = exists15;
        }

        /// <summary>
        /// Argument order must match ConfigHDAudioControl's parameter order exactly; swapping two
        /// would silently cross-assign packages.
        /// </summary>
        private void RSC_FormClosing(object sender, FormClosingEventArgs e)
        {
            setupCtrl.ConfigHDAudioControl(NoACPAfd.Checked, NoACPBtAfd.Checked, NoACPBus.Checked, NoHDABus.Checked, NoHDMI.Checked, NoI2STDM.Checked, NoSAFD.Checked, NoSWR.Checked, NoSDWC.Checked, NoSDWS.Checked, NoACPAFDSVC.Checked, NoACPBTACX.Checked, NoACPBus2.Checked, NoACPHPd.Checked, NoACPUsbAfd.Checked);
        }

        private void CLOSEBtn_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which is where the states are actually saved.
            Close();
        }

        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows sit 32 pixels apart starting at y=13. The last checkbox is 520 wide instead of 602
        /// so the Close button at x=538 shares its row. Equal minimum and maximum sizes keep the
        /// dialog from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDAudioDetail));
            NoACPAfd = new CheckBox();
            NoACPBtAfd = new CheckBox();
            NoACPBus = new CheckBox();
            NoHDABus = new CheckBox();
            NoHDMI = new CheckBox();
            NoI2STDM = new CheckBox();
            NoSAFD = new CheckBox();
            NoSWR = new CheckBox();
            NoSDWC = new CheckBox();
            NoSDWS = new CheckBox();
            NoACPAFDSVC = new CheckBox();
            NoACPBTACX = new CheckBox();
            NoACPBus2 = new CheckBox();
            NoACPHPd = new CheckBox();
            NoACPUsbAfd = new CheckBox();
            CLOSEBtn = new Button();
            SuspendLayout();
            // 
            // NoACPAfd
            // 
            NoACPAfd.FlatStyle = FlatStyle.Flat;
            NoACPAfd.Location = new Point(12, 13);
            NoACPAfd.Margin = new Padding(3, 4, 3, 4);
            NoACPAfd.Name = "NoACPAfd";
            NoACPAfd.Size = new Size(602, 24);
            NoACPAfd.TabIndex = 1;
            NoACPAfd.Text = "Do not install AMD Audio Filter (ACPAfd\\WT64A\\amdacpafd.inf)";
            NoACPAfd.UseVisualStyleBackColor = true;
            // 
            // NoACPBtAfd
            // 
            NoACPBtAfd.FlatStyle = FlatStyle.Flat;
            NoACPBtAfd.Location = new Point(12, 45);
            NoACPBtAfd.Margin = new Padding(3, 4, 3, 4);
            NoACPBtAfd.Name = "NoACPBtAfd";
            NoACPBtAfd.Size = new Size(602, 24);
            NoACPBtAfd.TabIndex = 2;
            NoACPBtAfd.Text = "Do not install AMD Audio CoProcessor Bluetooth Audio filter (ACPBtAfd\\WT64A\\amdacpbt.inf)";
            NoACPBtAfd.UseVisualStyleBackColor = true;
            // 
            // NoACPBus
            // 
            NoACPBus.FlatStyle = FlatStyle.Flat;
            NoACPBus.Location = new Point(12, 77);
            NoACPBus.Margin = new Padding(3, 4, 3, 4);
            NoACPBus.Name = "NoACPBus";
            NoACPBus.Size = new Size(602, 24);
            NoACPBus.TabIndex = 3;
            NoACPBus.Text = "Do not install AMD Audio CoProcessor Bus (ACPBus\\WT64A\\amdacpbus.inf)";
            NoACPBus.UseVisualStyleBackColor = true;
            // 
            // NoHDABus
            // 
            NoHDABus.FlatStyle = FlatStyle.Flat;
            NoHDABus.Location = new Point(12, 109);
            NoHDABus.Margin = new Padding(3, 4, 3, 4);
            NoHDABus.Name = "NoHDABus";
            NoHDABus.Size = new Size(602, 24);
            NoHDABus.TabIndex = 4;
            NoHDABus.Text = "Do not install AMD High Definition Audio Controller (HDABus\\WT64A\\amdhdaudbus.inf)";
            NoHDABus.UseVisualStyleBackColor = true;
            // 
            // NoHDMI
            // 
            NoHDMI.FlatStyle = FlatStyle.Flat;
            NoHDMI.Location = new Point(12, 141);
            NoHDMI.Margin = new Padding(3, 4, 3, 4);
            NoHDMI.Name = "NoHDMI";
            NoHDMI.Size = new Size(602, 24);
            NoHDMI.TabIndex = 5;
            NoHDMI.Text = "Do not install AMD HDMI Audio (HDMI\\WT64A\\AtihdWT6.inf)";
            NoHDMI.UseVisualStyleBackColor = true;
            // 
            // NoI2STDM
            // 
            NoI2STDM.FlatStyle = FlatStyle.Flat;
            NoI2STDM.Location = new Point(12, 173);
            NoI2STDM.Margin = new Padding(3, 4, 3, 4);
            NoI2STDM.Name = "NoI2STDM";
            NoI2STDM.Size = new Size(602, 24);
            NoI2STDM.TabIndex = 6;
            NoI2STDM.Text = "Do not install AMD I2STDMI Filter (I2STDM\\WT64A\\amdi2stdmafd.inf)";
            NoI2STDM.UseVisualStyleBackColor = true;
            // 
            // NoSAFD
            // 
            NoSAFD.FlatStyle = FlatStyle.Flat;
            NoSAFD.Location = new Point(12, 205);
            NoSAFD.Margin = new Padding(3, 4, 3, 4);
            NoSAFD.Name = "NoSAFD";
            NoSAFD.Size = new Size(602, 24);
            NoSAFD.TabIndex = 7;
            NoSAFD.Text = "Do not install AMD Streaming Audio Device (SAFD\\WT64A\\amdsafd.inf)";
            NoSAFD.UseVisualStyleBackColor = true;
            // 
            // NoSWR
            // 
            NoSWR.FlatStyle = FlatStyle.Flat;
            NoSWR.Location = new Point(12, 237);
            NoSWR.Margin = new Padding(3, 4, 3, 4);
            NoSWR.Name = "NoSWR";
            NoSWR.Size = new Size(602, 24);
            NoSWR.TabIndex = 8;
            NoSWR.Text = "Do not install AMD Sound Wire Audio Device (SWR\\WT64A\\amdsndwireafd.inf)";
            NoSWR.UseVisualStyleBackColor = true;
            // 
            // NoSDWC
            // 
            NoSDWC.FlatStyle = FlatStyle.Flat;
            NoSDWC.Location = new Point(12, 269);
            NoSDWC.Margin = new Padding(3, 4, 3, 4);
            NoSDWC.Name = "NoSDWC";
            NoSDWC.Size = new Size(602, 24);
            NoSDWC.TabIndex = 9;
            NoSDWC.Text = "Do not install AMD SoundWire Audio Controller (SDWC\\WT64A\\amdsdwc.inf)";
            NoSDWC.UseVisualStyleBackColor = true;
            // 
            // NoSDWS
            // 
            NoSDWS.FlatStyle = FlatStyle.Flat;
            NoSDWS.Location = new Point(12, 301);
            NoSDWS.Margin = new Padding(3, 4, 3, 4);
            NoSDWS.Name = "NoSDWS";
            NoSDWS.Size = new Size(602, 24);
            NoSDWS.TabIndex = 10;
            NoSDWS.Text = "Do not install AMD SoundWire Audio Streaming Device (SDWS\\WT64A\\amdsdws.inf)";
            NoSDWS.UseVisualStyleBackColor = true;
            // 
            // NoACPAFDSVC
            // 
            NoACPAFDSVC.FlatStyle = FlatStyle.Flat;
            NoACPAFDSVC.Location = new Point(12, 333);
            NoACPAFDSVC.Margin = new Padding(3, 4, 3, 4);
            NoACPAFDSVC.Name = "NoACPAFDSVC";
            NoACPAFDSVC.Size = new Size(602, 24);
            NoACPAFDSVC.TabIndex = 11;
            NoACPAFDSVC.Text = "Do not install AMD Audio Device Extension (ACPAFDSVC\\WT64A\\amdacpafdext.inf)";
            NoACPAFDSVC.UseVisualStyleBackColor = true;
            // 
            // NoACPBTACX
            // 
            NoACPBTACX.FlatStyle = FlatStyle.Flat;
            NoACPBTACX.Location = new Point(12, 365);
            NoACPBTACX.Margin = new Padding(3, 4, 3, 4);
            NoACPBTACX.Name = "NoACPBTACX";
            NoACPBTACX.Size = new Size(602, 24);
            NoACPBTACX.TabIndex = 12;
            NoACPBTACX.Text = "Do not install AMD BT LE ACX Audio Device (ACPBTACX\\WT64A\\amdacpbtacx.inf)";
            NoACPBTACX.UseVisualStyleBackColor = true;
            // 
            // NoACPBus2
            // 
            NoACPBus2.FlatStyle = FlatStyle.Flat;
            NoACPBus2.Location = new Point(12, 397);
            NoACPBus2.Margin = new Padding(3, 4, 3, 4);
            NoACPBus2.Name = "NoACPBus2";
            NoACPBus2.Size = new Size(602, 24);
            NoACPBus2.TabIndex = 13;
            NoACPBus2.Text = "Do not install AMD Audio CoProcessor Nxt (ACPBus2\\WT64A\\amdacpbus2.inf)";
            NoACPBus2.UseVisualStyleBackColor = true;
            // 
            // NoACPHPd
            // 
            NoACPHPd.FlatStyle = FlatStyle.Flat;
            NoACPHPd.Location = new Point(12, 429);
            NoACPHPd.Margin = new Padding(3, 4, 3, 4);
            NoACPHPd.Name = "NoACPHPd";
            NoACPHPd.Size = new Size(602, 24);
            NoACPHPd.TabIndex = 14;
            NoACPHPd.Text = "Do not install AMD ACP AFD HPD User Service (ACPHPd\\WT64A\\amdacphpdext.inf)";
            NoACPHPd.UseVisualStyleBackColor = true;
            // 
            // NoACPUsbAfd
            // 
            NoACPUsbAfd.FlatStyle = FlatStyle.Flat;
            NoACPUsbAfd.Location = new Point(12, 461);
            NoACPUsbAfd.Margin = new Padding(3, 4, 3, 4);
            NoACPUsbAfd.Name = "NoACPUsbAfd";
            NoACPUsbAfd.Size = new Size(520, 24);
            NoACPUsbAfd.TabIndex = 15;
            NoACPUsbAfd.Text = "Do not install AMD USB Audio Device (ACPUsbAfd\\WT64A\\amdacpusb.inf)";
            NoACPUsbAfd.UseVisualStyleBackColor = true;
            // 
            // CLOSEBtn
            // 
            CLOSEBtn.Cursor = Cursors.Default;
            CLOSEBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            CLOSEBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            CLOSEBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            CLOSEBtn.FlatStyle = FlatStyle.Flat;
            CLOSEBtn.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            CLOSEBtn.Location = new Point(538, 461);
            CLOSEBtn.Margin = new Padding(3, 4, 3, 4);
            CLOSEBtn.Name = "CLOSEBtn";
            CLOSEBtn.Size = new Size(76, 24);
            CLOSEBtn.TabIndex = 16;
            CLOSEBtn.Text = "Close";
            CLOSEBtn.UseVisualStyleBackColor = true;
            CLOSEBtn.Click += new EventHandler(CLOSEBtn_Click);
            // 
            // HDAudioDetail
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(626, 496);
            Controls.Add(CLOSEBtn);
            Controls.Add(NoACPUsbAfd);
            Controls.Add(NoACPHPd);
            Controls.Add(NoACPBus2);
            Controls.Add(NoACPBTACX);
            Controls.Add(NoACPAFDSVC);
            Controls.Add(NoSDWS);
            Controls.Add(NoSDWC);
            Controls.Add(NoSWR);
            Controls.Add(NoSAFD);
            Controls.Add(NoI2STDM);
            Controls.Add(NoHDMI);
            Controls.Add(NoHDABus);
            Controls.Add(NoACPBus);
            Controls.Add(NoACPBtAfd);
            Controls.Add(NoACPAfd);
            Font = new Font("Segoe UI", 9f);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            MaximizeBox = false;
            MaximumSize = new Size(642, 535);
            MinimizeBox = false;
            MinimumSize = new Size(642, 535);
            Name = "HDAudioDetail";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AMD High Definition Audio Optional Setup";
            ResumeLayout(false);
        }
    }
}
