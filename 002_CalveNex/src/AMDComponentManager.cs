/*
 * Presents a dialog that finds AMD display adapters in the registry and lists the OpenGL and
 * Vulkan driver files found under the driver store. It writes the chosen paths into each adapter's
 * class key by running reg.exe. GetGPUEnumService fills two parallel lists: the hidden GPUList
 * holds Enum instance paths and the visible GPUNameSelected holds names. Selecting an adapter
 * loads its registered paths through driverClass and OGLPatch, and CheckOGLState enables Register
 * when a registered path differs from the selection or is None on a real adapter. In auto mode a
 * 500 ms timer visits each adapter once, registers paths where none are set, logs to an off-screen
 * text box, then closes and hands that log to setup.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;

namespace CalveNex
{
    /// <summary>
    /// Form whose fields carry the shared state between the registry scans, the path lists and the
    /// auto-mode timer. Most of its event handlers are also called directly with null arguments to
    /// rerun their logic.
    /// </summary>
    public class AMDComponentManager : Form
    {
        #region Globals
        /// <summary>
        /// Owner that receives the UMDBox log through VKCloased when the form closes in auto mode.
        /// </summary>
        SetupControl setup;
        /// <summary>
        /// OGLInsex, OGLClone, VKInsex and VKClone hold, for each API, the selected driver path and
        /// the path currently registered. AutoFixedForOGLANDVK refills them and compares them to
        /// decide whether to write.
        /// </summary>
        string OGLInsex = string.Empty;
        string OGLClone = string.Empty;
        string VKInsex = string.Empty;
        string VKClone = string.Empty;
        /// <summary>
        /// The file names below are compared with lowercased file names in DriverFinder, so they
        /// must stay in lower case to match.
        /// </summary>
        string OGL64Dll = "atio6axx.dll";
        string OGLWoWDll = "atioglxx.dll";
        string VK64Dll = "amd-vulkan64.json";
        string VKWoWDll = "amd-vulkan32.json";
        /// <summary>
        /// Optional file. VulkanDriverNameNexus is only written when this file sits beside the
        /// 64-bit Vulkan JSON.
        /// </summary>
        string VKCab = "amdvlk_nexus.cab";
        /// <summary>
        /// Language label from the constructor, checked on each timer tick to pick the title text.
        /// </summary>
        string LCLStr = string.Empty;

        /// <summary>
        /// Gate for CheckOGLState. It starts false, so calls made before the first
        /// DriverFinder(false) finishes leave the Register button as it is.
        /// </summary>
        bool CheckOGLStateBool;
        /// <summary>
        /// Set once from the constructor; decides whether closing hands the log to setup.
        /// </summary>
        bool AutoMode;
        /// <summary>
        /// True while the auto run is in progress. RSC_FormClosing refuses to close while this flag
        /// or the timer is on.
        /// </summary>
        bool HandlerS;
        /// <summary>
        /// Enabled states of the two path lists, saved before auto mode disables them and restored
        /// when the timer finishes.
        /// </summary>
        bool BackUpOGL;
        bool BackUpVK;
        /// <summary>
        /// When true, GPUNameSelected_SelectedIndexChanged keeps the current path selections
        /// instead of rematching them to the registry. This stops a refresh after Register from
        /// undoing the user's choice.
        /// </summary>
        bool RunUser;

        /// <summary>
        /// Index of the adapter the next timer tick handles. The value -100 marks an auto run that
        /// found no adapter and sends the first tick straight to the finishing branch.
        /// </summary>
        int GPUUmdIndex;
        /// <summary>
        /// Fallback list indices found by a timer tick; -1 means none.
        /// </summary>
        int memOGL = -1;
        int memVK = -1;

        /// <summary>
        /// Never added to Controls. It only collects timestamped log lines that are handed to setup
        /// on close.
        /// </summary>
        TextBox UMDBox = new TextBox();
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private Label gpuIDLb;
        /// <summary>
        /// Hidden list of Enum instance paths, kept index for index in step with GPUNameSelected,
        /// which sits at the same location.
        /// </summary>
        private ComboBox GPUList;
        private Label guidLb;
        /// <summary>
        /// Shows the full registry path of the selected adapter's class key. The registration and
        /// lookup methods read their target key from this text.
        /// </summary>
        private TextBox GUIDTb;
        private Label OGLPathStr;
        private Label OGLInstalledStr;
        private ComboBox AMDOGLPath;
        private Button FinderDriver;
        private TextBox OGLPatchList;
        private Button FixedBtn;
        private Button ReloadBtn;
        private TextBox OGLStr;
        private Button CloseBtn;
        private TextBox OGLPatchList32;
        private Label ogl64str;
        private Label ogl32str;
        private Label vk32str;
        private Label vk64str;
        private TextBox VKPatchList32;
        private TextBox VKPatchList;
        private Label VKPathStr;
        private Label VKInstalledStr;
        private ComboBox AMDVKPath;
        private Label OGLPathDLL;
        private Label VKPathDLL;
        private TextBox VKStr;
        private ComboBox GPUNameSelected;
        /// <summary>
        /// Drives the auto run, one adapter per tick.
        /// </summary>
        private Timer AutoInstallTimer;

        /// <summary>
        /// Disposes the designer container, which owns AutoInstallTimer, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: adapter selectors at the top, read-only boxes for the
        /// registered 64-bit and 32-bit OpenGL and Vulkan paths, the two driver-path lists, and
        /// buttons for Refresh, Search, Register and Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AMDComponentManager));
            this.gpuIDLb = new Label();
            this.GPUList = new ComboBox();
            this.guidLb = new Label();
            this.GUIDTb = new TextBox();
            this.OGLPathStr = new Label();
            this.OGLInstalledStr = new Label();
            this.AMDOGLPath = new ComboBox();
            this.FinderDriver = new Button();
            this.OGLPatchList = new TextBox();
            this.FixedBtn = new Button();
            this.ReloadBtn = new Button();
            this.OGLStr = new TextBox();
            this.CloseBtn = new Button();
            this.OGLPatchList32 = new TextBox();
            this.ogl64str = new Label();
            this.ogl32str = new Label();
            this.vk32str = new Label();
            this.vk64str = new Label();
            this.VKPatchList32 = new TextBox();
            this.VKPatchList = new TextBox();
            this.VKPathStr = new Label();
            this.VKInstalledStr = new Label();
            this.AMDVKPath = new ComboBox();
            this.OGLPathDLL = new Label();
            this.VKPathDLL = new Label();
            this.VKStr = new TextBox();
            this.GPUNameSelected = new ComboBox();
            this.AutoInstallTimer = new Timer(this.components);
            this.SuspendLayout();
            // 
            // gpuIDLb
            // 
            this.gpuIDLb.FlatStyle = FlatStyle.Flat;
            this.gpuIDLb.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gpuIDLb.Location = new Point(10, 8);
            this.gpuIDLb.Name = "gpuIDLb";
            this.gpuIDLb.Size = new Size(147, 20);
            this.gpuIDLb.TabIndex = 0;
            this.gpuIDLb.Text = "AMD Graphics Device";
            this.gpuIDLb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // GPUList
            // 
            this.GPUList.BackColor = SystemColors.Menu;
            this.GPUList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GPUList.FlatStyle = FlatStyle.Popup;
            this.GPUList.FormattingEnabled = true;
            this.GPUList.Location = new Point(163, 8);
            this.GPUList.Name = "GPUList";
            this.GPUList.Size = new Size(157, 23);
            this.GPUList.TabIndex = 1;
            this.GPUList.SelectedIndexChanged += new EventHandler(this.GPUList_SelectedIndexChanged);
            // 
            // guidLb
            // 
            this.guidLb.FlatStyle = FlatStyle.Flat;
            this.guidLb.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.guidLb.Location = new Point(10, 42);
            this.guidLb.Name = "guidLb";
            this.guidLb.Size = new Size(147, 20);
            this.guidLb.TabIndex = 0;
            this.guidLb.Text = "GPU GUID Path";
            this.guidLb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // GUIDTb
            // 
            this.GUIDTb.BorderStyle = BorderStyle.FixedSingle;
            this.GUIDTb.Location = new Point(163, 42);
            this.GUIDTb.Name = "GUIDTb";
            this.GUIDTb.ReadOnly = true;
            this.GUIDTb.Size = new Size(409, 23);
            this.GUIDTb.TabIndex = 0;
            this.GUIDTb.TabStop = false;
            // 
            // OGLPathStr
            // 
            this.OGLPathStr.FlatStyle = FlatStyle.Flat;
            this.OGLPathStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OGLPathStr.Location = new Point(10, 74);
            this.OGLPathStr.Name = "OGLPathStr";
            this.OGLPathStr.Size = new Size(104, 52);
            this.OGLPathStr.TabIndex = 0;
            this.OGLPathStr.Text = "OpenGL UMD";
            this.OGLPathStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // OGLInstalledStr
            // 
            this.OGLInstalledStr.FlatStyle = FlatStyle.Flat;
            this.OGLInstalledStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OGLInstalledStr.Location = new Point(10, 190);
            this.OGLInstalledStr.Name = "OGLInstalledStr";
            this.OGLInstalledStr.Size = new Size(104, 20);
            this.OGLInstalledStr.TabIndex = 0;
            this.OGLInstalledStr.Text = "OpenGL Installed";
            this.OGLInstalledStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // AMDOGLPath
            // 
            this.AMDOGLPath.BackColor = SystemColors.Menu;
            this.AMDOGLPath.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AMDOGLPath.FlatStyle = FlatStyle.Popup;
            this.AMDOGLPath.FormattingEnabled = true;
            this.AMDOGLPath.Location = new Point(120, 190);
            this.AMDOGLPath.Name = "AMDOGLPath";
            this.AMDOGLPath.Size = new Size(452, 23);
            this.AMDOGLPath.TabIndex = 4;
            this.AMDOGLPath.SelectedIndexChanged += new EventHandler(this.AMDOGLPath_SelectedIndexChanged);
            // 
            // FinderDriver
            // 
            this.FinderDriver.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.FinderDriver.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.FinderDriver.FlatAppearance.MouseOverBackColor = Color.Green;
            this.FinderDriver.FlatStyle = FlatStyle.Flat;
            this.FinderDriver.Font = new Font("Segoe UI", 8.25F);
            this.FinderDriver.Location = new Point(500, 8);
            this.FinderDriver.Margin = new Padding(3, 4, 3, 4);
            this.FinderDriver.Name = "FinderDriver";
            this.FinderDriver.Size = new Size(72, 23);
            this.FinderDriver.TabIndex = 3;
            this.FinderDriver.Text = "Search";
            this.FinderDriver.UseVisualStyleBackColor = true;
            this.FinderDriver.Click += new EventHandler(this.FinderDriver_Click);
            // 
            // OGLPatchList
            // 
            this.OGLPatchList.BorderStyle = BorderStyle.FixedSingle;
            this.OGLPatchList.Location = new Point(163, 74);
            this.OGLPatchList.Name = "OGLPatchList";
            this.OGLPatchList.ReadOnly = true;
            this.OGLPatchList.Size = new Size(409, 23);
            this.OGLPatchList.TabIndex = 0;
            this.OGLPatchList.TabStop = false;
            // 
            // FixedBtn
            // 
            this.FixedBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.FixedBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.FixedBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.FixedBtn.FlatStyle = FlatStyle.Flat;
            this.FixedBtn.Font = new Font("Segoe UI", 8.25F);
            this.FixedBtn.Location = new Point(500, 248);
            this.FixedBtn.Margin = new Padding(3, 4, 3, 4);
            this.FixedBtn.Name = "FixedBtn";
            this.FixedBtn.Size = new Size(72, 23);
            this.FixedBtn.TabIndex = 6;
            this.FixedBtn.Text = "Register";
            this.FixedBtn.UseVisualStyleBackColor = true;
            this.FixedBtn.Click += new EventHandler(this.FixedBtn_Click);
            // 
            // ReloadBtn
            // 
            this.ReloadBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.ReloadBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.ReloadBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.ReloadBtn.FlatStyle = FlatStyle.Flat;
            this.ReloadBtn.Font = new Font("Segoe UI", 8.25F);
            this.ReloadBtn.Location = new Point(422, 8);
            this.ReloadBtn.Margin = new Padding(3, 4, 3, 4);
            this.ReloadBtn.Name = "ReloadBtn";
            this.ReloadBtn.Size = new Size(72, 23);
            this.ReloadBtn.TabIndex = 2;
            this.ReloadBtn.Text = "Refresh";
            this.ReloadBtn.UseVisualStyleBackColor = true;
            this.ReloadBtn.Click += new EventHandler(this.ReloadBtn_Click);
            // 
            // OGLStr
            // 
            this.OGLStr.BorderStyle = BorderStyle.FixedSingle;
            this.OGLStr.Location = new Point(120, 248);
            this.OGLStr.Name = "OGLStr";
            this.OGLStr.ReadOnly = true;
            this.OGLStr.Size = new Size(374, 23);
            this.OGLStr.TabIndex = 0;
            this.OGLStr.TabStop = false;
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.CloseBtn.FlatStyle = FlatStyle.Flat;
            this.CloseBtn.Font = new Font("Segoe UI", 8.25F);
            this.CloseBtn.Location = new Point(500, 277);
            this.CloseBtn.Margin = new Padding(3, 4, 3, 4);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new Size(72, 23);
            this.CloseBtn.TabIndex = 7;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new EventHandler(this.CloseBtn_Click);
            // 
            // OGLPatchList32
            // 
            this.OGLPatchList32.BorderStyle = BorderStyle.FixedSingle;
            this.OGLPatchList32.Location = new Point(163, 103);
            this.OGLPatchList32.Name = "OGLPatchList32";
            this.OGLPatchList32.ReadOnly = true;
            this.OGLPatchList32.Size = new Size(409, 23);
            this.OGLPatchList32.TabIndex = 0;
            this.OGLPatchList32.TabStop = false;
            // 
            // ogl64str
            // 
            this.ogl64str.FlatStyle = FlatStyle.Flat;
            this.ogl64str.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ogl64str.Location = new Point(117, 74);
            this.ogl64str.Name = "ogl64str";
            this.ogl64str.Size = new Size(40, 20);
            this.ogl64str.TabIndex = 0;
            this.ogl64str.Text = "64-Bit";
            this.ogl64str.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ogl32str
            // 
            this.ogl32str.FlatStyle = FlatStyle.Flat;
            this.ogl32str.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ogl32str.Location = new Point(117, 103);
            this.ogl32str.Name = "ogl32str";
            this.ogl32str.Size = new Size(40, 20);
            this.ogl32str.TabIndex = 0;
            this.ogl32str.Text = "32-Bit";
            this.ogl32str.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // vk32str
            // 
            this.vk32str.FlatStyle = FlatStyle.Flat;
            this.vk32str.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.vk32str.Location = new Point(117, 161);
            this.vk32str.Name = "vk32str";
            this.vk32str.Size = new Size(40, 20);
            this.vk32str.TabIndex = 0;
            this.vk32str.Text = "32-Bit";
            this.vk32str.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // vk64str
            // 
            this.vk64str.FlatStyle = FlatStyle.Flat;
            this.vk64str.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.vk64str.Location = new Point(117, 132);
            this.vk64str.Name = "vk64str";
            this.vk64str.Size = new Size(40, 20);
            this.vk64str.TabIndex = 0;
            this.vk64str.Text = "64-Bit";
            this.vk64str.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // VKPatchList32
            // 
            this.VKPatchList32.BorderStyle = BorderStyle.FixedSingle;
            this.VKPatchList32.Location = new Point(163, 161);
            this.VKPatchList32.Name = "VKPatchList32";
            this.VKPatchList32.ReadOnly = true;
            this.VKPatchList32.Size = new Size(409, 23);
            this.VKPatchList32.TabIndex = 0;
            this.VKPatchList32.TabStop = false;
            // 
            // VKPatchList
            // 
            this.VKPatchList.BorderStyle = BorderStyle.FixedSingle;
            this.VKPatchList.Location = new Point(163, 132);
            this.VKPatchList.Name = "VKPatchList";
            this.VKPatchList.ReadOnly = true;
            this.VKPatchList.Size = new Size(409, 23);
            this.VKPatchList.TabIndex = 0;
            this.VKPatchList.TabStop = false;
            // 
            // VKPathStr
            // 
            this.VKPathStr.FlatStyle = FlatStyle.Flat;
            this.VKPathStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VKPathStr.Location = new Point(10, 132);
            this.VKPathStr.Name = "VKPathStr";
            this.VKPathStr.Size = new Size(104, 52);
            this.VKPathStr.TabIndex = 0;
            this.VKPathStr.Text = "Vulkan UMD";
            this.VKPathStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // VKInstalledStr
            // 
            this.VKInstalledStr.FlatStyle = FlatStyle.Flat;
            this.VKInstalledStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VKInstalledStr.Location = new Point(10, 219);
            this.VKInstalledStr.Name = "VKInstalledStr";
            this.VKInstalledStr.Size = new Size(104, 20);
            this.VKInstalledStr.TabIndex = 0;
            this.VKInstalledStr.Text = "Vulkan Installed";
            this.VKInstalledStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // AMDVKPath
            // 
            this.AMDVKPath.BackColor = SystemColors.Menu;
            this.AMDVKPath.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AMDVKPath.FlatStyle = FlatStyle.Popup;
            this.AMDVKPath.FormattingEnabled = true;
            this.AMDVKPath.Location = new Point(120, 219);
            this.AMDVKPath.Name = "AMDVKPath";
            this.AMDVKPath.Size = new Size(452, 23);
            this.AMDVKPath.TabIndex = 5;
            this.AMDVKPath.SelectedIndexChanged += new EventHandler(this.AMDVKPath_SelectedIndexChanged);
            // 
            // OGLPathDLL
            // 
            this.OGLPathDLL.FlatStyle = FlatStyle.Flat;
            this.OGLPathDLL.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OGLPathDLL.Location = new Point(10, 248);
            this.OGLPathDLL.Name = "OGLPathDLL";
            this.OGLPathDLL.Size = new Size(104, 20);
            this.OGLPathDLL.TabIndex = 0;
            this.OGLPathDLL.Text = "OpenGL Path";
            this.OGLPathDLL.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // VKPathDLL
            // 
            this.VKPathDLL.FlatStyle = FlatStyle.Flat;
            this.VKPathDLL.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.VKPathDLL.Location = new Point(10, 277);
            this.VKPathDLL.Name = "VKPathDLL";
            this.VKPathDLL.Size = new Size(104, 20);
            this.VKPathDLL.TabIndex = 0;
            this.VKPathDLL.Text = "Vulkan Path";
            this.VKPathDLL.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // VKStr
            // 
            this.VKStr.BorderStyle = BorderStyle.FixedSingle;
            this.VKStr.Location = new Point(120, 277);
            this.VKStr.Name = "VKStr";
            this.VKStr.ReadOnly = true;
            this.VKStr.Size = new Size(374, 23);
            this.VKStr.TabIndex = 0;
            this.VKStr.TabStop = false;
            // 
            // GPUNameSelected
            // 
            this.GPUNameSelected.BackColor = SystemColors.Menu;
            this.GPUNameSelected.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GPUNameSelected.FlatStyle = FlatStyle.Popup;
            this.GPUNameSelected.FormattingEnabled = true;
            this.GPUNameSelected.Location = new Point(163, 8);
            this.GPUNameSelected.Name = "GPUNameSelected";
            this.GPUNameSelected.Size = new Size(253, 23);
            this.GPUNameSelected.TabIndex = 1;
            // 
            // AutoInstallTimer
            // 
            this.AutoInstallTimer.Interval = 500;
            // 
            // AMDComponentManager
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 313);
            this.Controls.Add(this.GPUNameSelected);
            this.Controls.Add(this.VKPathDLL);
            this.Controls.Add(this.VKStr);
            this.Controls.Add(this.OGLPathDLL);
            this.Controls.Add(this.VKInstalledStr);
            this.Controls.Add(this.AMDVKPath);
            this.Controls.Add(this.vk32str);
            this.Controls.Add(this.vk64str);
            this.Controls.Add(this.VKPatchList32);
            this.Controls.Add(this.VKPatchList);
            this.Controls.Add(this.VKPathStr);
            this.Controls.Add(this.ogl32str);
            this.Controls.Add(this.ogl64str);
            this.Controls.Add(this.OGLPatchList32);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.OGLStr);
            this.Controls.Add(this.ReloadBtn);
            this.Controls.Add(this.FixedBtn);
            this.Controls.Add(this.OGLPatchList);
            this.Controls.Add(this.FinderDriver);
            this.Controls.Add(this.OGLInstalledStr);
            this.Controls.Add(this.AMDOGLPath);
            this.Controls.Add(this.OGLPathStr);
            this.Controls.Add(this.guidLb);
            this.Controls.Add(this.GUIDTb);
            this.Controls.Add(this.gpuIDLb);
            this.Controls.Add(this.GPUList);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(600, 352);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 352);
            this.Name = "AMDComponentManager";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AMD OpenGL and Vulkan Extension";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Declaration
        /// <summary>
        /// LCL selects the UI language and IsAutoMode starts the unattended run. The order of the
        /// setup calls below matters, because each step reads state the previous one filled.
        /// </summary>
        public AMDComponentManager(SetupControl control, bool IsAutoMode, string LCL)
        {
            InitializeComponent();

            setup = control;
            // GPUNameSelected covers the same spot, so the user picks by name while GPUList
            // carries the matching instance path.
            GPUList.Visible = false;
            AutoMode = IsAutoMode;
            FormClosing += new FormClosingEventHandler(RSC_FormClosing);
            AutoInstallTimer.Tick += new EventHandler(AMDUMDGPUTimer);
            // Labels are translated before LCLStr is stored. Only the traditional Chinese label
            // changes any text.
            DisplayUI(LCL);
            LCLStr = LCL;

            // Adapters must be listed before DriverFinder runs, because its loop selects each
            // GPUList entry to load that adapter's registered paths.
            GetGPUEnumService();
            // false makes DriverFinder scan the driver store; later refreshes pass true and reuse
            // the lists.
            DriverFinder(false);

            RunUser = false;
            // Runs the selection logic once so the path lists start matched to the selected
            // adapter.
            GPUNameSelected_SelectedIndexChanged(null, null);

            if (IsAutoMode)
            {
                // Auto work starts only when real adapters were found; the placeholder entry means
                // the scan came up empty.
                if ((GPUNameSelected.Items.Count > 0) && (!GPUNameSelected.Items.Contains("GPU not found")))
                {
                    UMDBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Initializing AMD OpenGL and Vulkan User Mode Driver configuration！\r\n");
                    // Locks the form and hides Register for the run; the timer restores these
                    // controls when it finishes.
                    HandlerS = true;
                    BackUpOGL = AMDOGLPath.Enabled;
                    BackUpVK = AMDVKPath.Enabled;
                    CloseBtn.Enabled = FinderDriver.Enabled = AMDOGLPath.Enabled =
                    AMDVKPath.Enabled = ReloadBtn.Enabled = GPUNameSelected.Enabled = false;
                    FixedBtn.Visible = false;
                    GPUUmdIndex = 0;
                    memOGL = memVK = -1;
                    AutoInstallTimer.Start();
                }
                else
                {
                    UMDBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: Failed to initialize AMD OpenGL and Vulkan User Mode Driver configuration！\r\n");
                    // The sentinel makes the first tick finish at once, so the form still closes
                    // and returns the failure log.
                    GPUUmdIndex = -100;
                    AutoInstallTimer.Start();
                }
            }
        }

        /// <summary>
        /// Handles one adapter per tick: it selects the adapter, picks the driver folders, writes
        /// registry values when nothing registered exists, and logs the result. When the index
        /// passes the last adapter, or the run was marked -100, it stops the timer, restores the
        /// controls, refreshes and closes. For two adapters, ticks handle indices 0 and 1 and the
        /// third tick finishes.
        /// </summary>
        private void AMDUMDGPUTimer(Object myObject, EventArgs myEventArgs)
        {
            if (LCLStr == "繁體中文")
                Text = "初始化 GPU " + GPUUmdIndex.ToString() + " (請稍後)";
            else
                Text = "Initializing GPU " + GPUUmdIndex.ToString() + " (Please wait)";

            if ((GPUUmdIndex < GPUNameSelected.Items.Count) && !GPUNameSelected.Items.Contains("GPU not found") && (GPUUmdIndex != -100))
            {
                memOGL = memVK = -1;
                // Selecting the adapter also selects GPUList, which reloads the registered paths
                // through OGLPatch.
                GPUNameSelected.SelectedIndex = GPUUmdIndex;

                if (AMDOGLPath.Items.Count > 0)
                {
                    // Folder of the adapter's D3DVendorName driver, or empty when it lacks either
                    // OpenGL file. An item in that folder is preferred over any other.
                    string OGLPatchX = GetD3DumdPath(0);
                    for (int i = 0; i < AMDOGLPath.Items.Count; i++)
                    {
                        if (File.Exists(AMDOGLPath.Items[i].ToString()))
                        {
                            string OGLDri = GetUpperDirectory(AMDOGLPath.Items[i].ToString(), 1);

                            // A match wins outright and clears any fallback found on earlier
                            // items.
                            if (OGLDri.ToLower().Equals(OGLPatchX.ToLower()))
                            {
                                memOGL = -1;
                                AMDOGLPath.SelectedIndex = i;
                                break;
                            }
                            else
                            {
                                // Otherwise the first existing item whose folder lacks
                                // amdkmdag.sys is remembered. For example, if items 0 and 1 are in
                                // other folders without that file and item 2 is in the matching
                                // folder, memOGL becomes 0, then item 2 is selected and memOGL is
                                // reset to -1.
                                if ((memOGL < 0) && !File.Exists(OGLDri + "\\amdkmdag.sys"))
                                    memOGL = i;
                            }
                        }
                    }
                }

                if (AMDVKPath.Items.Count > 0)
                {
                    // Same selection rule for Vulkan, but the folder is used only when both Vulkan
                    // JSON files exist there.
                    string VKPatchX = GetD3DumdPath(1);
                    for (int i = 0; i < AMDVKPath.Items.Count; i++)
                    {
                        if (File.Exists(AMDVKPath.Items[i].ToString()))
                        {
                            string VKDri = GetUpperDirectory(AMDVKPath.Items[i].ToString(), 1);

                            if (VKDri.ToLower().Equals(VKPatchX.ToLower()))
                            {
                                memVK = -1;
                                AMDVKPath.SelectedIndex = i;
                                break;
                            }
                            else
                            {
                                if ((memVK < 0) && !File.Exists(VKDri + "\\amdkmdag.sys"))
                                    memVK = i;
                            }
                        }
                    }
                }

                // The fallback is applied only when no folder matched the adapter's own driver.
                if (memOGL > -1)
                    try
                    {
                        AMDOGLPath.SelectedIndex = memOGL;
                    }
                    catch { }

                if (memVK > -1)
                    try
                    {
                        AMDVKPath.SelectedIndex = memVK;
                    }
                    catch { }

                // Registers only when the button logic allows it and none of the four registered
                // paths points to an existing file, so adapters with valid entries are left alone.
                if (FixedBtn.Enabled && !File.Exists(OGLPatchList.Text) && !File.Exists(OGLPatchList32.Text) && !File.Exists(VKPatchList.Text) && !File.Exists(VKPatchList32.Text))
                    FixedBtn_Click(null, null);

                // The name for the log is the list entry up to the first ';', which drops the OGL
                // or VK tag that GPUDeviceName appends.
                string Model = "AMD GPU";
                try { Model = GPUNameSelected.SelectedItem.ToString(); } catch { }

                string[] Val = null;
                try { Val = Model.Split(';'); } catch { }
                try { if (Val != null && Val.Length > 0) Model = Val[0]; } catch { }

                UMDBox.AppendText("[" + Model + "] AMD-OpenGL User Mode Driver Extension configuration！\r\n");
                UMDBox.AppendText("[" + Model + "] OpenGLVendorName: " + OGLPatchList.Text + "\r\n");
                UMDBox.AppendText("[" + Model + "] OpenGLVendorNameWoW: " + OGLPatchList32.Text + "\r\n");
                UMDBox.AppendText("[" + Model + "] AMD-Vulkan User Mode Driver Extension configuration！\r\n");
                UMDBox.AppendText("[" + Model + "] VulkanDriverName: " + VKPatchList.Text + "\r\n");
                UMDBox.AppendText("[" + Model + "] VulkanDriverNameWoW: " + VKPatchList32.Text + "\r\n");
            }
            else
            {
                // Stopping first lets RSC_FormClosing allow the Close call below once HandlerS is
                // cleared.
                AutoInstallTimer.Stop();

                if (GPUUmdIndex != -100)
                    UMDBox.AppendText("[" + DateTime.Now.ToString("HH:mm:ss") + "] Info: AMD OpenGL and Vulkan User Mode Driver configuration is finish！\r\n");

                if (LCLStr == "繁體中文")
                    this.Text = "AMD OpenGL 和 Vulkan 擴展";
                else
                    this.Text = "AMD OpenGL and Vulkan Extension";

                GPUUmdIndex = 0;

                CloseBtn.Enabled = FinderDriver.Enabled = ReloadBtn.Enabled = true;
                AMDOGLPath.Enabled = BackUpOGL;
                AMDVKPath.Enabled = BackUpVK;
                FixedBtn.Visible = true;
                // Refresh and Search reload adapters and paths with the restored controls before
                // the form closes.
                ReloadBtn_Click(null, null);
                FinderDriver_Click(null, null);

                // Must be cleared before Close, or RSC_FormClosing would cancel it.
                HandlerS = false;
                Close();
            }

            // Advances to the next adapter for the following tick.
            GPUUmdIndex++;
        }

        /// <summary>
        /// Blocks closing during an auto run. Otherwise, in auto mode, it passes the collected log
        /// to setup.
        /// </summary>
        private void RSC_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (HandlerS || AutoInstallTimer.Enabled)
            {
                e.Cancel = true;
            }
            else
            {
                if (AutoMode)
                    setup.VKCloased(UMDBox);
            }
        }

        /// <summary>
        /// Only the traditional Chinese label changes text; any other value keeps the English
        /// designer text.
        /// </summary>
        public void DisplayUI(string LCode)
        {
            if (LCode == "繁體中文")
            {
                this.Text = "AMD OpenGL 和 Vulkan 擴展";
                this.gpuIDLb.Text = "AMD 圖形裝置";
                this.ReloadBtn.Text = "更新";
                this.guidLb.Text = "GPU GUID 路徑";
                this.OGLInstalledStr.Text = "OpenGL 驅動";
                this.VKInstalledStr.Text = "Vulkan 驅動";
                this.OGLPathDLL.Text = "OpenGL 映射路徑";
                this.VKPathDLL.Text = "Vulkan 映射路徑";
                this.FinderDriver.Text = "搜尋";
                this.FixedBtn.Text = "註冊";
                this.CloseBtn.Text = "結束";
            }
        }
        #endregion

        #region Internal
        /// <summary>
        /// Resolves the selected instance path to its class key name through the Enum Driver value,
        /// then loads that key's registered OpenGL and Vulkan paths into the read-only boxes.
        /// </summary>
        private void GPUList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((GPUList.Items.Count > 0) && (GPUList.SelectedIndex > -1))
            {
                string GPUID = driverClass(GPUList.SelectedItem.ToString());
                OGLPatch(GPUID);
            }
        }

        /// <summary>
        /// Walks FolderCount levels up from inputPath and stops early at the root. With
        /// C:\X\Y\atio6axx.dll and 1 it returns C:\X\Y. Any exception returns the level reached so
        /// far.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            string GetPath = inputPath;

            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(GetPath) != null)
                        GetPath = Directory.GetParent(GetPath).FullName;
                    else
                        return GetPath;
                }
            }
            catch { }

            return GetPath;
        }

        /// <summary>
        /// With Reloader false it rescans the driver store; with true it only re-reads every
        /// adapter's registered paths. Both cases end with the Register state rechecked and Search
        /// re-enabled.
        /// </summary>
        public void DriverFinder(bool Reloader)
        {
            FinderDriver.Enabled = false;
            if (!Reloader)
            {
                // The tree is searched recursively, and each found file's own folder becomes the
                // listed path.
                string DrivLoc = @"C:\Windows\System32\DriverStore\FileRepository";

                if (Directory.Exists(DrivLoc))
                {
                    AMDOGLPath.Items.Clear();

                    try
                    {
                        string[] DrvPath = null, JsonPath = null;

                        try { DrvPath = Directory.GetFiles(DrivLoc, "*.dll", SearchOption.AllDirectories); } catch { }
                        if (DrvPath.Length != 0)
                            for (int i = 0; i < DrvPath.Length; i++)
                            {
                                // The match is case-insensitive because the file name is
                                // lowercased before it is compared with the lowercase constant.
                                if (Path.GetFileName(DrvPath[i]).ToLower().Equals(OGL64Dll))
                                {
                                    try
                                    {
                                        string Loc = GetUpperDirectory(DrvPath[i], 1);

                                        if (File.Exists(Loc + @"\" + OGL64Dll))
                                            AMDOGLPath.Items.Add(Loc + @"\" + OGL64Dll);
                                    }
                                    catch { }
                                }
                            }

                        try { JsonPath = Directory.GetFiles(DrivLoc, "*.json", SearchOption.AllDirectories); } catch { }
                        if (JsonPath.Length != 0)
                            for (int k = 0; k < JsonPath.Length; k++)
                            {
                                if (Path.GetFileName(JsonPath[k]).ToLower().Equals(VK64Dll))
                                {
                                    try
                                    {
                                        string Loc = GetUpperDirectory(JsonPath[k], 1);

                                        if (File.Exists(Loc + @"\" + VK64Dll))
                                            AMDVKPath.Items.Add(Loc + @"\" + VK64Dll);
                                    }
                                    catch { }
                                }
                            }
                    }
                    catch { }

                    // Prefers the entry equal to the currently registered path, otherwise the
                    // first entry.
                    if (AMDOGLPath.SelectedIndex < 0)
                    {
                        if (AMDOGLPath.Items.Contains(OGLPatchList.Text))
                            try { AMDOGLPath.SelectedItem = OGLPatchList.Text; } 
                            catch { try { AMDOGLPath.SelectedIndex = 0; } catch { } }
                        else 
                            try { AMDOGLPath.SelectedIndex = 0; } catch { }
                    }
                    
                    if (AMDVKPath.SelectedIndex < 0)
                    {
                        if (AMDVKPath.Items.Contains(VKPatchList.Text))
                            try { AMDVKPath.SelectedItem = VKPatchList.Text; } 
                            catch { try { AMDVKPath.SelectedIndex = 0; } catch { } }
                        else 
                            try { AMDVKPath.SelectedIndex = 0; } catch { }
                    }
                }
                else
                {
                    // Without the driver store folder both lists are emptied, and the checks below
                    // disable them.
                    AMDOGLPath.Items.Clear();
                    AMDVKPath.Items.Clear();
                }

                if (AMDOGLPath.Items.Count > 0)
                    AMDOGLPath.Enabled = true;
                else
                    AMDOGLPath.Enabled = false;

                if (AMDVKPath.Items.Count > 0)
                    AMDVKPath.Enabled = true;
                else
                    AMDVKPath.Enabled = false;

                // Suppresses CheckOGLState during the two direct handler calls, which only copy
                // the selections into the path text boxes.
                CheckOGLStateBool = false;

                AMDOGLPath_SelectedIndexChanged(null, null);
                AMDVKPath_SelectedIndexChanged(null, null);

                CheckOGLStateBool = true;
            }

            OGLInsex = string.Empty;
            OGLClone = string.Empty;
            VKInsex = string.Empty;
            VKClone = string.Empty;

            // Selecting each adapter in turn runs OGLPatch for each one and leaves the last
            // adapter selected with its paths shown. The Insex values come from the first pass and
            // the Clone values from the last.
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try { GPUList.SelectedIndex = i; } catch { }

                if (i == 0)
                {
                    try { OGLInsex = AMDOGLPath.SelectedItem.ToString(); } catch { }
                    try { OGLClone = OGLPatchList.Text; } catch { }
                    try { VKInsex = AMDVKPath.SelectedItem.ToString(); } catch { }
                    try { VKClone = VKPatchList.Text; } catch { }
                }

                if (i >= 1)
                {
                    OGLClone = string.Empty;
                    try { OGLClone = OGLPatchList.Text; } catch { }

                    VKClone = string.Empty;
                    try { VKClone = VKPatchList.Text; } catch { }
                }
            }

            // Runs with the last adapter's registered paths unless a caller reselects an adapter
            // afterwards.
            CheckOGLState();
            FinderDriver.Enabled = true;
        }

        /// <summary>
        /// Writes OpenGLVendorName and OpenGLVendorNameWoW into the adapter key shown in GUIDTb.
        /// Both point at the folder of the selected OpenGL item, or of the first item when none is
        /// selected. Nothing is written when the key cannot be opened or no folder is known.
        /// </summary>
        public void FixedOGLPatcherProcess()
        {
            try
            {
                // Strips the hive prefix so the path can be opened under LocalMachine; a missing
                // key skips all writes.
                if (Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty)) != null)
                {
                    try
                    {
                        string PatchStr = string.Empty;
                        if (AMDOGLPath.Items.Count > 0)
                        {
                            if (AMDOGLPath.SelectedIndex > -1)
                            {
                                try
                                {
                                    PatchStr = GetUpperDirectory(AMDOGLPath.SelectedItem.ToString(), 1);
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    PatchStr = GetUpperDirectory(AMDOGLPath.Items[0].ToString(), 1);
                                }
                                catch { }
                            }
                        }

                        // An empty folder means the list had no usable item, so nothing is
                        // written.
                        if (PatchStr != string.Empty)
                        {
                            try
                            {
                                // Builds a reg.exe ADD command with /f, which overwrites without
                                // prompting. For folder C:\D it writes the multi-string
                                // C:\D\atio6axx.dll\0C:\D\atio6axx.dll, where \0 separates two
                                // identical entries.
                                string OGx = "ADD \"REGVALUE\" /f /v \"OpenGLVendorName\" /t REG_MULTI_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + OGL64Dll + @"\0" + PatchStr + @"\" + OGL64Dll);

                                Process RegOGLFix = new Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = ProcessWindowStyle.Hidden,
                                        FileName = "reg.exe",
                                        Arguments = OGx
                                    }
                                };
                                RegOGLFix.Start();
                                // Waiting keeps the writes in order and finished before the caller
                                // re-reads the registry.
                                RegOGLFix.WaitForExit();
                                RegOGLFix.Close();
                            }
                            catch { }

                            try
                            {
                                // Same two-entry multi-string, built for the 32-bit OpenGL file.
                                string OGx = "ADD \"REGVALUE\" /f /v \"OpenGLVendorNameWoW\" /t REG_MULTI_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + OGLWoWDll + @"\0" + PatchStr + @"\" + OGLWoWDll);

                                Process RegOGLFix = new Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = ProcessWindowStyle.Hidden,
                                        FileName = "reg.exe",
                                        Arguments = OGx
                                    }
                                };
                                RegOGLFix.Start();
                                RegOGLFix.WaitForExit();
                                RegOGLFix.Close();
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the Vulkan values into the adapter key from GUIDTb, using the folder of the
        /// selected Vulkan item. It sets the driver name and implicit layers for the 64-bit and
        /// 32-bit JSON files, plus VulkanDriverNameNexus when the cab file exists there. Each value
        /// is a single string, and a failing write does not stop the ones after it.
        /// </summary>
        public void FixedVKPatcherProcess()
        {
            try
            {
                if (Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty)) != null)
                {
                    try
                    {
                        string PatchStr = string.Empty;
                        if (AMDVKPath.Items.Count > 0)
                        {
                            if (AMDVKPath.SelectedIndex > -1)
                            {
                                try
                                {
                                    PatchStr = GetUpperDirectory(AMDVKPath.SelectedItem.ToString(), 1);
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    PatchStr = GetUpperDirectory(AMDVKPath.Items[0].ToString(), 1);
                                }
                                catch { }
                            }
                        }

                        if (PatchStr != string.Empty)
                        {
                            try
                            {
                                string OGx = "ADD \"REGVALUE\" /f /v \"VulkanDriverName\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                // For folder C:\D this value becomes C:\D\amd-vulkan64.json.
                                OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + VK64Dll);

                                Process RegOGLFix = new Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = ProcessWindowStyle.Hidden,
                                        FileName = "reg.exe",
                                        Arguments = OGx
                                    }
                                };
                                RegOGLFix.Start();
                                RegOGLFix.WaitForExit();
                                RegOGLFix.Close();
                            }
                            catch { }

                            try
                            {
                                // The implicit layers value gets the same JSON path as the driver
                                // name.
                                string OGx = "ADD \"REGVALUE\" /f /v \"VulkanImplicitLayers\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + VK64Dll);

                                Process RegOGLFix = new Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = ProcessWindowStyle.Hidden,
                                        FileName = "reg.exe",
                                        Arguments = OGx
                                    }
                                };
                                RegOGLFix.Start();
                                RegOGLFix.WaitForExit();
                                RegOGLFix.Close();
                            }
                            catch { }

                            // Checked on disk, so folders without the cab file get no
                            // VulkanDriverNameNexus value.
                            if (File.Exists(PatchStr + @"\" + VKCab))
                            {
                                try
                                {
                                    string OGx = "ADD \"REGVALUE\" /f /v \"VulkanDriverNameNexus\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                    OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + VKCab);

                                    Process RegOGLFix = new Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = ProcessWindowStyle.Hidden,
                                            FileName = "reg.exe",
                                            Arguments = OGx
                                        }
                                    };
                                    RegOGLFix.Start();
                                    RegOGLFix.WaitForExit();
                                    RegOGLFix.Close();
                                }
                                catch { }
                            }

                            try
                            {
                                string OGx = "ADD \"REGVALUE\" /f /v \"VulkanDriverNameWow\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + VKWoWDll);

                                Process RegOGLFix = new Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = ProcessWindowStyle.Hidden,
                                        FileName = "reg.exe",
                                        Arguments = OGx
                                    }
                                };
                                RegOGLFix.Start();
                                RegOGLFix.WaitForExit();
                                RegOGLFix.Close();
                            }
                            catch { }

                            try
                            {
                                string OGx = "ADD \"REGVALUE\" /f /v \"VulkanImplicitLayersWow\" /t REG_SZ /d \"REGNUMBER\"".Replace("REGVALUE", GUIDTb.Text);
                                OGx = OGx.Replace("REGNUMBER", PatchStr + @"\" + VKWoWDll);

                                Process RegOGLFix = new Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = ProcessWindowStyle.Hidden,
                                        FileName = "reg.exe",
                                        Arguments = OGx
                                    }
                                };
                                RegOGLFix.Start();
                                RegOGLFix.WaitForExit();
                                RegOGLFix.Close();
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Snapshots the selected and registered paths and writes each API's values when they
        /// differ. It then rescans adapters and re-reads the registered paths, so the boxes and the
        /// Register button reflect the new registry state.
        /// </summary>
        public void AutoFixedForOGLANDVK(bool Local)
        {
            OGLInsex = string.Empty;
            OGLClone = string.Empty;
            VKInsex = string.Empty;
            VKClone = string.Empty;

            string OGLFile = string.Empty;
            string VKFile = string.Empty;
            try { OGLFile = AMDOGLPath.SelectedItem.ToString(); } catch { }
            try { VKFile = AMDVKPath.SelectedItem.ToString(); } catch { }
            try { OGLInsex = AMDOGLPath.SelectedItem.ToString(); } catch { }
            try { OGLClone = OGLPatchList.Text; } catch { }
            try { VKInsex = AMDVKPath.SelectedItem.ToString(); } catch { }
            try { VKClone = VKPatchList.Text; } catch { }

            // The comparison is case-insensitive. OGLInsex and OGLClone hold the selection and the
            // registered text just read, so the last clause is true whenever this test passes. Any
            // difference therefore leads to a write; for example, a registered None against a
            // selected existing file passes both tests.
            if (OGLPatchList.Text.ToLower() != OGLFile.ToLower())
                if (((!File.Exists(OGLPatchList.Text) || !File.Exists(OGLPatchList32.Text)) && File.Exists(OGLFile)) || !OGLInsex.ToLower().Equals(OGLClone.ToLower()))
                    FixedOGLPatcherProcess();

            if (VKPatchList.Text.ToLower() != VKFile.ToLower())
                if (((!File.Exists(VKPatchList.Text) || !File.Exists(VKPatchList32.Text)) && File.Exists(VKFile)) || !VKInsex.ToLower().Equals(VKClone.ToLower()))
                    FixedVKPatcherProcess();

            // Refresh order matters: adapters are relisted before DriverFinder(true) re-reads
            // their paths. The selection handler then runs while RunUser may still be true, so the
            // user's picks are kept; only after that is RunUser cleared.
            GetGPUEnumService();
            DriverFinder(true);
            GPUNameSelected_SelectedIndexChanged(null, null);
            RunUser = false;
        }

        /// <summary>
        /// Returns the folder of the first D3DVendorName entry in the adapter key from GUIDTb when
        /// that folder holds both files for the requested API. Mode 0 checks the two OpenGL DLLs
        /// and mode 1 the two Vulkan JSONs. Any other mode, a missing key or value, or a missing
        /// file gives an empty string.
        /// </summary>
        public string GetD3DumdPath(int ModeType)
        {
            try
            {
                RegistryKey OGLSubKey = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.Replace("HKEY_LOCAL_MACHINE\\", string.Empty));
                if (OGLSubKey != null)
                {
                    ComboBox OGLBox = new ComboBox();
                    // A missing D3DVendorName makes this cast loop throw, which the catch turns
                    // into an empty result.
                    foreach (string Val in (string[])OGLSubKey.GetValue("D3DVendorName"))
                        OGLBox.Items.Add(Val.ToString());

                    if (OGLBox.Items.Count > 0)
                    {
                        string OGLPath = GetUpperDirectory(OGLBox.Items[0].ToString(), 1);

                        if ((ModeType == 0) && (File.Exists(OGLPath + "\\" + OGL64Dll) && File.Exists(OGLPath + "\\" + OGLWoWDll)))
                            return OGLPath;

                        if ((ModeType == 1) && (File.Exists(OGLPath + "\\" + VK64Dll) && File.Exists(OGLPath + "\\" + VKWoWDll)))
                            return OGLPath;
                    }
                }
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Key is a class key name from driverClass. The method clears the four path boxes and
        /// GUIDTb, then fills them from that class key with the first entries of the OpenGL
        /// multi-strings and the two Vulkan strings. Empty results show as None.
        /// </summary>
        public void OGLPatch(string Key)
        {
            OGLPatchList.Text = string.Empty;
            OGLPatchList32.Text = string.Empty;
            VKPatchList.Text = string.Empty;
            VKPatchList32.Text = string.Empty;
            GUIDTb.Text = string.Empty;

            try
            {
                string LOCGPUID64 = string.Empty;
                string LOCGPUID32 = string.Empty;

                RegistryKey OGLSubKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);
                // The key's full name, starting with HKEY_LOCAL_MACHINE, is what the write and
                // lookup methods later use.
                GUIDTb.Text = OGLSubKey.ToString();
                if (OGLSubKey != null)
                {
                    ComboBox OGLBox = new ComboBox();
                    // When OpenGLVendorName is absent the loop throws and the catch skips the
                    // Vulkan reads too, so all four boxes end as None.
                    foreach (string Val in (string[])OGLSubKey.GetValue("OpenGLVendorName"))
                        OGLBox.Items.Add(Val.ToString());

                    ComboBox OGLBox32 = new ComboBox();
                    foreach (string Val in (string[])OGLSubKey.GetValue("OpenGLVendorNameWoW"))
                        OGLBox32.Items.Add(Val.ToString());

                    if (OGLBox.Items.Count > 0)
                        LOCGPUID64 = OGLBox.Items[0].ToString();
                    OGLPatchList.Text = LOCGPUID64.ToString();

                    if (OGLBox32.Items.Count > 0)
                        LOCGPUID32 = OGLBox32.Items[0].ToString();
                    OGLPatchList32.Text = LOCGPUID32.ToString();

                    string VulDirect = string.Empty;
                    try
                    {
                        // Convert.ToString yields an empty string when the value is missing.
                        VulDirect = Convert.ToString(OGLSubKey.GetValue("VulkanDriverName"));
                    }
                    catch { }
                    VKPatchList.Text = VulDirect;

                    string VulDirect32 = string.Empty;
                    try
                    {
                        VulDirect32 = Convert.ToString(OGLSubKey.GetValue("VulkanDriverNameWow"));
                    }
                    catch { }
                    VKPatchList32.Text = VulDirect32;
                }
            }
            catch { }

            // None marks an unregistered path, which CheckOGLState treats as a reason to offer
            // Register.
            if (OGLPatchList.Text == string.Empty) OGLPatchList.Text = "None";
            if (OGLPatchList32.Text == string.Empty) OGLPatchList32.Text = "None";

            if ((OGLPatchList.Text != string.Empty) && (OGLPatchList32.Text != string.Empty))
            {
                OGLPatchList.Enabled = true;
                OGLPatchList32.Enabled = true;
            }
            else
            {
                OGLPatchList.Enabled = false;
                OGLPatchList32.Enabled = false;
            }

            if (VKPatchList.Text == string.Empty) VKPatchList.Text = "None";
            if (VKPatchList32.Text == string.Empty) VKPatchList32.Text = "None";

            if ((VKPatchList.Text != string.Empty) && (VKPatchList32.Text != string.Empty))
            {
                VKPatchList.Enabled = true;
                VKPatchList32.Enabled = true;
            }
            else
            {
                VKPatchList.Enabled = false;
                VKPatchList32.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the Driver value of an Enum instance key, which is the class key name OGLPatch
        /// opens. Returns an empty string when the key or value cannot be read.
        /// </summary>
        public string driverClass(string Key)
        {
            try
            {
                string CLSID = string.Empty;

                RegistryKey OGLSubKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + Key);
                if (OGLSubKey == null) return string.Empty;

                try
                {
                    CLSID = Convert.ToString(OGLSubKey.GetValue("Driver"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return CLSID;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the adapter lists from the PCI enumeration. An instance qualifies when its
        /// device key contains VEN_1002, its Driver value is in the class the code tests for, and
        /// its class key names AMD as provider or has an oem InfPath. Each one is added to GPUList
        /// as its Enum-relative path and to GPUNameSelected as its display name, at the same index.
        /// </summary>
        private void GetGPUEnumService()
        {
            // Detached so that clearing and refilling the list does not run the selection logic on
            // half-built lists; it is reattached at the end.
            GPUNameSelected.SelectedIndexChanged -= new EventHandler(GPUNameSelected_SelectedIndexChanged);

            string SelectStr = string.Empty;
            // Saved by path so a refresh keeps the same adapter selected if it is still present.
            try { SelectStr = GPUList.SelectedItem.ToString(); } catch { }

            GPUList.Items.Clear();
            GPUNameSelected.Items.Clear();

            try
            {
                RegistryKey RootBox = Registry.LocalMachine;

                RootBox = RootBox.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI");
                foreach (string key in RootBox.GetSubKeyNames())
                {
                    RootBox.OpenSubKey(key);

                    if (RootBox.OpenSubKey(key).ToString().ToUpper().Contains("VEN_1002"))
                    {
                        RegistryKey ConstKey = Registry.LocalMachine;

                        ConstKey = ConstKey.OpenSubKey(RootBox.OpenSubKey(key).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));

                        foreach (string keys in ConstKey.GetSubKeyNames())
                        {
                            RegistryKey ConKeys = ConstKey.OpenSubKey(keys);
                            ComboBox DeviceID = new ComboBox();
                            foreach (string IDs in (string[])ConKeys.GetValue("CompatibleIDs"))
                                DeviceID.Items.Add(IDs.ToString());

                            string ControlClassValue = string.Empty;
                            try
                            {
                                ControlClassValue = ConKeys.GetValue("Driver").ToString();
                            }
                            catch { }

                            bool AMDFinder64 = false;

                            // Instances with no Driver value are skipped entirely.
                            if (ControlClassValue != string.Empty)
                            {
                                if (ControlClassValue.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    try
                                    {
                                        RegistryKey DSubKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + ControlClassValue);

                                        if (DSubKey != null)
                                        {
                                            string ProvName = string.Empty;
                                            try
                                            {
                                                ProvName = DSubKey.GetValue("ProviderName").ToString();
                                            }
                                            catch { }

                                            string DriverPath = string.Empty;
                                            try
                                            {
                                                DriverPath = DSubKey.GetValue("InfPath").ToString();
                                            }
                                            catch { }

                                            // Accepts a ProviderName equal to AMD in any case or
                                            // containing advanced micro devices, or failing that
                                            // an InfPath containing oem. The nested checks below
                                            // set AMDFinder64 by the same rules.
                                            if (ProvName.ToUpper().Equals("AMD") || ProvName.ToLower().Contains("advanced micro devices") || DriverPath.ToLower().Contains("oem"))
                                            {
                                                try
                                                {
                                                    if (ProvName.ToUpper().Contains("AMD") || ProvName.ToLower().Contains("advanced micro devices"))
                                                        AMDFinder64 = true;
                                                    else
                                                        AMDFinder64 = false;
                                                }
                                                catch { }

                                                if (!AMDFinder64)
                                                {
                                                    try
                                                    {
                                                        if (DriverPath.ToLower().Contains("oem"))
                                                            AMDFinder64 = true;
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                }

                                if (DeviceID.Items.Count > 0)
                                {
                                    if (AMDFinder64 && ControlClassValue.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                    {
                                        // For example, the key
                                        // HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\PCI\A\B
                                        // becomes PCI\A\B, the form that driverClass and
                                        // GPUDeviceName expect.
                                        string GPUID = ConstKey.OpenSubKey(keys).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", string.Empty);
                                        GPUList.Items.Add(ConstKey.OpenSubKey(keys).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", string.Empty));
                                        GPUNameSelected.Items.Add(GPUDeviceName(GPUID));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            // The placeholder entries keep both lists at one item each; other methods check for
            // these exact strings.
            if (GPUList.Items.Count <= 0)
            {
                GPUList.Items.Add("Supported AMD graphics hardware not detected");
                GPUList.SelectedItem = "Supported AMD graphics hardware not detected";
                GPUNameSelected.Items.Add("GPU not found");
                GPUNameSelected.SelectedItem = "GPU not found";
                GPUNameSelected.Enabled = GUIDTb.Enabled = GPUList.Enabled = false;
            }
            else
            {
                // A saved path that is no longer listed leaves GPUList unselected, which the block
                // below resolves.
                try { GPUList.SelectedItem = SelectStr; } catch { }
                try { GPUNameSelected.SelectedIndex = GPUList.SelectedIndex; } catch { }
            }

            if (!GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                // With no saved selection the first adapter is chosen, and the name list follows
                // its index.
                if (GPUList.SelectedIndex < 0)
                    GPUList.SelectedIndex = 0;

                try { GPUNameSelected.SelectedIndex = GPUList.SelectedIndex; } catch { }

                GPUNameSelected.Enabled = GUIDTb.Enabled = GPUList.Enabled = true;
            }

            GPUNameSelected.SelectedIndexChanged += new EventHandler(GPUNameSelected_SelectedIndexChanged);
        }

        /// <summary>
        /// Builds an adapter's display name from its Enum path: the class key's DriverDesc, plus
        /// ';' and a tag when the D3DVendorName folder holds both OpenGL DLLs (OGL), both Vulkan
        /// JSONs (VK) or both sets (OGLVK). For DriverDesc X with only the OpenGL pair present it
        /// returns X;OGL. A blank description gives Unknown GPU device.
        /// </summary>
        public string GPUDeviceName(string Key)
        {
            string CardName = "Unknown GPU device", DriverName = string.Empty, OGLName = string.Empty, VKName = string.Empty;

            try
            {
                RegistryKey INFSubKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\" + Key);
                if (INFSubKey != null)
                {
                    try
                    {
                        DriverName = Convert.ToString(INFSubKey.GetValue("Driver"));
                    }
                    catch { }
                }
            }
            catch { }

            if (DriverName != string.Empty && !string.IsNullOrWhiteSpace(DriverName) && !string.IsNullOrEmpty(DriverName))
            {
                try
                {
                    RegistryKey DISPSubKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + DriverName);
                    if (DISPSubKey != null)
                    {
                        try
                        {
                            CardName = Convert.ToString(DISPSubKey.GetValue("DriverDesc"));
                        }
                        catch { }

                        ComboBox OGLBox = new ComboBox();
                        // If D3DVendorName is absent this loop throws, and the catch keeps the
                        // description already read, so the name is returned with no tag.
                        foreach (string Val in (string[])DISPSubKey.GetValue("D3DVendorName"))
                            OGLBox.Items.Add(Val.ToString());

                        if (OGLBox.Items.Count > 0)
                        {
                            string OGLPath = GetUpperDirectory(OGLBox.Items[0].ToString(), 1);
                            if (File.Exists(OGLPath + "\\" + OGL64Dll) && File.Exists(OGLPath + "\\" + OGLWoWDll))
                                OGLName = "OGL";

                            if (File.Exists(OGLPath + "\\" + VK64Dll) && File.Exists(OGLPath + "\\" + VKWoWDll))
                                VKName = "VK";
                        }
                    }
                }
                catch { }
            }

            if (CardName != string.Empty && !string.IsNullOrWhiteSpace(CardName) && !string.IsNullOrEmpty(CardName))
                if ((OGLName == string.Empty) && (VKName == string.Empty))
                    return CardName;
                else
                    return CardName + ";" + OGLName + VKName;
            else
                return "Unknown GPU device";
        }

        /// <summary>
        /// Keeps GPUList on the same index as the chosen name, which reloads the registered paths.
        /// Unless RunUser is set, it reselects the path lists: untagged names match the folders of
        /// the registered paths, and tagged names match the D3DVendorName folder for each tagged
        /// API. Lists of unequal length skip all of this.
        /// </summary>
        private void GPUNameSelected_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GPUNameSelected.Items.Count > 0 && GPUList.Items.Count > 0 && (GPUNameSelected.Items.Count == GPUList.Items.Count))
            {
                try { GPUList.SelectedIndex = GPUNameSelected.SelectedIndex; } catch { }

                if (!RunUser)
                {
                    string[] Val = null;
                    try { Val = GPUNameSelected.SelectedItem.ToString().Split(';'); } catch { }

                    // Untagged entries have no folder proven by GPUDeviceName, so the selection
                    // follows whatever folder is already registered.
                    if (!GPUNameSelected.SelectedItem.ToString().Contains(";"))
                    {
                        if (AMDOGLPath.Items.Count > 0)
                        {
                            string OGLPatchX = GetUpperDirectory(OGLPatchList.Text, 1);
                            for (int i = 0; i < AMDOGLPath.Items.Count; i++)
                            {
                                if (GetUpperDirectory(AMDOGLPath.Items[i].ToString(), 1).ToLower().Equals(OGLPatchX.ToLower()))
                                {
                                    AMDOGLPath.SelectedIndex = i;
                                    break;
                                }
                            }
                        }

                        if (AMDVKPath.Items.Count > 0)
                        {
                            string VKPatchX = GetUpperDirectory(VKPatchList.Text, 1);
                            for (int i = 0; i < AMDVKPath.Items.Count; i++)
                            {
                                if (GetUpperDirectory(AMDVKPath.Items[i].ToString(), 1).ToLower().Equals(VKPatchX.ToLower()))
                                {
                                    AMDVKPath.SelectedIndex = i;
                                    break;
                                }
                            }
                        }
                    }

                    try
                    {
                        if (Val != null && Val.Length > 0)
                        {
                            // For an untagged name Val has one element, so this index throws and
                            // the catch skips the switch.
                            string GPUSily = Val[1].ToString();

                            // GPUDeviceName appends OGL before VK, so OGLVK is the combined case.
                            switch (GPUSily)
                            {
                                case "OGL":
                                    if (AMDOGLPath.Items.Count > 0)
                                    {
                                        string OGLPatchX = GetD3DumdPath(0);
                                        for (int i = 0; i < AMDOGLPath.Items.Count; i++)
                                            if (GetUpperDirectory(AMDOGLPath.Items[i].ToString(), 1).ToLower().Equals(OGLPatchX.ToLower()))
                                            {
                                                AMDOGLPath.SelectedIndex = i;
                                                break;
                                            }
                                    }
                                    break;
                                case "VK":
                                    if (AMDVKPath.Items.Count > 0)
                                    {
                                        string VKPatchX = GetD3DumdPath(1);
                                        for (int i = 0; i < AMDVKPath.Items.Count; i++)
                                            if (GetUpperDirectory(AMDVKPath.Items[i].ToString(), 1).ToLower().Equals(VKPatchX.ToLower()))
                                            {
                                                AMDVKPath.SelectedIndex = i;
                                                break;
                                            }
                                    }
                                    break;
                                case "OGLVK":
                                    if (AMDOGLPath.Items.Count > 0)
                                    {
                                        string OGLPatchX = GetD3DumdPath(0);
                                        for (int i = 0; i < AMDOGLPath.Items.Count; i++)
                                            if (GetUpperDirectory(AMDOGLPath.Items[i].ToString(), 1).ToLower().Equals(OGLPatchX.ToLower()))
                                            {
                                                AMDOGLPath.SelectedIndex = i;
                                                break;
                                            }
                                    }

                                    if (AMDVKPath.Items.Count > 0)
                                    {
                                        string VKPatchX = GetD3DumdPath(1);
                                        for (int i = 0; i < AMDVKPath.Items.Count; i++)
                                            if (GetUpperDirectory(AMDVKPath.Items[i].ToString(), 1).ToLower().Equals(VKPatchX.ToLower()))
                                            {
                                                AMDVKPath.SelectedIndex = i;
                                                break;
                                            }
                                    }
                                    break;
                            }
                        }
                    }
                    catch { }
                }

                CheckOGLState();
            }
        }

        /// <summary>
        /// Search re-reads registered paths without rescanning the driver store, then rematches the
        /// selections.
        /// </summary>
        private void FinderDriver_Click(object sender, EventArgs e)
        {
            DriverFinder(true);
            GPUNameSelected_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Refresh also relists the adapters before re-reading their paths.
        /// </summary>
        private void ReloadBtn_Click(object sender, EventArgs e)
        {
            GetGPUEnumService();
            DriverFinder(true);
            GPUNameSelected_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// RunUser makes the refresh inside AutoFixedForOGLANDVK keep the current selections; it is
        /// cleared there afterwards.
        /// </summary>
        private void FixedBtn_Click(object sender, EventArgs e)
        {
            RunUser = true;
            AutoFixedForOGLANDVK(false);
        }

        /// <summary>
        /// Mirrors the selected OpenGL path into OGLStr, or blanks and disables OGLStr when nothing
        /// is selected, then rechecks the Register button.
        /// </summary>
        private void AMDOGLPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMDOGLPath.Items.Count > 0)
                if (AMDOGLPath.SelectedIndex > -1)
                {
                    OGLStr.Text = AMDOGLPath.SelectedItem.ToString();
                    OGLStr.Enabled = true;
                }
                else
                {
                    OGLStr.Text = string.Empty;
                    OGLStr.Enabled = false;
                }
            else
            {
                OGLStr.Text = string.Empty;
                OGLStr.Enabled = false;
            }

            CheckOGLState();
        }

        /// <summary>
        /// Same mirroring for the Vulkan selection into VKStr.
        /// </summary>
        private void AMDVKPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMDVKPath.Items.Count > 0)
                if (AMDVKPath.SelectedIndex > -1)
                {
                    VKStr.Text = AMDVKPath.SelectedItem.ToString();
                    VKStr.Enabled = true;
                }
                else
                {
                    VKStr.Text = string.Empty;
                    VKStr.Enabled = false;
                }
            else
            {
                VKStr.Text = string.Empty;
                VKStr.Enabled = false;
            }

            CheckOGLState();
        }

        /// <summary>
        /// Decides whether Register is enabled. When either registered 64-bit path exists, the
        /// button is on only if a registered path differs from its selection, and a missing
        /// selection disables it. For example, a matching OpenGL path with Vulkan None compares
        /// None with the Vulkan selection and enables Register.
        /// </summary>
        public void CheckOGLState()
        {
            if (CheckOGLStateBool)
            {
                if (File.Exists(OGLPatchList.Text) || File.Exists(VKPatchList.Text))
                {
                    try
                    {
                        if ((OGLPatchList.Text.ToLower() == AMDOGLPath.SelectedItem.ToString().ToLower()) &&
                            (VKPatchList.Text.ToLower() == AMDVKPath.SelectedItem.ToString().ToLower()))
                        {
                            FixedBtn.Enabled = false;
                        }
                        else
                        {
                            FixedBtn.Enabled = true;
                        }
                    }
                    catch { FixedBtn.Enabled = false; }
                }
                else
                {
                    // Reached only when neither registered 64-bit file exists. Only a None text
                    // enables Register here, so a stale registered path that no longer exists
                    // leaves it disabled.
                    if(OGLPatchList.Text == "None" || VKPatchList.Text == "None")
                        if (!GPUNameSelected.Items.Contains("GPU not found"))
                            FixedBtn.Enabled = true;
                        else
                            FixedBtn.Enabled = false;
                    else
                        FixedBtn.Enabled = false;
                }
            }
        }
        #endregion

        #region Closed
        /// <summary>
        /// Closing still goes through RSC_FormClosing, so it is refused during an auto run.
        /// </summary>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
