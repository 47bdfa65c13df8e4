namespace CalveNexAssistant
{
    partial class ANFileInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ANFileInfo));
            this.FileNameLink = new System.Windows.Forms.LinkLabel();
            this.FileInfoViewGp = new System.Windows.Forms.GroupBox();
            this.FileSizetextBox = new System.Windows.Forms.TextBox();
            this.FileSizeLink = new System.Windows.Forms.LinkLabel();
            this.CompanytextBox = new System.Windows.Forms.TextBox();
            this.CompanyLink = new System.Windows.Forms.LinkLabel();
            this.ProductNametextBox = new System.Windows.Forms.TextBox();
            this.ProduNameLink = new System.Windows.Forms.LinkLabel();
            this.ProductVertextBox = new System.Windows.Forms.TextBox();
            this.ProduVerLink = new System.Windows.Forms.LinkLabel();
            this.FileVersiontextBox = new System.Windows.Forms.TextBox();
            this.FileDesctextBox = new System.Windows.Forms.TextBox();
            this.FileTypetextBox = new System.Windows.Forms.TextBox();
            this.FileNamelinkLabel = new System.Windows.Forms.TextBox();
            this.FileVerLink = new System.Windows.Forms.LinkLabel();
            this.FileDescLink = new System.Windows.Forms.LinkLabel();
            this.FileTypeLink = new System.Windows.Forms.LinkLabel();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelOpem = new System.Windows.Forms.Button();
            this.OpenPathBtn = new System.Windows.Forms.Button();
            this.CalveNexRunChecker = new System.Windows.Forms.Timer(this.components);
            this.FileInfoViewGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // FileNameLink
            // 
            this.FileNameLink.Location = new System.Drawing.Point(6, 18);
            this.FileNameLink.Name = "FileNameLink";
            this.FileNameLink.Size = new System.Drawing.Size(102, 23);
            this.FileNameLink.TabIndex = 0;
            this.FileNameLink.Text = "File Name:";
            // 
            // FileInfoViewGp
            // 
            this.FileInfoViewGp.Controls.Add(this.FileSizetextBox);
            this.FileInfoViewGp.Controls.Add(this.FileSizeLink);
            this.FileInfoViewGp.Controls.Add(this.CompanytextBox);
            this.FileInfoViewGp.Controls.Add(this.CompanyLink);
            this.FileInfoViewGp.Controls.Add(this.ProductNametextBox);
            this.FileInfoViewGp.Controls.Add(this.ProduNameLink);
            this.FileInfoViewGp.Controls.Add(this.ProductVertextBox);
            this.FileInfoViewGp.Controls.Add(this.ProduVerLink);
            this.FileInfoViewGp.Controls.Add(this.FileVersiontextBox);
            this.FileInfoViewGp.Controls.Add(this.FileDesctextBox);
            this.FileInfoViewGp.Controls.Add(this.FileTypetextBox);
            this.FileInfoViewGp.Controls.Add(this.FileNamelinkLabel);
            this.FileInfoViewGp.Controls.Add(this.FileVerLink);
            this.FileInfoViewGp.Controls.Add(this.FileDescLink);
            this.FileInfoViewGp.Controls.Add(this.FileTypeLink);
            this.FileInfoViewGp.Controls.Add(this.FileNameLink);
            this.FileInfoViewGp.Location = new System.Drawing.Point(6, 6);
            this.FileInfoViewGp.Name = "FileInfoViewGp";
            this.FileInfoViewGp.Size = new System.Drawing.Size(410, 210);
            this.FileInfoViewGp.TabIndex = 0;
            this.FileInfoViewGp.TabStop = false;
            this.FileInfoViewGp.Text = "File Information";
            // 
            // FileSizetextBox
            // 
            this.FileSizetextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileSizetextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileSizetextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileSizetextBox.ForeColor = System.Drawing.Color.Blue;
            this.FileSizetextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FileSizetextBox.Location = new System.Drawing.Point(114, 179);
            this.FileSizetextBox.Name = "FileSizetextBox";
            this.FileSizetextBox.ReadOnly = true;
            this.FileSizetextBox.Size = new System.Drawing.Size(290, 15);
            this.FileSizetextBox.TabIndex = 0;
            this.FileSizetextBox.TabStop = false;
            this.FileSizetextBox.Text = "<File Size>";
            // 
            // FileSizeLink
            // 
            this.FileSizeLink.Location = new System.Drawing.Point(6, 179);
            this.FileSizeLink.Name = "FileSizeLink";
            this.FileSizeLink.Size = new System.Drawing.Size(102, 23);
            this.FileSizeLink.TabIndex = 0;
            this.FileSizeLink.Text = "File Size:";
            // 
            // CompanytextBox
            // 
            this.CompanytextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CompanytextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.CompanytextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CompanytextBox.ForeColor = System.Drawing.Color.Blue;
            this.CompanytextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.CompanytextBox.Location = new System.Drawing.Point(114, 156);
            this.CompanytextBox.Name = "CompanytextBox";
            this.CompanytextBox.ReadOnly = true;
            this.CompanytextBox.Size = new System.Drawing.Size(290, 15);
            this.CompanytextBox.TabIndex = 0;
            this.CompanytextBox.TabStop = false;
            this.CompanytextBox.Text = "<Company Name>";
            // 
            // CompanyLink
            // 
            this.CompanyLink.Location = new System.Drawing.Point(6, 156);
            this.CompanyLink.Name = "CompanyLink";
            this.CompanyLink.Size = new System.Drawing.Size(102, 23);
            this.CompanyLink.TabIndex = 0;
            this.CompanyLink.Text = "Company Name:";
            // 
            // ProductNametextBox
            // 
            this.ProductNametextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProductNametextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProductNametextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProductNametextBox.ForeColor = System.Drawing.Color.Blue;
            this.ProductNametextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ProductNametextBox.Location = new System.Drawing.Point(114, 133);
            this.ProductNametextBox.Name = "ProductNametextBox";
            this.ProductNametextBox.ReadOnly = true;
            this.ProductNametextBox.Size = new System.Drawing.Size(290, 15);
            this.ProductNametextBox.TabIndex = 0;
            this.ProductNametextBox.TabStop = false;
            this.ProductNametextBox.Text = "<Product Name>";
            // 
            // ProduNameLink
            // 
            this.ProduNameLink.Location = new System.Drawing.Point(6, 133);
            this.ProduNameLink.Name = "ProduNameLink";
            this.ProduNameLink.Size = new System.Drawing.Size(102, 23);
            this.ProduNameLink.TabIndex = 0;
            this.ProduNameLink.Text = "Product Name:";
            // 
            // ProductVertextBox
            // 
            this.ProductVertextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProductVertextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.ProductVertextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProductVertextBox.ForeColor = System.Drawing.Color.Blue;
            this.ProductVertextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.ProductVertextBox.Location = new System.Drawing.Point(114, 110);
            this.ProductVertextBox.Name = "ProductVertextBox";
            this.ProductVertextBox.ReadOnly = true;
            this.ProductVertextBox.Size = new System.Drawing.Size(290, 15);
            this.ProductVertextBox.TabIndex = 0;
            this.ProductVertextBox.TabStop = false;
            this.ProductVertextBox.Text = "<Product Version>";
            // 
            // ProduVerLink
            // 
            this.ProduVerLink.Location = new System.Drawing.Point(6, 110);
            this.ProduVerLink.Name = "ProduVerLink";
            this.ProduVerLink.Size = new System.Drawing.Size(102, 23);
            this.ProduVerLink.TabIndex = 0;
            this.ProduVerLink.Text = "Product Version:";
            // 
            // FileVersiontextBox
            // 
            this.FileVersiontextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileVersiontextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileVersiontextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileVersiontextBox.ForeColor = System.Drawing.Color.Blue;
            this.FileVersiontextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FileVersiontextBox.Location = new System.Drawing.Point(114, 87);
            this.FileVersiontextBox.Name = "FileVersiontextBox";
            this.FileVersiontextBox.ReadOnly = true;
            this.FileVersiontextBox.Size = new System.Drawing.Size(290, 15);
            this.FileVersiontextBox.TabIndex = 0;
            this.FileVersiontextBox.TabStop = false;
            this.FileVersiontextBox.Text = "<File Version>";
            // 
            // FileDesctextBox
            // 
            this.FileDesctextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileDesctextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileDesctextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileDesctextBox.ForeColor = System.Drawing.Color.Blue;
            this.FileDesctextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FileDesctextBox.Location = new System.Drawing.Point(114, 64);
            this.FileDesctextBox.Name = "FileDesctextBox";
            this.FileDesctextBox.ReadOnly = true;
            this.FileDesctextBox.Size = new System.Drawing.Size(290, 15);
            this.FileDesctextBox.TabIndex = 0;
            this.FileDesctextBox.TabStop = false;
            this.FileDesctextBox.Text = "<File Description>";
            // 
            // FileTypetextBox
            // 
            this.FileTypetextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileTypetextBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileTypetextBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileTypetextBox.ForeColor = System.Drawing.Color.Blue;
            this.FileTypetextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FileTypetextBox.Location = new System.Drawing.Point(114, 41);
            this.FileTypetextBox.Name = "FileTypetextBox";
            this.FileTypetextBox.ReadOnly = true;
            this.FileTypetextBox.Size = new System.Drawing.Size(290, 15);
            this.FileTypetextBox.TabIndex = 0;
            this.FileTypetextBox.TabStop = false;
            this.FileTypetextBox.Text = "<File Type>";
            // 
            // FileNamelinkLabel
            // 
            this.FileNamelinkLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileNamelinkLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FileNamelinkLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNamelinkLabel.ForeColor = System.Drawing.Color.Blue;
            this.FileNamelinkLabel.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.FileNamelinkLabel.Location = new System.Drawing.Point(114, 18);
            this.FileNamelinkLabel.Name = "FileNamelinkLabel";
            this.FileNamelinkLabel.ReadOnly = true;
            this.FileNamelinkLabel.Size = new System.Drawing.Size(290, 15);
            this.FileNamelinkLabel.TabIndex = 0;
            this.FileNamelinkLabel.TabStop = false;
            this.FileNamelinkLabel.Text = "<File Name>";
            // 
            // FileVerLink
            // 
            this.FileVerLink.Location = new System.Drawing.Point(6, 87);
            this.FileVerLink.Name = "FileVerLink";
            this.FileVerLink.Size = new System.Drawing.Size(102, 23);
            this.FileVerLink.TabIndex = 0;
            this.FileVerLink.Text = "File Version:";
            // 
            // FileDescLink
            // 
            this.FileDescLink.Location = new System.Drawing.Point(6, 64);
            this.FileDescLink.Name = "FileDescLink";
            this.FileDescLink.Size = new System.Drawing.Size(102, 23);
            this.FileDescLink.TabIndex = 0;
            this.FileDescLink.Text = "File Description:";
            // 
            // FileTypeLink
            // 
            this.FileTypeLink.Location = new System.Drawing.Point(6, 41);
            this.FileTypeLink.Name = "FileTypeLink";
            this.FileTypeLink.Size = new System.Drawing.Size(102, 23);
            this.FileTypeLink.TabIndex = 0;
            this.FileTypeLink.Text = "File Type:";
            // 
            // OKBtn
            // 
            this.OKBtn.BackColor = System.Drawing.Color.White;
            this.OKBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.OKBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OKBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OKBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OKBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.OKBtn.Location = new System.Drawing.Point(329, 222);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(87, 23);
            this.OKBtn.TabIndex = 1;
            this.OKBtn.Text = "Install";
            this.OKBtn.UseVisualStyleBackColor = false;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelOpem
            // 
            this.CancelOpem.BackColor = System.Drawing.Color.White;
            this.CancelOpem.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.CancelOpem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CancelOpem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CancelOpem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelOpem.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.CancelOpem.Location = new System.Drawing.Point(236, 222);
            this.CancelOpem.Name = "CancelOpem";
            this.CancelOpem.Size = new System.Drawing.Size(87, 23);
            this.CancelOpem.TabIndex = 2;
            this.CancelOpem.Text = "Cancel";
            this.CancelOpem.UseVisualStyleBackColor = false;
            this.CancelOpem.Click += new System.EventHandler(this.CancelOpem_Click);
            // 
            // OpenPathBtn
            // 
            this.OpenPathBtn.BackColor = System.Drawing.Color.White;
            this.OpenPathBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.OpenPathBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OpenPathBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OpenPathBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OpenPathBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.OpenPathBtn.Location = new System.Drawing.Point(102, 222);
            this.OpenPathBtn.Name = "OpenPathBtn";
            this.OpenPathBtn.Size = new System.Drawing.Size(128, 23);
            this.OpenPathBtn.TabIndex = 21;
            this.OpenPathBtn.Text = "Open File Location";
            this.OpenPathBtn.UseVisualStyleBackColor = false;
            this.OpenPathBtn.Click += new System.EventHandler(this.OpenPathBtn_Click);
            // 
            // CalveNexRunChecker
            // 
            this.CalveNexRunChecker.Interval = 500;
            // 
            // ANFileInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 253);
            this.Controls.Add(this.OpenPathBtn);
            this.Controls.Add(this.CancelOpem);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.FileInfoViewGp);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(444, 292);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(444, 292);
            this.Name = "ANFileInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "View File Information";
            this.FileInfoViewGp.ResumeLayout(false);
            this.FileInfoViewGp.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.LinkLabel FileNameLink;
        private System.Windows.Forms.GroupBox FileInfoViewGp;
        private System.Windows.Forms.LinkLabel FileDescLink;
        private System.Windows.Forms.LinkLabel FileTypeLink;
        private System.Windows.Forms.LinkLabel FileVerLink;
        private System.Windows.Forms.TextBox FileNamelinkLabel;
        private System.Windows.Forms.TextBox FileTypetextBox;
        private System.Windows.Forms.TextBox FileDesctextBox;
        private System.Windows.Forms.TextBox FileVersiontextBox;
        private System.Windows.Forms.TextBox ProductVertextBox;
        private System.Windows.Forms.LinkLabel ProduVerLink;
        private System.Windows.Forms.TextBox ProductNametextBox;
        private System.Windows.Forms.LinkLabel ProduNameLink;
        private System.Windows.Forms.TextBox CompanytextBox;
        private System.Windows.Forms.LinkLabel CompanyLink;
        private System.Windows.Forms.TextBox FileSizetextBox;
        private System.Windows.Forms.LinkLabel FileSizeLink;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelOpem;
        private System.Windows.Forms.Button OpenPathBtn;
        private System.Windows.Forms.Timer CalveNexRunChecker;
    }
}
