/*
 * Prepares the extracted driver packages under CustomInstallerPath before setup, or undoes those
 * changes, in one method whose isPatch flag picks the direction. When patching, each targeted file
 * is first copied to a .bak beside it and then replaced with bytes embedded in the program or
 * emptied. This is done first for the package named by displayPathOut, using the INF chosen in
 * InfFilesListValue, then for displayPathOut2 with InfFilesListValue2. Last, amdocl and amdwin
 * folders are renamed to *_Preferred, depending on checkboxes. Undoing renames those folders back,
 * deletes AMDPCIBus and copies every .bak found over its file, with every exception discarded.
 */
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.ServiceProcess;
using Microsoft.Win32;

namespace CalveNex
{
    public partial class SetupControl : Form
    {
        /// <summary>
        /// isPatch true applies the edits and false undoes them. RadeonGPUInstalled matters only
        /// when patching, where it and the RADGraphics checkbox must both be true before any driver
        /// file is changed. Every other choice is read from the form at call time: EECM, CDS,
        /// DoNotamdPCIbus, AMDPCIbusInstall, LegacyModeSetup, the four Prefer boxes, and the
        /// selections in InfFilesListValue and InfFilesListValue2. Nothing is returned and all
        /// exceptions are swallowed, so the state of the package folders afterwards is the only
        /// record of what happened.
        /// </summary>
        public void ModulePatcher(bool isPatch, bool RadeonGPUInstalled)
        {
            // RAG-Patch Driver Installer File Copies
            try
            {
                // This first block runs only on undo. It reverses the renames that the last block
                // of this method makes on patch, where amdocl or amdwin is moved aside to
                // amdocl_Preferred or amdwin_Preferred. Its place ahead of the .bak restores
                // matters. AMDWIN files patched earlier travel with a renamed amdwin folder. On
                // the default case-insensitive Windows file system, the AMDWIN paths further down
                // only find their .bak files again once amdwin_Preferred has been moved back to
                // amdwin.
                if (isPatch == false)
                {
                    // With CustomInstallerPath.Text of C:\Pkg and displayPathOut of A, this gives
                    // C:\Pkg\Packages\Drivers\A\WT6A_INF\amdocl, and the next line gives the same
                    // path ending in amdocl_Preferred. Every path this method builds starts from
                    // the same root, Packages\Drivers\<package>\WT6A_INF, under the installer path
                    // typed on the form. displayPathOut names the first package and
                    // displayPathOut2 the second, and neither is checked for being empty before
                    // use.
                    var dirPathOut = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdocl";
                    var dirPathOut2 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdocl_Preferred";
        
                    // The Preferred folder is the only sign used here that a patch run moved
                    // amdocl aside. When it is absent there is nothing to undo for this package,
                    // and amdocl is left exactly as it is. Calling the undo twice in a row is
                    // therefore harmless, because the first call consumes the Preferred folder and
                    // the second finds none.
                    if (Directory.Exists(dirPathOut2) == true)
                    {
                        var dirconfirm = new DirectoryInfo(dirPathOut2);
                        // DirectoryInfo.MoveTo throws when the destination already exists, so an
                        // amdocl folder present now is removed with all its contents before the
                        // Preferred folder takes its name. The true argument makes the delete
                        // recursive. Without it, a non-empty folder would make Delete throw and
                        // the rename below would fail in turn.
                        if (Directory.Exists(dirPathOut) == true)
                        {
                            try
                            {
                                Directory.Delete(dirPathOut, true);
                            }
                            catch
                            {
                            }
                        }
                        // If the delete above failed and amdocl is still there, MoveTo throws an
                        // IOException, which this empty catch absorbs. Both folders then stay in
                        // place side by side instead of being merged. On the same volume MoveTo is
                        // a rename, so the files inside keep their content, including any .bak
                        // files made during patching.
                        try
                        {
                            dirconfirm.MoveTo(dirPathOut);
                        }
                        catch
                        {
                        }
                    }
        
                        // This repeats the same undo for the second package, named by
                        // displayPathOut2. None of these four folder undos uses InfFilesListValue
                        // or InfFilesListValue2, so both packages are handled whether or not
                        // anything is selected in either list.
                        var dirPathOutX = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdocl";
                        var dirPathOut2X = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdocl_Preferred";
        
                    // Apart from the package name, this block matches the one above step for step.
                    // The four rename undos run in this order: amdocl of the first package, amdocl
                    // of the second, amdwin of the first, amdwin of the second. None of them
                    // depends on another's result, so one failing does not affect the rest.
                    if (Directory.Exists(dirPathOut2X) == true)
                    {
                        var dirconfirm = new DirectoryInfo(dirPathOut2X);
                        if (Directory.Exists(dirPathOutX) == true)
                        {
                            try
                            {
                                Directory.Delete(dirPathOutX, true);
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            dirconfirm.MoveTo(dirPathOutX);
                        }
                        catch
                        {
                        }
                    }
        
                    // WIN
                        var dirPathOutp = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdwin";
                        var dirPathOut2p = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdwin_Preferred";
        
                    // amdwin is undone in the same way as amdocl, and it is the one that matters
                    // for the restores further down. AMDWIN files backed up during patching sit
                    // inside this folder. While it is still named amdwin_Preferred, the AMDWIN
                    // .bak checks in the undo section below find nothing, and those files would
                    // keep their patched content.
                    if (Directory.Exists(dirPathOut2p) == true)
                    {
                        var dirconfirm = new DirectoryInfo(dirPathOut2p);
                        if (Directory.Exists(dirPathOutp) == true)
                        {
                            try
                            {
                                Directory.Delete(dirPathOutp, true);
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            dirconfirm.MoveTo(dirPathOutp);
                        }
                        catch
                        {
                        }
                    }
        
                        var dirPathOutXp = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdwin";
                        var dirPathOut2Xp = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdwin_Preferred";
        
                    // This is the second package's amdwin undo. After it, both packages have their
                    // amdwin folder back under its plain name. The AMDWIN restores of both undo
                    // sections depend on that, and they run later in this same call.
                    if (Directory.Exists(dirPathOut2Xp) == true)
                    {
                        var dirconfirm = new DirectoryInfo(dirPathOut2Xp);
                        if (Directory.Exists(dirPathOutXp) == true)
                        {
                            try
                            {
                                Directory.Delete(dirPathOutXp, true);
                            }
                            catch
                            {
                            }
                        }
                        try
                        {
                            dirconfirm.MoveTo(dirPathOutXp);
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
        
            // RAdeon Drivers Patch Installer File Write
            try
            {
                // From here to the end of this try, all work concerns the first package, named by
                // displayPathOut, and the INF selected in InfFilesListValue. The if part patches
                // and the else part undoes. The whole section shares one outer try. An exception
                // that escapes an inner try, such as one from BlockedPCIBusID, ends the section
                // for this package, but the second package's section still runs afterwards because
                // it has its own try.
                if (isPatch == true)
                {
                    // Both conditions must hold for any patch of this package. If RADGraphics is
                    // unticked or RadeonGPUInstalled is false, the first package keeps its files
                    // unchanged and no .bak is created, even when EECM, CDS or the PCI bus boxes
                    // are ticked. The undo branch has no such gate.
                    if (RADGraphics.Checked == true && RadeonGPUInstalled == true)
                    {
                        // EECM on its own selects the two executables, atieclxx.exe and
                        // atiesrxx.exe. Each is replaced by bytes compiled into the program as
                        // Properties.Resources. Every file edit in this method follows the same
                        // three steps, backup copy, delete, then write, each in its own try. A
                        // step that fails does not stop the next one, and does not stop the next
                        // file either.
                        if (EECM.Checked == true)
                        {
                            try
                            {
                                // The folder comes from CheckGPUDriverRequire, which is passed the
                                // full path of the INF selected in InfFilesListValue, for example
                                // C:\Pkg\Packages\Drivers\A\WT6A_INF plus the selected name. Its
                                // return value is used as a subfolder of WT6A_INF. If nothing is
                                // selected, SelectedItem is null, ToString throws a
                                // NullReferenceException, and this try's catch skips the whole
                                // file. A package without atieclxx.exe gets no .bak, so the undo
                                // branch skips it too.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe"))
                                {
                                    try
                                    {
                                        // Overwrite is false, so an existing .bak is kept and
                                        // still holds the file as it stood before patching.
                                        // The restore pass copies this .bak back over the file.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    // File.Delete does not throw when the file is already gone, so
                                    // a missing file at this point is not an error. The delete
                                    // does not depend on the backup above succeeding. If the copy
                                    // failed because the .bak already existed, that older .bak
                                    // still holds the file as it was before any patching.
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // WriteAllBytes creates the file, or truncates one that
                                        // survived a failed delete. Afterwards the file holds
                                        // exactly the bytes of Properties.Resources.atieclxx under
                                        // the original file name. If this write fails, the file
                                        // stays absent while its .bak remains, and the undo branch
                                        // still copies the .bak back, since it checks only for the
                                        // .bak.
                                        File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe", Properties.Resources.atieclxx);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                // atiesrxx.exe gets the same backup, delete and write, in the same
                                // CheckGPUDriverRequire folder, from its own resource. It is
                                // tested separately from atieclxx.exe. A package that contains
                                // only one of the two executables has just that one replaced, and
                                // only that one gets a .bak for undo to find.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe"))
                                {
                                    try
                                    {
                                        // As with atieclxx.exe, the first backup is what survives
                                        // repeated patch runs. Example: patch twice without
                                        // undoing. The second run's copy throws because
                                        // atiesrxx.exe.bak exists, and the catch absorbs it. The
                                        // file, which already holds the resource bytes, is then
                                        // deleted and written again. The .bak still has the
                                        // package's own file from before the first run.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // The bytes come from Properties.Resources.atiesrxx, a
                                        // different resource from the one written to atieclxx.exe.
                                        // The two file names and the two resource names have to
                                        // stay paired, because nothing checks that the bytes
                                        // written match the file they replace.
                                        File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe", Properties.Resources.atiesrxx);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
        
                        // CDS takes effect only together with EECM. With CDS ticked and EECM
                        // unticked, none of these five files is touched. In this block
                        // amdfendrsr.etz is replaced with an embedded resource. amdfendrmgr.stz,
                        // amdfendr.stz, amdfendr.itz and amdfendr.ctz are emptied. Each file is
                        // handled twice: once in the folder returned by CheckGPUDriverRequire and
                        // once in WT6A_INF\AMDWIN.
                        if (CDS.Checked == true && EECM.Checked == true)
                        {
                            try
                            {
                                // The path is built the same way as for the executables.
                                // CheckGPUDriverRequire is handed the selected INF's full path and
                                // is called again for every path string in this block. It has to
                                // return the same folder on each call within one run, or the file
                                // and its .bak would end up in different folders.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz"))
                                {
                                    try
                                    {
                                        // amdfendrsr.etz is backed up without overwriting. The
                                        // undo branch looks for exactly this name,
                                        // amdfendrsr.etz.bak, in the same folder. If either the
                                        // suffix or the folder changes here, it must change there
                                        // as well, or undo will never find the backup.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // amdfendrsr.etz is the only one of the five CDS files
                                        // that gets new content; the other four are emptied. Its
                                        // content is Properties.Resources.amdfendrsr, the same
                                        // resource that is written to the AMDWIN copy just below.
                                        File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz", Properties.Resources.amdfendrsr);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // The AMDWIN copy is tested without using SelectedItem. It is
                            // therefore patched even when nothing is selected in
                            // InfFilesListValue, whereas the CheckGPUDriverRequire blocks skip
                            // themselves in that case. Should CheckGPUDriverRequire return AMDWIN,
                            // the block above has already replaced this file and made its .bak.
                            // This copy then fails quietly, and the write repeats the same
                            // resource bytes.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // This writes the same resource bytes as in the
                                    // CheckGPUDriverRequire folder, so after a successful patch
                                    // both copies of amdfendrsr.etz are identical. Each copy keeps
                                    // its own .bak for undo.
                                    File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz", Properties.Resources.amdfendrsr);
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                // amdfendrmgr.stz is emptied rather than replaced. The backup
                                // keeps its content, and after the delete a new zero-length file
                                // takes the same name. A file of that name still exists
                                // afterwards, only with no content.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // A StreamWriter opened on a path without the append flag
                                        // creates the file or truncates it. Writing string.Empty
                                        // adds no characters, and the default UTF-8 encoding of
                                        // this constructor emits no byte order mark. Close
                                        // therefore leaves a file of zero bytes and releases the
                                        // handle.
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This is the AMDWIN counterpart of amdfendrmgr.stz, emptied in the
                            // same way. Like every AMDWIN block in this section, its test has no
                            // try of its own. File.Exists returns false instead of throwing for a
                            // path it cannot use, so the test cannot end the section early.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    // The StreamWriter constructor is the step that truncates. If
                                    // it throws, for example because the file is locked, nothing
                                    // is written. The .bak made above still holds the original, so
                                    // undo can put it back.
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                // amdfendr.stz, amdfendr.itz and amdfendr.ctz follow in that
                                // order. Each is emptied first in the CheckGPUDriverRequire folder
                                // and then in AMDWIN. The order among them has no effect, because
                                // no step reads another file's result.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This is the AMDWIN amdfendr.stz. On a second patch run this file is
                            // already empty and its .bak exists. The copy throws and is absorbed,
                            // so the .bak keeps the original content rather than being replaced by
                            // the empty file.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                // For amdfendr.itz, the backup keeps the original and the file is
                                // replaced by an empty one. The undo branch restores its .bak
                                // whether or not CDS and EECM are still ticked when undo runs.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This is the AMDWIN amdfendr.itz. If a package has no AMDWIN folder,
                            // File.Exists is false for each of these AMDWIN paths, and all five
                            // AMDWIN blocks do nothing without raising an error.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                // amdfendr.ctz is the last file emptied under CDS in this folder.
                                // With EECM and CDS both ticked and every file present, the
                                // CheckGPUDriverRequire folder then holds seven new .bak files:
                                // the two executables, amdfendrsr.etz, and the four emptied
                                // amdfendr files.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This is the AMDWIN amdfendr.ctz. After it, AMDWIN can hold up to
                            // five .bak files: amdfendrsr.etz plus the four emptied ones. The two
                            // executables are never looked for in AMDWIN.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                        }
        
                        // DoNotamdPCIbus and AMDPCIbusInstall are handled as alternatives. When
                        // both are ticked, only the DoNotamdPCIbus branch runs. Neither branch
                        // depends on EECM or CDS; they depend only on the RADGraphics and
                        // RadeonGPUInstalled gate above. With neither box ticked, the amdkmpfd
                        // files are left alone.
                        if (DoNotamdPCIbus.Checked == true)
                        {
                            // BlockedPCIBusID is called before any amdkmpfd file changes, and
                            // outside any inner try. If it throws, the section's outer catch takes
                            // over and the three amdkmpfd edits below are skipped for this
                            // package. The second package's section calls it again, so one patch
                            // run can call it twice.
                            BlockedPCIBusID();
        
                            try
                            {
                                // amdkmpfd.ctz is emptied after a backup, and amdkmpfd.itz and
                                // amdkmpfd.stz follow below in the same way. Unlike the amdfendr
                                // files, amdkmpfd is looked for only in the CheckGPUDriverRequire
                                // folder, and no AMDWIN copy is edited.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // This leaves amdkmpfd.ctz at zero length. The
                                        // AMDPCIbusInstall branch copies from this same file. A
                                        // package patched with DoNotamdPCIbus and not undone would
                                        // therefore give that branch the emptied file on a later
                                        // run, not the original kept in the .bak.
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
        
                            try
                            {
                                // amdkmpfd.itz is tested on its own. When a package lacks it, only
                                // this file is skipped, while .ctz and .stz are still emptied if
                                // present.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
        
                            try
                            {
                                // amdkmpfd.stz is the last of the three. After this branch the
                                // folder can hold up to three amdkmpfd .bak files. The undo branch
                                // restores them one by one and does not require all three to
                                // exist.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (AMDPCIbusInstall.Checked == true)
                        {
                            // This branch copies amdkmpfd into a separate folder at
                            // Packages\Drivers\AMDPCIBus\WT64A instead of emptying it.
                            // Directory.CreateDirectory also creates missing parent folders and
                            // does nothing when the folder already exists. The two Exists checks
                            // only skip needless calls: the second call alone would create both
                            // levels.
                            if (!Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus");
                                }
                                catch
                                {
                                }
                            }
                            // WT64A is a different folder name from the packages' WT6A_INF. All
                            // three copies below write into Packages\Drivers\AMDPCIBus\WT64A,
                            // which sits beside the driver packages, not inside either of them.
                            if (!Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A");
                                }
                                catch
                                {
                                }
                            }
        
                            try
                            {
                                // The three copies start only when amdkmpfd.ctz is present. The
                                // .itz and .stz sources are not tested on their own. If one of
                                // them is missing, its copy throws FileNotFoundException, its own
                                // catch absorbs it, and that target is simply absent from WT64A.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz"))
                                {
                                    try
                                    {
                                        // Each copy gets a new extension on the way: .ctz becomes
                                        // amdkmpfd.cat, .itz becomes amdkmpfd.inf, and .stz
                                        // becomes amdkmpfd.sys. The sources stay untouched and no
                                        // .bak is written, so undo has nothing to restore here and
                                        // simply deletes AMDPCIBus. Overwrite is true, so the
                                        // second package's branch, which writes to the same three
                                        // targets, replaces what this one wrote.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.cat", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // amdkmpfd.itz becomes amdkmpfd.inf. This copy is tried
                                        // even if the .cat copy above failed, because each copy
                                        // has its own catch.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.inf", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // amdkmpfd.stz becomes amdkmpfd.sys. When all three copies
                                        // succeed, WT64A holds a .cat, an .inf and a .sys with the
                                        // same base name, amdkmpfd.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.sys", true);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
        
                        }
                    }   
                }
                else
                {
                    // This is the undo path for the first package. It deletes the shared AMDPCIBus
                    // folder outright, then restores each file that has a .bak. No checkbox is
                    // read here except DoNotamdPCIbus, which decides the ResetPCIBusID call at the
                    // end. Files patched under settings that have since changed are still
                    // restored.
                    if (Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus"))
                    {
                        try
                        {
                            // This recursively deletes the whole AMDPCIBus tree, including
                            // whatever copies either package placed in WT64A. The second package's
                            // undo repeats the existence check, finds no folder, and skips its own
                            // delete.
                            Directory.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus", true);
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // As on patch, a null selection makes ToString throw, and this block is
                        // skipped. If the selection now differs from the one used when patching
                        // and CheckGPUDriverRequire returns a different folder, the patched
                        // folder's .bak files are not found and stay where they are. Restoring
                        // needs the same INF selected as during the patch.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe.bak"))
                        {
                            try
                            {
                                // The current file is removed, the .bak is copied back, and then
                                // the .bak is removed, in the copy's try, so a copy that fails
                                // keeps it. When all three succeed, the file is as it was before
                                // patching and no .bak is left, so a second restore has nothing to
                                // do for this file.
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atieclxx.exe.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        // atiesrxx.exe is restored in the same three steps as atieclxx.exe. Each
                        // file's restore needs only its own .bak. After a patch that replaced only
                        // one executable, only that one is touched here.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe.bak"))
                        {
                            try
                            {
                                // Delete does not throw when atiesrxx.exe is already absent, for
                                // example after a patch whose write failed after its delete. The
                                // restore then still reaches the copy and brings the original
                                // back.
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\atiesrxx.exe.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        // This restores amdfendrsr.etz in the CheckGPUDriverRequire folder. The
                        // order of the restores does not matter, because each block touches only
                        // one file and its .bak.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // AMDWIN restores do not use SelectedItem, so they run even when nothing is
                    // selected, unlike the blocks that go through CheckGPUDriverRequire. They find
                    // their .bak files only because amdwin was renamed back at the start of this
                    // method, if the patch had moved it to amdwin_Preferred.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // For amdfendrmgr.stz, the emptied file is removed and the original
                        // content is copied back from the .bak. Once the .bak is deleted, its
                        // absence tells later undo runs that this file is already restored.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // This restores amdfendr.stz. If the copy fails, the .bak stays in place,
                        // so a later undo finds it again and retries.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.stz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // This restores amdfendr.itz. It runs only when amdfendr.itz.bak exists,
                        // and that file only appears when a patch run emptied this file with CDS
                        // and EECM ticked.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.itz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // This is the AMDWIN amdfendr.itz restore. Its test, like the other AMDWIN
                    // tests here, is not wrapped in its own try and cannot throw. The copy and
                    // delete inside are each guarded.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // This restores amdfendr.ctz. It is the last amdfendr file for the
                        // CheckGPUDriverRequire folder; the AMDWIN copy follows right after.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdfendr.ctz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // The amdkmpfd restores run whether or not DoNotamdPCIbus is ticked now. A
                        // .bak exists only if that box was ticked during an earlier patch. The
                        // presence of the .bak is what records that earlier setting.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        // This restores amdkmpfd.itz. The restores are independent, so a package
                        // whose patch emptied only some of the three amdkmpfd files gets back just
                        // those.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        // This restores amdkmpfd.stz, the last file of the first package's undo.
                        // After it, ResetPCIBusID may still run.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\" + InfFilesListValue.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // ResetPCIBusID depends on the DoNotamdPCIbus checkbox as it is now, not on
                    // whether BlockedPCIBusID ran during patching. If the box was changed in
                    // between, the call is skipped, or made with no matching earlier call. The
                    // second package's undo makes the same call, so it can run twice in one undo.
                    if (DoNotamdPCIbus.Checked == true)
                    {
                        ResetPCIBusID();
                    }
                }
            }   
            catch
            {
            }
        
            // RAG-Preferred Driver Installer File Copies
            try
            {
                // This is the second package's section. It has the same structure as the first,
                // but every path uses displayPathOut2, and CheckGPUDriverRequire is given the INF
                // selected in InfFilesListValue2. It has its own outer try, so it runs even when
                // the first section ended early, for example because BlockedPCIBusID threw.
                if (isPatch == true)
                {
                    // The gate is the same as for the first package. RADGraphics and
                    // RadeonGPUInstalled apply to both packages alike, while the selected INF can
                    // differ between the two lists.
                    if (RADGraphics.Checked == true && RadeonGPUInstalled == true)
                    {
                        if (EECM.Checked == true)
                        {
                            try
                            {
                                // An empty selection in InfFilesListValue2 affects only this
                                // package. The first package's edits, made earlier with
                                // InfFilesListValue, stay as they are.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // This writes Properties.Resources.atieclxx, the same
                                        // bytes used for the first package. When both packages are
                                        // patched, both end up with an identical atieclxx.exe.
                                        File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe", Properties.Resources.atieclxx);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe", Properties.Resources.atiesrxx);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
        
                        // These are the CDS edits for the second package: the same five files, in
                        // its CheckGPUDriverRequire folder and in its AMDWIN folder. Each is
                        // backed up first so that this package's undo section can restore it.
                        if (CDS.Checked == true && EECM.Checked == true)
                        {
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz", Properties.Resources.amdfendrsr);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // AMDWIN here sits under displayPathOut2, a different folder from the
                            // first package's AMDWIN. Each package keeps its own .bak files, and
                            // undo restores them separately.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.WriteAllBytes(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz", Properties.Resources.amdfendrsr);
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        // This empties amdfendrmgr.stz for the second package.
                                        // Close releases the handle straight away, so the file is
                                        // not left open during the steps that follow.
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This empties the AMDWIN amdfendr.stz of the second package. With
                            // PreferWIN2 ticked, the emptied file and its .bak later move with
                            // amdwin into amdwin_Preferred.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This is the second package's AMDWIN amdfendr.itz. As in the first
                            // package, a repeated patch keeps the first .bak because the copy does
                            // not overwrite.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // This is the last CDS file for the second package, its AMDWIN
                            // amdfendr.ctz. The DoNotamdPCIbus and AMDPCIbusInstall choices come
                            // next and are again independent of CDS and EECM.
                            if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz"))
                            {
                                try
                                {
                                    File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak", false);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz");
                                }
                                catch
                                {
                                }
                                try
                                {
                                    var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz");
                                    xx.Write(string.Empty);
                                    xx.Close();
                                }
                                catch
                                {
                                }
                            }
                        }
        
                        // DoNotamdPCIbus for the second package calls BlockedPCIBusID again, after
                        // the first package's section may already have called it. If both sections
                        // reach this point, both calls happen in one patch run.
                        if (DoNotamdPCIbus.Checked == true)
                        {
                            BlockedPCIBusID();
        
                            try
                            {
                                // The second package's amdkmpfd.ctz, .itz and .stz are emptied in
                                // the same way. Each is checked on its own, so a missing one is
                                // skipped alone.
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
        
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
        
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz"))
                                {
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak", false);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz");
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        var xx = new StreamWriter(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz");
                                        xx.Write(string.Empty);
                                        xx.Close();
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (AMDPCIbusInstall.Checked == true)
                        {
                            // The second package's AMDPCIBus copy writes to the same WT64A folder
                            // as the first. When the first package's branch already ran, both
                            // folders exist, and these checks skip creating them.
                            if (!Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus");
                                }
                                catch
                                {
                                }
                            }
                            if (!Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A");
                                }
                                catch
                                {
                                }
                            }
        
                            try
                            {
                                if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz"))
                                {
                                    try
                                    {
                                        // Overwrite is true, so a .cat copied from the first
                                        // package is replaced by this one. Example: the first
                                        // package's amdkmpfd.ctz is copied to amdkmpfd.cat, and
                                        // this copy then replaces it with the second package's
                                        // amdkmpfd.ctz. With both packages holding amdkmpfd, WT64A
                                        // keeps the second package's files.
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz", CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.cat", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz", CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.inf", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz", CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus\\WT64A\\amdkmpfd.sys", true);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
        
                        }
                    } 
                }
                else
                {
                    // In the second undo, the AMDPCIBus folder has normally been removed by the
                    // first package's undo already, so Exists is false and this delete is skipped.
                    // It runs only if the first delete failed or the first section stopped before
                    // reaching it.
                    if (Directory.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus"))
                    {
                        try
                        {
                            Directory.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\AMDPCIBus", true);
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // These restores use InfFilesListValue2 and displayPathOut2. The second
                        // list's selection must still lead CheckGPUDriverRequire to the folder
                        // that was patched, or these .bak files are not found.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atieclxx.exe.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\atiesrxx.exe.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrsr.etz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // This restores the AMDWIN amdfendrsr.etz under displayPathOut2. It depends on
                    // the amdwin rename undo at the start of the method, just as the first
                    // package's AMDWIN restores do.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrsr.etz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendrmgr.stz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // This is the second package's AMDWIN amdfendrmgr.stz. The emptied file is
                    // deleted and the original content copied back, with the .bak removed only
                    // once that copy succeeds.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendrmgr.stz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.stz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // This restores the AMDWIN amdfendr.stz of the second package. It runs whether
                    // or not CDS is still ticked, because only the .bak's presence is tested.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.stz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.itz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // This is the AMDWIN amdfendr.itz restore for the second package. An AMDWIN
                    // folder without .bak files, as in a package never patched, makes this and its
                    // neighbours do nothing.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.itz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdfendr.ctz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // This restores the AMDWIN amdfendr.ctz, the last AMDWIN file of the second
                    // package. Its amdkmpfd files follow, and those exist only in the
                    // CheckGPUDriverRequire folder.
                    if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak"))
                    {
                        try
                        {
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz");
                        }
                        catch
                        {
                        }
                        try
                        {
                            File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz", true);
                            File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\AMDWIN\\amdfendr.ctz.bak");
                        }
                        catch
                        {
                        }
                    }
        
                    try
                    {
                        // These are the amdkmpfd restores for the second package. Together with
                        // the first package's, they undo every emptied amdkmpfd file. The copies
                        // in AMDPCIBus were already removed with that folder at the start of the
                        // undo.
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.ctz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.itz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    try
                    {
                        if (File.Exists(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak"))
                        {
                            try
                            {
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz");
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak", CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz", true);
                                File.Delete(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + CheckGPUDriverRequire(CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\" + InfFilesListValue2.SelectedItem.ToString()) + "\\amdkmpfd.stz.bak");
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
        
                    // ResetPCIBusID can run here a second time in the same undo, after the first
                    // package's call. As with BlockedPCIBusID, the DoNotamdPCIbus box as it is now
                    // decides whether the call is made.
                    if (DoNotamdPCIbus.Checked == true)
                    {
                        ResetPCIBusID();
                    }
                }
            }
            catch
            {
            } 
        
            // This last step runs only on patch and performs the folder renames that the first
            // block of this method reverses. It runs after both packages' file edits, so files
            // already patched inside amdocl or amdwin move with their folder to the _Preferred
            // name.
            try
            {
                if (isPatch == true)
                {
                    // The gate here is stricter than for the file edits: LegacyModeSetup must be
                    // ticked as well. Without it, no folder is renamed, even if some of the four
                    // Prefer boxes are ticked.
                    if (RADGraphics.Checked == true && RadeonGPUInstalled == true && LegacyModeSetup.Checked == true)
                    {
                        // PreferOCL and PreferWIN act on the first package, and PreferOCL2 and
                        // PreferWIN2 on the second. Each of the four is checked independently, so
                        // any combination of renames can happen in one run.
                        if (PreferOCL.Checked == true)
                        {
                            var dirPathOut3 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdocl";
                            var dirPathOut4 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdocl_Preferred";
        
                            // Example: with PreferOCL ticked and
                            // C:\Pkg\Packages\Drivers\A\WT6A_INF\amdocl present, that folder ends
                            // up as amdocl_Preferred in the same WT6A_INF, and no amdocl remains.
                            // If amdocl is absent, for instance because an earlier patch already
                            // moved it, nothing happens, and the existing amdocl_Preferred stays
                            // as it is.
                            if (Directory.Exists(dirPathOut3) == true)
                            {
                                var dirconfirm = new DirectoryInfo(dirPathOut3);
                                // An existing amdocl_Preferred is removed first because MoveTo
                                // throws when the destination exists. Its contents are discarded,
                                // and the rename that follows makes the current amdocl the new
                                // amdocl_Preferred.
                                if (Directory.Exists(dirPathOut4) == true)
                                {
                                    try
                                    {
                                        Directory.Delete(dirPathOut4, true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                try
                                {
                                    // If the delete failed, this rename throws and the exception
                                    // is absorbed, leaving amdocl where it is. On the next undo,
                                    // the first block of this method finds amdocl_Preferred,
                                    // deletes amdocl, and moves the Preferred folder into its
                                    // place.
                                    dirconfirm.MoveTo(dirPathOut4);
                                }
                                catch
                                {
                                }
                            }
                        }
                        // PreferOCL2 does the same for amdocl under displayPathOut2. The variable
                        // names repeat those of the block above, but each exists only within its
                        // own if block, so they do not clash.
                        if (PreferOCL2.Checked == true)
                        {
                            var dirPathOut3 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdocl";
                            var dirPathOut4 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdocl_Preferred";
        
                            if (Directory.Exists(dirPathOut3) == true)
                            {
                                var dirconfirm = new DirectoryInfo(dirPathOut3);
                                if (Directory.Exists(dirPathOut4) == true)
                                {
                                    try
                                    {
                                        Directory.Delete(dirPathOut4, true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                try
                                {
                                    dirconfirm.MoveTo(dirPathOut4);
                                }
                                catch
                                {
                                }
                            }
                        }
        
                        // PreferWIN moves the first package's amdwin to amdwin_Preferred. On the
                        // default case-insensitive Windows file system, AMDWIN and amdwin name the
                        // same folder. The AMDWIN files changed earlier in this call by the CDS
                        // edits, and their .bak files, therefore move along with it.
                        if (PreferWIN.Checked == true)
                        {
                            var dirPathOut3 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdwin";
                            var dirPathOut4 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut + "\\WT6A_INF\\amdwin_Preferred";
        
                            if (Directory.Exists(dirPathOut3) == true)
                            {
                                var dirconfirm = new DirectoryInfo(dirPathOut3);
                                if (Directory.Exists(dirPathOut4) == true)
                                {
                                    try
                                    {
                                        Directory.Delete(dirPathOut4, true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                try
                                {
                                    dirconfirm.MoveTo(dirPathOut4);
                                }
                                catch
                                {
                                }
                            }
                        }
                        // PreferWIN2 renames the second package's amdwin. On undo, the first block
                        // of the method renames it back before the second package's AMDWIN .bak
                        // files are looked for.
                        if (PreferWIN2.Checked == true)
                        {
                            var dirPathOut3 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdwin";
                            var dirPathOut4 = CustomInstallerPath.Text + "\\Packages\\Drivers\\" + this.displayPathOut2 + "\\WT6A_INF\\amdwin_Preferred";
        
                            if (Directory.Exists(dirPathOut3) == true)
                            {
                                var dirconfirm = new DirectoryInfo(dirPathOut3);
                                if (Directory.Exists(dirPathOut4) == true)
                                {
                                    try
                                    {
                                        Directory.Delete(dirPathOut4, true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                try
                                {
                                    // A failed rename leaves amdwin and its patched files in
                                    // place. Undo handles that case without any rename, because
                                    // its rename step acts only when amdwin_Preferred exists.
                                    dirconfirm.MoveTo(dirPathOut4);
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
        }
    }
}
