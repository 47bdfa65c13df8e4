/*
 * Shows a small fixed-size status window: a read-only text box holds a step message and the title
 * bar holds a step count. Each Set method serves one kind of job. It takes a step code that picks
 * the message and a count that is written into the title. The NoCT flag is shared by every path:
 * while it is true, the FormClosing handler cancels any close, so a caller must call InClosing
 * before Close can succeed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CalveNex
{
    public class LoadWindows : Form
    {
        System.ComponentModel.IContainer components;
        private TextBox LoadInfoRun;
        /// <summary>
        /// Starts true so the window refuses to close; in this class only InClosing changes it, and
        /// nothing sets it back to true.
        /// </summary>
        private bool NoCT = true;
        public LoadWindows()
        {
            this.InitializeComponent();
            // The handler is attached after InitializeComponent, so every close that raises
            // FormClosing, including a Close() call from code, first passes through EasyGoClosing.
            FormClosing += new FormClosingEventHandler(EasyGoClosing);
        }

        private void EasyGoClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling here keeps the form open while NoCT is true, so a Close() issued before
            // InClosing is silently dropped.
            if (NoCT == true)
            {
                e.Cancel = true;
            }
        }

        private void LoadInfoRun_TextChanged(object sender, EventArgs e)
        {

        }

        public void SetRadeonInstallInfo(int StringValue, int CountVa)
        {
            // IntBody is always 0, so each test below compares StringValue with the plain literal.
            // The codes are distinct, so at most one branch matches, and an unknown code leaves
            // the previous message in place.
            System.Int32 IntBody = 0;
            // The title is rewritten on every call, even when no code matches, e.g. CountVa 3
            // gives "Loading... (3)".
            this.Text = "Loading... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Remapping! It may take a few seconds!";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Scanning driver information file...";
            // Codes 1, 2 and 5 all show the same scanning message, so the text alone cannot tell
            // those steps apart.
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Scanning driver information file...";
            if (StringValue == IntBody + 0x3)
                this.LoadInfoRun.Text = "Preparing! It may take a few seconds!";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Deleting driver installation files...";
            if (StringValue == IntBody + 0x5)
                this.LoadInfoRun.Text = "Scanning driver information file...";
            if (StringValue == IntBody + 0x6)
                this.LoadInfoRun.Text = "Delete action canceled...";
        }
        public void SetInfo(int StringValue, int CountVa)
        {
            // Codes 0 to 7 map to messages, with 3, 4 and 5 sharing one, and code 7 numerically
            // follows the "Done!" code 6, so code order does not imply step order.
            System.Int32 IntBody = 0;
            this.Text = "Loading... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Initializing! It may take a few seconds!";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Scanning driver information file...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Save and write to XML file...";
            if (StringValue == IntBody + 0x3)
                this.LoadInfoRun.Text = "Loading user settings...";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Loading user settings...";
            if (StringValue == IntBody + 0x5)
                this.LoadInfoRun.Text = "Loading user settings...";
            if (StringValue == IntBody + 0x6)
                this.LoadInfoRun.Text = "Done!";
            if (StringValue == IntBody + 0x7)
                this.LoadInfoRun.Text = "Loading installation profile...";
        }

        public void SetCFRInfo(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // The title uses "Configuring" instead of "Loading", e.g. CountVa 2 gives
            // "Configuring... (2)"; code 2 is "Done!".
            this.Text = "Configuring... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Initializing! It may take a few seconds!";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Configuring CFR registry key...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Done!";
        }
        
        public void SetKeyPointInfo(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // Code 2 is the only step in this class that lifts the closing guard itself.
            this.Text = "Initializing... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Initializing! It may take a few seconds!";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Load settings...";
            if (StringValue == IntBody + 0x2)
            {
                this.LoadInfoRun.Text = "Done!";
                // InClosing must run first so that a later Close on this form is not cancelled by
                // EasyGoClosing.
                this.InClosing();
                // Hide only makes the window invisible and keeps the form object alive, so the
                // caller can still show or close it later.
                this.Hide();
            }
        }

        public void SetWKS(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // Code 3 matches none of the tests below, so it only updates the title; "Done!" is
            // code 4.
            this.Text = "Configuring Windows Update features... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Configuring Windows Update features...";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Enabling Windows Update features...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Disabling Windows Update features...";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetSmartScreen(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // Same layout as SetWKS: codes 0 to 2 and 4 have messages, and 3 changes only the
            // title.
            this.Text = "Configuring SmartScreen features... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Configuring SmartScreen features...";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Enabling SmartScreen features...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Disabling SmartScreen features...";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetTaskMgr(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // Code 1 selects the legacy message and 2 the modern one; as in SetWKS, 3 is skipped
            // and 4 is "Done!".
            this.Text = "Configuring Task Manager features... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Configuring Task Manager features...";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Setting Leagcy Task Manager...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Setting Modern Task Manager...";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetUCPDSCM(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // Codes 1 and 2 cover the service and codes 3 and 4 the scheduled task, each as a
            // disable/enable pair, and 5 is "Done!".
            this.Text = "Configuring UCPD.sys Services... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Configuring UCPD.sys Services...";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Disable UCPD.sys Services...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Enable UCPD.sys Services...";
            if (StringValue == IntBody + 0x3)
                this.LoadInfoRun.Text = "Disable UCPD.sys ScheduledTask...";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Enable UCPD.sys ScheduledTask...";
            if (StringValue == IntBody + 0x5)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetRegProxy(String REGValue, int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // REGValue is spliced into both the title and the message, e.g. "X" with CountVa 1
            // gives "Configuring X... (1)"; a null REGValue concatenates as an empty string.
            this.Text = "Configuring " + REGValue + "... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Configuring " + REGValue + "...";
            // Codes 0 and 1 give the same text, so only the count in the title differs between
            // them.
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Configuring " + REGValue + "...";
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetTerminateWindowsUpdateCleanup(int StringValue, int CountVa)
        {

            System.Int32 IntBody = 0;
            // The messages for codes 0 to 3 stop four services, code 4 cleans a folder, codes 5 to
            // 8 start the same services in reverse order, and code 9 is "Done!".
            this.Text = "Terminate and cleanup Windows Update... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x00)
                this.LoadInfoRun.Text = "Terminating Windows Update...";
            if (StringValue == IntBody + 0x01)
                this.LoadInfoRun.Text = "Terminating Background Intelligent Transfer Service...";
            if (StringValue == IntBody + 0x02)
                this.LoadInfoRun.Text = "Terminating Cryptographic Service...";
            if (StringValue == IntBody + 0x03)
                this.LoadInfoRun.Text = "Terminating Windows Installer Service...";
            if (StringValue == IntBody + 0x04)
                this.LoadInfoRun.Text = "Cleanup SoftwareDistribution...";
            if (StringValue == IntBody + 0x05)
                this.LoadInfoRun.Text = "Starting Windows Installer Service...";
            if (StringValue == IntBody + 0x06)
                this.LoadInfoRun.Text = "Starting Cryptographic Service...";
            if (StringValue == IntBody + 0x07)
                this.LoadInfoRun.Text = "Starting Background Intelligent Transfer Service...";
            if (StringValue == IntBody + 0x08)
                this.LoadInfoRun.Text = "Starting Windows Update...";
            // This test subtracts, so it matches -8 rather than 8: "Processing..." appears only
            // for StringValue -8.
            if (StringValue == IntBody - 0x08)
                this.LoadInfoRun.Text = "Processing...";
            if (StringValue == IntBody + 0x09)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetJoinWU(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            // Code 0 repeats the title's wording, code 1 names the registry deletion and code 2 is
            // "Done!".
            this.Text = "Leave the Windows Insider Program... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x00)
                this.LoadInfoRun.Text = "Leave the Windows Insider Program...";
            if (StringValue == IntBody + 0x01)
                this.LoadInfoRun.Text = "Deleting the Windows Insider Program registry key...";
            if (StringValue == IntBody + 0x02)
                this.LoadInfoRun.Text = "Done!";
        }

        public void SetInfoHome(int StringValue, int CountVa)
        {
            System.Int32 IntBody = 0;
            this.Text = "Loading... (" + CountVa.ToString() + ")";
            if (StringValue == IntBody + 0x0)
                this.LoadInfoRun.Text = "Initializing! It may take a few seconds!";
            if (StringValue == IntBody + 0x1)
                this.LoadInfoRun.Text = "Loading user settings...";
            // Codes 3 and 4 follow the "Done!" code 2 numerically, so here too the code value does
            // not give the display order.
            if (StringValue == IntBody + 0x2)
                this.LoadInfoRun.Text = "Done!";
            if (StringValue == IntBody + 0x3)
                this.LoadInfoRun.Text = "Initializing history tree list...";
            if (StringValue == IntBody + 0x4)
                this.LoadInfoRun.Text = "Initializing driver tree list...";
        }

        public void InClosing()
        {
            // After this, EasyGoClosing lets the next close proceed; SetKeyPointInfo calls it for
            // code 2, and other callers must call it before Close.
            this.NoCT = false;
        }


        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when one exists; base.Dispose then releases the
            // window handle and the child text box.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Equal MinimumSize and MaximumSize of 320 by 88 stop resizing, and ControlBox false
        /// removes the title-bar buttons. SuspendLayout and ResumeLayout batch the property changes
        /// so the controls are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadWindows));
            this.LoadInfoRun = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LoadInfoRun
            // 
            this.LoadInfoRun.BackColor = System.Drawing.Color.White;
            this.LoadInfoRun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoadInfoRun.Location = new System.Drawing.Point(12, 12);
            this.LoadInfoRun.Name = "LoadInfoRun";
            this.LoadInfoRun.ReadOnly = true;
            this.LoadInfoRun.Size = new System.Drawing.Size(280, 23);
            this.LoadInfoRun.TabIndex = 0;
            this.LoadInfoRun.TabStop = false;
            this.LoadInfoRun.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoadInfoRun.TextChanged += new System.EventHandler(this.LoadInfoRun_TextChanged);
            // 
            // LoadWindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 49);
            this.ControlBox = false;
            this.Controls.Add(this.LoadInfoRun);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(320, 88);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 88);
            this.Name = "LoadWindows";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
