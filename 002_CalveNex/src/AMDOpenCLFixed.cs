/*
 * Finds AMD display adapters in the registry's PCI device list, lists them, and for the selected
 * one shows the OpenCL driver paths registered under its device-class key next to the copies of
 * amdocl64.dll found in the driver store. Selecting a GPU index drives everything: the GPUList
 * change handler loads that GPU's class key path and registered paths into read-only text boxes.
 * Every repair routine then reads its target key from GUIDTb, so the Auto* loops select each index
 * before calling a *Process method. The *Process methods change registry values by running REG ADD
 * through cmd or by importing .reg text built from resource templates, and then call
 * ReloadBtn_Click, which rebuilds the GPU list and works out again whether the Register button is
 * enabled. Nearly every step swallows its exceptions, so a failure leaves an earlier value or an
 * empty string in place and the run goes on.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
    /// <summary>
    /// Dialog that is used interactively and also as a worker for batch actions: each public Auto*
    /// method runs one action over every listed GPU and then calls Close(). The constructor already
    /// scans the registry and the driver store, so the lists and text boxes those methods depend on
    /// are filled as soon as an instance exists.
    /// </summary>
    public class AMDOpenCLFixed : Form
    {
        /// <summary>
        /// Owning setup control. It is used only to pass .reg text to its RegImport for the HAGS
        /// change and to report, through OCLCloased, that a local auto-fix has finished.
        /// </summary>
        SetupControl setup;
        private System.ComponentModel.IContainer components = null;
        private Label gpuIDLb;
        private ComboBox GPUList;
        private Label guidLb;
        /// <summary>
        /// Holds the full registry name of the selected GPU's class key, such as
        /// HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\Class\{...}\0000, as set by OCLPatch.
        /// Each *Process method takes its target key from here, so this box must hold the right
        /// GPU's key before one of them runs.
        /// </summary>
        private TextBox GUIDTb;
        private Label OCLPathStr;
        private Label OCLInstalledStr;
        /// <summary>
        /// Full paths of the amdocl64.dll copies found in the driver store. The folder of the
        /// selected entry, or of the first entry when none is selected, is the one that gets
        /// registered.
        /// </summary>
        private ComboBox AMDOCLPath;
        private Button FinderDriver;
        /// <summary>
        /// Registered OpenCLDriverName of the selected GPU, or "None" when the value is absent. The
        /// check loops compare it against the path chosen in AMDOCLPath to decide whether that GPU
        /// needs a fix.
        /// </summary>
        private TextBox OCLPatchList;
        private Button FixedBtn;
        private Button ReloadBtn;
        private TextBox OCLStr;
        private Button CloseBtn;
        /// <summary>
        /// Registered OpenCLDriverNameWoW, the 32-bit value, or "None". The check loops test only
        /// whether this file exists; they never compare its path.
        /// </summary>
        private TextBox OCLPatchList32;
        private Label ocl64str;
        private Label ocl32str;
        /// <summary>
        /// Path chosen in AMDOCLPath, captured on the first pass of a check loop. Every GPU's
        /// registered 64-bit path is compared against it, ignoring case.
        /// </summary>
        string OpenCLInsex = string.Empty;
        /// <summary>
        /// Registered 64-bit path of the GPU being checked, re-read from OCLPatchList on each pass.
        /// DriverFinder and AutoFixed both reset and reuse this field and OpenCLInsex.
        /// </summary>
        string OpenCLClone = string.Empty;
        /// <summary>
        /// The order of calls matters. GetGPUEnumService must fill and select GPUList first,
        /// because DriverFinder's check loop reads the per-GPU boxes that a GPU selection fills.
        /// DriverFinder(false) then scans the disk for candidate DLLs. LoopOCLList may show the
        /// DLL-choice dialog and then runs the check again without rescanning.
        /// </summary>
        public AMDOpenCLFixed(SetupControl control, bool AutoOCLFixed)
        {
            InitializeComponent();
            setup = control;
            GetGPUEnumService();
            DriverFinder(false);
            LoopOCLList(AutoOCLFixed);
        }

        /// <summary>
        /// Fires whenever the selected GPU changes, including when the check and Auto* loops set
        /// SelectedIndex from code. It maps the GPU's Enum entry to its Driver value and loads that
        /// class key into GUIDTb and the two path boxes. The guard skips an empty list and the
        /// no-selection index -1.
        /// </summary>
        private void GPUList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GPUList.Items.Count > 0 && GPUList.SelectedIndex > -1)
            {
                OCLPatch(driverClass(GPUList.SelectedItem.ToString()));    
            }
        }

        /// <summary>
        /// Climbs FolderCount parent folders up from inputPath. For example, C:\A\B\amdocl64.dll
        /// with a count of 1 gives C:\A\B, and with 2 gives C:\A. At a root, where GetParent
        /// returns null, it stops early and returns the root. If GetParent throws, for example on
        /// an empty string, the catch returns the last path reached, which may be the input
        /// unchanged.
        /// </summary>
        public string GetUpperDirectory(string inputPath, int FolderCount)
        {
            string GetFixedPath = inputPath;
            try
            {
                for (int i = 0; i < FolderCount; i++)
                {
                    if (Directory.GetParent(GetFixedPath) != null)
                    {
                        GetFixedPath = Directory.GetParent(GetFixedPath).FullName;
                    }
                    else
                    {
                        return GetFixedPath;
                    }
                }
            }
            catch
            {
            }
            return GetFixedPath;
        }

        /// <summary>
        /// With Reloader false it rescans the driver store and rebuilds AMDOCLPath. With true it
        /// skips the scan and only recomputes, GPU by GPU, whether the registered OpenCL paths
        /// disagree with the chosen DLL. FixedBtn is enabled when any GPU does. FinderDriver is
        /// disabled while the method runs and enabled again at the end.
        /// </summary>
        public void DriverFinder(bool Reloader)
        {
            FinderDriver.Enabled = false;
            if (Reloader is false)
            {
                // The recursive search below collects every .dll under the store in a single call.
                // If it throws, GetDirectoryList stays null, the Length test then throws as well,
                // and the outer catch ends the scan with no candidates added.
                string DriverPath = @"C:\Windows\System32\DriverStore\FileRepository";
                if (Directory.Exists(DriverPath))
                {
                    AMDOCLPath.Items.Clear();
                    try
                    {
                        string[] GetDirectoryList = null;
                        try
                        {
                            GetDirectoryList = Directory.GetFiles(DriverPath, "*.dll", SearchOption.AllDirectories);
                        }
                        catch
                        {
                        }
                        if (GetDirectoryList.Length > 0)
                        {
                            for (int i = 0; i < GetDirectoryList.Length; i++)
                            {
                                // Matches the file name ignoring case. Each hit is stored as its
                                // folder plus a lower-case \amdocl64.dll, and File.Exists confirms
                                // that file before the entry is added.
                                if (Path.GetFileName(GetDirectoryList[i]).ToLower().Equals("amdocl64.dll"))
                                {
                                    try
                                    {
                                        string FolderCheck = GetUpperDirectory(GetDirectoryList[i], 1);
                                        if (File.Exists(FolderCheck + @"\amdocl64.dll"))
                                        {
                                            AMDOCLPath.Items.Add(FolderCheck + @"\amdocl64.dll");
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
                    // Selects the first candidate by default. On an empty list the assignment
                    // throws and the catch swallows it, so nothing is selected.
                    if (AMDOCLPath.SelectedIndex < 0)
                    {
                        try
                        {
                            AMDOCLPath.SelectedIndex = 0;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    AMDOCLPath.Items.Clear();
                }
                if (AMDOCLPath.Items.Count > 0)
                    AMDOCLPath.Enabled = true;
                else
                    AMDOCLPath.Enabled = false;
                // Called directly so that OCLStr matches AMDOCLPath even when the list stays empty
                // and no selection event is raised.
                AMDOCLPath_SelectedIndexChanged(null, null);
            }
            // Check loop. Selecting each index makes GPUList_SelectedIndexChanged reload
            // OCLPatchList and OCLPatchList32 for that GPU before they are read below. The loop
            // leaves the last GPU selected.
            int ErrorCount = 0;
            OpenCLInsex = string.Empty;
            OpenCLClone = string.Empty;
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try
                {
                    GPUList.SelectedIndex = i;
                }
                catch
                {
                }
                
                // AMDOCL stays empty when nothing is selected in AMDOCLPath. File.Exists on an
                // empty string is false, so in that case only the path comparison can flag the
                // GPU.
                string AMDOCL = string.Empty;
                try
                {
                    AMDOCL = AMDOCLPath.SelectedItem.ToString();
                }
                catch
                {
                }
                // OpenCLInsex is captured once, on the first GPU. AMDOCLPath does not change
                // inside the loop, so every GPU is compared against the same chosen path.
                if (i == 0)
                {
                    try
                    {
                        OpenCLInsex = AMDOCLPath.SelectedItem.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        OpenCLClone = OCLPatchList.Text;
                    }
                    catch
                    {
                    }
                }
                if (i >= 1)
                {
                    OpenCLClone = string.Empty;
                    try
                    {
                        OpenCLClone = OCLPatchList.Text;
                    }
                    catch
                    {
                    }
                }

                // A GPU counts as needing a fix when either registered file is missing while the
                // chosen DLL exists, or when its 64-bit path differs from the chosen one ignoring
                // case. Example: with C:\S\X\amdocl64.dll chosen, a GPU registered as
                // c:\s\x\AMDOCL64.DLL with an existing 32-bit file does not count, but one
                // registered as C:\S\Y\amdocl64.dll counts even if that file exists. With no
                // candidates, OpenCLInsex is empty and never equals a path or "None", so every GPU
                // counts.
                if (((!File.Exists(OCLPatchList.Text) || !File.Exists(OCLPatchList32.Text)) && File.Exists(AMDOCL)) 
                    || (!OpenCLInsex.ToLower().Equals(OpenCLClone.ToLower())))
                        ErrorCount = ErrorCount + 1;
            }

            // FixedBtn is enabled only when at least one GPU was counted above.
            if (ErrorCount > 0)
                FixedBtn.Enabled = true;
            else
                FixedBtn.Enabled = false;

            FinderDriver.Enabled = true;
        }

        /// <summary>
        /// In auto mode with more than one candidate DLL, this shows OpenCLInstalledSelect modally,
        /// passing it AMDOCLPath and this form. DriverFinder(true) then runs the check against
        /// whatever AMDOCLPath holds after the dialog closes, without rescanning the disk.
        /// </summary>
        public void LoopOCLList(bool IsAutoOCLFixed)
        {
            if (IsAutoOCLFixed && AMDOCLPath.Items.Count > 1)
            {
                OpenCLInstalledSelect OCLSelected = new OpenCLInstalledSelect(AMDOCLPath, this);
                OCLSelected.ShowDialog();
            }
            DriverFinder(true);
        }

        /// <summary>
        /// Reduces AMDOCLPath to the one given path and selects it, so later fixes register that
        /// path's folder. Selecting index 0 after the Clear raises AMDOCLPath_SelectedIndexChanged,
        /// which copies the path into OCLStr.
        /// </summary>
        public void ReAddOCL(string box)
        {
            AMDOCLPath.Items.Clear();
            AMDOCLPath.Items.Add(box);
            if (AMDOCLPath.Items.Count > 0)
                AMDOCLPath.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the .reg text to RegData&lt;NameNum&gt;.reg in the temp folder, replacing any
        /// earlier file of that name; for example, NameNum OCL_64 gives RegDataOCL_64.reg. It then
        /// runs reg import on that file through cmd and waits for it to finish. Errors in either
        /// step are swallowed, and nothing is returned to the caller.
        /// </summary>
        public void RegImport(string RegPath, string NameNum)
        {
            string regFile = Path.Combine(Path.GetTempPath(), "RegData" + NameNum + ".reg");
            try
            {
                StreamWriter RegData = new StreamWriter(regFile);
                RegData.Write(RegPath);
                RegData.Close();
            }
            catch
            {
            }
            try
            {
                // The file path is wrapped in quotes so that a temp folder containing spaces
                // reaches REG.EXE as a single argument. cmd expands %WINDIR% before REG.EXE runs.
                System.Diagnostics.Process RegImportI = new System.Diagnostics.Process()
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        FileName = @"C:\Windows\System32\cmd.exe",
                        Arguments = @"/c %WINDIR%\SYSTEM32\REG.EXE import """ + regFile + @""""
                    }
                };
                RegImportI.Start();
                RegImportI.WaitForExit();
                RegImportI.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes a key path relative to HKEY_LOCAL_MACHINE. It returns true only when that key's
        /// MatchingDeviceId value, upper-cased, contains PCI\VEN_1002; for example,
        /// pci\ven_1002&amp;dev_abcd gives true. A missing key, a missing value or a failed open
        /// ends with an empty string and false.
        /// </summary>
        public bool GetMatchID(string regIDCount)
        {
            string GetPCIdCheck = string.Empty;
            string endValue = "MatchingDeviceId";
            bool CheckVal = false;
            try
            {
                // The key is opened for writing, so this read also needs write access to the key.
                // A missing key or value throws here, through the null result, and the catch marks
                // the read for one retry.
                GetPCIdCheck = Registry.LocalMachine.OpenSubKey(regIDCount, true).GetValue(endValue).ToString();
            }
            catch
            {
                CheckVal = true;
            }
            // After a failed first read, the same read is tried exactly once more. If it fails
            // again, GetPCIdCheck stays empty and the method returns false.
            if (CheckVal is true)
            {
                try
                {
                    GetPCIdCheck = Registry.LocalMachine.OpenSubKey(regIDCount, true).GetValue(endValue).ToString();
                }
                catch
                {
                }
                CheckVal = false;
            }
            if (GetPCIdCheck != "")
            {
                if (GetPCIdCheck.ToUpper().Contains(@"PCI\VEN_1002"))
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Registers the chosen DLL folder for the GPU whose class key is in GUIDTb. It goes ahead
        /// when the key already has both OpenCL values, or else when the key has a non-empty
        /// D3DVendorName list. Both branches run the same steps: REG ADD OpenCLDriverName, import
        /// the 64-bit template, REG ADD OpenCLDriverNameWow, import the 32-bit template, then
        /// remove C:\ProgramData\AMDOCLConfig. It always ends with ReloadBtn_Click.
        /// </summary>
        public void FixedOCLPatcherProcess()
        {
            try
            {
                // GUIDTb holds the full key name. Upper-casing it and removing the
                // HKEY_LOCAL_MACHINE\ prefix gives the relative path that OpenSubKey needs, and
                // this works because key names ignore case. The key is opened read-only here; all
                // writes go through REG.EXE.
                RegistryKey regfind = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                if (regfind != null)
                {
                    try
                    {
                        string GetOCL = string.Empty;
                        try
                        {
                            // Convert.ToString turns a missing value (null) into an empty string.
                            // Absent values therefore send the method to the else branch instead
                            // of throwing.
                            GetOCL = Convert.ToString(regfind.GetValue("OpenCLDriverName"));
                        }
                        catch
                        {
                        }
                        string GetOCL32 = string.Empty;
                        try
                        {
                            GetOCL32 = Convert.ToString(regfind.GetValue("OpenCLDriverNameWoW"));
                        }
                        catch
                        {
                        }
                        // This branch needs both values to be non-empty. A key that lacks either
                        // one takes the D3DVendorName route below.
                        if (GetOCL != string.Empty && GetOCL32 != string.Empty)
                        {
                            string GetOCLLocation = string.Empty;
                            // Uses the folder of the selected candidate, or of the first candidate
                            // when none is selected; C:\S\X\amdocl64.dll gives C:\S\X. With no
                            // candidates, GetOCLLocation stays empty and nothing is written.
                            if (AMDOCLPath.Items.Count > 0)
                            {
                                if (AMDOCLPath.SelectedIndex > -1)
                                {
                                    try
                                    {
                                        GetOCLLocation = GetUpperDirectory(AMDOCLPath.SelectedItem.ToString(), 1);
                                    }
                                    catch
                                    {
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        GetOCLLocation = GetUpperDirectory(AMDOCLPath.Items[0].ToString(), 1);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            if (GetOCLLocation != string.Empty)
                            {
                                try
                                {
                                    // Builds the REG ADD command by text replacement: REGVALUE
                                    // becomes the full key name from GUIDTb and REGNUMBER becomes
                                    // the DLL path. The result is, for example, REG ADD
                                    // "HKEY_LOCAL_MACHINE\...\0000" /f /v "OpenCLDriverName" /t
                                    // REG_SZ /d "C:\S\X\amdocl64.dll". The /f switch overwrites
                                    // without asking, since no window is shown in which to answer
                                    // a prompt.
                                    string OpenCLDriverName = @"REG ADD ""REGVALUE"" /f /v ""OpenCLDriverName"" /t REG_SZ /d ""REGNUMBER""".Replace("REGVALUE", GUIDTb.Text);
                                    OpenCLDriverName = OpenCLDriverName.Replace("REGNUMBER", GetOCLLocation + @"\amdocl64.dll");
                                    System.Diagnostics.Process RegOCL64CMD = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                            FileName = @"cmd.exe",
                                            Arguments = "/c " + OpenCLDriverName
                                        }
                                    };
                                    RegOCL64CMD.Start();
                                    RegOCL64CMD.WaitForExit();
                                    RegOCL64CMD.Close();
                                }
                                catch
                                {
                                }
                                // Fills the OCLReg template. OCL0001 and OCL0002 each receive a
                                // source path followed by a target file name. All backslashes are
                                // then doubled, as .reg string data requires. OCL0000 is replaced
                                // only after that, with the key path plus \CopyToVmOverwrite, so
                                // the key path keeps its single backslashes.
                                string RegCMD64 = Properties.Resources.OCLReg;
                                RegCMD64 = RegCMD64.Replace("OCL0001", GetOCLLocation + @"\amdocl64.dll amdocl64.dll");
                                RegCMD64 = RegCMD64.Replace("OCL0002", GetOCLLocation + @"\amd_opencl64.dll opencl.dll");
                                RegCMD64 = RegCMD64.Replace(@"\", @"\\");
                                RegCMD64 = RegCMD64.Replace("OCL0000", GUIDTb.Text + @"\CopyToVmOverwrite");
                                // The 64-bit import uses RegDataOCL_64.reg and the 32-bit pass
                                // below uses RegDataOCL_32.reg, so the two imports never share a
                                // file.
                                RegImport(RegCMD64, "OCL_64");
                                try
                                {
                                    // Writes the 32-bit value from the same folder. It is spelled
                                    // OpenCLDriverNameWow here and read as OpenCLDriverNameWoW
                                    // elsewhere; both spellings name the same value, because
                                    // registry value names ignore case.
                                    string OpenCLDriverNameWow = @"REG ADD ""REGVALUE"" /f /v ""OpenCLDriverNameWow"" /t REG_SZ /d ""REGNUMBER""".Replace("REGVALUE", GUIDTb.Text);
                                    OpenCLDriverNameWow = OpenCLDriverNameWow.Replace("REGNUMBER", GetOCLLocation + @"\amdocl32.dll");
                                    System.Diagnostics.Process RegOCL32CMD = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                            FileName = @"cmd.exe",
                                            Arguments = "/c " + OpenCLDriverNameWow
                                        }
                                    };
                                    RegOCL32CMD.Start();
                                    RegOCL32CMD.WaitForExit();
                                    RegOCL32CMD.Close();
                                }
                                catch
                                {
                                }
                                // Same template as the 64-bit pass, filled with the 32-bit DLL
                                // names and the CopyToVmOverwriteWow64 subkey.
                                string RegCMD32 = Properties.Resources.OCLReg;
                                RegCMD32 = RegCMD32.Replace("OCL0001", GetOCLLocation + @"\amdocl32.dll amdocl32.dll");
                                RegCMD32 = RegCMD32.Replace("OCL0002", GetOCLLocation + @"\amd_opencl32.dll opencl.dll");
                                RegCMD32 = RegCMD32.Replace(@"\", @"\\");
                                RegCMD32 = RegCMD32.Replace("OCL0000", GUIDTb.Text + @"\CopyToVmOverwriteWow64");
                                RegImport(RegCMD32, "OCL_32");
                                try
                                {
                                    // Removing this folder is the last step of the fix.
                                    // DelRootProgram falls back to rd when a normal delete fails.
                                    string DirectoryPath = @"C:\ProgramData\AMDOCLConfig";
                                    DelRootProgram(DirectoryPath);
                                }
                                catch
                                {
                                }
                            }
                        }
                        else
                        {
                            // A scratch ComboBox collects the D3DVendorName entries only so they
                            // can be counted. The value must be a multi-string. Any other type, or
                            // a missing value, makes the cast or the loop throw, and the catch
                            // leaves the count at zero.
                            ComboBox FindCombo = new ComboBox();
                            try
                            {
                                string[] GetCombo = (string[])regfind.GetValue("D3DVendorName");
                                foreach (string getCombox in GetCombo)
                                {
                                    FindCombo.Items.Add(getCombox.ToString());
                                }
                            }
                            catch
                            {
                            }
                            // A non-empty D3DVendorName list gets the same registration steps as
                            // the branch above, for a key that lacks one or both OpenCL values.
                            if (FindCombo.Items.Count > 0)
                            {
                                string GetOCLLocation = string.Empty;
                                if (AMDOCLPath.Items.Count > 0)
                                {
                                    if (AMDOCLPath.SelectedIndex > -1)
                                    {
                                        try
                                        {
                                            GetOCLLocation = GetUpperDirectory(AMDOCLPath.SelectedItem.ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            GetOCLLocation = GetUpperDirectory(AMDOCLPath.Items[0].ToString(), 1);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                // As in the branch above, nothing is written when no candidate DLL
                                // folder is known.
                                if (GetOCLLocation != string.Empty)
                                {
                                    try
                                    {
                                        string OpenCLDriverName = @"REG ADD ""REGVALUE"" /f /v ""OpenCLDriverName"" /t REG_SZ /d ""REGNUMBER""".Replace("REGVALUE", GUIDTb.Text);
                                        OpenCLDriverName = OpenCLDriverName.Replace("REGNUMBER", GetOCLLocation + @"\amdocl64.dll");
                                        System.Diagnostics.Process RegOCL64CMD = new System.Diagnostics.Process()
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                                FileName = @"cmd.exe",
                                                Arguments = "/c " + OpenCLDriverName
                                            }
                                        };
                                        RegOCL64CMD.Start();
                                        RegOCL64CMD.WaitForExit();
                                        RegOCL64CMD.Close();
                                    }
                                    catch
                                    {
                                    }
                                    string RegCMD64 = Properties.Resources.OCLReg;
                                    RegCMD64 = RegCMD64.Replace("OCL0001", GetOCLLocation + @"\amdocl64.dll amdocl64.dll");
                                    RegCMD64 = RegCMD64.Replace("OCL0002", GetOCLLocation + @"\amd_opencl64.dll opencl.dll");
                                    RegCMD64 = RegCMD64.Replace(@"\", @"\\");
                                    RegCMD64 = RegCMD64.Replace("OCL0000", GUIDTb.Text + @"\CopyToVmOverwrite");
                                    RegImport(RegCMD64, "OCL_64");
                                    try
                                    {
                                        string OpenCLDriverNameWow = @"REG ADD ""REGVALUE"" /f /v ""OpenCLDriverNameWow"" /t REG_SZ /d ""REGNUMBER""".Replace("REGVALUE", GUIDTb.Text);
                                        OpenCLDriverNameWow = OpenCLDriverNameWow.Replace("REGNUMBER", GetOCLLocation + @"\amdocl32.dll");
                                        System.Diagnostics.Process RegOCL32CMD = new System.Diagnostics.Process()
                                        {
                                            StartInfo =
                                            {
                                                UseShellExecute = false,
                                                CreateNoWindow = true,
                                                WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                                FileName = @"cmd.exe",
                                                Arguments = "/c " + OpenCLDriverNameWow
                                            }
                                        };
                                        RegOCL32CMD.Start();
                                        RegOCL32CMD.WaitForExit();
                                        RegOCL32CMD.Close();
                                    }
                                    catch
                                    {
                                    }
                                    string RegCMD32 = Properties.Resources.OCLReg;
                                    RegCMD32 = RegCMD32.Replace("OCL0001", GetOCLLocation + @"\amdocl32.dll amdocl32.dll");
                                    RegCMD32 = RegCMD32.Replace("OCL0002", GetOCLLocation + @"\amd_opencl32.dll opencl.dll");
                                    RegCMD32 = RegCMD32.Replace(@"\", @"\\");
                                    RegCMD32 = RegCMD32.Replace("OCL0000", GUIDTb.Text + @"\CopyToVmOverwriteWow64");
                                    RegImport(RegCMD32, "OCL_32");
                                    try
                                    {
                                        string DirectoryPath = @"C:\ProgramData\AMDOCLConfig";
                                        DelRootProgram(DirectoryPath);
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
            }
            catch
            {
            }
            // Rebuilds GPUList and rechecks the Register button. This leaves the last GPU
            // selected, so a caller looping over GPUList depends on its next SelectedIndex
            // assignment to load the boxes for the next GPU.
            ReloadBtn_Click(null, null);
        }

        /// <summary>
        /// Sets EnableUlps to 0 on the selected GPU's class key. It does so only when the key opens
        /// and GetMatchID finds the vendor text in MatchingDeviceId. A value that already reads "0"
        /// is left alone; anything else, including a missing value, is written.
        /// </summary>
        public void DisableULPSProcess()
        {
            try
            {
                RegistryKey regfind = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                if (regfind != null)
                {
                    // The vendor check reads MatchingDeviceId from the same key, so a GPU that
                    // passed the provider test in GetGPUEnumService can still be skipped here.
                    if (GetMatchID(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty)))
                    {
                        string GetUlps = string.Empty;
                        try
                        {
                            GetUlps = Convert.ToString(regfind.GetValue("EnableUlps"));
                        }
                        catch
                        {
                        }
                        if (GetUlps != "0")
                        {
                            // The new value keeps the type of the current one: DWORD when the
                            // existing value is a DWORD, otherwise REG_SZ. A missing value makes
                            // GetValueKind throw, so the default false writes it as REG_SZ.
                            bool Data_Type = false;
                            try
                            {
                                Data_Type = (regfind.GetValueKind("EnableUlps") == RegistryValueKind.DWord);
                            }
                            catch
                            {
                            }
                            if (Data_Type)
                            {
                                // if it's DWORD
                                try
                                {
                                    string EnableUlps = @"REG ADD ""REGVALUE"" /f /v ""EnableUlps"" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                    EnableUlps = EnableUlps.Replace("REGNUMBER", "0");
                                    System.Diagnostics.Process RegUsmpMSD = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                            FileName = @"cmd.exe",
                                            Arguments = "/c " + EnableUlps
                                        }
                                    };
                                    RegUsmpMSD.Start();
                                    RegUsmpMSD.WaitForExit();
                                    RegUsmpMSD.Close();
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // if it's SZ
                                try
                                {
                                    // The REG_SZ branch writes the text 0. The next call sees that
                                    // text as "0" through Convert.ToString and skips the write.
                                    string EnableUlps = @"REG ADD ""REGVALUE"" /f /v ""EnableUlps"" /t REG_SZ /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                    EnableUlps = EnableUlps.Replace("REGNUMBER", "0");
                                    System.Diagnostics.Process RegUsmpMSZ = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                            FileName = @"cmd.exe",
                                            Arguments = "/c " + EnableUlps
                                        }
                                    };
                                    RegUsmpMSZ.Start();
                                    RegUsmpMSZ.WaitForExit();
                                    RegUsmpMSZ.Close();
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
            ReloadBtn_Click(null, null);
        }

        /// <summary>
        /// Writes 2 as a DWORD to KMD_RebarControlMode and to KMD_EnableReBarForLegacyASIC, each
        /// only when its current text is not already "2". A missing value reads as empty and so is
        /// written. It uses the same key and vendor checks as the ULPS methods.
        /// </summary>
        public void DisableSAMProcess()
        {
            try
            {
                RegistryKey regfind = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                if (regfind != null)
                {
                    if (GetMatchID(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty)))
                    {
                        string GetRebarControl = string.Empty;
                        try
                        {
                            GetRebarControl = Convert.ToString(regfind.GetValue("KMD_RebarControlMode"));
                        }
                        catch
                        {
                        }
                        if (GetRebarControl != "2")
                        {
                            // Disable
                            try
                            {
                                string RegRbSile = @"REG ADD ""REGVALUE"" /f /v ""KMD_RebarControlMode"" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                RegRbSile = RegRbSile.Replace("REGNUMBER", "2");
                                System.Diagnostics.Process RegDisable = new System.Diagnostics.Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                        FileName = @"cmd.exe",
                                        Arguments = "/c " + RegRbSile
                                    }
                                };
                                RegDisable.Start();
                                RegDisable.WaitForExit();
                                RegDisable.Close();
                            }
                            catch
                            {
                            }
                        }
                        // The second value is checked on its own, so one can be written while the
                        // other is already at the target.
                        string RegRabarLegacy = string.Empty;
                        try
                        {
                            RegRabarLegacy = Convert.ToString(regfind.GetValue("KMD_EnableReBarForLegacyASIC"));
                        }
                        catch
                        {
                        }
                        if (RegRabarLegacy != "2")
                        {
                            // Disable
                            try
                            {
                                string RegRbSile = @"REG ADD ""REGVALUE"" /f /v ""KMD_EnableReBarForLegacyASIC"" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                RegRbSile = RegRbSile.Replace("REGNUMBER", "2");
                                System.Diagnostics.Process RegDisable = new System.Diagnostics.Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                        FileName = @"cmd.exe",
                                        Arguments = "/c " + RegRbSile
                                    }
                                };
                                RegDisable.Start();
                                RegDisable.WaitForExit();
                                RegDisable.Close();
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
            ReloadBtn_Click(null, null);
        }

        /// <summary>
        /// Mirror of DisableSAMProcess that uses 1 as the target for both values.
        /// </summary>
        public void EnableSAMProcess()
        {
            try
            {
                RegistryKey regfind = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                if (regfind != null)
                {
                    if (GetMatchID(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty)))
                    {
                        string GetRebarControl = string.Empty;
                        try
                        {
                            GetRebarControl = Convert.ToString(regfind.GetValue("KMD_RebarControlMode"));
                        }
                        catch
                        {
                        }
                        if (GetRebarControl != "1")
                        {
                            // Enable
                            try
                            {
                                string RegRbSile = @"REG ADD ""REGVALUE"" /f /v ""KMD_RebarControlMode"" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                RegRbSile = RegRbSile.Replace("REGNUMBER", "1");
                                System.Diagnostics.Process RegEnable = new System.Diagnostics.Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                        FileName = @"cmd.exe",
                                        Arguments = "/c " + RegRbSile
                                    }
                                };
                                RegEnable.Start();
                                RegEnable.WaitForExit();
                                RegEnable.Close();
                            }
                            catch
                            {
                            }
                        }
                        string RegRabarLegacy = string.Empty;
                        try
                        {
                            RegRabarLegacy = Convert.ToString(regfind.GetValue("KMD_EnableReBarForLegacyASIC"));
                        }
                        catch
                        {
                        }
                        if (RegRabarLegacy != "1")
                        {
                            // Enable
                            try
                            {
                                string RegRbSile = @"REG ADD ""REGVALUE"" /f /v ""KMD_EnableReBarForLegacyASIC"" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                RegRbSile = RegRbSile.Replace("REGNUMBER", "1");
                                System.Diagnostics.Process RegEnable = new System.Diagnostics.Process()
                                {
                                    StartInfo =
                                    {
                                        UseShellExecute = false,
                                        CreateNoWindow = true,
                                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                        FileName = @"cmd.exe",
                                        Arguments = "/c " + RegRbSile
                                    }
                                };
                                RegEnable.Start();
                                RegEnable.WaitForExit();
                                RegEnable.Close();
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
            ReloadBtn_Click(null, null);
        }

        /// <summary>
        /// Acts only on keys whose InfSection contains ati2mtag, ignoring case. The HAGSHack
        /// resource text has #REPLACE_PATH# replaced by the full key name and is passed to the
        /// setup control's RegImport, not to this class's RegImport. No current value is read
        /// first, so the import runs on every qualifying call.
        /// </summary>
        public void EnableHAGSProcess()
        {
            try
            {
                RegistryKey regfind = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                if (regfind != null)
                {
                    if (GetMatchID(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty)))
                    {
                        string GetInfPath = string.Empty;
                        try
                        {
                            GetInfPath = Convert.ToString(regfind.GetValue("InfSection"));
                        }
                        catch
                        {
                        }
                        if (GetInfPath.ToLower().Contains("ati2mtag"))
                        {
                            string DecListFix = Properties.Resources.HAGSHack;
                            string UpdatePath = DecListFix.Replace("#REPLACE_PATH#", GUIDTb.Text);
                            setup.RegImport(UpdatePath);
                        }
                    }
                }
            }
            catch
            {
            }
            ReloadBtn_Click(null, null);
        }

        /// <summary>
        /// Mirror of DisableULPSProcess that writes 1 when the current value is not "1". It keeps
        /// the DWORD or REG_SZ type in the same way.
        /// </summary>
        public void ResetULPSProcess()
        {
            try
            {
                RegistryKey regfind = Registry.LocalMachine.OpenSubKey(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                if (regfind != null)
                {
                    if (GetMatchID(GUIDTb.Text.ToUpper().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty)))
                    {
                        string GetUlps = string.Empty;
                        try
                        {
                            GetUlps = Convert.ToString(regfind.GetValue("EnableUlps"));
                        }
                        catch
                        {
                        }
                        if (GetUlps != "1")
                        {
                            bool Data_Type = false;
                            try
                            {
                                Data_Type = (regfind.GetValueKind("EnableUlps") == RegistryValueKind.DWord);
                            }
                            catch
                            {
                            }
                            if (Data_Type)
                            {
                                // if it's DWORD
                                try
                                {
                                    string EnableUlps = @"REG ADD ""REGVALUE"" /f /v ""EnableUlps"" /t REG_DWORD /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                    EnableUlps = EnableUlps.Replace("REGNUMBER", "1");
                                    System.Diagnostics.Process RegUsmpMSD = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                            FileName = @"cmd.exe",
                                            Arguments = "/c " + EnableUlps
                                        }
                                    };
                                    RegUsmpMSD.Start();
                                    RegUsmpMSD.WaitForExit();
                                    RegUsmpMSD.Close();
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // if it's SZ
                                try
                                {
                                    string EnableUlps = @"REG ADD ""REGVALUE"" /f /v ""EnableUlps"" /t REG_SZ /d REGNUMBER".Replace("REGVALUE", GUIDTb.Text);
                                    EnableUlps = EnableUlps.Replace("REGNUMBER", "1");
                                    System.Diagnostics.Process RegUsmpMSZ = new System.Diagnostics.Process()
                                    {
                                        StartInfo =
                                        {
                                            UseShellExecute = false,
                                            CreateNoWindow = true,
                                            WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden,
                                            FileName = @"cmd.exe",
                                            Arguments = "/c " + EnableUlps
                                        }
                                    };
                                    RegUsmpMSZ.Start();
                                    RegUsmpMSZ.WaitForExit();
                                    RegUsmpMSZ.Close();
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
            ReloadBtn_Click(null, null);
        }

        /// <summary>
        /// Runs the same per-GPU check as DriverFinder's loop, but repairs each GPU that fails it.
        /// With Local true it first offers the DLL choice through LoopOCLList(true), and at the end
        /// notifies setup through OCLCloased and closes the form. The Register button passes false,
        /// so it neither prompts nor closes.
        /// </summary>
        public void AutoFixed(bool Local)
        {
            if (Local)
            {
                LoopOCLList(true);
            }
            OpenCLInsex = string.Empty;
            OpenCLClone = string.Empty;
            // Each FixedOCLPatcherProcess ends with a reload that runs DriverFinder, which resets
            // both shared fields and leaves the last GPU selected. The next SelectedIndex
            // assignment then loads the boxes for GPU i. When i is already the selected index no
            // change event fires, but the boxes already hold that GPU's values. OpenCLInsex gets
            // the same chosen path back from DriverFinder, and OpenCLClone is re-read on every
            // pass.
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try
                {
                    GPUList.SelectedIndex = i;
                }
                catch
                {
                }
                string AMDOCL = string.Empty;
                try
                {
                    AMDOCL = AMDOCLPath.SelectedItem.ToString();
                }
                catch
                {
                }
                if (i == 0)
                {
                    try
                    {
                        OpenCLInsex = AMDOCLPath.SelectedItem.ToString();
                    }
                    catch
                    {
                    }

                    try
                    {
                        OpenCLClone = OCLPatchList.Text;
                    }
                    catch
                    {
                    }
                }
                if (i >= 1)
                {
                    OpenCLClone = string.Empty;
                    try
                    {
                        OpenCLClone = OCLPatchList.Text;
                    }
                    catch
                    {
                    }
                }
                // Same condition as in DriverFinder, where the worked example is. Only the GPUs
                // that meet it are rewritten.
                if (((!File.Exists(OCLPatchList.Text) || !File.Exists(OCLPatchList32.Text)) && File.Exists(AMDOCL))
                   || (!OpenCLInsex.ToLower().Equals(OpenCLClone.ToLower())))
                        FixedOCLPatcherProcess();
            }
            if (Local)
            {
                setup.OCLCloased();
                Close();
            }
        }

        /// <summary>
        /// Applies DisableULPSProcess to each listed GPU and closes the form. Unlike AutoDisULPS,
        /// it does not check for the placeholder entry and shows no message.
        /// </summary>
        public void AutoDisableULPS()
        {
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try
                {
                    GPUList.SelectedIndex = i;
                }
                catch
                {
                }

                DisableULPSProcess();
            }
            Close();
        }

        /// <summary>
        /// Applies DisableSAMProcess to each listed GPU and closes the form, with no placeholder
        /// check and no message.
        /// </summary>
        public void AutoDisableSAM()
        {
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try
                {
                    GPUList.SelectedIndex = i;
                }
                catch
                {
                }

                DisableSAMProcess();
            }
            Close();
        }

        /// <summary>
        /// Applies EnableHAGSProcess to each listed GPU and closes the form, with no placeholder
        /// check and no message.
        /// </summary>
        public void AutoEnableHags()
        {
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try
                {
                    GPUList.SelectedIndex = i;
                }
                catch
                {
                }

                EnableHAGSProcess();
            }
            Close();
        }

        /// <summary>
        /// Applies EnableSAMProcess to each listed GPU and closes the form, with no placeholder
        /// check and no message.
        /// </summary>
        public void AutoEnableSAM()
        {
            for (int i = 0; i < GPUList.Items.Count; i++)
            {
                try
                {
                    GPUList.SelectedIndex = i;
                }
                catch
                {
                }

                EnableSAMProcess();
            }
            Close();
        }

        /// <summary>
        /// Runs only when GPUList holds real entries, which it detects by the absence of the exact
        /// placeholder text that GetGPUEnumService adds when nothing is found. It then resets every
        /// GPU and shows one message for all of them, or shows an error message instead. It closes
        /// the form either way.
        /// </summary>
        public void AutoResetULPS()
        {
            if (GPUList.Items.Count > 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                for (int i = 0; i < GPUList.Items.Count; i++)
                {
                    try
                    {
                        GPUList.SelectedIndex = i;
                    }
                    catch
                    {
                    }

                    ResetULPSProcess();
                }
                MessageBox.Show("Ultra-Low Power State has been restored to default.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("The installed AMD Radeon driver cannot be found on your system.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Same pattern as AutoResetULPS, using DisableULPSProcess and its own message.
        /// </summary>
        public void AutoDisULPS()
        {
            if (GPUList.Items.Count > 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                for (int i = 0; i < GPUList.Items.Count; i++)
                {
                    try
                    {
                        GPUList.SelectedIndex = i;
                    }
                    catch
                    {
                    }

                    DisableULPSProcess();
                }
                MessageBox.Show("Ultra-Low Power State is disabled.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("The installed AMD Radeon driver cannot be found on your system.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Same pattern as AutoResetULPS, using DisableSAMProcess.
        /// </summary>
        public void AutoDisSam()
        {
            if (GPUList.Items.Count > 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                for (int i = 0; i < GPUList.Items.Count; i++)
                {
                    try
                    {
                        GPUList.SelectedIndex = i;
                    }
                    catch
                    {
                    }

                    DisableSAMProcess();
                }
                MessageBox.Show("Rebar Control Mode is disabled.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("The installed AMD Radeon driver cannot be found on your system.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Same pattern as AutoResetULPS, using EnableSAMProcess.
        /// </summary>
        public void AutoEnSam()
        {
            if (GPUList.Items.Count > 0 && !GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                for (int i = 0; i < GPUList.Items.Count; i++)
                {
                    try
                    {
                        GPUList.SelectedIndex = i;
                    }
                    catch
                    {
                    }

                    EnableSAMProcess();
                }
                MessageBox.Show("Rebar Control Mode is enabled.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("The installed AMD Radeon driver cannot be found on your system.", "AMD Radeon Software Customize Setup", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Key is the Driver value from the device's Enum key, a path below Control\Class. The
        /// three boxes are cleared first so that values from the previously selected GPU never
        /// carry over to this one.
        /// </summary>
        public void OCLPatch(string Key)
        {
            OCLPatchList.Text = string.Empty;
            OCLPatchList32.Text = string.Empty;
            GUIDTb.Text = string.Empty;
            try
            {
                string indexValue = string.Empty;
                string InfSection = string.Empty;
                RegistryKey GetKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + Key);
                // GUIDTb receives the full key name starting with HKEY_LOCAL_MACHINE\, which is
                // the form the REG ADD commands use. If the key does not exist, GetKey is null,
                // ToString throws, and the catch leaves all three boxes empty.
                GUIDTb.Text = GetKey.ToString();
                if (GetKey != null)
                {
                    try
                    {
                        indexValue = Convert.ToString(GetKey.GetValue("OpenCLDriverName"));
                    }
                    catch
                    {
                    }
                    OCLPatchList.Text = indexValue.ToString();
                    try
                    {
                        InfSection = Convert.ToString(GetKey.GetValue("OpenCLDriverNameWoW"));
                    }
                    catch
                    {
                    }
                    OCLPatchList32.Text = InfSection.ToString();
                }
            }
            catch
            {
            }

            // Empty values are shown as "None". The check loops then compare "None" against the
            // chosen path, which never matches a path ending in amdocl64.dll, so such a GPU is
            // flagged.
            if (OCLPatchList.Text == string.Empty)
            {
                OCLPatchList.Text = "None";
            }
            if (OCLPatchList32.Text == string.Empty)
            {
                OCLPatchList32.Text = "None";
            }
            if (OCLPatchList.Text != string.Empty && OCLPatchList32.Text != string.Empty)
            {
                OCLPatchList.Enabled = true;
                OCLPatchList32.Enabled = true;
            }
            else
            {
                OCLPatchList.Enabled = false;
                OCLPatchList32.Enabled = false;
            }
        }

        /// <summary>
        /// Maps a GPUList entry of the form PCI\&lt;device&gt;\&lt;instance&gt; to the Driver value
        /// under Enum, which is the class-key path that OCLPatch opens. It returns an empty string
        /// when the key is missing or anything throws. A missing Driver value also gives an empty
        /// string, through Convert.ToString.
        /// </summary>
        public string driverClass(string Key)
        {
            try
            {
                string indexValue = string.Empty;
                RegistryKey GetKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Enum\" + Key);
                if (GetKey == null) { return string.Empty; }
                try
                {
                    indexValue = Convert.ToString(GetKey.GetValue("Driver"));
                }
                catch (Exception)
                {
                    return string.Empty;
                }
                return indexValue;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Rebuilds GPUList from the PCI device list while keeping the user's selection by its
        /// text. A device instance is listed when its vendor key name contains VEN_1002 and it has
        /// at least one CompatibleIDs entry. Its Driver value must also contain the class GUID
        /// checked below, and its class key's provider name or INF path must pass the test further
        /// down.
        /// </summary>
        private void GetGPUEnumService()
        {
            string GPUCheck = string.Empty;
            try
            {
                // Reading the selection throws when nothing is selected. GPUCheck then stays empty
                // and cannot match any entry.
                GPUCheck = GPUList.SelectedItem.ToString(); // save current values
            }
            catch
            {
            }
            GPUList.Items.Clear();
            try
            {
                RegistryKey REG = Registry.LocalMachine;
                // The PCI key is opened read-only. If the open throws, the catch
                // ends the scan, and the not-detected text is shown instead.
                REG = REG.OpenSubKey(@"SYSTEM\ControlSet001\Enum\PCI");
                foreach (string VenIcon in REG.GetSubKeyNames())
                {
                    REG.OpenSubKey(VenIcon);
                    // The match is made on the full key name, upper-cased, so VEN_1002 anywhere in
                    // the PCI subkey name qualifies regardless of case.
                    if (REG.OpenSubKey(VenIcon).ToString().ToUpper().Contains(@"VEN_1002"))
                    {
                        RegistryKey REG1 = Registry.LocalMachine;
                        // The vendor key is reopened from the HKEY_LOCAL_MACHINE root, using its
                        // full name with the HKEY_LOCAL_MACHINE\ prefix removed.
                        REG1 = REG1.OpenSubKey(REG.OpenSubKey(VenIcon).ToString().Replace(@"HKEY_LOCAL_MACHINE\", string.Empty));
                        foreach (string DevIcon in REG1.GetSubKeyNames())
                        {
                            RegistryKey REG2 = REG1.OpenSubKey(DevIcon);
                            // CompatibleIDs is copied into a scratch ComboBox only to test that it
                            // has entries.
                            ComboBox FindCombo = new ComboBox();
                            string[] GetCombo = (string[])REG2.GetValue("CompatibleIDs");
                            foreach (string getCombox in GetCombo)
                            {
                                FindCombo.Items.Add(getCombox.ToString());
                            }
                            string DriverPath = string.Empty;
                            try
                            {
                                DriverPath = REG2.GetValue("Driver").ToString();
                            }
                            catch { }
                            bool AMDCHeck = false;
                            if (DriverPath != string.Empty)
                            {
                                // Only drivers whose class path contains this GUID, ignoring case,
                                // go on to the provider test. For all others AMDCHeck stays false
                                // and the device is not listed.
                                if (DriverPath.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                {
                                    try
                                    {
                                        RegistryKey AMdProvider = Registry.LocalMachine.OpenSubKey(@"SYSTEM\ControlSet001\Control\Class\" + DriverPath);
                                        if (AMdProvider != null)
                                        {
                                            string GetICon = string.Empty;
                                            try
                                            {
                                                GetICon = AMdProvider.GetValue("ProviderName").ToString();
                                            }
                                            catch 
                                            { 
                                            }
                                            string GetAMDINF2 = string.Empty;
                                            try
                                            {
                                                GetAMDINF2 = AMdProvider.GetValue("InfPath").ToString();
                                            }
                                            catch
                                            {
                                            }
                                            // Passes when ProviderName equals AMD ignoring case,
                                            // contains "advanced micro devices", or InfPath
                                            // contains "oem". The inner checks then set AMDCHeck
                                            // from the same facts. Examples: provider "Advanced
                                            // Micro Devices, Inc." passes; another provider with
                                            // InfPath oem12.inf passes through the oem test;
                                            // another provider with a non-oem INF is skipped.
                                            if (GetICon.ToUpper().Equals("AMD") || GetICon.ToLower().Contains("advanced micro devices") || GetAMDINF2.ToLower().Contains("oem"))
                                            {
                                                
                                                 try
                                                {
                                                    if (GetICon.ToUpper().Contains("AMD") || GetICon.ToLower().Contains("advanced micro devices"))
                                                    {
                                                        AMDCHeck = true;
                                                    }
                                                    else
                                                    {
                                                        AMDCHeck = false;
                                                    }
                                                }
                                                catch { }
                                                if (!AMDCHeck)
                                                {
                                                    try
                                                    {
                                                        if (GetAMDINF2.ToLower().Contains("oem"))
                                                        {
                                                            AMDCHeck = true;
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                }
                                if (FindCombo.Items.Count > 0)
                                {
                                    // Entries are stored as the key name minus the Enum root, for
                                    // example PCI\<device>\<instance>. driverClass adds the Enum\
                                    // prefix back on.
                                    if (AMDCHeck && DriverPath.ToLower().Contains(@"{4d36e968-e325-11ce-bfc1-08002be10318}"))
                                        GPUList.Items.Add(REG1.OpenSubKey(DevIcon).ToString().Replace(@"HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", string.Empty));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // With no match, the placeholder text is added and selected, and both GPUList and
            // GUIDTb are disabled. The Auto* methods that check for the placeholder compare
            // against this exact string, so the two texts must stay identical.
            if (GPUList.Items.Count <= 0) // add msg if driver was not found
            {
                GPUList.Items.Add("Supported AMD graphics hardware not detected");
                GPUList.SelectedItem = "Supported AMD graphics hardware not detected";
                GPUList.Enabled = GUIDTb.Enabled = false;
            }
            else
            {
                try
                {
                    // Restores the previous GPU by its text. If that GPU is gone, nothing is
                    // selected and the block below picks the first entry, which raises
                    // GPUList_SelectedIndexChanged and loads that GPU's boxes.
                    GPUList.SelectedItem = GPUCheck; // load back previous values
                }
                catch
                {
                }
            }

            if (!GPUList.Items.Contains("Supported AMD graphics hardware not detected"))
            {
                if (GPUList.SelectedIndex < 0)
                {
                    GPUList.SelectedIndex = 0;
                }
                // GUIDTb is enabled again here because an earlier scan that found nothing disabled
                // it.
                GPUList.Enabled = GUIDTb.Enabled = true;
            }
        }

        /// <summary>
        /// The Search button does not rescan the driver store. It calls DriverFinder with true,
        /// which only rechecks the current candidates.
        /// </summary>
        private void FinderDriver_Click(object sender, EventArgs e)
        {
            DriverFinder(true);
        }

        /// <summary>
        /// The GPU list is rebuilt first so that the recheck in DriverFinder loops over the current
        /// set of GPUs.
        /// </summary>
        private void ReloadBtn_Click(object sender, EventArgs e)
        {
            GetGPUEnumService();
            DriverFinder(true);
        }

        /// <summary>
        /// Passes false, so no DLL-choice dialog appears and the form stays open afterward.
        /// </summary>
        private void FixedBtn_Click(object sender, EventArgs e)
        {
            AutoFixed(false);
        }

        /// <summary>
        /// Copies the AMDOCLPath choice into OCLStr and enables it, or clears and disables OCLStr
        /// when the list is empty or nothing is selected.
        /// </summary>
        private void AMDOCLPath_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AMDOCLPath.Items.Count > 0)
            {
                if (AMDOCLPath.SelectedIndex > -1)
                {
                    OCLStr.Text = AMDOCLPath.SelectedItem.ToString();
                    OCLStr.Enabled = true;
                }
                else
                {
                    OCLStr.Text = string.Empty;
                    OCLStr.Enabled = false;
                }
            }
            else
            {
                OCLStr.Text = string.Empty;
                OCLStr.Enabled = false;
            }
        }
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        // safety check/delete folder
        public void DelRootProgram(string delPath)
        {
            // Tries a recursive Directory.Delete first. If that throws, or the folder still exists
            // afterward, it falls back to cmd's rd /q /s, which removes the tree without
            // prompting, and waits at most 6000 ms (6 s) for it. A folder that does not exist
            // makes both steps no-ops.
            bool AntiCheck = false;
            if (Directory.Exists(delPath))
            {
                try
                {
                    Directory.Delete(delPath, true);
                }
                catch
                {
                    AntiCheck = true;
                }
            }
            // AntiCheck records a delete that threw, and the Exists test also catches a delete
            // that returned but left the folder in place.
            if (AntiCheck || Directory.Exists(delPath))
            {
                try
                {
                    System.Diagnostics.Process Delta = new System.Diagnostics.Process()
                    {
                        StartInfo =
                        {
                            UseShellExecute = false,
                            CreateNoWindow = true,
                            RedirectStandardOutput = true,
                            RedirectStandardError = true,
                            FileName = @"C:\Windows\System32\cmd.exe",
                            Arguments = @"/c rd /q /s """ + delPath + @""""
                        }
                    };
                    Delta.Start();
                    Delta.WaitForExit(6000);
                    Delta.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one. The base Form disposes its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog and wires the two SelectedIndexChanged handlers and the
        /// four button clicks that drive the logic above. GUIDTb, OCLPatchList, OCLPatchList32 and
        /// OCLStr are read-only, so their text changes only through code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AMDOpenCLFixed));
            this.gpuIDLb = new Label();
            this.GPUList = new ComboBox();
            this.guidLb = new Label();
            this.GUIDTb = new TextBox();
            this.OCLPathStr = new Label();
            this.OCLInstalledStr = new Label();
            this.AMDOCLPath = new ComboBox();
            this.FinderDriver = new Button();
            this.OCLPatchList = new TextBox();
            this.FixedBtn = new Button();
            this.ReloadBtn = new Button();
            this.OCLStr = new TextBox();
            this.CloseBtn = new Button();
            this.OCLPatchList32 = new TextBox();
            this.ocl64str = new Label();
            this.ocl32str = new Label();
            this.SuspendLayout();
            // 
            // gpuIDLb
            // 
            this.gpuIDLb.FlatStyle = FlatStyle.Flat;
            this.gpuIDLb.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.gpuIDLb.Location = new Point(10, 8);
            this.gpuIDLb.Name = "gpuIDLb";
            this.gpuIDLb.Size = new Size(104, 20);
            this.gpuIDLb.TabIndex = 0;
            this.gpuIDLb.Text = "GPU Device ID";
            this.gpuIDLb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // GPUList
            // 
            this.GPUList.BackColor = SystemColors.Menu;
            this.GPUList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.GPUList.FlatStyle = FlatStyle.Popup;
            this.GPUList.FormattingEnabled = true;
            this.GPUList.Location = new Point(120, 8);
            this.GPUList.Name = "GPUList";
            this.GPUList.Size = new Size(200, 23);
            this.GPUList.TabIndex = 1;
            this.GPUList.SelectedIndexChanged += new EventHandler(this.GPUList_SelectedIndexChanged);
            // 
            // guidLb
            // 
            this.guidLb.FlatStyle = FlatStyle.Flat;
            this.guidLb.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.guidLb.Location = new Point(10, 42);
            this.guidLb.Name = "guidLb";
            this.guidLb.Size = new Size(104, 20);
            this.guidLb.TabIndex = 0;
            this.guidLb.Text = "GPU GUID Path";
            this.guidLb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // GUIDTb
            // 
            this.GUIDTb.BorderStyle = BorderStyle.FixedSingle;
            this.GUIDTb.Location = new Point(120, 42);
            this.GUIDTb.Name = "GUIDTb";
            this.GUIDTb.ReadOnly = true;
            this.GUIDTb.Size = new Size(278, 23);
            this.GUIDTb.TabIndex = 3;
            this.GUIDTb.TabStop = false;
            // 
            // OCLPathStr
            // 
            this.OCLPathStr.FlatStyle = FlatStyle.Flat;
            this.OCLPathStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.OCLPathStr.Location = new Point(10, 74);
            this.OCLPathStr.Name = "OCLPathStr";
            this.OCLPathStr.Size = new Size(104, 52);
            this.OCLPathStr.TabIndex = 0;
            this.OCLPathStr.Text = "OpenCL Path";
            this.OCLPathStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // OCLInstalledStr
            // 
            this.OCLInstalledStr.FlatStyle = FlatStyle.Flat;
            this.OCLInstalledStr.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.OCLInstalledStr.Location = new Point(10, 135);
            this.OCLInstalledStr.Name = "OCLInstalledStr";
            this.OCLInstalledStr.Size = new Size(104, 20);
            this.OCLInstalledStr.TabIndex = 0;
            this.OCLInstalledStr.Text = "OpenCL Installed";
            this.OCLInstalledStr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // AMDOCLPath
            // 
            this.AMDOCLPath.BackColor = SystemColors.Menu;
            this.AMDOCLPath.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AMDOCLPath.FlatStyle = FlatStyle.Popup;
            this.AMDOCLPath.FormattingEnabled = true;
            this.AMDOCLPath.Location = new Point(120, 135);
            this.AMDOCLPath.Name = "AMDOCLPath";
            this.AMDOCLPath.Size = new Size(200, 23);
            this.AMDOCLPath.TabIndex = 6;
            this.AMDOCLPath.SelectedIndexChanged += new EventHandler(this.AMDOCLPath_SelectedIndexChanged);
            // 
            // FinderDriver
            // 
            this.FinderDriver.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.FinderDriver.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.FinderDriver.FlatAppearance.MouseOverBackColor = Color.Green;
            this.FinderDriver.FlatStyle = FlatStyle.Flat;
            this.FinderDriver.Font = new Font("Segoe UI", 8.25F);
            this.FinderDriver.Location = new Point(326, 135);
            this.FinderDriver.Margin = new Padding(3, 4, 3, 4);
            this.FinderDriver.Name = "FinderDriver";
            this.FinderDriver.Size = new Size(72, 23);
            this.FinderDriver.TabIndex = 7;
            this.FinderDriver.Text = "Search";
            this.FinderDriver.UseVisualStyleBackColor = true;
            this.FinderDriver.Click += new EventHandler(this.FinderDriver_Click);
            // 
            // OCLPatchList
            // 
            this.OCLPatchList.BorderStyle = BorderStyle.FixedSingle;
            this.OCLPatchList.Location = new Point(163, 74);
            this.OCLPatchList.Name = "OCLPatchList";
            this.OCLPatchList.ReadOnly = true;
            this.OCLPatchList.Size = new Size(235, 23);
            this.OCLPatchList.TabIndex = 4;
            this.OCLPatchList.TabStop = false;
            // 
            // FixedBtn
            // 
            this.FixedBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.FixedBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.FixedBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.FixedBtn.FlatStyle = FlatStyle.Flat;
            this.FixedBtn.Font = new Font("Segoe UI", 8.25F);
            this.FixedBtn.Location = new Point(248, 167);
            this.FixedBtn.Margin = new Padding(3, 4, 3, 4);
            this.FixedBtn.Name = "FixedBtn";
            this.FixedBtn.Size = new Size(72, 23);
            this.FixedBtn.TabIndex = 9;
            this.FixedBtn.Text = "Register";
            this.FixedBtn.UseVisualStyleBackColor = true;
            this.FixedBtn.Click += new EventHandler(this.FixedBtn_Click);
            // 
            // ReloadBtn
            // 
            this.ReloadBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.ReloadBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.ReloadBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.ReloadBtn.FlatStyle = FlatStyle.Flat;
            this.ReloadBtn.Font = new Font("Segoe UI", 8.25F);
            this.ReloadBtn.Location = new Point(326, 8);
            this.ReloadBtn.Margin = new Padding(3, 4, 3, 4);
            this.ReloadBtn.Name = "ReloadBtn";
            this.ReloadBtn.Size = new Size(72, 23);
            this.ReloadBtn.TabIndex = 2;
            this.ReloadBtn.Text = "Refresh";
            this.ReloadBtn.UseVisualStyleBackColor = true;
            this.ReloadBtn.Click += new EventHandler(this.ReloadBtn_Click);
            // 
            // OCLStr
            // 
            this.OCLStr.BorderStyle = BorderStyle.FixedSingle;
            this.OCLStr.Location = new Point(13, 167);
            this.OCLStr.Name = "OCLStr";
            this.OCLStr.ReadOnly = true;
            this.OCLStr.Size = new Size(229, 23);
            this.OCLStr.TabIndex = 8;
            this.OCLStr.TabStop = false;
            // 
            // CloseBtn
            // 
            this.CloseBtn.FlatAppearance.BorderColor = Color.DarkSlateGray;
            this.CloseBtn.FlatAppearance.MouseDownBackColor = Color.GreenYellow;
            this.CloseBtn.FlatAppearance.MouseOverBackColor = Color.Green;
            this.CloseBtn.FlatStyle = FlatStyle.Flat;
            this.CloseBtn.Font = new Font("Segoe UI", 8.25F);
            this.CloseBtn.Location = new Point(326, 167);
            this.CloseBtn.Margin = new Padding(3, 4, 3, 4);
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Size = new Size(72, 23);
            this.CloseBtn.TabIndex = 10;
            this.CloseBtn.Text = "Close";
            this.CloseBtn.UseVisualStyleBackColor = true;
            this.CloseBtn.Click += new EventHandler(this.CloseBtn_Click);
            // 
            // OCLPatchList32
            // 
            this.OCLPatchList32.BorderStyle = BorderStyle.FixedSingle;
            this.OCLPatchList32.Location = new Point(163, 103);
            this.OCLPatchList32.Name = "OCLPatchList32";
            this.OCLPatchList32.ReadOnly = true;
            this.OCLPatchList32.Size = new Size(235, 23);
            this.OCLPatchList32.TabIndex = 5;
            this.OCLPatchList32.TabStop = false;
            // 
            // ocl64str
            // 
            this.ocl64str.FlatStyle = FlatStyle.Flat;
            this.ocl64str.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ocl64str.Location = new Point(117, 74);
            this.ocl64str.Name = "ocl64str";
            this.ocl64str.Size = new Size(40, 20);
            this.ocl64str.TabIndex = 0;
            this.ocl64str.Text = "64-Bit";
            this.ocl64str.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ocl32str
            // 
            this.ocl32str.FlatStyle = FlatStyle.Flat;
            this.ocl32str.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ocl32str.Location = new Point(117, 103);
            this.ocl32str.Name = "ocl32str";
            this.ocl32str.Size = new Size(40, 20);
            this.ocl32str.TabIndex = 0;
            this.ocl32str.Text = "32-Bit";
            this.ocl32str.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // AMDOpenCLFixed
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(406, 198);
            this.Controls.Add(this.ocl32str);
            this.Controls.Add(this.ocl64str);
            this.Controls.Add(this.OCLPatchList32);
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.OCLStr);
            this.Controls.Add(this.ReloadBtn);
            this.Controls.Add(this.FixedBtn);
            this.Controls.Add(this.OCLPatchList);
            this.Controls.Add(this.FinderDriver);
            this.Controls.Add(this.OCLInstalledStr);
            this.Controls.Add(this.AMDOCLPath);
            this.Controls.Add(this.OCLPathStr);
            this.Controls.Add(this.guidLb);
            this.Controls.Add(this.GUIDTb);
            this.Controls.Add(this.gpuIDLb);
            this.Controls.Add(this.GPUList);
            this.Font = new Font("Segoe UI", 9F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(422, 237);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(422, 237);
            this.Name = "AMDOpenCLFixed";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Register AMD-OpenCL User Mode Driver";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
