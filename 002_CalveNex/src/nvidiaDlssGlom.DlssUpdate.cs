/*
 * Copies the library files found next to the game executable into a versioned cache tree under
 * MainCDN, then writes the config text files that point at them. UpdateDlssBtn_Click first checks
 * which of four libraries exist with a non-blank version field. Only when the main library
 * qualifies does it lock the form, build the folder tree and copy each qualifying library. Along
 * the way it collects two texts in hidden TextBoxes: getMN becomes models\nvngx_config.txt and
 * getCN becomes the package config in the override folder. ResetSDK clears the per-component
 * version fields that are read when the placeholders in getMN are resolved, which happens after
 * NvCustomStreamlineSDK runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CalveNex
{
    public partial class nvidiaDlssGlom: Form
    {
        /// <summary>
        /// Blanks each Power…Ver string and its matching _SDK version, and also the interpolation
        /// and DSR versions, which have no Power…Ver pair. The click handler calls it at the start
        /// of an update, so an _SDK value from an earlier run is used only if it is set again. In
        /// override mode a blank _SDK value makes its placeholder fall back to DlssVerDefault.
        /// </summary>
        public void ResetSDK()
        {
            PowerSLCVer = string.Empty;
            SLC_SDK = string.Empty;
            PowerSLDVCVer = string.Empty;
            SLDVC_SDK = string.Empty;
            PowerSLDVer = string.Empty;
            SLD_SDK = string.Empty;
            PowerSLFGVer = string.Empty;
            SLFG_SDK = string.Empty;
            PowerSLNVer = string.Empty;
            SLN_SDK = string.Empty;
            PowerSLPFVer = string.Empty;
            SLPF_SDK = string.Empty;
            PowerSLIVer = string.Empty;
            SLI_SDK = string.Empty;
            PowerSLRVer = string.Empty;
            SLR_SDK = string.Empty;
            SLIntep_SDK = string.Empty;
            SLdsr_SDK = string.Empty;
        }

        /// <summary>
        /// Runs the whole update synchronously on the UI thread, including a 200 ms sleep. Every
        /// abort path writes a line to DlssUpdInfo and shows an error box. Success is reported only
        /// when updFail stays false.
        /// </summary>
        private void UpdateDlssBtn_Click(object sender, EventArgs e)
        {
            // This first scan runs before any qualifier is checked. A second scan runs at the end,
            // after the copies.
            ScanDlssFilesVersion();
            bool dlssEx = false;
            bool dlssGEx = false; bool dlssDEx = false; bool dlssDeepEx = false;
            // A library qualifies only if its file exists in MainExePath and its version text box
            // is not blank. For example, DlssMain present but DlssFilePath empty leaves dlssEx
            // false, and the whole update is refused.
            if (File.Exists(MainExePath + "\\" + DlssMain) && !string.IsNullOrEmpty(DlssFilePath.Text) && !string.IsNullOrWhiteSpace(DlssFilePath.Text) && DlssFilePath.Text != string.Empty)
                dlssEx = true;
            if (File.Exists(MainExePath + "\\" + DlssGMain) && !string.IsNullOrEmpty(DlssGFilePath.Text) && !string.IsNullOrWhiteSpace(DlssGFilePath.Text) && DlssGFilePath.Text != string.Empty)
                dlssGEx = true;
            if (File.Exists(MainExePath + "\\" + DlssDMain) && !string.IsNullOrEmpty(DlssDFilePath.Text) && !string.IsNullOrWhiteSpace(DlssDFilePath.Text) && DlssDFilePath.Text != string.Empty)
                dlssDEx = true;
            // The deep library is gated by deepdvcVersion rather than a …FilePath box, and that
            // same text is later substituted into its config lines.
            if (File.Exists(MainExePath + "\\" + deepdvc) && !string.IsNullOrEmpty(deepdvcVersion.Text) && !string.IsNullOrWhiteSpace(deepdvcVersion.Text) && deepdvcVersion.Text != string.Empty)
                dlssDeepEx = true;
            // Everything else depends on the main library. Without it the secondary libraries are
            // not processed even if they qualify, and the else branch at the end only reports.
            if (dlssEx)
            {
                bool updFail = false;
                // The FilePathRoot click handler is detached and StopClosed is set for the
                // duration. Both are reversed only after the result message, so an early return
                // added between these points would leave the form in this state.
                FilePathRoot.Click -= FilePathRoot_TextChanged;
                StopClosed = true;
                // Disables twelve controls while the files are copied and the configs are written.
                RefreshBtn.Enabled = UpdateDlssBtn.Enabled = ExitBtn.Enabled = UndoBtn.Enabled = BrownPack.Enabled = ShowDlssIndicator.Enabled = SLOverrideMode.Enabled = dlssOverriddenByUser.Enabled = debugModeGP.Enabled = DLSSlibLL.Enabled = CDNServerType.Enabled = NGXUpdatedBtn.Enabled = false;
                // PowerScDlss is reused as scratch. It holds the version string returned for each
                // library in turn and names that library's versions subfolder, so afterwards it
                // shows the last library processed.
                PowerScDlss.Text = PowerSLVer = SL_SDK = string.Empty;
                ResetSDK();
                // Creation errors are swallowed at every level here. The only check that the tree
                // exists is the dlss versions test further down, which reports an access failure.
                if (!Directory.Exists("C:\\ProgramData\\NVIDIA"))
                {
                    try
                    {
                        Directory.CreateDirectory("C:\\ProgramData\\NVIDIA");
                    }
                    catch { }
                }
                if(!Directory.Exists(MainCDN))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN);
                    }
                    catch { }
                }
                // Chooses the cache root. Index 1 appends CDNPath to MainCDN, while index 0, -1
                // (nothing selected) or any other index uses MainCDN alone. With index 1, for
                // example, the main config lands in MainCDN + CDNPath + \models\nvngx_config.txt.
                switch (CDNServerType.SelectedIndex)
                {
                    case 0:
                    default:
                        CDNTemporaryPath = string.Empty;
                        break;
                    case 1:
                        CDNTemporaryPath = CDNPath;
                        break;
                }
                // The tree is built one level at a time, parents first. Directory.CreateDirectory
                // also creates missing parents, so a level that failed is attempted again by the
                // next deeper call.
                if (!Directory.Exists(MainCDN + CDNTemporaryPath))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath);
                    }
                    catch { }
                }
                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models"))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models");
                    }
                    catch { }
                }
                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlss"))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlss");
                    }
                    catch { }
                }
                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlss\\versions"))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlss\\versions");
                    }
                    catch { }
                }
                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlss_override"))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlss_override");
                    }
                    catch { }
                }
                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlss_override\\versions"))
                {
                    try
                    {
                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlss_override\\versions");
                    }
                    catch { }
                }
                // Only the dlss versions folder is verified. If it is still missing after the
                // creation attempts, the update aborts with the access message.
                if (Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlss\\versions"))
                {
                    // Two TextBoxes that are never shown serve as string builders. getMN collects
                    // the main config text and getCN the package config text, and later steps mix
                    // AppendText with whole-Text reassignments on them.
                    TextBox getMN = new TextBox();
                    TextBox getCN = new TextBox();
                    // overFol stays empty when the main version cannot be read. That case aborts
                    // before overFol is used.
                    string overFol = string.Empty;
                    // If this check fails, nothing is copied and the missing-models abort runs.
                    if(DlssInfoChecker(0))
                    {
                        // The returned version string is used verbatim as a folder name under both
                        // versions and dlss_override\versions. An empty result skips all copies
                        // and leaves getMN empty, which triggers the abort below.
                        PowerScDlss.Text = NVAppSnipVersion(DLSSAppSnipVer.Super, MainExePath + "\\" + DlssMain);
                        if(PowerScDlss.Text != string.Empty)
                        {
                            string foundPath = MainCDN + CDNTemporaryPath + "\\models\\dlss\\versions\\" + PowerScDlss.Text;
                            overFol = MainCDN + CDNTemporaryPath + "\\models\\dlss_override\\versions\\" + PowerScDlss.Text;
                            if(!Directory.Exists(foundPath))
                            {
                                try
                                {
                                    Directory.CreateDirectory(foundPath);
                                }
                                catch { }
                            }
                            if(!Directory.Exists(foundPath + "\\files"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(foundPath + "\\files");
                                }
                                catch { }
                            }
                            // The same source file is written under both .bin names, overwriting
                            // existing ones. Copy failures are swallowed, so the log lines below
                            // appear even if a copy failed.
                            try
                            {
                                File.Copy(MainExePath + "\\" + DlssMain, foundPath + "\\files\\160_E658703.bin", true);
                            }
                            catch { }
                            try
                            {
                                File.Copy(MainExePath + "\\" + DlssMain, foundPath + "\\files\\160_E658700.bin", true);
                            }
                            catch { }
                            if (!Directory.Exists(overFol + "\\files"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(overFol + "\\files");
                                }
                                catch { }
                            }
                            // The override layout keeps each library's own file name instead of a
                            // .bin name. The secondary libraries are copied into this same folder,
                            // and the package config is written here too.
                            if (!Directory.Exists(overFol + "\\files\\160_E658700"))
                            {
                                try
                                {
                                    Directory.CreateDirectory(overFol + "\\files\\160_E658700");
                                }
                                catch { }
                            }
                            try
                            {
                                File.Copy(MainExePath + "\\" + DlssMain, overFol + "\\files\\160_E658700\\" + DlssMain, true);
                            }
                            catch { }
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update DLSS SR library:\r\n");
                            DlssUpdInfo.AppendText("@" + foundPath + "\\files\\160_E658703.bin\r\n");
                            DlssUpdInfo.AppendText("@" + foundPath + "\\files\\160_E658700.bin\r\n");
                            // DlssText gets the main version in !--!. The trailing CRLF makes
                            // getMN non-empty whenever this branch runs.
                            getMN.Text = Properties.Resources.DlssText.Replace("!--!", DlssFilePath.Text) + "\r\n";
                            // Any !-IME-! placeholder is resolved now, before other templates are
                            // appended, so this Replace touches only DlssText's occurrences.
                            // Unchecked gives DlssVerDefault; checked gives the same version as
                            // !--!.
                            if (!dlssOverriddenByUser.Checked)
                                getMN.Text = getMN.Text.Replace("!-IME-!", DlssVerDefault);
                            else
                                getMN.Text = getMN.Text.Replace("!-IME-!", DlssFilePath.Text);
                            // getCN starts with the nvnPack line for the main library. Secondary
                            // lines are appended only when their file went into the override
                            // folder.
                            getCN.Text = Properties.Resources.nvnPack.Replace("!--!", DlssFilePath.Text) + "\r\n";

                        }
                        // getMN is non-empty exactly when the main version was read. Otherwise the
                        // missing-models abort below runs.
                        if (getMN.Text != string.Empty)
                        {
                            // The frame generation and ray reconstruction blocks run only if at
                            // least one of them qualified. The deep library block after this if
                            // does not depend on either flag.
                            if (dlssGEx | dlssDEx)
                            {
                                // Each secondary block needs its checker to pass, its file to
                                // exist and its flag set. It mirrors the main block but uses its
                                // own models subfolder (dlssg here) and has no override folder of
                                // its own; its override copy goes into the main version's overFol.
                                if(DlssInfoChecker(DLSSAppSnipVer.KindFrameRest) && File.Exists(MainExePath + "\\" + DlssGMain) & dlssGEx)
                                {
                                    PowerScDlss.Text = string.Empty;
                                    if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlssg"))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlssg");
                                        }
                                        catch { }
                                    }
                                    if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlssg\\versions"))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlssg\\versions");
                                        }
                                        catch { }
                                    }
                                    // A secondary library whose version cannot be read is skipped
                                    // silently, with no copy, log or config lines, and the update
                                    // can still report success.
                                    PowerScDlss.Text = NVAppSnipVersion(DLSSAppSnipVer.KindFrameRest, MainExePath + "\\" + DlssGMain);
                                    if (PowerScDlss.Text != string.Empty)
                                    {
                                        string foundPath1 = MainCDN + CDNTemporaryPath + "\\models\\dlssg\\versions\\" + PowerScDlss.Text;
                                        if (!Directory.Exists(foundPath1))
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(foundPath1);
                                            }
                                            catch { }
                                        }
                                        if (!Directory.Exists(foundPath1 + "\\files"))
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(foundPath1 + "\\files");
                                            }
                                            catch { }
                                        }
                                        try
                                        {
                                            File.Copy(MainExePath + "\\" + DlssGMain, foundPath1 + "\\files\\160_E658703.bin", true);
                                        }
                                        catch { }
                                        try
                                        {
                                            File.Copy(MainExePath + "\\" + DlssGMain, foundPath1 + "\\files\\160_E658700.bin", true);
                                        }
                                        catch { }
                                        // The override copy and the matching nvnPackg line share
                                        // this single existence test, so getCN lists a library
                                        // only when its file was sent to that folder.
                                        if (Directory.Exists(overFol + "\\files\\160_E658700"))
                                        {
                                            try
                                            {
                                                File.Copy(MainExePath + "\\" + DlssGMain, overFol + "\\files\\160_E658700\\" + DlssGMain, true);
                                            }
                                            catch { }
                                            getCN.AppendText(Properties.Resources.nvnPackg.Replace("!--!", DlssGFilePath.Text) + "\r\n");
                                        }
                                        DlssUpdInfo.AppendText(DlssTitleInfo + "Update DLSS-G library:\r\n");
                                        DlssUpdInfo.AppendText("@" + foundPath1 + "\\files\\160_E658703.bin\r\n");
                                        DlssUpdInfo.AppendText("@" + foundPath1 + "\\files\\160_E658700.bin\r\n");
                                        // This log line is written even when the override folder
                                        // was missing and nothing was copied there.
                                        DlssUpdInfo.AppendText("@" + overFol + "\\files\\160_E658700\\" + DlssGMain + "\r\n");
                                        // dlssgText is appended after the earlier templates
                                        // already had their !-IME-! resolved, so the next Replace
                                        // affects only this template. For example, with the
                                        // override box checked, DlssFilePath "A" and DlssGFilePath
                                        // "B", the main line keeps A and this line gets B.
                                        getMN.AppendText(Properties.Resources.dlssgText.Replace("!--!", DlssGFilePath.Text) + "\r\n");
                                        if (!dlssOverriddenByUser.Checked)
                                            getMN.Text = getMN.Text.Replace("!-IME-!", DlssVerDefault);
                                        else
                                            getMN.Text = getMN.Text.Replace("!-IME-!", DlssGFilePath.Text);
                                    }
                                }
                                // Same steps as the frame generation block, using the dlssd
                                // subfolder, DlssDMain, DlssDFilePath and the nvnPackd and
                                // dlssdText templates.
                                if(DlssInfoChecker(DLSSAppSnipVer.RayReconstr) && File.Exists(MainExePath + "\\" + DlssDMain) & dlssDEx)
                                {
                                    PowerScDlss.Text = string.Empty;
                                    if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlssd"))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlssd");
                                        }
                                        catch { }
                                    }
                                    if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\dlssd\\versions"))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\dlssd\\versions");
                                        }
                                        catch { }
                                    }
                                    PowerScDlss.Text = NVAppSnipVersion(DLSSAppSnipVer.RayReconstr, MainExePath + "\\" + DlssDMain);
                                    if (PowerScDlss.Text != string.Empty)
                                    {
                                        string foundPath2 = MainCDN + CDNTemporaryPath + "\\models\\dlssd\\versions\\" + PowerScDlss.Text;
                                        if (!Directory.Exists(foundPath2))
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(foundPath2);
                                            }
                                            catch { }
                                        }
                                        if (!Directory.Exists(foundPath2 + "\\files"))
                                        {
                                            try
                                            {
                                                Directory.CreateDirectory(foundPath2 + "\\files");
                                            }
                                            catch { }
                                        }
                                        try
                                        {
                                            File.Copy(MainExePath + "\\" + DlssDMain, foundPath2 + "\\files\\160_E658703.bin", true);
                                        }
                                        catch { }
                                        try
                                        {
                                            File.Copy(MainExePath + "\\" + DlssDMain, foundPath2 + "\\files\\160_E658700.bin", true);
                                        }
                                        catch { }
                                        if (Directory.Exists(overFol + "\\files\\160_E658700"))
                                        {
                                            try
                                            {
                                                File.Copy(MainExePath + "\\" + DlssDMain, overFol + "\\files\\160_E658700\\" + DlssDMain, true);
                                            }
                                            catch { }
                                            getCN.AppendText(Properties.Resources.nvnPackd.Replace("!--!", DlssDFilePath.Text) + "\r\n");
                                        }
                                        DlssUpdInfo.AppendText(DlssTitleInfo + "Update DLSS RR library:\r\n");
                                        DlssUpdInfo.AppendText("@" + foundPath2 + "\\files\\160_E658703.bin\r\n");
                                        DlssUpdInfo.AppendText("@" + foundPath2 + "\\files\\160_E658700.bin\r\n");
                                        DlssUpdInfo.AppendText("@" + overFol + "\\files\\160_E658700\\" + DlssDMain + "\r\n");
                                        getMN.AppendText(Properties.Resources.dlssdText.Replace("!--!", DlssDFilePath.Text) + "\r\n");
                                        if (!dlssOverriddenByUser.Checked)
                                            getMN.Text = getMN.Text.Replace("!-IME-!", DlssVerDefault);
                                        else
                                            getMN.Text = getMN.Text.Replace("!-IME-!", DlssDFilePath.Text);
                                    }
                                }
                            }
                            // Runs whenever the main library produced config text, independent of
                            // the two flags above, and takes its version text from deepdvcVersion.
                            if(DlssInfoChecker(DLSSAppSnipVer.DeepDVC) && File.Exists(MainExePath + "\\" + deepdvc) & dlssDeepEx)
                            {
                                PowerScDlss.Text = string.Empty;
                                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\deepdvc"))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\deepdvc");
                                    }
                                    catch { }
                                }
                                if (!Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\deepdvc\\versions"))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\deepdvc\\versions");
                                    }
                                    catch { }
                                }
                                PowerScDlss.Text = NVAppSnipVersion(DLSSAppSnipVer.DeepDVC, MainExePath + "\\" + deepdvc);
                                if (PowerScDlss.Text != string.Empty)
                                {
                                    string foundPath3 = MainCDN + CDNTemporaryPath + "\\models\\deepdvc\\versions\\" + PowerScDlss.Text;
                                    if (!Directory.Exists(foundPath3))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(foundPath3);
                                        }
                                        catch { }
                                    }
                                    if (!Directory.Exists(foundPath3 + "\\files"))
                                    {
                                        try
                                        {
                                            Directory.CreateDirectory(foundPath3 + "\\files");
                                        }
                                        catch { }
                                    }
                                    try
                                    {
                                        File.Copy(MainExePath + "\\" + deepdvc, foundPath3 + "\\files\\160_E658703.bin", true);
                                    }
                                    catch { }
                                    try
                                    {
                                        File.Copy(MainExePath + "\\" + deepdvc, foundPath3 + "\\files\\160_E658700.bin", true);
                                    }
                                    catch { }
                                    if (Directory.Exists(overFol + "\\files\\160_E658700"))
                                    {
                                        try
                                        {
                                            File.Copy(MainExePath + "\\" + deepdvc, overFol + "\\files\\160_E658700\\" + deepdvc, true);
                                        }
                                        catch { }
                                        getCN.AppendText(Properties.Resources.nvnPackdeep.Replace("!--!", deepdvcVersion.Text) + "\r\n");
                                    }
                                    DlssUpdInfo.AppendText(DlssTitleInfo + "Update Deep Digital Vibrance Control library:\r\n");
                                    DlssUpdInfo.AppendText("@" + foundPath3 + "\\files\\160_E658703.bin\r\n");
                                    DlssUpdInfo.AppendText("@" + foundPath3 + "\\files\\160_E658700.bin\r\n");
                                    DlssUpdInfo.AppendText("@" + overFol + "\\files\\160_E658700\\" + deepdvc + "\r\n");
                                    getMN.AppendText(Properties.Resources.dlssdeepText.Replace("!--!", deepdvcVersion.Text) + "\r\n");
                                    if (!dlssOverriddenByUser.Checked)
                                        getMN.Text = getMN.Text.Replace("!-IME-!", DlssVerDefault);
                                    else
                                        getMN.Text = getMN.Text.Replace("!-IME-!", deepdvcVersion.Text);
                                }
                            }
                            // Looks for an already cached dlisp library in models\dlisp\versions.
                            // This code only reads that folder and never creates it, so the step
                            // is skipped when the folder is missing or unreadable.
                            string fakeIMEPack = string.Empty;
                            string fakeIMEPackExe = string.Empty;
                            try
                            {
                                string[] directories = null;
                                try
                                {
                                    directories = Directory.GetDirectories(MainCDN + CDNTemporaryPath + "\\models\\dlisp\\versions", "*.*", SearchOption.TopDirectoryOnly);
                                }
                                catch { }
                                try
                                {
                                    if (directories != null && directories.Length > 0)
                                    {
                                        // Walks the subfolders from the end of the array and stops
                                        // at the first that holds the .bin file. For example, with
                                        // [a, b, c] where only a and b have it, b is picked.
                                        // Directory.GetDirectories does not promise a sort order.
                                        for (int i = directories.Length - 1; i >= 0 ; i--)
                                        {
                                            try
                                            {
                                                if (File.Exists(directories[i] + "\\files\\160_E658703.bin"))
                                                {
                                                    DlssUpdInfo.AppendText(DlssTitleInfo + "Discover the dlisp library:\r\n");
                                                    DlssUpdInfo.AppendText("@" + directories[i] + "\\files\\160_E658703.bin\r\n");
                                                    fakeIMEPack = directories[i] + "\\files\\160_E658703.bin";
                                                    // This path differs from the .bin only by its .dll
                                                    // extension and names the temporary copy used for
                                                    // reading the version.
                                                    fakeIMEPackExe = directories[i] + "\\files\\160_E658703.dll";
                                                    break;
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch { }
                            }
                            catch { }
                            if (File.Exists(fakeIMEPack))
                            {
                                try
                                {
                                    // The .bin is copied beside itself as .dll, overwriting any
                                    // earlier copy, and the version resource is read from that
                                    // copy.
                                    File.Copy(fakeIMEPack, fakeIMEPackExe, true);
                                }
                                catch { }
                                if (File.Exists(fakeIMEPackExe))
                                {
                                    string getDllVer = string.Empty;
                                    try
                                    {
                                        getDllVer = FileVersionInfo.GetVersionInfo(fakeIMEPackExe).FileVersion.Replace(",", ".");
                                    }
                                    catch { }
                                    if(!string.IsNullOrEmpty(getDllVer) && !string.IsNullOrWhiteSpace(getDllVer) && getDllVer != string.Empty)
                                        getMN.AppendText(Properties.Resources.dlispText.Replace("!--!", getDllVer) + "\r\n");
                                    // Blocks the UI thread for 200 ms before deleting the
                                    // temporary .dll. A failed delete is ignored, and the next run
                                    // overwrites the file.
                                    Thread.Sleep(200);
                                    try
                                    {
                                        File.Delete(fakeIMEPackExe);
                                    }
                                    catch { }
                                }
                            }
                            // Runs after every library template is in getMN and before the
                            // Streamline placeholders are resolved. The SL_SDK and _SDK fields
                            // read below hold whatever they contain after this call; all of them
                            // were cleared at the start of this update.
                            NvCustomStreamlineSDK();
                            // The package config is deleted and rewritten from getCN. Both
                            // failures are swallowed, so a failed write here does not set updFail.
                            if(Directory.Exists(overFol + "\\files\\160_E658700"))
                            {
                                try
                                {
                                    File.Delete(overFol + "\\files\\160_E658700\\nvngx_package_config.txt");
                                }
                                catch { }
                                try
                                {
                                    // StreamWriter(path) creates or truncates the file and writes
                                    // UTF-8 text.
                                    StreamWriter UpdTxt11 = new StreamWriter(overFol + "\\files\\160_E658700\\nvngx_package_config.txt");
                                    UpdTxt11.Write(getCN.Text);
                                    UpdTxt11.Close();
                                }
                                catch { }
                            }
                            // Selects between two placeholder modes: per-component versions, or
                            // 0.0.0 for every component.
                            string SLVersion = SL_SDK;
                            bool SLTMPSet = false;
                            // Per-component mode needs the override box checked and a non-blank
                            // SL_SDK. For example, checked with SL_SDK empty still falls back to
                            // 0.0.0.
                            if (!SLOverrideMode.Checked || string.IsNullOrEmpty(SL_SDK) || string.IsNullOrWhiteSpace(SL_SDK) || SL_SDK == string.Empty)
                            {
                                SLTMPSet = true;
                                SLVersion = "0.0.0";
                            }
                            // NGXText is appended in both modes with SLVersion in !--!. Its
                            // component placeholders are then filled by the Replace calls that
                            // follow.
                            getMN.AppendText(Properties.Resources.NGXText.Replace("!--!", SLVersion));
                            // In 0.0.0 mode all eight component placeholders get 0.0.0, and the
                            // interpolation and DSR option blocks are always appended with 0.0.0
                            // in their !-PF-! slot.
                            if (SLTMPSet)
                            {
                                getMN.Text = getMN.Text.Replace("!-I-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-R-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-FG-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-D-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-DVC-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-PF-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-N-!", SLVersion);
                                getMN.Text = getMN.Text.Replace("!-C-!", SLVersion);
                                getMN.AppendText("\r\n" + Properties.Resources.NGXOptsIntp.Replace("!-PF-!", SLVersion) + "\r\n");
                                getMN.AppendText(Properties.Resources.NGXOptsDSR.Replace("!-PF-!", SLVersion) + "\r\n");
                            }
                            else
                            {
                                // Each placeholder gets its own _SDK value, or DlssVerDefault when
                                // that value is blank. For example, SLFG_SDK empty and SLR_SDK "x"
                                // yield DlssVerDefault for !-FG-! and x for !-R-!.
                                if (string.IsNullOrEmpty(SLI_SDK) || string.IsNullOrWhiteSpace(SLI_SDK) || SLI_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-I-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-I-!", SLI_SDK);
                                if (string.IsNullOrEmpty(SLR_SDK) || string.IsNullOrWhiteSpace(SLR_SDK) || SLR_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-R-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-R-!", SLR_SDK);
                                if (string.IsNullOrEmpty(SLFG_SDK) || string.IsNullOrWhiteSpace(SLFG_SDK) || SLFG_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-FG-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-FG-!", SLFG_SDK);
                                if (string.IsNullOrEmpty(SLD_SDK) || string.IsNullOrWhiteSpace(SLD_SDK) || SLD_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-D-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-D-!", SLD_SDK);
                                if (string.IsNullOrEmpty(SLDVC_SDK) || string.IsNullOrWhiteSpace(SLDVC_SDK) || SLDVC_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-DVC-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-DVC-!", SLDVC_SDK);
                                if (string.IsNullOrEmpty(SLPF_SDK) || string.IsNullOrWhiteSpace(SLPF_SDK) || SLPF_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-PF-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-PF-!", SLPF_SDK);
                                if (string.IsNullOrEmpty(SLN_SDK) || string.IsNullOrWhiteSpace(SLN_SDK) || SLN_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-N-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-N-!", SLN_SDK);
                                if (string.IsNullOrEmpty(SLC_SDK) || string.IsNullOrWhiteSpace(SLC_SDK) || SLC_SDK == string.Empty)
                                    getMN.Text = getMN.Text.Replace("!-C-!", DlssVerDefault);
                                else
                                    getMN.Text = getMN.Text.Replace("!-C-!", SLC_SDK);
                                // These option blocks are added only when their versions are set.
                                // They are appended after the global !-PF-! replacement, so their
                                // !-PF-! comes from SLIntep_SDK or SLdsr_SDK rather than SLPF_SDK.
                                if (!string.IsNullOrEmpty(SLIntep_SDK) && !string.IsNullOrWhiteSpace(SLIntep_SDK) && SLIntep_SDK != string.Empty)
                                    getMN.AppendText("\r\n" + Properties.Resources.NGXOptsIntp.Replace("!-PF-!", SLIntep_SDK));
                                if (!string.IsNullOrEmpty(SLdsr_SDK) && !string.IsNullOrWhiteSpace(SLdsr_SDK) && SLdsr_SDK != string.Empty)
                                    getMN.AppendText("\r\n" + Properties.Resources.NGXOptsDSR.Replace("!-PF-!", SLdsr_SDK));
                            }
                            try
                            {
                                // The main config sits in models itself, one level above the
                                // per-component folders. A delete failure is ignored, and a
                                // write failure is reported as an aborted update.
                                File.Delete(MainCDN + CDNTemporaryPath + "\\models\\nvngx_config.txt");
                            }
                            catch { }
                            try
                            {
                                // The full getMN text becomes the main config, replacing any
                                // earlier file.
                                StreamWriter UpdTxt1 = new StreamWriter(MainCDN + CDNTemporaryPath + "\\models\\nvngx_config.txt");
                                UpdTxt1.Write(getMN.Text);
                                UpdTxt1.Close();
                            }
                            catch
                            {
                                updFail = true;
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Unable to write config file, update aborted!\r\n");
                                MessageBox.Show("Unable to write config file, update aborted!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // Reached when the main version string was empty, so no config text
                            // was built.
                            updFail = true;
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Missing DLSS models file, update aborted!\r\n");
                            MessageBox.Show("Missing DLSS models file, update aborted!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Reached when DlssInfoChecker(0) fails; the main library was not copied.
                        updFail = true;
                        DlssUpdInfo.AppendText(DlssTitleInfo + "Missing DLSS models file, update aborted!\r\n");
                        MessageBox.Show("Missing DLSS models file, update aborted!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Reached when the dlss versions folder still does not exist after the
                    // creation attempts.
                    updFail = true;
                    DlssUpdInfo.AppendText(DlssTitleInfo + "Unable to access directory, update aborted!\r\n");
                    MessageBox.Show("Unable to access directory, update aborted!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // updFail is set by the three abort branches and by a failed main config write.
                // Other copy, delete and write errors are swallowed, so "Operation completed!" can
                // still appear when some files were not written.
                if (!updFail)
                {
                    DlssUpdInfo.AppendText(DlssTitleInfo + "Operation completed!\r\n");
                    MessageBox.Show("Operation completed!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Restores the form in every outcome of the main-library branch, after any result
                // message box has been dismissed.
                StopClosed = false;
                RefreshBtn.Enabled = ExitBtn.Enabled = UndoBtn.Enabled = ShowDlssIndicator.Enabled = BrownPack.Enabled = SLOverrideMode.Enabled = dlssOverriddenByUser.Enabled = debugModeGP.Enabled = DLSSlibLL.Enabled = CDNServerType.Enabled = NGXUpdatedBtn.Enabled = true;
                // Rescans after the copies, then reattaches the click handler that was detached at
                // the start.
                ScanDlssFilesVersion();
                FilePathRoot.Click += FilePathRoot_TextChanged;
            }
            else
            {
                // Only reports: StopClosed, the FilePathRoot handler and the controls were never
                // changed on this path.
                DlssUpdInfo.AppendText(DlssTitleInfo + "Missing DLSS models file, update aborted!\r\n");
                MessageBox.Show("Missing DLSS models file, update aborted!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
