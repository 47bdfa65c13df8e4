/*
 * Shows a fixed-size dialog with the name, extension, version-resource fields and size of one
 * file, filled in once when the form is built. The constructor stores the path and fills every
 * value box. The OK and Cancel buttons pass the user's choice to the owning CalveNex through
 * OpenIsOk and then close the form. The third button opens the file's folder in Explorer. Each
 * field is read inside its own try block, so a single failing field shows "Unknown" only in its
 * own row.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace CalveNex
{
    public class ANFileInfo : Form
    {
        /// <summary>
        /// The owning window, used for OpenIsOk and FormatSize. It stays null until the constructor
        /// sets it.
        /// </summary>
        private CalveNex calveNex = null;
        /// <summary>
        /// Set by FileInformationCommonCode and read later by OpenPathBtn_Click to find the
        /// containing folder.
        /// </summary>
        private string InputFileFull = String.Empty;
        private System.ComponentModel.IContainer components;
        private LinkLabel FileNameLink;
        private GroupBox FileInfoViewGp;
        private LinkLabel FileDescLink;
        private LinkLabel FileTypeLink;
        private LinkLabel FileVerLink;
        private System.Windows.Forms.TextBox FileNamelinkLabel;
        private System.Windows.Forms.TextBox FileTypetextBox;
        private System.Windows.Forms.TextBox FileDesctextBox;
        private System.Windows.Forms.TextBox FileVersiontextBox;
        private System.Windows.Forms.TextBox ProductVertextBox;
        private LinkLabel ProduVerLink;
        private System.Windows.Forms.TextBox ProductNametextBox;
        private LinkLabel ProduNameLink;
        private System.Windows.Forms.TextBox CompanytextBox;
        private LinkLabel CompanyLink;
        private System.Windows.Forms.TextBox FileSizetextBox;
        private LinkLabel FileSizeLink;
        private Button OKBtn;
        private Button CancelOpem;
        private Button OpenPathBtn;

        /// <summary>
        /// InitializeComponent must run first because the next call overwrites control texts.
        /// calveNex must be set before it because the size row calls calveNex.FormatSize.
        /// </summary>
        public ANFileInfo(string InputPath, CalveNex an, string LangCode)
        {
            InitializeComponent();
            calveNex = an;
            FileInformationCommonCode(InputPath, LangCode);
        }

        /// <summary>
        /// CalveNex receives the choice before the form closes. Closing through the title bar calls
        /// neither OpenIsOk handler.
        /// </summary>
        private void OKBtn_Click(object sender, EventArgs e)
        {
            calveNex.OpenIsOk(true);
            Close();
        }

        private void CancelOpem_Click(object sender, EventArgs e)
        {
            calveNex.OpenIsOk(false);
            Close();
        }

        private void OpenPathBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // For "C:\docs\a.txt" this gives "C:\docs". A root path yields null, which makes
                // Directory.Exists false and sends control to the else branch.
                string FilePathOnly = Path.GetDirectoryName(this.InputFileFull);

                if (Directory.Exists(FilePathOnly))
                {
                    try
                    {
                        // The "/e, " prefix opens the folder in Explorer's folder-tree view. Any
                        // launch failure is caught, and the click then has no visible effect.
                        Process.Start("Explorer.exe", "/e, " + FilePathOnly);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(FilePathOnly);
                        Process.Start("Explorer.exe", "/e, " + FilePathOnly);
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fills the title, the captions and the value boxes for FilePath. UILanguage picks the
        /// caption language.
        /// </summary>
        public void FileInformationCommonCode(string FilePath, string UILanguage)
        {
            InputFileFull = FilePath;

            // This is an ordinal, exact comparison. Any other code, including a differently
            // spelled name for Traditional Chinese, keeps the English text set in
            // InitializeComponent.
            if (UILanguage.Equals("繁體中文"))
            {
                FileNameLink.Text = "檔案名稱:";
                FileTypeLink.Text = "檔案類型:";
                FileDescLink.Text = "檔案描述:";
                FileVerLink.Text = "檔案版本:";
                ProduVerLink.Text = "產品版本:";
                ProduNameLink.Text = "產品名稱:";
                CompanyLink.Text = "公司名稱:";
                FileSizeLink.Text = "檔案大小:";

                OpenPathBtn.Text = "開啟檔案位置";
                CancelOpem.Text = "取消";
                OKBtn.Text = "確定";

                Text = "檢視檔案資訊";
                FileInfoViewGp.Text = "檔案資訊";
            }

            string FileNamePart = String.Empty;

            try
            {
                FileNamePart = Path.GetFileName(InputFileFull);
            }
            catch
            {

            }

            // GetFileName returns an empty string when the path ends in a separator, and the title
            // is then left unchanged. For "C:\docs\a.txt" in English the title becomes "View File
            // Information - a.txt".
            if (FileNamePart != String.Empty)
            {
                Text = Text + " - " + FileNamePart;
            }

            // The same placeholder is used under both languages.
            string UNKNOWN = "Unknown";

            try
            {
                // Constructing a FileInfo does not touch the disk. GetVersionInfo throws
                // FileNotFoundException when the file is missing, which jumps to the outer catch.
                FileInfo FileDetails = new FileInfo(InputFileFull);
                FileVersionInfo FileDetailsLegacy = FileVersionInfo.GetVersionInfo(InputFileFull);

                try
                {
                    FileNamelinkLabel.Text = FileDetails.Name;
                }
                catch
                {
                    FileNamelinkLabel.Text = UNKNOWN;
                }

                try
                {
                    FileTypetextBox.Text = FileDetails.Extension;
                }
                catch
                {
                    FileTypetextBox.Text = UNKNOWN;
                }

                try
                {
                    // A file without a version resource gives null here. Setting Text to null
                    // shows an empty box, not "Unknown".
                    FileDesctextBox.Text = FileDetailsLegacy.FileDescription;
                }
                catch
                {
                    FileDesctextBox.Text = UNKNOWN;
                }

                try
                {
                    FileVersiontextBox.Text = FileDetailsLegacy.FileVersion;
                }
                catch
                {
                    FileVersiontextBox.Text = UNKNOWN;
                }

                try
                {
                    ProductVertextBox.Text = FileDetailsLegacy.ProductVersion;
                }
                catch
                {
                    ProductVertextBox.Text = UNKNOWN;
                }

                try
                {
                    ProductNametextBox.Text = FileDetailsLegacy.ProductName;
                }
                catch
                {
                    ProductNametextBox.Text = UNKNOWN;
                }

                try
                {
                    CompanytextBox.Text = FileDetailsLegacy.CompanyName;
                }
                catch
                {
                    CompanytextBox.Text = UNKNOWN;
                }

                try
                {
                    // Length is read from the disk at this point. An exception from it or from
                    // FormatSize marks only the size row as "Unknown".
                    FileSizetextBox.Text = calveNex.FormatSize(FileDetails.Length);
                }
                catch
                {
                    FileSizetextBox.Text = UNKNOWN;
                }
            }
            catch
            {
                // Reached when the path is invalid or the file cannot be found. All eight value
                // boxes show the placeholder.
                FileNamelinkLabel.Text = UNKNOWN;
                FileTypetextBox.Text = UNKNOWN;
                FileDesctextBox.Text = UNKNOWN;
                FileVersiontextBox.Text = UNKNOWN;
                ProductVertextBox.Text = UNKNOWN;
                ProductNametextBox.Text = UNKNOWN;
                CompanytextBox.Text = UNKNOWN;
                FileSizetextBox.Text = UNKNOWN;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during an explicit Dispose, not during
            // finalization. The base call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Value boxes are read-only, borderless and styled blue and underlined, so they look like
        /// links but their text can still be selected and copied. Rows are spaced 23 pixels apart
        /// from y=18. The English texts set here are defaults that FileInformationCommonCode may
        /// replace.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ANFileInfo));
            FileNameLink = new LinkLabel();
            FileInfoViewGp = new GroupBox();
            FileSizetextBox = new System.Windows.Forms.TextBox();
            FileSizeLink = new LinkLabel();
            CompanytextBox = new System.Windows.Forms.TextBox();
            CompanyLink = new LinkLabel();
            ProductNametextBox = new System.Windows.Forms.TextBox();
            ProduNameLink = new LinkLabel();
            ProductVertextBox = new System.Windows.Forms.TextBox();
            ProduVerLink = new LinkLabel();
            FileVersiontextBox = new System.Windows.Forms.TextBox();
            FileDesctextBox = new System.Windows.Forms.TextBox();
            FileTypetextBox = new System.Windows.Forms.TextBox();
            FileNamelinkLabel = new System.Windows.Forms.TextBox();
            FileVerLink = new LinkLabel();
            FileDescLink = new LinkLabel();
            FileTypeLink = new LinkLabel();
            OKBtn = new Button();
            CancelOpem = new Button();
            OpenPathBtn = new Button();
            FileInfoViewGp.SuspendLayout();
            SuspendLayout();
            // 
            // FileNameLink
            // 
            FileNameLink.Location = new System.Drawing.Point(6, 18);
            FileNameLink.Name = "FileNameLink";
            FileNameLink.Size = new System.Drawing.Size(102, 23);
            FileNameLink.TabIndex = 0;
            FileNameLink.TabStop = true;
            FileNameLink.Text = "File Name:";
            // 
            // FileInfoViewGp
            // 
            FileInfoViewGp.Controls.Add(FileSizetextBox);
            FileInfoViewGp.Controls.Add(FileSizeLink);
            FileInfoViewGp.Controls.Add(CompanytextBox);
            FileInfoViewGp.Controls.Add(CompanyLink);
            FileInfoViewGp.Controls.Add(ProductNametextBox);
            FileInfoViewGp.Controls.Add(ProduNameLink);
            FileInfoViewGp.Controls.Add(ProductVertextBox);
            FileInfoViewGp.Controls.Add(ProduVerLink);
            FileInfoViewGp.Controls.Add(FileVersiontextBox);
            FileInfoViewGp.Controls.Add(FileDesctextBox);
            FileInfoViewGp.Controls.Add(FileTypetextBox);
            FileInfoViewGp.Controls.Add(FileNamelinkLabel);
            FileInfoViewGp.Controls.Add(FileVerLink);
            FileInfoViewGp.Controls.Add(FileDescLink);
            FileInfoViewGp.Controls.Add(FileTypeLink);
            FileInfoViewGp.Controls.Add(FileNameLink);
            FileInfoViewGp.Location = new System.Drawing.Point(6, 6);
            FileInfoViewGp.Name = "FileInfoViewGp";
            FileInfoViewGp.Size = new System.Drawing.Size(410, 210);
            FileInfoViewGp.TabIndex = 0;
            FileInfoViewGp.TabStop = false;
            FileInfoViewGp.Text = "File Information";
            // 
            // FileSizetextBox
            // 
            FileSizetextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            FileSizetextBox.Cursor = System.Windows.Forms.Cursors.Default;
            FileSizetextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            FileSizetextBox.ForeColor = System.Drawing.Color.Blue;
            FileSizetextBox.ImeMode = ImeMode.Disable;
            FileSizetextBox.Location = new System.Drawing.Point(114, 179);
            FileSizetextBox.Name = "FileSizetextBox";
            FileSizetextBox.ReadOnly = true;
            FileSizetextBox.Size = new System.Drawing.Size(290, 15);
            FileSizetextBox.TabIndex = 0;
            FileSizetextBox.TabStop = false;
            FileSizetextBox.Text = "<File Size>";
            // 
            // FileSizeLink
            // 
            FileSizeLink.Location = new System.Drawing.Point(6, 179);
            FileSizeLink.Name = "FileSizeLink";
            FileSizeLink.Size = new System.Drawing.Size(102, 23);
            FileSizeLink.TabIndex = 0;
            FileSizeLink.TabStop = true;
            FileSizeLink.Text = "File Size:";
            // 
            // CompanytextBox
            // 
            CompanytextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            CompanytextBox.Cursor = System.Windows.Forms.Cursors.Default;
            CompanytextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            CompanytextBox.ForeColor = System.Drawing.Color.Blue;
            CompanytextBox.ImeMode = ImeMode.Disable;
            CompanytextBox.Location = new System.Drawing.Point(114, 156);
            CompanytextBox.Name = "CompanytextBox";
            CompanytextBox.ReadOnly = true;
            CompanytextBox.Size = new System.Drawing.Size(290, 15);
            CompanytextBox.TabIndex = 0;
            CompanytextBox.TabStop = false;
            CompanytextBox.Text = "<Company Name>";
            // 
            // CompanyLink
            // 
            CompanyLink.Location = new System.Drawing.Point(6, 156);
            CompanyLink.Name = "CompanyLink";
            CompanyLink.Size = new System.Drawing.Size(102, 23);
            CompanyLink.TabIndex = 0;
            CompanyLink.TabStop = true;
            CompanyLink.Text = "Company Name:";
            // 
            // ProductNametextBox
            // 
            ProductNametextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ProductNametextBox.Cursor = System.Windows.Forms.Cursors.Default;
            ProductNametextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            ProductNametextBox.ForeColor = System.Drawing.Color.Blue;
            ProductNametextBox.ImeMode = ImeMode.Disable;
            ProductNametextBox.Location = new System.Drawing.Point(114, 133);
            ProductNametextBox.Name = "ProductNametextBox";
            ProductNametextBox.ReadOnly = true;
            ProductNametextBox.Size = new System.Drawing.Size(290, 15);
            ProductNametextBox.TabIndex = 0;
            ProductNametextBox.TabStop = false;
            ProductNametextBox.Text = "<Product Name>";
            // 
            // ProduNameLink
            // 
            ProduNameLink.Location = new System.Drawing.Point(6, 133);
            ProduNameLink.Name = "ProduNameLink";
            ProduNameLink.Size = new System.Drawing.Size(102, 23);
            ProduNameLink.TabIndex = 0;
            ProduNameLink.TabStop = true;
            ProduNameLink.Text = "Product Name:";
            // 
            // ProductVertextBox
            // 
            ProductVertextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ProductVertextBox.Cursor = System.Windows.Forms.Cursors.Default;
            ProductVertextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            ProductVertextBox.ForeColor = System.Drawing.Color.Blue;
            ProductVertextBox.ImeMode = ImeMode.Disable;
            ProductVertextBox.Location = new System.Drawing.Point(114, 110);
            ProductVertextBox.Name = "ProductVertextBox";
            ProductVertextBox.ReadOnly = true;
            ProductVertextBox.Size = new System.Drawing.Size(290, 15);
            ProductVertextBox.TabIndex = 0;
            ProductVertextBox.TabStop = false;
            ProductVertextBox.Text = "<Product Version>";
            // 
            // ProduVerLink
            // 
            ProduVerLink.Location = new System.Drawing.Point(6, 110);
            ProduVerLink.Name = "ProduVerLink";
            ProduVerLink.Size = new System.Drawing.Size(102, 23);
            ProduVerLink.TabIndex = 0;
            ProduVerLink.TabStop = true;
            ProduVerLink.Text = "Product Version:";
            // 
            // FileVersiontextBox
            // 
            FileVersiontextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            FileVersiontextBox.Cursor = System.Windows.Forms.Cursors.Default;
            FileVersiontextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            FileVersiontextBox.ForeColor = System.Drawing.Color.Blue;
            FileVersiontextBox.ImeMode = ImeMode.Disable;
            FileVersiontextBox.Location = new System.Drawing.Point(114, 87);
            FileVersiontextBox.Name = "FileVersiontextBox";
            FileVersiontextBox.ReadOnly = true;
            FileVersiontextBox.Size = new System.Drawing.Size(290, 15);
            FileVersiontextBox.TabIndex = 0;
            FileVersiontextBox.TabStop = false;
            FileVersiontextBox.Text = "<File Version>";
            // 
            // FileDesctextBox
            // 
            FileDesctextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            FileDesctextBox.Cursor = System.Windows.Forms.Cursors.Default;
            FileDesctextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            FileDesctextBox.ForeColor = System.Drawing.Color.Blue;
            FileDesctextBox.ImeMode = ImeMode.Disable;
            FileDesctextBox.Location = new System.Drawing.Point(114, 64);
            FileDesctextBox.Name = "FileDesctextBox";
            FileDesctextBox.ReadOnly = true;
            FileDesctextBox.Size = new System.Drawing.Size(290, 15);
            FileDesctextBox.TabIndex = 0;
            FileDesctextBox.TabStop = false;
            FileDesctextBox.Text = "<File Description>";
            // 
            // FileTypetextBox
            // 
            FileTypetextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            FileTypetextBox.Cursor = System.Windows.Forms.Cursors.Default;
            FileTypetextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            FileTypetextBox.ForeColor = System.Drawing.Color.Blue;
            FileTypetextBox.ImeMode = ImeMode.Disable;
            FileTypetextBox.Location = new System.Drawing.Point(114, 41);
            FileTypetextBox.Name = "FileTypetextBox";
            FileTypetextBox.ReadOnly = true;
            FileTypetextBox.Size = new System.Drawing.Size(290, 15);
            FileTypetextBox.TabIndex = 0;
            FileTypetextBox.TabStop = false;
            FileTypetextBox.Text = "<File Type>";
            // 
            // FileNamelinkLabel
            // 
            FileNamelinkLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            FileNamelinkLabel.Cursor = System.Windows.Forms.Cursors.Default;
            FileNamelinkLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            FileNamelinkLabel.ForeColor = System.Drawing.Color.Blue;
            FileNamelinkLabel.ImeMode = ImeMode.Disable;
            FileNamelinkLabel.Location = new System.Drawing.Point(114, 18);
            FileNamelinkLabel.Name = "FileNamelinkLabel";
            FileNamelinkLabel.ReadOnly = true;
            FileNamelinkLabel.Size = new System.Drawing.Size(290, 15);
            FileNamelinkLabel.TabIndex = 0;
            FileNamelinkLabel.TabStop = false;
            FileNamelinkLabel.Text = "<File Name>";
            // 
            // FileVerLink
            // 
            FileVerLink.Location = new System.Drawing.Point(6, 87);
            FileVerLink.Name = "FileVerLink";
            FileVerLink.Size = new System.Drawing.Size(102, 23);
            FileVerLink.TabIndex = 0;
            FileVerLink.TabStop = true;
            FileVerLink.Text = "File Version:";
            // 
            // FileDescLink
            // 
            FileDescLink.Location = new System.Drawing.Point(6, 64);
            FileDescLink.Name = "FileDescLink";
            FileDescLink.Size = new System.Drawing.Size(102, 23);
            FileDescLink.TabIndex = 0;
            FileDescLink.TabStop = true;
            FileDescLink.Text = "File Description:";
            // 
            // FileTypeLink
            // 
            FileTypeLink.Location = new System.Drawing.Point(6, 41);
            FileTypeLink.Name = "FileTypeLink";
            FileTypeLink.Size = new System.Drawing.Size(102, 23);
            FileTypeLink.TabIndex = 0;
            FileTypeLink.TabStop = true;
            FileTypeLink.Text = "File Type:";
            // 
            // OKBtn
            // 
            OKBtn.BackColor = System.Drawing.Color.White;
            OKBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            OKBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            OKBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            OKBtn.FlatStyle = FlatStyle.Flat;
            OKBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            OKBtn.Location = new System.Drawing.Point(329, 222);
            OKBtn.Name = "OKBtn";
            OKBtn.Size = new System.Drawing.Size(87, 23);
            OKBtn.TabIndex = 1;
            OKBtn.Text = "OK";
            OKBtn.UseVisualStyleBackColor = false;
            OKBtn.Click += OKBtn_Click;
            // 
            // CancelOpem
            // 
            CancelOpem.BackColor = System.Drawing.Color.White;
            CancelOpem.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            CancelOpem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            CancelOpem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            CancelOpem.FlatStyle = FlatStyle.Flat;
            CancelOpem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            CancelOpem.Location = new System.Drawing.Point(236, 222);
            CancelOpem.Name = "CancelOpem";
            CancelOpem.Size = new System.Drawing.Size(87, 23);
            CancelOpem.TabIndex = 2;
            CancelOpem.Text = "Cancel";
            CancelOpem.UseVisualStyleBackColor = false;
            CancelOpem.Click += CancelOpem_Click;
            // 
            // OpenPathBtn
            // 
            OpenPathBtn.BackColor = System.Drawing.Color.White;
            OpenPathBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            OpenPathBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            OpenPathBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            OpenPathBtn.FlatStyle = FlatStyle.Flat;
            OpenPathBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            OpenPathBtn.Location = new System.Drawing.Point(102, 222);
            OpenPathBtn.Name = "OpenPathBtn";
            OpenPathBtn.Size = new System.Drawing.Size(128, 23);
            OpenPathBtn.TabIndex = 21;
            OpenPathBtn.Text = "Open File Location";
            OpenPathBtn.UseVisualStyleBackColor = false;
            OpenPathBtn.Click += OpenPathBtn_Click;
            // 
            // ANFileInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(428, 253);
            Controls.Add(OpenPathBtn);
            Controls.Add(CancelOpem);
            Controls.Add(OKBtn);
            Controls.Add(FileInfoViewGp);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(444, 292);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(444, 292);
            Name = "ANFileInfo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "View File Information";
            FileInfoViewGp.ResumeLayout(false);
            FileInfoViewGp.PerformLayout();
            ResumeLayout(false);
        }
    }
}
