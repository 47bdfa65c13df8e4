/*
 * A WinForms backup tool that keeps a list of source folders, copies each one into a per-drive
 * subfolder of a chosen backup folder, and can copy those folders back. The list, the backup
 * folder, the "always overwrite" box and the info-panel toggle are stored in a text file under
 * SaveBin and in a registry key, and are reloaded at startup. A run walks the list one entry per
 * timer tick and shows a modal ProcessCopy dialog per folder. It stops on that entry until
 * CompleteReturn advances ScheduleIndex and sets JobCopySchedule back to true. Four timers drive
 * the four run kinds: backup or restore, over the whole list or over a snapshot of the selected
 * rows. While any of them runs, DPIHandle and the timers' Enabled state block closing the form.
 */
namespace CalveNex {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Timers;
	using System.Windows.Forms;

	using Microsoft.Win32;
	public partial class ANDraw : System.Windows.Forms.Form {
		#region variables
		/// <summary>
		/// Kept only for the call made in FormClosingEvent once the form is allowed to close.
		/// </summary>
		private CalveNex wave;
		/// <summary>
		/// Filled by ReadHistory with the paths that were saved with a leading "*". They are then
		/// painted gray once every row has been added.
		/// </summary>
		private ComboBox GrayItemsBox = new ComboBox();
		private string FileANOTitle = "簡易的檔案備份小工具";
		/// <summary>
		/// Receives the recursive "dir" listing from GetScheduleFileList. The schedulers check only
		/// whether it is empty, and treat empty as "nothing to copy".
		/// </summary>
		private TextBox CreatedFolderBox = new TextBox();
		/// <summary>
		/// Set while a run, a list reset or a cleanup is in progress. FormClosingEvent refuses to
		/// close the form while it is true.
		/// </summary>
		private bool DPIHandle;
		/// <summary>
		/// Snapshot of the selected, non-gray paths taken by the context-menu Backup and Restore
		/// actions. The Sub* timers index it with ScheduleIndex and clear it when they finish.
		/// </summary>
		private ComboBox JobBackupList = new ComboBox();
		/// <summary>
		/// True only after SetCalveNexUI has switched the form to English. Every user-facing string
		/// built later checks it.
		/// </summary>
		private bool ProcessJob_UI;
		/// <summary>
		/// Gate for the schedulers: a tick starts a new job only while this is true. It is cleared
		/// before a job starts and set back by CompleteReturn or by the skip branches.
		/// </summary>
		private bool JobCopySchedule;
		private bool RollShowInformation;
		/// <summary>
		/// Set by SetAllJobKeepRun, reset at the start of every run, and passed to each ProcessCopy
		/// created afterwards.
		/// </summary>
		private bool EnabledAllRun;
		/// <summary>
		/// Set by CancelAllPendingJob. The next tick that would start a job marks that row red and
		/// pushes ScheduleIndex past the end, so the run finishes.
		/// </summary>
		private bool CancelAll;
		/// <summary>
		/// Position of the next entry in DrvPackage, or in JobBackupList for the Sub* timers. Any
		/// value at or above the count makes the next tick finish the run.
		/// </summary>
		private int ScheduleIndex;
		/// <summary>
		/// Counts successful jobs reported to CompleteReturn. At the end of a run, zero selects the
		/// "no job started" message instead of the success message.
		/// </summary>
		private int JobScheduleFinish;

