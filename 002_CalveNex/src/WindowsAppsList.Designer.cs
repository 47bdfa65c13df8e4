namespace CalveNex
{
    partial class WindowsAppsList
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowsAppsList));
            this.AppxListUnload = new System.Windows.Forms.ListBox();
            this.AppxListloader = new System.Windows.Forms.ListBox();
            this.RemoveAppx = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.DeleteItems = new System.Windows.Forms.Button();
            this.CleanAllDeleteListButton = new System.Windows.Forms.Button();
            this.DisOK = new System.Windows.Forms.Button();
            this.WinAppsLb = new System.Windows.Forms.Label();
            this.PendLb = new System.Windows.Forms.Label();
            this.RemvSA = new System.Windows.Forms.Button();
            this.AppxBox = new System.Windows.Forms.ComboBox();
            this.LoadPf = new System.Windows.Forms.Button();
            this.SaveAppxPf = new System.Windows.Forms.Button();
            this.delFileBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AppxListUnload
            // 
            this.AppxListUnload.BackColor = System.Drawing.SystemColors.Control;
            this.AppxListUnload.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AppxListUnload.FormattingEnabled = true;
            this.AppxListUnload.HorizontalScrollbar = true;
            this.AppxListUnload.ItemHeight = 15;
            this.AppxListUnload.Location = new System.Drawing.Point(12, 36);
            this.AppxListUnload.Name = "AppxListUnload";
            this.AppxListUnload.ScrollAlwaysVisible = true;
            this.AppxListUnload.Size = new System.Drawing.Size(368, 167);
            this.AppxListUnload.TabIndex = 0;
            this.AppxListUnload.SelectedIndexChanged += new System.EventHandler(this.AppxListUnload_SelectedIndexChanged);
            // 
            // AppxListloader
            // 
            this.AppxListloader.BackColor = System.Drawing.SystemColors.Control;
            this.AppxListloader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AppxListloader.FormattingEnabled = true;
            this.AppxListloader.HorizontalScrollbar = true;
            this.AppxListloader.ItemHeight = 15;
            this.AppxListloader.Location = new System.Drawing.Point(386, 36);
            this.AppxListloader.Name = "AppxListloader";
            this.AppxListloader.ScrollAlwaysVisible = true;
            this.AppxListloader.Size = new System.Drawing.Size(368, 137);
            this.AppxListloader.TabIndex = 1;
            this.AppxListloader.SelectedIndexChanged += new System.EventHandler(this.AppxListloader_SelectedIndexChanged);
            // 
            // RemoveAppx
            // 
            this.RemoveAppx.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RemoveAppx.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RemoveAppx.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RemoveAppx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveAppx.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RemoveAppx.Location = new System.Drawing.Point(12, 209);
            this.RemoveAppx.Name = "RemoveAppx";
            this.RemoveAppx.Size = new System.Drawing.Size(135, 23);
            this.RemoveAppx.TabIndex = 2;
            this.RemoveAppx.Text = "Add to Delete List";
            this.RemoveAppx.UseVisualStyleBackColor = true;
            this.RemoveAppx.Click += new System.EventHandler(this.RemoveAppx_Click);
            // 
            // OKBtn
            // 
            this.OKBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.OKBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.OKBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.OKBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OKBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.OKBtn.Location = new System.Drawing.Point(682, 209);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(72, 23);
            this.OKBtn.TabIndex = 11;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // DeleteItems
            // 
            this.DeleteItems.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.DeleteItems.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.DeleteItems.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.DeleteItems.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteItems.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.DeleteItems.Location = new System.Drawing.Point(386, 209);
            this.DeleteItems.Name = "DeleteItems";
            this.DeleteItems.Size = new System.Drawing.Size(134, 23);
            this.DeleteItems.TabIndex = 5;
            this.DeleteItems.Text = "Delete Selected";
            this.DeleteItems.UseVisualStyleBackColor = true;
            this.DeleteItems.Click += new System.EventHandler(this.DeleteItems_Click);
            // 
            // CleanAllDeleteListButton
            // 
            this.CleanAllDeleteListButton.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CleanAllDeleteListButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CleanAllDeleteListButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CleanAllDeleteListButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CleanAllDeleteListButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.CleanAllDeleteListButton.Location = new System.Drawing.Point(250, 209);
            this.CleanAllDeleteListButton.Name = "CleanAllDeleteListButton";
            this.CleanAllDeleteListButton.Size = new System.Drawing.Size(130, 23);
            this.CleanAllDeleteListButton.TabIndex = 4;
            this.CleanAllDeleteListButton.Text = "Clean All Delete List";
            this.CleanAllDeleteListButton.UseVisualStyleBackColor = true;
            this.CleanAllDeleteListButton.Click += new System.EventHandler(this.CleanAllDeleteListButton_Click);
            // 
            // DisOK
            // 
            this.DisOK.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.DisOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.DisOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.DisOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisOK.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.DisOK.Location = new System.Drawing.Point(526, 209);
            this.DisOK.Name = "DisOK";
            this.DisOK.Size = new System.Drawing.Size(150, 23);
            this.DisOK.TabIndex = 6;
            this.DisOK.Text = "Cancel && Continue";
            this.DisOK.UseVisualStyleBackColor = true;
            this.DisOK.Click += new System.EventHandler(this.DisOK_Click);
            // 
            // WinAppsLb
            // 
            this.WinAppsLb.Location = new System.Drawing.Point(12, 9);
            this.WinAppsLb.Name = "WinAppsLb";
            this.WinAppsLb.Size = new System.Drawing.Size(368, 24);
            this.WinAppsLb.TabIndex = 0;
            this.WinAppsLb.Text = "Windows Apps List";
            this.WinAppsLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PendLb
            // 
            this.PendLb.Location = new System.Drawing.Point(386, 9);
            this.PendLb.Name = "PendLb";
            this.PendLb.Size = new System.Drawing.Size(368, 24);
            this.PendLb.TabIndex = 0;
            this.PendLb.Text = "Pending Windows Apps List";
            this.PendLb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RemvSA
            // 
            this.RemvSA.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.RemvSA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.RemvSA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.RemvSA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemvSA.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.RemvSA.Location = new System.Drawing.Point(153, 209);
            this.RemvSA.Name = "RemvSA";
            this.RemvSA.Size = new System.Drawing.Size(91, 23);
            this.RemvSA.TabIndex = 3;
            this.RemvSA.Text = "Remove All";
            this.RemvSA.UseVisualStyleBackColor = true;
            this.RemvSA.Click += new System.EventHandler(this.RemvSA_Click);
            // 
            // AppxBox
            // 
            this.AppxBox.BackColor = System.Drawing.SystemColors.Control;
            this.AppxBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AppxBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AppxBox.FormattingEnabled = true;
            this.AppxBox.Location = new System.Drawing.Point(442, 181);
            this.AppxBox.Name = "AppxBox";
            this.AppxBox.Size = new System.Drawing.Size(198, 23);
            this.AppxBox.TabIndex = 8;
            this.AppxBox.SelectedIndexChanged += new System.EventHandler(this.AppxBox_SelectedIndexChanged);
            // 
            // LoadPf
            // 
            this.LoadPf.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.LoadPf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.LoadPf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.LoadPf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LoadPf.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.LoadPf.Location = new System.Drawing.Point(386, 181);
            this.LoadPf.Name = "LoadPf";
            this.LoadPf.Size = new System.Drawing.Size(50, 23);
            this.LoadPf.TabIndex = 7;
            this.LoadPf.Text = "Load";
            this.LoadPf.UseVisualStyleBackColor = true;
            this.LoadPf.Click += new System.EventHandler(this.LoadPf_Click);
            // 
            // SaveAppxPf
            // 
            this.SaveAppxPf.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.SaveAppxPf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.SaveAppxPf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.SaveAppxPf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SaveAppxPf.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.SaveAppxPf.Location = new System.Drawing.Point(682, 181);
            this.SaveAppxPf.Name = "SaveAppxPf";
            this.SaveAppxPf.Size = new System.Drawing.Size(72, 23);
            this.SaveAppxPf.TabIndex = 10;
            this.SaveAppxPf.Text = "Save";
            this.SaveAppxPf.UseVisualStyleBackColor = true;
            this.SaveAppxPf.Click += new System.EventHandler(this.SaveAppxPf_Click);
            // 
            // delFileBtn
            // 
            this.delFileBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkRed;
            this.delFileBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.delFileBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.delFileBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.delFileBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.delFileBtn.Location = new System.Drawing.Point(646, 181);
            this.delFileBtn.Name = "delFileBtn";
            this.delFileBtn.Size = new System.Drawing.Size(30, 23);
            this.delFileBtn.TabIndex = 9;
            this.delFileBtn.Text = "X";
            this.delFileBtn.UseVisualStyleBackColor = true;
            this.delFileBtn.Click += new System.EventHandler(this.delFileBtn_Click);
            // 
            // WindowsAppsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 245);
            this.Controls.Add(this.delFileBtn);
            this.Controls.Add(this.SaveAppxPf);
            this.Controls.Add(this.LoadPf);
            this.Controls.Add(this.AppxBox);
            this.Controls.Add(this.RemvSA);
            this.Controls.Add(this.PendLb);
            this.Controls.Add(this.WinAppsLb);
            this.Controls.Add(this.DisOK);
            this.Controls.Add(this.CleanAllDeleteListButton);
            this.Controls.Add(this.DeleteItems);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.RemoveAppx);
            this.Controls.Add(this.AppxListloader);
            this.Controls.Add(this.AppxListUnload);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(784, 284);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(784, 284);
            this.Name = "WindowsAppsList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Optional Windows Apps";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox AppxListUnload;
        private System.Windows.Forms.ListBox AppxListloader;
        private System.Windows.Forms.Button RemoveAppx;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button DeleteItems;
        private System.Windows.Forms.Button CleanAllDeleteListButton;
        private System.Windows.Forms.Button DisOK;
        private System.Windows.Forms.Label WinAppsLb;
        private System.Windows.Forms.Label PendLb;
        private System.Windows.Forms.Button RemvSA;
        private System.Windows.Forms.ComboBox AppxBox;
        private System.Windows.Forms.Button LoadPf;
        private System.Windows.Forms.Button SaveAppxPf;
        private System.Windows.Forms.Button delFileBtn;
    }
}
