/*
 * Finds GPU driver installer files and graphics adapters on the machine, and saves the form's GPU
 * and feature choices under HKLM\SOFTWARE\CalveNex. SearchDrivers scans up to two package folders.
 * It sorts each .exe into vendor categories by its version-info ProductName or, failing that, by
 * filename keywords, and shows only the categories that received files. GetGPUEnumService walks
 * SYSTEM\ControlSet001\Enum\PCI for devices whose key path holds VEN_1002 or VEN_10DE and whose
 * Driver value points into one setup class. It fills GPUList and GPUListPost side by side and
 * counts adapters in GetNV and GetAMD. LoadGPUID does nothing while GPUList is empty, so it has
 * effect only after the lists are filled. The remaining readers turn numeric registry settings
 * into booleans, most defaulting to true when the key or value is missing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class CalveNex : Form
    {

        /// <summary>
        /// Rebuilds ZipFilesList from scratch. Files are first sorted into a detached TreeView with
        /// fixed category roots, and only categories that received children are copied across, so
        /// empty categories never appear. Each file is tested twice, once by the AMD pass and once
        /// by the NVIDIA pass. A file can therefore appear under more than one category: for
        /// example, an AMD Software installer whose name contains "studio" lands under Adrenalin
        /// and again under Uncategorized.
        /// </summary>
        public void SearchDrivers()
        {

            ZipFilesList.Nodes.Clear();

            // Scratch tree that is never shown; it collects children per category before deciding
            // which categories go into the visible list.
            TreeView DriverFilterTree = new TreeView();

            // When the primary folder is missing, the path falls back to AMDPackPath, which is
            // created and stored as NvDriverPack. Both steps ignore failure, for example when
            // there are no rights to HKLM. If the folder still does not exist afterwards, the
            // primary scan below is skipped.
            if (!Directory.Exists(DriverPackagePath.Text))
            {
                DriverPackagePath.Text = AMDPackPath;
                try
                {
                    Directory.CreateDirectory(DriverPackagePath.Text);
                }
                catch
                {
                }

                try
                {
                    // CreateSubKey opens the key when it already exists, so this overwrites any
                    // earlier NvDriverPack value.
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex")
                 .SetValue("NvDriverPack", DriverPackagePath.Text, RegistryValueKind.String);
                }
                catch
                {
                }

            }

            // No Category

            TreeNode node1 = DriverFilterTree.Nodes.Add("[AMD]* AMD Software: Adrenalin Edition Installation Package (*.exe)");
            // The order of the Nodes.Add calls, not the variable numbering, fixes the display
            // order: Adrenalin, PRO, Cloud, Undefined, NVIDIA, then Uncategorized.
            TreeNode node2 = DriverFilterTree.Nodes.Add("[AMD]* AMD Software: PRO Edition Installation Package (*.exe)");
            TreeNode node6 = DriverFilterTree.Nodes.Add("[AMD]* AMD Software: Cloud Edition Installation Package (*.exe)");
            TreeNode node7 = DriverFilterTree.Nodes.Add("[AMD]* AMD Software: Undefined Edition Installation Package (*.exe)");
            TreeNode node3 = DriverFilterTree.Nodes.Add("[NVIDIA]* NVIDIA GeForce Game Ready / Studio Driver Installation Package (*.exe)");
            // node4 gathers files that were identified only by filename keywords, in either pass
            // and from either folder.
            TreeNode node4 = DriverFilterTree.Nodes.Add("[All]* Uncategorized Driver Installation Package (*.exe)");

            // Children from the primary folder get the [P1]* prefix and those from the secondary
            // folder get [P2]*, so each entry's text records which folder it came from.
            if (Directory.Exists(DriverPackagePath.Text))
            {
                //Primary
                string UDynPa = "[P1]*";

                //AMD-Check
                try
                {
                    // Only the top level of the folder is searched. One try wraps the whole loop,
                    // so an exception on any file abandons the rest of this pass, while the NVIDIA
                    // pass below still runs over the full list.
                    string[] files = Directory.GetFiles(@DriverPackagePath.Text, "*.exe");
                    for (int i = 0; i < files.Length; i++)
                    {
                        string AnOutput = Path.GetFileName(@files[i]);

                        // Driver-Pack [CHECK]
                        string nvVersion = GetAMDDriverPackage(@files[i].ToString());
                        // GetAMDDriverPackage returns the ProductName only when it contains "amd
                        // software", otherwise an empty string. The edition tests run in order and
                        // the first match wins: a ProductName of "AMD Software: Adrenalin Edition"
                        // goes to node1 and skips the remaining tests.
                        if (nvVersion.ToLower().Contains("adrenalin edition"))
                        {
                            node1.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        if (nvVersion.ToLower().Contains("pro edition"))
                        {
                            node2.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        if (nvVersion.ToLower().Contains("cloud edition"))
                        {
                            node6.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        // Any other non-empty result is an AMD Software package of an unrecognised
                        // edition, so it goes under the Undefined category.
                        if (nvVersion != string.Empty)
                        {
                            node7.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }
                        // Reached only when version info did not identify AMD Software. The bare
                        // "amd" keyword already covers "amd-software", so in effect any name
                        // containing "amd", "pro-edition", "adrenalin" or "radeon" is filed as
                        // uncategorized.
                        if (AnOutput.ToLower().Contains("pro-edition") || AnOutput.ToLower().Contains("amd-software") || AnOutput.ToLower().Contains("adrenalin") || AnOutput.ToLower().Contains("radeon") || AnOutput.ToLower().Contains("amd"))
                        {
                            node4.Nodes.Add(UDynPa + AnOutput);
                        }

                    }

                }
                catch
                {
                }

                try
                {
                    // The second pass lists the same folder again. Files already placed by the AMD
                    // pass are still tested here.
                    string[] files = Directory.GetFiles(@DriverPackagePath.Text, "*.exe");
                    for (int i = 0; i < files.Length; i++)
                    {
                        string AnOutput = Path.GetFileName(@files[i]);

                        // Driver-Pack [CHECK]
                        if (GetNVIDIADriverPackage(@files[i].ToString()))
                        {
                            // A ProductName containing "nvidia package" puts the file in the
                            // NVIDIA category and skips the keyword test.
                            node3.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        // Fallback keyword test on the lowercased filename. Several keywords
                        // overlap ("desktop" covers "-desktop-", "notebook" covers "-notebook-"),
                        // so a name such as "driver-desktop-win11.exe" matches on whichever
                        // keyword is checked first.
                        if (AnOutput.ToLower().Contains("nvidia") || AnOutput.ToLower().Contains("-desktop-") || AnOutput.ToLower().Contains("-nsd-") || AnOutput.ToLower().Contains("-notebook-") || AnOutput.ToLower().Contains("geforce") || AnOutput.ToLower().Contains("quadro") || AnOutput.ToLower().Contains("desktop") || AnOutput.ToLower().Contains("notebook") || AnOutput.ToLower().Contains("tesla") || AnOutput.ToLower().Contains("studio") || AnOutput.ToLower().Contains("gameready") || AnOutput.ToLower().Contains("game-ready") || AnOutput.ToLower().Contains("game_ready") || AnOutput.ToLower().Contains("international") || AnOutput.ToLower().Contains("data-center") || AnOutput.ToLower().Contains("data_center") || AnOutput.ToLower().Contains("datacenter") || AnOutput.ToLower().Contains("kepler") || AnOutput.ToLower().Contains("vsphere") || AnOutput.ToLower().Contains("titan"))
                        {
                            node4.Nodes.Add(UDynPa + AnOutput);
                        }
                    }
                }
                catch
                {
                }
            }

            // The secondary folder is derived only when the primary exists and the secondary does
            // not: its path is the primary path with "2" appended, so C:\Packs becomes C:\Packs2,
            // and it is stored as NvDriverPack2. Otherwise the secondary path is left as entered.
            if (!Directory.Exists(DriverPackagePath2.Text) && Directory.Exists(DriverPackagePath.Text))
            {
                DriverPackagePath2.Text = DriverPackagePath.Text + "2";
                try
                {
                    Directory.CreateDirectory(DriverPackagePath2.Text);
                }
                catch
                {
                }

                try
                {
                    Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex")
                 .SetValue("NvDriverPack2", DriverPackagePath2.Text, RegistryValueKind.String);
                }
                catch
                {
                }
            }

            // Mirrors the primary scan with the [P2]* prefix. Both folders feed the same category
            // nodes, so within a category the primary entries come first, followed by the
            // secondary ones.
            if (Directory.Exists(DriverPackagePath2.Text))
            {
                //Secondary
                string UDynPa = "[P2]*";

                //AMD-Check
                try
                {
                    string[] files = Directory.GetFiles(@DriverPackagePath2.Text, "*.exe");
                    for (int i = 0; i < files.Length; i++)
                    {
                        string AnOutput = Path.GetFileName(@files[i]);
                        string nvVersion = GetAMDDriverPackage(@files[i].ToString());
                        // Same edition order as the primary pass: Adrenalin, PRO, Cloud, other AMD
                        // Software, then filename keywords.
                        if (nvVersion.ToLower().Contains("adrenalin edition"))
                        {
                            node1.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        if (nvVersion.ToLower().Contains("pro edition"))
                        {
                            node2.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        if (nvVersion.ToLower().Contains("cloud edition"))
                        {
                            node6.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        if (nvVersion != string.Empty)
                        {
                            node7.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }
                        if (AnOutput.ToLower().Contains("pro-edition") || AnOutput.ToLower().Contains("amd-software") || AnOutput.ToLower().Contains("adrenalin") || AnOutput.ToLower().Contains("radeon") || AnOutput.ToLower().Contains("amd"))
                        {
                            node4.Nodes.Add(UDynPa + AnOutput);
                        }

                    }
                }
                catch
                {
                }

                try
                {
                    // NVIDIA pass for the secondary folder: version info first, then the same
                    // keyword list as the primary pass.
                    string[] files = Directory.GetFiles(@DriverPackagePath2.Text, "*.exe");
                    for (int i = 0; i < files.Length; i++)
                    {
                        string AnOutput = Path.GetFileName(@files[i]);

                        // Driver-Pack [CHECK]
                        if (GetNVIDIADriverPackage(@files[i].ToString()))
                        {
                            node3.Nodes.Add(UDynPa + AnOutput);
                            continue;
                        }

                        if (AnOutput.ToLower().Contains("nvidia") || AnOutput.ToLower().Contains("-desktop-") || AnOutput.ToLower().Contains("-nsd-") || AnOutput.ToLower().Contains("-notebook-") || AnOutput.ToLower().Contains("geforce") || AnOutput.ToLower().Contains("quadro") || AnOutput.ToLower().Contains("desktop") || AnOutput.ToLower().Contains("notebook") || AnOutput.ToLower().Contains("tesla") || AnOutput.ToLower().Contains("studio") || AnOutput.ToLower().Contains("gameready") || AnOutput.ToLower().Contains("game-ready") || AnOutput.ToLower().Contains("game_ready") || AnOutput.ToLower().Contains("international") || AnOutput.ToLower().Contains("data-center") || AnOutput.ToLower().Contains("data_center") || AnOutput.ToLower().Contains("datacenter") || AnOutput.ToLower().Contains("kepler") || AnOutput.ToLower().Contains("vsphere") || AnOutput.ToLower().Contains("titan"))
                        {
                            node4.Nodes.Add(UDynPa + AnOutput);
                        }
                    }
                }
                catch
                {
                }

            }

            // Only the text is copied. The visible nodes are new TreeNode objects built from the
            // scratch tree, so ZipFilesList shares no node objects with DriverFilterTree.
            if (DriverFilterTree.Nodes.Count > 0)
                for (int i = 0; i < DriverFilterTree.Nodes.Count; i++)
                {
                    if (DriverFilterTree.Nodes[i].Nodes.Count > 0)
                    {
                        TreeNode myNode4 = ZipFilesList.Nodes.Add(DriverFilterTree.Nodes[i].Text);
                        for (int j = 0; j < DriverFilterTree.Nodes[i].Nodes.Count; j++)
                        {
                            myNode4.Nodes.Add(DriverFilterTree.Nodes[i].Nodes[j].Text);
                        }
                    }
                }
            // When every category stayed empty, a single root with this message is shown instead.
            // Unlike a real category node, it has no children.
            if (ZipFilesList.Nodes.Count == 0)
            {
                ZipFilesList.Nodes.Add("Driver installation executable files not found");
            }
        }

        /// <summary>
        /// Reports whether the executable's version-info ProductName contains "nvidia package",
        /// ignoring case. A missing file, or any exception while reading the version info, gives
        /// false.
        /// </summary>
        public bool GetNVIDIADriverPackage(string FileNamePath)
        {

            if (File.Exists(FileNamePath))
            {
                try
                {
                    FileVersionInfo afInfo = FileVersionInfo.GetVersionInfo(FileNamePath);
                    if (afInfo.ProductName.ToLower().Contains("nvidia package"))
                    {
                        return true;
                    }
                }

                catch
                {
                }

            }

            return false;
        }

        /// <summary>
        /// Returns the full ProductName in its original case, such as "AMD Software: PRO Edition",
        /// when it contains "amd software" ignoring case. On no match, a missing file or any error
        /// it returns string.Empty, which SearchDrivers treats as "not AMD Software".
        /// </summary>
        public string GetAMDDriverPackage(string FileNamePath)
        {

            if (File.Exists(FileNamePath))
            {
                try
                {
                    FileVersionInfo afInfo = FileVersionInfo.GetVersionInfo(FileNamePath);
                    if (afInfo.ProductName.ToLower().Contains("amd software"))
                    {
                        return afInfo.ProductName;
                    }
                }

                catch
                {
                }

            }

            return string.Empty;
        }


        /// <summary>
        /// Opens RadeonDXControl only when GetAMDEnumService reports a qualifying AMD adapter;
        /// otherwise it shows a warning box.
        /// </summary>
        private void dxSW_Click(object sender, EventArgs e)
        {
            if (GetAMDEnumService())
            {
                string Lang = "English (US)";
                // The language defaults to "English (US)". If both menu items are checked, the
                // CHTToolStripMenuItem text wins because it is assigned last.
                if (englishUSToolStripMenuItem.Checked == true)
                {
                    Lang = englishUSToolStripMenuItem.Text;
                }
                if (CHTToolStripMenuItem.Checked == true)
                {
                    Lang = CHTToolStripMenuItem.Text;
                }
                RadeonDXControl myRadeonDXControl = new RadeonDXControl(Lang);
                // ShowDialog blocks this handler until the dialog closes.
                myRadeonDXControl.ShowDialog();
            }
            else
            {
                MessageBox.Show("CalveNex detected AMD Graphics hardware in your system configuration that is not supported or current system does not contain AMD Graphics hardware.", "CalveNex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Returns true once at least one PCI display device passes every test below. The device
        /// must have an AMD provider and one of the listed InfSection names, and the first entry of
        /// its D3DVendorName must yield a non-empty GetUpperDirectory result. The walk goes from
        /// Enum\PCI device keys to their instance subkeys, and from each instance's Driver value to
        /// the driver's key under Control\Class.
        /// </summary>
        bool GetAMDEnumService()
        {

            // A throwaway ComboBox used as a de-duplicating list of directories; only its item
            // count decides the return value.
            ComboBox ValidateAMDDevice = new ComboBox();

            try
            {
                // One outer try covers the whole walk. An exception outside the inner try blocks
                // ends the search with whatever was collected up to that point.
                RegistryKey rk = Registry.LocalMachine;
                //                                                                           // Write mode not required
                rk = rk.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI", false);
                string[] subkeys = rk.GetSubKeyNames();
                foreach (string Subkey in subkeys)
                {
                    rk.OpenSubKey(Subkey);
                    // RegistryKey.ToString gives the key's full name, starting with
                    // HKEY_LOCAL_MACHINE\, so the vendor test is matched against the device ID
                    // part of that path.
                    var getResult = rk.OpenSubKey(Subkey).ToString();
                    if (getResult.ToUpper().Contains("VEN_1002") || getResult.ToUpper().Contains("VEN_10DE"))
                    {
                        //https://docs.microsoft.com/en-us/windows-hardware/drivers/install/system-defined-device-setup-classes-available-to-vendors
                        RegistryKey rk2 = Registry.LocalMachine;
                        // Stripping the "HKEY_LOCAL_MACHINE\" prefix turns the full name back into
                        // a path relative to LocalMachine, so the same device key is reopened and
                        // its instance subkeys are listed.
                        rk2 = rk2.OpenSubKey(getResult.Replace(@"HKEY_LOCAL_MACHINE\", string.Empty), false);
                        string[] subkeys2 = rk2.GetSubKeyNames();
                        foreach (string Subkey2 in subkeys2)
                        {
                            RegistryKey rk3 = rk2.OpenSubKey(Subkey2);
                            string returnval2 = string.Empty;
                            try
                            {
                                // A missing Driver value makes ToString throw. returnval2 then
                                // stays empty and the test below rejects the instance.
                                returnval2 = rk3.GetValue("Driver").ToString();  // {4d36e968-e325-11ce-bfc1-08002be10318}\0049
                            }
                            catch
                            {
                            }

                            // Only instances whose Driver reference lies under this one
                            // setup-class GUID go on. The whole reference, GUID plus index, is
                            // appended to Control\Class to reach the driver's own key.
                            if (returnval2 != string.Empty && returnval2.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                            {
                                try
                                {
                                    RegistryKey rk4 = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + returnval2);
                                    // Class ->
                                    if (rk4 != null)
                                    {
                                        string VideoResolutionValue = string.Empty;
                                        try
                                        {
                                            // VideoResolutionValue receives the driver's
                                            // ProviderName. If it is absent, the variable stays
                                            // empty and the AMD provider test below fails.
                                            VideoResolutionValue = rk4.GetValue("ProviderName").ToString();  //DriverDesc, ProviderName, HardwareInformation.AdapterString, HardwareInformation.ChipType, HardwareInformation.DacType, HardwareInformation.qwMemorySize, _EnableUlps, Catalyst_4Kfilterdescription, D3D11Kfilterdescription, Display4Kfilterdescription, DalConnectionLimit, DeviceGUID, HardwareInformation.MemoryType, HardwareInformation.BiosString, HardwareInformation.qwMemoryPartNumberIndex, EnableLongTraining, EnableFastSplash, VPUMemoryAlignment, VPURecoveryTimeoutMilliseconds, UMD, Provider, InfSection
                                        }
                                        catch
                                        {
                                        }

                                        string AMDOemiNF = string.Empty;
                                        try
                                        {
                                            // InfSection is read so it can be compared against the
                                            // fixed list of names below. A missing value leaves it
                                            // empty, and an empty value matches none of them.
                                            AMDOemiNF = rk4.GetValue("InfSection").ToString();
                                        }
                                        catch
                                        {
                                        }

                                        ComboBox D3DVendorName = new ComboBox();
                                        try
                                        {
                                            // D3DVendorName is read as a multi-string. A missing
                                            // value, or a value of another type, throws inside
                                            // this try and leaves the list empty, which skips the
                                            // device.
                                            foreach (string iDriverClass in (string[])rk4.GetValue("D3DVendorName"))
                                            {
                                                D3DVendorName.Items.Add(iDriverClass.ToString());
                                            }
                                        }
                                        catch
                                        {

                                        }

                                        // AMD ONLY
                                        if (VideoResolutionValue.ToUpper().Equals("AMD") || VideoResolutionValue.ToLower().Contains("advanced micro devices"))
                                        {
                                            // The provider must equal "AMD" ignoring case or
                                            // contain "advanced micro devices". Keys admitted
                                            // earlier only through VEN_10DE therefore count only
                                            // if their provider reads as AMD.
                                            try
                                            {

                                                // InfSection must exactly equal one of the listed
                                                // names after lowercasing. A name that merely starts
                                                // with one of them does not pass.
                                                if (AMDOemiNF.ToLower().Equals("ati2mtag_navi14") || AMDOemiNF.ToLower().Equals("ati2mtag_navi10") || AMDOemiNF.ToLower().Equals("ati2mtag_navi21") || AMDOemiNF.ToLower().Equals("ati2mtag_navi22") || AMDOemiNF.ToLower().Equals("ati2mtag_navi23") || AMDOemiNF.ToLower().Equals("ati2mtag_navi24") || AMDOemiNF.ToLower().Equals("ati2mtag_rembrandt") || AMDOemiNF.ToLower().Equals("ati2mtag_raphael") || AMDOemiNF.ToLower().Equals("ati2mtag_dragonrange") || AMDOemiNF.ToLower().Equals("ati2mtag_mendocino") || AMDOemiNF.ToLower().Equals("ati2mtag_legacy") || AMDOemiNF.ToLower().Equals("ati2mtag_picasso2") || AMDOemiNF.ToLower().Equals("ati2mtag_picassoam4") || AMDOemiNF.ToLower().Equals("ati2mtag_picasso") || AMDOemiNF.ToLower().Equals("ati2mtag_ravenam4") || AMDOemiNF.ToLower().Equals("ati2mtag_raven") || AMDOemiNF.ToLower().Equals("ati2mtag_barcelo") || AMDOemiNF.ToLower().Equals("ati2mtag_renoiram4") || AMDOemiNF.ToLower().Equals("ati2mtag_renoir") || AMDOemiNF.ToLower().Equals("ati2mtag_cezanne") || AMDOemiNF.ToLower().Equals("ati2mtag_vega20") || AMDOemiNF.ToLower().Equals("ati2mtag_polaris10") || AMDOemiNF.ToLower().Equals("ati2mtag_polaris11") || AMDOemiNF.ToLower().Equals("ati2mtag_polaris12") || AMDOemiNF.ToLower().Equals("ati2mtag_r7500"))
                                                {
                                                    if (D3DVendorName.Items.Count > 0)
                                                    {
                                                        // Only the first D3DVendorName entry is used; it is
                                                        // passed to GetUpperDirectory with 1. An empty
                                                        // result means the device adds nothing.
                                                        string ReturnDir = GetUpperDirectory(D3DVendorName.Items[0].ToString(), 1);
                                                        // Duplicates are skipped, so two adapters that give
                                                        // the same directory add one item. One item is
                                                        // enough for a true result.
                                                        if (ReturnDir != string.Empty && !ValidateAMDDevice.Items.Contains(ReturnDir))
                                                        {
                                                            ValidateAMDDevice.Items.Add(ReturnDir);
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
                                catch
                                {
                                }
                            }
                        }

                    }
                }
            }
            catch
            {
            }

            // An exception partway through the walk still leaves any directory collected before
            // it, so the result is true if an earlier device already qualified.
            if (ValidateAMDDevice.Items.Count > 0)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Reads the saved GPUListSelected text. A missing key or any error gives string.Empty, and
        /// Convert.ToString also turns a missing (null) value into an empty string.
        /// </summary>
        public string GetGPUListSelected()
        {
            string key = string.Empty;

            try
            {

                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return string.Empty;
                }

                try
                {
                    key = Convert.ToString(RegistryValue.GetValue("GPUListSelected"));
                }

                catch (Exception)
                {
                    return string.Empty;
                }

                return key;

            }
            catch (Exception)
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Reads GPUListSelectedValue as an Int32. CloseSaveGPUID stores it as text, so "2" parses
        /// to 2. A missing value converts to 0, and unparsable text or any error also returns 0.
        /// </summary>
        public Int32 GetGPUListSelectedValue()
        {
            Int32 key = 0;

            try
            {

                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return 0;
                }


                try
                {
                    key = Convert.ToInt32(RegistryValue.GetValue("GPUListSelectedValue"));
                }

                catch (Exception)
                {
                    return 0;
                }

                return key;

            }
            catch (Exception)
            {
                return 0;
            }

        }


        /// <summary>
        /// Saves the GPUList selection twice, as item text and as index text, each in its own try
        /// so a failed write does not stop the other. With no selection, SelectedItem is null, so
        /// the text write throws and is skipped, while the index write stores "-1".
        /// </summary>
        public void CloseSaveGPUID()
        {

            try
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex")
                .SetValue("GPUListSelected", GPUList.SelectedItem.ToString(), RegistryValueKind.String);
            }
            catch
            {
            }

            try
            {
                Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex")
                .SetValue("GPUListSelectedValue", GPUList.SelectedIndex.ToString(), RegistryValueKind.String);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Restores the selection saved by CloseSaveGPUID. Matching item text is preferred, the
        /// saved index is the fallback and index 0 is the last resort; GPUListPost is then moved to
        /// the same index. For example, if the saved text is gone but the saved index is 1 and two
        /// items exist, item 1 is selected.
        /// </summary>
        public void LoadGPUID()
        {
            if (GPUList.Items.Count > 0)
            {
                string ReadRegListSelected = GetGPUListSelected();
                Int32 ReadRegListSelectedValue = GetGPUListSelectedValue();

                // Matching by text first keeps the same device selected even when the list order
                // changed since the last save.
                if (GPUList.Items.Contains(ReadRegListSelected))
                {
                    try
                    {
                        GPUList.SelectedItem = ReadRegListSelected;
                    }
                    catch
                    {
                    }

                }
                else
                {
                    // Only the upper bound is checked. A saved -1 clears the selection and lower
                    // values throw and are ignored; in both cases the next step picks index 0.
                    if (ReadRegListSelectedValue < GPUList.Items.Count)
                    {
                        try
                        {
                            GPUList.SelectedIndex = ReadRegListSelectedValue;
                        }
                        catch
                        {
                        }
                    }
                }

                if (GPUList.SelectedIndex < 0)
                {
                    try
                    {
                        GPUList.SelectedIndex = 0;
                    }
                    catch
                    {
                    }
                }

                // GetGPUEnumService adds to both lists in the same step, so equal indices refer to
                // the same device. This assignment sits outside any try and needs GPUListPost to
                // hold at least as many items as GPUList's selected index.
                if (GPUListPost.Items.Count > 0 && GPUList.SelectedIndex > -1)
                {
                    GPUListPost.SelectedIndex = GPUList.SelectedIndex;
                }

            }
        }

        /// <summary>
        /// Only reads FastModeEnabled. It returns false solely for the value 1, and true for a
        /// missing key, a missing or non-numeric value, 0, 2 or any other number. The checkbox
        /// handler writes 2 when checked and 1 when unchecked, so checked reads back as true and
        /// unchecked as false.
        /// </summary>
        public bool SetFastModeEnabled()
        {
            string GetResult = string.Empty;
            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("FastModeEnabled"));
                }

                catch (Exception)
                {
                    return true;
                }

                // -1 is the "not parsed" marker. Convert.ToInt32 throws on an empty string, which
                // leaves -1, so a missing value follows the default; a stored -1 reads the same
                // way.
                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return true;
                    }
                    else
                    {
                        if (GetResultValue == 1)
                        {
                            return false;
                        }

                    }
                }

                return true;

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Saves the checkbox state only while RunAutoBypass is true, as DWORD 2 for checked and
        /// DWORD 1 for unchecked. When RunAutoBypass is false, the change is not stored and the
        /// registry keeps its previous value.
        /// </summary>
        private void FastModeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (FastModeEnabled.Checked)
            {
                if (RunAutoBypass)
                {
                    try
                    {
                        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex")
                       .SetValue("FastModeEnabled", 2, RegistryValueKind.DWord);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                if (RunAutoBypass)
                {
                    try
                    {
                        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalveNex")
                       .SetValue("FastModeEnabled", 1, RegistryValueKind.DWord);
                    }
                    catch
                    {
                    }
                }
            }

        }


        /// <summary>
        /// Returns the Driver value of SYSTEM\ControlSet001\Enum\&lt;Key&gt;, where Key is a path
        /// relative to Enum, the same form GetGPUEnumService stores in GPUList. It returns
        /// string.Empty when the key is missing, the value is absent or reading fails. The finally
        /// block closes the key whether the read succeeds or throws.
        /// </summary>
        public string driverClass(string Key)
        {


            string GetResult = string.Empty;

            try
            {

                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + Key);
                if (RegistryValue == null)
                {
                    return string.Empty;
                }


                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("Driver"));
                }

                catch (Exception)
                {
                    return string.Empty;
                }

                finally
                {
                    RegistryValue.Close();
                    RegistryValue.Dispose();
                }

                return GetResult;

            }
            catch (Exception)
            {
                return string.Empty;
            }

        }


        /// <summary>
        /// Reports whether the DenyDeviceIDsEnabled policy value holds a non-zero number. A missing
        /// Restrictions key, a missing or non-numeric value, 0, -1 or any error gives false, while
        /// 1 gives true. GetGPUEnumService uses the result as LockedGPU's checked state.
        /// </summary>
        public bool denyState()
        {


            string GetResult = string.Empty;

            try
            {

                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions");
                if (RegistryValue == null)
                {
                    return false;
                }


                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("DenyDeviceIDsEnabled"));
                }

                catch (Exception)
                {
                    return false;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return false;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Rebuilds the adapter lists from the registry and keeps the previous GPUListPost text so
        /// it can be reselected afterwards. GPUList receives each qualifying instance's
        /// Enum-relative path and GPUListPost its DriverDesc at the same position. AMDOemPar and
        /// NVIDIAOemPar receive driver InfPath values, and GetNV and GetAMD are reset and
        /// recounted.
        /// </summary>
        private void GetGPUEnumService()
        {

            // oem counts the devices whose InfPath contains "oem" and is never reset inside the
            // loop. Once any earlier device had such an INF, every later listed device also adds
            // to GetAMD or GetNV according to its vendor ID.
            int oem = 0;
            string Temp = string.Empty;
            try
            {
                // Captured before the lists are cleared. With no selection, ToString on null
                // throws and Temp stays empty; it then matches no item, and index 0 is chosen at
                // the end.
                Temp = GPUListPost.SelectedItem.ToString();
            }
            catch { }

            GPUList.Items.Clear();
            GPUListPost.Items.Clear();
            AMDOemPar.Items.Clear();
            NVIDIAOemPar.Items.Clear();

            // Both counters are reset on every rebuild, so they reflect only the latest scan.
            GetNV = 0;
            GetAMD = 0;

            // [PCI]

            try
            {
                // Same Enum\PCI walk and vendor-ID filter as GetAMDEnumService. Any unhandled
                // error ends the walk, keeping the items added so far.
                RegistryKey rk = Registry.LocalMachine;
                //                                                                           // Write mode not required
                rk = rk.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI", false);
                string[] subkeys = rk.GetSubKeyNames();
                foreach (string Subkey in subkeys)
                {
                    rk.OpenSubKey(Subkey);
                    var getResult = rk.OpenSubKey(Subkey).ToString();
                    if (getResult.ToUpper().Contains("VEN_1002") || getResult.ToUpper().Contains("VEN_10DE"))
                    {
                        //https://docs.microsoft.com/en-us/windows-hardware/drivers/install/system-defined-device-setup-classes-available-to-vendors
                        RegistryKey rk2 = Registry.LocalMachine;
                        rk2 = rk2.OpenSubKey(getResult.Replace(@"HKEY_LOCAL_MACHINE\", string.Empty), false);
                        string[] subkeys2 = rk2.GetSubKeyNames();
                        foreach (string Subkey2 in subkeys2)
                        {
                            RegistryKey rk3 = rk2.OpenSubKey(Subkey2);
                            string returnval2 = string.Empty;
                            try
                            {
                                returnval2 = rk3.GetValue("Driver").ToString();  // {4d36e968-e325-11ce-bfc1-08002be10318}\0049
                            }
                            catch
                            {
                            }

                            bool nS = false;
                            // nS marks that this instance passed the provider or InfPath test. It
                            // is reset for each instance, so only instances that pass are listed.
                            if (returnval2 != string.Empty && returnval2.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                            {

                                // returnval2 -> Class ->
                                try
                                {
                                    RegistryKey rk4 = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + returnval2);
                                    // Class ->
                                    if (rk4 != null)
                                    {
                                        string VideoResolutionValue = string.Empty;
                                        try
                                        {
                                            VideoResolutionValue = rk4.GetValue("ProviderName").ToString();  //DriverDesc, ProviderName, HardwareInformation.AdapterString, HardwareInformation.ChipType, HardwareInformation.DacType, HardwareInformation.qwMemorySize, _EnableUlps, Catalyst_4Kfilterdescription, D3D11Kfilterdescription, Display4Kfilterdescription, DalConnectionLimit, DeviceGUID, HardwareInformation.MemoryType, HardwareInformation.BiosString, HardwareInformation.qwMemoryPartNumberIndex, EnableLongTraining, EnableFastSplash, VPUMemoryAlignment, VPURecoveryTimeoutMilliseconds, UMD, Provider, InfSection
                                        }
                                        catch
                                        {
                                        }

                                        string infPath = string.Empty;
                                        try
                                        {
                                            // InfPath names the INF file the driver came from. It
                                            // is stored in the OemPar lists and tested for "oem"
                                            // below.
                                            infPath = rk4.GetValue("InfPath").ToString();
                                        }
                                        catch
                                        {
                                        }

                                        // An instance qualifies when its provider is exactly
                                        // NVIDIA or AMD ignoring case, contains "advanced micro
                                        // devices", or its InfPath contains "oem". A provider of
                                        // another vendor with an oem INF is therefore still
                                        // listed, but it adds to neither OemPar list.
                                        if (VideoResolutionValue.ToUpper().Equals("NVIDIA") || VideoResolutionValue.ToUpper().Equals("AMD") || VideoResolutionValue.ToLower().Contains("advanced micro devices") || infPath.ToLower().Contains("oem"))
                                        {
                                            try
                                            {
                                                if (VideoResolutionValue.ToUpper().Contains("NVIDIA"))
                                                {
                                                    // Each adapter counted by provider adds its InfPath
                                                    // to the vendor's list and raises that vendor's
                                                    // counter by one.
                                                    NVIDIAOemPar.Items.Add(infPath);
                                                    GetNV++;
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                if (VideoResolutionValue.ToUpper().Contains("AMD") || VideoResolutionValue.ToLower().Contains("advanced micro devices"))
                                                {
                                                    AMDOemPar.Items.Add(infPath);
                                                    GetAMD++;
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                if (infPath.ToLower().Contains("oem"))
                                                {
                                                    // This count accumulates across every device in the
                                                    // scan and feeds the vendor-ID counting below.
                                                    oem++;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            nS = true;

                                        }

                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Listing happens outside the provider try. If an exception there came
                            // after nS was set, the instance is still listed.
                            if (nS && returnval2.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                            {
                                // strResultidentifier is the instance path relative to Enum, in
                                // the form PCI\VEN_...&DEV_...\<instance>. This is the string that
                                // goes into GPUList.
                                string strResultidentifier = rk2.OpenSubKey(Subkey2).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", string.Empty);
                                // With oem above zero, the vendor ID counts again. For example,
                                // the first AMD adapter with an AMD provider and an oem INF adds 1
                                // in the provider branch and 1 here, so GetAMD ends at 2 for one
                                // adapter.
                                if (oem > 0)
                                {
                                    if (strResultidentifier.ToUpper().Contains("VEN_1002"))
                                    {
                                        GetAMD++;
                                    }
                                    if (strResultidentifier.ToUpper().Contains("VEN_10DE"))
                                    {
                                        GetNV++;
                                    }
                                }

                                string strResultidentifier2 = string.Empty;

                                try
                                {
                                    // Reopens the driver's class key to read DriverDesc, the name
                                    // shown in GPUListPost. A missing value leaves the text empty,
                                    // and a generic label is chosen below.
                                    RegistryKey rk5 = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + returnval2);
                                    try
                                    {
                                        strResultidentifier2 = rk5.GetValue("DriverDesc").ToString();
                                    }
                                    catch
                                    {
                                    }
                                }
                                catch
                                {
                                }

                                // The fallback label follows the vendor ID in the instance path.
                                // The AMD label is assigned last, so it wins if both IDs appear.
                                if (strResultidentifier2 == string.Empty)
                                {
                                    if (strResultidentifier.ToUpper().Contains("VEN_10DE"))
                                    {
                                        strResultidentifier2 = @"NVIDIA GeForce Graphics Card";
                                    }
                                    if (strResultidentifier.ToUpper().Contains("VEN_1002"))
                                    {
                                        strResultidentifier2 = @"AMD Radeon RX Graphics Card";
                                    }
                                }
                                // Both adds happen together, so a device's index in GPUListPost
                                // equals its index in GPUList; LoadGPUID relies on this when it
                                // copies the index across.
                                GPUListPost.Items.Add(strResultidentifier2);
                                GPUList.Items.Add(strResultidentifier);

                            }
                        }


                    }
                }
            }
            catch
            {
            }

            // With no adapter found, placeholders keep both lists non-empty and the lock is
            // unchecked and disabled. The device-ID lock this tool writes (the DenyDeviceIDs
            // values and list under Restrictions) is then lifted; the machine's other
            // device-installation policies stay. If Restrictions is absent, the catch ignores it.
            if (GPUList.Items.Count <= 0)
            {

                GPUList.Items.Add("No GPU device detected");
                GPUListPost.Items.Add("No GPU device detected");
                GPUListPost.Enabled = false;
                LockedGPU.Checked = LockedGPU.Enabled = false;

                try
                {
                    // Opened writable so the deletions can run. The false arguments let each
                    // delete succeed quietly when that subkey or value is already absent.
                    RegistryKey restrictionsKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Policies\Microsoft\Windows\DeviceInstall\Restrictions", true);
                    restrictionsKey.DeleteSubKeyTree("DenyDeviceIDs", false);
                    restrictionsKey.DeleteValue("DenyDeviceIDs", false);
                    restrictionsKey.DeleteValue("DenyDeviceIDsEnabled", false);
                    restrictionsKey.DeleteValue("DenyDeviceIDsRetroactive", false);
                }
                catch
                {
                }
            }
            else
            {
                // With adapters present, the lock checkbox is enabled and shows whether
                // DenyDeviceIDsEnabled is currently non-zero.
                GPUListPost.Enabled = true;
                LockedGPU.Checked = denyState();
                LockedGPU.Enabled = true;
            }

            if (GPUListPost.Items.Count > 0)
            {
                try
                {
                    // Tries to reselect the description chosen before the rebuild. The lists were
                    // just cleared and refilled, so if the text no longer exists nothing is
                    // selected and index 0 is used.
                    GPUListPost.SelectedItem = Temp;
                }
                catch { }
                if (GPUListPost.SelectedIndex < 0)
                {
                    GPUListPost.SelectedIndex = 0;
                }
            }

        }


        /// <summary>
        /// Collects every key whose product name contains "AMD Settings", ignoring case, from two
        /// places: Windows Installer Products by ProductName, and the machine Uninstall list by
        /// DisplayName. Each key's full path is then passed to KillReg. Each enumeration is
        /// finished before its collected paths are passed on.
        /// </summary>
        public void CleanupAMDSettings()
        {

            bool RegistryCleanUp = true;

            ComboBox ProductUninstall = new ComboBox();
            ComboBox ProductUninstall2 = new ComboBox();
            try
            {
                // Opened writable. A missing Products key, or a failure to open it, throws into
                // the catch and leaves the first list empty; the Uninstall pass still runs.
                RegistryKey rk = Registry.LocalMachine;
                //                                                                           // Write mode not required
                rk = rk.OpenSubKey(@"SOFTWARE\Classes\Installer\Products", true);
                string[] subkeys = rk.GetSubKeyNames();
                foreach (string Subkey in subkeys)
                {
                    rk.OpenSubKey(Subkey);
                    if (RegistryCleanUp)
                    {
                        RegistryKey rk1 = rk.OpenSubKey(Subkey);
                        string returnval = string.Empty;
                        try
                        {
                            // A subkey without ProductName throws on ToString and keeps returnval
                            // empty, which never contains the search text.
                            returnval = rk1.GetValue("ProductName").ToString();
                        }
                        catch
                        {
                        }
                        string VideoResolutionPN = @"AMD Settings";
                        if (returnval.ToLower().Contains(VideoResolutionPN.ToLower()))
                        {
                            // Stores the key's full name, starting with HKEY_LOCAL_MACHINE\,
                            // because RegistryKey.ToString returns it in that form.
                            ProductUninstall.Items.Add(rk.OpenSubKey(Subkey).ToString());
                        }
                    }
                }
            }
            catch
            {
            }

            if (ProductUninstall.Items.Count > 0)
            {
                for (int i = 0; i < ProductUninstall.Items.Count; i++)
                {
                    // Paths go to KillReg one at a time, in registry enumeration order.
                    KillReg(ProductUninstall.Items[i].ToString());
                }
            }


            try
            {
                // Second pass over the machine Uninstall list, matching DisplayName the same way
                // as ProductName above.
                RegistryKey rk = Registry.LocalMachine;
                //                                                                           // Write mode not required
                rk = rk.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall", true);
                string[] subkeys = rk.GetSubKeyNames();
                foreach (string Subkey in subkeys)
                {
                    rk.OpenSubKey(Subkey);
                    if (RegistryCleanUp)
                    {
                        RegistryKey rk1 = rk.OpenSubKey(Subkey);
                        string returnval = string.Empty;
                        try
                        {
                            returnval = rk1.GetValue("DisplayName").ToString();
                        }
                        catch
                        {
                        }
                        string VideoResolutionPN = @"AMD Settings";
                        if (returnval.ToLower().Contains(VideoResolutionPN.ToLower()))
                        {
                            ProductUninstall2.Items.Add(rk.OpenSubKey(Subkey).ToString());
                        }
                    }
                }
            }
            catch
            {
            }

            if (ProductUninstall2.Items.Count > 0)
            {
                for (int i = 0; i < ProductUninstall2.Items.Count; i++)
                {
                    // Paths from the Uninstall pass go to KillReg only after every path from the
                    // Installer pass has been handled.
                    KillReg(ProductUninstall2.Items[i].ToString());
                }
            }

        }


        /// <summary>
        /// Reads the HDAudio setting. Only a stored 0 gives false; a missing key or value,
        /// non-numeric text, any other number such as 1 or 2, or any error gives true, so the
        /// feature defaults to on.
        /// </summary>
        public bool nvHDAudio()              //nvhda.sys
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("HDAudio"));
                }

                catch (Exception)
                {
                    return true;
                }

                // -1 marks "not parsed": an empty string from a missing value fails
                // Convert.ToInt32 and keeps -1, which returns true, the same as a stored -1.
                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Same rule as nvHDAudio, applied to the NvModuleTracker value: only 0 turns it off, and
        /// everything else, including absence, keeps it on.
        /// </summary>
        public bool NvModuleTracker()              //NvModuleTracker
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("NvModuleTracker"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads the NVPCF value. A stored 0 returns false, while 1, any other number, non-numeric
        /// text or a missing key all return true.
        /// </summary>
        public bool NVPCF()
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("NVPCF"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads the NvVAD value with the same default-on rule: false only for 0.
        /// </summary>
        public bool NvVAD()              //NvVAD
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("NvVAD"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads the NvvHCI value. 0 returns false; every other outcome, including exceptions while
        /// opening the key, returns true.
        /// </summary>
        public bool NvvHCI()              //nvvhci.sys
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("NvvHCI"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads the value named PPC, which differs from the method name. 0 returns false, and
        /// anything else or nothing stored returns true.
        /// </summary>
        public bool NvPPC()              // nvPPC.sys  NVIDIA Container
        {

            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("PPC"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads NVPMMServiceInstall, which differs from the method name. Only a stored 0 disables
        /// it, and a missing value leaves it enabled.
        /// </summary>
        public bool NvPMMService()
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("NVPMMServiceInstall"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads the ShieldWirelessController value with the default-on rule: false only when 0 is
        /// stored.
        /// </summary>
        public bool ShieldWirelessController()
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("ShieldWirelessController"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Reads NVPMMPanelInstall, which differs from the method name. A stored 0 returns false,
        /// and any other number, unparsable text, a missing value or an error returns true.
        /// </summary>
        public bool EnableNVPMan()
        {


            string GetResult = string.Empty;

            try
            {
                RegistryKey RegistryValue = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CalveNex");
                if (RegistryValue == null)
                {
                    return true;
                }

                try
                {
                    GetResult = Convert.ToString(RegistryValue.GetValue("NVPMMPanelInstall"));
                }

                catch (Exception)
                {
                    return true;
                }

                Int32 GetResultValue = -1;
                try
                {
                    GetResultValue = Convert.ToInt32(GetResult);
                }
                catch
                {
                }

                if (GetResultValue == -1)
                {
                    return true;
                }
                else
                {
                    if (GetResultValue == 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }

        }

        /// <summary>
        /// Forwards straight to DrvMgt_2 with no work of its own.
        /// </summary>
        public void LauncherMGT()
        {
            DrvMgt_2();
        }
    }
}
