namespace CalveNex
{
    partial class NGXUpdateControl
    {
        /// <summary>
        /// Vyžaduje se proměnná návrháře.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">hodnota true, když by se měl spravovaný prostředek odstranit; jinak false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kód vygenerovaný pomocí Návrháře Windows Form

        /// <summary>
        /// Metoda vyžadovaná pro podporu Návrháře – neupravovat
        /// obsah této metody v editoru kódu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NGXUpdateControl));
            this.DLSSoverrideStepA = new System.Windows.Forms.Label();
            this.NGXGp = new System.Windows.Forms.GroupBox();
            this.THDVerchk = new System.Windows.Forms.LinkLabel();
            this.VSRVerchk = new System.Windows.Forms.LinkLabel();
            this.DLISPVerchk = new System.Windows.Forms.LinkLabel();
            this.SLVerchk = new System.Windows.Forms.LinkLabel();
            this.dlss_mfg = new System.Windows.Forms.LinkLabel();
            this.dlss_rr = new System.Windows.Forms.LinkLabel();
            this.dlss_sr = new System.Windows.Forms.LinkLabel();
            this.DLSS_VerLink = new System.Windows.Forms.LinkLabel();
            this.ProcEnd = new System.Windows.Forms.LinkLabel();
            this.ConfigDLSSLnb = new System.Windows.Forms.Label();
            this.Proc11 = new System.Windows.Forms.LinkLabel();
            this.Proc10 = new System.Windows.Forms.LinkLabel();
            this.THDVerLabel = new System.Windows.Forms.Label();
            this.Proc9 = new System.Windows.Forms.LinkLabel();
            this.Proc8 = new System.Windows.Forms.LinkLabel();
            this.VSRVerLabel = new System.Windows.Forms.Label();
            this.Proc7 = new System.Windows.Forms.LinkLabel();
            this.Proc6 = new System.Windows.Forms.LinkLabel();
            this.DLISPVerLabel = new System.Windows.Forms.Label();
            this.Proc3_3 = new System.Windows.Forms.LinkLabel();
            this.Proc3_2 = new System.Windows.Forms.LinkLabel();
            this.Proc3_1 = new System.Windows.Forms.LinkLabel();
            this.Proc5 = new System.Windows.Forms.LinkLabel();
            this.Proc4 = new System.Windows.Forms.LinkLabel();
            this.Proc3 = new System.Windows.Forms.LinkLabel();
            this.Proc2 = new System.Windows.Forms.LinkLabel();
            this.Proc1 = new System.Windows.Forms.LinkLabel();
            this.CleanNGXLb = new System.Windows.Forms.Label();
            this.SLVerLabel = new System.Windows.Forms.Label();
            this.NGXTimer = new System.Windows.Forms.Timer(this.components);
            this.ExitBtn = new System.Windows.Forms.Button();
            this.infoNGX = new System.Windows.Forms.TextBox();
            this.ngxRemindTimer = new System.Windows.Forms.Timer(this.components);
            this.PreNGXTimer = new System.Windows.Forms.Timer(this.components);
            this.NGXGp.SuspendLayout();
            this.SuspendLayout();
            // 
            // DLSSoverrideStepA
            // 
            this.DLSSoverrideStepA.Location = new System.Drawing.Point(125, 47);
            this.DLSSoverrideStepA.Name = "DLSSoverrideStepA";
            this.DLSSoverrideStepA.Size = new System.Drawing.Size(242, 23);
            this.DLSSoverrideStepA.TabIndex = 0;
            this.DLSSoverrideStepA.Text = "2. Download the DLSS Override library";
            this.DLSSoverrideStepA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NGXGp
            // 
            this.NGXGp.Controls.Add(this.THDVerchk);
            this.NGXGp.Controls.Add(this.VSRVerchk);
            this.NGXGp.Controls.Add(this.DLISPVerchk);
            this.NGXGp.Controls.Add(this.SLVerchk);
            this.NGXGp.Controls.Add(this.dlss_mfg);
            this.NGXGp.Controls.Add(this.dlss_rr);
            this.NGXGp.Controls.Add(this.dlss_sr);
            this.NGXGp.Controls.Add(this.DLSS_VerLink);
            this.NGXGp.Controls.Add(this.ProcEnd);
            this.NGXGp.Controls.Add(this.ConfigDLSSLnb);
            this.NGXGp.Controls.Add(this.Proc11);
            this.NGXGp.Controls.Add(this.Proc10);
            this.NGXGp.Controls.Add(this.THDVerLabel);
            this.NGXGp.Controls.Add(this.Proc9);
            this.NGXGp.Controls.Add(this.Proc8);
            this.NGXGp.Controls.Add(this.VSRVerLabel);
            this.NGXGp.Controls.Add(this.Proc7);
            this.NGXGp.Controls.Add(this.Proc6);
            this.NGXGp.Controls.Add(this.DLISPVerLabel);
            this.NGXGp.Controls.Add(this.Proc3_3);
            this.NGXGp.Controls.Add(this.Proc3_2);
            this.NGXGp.Controls.Add(this.Proc3_1);
            this.NGXGp.Controls.Add(this.Proc5);
            this.NGXGp.Controls.Add(this.Proc4);
            this.NGXGp.Controls.Add(this.Proc3);
            this.NGXGp.Controls.Add(this.Proc2);
            this.NGXGp.Controls.Add(this.Proc1);
            this.NGXGp.Controls.Add(this.CleanNGXLb);
            this.NGXGp.Controls.Add(this.SLVerLabel);
            this.NGXGp.Controls.Add(this.DLSSoverrideStepA);
            this.NGXGp.Location = new System.Drawing.Point(12, 12);
            this.NGXGp.Name = "NGXGp";
            this.NGXGp.Size = new System.Drawing.Size(419, 431);
            this.NGXGp.TabIndex = 0;
            this.NGXGp.TabStop = false;
            this.NGXGp.Text = "NGX Updater";
            // 
            // THDVerchk
            // 
            this.THDVerchk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.THDVerchk.LinkColor = System.Drawing.Color.Green;
            this.THDVerchk.Location = new System.Drawing.Point(128, 375);
            this.THDVerchk.Name = "THDVerchk";
            this.THDVerchk.Size = new System.Drawing.Size(285, 23);
            this.THDVerchk.TabIndex = 0;
            this.THDVerchk.TabStop = true;
            this.THDVerchk.Text = "NVIDIA TrueHDR Version:";
            this.THDVerchk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.THDVerchk.UseMnemonic = false;
            // 
            // VSRVerchk
            // 
            this.VSRVerchk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.VSRVerchk.LinkColor = System.Drawing.Color.Green;
            this.VSRVerchk.Location = new System.Drawing.Point(128, 322);
            this.VSRVerchk.Name = "VSRVerchk";
            this.VSRVerchk.Size = new System.Drawing.Size(285, 23);
            this.VSRVerchk.TabIndex = 0;
            this.VSRVerchk.TabStop = true;
            this.VSRVerchk.Text = "NVIDIA VSR Version:";
            this.VSRVerchk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.VSRVerchk.UseMnemonic = false;
            // 
            // DLISPVerchk
            // 
            this.DLISPVerchk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DLISPVerchk.LinkColor = System.Drawing.Color.Green;
            this.DLISPVerchk.Location = new System.Drawing.Point(128, 269);
            this.DLISPVerchk.Name = "DLISPVerchk";
            this.DLISPVerchk.Size = new System.Drawing.Size(285, 23);
            this.DLISPVerchk.TabIndex = 0;
            this.DLISPVerchk.TabStop = true;
            this.DLISPVerchk.Text = "NVIDIA DLISP Version:";
            this.DLISPVerchk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DLISPVerchk.UseMnemonic = false;
            // 
            // SLVerchk
            // 
            this.SLVerchk.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.SLVerchk.LinkColor = System.Drawing.Color.Green;
            this.SLVerchk.Location = new System.Drawing.Point(128, 216);
            this.SLVerchk.Name = "SLVerchk";
            this.SLVerchk.Size = new System.Drawing.Size(285, 23);
            this.SLVerchk.TabIndex = 0;
            this.SLVerchk.TabStop = true;
            this.SLVerchk.Text = "Streamline SDK Version:";
            this.SLVerchk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SLVerchk.UseMnemonic = false;
            // 
            // dlss_mfg
            // 
            this.dlss_mfg.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dlss_mfg.LinkColor = System.Drawing.Color.Green;
            this.dlss_mfg.Location = new System.Drawing.Point(128, 163);
            this.dlss_mfg.Name = "dlss_mfg";
            this.dlss_mfg.Size = new System.Drawing.Size(285, 23);
            this.dlss_mfg.TabIndex = 0;
            this.dlss_mfg.TabStop = true;
            this.dlss_mfg.Text = "DLSS-G  Version:";
            this.dlss_mfg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dlss_mfg.UseMnemonic = false;
            // 
            // dlss_rr
            // 
            this.dlss_rr.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dlss_rr.LinkColor = System.Drawing.Color.Green;
            this.dlss_rr.Location = new System.Drawing.Point(128, 133);
            this.dlss_rr.Name = "dlss_rr";
            this.dlss_rr.Size = new System.Drawing.Size(285, 23);
            this.dlss_rr.TabIndex = 0;
            this.dlss_rr.TabStop = true;
            this.dlss_rr.Text = "DLSS-RR Version:";
            this.dlss_rr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dlss_rr.UseMnemonic = false;
            //
            // dlss_sr
            // 
            this.dlss_sr.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.dlss_sr.LinkColor = System.Drawing.Color.Green;
            this.dlss_sr.Location = new System.Drawing.Point(128, 103);
            this.dlss_sr.Name = "dlss_sr";
            this.dlss_sr.Size = new System.Drawing.Size(285, 23);
            this.dlss_sr.TabIndex = 0;
            this.dlss_sr.TabStop = true;
            this.dlss_sr.Text = "DLSS-SR Version:";
            this.dlss_sr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dlss_sr.UseMnemonic = false;
            // 
            // DLSS_VerLink
            // 
            this.DLSS_VerLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.DLSS_VerLink.LinkColor = System.Drawing.Color.Green;
            this.DLSS_VerLink.Location = new System.Drawing.Point(128, 73);
            this.DLSS_VerLink.Name = "DLSS_VerLink";
            this.DLSS_VerLink.Size = new System.Drawing.Size(285, 23);
            this.DLSS_VerLink.TabIndex = 0;
            this.DLSS_VerLink.TabStop = true;
            this.DLSS_VerLink.Text = "DLSS Override Version:";
            this.DLSS_VerLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DLSS_VerLink.UseMnemonic = false;
            // 
            // ProcEnd
            // 
            this.ProcEnd.Location = new System.Drawing.Point(28, 402);
            this.ProcEnd.Name = "ProcEnd";
            this.ProcEnd.Size = new System.Drawing.Size(91, 23);
            this.ProcEnd.TabIndex = 0;
            this.ProcEnd.TabStop = true;
            this.ProcEnd.Text = "Processing: OK";
            this.ProcEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfigDLSSLnb
            // 
            this.ConfigDLSSLnb.Location = new System.Drawing.Point(125, 402);
            this.ConfigDLSSLnb.Name = "ConfigDLSSLnb";
            this.ConfigDLSSLnb.Size = new System.Drawing.Size(242, 23);
            this.ConfigDLSSLnb.TabIndex = 0;
            this.ConfigDLSSLnb.Text = "7. Configuring DLSS Override";
            this.ConfigDLSSLnb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Proc11
            // 
            this.Proc11.Location = new System.Drawing.Point(28, 375);
            this.Proc11.Name = "Proc11";
            this.Proc11.Size = new System.Drawing.Size(91, 23);
            this.Proc11.TabIndex = 0;
            this.Proc11.TabStop = true;
            this.Proc11.Text = "Processing: OK";
            this.Proc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc10
            // 
            this.Proc10.Location = new System.Drawing.Point(28, 349);
            this.Proc10.Name = "Proc10";
            this.Proc10.Size = new System.Drawing.Size(91, 23);
            this.Proc10.TabIndex = 0;
            this.Proc10.TabStop = true;
            this.Proc10.Text = "Processing: OK";
            this.Proc10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // THDVerLabel
            // 
            this.THDVerLabel.Location = new System.Drawing.Point(125, 349);
            this.THDVerLabel.Name = "THDVerLabel";
            this.THDVerLabel.Size = new System.Drawing.Size(242, 23);
            this.THDVerLabel.TabIndex = 0;
            this.THDVerLabel.Text = "6. Download the NVIDIA TrueHDR library";
            this.THDVerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Proc9
            // 
            this.Proc9.Location = new System.Drawing.Point(28, 322);
            this.Proc9.Name = "Proc9";
            this.Proc9.Size = new System.Drawing.Size(91, 23);
            this.Proc9.TabIndex = 0;
            this.Proc9.TabStop = true;
            this.Proc9.Text = "Processing: OK";
            this.Proc9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc8
            // 
            this.Proc8.Location = new System.Drawing.Point(28, 296);
            this.Proc8.Name = "Proc8";
            this.Proc8.Size = new System.Drawing.Size(91, 23);
            this.Proc8.TabIndex = 0;
            this.Proc8.TabStop = true;
            this.Proc8.Text = "Processing: OK";
            this.Proc8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // VSRVerLabel
            // 
            this.VSRVerLabel.Location = new System.Drawing.Point(125, 296);
            this.VSRVerLabel.Name = "VSRVerLabel";
            this.VSRVerLabel.Size = new System.Drawing.Size(242, 23);
            this.VSRVerLabel.TabIndex = 0;
            this.VSRVerLabel.Text = "5. Download the NVIDIA VSR library";
            this.VSRVerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Proc7
            // 
            this.Proc7.Location = new System.Drawing.Point(28, 269);
            this.Proc7.Name = "Proc7";
            this.Proc7.Size = new System.Drawing.Size(91, 23);
            this.Proc7.TabIndex = 0;
            this.Proc7.TabStop = true;
            this.Proc7.Text = "Processing: OK";
            this.Proc7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc6
            // 
            this.Proc6.Location = new System.Drawing.Point(28, 243);
            this.Proc6.Name = "Proc6";
            this.Proc6.Size = new System.Drawing.Size(91, 23);
            this.Proc6.TabIndex = 0;
            this.Proc6.TabStop = true;
            this.Proc6.Text = "Processing: OK";
            this.Proc6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // DLISPVerLabel
            // 
            this.DLISPVerLabel.Location = new System.Drawing.Point(125, 243);
            this.DLISPVerLabel.Name = "DLISPVerLabel";
            this.DLISPVerLabel.Size = new System.Drawing.Size(242, 23);
            this.DLISPVerLabel.TabIndex = 0;
            this.DLISPVerLabel.Text = "4. Download the NVIDIA DLISP library";
            this.DLISPVerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Proc3_3
            // 
            this.Proc3_3.Location = new System.Drawing.Point(28, 163);
            this.Proc3_3.Name = "Proc3_3";
            this.Proc3_3.Size = new System.Drawing.Size(91, 23);
            this.Proc3_3.TabIndex = 0;
            this.Proc3_3.TabStop = true;
            this.Proc3_3.Text = "Processing: OK";
            this.Proc3_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc3_2
            // 
            this.Proc3_2.Location = new System.Drawing.Point(28, 133);
            this.Proc3_2.Name = "Proc3_2";
            this.Proc3_2.Size = new System.Drawing.Size(91, 23);
            this.Proc3_2.TabIndex = 0;
            this.Proc3_2.TabStop = true;
            this.Proc3_2.Text = "Processing: OK";
            this.Proc3_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc3_1
            // 
            this.Proc3_1.Location = new System.Drawing.Point(28, 103);
            this.Proc3_1.Name = "Proc3_1";
            this.Proc3_1.Size = new System.Drawing.Size(91, 23);
            this.Proc3_1.TabIndex = 0;
            this.Proc3_1.TabStop = true;
            this.Proc3_1.Text = "Processing: OK";
            this.Proc3_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc5
            // 
            this.Proc5.Location = new System.Drawing.Point(28, 216);
            this.Proc5.Name = "Proc5";
            this.Proc5.Size = new System.Drawing.Size(91, 23);
            this.Proc5.TabIndex = 0;
            this.Proc5.TabStop = true;
            this.Proc5.Text = "Processing: OK";
            this.Proc5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc4
            // 
            this.Proc4.Location = new System.Drawing.Point(28, 190);
            this.Proc4.Name = "Proc4";
            this.Proc4.Size = new System.Drawing.Size(91, 23);
            this.Proc4.TabIndex = 0;
            this.Proc4.TabStop = true;
            this.Proc4.Text = "Processing: OK";
            this.Proc4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc3
            // 
            this.Proc3.Location = new System.Drawing.Point(28, 73);
            this.Proc3.Name = "Proc3";
            this.Proc3.Size = new System.Drawing.Size(91, 23);
            this.Proc3.TabIndex = 0;
            this.Proc3.TabStop = true;
            this.Proc3.Text = "Processing: OK";
            this.Proc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc2
            // 
            this.Proc2.Location = new System.Drawing.Point(28, 47);
            this.Proc2.Name = "Proc2";
            this.Proc2.Size = new System.Drawing.Size(91, 23);
            this.Proc2.TabIndex = 0;
            this.Proc2.TabStop = true;
            this.Proc2.Text = "Processing: OK";
            this.Proc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Proc1
            // 
            this.Proc1.Location = new System.Drawing.Point(28, 24);
            this.Proc1.Name = "Proc1";
            this.Proc1.Size = new System.Drawing.Size(91, 23);
            this.Proc1.TabIndex = 0;
            this.Proc1.TabStop = true;
            this.Proc1.Text = "Processing: OK";
            this.Proc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CleanNGXLb
            // 
            this.CleanNGXLb.Location = new System.Drawing.Point(125, 24);
            this.CleanNGXLb.Name = "CleanNGXLb";
            this.CleanNGXLb.Size = new System.Drawing.Size(242, 23);
            this.CleanNGXLb.TabIndex = 0;
            this.CleanNGXLb.Text = "1. Clearing DLSS NGX directory";
            this.CleanNGXLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SLVerLabel
            // 
            this.SLVerLabel.Location = new System.Drawing.Point(125, 190);
            this.SLVerLabel.Name = "SLVerLabel";
            this.SLVerLabel.Size = new System.Drawing.Size(242, 23);
            this.SLVerLabel.TabIndex = 0;
            this.SLVerLabel.Text = "3. Download the Streamline SDK library";
            this.SLVerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NGXTimer
            // 
            this.NGXTimer.Interval = 1000;
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = System.Drawing.Color.White;
            this.ExitBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ExitBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExitBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new System.Drawing.Point(344, 450);
            this.ExitBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new System.Drawing.Size(87, 23);
            this.ExitBtn.TabIndex = 1;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = true;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // infoNGX
            // 
            this.infoNGX.BackColor = System.Drawing.SystemColors.Control;
            this.infoNGX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoNGX.Location = new System.Drawing.Point(12, 450);
            this.infoNGX.Name = "infoNGX";
            this.infoNGX.ReadOnly = true;
            this.infoNGX.Size = new System.Drawing.Size(326, 23);
            this.infoNGX.TabIndex = 0;
            this.infoNGX.TabStop = false;
            this.infoNGX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ngxRemindTimer
            // 
            this.ngxRemindTimer.Interval = 1000;
            // 
            // PreNGXTimer
            // 
            this.PreNGXTimer.Interval = 1;
            // 
            // NGXUpdateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 489);
            this.Controls.Add(this.infoNGX);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.NGXGp);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(459, 528);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(459, 528);
            this.Name = "NGXUpdateControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NGX Updater";
            this.NGXGp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
