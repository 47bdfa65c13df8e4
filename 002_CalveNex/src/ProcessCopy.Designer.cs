namespace CalveNex
{
    partial class ProcessCopy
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
            this.components = new System.ComponentModel.Container();
            this.CopyInfoLb = new System.Windows.Forms.Label();
            this.ProgressStateUI = new System.Windows.Forms.ProgressBar();
            this.CountLb = new System.Windows.Forms.Label();
            this.KeepRunCheck = new System.Windows.Forms.CheckBox();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.CancelAllBtn = new System.Windows.Forms.Button();
            this.CopyClock = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // CopyInfoLb
            // 
            this.CopyInfoLb.AutoEllipsis = true;
            this.CopyInfoLb.Location = new System.Drawing.Point(9, 12);
            this.CopyInfoLb.Name = "CopyInfoLb";
            this.CopyInfoLb.Size = new System.Drawing.Size(401, 20);
            this.CopyInfoLb.TabIndex = 0;
            this.CopyInfoLb.Text = "正在準備檔案清單...";
            // 
            // ProgressStateUI
            // 
            this.ProgressStateUI.ForeColor = System.Drawing.Color.DarkOliveGreen;
            this.ProgressStateUI.Location = new System.Drawing.Point(9, 38);
            this.ProgressStateUI.Name = "ProgressStateUI";
            this.ProgressStateUI.Size = new System.Drawing.Size(401, 23);
            this.ProgressStateUI.Step = 1;
            this.ProgressStateUI.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressStateUI.TabIndex = 1;
            // 
            // CountLb
            // 
            this.CountLb.Location = new System.Drawing.Point(9, 66);
            this.CountLb.Name = "CountLb";
            this.CountLb.Size = new System.Drawing.Size(401, 20);
            this.CountLb.TabIndex = 2;
            this.CountLb.Text = "0 / 0";
            this.CountLb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // KeepRunCheck
            // 
            this.KeepRunCheck.AutoSize = true;
            this.KeepRunCheck.Location = new System.Drawing.Point(9, 91);
            this.KeepRunCheck.Name = "KeepRunCheck";
            this.KeepRunCheck.Size = new System.Drawing.Size(200, 19);
            this.KeepRunCheck.TabIndex = 3;
            this.KeepRunCheck.Text = "略過無法複製的檔案 (所有作業)";
            this.KeepRunCheck.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(229, 118);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(88, 27);
            this.CancelBtn.TabIndex = 4;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // CancelAllBtn
            // 
            this.CancelAllBtn.Location = new System.Drawing.Point(322, 118);
            this.CancelAllBtn.Name = "CancelAllBtn";
            this.CancelAllBtn.Size = new System.Drawing.Size(88, 27);
            this.CancelAllBtn.TabIndex = 5;
            this.CancelAllBtn.Text = "全部取消";
            this.CancelAllBtn.UseVisualStyleBackColor = true;
            this.CancelAllBtn.Click += new System.EventHandler(this.CancelAllBtn_Click);
            // 
            // CopyClock
            // 
            this.CopyClock.Interval = 10;
            // 
            // ProcessCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 155);
            this.Controls.Add(this.CancelAllBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.KeepRunCheck);
            this.Controls.Add(this.CountLb);
            this.Controls.Add(this.ProgressStateUI);
            this.Controls.Add(this.CopyInfoLb);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessCopy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProcessCopy";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label CopyInfoLb;
        private System.Windows.Forms.ProgressBar ProgressStateUI;
        private System.Windows.Forms.Label CountLb;
        private System.Windows.Forms.CheckBox KeepRunCheck;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button CancelAllBtn;
        private System.Windows.Forms.Timer CopyClock;
    }
}
