/*
 * Keeps a two-level tree of graphics driver package folders: the AMD root sits at index 0 and the
 * NVIDIA root at index 1, each package node's text is a folder path, and its children hold kernel
 * driver versions and the folder's disk size. LoadWPICommit rebuilds the tree from the saved
 * binary file, dropping or refreshing each stored package, and ResetCollectionApps then points
 * AMDKKM and NVKKM at the roots that SearchPackage appends new packages to. SyncDrvHistory saves
 * the tree, reloads it, rescans every subfolder of MGRDir and restores the selection.
 * DriverSelectionColorSettings recolours the package that holds the selection. Most tree access
 * sits in empty catch blocks, so a missing node or file simply skips that step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class CalveNex : Form
    {
        /// <summary>
        /// Unit names indexed by how many times FormatSize divided by 1024; a long tops out near 8
        /// EB, so the index stops at 6 and the last two entries are never reached.
        /// </summary>
        private static readonly string[] suffixes = new string[] { "Bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        /// <summary>
        /// Resets every package line under both roots to the default text colour, then paints the
        /// package holding the current selection blue. It does nothing while calveNexRunOpenCase is
        /// set. A selection counts as AMD or NVIDIA when its parent's or grandparent's text equals
        /// a fixed root caption, so both a package node and one of its detail lines are recognised.
        /// </summary>
        public void DriverSelectionColorSettings()
        {
            if (!calveNexRunOpenCase)
            {
                // Root count; the blocks below test it before indexing root 0 or root 1, so a tree
                // with fewer roots skips those blocks instead of throwing.
                var getinitialsize = DrvHistory.Nodes.Count;
                if (getinitialsize > 0)
                { // get initial size
                    try
                    {
                        if (DrvHistory.Nodes[0].Nodes.Count > 0)
                        { // amd
                            // AMD packages carry three detail lines: kernel version, Display2
                            // kernel version and disk space. Each line is reset in its own try, so
                            // a package with fewer children still has its other lines reset.
                            for (int i = 0; i < DrvHistory.Nodes[0].Nodes.Count; i++)
                            {
                                try
                                {
                                    DrvHistory.Nodes[0].Nodes[i].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                                try
                                {
                                    DrvHistory.Nodes[0].Nodes[i].Nodes[0].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                                try
                                {
                                    DrvHistory.Nodes[0].Nodes[i].Nodes[1].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                                try
                                {
                                    // Restores the regular font on the Display2 line, undoing any
                                    // strikeout applied by an earlier selection.
                                    DrvHistory.Nodes[0].Nodes[i].Nodes[1].NodeFont = new Font(DrvHistory.Font, FontStyle.Regular);
                                }
                                catch { }
                                try
                                {
                                    DrvHistory.Nodes[0].Nodes[i].Nodes[2].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }
                // Index 1 exists only when there are at least two roots.
                if (getinitialsize > 1)
                { // get initial size
                    try
                    {
                        if (DrvHistory.Nodes[1].Nodes.Count > 0)
                        { //  nvidia
                            // NVIDIA packages carry only two detail lines, kernel version and disk
                            // space, so only child indices 0 and 1 are reset.
                            for (int u = 0; u < DrvHistory.Nodes[1].Nodes.Count; u++)
                            {
                                try
                                {
                                    DrvHistory.Nodes[1].Nodes[u].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                                try
                                {
                                    DrvHistory.Nodes[1].Nodes[u].Nodes[0].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                                try
                                {
                                    DrvHistory.Nodes[1].Nodes[u].Nodes[1].ForeColor = SystemColors.WindowText;
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }
                // Parent and grandparent texts stay empty when the selection, its parent or its
                // grandparent is missing, so selecting a root or nothing never matches a root
                // caption below.
                string getdrvhirparentparent = "";
                string getdrvhirparent = "";
                try
                {
                    getdrvhirparent = DrvHistory.SelectedNode.Parent.Text;
                }
                catch { }
                try
                {
                    getdrvhirparentparent = DrvHistory.SelectedNode.Parent.Parent.Text;
                }
                catch { }
                if (getinitialsize > 0)
                { // get initial size
                    try
                    {
                        if (DrvHistory.Nodes[0].Nodes.Count > 0)
                        { //  amd
                            // A parent match means a package node is selected; a grandparent match
                            // means one of its detail lines is selected.
                            if (getdrvhirparent.Equals("ATI Radeon Kernel Mode Driver") ||
                                getdrvhirparentparent.Equals("ATI Radeon Kernel Mode Driver"))
                            {
                                string getSelectNodeText = "";
                                try
                                {
                                    getSelectNodeText = DrvHistory.SelectedNode.Text;
                                }
                                catch { }
                                // A package node's text is its folder path, so an existing
                                // directory marks the selection as the package itself. Detail
                                // lines are not directories and fall through to the parent branch
                                // below. For example, selecting the package paints it and its
                                // children directly, while selecting its disk space line paints
                                // the same nodes through Parent.
                                if (Directory.Exists(getSelectNodeText))
                                {
                                    try
                                    {
                                        DrvHistory.SelectedNode.ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Nodes[0].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    // The Display2 line ends in "Unknown (Display2)" when no
                                    // Display2 kernel file was found; that line is greyed and
                                    // struck out instead of painted blue. This test is not inside
                                    // its own try, so an exception here is caught by the block
                                    // around the AMD root and the remaining steps are skipped.
                                    if (DrvHistory.SelectedNode.Nodes[1].Text.Equals("ATI Radeon Kernel Mode Driver: Unknown (Display2)"))
                                    {
                                        try
                                        {
                                            DrvHistory.SelectedNode.Nodes[1].ForeColor = Color.Gray;
                                        }
                                        catch { }
                                        try
                                        {
                                            DrvHistory.SelectedNode.Nodes[1].NodeFont = new Font(DrvHistory.Font, FontStyle.Strikeout);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DrvHistory.SelectedNode.Nodes[1].ForeColor = Color.Blue;
                                        }
                                        catch { }
                                        try
                                        {
                                            DrvHistory.SelectedNode.Nodes[1].NodeFont = new Font(DrvHistory.Font, FontStyle.Regular);
                                        }
                                        catch { }
                                    }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Nodes[2].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                }
                                // The selected text is not an existing folder, so the selection is
                                // treated as a detail line and its parent package and that
                                // package's children are painted.
                                if (!Directory.Exists(getSelectNodeText))
                                {
                                    try
                                    {
                                        DrvHistory.SelectedNode.Parent.ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Parent.Nodes[0].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    // Same Display2 test as above, applied to the parent package's
                                    // second child.
                                    if (DrvHistory.SelectedNode.Parent.Nodes[1].Text.Equals("ATI Radeon Kernel Mode Driver: Unknown (Display2)"))
                                    {
                                        try
                                        {
                                            DrvHistory.SelectedNode.Parent.Nodes[1].ForeColor = Color.Gray;
                                        }
                                        catch { }
                                        try
                                        {
                                            DrvHistory.SelectedNode.Parent.Nodes[1].NodeFont = new Font(DrvHistory.Font, FontStyle.Strikeout);
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DrvHistory.SelectedNode.Parent.Nodes[1].ForeColor = Color.Blue;
                                        }
                                        catch { }
                                        try
                                        {
                                            DrvHistory.SelectedNode.Parent.Nodes[1].NodeFont = new Font(DrvHistory.Font, FontStyle.Regular);
                                        }
                                        catch { }
                                    }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Parent.Nodes[2].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch { }
                }
                if (getinitialsize > 1)
                { // get initial size
                    try
                    {
                        if (DrvHistory.Nodes[1].Nodes.Count > 0)
                        { //  nvidia
                            // NVIDIA selection is painted the same way, but with two detail lines
                            // and no Display2 case.
                            if (getdrvhirparent.Equals("NVIDIA Windows Kernel Mode Driver") ||
                                getdrvhirparentparent.Equals("NVIDIA Windows Kernel Mode Driver"))
                            {
                                string getSelectNodeText = "";
                                try
                                {
                                    getSelectNodeText = DrvHistory.SelectedNode.Text;
                                }
                                catch { }
                                // Selection is the package node itself.
                                if (Directory.Exists(getSelectNodeText))
                                {
                                    try
                                    {
                                        DrvHistory.SelectedNode.ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Nodes[0].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Nodes[1].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                }
                                // Selection is a detail line, so the parent package and its two
                                // children are painted.
                                if (!Directory.Exists(getSelectNodeText))
                                {
                                    try
                                    {
                                        DrvHistory.SelectedNode.Parent.ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Parent.Nodes[0].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                    try
                                    {
                                        DrvHistory.SelectedNode.Parent.Nodes[1].ForeColor = Color.Blue;
                                    }
                                    catch { }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from SaveBin\CalveNexHistoryBin.wpi under the startup folder and
        /// checks every stored package against the disk again. AMDKKM and NVKKM are cleared as well
        /// as the tree because they may still point at roots from an earlier load that Clear has
        /// detached. If the tree is still empty at the end, InitializationHistory adds two empty
        /// roots.
        /// </summary>
        public void LoadWPICommit()
        {
            DrvHistory.Nodes.Clear();
            AMDKKM.Nodes.Clear();
            NVKKM.Nodes.Clear();
            if (File.Exists(Application.StartupPath + "\\SaveBin\\CalveNexHistoryBin.wpi"))
            {
                // LoadTree swallows its own errors, so a damaged file leaves the tree empty and
                // the count check at the end creates fresh roots.
                LoadTree(DrvHistory, Application.StartupPath + "\\SaveBin\\CalveNexHistoryBin.wpi");
                try
                {
                    if (DrvHistory.Nodes[0].Nodes.Count > 0)
                    { //  amd
                        // Walks backwards so that removing a package only shifts indices already
                        // visited. With three packages, for example, removing index 2 leaves
                        // indices 0 and 1 unchanged for the next passes.
                        for (int l = DrvHistory.Nodes[0].Nodes.Count - 1; l >= 0; l--)
                        {
                            try
                            {
                                // A package whose folder has vanished is dropped at once and skips
                                // the version refresh.
                                if (!Directory.Exists(DrvHistory.Nodes[0].Nodes[l].Text))
                                {
                                    try
                                    {
                                        DrvHistory.Nodes[0].Nodes[l].Remove();
                                        continue;
                                    }
                                    catch { continue; }
                                }
                                try
                                {
                                    // Entries that IsEnabledPath rejects, such as the program's
                                    // own folder or very short paths, are removed rather than
                                    // refreshed.
                                    if (IsEnabledPath(DrvHistory.Nodes[0].Nodes[l].Text))
                                    {
                                        string getdrvdir = DrvHistory.Nodes[0].Nodes[l].Text;
                                        string[] amdFilesdir2 = null;
                                        string[] amdFilesdir = null;
                                        // An AMD package needs at least one of these two WT6A_INF
                                        // folders plus Setup.exe at the package root.
                                        string amd1 = "\\Packages\\Drivers\\Display\\WT6A_INF";
                                        string amd2 = "\\Packages\\Drivers\\Display2\\WT6A_INF";
                                        if (Directory.Exists(getdrvdir + amd1) ||
                                        Directory.Exists(getdrvdir + amd2))
                                        {
                                            if (File.Exists(getdrvdir + "\\Setup.exe"))
                                            {
                                                try
                                                {
                                                    // The Display folder's results go into amdFilesdir2
                                                    // and FoundAMDdrv2, and the Display2 folder's into
                                                    // amdFilesdir and FoundAMDdrv. Each search has its
                                                    // own try, so a missing Display2 folder leaves its
                                                    // array null without affecting the Display search.
                                                    amdFilesdir2 = Directory.GetFiles(getdrvdir + amd1, "*.sys", SearchOption.AllDirectories);
                                                }
                                                catch { }
                                                try
                                                {
                                                    amdFilesdir = Directory.GetFiles(getdrvdir + amd2, "*.sys", SearchOption.AllDirectories);
                                                }
                                                catch { }
                                                string FoundAMDdrv2 = "";
                                                string FoundAMDdrv = "";
                                                try
                                                {
                                                    if (amdFilesdir2 != null && amdFilesdir2.Length > 0)
                                                    {
                                                        for (int li = 0; li < amdFilesdir2.Length; li++)
                                                        {
                                                            // The first file named amdkmdag.sys wins, compared
                                                            // case-insensitively; later matches in other
                                                            // subfolders are ignored.
                                                            if (Path.GetFileName(amdFilesdir2[li].ToString()).ToLower().Equals("amdkmdag.sys"))
                                                            {
                                                                FoundAMDdrv2 = amdFilesdir2[li].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                catch { }
                                                try
                                                {
                                                    if (amdFilesdir != null && amdFilesdir.Length > 0)
                                                    {
                                                        for (int ls = 0; ls < amdFilesdir.Length; ls++)
                                                        {
                                                            if (Path.GetFileName(amdFilesdir[ls].ToString()).ToLower().Equals("amdkmdag.sys"))
                                                            {
                                                                FoundAMDdrv = amdFilesdir[ls].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                catch { }
                                                // Only the Display kernel file is required. When
                                                // Display2 has none, FoundAMDdrv stays empty and
                                                // GetSysVer returns "Unknown" for it, which yields
                                                // the Display2 line that
                                                // DriverSelectionColorSettings greys out.
                                                if (FoundAMDdrv2 != "")
                                                {
                                                    // Size and both versions are read fresh from disk,
                                                    // so the stored detail lines are replaced with
                                                    // current values on every load.
                                                    string amdsize = DriverFolderSize(getdrvdir);
                                                    string amdkernel = GetSysVer(FoundAMDdrv2);
                                                    string amd2kernel = GetSysVer(FoundAMDdrv);
                                                    // edit node
                                                    try
                                                    {
                                                        // Three removals at index 0 strip the old kernel,
                                                        // Display2 and size lines. Each sits in its own try,
                                                        // so a package saved with fewer children still gets
                                                        // the new lines added below.
                                                        DrvHistory.Nodes[0].Nodes[l].Nodes[0].Remove();
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        DrvHistory.Nodes[0].Nodes[l].Nodes[0].Remove();
                                                    }
                                                    catch { }
                                                    try
                                                    {
                                                        DrvHistory.Nodes[0].Nodes[l].Nodes[0].Remove();
                                                    }
                                                    catch { }
                                                    // The add order fixes the child indices that
                                                    // DriverSelectionColorSettings relies on: 0 is the
                                                    // kernel, 1 is Display2 and 2 is the disk space.
                                                    DrvHistory.Nodes[0].Nodes[l].Nodes.Add(AMDKMDGlobal + ": " + amdkernel);
                                                    DrvHistory.Nodes[0].Nodes[l].Nodes.Add(AMDKMDGlobal + ": " + amd2kernel + " (Display2)");
                                                    DrvHistory.Nodes[0].Nodes[l].Nodes.Add(DiskSpac + ": " + amdsize);
                                                }
                                                else
                                                {
                                                    // Without amdkmdag.sys under Display, the folder is
                                                    // no longer treated as a package and its entry is
                                                    // dropped.
                                                    try
                                                    {
                                                        DrvHistory.Nodes[0].Nodes[l].Remove();
                                                    }
                                                    catch { }
                                                }
                                            }
                                            else
                                            {
                                                // Setup.exe is missing at the package root, so the
                                                // entry is dropped.
                                                try
                                                {
                                                    DrvHistory.Nodes[0].Nodes[l].Remove();
                                                }
                                                catch { }
                                            }
                                        }
                                        else
                                        {
                                            // Neither WT6A_INF folder exists, so the entry is
                                            // dropped.
                                            try
                                            {
                                                DrvHistory.Nodes[0].Nodes[l].Remove();
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DrvHistory.Nodes[0].Nodes[l].Remove();
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                            catch { }
                        }
                    }
                }
                catch { }
                try
                {
                    // The NVIDIA pass mirrors the AMD pass: it walks backwards, drops vanished or
                    // rejected folders and refreshes the rest.
                    if (DrvHistory.Nodes[1].Nodes.Count > 0)
                    { // nvidia
                        for (int jm = DrvHistory.Nodes[1].Nodes.Count - 1; jm >= 0; jm--)
                        {
                            try
                            {
                                if (!Directory.Exists(DrvHistory.Nodes[1].Nodes[jm].Text))
                                {
                                    try
                                    {
                                        DrvHistory.Nodes[1].Nodes[jm].Remove();
                                        continue;
                                    }
                                    catch { continue; }
                                }
                                try
                                {
                                    if (IsEnabledPath(DrvHistory.Nodes[1].Nodes[jm].Text))
                                    {
                                        string getdrvdir = DrvHistory.Nodes[1].Nodes[jm].Text;
                                        string[] nvFilesdir = null;
                                        string[] nvFilesdir2 = null;
                                        // An NVIDIA package needs a Display.Driver folder,
                                        // Setup.exe at the root, either nvlddmkm.sys or
                                        // nvlddmkm.sy_ below Display.Driver, and dbInstaller.exe
                                        // in Display.Driver.
                                        string nvidiaFound = "\\Display.Driver";
                                        if (Directory.Exists(getdrvdir + nvidiaFound))
                                        {
                                            if (File.Exists(getdrvdir + "\\Setup.exe"))
                                            {
                                                try
                                                {
                                                    nvFilesdir = Directory.GetFiles(getdrvdir + nvidiaFound, "*.sys", SearchOption.AllDirectories);
                                                }
                                                catch { }
                                                try
                                                {
                                                    // The .sy_ search only proves that a kernel file is
                                                    // present; its path is never used to read a version.
                                                    nvFilesdir2 = Directory.GetFiles(getdrvdir + nvidiaFound, "*.sy_", SearchOption.AllDirectories);
                                                }
                                                catch { }
                                                string FoundNVdrv = "";
                                                string FoundNVdrv2 = "";
                                                try
                                                {
                                                    if (nvFilesdir != null && nvFilesdir.Length > 0)
                                                    {
                                                        for (int ms = 0; ms < nvFilesdir.Length; ms++)
                                                        {
                                                            if (Path.GetFileName(nvFilesdir[ms].ToString()).ToLower().Equals("nvlddmkm.sys"))
                                                            {
                                                                FoundNVdrv = nvFilesdir[ms].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                catch { }
                                                try
                                                {
                                                    if (nvFilesdir2 != null && nvFilesdir2.Length > 0)
                                                    {
                                                        for (int mo = 0; mo < nvFilesdir2.Length; mo++)
                                                        {
                                                            if (Path.GetFileName(nvFilesdir2[mo].ToString()).ToLower().Equals("nvlddmkm.sy_"))
                                                            {
                                                                FoundNVdrv2 = nvFilesdir2[mo].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                catch { }
                                                // Either kernel file is enough to keep the package.
                                                if (FoundNVdrv != "" || FoundNVdrv2 != "")
                                                {
                                                    // Without dbInstaller.exe the entry is removed, even
                                                    // when a kernel file exists.
                                                    if (File.Exists(getdrvdir + nvidiaFound + "\\dbInstaller.exe"))
                                                    {
                                                        string nvsize = DriverFolderSize(getdrvdir);
                                                        string nvkernel = GetSysVer(FoundNVdrv);
                                                        string startGet = string.Empty;
                                                        // The version falls back to dbInstaller.exe when the
                                                        // .sys file gives none. For example, a package
                                                        // holding only nvlddmkm.sy_ leaves FoundNVdrv empty,
                                                        // GetSysVer("") returns "Unknown", and the version
                                                        // line shows dbInstaller.exe's file version instead.
                                                        if (nvkernel == "Unknown")
                                                        {
                                                            startGet = GetSysVer(getdrvdir + nvidiaFound + "\\dbInstaller.exe");
                                                        }
                                                        else
                                                        {
                                                            startGet = nvkernel;
                                                        }
                                                        // edit node
                                                        try
                                                        {
                                                            // Two removals strip the old kernel and size lines;
                                                            // the two adds below recreate them as children 0 and
                                                            // 1, the indices the colouring code uses.
                                                            DrvHistory.Nodes[1].Nodes[jm].Nodes[0].Remove();
                                                        }
                                                        catch { }
                                                        try
                                                        {
                                                            DrvHistory.Nodes[1].Nodes[jm].Nodes[0].Remove();
                                                        }
                                                        catch { }
                                                        DrvHistory.Nodes[1].Nodes[jm].Nodes.Add(NVKMDGlobal + ": " + startGet);
                                                        DrvHistory.Nodes[1].Nodes[jm].Nodes.Add(DiskSpac + ": " + nvsize);
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            DrvHistory.Nodes[1].Nodes[jm].Remove();
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        DrvHistory.Nodes[1].Nodes[jm].Remove();
                                                    }
                                                    catch { }
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    DrvHistory.Nodes[1].Nodes[jm].Remove();
                                                }
                                                catch { }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                DrvHistory.Nodes[1].Nodes[jm].Remove();
                                            }
                                            catch { }
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            DrvHistory.Nodes[1].Nodes[jm].Remove();
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                            catch { }
                        }
                    }
                }
                catch { }
                // Points AMDKKM and NVKKM at the newly loaded roots, so later SearchPackage calls
                // add to the visible tree rather than to the nodes detached by the Clear above.
                ResetCollectionApps();
            }
            // Also reached when no save file exists, so a first start still gets both roots.
            if (DrvHistory.Nodes.Count == 0)
            {
                InitializationHistory();
            }
        }

        /// <summary>
        /// Checks one folder for an AMD or NVIDIA driver package and appends it under the matching
        /// root unless that root already has a node with the same path. The AMD layout is tested
        /// first and the NVIDIA test is only its else branch, so a folder holding either AMD
        /// Display folder is never considered as NVIDIA. AMDKKM and NVKKM must already reference
        /// the roots, because the duplicate loops read them outside any try.
        /// </summary>
        public void SearchPackage(string InputFolder)
        {
            string[] amdFilesdir2 = null;
            string[] amdFilesdir = null;
            string amd1 = "\\Packages\\Drivers\\Display\\WT6A_INF";
            string amd2 = "\\Packages\\Drivers\\Display2\\WT6A_INF";
            string nvidiaFound = "\\Display.Driver";
            // IsEnabledPath runs first, so the program's own folder and short paths are never
            // scanned.
            if (IsEnabledPath(InputFolder))
            {
                if (Directory.Exists(InputFolder + amd1) ||
                  Directory.Exists(InputFolder + amd2))
                {
                    // Without Setup.exe, an AMD-looking folder is ignored.
                    if (File.Exists(InputFolder + "\\Setup.exe"))
                    {
                        try
                        {
                            amdFilesdir2 = Directory.GetFiles(InputFolder + amd1, "*.sys", SearchOption.AllDirectories);
                        }
                        catch { }
                        try
                        {
                            amdFilesdir = Directory.GetFiles(InputFolder + amd2, "*.sys", SearchOption.AllDirectories);
                        }
                        catch { }
                        string FoundAMDdrv2 = "";
                        string FoundAMDdrv = "";
                        try
                        {
                            if (amdFilesdir2 != null && amdFilesdir2.Length > 0)
                            {
                                for (int j = 0; j < amdFilesdir2.Length; j++)
                                {
                                    if (Path.GetFileName(amdFilesdir2[j].ToString()).ToLower().Equals("amdkmdag.sys"))
                                    {
                                        FoundAMDdrv2 = amdFilesdir2[j].ToString();
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                        try
                        {
                            if (amdFilesdir != null && amdFilesdir.Length > 0)
                            {
                                for (int k = 0; k < amdFilesdir.Length; k++)
                                {
                                    if (Path.GetFileName(amdFilesdir[k].ToString()).ToLower().Equals("amdkmdag.sys"))
                                    {
                                        FoundAMDdrv = amdFilesdir[k].ToString();
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                        // As in LoadWPICommit, only the Display folder's amdkmdag.sys is required;
                        // a missing Display2 file only yields an "Unknown" Display2 line.
                        if (FoundAMDdrv2 != "")
                        {
                            bool NeedToAdd = true;
                            for (int m = 0; m < AMDKKM.Nodes.Count; m++)
                            {
                                try
                                {
                                    // The duplicate test compares lower-cased paths, so "C:\Pkg"
                                    // and "c:\pkg" count as one package. A trailing backslash
                                    // still produces a different text and therefore a separate
                                    // entry.
                                    if (AMDKKM.Nodes[m].Text.ToLower().Equals(InputFolder.ToLower()))
                                    {
                                        NeedToAdd = false;
                                        break;
                                    }
                                }
                                catch { }
                            }
                            if (NeedToAdd)
                            {
                                // Children are added in the order kernel, Display2, disk space,
                                // which matches what LoadWPICommit rebuilds and what
                                // DriverSelectionColorSettings indexes.
                                TreeNode tn = AMDKKM.Nodes.Add(InputFolder);
                                string amdsize = DriverFolderSize(InputFolder);
                                string amdkernel = GetSysVer(FoundAMDdrv2);
                                string amd2kernel = GetSysVer(FoundAMDdrv);
                                tn.Nodes.Add(AMDKMDGlobal + ": " + amdkernel);
                                tn.Nodes.Add(AMDKMDGlobal + ": " + amd2kernel + " (Display2)");
                                tn.Nodes.Add(DiskSpac + ": " + amdsize);
                            }
                        }
                    }
                }
                else if (Directory.Exists(InputFolder + nvidiaFound) && File.Exists(InputFolder + "\\Setup.exe"))
                {
                    try
                    {
                        // In this branch the amd-named variables hold NVIDIA results: amdFilesdir2
                        // and FoundAMDdrv2 for nvlddmkm.sys, and amdFilesdir and FoundAMDdrv for
                        // nvlddmkm.sy_.
                        amdFilesdir2 = Directory.GetFiles(InputFolder + nvidiaFound, "*.sys", SearchOption.AllDirectories);
                    }
                    catch { }
                    try
                    {
                        amdFilesdir = Directory.GetFiles(InputFolder + nvidiaFound, "*.sy_", SearchOption.AllDirectories);
                    }
                    catch { }
                    string FoundAMDdrv2 = "";
                    string FoundAMDdrv = "";
                    try
                    {
                        if (amdFilesdir2 != null && amdFilesdir2.Length > 0)
                        {
                            for (int n = 0; n < amdFilesdir2.Length; n++)
                            {
                                if (Path.GetFileName(amdFilesdir2[n].ToString()).ToLower().Equals("nvlddmkm.sys"))
                                {
                                    FoundAMDdrv2 = amdFilesdir2[n].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        if (amdFilesdir != null && amdFilesdir.Length > 0)
                        {
                            for (int q = 0; q < amdFilesdir.Length; q++)
                            {
                                if (Path.GetFileName(amdFilesdir[q].ToString()).ToLower().Equals("nvlddmkm.sy_"))
                                {
                                    FoundAMDdrv = amdFilesdir[q].ToString();
                                    break;
                                }
                            }
                        }
                    }
                    catch { }
                    if (FoundAMDdrv2 != "" || FoundAMDdrv != "")
                    {
                        // dbInstaller.exe is required here too, so a package added now passes the
                        // same check when LoadWPICommit next reloads it.
                        if (File.Exists(InputFolder + nvidiaFound + "\\dbInstaller.exe"))
                        {
                            bool NeedToAdd = true;
                            for (int m = 0; m < NVKKM.Nodes.Count; m++)
                            {
                                try
                                {
                                    if (NVKKM.Nodes[m].Text.ToLower().Equals(InputFolder.ToLower()))
                                    {
                                        NeedToAdd = false;
                                        break;
                                    }
                                }
                                catch { }
                            }
                            if (NeedToAdd)
                            {
                                TreeNode tn = NVKKM.Nodes.Add(InputFolder);
                                string amdsize = DriverFolderSize(InputFolder);
                                string amdkernel = GetSysVer(FoundAMDdrv2);
                                string startGet = string.Empty;
                                // Same fallback as in LoadWPICommit: an "Unknown" .sys version,
                                // including when only the .sy_ file exists, is replaced by
                                // dbInstaller.exe's file version.
                                if (amdkernel == "Unknown")
                                {
                                    startGet = GetSysVer(InputFolder + nvidiaFound + "\\dbInstaller.exe");
                                }
                                else
                                {
                                    startGet = amdkernel;
                                }
                                // Two children, version then disk space, as the NVIDIA colouring
                                // code expects.
                                tn.Nodes.Add(NVKMDGlobal + ": " + startGet);
                                
                                tn.Nodes.Add(DiskSpac + ": " + amdsize);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scales a byte count by dividing it by 1024 while the next quotient would round to at
        /// least one, then prints one decimal place followed by the unit. Math.Round on decimal
        /// rounds halves to even, so 512 bytes gives 0.5, which rounds to 0, and stays
        /// "512.0Bytes", while 600 bytes gives 0.59, which rounds to 1, and becomes "0.6KB". For
        /// 1,572,864 bytes the loop passes 1536 KB, then 1.5 MB, and stops because 1.5/1024 rounds
        /// to 0, giving "1.5MB".
        /// </summary>
        public string FormatSize(long bytes)
        {
            int counter = 0;
            decimal number = (decimal)bytes;
            // Zero or negative input never enters the loop and is reported in Bytes.
            while (Math.Round(number / 1024) >= 1)
            {
                number = number / 1024;
                counter++;
            }
            // counter is the number of divisions made, so it selects the matching suffix.
            return string.Format("{0:n1}{1}", number, suffixes[counter]);
        }

        /// <summary>
        /// Adds up the lengths of every file below the folder, recursively, and formats the total
        /// with FormatSize. A missing folder, or a failed file listing such as denied access, gives
        /// "0.0Bytes". An error while reading one file's length ends the sum at that point, and the
        /// total reached so far is formatted.
        /// </summary>
        public string DriverFolderSize(string InputSourceLocation)
        {
            long totalSize = 0;
            string[] filesdir = null;
            if (Directory.Exists(InputSourceLocation))
            {
                try
                {
                    filesdir = Directory.GetFiles(InputSourceLocation, "*.*", SearchOption.AllDirectories);
                }
                catch { }
                try
                {
                    if (filesdir != null && filesdir.Length > 0)
                    {
                        for (int i = 0; i < filesdir.Length; i++)
                        {
                            // FileInfo.Length throws for a file that disappeared after listing;
                            // the catch below then ends the whole loop.
                            FileInfo finfo = new FileInfo(filesdir[i]);
                            long FilSize = finfo.Length;
                            totalSize += FilSize;
                        }
                    }
                }
                catch { }
            }
            return FormatSize(totalSize);
        }

        /// <summary>
        /// Returns false for folders a driver scan must skip: the startup folder itself compared
        /// case-insensitively, any folder that directly contains CalveNex.exe, and any path shorter
        /// than four characters. For example, "C:\" has three characters and is rejected, while
        /// "C:\D" passes the length test.
        /// </summary>
        public bool IsEnabledPath(string OutPath)
        {
            string getexiststartuppath = Application.StartupPath;
            if (OutPath.ToLower() == getexiststartuppath.ToLower() ||
                File.Exists(OutPath + "\\CalveNex.exe") || OutPath.Length < 4)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Points AMDKKM and NVKKM at roots 0 and 1. The separate try blocks let the AMD reference
        /// update even when the tree has only one root. With an empty tree, both keep their
        /// previous values.
        /// </summary>
        public void ResetCollectionApps()
        {
            try
            {
                AMDKKM = DrvHistory.Nodes[0];
            }
            catch { }
            try
            {
                NVKKM = DrvHistory.Nodes[1];
            }
            catch { }
        }

        /// <summary>
        /// Reads the file version resource of a file. Null, empty and whitespace-only versions all
        /// become "Unknown", as does any exception, such as a missing file or an empty path.
        /// Callers compare against "Unknown" to choose a fallback.
        /// </summary>
        public string GetSysVer(string DLLpath)
        {
            try
            {
                string versionNumber = FileVersionInfo.GetVersionInfo(DLLpath).FileVersion;
                if (string.IsNullOrEmpty(versionNumber) ||
                    string.IsNullOrWhiteSpace(versionNumber) ||
                    versionNumber == string.Empty)
                {
                    return "Unknown";
                }
                else
                {
                    return versionNumber;
                }
            }
            catch { }
            return "Unknown";
        }

        /// <summary>
        /// Opens an existing file and deserializes one object with BinaryFormatter, expecting a
        /// sequence of TreeNode that is appended to the tree's roots. If the object is not such a
        /// sequence, the as cast yields null and ToArray throws. That exception, like any read or
        /// format error, is swallowed and leaves the tree unchanged. Roots are appended rather than
        /// replaced, so callers clear the tree first, as LoadWPICommit does.
        /// </summary>
        public static void LoadTree(TreeView tree, string filename)
        {
            try
            {
                using (Stream stream = File.Open(filename, FileMode.Open))
                {
                    var bformatter = new BinaryFormatter();
                    TreeNode[] t = (bformatter.Deserialize(stream) as IEnumerable<TreeNode>).ToArray();
                    tree.Nodes.AddRange(t);
                }
            }
            catch { }
        }
    
        /// <summary>
        /// Creates the two roots in a fixed order. The AMD root must be added first, because every
        /// other method addresses it as index 0 and the NVIDIA root as index 1. Each returned node
        /// is kept so SearchPackage can add packages directly to it.
        /// </summary>
        public void InitializationHistory()
        {
            AMDKKM = DrvHistory.Nodes.Add(AMDKMDGlobal);
            NVKKM = DrvHistory.Nodes.Add(NVKMDGlobal);
        }

        /// <summary>
        /// Runs a full interactive sync: save and reload, rescan MGRDir, then restore the
        /// selection, with no RSC selection.
        /// </summary>
        private void AddDrvDir_Click(object sender, EventArgs e)
        {
            SyncDrvHistory(false, false, "");
        }

        /// <summary>
        /// Refreshes the driver history tree. Outside the first run it remembers the selection,
        /// writes the tree to the save file and reloads it through LoadWPICommit, which drops or
        /// refreshes entries. It then adds new packages found in MGRDir and tries to reselect the
        /// remembered node. FirstRun skips saving, reloading and reselecting, so AMDKKM and NVKKM
        /// must already reference the roots. RSCMode finally selects the first line of the AMD
        /// package whose path equals RSCModeStr.
        /// </summary>
        public void SyncDrvHistory(bool FirstRun, bool RSCMode, string RSCModeStr)
        {
            // get selected nodes
            string getSelectedParentNode = string.Empty;
            string getSelectedChildNode = string.Empty;
            if (!FirstRun)
            {
                try
                { // get parent
                    // Both texts stay empty when nothing is selected; the parent text also stays
                    // empty when a root is selected.
                    getSelectedParentNode = DrvHistory.SelectedNode.Parent.Text;
                }
                catch { }
                try
                { // get child
                    getSelectedChildNode = DrvHistory.SelectedNode.Text;
                }
                catch { }
                // SaveBin must exist before SaveTree writes into it; a failure to create it is
                // ignored.
                if (!Directory.Exists(Application.StartupPath + "\\SaveBin"))
                {
                    try
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\SaveBin");
                    }
                    catch { }
                }
                // The save must come before LoadWPICommit, because that method clears the tree and
                // rebuilds it only from this file. Packages added since the last save would
                // otherwise be lost.
                SaveTree(DrvHistory, Application.StartupPath + "\\SaveBin\\CalveNexHistoryBin.wpi");
                LoadWPICommit();
            }            
            // Each direct subfolder of MGRDir is a candidate package; deeper folders are not
            // scanned. SearchPackage skips paths already present under a root.
            if (Directory.Exists(MGRDir))
            {
                string[] dirNames = null;
                try
                {
                    dirNames = Directory.GetDirectories(MGRDir);
                }
                catch { }
                if (dirNames != null && dirNames.Length > 0)
                {
                    for (int c = 0; c < dirNames.Length; c++)
                    {
                        SearchPackage(dirNames[c]);
                    }
                }
            }
            if (!FirstRun)
            {
                // The remembered parent text is first looked for among package nodes, which means
                // a detail line was selected, and then among roots, which means a package was
                // selected.
                string setNodeSelPar = getSelectedParentNode;
                string setNodeSelSub = getSelectedChildNode;
                bool skipAll = false;
                int preparIndex = -1;
                int subparIndex = -1;
                if (DrvHistory.Nodes.Count > 0)
                {
                    for (int q = 0; q < DrvHistory.Nodes.Count; q++)
                    {
                        for (int qq = 0; qq < DrvHistory.Nodes[q].Nodes.Count; qq++)
                        {
                            // The old selection was a detail line of this package. The line with
                            // the same text is reselected, or the package itself if the old
                            // selection had no text.
                            if (DrvHistory.Nodes[q].Nodes[qq].Text == setNodeSelPar)
                            {
                                preparIndex = q;
                                subparIndex = qq;
                                if (setNodeSelSub != string.Empty)
                                {
                                    for (int qqq = 0; qqq < DrvHistory.Nodes[q].Nodes[qq].Nodes.Count; qqq++)
                                    {
                                        if (DrvHistory.Nodes[q].Nodes[qq].Nodes[qqq].Text == setNodeSelSub)
                                        {
                                            try
                                            {
                                                DrvHistory.SelectedNode = DrvHistory.Nodes[q].Nodes[qq].Nodes[qqq];
                                                DrvHistory.Nodes[q].Nodes[qq].Nodes[qqq].Expand();
                                                DrvHistory.Focus();
                                            }
                                            catch { }
                                            skipAll = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        DrvHistory.SelectedNode = DrvHistory.Nodes[q].Nodes[qq];
                                        DrvHistory.Nodes[q].Nodes[qq].Expand();
                                        DrvHistory.Focus();
                                    }
                                    catch { }
                                    skipAll = true;
                                    break;
                                }
                            }
                        }
                        // The old selection was a package under this root, so the package with the
                        // same path is reselected and expanded.
                        if (DrvHistory.Nodes[q].Text == setNodeSelPar)
                        {
                            preparIndex = q;
                            if (setNodeSelSub != string.Empty)
                            {
                                for (int qq = 0; qq < DrvHistory.Nodes[q].Nodes.Count; qq++)
                                {
                                    if (DrvHistory.Nodes[q].Nodes[qq].Text == setNodeSelSub)
                                    {
                                        try
                                        {
                                            DrvHistory.SelectedNode = DrvHistory.Nodes[q].Nodes[qq];
                                            DrvHistory.Nodes[q].Nodes[qq].Expand();
                                            DrvHistory.Focus();
                                        }
                                        catch { }
                                        skipAll = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    DrvHistory.SelectedNode = DrvHistory.Nodes[q];
                                    DrvHistory.Nodes[q].Expand();
                                    DrvHistory.Focus();
                                }
                                catch { }
                                skipAll = true;
                                break;
                            }
                        }
                    }
                    // Fallback for when the package was found but its old detail line was not, for
                    // example when the reload changed that line's disk size or version. If the
                    // size line read "1.4GB" before the reload and "1.5GB" after, the texts differ
                    // and the package node itself is selected.
                    if (!skipAll)
                    {
                        if (preparIndex > -1 && subparIndex > -1)
                        {
                            try
                            {
                                DrvHistory.SelectedNode = DrvHistory.Nodes[preparIndex].Nodes[subparIndex];
                                DrvHistory.Nodes[preparIndex].Nodes[subparIndex].Expand();
                                DrvHistory.Focus();
                            }
                            catch { }
                        }
                    }
                    // RSCMode overrides the restored selection, and it only searches the AMD root.
                    if (RSCMode && DrvHistory.Nodes.Count > 0)
                    {
                        try
                        {
                            if (DrvHistory.Nodes[0].Nodes.Count > 0)
                            {
                                try
                                {
                                    for (int x = 0; x < DrvHistory.Nodes[0].Nodes.Count; x++)
                                    {
                                        try
                                        {
                                            if (DrvHistory.Nodes[0].Nodes[x].Text == RSCModeStr)
                                            {
                                                try
                                                {
                                                    // The package's first child, the kernel version
                                                    // line, is selected, and the package is expanded so
                                                    // that line is visible.
                                                    DrvHistory.SelectedNode = DrvHistory.Nodes[0].Nodes[x].Nodes[0];
                                                    DrvHistory.Nodes[0].Nodes[x].Expand();
                                                    DrvHistory.Focus();
                                                }
                                                catch { }
                                                break;
                                            }
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                }
            }
            // A last pass removes package nodes whose folders no longer exist. After that, the
            // tree's after-select handler is called directly with null sender and arguments.
            LoopSyncHistory();
            DrvHistory_AfterSelect(null, null);
        }

        /// <summary>
        /// Removes every package node whose folder path no longer exists, under both roots, walking
        /// each list backwards so removals do not skip entries. Unlike LoadWPICommit, it checks
        /// nothing else and leaves the detail lines untouched. It does nothing while
        /// calveNexRunOpenCase is set.
        /// </summary>
        public void LoopSyncHistory()
        {
            if (!calveNexRunOpenCase)
            {
                if (DrvHistory.Nodes.Count > 0)
                {
                    try
                    {
                        if (DrvHistory.Nodes[0].Nodes.Count > 0)
                        {
                            for (int i = DrvHistory.Nodes[0].Nodes.Count - 1; i >= 0; i--)
                            {
                                try
                                {
                                    if (!Directory.Exists(DrvHistory.Nodes[0].Nodes[i].Text))
                                    {
                                        try
                                        {
                                            DrvHistory.Nodes[0].Nodes[i].Remove();
                                        }
                                        catch { }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                    try
                    {
                        if (DrvHistory.Nodes[1].Nodes.Count > 0)
                        { //  nvidia
                            for (int i = DrvHistory.Nodes[1].Nodes.Count - 1; i >= 0; i--)
                            {
                                try
                                {
                                    if (!Directory.Exists(DrvHistory.Nodes[1].Nodes[i].Text))
                                    {
                                        try
                                        {
                                            DrvHistory.Nodes[1].Nodes[i].Remove();
                                        }
                                        catch { }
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

        /// <summary>
        /// Collapses the tree, then selects the first detail line of the package whose text equals
        /// ChillName, looking under every root. The break only leaves the inner loop, so later
        /// roots are still searched and a same-named package there is selected as well.
        /// </summary>
        public void LastIndexSelected(string ChillName)
        {
            if (DrvHistory.Nodes.Count > 0)
            {
                DrvHistory.CollapseAll();
                for (int v = 0; v < DrvHistory.Nodes.Count; v++)
                {
                    try
                    {
                        for (int vv = 0; vv < DrvHistory.Nodes[v].Nodes.Count; vv++)
                        {
                            try
                            {
                                if (DrvHistory.Nodes[v].Nodes[vv].Text == ChillName)
                                {
                                    try
                                    {
                                        DrvHistory.SelectedNode = DrvHistory.Nodes[v].Nodes[vv].Nodes[0];
                                        DrvHistory.Nodes[v].Nodes[vv].Nodes[0].Expand();
                                        DrvHistory.Focus();
                                    }
                                    catch { }
                                    break;
                                }
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Disables the whole form while InstallHistoryCommit runs, so no other control can be used
        /// until it returns, then enables the form again.
        /// </summary>
        private void HSInstallBtn_Click(object sender, EventArgs e)
        {
            Enabled = false;
            InstallHistoryCommit();
            Enabled = true;
        }
    }
}
