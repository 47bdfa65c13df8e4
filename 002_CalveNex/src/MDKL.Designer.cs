namespace CalveNex
{
    partial class MDKL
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.InfoLb = new System.Windows.Forms.Label();
            this.LogBox = new System.Windows.Forms.TextBox();
            this.UninstallBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoLb
            // 
            this.InfoLb.Location = new System.Drawing.Point(12, 9);
            this.InfoLb.Name = "InfoLb";
            this.InfoLb.Size = new System.Drawing.Size(436, 36);
            this.InfoLb.TabIndex = 0;
            this.InfoLb.Text = "Removes Windows Security and the Microsoft Defender services, optionally with Windows Apps.";
            // 
            // LogBox
            // 
            this.LogBox.BackColor = System.Drawing.SystemColors.Window;
            this.LogBox.Location = new System.Drawing.Point(12, 48);
            this.LogBox.Multiline = true;
            this.LogBox.Name = "LogBox";
            this.LogBox.ReadOnly = true;
            this.LogBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.LogBox.Size = new System.Drawing.Size(436, 200);
            this.LogBox.TabIndex = 1;
            this.LogBox.WordWrap = false;
            // 
            // UninstallBtn
            // 
            this.UninstallBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.UninstallBtn.Location = new System.Drawing.Point(252, 258);
            this.UninstallBtn.Name = "UninstallBtn";
            this.UninstallBtn.Size = new System.Drawing.Size(95, 23);
            this.UninstallBtn.TabIndex = 2;
            this.UninstallBtn.Text = "Uninstall";
            this.UninstallBtn.UseVisualStyleBackColor = true;
            this.UninstallBtn.Click += new System.EventHandler(this.UninstallBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CloseBtn.Location = new System.Drawing.Point(353, 258);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(95, 23);
            this.CloseBtn.TabIndex = 3;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // MDKL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 293);
            this.Controls.Add(this.InfoLb);
            this.Controls.Add(this.LogBox);
            this.Controls.Add(this.UninstallBtn);
            this.Controls.Add(this.CloseBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MDKL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Microsoft Defender Uninstaller";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label InfoLb;
        private System.Windows.Forms.TextBox LogBox;
        private System.Windows.Forms.Button UninstallBtn;
        private System.Windows.Forms.Button CloseBtn;
    }
}
