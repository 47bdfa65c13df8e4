using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalveNex
{
    partial class CFRControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFRControl));
            this.CFRExplorerView = new TreeView();
            this.SearchCFR = new Button();
            this.CFRChangingBtn = new Button();
            this.Ids = new TextBox();
            this.idsState = new CheckBox();
            this.UnAuto = new CheckBox();
            this.FeatureIDStr = new Label();
            this.ExitBtn = new Button();
            this.DefaultChk = new CheckBox();
            this.DelID = new Button();
            this.OverrideVal = new TextBox();
            this.OcerrideValueBox = new ComboBox();
            this.configCFRTimer = new Timer(this.components);
            this.OnlineWeb = new Button();
            this.SuspendLayout();
            // 
            // CFRExplorerView
            // 
            this.CFRExplorerView.BackColor = SystemColors.Menu;
            this.CFRExplorerView.BorderStyle = BorderStyle.FixedSingle;
            this.CFRExplorerView.Font = new Font("Segoe UI", 8.25F);
            this.CFRExplorerView.HotTracking = true;
            this.CFRExplorerView.Location = new Point(12, 12);
            this.CFRExplorerView.Name = "CFRExplorerView";
            this.CFRExplorerView.Size = new Size(427, 703);
            this.CFRExplorerView.TabIndex = 0;
            this.CFRExplorerView.AfterSelect += new TreeViewEventHandler(this.CFRExplorerView_AfterSelect);
            // 
            // SearchCFR
            // 
            this.SearchCFR.BackColor = SystemColors.Menu;
            this.SearchCFR.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.SearchCFR.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.SearchCFR.FlatAppearance.MouseOverBackColor = Color.Green;
            this.SearchCFR.FlatStyle = FlatStyle.Flat;
            this.SearchCFR.Font = new Font("Segoe UI", 8.25F);
            this.SearchCFR.Location = new Point(187, 748);
            this.SearchCFR.Name = "SearchCFR";
            this.SearchCFR.Size = new Size(80, 22);
            this.SearchCFR.TabIndex = 3;
            this.SearchCFR.Text = "Search";
            this.SearchCFR.UseVisualStyleBackColor = false;
            this.SearchCFR.Click += new System.EventHandler(this.SearchCFR_Click);
            // 
            // CFRChangingBtn
            // 
            this.CFRChangingBtn.BackColor = SystemColors.Menu;
            this.CFRChangingBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.CFRChangingBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.CFRChangingBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.CFRChangingBtn.FlatStyle = FlatStyle.Flat;
            this.CFRChangingBtn.Font = new Font("Segoe UI", 8.25F);
            this.CFRChangingBtn.Location = new Point(273, 748);
            this.CFRChangingBtn.Name = "CFRChangingBtn";
            this.CFRChangingBtn.Size = new Size(80, 22);
            this.CFRChangingBtn.TabIndex = 4;
            this.CFRChangingBtn.Text = "Apply";
            this.CFRChangingBtn.UseVisualStyleBackColor = false;
            this.CFRChangingBtn.Click += new System.EventHandler(this.AddCFRBtn_Click);
            // 
            // Ids
            // 
            this.Ids.BackColor = SystemColors.Menu;
            this.Ids.BorderStyle = BorderStyle.FixedSingle;
            this.Ids.ImeMode = ImeMode.Disable;
            this.Ids.Location = new Point(141, 718);
            this.Ids.Name = "Ids";
            this.Ids.Size = new Size(102, 23);
            this.Ids.TabIndex = 2;
            this.Ids.TabStop = false;
            this.Ids.TextAlign = HorizontalAlignment.Center;
            this.Ids.TextChanged += new System.EventHandler(this.Ids_TextChanged);
            // 
            // idsState
            // 
            this.idsState.FlatStyle = FlatStyle.Flat;
            this.idsState.Location = new Point(319, 719);
            this.idsState.Name = "idsState";
            this.idsState.Size = new Size(120, 23);
            this.idsState.TabIndex = 0;
            this.idsState.TabStop = false;
            this.idsState.Text = "Enabled";
            this.idsState.UseVisualStyleBackColor = true;
            // 
            // UnAuto
            // 
            this.UnAuto.FlatStyle = FlatStyle.Flat;
            this.UnAuto.Location = new Point(249, 719);
            this.UnAuto.Name = "UnAuto";
            this.UnAuto.Size = new Size(64, 23);
            this.UnAuto.TabIndex = 0;
            this.UnAuto.TabStop = false;
            this.UnAuto.Text = "Auto";
            this.UnAuto.UseVisualStyleBackColor = true;
            this.UnAuto.CheckedChanged += new System.EventHandler(this.UnAuto_CheckedChanged);
            // 
            // FeatureIDStr
            // 
            this.FeatureIDStr.Location = new Point(12, 718);
            this.FeatureIDStr.Name = "FeatureIDStr";
            this.FeatureIDStr.Size = new Size(75, 23);
            this.FeatureIDStr.TabIndex = 0;
            this.FeatureIDStr.Text = "Feature ID:";
            this.FeatureIDStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ExitBtn
            // 
            this.ExitBtn.BackColor = SystemColors.Menu;
            this.ExitBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.ExitBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.ExitBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.ExitBtn.FlatStyle = FlatStyle.Flat;
            this.ExitBtn.Font = new Font("Segoe UI", 8.25F);
            this.ExitBtn.Location = new Point(359, 748);
            this.ExitBtn.Name = "ExitBtn";
            this.ExitBtn.Size = new Size(80, 22);
            this.ExitBtn.TabIndex = 7;
            this.ExitBtn.Text = "Close";
            this.ExitBtn.UseVisualStyleBackColor = false;
            this.ExitBtn.Click += new System.EventHandler(this.ExitBtn_Click);
            // 
            // DefaultChk
            // 
            this.DefaultChk.Checked = true;
            this.DefaultChk.CheckState = CheckState.Indeterminate;
            this.DefaultChk.FlatStyle = FlatStyle.Flat;
            this.DefaultChk.Location = new Point(249, 719);
            this.DefaultChk.Name = "DefaultChk";
            this.DefaultChk.Size = new Size(188, 23);
            this.DefaultChk.TabIndex = 0;
            this.DefaultChk.TabStop = false;
            this.DefaultChk.Text = "Enabled / Disabled CFR ID";
            this.DefaultChk.ThreeState = true;
            this.DefaultChk.UseVisualStyleBackColor = true;
            // 
            // DelID
            // 
            this.DelID.BackColor = SystemColors.Menu;
            this.DelID.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.DelID.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.DelID.FlatAppearance.MouseOverBackColor = Color.Green;
            this.DelID.FlatStyle = FlatStyle.Flat;
            this.DelID.Font = new Font("Segoe UI", 8.25F);
            this.DelID.Location = new Point(101, 748);
            this.DelID.Name = "DelID";
            this.DelID.Size = new Size(80, 22);
            this.DelID.TabIndex = 5;
            this.DelID.Text = "Delete";
            this.DelID.UseVisualStyleBackColor = false;
            this.DelID.Click += new System.EventHandler(this.DelID_Click);
            // 
            // OverrideVal
            // 
            this.OverrideVal.BackColor = SystemColors.Menu;
            this.OverrideVal.BorderStyle = BorderStyle.FixedSingle;
            this.OverrideVal.ImeMode = ImeMode.Disable;
            this.OverrideVal.Location = new Point(93, 718);
            this.OverrideVal.Name = "OverrideVal";
            this.OverrideVal.Size = new Size(42, 23);
            this.OverrideVal.TabIndex = 1;
            this.OverrideVal.TabStop = false;
            this.OverrideVal.TextAlign = HorizontalAlignment.Center;
            this.OverrideVal.TextChanged += new System.EventHandler(this.OverrideVal_TextChanged);
            // 
            // OcerrideValueBox
            // 
            this.OcerrideValueBox.BackColor = SystemColors.Control;
            this.OcerrideValueBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.OcerrideValueBox.Enabled = false;
            this.OcerrideValueBox.FlatStyle = FlatStyle.Popup;
            this.OcerrideValueBox.FormattingEnabled = true;
            this.OcerrideValueBox.Items.AddRange(new object[] {"0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.OcerrideValueBox.Location = new Point(15, 753);
            this.OcerrideValueBox.Name = "OcerrideValueBox";
            this.OcerrideValueBox.Size = new Size(80, 23);
            this.OcerrideValueBox.TabIndex = 0;
            this.OcerrideValueBox.TabStop = false;
            this.OcerrideValueBox.Visible = false;
            // 
            // configCFRTimer
            // 
            this.configCFRTimer.Interval = 350;
            // 
            // OnlineWeb
            // 
            this.OnlineWeb.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.OnlineWeb.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.OnlineWeb.FlatAppearance.MouseOverBackColor = Color.Green;
            this.OnlineWeb.FlatStyle = FlatStyle.Flat;
            this.OnlineWeb.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.OnlineWeb.Location = new Point(12, 748);
            this.OnlineWeb.Margin = new Padding(4);
            this.OnlineWeb.Name = "OnlineWeb";
            this.OnlineWeb.Size = new Size(82, 22);
            this.OnlineWeb.TabIndex = 6;
            this.OnlineWeb.Text = "Github";
            this.OnlineWeb.UseVisualStyleBackColor = true;
            this.OnlineWeb.Click += new System.EventHandler(this.OnlineWeb_Click);
            // 
            // CFRControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Menu;
            this.ClientSize = new Size(449, 779);
            this.Controls.Add(this.OnlineWeb);
            this.Controls.Add(this.OcerrideValueBox);
            this.Controls.Add(this.OverrideVal);
            this.Controls.Add(this.DelID);
            this.Controls.Add(this.DefaultChk);
            this.Controls.Add(this.ExitBtn);
            this.Controls.Add(this.FeatureIDStr);
            this.Controls.Add(this.UnAuto);
            this.Controls.Add(this.idsState);
            this.Controls.Add(this.Ids);
            this.Controls.Add(this.CFRChangingBtn);
            this.Controls.Add(this.SearchCFR);
            this.Controls.Add(this.CFRExplorerView);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(465, 818);
            this.MinimumSize = new Size(465, 818);
            this.Name = "CFRControl";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Controlled Feature Rollout (CFR) Explorer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TreeView CFRExplorerView;
        private Button SearchCFR;
        private Button CFRChangingBtn;
        private TextBox Ids;
        private CheckBox idsState;
        private CheckBox UnAuto;
        private Label FeatureIDStr;
        private Button ExitBtn;
        private CheckBox DefaultChk;
        private Button DelID;
        private TextBox OverrideVal;
        private ComboBox OcerrideValueBox;
        private Timer configCFRTimer;
        private Button OnlineWeb;
    }
}
