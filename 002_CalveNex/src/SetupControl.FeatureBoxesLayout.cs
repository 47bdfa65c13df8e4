namespace CalveNex
{
    public partial class SetupControl : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupControl));
            this.RadeonChillCHK.Text = "Disable AMD Radeon Chill Feature";
            this.RadeonChillCHK.UseVisualStyleBackColor = true;
            // 
            // SmartTabCHK
            // 
            this.SmartTabCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SmartTabCHK.Location = new System.Drawing.Point(6, 535);
            this.SmartTabCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.SmartTabCHK.Name = "SmartTabCHK";
            this.SmartTabCHK.Size = new System.Drawing.Size(399, 24);
            this.SmartTabCHK.TabIndex = 27;
            this.SmartTabCHK.Text = "Disable Smart Technology Tab";
            this.SmartTabCHK.UseVisualStyleBackColor = true;
            // 
            // RadeonISCHK
            // 
            this.RadeonISCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonISCHK.Location = new System.Drawing.Point(6, 183);
            this.RadeonISCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonISCHK.Name = "RadeonISCHK";
            this.RadeonISCHK.Size = new System.Drawing.Size(399, 24);
            this.RadeonISCHK.TabIndex = 16;
            this.RadeonISCHK.Text = "Disable AMD Radeon Image Sharpening Feature";
            this.RadeonISCHK.UseVisualStyleBackColor = true;
            // 
            // AMDCRUCHK
            // 
            this.AMDCRUCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AMDCRUCHK.Location = new System.Drawing.Point(6, 503);
            this.AMDCRUCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.AMDCRUCHK.Name = "AMDCRUCHK";
            this.AMDCRUCHK.Size = new System.Drawing.Size(399, 24);
            this.AMDCRUCHK.TabIndex = 26;
            this.AMDCRUCHK.Text = "Disable Custom Resolution Settings";
            this.AMDCRUCHK.UseVisualStyleBackColor = true;
            // 
            // RadeonESyncCHK
            // 
            this.RadeonESyncCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RadeonESyncCHK.Location = new System.Drawing.Point(6, 215);
            this.RadeonESyncCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadeonESyncCHK.Name = "RadeonESyncCHK";
            this.RadeonESyncCHK.Size = new System.Drawing.Size(399, 24);
            this.RadeonESyncCHK.TabIndex = 17;
            this.RadeonESyncCHK.Text = "Disable AMD Radeon Enhanced Sync Feature";
            this.RadeonESyncCHK.UseVisualStyleBackColor = true;
            // 
            // DisplaySpecsCHK
            // 
            this.DisplaySpecsCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplaySpecsCHK.Location = new System.Drawing.Point(6, 471);
            this.DisplaySpecsCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DisplaySpecsCHK.Name = "DisplaySpecsCHK";
            this.DisplaySpecsCHK.Size = new System.Drawing.Size(399, 24);
            this.DisplaySpecsCHK.TabIndex = 25;
            this.DisplaySpecsCHK.Text = "Disable Display Specs Information";
            this.DisplaySpecsCHK.UseVisualStyleBackColor = true;
            // 
            // FrameRateCHK
            // 
            this.FrameRateCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrameRateCHK.Location = new System.Drawing.Point(6, 247);
            this.FrameRateCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FrameRateCHK.Name = "FrameRateCHK";
            this.FrameRateCHK.Size = new System.Drawing.Size(399, 24);
            this.FrameRateCHK.TabIndex = 18;
            this.FrameRateCHK.Text = "Disable Frame Rate Target Control";
            this.FrameRateCHK.UseVisualStyleBackColor = true;
            // 
            // DisplayColorEnhCHK
            // 
            this.DisplayColorEnhCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplayColorEnhCHK.Location = new System.Drawing.Point(6, 439);
            this.DisplayColorEnhCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DisplayColorEnhCHK.Name = "DisplayColorEnhCHK";
            this.DisplayColorEnhCHK.Size = new System.Drawing.Size(399, 24);
            this.DisplayColorEnhCHK.TabIndex = 24;
            this.DisplayColorEnhCHK.Text = "Disable Display Color Enhancement Settings";
            this.DisplayColorEnhCHK.UseVisualStyleBackColor = true;
            // 
            // TessellCHK
            // 
            this.TessellCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TessellCHK.Location = new System.Drawing.Point(6, 343);
            this.TessellCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TessellCHK.Name = "TessellCHK";
            this.TessellCHK.Size = new System.Drawing.Size(399, 24);
            this.TessellCHK.TabIndex = 21;
            this.TessellCHK.Text = "Disable Audio && Video Tab";
            this.TessellCHK.UseVisualStyleBackColor = true;
            this.TessellCHK.CheckedChanged += new System.EventHandler(this.TessellCHK_CheckedChanged);
            // 
            // DisplayColorSettingCHK
            // 
            this.DisplayColorSettingCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplayColorSettingCHK.Location = new System.Drawing.Point(6, 407);
            this.DisplayColorSettingCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DisplayColorSettingCHK.Name = "DisplayColorSettingCHK";
            this.DisplayColorSettingCHK.Size = new System.Drawing.Size(399, 24);
            this.DisplayColorSettingCHK.TabIndex = 23;
            this.DisplayColorSettingCHK.Text = "Disable Display Color Settings";
            this.DisplayColorSettingCHK.UseVisualStyleBackColor = true;
            // 
            // OGLTrpCHK
            // 
            this.OGLTrpCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OGLTrpCHK.Location = new System.Drawing.Point(6, 279);
            this.OGLTrpCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OGLTrpCHK.Name = "OGLTrpCHK";
            this.OGLTrpCHK.Size = new System.Drawing.Size(399, 24);
            this.OGLTrpCHK.TabIndex = 19;
            this.OGLTrpCHK.Text = "Disable OpenGL Triple Buffering Control";
            this.OGLTrpCHK.UseVisualStyleBackColor = true;
            // 
            // DisplayTabCHK
            // 
            this.DisplayTabCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplayTabCHK.Location = new System.Drawing.Point(6, 375);
            this.DisplayTabCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DisplayTabCHK.Name = "DisplayTabCHK";
            this.DisplayTabCHK.Size = new System.Drawing.Size(399, 24);
            this.DisplayTabCHK.TabIndex = 22;
            this.DisplayTabCHK.Text = "Disable Display Tab";
            this.DisplayTabCHK.UseVisualStyleBackColor = true;
            this.DisplayTabCHK.CheckedChanged += new System.EventHandler(this.DisplayTabCHK_CheckedChanged);
            // 
            // FreeSyncCHK
            // 
            this.FreeSyncCHK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FreeSyncCHK.Location = new System.Drawing.Point(6, 311);
            this.FreeSyncCHK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FreeSyncCHK.Name = "FreeSyncCHK";
            this.FreeSyncCHK.Size = new System.Drawing.Size(399, 24);
            this.FreeSyncCHK.TabIndex = 20;
            this.FreeSyncCHK.Text = "Disable Adaptive Sync Compatible Support";
            this.FreeSyncCHK.UseVisualStyleBackColor = true;
            // 
            // RemoveRSXCM
            // 
            this.RemoveRSXCM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveRSXCM.Location = new System.Drawing.Point(12, 119);
            this.RemoveRSXCM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RemoveRSXCM.Name = "RemoveRSXCM";
            this.RemoveRSXCM.Size = new System.Drawing.Size(399, 24);
            this.RemoveRSXCM.TabIndex = 4;
            this.RemoveRSXCM.Text = "Remove Radeon Software RSXCM Package";
            this.RemoveRSXCM.UseVisualStyleBackColor = true;
            // 
            // CompliModeSvrAticm
            // 
            this.CompliModeSvrAticm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CompliModeSvrAticm.Location = new System.Drawing.Point(12, 183);
            this.CompliModeSvrAticm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CompliModeSvrAticm.Name = "CompliModeSvrAticm";
            this.CompliModeSvrAticm.Size = new System.Drawing.Size(265, 24);
            this.CompliModeSvrAticm.TabIndex = 6;
            this.CompliModeSvrAticm.Text = "Custom Radeon Software Context Menu";
            this.CompliModeSvrAticm.UseVisualStyleBackColor = true;
            this.CompliModeSvrAticm.CheckedChanged += new System.EventHandler(this.CompliModeSvrAticm_CheckedChanged);
            // 
            // disReLive
            // 
            this.disReLive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.disReLive.Location = new System.Drawing.Point(12, 247);
            this.disReLive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.disReLive.Name = "disReLive";
            this.disReLive.Size = new System.Drawing.Size(399, 24);
            this.disReLive.TabIndex = 9;
            this.disReLive.Text = "Remove Radeon ReLive (Record && Stream) Feature";
            this.disReLive.UseVisualStyleBackColor = true;
            this.disReLive.CheckedChanged += new System.EventHandler(this.disReLive_CheckedChanged);
            // 
            // disRadeonDTO
            // 
            this.disRadeonDTO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.disRadeonDTO.Location = new System.Drawing.Point(12, 215);
            this.disRadeonDTO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.disRadeonDTO.Name = "disRadeonDTO";
            this.disRadeonDTO.Size = new System.Drawing.Size(399, 24);
            this.disRadeonDTO.TabIndex = 8;
            this.disRadeonDTO.Text = "Remove Radeon Settings: Desktop Overlay Feature";
            this.disRadeonDTO.UseVisualStyleBackColor = true;
            this.disRadeonDTO.CheckedChanged += new System.EventHandler(this.disRadeonDTO_CheckedChanged);
            // 
            // DeleteRadeonMenu
            // 
            this.DeleteRadeonMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteRadeonMenu.Location = new System.Drawing.Point(12, 151);
            this.DeleteRadeonMenu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.DeleteRadeonMenu.Name = "DeleteRadeonMenu";
            this.DeleteRadeonMenu.Size = new System.Drawing.Size(399, 24);
            this.DeleteRadeonMenu.TabIndex = 5;
            this.DeleteRadeonMenu.Text = "Remove Radeon Software from the Right-Click Context Menu";
            this.DeleteRadeonMenu.UseVisualStyleBackColor = true;
            this.DeleteRadeonMenu.CheckedChanged += new System.EventHandler(this.DeleteRadeonMenu_CheckedChanged);
            // 
            // CDS
            // 
            this.CDS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CDS.Location = new System.Drawing.Point(12, 55);
            this.CDS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CDS.Name = "CDS";
            this.CDS.Size = new System.Drawing.Size(399, 24);
            this.CDS.TabIndex = 2;
            this.CDS.Text = "Delete AMD Crash Defender Service";
            this.CDS.UseVisualStyleBackColor = true;
            this.CDS.CheckedChanged += new System.EventHandler(this.CDS_CheckedChanged);
            // 
            // EECM
            // 
            this.EECM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EECM.Location = new System.Drawing.Point(12, 23);
            this.EECM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EECM.Name = "EECM";
            this.EECM.Size = new System.Drawing.Size(399, 24);
            this.EECM.TabIndex = 1;
            this.EECM.Text = "Delete AMD External Events Client Module";
            this.EECM.UseVisualStyleBackColor = true;
            // 
            // sctab
            // 
            this.sctab.Controls.Add(this.ScTablet);
            this.sctab.Location = new System.Drawing.Point(4, 24);
            this.sctab.Name = "sctab";
            this.sctab.Size = new System.Drawing.Size(459, 484);
            this.sctab.TabIndex = 4;
            this.sctab.Text = "Database";
            this.sctab.UseVisualStyleBackColor = true;
            // 
            // ScTablet
            // 
            this.ScTablet.Controls.Add(this.hwTab);
            this.ScTablet.Controls.Add(this.ScriptTab);
            this.ScTablet.Controls.Add(this.hideTab);
            this.ScTablet.Controls.Add(this.jsonTab);
            this.ScTablet.Location = new System.Drawing.Point(3, 3);
            this.ScTablet.Name = "ScTablet";
            this.ScTablet.SelectedIndex = 0;
            this.ScTablet.Size = new System.Drawing.Size(447, 475);
            this.ScTablet.TabIndex = 0;
            // 
            // hwTab
            // 
            this.hwTab.AutoScroll = true;
            this.hwTab.Controls.Add(this.hwtext);
            this.hwTab.Controls.Add(this.HWCheck);
            this.hwTab.Location = new System.Drawing.Point(4, 24);
            this.hwTab.Name = "hwTab";
            this.hwTab.Padding = new System.Windows.Forms.Padding(3);
            this.hwTab.Size = new System.Drawing.Size(439, 447);
            this.hwTab.TabIndex = 0;
            this.hwTab.Text = "HW";
            this.hwTab.UseVisualStyleBackColor = true;
            // 
            // hwtext
            // 
            this.hwtext.BackColor = System.Drawing.SystemColors.Menu;
            this.hwtext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hwtext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hwtext.FormattingEnabled = true;
            this.hwtext.Items.AddRange(new object[] {
            "                  \"HWCheck\" : [",
            "                  ],"});
            this.hwtext.Location = new System.Drawing.Point(6, 7);
            this.hwtext.Name = "hwtext";
            this.hwtext.Size = new System.Drawing.Size(421, 23);
            this.hwtext.TabIndex = 0;
            this.hwtext.TabStop = false;
            // 
            // HWCheck
            // 
            this.HWCheck.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HWCheck.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HWCheck.Location = new System.Drawing.Point(6, 36);
            this.HWCheck.Multiline = true;
            this.HWCheck.Name = "HWCheck";
            this.HWCheck.ReadOnly = true;
            this.HWCheck.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.HWCheck.Size = new System.Drawing.Size(421, 402);
            this.HWCheck.TabIndex = 0;
            this.HWCheck.TabStop = false;
            this.HWCheck.TextChanged += new System.EventHandler(this.HWCheck_TextChanged);
            // 
            // ScriptTab
            // 
            this.ScriptTab.AutoScroll = true;
            this.ScriptTab.Controls.Add(this.JsonScript);
            this.ScriptTab.Location = new System.Drawing.Point(4, 24);
            this.ScriptTab.Name = "ScriptTab";
            this.ScriptTab.Padding = new System.Windows.Forms.Padding(3);
            this.ScriptTab.Size = new System.Drawing.Size(439, 447);
            this.ScriptTab.TabIndex = 1;
            this.ScriptTab.Text = "Script";
            this.ScriptTab.UseVisualStyleBackColor = true;
            // 
            // JsonScript
            // 
            this.JsonScript.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.JsonScript.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.JsonScript.Location = new System.Drawing.Point(6, 7);
            this.JsonScript.Multiline = true;
            this.JsonScript.Name = "JsonScript";
            this.JsonScript.ReadOnly = true;
            this.JsonScript.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.JsonScript.Size = new System.Drawing.Size(421, 405);
            this.JsonScript.TabIndex = 0;
            this.JsonScript.TabStop = false;
            // 
            // hideTab
            // 
            this.hideTab.AutoScroll = true;
            this.hideTab.Controls.Add(this.AMDIPUjsonMCDM);
            this.hideTab.Controls.Add(this.AMDIPUjsonWDF);
            this.hideTab.Controls.Add(this.AMDpciJson);
            this.hideTab.Controls.Add(this.AMDIPUjson);
            this.hideTab.Controls.Add(this.SDWSjson);
            this.hideTab.Controls.Add(this.SDWCjson);
            this.hideTab.Controls.Add(this.dvrFilesList);
            this.hideTab.Controls.Add(this.RegSvrAti);
            this.hideTab.Controls.Add(this.DVR64Files);
            this.hideTab.Controls.Add(this.cnFilesList);
            this.hideTab.Controls.Add(this.amdLink);
            this.hideTab.Controls.Add(this.ccbranch);
            this.hideTab.Controls.Add(this.RMSDKINF);
            this.hideTab.Controls.Add(this.LedAPPS);
            this.hideTab.Controls.Add(this.LedINF);
            this.hideTab.Controls.Add(this.UCSIINF);
            this.hideTab.Controls.Add(this.SAFDINF);
            this.hideTab.Controls.Add(this.ACPBtINF);
            this.hideTab.Controls.Add(this.ACPafdINF);
            this.hideTab.Controls.Add(this.HDMIINF);
            this.hideTab.Controls.Add(this.SWRINF);
            this.hideTab.Controls.Add(this.I2STDMINF);
            this.hideTab.Controls.Add(this.HDABusINF);
            this.hideTab.Controls.Add(this.ScriptT9);
            this.hideTab.Controls.Add(this.amdacpbusINF);
            this.hideTab.Controls.Add(this.CCCxml);
            this.hideTab.Location = new System.Drawing.Point(4, 24);
            this.hideTab.Name = "hideTab";
            this.hideTab.Size = new System.Drawing.Size(439, 447);
            this.hideTab.TabIndex = 2;
            this.hideTab.Text = "Hide";
            this.hideTab.UseVisualStyleBackColor = true;
            // 
            // AMDIPUjsonMCDM
            // 
            this.AMDIPUjsonMCDM.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AMDIPUjsonMCDM.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.AMDIPUjsonMCDM.Location = new System.Drawing.Point(0, 1424);
            this.AMDIPUjsonMCDM.Multiline = true;
            this.AMDIPUjsonMCDM.Name = "AMDIPUjsonMCDM";
            this.AMDIPUjsonMCDM.ReadOnly = true;
            this.AMDIPUjsonMCDM.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.AMDIPUjsonMCDM.Size = new System.Drawing.Size(417, 60);
            this.AMDIPUjsonMCDM.TabIndex = 0;
            this.AMDIPUjsonMCDM.TabStop = false;
            this.AMDIPUjsonMCDM.Text = resources.GetString("AMDIPUjsonMCDM.Text");
            this.AMDIPUjsonMCDM.Visible = false;
            // 
            // AMDIPUjsonWDF
            // 
            this.AMDIPUjsonWDF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AMDIPUjsonWDF.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.AMDIPUjsonWDF.Location = new System.Drawing.Point(2, 1358);
            this.AMDIPUjsonWDF.Multiline = true;
            this.AMDIPUjsonWDF.Name = "AMDIPUjsonWDF";
            this.AMDIPUjsonWDF.ReadOnly = true;
            this.AMDIPUjsonWDF.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.AMDIPUjsonWDF.Size = new System.Drawing.Size(417, 60);
            this.AMDIPUjsonWDF.TabIndex = 0;
            this.AMDIPUjsonWDF.TabStop = false;
            this.AMDIPUjsonWDF.Text = resources.GetString("AMDIPUjsonWDF.Text");
            this.AMDIPUjsonWDF.Visible = false;
            // 
            // AMDpciJson
            // 
            this.AMDpciJson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AMDpciJson.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.AMDpciJson.Location = new System.Drawing.Point(3, 1292);
            this.AMDpciJson.Multiline = true;
            this.AMDpciJson.Name = "AMDpciJson";
            this.AMDpciJson.ReadOnly = true;
            this.AMDpciJson.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.AMDpciJson.Size = new System.Drawing.Size(417, 60);
            this.AMDpciJson.TabIndex = 0;
            this.AMDpciJson.TabStop = false;
            this.AMDpciJson.Text = resources.GetString("AMDpciJson.Text");
            this.AMDpciJson.Visible = false;
            // 
            // AMDIPUjson
            // 
            this.AMDIPUjson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AMDIPUjson.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.AMDIPUjson.Location = new System.Drawing.Point(3, 1226);
            this.AMDIPUjson.Multiline = true;
            this.AMDIPUjson.Name = "AMDIPUjson";
            this.AMDIPUjson.ReadOnly = true;
            this.AMDIPUjson.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.AMDIPUjson.Size = new System.Drawing.Size(417, 60);
            this.AMDIPUjson.TabIndex = 0;
            this.AMDIPUjson.TabStop = false;
            this.AMDIPUjson.Text = resources.GetString("AMDIPUjson.Text");
            this.AMDIPUjson.Visible = false;
            // 
            // SDWSjson
            // 
            this.SDWSjson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SDWSjson.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SDWSjson.Location = new System.Drawing.Point(3, 1094);
            this.SDWSjson.Multiline = true;
            this.SDWSjson.Name = "SDWSjson";
            this.SDWSjson.ReadOnly = true;
            this.SDWSjson.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SDWSjson.Size = new System.Drawing.Size(417, 60);
            this.SDWSjson.TabIndex = 0;
            this.SDWSjson.TabStop = false;
            this.SDWSjson.Text = resources.GetString("SDWSjson.Text");
            this.SDWSjson.Visible = false;
            // 
            // SDWCjson
            // 
            this.SDWCjson.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SDWCjson.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SDWCjson.Location = new System.Drawing.Point(3, 1160);
            this.SDWCjson.Multiline = true;
            this.SDWCjson.Name = "SDWCjson";
            this.SDWCjson.ReadOnly = true;
            this.SDWCjson.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.SDWCjson.Size = new System.Drawing.Size(417, 60);
            this.SDWCjson.TabIndex = 0;
            this.SDWCjson.TabStop = false;
            this.SDWCjson.Text = resources.GetString("SDWCjson.Text");
            this.SDWCjson.Visible = false;
            // 
            // dvrFilesList
            // 
            this.dvrFilesList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dvrFilesList.Enabled = false;
            this.dvrFilesList.FormattingEnabled = true;
            this.dvrFilesList.Items.AddRange(new object[] {
            "C:\\Program Files\\AMD\\CNext\\CNext\\amddmlfilters.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\AMDRSSrcExt.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\amf-component-ffmpeg64.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\amf-component-ring-buffer64.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\avcodec-58.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\avdevice-58.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\avfilter-7.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\avformat-58.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\avresample-4.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\avutil-56.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\awvrrt64.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\controllers.blb",
            "C:\\Program Files\\AMD\\CNext\\CNext\\DuplicateDesktop.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\duplicatedesktop.ex_",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_cs.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_da_DK.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_de.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_el_GR.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_en_US.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_es_ES.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_fi_FI.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_fr_FR.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_hu_HU.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_it_IT.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_ja.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_ko_KR.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_nl_NL.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_no.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_pl.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_pt_BR.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_ru_RU.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_sv_SE.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_th.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_tr_TR.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_uk_UA.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_zh_CN.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dvrres_zh_TW.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dxcompiler.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\dxil.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\linkresources.rcc",
            "C:\\Program Files\\AMD\\CNext\\CNext\\RadeonImageFilters.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\RadeonML_DirectML.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\swresample-3.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\swscale-5.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\videotrim.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\xerces-c_2_6.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\facebook\\FacebookClient.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\facebook\\RestSharp.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\ffmpeg\\AMF.txt",
            "C:\\Program Files\\AMD\\CNext\\CNext\\ffmpeg\\build_ffmpeg_win32",
            "C:\\Program Files\\AMD\\CNext\\CNext\\ffmpeg\\build_ffmpeg_win64",
            "C:\\Program Files\\AMD\\CNext\\CNext\\ffmpeg\\FFmpeg_Build.pdf",
            "C:\\Program Files\\AMD\\CNext\\CNext\\ffmpeg\\get_sourcecode",
            "C:\\Program Files\\AMD\\CNext\\CNext\\Gfycat\\GfycatWrapper.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\Gfycat\\GfycatWrapper.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\Gfycat\\Newtonsoft.Json.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\Gfycat\\Newtonsoft.Json.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\giphy\\GiphyWrapper.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\giphy\\GiphyWrapper.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\giphy\\Newtonsoft.Json.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\giphy\\Newtonsoft.Json.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\denoise_c3_hdr_gamma_2.5_f16.onnx",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\denoise_c3_ldr.pb",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\denoise_c3_ldr_float16.onnx",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\denoise_c9_hdr_gamma_2.5_f16.onnx",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\denoise_c9_ldr_f16.onnx",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\upscale2x_c3_rt_f16.onnx",
            "C:\\Program Files\\AMD\\CNext\\CNext\\models\\upscale2x_fast.pb",
            "C:\\Program Files\\AMD\\CNext\\CNext\\restream\\RestreamAPIWrapper.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\restream\\RestreamAPIWrapper.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\restream\\RestSharp.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\restream\\RestSharp.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\sinaWeibo\\Newtonsoft.Json.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\sinaWeibo\\Newtonsoft.Json.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\sinaWeibo\\SinaWeiboWrapper.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\sinaWeibo\\SinaWeiboWrapper.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\streamable\\StreamableAPIWrapper.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\streamable\\StreamableAPIWrapper.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitch\\RestSharp.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitch\\RestSharp.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitch\\TwitchClient.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitch\\TwitchClient.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitter\\TwitterWrapperClient.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitter\\TwitterWrapperClient.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.Auth.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.Auth.PlatformServices.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.Auth.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.Core.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.Core.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.PlatformServices.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.YouTube.v3.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Google.Apis.YouTube.v3.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Newtonsoft.Json.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\Newtonsoft.Json.xml",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\YoutubeAPIWrapper.exe",
            "C:\\Program Files\\AMD\\CNext\\CNext\\youtube\\YoutubeAPIWrapper.exe.config",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitter\\youku\\Newtonsoft.Json.dll",
            "C:\\Program Files\\AMD\\CNext\\CNext\\twitter\\youku\\YoukuWrapper.exe"});
            this.dvrFilesList.Location = new System.Drawing.Point(299, 1065);
            this.dvrFilesList.Name = "dvrFilesList";
            this.dvrFilesList.Size = new System.Drawing.Size(120, 23);
            this.dvrFilesList.TabIndex = 0;
            this.dvrFilesList.TabStop = false;
            this.dvrFilesList.Visible = false;
            // 
            // RegSvrAti
            // 
            this.RegSvrAti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RegSvrAti.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.RegSvrAti.Location = new System.Drawing.Point(3, 1029);
            this.RegSvrAti.Multiline = true;
            this.RegSvrAti.Name = "RegSvrAti";
            this.RegSvrAti.ReadOnly = true;
            this.RegSvrAti.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.RegSvrAti.Size = new System.Drawing.Size(417, 30);
            this.RegSvrAti.TabIndex = 0;
            this.RegSvrAti.TabStop = false;
            this.RegSvrAti.Text = resources.GetString("RegSvrAti.Text");
            this.RegSvrAti.Visible = false;
            // 
            // DVR64Files
            // 
            this.DVR64Files.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DVR64Files.Enabled = false;
            this.DVR64Files.FormattingEnabled = true;
            this.DVR64Files.Items.AddRange(new object[] {
            "\\amddmlfilters.exe",
            "\\AMDLink.exe",
            "\\amdlinkremoteserver.dll",
            "\\amdow.exe",
            "\\AMDRSServ.exe",
            "\\AMDRSSrcExt.exe",
            "\\amf-component-ffmpeg64.dll",
            "\\amf-component-ring-buffer64.dll",
            "\\ATISetup.exe",
            "\\avcodec-58.dll",
            "\\avdevice-58.dll",
            "\\avfilter-7.dll",
            "\\avformat-58.dll",
            "\\avresample-4.dll",
            "\\avutil-56.dll",
            "\\awvrrt64.dll",
            "\\controllers.blb",
            "\\DuplicateDesktop.exe",
            "\\dvrres_cs.dll",
            "\\dvrres_da_DK.dll",
            "\\dvrres_de.dll",
            "\\dvrres_el_GR.dll",
            "\\dvrres_en_US.dll",
            "\\dvrres_es_ES.dll",
            "\\dvrres_fi_FI.dll",
            "\\dvrres_fr_FR.dll",
            "\\dvrres_hu_HU.dll",
            "\\dvrres_it_IT.dll",
            "\\dvrres_ja.dll",
            "\\dvrres_ko_KR.dll",
            "\\dvrres_nl_NL.dll",
            "\\dvrres_no.dll",
            "\\dvrres_pl.dll",
            "\\dvrres_pt_BR.dll",
            "\\dvrres_ru_RU.dll",
            "\\dvrres_sv_SE.dll",
            "\\dvrres_th.dll",
            "\\dvrres_tr_TR.dll",
            "\\dvrres_zh_CN.dll",
            "\\dvrres_zh_TW.dll",
            "\\dxcompiler.dll",
            "\\dxil.dll",
            "\\facebook\\FacebookClient.exe",
            "\\facebook\\RestSharp.dll",
            "\\ffmpeg\\AMF.txt",
            "\\ffmpeg\\build_ffmpeg_win32",
            "\\ffmpeg\\build_ffmpeg_win64",
            "\\ffmpeg\\FFmpeg_Build.pdf",
            "\\ffmpeg\\get_sourcecode",
            "\\Gfycat\\GfycatWrapper.exe",
            "\\Gfycat\\Newtonsoft.Json.dll",
            "\\giphy\\GiphyWrapper.exe",
            "\\giphy\\Newtonsoft.Json.dll",
            "\\linkresources.rcc",
            "\\models\\denoise_c3_hdr_gamma_2.5_f16.onnx",
            "\\models\\denoise_c3_ldr.pb",
            "\\models\\denoise_c3_ldr_float16.onnx",
            "\\models\\denoise_c9_hdr_gamma_2.5_f16.onnx",
            "\\models\\denoise_c9_ldr_f16.onnx",
            "\\models\\upscale2x_c3_rt_f16.onnx",
            "\\models\\upscale2x_fast.pb",
            "\\RadeonImageFilters.dll",
            "\\RadeonML_DirectML.dll",
            "\\restream\\RestreamAPIWrapper.exe",
            "\\restream\\RestSharp.dll",
            "\\RSServCmd.exe",
            "\\sinaWeibo\\Newtonsoft.Json.dll",
            "\\sinaWeibo\\SinaWeiboWrapper.exe",
            "\\streamable\\StreamableAPIWrapper.exe",
            "\\swresample-3.dll",
            "\\swscale-5.dll",
            "\\twitch\\RestSharp.dll",
            "\\twitch\\TwitchClient.exe",
            "\\twitter\\TwitterWrapperClient.exe",
            "\\videotrim.exe",
            "\\xerces-c_2_6.dll",
            "\\youku\\Newtonsoft.Json.dll",
            "\\youku\\YoukuWrapper.exe",
            "\\youtube\\Google.Apis.Auth.dll",
            "\\youtube\\Google.Apis.Auth.PlatformServices.dll",
            "\\youtube\\Google.Apis.Core.dll",
            "\\youtube\\Google.Apis.dll",
            "\\youtube\\Google.Apis.PlatformServices.dll",
            "\\youtube\\Google.Apis.YouTube.v3.dll",
            "\\youtube\\Newtonsoft.Json.dll",
            "\\youtube\\YoutubeAPIWrapper.exe"});
            this.DVR64Files.Location = new System.Drawing.Point(3, 1065);
            this.DVR64Files.Name = "DVR64Files";
            this.DVR64Files.Size = new System.Drawing.Size(164, 23);
            this.DVR64Files.TabIndex = 0;
            this.DVR64Files.TabStop = false;
            this.DVR64Files.Visible = false;
            // 
            // cnFilesList
            // 
            this.cnFilesList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cnFilesList.Enabled = false;
            this.cnFilesList.FormattingEnabled = true;
        }
    }
}
