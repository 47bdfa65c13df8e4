/*
 * Lets the user pick one of several driver paths passed in by the caller, and hands the chosen
 * path to the setup object when the dialog closes. The combo box shows only numbered labels. The
 * hidden RealOCLPath list holds the actual paths at the same indices, so each lookup first copies
 * the visible index onto it. Changing the selection shows the chosen file's version and name.
 * Failures in these steps are caught and ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CalveNex
{
    public class OpenCLInstalledSelect : Form
    {
        AMDOpenCLFixed OCL = null;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button FinderDriver;
        private System.Windows.Forms.Label OCLInstalledStr;
        private System.Windows.Forms.ComboBox AMDOCLPath;
        private System.Windows.Forms.TextBox KernelVersion;
        private System.Windows.Forms.Label OCLFileStr;
        private System.Windows.Forms.TextBox OCLFiles;
        private System.Windows.Forms.Label OCLverLb;
        private System.Windows.Forms.TextBox InfoTxBox = null;
        /// <summary>
        /// Never added to Controls; item i is the real path behind visible label i.
        /// </summary>
        ComboBox RealOCLPath = new ComboBox();
        public OpenCLInstalledSelect(ComboBox box, AMDOpenCLFixed setup)
        {
            InitializeComponent();
            this.FormClosing += new FormClosingEventHandler(RSC_FormClosing);

            StartPosition = FormStartPosition.CenterParent;
            WindowState = FormWindowState.Normal;

            OCL = setup;

            if (box.Items.Count > 0)
            {
                for (int i = 0; i < box.Items.Count; i++)
                {
                    RealOCLPath.Items.Add(box.Items[i]);
                    // Labels carry only the index, e.g. the third path appears as "AMD-OpenCL User
                    // Mode Driver (2)".
                    AMDOCLPath.Items.Add("AMD-OpenCL User Mode Driver (" + i + ")");
                }
            }
            if (AMDOCLPath.Items.Count > 0)
            {
                if (AMDOCLPath.SelectedIndex < 0)
                {
                    // Setting the index raises SelectedIndexChanged, which fills the version and
                    // file boxes before the form is shown.
                    AMDOCLPath.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Runs on every close, so the current selection is applied even when the window is
        /// dismissed without pressing OK; nothing is applied if the list is empty.
        /// </summary>
        private void RSC_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (AMDOCLPath.Items.Count > 0)
            {
                try
                {
                    RealOCLPath.SelectedIndex = AMDOCLPath.SelectedIndex;
                }
                catch
                {

                }
                try
                {
                    OCL.ReAddOCL(RealOCLPath.SelectedItem.ToString());
                }
                catch
                {

                }
            }
        }

        private void FinderDriver_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns String.Empty when reading version information throws, such as for a missing
        /// file.
        /// </summary>
        public string GetFileVer(string DLLpath)
        {
            try
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(DLLpath);
                return info.FileVersion;
            }
            catch
            {
            }
            return String.Empty;
        }

        private void AMDOCLPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            KernelVersion.Text = String.Empty;
            OCLFiles.Text = String.Empty;

            try
            {
                RealOCLPath.SelectedIndex = AMDOCLPath.SelectedIndex;
            }
            catch
            {

            }

			try
			{
				// This local shadows the combo box field; it holds the real path string.
				string AMDOCLPath = RealOCLPath.SelectedItem.ToString();
				if (File.Exists(AMDOCLPath))
					KernelVersion.Text = GetFileVer(AMDOCLPath); ;
			}
			catch
			{
			}

			try
			{
				// Shows only the name part, e.g. C:\drv\a.dll gives a.dll.
				OCLFiles.Text = Path.GetFileName(RealOCLPath.SelectedItem.ToString());
			}
			catch
			{
			}
        }


        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenCLInstalledSelect));
            this.FinderDriver = new System.Windows.Forms.Button();
            this.OCLInstalledStr = new System.Windows.Forms.Label();
            this.AMDOCLPath = new System.Windows.Forms.ComboBox();
            this.KernelVersion = new System.Windows.Forms.TextBox();
            this.OCLFileStr = new System.Windows.Forms.Label();
            this.OCLFiles = new System.Windows.Forms.TextBox();
            this.OCLverLb = new System.Windows.Forms.Label();
            this.InfoTxBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // FinderDriver
            // 
            this.FinderDriver.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.FinderDriver.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.FinderDriver.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.FinderDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FinderDriver.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FinderDriver.Location = new System.Drawing.Point(297, 180);
            this.FinderDriver.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FinderDriver.Name = "FinderDriver";
            this.FinderDriver.Size = new System.Drawing.Size(80, 24);
            this.FinderDriver.TabIndex = 1;
            this.FinderDriver.Text = "OK";
            this.FinderDriver.UseVisualStyleBackColor = true;
            this.FinderDriver.Click += new System.EventHandler(this.FinderDriver_Click);
            // 
            // OCLInstalledStr
            // 
            this.OCLInstalledStr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OCLInstalledStr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OCLInstalledStr.Location = new System.Drawing.Point(13, 80);
            this.OCLInstalledStr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OCLInstalledStr.Name = "OCLInstalledStr";
            this.OCLInstalledStr.Size = new System.Drawing.Size(121, 25);
            this.OCLInstalledStr.TabIndex = 0;
            this.OCLInstalledStr.Text = "OpenCL Installed";
            this.OCLInstalledStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AMDOCLPath
            // 
            this.AMDOCLPath.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.AMDOCLPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AMDOCLPath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AMDOCLPath.FormattingEnabled = true;
            this.AMDOCLPath.Location = new System.Drawing.Point(141, 80);
            this.AMDOCLPath.Margin = new System.Windows.Forms.Padding(4);
            this.AMDOCLPath.Name = "AMDOCLPath";
            this.AMDOCLPath.Size = new System.Drawing.Size(236, 23);
            this.AMDOCLPath.TabIndex = 0;
            this.AMDOCLPath.SelectedIndexChanged += new System.EventHandler(this.AMDOCLPath_SelectedIndexChanged);
            // 
            // KernelVersion
            // 
            this.KernelVersion.BackColor = System.Drawing.Color.White;
            this.KernelVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.KernelVersion.Location = new System.Drawing.Point(141, 112);
            this.KernelVersion.Margin = new System.Windows.Forms.Padding(4);
            this.KernelVersion.Name = "KernelVersion";
            this.KernelVersion.ReadOnly = true;
            this.KernelVersion.Size = new System.Drawing.Size(236, 23);
            this.KernelVersion.TabIndex = 2;
            this.KernelVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OCLFileStr
            // 
            this.OCLFileStr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OCLFileStr.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OCLFileStr.Location = new System.Drawing.Point(13, 150);
            this.OCLFileStr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OCLFileStr.Name = "OCLFileStr";
            this.OCLFileStr.Size = new System.Drawing.Size(121, 25);
            this.OCLFileStr.TabIndex = 0;
            this.OCLFileStr.Text = "OpenCL File";
            this.OCLFileStr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OCLFiles
            // 
            this.OCLFiles.BackColor = System.Drawing.Color.White;
            this.OCLFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OCLFiles.Location = new System.Drawing.Point(141, 148);
            this.OCLFiles.Margin = new System.Windows.Forms.Padding(4);
            this.OCLFiles.Name = "OCLFiles";
            this.OCLFiles.ReadOnly = true;
            this.OCLFiles.Size = new System.Drawing.Size(236, 23);
            this.OCLFiles.TabIndex = 3;
            this.OCLFiles.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // OCLverLb
            // 
            this.OCLverLb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OCLverLb.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OCLverLb.Location = new System.Drawing.Point(13, 112);
            this.OCLverLb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OCLverLb.Name = "OCLverLb";
            this.OCLverLb.Size = new System.Drawing.Size(121, 25);
            this.OCLverLb.TabIndex = 0;
            this.OCLverLb.Text = "OpenCL Version";
            this.OCLverLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InfoTxBox
            // 
            this.InfoTxBox.BackColor = System.Drawing.Color.White;
            this.InfoTxBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InfoTxBox.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoTxBox.Location = new System.Drawing.Point(14, 15);
            this.InfoTxBox.Margin = new System.Windows.Forms.Padding(4);
            this.InfoTxBox.Multiline = true;
            this.InfoTxBox.Name = "InfoTxBox";
            this.InfoTxBox.ReadOnly = true;
            this.InfoTxBox.Size = new System.Drawing.Size(364, 57);
            this.InfoTxBox.TabIndex = 0;
            this.InfoTxBox.TabStop = false;
            this.InfoTxBox.Text = "Your system contains multiple AMD-OpenCL User Mode Driver.\r\nPlease select an AMD-O" +
    "penCL User Mode Driver from the menu below as the system default.";
            // 
            // OpenCLInstalledSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(392, 211);
            this.Controls.Add(this.InfoTxBox);
            this.Controls.Add(this.OCLverLb);
            this.Controls.Add(this.OCLFiles);
            this.Controls.Add(this.OCLFileStr);
            this.Controls.Add(this.KernelVersion);
            this.Controls.Add(this.FinderDriver);
            this.Controls.Add(this.OCLInstalledStr);
            this.Controls.Add(this.AMDOCLPath);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(408, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(408, 250);
            this.Name = "OpenCLInstalledSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select an AMD-OpenCL User Mode Driver";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
