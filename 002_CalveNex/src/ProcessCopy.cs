using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// The copy dialog of one Simple File Backup Tool job (ANDraw). It copies every file and folder
    /// below the source, shows the progress, and reports the job back to ANDraw.CompleteReturn when
    /// it closes: true when it ran to the end, false when it was canceled. The job runs in slices
    /// on a timer on the UI thread, so the dialog stays responsive.
    /// </summary>
    public partial class ProcessCopy : Form
    {
        private ANDraw anDraw;
        private string SourcePath;
        private string TargetPath;
        private string BackupRoot;
        private string JobName;
        private bool BackupMode;
        private bool AlwaysOverwrite;
        private bool ProcessJob_UI;
        private bool KeepRun;

        private string DestRoot = string.Empty;
        private List<string> FileList = null;
        private List<string> FolderList = new List<string>();
        private int FileIndex;
        private int CopiedCount;
        private int SkippedCount;
        private int FailedCount;
        private bool StopJob;
        private bool JobDone;
        private bool JobResult;
        private StringBuilder SyncInfo = new StringBuilder();

        /// <summary>
        /// Backup (BackupMode true): SourcePath is the listed folder and TargetPath the folder named
        /// after its drive under the backup location, so "D:\Data" goes to "E:\Bak\D\Data". Restore:
        /// SourcePath is the folder inside the backup, TargetPath the original folder and
        /// BackupRoot the drive-named folder of the backup, so "E:\Bak\D\Data" goes back to
        /// "D:\Data". AlwaysOverwrite (backup only) copies files the target already holds unchanged
        /// as well. KeepRun set skips failed files without asking; it is carried over from the
        /// earlier jobs of the same run. Index, the job's place in ANDraw's list, is already part of
        /// JobText ("Job 3"), which is all the dialog shows of it.
        /// </summary>
        public ProcessCopy(ANDraw AnDraw, string Source, string Target, string BackupLocation, string JobText, bool Backup, bool SkippedFileCheck, int Index, bool EnglishUI, bool AllJobKeepRun)
        {
            this.InitializeComponent();
            this.anDraw = AnDraw;
            this.SourcePath = Source;
            this.TargetPath = Target;
            this.BackupRoot = BackupLocation;
            this.JobName = JobText;
            this.BackupMode = Backup;
            this.AlwaysOverwrite = SkippedFileCheck;
            this.ProcessJob_UI = EnglishUI;
            this.KeepRun = AllJobKeepRun;

            SetCalveNexUI();

            // Set before the handler is attached, so a carried-over choice is not reported back
            // to ANDraw again.
            KeepRunCheck.Checked = KeepRun;
            KeepRunCheck.Enabled = !KeepRun;
            KeepRunCheck.CheckedChanged += new EventHandler(this.KeepRunCheck_CheckedChanged);

            this.FormClosing += new FormClosingEventHandler(this.FormClosingEvent);
            this.FormClosed += new FormClosedEventHandler(this.FormClosedEvent);
            this.CopyClock.Tick += new EventHandler(this.CopyScheduleTimer);
            this.Shown += new EventHandler(this.ProcessCopy_Shown);
        }

        private void SetCalveNexUI()
        {
            if (ProcessJob_UI == true)
            {
                this.Text = JobName + (BackupMode ? " - Backing up..." : " - Restoring...");
                CopyInfoLb.Text = "Preparing file list...";
                KeepRunCheck.Text = "Skip files that fail to copy (all jobs)";
                CancelBtn.Text = "Cancel";
                CancelAllBtn.Text = "Cancel All";
            }
            else
            {
                this.Text = JobName + (BackupMode ? " - 正在備份..." : " - 正在還原...");
            }
        }

        private void ProcessCopy_Shown(object sender, EventArgs e)
        {
            CopyClock.Start();
        }

        /// <summary>
        /// The first tick lists the source and creates the folders; every later tick copies files
        /// for about 100 ms. The clock is stopped during a tick, so a prompt shown by a failed copy
        /// does not let the next tick run underneath it.
        /// </summary>
        private void CopyScheduleTimer(object myObject, EventArgs myEventArgs)
        {
            CopyClock.Stop();
            if (FileList == null)
            {
                LoadFileList();
                ProgressStateUI.Value = 0;
                ProgressStateUI.Maximum = Math.Max(FileList.Count, 1);
            }
            DateTime SliceStart = DateTime.Now;
            while (StopJob == false && FileIndex < FileList.Count && (DateTime.Now - SliceStart).TotalMilliseconds < 100)
            {
                CopyFileJob(FileList[FileIndex]);
                FileIndex++;
            }
            try
            {
                ProgressStateUI.Value = FileIndex;
            }
            catch { }
            CountLb.Text = FileIndex.ToString() + " / " + FileList.Count.ToString();

            if (StopJob == true)
            {
                FinishJob(false);
                return;
            }
            if (FileIndex >= FileList.Count)
            {
                FinishJob(true);
                return;
            }
            CopyClock.Start();
        }

        private void LoadFileList()
        {
            FileList = new List<string>();
            if (BackupMode == true)
            {
                DestRoot = TargetPath + "\\" + SourcePath.Substring(Path.GetPathRoot(SourcePath).Length);
            }
            else
            {
                DestRoot = Path.GetPathRoot(TargetPath) + SourcePath.Substring(BackupRoot.Length).TrimStart('\\');
            }

            if (ProcessJob_UI == true)
            {
                AddSyncInfo(JobName + ": " + (BackupMode ? "Backup " : "Restore ") + "\"" + SourcePath + "\" -> \"" + DestRoot + "\"");
            }
            else
            {
                AddSyncInfo(JobName + ": " + (BackupMode ? "備份 " : "還原 ") + "\"" + SourcePath + "\" -> \"" + DestRoot + "\"");
            }

            ListFolder(SourcePath, string.Empty);

            // Folders are made first, so empty ones are copied too.
            for (int i = 0; i < FolderList.Count; i++)
            {
                if (!Directory.Exists(DestRoot + FolderList[i]))
                {
                    try
                    {
                        Directory.CreateDirectory(DestRoot + FolderList[i]);
                    }
                    catch (Exception ex)
                    {
                        FailedCount++;
                        AddSyncInfo((ProcessJob_UI ? "Failed: " : "失敗: ") + DestRoot + FolderList[i] + " (" + ex.Message + ")");
                    }
                }
            }
        }

        /// <summary>
        /// Collects paths relative to the source, each starting with a backslash ("" is the source
        /// itself). A folder that cannot be read is logged as failed and left out.
        /// </summary>
        private void ListFolder(string FullPath, string RelPath)
        {
            FolderList.Add(RelPath);
            try
            {
                foreach (string GetFile in Directory.GetFiles(FullPath))
                {
                    FileList.Add(RelPath + "\\" + Path.GetFileName(GetFile));
                }
                foreach (string GetFolder in Directory.GetDirectories(FullPath))
                {
                    ListFolder(GetFolder, RelPath + "\\" + Path.GetFileName(GetFolder));
                }
            }
            catch (Exception ex)
            {
                FailedCount++;
                AddSyncInfo((ProcessJob_UI ? "Failed: " : "失敗: ") + FullPath + " (" + ex.Message + ")");
            }
        }

        /// <summary>
        /// A file the target already holds with the same size and time is skipped, unless a backup
        /// runs with AlwaysOverwrite. A failed copy asks whether to go on, unless KeepRun is set;
        /// No stops the job.
        /// </summary>
        private void CopyFileJob(string RelPath)
        {
            string FromFile = SourcePath + RelPath;
            string ToFile = DestRoot + RelPath;
            CopyInfoLb.Text = FromFile;
            try
            {
                FileInfo FromInfo = new FileInfo(FromFile);
                FileInfo ToInfo = new FileInfo(ToFile);
                if (ToInfo.Exists && !(BackupMode && AlwaysOverwrite) && ToInfo.Length == FromInfo.Length && ToInfo.LastWriteTimeUtc == FromInfo.LastWriteTimeUtc)
                {
                    SkippedCount++;
                    return;
                }
                if (!Directory.Exists(Path.GetDirectoryName(ToFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(ToFile));
                }
                File.Copy(FromFile, ToFile, true);
                CopiedCount++;
            }
            catch (Exception ex)
            {
                FailedCount++;
                AddSyncInfo((ProcessJob_UI ? "Failed: " : "失敗: ") + FromFile + " (" + ex.Message + ")");
                if (KeepRun == false)
                {
                    string cimformtext = "無法複製檔案:\r\n" + FromFile + "\r\n\r\n" + ex.Message + "\r\n\r\n要略過此檔案並繼續嗎?";
                    if (ProcessJob_UI == true)
                    {
                        cimformtext = "Unable to copy the file:\r\n" + FromFile + "\r\n\r\n" + ex.Message + "\r\n\r\nSkip this file and continue?";
                    }
                    if (MessageBox.Show(cimformtext, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        StopJob = true;
                    }
                }
            }
        }

        private void AddSyncInfo(string Info)
        {
            SyncInfo.Append("[" + DateTime.Now.ToString("HH:mm:ss") + "] " + Info + "\r\n");
        }

        private void FinishJob(bool KeepRunResult)
        {
            CopyClock.Stop();
            string Result = string.Empty;
            if (ProcessJob_UI == true)
            {
                Result = JobName + ": " + CopiedCount.ToString() + " copied, " + SkippedCount.ToString() + " skipped, " + FailedCount.ToString() + " failed" + (KeepRunResult ? "." : ", canceled.");
            }
            else
            {
                Result = JobName + ": 已複製 " + CopiedCount.ToString() + " 個, 略過 " + SkippedCount.ToString() + " 個, 失敗 " + FailedCount.ToString() + " 個" + (KeepRunResult ? "。" : ", 已取消。");
            }
            AddSyncInfo(Result);
            JobResult = KeepRunResult;
            JobDone = true;
            this.Close();
        }

        /// <summary>
        /// Closing the window while the job runs counts as Cancel: the job stops at the next tick,
        /// which closes the window.
        /// </summary>
        private void FormClosingEvent(object sender, FormClosingEventArgs e)
        {
            if (JobDone == false)
            {
                e.Cancel = true;
                CancelJob();
            }
        }

        /// <summary>
        /// Reported after the window has closed, because CompleteReturn reopens ANDraw's gate for
        /// the next job.
        /// </summary>
        private void FormClosedEvent(object sender, FormClosedEventArgs e)
        {
            anDraw.CompleteReturn(JobResult, SyncInfo.ToString());
        }

        private void CancelJob()
        {
            StopJob = true;
            CancelBtn.Enabled = false;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            CancelJob();
        }

        private void CancelAllBtn_Click(object sender, EventArgs e)
        {
            anDraw.CancelAllPendingJob();
            CancelAllBtn.Enabled = false;
            CancelJob();
        }

        /// <summary>
        /// ANDraw keeps the choice for the rest of the run, and cannot take it back, so the box is
        /// locked once checked.
        /// </summary>
        private void KeepRunCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (KeepRunCheck.Checked == true)
            {
                KeepRun = true;
                anDraw.SetAllJobKeepRun();
                KeepRunCheck.Enabled = false;
            }
        }
    }
}
