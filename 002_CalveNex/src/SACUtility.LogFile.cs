/*
 * Saves the text of outputTextBox as a timestamped UTF-8 .SACUtilitylog file in the
 * SACUtilityappLog folder, after pruning older logs there. SaveSACUtilityLog calls
 * AutoCreateLogFolder, splits existing logs into this Mode's and all others, deletes from either
 * group once it exceeds 14, then writes under FilesLock. Every file error is swallowed silently.
 */
using System;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class SACUtility : Form
    {
        public void SaveSACUtilityLog(string Mode)
        {
            string SACUtilityLogName = "CalveNex-SACUtility-" + Mode + "-Log-";
            // Both combo boxes serve only as in-memory lists: the first holds this Mode's logs,
            // the second every other log.
            System.Windows.Forms.ComboBox deleteSACUtilityFileLogCheck = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.ComboBox deleteSACUtilitylogCheck = new System.Windows.Forms.ComboBox();
            AutoCreateLogFolder();
            if (System.IO.Directory.Exists(SACUtilityappLog))
            {
                try
                {
                    string[] SACUtilityLogInfo = System.IO.Directory.GetFiles(SACUtilityappLog, "*.SACUtilitylog", System.IO.SearchOption.TopDirectoryOnly);
                    try
                    {
                        if (SACUtilityLogInfo != null)
                        {
                            // With 14 or fewer logs in total, both lists stay empty and nothing is
                            // pruned.
                            if (SACUtilityLogInfo.Length > 14)
                            {
                                for (int i = 0; i < SACUtilityLogInfo.Length; i++)
                                {
                                    // Case-insensitive substring match, so a prefix contained in
                                    // another file name also claims that file.
                                    if (System.IO.Path.GetFileName(SACUtilityLogInfo[i].ToString()).ToLower().Contains(SACUtilityLogName.ToLower()))
                                    {
                                        deleteSACUtilityFileLogCheck.Items.Add(SACUtilityLogInfo[i].ToString());
                                    }
                                    else
                                    {
                                        deleteSACUtilitylogCheck.Items.Add(SACUtilityLogInfo[i].ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
                if (deleteSACUtilityFileLogCheck.Items.Count > 14)
                {
                    // i stays at Count - 1 while x runs 0 to i - 1, so all but the last entry in
                    // GetFiles order are deleted; with 16 matches, 15 go.
                    for (int i = deleteSACUtilityFileLogCheck.Items.Count - 1, x = 0; x < i; x++)
                    {
                        try
                        {
                            System.IO.File.Delete(deleteSACUtilityFileLogCheck.Items[x].ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                // Other logs are deleted entirely once they exceed 14, not trimmed.
                if (deleteSACUtilitylogCheck.Items.Count > 14)
                {
                    for (int i = 0; i < deleteSACUtilitylogCheck.Items.Count; i++)
                    {
                        try
                        {
                            System.IO.File.Delete(deleteSACUtilitylogCheck.Items[i].ToString());
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // One-second resolution, so two saves of one Mode within a second share a path.
            string date = System.DateTime.Now.ToString("MM-dd-yyyy-HH-mm-ss");
            string SACUtilityLogFilepath = SACUtilityappLog + "\\CalveNex-SACUtility-" + Mode + "-Log-" + date + ".SACUtilitylog";
            // OpenOrCreate does not truncate, so deleting first keeps a longer old file's tail
            // from surviving.
            if (System.IO.File.Exists(SACUtilityLogFilepath))
            {
                try
                {
                    System.IO.File.Delete(SACUtilityLogFilepath);
                }
                catch
                {
                }
            }
            try
            {
                // Serializes this write with other code locking FilesLock.
                lock (FilesLock)
                {
                    using (System.IO.StreamWriter txt = new System.IO.StreamWriter(new System.IO.FileStream(SACUtilityLogFilepath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite), System.Text.Encoding.UTF8))
                    {
                        txt.WriteLine(outputTextBox.Text);
                        txt.Flush();
                    }
                }
            }
            catch
            {
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
