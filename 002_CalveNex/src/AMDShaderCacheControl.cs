/*
 * Shows a dialog that lists AMD display adapters found in the registry, and reads or writes the
 * binary ShaderCache value under each adapter's driver-class UMD subkey. The constructor scans the
 * PCI enumeration keys and fills two parallel combo boxes: visible device names, and a hidden list
 * of Enum paths. It then restores the name saved under SOFTWARE\CalveNex. Selecting a device
 * reloads its value into dxMode, and Apply writes the chosen mode back as two bytes. The fields
 * amdSCName and SCRegPath pass the last value read and its key path between these handlers, so
 * each read replaces what Apply will use.
 */
using System;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace CalveNex
{
	public class AMDShaderCacheControl : Form
	{
		/// <summary>
		/// While true, the FormClosing handler cancels every close request; dxModeBtn_Click sets it
		/// for the length of a write and its message box.
		/// </summary>
		private bool CloseOff = false;
		/// <summary>
		/// Display text of the mode last read or written. dxMode_SelectedIndexChanged compares the
		/// current selection against it, and when it is empty Apply stays disabled.
		/// </summary>
		private string amdSCName = string.Empty;
		/// <summary>
		/// Full path of the UMD key last opened by GPUShaderCache. Apply writes only when it is
		/// non-empty.
		/// </summary>
		private string SCRegPath = string.Empty;
		private System.ComponentModel.IContainer components = null;

		private ComboBox GPUNameSelected;
		private Label GPUName;
		private Label UMDLb;
		public ComboBox dxMode;
		private ComboBox GPUList;
		private Button CloseBtn;
		private Button dxModeBtn;

		public AMDShaderCacheControl(string LangStr)
		{
			InitializeComponent();

			// GPUList holds Enum key paths at the same indexes as the names in GPUNameSelected. It
			// only carries data, so it is hidden.
			GPUList.Visible = GPUList.Enabled = false;
			FormClosing += new FormClosingEventHandler(RSC_FormClosing);

			LangChanged(LangStr);
			GetGPUEnumService();

			// Restores the saved selection only when it matches a listed name exactly. Setting
			// SelectedItem fires the name handler, which syncs GPUList and reloads the mode.
			if (GPUNameSelected.Items.Count > 0) 
			{
				string GPUSCIDIndex = SetGPUDeviceIDIndex();
				if (GPUNameSelected.Items.Contains(GPUSCIDIndex))
				{
					try { GPUNameSelected.SelectedItem = GPUSCIDIndex; }
					catch { }
				}
			}
		}

		/// <summary>
		/// Returns the saved device name, or an empty string when the key or value is missing or
		/// reading fails. Convert.ToString turns a missing value into an empty string.
		/// </summary>
		public string SetGPUDeviceIDIndex()
		{
			try
			{
				string GPUSCIDIndex = string.Empty;
				RegistryKey thisKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
				if (thisKey == null) { return string.Empty; }
				try { GPUSCIDIndex = Convert.ToString(thisKey.GetValue("GPUSCIDIndex")); }
				catch (Exception) { return string.Empty; }
				return GPUSCIDIndex;
			}
			catch (Exception) { return string.Empty; }
		}

		private void RSC_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (CloseOff)
			{
				e.Cancel = true;
				return;
			}
			ClosingAndSave();
		}

		public void ClosingAndSave()
		{
			string GPUSCIDIndex = string.Empty;
			// With nothing selected an empty string is saved, and the constructor then finds no
			// match and keeps the default first device.
			if (GPUNameSelected.Items.Count > 0 && GPUNameSelected.SelectedIndex >= 0)
			{
				try { GPUSCIDIndex = GPUNameSelected.SelectedItem.ToString(); }
				catch { }
			}
			try { Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\CalveNex").SetValue("GPUSCIDIndex", GPUSCIDIndex, RegistryValueKind.String); }
			catch { }
		}

		public void LangChanged(string LnCode)
		{
			// Relabels the controls only for the one language code it checks; any other code
			// leaves the English designer text.
			if (LnCode.Equals("\u7e41\u9ad4\u4e2d\u6587")) 
			{
				this.Text = "AMD ShaderCache 控制台";
				GPUName.Text = "AMD 圖形裝置";
				UMDLb.Text = "AMD ShaderCache";
				dxModeBtn.Text = "套用";
				CloseBtn.Text = "結束";
			}
		}

		private void GetGPUEnumService()
		{
			// The handlers are detached so that clearing the lists and selecting items from code
			// do not run them on a half-filled state. They are reattached at the end.
			GPUNameSelected.SelectedIndexChanged -= new EventHandler(GPUNameSelected_SelectedIndexChanged);
			GPUList.SelectedIndexChanged -= new EventHandler(GPUList_SelectedIndexChanged);
			dxMode.SelectedIndexChanged -= new EventHandler(dxMode_SelectedIndexChanged);

			GPUList.Items.Clear();
			GPUNameSelected.Items.Clear();

			string AMD_GPUSC = string.Empty;
			try 
			{
				RegistryKey PCIkey = Registry.LocalMachine;
				PCIkey = PCIkey.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\PCI");
				foreach (string Key in PCIkey.GetSubKeyNames()) 
				{
					PCIkey.OpenSubKey(Key);
					// AMD VEN_1002 ATI
					if (PCIkey.OpenSubKey(Key).ToString().ToUpper().Contains("VEN_1002") || PCIkey.OpenSubKey(Key).ToString().ToUpper().Contains("VEN_10DE")) 
					{
						RegistryKey HardDrivekey = Registry.LocalMachine;
						HardDrivekey = HardDrivekey.OpenSubKey(PCIkey.OpenSubKey(Key).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));
						// Each subkey is one device instance. Its Driver value names a subkey
						// under Control\Class.
						foreach (string SubKey in HardDrivekey.GetSubKeyNames()) 
						{
							RegistryKey DevParamKey = HardDrivekey.OpenSubKey(SubKey);
							string Driver = string.Empty;
							try { Driver = DevParamKey.GetValue("Driver").ToString(); }
							catch { }
							if (Driver != string.Empty && Driver.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}")) 
							{
								try
								{
									RegistryKey DescKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\" + Driver);
									if (DescKey != null) 
									{
										string ProviderName = string.Empty;
										try { ProviderName = DescKey.GetValue("ProviderName").ToString(); }
										catch { }
										string InfSection = string.Empty;
										try { InfSection = DescKey.GetValue("InfSection").ToString(); }
										catch { }
										if (ProviderName.ToUpper().Equals("AMD") || ProviderName.ToLower().Contains("advanced micro devices")) 
										{
											try
											{
												// A device is listed only if its class key reports
												// an AMD provider and an InfSection containing
												// ati2mtag. Path, name and shader value are added
												// together, so both lists stay the same length.
												if (InfSection.ToLower().Contains("ati2mtag") && Driver.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
												{
													string DeviceKeyName = HardDrivekey.OpenSubKey(SubKey).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Enum\", string.Empty);
													GPUList.Items.Add(DeviceKeyName);
													GPUNameSelected.Items.Add(GPUDeviceName(DeviceKeyName));
													// Overwritten for each device found, so the initial
													// dxMode state comes from the last adapter scanned.
													// That call also leaves SCRegPath pointing at it.
													AMD_GPUSC = GPUShaderCache(DeviceKeyName);
												}
											}
											catch { }
										}
									}
								}
								catch { }
							}
						}
					}
				}
			}
			catch { }

			if (AMD_GPUSC == null || AMD_GPUSC == string.Empty) { AMD_GPUSC = "99-00"; }

			amdSCName = string.Empty;
			// "99-00" marks an unreadable value: "Undefined" is shown and dxMode is locked.
			if (AMD_GPUSC == "99-00")
			{
				if (!dxMode.Items.Contains("Undefined")) { dxMode.Items.Add("Undefined"); }
				try { dxMode.SelectedItem = "Undefined"; }
				catch { }
				dxMode.Enabled = false;
				amdSCName = SCRegPath = string.Empty;
			}
			else
			{
				dxMode.Enabled = true;
				if (dxMode.Items.Contains("Undefined")) { dxMode.Items.Remove("Undefined"); }
				// Bytes 0x31,0x00 read back as "31-00" and select "AMD Optimized". A value such as
				// "33-00" matches no case and leaves the previous selection, which amdSCName then
				// copies.
				switch (AMD_GPUSC)
				{
					case "30-00":
						dxMode.SelectedItem = "Off (Disabled)";
						break;
					case "31-00":
						dxMode.SelectedItem = "AMD Optimized";
						break;
					case "32-00":
						dxMode.SelectedItem = "Always On";
						break;
				}
				amdSCName = Convert.ToString(dxMode.SelectedItem);
			}

			// Placeholder entries keep both lists at one item each, so the equal-count check in
			// the name handler still holds.
			if (GPUList.Items.Count <= 0) 
			{
				GPUList.Items.Add("Supported AMD graphics hardware not detected");
				GPUList.SelectedItem = "Supported AMD graphics hardware not detected";
				GPUNameSelected.Items.Add("GPU not found");
				GPUNameSelected.SelectedItem = "GPU not found";
				GPUName.Enabled = UMDLb.Enabled = GPUNameSelected.Enabled = dxModeBtn.Enabled = false;
			}
			if (GPUList.SelectedIndex < 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
			{
				GPUList.SelectedIndex = 0;
				GPUNameSelected.SelectedIndex = 0;
				GPUName.Enabled = UMDLb.Enabled = GPUNameSelected.Enabled = true;
				// Applies the Apply-button rule to the freshly loaded state.
				dxMode_SelectedIndexChanged(null, null);
			}

			dxMode.SelectedIndexChanged += new EventHandler(dxMode_SelectedIndexChanged);
			GPUList.SelectedIndexChanged += new EventHandler(GPUList_SelectedIndexChanged);
			GPUNameSelected.SelectedIndexChanged += new EventHandler(GPUNameSelected_SelectedIndexChanged);
			GPUNameSelected_SelectedIndexChanged(null, null);
		}

		public string GPUDeviceName(string Key)
		{
			// This default survives only if the key cannot be opened or reading throws. An
			// existing key without DriverDesc yields an empty string.
			string DeviceName = "Unknown GPU device";			
			try
			{
				RegistryKey DevKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + driverClass(Key));
				if (DevKey != null)
				{
					try { DeviceName = Convert.ToString(DevKey.GetValue("DriverDesc")); }
					catch { }
				}
			}
			catch { }
			
			return DeviceName;
		}
		/// <summary>
		/// Returns the Driver value of the device's Enum key. That value is the subkey under
		/// Control\Class holding the driver settings. Returns empty on any failure.
		/// </summary>
		public string driverClass(string Key)
		{
			try
			{
				string driverType = string.Empty;
				RegistryKey driverKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\" + Key);
				if (driverKey == null) { return string.Empty; }
				try { driverType = Convert.ToString(driverKey.GetValue("Driver")); }
				catch (Exception) { return string.Empty; }
				finally { driverKey.Close(); driverKey.Dispose(); }
				return driverType;
			}
			catch (Exception) { return string.Empty; }
		}

		public string GPUShaderCache(string Key)
		{
			string AMD_GPUSC = string.Empty;
			try
			{
				RegistryKey SCKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + driverClass(Key) + @"\UMD");
				if (SCKey != null) 
				{
					SCRegPath = SCKey.ToString();

					// A missing value casts to null, and BitConverter.ToString throws on null, as
					// it does on a non-binary value. Both end as "99-00" below.
					try { AMD_GPUSC = BitConverter.ToString((byte[])SCKey.GetValue("ShaderCache")); }
					catch { }
				}
			}
			catch { }

			if (AMD_GPUSC == null || AMD_GPUSC == string.Empty) { AMD_GPUSC = "99-00"; }

			return AMD_GPUSC;
		}
		private void CloseBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void dxModeBtn_Click(object sender, EventArgs e)
		{
			// Blocks closing and disables both buttons until the write and the message box finish.
			CloseOff = true;
			dxModeBtn.Enabled = CloseBtn.Enabled = false;
			if (SCRegPath != string.Empty)
			{
				string AMD_GPUSCID = string.Empty;
				// The cases must match dxMode's item texts exactly. Any other text leaves the ID
				// empty and nothing is written.
				switch (dxMode.SelectedItem.ToString())
				{
					case "Off (Disabled)":
						AMD_GPUSCID = "3000";
						break;
					case "AMD Optimized":
						AMD_GPUSCID = "3100";
						break;
					case "Always On":
						AMD_GPUSCID = "3200";
						break;
				}				
				try
				{
					if (AMD_GPUSCID != string.Empty)
					{
						amdSCName = dxMode.SelectedItem.ToString();
						string ShaderCachePath = SCRegPath.Replace("HKEY_LOCAL_MACHINE\\", string.Empty);
						// Each pair of hex digits becomes one byte: "3200" gives 0x32,0x00, which
						// GPUShaderCache later reads as "32-00".
						byte[] ShaderCacheValue = new byte[] { Convert.ToByte(AMD_GPUSCID.Substring(0, 2), 16), Convert.ToByte(AMD_GPUSCID.Substring(2, 2), 16) };
						using (RegistryKey SCKey = Registry.LocalMachine.OpenSubKey(ShaderCachePath, true))
						{
							if (SCKey != null) { SCKey.SetValue("ShaderCache", ShaderCacheValue, RegistryValueKind.Binary); }
						}
						System.Threading.Thread.Sleep(500);
					}
				}
				catch { }
			}
			// amdSCName now equals the selection, so this leaves Apply disabled until another mode
			// is chosen.
			dxMode_SelectedIndexChanged(null, null);
			MessageBox.Show("AMD ShaderCache has been changed successfully!\r\n*Requires system restart to take effect.\r\nAMD ShaderCache: " + amdSCName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			CloseBtn.Enabled = true;
			CloseOff = false;
		}

		private void GPUList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Reloads the mode for the device at the selected index. Setting dxMode.SelectedItem
			// here fires the mode handler, which refreshes Apply.
			if (GPUList.Items.Count > 0 && GPUList.SelectedIndex > -1)
			{
				string AMD_GPUSC = string.Empty;
				AMD_GPUSC = GPUShaderCache(GPUList.SelectedItem.ToString());
				if (AMD_GPUSC == null || AMD_GPUSC == string.Empty) { AMD_GPUSC = "99-00"; }

				amdSCName = string.Empty;
				if (AMD_GPUSC == "99-00")
				{
					if (!dxMode.Items.Contains("Undefined")) { dxMode.Items.Add("Undefined"); }
					try { dxMode.SelectedItem = "Undefined"; }
					catch { }
					dxMode.Enabled = false;
					amdSCName = SCRegPath = string.Empty;
					return;
				}
				dxMode.Enabled = true;
				if (dxMode.Items.Contains("Undefined")) { dxMode.Items.Remove("Undefined"); }
				switch (AMD_GPUSC)
				{
					case "30-00":
						dxMode.SelectedItem = "Off (Disabled)";
						break;
					case "31-00":
						dxMode.SelectedItem = "AMD Optimized";
						break;
					case "32-00":
						dxMode.SelectedItem = "Always On";
						break;
				}
				amdSCName = dxMode.SelectedItem.ToString();
			}
		}

		private void GPUNameSelected_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Names and paths share indexes only while counts match. Mapping the name index onto
			// GPUList triggers the reload above when the index changes.
			if (GPUNameSelected.Items.Count > 0 && GPUList.Items.Count > 0 && GPUNameSelected.Items.Count == GPUList.Items.Count)
			{
				try { GPUList.SelectedIndex = GPUNameSelected.SelectedIndex; }
				catch { }
				dxMode_SelectedIndexChanged(null, null);
			}
		}

		private void AMDShaderCacheControl_Load(object sender, EventArgs e)
		{

		}

		private void dxMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Apply is enabled only when a readable value exists and the selection differs from
			// it. Any error reading the selection disables it.
			if (amdSCName != string.Empty) 
			{
				try 
				{
					if (dxMode.SelectedItem.ToString() != amdSCName)
					{ dxModeBtn.Enabled = true; }
					else { dxModeBtn.Enabled = false; }
				}
				catch { dxModeBtn.Enabled = false; }
			}
			else { dxModeBtn.Enabled = false; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed-size dialog. dxMode starts with the four texts that the switch
		/// statements in this class match against.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AMDShaderCacheControl));
			this.GPUNameSelected = new System.Windows.Forms.ComboBox();
			this.GPUName = new System.Windows.Forms.Label();
			this.UMDLb = new System.Windows.Forms.Label();
			this.dxMode = new System.Windows.Forms.ComboBox();
			this.GPUList = new System.Windows.Forms.ComboBox();
			this.CloseBtn = new System.Windows.Forms.Button();
			this.dxModeBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// GPUNameSelected
			// 
			this.GPUNameSelected.BackColor = System.Drawing.SystemColors.Menu;
			this.GPUNameSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GPUNameSelected.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.GPUNameSelected.FormattingEnabled = true;
			this.GPUNameSelected.Location = new System.Drawing.Point(144, 9);
			this.GPUNameSelected.Name = "GPUNameSelected";
			this.GPUNameSelected.Size = new System.Drawing.Size(180, 23);
			this.GPUNameSelected.TabIndex = 1;
			// 
			// GPUName
			// 
			this.GPUName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.GPUName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GPUName.Location = new System.Drawing.Point(6, 9);
			this.GPUName.Name = "GPUName";
			this.GPUName.Size = new System.Drawing.Size(132, 23);
			this.GPUName.TabIndex = 0;
			this.GPUName.Text = "AMD Graphics Device";
			this.GPUName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// UMDLb
			// 
			this.UMDLb.Location = new System.Drawing.Point(6, 39);
			this.UMDLb.Name = "UMDLb";
			this.UMDLb.Size = new System.Drawing.Size(132, 23);
			this.UMDLb.TabIndex = 0;
			this.UMDLb.Text = "AMD ShaderCache";
			this.UMDLb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dxMode
			// 
			this.dxMode.BackColor = System.Drawing.SystemColors.Menu;
			this.dxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dxMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.dxMode.FormattingEnabled = true;
			this.dxMode.Items.AddRange(new object[] {
            "AMD Optimized",
            "Off (Disabled)",
            "Always On",
            "Undefined"});
			this.dxMode.Location = new System.Drawing.Point(144, 39);
			this.dxMode.Name = "dxMode";
			this.dxMode.Size = new System.Drawing.Size(180, 23);
			this.dxMode.TabIndex = 2;
			// 
			// GPUList
			// 
			this.GPUList.BackColor = System.Drawing.SystemColors.Menu;
			this.GPUList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.GPUList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.GPUList.FormattingEnabled = true;
			this.GPUList.Location = new System.Drawing.Point(286, 68);
			this.GPUList.Name = "GPUList";
			this.GPUList.Size = new System.Drawing.Size(38, 23);
			this.GPUList.TabIndex = 7;
			this.GPUList.TabStop = false;
			// 
			// CloseBtn
			// 
			this.CloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
			this.CloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.CloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.CloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CloseBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CloseBtn.Location = new System.Drawing.Point(263, 68);
			this.CloseBtn.Name = "CloseBtn";
			this.CloseBtn.Size = new System.Drawing.Size(61, 25);
			this.CloseBtn.TabIndex = 4;
			this.CloseBtn.Text = "Close";
			this.CloseBtn.UseVisualStyleBackColor = true;
			this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
			// 
			// dxModeBtn
			// 
			this.dxModeBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
			this.dxModeBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
			this.dxModeBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
			this.dxModeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.dxModeBtn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dxModeBtn.Location = new System.Drawing.Point(185, 68);
			this.dxModeBtn.Name = "dxModeBtn";
			this.dxModeBtn.Size = new System.Drawing.Size(72, 25);
			this.dxModeBtn.TabIndex = 3;
			this.dxModeBtn.Text = "Apply";
			this.dxModeBtn.UseVisualStyleBackColor = true;
			this.dxModeBtn.Click += new System.EventHandler(this.dxModeBtn_Click);
			// 
			// AMDShaderCacheControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 103);
			this.Controls.Add(this.CloseBtn);
			this.Controls.Add(this.dxModeBtn);
			this.Controls.Add(this.GPUList);
			this.Controls.Add(this.GPUNameSelected);
			this.Controls.Add(this.GPUName);
			this.Controls.Add(this.UMDLb);
			this.Controls.Add(this.dxMode);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(350, 142);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 142);
			this.Name = "AMDShaderCacheControl";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "AMD ShaderCache Control";
			this.Load += new System.EventHandler(this.AMDShaderCacheControl_Load);
			this.ResumeLayout(false);

		}
	}
}
