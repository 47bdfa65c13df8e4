using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// AMD Symbol Tool: keeps the driver file sets under Download in the startup folder, the folders
    /// that SetupControl's driver patcher (DevCopyFolder, DevCopyFolder2) copies over a package's
    /// driver files. Import copies the files of a chosen folder into a new set; Delete removes a set.
    /// Opened from SetupControl (ReLoad set), it hands back through ReLoadSym, which rescans them.
    /// </summary>
    public partial class SymbolTool : Form
    {
        private SetupControl setupControl;
        private bool ReLoad;
        private string DownloadPath = Application.StartupPath + "\\Download";

        public SymbolTool(SetupControl setup, bool ReLoadMode)
        {
            InitializeComponent();
            this.setupControl = setup;
            this.ReLoad = ReLoadMode;
            this.FormClosing += new FormClosingEventHandler(EasyGoClosing);
            SetLang();
            SymbolListReload();
        }

        /// <summary>
        /// No language is passed in, so the stored UILanguage decides, as on the main window.
        /// </summary>
        private void SetLang()
        {
            string value = string.Empty;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalveNex");
                if (key != null)
                {
                    value = Convert.ToString(key.GetValue("UILanguage"));
                }
            }
            catch { }
            if (value == "CHT")
            {
                Text = "AMD Symbol 工具";
                SymLb.Text = "驅動程式檔案組 (Download)";
                NameLb.Text = "名稱";
                ImportBtn.Text = "匯入資料夾";
                DeleteBtn.Text = "刪除";
                CloseBtn.Text = "結束";
            }
        }

        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            if (ReLoad && setupControl != null)
            {
                setupControl.ReLoadSym();
            }
        }

        private void SymbolListReload()
        {
            SymbolList.Items.Clear();
            try
            {
                string[] dirs = Directory.GetDirectories(DownloadPath);
                for (int i = 0; i < dirs.Length; i++)
                {
                    SymbolList.Items.Add(Path.GetFileName(dirs[i]));
                }
            }
            catch { }
            if (SymbolList.Items.Count > 0)
            {
                SymbolList.SelectedIndex = 0;
            }
            DeleteBtn.Enabled = SymbolList.Items.Count > 0;
        }

        /// <summary>
        /// Copies the files (not subfolders) of the chosen folder into Download\name, the name
        /// typed or else the source folder's name. An existing set of that name is added to.
        /// </summary>
        private void ImportSymbolSet(string SourceDir, string SetName)
        {
            if (SetName.Trim() == string.Empty)
            {
                SetName = Path.GetFileName(SourceDir.TrimEnd('\\', '/'));
            }
            string TargetDir = DownloadPath + "\\" + SetName.Trim();
            try
            {
                Directory.CreateDirectory(TargetDir);
                string[] files = Directory.GetFiles(SourceDir);
                for (int i = 0; i < files.Length; i++)
                {
                    File.Copy(files[i], TargetDir + "\\" + Path.GetFileName(files[i]), true);
                }
            }
            catch { }
            SymbolListReload();
            if (SymbolList.Items.Contains(SetName.Trim()))
            {
                SymbolList.SelectedItem = SetName.Trim();
            }
        }

        private void ImportBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            if (folderDialog.ShowDialog() == DialogResult.OK && folderDialog.SelectedPath != string.Empty)
            {
                ImportSymbolSet(folderDialog.SelectedPath, SymName.Text);
            }
        }

        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            if (SymbolList.SelectedIndex >= 0)
            {
                try
                {
                    Directory.Delete(DownloadPath + "\\" + SymbolList.SelectedItem.ToString(), true);
                }
                catch { }
            }
            SymbolListReload();
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