		/// <summary>
		/// Context-menu and column texts. They default to Chinese and are replaced by SetCalveNexUI
		/// when the English UI is chosen.
		/// </summary>
		private string ItemUS = "備份清單";
		private string CleanMenu = "刪除";
		private string EnabledCopyMenu = "啟用";
		private string DisabledMenuItem = "停用";
		private string BackupTextMenuItem = "備份";
		private string RestoreTextMenuItem = "還原";
		private string OpenTextMenuItem = "開啟";
		#endregion variables
		#region form
		/// <summary>
		/// Language must be applied before the info toggle is read, because the toggle's caption
		/// depends on ProcessJob_UI. Setting MinimumSize, MaximumSize and Size to one value locks
		/// the form size. A width of 920 shows outputTextBox at x=416, while 436 cuts the form off
		/// just right of the button column.
		/// </summary>
		public ANDraw(string LaungUI, CalveNex Wave)
		{
			this.InitializeComponent();
			this.wave = Wave;
			SetCalveNexUI(LaungUI);

			RollShowInformation = ConfigShowInfoRoll();
			if (RollShowInformation == true)
			{
				if (ProcessJob_UI == true)
				{
					ShowInfoRoll.Text = "Hide Info";
				}
				else
				{
					ShowInfoRoll.Text = "隱藏資訊";
				}
				Size Clamp;
				this.MaximumSize = Clamp = new Size(920, 486);
				this.MinimumSize = Clamp;
				this.Size = Clamp;
			}
			else
			{
				if (ProcessJob_UI == true)
				{
					ShowInfoRoll.Text = "Show Info";
				}
				else
				{
					ShowInfoRoll.Text = "顯示資訊";
				}

				Size Clamp;
				this.MaximumSize = Clamp = new Size(436, 486);
				this.MinimumSize = Clamp;
				this.Size = Clamp;
			}

			// Timer handlers are attached here rather than in the designer code. Each timer runs
			// only between its Start call in a click handler and its own Stop call in the finish
			// branch.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingEvent);

			this.BackupModeScheduleClock.Tick += new EventHandler(BackupModeScheduleTimer);
			this.SubBackupModeScheduleClock.Tick += new EventHandler(SubBackupModeScheduleTimer);

			this.RestoreModeScheduleClock.Tick += new EventHandler(RestoreScheduleTimer);
			this.SubRestoreModeScheduleClock.Tick += new EventHandler(SubRestoreScheduleTimer);

			// The registry value takes priority. The SaveBin path file is consulted only when the
			// registry holds nothing.
			BackupDirBox.Text = ConfigTargetFolder();
			if (BackupDirBox.Text == string.Empty)
			{
				LoadPathCommand();
			}

			// The box is checked before the CheckedChanged handler is attached, so loading the
			// saved value does not write it straight back to the registry.
			SkippedFileCheck.Checked = ConfigSkippedFileCheck();
			SkippedFileCheck.CheckedChanged += new System.EventHandler(this.SkippedFileCheck_CheckedChanged);

			// ReadHistory rebuilds the list from the file. HistoryLoader must run after it,
			// because it reselects the row whose text was saved on the last close.
			ReadHistory(true);
			HistoryLoader();
		}
		/// <summary>
		/// Returns true only when the stored value converts to the integer 1. A missing key or
		/// value reads as an empty string, and text that does not parse leaves OpenShowCheck at 0;
		/// both yield false.
		/// </summary>
		public bool ConfigShowInfoRoll()
		{
			try
			{
				String GetConfig = string.Empty;
				var LMachine = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MyFolder-Ma"); 
				if (LMachine != null)
				{

					try {
						GetConfig = (Convert.ToString(LMachine.GetValue("ShowInfoRoll")));

					} catch { }
				}
				if (GetConfig != string.Empty)
				{
					int OpenShowCheck = 0;
					try {
						OpenShowCheck = Convert.ToInt32(GetConfig);

					} catch { }
					
					if (OpenShowCheck == 1)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Only the exact string "English (US)" switches the UI to English. Any other value keeps
		/// the designer's Chinese texts and sets only the folder dialog's description.
		/// </summary>
		public void SetCalveNexUI(string ui)
		{
			if (ui.Equals("English (US)") == true)
			{
				this.ProcessJob_UI = true;

				this.FileANOTitle = "Simple File Backup Tool";
				this.Text = FileANOTitle;

				ItemUS = "Backup List";
				this.SkippedFileCheck.Text = "Enable Always Overwrite Files (Backup only)";

				OpenIntoAdd.Text = "Add a Folder";
				AddListBtn.Text = "Add from List";
				CleanListBtn.Text = "Clean List";

				CleanUpBtn.Text = "Clean up";
				CloseBtn.Text = "Close";
				RunCopy.Text = "Start Backup";
				BackCopy.Text = "Start Restore";

				TargetFolder.Text = "Browse";
				this.BackupLb.Text = "Backup to";
				ExtractOther.Description = "Choose a location to store your backup files!";

				CleanMenu = "Delete";
				EnabledCopyMenu = "Enable";
				DisabledMenuItem = "Disable";

				BackupTextMenuItem = "Backup";
				RestoreTextMenuItem = "Restore";
				OpenTextMenuItem = "Open";
			}
			else
			{
				ExtractOther.Description = "選擇一個存放備份檔案的位置!";
			}
		}

		/// <summary>
		/// Closing is cancelled while DPIHandle is set or any of the four schedule timers is
		/// enabled. Otherwise the list, the selection and the backup path are saved before the form
		/// goes.
		/// </summary>
		private void FormClosingEvent(object sender, FormClosingEventArgs e)
		{
			if (DPIHandle == true || RestoreModeScheduleClock.Enabled == true || BackupModeScheduleClock.Enabled == true || SubBackupModeScheduleClock.Enabled == true || SubRestoreModeScheduleClock.Enabled == true)
			{
				e.Cancel = true;
			}
			else
			{
				FinishedJobThrowResult();
				wave.AMDEasyGoUI_Default();
			}
		}

		/// <summary>
		/// With no row selected, SelectedItems[0] throws and is swallowed, so the previously stored
		/// selection stays in the registry.
		/// </summary>
		public void FinishedJobThrowResult()
		{
			try
			{
				Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("FolderCommonbox", this.DrvPackage.SelectedItems[0].Text, RegistryValueKind.String);
			}
			catch { }

			SaveLoadPath();
			HistorySaver();
		}
		/// <summary>
		/// Returns the stored selection text, or an empty string when the key or the value is
		/// absent.
		/// </summary>
		public string ConfigFolderCommonbox()
		{
			try
			{
				String GetConfig = string.Empty;
				var LMachine = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MyFolder-Ma");
				if (LMachine != null)
				{

					try
					{
						GetConfig = (Convert.ToString(LMachine.GetValue("FolderCommonbox")));
					}
					catch { }
				}
				return GetConfig;

			}
			catch { }
			return string.Empty;
		}
		/// <summary>
		/// The match is exact and case-sensitive, and only the first matching row is selected. An
		/// empty stored value matches nothing, because ReadHistory never adds rows of three
		/// characters or fewer.
		/// </summary>
		public void HistoryLoader()
		{
			if (DrvPackage.Items.Count > 0)
			{
				string GetConfigText = string.Empty;
				GetConfigText = ConfigFolderCommonbox();

				for (int rb = 0; rb < DrvPackage.Items.Count; rb++)
				{
					if (DrvPackage.Items[rb].Text == GetConfigText)
					{
						try
						{
							DrvPackage.Items[rb].Selected = true;
						}
						catch { }
						break;
					}
				}
			}
		}


        /// <summary>
        /// Static, so list and path writes from any instance of the form are serialized.
        /// </summary>
        static object FilesLock = new object();
		/// <summary>
		/// Writes one path per line, prefixing "*" to gray (disabled) rows. Red and green rows are
		/// saved like normal ones. An empty list deletes the file, and ReadHistory then starts
		/// empty.
		/// </summary>
		public void HistorySaver()
		{
			TextBox SaveHistoryFileText = new TextBox();
			if (DrvPackage.Items.Count > 0)
			{
				if (!Directory.Exists(Application.StartupPath + "\\" + "SaveBin"))
				{
					try
					{
						Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
					}
					catch { }
				}
				try
				{
					// The old file is deleted first because FileMode.OpenOrCreate does not
					// truncate. Without the delete, a shorter list would leave the tail of the
					// previous file behind.
					File.Delete(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderList.txt");
				}
				catch { }

				if (DrvPackage.Items.Count > 0)
				{
					for (int i = 0; i < DrvPackage.Items.Count; i++)
					{
						if (DrvPackage.Items[i].ForeColor == Color.Gray)
						{
							SaveHistoryFileText.AppendText("*" + DrvPackage.Items[i].Text + "\r\n");
						}
						else
						{
							SaveHistoryFileText.AppendText(DrvPackage.Items[i].Text + "\r\n");
						}
					}
				}
				if (SaveHistoryFileText.Text != string.Empty)
				{
					try
					{
						lock(FilesLock)
						{

							using (StreamWriter outFile = new StreamWriter(new FileStream(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderList.txt", FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite), System.Text.Encoding.UTF8))
							{
								// WriteLine adds one more line break after the CRLF-terminated
								// text. ReadHistory drops that empty last line because it is not
								// longer than three characters.
								outFile.WriteLine(SaveHistoryFileText.Text);
								outFile.Flush();
							}
						}
					}
					catch { }
				}
			}
			else
			{
				try
				{
					File.Delete(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderList.txt");
				}
				catch { }
			}
		}
		/// <summary>
		/// Mirrors HistorySaver for the backup folder: a non-empty box replaces
		/// MyFolderListPath.txt, and an empty box deletes it. The delete before writing avoids
		/// leftover bytes for the same OpenOrCreate reason.
		/// </summary>
		public void SaveLoadPath()
		{
			if (BackupDirBox.Text != string.Empty)
			{

				if (!Directory.Exists(Application.StartupPath + "\\" + "SaveBin"))
				{
					try
					{
						Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
					}
					catch { }
				}
				try
				{
					File.Delete(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderListPath.txt");
				}
				catch { }
				try
				{
					lock(FilesLock)
					{
						using (StreamWriter outFile = new StreamWriter(new FileStream(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderListPath.txt", FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite), System.Text.Encoding.UTF8))
						{

							outFile.WriteLine(BackupDirBox.Text);
							outFile.Flush();
						}
					}
				}
				catch { }
			}
			else
			{
				try
				{
					File.Delete(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderListPath.txt");
				}
				catch { }
			}
		}
		/// <summary>
		/// Uses the first line of the path file only when it names an existing directory. The path
		/// is then shown and also stored in the registry, so the next start reads it from there.
		/// </summary>
		public void LoadPathCommand()
		{
			TextBox GetText = new TextBox();
			if (File.Exists(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderListPath.txt"))
			{
				try
				{
					using (StreamReader ConfigFile = new StreamReader(File.Open(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderListPath.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					{
						GetText.Text = ConfigFile.ReadToEnd();
					}
				}
				catch { }
			}
			if (GetText.Lines.Length > 0)
			{

				string GetCommand = GetText.Lines[0].ToString();
				if (!string.IsNullOrEmpty(GetCommand) && !string.IsNullOrWhiteSpace(GetCommand) && GetCommand != string.Empty)
				{
					if (Directory.Exists(GetCommand) == true)
					{
						BackupDirBox.Text = GetCommand;

						try
						{
							Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("TargetFolder", BackupDirBox.Text, RegistryValueKind.String);
						}
						catch { }
					}
				}
			}
		}
		/// <summary>
		/// Rebuilds the list view from MyFolderList.txt when ReadFiles is true, or as an empty list
		/// with just the column header when it is false. Each line has trailing backslashes
		/// stripped and a leading "*" turned into gray colouring. It must be longer than three
		/// characters, start with a drive letter and ":\", and contain none of the listed
		/// characters. The first occurrence of a path (case-sensitive) decides both its place and
		/// its colour; later copies are dropped.
		/// </summary>
		private void ReadHistory(bool ReadFiles)
		{
			GrayItemsBox.Items.Clear();
			DrvPackage.Columns.Clear();
			DrvPackage.Items.Clear();

			TextBox GetText = new TextBox();
			ComboBox GetItems = new ComboBox();
			if (ReadFiles == true && File.Exists(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderList.txt"))
			{
				try
				{
					using (StreamReader ConfigFile = new StreamReader(File.Open(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderList.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
					{
						GetText.Text = ConfigFile.ReadToEnd();
					}
				}
				catch { }
			}
			bool readlines = false;
			if (GetText.Text != string.Empty)
			{
				readlines = true;
				DrvPackage.Scrollable = true;
				DrvPackage.View = System.Windows.Forms.View.Details;

				ColumnHeader colDrvPackage = new ColumnHeader();
				colDrvPackage.Text = ItemUS;
				colDrvPackage.Name = "DriverPackage";
				DrvPackage.Columns.Add(colDrvPackage);
				// 95% of the list's width, e.g. 401 * 0.95 = 380.95, truncated to 380 pixels.
				colDrvPackage.Width = (int)(DrvPackage.Width * 0.95);

				for (int i = 0; i < GetText.Lines.Length; i++)
				{
					try
					{
						// Each removed backslash raises recurse, so the loop runs again. For
						// example "D:\Data\\" becomes "D:\Data" after two passes. A drive root
						// such as "D:\" becomes "D:" and is then rejected by the length check
						// below.
						int recurse = 1;
						String TestString = GetText.Lines[i];

						for (int stepi = 0; stepi < recurse; stepi++)
						{
							if (TestString.Length > 1)
							{
								if (TestString.Substring(TestString.Length - 1) == "\\")
								{
									recurse++;
									TestString = TestString.Substring(0, TestString.Length - 1);
								}
								else
								{
									break;
								}
							}
						}

						bool colorSet = false;
						string ReadLine = TestString;
						if (ReadLine.Length > 3)
						{
							bool AddListAccess = true;
							// Only a "*" in the first position is a disabled marker. After it is
							// removed, any other "*" still makes the character check reject the
							// line.
							if (ReadLine.Contains("*") == true)
							{
								try
								{
									if (ReadLine.Substring(0, 1) == "*")
									{
										colorSet = true;
										ReadLine = ReadLine.Substring(1);
									}
								}
								catch { }
							}
							if (ReadLine.Contains(@"\\") == true || ReadLine.Contains(@"/") == true || ReadLine.Contains(@";") == true || ReadLine.Contains(@"*") == true || ReadLine.Contains(@"?") == true
							|| ReadLine.Contains("\"") == true || ReadLine.Contains(@"<") == true || ReadLine.Contains(@">") == true || ReadLine.Contains(@"|") == true
							|| ReadLine.Contains(@"＼") == true || ReadLine.Contains(@"／") == true || ReadLine.Contains(@"：") == true || ReadLine.Contains(@"；") == true || ReadLine.Contains(@"＊") == true || ReadLine.Contains(@"？") == true
							|| ReadLine.Contains(@"＂") == true || ReadLine.Contains(@"＜") == true || ReadLine.Contains(@"＞") == true || ReadLine.Contains(@"｜") == true
							|| ReadLine.Contains(@"'") == true || ReadLine.Contains(@"’") == true)
							{
								AddListAccess = false;
							}
							// ReadLine is longer than three characters here, so Substring(1, 2)
							// cannot run past the end. A line such as "Data\x" fails because its
							// characters 1 and 2 are not ":\".
							if(ReadLine.Substring(1, 2) != @":\")
							{
								AddListAccess = false;
							}
							if (AddListAccess)
							{
								// GetItems records every accepted path, including the first one. A
								// repeated line is skipped entirely, so a later "*" copy cannot
								// turn an earlier enabled entry gray.
								if (!GetItems.Items.Contains(ReadLine))
								{
									DrvPackage.Items.Add(ReadLine);
									if (colorSet == true)
									{
										GrayItemsBox.Items.Add(ReadLine);
									}
								}
								GetItems.Items.Add(ReadLine);
							}
						}
					}
					catch { }
				}
				// Colouring runs after all rows exist. Every row whose text equals a recorded
				// disabled path is turned gray.
				if (DrvPackage.Items.Count > 0 && GrayItemsBox.Items.Count > 0)
				{
					for (int i = 0; i < GrayItemsBox.Items.Count; i++)
					{
						for (int ii = 0; ii < DrvPackage.Items.Count; ii++)
						{
							if (DrvPackage.Items[ii].Text.Equals(GrayItemsBox.Items[i].ToString()) == true)
							{
								DrvPackage.Items[ii].ForeColor = Color.Gray;
							}
						}
					}
				}
			}
			if(readlines == false)
			{
				DrvPackage.Scrollable = true;
				DrvPackage.View = System.Windows.Forms.View.Details;

				ColumnHeader colDrvPackage = new ColumnHeader();
				colDrvPackage.Text = ItemUS;
				colDrvPackage.Name = "DriverPackage";
				DrvPackage.Columns.Add(colDrvPackage);
				colDrvPackage.Width = (int)(DrvPackage.Width * 0.95);
			}
			// Called with null arguments purely to refresh the button states for the new item
			// count.
			DrvPackage_SelectedIndexChanged(null, null);
		}

		/// <summary>
		/// A chosen folder path of three characters or fewer, i.e. a drive root such as "C:\", is
		/// ignored. Duplicates are detected case-insensitively. Unlike the pasted list, a dialog
		/// path is not checked for forbidden characters.
		/// </summary>
		private void OpenIntoAdd_Click(object sender, EventArgs e)
		{

			if (ExtractOther.ShowDialog() == DialogResult.OK)
			{
				string selected = ExtractOther.SelectedPath;
				bool AddListAccess = true;
				if (selected.Length > 3)
				{
					if (DrvPackage.Items.Count > 0)
					{
						for (int i = 0; i < DrvPackage.Items.Count; i++)
						{
							if (DrvPackage.Items[i].Text.ToLower().Equals(selected.ToLower()) == true)
							{
								AddListAccess = false;
								break;
							}

						}
					}
					if (AddListAccess == true)
					{
						DrvPackage.Items.Add(selected);
					}
					DrvPackage_SelectedIndexChanged(null, null);
				}
			}
		}

		/// <summary>
		/// Adds each line of the paste box as a folder row. The same trailing-backslash stripping,
		/// drive-form, length and character checks as ReadHistory apply. Duplicates are matched
		/// case-insensitively against rows already in the list, including rows added earlier in
		/// this same paste.
		/// </summary>
		private void AddListBtn_Click(object sender, EventArgs e)
		{
			// Double quotes are removed from the box itself, so quoted paths such as "D:\My Data"
			// are accepted as plain paths and the box shows the cleaned text.
			ListBox.Text = ListBox.Text.Replace("\"", string.Empty);

			if (ListBox.Text.Length > 0)
			{
				bool AddListAccess = true;
				for (int i = 0; i < ListBox.Lines.Length; i++)
				{
					AddListAccess = true;
					int recurse = 1;
					String TestString = ListBox.Lines[i];
					for (int stepi = 0; stepi < recurse; stepi++)
					{
						if (TestString.Length > 1)
						{
							if (TestString.Substring(TestString.Length - 1) == "\\")
							{
								recurse++;
								TestString = TestString.Substring(0, TestString.Length - 1);
							}
							else
							{
								break;
							}
						}
					}
					if (DrvPackage.Items.Count > 0)
					{
						for (int ii = 0; ii < DrvPackage.Items.Count; ii++)
						{
							if (DrvPackage.Items[ii].Text.ToLower().Equals(TestString.ToLower()) == true)
							{
								AddListAccess = false;
								break;
							}
							// The drive-form check repeated inside this loop rejects the line on
							// the first iteration. The check after the loop also covers an empty
							// list, where this loop does not run.
							if (TestString.Length > 3 && TestString.Substring(1, 2) != @":\")
                            {
								AddListAccess = false;
								break;
							}
						}
					}
					// Lines of three characters or fewer after trimming, such as "C:", and lines
					// that do not start with a drive letter and ":\" are rejected.
					if (TestString.ToString().Length <= 3 || TestString.Substring(1, 2) != @":\")
					{
						AddListAccess = false;
					}
					
					if (AddListAccess == true)
					{
						bool AddListAccessResult = true;
						if (TestString.Contains(@"\\") == true || TestString.Contains(@"/") == true || TestString.Contains(@";") == true || TestString.Contains(@"*") == true || TestString.Contains(@"?") == true
						|| TestString.Contains("\"") == true || TestString.Contains(@"<") == true || TestString.Contains(@">") == true || TestString.Contains(@"|") == true
						|| TestString.Contains(@"＼") == true || TestString.Contains(@"／") == true || TestString.Contains(@"：") == true || TestString.Contains(@"；") == true || TestString.Contains(@"＊") == true || TestString.Contains(@"？") == true
						|| TestString.Contains(@"＂") == true || TestString.Contains(@"＜") == true || TestString.Contains(@"＞") == true || TestString.Contains(@"｜") == true
						|| TestString.Contains(@"'") == true || TestString.Contains(@"’") == true)
						{
							AddListAccessResult = false;
						}
						if (AddListAccessResult == true)
						{
							DrvPackage.Items.Add(TestString);
						}
					}
				}
				DrvPackage_SelectedIndexChanged(null, null);
			}
		}
		/// <summary>
		/// The registry is updated only when a folder is chosen. SetTargetState runs either way, so
		/// the Clean up button follows whatever folder the box now holds.
		/// </summary>
		private void TargetFolder_Click(object sender, EventArgs e)
		{

			if (ExtractOther.ShowDialog() == DialogResult.OK)
			{
				BackupDirBox.Text = ExtractOther.SelectedPath;
				try
				{
					Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("TargetFolder", BackupDirBox.Text, RegistryValueKind.String);
				}
				catch { }
			}
			SetTargetState();
		}
		/// <summary>
		/// Returns the stored backup folder, or an empty string when the key or the value is
		/// missing. The constructor treats empty as a reason to fall back to the path file.
		/// </summary>
		public string ConfigTargetFolder()
		{
			try
			{
				String GetConfig = string.Empty;
				var LMachine = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MyFolder-Ma");
				if (LMachine != null)
				{

					try
					{
						GetConfig = (Convert.ToString(LMachine.GetValue("TargetFolder")));
					}
					catch { }
				}
				return GetConfig;

			}
			catch { }
			return string.Empty;
		}
		/// <summary>
		/// Clean up is enabled only while the backup folder exists. An empty or missing path
		/// disables it.
		/// </summary>
		public void SetTargetState()
		{
			if (Directory.Exists(BackupDirBox.Text) == true)
			{
				CleanUpBtn.Enabled = true;
			}
			else
			{
				CleanUpBtn.Enabled = false;
			}
		}
		/// <summary>
		/// Handles one list entry per tick. Gray rows are skipped without colouring, and missing or
		/// too-short paths turn red. A startable entry turns green, JobCopySchedule is cleared and
		/// a modal ProcessCopy runs. Later ticks, which still fire while the modal dialog pumps
		/// messages, do nothing until CompleteReturn re-arms the gate. Once ScheduleIndex reaches
		/// the count, the finish branch unlocks the UI and reports.
		/// </summary>
		private void BackupModeScheduleTimer(Object myObject, EventArgs myEventArgs)
		{
			if (ScheduleIndex < DrvPackage.Items.Count)
			{
				if (JobCopySchedule == true)
				{

					if (DrvPackage.Items[ScheduleIndex].ForeColor != Color.Gray)
					{
						string ID_Dir = DrvPackage.Items[ScheduleIndex].Text;
						if (ID_Dir.Length > 3)
						{
							if (Directory.Exists(ID_Dir) == true)
							{

								if (CancelAll == false)
								{
									string GetDriveLetter = string.Empty;
									try
									{
										// The root of "D:\Data" is "D:\", and removing ":\" leaves
										// "D". The destination becomes the backup folder plus
										// "\D", e.g. "E:\Bak\D", so folders from different drives
										// stay apart.
										GetDriveLetter = (Path.GetPathRoot(DrvPackage.Items[ScheduleIndex].Text));
									}
									catch { }
									if (GetDriveLetter != string.Empty)
									{
										GetDriveLetter = GetDriveLetter.Replace(@":\", string.Empty);
									}

									DrvPackage.Items[ScheduleIndex].ForeColor = Color.Green;
									this.JobCopySchedule = false;
									GetScheduleFileList(ID_Dir);

									// An empty listing, from an empty source folder or a failed
									// "dir", marks the row red. The gate is re-armed and the index
									// advanced here, because no ProcessCopy will call
									// CompleteReturn.
									if (CreatedFolderBox.Text != string.Empty)
									{
										string webscantex = "作業 " + ScheduleIndex.ToString();
										if (ProcessJob_UI == true)
										{
											webscantex = "Job " + ScheduleIndex.ToString();
										}
										using (ProcessCopy processCopy = new ProcessCopy(this, ID_Dir, BackupDirBox.Text + "\\" + GetDriveLetter, string.Empty, webscantex, true, SkippedFileCheck.Checked, ScheduleIndex, ProcessJob_UI, EnabledAllRun))
										{
											processCopy.ShowDialog();
										}
									}
									else
									{
										DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
										this.JobCopySchedule = true;
										ScheduleIndex++;
									}
								}
								else
								{
									DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
									this.JobCopySchedule = true;
									// Count + 1 is past the end, so the next tick takes the finish
									// branch. Rows after this one keep their colours.
									ScheduleIndex = DrvPackage.Items.Count + 1;
								}

							}
							else
							{
								DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
								ScheduleIndex++;
							}
						}
						else
                        {
							DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
							ScheduleIndex++;
						}
					}
					else
					{
						ScheduleIndex++;
						return;
					}
				}
			}
			else
			{
				BackupModeScheduleClock.Stop();
				// RunCopy, BackCopy, CleanListBtn and CleanUpBtn are not re-enabled here. The
				// following refresh sets them from the item count and from whether the backup
				// folder exists.
				this.DrvPackage.Enabled = TargetFolder.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = BackupDirBox.Enabled = SkippedFileCheck.Enabled = true;
				DrvPackage_SelectedIndexChanged(null, null);
				if (JobScheduleFinish > 0)
				{
					// A bar that reached its maximum stays full to show completion. A partly
					// filled bar, e.g. when the last entries were skipped without a
					// CompleteReturn, is cleared instead.
					if (ProgressStateUI.Value != ProgressStateUI.Maximum)
					{
						ProgressStateUI.Value = 0;
						ProgressStateUI.Maximum = 100;
					}
					string cimformtext = "備份 (還原) 檔案作業已成功完成!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "Backup (Restore) file operation completed successfully!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					ProgressStateUI.Value = 0;
					ProgressStateUI.Maximum = 100;
					string cimformtext = "沒有執行任何備份 (還原) 檔案作業!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "No backup (Restore) file job started!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// Clearing this, together with the stopped timer, lets the form close again.
				DPIHandle = false;
			}
		}
		/// <summary>
		/// Same flow as BackupModeScheduleTimer, but over the JobBackupList snapshot. There is no
		/// row colouring, because the index points into the snapshot, not the list view. Gray rows
		/// were already excluded when the snapshot was built.
		/// </summary>
		private void SubBackupModeScheduleTimer(Object myObject, EventArgs myEventArgs)
		{
			if (ScheduleIndex < JobBackupList.Items.Count)
			{
				if (JobCopySchedule == true)
				{
					string ID_Dir = JobBackupList.Items[ScheduleIndex].ToString();
					if (ID_Dir.Length > 3)
					{
						if (Directory.Exists(ID_Dir) == true)
						{

							if (CancelAll == false)
							{
								string GetDriveLetter = string.Empty;
								try
								{
									GetDriveLetter = (Path.GetPathRoot(JobBackupList.Items[ScheduleIndex].ToString()));
								}
								catch { }
								if (GetDriveLetter != string.Empty)
								{
									GetDriveLetter = GetDriveLetter.Replace(@":\", string.Empty);
								}
								this.JobCopySchedule = false;
								GetScheduleFileList(ID_Dir);

								if (CreatedFolderBox.Text != string.Empty)
								{
									string webscantex = "作業 " + ScheduleIndex.ToString();
									if (ProcessJob_UI == true)
									{
										webscantex = "Job " + ScheduleIndex.ToString();
									}
									using (ProcessCopy processCopy = new ProcessCopy(this, ID_Dir, BackupDirBox.Text + "\\" + GetDriveLetter, string.Empty, webscantex, true, SkippedFileCheck.Checked, ScheduleIndex, ProcessJob_UI, EnabledAllRun))
									{
										processCopy.ShowDialog();
									}
								}
								else
								{
									this.JobCopySchedule = true;
									ScheduleIndex++;
								}

							}
							else
							{
								this.JobCopySchedule = true;
								ScheduleIndex = JobBackupList.Items.Count + 1;
							}

						}
						else
						{
							ScheduleIndex++;
						}
					}
					else
                    {
						ScheduleIndex++;
					}
				}
			}
			else
			{
				SubBackupModeScheduleClock.Stop();
				// The snapshot is cleared so the next context-menu run starts from a fresh
				// selection.
				JobBackupList.Items.Clear();
				this.DrvPackage.Enabled = TargetFolder.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = BackupDirBox.Enabled = SkippedFileCheck.Enabled = true;
				DrvPackage_SelectedIndexChanged(null, null);
				if (JobScheduleFinish > 0)
				{
					if (ProgressStateUI.Value != ProgressStateUI.Maximum)
					{
						ProgressStateUI.Value = 0;
						ProgressStateUI.Maximum = 100;
					}
					string cimformtext = "備份 (還原) 檔案作業已成功完成!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "Backup (Restore) file operation completed successfully!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					ProgressStateUI.Value = 0;
					ProgressStateUI.Maximum = 100;
					string cimformtext = "沒有執行任何備份 (還原) 檔案作業!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "No backup (Restore) file job started!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				DPIHandle = false;
			}
		}
		/// <summary>
		/// Advances the current schedule after a job. A true JobKeepRun counts a success. A false
		/// one colours the current row red, but only in whole-list runs, where ScheduleIndex refers
		/// to a list-view row rather than a snapshot entry. The gate is then re-armed, so the next
		/// tick moves on.
		/// </summary>
		public void CompleteReturn(bool JobKeepRun, string SyncInfo)
		{
			outputTextBox.AppendText(SyncInfo);
			if (JobKeepRun == true)
			{
				JobScheduleFinish++;
			}
			else
			{
				if (this.SubBackupModeScheduleClock.Enabled == false && this.SubRestoreModeScheduleClock.Enabled == false)
				{
					DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
				}
			}
			ScheduleIndex++;
			this.JobCopySchedule = true;
			try
			{
				// The bar shows the number of entries passed so far. A value beyond the current
				// maximum throws ArgumentOutOfRangeException, which is ignored.
				ProgressStateUI.Value = ScheduleIndex;

			}
			catch { }
		}
		/// <summary>
		/// Only sets the flag. The running job is not touched; the next tick that would start a job
		/// ends the run instead.
		/// </summary>
		public void CancelAllPendingJob()
		{
			CancelAll = true;
		}
		/// <summary>
		/// Takes effect for jobs created after the call, because the flag is read when each
		/// ProcessCopy is constructed.
		/// </summary>
		public void SetAllJobKeepRun()
		{
			EnabledAllRun = true;
		}
		/// <summary>
		/// Lists BackupPath recursively through "cmd /c dir /B /S" into CreatedFolderBox, whose
		/// emptiness the schedulers use to decide whether there is anything to copy. The box is
		/// cleared first, so a failed start also reads as empty.
		/// </summary>
		public void GetScheduleFileList(string BackupPath)
		{
			CreatedFolderBox.Text = string.Empty;
			try
			{
				Process GetProcess = new Process();
				GetProcess.StartInfo.UseShellExecute = false;
				GetProcess.StartInfo.CreateNoWindow = true;
				GetProcess.StartInfo.RedirectStandardOutput = true;
				GetProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				GetProcess.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
				GetProcess.StartInfo.Arguments = "/c dir /B /S \"" + BackupPath + "\"";

				GetProcess.Start();
				// Standard output is read to the end before WaitForExit. Waiting first could block
				// forever once the redirected pipe buffer fills with a long listing.
				CreatedFolderBox.Text = GetProcess.StandardOutput.ReadToEnd();
				GetProcess.WaitForExit();
				GetProcess.Dispose();
				GetProcess.Close();
			}
			catch { }
		}
		/// <summary>
		/// Restore counterpart of BackupModeScheduleTimer. For each enabled row, the folder copy
		/// under the backup tree becomes the source and the listed path becomes the destination. A
		/// row turns red when that backed-up folder is missing or empty.
		/// </summary>
		private void RestoreScheduleTimer(Object myObject, EventArgs myEventArgs)
		{
			if (ScheduleIndex < DrvPackage.Items.Count)
			{
				if (JobCopySchedule == true)
				{
					if (DrvPackage.Items[ScheduleIndex].ForeColor != Color.Gray)
					{

						string GetDriveLetter = string.Empty;
						try
						{
							GetDriveLetter = (Path.GetPathRoot(DrvPackage.Items[ScheduleIndex].Text));
						}
						catch { }
						if (GetDriveLetter != string.Empty)
						{
							GetDriveLetter = GetDriveLetter.Replace(@":\", string.Empty);
						}

						string FormPath = this.DrvPackage.Items[ScheduleIndex].Text;


						// The drive root is replaced by the per-drive backup folder. For example
						// "D:\Data" with a backup folder "E:\Bak" gives "E:\Bak\D\Data".
						string ID_Dir = FormPath.Replace(Path.GetPathRoot(FormPath), BackupDirBox.Text + "\\" + GetDriveLetter + "\\");



						if (FormPath.Length > 3)
						{
							if (Directory.Exists(ID_Dir) == true)
							{

								if (CancelAll == false)
								{
									DrvPackage.Items[ScheduleIndex].ForeColor = Color.Green;
									this.JobCopySchedule = false;
									GetScheduleFileList(ID_Dir);


									if (CreatedFolderBox.Text != string.Empty)
									{
										string webscantex = "作業 " + ScheduleIndex.ToString();
										if (ProcessJob_UI == true)
										{
											webscantex = "Job " + ScheduleIndex.ToString();
										}
										using (ProcessCopy processCopy = new ProcessCopy(this, ID_Dir, FormPath, BackupDirBox.Text + "\\" + GetDriveLetter, webscantex, false, SkippedFileCheck.Checked, ScheduleIndex, ProcessJob_UI, EnabledAllRun))
										{
											processCopy.ShowDialog();
										}
									}
									else
									{
										DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
										this.JobCopySchedule = true;
										ScheduleIndex++;
									}
								}
								else
								{
									DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
									this.JobCopySchedule = true;
									ScheduleIndex = DrvPackage.Items.Count + 1;
								}
							}
							else
							{
								DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
								ScheduleIndex++;
							}
						}
						else
						{
							DrvPackage.Items[ScheduleIndex].ForeColor = Color.Red;
							ScheduleIndex++;
						}
					}
					else
					{
						ScheduleIndex++;
						return;
					}
				}
			}
			else
			{
				RestoreModeScheduleClock.Stop();
				this.DrvPackage.Enabled = TargetFolder.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = BackupDirBox.Enabled = SkippedFileCheck.Enabled = true;
				DrvPackage_SelectedIndexChanged(null, null);
				if (JobScheduleFinish > 0)
				{
					if (ProgressStateUI.Value != ProgressStateUI.Maximum)
					{
						ProgressStateUI.Value = 0;
						ProgressStateUI.Maximum = 100;
					}
					string cimformtext = "備份 (還原) 檔案作業已成功完成!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "Backup (Restore) file operation completed successfully!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					ProgressStateUI.Value = 0;
					ProgressStateUI.Maximum = 100;
					string cimformtext = "沒有執行任何備份 (還原) 檔案作業!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "No backup (Restore) file job started!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				DPIHandle = false;
			}
		}
		/// <summary>
		/// Restore over the JobBackupList snapshot. It uses the same path mapping as
		/// RestoreScheduleTimer, without row colouring, and clears the snapshot when it finishes.
		/// </summary>
		private void SubRestoreScheduleTimer(Object myObject, EventArgs myEventArgs)
		{
			if (ScheduleIndex < JobBackupList.Items.Count)
			{
				if (JobCopySchedule == true)
				{

					string GetDriveLetter = string.Empty;
					try
					{
						GetDriveLetter = (Path.GetPathRoot(JobBackupList.Items[ScheduleIndex].ToString()));
					}
					catch { }
					if (GetDriveLetter != string.Empty)
					{
						GetDriveLetter = GetDriveLetter.Replace(@":\", string.Empty);
					}
					string FormPath = JobBackupList.Items[ScheduleIndex].ToString();

					string ID_Dir = FormPath.Replace(Path.GetPathRoot(FormPath), BackupDirBox.Text + "\\" + GetDriveLetter + "\\");

					if (FormPath.Length > 3)
					{
						if (Directory.Exists(ID_Dir) == true)
						{

							if (CancelAll == false)
							{
								this.JobCopySchedule = false;
								GetScheduleFileList(ID_Dir);


								if (CreatedFolderBox.Text != string.Empty)
								{
									string webscantex = "作業 " + ScheduleIndex.ToString();
									if (ProcessJob_UI == true)
									{
										webscantex = "Job " + ScheduleIndex.ToString();
									}
									using (ProcessCopy processCopy = new ProcessCopy(this, ID_Dir, FormPath, BackupDirBox.Text + "\\" + GetDriveLetter, webscantex, false, SkippedFileCheck.Checked, ScheduleIndex, ProcessJob_UI, EnabledAllRun))
									{
										processCopy.ShowDialog();
									}
								}
								else
								{
									this.JobCopySchedule = true;
									ScheduleIndex++;
								}
							}
							else
							{
								this.JobCopySchedule = true;
								ScheduleIndex = JobBackupList.Items.Count + 1;
							}
						}
						else
						{
							ScheduleIndex++;
						}
					}
					else
					{
						ScheduleIndex++;
					}
				}
			}
			else
			{

				SubRestoreModeScheduleClock.Stop();
				JobBackupList.Items.Clear();
				this.DrvPackage.Enabled = TargetFolder.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = BackupDirBox.Enabled = SkippedFileCheck.Enabled = true;
				DrvPackage_SelectedIndexChanged(null, null);
				if (JobScheduleFinish > 0)
				{
					if (ProgressStateUI.Value != ProgressStateUI.Maximum)
					{
						ProgressStateUI.Value = 0;
						ProgressStateUI.Maximum = 100;
					}
					string cimformtext = "備份 (還原) 檔案作業已成功完成!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "Backup (Restore) file operation completed successfully!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					ProgressStateUI.Value = 0;
					ProgressStateUI.Maximum = 100;
					string cimformtext = "沒有執行任何備份 (還原) 檔案作業!";
					if (ProcessJob_UI == true)
					{
						cimformtext = "No backup (Restore) file job started!";
					}
					MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				DPIHandle = false;
			}
		}
        /// <summary>
        /// A missing backup folder is created first, so a saved path that no longer exists can
        /// still receive a backup. A run starts only when the list has items and the folder now
        /// exists. The reset flags and counters are required because CompleteReturn and the timer
        /// read them.
        /// </summary>
        private void RunScheduleCopy_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(BackupDirBox.Text) == false)
            {
                CreateFolderCode(BackupDirBox.Text);
            }
            if (DrvPackage.Items.Count > 0 && Directory.Exists(BackupDirBox.Text) == true)
			{
				CancelAll = false;
				EnabledAllRun = false;
				ProgressStateUI.Value = 0;
				ProgressStateUI.Maximum = DrvPackage.Items.Count;
				JobScheduleFinish = 0;

				DPIHandle = true;
				ScheduleIndex = 0;
				this.JobCopySchedule = true;
				// Every editing and run control is disabled for the whole run. Only the timer's
				// finish branch turns them back on.
				TargetFolder.Enabled = BackCopy.Enabled = DrvPackage.Enabled = SkippedFileCheck.Enabled = BackupDirBox.Enabled = CleanListBtn.Enabled = CleanUpBtn.Enabled = RunCopy.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = false;

				BackupModeScheduleClock.Start();
			}
        }
		/// <summary>
		/// Creates CopyPath one level at a time. "E:\Bak\Sub" is split into drive "E" and the
		/// segments "Bak" and "Sub", then "E:\Bak" and "E:\Bak\Sub" are created when missing. Drive
		/// types outside the listed ones, such as CD-ROM, are left alone. A path without ":\",
		/// including an empty one, yields no segments, and nothing is created.
		/// </summary>
		public void CreateFolderCode(string CopyPath)
		{
			string Dest_TO = CopyPath;

			ComboBox ListOfFolder = new ComboBox();
			string GetDriveLetter = string.Empty;

			try
			{
				// Replacing ":\" with "*" and splitting on "*" separates the drive letter from the
				// rest. This relies on "*" not being a valid path character.
				String[] GetRoot = Dest_TO.Replace(":\\", "*").Split('*');
				if (GetRoot != null)
				{
					if(GetRoot.Length > 0)
                    {
						GetDriveLetter = GetRoot[0];
						String[] SubFolder = GetRoot[1].Split('\\');
						if (SubFolder != null)
						{
							if(SubFolder.Length > 0)
							{
								for (int i = 0; i < SubFolder.Length; i++)
								{
									ListOfFolder.Items.Add(SubFolder[i]);
								}
							}
						}
					}
				}
			}
			catch { }

			if (ListOfFolder.Items.Count > 0)
			{
				ProgressStateUI.Maximum = ProgressStateUI.Maximum + ListOfFolder.Items.Count;
				try
				{

					DriveInfo NewDrive = new DriveInfo(GetDriveLetter + @":\");
					if (NewDrive.DriveType == DriveType.Removable || NewDrive.DriveType == DriveType.Fixed || NewDrive.DriveType == DriveType.Network || NewDrive.DriveType == DriveType.Ram || NewDrive.DriveType == DriveType.Unknown)
					{
						string ForPath = string.Empty;
						for (int i = 0; i < ListOfFolder.Items.Count; i++)
						{

							if (ForPath == string.Empty)
							{
								ForPath = ListOfFolder.Items[i].ToString();
							}
							else
							{
								ForPath = ForPath + "\\" + ListOfFolder.Items[i].ToString();
							}
							if (!Directory.Exists(GetDriveLetter + @":\" + ForPath))
							{
								try
								{
									Directory.CreateDirectory(GetDriveLetter + @":\" + ForPath);
								}
								catch { }
							}

						}
					}
				}
				catch { }
			}
		}
		/// <summary>
		/// Unlike backup, restore does not create the backup folder: nothing can be restored from a
		/// folder that does not exist.
		/// </summary>
		private void RestoreScheduleCopy_Click(object sender, EventArgs e)
		{
			if (DrvPackage.Items.Count > 0 && Directory.Exists(BackupDirBox.Text) == true)
			{
				CancelAll = false;
				EnabledAllRun = false;
				ProgressStateUI.Value = 0;
				ProgressStateUI.Maximum = DrvPackage.Items.Count;
				JobScheduleFinish = 0;

				DPIHandle = true;
				ScheduleIndex = 0;
				this.JobCopySchedule = true;
				TargetFolder.Enabled = BackCopy.Enabled = DrvPackage.Enabled = SkippedFileCheck.Enabled = BackupDirBox.Enabled = CleanListBtn.Enabled = CleanUpBtn.Enabled = RunCopy.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = false;

				RestoreModeScheduleClock.Start();
			}
		}
		/// <summary>
		/// Deletes the saved list file and rebuilds an empty list. ReadHistory(false) also
		/// refreshes the buttons, which disables Start, Restore and Clean List for the empty list.
		/// Everything runs on the UI thread, including the half-second pause before controls come
		/// back.
		/// </summary>
		private void CleanListBtn_Click(object sender, EventArgs e)
		{
			this.DPIHandle = true;
			DrvPackage.Enabled = SkippedFileCheck.Enabled = BackupDirBox.Enabled = CleanUpBtn.Enabled = CleanListBtn.Enabled = AddListBtn.Enabled = OpenIntoAdd.Enabled = CloseBtn.Enabled = ListBox.Enabled = TargetFolder.Enabled = BackCopy.Enabled = RunCopy.Enabled = false;

			try
			{
				File.Delete(Application.StartupPath + "\\" + "SaveBin\\" + "MyFolderList.txt");
			}
			catch { }
			ReadHistory(false);
			System.Threading.Thread.Sleep(500);
			this.DrvPackage.Enabled = TargetFolder.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = BackupDirBox.Enabled = SkippedFileCheck.Enabled = true;
			SetTargetState();
			DPIHandle = false;

		}
		/// <summary>
		/// Button state depends on the item count, not on the selection. Other methods call this
		/// with null arguments as a general refresh.
		/// </summary>
		private void DrvPackage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (DrvPackage.Items.Count > 0)
			{
				RunCopy.Enabled = BackCopy.Enabled = true;
			}
			else
			{
				RunCopy.Enabled = BackCopy.Enabled = false;
			}

			CleanListBtn.Enabled = (DrvPackage.Items.Count > 0) ? true : false;
			SetTargetState();
		}

		/// <summary>
		/// Deletes everything under the backup folder after a Yes/No confirmation, then recreates
		/// the folder empty so the saved path stays valid. Nothing happens when the folder is
		/// missing or IsDirectoryEmpty reports it empty.
		/// </summary>
		private void CleanUpBtn_Click(object sender, EventArgs e)
		{
			SetTargetState();
			if (BackupDirBox.Text != string.Empty)
			{
				if (Directory.Exists(BackupDirBox.Text))
				{
					if (!IsDirectoryEmpty(BackupDirBox.Text))
					{

						string cimformtext = "您確定要清除所有備份檔案嗎?";
						this.DPIHandle = true;
						DrvPackage.Enabled = SkippedFileCheck.Enabled = BackupDirBox.Enabled = CleanUpBtn.Enabled = CleanListBtn.Enabled = AddListBtn.Enabled = OpenIntoAdd.Enabled = CloseBtn.Enabled = ListBox.Enabled = TargetFolder.Enabled = BackCopy.Enabled = RunCopy.Enabled = false;
						if (ProcessJob_UI == true)
						{
							cimformtext = "Are you sure you want to clear all backup files?";
						}
						if (MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							DelRootProgram(BackupDirBox.Text);
							if (!Directory.Exists(BackupDirBox.Text))
							{
								try
								{
									Directory.CreateDirectory(BackupDirBox.Text);
								}
								catch { }
							}
						}
						this.DrvPackage.Enabled = TargetFolder.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = BackupDirBox.Enabled = SkippedFileCheck.Enabled = true;

						DrvPackage_SelectedIndexChanged(null, null);
						DPIHandle = false;

					}
				}
			}
		}
		private void CloseBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Flips the info panel and stores the choice as a DWord 0 or 1. This is the format
		/// ConfigShowInfoRoll reads back at the next start.
		/// </summary>
		private void ShowInfoRoll_Click(object sender, EventArgs e)
        {
			RollShowInformation = !RollShowInformation;
			if (RollShowInformation == true)
            {
				if (ProcessJob_UI == true)
				{
					ShowInfoRoll.Text = "Hide Info";
				}
				else
				{
					ShowInfoRoll.Text = "隱藏資訊";
				}
				Size Clamp;
				this.MaximumSize = Clamp = new Size(920, 486);
				this.MinimumSize = Clamp;
				this.Size = Clamp;
				try
				{
					Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("ShowInfoRoll", Convert.ToInt32(1), RegistryValueKind.DWord);
				}
				catch { }
			}
            else
            {
				if (ProcessJob_UI == true)
				{
					ShowInfoRoll.Text = "Show Info";
				}
				else
				{
					ShowInfoRoll.Text = "顯示資訊";
				}
				Size Clamp;
				this.MaximumSize = Clamp = new Size(436, 486);
				this.MinimumSize = Clamp;
				this.Size = Clamp;
				try
				{
					Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("ShowInfoRoll", Convert.ToInt32(0), RegistryValueKind.DWord);
				}
				catch { }
			}
		}
		/// <summary>
		/// Returns false when the folder has any subfolder, or any file other than a lone
		/// desktop.ini. A folder that cannot be read throws inside the listing calls and is
		/// reported as empty.
		/// </summary>
		public bool IsDirectoryEmpty(string path)
		{
			String[] GetDirectories = null;
			try
			{
				GetDirectories = Directory.GetDirectories(path, "*", SearchOption.TopDirectoryOnly);
			}
			catch { }
			try
			{
				if (GetDirectories != null)
				{
					if (GetDirectories.Length > 0)
					{
						return false;
					}
				}
			}
			catch { }
			String[] GetFiles = null;
			try
			{
				GetFiles = Directory.GetFiles(path, "*.*", SearchOption.TopDirectoryOnly);
			}
			catch { }
			try
			{
				if (GetFiles != null)
				{
					if (GetFiles.Length > 0)
					{
						if (Path.GetFileName(GetFiles[0]).ToLower().ToString() == "desktop.ini" && GetFiles.Length == 1)
						{
							return true;
						}
						return false;
					}
				}
			}
			catch { }
			return true;
		}
		/// <summary>
		/// Tries a recursive Directory.Delete first. If that throws or leaves the folder in place,
		/// it falls back to "rd /q /s" and waits at most six seconds for it.
		/// </summary>
		public void DelRootProgram(string delPath)
		{
			bool ForDelDirectory = false;
			if (Directory.Exists(delPath))
			{
				try
				{
					Directory.Delete(delPath, true);
				}
				catch
				{
					ForDelDirectory = true;
				}
			}
			if (ForDelDirectory == true || Directory.Exists(delPath))
			{
				try
				{
					Process DelProcess = new Process();
					DelProcess.StartInfo.UseShellExecute = false;
					DelProcess.StartInfo.CreateNoWindow = true;
					DelProcess.StartInfo.RedirectStandardOutput = true;
					DelProcess.StartInfo.RedirectStandardError = true;
					DelProcess.StartInfo.FileName = @"C:\Windows\System32\cmd.exe";
					DelProcess.StartInfo.Arguments = "/c rd " + @"/q" + " " + @"/s" + " " + "\"" + delPath + "\"";
					DelProcess.Start();
					DelProcess.WaitForExit(6000);
					DelProcess.Close();
				}
				catch { }
			}
		}

        /// <summary>
        /// Stored as a DWord 0 or 1, the format ConfigSkippedFileCheck reads at the next start.
        /// </summary>
        private void SkippedFileCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (SkippedFileCheck.Checked == true)
			{
				try
				{
					Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("SkippedFileCheck", Convert.ToInt32(1), RegistryValueKind.DWord);
				}
				catch { }
			}
			else
			{
				try
				{
					Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MyFolder-Ma").SetValue("SkippedFileCheck", Convert.ToInt32(0), RegistryValueKind.DWord);
				}
				catch { }
			}
		}
		/// <summary>
		/// Same parsing as ConfigShowInfoRoll: only the value 1 gives true, and a missing or
		/// unparseable value gives false.
		/// </summary>
		public bool ConfigSkippedFileCheck()
		{
			try
			{
				String GetConfig = string.Empty;
				var LMachine = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MyFolder-Ma");
				if (LMachine != null)
				{

					try
					{
						GetConfig = (Convert.ToString(LMachine.GetValue("SkippedFileCheck")));
					}
					catch { }
				}
				if (GetConfig != string.Empty)
				{
					int OpenShowCheck = 0;
					try
					{
						OpenShowCheck = Convert.ToInt32(GetConfig);

					}
					catch { }

					if (OpenShowCheck == 1)
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			catch { }
			return false;
		}
		#endregion form

		#region right click menu
		/// <summary>
		/// Shows a context menu only for a right click inside the focused row's bounds. Delete is
		/// always offered. Open needs exactly one selected row whose folder exists. Backup, Restore
		/// and Disable need several rows or a single non-gray one, and Enable needs several rows or
		/// a single gray one. If nothing is selected, SelectedItems[0] throws and no menu appears.
		/// </summary>
		private void DrvPackage_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{

				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					if (this.DrvPackage.FocusedItem != null)
					{
						if (this.DrvPackage.FocusedItem.Bounds.Contains(e.Location))
						{
							ContextMenu m = new ContextMenu();
							if (DrvPackage.SelectedItems.Count == 1)
							{
								if (Directory.Exists(DrvPackage.SelectedItems[0].Text) == true)
								{
									MenuItem item1 = new MenuItem(OpenTextMenuItem);
									// The lambdas pass on the outer sender and MouseEventArgs
									// because the action methods take MouseEventArgs, which the
									// menu's Click event does not supply.
									item1.Click += (sender2, e2) => this.OpenCopyAction(sender, e);
									m.MenuItems.Add(item1);
								}
							}
							if (DrvPackage.SelectedItems.Count > 1 || DrvPackage.SelectedItems[0].ForeColor != Color.Gray)
							{
								MenuItem item2 = new MenuItem(BackupTextMenuItem);
								item2.Click += (sender2, e2) => this.BackupCopyAction(sender, e);
								m.MenuItems.Add(item2);
							}
							if (DrvPackage.SelectedItems.Count > 1 || DrvPackage.SelectedItems[0].ForeColor != Color.Gray)
							{
								MenuItem item3 = new MenuItem(RestoreTextMenuItem);
								item3.Click += (sender2, e2) => this.RestoreCopyAction(sender, e);
								m.MenuItems.Add(item3);
							}
							MenuItem item4 = new MenuItem(CleanMenu);
							item4.Click += (sender2, e2) => this.CleanAction(sender, e);
							m.MenuItems.Add(item4);


							if (DrvPackage.SelectedItems.Count > 1 || DrvPackage.SelectedItems[0].ForeColor == Color.Gray)
							{
								MenuItem item5 = new MenuItem(EnabledCopyMenu);
								item5.Click += (sender2, e2) => this.EnabledCopyAction(sender, e);
								m.MenuItems.Add(item5);
							}
							if (DrvPackage.SelectedItems.Count > 1 || DrvPackage.SelectedItems[0].ForeColor != Color.Gray)
							{
								MenuItem item6 = new MenuItem(DisabledMenuItem);
								item6.Click += (sender2, e2) => this.DisabledCopyAction(sender, e);
								m.MenuItems.Add(item6);
							}

							m.Show(this.DrvPackage, new System.Drawing.Point(e.X, e.Y));
						}
					}
				}
			}
			catch { }
		}
		/// <summary>
		/// Snapshots the selected non-gray paths and restores only those through
		/// SubRestoreModeScheduleClock. The progress maximum is the snapshot size.
		/// </summary>
		private void RestoreCopyAction(Object sender, MouseEventArgs e)
		{
			JobBackupList.Items.Clear();
			if (DrvPackage.SelectedItems.Count > 0)
			{
				for (int i = 0; i < DrvPackage.SelectedItems.Count; i++)
                {
					if (DrvPackage.SelectedItems[i].ForeColor != Color.Gray)
                    {
						JobBackupList.Items.Add(DrvPackage.SelectedItems[i].Text);
					}
                }
			}
			if (JobBackupList.Items.Count > 0 && Directory.Exists(BackupDirBox.Text) == true)
			{
				CancelAll = false;
				EnabledAllRun = false;
				ProgressStateUI.Value = 0;
				ProgressStateUI.Maximum = JobBackupList.Items.Count;
				JobScheduleFinish = 0;

				DPIHandle = true;
				ScheduleIndex = 0;
				this.JobCopySchedule = true;
				TargetFolder.Enabled = BackCopy.Enabled = DrvPackage.Enabled = SkippedFileCheck.Enabled = BackupDirBox.Enabled = CleanListBtn.Enabled = CleanUpBtn.Enabled = RunCopy.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = false;

				SubRestoreModeScheduleClock.Start();
			}
		}
		/// <summary>
		/// Same as RestoreCopyAction but for backup. It first creates the backup folder when
		/// missing, as RunScheduleCopy_Click does.
		/// </summary>
		private void BackupCopyAction(Object sender, MouseEventArgs e)
		{
			JobBackupList.Items.Clear();
            if (Directory.Exists(BackupDirBox.Text) == false)
            {
                CreateFolderCode(BackupDirBox.Text);
            }
            if (DrvPackage.SelectedItems.Count > 0)
			{
				for (int i = 0; i < DrvPackage.SelectedItems.Count; i++)
				{
					if (DrvPackage.SelectedItems[i].ForeColor != Color.Gray)
					{
						JobBackupList.Items.Add(DrvPackage.SelectedItems[i].Text);
					}
				}
			}
			if (JobBackupList.Items.Count > 0 && Directory.Exists(BackupDirBox.Text) == true)
			{
				CancelAll = false;
				EnabledAllRun = false;
				ProgressStateUI.Value = 0;
				ProgressStateUI.Maximum = JobBackupList.Items.Count;
				JobScheduleFinish = 0;

				DPIHandle = true;
				ScheduleIndex = 0;
				this.JobCopySchedule = true;
				TargetFolder.Enabled = BackCopy.Enabled = DrvPackage.Enabled = SkippedFileCheck.Enabled = BackupDirBox.Enabled = CleanListBtn.Enabled = CleanUpBtn.Enabled = RunCopy.Enabled = ListBox.Enabled = CloseBtn.Enabled = OpenIntoAdd.Enabled = AddListBtn.Enabled = false;

				SubBackupModeScheduleClock.Start();
			}
		}
		/// <summary>
		/// Opens the first selected folder in Explorer, and only if it still exists.
		/// </summary>
		private void OpenCopyAction(Object sender, MouseEventArgs e)
		{
			string GetPath = string.Empty;
			try
			{
				GetPath = DrvPackage.SelectedItems[0].Text;
			}
			catch { }

			try
			{
				if (GetPath != string.Empty)
				{
					try
					{
						if (Directory.Exists(GetPath))
						{
							try
							{
								Process.Start("Explorer.exe", "/e, " + GetPath);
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
		/// The selection is copied into an ArrayList before removal, because removing rows changes
		/// the live SelectedItems collection that would otherwise be enumerated. Begin/EndUpdate
		/// hold off repainting during the removals.
		/// </summary>
		private void CleanAction(Object sender, MouseEventArgs e)
		{
			if (DrvPackage.SelectedItems.Count > 0)
			{
				try
				{

					DrvPackage.BeginUpdate();
					foreach (ListViewItem item in new ArrayList(DrvPackage.SelectedItems))
					{
						DrvPackage.Items.Remove(item);
					}
					DrvPackage.EndUpdate();
				}
				catch { }
			}
			DrvPackage_SelectedIndexChanged(null, null);
		}
		/// <summary>
		/// WindowText is not Gray, so the schedulers start these rows again and HistorySaver writes
		/// them without the "*" marker.
		/// </summary>
		private void EnabledCopyAction(Object sender, MouseEventArgs e)
		{
			if (DrvPackage.SelectedItems.Count > 0)
			{
				try
				{
					DrvPackage.BeginUpdate();
					foreach (ListViewItem item in new ArrayList(DrvPackage.SelectedItems))
					{
						item.ForeColor = SystemColors.WindowText;
					}
					DrvPackage.EndUpdate();
				}
				catch { }
			}
			DrvPackage_SelectedIndexChanged(null, null);
		}
		/// <summary>
		/// Gray is the disabled marker everywhere: the schedulers skip these rows, the snapshots
		/// leave them out, and HistorySaver prefixes them with "*".
		/// </summary>
		private void DisabledCopyAction(Object sender, MouseEventArgs e)
		{
			if (DrvPackage.SelectedItems.Count > 0)
			{
				try
				{
					DrvPackage.BeginUpdate();
					foreach (ListViewItem item in new ArrayList(DrvPackage.SelectedItems))
					{
						item.ForeColor = Color.Gray;
					}
					DrvPackage.EndUpdate();
				}
				catch { }
			}
			DrvPackage_SelectedIndexChanged(null, null);
		}
		#endregion right click menu
	}
}
