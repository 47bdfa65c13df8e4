namespace CalveNex {
	using System.Windows.Forms;
	partial class ANDraw {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ANDraw));
			this.DrvPackage = new System.Windows.Forms.ListView();
			this.OpenIntoAdd = new System.Windows.Forms.Button();
			this.CleanListBtn = new System.Windows.Forms.Button();
			this.ListBox = new System.Windows.Forms.TextBox();
			this.ProgressStateUI = new System.Windows.Forms.ProgressBar();
			this.outputTextBox = new System.Windows.Forms.TextBox();
			this.RunCopy = new System.Windows.Forms.Button();
			this.BackCopy = new System.Windows.Forms.Button();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.ExtractOther = new System.Windows.Forms.FolderBrowserDialog();
			this.AddListBtn = new System.Windows.Forms.Button();
			this.BackupDirBox = new System.Windows.Forms.TextBox();
			this.TargetFolder = new System.Windows.Forms.Button();
			this.CleanUpBtn = new System.Windows.Forms.Button();
			this.SkippedFileCheck = new System.Windows.Forms.CheckBox();
			this.BackupLb = new System.Windows.Forms.Label();
			this.BackupModeScheduleClock = new System.Windows.Forms.Timer(this.components);
			this.RestoreModeScheduleClock = new System.Windows.Forms.Timer(this.components);
			this.ShowInfoRoll = new System.Windows.Forms.Button();
			this.SubBackupModeScheduleClock = new System.Windows.Forms.Timer(this.components);
			this.SubRestoreModeScheduleClock = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// DrvPackage
			// 
			this.DrvPackage.BackColor = System.Drawing.SystemColors.Control;
			this.DrvPackage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DrvPackage.HideSelection = false;
			this.DrvPackage.Location = new System.Drawing.Point(9, 13);
			this.DrvPackage.Margin = new System.Windows.Forms.Padding(4);
			this.DrvPackage.Name = "DrvPackage";
			this.DrvPackage.Size = new System.Drawing.Size(401, 205);
			this.DrvPackage.Sorting = System.Windows.Forms.SortOrder.Descending;
			this.DrvPackage.TabIndex = 1;
			this.DrvPackage.TileSize = new System.Drawing.Size(600, 34);
			this.DrvPackage.UseCompatibleStateImageBehavior = false;
			this.DrvPackage.View = System.Windows.Forms.View.Details;
			this.DrvPackage.SelectedIndexChanged += new System.EventHandler(this.DrvPackage_SelectedIndexChanged);
			this.DrvPackage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DrvPackage_MouseClick);
			// 
			// OpenIntoAdd
			// 
			this.OpenIntoAdd.BackColor = System.Drawing.Color.White;
			this.OpenIntoAdd.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
			this.OpenIntoAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.OpenIntoAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.OpenIntoAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OpenIntoAdd.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.OpenIntoAdd.Location = new System.Drawing.Point(326, 285);
			this.OpenIntoAdd.Margin = new System.Windows.Forms.Padding(4);
			this.OpenIntoAdd.Name = "OpenIntoAdd";
			this.OpenIntoAdd.Size = new System.Drawing.Size(84, 24);
			this.OpenIntoAdd.TabIndex = 4;
			this.OpenIntoAdd.Text = "新增目錄";
			this.OpenIntoAdd.UseVisualStyleBackColor = false;
			this.OpenIntoAdd.Click += new System.EventHandler(this.OpenIntoAdd_Click);
			// 
			// CleanListBtn
			// 
			this.CleanListBtn.BackColor = System.Drawing.Color.White;
			this.CleanListBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
			this.CleanListBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.CleanListBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.CleanListBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CleanListBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.CleanListBtn.Location = new System.Drawing.Point(326, 348);
			this.CleanListBtn.Margin = new System.Windows.Forms.Padding(4);
			this.CleanListBtn.Name = "CleanListBtn";
			this.CleanListBtn.Size = new System.Drawing.Size(84, 24);
			this.CleanListBtn.TabIndex = 9;
			this.CleanListBtn.Text = "清除清單";
			this.CleanListBtn.UseVisualStyleBackColor = false;
			this.CleanListBtn.Click += new System.EventHandler(this.CleanListBtn_Click);
			// 
			// ListBox
			// 
			this.ListBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ListBox.Location = new System.Drawing.Point(9, 285);
			this.ListBox.Margin = new System.Windows.Forms.Padding(4);
			this.ListBox.Multiline = true;
			this.ListBox.Name = "ListBox";
			this.ListBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.ListBox.Size = new System.Drawing.Size(309, 87);
			this.ListBox.TabIndex = 3;
			this.ListBox.TabStop = false;
			// 
			// ProgressStateUI
			// 
			this.ProgressStateUI.ForeColor = System.Drawing.Color.DarkOliveGreen;
			this.ProgressStateUI.Location = new System.Drawing.Point(9, 255);
			this.ProgressStateUI.Name = "ProgressStateUI";
			this.ProgressStateUI.Size = new System.Drawing.Size(401, 23);
			this.ProgressStateUI.Step = 1;
			this.ProgressStateUI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.ProgressStateUI.TabIndex = 0;
			// 
			// outputTextBox
			// 
			this.outputTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.outputTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.outputTextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.outputTextBox.Location = new System.Drawing.Point(416, 13);
			this.outputTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.outputTextBox.Multiline = true;
			this.outputTextBox.Name = "outputTextBox";
			this.outputTextBox.ReadOnly = true;
			this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.outputTextBox.Size = new System.Drawing.Size(476, 421);
			this.outputTextBox.TabIndex = 0;
			this.outputTextBox.TabStop = false;
			// 
			// RunCopy
			// 
			this.RunCopy.BackColor = System.Drawing.Color.White;
			this.RunCopy.FlatAppearance.BorderColor = System.Drawing.Color.Green;
			this.RunCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.RunCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.RunCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RunCopy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.RunCopy.Location = new System.Drawing.Point(195, 410);
			this.RunCopy.Margin = new System.Windows.Forms.Padding(4);
			this.RunCopy.Name = "RunCopy";
			this.RunCopy.Size = new System.Drawing.Size(123, 24);
			this.RunCopy.TabIndex = 7;
			this.RunCopy.Text = "開始備份";
			this.RunCopy.UseVisualStyleBackColor = false;
			this.RunCopy.Click += new System.EventHandler(this.RunScheduleCopy_Click);
			// 
			// BackCopy
			// 
			this.BackCopy.BackColor = System.Drawing.Color.White;
			this.BackCopy.FlatAppearance.BorderColor = System.Drawing.Color.Green;
			this.BackCopy.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.BackCopy.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.BackCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.BackCopy.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.BackCopy.Location = new System.Drawing.Point(87, 410);
			this.BackCopy.Margin = new System.Windows.Forms.Padding(4);
			this.BackCopy.Name = "BackCopy";
			this.BackCopy.Size = new System.Drawing.Size(100, 24);
			this.BackCopy.TabIndex = 6;
			this.BackCopy.Text = "開始還原";
			this.BackCopy.UseVisualStyleBackColor = false;
			this.BackCopy.Click += new System.EventHandler(this.RestoreScheduleCopy_Click);
			// 
			// CloseBtn
			// 
			this.CloseBtn.BackColor = System.Drawing.Color.White;
			this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.CloseBtn.Location = new System.Drawing.Point(326, 410);
			this.CloseBtn.Margin = new System.Windows.Forms.Padding(4);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(84, 24);
			this.CloseBtn.TabIndex = 11;
			this.CloseBtn.Text = "結束";
			this.CloseBtn.UseVisualStyleBackColor = false;
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// ExtractOther
			// 
			this.ExtractOther.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// AddListBtn
			// 
			this.AddListBtn.BackColor = System.Drawing.Color.White;
			this.AddListBtn.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
			this.AddListBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.AddListBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.AddListBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.AddListBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.AddListBtn.Location = new System.Drawing.Point(326, 315);
			this.AddListBtn.Margin = new System.Windows.Forms.Padding(4);
			this.AddListBtn.Name = "AddListBtn";
			this.AddListBtn.Size = new System.Drawing.Size(84, 25);
			this.AddListBtn.TabIndex = 5;
			this.AddListBtn.Text = "新增清單";
			this.AddListBtn.UseVisualStyleBackColor = false;
			this.AddListBtn.Click += new System.EventHandler(this.AddListBtn_Click);
			// 
			// BackupDirBox
			// 
			this.BackupDirBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BackupDirBox.Location = new System.Drawing.Point(87, 380);
			this.BackupDirBox.Name = "BackupDirBox";
			this.BackupDirBox.ReadOnly = true;
			this.BackupDirBox.Size = new System.Drawing.Size(231, 23);
			this.BackupDirBox.TabIndex = 0;
			this.BackupDirBox.TabStop = false;
			// 
			// TargetFolder
			// 
			this.TargetFolder.BackColor = System.Drawing.Color.White;
			this.TargetFolder.FlatAppearance.BorderColor = System.Drawing.Color.Black;
			this.TargetFolder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.TargetFolder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.TargetFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TargetFolder.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.TargetFolder.Location = new System.Drawing.Point(9, 410);
			this.TargetFolder.Margin = new System.Windows.Forms.Padding(4);
			this.TargetFolder.Name = "TargetFolder";
			this.TargetFolder.Size = new System.Drawing.Size(70, 24);
			this.TargetFolder.TabIndex = 8;
			this.TargetFolder.Text = "瀏覽";
			this.TargetFolder.UseVisualStyleBackColor = false;
			this.TargetFolder.Click += new System.EventHandler(this.TargetFolder_Click);
			// 
			// CleanUpBtn
			// 
			this.CleanUpBtn.BackColor = System.Drawing.Color.White;
			this.CleanUpBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
			this.CleanUpBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.CleanUpBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.CleanUpBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CleanUpBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.CleanUpBtn.Location = new System.Drawing.Point(326, 380);
			this.CleanUpBtn.Margin = new System.Windows.Forms.Padding(4);
			this.CleanUpBtn.Name = "CleanUpBtn";
			this.CleanUpBtn.Size = new System.Drawing.Size(84, 23);
			this.CleanUpBtn.TabIndex = 10;
			this.CleanUpBtn.Text = "清理檔案";
			this.CleanUpBtn.UseVisualStyleBackColor = false;
			this.CleanUpBtn.Click += new System.EventHandler(this.CleanUpBtn_Click);
			// 
			// SkippedFileCheck
			// 
			this.SkippedFileCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.SkippedFileCheck.Location = new System.Drawing.Point(9, 225);
			this.SkippedFileCheck.Name = "SkippedFileCheck";
			this.SkippedFileCheck.Size = new System.Drawing.Size(309, 24);
			this.SkippedFileCheck.TabIndex = 2;
			this.SkippedFileCheck.Text = "啟用總是覆寫檔案 (僅限備份)";
			this.SkippedFileCheck.UseVisualStyleBackColor = true;
			// 
			// BackupLb
			// 
			this.BackupLb.Location = new System.Drawing.Point(9, 380);
			this.BackupLb.Name = "BackupLb";
			this.BackupLb.Size = new System.Drawing.Size(70, 23);
			this.BackupLb.TabIndex = 0;
			this.BackupLb.Text = "儲存位置";
			this.BackupLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ShowInfoRoll
			// 
			this.ShowInfoRoll.BackColor = System.Drawing.Color.White;
			this.ShowInfoRoll.FlatAppearance.BorderColor = System.Drawing.Color.DarkGoldenrod;
			this.ShowInfoRoll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.ShowInfoRoll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.ShowInfoRoll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ShowInfoRoll.Font = new System.Drawing.Font("Segoe UI", 8.25F);
			this.ShowInfoRoll.Location = new System.Drawing.Point(326, 224);
			this.ShowInfoRoll.Margin = new System.Windows.Forms.Padding(4);
			this.ShowInfoRoll.Name = "ShowInfoRoll";
			this.ShowInfoRoll.Size = new System.Drawing.Size(84, 24);
			this.ShowInfoRoll.TabIndex = 12;
			this.ShowInfoRoll.Text = "顯示資訊";
			this.ShowInfoRoll.UseVisualStyleBackColor = false;
			this.ShowInfoRoll.Click += new System.EventHandler(this.ShowInfoRoll_Click);
			// 
			// ANDraw
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(904, 447);
			this.Controls.Add(this.ShowInfoRoll);
			this.Controls.Add(this.BackupLb);
			this.Controls.Add(this.SkippedFileCheck);
			this.Controls.Add(this.CleanUpBtn);
			this.Controls.Add(this.TargetFolder);
			this.Controls.Add(this.BackupDirBox);
			this.Controls.Add(this.AddListBtn);
			this.Controls.Add(this.CloseBtn);
			this.Controls.Add(this.BackCopy);
			this.Controls.Add(this.RunCopy);
			this.Controls.Add(this.outputTextBox);
			this.Controls.Add(this.ProgressStateUI);
			this.Controls.Add(this.ListBox);
			this.Controls.Add(this.CleanListBtn);
			this.Controls.Add(this.OpenIntoAdd);
			this.Controls.Add(this.DrvPackage);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1200, 486);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(16, 486);
			this.Name = "ANDraw";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "簡易的檔案備份小工具";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private ListView DrvPackage;
		private Button OpenIntoAdd;
		private Button CleanListBtn;
		private TextBox ListBox;
		private ProgressBar ProgressStateUI;
		private TextBox outputTextBox;
		private Button RunCopy;
		private Button BackCopy;
		private Button CloseBtn;
		private FolderBrowserDialog ExtractOther;
		private Button AddListBtn;
		private TextBox BackupDirBox;
		private Button TargetFolder;
		private Button CleanUpBtn;
		private CheckBox SkippedFileCheck;
		private Label BackupLb;
		private System.Windows.Forms.Timer BackupModeScheduleClock;
		private System.Windows.Forms.Timer RestoreModeScheduleClock;
		private Button ShowInfoRoll;
		private System.Windows.Forms.Timer SubBackupModeScheduleClock;
		private System.Windows.Forms.Timer SubRestoreModeScheduleClock;
	}
}
