/*
 * Rebuilds nvngx_config.txt in the NGX models folder from the library versions found on disk. A
 * click picks the models root from CDNServerType and locks the form's controls. It then checks
 * thirteen model folders in a fixed order and reads the file version of the library in the
 * last-listed version subfolder that holds the expected file. Versions for dlss, dlssg, dlssd and
 * dlisp become lines in one text buffer, built from resource templates. The Streamline module
 * versions fill placeholders in a second buffer, built from one template. If at least one version
 * was read, the two buffers are joined and written; then the controls are unlocked,
 * ScanDlssFilesVersion runs again, and the FilePathRoot click handler is reattached.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Resources;
using CalveNex.Properties;

namespace CalveNex
{
    public partial class nvidiaDlssGlom : Form
    {
        /// <summary>
        /// The whole scan runs synchronously on the UI thread, including up to four 200 ms pauses,
        /// so the form is busy until it returns. It does nothing to the disk unless the models
        /// folder exists under the chosen root. Each module block follows the same pattern: find a
        /// version subfolder, read a FileVersion, fill a template placeholder with it or with
        /// DlssVerDefault, and count the module as found or not.
        /// </summary>
        private void UndoBtn_Click(object sender, EventArgs e)
        {
            // Set only from the models-folder check below; when it is false, no control is touched
            // and no file is written.
            bool ngxExists = false;
            // Counts the modules whose real version was read. The thirteen blocks below give a
            // maximum of 13. The count decides whether nvngx_config.txt is rewritten at all.
            int foundCount = 0;
            // Index 1 places the models folder under MainCDN + CDNPath. Any other index, including
            // -1 when nothing is selected, puts it directly under MainCDN.
            switch (CDNServerType.SelectedIndex)
            {
                case 1:

                    // CDNTemporaryPath is a field, so the chosen subpath stays set after this
                    // handler and is visible to other members of the form.
                    CDNTemporaryPath = CDNPath;

                    break;

                default:

                    CDNTemporaryPath = string.Empty;

                    break;
            }

            // With CDNTemporaryPath empty and MainCDN equal to some root R, this tests R\models.
            // With index 1 it tests R + CDNPath + \models, so CDNPath must supply its own leading
            // separator.
            if (Directory.Exists(MainCDN + CDNTemporaryPath + @"\models"))
            {
                ngxExists = true;
            }

            if (ngxExists)
            {
                // Detached for the duration of the rebuild so that clicks on FilePathRoot do not
                // run FilePathRoot_TextChanged while files are being read. It is reattached only
                // after the closing rescan.
                FilePathRoot.Click -= new EventHandler(FilePathRoot_TextChanged);

                // Stays true from here until the end of the rebuild and is cleared just before the
                // controls are re-enabled.
                StopClosed = true;
                // A chained assignment: every listed control gets the same false value, which
                // blocks a second click or a server-type change while the scan is running.
                RefreshBtn.Enabled = UpdateDlssBtn.Enabled = ExitBtn.Enabled = UndoBtn.Enabled = ShowDlssIndicator.Enabled = BrownPack.Enabled = SLOverrideMode.Enabled = dlssOverriddenByUser.Enabled = debugModeGP.Enabled = DLSSlibLL.Enabled = CDNServerType.Enabled = NGXUpdatedBtn.Enabled = false;
                // The displayed Streamline version and both backing strings are emptied before the
                // rescan at the end fills them again.
                PowerScDlss.Text = PowerSLVer = SL_SDK = string.Empty;
                ResetSDK();

                // Each module has its own versions folder. Only its immediate subfolders are
                // searched, and each subfolder is expected to hold a files folder with the library
                // inside.
                string dlssPath = MainCDN + CDNTemporaryPath + @"\models\dlss\versions";
                // Each Found flag chooses, after its block, between the version read from disk and
                // DlssVerDefault, and it also decides whether foundCount is incremented.
                bool dlssFound = false;

                string dlssgPath = MainCDN + CDNTemporaryPath + @"\models\dlssg\versions";
                bool dlssgFound = false;

                string dlssdPath = MainCDN + CDNTemporaryPath + @"\models\dlssd\versions";
                bool dlssdFound = false;

                string dlispPath = MainCDN + CDNTemporaryPath + @"\models\dlisp\versions";
                bool dlispFound = false;

                // The sl_ folders hold the Streamline modules. Their versions are read straight
                // from a .dll file rather than from a copied .bin.
                string slCommonPath = MainCDN + CDNTemporaryPath + @"\models\sl_common_0\versions";
                bool slCommonFound = false;

                string slDeepdvcPath = MainCDN + CDNTemporaryPath + @"\models\sl_deepdvc_0\versions";
                bool slDeepdvcFound = false;

                string slDlssPath = MainCDN + CDNTemporaryPath + @"\models\sl_dlss_0\versions";
                bool slDlssFound = false;

                string slDlssDPath = MainCDN + CDNTemporaryPath + @"\models\sl_dlss_d_0\versions";
                bool slDlssDFound = false;

                string slDlssGPath = MainCDN + CDNTemporaryPath + @"\models\sl_dlss_g_0\versions";
                bool slDlssGFound = false;

                string slNisPath = MainCDN + CDNTemporaryPath + @"\models\sl_nis_0\versions";
                bool slNisFound = false;

                string slNvperfPath = MainCDN + CDNTemporaryPath + @"\models\sl_nvperf_0\versions";
                bool slNvperfFound = false;

                string slPclPath = MainCDN + CDNTemporaryPath + @"\models\sl_pcl_0\versions";
                bool slPclFound = false;

                string slReflexPath = MainCDN + CDNTemporaryPath + @"\models\sl_reflex_0\versions";
                bool slReflexFound = false;

                // Both TextBoxes are used only as text buffers and are never added to the form.
                // configText collects whole template lines. slText holds the single Streamline
                // template whose placeholders are filled one module at a time.
                var configText = new TextBox();
                var slText = new TextBox();


                // dlss block: finds a .bin for the library, copies it to a .dll to read its
                // version, then removes the copy.
                if (Directory.Exists(dlssPath))
                {
                    string binPath = string.Empty;
                    string dllPath = string.Empty;

                    try
                    {
                        // Stays null if GetDirectories throws, for example on an access error; the
                        // null check below then skips the search and binPath stays empty.
                        string[] versionDirs = null;

                        try
                        {
                            // TopDirectoryOnly means nested folders inside a version folder are
                            // not searched.
                            versionDirs = Directory.GetDirectories(dlssPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                // Walks the array from the end. With three subfolders A, B and C,
                                // it checks C first, then B, then A, and stops at the first match.
                                // Which folder wins therefore depends on the order GetDirectories
                                // returns.
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        // Within one folder, 160_E658700.bin is preferred when
                                        // both names exist. A folder without either name is passed
                                        // over and the next one toward the start of the array is
                                        // tried.
                                        if (File.Exists(versionDirs[index] + @"\files\160_E658700.bin"))
                                        {
                                            // Both the chosen library and the full path of its
                                            // source .bin are logged to DlssUpdInfo before any
                                            // copying starts.
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the nvngx_dlss.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658700.bin" + "\r\n");
                                            // The .dll path is the .bin path with its extension
                                            // swapped, so the copy sits beside its source in the
                                            // same files folder.
                                            binPath = versionDirs[index] + @"\files\160_E658700.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658700.dll";
                                            break;
                                        }
                                        else if (File.Exists(versionDirs[index] + @"\files\160_E658703.bin"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the nvngx_dlss.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658703.bin" + "\r\n");
                                            binPath = versionDirs[index] + @"\files\160_E658703.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    // binPath is still empty when no folder matched; File.Exists returns false for
                    // an empty string, so the block and its copy are skipped.
                    if (System.IO.File.Exists(binPath))
                    {
                        try
                        {
                            // Overwrite is true, so a .dll left by an earlier run with the same
                            // name is replaced. A failed copy is ignored, and the Exists test
                            // below then stops the version read.
                            File.Copy(binPath, dllPath, true);
                        }
                        catch { }

                        if (File.Exists(dllPath))
                        {
                            string fileVersion = string.Empty;

                            try
                            {
                                // Commas in the version string become dots, so a value written as
                                // 3,7,10,0 is stored as 3.7.10.0. A file with no version resource
                                // gives a null FileVersion; the Replace call then throws, the
                                // exception is swallowed, and fileVersion stays empty.
                                fileVersion = FileVersionInfo.GetVersionInfo(dllPath).FileVersion.Replace(@",", ".");
                            }
                            catch { }

                            // A null, empty or whitespace version counts as not read, which leaves
                            // dlssFound false so the default line is used below.
                            if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                            {
                                dlssFound = true;
                                // String.Replace fills every !--! in the DlssText template with
                                // the version, and the filled text becomes one line of configText.
                                configText.AppendText(Resources.DlssText.Replace(@"!--!", fileVersion) + "\r\n");
                            }

                            // The copy exists only for the version read. It is deleted after a 200
                            // ms pause, and if the delete fails the .dll stays next to the .bin.
                            Thread.Sleep(200);

                            try
                            {
                                File.Delete(dllPath);
                            }
                            catch { }
                        }
                    }
                }

                // Either branch leaves a dlss line in configText. When nothing was read, the line
                // carries DlssVerDefault and foundCount does not change.
                if (dlssFound == false)
                {
                    configText.AppendText(Resources.DlssText.Replace(@"!--!", DlssVerDefault) + "\r\n");
                }
                else
                {
                    foundCount++;
                }


                // dlssg block: the same search, copy, read and delete steps as for dlss, filling
                // the dlssgText template.
                if (Directory.Exists(dlssgPath))
                {
                    string binPath = string.Empty;
                    string dllPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = Directory.GetDirectories(dlssgPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        // The same preference applies as for dlss: the
                                        // 160_E658700.bin name is checked before the
                                        // 160_E658703.bin name in each folder.
                                        if (File.Exists(versionDirs[index] + @"\files\160_E658700.bin"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the nvngx_dlssg.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658700.bin" + "\r\n");
                                            binPath = versionDirs[index] + @"\files\160_E658700.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658700.dll";
                                            break;
                                        }
                                        else if (File.Exists(versionDirs[index] + @"\files\160_E658703.bin"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the nvngx_dlssg.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658703.bin" + "\r\n");
                                            binPath = versionDirs[index] + @"\files\160_E658703.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(binPath))
                    {
                        try
                        {
                            File.Copy(binPath, dllPath, true);
                        }
                        catch { }

                        if (File.Exists(dllPath))
                        {
                            string fileVersion = string.Empty;

                            try
                            {
                                fileVersion = FileVersionInfo.GetVersionInfo(dllPath).FileVersion.Replace(@",", ".");
                            }
                            catch { }

                            if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                            {
                                dlssgFound = true;
                                // The placeholder is !--! here as well, but it lives in a separate
                                // template, so filling it does not touch the dlss line already in
                                // configText.
                                configText.AppendText(Resources.dlssgText.Replace(@"!--!", fileVersion) + "\r\n");
                            }

                            Thread.Sleep(200);

                            try
                            {
                                File.Delete(dllPath);
                            }
                            catch { }
                        }
                    }
                }

                // As with dlss, a dlssg line is always present in configText, filled with either
                // the version read or DlssVerDefault.
                if (dlssgFound == false)
                {
                    configText.AppendText(Resources.dlssgText.Replace(@"!--!", DlssVerDefault) + "\r\n");
                }
                else
                {
                    foundCount++;
                }


                // dlssd block: the same pattern again, filling the dlssdText template.
                if (System.IO.Directory.Exists(dlssdPath))
                {
                    string binPath = string.Empty;
                    string dllPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(dlssdPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (File.Exists(versionDirs[index] + @"\files\160_E658700.bin"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the nvngx_dlssd.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658700.bin" + "\r\n");
                                            binPath = versionDirs[index] + @"\files\160_E658700.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658700.dll";
                                            break;
                                        }
                                        else if (File.Exists(versionDirs[index] + @"\files\160_E658703.bin"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the nvngx_dlssd.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658703.bin" + "\r\n");
                                            binPath = versionDirs[index] + @"\files\160_E658703.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(binPath))
                    {
                        try
                        {
                            File.Copy(binPath, dllPath, true);
                        }
                        catch { }

                        if (File.Exists(dllPath))
                        {
                            string fileVersion = string.Empty;

                            try
                            {
                                fileVersion = FileVersionInfo.GetVersionInfo(dllPath).FileVersion.Replace(@",", ".");
                            }
                            catch { }

                            if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                            {
                                dlssdFound = true;
                                // After this, configText holds dlss, dlssg and dlssd lines in that
                                // order.
                                configText.AppendText(Resources.dlssdText.Replace(@"!--!", fileVersion) + "\r\n");
                            }

                            Thread.Sleep(200);

                            try
                            {
                                File.Delete(dllPath);
                            }
                            catch { }
                        }
                    }
                }

                // The fallback keeps the dlssd line present even when no version was read.
                if (dlssdFound == false)
                {
                    configText.AppendText(Resources.dlssdText.Replace(@"!--!", DlssVerDefault) + "\r\n");
                }
                else
                {
                    foundCount++;
                }


                // Applied at this point, so any !-IME-! in the dlss, dlssg or dlssd lines gets
                // DlssVerDefault. Text appended later, the dlisp line and the Streamline block, is
                // not touched by this replacement.
                configText.Text = configText.Text.Replace(@"!-IME-!", DlssVerDefault);


                // dlisp block: it differs from the three before it. Only the 160_E658703.bin name
                // is searched, and no fallback line is written when nothing is read.
                if (System.IO.Directory.Exists(dlispPath))
                {
                    string binPath = string.Empty;
                    string dllPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(dlispPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        // A folder holding only 160_E658700.bin is not matched for
                                        // dlisp.
                                        if (File.Exists(versionDirs[index] + @"\files\160_E658703.bin"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the dlisp library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\160_E658703.bin" + "\r\n");
                                            binPath = versionDirs[index] + @"\files\160_E658703.bin";
                                            dllPath = versionDirs[index] + @"\files\160_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(binPath))
                    {
                        try
                        {
                            File.Copy(binPath, dllPath, true);
                        }
                        catch { }

                        if (File.Exists(dllPath))
                        {
                            string fileVersion = string.Empty;

                            try
                            {
                                fileVersion = FileVersionInfo.GetVersionInfo(dllPath).FileVersion.Replace(@",", ".");
                            }
                            catch { }

                            if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                            {
                                dlispFound = true;
                                // dlispText is appended only when a version was read, so
                                // configText has a dlisp line only when that library exists.
                                configText.AppendText(Resources.dlispText.Replace(@"!--!", fileVersion) + "\r\n");
                            }

                            Thread.Sleep(200);

                            try
                            {
                                File.Delete(dllPath);
                            }
                            catch { }
                        }
                    }
                }

                // There is no else branch: a missing dlisp leaves both configText and foundCount
                // unchanged.
                if (dlispFound)
                {
                    ++foundCount;
                }


                // sl_common block: it seeds slText with the NGXText template, and every later
                // Streamline block fills placeholders in that template.
                if (System.IO.Directory.Exists(slCommonPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slCommonPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        // Streamline modules use the 190_E658703.dll name and are
                                        // read in place, with no copy and no delete.
                                        if (File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.common.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    // libPath is empty when no folder matched, so both Exists tests return false
                    // and the version read is skipped.
                    if (System.IO.File.Exists(libPath) && File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slCommonFound = true;
                            // The sl.common version fills !-C-! in NGXText. This append is the
                            // only point where slText gets its text, either here or in the
                            // fallback just below.
                            slText.AppendText(Resources.NGXText.Replace(@"!-C-!", fileVersion) + "\r\n");
                        }
                    }
                }

                // The fallback matters beyond the version value: without it slText would stay
                // empty and every Replace below would have nothing to act on.
                if (slCommonFound == false)
                {
                    slText.AppendText(Resources.NGXText.Replace(@"!-C-!", DlssVerDefault) + "\r\n");
                }
                else
                {
                    foundCount++;
                }
                // sl_deepdvc block: the version is written into the !-DVC-! placeholder of the
                // existing slText instead of being appended. If the template has no such
                // placeholder, Replace leaves the text unchanged.
                if (System.IO.Directory.Exists(slDeepdvcPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slDeepdvcPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.deepdvc.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (System.IO.File.Exists(libPath) && File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slDeepdvcFound = true;
                            // Assigning the replaced string back to Text replaces the whole
                            // buffer. Each later block follows the same pattern, so the
                            // placeholders are filled one after another.
                            slText.Text = slText.Text.Replace(@"!-DVC-!", fileVersion);
                        }
                    }
                }

                // Filling the placeholder with DlssVerDefault when nothing was read keeps any
                // !-DVC-! token out of the written file.
                if (slDeepdvcFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!-DVC-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_dlss block: it fills the !--! placeholder within slText.
                if (System.IO.Directory.Exists(slDlssPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slDlssPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.dlss.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (System.IO.File.Exists(libPath) && File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slDlssFound = true;
                            // This !--! is only in slText. The dlss, dlssg and dlssd tokens of the
                            // same name in configText were already filled, and the two buffers are
                            // joined only at the end, so neither fills the other's tokens.
                            slText.Text = slText.Text.Replace(@"!--!", fileVersion);
                        }
                    }
                }

                if (slDlssFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!--!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_dlss_d block: it fills !-D-!.
                if (System.IO.Directory.Exists(slDlssDPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slDlssDPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.dlss_d.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (System.IO.File.Exists(libPath) && File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slDlssDFound = true;
                            // Each Streamline block depends on the sl_common block having run
                            // first, since that block put NGXText into slText.
                            slText.Text = slText.Text.Replace(@"!-D-!", fileVersion);
                        }
                    }
                }

                if (slDlssDFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!-D-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_dlss_g block: it fills !-FG-!.
                if (System.IO.Directory.Exists(slDlssGPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = Directory.GetDirectories(slDlssGPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (System.IO.File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.dlss_g.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (System.IO.File.Exists(libPath) && File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slDlssGFound = true;
                            // String.Replace fills every !-FG-! in slText, so a token that appears
                            // more than once in the template gets the same version each time.
                            slText.Text = slText.Text.Replace(@"!-FG-!", fileVersion);
                        }
                    }
                }

                if (slDlssGFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!-FG-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_nis block: it fills !-N-!.
                if (System.IO.Directory.Exists(slNisPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slNisPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (System.IO.File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.nis.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(libPath) && System.IO.File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slNisFound = true;
                            // The version read here has the same comma-to-dot conversion as the
                            // others, so all versions in the file share one separator.
                            slText.Text = slText.Text.Replace(@"!-N-!", fileVersion);
                        }
                    }
                }

                if (slNisFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!-N-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_nvperf block: it fills !-PF-!.
                if (System.IO.Directory.Exists(slNvperfPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = Directory.GetDirectories(slNvperfPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (System.IO.File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.nvperf.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(libPath) && System.IO.File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slNvperfFound = true;
                            slText.Text = slText.Text.Replace(@"!-PF-!", fileVersion);
                        }
                    }
                }

                if (slNvperfFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!-PF-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_pcl block: it fills !-I-!.
                if (System.IO.Directory.Exists(slPclPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slPclPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (System.IO.File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.pcl.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(libPath) && System.IO.File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slPclFound = true;
                            slText.Text = slText.Text.Replace(@"!-I-!", fileVersion);
                        }
                    }
                }

                if (slPclFound == false)
                {
                    slText.Text = slText.Text.Replace(@"!-I-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }
                // sl_reflex block: it fills !-R-!, the last placeholder handled; any other token
                // in NGXText is left as it is.
                if (System.IO.Directory.Exists(slReflexPath))
                {
                    string libPath = string.Empty;

                    try
                    {
                        string[] versionDirs = null;

                        try
                        {
                            versionDirs = System.IO.Directory.GetDirectories(slReflexPath, "*.*", SearchOption.TopDirectoryOnly);
                        }
                        catch { }

                        try
                        {
                            if (versionDirs != null && versionDirs.Length > 0)
                            {
                                for (int index = versionDirs.Length - 1; index < versionDirs.Length && index > -1; index--)
                                {
                                    try
                                    {
                                        if (System.IO.File.Exists(versionDirs[index] + @"\files\190_E658703.dll"))
                                        {
                                            DlssUpdInfo.AppendText(DlssTitleInfo + @"Discover the sl.reflex.dll library:" + "\r\n");
                                            DlssUpdInfo.AppendText(@"@" + versionDirs[index] + @"\files\190_E658703.dll" + "\r\n");
                                            libPath = versionDirs[index] + @"\files\190_E658703.dll";
                                            break;
                                        }
                                    }
                                    catch { }

                                    if (index < 0)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch { }
                    }
                    catch { }

                    if (File.Exists(libPath) && System.IO.File.Exists(libPath))
                    {
                        string fileVersion = string.Empty;

                        try
                        {
                            fileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(libPath).FileVersion.Replace(@",", ".");
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(fileVersion) && !string.IsNullOrWhiteSpace(fileVersion) && fileVersion != string.Empty)
                        {
                            slReflexFound = true;
                            slText.Text = slText.Text.Replace(@"!-R-!", fileVersion);
                        }
                    }
                }

                if (slReflexFound == false)
                {
                    // After this, each of the nine Streamline placeholders handled above holds
                    // either a version or DlssVerDefault.
                    slText.Text = slText.Text.Replace(@"!-R-!", DlssVerDefault);
                }
                else
                {
                    foundCount++;
                }


                // The file is rewritten only when at least one of the thirteen modules had a
                // readable version. For example, with only sl_reflex present, foundCount is 1, and
                // the file gets default lines plus that one real version.
                if (foundCount > 0)
                {
                    // The Streamline block comes after all the per-library lines, so in the
                    // written file it follows the dlss, dlssg, dlssd and optional dlisp lines.
                    configText.AppendText(slText.Text + "\r\n");

                    try
                    {
                        // The old file is removed first. A failed delete or write is swallowed, so
                        // the controls below are still re-enabled.
                        File.Delete(MainCDN + CDNTemporaryPath + @"\models\nvngx_config.txt");
                    }
                    catch { }

                    try
                    {
                        // StreamWriter with only a path creates or overwrites the file and writes
                        // UTF-8 text. Close flushes the buffer to disk.
                        StreamWriter writer = new StreamWriter(MainCDN + CDNTemporaryPath + @"\models\nvngx_config.txt");
                        writer.Write(configText.Text);
                        writer.Close();
                    }
                    catch { }
                }
                else
                {
                    // When the count is zero, the existing nvngx_config.txt is neither deleted nor
                    // rewritten.
                    DlssUpdInfo.AppendText(DlssTitleInfo + @"DLSS repository file not found in NGX directory, operation completed!" + "\r\n");
                }


                if (foundCount > 0)
                {
                    DlssUpdInfo.AppendText(DlssTitleInfo + @"Operation completed!" + "\r\n");
                }
                // The success box is shown whether or not the file was written; only the log line
                // above depends on foundCount.
                MessageBox.Show(@"Operation completed!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Cleared once the file work is done and before the controls are unlocked again.
                StopClosed = false;
                // Re-enables the controls in the same chained form used to disable them; the list
                // here is not identical to the earlier one.
                RefreshBtn.Enabled = ExitBtn.Enabled = UndoBtn.Enabled = ShowDlssIndicator.Enabled = BrownPack.Enabled = SLOverrideMode.Enabled = dlssOverriddenByUser.Enabled = debugModeGP.Enabled = DLSSlibLL.Enabled = CDNServerType.Enabled = NGXUpdatedBtn.Enabled = true;

                // The rescan runs before the FilePathRoot handler is reattached, so its work
                // cannot trigger FilePathRoot_TextChanged through a click during that window.
                ScanDlssFilesVersion();
                FilePathRoot.Click += new EventHandler(FilePathRoot_TextChanged);
            }
            else
            {
                // With no models folder, only this message and the error box appear. The controls
                // were never disabled and the click handler was never detached, so there is
                // nothing to restore.
                DlssUpdInfo.AppendText(DlssTitleInfo + @"NGX directory does not exist, configuration aborted!" + "\r\n");
                MessageBox.Show(@"NGX directory does not exist, configuration aborted!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
