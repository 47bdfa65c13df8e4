namespace CalveNex
{
    partial class SymbolTool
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
            this.SymLb = new System.Windows.Forms.Label();
            this.SymbolList = new System.Windows.Forms.ListBox();
            this.NameLb = new System.Windows.Forms.Label();
            this.SymName = new System.Windows.Forms.TextBox();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // SymLb
            // 
            this.SymLb.Location = new System.Drawing.Point(12, 9);
            this.SymLb.Name = "SymLb";
            this.SymLb.Size = new System.Drawing.Size(296, 15);
            this.SymLb.TabIndex = 0;
            this.SymLb.Text = "Driver file sets (Download)";
            // 
            // SymbolList
            // 
            this.SymbolList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SymbolList.FormattingEnabled = true;
            this.SymbolList.ItemHeight = 15;
            this.SymbolList.Location = new System.Drawing.Point(12, 28);
            this.SymbolList.Name = "SymbolList";
            this.SymbolList.Size = new System.Drawing.Size(296, 137);
            this.SymbolList.TabIndex = 1;
            // 
            // NameLb
            // 
            this.NameLb.Location = new System.Drawing.Point(12, 177);
            this.NameLb.Name = "NameLb";
            this.NameLb.Size = new System.Drawing.Size(60, 15);
            this.NameLb.TabIndex = 2;
            this.NameLb.Text = "Name";
            // 
            // SymName
            // 
            this.SymName.Location = new System.Drawing.Point(78, 174);
            this.SymName.Name = "SymName";
            this.SymName.Size = new System.Drawing.Size(230, 23);
            this.SymName.TabIndex = 3;
            // 
            // ImportBtn
            // 
            this.ImportBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ImportBtn.Location = new System.Drawing.Point(12, 206);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Size = new System.Drawing.Size(95, 23);
            this.ImportBtn.TabIndex = 4;
            this.ImportBtn.Text = "Import Folder";
            this.ImportBtn.UseVisualStyleBackColor = true;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DeleteBtn.Location = new System.Drawing.Point(113, 206);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(95, 23);
            this.DeleteBtn.TabIndex = 5;
            this.DeleteBtn.Text = "Delete";
            this.DeleteBtn.UseVisualStyleBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CloseBtn.Location = new System.Drawing.Point(213, 206);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new System.Drawing.Size(95, 23);
            this.CloseBtn.TabIndex = 6;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // SymbolTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 241);
            this.Controls.Add(this.SymLb);
            this.Controls.Add(this.SymbolList);
            this.Controls.Add(this.NameLb);
            this.Controls.Add(this.SymName);
            this.Controls.Add(this.ImportBtn);
            this.Controls.Add(this.DeleteBtn);
            this.Controls.Add(this.CloseBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AMD Symbol Tool";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label SymLb;
        private System.Windows.Forms.ListBox SymbolList;
        private System.Windows.Forms.Label NameLb;
        private System.Windows.Forms.TextBox SymName;
        private System.Windows.Forms.Button ImportBtn;
        private System.Windows.Forms.Button DeleteBtn;
        private System.Windows.Forms.Button CloseBtn;
    }
}
