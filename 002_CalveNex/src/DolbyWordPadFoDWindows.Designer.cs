using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace CalveNex
{
    partial class DolbyWordPadFoDWindows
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
        internal TextBox FoDInstallInfoBox;
        internal Button FoDInstallBtn;
        internal System.Windows.Forms.Timer FoDInstallTimer;
        internal System.Windows.Forms.ProgressBar ProgressStateUI;
        internal Button ExitBum;
        public CheckBox WordPadCK;
        public CheckBox AC3FoDCK;
        internal ComboBox WordPadLSCodeList;
        #region Windows 窗體設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FoDInstallInfoBox = new TextBox();
            FoDInstallBtn = new Button();
            FoDInstallBtn.Click += new EventHandler(FoDInstallBtn_Click);
            FoDInstallTimer = new System.Windows.Forms.Timer(components);
            ProgressStateUI = new ProgressBar();
            ExitBum = new Button();
            ExitBum.Click += new EventHandler(ExitBum_Click);
            WordPadCK = new CheckBox();
            WordPadCK.CheckedChanged += new EventHandler(WordPadCK_CheckedChanged);
            AC3FoDCK = new CheckBox();
            AC3FoDCK.CheckedChanged += new EventHandler(AC3FoDCK_CheckedChanged);
            WordPadLSCodeList = new ComboBox();
            this.SuspendLayout();
            // 
            // FoDInstallInfoBox
            // 
            FoDInstallInfoBox.BorderStyle = BorderStyle.FixedSingle;
            FoDInstallInfoBox.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            FoDInstallInfoBox.Location = new System.Drawing.Point(13, 13);
            FoDInstallInfoBox.Margin = new System.Windows.Forms.Padding(4);
            FoDInstallInfoBox.Multiline = true;
            FoDInstallInfoBox.Name = "FoDInstallInfoBox";
            FoDInstallInfoBox.ReadOnly = true;
            FoDInstallInfoBox.ScrollBars = ScrollBars.Both;
            FoDInstallInfoBox.Size = new System.Drawing.Size(613, 360);
            FoDInstallInfoBox.TabIndex = 0;
            FoDInstallInfoBox.TabStop = false;
            // 
            // FoDInstallBtn
            // 
            FoDInstallBtn.BackColor = Color.White;
            FoDInstallBtn.FlatAppearance.BorderColor = Color.Blue;
            FoDInstallBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            FoDInstallBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            FoDInstallBtn.FlatStyle = FlatStyle.Flat;
            FoDInstallBtn.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            FoDInstallBtn.Location = new System.Drawing.Point(540, 380);
            FoDInstallBtn.Margin = new System.Windows.Forms.Padding(4);
            FoDInstallBtn.Name = "FoDInstallBtn";
            FoDInstallBtn.Size = new System.Drawing.Size(86, 23);
            FoDInstallBtn.TabIndex = 3;
            FoDInstallBtn.Text = "Install";
            FoDInstallBtn.UseVisualStyleBackColor = true;
            // 
            // FoDInstallTimer
            // 
            FoDInstallTimer.Interval = 350;
            // 
            // ProgressStateUI
            // 
            ProgressStateUI.ForeColor = Color.DarkOliveGreen;
            ProgressStateUI.Location = new System.Drawing.Point(13, 380);
            ProgressStateUI.Name = "ProgressStateUI";
            ProgressStateUI.Size = new System.Drawing.Size(520, 23);
            ProgressStateUI.Step = 1;
            ProgressStateUI.Style = ProgressBarStyle.Continuous;
            ProgressStateUI.TabIndex = 0;
            // 
            // ExitBum
            // 
            ExitBum.BackColor = Color.White;
            ExitBum.FlatAppearance.BorderColor = Color.Blue;
            ExitBum.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            ExitBum.FlatAppearance.MouseOverBackColor = Color.Green;
            ExitBum.FlatStyle = FlatStyle.Flat;
            ExitBum.Font = new System.Drawing.Font("Segoe UI", 8.25f);
            ExitBum.Location = new System.Drawing.Point(540, 411);
            ExitBum.Margin = new System.Windows.Forms.Padding(4);
            ExitBum.Name = "ExitBum";
            ExitBum.Size = new System.Drawing.Size(86, 23);
            ExitBum.TabIndex = 4;
            ExitBum.Text = "Close";
            ExitBum.UseVisualStyleBackColor = true;
            // 
            // WordPadCK
            // 
            WordPadCK.FlatStyle = FlatStyle.Flat;
            WordPadCK.Location = new System.Drawing.Point(13, 409);
            WordPadCK.Name = "WordPadCK";
            WordPadCK.Size = new System.Drawing.Size(220, 21);
            WordPadCK.TabIndex = 1;
            WordPadCK.Text = "WordPad Features On Demand";
            WordPadCK.UseVisualStyleBackColor = true;
            // 
            // AC3FoDCK
            // 
            AC3FoDCK.FlatStyle = FlatStyle.Flat;
            AC3FoDCK.Location = new System.Drawing.Point(239, 409);
            AC3FoDCK.Name = "AC3FoDCK";
            AC3FoDCK.Size = new System.Drawing.Size(220, 21);
            AC3FoDCK.TabIndex = 2;
            AC3FoDCK.Text = "Dolby AC-3 Features On Demand";
            AC3FoDCK.UseVisualStyleBackColor = true;
            // 
            // WordPadLSCodeList
            // 
            WordPadLSCodeList.DropDownStyle = ComboBoxStyle.DropDownList;
            WordPadLSCodeList.Enabled = false;
            WordPadLSCodeList.FlatStyle = FlatStyle.Popup;
            WordPadLSCodeList.FormattingEnabled = true;
            WordPadLSCodeList.Items.AddRange(new object[] {
                "ar-SA,Arabic (Saudi Arabia)",
                "bg-BG,Bulgarian (Bulgaria)",
                "ca-ES,Catalan (Spain)",
                "cs-CZ,Czech (Czech Republic)",
                "da-DK,Danish (Denmark)",
                "de-DE,German (Germany)",
                "el-GR,Greek (Greece)",
                "en-GB,English (United Kingdom)",
                "en-US,English (United States)",
                "es-ES,Spanish (Spain)",
                "es-MX,Spanish (Mexico)",
                "et-EE,Estonian (Estonia)",
                "eu-ES,Basque (Spain)",
                "fi-FI,Finnish (Finland)",
                "fr-CA,French (Canada)",
                "fr-FR,French (France)",
                "gl-ES,Galician (Spain)",
                "he-IL,Hebrew (Israel)",
                "hr-HR,Croatian (Croatia)",
                "hu-HU,Hungarian (Hungary)",
                "id-ID,Indonesian (Indonesia)",
                "it-IT,Italian (Italy)",
                "ja-JP,Japanese (Japan)",
                "ko-KR,Korean (Korea)",
                "lt-LT,Lithuanian (Lithuania)",
                "lv-LV,Latvian (Latvia)",
                "nb-NO,Norwegian (Norway)",
                "nl-NL,Dutch (Netherlands)",
                "pl-PL,Polish (Poland)",
                "pt-BR,Portuguese (Brazil)",
                "pt-PT,Portuguese (Portugal)",
                "ro-RO,Romanian (Romania)",
                "ru-RU,Russian (Russia)",
                "sk-SK,Slovak (Slovakia)",
                "sl-SI,Slovenian (Slovenia)",
                "sr-Latn-RS,Serbian (Latin and Serbia)",
                "sv-SE,Swedish (Sweden)",
                "th-TH,Thai (Thailand)",
                "tr-TR,Turkish (Turkey)",
                "uk-UA,Ukrainian (Ukraine)",
                "vi-VN,Vietnamese (Viet Nam)",
                "zh-TW,Chinese (Taiwan)",
                "zh-CN,Chinese (Simplified)"});
            WordPadLSCodeList.Location = new System.Drawing.Point(516, 412);
            WordPadLSCodeList.Name = "WordPadLSCodeList";
            WordPadLSCodeList.Size = new System.Drawing.Size(17, 23);
            WordPadLSCodeList.TabIndex = 0;
            WordPadLSCodeList.TabStop = false;
            WordPadLSCodeList.Visible = false;
            // 
            // DolbyWordPadFoDWindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 443);
            this.Controls.Add(WordPadLSCodeList);
            this.Controls.Add(AC3FoDCK);
            this.Controls.Add(WordPadCK);
            this.Controls.Add(ExitBum);
            this.Controls.Add(ProgressStateUI);
            this.Controls.Add(FoDInstallBtn);
            this.Controls.Add(FoDInstallInfoBox);
            this.Font = new System.Drawing.Font("Segoe UI", 9f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(655, 482);
            MinimumSize = new System.Drawing.Size(655, 482);
            this.Name = "DolbyWordPadFoDWindows";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dolby AC-3 and WordPad Features On Demand Optional";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
