/*
 * Shows nine checkboxes for optional NVIDIA components and writes each box's state as a 0 or 1
 * DWORD under HKLM\SOFTWARE\CalveNex the moment it changes. The owning CalveNex window sets the
 * boxes through ASyncValue, and when the dialog closes EasyGoClosing passes the nine states back
 * to it through ASyncValue, ASyncValue2 or ASyncValue plus LauncherMGT, depending on which
 * constructor built the dialog. Each constructor runs InitializeComponent, then SetLang, then an
 * optional caption switch, and only then stores the owner reference used by the closing handler. A
 * failed registry write is ignored and leaves the earlier stored value in place.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.ServiceProcess;

namespace CalveNex
{
    /// <summary>
    /// Dialog for choosing optional driver components. Each checkbox writes its state to
    /// HKLM\SOFTWARE\CalveNex as soon as it is toggled, and all states go back to the owning CalveNex
    /// window when the dialog closes.
    /// </summary>
    public class CustomModuleWithNVIDIA : Form
    {
        #region Component Init
        /// <summary>
        /// Owner window that receives the checkbox states on close; EasyGoClosing calls it without
        /// a null check, so every constructor must assign it.
        /// </summary>
        private CalveNex mDEasyGo;

        /// <summary>
        /// Back is set only by the isBack constructor and DVRenabled only by the DVR constructor;
        /// otherwise each stays false, which sends the closing handler to the plain ASyncValue
        /// path.
        /// </summary>
        public bool Back, DVRenabled;

        /// <summary>
        /// Caption strings copied from the designer text by SetLang, so englishUSTool can put them
        /// back after other text has been applied.
        /// </summary>
        private string Mn01, Mn02, GP0000, chk0000, chk0001, chk0002, chk0003, chk0004, ck001, ck002;

        private System.ComponentModel.IContainer components;
        private GroupBox optGP;
        public CheckBox NvModuleTracker;
        public CheckBox NvVAD;
        public CheckBox NVPCF;
        private Button CloseBtn;
        public CheckBox ShieldWirelessController;
        public CheckBox PPC;
        public CheckBox NvvHCI;
        public CheckBox HDAudio;
        public CheckBox NVPMMServiceInstall;
        public CheckBox NVPMMPanelInstall;

        /// <summary>
        /// Keeps the designer's CenterParent start position, unlike the other two constructors,
        /// which switch to CenterScreen.
        /// </summary>
        public CustomModuleWithNVIDIA(CalveNex go, string lang)
        {
            // Must run first, because SetLang reads the Text of controls that only exist after
            // InitializeComponent.
            InitializeComponent();
            FormClosing += EasyGoClosing;
            // Captures the designer captions before any language switch overwrites them.
            SetLang();
            // Language strings are compared exactly; any other value keeps the designer captions.
            if (lang == "English (US)") { englishUSTool(); }
            if (lang == "繁體中文") { CHTTool(); }
            // Assigned last, so nothing in the constructor may close the form before this line.
            mDEasyGo = go;
        }
        public CustomModuleWithNVIDIA(CalveNex go, string lang, bool DVR)
        {
            InitializeComponent();
            FormClosing += EasyGoClosing;
            StartPosition = FormStartPosition.CenterScreen;
            // True makes the closing handler report through ASyncValue2 instead of ASyncValue.
            DVRenabled = DVR;
            SetLang();
            if (lang == "English (US)") { englishUSTool(); }
            if (lang == "繁體中文") { CHTTool(); }
            mDEasyGo = go;
        }

        /// <summary>
        /// With isBack true the button reads "Back", and closing also calls the owner's LauncherMGT
        /// after returning the values.
        /// </summary>
        public CustomModuleWithNVIDIA(CalveNex go, bool isBack, string lang)
        {
            InitializeComponent();
            FormClosing += EasyGoClosing;
            StartPosition = FormStartPosition.CenterScreen;
            SetLang();
            if (lang == "English (US)") { englishUSTool(); }
            if (lang == "繁體中文") { CHTTool(); }
            // This English label is set after the language switch, so it replaces a Chinese
            // caption as well.
            if (isBack)
            {
                CloseBtn.Text = "Back";
            }
            Back = isBack;
            mDEasyGo = go;
        }

        //Async Value
        public void ASyncValue(bool NVHdaudioDrv, bool NVModuleTracker, bool NVPCFDrv, bool NVVAD, bool NVHCI, bool NVPPC, bool NVSWC, bool nvpmmServ, bool nvpman)
        {
            // Assigning Checked raises CheckedChanged only when the value really changes, so each
            // box set to a new value here also writes its registry value. Example: NvVAD false to
            // true stores NvVAD = 1. Parameter order (HD audio first) matches the argument order
            // used in EasyGoClosing.
            this.NvModuleTracker.Checked = NVModuleTracker;
            HDAudio.Checked = NVHdaudioDrv;
            this.NVPCF.Checked = NVPCFDrv;
            this.NvVAD.Checked = NVVAD;
            this.NvvHCI.Checked = NVHCI;
            this.PPC.Checked = NVPPC;
            this.ShieldWirelessController.Checked = NVSWC;
            NVPMMServiceInstall.Checked = nvpmmServ;
            NVPMMPanelInstall.Checked = nvpman;
        }

        /// <summary>
        /// e.Cancel is never set, so the close goes on after the states are handed back. The nine
        /// arguments follow the same order as ASyncValue's parameters.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            // Back takes precedence. A dialog built as a Back dialog always returns through
            // ASyncValue and never checks DVRenabled.
            if (Back)
            {
                // Hidden before the owner runs its callbacks, so this dialog is no longer shown
                // while the owner updates.
                Hide();
                mDEasyGo.ASyncValue(HDAudio.Checked, NvModuleTracker.Checked, NVPCF.Checked, NvVAD.Checked, NvvHCI.Checked, PPC.Checked, ShieldWirelessController.Checked, NVPMMServiceInstall.Checked, NVPMMPanelInstall.Checked);
                // Runs after the values are pushed, so the owner already holds the new selections
                // when it acts.
                mDEasyGo.LauncherMGT();
            }

            else
            {
                Hide();
                // Only the DVR constructor can make this true.
                if (DVRenabled)
                {
                    mDEasyGo.ASyncValue2(HDAudio.Checked, NvModuleTracker.Checked, NVPCF.Checked, NvVAD.Checked, NvvHCI.Checked, PPC.Checked, ShieldWirelessController.Checked, NVPMMServiceInstall.Checked, NVPMMPanelInstall.Checked);
                }
                else
                {
                    mDEasyGo.ASyncValue(HDAudio.Checked, NvModuleTracker.Checked, NVPCF.Checked, NvVAD.Checked, NvvHCI.Checked, PPC.Checked, ShieldWirelessController.Checked, NVPMMServiceInstall.Checked, NVPMMPanelInstall.Checked);
                }
            }
        }
        /// <summary>
        /// Goes through Close so that EasyGoClosing runs and the states reach the owner.
        /// </summary>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The same pattern is repeated for all nine boxes: CreateSubKey opens the key or creates
        /// it, and the value named after the box is set to 1 when checked or 0 when cleared, as a
        /// DWORD.
        /// </summary>
        private void NvModuleTracker_CheckedChanged(object sender, EventArgs e)
        {
            if (NvModuleTracker.Checked)
            {
                try
                {
                    // Writing under HKLM needs administrator rights. Without them the call throws
                    // and the catch below drops the change without notice.
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NvModuleTracker", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    // Any exception is ignored. The checkbox keeps its new state even though the
                    // registry was not updated.
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NvModuleTracker", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Stores NVPCF as 1 or 0. Failures are ignored, as in NvModuleTracker_CheckedChanged.
        /// </summary>
        private void NVPCF_CheckedChanged(object sender, EventArgs e)
        {
            if (NVPCF.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NVPCF", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NVPCF", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        private void NvVAD_CheckedChanged(object sender, EventArgs e)
        {
            if (NvVAD.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NvVAD", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NvVAD", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Stores HDAudio as 1 or 0. Toggling on and then off within one session leaves 0 behind,
        /// because each change overwrites the value.
        /// </summary>
        private void HDAudio_CheckedChanged(object sender, EventArgs e)
        {
            if (HDAudio.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"HDAudio", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"HDAudio", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        private void NvvHCI_CheckedChanged(object sender, EventArgs e)
        {
            if (NvvHCI.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NvvHCI", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NvvHCI", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        private void PPC_CheckedChanged(object sender, EventArgs e)
        {
            if (PPC.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"PPC", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"PPC", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        private void ShieldWirelessController_CheckedChanged(object sender, EventArgs e)
        {
            if (ShieldWirelessController.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"ShieldWirelessController", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"ShieldWirelessController", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// The service and panel boxes are stored as separate values, and nothing here couples one
        /// to the other.
        /// </summary>
        private void NVPMMServiceInstall_CheckedChanged(object sender, EventArgs e)
        {
            if (NVPMMServiceInstall.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NVPMMServiceInstall", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NVPMMServiceInstall", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }

        private void NVPMMPanelInstall_CheckedChanged(object sender, EventArgs e)
        {
            if (NVPMMPanelInstall.Checked)
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NVPMMPanelInstall", 1, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
            else
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue(@"NVPMMPanelInstall", 0, RegistryValueKind.DWord);
                }
                catch
                {
                    ;
                }
            }
        }
#endregion
        #region Lang
        /// <summary>
        /// Copies the current caption of every box and of the group box into the string fields. It
        /// must run before CHTTool overwrites them, or the English text is lost.
        /// </summary>
        public void SetLang()
        {
            this.Mn01 = ShieldWirelessController.Text;
            this.Mn02 = PPC.Text;
            this.GP0000 = optGP.Text;
            this.chk0000 = NvModuleTracker.Text;
            this.chk0001 = NVPCF.Text;
            this.chk0002 = NvVAD.Text;
            this.chk0003 = HDAudio.Text;
            this.chk0004 = NvvHCI.Text;
            this.ck001 = NVPMMPanelInstall.Text;
            this.ck002 = NVPMMServiceInstall.Text;
        }

        /// <summary>
        /// Writes back exactly what SetLang captured, which after construction is the designer's
        /// English text.
        /// </summary>
        private void englishUSTool()
        {
            this.ShieldWirelessController.Text = Mn01;
            this.PPC.Text = Mn02;
            this.optGP.Text = GP0000;
            this.NvModuleTracker.Text = chk0000;
            this.NVPCF.Text = chk0001;
            this.NvVAD.Text = chk0002;
            this.HDAudio.Text = chk0003;
            this.NvvHCI.Text = chk0004;
            this.NVPMMPanelInstall.Text = ck001;
            this.NVPMMServiceInstall.Text = ck002;
        }

        /// <summary>
        /// Fixed Traditional Chinese captions. They do not go through the captured fields, so
        /// SetLang has to have run earlier for English to be restorable.
        /// </summary>
        private void CHTTool()
        {
            this.ShieldWirelessController.Text = "安裝 NVIDIA SHIELD Wireless Controller";
            this.PPC.Text = "安裝 NVIDIA USB Type-C Port Policy Controller";
            this.optGP.Text = "選項";
            this.NvModuleTracker.Text = "安裝 NVIDIA NvModuleTracker";
            // The doubled ampersand shows one literal & in a WinForms label instead of marking a
            // mnemonic key.
            this.NVPCF.Text = "安裝 NVIDIA Platform Controllers && Framework";
            this.NvVAD.Text = "安裝 NVIDIA Virtual Audio";
            this.HDAudio.Text = "安裝 NVIDIA Azalia / HDMI Audio";
            this.NvvHCI.Text = "安裝 NVIDIA Virtual Host Controller Interface";
            this.NVPMMPanelInstall.Text = "安裝 NVIDIA Power Management Panel";
            this.NVPMMServiceInstall.Text = "安裝 NVIDIA Power Management Service";
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Releases designer-owned components, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls between Suspend and ResumeLayout. The nine boxes sit 30 pixels apart
        /// from y = 20 to y = 260 inside the group box. CheckedChanged handlers are attached here
        /// while every box is still unchecked, so no registry write occurs until a box changes
        /// later. Equal minimum and maximum sizes of 350 by 380 fix the dialog's size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomModuleWithNVIDIA));
            this.optGP = new System.Windows.Forms.GroupBox();
            this.NVPMMPanelInstall = new System.Windows.Forms.CheckBox();
            this.NVPMMServiceInstall = new System.Windows.Forms.CheckBox();
            this.ShieldWirelessController = new System.Windows.Forms.CheckBox();
            this.PPC = new System.Windows.Forms.CheckBox();
            this.NvvHCI = new System.Windows.Forms.CheckBox();
            this.HDAudio = new System.Windows.Forms.CheckBox();
            this.NvModuleTracker = new System.Windows.Forms.CheckBox();
            this.NvVAD = new System.Windows.Forms.CheckBox();
            this.NVPCF = new System.Windows.Forms.CheckBox();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.optGP.SuspendLayout();
            this.SuspendLayout();
            // 
            // optGP
            // 
            this.optGP.Controls.Add(this.NVPMMPanelInstall);
            this.optGP.Controls.Add(this.NVPMMServiceInstall);
            this.optGP.Controls.Add(this.ShieldWirelessController);
            this.optGP.Controls.Add(this.PPC);
            this.optGP.Controls.Add(this.NvvHCI);
            this.optGP.Controls.Add(this.HDAudio);
            this.optGP.Controls.Add(this.NvModuleTracker);
            this.optGP.Controls.Add(this.NvVAD);
            this.optGP.Controls.Add(this.NVPCF);
            this.optGP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.optGP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.optGP.Location = new System.Drawing.Point(5, 5);
            this.optGP.Name = "optGP";
            this.optGP.Size = new System.Drawing.Size(317, 295);
            this.optGP.TabIndex = 0;
            this.optGP.TabStop = false;
            this.optGP.Text = "Options";
            // 
            // NVPMMPanelInstall
            // 
            this.NVPMMPanelInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVPMMPanelInstall.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.NVPMMPanelInstall.Location = new System.Drawing.Point(5, 230);
            this.NVPMMPanelInstall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NVPMMPanelInstall.Name = "NVPMMPanelInstall";
            this.NVPMMPanelInstall.Size = new System.Drawing.Size(306, 23);
            this.NVPMMPanelInstall.TabIndex = 8;
            this.NVPMMPanelInstall.Text = "Install NVIDIA Power Management Panel";
            this.NVPMMPanelInstall.UseVisualStyleBackColor = true;
            this.NVPMMPanelInstall.CheckedChanged += new System.EventHandler(this.NVPMMPanelInstall_CheckedChanged);
            // 
            // NVPMMServiceInstall
            // 
            this.NVPMMServiceInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVPMMServiceInstall.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.NVPMMServiceInstall.Location = new System.Drawing.Point(5, 260);
            this.NVPMMServiceInstall.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NVPMMServiceInstall.Name = "NVPMMServiceInstall";
            this.NVPMMServiceInstall.Size = new System.Drawing.Size(306, 23);
            this.NVPMMServiceInstall.TabIndex = 9;
            this.NVPMMServiceInstall.Text = "Install NVIDIA Power Management Service";
            this.NVPMMServiceInstall.UseVisualStyleBackColor = true;
            this.NVPMMServiceInstall.CheckedChanged += new System.EventHandler(this.NVPMMServiceInstall_CheckedChanged);
            // 
            // ShieldWirelessController
            // 
            this.ShieldWirelessController.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShieldWirelessController.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.ShieldWirelessController.Location = new System.Drawing.Point(5, 200);
            this.ShieldWirelessController.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ShieldWirelessController.Name = "ShieldWirelessController";
            this.ShieldWirelessController.Size = new System.Drawing.Size(306, 23);
            this.ShieldWirelessController.TabIndex = 7;
            this.ShieldWirelessController.Text = "Install NVIDIA SHIELD Wireless Controller";
            this.ShieldWirelessController.UseVisualStyleBackColor = true;
            this.ShieldWirelessController.CheckedChanged += new System.EventHandler(this.ShieldWirelessController_CheckedChanged);
            // 
            // PPC
            // 
            this.PPC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PPC.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.PPC.Location = new System.Drawing.Point(5, 170);
            this.PPC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PPC.Name = "PPC";
            this.PPC.Size = new System.Drawing.Size(306, 23);
            this.PPC.TabIndex = 6;
            this.PPC.Text = "Install NVIDIA USB Type-C Port Policy Controller";
            this.PPC.UseVisualStyleBackColor = true;
            this.PPC.CheckedChanged += new System.EventHandler(this.PPC_CheckedChanged);
            // 
            // NvvHCI
            // 
            this.NvvHCI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NvvHCI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.NvvHCI.Location = new System.Drawing.Point(5, 140);
            this.NvvHCI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NvvHCI.Name = "NvvHCI";
            this.NvvHCI.Size = new System.Drawing.Size(306, 23);
            this.NvvHCI.TabIndex = 5;
            this.NvvHCI.Text = "Install NVIDIA Virtual Host Controller Interface";
            this.NvvHCI.UseVisualStyleBackColor = true;
            this.NvvHCI.CheckedChanged += new System.EventHandler(this.NvvHCI_CheckedChanged);
            // 
            // HDAudio
            // 
            this.HDAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HDAudio.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.HDAudio.Location = new System.Drawing.Point(5, 110);
            this.HDAudio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.HDAudio.Name = "HDAudio";
            this.HDAudio.Size = new System.Drawing.Size(306, 23);
            this.HDAudio.TabIndex = 4;
            this.HDAudio.Text = "Install NVIDIA Azalia / HDMI Audio";
            this.HDAudio.UseVisualStyleBackColor = true;
            this.HDAudio.CheckedChanged += new System.EventHandler(this.HDAudio_CheckedChanged);
            // 
            // NvModuleTracker
            // 
            this.NvModuleTracker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NvModuleTracker.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.NvModuleTracker.Location = new System.Drawing.Point(5, 20);
            this.NvModuleTracker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NvModuleTracker.Name = "NvModuleTracker";
            this.NvModuleTracker.Size = new System.Drawing.Size(306, 23);
            this.NvModuleTracker.TabIndex = 1;
            this.NvModuleTracker.Text = "Install NVIDIA NvModuleTracker";
            this.NvModuleTracker.UseVisualStyleBackColor = true;
            this.NvModuleTracker.CheckedChanged += new System.EventHandler(this.NvModuleTracker_CheckedChanged);
            // 
            // NvVAD
            // 
            this.NvVAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NvVAD.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.NvVAD.Location = new System.Drawing.Point(5, 80);
            this.NvVAD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NvVAD.Name = "NvVAD";
            this.NvVAD.Size = new System.Drawing.Size(306, 23);
            this.NvVAD.TabIndex = 3;
            this.NvVAD.Text = "Install NVIDIA Virtual Audio";
            this.NvVAD.UseVisualStyleBackColor = true;
            this.NvVAD.CheckedChanged += new System.EventHandler(this.NvVAD_CheckedChanged);
            // 
            // NVPCF
            // 
            this.NVPCF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVPCF.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.NVPCF.Location = new System.Drawing.Point(5, 50);
            this.NVPCF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NVPCF.Name = "NVPCF";
            this.NVPCF.Size = new System.Drawing.Size(306, 23);
            this.NVPCF.TabIndex = 2;
            this.NVPCF.Text = "Install NVIDIA Platform Controllers && Framework";
            this.NVPCF.UseVisualStyleBackColor = true;
            this.NVPCF.CheckedChanged += new System.EventHandler(this.NVPCF_CheckedChanged);
            // 
            // CloseBtn
            // 
            this.CloseBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.CloseBtn.Location = new System.Drawing.Point(253, 307);
            this.CloseBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(69, 23);
            this.CloseBtn.TabIndex = 10;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // CustomModuleWithNVIDIA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 341);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.optGP);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 380);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 380);
            this.Name = "CustomModuleWithNVIDIA";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom";
            this.optGP.ResumeLayout(false);
            this.ResumeLayout(false);

        }
 #endregion
    }
}
