namespace CalveNex
{
    public partial class nvidiaDlssGlom : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nvidiaDlssGlom));
            this.DlssGFilePath = new System.Windows.Forms.TextBox();
            this.DLSSMFGLine = new System.Windows.Forms.Label();
            this.DlssFilePath = new System.Windows.Forms.TextBox();
            this.DLSSSRLine = new System.Windows.Forms.Label();
            this.DlssDFilePath = new System.Windows.Forms.TextBox();
            this.DLSSRRLine = new System.Windows.Forms.Label();
            this.DLSSGOMTitlelinkLabel = new System.Windows.Forms.TextBox();
            this.DLSSGOMTipsLink = new System.Windows.Forms.TextBox();
            this.UpdateDlssBtn = new System.Windows.Forms.Button();
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.ExitBtn = new System.Windows.Forms.Button();
            this.UndoBtn = new System.Windows.Forms.Button();
            this.ShowDlssIndicator = new System.Windows.Forms.CheckBox();
            this.BrownPack = new System.Windows.Forms.Button();
            this.FilePathRoot = new System.Windows.Forms.TextBox();
            this.DirRootSearcher = new System.Windows.Forms.FolderBrowserDialog();
            this.SLOverrideMode = new System.Windows.Forms.CheckBox();
            this.DlssUpdInfo = new System.Windows.Forms.TextBox();
            this.dlssOverriddenByUser = new System.Windows.Forms.CheckBox();
            this.debugModeGP = new System.Windows.Forms.GroupBox();
            this.LogFilePathBoxlb = new System.Windows.Forms.Label();
            this.LogFilePathBox = new System.Windows.Forms.TextBox();
            this.LogPathSettings = new System.Windows.Forms.Button();
            this.LLConfigslb = new System.Windows.Forms.Label();
            this.EnableConsoleNGX = new System.Windows.Forms.CheckBox();
            this.LLConfigs = new System.Windows.Forms.ComboBox();
            this.EnableConsoleSL = new System.Windows.Forms.CheckBox();
            this.LogsBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.DLSSSDKLists = new System.Windows.Forms.TreeView();
            this.DLSSlibLL = new System.Windows.Forms.Label();
            this.CDNServerType = new System.Windows.Forms.ComboBox();
            this.NGXUpdatedBtn = new System.Windows.Forms.Button();
            this.debugModeGP.SuspendLayout();
            this.SuspendLayout();
            // 
            // DlssGFilePath
            // 
            this.DlssGFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.DlssGFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DlssGFilePath.Enabled = false;
            this.DlssGFilePath.Location = new System.Drawing.Point(205, 81);
            this.DlssGFilePath.Name = "DlssGFilePath";
            this.DlssGFilePath.ReadOnly = true;
            this.DlssGFilePath.Size = new System.Drawing.Size(193, 23);
            this.DlssGFilePath.TabIndex = 0;
            this.DlssGFilePath.TabStop = false;
            this.DlssGFilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DlssGFilePath.Visible = false;
            // 
            // DLSSMFGLine
            // 
            this.DLSSMFGLine.Enabled = false;
            this.DLSSMFGLine.Location = new System.Drawing.Point(12, 81);
            this.DLSSMFGLine.Name = "DLSSMFGLine";
            this.DLSSMFGLine.Size = new System.Drawing.Size(187, 23);
            this.DLSSMFGLine.TabIndex = 0;
            this.DLSSMFGLine.Text = "DLSS (Multi) Frame Generation";
            this.DLSSMFGLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DLSSMFGLine.Visible = false;
            // 
            // DlssFilePath
            // 
            this.DlssFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.DlssFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DlssFilePath.Enabled = false;
            this.DlssFilePath.Location = new System.Drawing.Point(205, 51);
            this.DlssFilePath.Name = "DlssFilePath";
            this.DlssFilePath.ReadOnly = true;
            this.DlssFilePath.Size = new System.Drawing.Size(193, 23);
            this.DlssFilePath.TabIndex = 0;
            this.DlssFilePath.TabStop = false;
            this.DlssFilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DlssFilePath.Visible = false;
            // 
            // DLSSSRLine
            // 
            this.DLSSSRLine.Enabled = false;
            this.DLSSSRLine.Location = new System.Drawing.Point(12, 51);
            this.DLSSSRLine.Name = "DLSSSRLine";
            this.DLSSSRLine.Size = new System.Drawing.Size(187, 23);
            this.DLSSSRLine.TabIndex = 0;
            this.DLSSSRLine.Text = "DLSS Super Resolution";
            this.DLSSSRLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DLSSSRLine.Visible = false;
            // 
            // DlssDFilePath
            // 
            this.DlssDFilePath.BackColor = System.Drawing.SystemColors.Control;
            this.DlssDFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DlssDFilePath.Enabled = false;
            this.DlssDFilePath.Location = new System.Drawing.Point(205, 110);
            this.DlssDFilePath.Name = "DlssDFilePath";
            this.DlssDFilePath.ReadOnly = true;
            this.DlssDFilePath.Size = new System.Drawing.Size(193, 23);
            this.DlssDFilePath.TabIndex = 0;
            this.DlssDFilePath.TabStop = false;
            this.DlssDFilePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DlssDFilePath.Visible = false;
            // 
            // DLSSRRLine
            // 
            this.DLSSRRLine.Enabled = false;
            this.DLSSRRLine.Location = new System.Drawing.Point(12, 110);
            this.DLSSRRLine.Name = "DLSSRRLine";
            this.DLSSRRLine.Size = new System.Drawing.Size(187, 23);
            this.DLSSRRLine.TabIndex = 0;
            this.DLSSRRLine.Text = "DLSS Ray Reconstruction";
            this.DLSSRRLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DLSSRRLine.Visible = false;
            // 
            // DLSSGOMTitlelinkLabel
            // 
            this.DLSSGOMTitlelinkLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DLSSGOMTitlelinkLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DLSSGOMTitlelinkLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DLSSGOMTitlelinkLabel.ForeColor = System.Drawing.Color.Blue;
            this.DLSSGOMTitlelinkLabel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DLSSGOMTitlelinkLabel.Location = new System.Drawing.Point(12, 12);
            this.DLSSGOMTitlelinkLabel.Name = "DLSSGOMTitlelinkLabel";
            this.DLSSGOMTitlelinkLabel.ReadOnly = true;
            this.DLSSGOMTitlelinkLabel.Size = new System.Drawing.Size(159, 15);
            this.DLSSGOMTitlelinkLabel.TabIndex = 0;
            this.DLSSGOMTitlelinkLabel.TabStop = false;
            this.DLSSGOMTitlelinkLabel.Text = "DLSS Global Override Mode";
            // 
            // DLSSGOMTipsLink
            // 
            this.DLSSGOMTipsLink.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DLSSGOMTipsLink.Cursor = System.Windows.Forms.Cursors.Default;
            this.DLSSGOMTipsLink.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DLSSGOMTipsLink.ForeColor = System.Drawing.Color.Blue;
            this.DLSSGOMTipsLink.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.DLSSGOMTipsLink.Location = new System.Drawing.Point(12, 33);
            this.DLSSGOMTipsLink.Name = "DLSSGOMTipsLink";
            this.DLSSGOMTipsLink.ReadOnly = true;
            this.DLSSGOMTipsLink.Size = new System.Drawing.Size(386, 15);
            this.DLSSGOMTipsLink.TabIndex = 0;
            this.DLSSGOMTipsLink.TabStop = false;
            this.DLSSGOMTipsLink.Text = "Allow you to update DLSS games and apps to use the latest DLSS models.";
            // 
            // UpdateDlssBtn
            // 
            this.UpdateDlssBtn.BackColor = System.Drawing.Color.White;
            this.UpdateDlssBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.UpdateDlssBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.UpdateDlssBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.UpdateDlssBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpdateDlssBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.UpdateDlssBtn.Location = new System.Drawing.Point(15, 229);
            this.UpdateDlssBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UpdateDlssBtn.Name = "UpdateDlssBtn";
            this.UpdateDlssBtn.Size = new System.Drawing.Size(62, 23);
            this.UpdateDlssBtn.TabIndex = 5;
            this.UpdateDlssBtn.Text = "Update";
            this.UpdateDlssBtn.UseVisualStyleBackColor = true;
            this.UpdateDlssBtn.Click += new System.EventHandler(this.UpdateDlssBtn_Click);
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.BackColor = System.Drawing.Color.White;
            this.RefreshBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RefreshBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RefreshBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RefreshBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RefreshBtn.Location = new System.Drawing.Point(83, 229);
            this.RefreshBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RefreshBtn.Name = "RefreshBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(62, 23);
            this.RefreshBtn.TabIndex = 6;
            this.RefreshBtn.Text = "Refresh";
            this.RefreshBtn.UseVisualStyleBackColor = true;
            this.RefreshBtn.Click += new System.EventHandler(this.RefreshBtn_Click);
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.White;
            this.ExitBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new System.Drawing.Point(358, 229);
            this.ExitBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(40, 23);
            this.ExitBtn.TabIndex = 9;
            this.ExitBtn.Text = "Exit";
            this.ExitBtn.UseVisualStyleBackColor = true;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // UndoBtn
            // 
            this.UndoBtn.BackColor = System.Drawing.Color.White;
            this.UndoBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.UndoBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.UndoBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.UndoBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UndoBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.UndoBtn.Location = new System.Drawing.Point(151, 229);
            this.UndoBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UndoBtn.Name = "UndoBtn";
            this.UndoBtn.Size = new System.Drawing.Size(48, 23);
            this.UndoBtn.TabIndex = 7;
            this.UndoBtn.Text = "Undo";
            this.UndoBtn.UseVisualStyleBackColor = true;
            this.UndoBtn.Click += new System.EventHandler(this.UndoBtn_Click);
            // 
            // ShowDlssIndicator
            // 
            this.ShowDlssIndicator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowDlssIndicator.Location = new System.Drawing.Point(6, 139);
            this.ShowDlssIndicator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ShowDlssIndicator.Name = "ShowDlssIndicator";
            this.ShowDlssIndicator.Size = new System.Drawing.Size(147, 22);
            this.ShowDlssIndicator.TabIndex = 6;
            this.ShowDlssIndicator.Text = "Show DLSS Indicator";
            this.ShowDlssIndicator.UseVisualStyleBackColor = true;
            // 
            // BrownPack
            // 
            this.BrownPack.BackColor = System.Drawing.Color.White;
            this.BrownPack.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.BrownPack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.BrownPack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.BrownPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BrownPack.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.BrownPack.Location = new System.Drawing.Point(336, 7);
            this.BrownPack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BrownPack.Name = "BrownPack";
            this.BrownPack.Size = new System.Drawing.Size(62, 23);
            this.BrownPack.TabIndex = 2;
            this.BrownPack.Text = "Browse";
            this.BrownPack.UseVisualStyleBackColor = true;
            this.BrownPack.Click += new System.EventHandler(this.BrownPack_Click);
            // 
            // FilePathRoot
            // 
            this.FilePathRoot.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FilePathRoot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FilePathRoot.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilePathRoot.ForeColor = System.Drawing.Color.Blue;
            this.FilePathRoot.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FilePathRoot.Location = new System.Drawing.Point(177, 12);
            this.FilePathRoot.Name = "FilePathRoot";
            this.FilePathRoot.ReadOnly = true;
            this.FilePathRoot.Size = new System.Drawing.Size(153, 15);
            this.FilePathRoot.TabIndex = 1;
            this.FilePathRoot.TabStop = false;
            // 
            // DirRootSearcher
            // 
            this.DirRootSearcher.Description = "Select a directory containing nvngx_dlss.dll file.";
            // 
            // SLOverrideMode
            // 
            this.SLOverrideMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SLOverrideMode.Location = new System.Drawing.Point(15, 140);
            this.SLOverrideMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SLOverrideMode.Name = "SLOverrideMode";
            this.SLOverrideMode.Size = new System.Drawing.Size(383, 22);
            this.SLOverrideMode.TabIndex = 2;
            this.SLOverrideMode.Text = "Enable NVIDIA Streamline Override Mode";
            this.SLOverrideMode.UseVisualStyleBackColor = true;
            // 
            // DlssUpdInfo
            // 
            this.DlssUpdInfo.BackColor = System.Drawing.Color.White;
            this.DlssUpdInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DlssUpdInfo.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.DlssUpdInfo.Location = new System.Drawing.Point(12, 440);
            this.DlssUpdInfo.Multiline = true;
            this.DlssUpdInfo.Name = "DlssUpdInfo";
            this.DlssUpdInfo.ReadOnly = true;
            this.DlssUpdInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DlssUpdInfo.Size = new System.Drawing.Size(386, 169);
            this.DlssUpdInfo.TabIndex = 0;
            this.DlssUpdInfo.TabStop = false;
            // 
            // dlssOverriddenByUser
            // 
            this.dlssOverriddenByUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dlssOverriddenByUser.Location = new System.Drawing.Point(15, 170);
            this.dlssOverriddenByUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dlssOverriddenByUser.Name = "dlssOverriddenByUser";
            this.dlssOverriddenByUser.Size = new System.Drawing.Size(383, 22);
            this.dlssOverriddenByUser.TabIndex = 3;
            this.dlssOverriddenByUser.Text = "Force Enable DLSS Override on All DLSS Titles (Recommend)";
            this.dlssOverriddenByUser.UseVisualStyleBackColor = true;
            //
            // debugModeGP
            //
            this.debugModeGP.Controls.Add(LogFilePathBoxlb);
            this.debugModeGP.Controls.Add(LogFilePathBox);
            this.debugModeGP.Controls.Add(LogPathSettings);
            this.debugModeGP.Controls.Add(LLConfigslb);
            this.debugModeGP.Controls.Add(EnableConsoleNGX);
            this.debugModeGP.Controls.Add(LLConfigs);
            this.debugModeGP.Controls.Add(EnableConsoleSL);
            this.debugModeGP.Controls.Add(ShowDlssIndicator);
            this.debugModeGP.Location = new System.Drawing.Point(12, 259);
            this.debugModeGP.Name = "debugModeGP";
            this.debugModeGP.Size = new System.Drawing.Size(386, 175);
            this.debugModeGP.TabIndex = 0;
            this.debugModeGP.TabStop = false;
            this.debugModeGP.Text = "Debug";
            // 
            // LogFilePathBoxlb
            // 
            this.LogFilePathBoxlb.Location = new System.Drawing.Point(6, 109);
            this.LogFilePathBoxlb.Name = "LogFilePathBoxlb";
            this.LogFilePathBoxlb.Size = new System.Drawing.Size(153, 23);
            this.LogFilePathBoxlb.TabIndex = 0;
            this.LogFilePathBoxlb.Text = "Debug Mode Log Path";
            this.LogFilePathBoxlb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LogFilePathBox
            // 
            this.LogFilePathBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LogFilePathBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogFilePathBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LogFilePathBox.ForeColor = System.Drawing.Color.Blue;
            this.LogFilePathBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.LogFilePathBox.Location = new System.Drawing.Point(165, 117);
            this.LogFilePathBox.Name = "LogFilePathBox";
            this.LogFilePathBox.ReadOnly = true;
            this.LogFilePathBox.Size = new System.Drawing.Size(147, 15);
            this.LogFilePathBox.TabIndex = 4;
            this.LogFilePathBox.TabStop = false;
            this.LogFilePathBox.Click += new System.EventHandler(this.LogFilePathBox_TextChanged);
            // 
            // LogPathSettings
            // 
            this.LogPathSettings.BackColor = System.Drawing.Color.White;
            this.LogPathSettings.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.LogPathSettings.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.LogPathSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.LogPathSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogPathSettings.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.LogPathSettings.Location = new System.Drawing.Point(318, 109);
            this.LogPathSettings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.LogPathSettings.Name = "LogPathSettings";
            this.LogPathSettings.Size = new System.Drawing.Size(62, 23);
            this.LogPathSettings.TabIndex = 5;
            this.LogPathSettings.Text = "Browse";
            this.LogPathSettings.UseVisualStyleBackColor = true;
            this.LogPathSettings.Click += new System.EventHandler(this.LogPathSettings_Click);
            // 
            // LLConfigslb
            // 
            this.LLConfigslb.Location = new System.Drawing.Point(6, 79);
            this.LLConfigslb.Name = "LLConfigslb";
            this.LLConfigslb.Size = new System.Drawing.Size(181, 23);
            this.LLConfigslb.TabIndex = 0;
            this.LLConfigslb.Text = "Debug Mode Log Level";
            this.LLConfigslb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EnableConsoleNGX
            // 
            this.EnableConsoleNGX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableConsoleNGX.Location = new System.Drawing.Point(6, 53);
            this.EnableConsoleNGX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EnableConsoleNGX.Name = "EnableConsoleNGX";
            this.EnableConsoleNGX.Size = new System.Drawing.Size(300, 22);
            this.EnableConsoleNGX.TabIndex = 2;
            this.EnableConsoleNGX.Text = "Enable NGX Logging Mode (Recommend)";
            this.EnableConsoleNGX.UseVisualStyleBackColor = true;
            // 
            // LLConfigs
            //
            this.LLConfigs.BackColor = System.Drawing.SystemColors.Control;
            this.LLConfigs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LLConfigs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.LLConfigs.FormattingEnabled = true;
            this.LLConfigs.Items.AddRange(new object[] {
            "Disabled",
            "Log Level 1 (Standard)",
            "Log Level 2 (Verbose)"});
            this.LLConfigs.Location = new System.Drawing.Point(193, 79);
            this.LLConfigs.Name = "LLConfigs";
            this.LLConfigs.Size = new System.Drawing.Size(187, 23);
            this.LLConfigs.TabIndex = 3;
            // 
            // EnableConsoleSL
            // 
            this.EnableConsoleSL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnableConsoleSL.Location = new System.Drawing.Point(6, 23);
            this.EnableConsoleSL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EnableConsoleSL.Name = "EnableConsoleSL";
            this.EnableConsoleSL.Size = new System.Drawing.Size(300, 22);
            this.EnableConsoleSL.TabIndex = 1;
            this.EnableConsoleSL.Text = "Enable Streamline Debugging Mode";
            this.EnableConsoleSL.UseVisualStyleBackColor = true;
            //
            // LogsBrowser
            //
            this.LogsBrowser.Description = "Select a directory to save the log file.";
            // 
            // DLSSSDKLists
            // 
            this.DLSSSDKLists.BackColor = System.Drawing.SystemColors.Menu;
            this.DLSSSDKLists.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DLSSSDKLists.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.DLSSSDKLists.Location = new System.Drawing.Point(12, 51);
            this.DLSSSDKLists.Name = "DLSSSDKLists";
            this.DLSSSDKLists.Size = new System.Drawing.Size(386, 82);
            this.DLSSSDKLists.TabIndex = 0;
            this.DLSSSDKLists.TabStop = false;
            // 
            // DLSSlibLL
            // 
            this.DLSSlibLL.Location = new System.Drawing.Point(12, 200);
            this.DLSSlibLL.Name = "DLSSlibLL";
            this.DLSSlibLL.Size = new System.Drawing.Size(187, 23);
            this.DLSSlibLL.TabIndex = 0;
            this.DLSSlibLL.Text = "DLSS Library Location";
            this.DLSSlibLL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CDNServerType
            //
            this.CDNServerType.BackColor = System.Drawing.SystemColors.Control;
            this.CDNServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CDNServerType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CDNServerType.FormattingEnabled = true;
            this.CDNServerType.Items.AddRange(new object[] {
            "Default NGX Directory",
            "Staging NGX Directory"});
            this.CDNServerType.Location = new System.Drawing.Point(205, 200);
            this.CDNServerType.Name = "CDNServerType";
            this.CDNServerType.Size = new System.Drawing.Size(193, 23);
            this.CDNServerType.TabIndex = 4;
            // 
            // NGXUpdatedBtn
            // 
            this.NGXUpdatedBtn.BackColor = System.Drawing.Color.White;
            this.NGXUpdatedBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.NGXUpdatedBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.NGXUpdatedBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.NGXUpdatedBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NGXUpdatedBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.NGXUpdatedBtn.Location = new System.Drawing.Point(205, 229);
            this.NGXUpdatedBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.NGXUpdatedBtn.Name = "NGXUpdatedBtn";
            this.NGXUpdatedBtn.Size = new System.Drawing.Size(147, 23);
            this.NGXUpdatedBtn.TabIndex = 8;
            this.NGXUpdatedBtn.Text = "Download from Server";
            this.NGXUpdatedBtn.UseVisualStyleBackColor = true;
            this.NGXUpdatedBtn.Click += new System.EventHandler(this.NGXUpdatedBtn_Click);
            // 
            // nvidiaDlssGlom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 621);
            this.Controls.Add(this.NGXUpdatedBtn);
            this.Controls.Add(this.DLSSlibLL);
            this.Controls.Add(this.CDNServerType);
            this.Controls.Add(this.DLSSSDKLists);
            this.Controls.Add(this.debugModeGP);
            this.Controls.Add(this.dlssOverriddenByUser);
            this.Controls.Add(this.DlssUpdInfo);
            this.Controls.Add(this.SLOverrideMode);
            this.Controls.Add(this.FilePathRoot);
            this.Controls.Add(this.BrownPack);
            this.Controls.Add(this.UndoBtn);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.RefreshBtn);
            this.Controls.Add(this.UpdateDlssBtn);
            this.Controls.Add(this.DLSSGOMTipsLink);
            this.Controls.Add(this.DLSSGOMTitlelinkLabel);
            this.Controls.Add(this.DlssDFilePath);
            this.Controls.Add(this.DLSSRRLine);
            this.Controls.Add(this.DlssGFilePath);
            this.Controls.Add(this.DLSSMFGLine);
            this.Controls.Add(this.DlssFilePath);
            this.Controls.Add(this.DLSSSRLine);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(424, 660);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(424, 660);
            this.Name = "nvidiaDlssGlom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DLSS Global Override Mode";
            this.debugModeGP.ResumeLayout(false);
            this.debugModeGP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
