/*
 * Lists the PCI devices under ControlSet001\Enum\PCI whose key path contains VEN_1002 and whose
 * Driver value sits under the class GUID named in the code. For the selected device it shows the
 * Class key path, driver folder, description, driver version and software version, and it lets the
 * user rewrite that version. The constructor fills the list through ReloadBtn_Click and then
 * reselects the device ID that ClosingAndSave stored under SOFTWARE\CalveNex at the previous
 * close. GUIDTb holds the full Class key name and is the shared state read by GetMatchID, the
 * button-enable logic and ChangeRadeonVer. A change runs cmd.exe with a resource template that has
 * the version and the key filled in.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// Form that lists matching PCI display devices from ControlSet001 and shows each one's driver
    /// folder, Class key, description and version. It can rewrite the reported software version,
    /// and it remembers the last selected device under HKLM\SOFTWARE\CalveNex.
    /// </summary>
    public class RadeonDRLP : Form
    {
        private IContainer components;
        private Button ReloadBtn;
        private TextBox driverPatchList;
        private Label driverPathStr;
        private Label guidLb;
        private TextBox GUIDTb;
        private Label gpuIDLb;
        private ComboBox GPUList;
        private GroupBox RDLPGp;
        private Button CloseBtn;
        private System.Windows.Forms.Timer WaitDriver;
        private Button RADVerBtn;
        private TextBox RadeonVersionTb;
        private Label RADVerStr;
        private TextBox KernelInfo;

        /// <summary>
        /// Not added to this form's controls here; it serves only as a list for the D3DVendorName
        /// strings that dxPatch reads, and DriverFinder turns its first entry into the driver
        /// folder.
        /// </summary>
        public ComboBox dxPatchList = new ComboBox();

        public RadeonDRLP()
        {
            InitializeComponent();

            // Hooked here rather than in InitializeComponent, so the selection is saved however
            // the form is closed, not only through CloseBtn.
            FormClosing += RSC_FormClosing;

            // The list must be filled before a saved ID can be matched against it. Both calls
            // refresh GUIDTb, the version box and KernelInfo for whatever item is selected after
            // the scan.
            ReloadBtn_Click(null, null);
            GPUList_SelectedIndexChanged(null, null);

            if (GPUList.Items.Count > 0)
            {
                // SetGPUDeviceIDIndex returns the saved device path, or an empty string. The
                // Contains check skips IDs that are absent from the fresh scan, and changing
                // SelectedItem raises SelectedIndexChanged, which reloads all details for that
                // device.
                string SetGPUID = SetGPUDeviceIDIndex();
                if (GPUList.Items.Contains(SetGPUID))
                {
                    try
                    {
                        GPUList.SelectedItem = SetGPUID;
                    }
                    catch
                    {
                    }
                }
            }
        }

        // [종료] 폼 종료 시 선택 저장
        private void RSC_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosingAndSave();
        }

        /// <summary>
        /// Reads the Driver value of Enum\&lt;Key&gt;, where Key is a GPUList item such as
        /// PCI\&lt;device&gt;\&lt;instance&gt;. The result is appended to Control\Class\ by dxPatch
        /// and the other readers. A missing key, a missing value or any error gives an empty
        /// string, because Convert.ToString(null) returns empty.
        /// </summary>
        public string driverClass(string Key)
        {
            try
            {
                var getData = string.Empty;
                var tmpkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + Key);

                if (tmpkey == null)
                {
                    return string.Empty;
                }

                try
                {
                    getData = Convert.ToString(tmpkey.GetValue("Driver"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                finally
                {
                    tmpkey.Close();
                    tmpkey.Dispose();
                }

                return getData;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Walks up FolderCount parent levels. For example, "C:\a\b\c.dll" with 1 gives "C:\a\b".
        /// At the root it stops early and returns the root. If GetParent throws, for instance on an
        /// empty or malformed path, the last value reached is returned, which may be the unchanged
        /// input.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            var tmp = inputPath;

            try
            {
                for (var i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(tmp) != null)
                    {
                        tmp = Directory.GetParent(tmp).FullName;
                    }
                    else
                    {
                        return tmp;
                    }
                }
            }
            catch
            {
            }

            return tmp;
        }

        /// <summary>
        /// Clearing both boxes first means a device without Class data shows blanks, not the
        /// previous device's values.
        /// </summary>
        public void DriverFinder() // PCI만 조회함
        {
            RadeonVersionTb.Text = string.Empty;
            driverPatchList.Text = string.Empty;

            if (GPUList.Items.Count > 0 && GPUList.SelectedIndex > -1)
            {
                // The device's Class subkey is resolved through driverClass, and dxPatch then
                // fills GUIDTb, dxPatchList and RadeonVersionTb from it.
                dxPatch(driverClass(GPUList.SelectedItem.ToString()));

                if (dxPatchList.Items.Count > 0)
                {
                    try
                    {
                        // Only the first D3DVendorName entry is used. Its parent folder is shown,
                        // so a file path turns into the directory that holds it.
                        driverPatchList.Text = GetUpperDirectory(dxPatchList.Items[0].ToString(), 1);
                    }
                    catch
                    {
                    }
                }
            }

            // Called directly because setting Text to an unchanged empty value raises no
            // TextChanged. This keeps RADVerBtn's enabled state correct for the new device.
            RadeonVersionTb_TextChanged(null, null);
        }

        /// <summary>
        /// Reads the Class key twice, once for GUIDTb and the D3DVendorName list, then for the
        /// version fields. Each part has its own catch, so a failure in the first still lets the
        /// versions load.
        /// </summary>
        public void dxPatch(string Key)
        {
            RadeonVersionTb.Text = string.Empty;
            dxPatchList.Items.Clear();

            GUIDTb.Text = string.Empty;

            try
            {
                RegistryKey MyReg = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);
                // Stores RegistryKey.ToString, which is the full name starting with
                // HKEY_LOCAL_MACHINE\. GetMatchID strips that prefix later. When the key is
                // missing, ToString on null throws, the outer catch leaves GUIDTb empty, and that
                // keeps RADVerBtn disabled.
                GUIDTb.Text = MyReg.ToString();

                if (MyReg != null)
                {
                    try
                    {
                        // A missing value casts to null and foreach then throws, and a value that
                        // is not a multi-string fails the cast. In both cases the catch leaves
                        // dxPatchList empty or partly filled.
                        string[] GetDirArray = (string[])MyReg.GetValue("D3DVendorName");
                        foreach (string GetD in GetDirArray)
                        {
                            dxPatchList.Items.Add(GetD.ToString());
                        }
                    }
                    catch
                    {

                    }
                    finally
                    {
                        MyReg.Close();
                        MyReg.Dispose();
                    }
                }
            }
            catch
            {
            }

            try
            {
                string RSVer = string.Empty;
                string FSVer = string.Empty;

                // Reopened because the first handle was closed in the finally above.
                RegistryKey MyReg = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);

                if (MyReg != null)
                {
                    try
                    {
                        RSVer = Convert.ToString(MyReg.GetValue("RadeonSoftwareVersion"));
                    }
                    catch
                    {
                    }

                    try
                    {
                        FSVer = Convert.ToString(MyReg.GetValue("FireproSoftwareVersion"));
                    }
                    catch
                    {
                    }
                    finally
                    {
                        MyReg.Close();
                        MyReg.Dispose();
                    }

                    // RadeonSoftwareVersion wins when both values are non-empty.
                    // FireproSoftwareVersion is used only when the first is empty or missing. With
                    // neither, the box stays empty and the change button stays disabled.
                    if (RSVer != string.Empty)
                    {
                        RadeonVersionTb.Text = RSVer;
                    }
                    else if (FSVer != string.Empty)
                    {
                        RadeonVersionTb.Text = FSVer;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds GPUList from the registry and keeps the previous selection when that device is
        /// still present.
        /// </summary>
        private void GetGPUEnumService()
        {
            var save = string.Empty;

            try
            {
                // SelectedItem is null on the first load, so ToString throws and save stays empty.
                save = GPUList.SelectedItem.ToString();
            }
            catch
            {
            }

            GPUList.Items.Clear();

            try
            {
                var key = Registry.LocalMachine;
                // The key is opened read-only. If that throws, the catch below leaves the list
                // empty and the placeholder entry is shown.
                key = key.OpenSubKey("SYSTEM\\ControlSet001\\Enum\\PCI");

                foreach (var sub1 in key.GetSubKeyNames())
                {
                    key.OpenSubKey(sub1);

                    // ToString of an opened key gives its full path, so the vendor test is made on
                    // the path text, upper-cased so that case does not matter.
                    if (key.OpenSubKey(sub1).ToString().ToUpper().Contains("VEN_1002"))
                    {
                        var key1 = Registry.LocalMachine;
                        // Turns the full name back into a path relative to HKLM so the device key
                        // can be opened and its instance subkeys listed.
                        key1 = key1.OpenSubKey(key.OpenSubKey(sub1).ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty));

                        foreach (var sub2 in key1.GetSubKeyNames())
                        {
                            var key2 = key1.OpenSubKey(sub2);
                            var valueName = new ComboBox();
                            // A missing CompatibleIDs value makes foreach throw. The outer catch
                            // then ends the whole scan, keeping only the devices already added.
                            var GetDirArray = (string[])key2.GetValue("CompatibleIDs");

                            foreach (var GetD in GetDirArray)
                            {
                                valueName.Items.Add(GetD.ToString());
                            }

                            var DriverValueName = string.Empty;

                            try
                            {
                                // A missing Driver value throws on ToString, DriverValueName stays
                                // empty, and the device is skipped.
                                DriverValueName = key2.GetValue("Driver").ToString();
                            }
                            catch
                            {
                            }

                            var isAMDHardWare = false;

                            if (DriverValueName != string.Empty)
                            {
                                // Only devices whose Driver value lies under this class GUID are
                                // examined further. The check runs on lower-cased text, so the
                                // GUID's case in the registry does not matter.
                                if (DriverValueName.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}")) 
                                {
                                    try
                                    {
                                        var subkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + DriverValueName);

                                        if (subkey != null)
                                        {
                                            var getProviderName = string.Empty;

                                            try
                                            {
                                                getProviderName = subkey.GetValue("ProviderName").ToString();
                                            }
                                            catch
                                            {
                                            }

                                            var getInfPath = string.Empty;

                                            try
                                            {
                                                getInfPath = subkey.GetValue("InfPath").ToString();
                                            }
                                            catch
                                            {
                                            }

                                            // In effect a device is accepted when ProviderName
                                            // equals the short token ignoring case, contains the
                                            // long phrase, or InfPath contains "oem". For example,
                                            // ProviderName "Other" with InfPath "oem12.inf" fails
                                            // both provider tests and is then accepted by the oem
                                            // check further down.
                                            if (getProviderName.ToUpper().Equals("AMD") || getProviderName.ToLower().Contains("advanced micro devices") || getInfPath.ToLower().Contains("oem"))
                                            {
                                                try
                                                {
                                                    if (getProviderName.ToUpper().Contains("AMD") || getProviderName.ToLower().Contains("advanced micro devices"))
                                                    {
                                                        isAMDHardWare = true;
                                                    }
                                                    else
                                                    {
                                                        isAMDHardWare = false;
                                                    }
                                                }
                                                catch
                                                {
                                                }

                                                if (!isAMDHardWare)
                                                {
                                                    try
                                                    {
                                                        if (getInfPath.ToLower().Contains("oem"))
                                                        {
                                                            isAMDHardWare = true;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                // The added text is the key path relative to Enum, for example
                                // PCI\<device>\<instance>. That is exactly the form driverClass
                                // and ClosingAndSave expect.
                                if (valueName.Items.Count > 0)
                                {
                                    if (isAMDHardWare && DriverValueName.ToLower().Contains("{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                    {
                                        GPUList.Items.Add(key1.OpenSubKey(sub2).ToString().Replace("HKEY_LOCAL_MACHINE\\SYSTEM\\ControlSet001\\Enum\\", string.Empty));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // The placeholder keeps the combo box non-empty. Disabling the three controls stops
            // edits when there is no device.
            if (GPUList.Items.Count <= 0)
            {
                GPUList.Items.Add("Supported AMD graphics hardware not detected");
                GPUList.SelectedItem = "Supported AMD graphics hardware not detected";

                GPUList.Enabled = GUIDTb.Enabled = RadeonVersionTb.Enabled = false;
            }
            else
            {
                try
                {
                    GPUList.SelectedItem = save;
                }
                catch
                {
                }
            }

            // With real devices present, the first device is selected when the previous choice no
            // longer matched, and the controls are enabled again after an earlier empty scan.
            if (!GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                if (GPUList.SelectedIndex < 0)
                {
                    GPUList.SelectedIndex = 0;
                }

                GPUList.Enabled = GUIDTb.Enabled = RadeonVersionTb.Enabled = true;
            }
        }

        // [Reload] 버튼 동작
        private void ReloadBtn_Click(object sender, EventArgs e)
        {
            // The group is disabled during the registry scan so that its controls cannot be used
            // while the list is being rebuilt.
            RDLPGp.Enabled = false;

            GetGPUEnumService();
            GPUList_SelectedIndexChanged(null, null);

            RDLPGp.Enabled = true;
        }

        // H/W 선택
        private void GPUList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DriverFinder runs first, so GUIDTb and the version box match the new selection
            // before KernelInfo is built.
            DriverFinder();

            try
            {
                // Produces text such as "Device Desc (31.0.1)", with the description followed by
                // the bracketed DriverVersion. A null SelectedItem throws and leaves KernelInfo as
                // it was.
                KernelInfo.Text = GetGPUDeviceProductName(driverClass(GPUList.SelectedItem.ToString())) + GetGPUDeviceInfPath(driverClass(GPUList.SelectedItem.ToString()), true);
            }
            catch
            {
            }
        }

        // [종료] 선택한 GPU 저장
        public void ClosingAndSave()
        {
            // An empty string is saved when nothing is selected, and on the next start that
            // matches no list item.
            var getGPUCount = string.Empty;

            if (GPUList.Items.Count > 0 && GPUList.SelectedIndex >= 0)
            {
                try
                {
                    getGPUCount = GPUList.SelectedItem.ToString();
                }
                catch
                {
                }
            }

            try
            {
                // CreateSubKey opens the key or creates it, and needs write access to HKLM. Any
                // failure is swallowed, and the previous saved value then stays in place.
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex").SetValue("GPUDeviceIDIndex", getGPUCount, RegistryValueKind.String);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads back what ClosingAndSave wrote. It returns an empty string when the key or value
        /// is missing or cannot be read.
        /// </summary>
        public string SetGPUDeviceIDIndex()
        {
            try
            {
                var getData = string.Empty;
                var tmpkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");

                if (tmpkey == null)
                {
                    return string.Empty;
                }

                try
                {
                    getData = Convert.ToString(tmpkey.GetValue("GPUDeviceIDIndex"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }

                return getData;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the DriverDesc of the Class subkey, or an empty string when the key or value is
        /// missing.
        /// </summary>
        public string GetGPUDeviceProductName(string Key)
        {
            var getData = string.Empty;

            try
            {
                var tmpkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);

                if (tmpkey != null)
                {
                    try
                    {
                        getData = Convert.ToString(tmpkey.GetValue("DriverDesc"));
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return getData;
        }

        /// <summary>
        /// With isCheckVer false it returns the raw InfPath. With true it returns DriverVersion
        /// wrapped for display. For example, "31.0.1" becomes " (31.0.1)", and the leading space
        /// lets it follow the description directly. A missing version stays empty, with no
        /// brackets.
        /// </summary>
        public string GetGPUDeviceInfPath(string Key, bool isCheckVer)
        {
            var getData = string.Empty;

            try
            {
                var tmpkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);

                if (tmpkey != null)
                {
                    if (!isCheckVer)
                    {
                        try
                        {
                            getData = Convert.ToString(tmpkey.GetValue("InfPath"));
                        }
                        catch
                        {
                            getData = string.Empty;
                        }

                        return getData;
                    }
                    try
                    {
                        getData = Convert.ToString(tmpkey.GetValue("DriverVersion"));
                    }
                    catch
                    {
                    }

                    if (getData != string.Empty)
                    {
                        // Wrapping happens only for a non-empty value, so a device without a
                        // version adds nothing after its description.
                        getData = " (" + getData + ")"; 
                    }

                    return getData;
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// regIDCount is the full key name from GUIDTb. Upper-casing runs before the Replace, so
        /// the upper-case prefix is still found, and registry paths ignore case. The key is opened
        /// for writing, so without write access the open throws and the result is false. This ties
        /// the change button to write permission.
        /// </summary>
        public bool GetMatchID(string regIDCount)
        {
            var getStr = string.Empty;
            var MatchValue = @"MatchingDeviceId";
            var isError = false;

            try
            {
                getStr = Registry.LocalMachine.OpenSubKey(regIDCount.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true).GetValue(MatchValue).ToString();
            }
            catch
            {
                isError = true;
            }

            // One retry of the same read; if it also fails, getStr stays empty.
            if (isError)
            {
                try
                {
                    getStr = Registry.LocalMachine.OpenSubKey(regIDCount.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true).GetValue(MatchValue).ToString();
                }
                catch
                {
                }

                isError = false;
            }

            if (getStr != string.Empty)
            {
                // MatchingDeviceId must contain PCI\VEN_1002 (in any case) for the device to be
                // changeable.
                if (getStr.ToUpper().Contains(@"PCI\VEN_1002"))
                {
                    return true;
                }

                return false;
            }

            return false;
        }

        // #. ["라데온 버전" 변경에 따른 동작]
        private void RadeonVersionTb_TextChanged(object sender, EventArgs e)
        {
            // An empty version box always disables the button; otherwise the Class key and its
            // MatchingDeviceId decide.
            if (RadeonVersionTb.Text == string.Empty)
            {
                RADVerBtn.Enabled = false;
                return;
            }

            RadeonVersionTb_CheckedChanged();
        }

        /// <summary>
        /// Runs the same checks as RADVerBtn_Click before the change, so the button is enabled only
        /// when the click can go on to ChangeRadeonVer.
        /// </summary>
        private void RadeonVersionTb_CheckedChanged()
        {
            if (GUIDTb.Text != string.Empty && RadeonVersionTb.Text != string.Empty)
            {
                if (GetMatchID(GUIDTb.Text))
                {
                    RADVerBtn.Enabled = true;
                    return;
                }
            }

            RADVerBtn.Enabled = false;
        }

        private void RADVerBtn_Click(object sender, EventArgs e)
        {
            // Each Replace below assigns Text and so raises TextChanged, which re-runs the enable
            // check. For example, "23.1/1*" ends as "23.11". If everything is removed, the box
            // becomes empty, and the checks below and in TextChanged stop the change.
            if (RadeonVersionTb.Text.Contains("\\") || RadeonVersionTb.Text.Contains("/") || RadeonVersionTb.Text.Contains(":") || RadeonVersionTb.Text.Contains(";") || RadeonVersionTb.Text.Contains("*") || RadeonVersionTb.Text.Contains("?") || RadeonVersionTb.Text.Contains("\"") || RadeonVersionTb.Text.Contains("<") || RadeonVersionTb.Text.Contains(">") || RadeonVersionTb.Text.Contains("|") || RadeonVersionTb.Text.Contains("＼") || RadeonVersionTb.Text.Contains("／") || RadeonVersionTb.Text.Contains("：") || RadeonVersionTb.Text.Contains("；") || RadeonVersionTb.Text.Contains("＊") || RadeonVersionTb.Text.Contains("？") || RadeonVersionTb.Text.Contains("＂") || RadeonVersionTb.Text.Contains("＜") || RadeonVersionTb.Text.Contains("＞") || RadeonVersionTb.Text.Contains("｜") || RadeonVersionTb.Text.Contains("'") || RadeonVersionTb.Text.Contains("’"))
            {
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace(@"\", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("/", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace(":", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace(";", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("*", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("?", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("\"", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("<", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace(">", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("|", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("＼", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("／", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("：", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("；", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("＊", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("？", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("＂", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("＜", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("＞", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("｜",string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("'", string.Empty);
                }
                catch
                {
                }
                try
                {
                    RadeonVersionTb.Text = RadeonVersionTb.Text.Replace("’", string.Empty);
                }
                catch
                {
                }
            }

            // Re-checked after stripping because the text or the device's key may have changed
            // since the button was enabled.
            if (GUIDTb.Text != string.Empty && RadeonVersionTb.Text != string.Empty)
            {
                if (GetMatchID(GUIDTb.Text))
                {
                    ChangeRadeonVer(RadeonVersionTb.Text, GUIDTb.Text);
                    // Shown once ChangeRadeonVer returns, whether or not the command it ran
                    // succeeded.
                    MessageBox.Show("AMD Radeon Version Configuration is done.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// True when FireproSoftwareVersion exists and is non-empty. It uses the same writable open
        /// and single retry as GetMatchID, so missing write access also gives false.
        /// </summary>
        public bool GetFireproSoftwareVersion(string regIDCount)
        {
            var getStr = string.Empty;
            var MatchValue = @"FireproSoftwareVersion";
            var isError = false;

            try
            {
                getStr = Registry.LocalMachine.OpenSubKey(regIDCount.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true).GetValue(MatchValue).ToString();
            }
            catch
            {
                isError = true;
            }

            if (isError)
            {
                try
                {
                    getStr = Registry.LocalMachine.OpenSubKey(regIDCount.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true).GetValue(MatchValue).ToString();
                }
                catch
                {
                }
                isError = false;
            }

            if (getStr != string.Empty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The RadeonSoftwareVersion counterpart of GetFireproSoftwareVersion. ChangeRadeonVer uses
        /// it to decide whether the modVer template runs.
        /// </summary>
        public bool GetRadeonSoftwareVersion(string regIDCount)
        {
            var getStr = string.Empty;
            var MatchValue = @"RadeonSoftwareVersion";
            var isError = false;

            try
            {
                getStr = Registry.LocalMachine.OpenSubKey(regIDCount.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true).GetValue(MatchValue).ToString();
            }
            catch
            {
                isError = true;
            }

            if (isError)
            {
                try
                {
                    getStr = Registry.LocalMachine.OpenSubKey(regIDCount.ToUpper().Replace("HKEY_LOCAL_MACHINE\\", string.Empty), true).GetValue(MatchValue).ToString();
                }
                catch
                {
                }
                isError = false;
            }

            if (getStr != string.Empty)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// HKey is the full Class key name from GUIDTb, and VerText is the already stripped version
        /// text.
        /// </summary>
        public void ChangeRadeonVer(string VerText, string HKey)
        {
            if (VerText != null)
            {
                // Removes characters that cmd.exe treats as special, because VerText is placed
                // inside a command line. These are removed in addition to those RADVerBtn_Click
                // strips.
                foreach (var unsafeChar in new[] { "&", "^", "%", "!", "\"", "|", "<", ">" })
                {
                    VerText = VerText.Replace(unsafeChar, string.Empty);
                }
            }

            // The placeholders RADVerNumber and xCountx in each resource template are replaced
            // with the version and the key name. A null VerText removes the version placeholder,
            // since String.Replace with a null new value deletes the match.
            var SubGet = Properties.Resources.modVer.Replace("RADVerNumber", VerText);
            SubGet = SubGet.Replace("xCountx", HKey);

            var FireSubGet = Properties.Resources.FireMod.Replace("RADVerNumber", VerText);
            FireSubGet = FireSubGet.Replace("xCountx", HKey);

            // Checked again here, so a call from elsewhere still needs a matching, writable device
            // key.
            if (GetMatchID(HKey))
            {
                // Each template runs only if its value already exists. A key holding both values
                // gets both commands, in this order.
                if (GetRadeonSoftwareVersion(HKey))
                {
                    try
                    {
                        // Runs the filled template through cmd /c with no window, and waits until
                        // it finishes. Output is redirected but never read, the exit code is not
                        // checked, and start failures are swallowed.
                        Process process = new Process
                        {
                            StartInfo =
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    RedirectStandardOutput = true,
                                    RedirectStandardError = true,
                                    FileName = @"C:\Windows\System32\cmd.exe",
                                    Arguments = @"/c  """ + SubGet+ @""""
                                }
                        };
                        process.Start();
                        process.WaitForExit();
                        process.Close();
                    }
                    catch
                    {
                    }
                }

                if (GetFireproSoftwareVersion(HKey))
                {
                    try
                    {
                        Process process = new Process
                        {
                            StartInfo =
                                {
                                    UseShellExecute = false,
                                    CreateNoWindow = true,
                                    RedirectStandardOutput = true,
                                    RedirectStandardError = true,
                                    FileName = @"C:\Windows\System32\cmd.exe",
                                    Arguments = @"/c  """ + FireSubGet + @""""
                                }
                        };
                        process.Start();
                        process.WaitForExit();
                        process.Close();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the component container, which holds the WaitDriver timer, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog. Besides layout, it wires Click on three buttons,
        /// SelectedIndexChanged on GPUList and TextChanged on RadeonVersionTb, and gives WaitDriver
        /// only a 500 ms interval, with no Tick handler and no start.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(RadeonDRLP));
            ReloadBtn = new Button();
            driverPatchList = new TextBox();
            driverPathStr = new Label();
            guidLb = new Label();
            GUIDTb = new TextBox();
            gpuIDLb = new Label();
            GPUList = new ComboBox();
            RDLPGp = new GroupBox();
            RADVerBtn = new Button();
            RadeonVersionTb = new TextBox();
            RADVerStr = new Label();
            CloseBtn = new Button();
            WaitDriver = new System.Windows.Forms.Timer(components);
            KernelInfo = new TextBox();
            RDLPGp.SuspendLayout();
            SuspendLayout();
            //
            // ReloadBtn
            //
            ReloadBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            ReloadBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            ReloadBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            ReloadBtn.FlatStyle = FlatStyle.Flat;
            ReloadBtn.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ReloadBtn.Location = new Point(352, 20);
            ReloadBtn.Margin = new Padding(3, 4, 3, 4);
            ReloadBtn.Name = "ReloadBtn";
            ReloadBtn.Size = new Size(72, 23);
            ReloadBtn.TabIndex = 2;
            ReloadBtn.Text = "Refresh";
            ReloadBtn.UseVisualStyleBackColor = true;
            ReloadBtn.Click += ReloadBtn_Click;
            //
            // driverPatchList
            //
            driverPatchList.BorderStyle = BorderStyle.FixedSingle;
            driverPatchList.Location = new Point(136, 84);
            driverPatchList.Name = "driverPatchList";
            driverPatchList.ReadOnly = true;
            driverPatchList.Size = new Size(288, 23);
            driverPatchList.TabIndex = 4;
            driverPatchList.TabStop = false;
            //
            // driverPathStr
            //
            driverPathStr.FlatStyle = FlatStyle.Flat;
            driverPathStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            driverPathStr.Location = new Point(6, 84);
            driverPathStr.Name = "driverPathStr";
            driverPathStr.Size = new Size(124, 20);
            driverPathStr.TabIndex = 0;
            driverPathStr.Text = "Radeon Driver Path";
            driverPathStr.TextAlign = ContentAlignment.MiddleLeft;
            //
            // guidLb
            //
            guidLb.FlatStyle = FlatStyle.Flat;
            guidLb.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            guidLb.Location = new Point(6, 52);
            guidLb.Name = "guidLb";
            guidLb.Size = new Size(124, 20);
            guidLb.TabIndex = 0;
            guidLb.Text = "GPU GUID Path";
            guidLb.TextAlign = ContentAlignment.MiddleLeft;
            //
            // GUIDTb
            //
            GUIDTb.BorderStyle = BorderStyle.FixedSingle;
            GUIDTb.Location = new Point(136, 52);
            GUIDTb.Name = "GUIDTb";
            GUIDTb.ReadOnly = true;
            GUIDTb.Size = new Size(288, 23);
            GUIDTb.TabIndex = 3;
            GUIDTb.TabStop = false;
            //
            // gpuIDLb
            //
            gpuIDLb.FlatStyle = FlatStyle.Flat;
            gpuIDLb.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gpuIDLb.Location = new Point(6, 20);
            gpuIDLb.Name = "gpuIDLb";
            gpuIDLb.Size = new Size(124, 20);
            gpuIDLb.TabIndex = 0;
            gpuIDLb.Text = "GPU Device ID";
            gpuIDLb.TextAlign = ContentAlignment.MiddleLeft;
            //
            // GPUList
            //
            GPUList.BackColor = SystemColors.Menu;
            GPUList.DropDownStyle = ComboBoxStyle.DropDownList;
            GPUList.FlatStyle = FlatStyle.Popup;
            GPUList.FormattingEnabled = true;
            GPUList.Location = new Point(136, 20);
            GPUList.Name = "GPUList";
            GPUList.Size = new Size(210, 23);
            GPUList.TabIndex = 1;
            GPUList.SelectedIndexChanged += GPUList_SelectedIndexChanged;
            //
            // RDLPGp
            //
            RDLPGp.Controls.Add(RADVerBtn);
            RDLPGp.Controls.Add(RadeonVersionTb);
            RDLPGp.Controls.Add(RADVerStr);
            RDLPGp.Controls.Add(gpuIDLb);
            RDLPGp.Controls.Add(ReloadBtn);
            RDLPGp.Controls.Add(GPUList);
            RDLPGp.Controls.Add(driverPatchList);
            RDLPGp.Controls.Add(GUIDTb);
            RDLPGp.Controls.Add(driverPathStr);
            RDLPGp.Controls.Add(guidLb);
            RDLPGp.Location = new Point(6, 6);
            RDLPGp.Name = "RDLPGp";
            RDLPGp.Size = new Size(435, 150);
            RDLPGp.TabIndex = 0;
            RDLPGp.TabStop = false;
            RDLPGp.Text = "Radeon Driver";
            //
            // RADVerBtn
            //
            RADVerBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            RADVerBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            RADVerBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            RADVerBtn.FlatStyle = FlatStyle.Flat;
            RADVerBtn.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RADVerBtn.Location = new Point(352, 116);
            RADVerBtn.Margin = new Padding(3, 4, 3, 4);
            RADVerBtn.Name = "RADVerBtn";
            RADVerBtn.Size = new Size(72, 23);
            RADVerBtn.TabIndex = 6;
            RADVerBtn.Text = "Change";
            RADVerBtn.UseVisualStyleBackColor = true;
            RADVerBtn.Click += RADVerBtn_Click;
            //
            // RadeonVersionTb
            //
            RadeonVersionTb.BorderStyle = BorderStyle.FixedSingle;
            RadeonVersionTb.ImeMode = ImeMode.Disable;
            RadeonVersionTb.Location = new Point(136, 116);
            RadeonVersionTb.Name = "RadeonVersionTb";
            RadeonVersionTb.Size = new Size(210, 23);
            RadeonVersionTb.TabIndex = 5;
            RadeonVersionTb.TabStop = false;
            RadeonVersionTb.TextAlign = HorizontalAlignment.Center;
            RadeonVersionTb.TextChanged += RadeonVersionTb_TextChanged;
            //
            // RADVerStr
            //
            RADVerStr.FlatStyle = FlatStyle.Flat;
            RADVerStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            RADVerStr.Location = new Point(6, 116);
            RADVerStr.Name = "RADVerStr";
            RADVerStr.Size = new Size(105, 20);
            RADVerStr.TabIndex = 0;
            RADVerStr.Text = "Radeon Version";
            RADVerStr.TextAlign = ContentAlignment.MiddleLeft;
            //
            // CloseBtn
            //
            CloseBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            CloseBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            CloseBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            CloseBtn.FlatStyle = FlatStyle.Flat;
            CloseBtn.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CloseBtn.Location = new Point(369, 163);
            CloseBtn.Margin = new Padding(3, 4, 3, 4);
            CloseBtn.Name = "CloseBtn";
            CloseBtn.Size = new Size(72, 23);
            CloseBtn.TabIndex = 7;
            CloseBtn.Text = "Close";
            CloseBtn.UseVisualStyleBackColor = true;
            CloseBtn.Click += CloseBtn_Click;
            //
            // WaitDriver
            //
            WaitDriver.Interval = 500;
            //
            // KernelInfo
            //
            KernelInfo.BorderStyle = BorderStyle.FixedSingle;
            KernelInfo.Location = new Point(6, 163);
            KernelInfo.Name = "KernelInfo";
            KernelInfo.ReadOnly = true;
            KernelInfo.Size = new Size(357, 23);
            KernelInfo.TabIndex = 0;
            KernelInfo.TabStop = false;
            KernelInfo.TextAlign = HorizontalAlignment.Center;
            //
            // RadeonDRLP
            //
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(449, 193);
            Controls.Add(KernelInfo);
            Controls.Add(CloseBtn);
            Controls.Add(RDLPGp);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MaximumSize = new Size(465, 232);
            MinimizeBox = false;
            MinimumSize = new Size(465, 232);
            Name = "RadeonDRLP";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AMD Radeon Software Version Modifier";
            RDLPGp.ResumeLayout(false);
            RDLPGp.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
