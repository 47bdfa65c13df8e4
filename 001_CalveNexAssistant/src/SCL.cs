using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CalveNexAssistant
{
    /// <summary>
    /// Super Command Line startup: the user types the startup parameters for CalveNex (the ones the
    /// links of CalveNexAssistant name) and CalveNex is started with them.
    /// </summary>
    public partial class SCL : Form
    {
        private CalveNexAssistant calveNexAssistant;

        public SCL(CalveNexAssistant Owner, string LangCode)
        {
            InitializeComponent();
            calveNexAssistant = Owner;
            SetUILang(LangCode);
        }

        /// <summary>
        /// Same checks as the launch links: CalveNex must exist at SetCalveNexRoot and must not be
        /// running. The dialog closes only after a successful start.
        /// </summary>
        private void RunBtn_Click(object sender, EventArgs e)
        {
            if (File.Exists(calveNexAssistant.SetCalveNexRoot()))
            {
                bool ExecuteStatus = false;
                bool ExecuteCondition = true;

                try
                {
                    if (Process.GetProcessesByName("CalveNex").Length > 0)
                    {
                        ExecuteCondition = false;
                        MessageBox.Show("Please close the CalveNex application before running this application.", "CalveNex is running", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch { }

                if (ExecuteCondition)
                {
                    Process NewProcess = new Process();
                    NewProcess.StartInfo.UseShellExecute = false;
                    NewProcess.StartInfo.CreateNoWindow = true;
                    NewProcess.StartInfo.RedirectStandardOutput = true;
                    NewProcess.StartInfo.RedirectStandardError = true;
                    NewProcess.StartInfo.FileName = calveNexAssistant.SetCalveNexRoot();
                    NewProcess.StartInfo.Arguments = " " + CommandLineBox.Text.Trim();
                    try
                    {
                        NewProcess.Start();
                        ExecuteStatus = true;
                    }
                    catch
                    {
                        ExecuteStatus = false;
                    }
                }

                if (ExecuteStatus)
                {
                    this.Close();
                }
            }
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SCL_FormClosed(object sender, FormClosedEventArgs e)
        {
            calveNexAssistant.AMDEasyGoUI_Default();
        }

        public void SetUILang(string LzLang)
        {
            if (LzLang.Equals("繁體中文"))
            {
                this.Text = @"超級命令列啟動器";
                CommandLineLabel.Text = @"CalveNex 啟動參數:";
                RunBtn.Text = @"執行";
                CancelBtn.Text = @"取消";
            }
        }
    }
}
