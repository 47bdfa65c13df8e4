/*
 * A dialog reads and changes machine-wide registry policy for graphics drivers. The constructor
 * fills the VGAID combo with display device instances found under Enum\PCI, and denyIDs fills
 * PCIVNID from those instances' ID lists. That list is then written as numbered values of the
 * DenyDeviceIDs policy key, either by LockPCI when preGPUs is ticked or by ReIDs_Click. Unticking
 * preGPUs removes the DeviceInstall policy tree. The excludeWU box sets or removes
 * ExcludeWUDriversInQualityUpdate. On close, the preGPUs state is passed to the owning CalveNex
 * object and to the settings object.
 */
namespace CalveNex
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EGSMore : Form
    {
        /// <summary>
        /// Owning object that receives the preGPUs state through SetLockedGPU when the form closes.
        /// </summary>
        private CalveNex easyGo;
        /// <summary>
        /// May be null; the closing handler checks for that before calling it.
        /// </summary>
        private CalveNexSettings settings;
        /// <summary>
        /// Designer English text of preGPUs, saved by SetLang so englishUSTool can put it back.
        /// </summary>
        private string chk0000;
        private string chk0001;
        /// <summary>
        /// Designer container; it is released in Dispose only when it is non-null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Filtered PCI IDs, without duplicates, that LockPCI and ReIDs_Click write to the deny
        /// list in display order.
        /// </summary>
        private ListBox PCIVNID;
        private Button ReIDs;
        /// <summary>
        /// Device instance paths relative to SYSTEM\ControlSet001\Enum, or the single "No GPU
        /// device detected" placeholder.
        /// </summary>
        private ComboBox VGAID;
        public CheckBox excludeWU;
        public Button CLOSEBtn;
        public CheckBox preGPUs;

        /// <summary>
        /// The order matters here. SetLang must run before CHTTool so the English texts are saved
        /// before being overwritten. PCIVNID must be filled before preGPUs.Checked is assigned,
        /// because a change to true fires preGPUs_CheckedChanged, which runs LockPCI and rewrites
        /// the deny list from PCIVNID. Setting excludeWU.Checked to true likewise fires its
        /// handler, which writes the value 1 again to both Windows Update keys.
        /// </summary>
        public EGSMore(CalveNex mDEasyGo, string lang, CalveNexSettings setApps)
        {
            this.InitializeComponent();
            this.settings = setApps;
            base.FormClosing += new FormClosingEventHandler(this.frmMain_FormClosing);
            this.SetLang();
            if (lang == "English (US)")
            {
                this.englishUSTool();
            }
            if (lang == "繁體中文")
            {
                this.CHTTool();
            }
            this.easyGo = mDEasyGo;
            this.GetGPUEnumService();
            this.preGPUs.Checked = this.denyState();
            // Called directly with null arguments to set the enabled state of preGPUs and ReIDs
            // once the list is filled.
            this.VGAID_SelectedIndexChanged(null, null);
            if ((this.VGAID.Items.Count > 0) && !this.VGAID.Items.Contains("No GPU device detected"))
            {
                if (this.preGPUs.Checked)
                {
                    this.ReIDs.Enabled = true;
                }
                else
                {
                    this.ReIDs.Enabled = false;
                }
            }
            else
            {
                // With only the placeholder listed, unticking fires preGPUs_CheckedChanged, but
                // its guard stops any registry change.
                this.preGPUs.Checked = false;
            }
            this.excludeWU.Checked = this.WU();
        }

        /// <summary>
        /// Runs only when real devices are listed. Exceptions from either SetLockedGPU call are
        /// swallowed, so closing always goes ahead.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((this.VGAID.Items.Count > 0) && !this.VGAID.Items.Contains("No GPU device detected"))
            {
                try
                {
                    if (this.preGPUs.Checked)
                    {
                        this.easyGo.SetLockedGPU(true);
                        if (this.settings != null)
                        {
                            this.settings.SetLockedGPU(true);
                        }
                    }
                    else
                    {
                        this.easyGo.SetLockedGPU(false);
                        if (this.settings != null)
                        {
                            this.settings.SetLockedGPU(false);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Walks Enum\PCI, keeping device keys whose name contains VEN_1002 or VEN_10DE, and then
        /// each instance under them whose driver passes the class and provider checks. An exception
        /// outside the inner try blocks ends the whole scan, but items added before it stay in the
        /// list.
        /// </summary>
        private void GetGPUEnumService()
        {
            this.VGAID.Items.Clear();
            try
            {
                RegistryKey pciKey = Registry.LocalMachine;
                pciKey = pciKey.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI");
                string[] subKeyNames = pciKey.GetSubKeyNames();
                for (int i = 0; i < subKeyNames.Length; i++)
                {
                    pciKey.OpenSubKey(subKeyNames[i]);
                    // RegistryKey.ToString gives the full key name, starting with
                    // HKEY_LOCAL_MACHINE. The vendor test is made on that upper-cased path.
                    if (pciKey.OpenSubKey(subKeyNames[i]).ToString().ToUpper().Contains("VEN_1002") || pciKey.OpenSubKey(subKeyNames[i]).ToString().ToUpper().Contains("VEN_10DE"))
                    {
                        RegistryKey deviceKey = Registry.LocalMachine;
                        // Strips the hive prefix so the same path can be reopened relative to
                        // LocalMachine.
                        deviceKey = deviceKey.OpenSubKey(pciKey.OpenSubKey(subKeyNames[i]).ToString().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                        string[] instanceNames = deviceKey.GetSubKeyNames();
                        for (int j = 0; j < instanceNames.Length; j++)
                        {
                            RegistryKey instanceKey = deviceKey.OpenSubKey(instanceNames[j]);
                            string driver = string.Empty;
                            try
                            {
                                // A missing Driver value throws on ToString; the catch leaves
                                // driver empty, so the instance is skipped.
                                driver = instanceKey.GetValue("Driver").ToString();
                            }
                            catch
                            {
                            }
                            bool isGpuDriver = false;
                            if ((driver != string.Empty) && driver.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                            {
                                try
                                {
                                    // The Driver value has the form {class GUID}\NNNN, so
                                    // appending it to Control\Class opens that driver's own class
                                    // key.
                                    RegistryKey classKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + driver);
                                    if (classKey != null)
                                    {
                                        string providerName = string.Empty;
                                        try
                                        {
                                            providerName = classKey.GetValue("ProviderName").ToString();
                                        }
                                        catch
                                        {
                                        }
                                        string infPath = string.Empty;
                                        try
                                        {
                                            infPath = classKey.GetValue("InfPath").ToString();
                                        }
                                        catch
                                        {
                                        }
                                        // The test passes on either provider name or INF path. An
                                        // INF path containing "oem" is enough on its own, whatever
                                        // the provider.
                                        if (providerName.ToUpper().Equals("NVIDIA") || providerName.ToUpper().Equals("AMD") || providerName.ToLower().Contains("advanced micro devices") || infPath.ToLower().Contains("oem"))
                                        {
                                            isGpuDriver = true;
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            if (isGpuDriver && driver.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                            {
                                // The stored item keeps only the part after Enum\, giving
                                // PCI\<device key>\<instance>. denyIDs prefixes Enum\ back on to
                                // reopen it.
                                string item = deviceKey.OpenSubKey(instanceNames[j]).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", string.Empty);
                                this.VGAID.Items.Add(item);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // The placeholder keeps the combo non-empty. The other handlers compare against its
            // exact text to tell "no devices" apart.
            if (this.VGAID.Items.Count <= 0)
            {
                this.VGAID.Items.Add("No GPU device detected");
                this.VGAID.Enabled = false;
            }
            else
            {
                this.VGAID.Enabled = true;
            }
            if (this.VGAID.Items.Count > 0)
            {
                this.VGAID.SelectedIndex = 0;
            }
            // Filling PCIVNID straight after the scan keeps the two lists in step.
            this.denyIDs();
        }

        /// <summary>
        /// Builds PCIVNID from every VGAID item, not only the selected one. The placeholder maps to
        /// a key that does not exist, so it adds nothing. Throwaway ComboBoxes serve only as lists.
        /// CompatibleIDs entries are added before HardwareID entries, which fixes the value
        /// numbering later.
        /// </summary>
        public void denyIDs()
        {
            this.PCIVNID.Items.Clear();
            if (this.VGAID.Items.Count > 0)
            {
                for (int i = 0; i < this.VGAID.Items.Count; i++)
                {
                    try
                    {
                        ComboBox compatibleIds = new ComboBox();
                        ComboBox hardwareIds = new ComboBox();
                        RegistryKey deviceKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + this.VGAID.Items[i].ToString());
                        if (deviceKey != null)
                        {
                            try
                            {
                                // The cast throws when the value is missing, and the catch leaves
                                // that list empty. The same happens for HardwareID below.
                                foreach (string compatibleId in (string[])deviceKey.GetValue("CompatibleIDs"))
                                {
                                    compatibleIds.Items.Add(compatibleId.ToString());
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                foreach (string hardwareId in (string[])deviceKey.GetValue("HardwareID"))
                                {
                                    hardwareIds.Items.Add(hardwareId.ToString());
                                }
                            }
                            catch
                            {
                            }
                            if (compatibleIds.Items.Count > 0)
                            {
                                for (int j = 0; j < compatibleIds.Items.Count; j++)
                                {
                                    // Keeps only IDs that include vendor, device and subsystem
                                    // parts. For example, PCI\VEN_xxxx&DEV_yyyy&SUBSYS_zzzz&REV_aa
                                    // is kept, while PCI\VEN_xxxx&DEV_yyyy is dropped. The
                                    // duplicate check compares the original text and is
                                    // case-sensitive.
                                    if ((compatibleIds.Items[j].ToString().ToUpper().Contains("PCI\\VEN_") && compatibleIds.Items[j].ToString().ToUpper().Contains("DEV_")) && (compatibleIds.Items[j].ToString().ToUpper().Contains("SUBSYS") && !this.PCIVNID.Items.Contains(compatibleIds.Items[j].ToString())))
                                    {
                                        this.PCIVNID.Items.Add(compatibleIds.Items[j].ToString());
                                    }
                                }
                            }
                            if (hardwareIds.Items.Count > 0)
                            {
                                for (int k = 0; k < hardwareIds.Items.Count; k++)
                                {
                                    if ((hardwareIds.Items[k].ToString().ToUpper().Contains("PCI\\VEN_") && hardwareIds.Items[k].ToString().ToUpper().Contains("DEV_")) && (hardwareIds.Items[k].ToString().ToUpper().Contains("SUBSYS") && !this.PCIVNID.Items.Contains(hardwareIds.Items[k].ToString())))
                                    {
                                        this.PCIVNID.Items.Add(hardwareIds.Items[k].ToString());
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the policy value parses as a nonzero integer. A missing key gives
        /// false. A missing value becomes an empty string, which fails Convert.ToInt32, leaves
        /// state at -1, and returns false. A stored 1 reads as "1" and then 1, so the result is
        /// true.
        /// </summary>
        public bool WU()
        {
            try
            {
                string value = string.Empty;
                RegistryKey policyKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate");
                if (policyKey == null)
                {
                    return false;
                }
                try
                {
                    try
                    {
                        value = Convert.ToString(policyKey.GetValue("ExcludeWUDriversInQualityUpdate"));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                finally
                {
                    policyKey.Close();
                    policyKey.Dispose();
                }
                int state = -1;
                try
                {
                    state = Convert.ToInt32(value);
                }
                catch
                {
                }
                if (state == -1)
                {
                    return false;
                }
                if (state == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Ticking writes DWORD 1 to the policy key and to UX\Settings. Unticking deletes both
        /// values. CreateSubKey is used in both branches, so the keys are created if absent.
        /// Deleting a value that is not there throws, and the catch swallows it.
        /// </summary>
        private void excludeWU_CheckedChanged(object sender, EventArgs e)
        {
            if (this.excludeWU.Checked)
            {
                try
                {
                    RegistryKey policyKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate");
                    policyKey.SetValue("ExcludeWUDriversInQualityUpdate", 1);
                }
                catch
                {
                }
                try
                {
                    RegistryKey settingsKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\WindowsUpdate\UX\Settings");
                    settingsKey.SetValue("ExcludeWUDriversInQualityUpdate", 1);
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    RegistryKey policyKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate");
                    policyKey.DeleteValue("ExcludeWUDriversInQualityUpdate", true);
                }
                catch
                {
                }
                try
                {
                    RegistryKey settingsKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\WindowsUpdate\UX\Settings");
                    settingsKey.DeleteValue("ExcludeWUDriversInQualityUpdate", true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only ever disables ReIDs. Enabling it is left to the constructor and
        /// preGPUs_CheckedChanged.
        /// </summary>
        private void VGAID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((this.VGAID.Items.Count > 0) && !this.VGAID.Items.Contains("No GPU device detected"))
            {
                this.preGPUs.Enabled = true;
            }
            else
            {
                this.preGPUs.Enabled = false;
                this.ReIDs.Enabled = false;
            }
        }

        /// <summary>
        /// Nothing happens when only the placeholder is listed. Unticking deletes the whole
        /// DeviceInstall policy tree, including the Restrictions flags and any other values beneath
        /// it, not just the ID list.
        /// </summary>
        private void preGPUs_CheckedChanged(object sender, EventArgs e)
        {
            if ((this.VGAID.Items.Count > 0) && !this.VGAID.Items.Contains("No GPU device detected"))
            {
                if (this.preGPUs.Checked)
                {
                    this.LockPCI();
                    this.ReIDs.Enabled = true;
                }
                else
                {
                    try
                    {
                        Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");
                    }
                    catch
                    {
                    }
                    this.ReIDs.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Sets three DWORD flags in Restrictions, where DenyDeviceIDsEnabled is the one denyState
        /// reads back. It then deletes and recreates the DenyDeviceIDs subkey so IDs from an
        /// earlier list do not linger. Each PCIVNID entry becomes a string value named by its
        /// index, so two IDs give values "0" and "1". A failing write skips only that entry.
        /// </summary>
        public void LockPCI()
        {
            try
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");
                RegistryKey restrictionsKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions");
                restrictionsKey.SetValue("DenyDeviceIDs", 1, RegistryValueKind.DWord);
                restrictionsKey.SetValue("DenyDeviceIDsEnabled", 1, RegistryValueKind.DWord);
                restrictionsKey.SetValue("DenyDeviceIDsRetroactive", 0, RegistryValueKind.DWord);
                try
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions\DenyDeviceIDs");
                }
                catch
                {
                }
                RegistryKey denyKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions\DenyDeviceIDs");
                if (this.PCIVNID.Items.Count > 0)
                {
                    for (int i = 0; i < this.PCIVNID.Items.Count; i++)
                    {
                        int index = i;
                        try
                        {
                            denyKey.SetValue(index.ToString(), this.PCIVNID.Items[i].ToString(), RegistryValueKind.String);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Follows the same parse rules as WU on DenyDeviceIDsEnabled, so only a nonzero integer
        /// reports the restriction as on. The constructor uses the result to set the initial tick
        /// of preGPUs.
        /// </summary>
        public bool denyState()
        {
            try
            {
                string value = string.Empty;
                RegistryKey restrictionsKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions");
                if (restrictionsKey == null)
                {
                    return false;
                }
                try
                {
                    value = Convert.ToString(restrictionsKey.GetValue("DenyDeviceIDsEnabled"));
                }
                catch (Exception)
                {
                    return false;
                }
                int state = -1;
                try
                {
                    state = Convert.ToInt32(value);
                }
                catch
                {
                }
                if (state == -1)
                {
                    return false;
                }
                if (state == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void CLOSEBtn_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Rewrites only the DenyDeviceIDs list from the current PCIVNID, as LockPCI does. It
        /// leaves the three Restrictions flags unchanged, so the enabled state is not altered. The
        /// button is enabled only while preGPUs is ticked.
        /// </summary>
        private void ReIDs_Click(object sender, EventArgs e)
        {
            try
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall");
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions");
                try
                {
                    Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions\DenyDeviceIDs");
                }
                catch
                {
                }
                RegistryKey denyKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions\DenyDeviceIDs");
                if (this.PCIVNID.Items.Count > 0)
                {
                    for (int i = 0; i < this.PCIVNID.Items.Count; i++)
                    {
                        int index = i;
                        try
                        {
                            denyKey.SetValue(index.ToString(), this.PCIVNID.Items[i].ToString(), RegistryValueKind.String);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Must be called before any language switch, while the controls still hold their designer
        /// texts.
        /// </summary>
        public void SetLang()
        {
            this.chk0000 = this.preGPUs.Text;
            this.chk0001 = this.excludeWU.Text;
        }

        private void englishUSTool()
        {
            this.preGPUs.Text = this.chk0000;
            this.excludeWU.Text = this.chk0001;
        }

        /// <summary>
        /// Only preGPUs and excludeWU are translated; the buttons and the form title keep their
        /// designer text.
        /// </summary>
        private void CHTTool()
        {
            this.preGPUs.Text = @"防止匹配的 GPU 裝置 ID 安裝驅動程式";
            this.excludeWU.Text = @"不包含 Windows 更新的驅動程式";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo's "AMD drivers not found" item is cleared by
        /// GetGPUEnumService before the form is shown. Equal minimum and maximum sizes, together
        /// with the fixed dialog border, keep the window at one size.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(EGSMore));
            this.PCIVNID = new ListBox();
            this.ReIDs = new Button();
            this.VGAID = new ComboBox();
            this.preGPUs = new CheckBox();
            this.excludeWU = new CheckBox();
            this.CLOSEBtn = new Button();
            base.SuspendLayout();
            this.PCIVNID.BackColor = SystemColors.Menu;
            this.PCIVNID.BorderStyle = BorderStyle.None;
            this.PCIVNID.FormattingEnabled = true;
            this.PCIVNID.ItemHeight = 15;
            this.PCIVNID.Location = new System.Drawing.Point(6, 0x23);
            this.PCIVNID.Name = "PCIVNID";
            this.PCIVNID.Size = new System.Drawing.Size(0x1cb, 180);
            this.PCIVNID.TabIndex = 2;
            this.ReIDs.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.ReIDs.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.ReIDs.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.ReIDs.FlatStyle = FlatStyle.Flat;
            this.ReIDs.Font = new System.Drawing.Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ReIDs.Location = new System.Drawing.Point(0x178, 0xdb);
            this.ReIDs.Name = "ReIDs";
            this.ReIDs.Size = new System.Drawing.Size(0x59, 0x17);
            this.ReIDs.TabIndex = 4;
            this.ReIDs.Text = "Update IDs";
            this.ReIDs.UseVisualStyleBackColor = true;
            this.ReIDs.Click += new EventHandler(this.ReIDs_Click);
            this.VGAID.BackColor = SystemColors.Menu;
            this.VGAID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.VGAID.FlatStyle = FlatStyle.Flat;
            this.VGAID.FormattingEnabled = true;
            this.VGAID.Items.AddRange(new object[] { "AMD drivers not found" });
            this.VGAID.Location = new System.Drawing.Point(6, 6);
            this.VGAID.Name = "VGAID";
            this.VGAID.Size = new System.Drawing.Size(0x1cb, 0x17);
            this.VGAID.TabIndex = 1;
            this.VGAID.SelectedIndexChanged += new EventHandler(this.VGAID_SelectedIndexChanged);
            this.preGPUs.FlatStyle = FlatStyle.Flat;
            this.preGPUs.Location = new System.Drawing.Point(8, 0xdb);
            this.preGPUs.Name = "preGPUs";
            this.preGPUs.Size = new System.Drawing.Size(0x16a, 0x17);
            this.preGPUs.TabIndex = 3;
            this.preGPUs.Text = "Prevent installation of devices that match GPU Device IDs";
            this.preGPUs.UseVisualStyleBackColor = true;
            this.preGPUs.CheckedChanged += new EventHandler(this.preGPUs_CheckedChanged);
            this.excludeWU.FlatStyle = FlatStyle.Flat;
            this.excludeWU.Location = new System.Drawing.Point(8, 250);
            this.excludeWU.Margin = new Padding(3, 5, 3, 5);
            this.excludeWU.Name = "excludeWU";
            this.excludeWU.Size = new System.Drawing.Size(0x16a, 0x17);
            this.excludeWU.TabIndex = 5;
            this.excludeWU.Text = "Do not include drivers with Windows Updates";
            this.excludeWU.UseVisualStyleBackColor = true;
            this.excludeWU.CheckedChanged += new EventHandler(this.excludeWU_CheckedChanged);
            this.CLOSEBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkSlateGray;
            this.CLOSEBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.GreenYellow;
            this.CLOSEBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Green;
            this.CLOSEBtn.FlatStyle = FlatStyle.Flat;
            this.CLOSEBtn.Font = new System.Drawing.Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CLOSEBtn.Location = new System.Drawing.Point(0x178, 250);
            this.CLOSEBtn.Margin = new Padding(3, 5, 3, 5);
            this.CLOSEBtn.Name = "CLOSEBtn";
            this.CLOSEBtn.Size = new System.Drawing.Size(0x59, 0x17);
            this.CLOSEBtn.TabIndex = 6;
            this.CLOSEBtn.Text = "Close";
            this.CLOSEBtn.UseVisualStyleBackColor = true;
            this.CLOSEBtn.Click += new EventHandler(this.CLOSEBtn_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1dc, 0x11d);
            base.Controls.Add(this.CLOSEBtn);
            base.Controls.Add(this.excludeWU);
            base.Controls.Add(this.PCIVNID);
            base.Controls.Add(this.ReIDs);
            base.Controls.Add(this.VGAID);
            base.Controls.Add(this.preGPUs);
            this.Font = new System.Drawing.Font("Segoe UI", 9f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(0x1ec, 0x144);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(0x1ec, 0x144);
            base.Name = "EGSMore";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Graphics Driver Installation";
            base.ResumeLayout(false);
        }
    }
}
