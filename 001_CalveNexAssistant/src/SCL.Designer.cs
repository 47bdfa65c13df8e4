namespace CalveNexAssistant
{
    partial class SCL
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
            this.CommandLineLabel = new System.Windows.Forms.Label();
            this.CommandLineBox = new System.Windows.Forms.TextBox();
            this.RunBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // CommandLineLabel
            // 
            this.CommandLineLabel.AutoSize = true;
            this.CommandLineLabel.Location = new System.Drawing.Point(12, 15);
            this.CommandLineLabel.Name = "CommandLineLabel";
            this.CommandLineLabel.Text = "CalveNex startup parameters:";
            // 
            // CommandLineBox
            // 
            this.CommandLineBox.Location = new System.Drawing.Point(12, 35);
            this.CommandLineBox.Name = "CommandLineBox";
            this.CommandLineBox.Size = new System.Drawing.Size(404, 22);
            this.CommandLineBox.TabIndex = 0;
            this.CommandLineBox.Text = "--mode-calvenex";
            // 
            // RunBtn
            // 
            this.RunBtn.BackColor = System.Drawing.Color.White;
            this.RunBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RunBtn.Location = new System.Drawing.Point(329, 68);
            this.RunBtn.Name = "RunBtn";
            this.RunBtn.Size = new System.Drawing.Size(87, 23);
            this.RunBtn.TabIndex = 1;
            this.RunBtn.Text = "Run";
            this.RunBtn.UseVisualStyleBackColor = false;
            this.RunBtn.Click += new System.EventHandler(this.RunBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.BackColor = System.Drawing.Color.White;
            this.CancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelBtn.Location = new System.Drawing.Point(236, 68);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(87, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // SCL
            // 
            this.AcceptButton = this.RunBtn;
            this.ClientSize = new System.Drawing.Size(428, 103);
            this.Controls.Add(this.CommandLineLabel);
            this.Controls.Add(this.CommandLineBox);
            this.Controls.Add(this.RunBtn);
            this.Controls.Add(this.CancelBtn);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SCL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Super Command Line Startup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SCL_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label CommandLineLabel;
        private System.Windows.Forms.TextBox CommandLineBox;
        private System.Windows.Forms.Button RunBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
