/*
 * Offers a choice of cleanup target: open the cleanup tool, AMD chipset, AMD graphics, AMD
 * software, NVIDIA graphics, NVIDIA software or NVIDIA power management. It passes the choice to
 * the owning CalveNex object or to a SACUtility dialog. One constructor builds the full chooser.
 * The other two build installer variants for AMD or NVIDIA that hide the other vendor's options,
 * shrink the form and start a 60-second countdown that presses OK by itself. Every radio change
 * runs AllCheckBoxes_CheckedChanged, which keeps one selection, colours it and sets up the
 * sub-option checkboxes; those choices persist as DWORDs under HKLM\SOFTWARE\CalveNex. The mode
 * flags, CompleteSetup and StandardMode are shared by the click handlers and the FormClosing
 * handler, which decides what runs after the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// Dialog box for selecting the Advanced Cleanup Utility cleanup target
    /// </summary>
    public class ACCUDialogBox : Form
    {
        /// <summary>
        /// Owner that performs the cleanups, tool launches and installs; each constructor sets it
        /// before any handler can use it.
        /// </summary>
        private CalveNex calvenex;
        /// <summary>
        /// Set only by the AMD installer constructor and null otherwise; EasyGoClosing checks it
        /// for null before calling InstallRunOut.
        /// </summary>
        private SetupControl setupControl;
        /// <summary>
        /// True only in the AMD installer variant. It sends AMD picks to SACUtility and makes the
        /// close handler take the InstallRunOut path.
        /// </summary>
        private bool RadeonQuickMode;
        /// <summary>
        /// Set to true once a SACUtility dialog has run, just before Close, so the FormClosing
        /// handler does not start the follow-up install a second time.
        /// </summary>
        private bool CompleteSetup;
        /// <summary>
        /// True only in the NVIDIA installer variant. It sends NVIDIA picks to SACUtility and makes
        /// the close handler start the NVIDIA driver install.
        /// </summary>
        private bool InstallwithNVIDIAMode;
        /// <summary>
        /// This flag and NVIDIAFastMode are set only by the NVIDIA installer constructor and passed
        /// unchanged to SACUtility and InstallNVIDIADrvs.
        /// </summary>
        private bool ExpMode;
        private bool NVIDIAFastMode;
        /// <summary>
        /// Display language name. Only the Traditional Chinese name changes any text; any other
        /// value keeps the designer's English.
        /// </summary>
        private string Langs = "English (US)";
        /// <summary>
        /// Starts true. The OK button clears it and the Close button sets it again; in the full
        /// chooser, a close while it is still true calls AMDEasyGoUI_Default.
        /// </summary>
        private bool StandardMode = true;
        /// <summary>
        /// Seconds left on the auto-OK countdown. Both installer constructors reset it to 60 just
        /// before starting the timer.
        /// </summary>
        private int AutoValue = 60;

        private System.ComponentModel.IContainer components;
        private GroupBox ACUGp;
        private RadioButton DefaultModeradio;
        private Label ACUTip;

        private RadioButton NVSoftwareModeradio;
        private RadioButton NVGPUModeradio;

        private RadioButton AMDSoftwareModeradio;
        private RadioButton AMDGPUModeradio;
        private RadioButton AMDChipsetModeradio;

        private Button OKnNextBtn;
        private Button ExitBtn;
        public CheckBox NVCPUninstall;
        private RadioButton NVIDIAPMManradio;
        public CheckBox NVPMMUninstallOption;
        public CheckBox EnableACUMode;
        public CheckBox EnableACUCenter;
        /// <summary>
        /// Ticks once per second (designer Interval 1000). Only the two installer constructors
        /// attach its Tick handler and start it.
        /// </summary>
        private Timer AutoOKTimer;

        /// <summary>
        /// Initializes the Advanced Cleanup Utility dialog box
        /// </summary>
        public ACCUDialogBox(CalveNex CalveNex, string lang)
        {
            // Full chooser: every option stays visible, no countdown is wired and the form keeps
            // the designer size. SetDisplayLangauge checks DefaultModeradio here, which runs
            // AllCheckBoxes_CheckedChanged for the initial state.
            InitializeComponent();
            // Both installer flags false marks the full chooser; ExpMode and NVIDIAFastMode keep
            // their default false.
            RadeonQuickMode = CompleteSetup = InstallwithNVIDIAMode = false;
            Langs = lang;
            calvenex = CalveNex;
            // Tooltips are attached before SetDisplayLangauge and use the same language test.
            ACCUDialog_Load(lang);
            SetDisplayLangauge();
            // The closing handler is attached after all initial control changes, so none of them
            // can trigger it.
            this.FormClosing += new FormClosingEventHandler(this.EasyGoClosing);
        }

        /// <summary>
        /// Initializes the AMD Advanced Cleanup Utility dialog box
        /// </summary>
        public ACCUDialogBox(string lang, CalveNex CalveNex, SetupControl MainsetupControl, bool MainGPURemoved)
        {
            // AMD installer variant. The Tick handler is attached first, but the timer starts only
            // on the last line, after layout and the initial selection are in place.
            InitializeComponent();
            AutoOKTimer.Tick += new EventHandler(this.CastAutoOKTimer);
            RadeonQuickMode = true;
            InstallwithNVIDIAMode = false;
            CompleteSetup = false;
            Langs = lang;
            calvenex = CalveNex;
            setupControl = MainsetupControl;
            ACCUDialog_Load(lang);
            SetDisplayLangauge();
            this.FormClosing += new FormClosingEventHandler(this.EasyGoClosing);
            // Shrinks to the AMD layout, then disables and hides every option except the AMD
            // graphics and AMD software radios. The setters leave those two radios untouched.
            ConfigACCUDialogBoxSize(false);
            RadioButtonEnabled = false;
            RadioButtonVisible = false;
            // If the main AMD GPU driver was removed, the AMD graphics radio is enabled and
            // preselected. Otherwise it is disabled and unchecked, and the software-only radio is
            // preselected. Example: MainGPURemoved false leaves AMDSoftwareModeradio as the only
            // choice.
            this.AMDGPUModeradioEnabled = MainGPURemoved;
            if (!MainGPURemoved)
            {
                AMDSoftwareModeradio.Checked = true;
            }
            // 60 one-second ticks pass before the timer calls OKnNextBtn_Click.
            AutoValue = 60;
            AutoOKTimer.Start();
        }

        /// <summary>
        /// Initializes the NVIDIA Advanced Cleanup Utility dialog box
        /// </summary>
        public ACCUDialogBox(string lang, CalveNex CalveNex, bool MainNVIDIAGPURemoved, bool expMode, bool nVIDIAFastMode, bool NVPMMCheckedUninstall)
        {
            // NVIDIA installer variant. It follows the same order as the AMD one: attach Tick, set
            // flags, load texts, then persist the power-management choice, shrink and preselect,
            // and start the timer last.
            InitializeComponent();
            AutoOKTimer.Tick += new EventHandler(this.CastAutoOKTimer);
            RadeonQuickMode = false;
            InstallwithNVIDIAMode = true;
            ExpMode = expMode;
            NVIDIAFastMode = nVIDIAFastMode;
            CompleteSetup = false;
            Langs = lang;
            calvenex = CalveNex;
            ACCUDialog_Load(lang);
            SetDisplayLangauge();
            this.FormClosing += new FormClosingEventHandler(this.EasyGoClosing);
            // Seeds the stored power-management choice from the caller. The value is inverted:
            // true writes 0, which GetNVPMMUninstallOption reads back as checked. Any write
            // failure is swallowed.
            if (NVPMMCheckedUninstall)
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVPMMUninstallOption", 0, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
            else
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVPMMUninstallOption", 1, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
            // NVIDIA layout; the AMD radios, the default and chipset radios, the AMD Cleanup
            // Utility checkbox and the center checkbox are then disabled and hidden.
            ConfigACCUDialogBoxSize(true);
            NVRadioButtonEnabled = false;
            NVRadioButtonVisible = false;
            // Sets only Checked. True preselects the NVIDIA graphics radio; false leaves it
            // unchecked and selectable, and the software-only radio is checked instead.
            this.NVIDIAGPUModeradioEnabled = MainNVIDIAGPURemoved;
            if (!MainNVIDIAGPURemoved)
            {
                NVSoftwareModeradio.Checked = true;
            }
            AutoValue = 60;
            AutoOKTimer.Start();
        }

        /// <summary>
        /// Each tick first shows the current count, then decrements it. From 60: the first tick
        /// shows OK (60) and leaves 59; the sixtieth shows OK (1) and reaches 0. The timer then
        /// stops, the caption loses its count, and OK is pressed through OKnNextBtn_Click with null
        /// arguments, which that handler does not read.
        /// </summary>
        private void CastAutoOKTimer(object myObject, EventArgs myEventArgs)
        {
            if (Langs == "繁體中文")
            {
                if (RadeonQuickMode || InstallwithNVIDIAMode)
                {
                    OKnNextBtn.Text = "確定 (" + AutoValue.ToString() + ")";
                }
            }
            else
            {
                if (RadeonQuickMode || InstallwithNVIDIAMode)
                {
                    OKnNextBtn.Text = "OK (" + AutoValue.ToString() + ")";
                }
            }
            AutoValue--;
            if (AutoValue <= 0)
            {
                AutoOKTimer.Stop();
                if (Langs == "繁體中文")
                {
                    if (RadeonQuickMode || InstallwithNVIDIAMode)
                    {
                        OKnNextBtn.Text = "確定";
                    }
                }
                else
                {
                    if (RadeonQuickMode || InstallwithNVIDIAMode)
                    {
                        OKnNextBtn.Text = "OK";
                    }
                }
                // Runs the same dispatch as a user click, on whichever radio is checked at that
                // moment.
                this.OKnNextBtn_Click(null, null);
            }
        }

        /// <summary>
        /// Toggles Enabled on the controls the AMD installer variant does not offer.
        /// AMDGPUModeradio, AMDSoftwareModeradio, NVIDIAPMManradio, NVCPUninstall and
        /// NVPMMUninstallOption are not touched here.
        /// </summary>
        public bool RadioButtonEnabled
        {
            set
            {
                DefaultModeradio.Enabled = value;
                AMDChipsetModeradio.Enabled = value;
                EnableACUMode.Enabled = value;
                NVGPUModeradio.Enabled = value;
                NVSoftwareModeradio.Enabled = value;
                EnableACUCenter.Enabled = value;
            }
        }

        /// <summary>
        /// NVIDIA counterpart: leaves NVGPUModeradio, NVSoftwareModeradio, NVIDIAPMManradio and
        /// both NVIDIA checkboxes as they are.
        /// </summary>
        public bool NVRadioButtonEnabled
        {
            set
            {
                DefaultModeradio.Enabled = value;
                AMDChipsetModeradio.Enabled = value;
                AMDGPUModeradio.Enabled = value;
                EnableACUMode.Enabled = value;
                AMDSoftwareModeradio.Enabled = value;
                EnableACUCenter.Enabled = value;
            }
        }

        /// <summary>
        /// Hides the same set RadioButtonEnabled disables. The NVIDIA checkboxes and the
        /// power-management radio keep their designer positions, below the shrunk group box's
        /// height.
        /// </summary>
        public bool RadioButtonVisible
        {
            set
            {
                DefaultModeradio.Visible = value;
                AMDChipsetModeradio.Visible = value;
                EnableACUMode.Visible = value;
                NVGPUModeradio.Visible = value;
                NVSoftwareModeradio.Visible = value;
                EnableACUCenter.Visible = value;
            }
        }

        /// <summary>
        /// Hides the same set NVRadioButtonEnabled disables. The power-management radio stays at
        /// its designer y of 276, below the 154-pixel NVIDIA group box.
        /// </summary>
        public bool NVRadioButtonVisible
        {
            set
            {
                DefaultModeradio.Visible = value;
                AMDChipsetModeradio.Visible = value;
                AMDGPUModeradio.Visible = value;
                EnableACUMode.Visible = value;
                AMDSoftwareModeradio.Visible = value;
                EnableACUCenter.Visible = value;
            }
        }

        /// <summary>
        /// Sets Enabled and Checked together, so false both disables and clears the AMD graphics
        /// radio.
        /// </summary>
        public bool AMDGPUModeradioEnabled
        {
            set
            {
                AMDGPUModeradio.Enabled = value;
                AMDGPUModeradio.Checked = value;
            }
        }

        /// <summary>
        /// Sets only Checked; unlike the AMD counterpart it leaves Enabled alone.
        /// </summary>
        public bool NVIDIAGPUModeradioEnabled
        {
            set
            {
                NVGPUModeradio.Checked = value;
            }
        }

        /// <summary>
        /// Decides the installer style based on the primary GPU manufacturers.
        /// </summary>
        /// <param name="NVMode">Installer style for NVIDIA. Set as False if AMD graphics card is the primary GPU.</param>
        public void ConfigACCUDialogBoxSize(bool NVMode)
        {
            // Moves the kept radios up to the first option row (y 68) and shrinks the group box
            // and form to fit. NVIDIA: group at y 12 with height 128+26=154 ends at 166, and the
            // buttons sit at 174. AMD: height 102+26=128 ends at 140, and the buttons sit at 148.
            if (NVMode)
            {
                NVGPUModeradio.Location = new Point(24, 67 + 1);
                NVCPUninstall.Location = new Point(40, 90 + 1);
                NVPMMUninstallOption.Location = new Point(226, 90 + 1);
                NVSoftwareModeradio.Location = new Point(24, 119 + 1);
                ACUGp.Size = new Size(648, 128 + 26);
                OKnNextBtn.Location = new Point(580, 148 + 26);
                ExitBtn.Location = new Point(494, 148 + 26);
                // Minimum, maximum and current size are pinned to one value, so the dialog cannot
                // be resized: 690 by 245 here, 690 by 219 for AMD.
                this.MaximumSize = this.MinimumSize = this.Size = new Size(690, 219 + 26);
            }
            else
            {
                // AMD layout: the graphics radio on the first row and the software radio 26 pixels
                // below it. The NVIDIA checkboxes are not moved.
                AMDGPUModeradio.Location = new Point(24, 67 + 1);
                AMDSoftwareModeradio.Location = new Point(24, 93 + 1);
                ACUGp.Size = new Size(648, 102 + 26);
                OKnNextBtn.Location = new Point(580, 122 + 26);
                ExitBtn.Location = new Point(494, 122 + 26);
                this.MaximumSize = this.MinimumSize = this.Size = new Size(690, 193 + 26);
            }
        }

        /// <summary>
        /// Runs on every close, including the Close calls in OKnNextBtn_Click and ExitBtn_Click.
        /// What it starts therefore depends on the flags those handlers set before closing.
        /// </summary>
        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            if (!RadeonQuickMode)
            {
                if (!InstallwithNVIDIAMode)
                {
                    // Hands the current center checkbox state to the owner on each close of the
                    // full chooser.
                    calvenex.SyncAppSettingsForCenter(EnableACUCenter.Checked);
                    // StandardMode is false only after OK. So Close, or the title-bar close, calls
                    // AMDEasyGoUI_Default, and an OK pick does not.
                    if (StandardMode)
                    {
                        calvenex.AMDEasyGoUI_Default();
                    }
                }
                else
                {
                    // Stops the countdown in case the dialog closes while it is still running.
                    AutoOKTimer.Stop();
                    if (Langs == "繁體中文")
                    {
                        if (InstallwithNVIDIAMode)
                        {
                            OKnNextBtn.Text = "確定";
                        }
                    }
                    else
                    {
                        if (InstallwithNVIDIAMode)
                        {
                            OKnNextBtn.Text = "OK";
                        }
                    }
                    // CompleteSetup is still false when no SACUtility dialog ran, for example
                    // after Cancel. In that case the NVIDIA driver install continues from here.
                    if (!CompleteSetup)
                    {
                        calvenex.SyncUninstallServ(false);
                        calvenex.InstallNVIDIADrvs(ExpMode, NVIDIAFastMode);
                    }
                }
            }
            else
            {
                // AMD installer close: same countdown stop and caption reset as the NVIDIA path
                // above.
                AutoOKTimer.Stop();
                if (Langs == "繁體中文")
                {
                    if (RadeonQuickMode)
                    {
                        OKnNextBtn.Text = "確定";
                    }
                }
                else
                {
                    if (RadeonQuickMode)
                    {
                        OKnNextBtn.Text = "OK";
                    }
                }
                // The null check covers a caller that passed no SetupControl; without one, nothing
                // follows the close.
                if (!CompleteSetup && setupControl != null)
                {
                    setupControl.InstallRunOut(true, true, false, string.Empty);
                }
            }
        }

        /// <summary>
        /// Adjust the dialog box to match the display language
        /// </summary>
        public void SetDisplayLangauge()
        {
            // The stored center setting is loaded before its handler is attached, so this
            // assignment does not write the value straight back to the registry.
            EnableACUCenter.Checked = ConfigEnableACUCenter();
            EnableACUCenter.CheckedChanged += new EventHandler(this.EnableACUCenter_CheckedChanged);
            // Traditional Chinese replaces every caption. Other languages keep the designer's
            // English except where noted below.
            if (Langs == "繁體中文")
            {
                this.Text = "進階清理公用程式中心";
                ACUGp.Text = "進階清理公用程式";
                ACUTip.Text = "進階清理公用程式可用於刪除系統上任何先前安裝的 AMD 顯示卡或 NVIDIA 顯示卡和音訊驅動程式/軟體或 AMD Ryzen 晶片組驅動程式，並為安裝新的顯示卡軟體和驅動程式做好準備。";
                DefaultModeradio.Text = "直接開啟進階清理公用程式 (不執行任何清理任務)";
                AMDChipsetModeradio.Text = "我想要完整清理 AMD Ryzen 晶片組驅動程式";
                AMDGPUModeradio.Text = "我想要完整清理 AMD 圖形驅動程式和軟體";
                EnableACUMode.Text = "啟用 AMD Cleanup Utility"; 
                AMDSoftwareModeradio.Text = "我想要完整清理 AMD Radeon 軟體但不移除 AMD 圖形驅動程式";
                NVGPUModeradio.Text = "我想要完整清理 NVIDIA 圖形驅動程式和軟體";
                NVCPUninstall.Text = "NVIDIA 控制面板";
                NVSoftwareModeradio.Text = "我想要完整清理 NVIDIA 軟體但不移除 NVIDIA 圖形驅動程式";
                NVIDIAPMManradio.Text = "我想要移除 NVIDIA Power Management 但不移除 NVIDIA 圖形驅動程式和軟體";
                EnableACUCenter.Text = "啟用進階清理公用程式中心"; 
                // Installer variants get a cancel caption for the second button; the full chooser
                // gets an exit caption.
                if (RadeonQuickMode || InstallwithNVIDIAMode)
                {
                    ExitBtn.Text = "取消";
                }
                else
                {
                    ExitBtn.Text = "結束";
                }
                // The countdown overwrites this caption on each tick in the installer variants.
                OKnNextBtn.Text = "確定";
            }
            else
            {
                // The English designer caption of this button is Close; the installer variants
                // relabel it Cancel.
                if (RadeonQuickMode || InstallwithNVIDIAMode)
                {
                    ExitBtn.Text = "Cancel";
                }
            }
            // Power-management removal is offered only in the full chooser, and only if either
            // power-management executable exists in the driver store.
            if (RadeonQuickMode || InstallwithNVIDIAMode)
            {
                this.NVIDIAPMManradio.Enabled = false;
            }
            else
            {
                if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") || File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    this.NVIDIAPMManradio.Enabled = true;
                }
                else
                {
                    this.NVIDIAPMManradio.Enabled = false;
                }
                // Checking the default radio raises its CheckedChanged, which sets the initial
                // colours and checkbox states. The installer variants skip this and preselect
                // their own radio in the constructor.
                DefaultModeradio.Checked = true;
            }
        }

        /// <summary>
        /// Acts on the first checked radio in the chain below. Each branch hides the dialog, runs
        /// the chosen work and only then calls Close, which runs EasyGoClosing. If no radio is
        /// checked, no branch runs and the dialog stays open.
        /// </summary>
        private void OKnNextBtn_Click(object sender, EventArgs e)
        {
            // Cleared before any branch, so EasyGoClosing in the full chooser skips
            // AMDEasyGoUI_Default after an OK.
            StandardMode = false;
            if (RadeonQuickMode || InstallwithNVIDIAMode)
            {
                AutoOKTimer.Stop();
                // Only the AMD variant resets its caption here; the NVIDIA caption is reset in
                // EasyGoClosing.
                if (Langs == "繁體中文")
                {
                    if (RadeonQuickMode)
                    {
                        OKnNextBtn.Text = "確定";
                    }
                }
                else
                {
                    if (RadeonQuickMode)
                    {
                        OKnNextBtn.Text = "OK";
                    }
                }
            }
            if (this.DefaultModeradio.Checked)
            {
                this.Hide();
                // Close runs only after this call returns, as in every branch here.
                calvenex.CommonAdvancedCleanupUtilityToolOpen();
                this.Close();
            }
            else if (this.AMDChipsetModeradio.Checked)
            {
                this.Hide();
                // Each cleanup target is named by a short token passed to RunCleanForAdvThrd:
                // AMD-Chip, AMD-ACU, AMD, AMD-S, NVIDIA, NVIDIA-S or NVIDIA-PMM.
                calvenex.RunCleanForAdvThrd("AMD-Chip", false, false);
                this.Close();
            }
            else if (this.AMDGPUModeradio.Checked)
            {
                // In the AMD installer variant the pick opens a modal SACUtility dialog.
                // CompleteSetup is set after it returns and before Close, so EasyGoClosing skips
                // InstallRunOut.
                if (RadeonQuickMode)
                {
                    this.Hide();
                    SACUtility gp = new SACUtility(Langs, calvenex, false, setupControl, false, false, false, false, false, "SetupMode", false, false);
                    gp.ShowDialog();
                    CompleteSetup = true;
                    this.Close();
                }
                else
                {
                    // The AMD Cleanup Utility checkbox chooses between the AMD-ACU and AMD tokens.
                    // Its state was loaded from EnableACUModeOption when this radio became
                    // checked.
                    if (EnableACUMode.Checked)
                    {
                        this.Hide();
                        calvenex.RunCleanForAdvThrd("AMD-ACU", false, false);
                        this.Close();
                    }
                    else
                    {
                        this.Hide();
                        calvenex.RunCleanForAdvThrd("AMD", false, false);
                        this.Close();
                    }
                }
            }
            else if (this.AMDSoftwareModeradio.Checked)
            {
                if (RadeonQuickMode)
                {
                    this.Hide();
                    // Same call as the AMD graphics branch except the eleventh argument: true
                    // here, false there.
                    SACUtility go = new SACUtility(Langs, calvenex, false, setupControl, false, false, false, false, false, "SetupMode", true, false);
                    go.ShowDialog();
                    CompleteSetup = true;
                    this.Close();
                }
                else
                {
                    this.Hide();
                    calvenex.RunCleanForAdvThrd("AMD-S", false, false);
                    this.Close();
                }
            }
            else if (this.NVGPUModeradio.Checked)
            {
                if (InstallwithNVIDIAMode)
                {
                    this.Hide();
                    // The power-management flag counts only while its checkbox is enabled, which
                    // in this variant requires the NVIDIA graphics radio and a power-management
                    // executable on disk.
                    SACUtility cy = new SACUtility(Langs, calvenex, false, null, true, false, false, false, ExpMode, string.Empty, false, false, false, NVPMMUninstallOption.Checked && NVPMMUninstallOption.Enabled);
                    // The fast-mode flag is applied before ShowDialog, so it is in place when the
                    // dialog runs.
                    cy.SetNVIDIAMode(NVIDIAFastMode);
                    cy.ShowDialog();
                    CompleteSetup = true;
                    this.Close();
                }
                else
                {
                    this.Hide();
                    // Third argument: the checkbox counts only if the power-management radio was
                    // enabled, which in the full chooser means an executable existed when the
                    // dialog loaded.
                    calvenex.RunCleanForAdvThrd("NVIDIA", false, NVPMMUninstallOption.Checked && NVIDIAPMManradio.Enabled);
                    this.Close();
                }
            }
            else if (this.NVSoftwareModeradio.Checked)
            {
                if (InstallwithNVIDIAMode)
                {
                    this.Hide();
                    // Software-only pick: compared with the graphics branch, the thirteenth
                    // argument is true and the power-management flag is false.
                    SACUtility fx = new SACUtility(Langs, calvenex, false, null, true, false, false, false, ExpMode, string.Empty, false, false, true, false);
                    fx.SetNVIDIAMode(NVIDIAFastMode);
                    fx.ShowDialog();
                    CompleteSetup = true;
                    this.Close();
                }
                else
                {
                    this.Hide();
                    calvenex.RunCleanForAdvThrd("NVIDIA-S", false, false);
                    this.Close();
                }
            }
            else if (this.NVIDIAPMManradio.Checked)
            {
                // The executables are checked again at click time. If both are gone, the pick
                // falls back to opening the cleanup tool with no task.
                if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") || File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    this.Hide();
                    calvenex.RunCleanForAdvThrd("NVIDIA-PMM", false, false);
                    this.Close();
                }
                else
                {
                    this.Hide();
                    calvenex.CommonAdvancedCleanupUtilityToolOpen();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Shared recompute for every radio change. It clears every radio except the first checked
        /// one, recolours them, then sets each sub-option checkbox's Enabled, ThreeState and
        /// CheckState. The three checkbox handlers are detached first, so these changes do not
        /// write the registry. Each is reattached only where its checkbox ends up enabled;
        /// detaching first also stops a handler being attached twice across calls.
        /// </summary>
        private void AllCheckBoxes_CheckedChanged(object sender, EventArgs e)
        {
            NVCPUninstall.CheckedChanged -= new EventHandler(this.NVCPUninstall_CheckedChanged);
            NVPMMUninstallOption.CheckedChanged -= new EventHandler(this.NVPMMUninstallOption_CheckedChanged);
            EnableACUMode.CheckedChanged -= new EventHandler(this.EnableACUMode_CheckedChanged);
            // Priority follows this chain: if two radios were checked, the earlier one wins and
            // the later one is cleared. Clearing a checked radio raises its CheckedChanged, so
            // this method can run again, nested; the nested call takes the same branch.
            if (this.DefaultModeradio.Checked)
            {
                this.AMDChipsetModeradio.Checked = false;
                this.AMDGPUModeradio.Checked = false;
                this.AMDSoftwareModeradio.Checked = false;
                this.NVGPUModeradio.Checked = false;
                this.NVSoftwareModeradio.Checked = false;
                this.NVIDIAPMManradio.Checked = false;
            }
            else if (this.AMDChipsetModeradio.Checked)
            {
                this.DefaultModeradio.Checked = false;
                this.AMDGPUModeradio.Checked = false;
                this.AMDSoftwareModeradio.Checked = false;
                this.NVGPUModeradio.Checked = false;
                this.NVSoftwareModeradio.Checked = false;
                this.NVIDIAPMManradio.Checked = false;
            }
            else if (this.AMDGPUModeradio.Checked)
            {
                this.DefaultModeradio.Checked = false;
                this.AMDChipsetModeradio.Checked = false;
                this.AMDSoftwareModeradio.Checked = false;
                this.NVGPUModeradio.Checked = false;
                this.NVSoftwareModeradio.Checked = false;
                this.NVIDIAPMManradio.Checked = false;
            }
            else if (this.AMDSoftwareModeradio.Checked)
            {
                this.DefaultModeradio.Checked = false;
                this.AMDChipsetModeradio.Checked = false;
                this.AMDGPUModeradio.Checked = false;
                this.NVGPUModeradio.Checked = false;
                this.NVSoftwareModeradio.Checked = false;
                this.NVIDIAPMManradio.Checked = false;
            }
            else if (this.NVGPUModeradio.Checked)
            {
                this.DefaultModeradio.Checked = false;
                this.AMDChipsetModeradio.Checked = false;
                this.AMDGPUModeradio.Checked = false;
                this.AMDSoftwareModeradio.Checked = false;
                this.NVSoftwareModeradio.Checked = false;
                this.NVIDIAPMManradio.Checked = false;
            }
            else if (this.NVSoftwareModeradio.Checked)
            {
                this.DefaultModeradio.Checked = false;
                this.AMDChipsetModeradio.Checked = false;
                this.AMDGPUModeradio.Checked = false;
                this.AMDSoftwareModeradio.Checked = false;
                this.NVGPUModeradio.Checked = false;
                this.NVIDIAPMManradio.Checked = false;
            }
            else if (this.NVIDIAPMManradio.Checked)
            {
                this.DefaultModeradio.Checked = false;
                this.AMDChipsetModeradio.Checked = false;
                this.AMDGPUModeradio.Checked = false;
                this.AMDSoftwareModeradio.Checked = false;
                this.NVGPUModeradio.Checked = false;
                this.NVSoftwareModeradio.Checked = false;
            }
            // Colours are applied after the radio set has settled on one selection.
            AllCheckBoxesColor();
            // The NVIDIA Control Panel checkbox is live only with the NVIDIA graphics radio. Its
            // state comes from the NVCPUninstall value, where 1 means checked.
            if (this.NVGPUModeradio.Checked)
            {
                NVCPUninstall.Enabled = true;
                NVCPUninstall.ThreeState = false;
                bool Status = GetNVCPUninstall();
                if (Status)
                {
                    NVCPUninstall.CheckState = CheckState.Checked;
                }
                else
                {
                    NVCPUninstall.CheckState = CheckState.Unchecked;
                }
                // Checked is assigned after CheckState and with the same value; both changes
                // happen while the handler is detached.
                NVCPUninstall.Checked = Status;
                NVCPUninstall.CheckedChanged += new EventHandler(this.NVCPUninstall_CheckedChanged);
            }
            else
            {
                // While disabled it is made three-state and unchecked, whatever was stored.
                NVCPUninstall.Enabled = false;
                NVCPUninstall.ThreeState = true;
                NVCPUninstall.CheckState = CheckState.Unchecked;
            }
            // In the NVIDIA installer variant SetDisplayLangauge has disabled the power-management
            // radio, so the executables are checked directly here instead.
            if (InstallwithNVIDIAMode)
            {
                bool PMMExist = false;
                if (File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmPanel.inf_amd64_9763c93714a0c9\NVPMan.exe") || File.Exists(@"C:\Windows\System32\DriverStore\FileRepository\nv_pmmService.inf_amd64_2275c6a889c2f3\NVPMMLoader.exe"))
                {
                    PMMExist = true;
                }
                // The non-short-circuit & evaluates both plain bools, so the result equals that of
                // &&.
                if (this.NVGPUModeradio.Checked & PMMExist)
                {
                    NVPMMUninstallOption.Enabled = true;
                    NVPMMUninstallOption.ThreeState = false;
                    bool Status = GetNVPMMUninstallOption();
                    if (Status)
                    {
                        NVPMMUninstallOption.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        NVPMMUninstallOption.CheckState = CheckState.Unchecked;
                    }
                    NVPMMUninstallOption.Checked = Status;
                    NVPMMUninstallOption.CheckedChanged += new EventHandler(this.NVPMMUninstallOption_CheckedChanged);
                }
                else
                {
                    NVPMMUninstallOption.Enabled = false;
                    NVPMMUninstallOption.ThreeState = true;
                    // A disabled checkbox shows Indeterminate when power-management removal is
                    // offered by its radio, and Unchecked when it is not.
                    if (NVIDIAPMManradio.Enabled)
                    {
                        NVPMMUninstallOption.CheckState = CheckState.Indeterminate;
                    }
                    else
                    {
                        NVPMMUninstallOption.CheckState = CheckState.Unchecked;
                    }
                }
            }
            else if (this.NVGPUModeradio.Checked && NVIDIAPMManradio.Enabled)
            {
                NVPMMUninstallOption.Enabled = true;
                NVPMMUninstallOption.ThreeState = false;
                bool Status = GetNVPMMUninstallOption();
                if (Status)
                {
                    NVPMMUninstallOption.CheckState = CheckState.Checked;
                }
                else
                {
                    NVPMMUninstallOption.CheckState = CheckState.Unchecked;
                }
                NVPMMUninstallOption.Checked = Status;
                NVPMMUninstallOption.CheckedChanged += new EventHandler(this.NVPMMUninstallOption_CheckedChanged);
            }
            else
            {
                NVPMMUninstallOption.Enabled = false;
                NVPMMUninstallOption.ThreeState = true;
                if (NVIDIAPMManradio.Enabled)
                {
                    NVPMMUninstallOption.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    NVPMMUninstallOption.CheckState = CheckState.Unchecked;
                }
            }
            // The AMD Cleanup Utility checkbox is live only for the AMD graphics radio, and not in
            // the AMD installer variant, whose AMD picks go through SACUtility.
            if (AMDGPUModeradio.Checked && !RadeonQuickMode)
            {
                EnableACUMode.Enabled = true;
                EnableACUMode.ThreeState = false;
                bool Status = GetEnableACUModeOption();
                if (Status)
                {
                    EnableACUMode.CheckState = CheckState.Checked;
                }
                else
                {
                    EnableACUMode.CheckState = CheckState.Unchecked;
                }
                EnableACUMode.Checked = Status;
                EnableACUMode.CheckedChanged += new EventHandler(this.EnableACUMode_CheckedChanged);
            }
            else
            {
                EnableACUMode.Enabled = false;
                EnableACUMode.ThreeState = true;
                EnableACUMode.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Paints the first checked radio blue and the rest in the system text colour, using the
        /// same priority order as AllCheckBoxes_CheckedChanged. With no radio checked, the colours
        /// are left as they were.
        /// </summary>
        private void AllCheckBoxesColor()
        {
            if (this.DefaultModeradio.Checked)
            {
                this.DefaultModeradio.ForeColor = Color.Blue;
                this.AMDChipsetModeradio.ForeColor = SystemColors.ControlText;
                this.AMDGPUModeradio.ForeColor = SystemColors.ControlText;
                this.AMDSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVGPUModeradio.ForeColor = SystemColors.ControlText;
                this.NVSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVIDIAPMManradio.ForeColor = SystemColors.ControlText;
            }
            else if (this.AMDChipsetModeradio.Checked)
            {
                this.DefaultModeradio.ForeColor = SystemColors.ControlText;
                this.AMDChipsetModeradio.ForeColor = Color.Blue;
                this.AMDGPUModeradio.ForeColor = SystemColors.ControlText;
                this.AMDSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVGPUModeradio.ForeColor = SystemColors.ControlText;
                this.NVSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVIDIAPMManradio.ForeColor = SystemColors.ControlText;
            }
            else if (this.AMDGPUModeradio.Checked)
            {
                this.DefaultModeradio.ForeColor = SystemColors.ControlText;
                this.AMDChipsetModeradio.ForeColor = SystemColors.ControlText;
                this.AMDGPUModeradio.ForeColor = Color.Blue;
                this.AMDSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVGPUModeradio.ForeColor = SystemColors.ControlText;
                this.NVSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVIDIAPMManradio.ForeColor = SystemColors.ControlText;
            }
            else if (this.AMDSoftwareModeradio.Checked)
            {
                this.DefaultModeradio.ForeColor = SystemColors.ControlText;
                this.AMDChipsetModeradio.ForeColor = SystemColors.ControlText;
                this.AMDGPUModeradio.ForeColor = SystemColors.ControlText;
                this.AMDSoftwareModeradio.ForeColor = Color.Blue;
                this.NVGPUModeradio.ForeColor = SystemColors.ControlText;
                this.NVSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVIDIAPMManradio.ForeColor = SystemColors.ControlText;
            }
            else if (this.NVGPUModeradio.Checked)
            {
                this.DefaultModeradio.ForeColor = SystemColors.ControlText;
                this.AMDChipsetModeradio.ForeColor = SystemColors.ControlText;
                this.AMDGPUModeradio.ForeColor = SystemColors.ControlText;
                this.AMDSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVGPUModeradio.ForeColor = Color.Blue;
                this.NVSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVIDIAPMManradio.ForeColor = SystemColors.ControlText;
            }
            else if (this.NVSoftwareModeradio.Checked)
            {
                this.DefaultModeradio.ForeColor = SystemColors.ControlText;
                this.AMDChipsetModeradio.ForeColor = SystemColors.ControlText;
                this.AMDGPUModeradio.ForeColor = SystemColors.ControlText;
                this.AMDSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVGPUModeradio.ForeColor = SystemColors.ControlText;
                this.NVSoftwareModeradio.ForeColor = Color.Blue;
                this.NVIDIAPMManradio.ForeColor = SystemColors.ControlText;
            }
            else if (this.NVIDIAPMManradio.Checked)
            {
                this.DefaultModeradio.ForeColor = SystemColors.ControlText;
                this.AMDChipsetModeradio.ForeColor = SystemColors.ControlText;
                this.AMDGPUModeradio.ForeColor = SystemColors.ControlText;
                this.AMDSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVGPUModeradio.ForeColor = SystemColors.ControlText;
                this.NVSoftwareModeradio.ForeColor = SystemColors.ControlText;
                this.NVIDIAPMManradio.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Each radio handler forwards to the shared recompute with null arguments; the sender is
        /// not needed because every radio's state is read.
        /// </summary>
        private void DefaultModeradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        private void AMDChipsetModeradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        private void AMDGPUModeradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        private void AMDSoftwareModeradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        private void NVGPUModeradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        private void NVSoftwareModeradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        private void NVIDIAPMManradio_CheckedChanged(object sender, EventArgs e)
        {
            AllCheckBoxes_CheckedChanged(null, null);
        }

        /// <summary>
        /// Sets StandardMode, so in the full chooser EasyGoClosing calls AMDEasyGoUI_Default. In
        /// the installer variants CompleteSetup stays false, so the close handler still starts the
        /// follow-up install.
        /// </summary>
        private void ExitBtn_Click(object sender, EventArgs e)
        {
            StandardMode = true;
            if (RadeonQuickMode || InstallwithNVIDIAMode)
            {
                AutoOKTimer.Stop();
                if (Langs == "繁體中文")
                {
                    if (RadeonQuickMode)
                    {
                        OKnNextBtn.Text = "確定";
                    }
                }
                else
                {
                    if (RadeonQuickMode)
                    {
                        OKnNextBtn.Text = "OK";
                    }
                }
            }
            this.Close();
        }

        /// <summary>
        /// Persists the NVIDIA Control Panel choice as a DWORD, 1 for checked and 0 for cleared,
        /// creating the key if needed. Any exception, such as denied write access, is swallowed and
        /// the choice is simply not stored.
        /// </summary>
        private void NVCPUninstall_CheckedChanged(object sender, EventArgs e)
        {
            if (NVCPUninstall.Checked)
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVCPUninstall", 1, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
            else
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVCPUninstall", 0, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
        }

        /// <summary>
        /// True only for a stored 1. A missing key gives false; a missing value converts to 0, and
        /// a non-numeric one throws, both giving false. Example: a stored 2 gives false.
        /// </summary>
        public bool GetNVCPUninstall()
        {
            try
            {
                int dwValue = 0;
                Microsoft.Win32.RegistryKey CalveNexKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (CalveNexKey == null)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        dwValue = Convert.ToInt32(CalveNexKey.GetValue("NVCPUninstall"));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    if (dwValue != 1)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the power-management choice inverted: checked writes 0, cleared writes 1,
        /// matching the constructor's seeding.
        /// </summary>
        private void NVPMMUninstallOption_CheckedChanged(object sender, EventArgs e)
        {
            if (NVPMMUninstallOption.Checked)
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVPMMUninstallOption", 0, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
            else
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("NVPMMUninstallOption", 1, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
        }

        /// <summary>
        /// Reverse default of GetNVCPUninstall: true unless the value is exactly 1. A missing key,
        /// a missing value or an unreadable value all count as checked. Examples: nothing stored
        /// gives true, 1 gives false, 0 gives true.
        /// </summary>
        public bool GetNVPMMUninstallOption()
        {
            try
            {
                int dwValue = 0;
                Microsoft.Win32.RegistryKey CalveNexKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (CalveNexKey == null)
                {
                    return true;
                }
                else
                {
                    try
                    {
                        dwValue = Convert.ToInt32(CalveNexKey.GetValue("NVPMMUninstallOption"));
                    }
                    catch (Exception)
                    {
                        return true;
                    }
                    if (dwValue != 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Persists the AMD Cleanup Utility choice without inversion: 1 for checked, 0 for cleared.
        /// Write errors are swallowed.
        /// </summary>
        private void EnableACUMode_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableACUMode.Checked)
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("EnableACUModeOption", 1, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
            else
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("EnableACUModeOption", 0, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
        }

        /// <summary>
        /// Same rule as GetNVCPUninstall, for EnableACUModeOption: true only for a stored 1, false
        /// for anything else or on any error.
        /// </summary>
        public bool GetEnableACUModeOption()
        {
            try
            {
                int dwValue = 0;
                Microsoft.Win32.RegistryKey CalveNexKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (CalveNexKey == null)
                {
                    return false;
                }
                else
                {
                    try
                    {
                        dwValue = Convert.ToInt32(CalveNexKey.GetValue("EnableACUModeOption"));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    if (dwValue != 1)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Stores the center setting inverted: checked writes 0, cleared writes 1, as
        /// ConfigEnableACUCenter expects.
        /// </summary>
        private void EnableACUCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (EnableACUCenter.Checked)
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("EnableACUCenter", 0, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
            else
            {
                try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("EnableACUCenter", 1, Microsoft.Win32.RegistryValueKind.DWord); }
                catch { }
            }
        }

        /// <summary>
        /// Reads EnableACUCenter as text and then parses it; any read or parse failure leaves 0.
        /// Zero or below gives true, any positive number false. Examples: a missing value does not
        /// parse and gives true; 1 gives false; -3 gives true.
        /// </summary>
        public bool ConfigEnableACUCenter()
        {
            try
            {
                string strValue = string.Empty;
                Microsoft.Win32.RegistryKey CalveNexKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (CalveNexKey != null)
                {
                    try
                    {
                        strValue = Convert.ToString(CalveNexKey.GetValue("EnableACUCenter"));
                    }
                    catch { }
                }
                int dwValue = 0;
                try { dwValue = Convert.ToInt32(strValue); }
                catch { }
                if (dwValue <= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Attaches a hover description to each of the seven radios, in English by default and in
        /// Traditional Chinese for that language.
        /// </summary>
        private void ACCUDialog_Load(string LangInput)
        {
            string toolTip1Setdescrip1 = "Choose this option will launch to Advanced Cleanup Utility.";
            string toolTip1Setdescrip2 = "Choose this option will remove the AMD Ryzen Chipset drivers and applications.";
            string toolTip1Setdescrip3 = "Choose this option will remove the AMD graphics drivers and applications.";
            string toolTip1Setdescrip4 = "Choose this option will remove the AMD software such as Radeon Panel, Chat, Install Manager and HIP SDK for Windows, etc. And will not remove the graphics driver.";
            string toolTip1Setdescrip5 = "Choose this option will remove the NVIDIA graphics drivers and applications.";
            string toolTip1Setdescrip6 = "Choose this option will remove the NVIDIA software such as NVIDIA App, GeForce Experience, Broadcast, FrameView and CUDA Toolkit, etc. And will not remove the graphics driver.";
            string toolTip1Setdescrip7 = "Choose this option will remove the NVIDIA Power Management. And will not remove the graphics driver.";
            if (LangInput == "繁體中文")
            {
                toolTip1Setdescrip1 = "選擇此選項將會直接啟動進階清理公用程式。";
                toolTip1Setdescrip2 = "選擇此選項將會移除 AMD Ryzen 晶片組驅動程式及應用程式。";
                toolTip1Setdescrip3 = "選擇此選項將會移除 AMD 圖形驅動程式及應用程式。";
                toolTip1Setdescrip4 = "選擇此選項將會移除 AMD 軟體像是 Radeon 控制面板、Chat、Install Manager 和 HIP SDK for Windows 等應用程式，並且不會移除圖形驅動程式。";
                toolTip1Setdescrip5 = "選擇此選項將會移除 NVIDIA 圖形驅動程式及應用程式。";
                toolTip1Setdescrip6 = "選擇此選項將會移除 NVIDIA 軟體像是 NVIDIA App、GeForce Experience、Broadcast、FrameView 和 CUDA Toolkit 等應用程式，並且不會移除圖形驅動程式。";
                toolTip1Setdescrip7 = "選擇此選項將會移除 NVIDIA Power Management，並且不會移除圖形驅動程式。";
            }
            // Delays in milliseconds: shown after 0.8 s of hover, hidden after 12 s, 0.4 s between
            // tips when moving across controls. ShowAlways shows them even while the form is
            // inactive.
            ToolTip toolTip1 = new ToolTip
            {
                AutoPopDelay = 12000,
                InitialDelay = 800,
                ReshowDelay = 400,
                ShowAlways = true
            };
            toolTip1.SetToolTip(this.DefaultModeradio, toolTip1Setdescrip1);
            toolTip1.SetToolTip(this.AMDChipsetModeradio, toolTip1Setdescrip2);
            toolTip1.SetToolTip(this.AMDGPUModeradio, toolTip1Setdescrip3);
            toolTip1.SetToolTip(this.AMDSoftwareModeradio, toolTip1Setdescrip4);
            toolTip1.SetToolTip(this.NVGPUModeradio, toolTip1Setdescrip5);
            toolTip1.SetToolTip(this.NVSoftwareModeradio, toolTip1Setdescrip6);
            toolTip1.SetToolTip(this.NVIDIAPMManradio, toolTip1Setdescrip7);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns AutoOKTimer, only on an explicit
            // Dispose; the base Form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ACCUDialogBox));
            this.ACUGp = new System.Windows.Forms.GroupBox();
            this.EnableACUMode = new System.Windows.Forms.CheckBox();
            this.NVCPUninstall = new System.Windows.Forms.CheckBox();
            this.NVPMMUninstallOption = new System.Windows.Forms.CheckBox();
            this.NVIDIAPMManradio = new System.Windows.Forms.RadioButton();
            this.NVSoftwareModeradio = new System.Windows.Forms.RadioButton();
            this.NVGPUModeradio = new System.Windows.Forms.RadioButton();
            this.AMDSoftwareModeradio = new System.Windows.Forms.RadioButton();
            this.AMDGPUModeradio = new System.Windows.Forms.RadioButton();
            this.AMDChipsetModeradio = new System.Windows.Forms.RadioButton();
            this.ACUTip = new System.Windows.Forms.Label();
            this.DefaultModeradio = new System.Windows.Forms.RadioButton();
            this.OKnNextBtn = new System.Windows.Forms.Button();
            this.ExitBtn = new System.Windows.Forms.Button();
            this.EnableACUCenter = new System.Windows.Forms.CheckBox();
            this.AutoOKTimer = new System.Windows.Forms.Timer(this.components);
            this.ACUGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // ACUGp
            // 
            this.ACUGp.Controls.Add(this.EnableACUMode);
            this.ACUGp.Controls.Add(this.NVCPUninstall);
            this.ACUGp.Controls.Add(this.NVPMMUninstallOption);
            this.ACUGp.Controls.Add(this.NVIDIAPMManradio);
            this.ACUGp.Controls.Add(this.NVSoftwareModeradio);
            this.ACUGp.Controls.Add(this.NVGPUModeradio);
            this.ACUGp.Controls.Add(this.AMDSoftwareModeradio);
            this.ACUGp.Controls.Add(this.AMDGPUModeradio);
            this.ACUGp.Controls.Add(this.AMDChipsetModeradio);
            this.ACUGp.Controls.Add(this.ACUTip);
            this.ACUGp.Controls.Add(this.DefaultModeradio);
            this.ACUGp.Location = new System.Drawing.Point(12, 12);
            this.ACUGp.Name = "ACUGp";
            this.ACUGp.Size = new System.Drawing.Size(648, 310);
            this.ACUGp.TabIndex = 0;
            this.ACUGp.TabStop = false;
            this.ACUGp.Text = "Advanced Cleanup Utility";
            // 
            // EnableACUMode
            // 
            this.EnableACUMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableACUMode.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.EnableACUMode.Location = new System.Drawing.Point(40, 143);
            this.EnableACUMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.EnableACUMode.Name = "EnableACUMode";
            this.EnableACUMode.Size = new System.Drawing.Size(180, 21);
            this.EnableACUMode.TabIndex = 4;
            this.EnableACUMode.Text = "Enable AMD Cleanup Utility";
            this.EnableACUMode.UseVisualStyleBackColor = true;
            // 
            // NVCPUninstall
            // 
            this.NVCPUninstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVCPUninstall.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.NVCPUninstall.Location = new System.Drawing.Point(40, 221);
            this.NVCPUninstall.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.NVCPUninstall.Name = "NVCPUninstall";
            this.NVCPUninstall.Size = new System.Drawing.Size(180, 21);
            this.NVCPUninstall.TabIndex = 7;
            this.NVCPUninstall.Text = "NVIDIA Control Panel";
            this.NVCPUninstall.UseVisualStyleBackColor = true;
            // 
            // NVPMMUninstallOption
            // 
            this.NVPMMUninstallOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVPMMUninstallOption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.NVPMMUninstallOption.Location = new System.Drawing.Point(226, 221);
            this.NVPMMUninstallOption.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.NVPMMUninstallOption.Name = "NVPMMUninstallOption";
            this.NVPMMUninstallOption.Size = new System.Drawing.Size(198, 21);
            this.NVPMMUninstallOption.TabIndex = 8;
            this.NVPMMUninstallOption.Text = "NVIDIA Power Management";
            this.NVPMMUninstallOption.UseVisualStyleBackColor = true;
            // 
            // NVIDIAPMManradio
            // 
            this.NVIDIAPMManradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NVIDIAPMManradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVIDIAPMManradio.Location = new System.Drawing.Point(24, 276);
            this.NVIDIAPMManradio.Name = "NVIDIAPMManradio";
            this.NVIDIAPMManradio.Size = new System.Drawing.Size(612, 20);
            this.NVIDIAPMManradio.TabIndex = 10;
            this.NVIDIAPMManradio.TabStop = true;
            this.NVIDIAPMManradio.Text = "I like to uninstall the NVIDIA Power Management, but do not remove NVIDIA Graphics " +
    "driver and software";
            this.NVIDIAPMManradio.UseVisualStyleBackColor = true;
            this.NVIDIAPMManradio.CheckedChanged += new System.EventHandler(this.NVIDIAPMManradio_CheckedChanged);
            // 
            // NVSoftwareModeradio
            // 
            this.NVSoftwareModeradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NVSoftwareModeradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVSoftwareModeradio.Location = new System.Drawing.Point(24, 250);
            this.NVSoftwareModeradio.Name = "NVSoftwareModeradio";
            this.NVSoftwareModeradio.Size = new System.Drawing.Size(580, 20);
            this.NVSoftwareModeradio.TabIndex = 9;
            this.NVSoftwareModeradio.TabStop = true;
            this.NVSoftwareModeradio.Text = "I like to completely clean the NVIDIA Software, but do not remove NVIDIA Graphics " +
    "driver";
            this.NVSoftwareModeradio.UseVisualStyleBackColor = true;
            this.NVSoftwareModeradio.CheckedChanged += new System.EventHandler(this.NVSoftwareModeradio_CheckedChanged);
            // 
            // NVGPUModeradio
            // 
            this.NVGPUModeradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NVGPUModeradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NVGPUModeradio.Location = new System.Drawing.Point(24, 198);
            this.NVGPUModeradio.Name = "NVGPUModeradio";
            this.NVGPUModeradio.Size = new System.Drawing.Size(400, 20);
            this.NVGPUModeradio.TabIndex = 6;
            this.NVGPUModeradio.TabStop = true;
            this.NVGPUModeradio.Text = "I like to completely clean the NVIDIA Graphics driver and software";
            this.NVGPUModeradio.UseVisualStyleBackColor = true;
            this.NVGPUModeradio.CheckedChanged += new System.EventHandler(this.NVGPUModeradio_CheckedChanged);
            // 
            // AMDSoftwareModeradio
            // 
            this.AMDSoftwareModeradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMDSoftwareModeradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDSoftwareModeradio.Location = new System.Drawing.Point(24, 172);
            this.AMDSoftwareModeradio.Name = "AMDSoftwareModeradio";
            this.AMDSoftwareModeradio.Size = new System.Drawing.Size(580, 20);
            this.AMDSoftwareModeradio.TabIndex = 5;
            this.AMDSoftwareModeradio.TabStop = true;
            this.AMDSoftwareModeradio.Text = "I like to completely clean the AMD Radeon Software, but do not remove AMD Graphics" +
    " driver";
            this.AMDSoftwareModeradio.UseVisualStyleBackColor = true;
            this.AMDSoftwareModeradio.CheckedChanged += new System.EventHandler(this.AMDSoftwareModeradio_CheckedChanged);
            // 
            // AMDGPUModeradio
            // 
            this.AMDGPUModeradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMDGPUModeradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDGPUModeradio.Location = new System.Drawing.Point(24, 120);
            this.AMDGPUModeradio.Name = "AMDGPUModeradio";
            this.AMDGPUModeradio.Size = new System.Drawing.Size(400, 20);
            this.AMDGPUModeradio.TabIndex = 3;
            this.AMDGPUModeradio.TabStop = true;
            this.AMDGPUModeradio.Text = "I like to completely clean the AMD Graphics driver and software";
            this.AMDGPUModeradio.UseVisualStyleBackColor = true;
            this.AMDGPUModeradio.CheckedChanged += new System.EventHandler(this.AMDGPUModeradio_CheckedChanged);
            // 
            // AMDChipsetModeradio
            // 
            this.AMDChipsetModeradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AMDChipsetModeradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDChipsetModeradio.Location = new System.Drawing.Point(24, 94);
            this.AMDChipsetModeradio.Name = "AMDChipsetModeradio";
            this.AMDChipsetModeradio.Size = new System.Drawing.Size(400, 20);
            this.AMDChipsetModeradio.TabIndex = 2;
            this.AMDChipsetModeradio.TabStop = true;
            this.AMDChipsetModeradio.Text = "I like to completely clean the AMD Ryzen Chipset driver";
            this.AMDChipsetModeradio.UseVisualStyleBackColor = true;
            this.AMDChipsetModeradio.CheckedChanged += new System.EventHandler(this.AMDChipsetModeradio_CheckedChanged);
            // 
            // ACUTip
            // 
            this.ACUTip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ACUTip.Location = new System.Drawing.Point(6, 19);
            this.ACUTip.Name = "ACUTip";
            this.ACUTip.Size = new System.Drawing.Size(636, 46);
            this.ACUTip.TabIndex = 0;
            this.ACUTip.Text = resources.GetString("ACUTip.Text");
            this.ACUTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DefaultModeradio
            // 
            this.DefaultModeradio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DefaultModeradio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DefaultModeradio.Location = new System.Drawing.Point(24, 68);
            this.DefaultModeradio.Name = "DefaultModeradio";
            this.DefaultModeradio.Size = new System.Drawing.Size(400, 20);
            this.DefaultModeradio.TabIndex = 1;
            this.DefaultModeradio.TabStop = true;
            this.DefaultModeradio.Text = "Open Advanced Cleanup Utility without starting a cleanup task";
            this.DefaultModeradio.UseVisualStyleBackColor = true;
            this.DefaultModeradio.CheckedChanged += new System.EventHandler(this.DefaultModeradio_CheckedChanged);
            // 
            // OKnNextBtn
            // 
            this.OKnNextBtn.BackColor = System.Drawing.Color.White;
            this.OKnNextBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.OKnNextBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OKnNextBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OKnNextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OKnNextBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.OKnNextBtn.Location = new System.Drawing.Point(580, 330);
            this.OKnNextBtn.Name = "OKnNextBtn";
            this.OKnNextBtn.Size = new System.Drawing.Size(80, 23);
            this.OKnNextBtn.TabIndex = 12;
            this.OKnNextBtn.Text = "OK";
            this.OKnNextBtn.UseVisualStyleBackColor = false;
            this.OKnNextBtn.Click += new System.EventHandler(this.OKnNextBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.White;
            this.ExitBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new System.Drawing.Point(494, 330);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(80, 23);
            this.ExitBtn.TabIndex = 13;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = false;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // EnableACUCenter
            // 
            this.EnableACUCenter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableACUCenter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.EnableACUCenter.Location = new System.Drawing.Point(12, 330);
            this.EnableACUCenter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.EnableACUCenter.Name = "EnableACUCenter";
            this.EnableACUCenter.Size = new System.Drawing.Size(270, 21);
            this.EnableACUCenter.TabIndex = 11;
            this.EnableACUCenter.Text = "Enable Advanced Cleanup Utility Center";
            this.EnableACUCenter.UseVisualStyleBackColor = true;
            // 
            // AutoOKTimer
            // 
            this.AutoOKTimer.Interval = 1000;
            // 
            // ACCUDialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 362);
            this.Controls.Add(this.EnableACUCenter);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.OKnNextBtn);
            this.Controls.Add(this.ACUGp);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(690, 401);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(690, 401);
            this.Name = "ACCUDialogBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Cleanup Utility Center";
            this.ACUGp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
