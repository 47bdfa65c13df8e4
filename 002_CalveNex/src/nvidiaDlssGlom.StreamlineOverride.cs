/*
 * Builds an override package of StreamLine plugin libraries inside a local model cache, but only
 * when the override mode box is checked. NvCustomStreamlineSDK first reads the version of
 * sl.dlss.dll next to the program and stops with a log line if that file is missing or its version
 * string comes back empty. It then handles each further library in a fixed order. For each one it
 * reads two version strings, fills that library's marker in the NGXSDK template text, copies the
 * file into models\<plugin>_0\versions\<version>\files under seven fixed names, and logs every
 * copy. Last, it writes the finished template as nvngx_package_config.txt into seven folders under
 * models\sl_sdk_0, keyed by the sl.dlss.dll version. Every file error is swallowed, so the
 * DlssUpdInfo text is the only visible report of what happened.
 */
using System;

namespace CalveNex
{
    
    public partial class nvidiaDlssGlom : System.Windows.Forms.Form
    {

#region nvidia DLSS Emulator Custom StreamLine SDK

        /// <summary>
        /// Takes no arguments and returns nothing; it works entirely through form members. It reads
        /// SLOverrideMode, MainExePath, MainCDN, CDNTemporaryPath, DlssVerDefault, DlssTitleInfo
        /// and the library file name fields such as sldlss, slcommon and sldeepdvc. It writes the
        /// PowerSL*Ver strings, the *_SDK version strings, NGXSDK and the DlssUpdInfo log. The
        /// *_SDK fields are assigned only when a file version is actually read, so for a library
        /// whose version can't be read they keep whatever value they held before the call.
        /// </summary>
        public void NvCustomStreamlineSDK()
        {
            // Everything depends on the override checkbox. When it is clear, execution drops
            // straight to the final return without touching any file, field or log line, so a call
            // in that state has no effect at all.
            if (SLOverrideMode.Checked)
            {
                // sl.dlss.dll is the anchor library. Its presence decides whether any library is
                // processed, and its NVAppSnipVersion string later names both the sl_dlss_0 and
                // sl_sdk_0 version folders. If it is missing, one "not found" line is logged and
                // no other library is examined, even ones that are present.
                if (System.IO.File.Exists(MainExePath + "\\" + sldlss))
                {
                    // NVAppSnipVersion is called with 3 and the full path. This method treats the
                    // string it returns only as empty or not: empty means the file is rejected as
                    // not valid. A non-empty result is also used as a folder name in every target
                    // path below, so it has to be a string that works as a single path segment.
                    PowerSLVer = NVAppSnipVersion(3, MainExePath + "\\" + sldlss);
                    // APIOVSlVer is a scratch holder reused for each library's file version. Every
                    // later block clears it before reading, so the value from the previous library
                    // can never be carried into the next library's marker or *_SDK field.
                    String APIOVSlVer = string.Empty;
                    // Only a non-empty PowerSLVer lets the main work run. Otherwise the else
                    // branch at the bottom logs that sl.dlss.dll is not valid and returns, so no
                    // dependent library, copy or config file is handled.
                    if (PowerSLVer != string.Empty)
                    {
                        try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldlss).FileVersion.ToString().Replace(",", "."); } catch { }
                        // Accepts only a string with at least one non-whitespace character. A
                        // version made only of spaces is handled like a missing one: NGXSDK and
                        // SL_SDK are left untouched.
                        if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                        {
                            // Starts NGXSDK fresh from the nvSDK text resource and puts the
                            // sl.dlss.dll version in place of every !--! marker, because
                            // string.Replace substitutes all occurrences. All later blocks keep
                            // editing this same string, so this assignment has to run before them.
                            // If it ran later, it would discard their substitutions.
                            NGXSDK = global::CalveNex.Properties.Resources.nvSDK.Replace("!--!", APIOVSlVer);
                            // SL_SDK keeps the dotted sl.dlss.dll file version for other code in
                            // the form to read. It is set only together with the template reset
                            // above.
                            SL_SDK = APIOVSlVer;
                        }
                        // sl.common.dll is the first dependent library. Each dependent block
                        // follows the same order: test that the file exists, store its
                        // NVAppSnipVersion string in its own field, read its file version, fill
                        // its marker, and only then create folders, copy and log, provided that
                        // first string is non-empty.
                        if (System.IO.File.Exists(MainExePath + "\\" + slcommon))
                        {
                            // PowerSLCVer names the version folder under sl_common_0. It is a form
                            // field rather than a local, so it keeps the value from the last call
                            // that found this file.
                            PowerSLCVer = NVAppSnipVersion(3, MainExePath + "\\" + slcommon);
                            // Cleared so that a failed version read for sl.common.dll can't reuse
                            // the sl.dlss.dll version still held from the step above.
                            APIOVSlVer = String.Empty;
                            // Same read as for sl.dlss.dll: a missing version resource or a read
                            // error leaves the string empty, and commas are turned into dots.
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slcommon).FileVersion.ToString().Replace(",", "."); } catch { }
                            // Whitespace-only and empty strings are skipped here as well. In that
                            // case the !-C-! marker and SLC_SDK are left as they are.
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-C-! marker with the sl.common.dll version. When
                                // the file is missing or NVAppSnipVersion rejects it, the else
                                // branches below put DlssVerDefault into the same marker instead,
                                // and also log the reason.
                                NGXSDK = NGXSDK.Replace("!-C-!", APIOVSlVer);
                                // SLC_SDK holds the sl.common.dll file version and is assigned
                                // only on a successful read.
                                SLC_SDK = APIOVSlVer;
                            }
                            // The copy step depends on the NVAppSnipVersion string and not on the
                            // file version, because that string is part of every target path. An
                            // empty value would give a path with an empty folder segment, so that
                            // case goes to the "not valid" branch instead.
                            if (PowerSLCVer != string.Empty)
                            {
                                // Builds models\sl_common_0\versions\<PowerSLCVer>\files one level
                                // at a time under MainCDN followed directly by CDNTemporaryPath.
                                // The two base values are joined with no separator between them,
                                // so any backslash between them must already be part of one of the
                                // two values.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0"))
                                {
                                    // A failure to create a level, for example from missing
                                    // rights, is swallowed. The copies into that tree then fail
                                    // and are swallowed as well, while the log still reports them.
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions"); } catch { }
                                };
                                // The version folder takes its name from PowerSLCVer, so each
                                // distinct NVAppSnipVersion result gets its own folder and an
                                // older version's folder is left in place.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files"); } catch { }
                                };
                                // Copies sl.common.dll seven times into the files folder, with the
                                // overwrite flag set to true so any existing copy is replaced. All
                                // seven copies have the same content; only the leading part of the
                                // name differs (190, 140, 160, 170, 180, 1A0, 1B0). The same seven
                                // names are used for every library and for the sl_sdk_0
                                // subfolders.
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slcommon, MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Each copy is reported as a pair of lines: a title line naming
                                // the library with a bracketed tag, then the target path prefixed
                                // with @. The pairs follow the copy order above. They are written
                                // whether or not a copy succeeded, since copy errors never reach
                                // this code.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                // The path written here is built exactly like the copy target
                                // above, so it shows where the file was meant to be placed.
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.common.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_common_0\\versions\\" + PowerSLCVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-C-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.common.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-C-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.common.dll file not found!" + "\r\n"); }
                        // sl.deepdvc.dll comes next and fills !-DVC-!. The nvSDKopts_1 and
                        // nvSDKopts_2 resources used further down contain the same marker name,
                        // but their markers are replaced on their own text before that text is
                        // appended. So the deepdvc version filled here never ends up in those
                        // appended parts.
                        if (System.IO.File.Exists(MainExePath + "\\" + sldeepdvc))
                        {
                            // PowerSLDVCVer is set here, and the sl.interposer.dll and
                            // sl.directsr.dll blocks later assign the same field for their own
                            // folder names. After a call it holds the value from the last of these
                            // three blocks whose file existed.
                            PowerSLDVCVer = NVAppSnipVersion(3, MainExePath + "\\" + sldeepdvc);
                            // Cleared so that the sl.common.dll version can't be carried into the
                            // !-DVC-! marker if this read fails.
                            APIOVSlVer = String.Empty;
                            // Missing version resources and read errors leave the string empty;
                            // commas are turned into dots as before.
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldeepdvc).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Replaces every !-DVC-! currently in NGXSDK with the
                                // sl.deepdvc.dll version. SLDVC_SDK gets the same string on the
                                // next line.
                                NGXSDK = NGXSDK.Replace("!-DVC-!", APIOVSlVer);
                                SLDVC_SDK = APIOVSlVer;
                            }
                            // If NVAppSnipVersion rejects sl.deepdvc.dll while its file version
                            // was still read, the marker has already been filled above. The
                            // DlssVerDefault replacement in the else branch then finds no marker
                            // left and changes nothing, although the "not valid" line is still
                            // logged.
                            if (PowerSLDVCVer != string.Empty)
                            {
                                // Folder tree for this library:
                                // models\sl_deepdvc_0\versions\<PowerSLDVCVer>\files, each level
                                // created only when absent and with creation errors swallowed.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.deepdvc.dll under the shared
                                // names. A copy that fails, for example because the target is
                                // locked, is skipped silently and the remaining copies still run.
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldeepdvc, MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // The log pairs for sl.deepdvc.dll, in the same order as the
                                // copies, each giving the library and tag and then the @ target
                                // path.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.deepdvc.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_deepdvc_0\\versions\\" + PowerSLDVCVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-DVC-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.deepdvc.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-DVC-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.deepdvc.dll file not found!" + "\r\n"); }
                        // Unlike the other libraries, sl.dlss.dll is copied without its own
                        // validity test. Reaching this point already required a non-empty
                        // PowerSLVer, so this check only covers the file having disappeared since
                        // the first test. There is no else branch, so that case adds nothing to
                        // the log.
                        if (System.IO.File.Exists(MainExePath + "\\" + sldlss))
                        {
                            // sl_dlss_0 folders are named with PowerSLVer, the same string that
                            // names the sl_sdk_0 version folder at the end. Both trees therefore
                            // share one version segment.
                            if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0"))
                            {
                                try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0"); } catch { }
                            };
                            if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions"))
                            {
                                try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions"); } catch { }
                            };
                            // The version level uses PowerSLVer, which was checked non-empty on
                            // entry, so this segment can't be empty here.
                            if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer))
                            {
                                try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer); } catch { }
                            };
                            if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files"))
                            {
                                try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files"); } catch { }
                            };
                            // Seven overwriting copies of sl.dlss.dll. No marker is filled in this
                            // block, because !--! was already replaced when NGXSDK was first built
                            // from nvSDK.
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\190_E658703.dll", true); } catch { }
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\140_E658703.dll", true); } catch { }
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\160_E658703.dll", true); } catch { }
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\170_E658703.dll", true); } catch { }
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\180_E658703.dll", true); } catch { }
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703.dll", true); } catch { }
                            try { System.IO.File.Copy(MainExePath + "\\" + sldlss, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703.dll", true); } catch { }
                            // Log pairs for sl.dlss.dll, written in the same order as the copies
                            // just made.
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\190_E658703.dll" + "\r\n");
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\140_E658703.dll" + "\r\n");
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\160_E658703.dll" + "\r\n");
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\170_E658703.dll" + "\r\n");
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\180_E658703.dll" + "\r\n");
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703.dll" + "\r\n");
                            DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                            DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703.dll" + "\r\n");
                        };
                        // sl.dlss_d.dll fills !-D-!, sets SLD_SDK, and stores its NVAppSnipVersion
                        // string in PowerSLDVer for the sl_dlss_d_0 folder. If it is missing or
                        // rejected, !-D-! gets DlssVerDefault and a matching line is logged.
                        if (System.IO.File.Exists(MainExePath + "\\" + sldlss_d))
                        {
                            // PowerSLDVer is kept on the form. It only changes when the file
                            // exists, so after a call where the file is missing it still holds the
                            // value from an earlier call.
                            PowerSLDVer = NVAppSnipVersion(3, MainExePath + "\\" + sldlss_d);
                            // Cleared so that the sl.deepdvc.dll version can't be carried into the
                            // !-D-! marker.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldlss_d).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-D-! marker in NGXSDK with the dotted file version
                                // of sl.dlss_d.dll.
                                NGXSDK = NGXSDK.Replace("!-D-!", APIOVSlVer);
                                SLD_SDK = APIOVSlVer;
                            }
                            // Folders, copies and log lines for sl.dlss_d.dll depend on
                            // PowerSLDVer alone, not on whether the file version above was
                            // readable.
                            if (PowerSLDVer != string.Empty)
                            {
                                // Builds models\sl_dlss_d_0\versions\<PowerSLDVer>\files level by
                                // level, skipping levels that already exist.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.dlss_d.dll under the shared
                                // names; failures are silent.
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_d, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.dlss_d.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_d.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_d_0\\versions\\" + PowerSLDVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-D-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.dlss_d.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-D-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.dlss_d.dll file not found!" + "\r\n"); }
                        // sl.dlss_g.dll fills !-FG-!, sets SLFG_SDK, and uses PowerSLFGVer for the
                        // sl_dlss_g_0 folders. The missing and rejected cases both put
                        // DlssVerDefault in the marker.
                        if (System.IO.File.Exists(MainExePath + "\\" + sldlss_g))
                        {
                            // PowerSLFGVer decides below whether this library is copied at all.
                            PowerSLFGVer = NVAppSnipVersion(3, MainExePath + "\\" + sldlss_g);
                            // Cleared so that the sl.dlss_d.dll version can't be carried into this
                            // library's marker.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldlss_g).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-FG-! marker with the sl.dlss_g.dll file version.
                                NGXSDK = NGXSDK.Replace("!-FG-!", APIOVSlVer);
                                SLFG_SDK = APIOVSlVer;
                            }
                            // An empty PowerSLFGVer skips the copies and logs "not valid". The
                            // marker is still replaced with DlssVerDefault there, unless the step
                            // above already filled it.
                            if (PowerSLFGVer != string.Empty)
                            {
                                // Builds models\sl_dlss_g_0\versions\<PowerSLFGVer>\files under
                                // the joined cache base.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.dlss_g.dll under the shared
                                // names.
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldlss_g, MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.dlss_g.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.dlss_g.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_dlss_g_0\\versions\\" + PowerSLFGVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-FG-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.dlss_g.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-FG-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.dlss_g.dll file not found!" + "\r\n"); }
                        // sl.nis.dll fills !-N-!, sets SLN_SDK, and uses PowerSLNVer for the
                        // sl_nis_0 folders. The missing and rejected cases fill !-N-! with
                        // DlssVerDefault.
                        if (System.IO.File.Exists(MainExePath + "\\" + slnis))
                        {
                            // PowerSLNVer becomes the version segment for this library's folder.
                            PowerSLNVer = NVAppSnipVersion(3, MainExePath + "\\" + slnis);
                            // Cleared so that the sl.dlss_g.dll version can't be carried into
                            // !-N-!.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slnis).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-N-! marker with the sl.nis.dll file version.
                                NGXSDK = NGXSDK.Replace("!-N-!", APIOVSlVer);
                                SLN_SDK = APIOVSlVer;
                            }
                            // Only a non-empty PowerSLNVer leads to folders and copies; otherwise
                            // a "not valid" line is logged.
                            if (PowerSLNVer != string.Empty)
                            {
                                // Builds models\sl_nis_0\versions\<PowerSLNVer>\files one level at
                                // a time.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.nis.dll under the shared names.
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnis, MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.nis.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nis.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nis_0\\versions\\" + PowerSLNVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-N-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.nis.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-N-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.nis.dll file not found!" + "\r\n"); }
                        // sl.nvperf.dll fills !-PF-!, sets SLPF_SDK, and uses PowerSLPFVer for the
                        // sl_nvperf_0 folders. The missing and rejected cases fill !-PF-! with
                        // DlssVerDefault.
                        if (System.IO.File.Exists(MainExePath + "\\" + slnvperf))
                        {
                            // PowerSLPFVer names the version folder and gates the copy step.
                            PowerSLPFVer = NVAppSnipVersion(3, MainExePath + "\\" + slnvperf);
                            // Cleared so that the sl.nis.dll version can't be carried into !-PF-!.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slnvperf).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-PF-! marker with the sl.nvperf.dll file version.
                                NGXSDK = NGXSDK.Replace("!-PF-!", APIOVSlVer);
                                SLPF_SDK = APIOVSlVer;
                            }
                            // An empty PowerSLPFVer skips folders and copies for this library
                            // only; the blocks after it still run.
                            if (PowerSLPFVer != string.Empty)
                            {
                                // Builds models\sl_nvperf_0\versions\<PowerSLPFVer>\files level by
                                // level.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.nvperf.dll under the shared
                                // names.
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slnvperf, MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.nvperf.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.nvperf.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_nvperf_0\\versions\\" + PowerSLPFVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-PF-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.nvperf.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-PF-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.nvperf.dll file not found!" + "\r\n"); }
                        // sl.pcl.dll fills the !-I-! marker, sets SLI_SDK, and stores its
                        // NVAppSnipVersion string in PowerSLIVer for the sl_pcl_0 folders. The
                        // missing and rejected cases fill !-I-! with DlssVerDefault.
                        if (System.IO.File.Exists(MainExePath + "\\" + slpcl))
                        {
                            // PowerSLIVer names the sl_pcl_0 version folder.
                            PowerSLIVer = NVAppSnipVersion(3, MainExePath + "\\" + slpcl);
                            // Cleared so that the sl.nvperf.dll version can't be carried into
                            // !-I-!.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slpcl).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-I-! marker with the sl.pcl.dll file version.
                                NGXSDK = NGXSDK.Replace("!-I-!", APIOVSlVer);
                                SLI_SDK = APIOVSlVer;
                            }
                            // Copies happen only for a non-empty PowerSLIVer; otherwise the "not
                            // valid" branch runs.
                            if (PowerSLIVer != string.Empty)
                            {
                                // Builds models\sl_pcl_0\versions\<PowerSLIVer>\files level by
                                // level.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.pcl.dll under the shared names.
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slpcl, MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.pcl.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.pcl.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_pcl_0\\versions\\" + PowerSLIVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-I-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.pcl.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-I-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.pcl.dll file not found!" + "\r\n"); }
                        // sl.reflex.dll is the last library that fills a marker in the main
                        // template: !-R-!, with SLR_SDK and PowerSLRVer for the sl_reflex_0
                        // folders. The missing and rejected cases fill !-R-! with DlssVerDefault.
                        if (System.IO.File.Exists(MainExePath + "\\" + slreflex))
                        {
                            // PowerSLRVer names the sl_reflex_0 version folder.
                            PowerSLRVer = NVAppSnipVersion(3, MainExePath + "\\" + slreflex);
                            // Cleared so that the sl.pcl.dll version can't be carried into !-R-!.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slreflex).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Fills every !-R-! marker. After this step the main template has
                                // received all of its marker fills.
                                NGXSDK = NGXSDK.Replace("!-R-!", APIOVSlVer);
                                SLR_SDK = APIOVSlVer;
                            }
                            // An empty PowerSLRVer skips the copies and logs "not valid".
                            if (PowerSLRVer != string.Empty)
                            {
                                // Builds models\sl_reflex_0\versions\<PowerSLRVer>\files level by
                                // level.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.reflex.dll under the shared
                                // names.
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slreflex, MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.reflex.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.reflex.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_reflex_0\\versions\\" + PowerSLRVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { NGXSDK = NGXSDK.Replace("!-R-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.reflex.dll file is not valid!" + "\r\n"); }
                        }
                        else { NGXSDK = NGXSDK.Replace("!-R-!", DlssVerDefault); DlssUpdInfo.AppendText(DlssTitleInfo + "sl.reflex.dll file not found!" + "\r\n"); }

                        // sl.interposer.dll and sl.directsr.dll are optional additions. When
                        // either is missing or rejected, only a log line is written: there is no
                        // DlssVerDefault fallback, and NGXSDK gets no extra text.
                        if (System.IO.File.Exists(MainExePath + "\\" + slinterposer))
                        {
                            // Stores the interposer's NVAppSnipVersion string in PowerSLDVCVer,
                            // replacing the sl.deepdvc.dll value. The folders below are named from
                            // this new value.
                            PowerSLDVCVer = NVAppSnipVersion(3, MainExePath + "\\" + slinterposer);
                            // Cleared so that the sl.reflex.dll version can't be appended as the
                            // interposer version.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + slinterposer).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Appends instead of replacing: NGXSDK gains a CRLF and then the
                                // nvSDKopts_1 resource text, whose own !-DVC-! marker has first
                                // been filled with the interposer version. Doing the replacement
                                // on the resource before joining keeps the main template's text
                                // unchanged.
                                NGXSDK = NGXSDK + "\r\n" + global::CalveNex.Properties.Resources.nvSDKopts_1.Replace("!-DVC-!", APIOVSlVer);
                                // SLIntep_SDK holds the interposer file version. Like the other
                                // fields, it is set only when the read succeeds.
                                SLIntep_SDK = APIOVSlVer;
                            }
                            // The copy step depends on the NVAppSnipVersion string now in
                            // PowerSLDVCVer. The append above depends only on the file version, so
                            // either one can happen without the other.
                            if (PowerSLDVCVer != string.Empty)
                            {
                                // Builds models\sl_interposer_0\versions\<PowerSLDVCVer>\files
                                // level by level.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.interposer.dll under the shared
                                // names.
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + slinterposer, MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.interposer.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.interposer.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_interposer_0\\versions\\" + PowerSLDVCVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { DlssUpdInfo.AppendText(DlssTitleInfo + "sl.interposer.dll file is not valid!" + "\r\n"); }
                        }
                        else { DlssUpdInfo.AppendText(DlssTitleInfo + "sl.interposer.dll file not found!" + "\r\n"); }


                        // sl.directsr.dll works the same way as the interposer block. It appends
                        // nvSDKopts_2 with its own version and reuses PowerSLDVCVer for its folder
                        // name.
                        if (System.IO.File.Exists(MainExePath + "\\" + sldirectsr))
                        {
                            // Overwrites PowerSLDVCVer again, so after this block the field holds
                            // the sl.directsr.dll value whenever that file exists.
                            PowerSLDVCVer = NVAppSnipVersion(3, MainExePath + "\\" + sldirectsr);
                            // Cleared so that the interposer version can't be carried into the
                            // nvSDKopts_2 text.
                            APIOVSlVer = String.Empty;
                            try { APIOVSlVer = System.Diagnostics.FileVersionInfo.GetVersionInfo(MainExePath + "\\" + sldirectsr).FileVersion.ToString().Replace(",", "."); } catch { }
                            if (!String.IsNullOrEmpty(APIOVSlVer) && !String.IsNullOrWhiteSpace(APIOVSlVer) && APIOVSlVer != string.Empty)
                            {
                                // Adds a CRLF and the nvSDKopts_2 text, with its marker already
                                // filled, after whatever nvSDKopts_1 added. The finished NGXSDK is
                                // therefore the main template followed by up to two optional
                                // sections, in that order.
                                NGXSDK = NGXSDK + "\r\n" + global::CalveNex.Properties.Resources.nvSDKopts_2.Replace("!-DVC-!", APIOVSlVer);
                                // SLdsr_SDK holds the sl.directsr.dll file version.
                                SLdsr_SDK = APIOVSlVer;
                            }
                            // Folders and copies for sl.directsr.dll depend only on the
                            // NVAppSnipVersion string it returned.
                            if (PowerSLDVCVer != string.Empty)
                            {
                                // Builds models\sl_directsr_0\versions\<PowerSLDVCVer>\files level
                                // by level.
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions"); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer); } catch { }
                                };
                                if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files"))
                                {
                                    try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files"); } catch { }
                                };
                                // Seven overwriting copies of sl.directsr.dll under the shared
                                // names.
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\190_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\140_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\160_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\170_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\180_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\1A0_E658703.dll", true); } catch { }
                                try { System.IO.File.Copy(MainExePath + "\\" + sldirectsr, MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\1B0_E658703.dll", true); } catch { }
                                // Log pairs for sl.directsr.dll in copy order.
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Ada]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\190_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Volta]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\140_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Turing]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\160_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Ampere]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\170_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Hopper]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\180_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Blackwell]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\1A0_E658703.dll" + "\r\n");
                                DlssUpdInfo.AppendText(DlssTitleInfo + "Update sl.directsr.dll library: [NVSDK_NGX_GPU_Arch_Blackwell2]" + "\r\n");
                                DlssUpdInfo.AppendText("@" + MainCDN + CDNTemporaryPath + "\\models\\sl_directsr_0\\versions\\" + PowerSLDVCVer + "\\files\\1B0_E658703.dll" + "\r\n");
                            }
                            else { DlssUpdInfo.AppendText(DlssTitleInfo + "sl.directsr.dll file is not valid!" + "\r\n"); }
                        }
                        else { DlssUpdInfo.AppendText(DlssTitleInfo + "sl.directsr.dll file not found!" + "\r\n"); }

                        // The config tree under sl_sdk_0 is built whichever optional libraries
                        // were found. It uses PowerSLVer from sl.dlss.dll as its version folder,
                        // which matches the sl_dlss_0 tree.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0"); } catch { }
                        };
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions"); } catch { }
                        } ;
                        // The version segment here is PowerSLVer, which was checked non-empty on
                        // entry to this branch.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer); } catch { }
                        } ;
                        // The files level is created before its seven subfolders, although the
                        // per-name folder checks below would still work if it were missing.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files"); } catch { }
                        };
                        // Inside files, each of the seven names used for the DLL copies becomes a
                        // folder of its own, without the .dll ending. Each folder receives an
                        // identical copy of NGXSDK.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\190_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\190_E658703"); } catch { }
                        }
                        // The write is attempted only if the folder exists after the create step,
                        // whose own failure is swallowed. Otherwise this name is skipped without
                        // any log line.
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\190_E658703"))
                        {
                            // Any existing config file is deleted first. File.Delete does nothing
                            // when the file is absent; other errors, such as a locked file, are
                            // swallowed, and the write below then fails and is swallowed too.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\190_E658703\\nvngx_package_config.txt"); } catch { }
                            try
                            {
                                // A StreamWriter opened with only a path creates the file or
                                // truncates an existing one, and writes UTF-8 without a byte order
                                // mark. The content is the whole NGXSDK string as left by every
                                // block above, so all marker fills and appends must already be
                                // done by this point.
                                System.IO.StreamWriter lg = new System.IO.StreamWriter(
                                    MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\190_E658703\\nvngx_package_config.txt"
                                    );
                                // Writes the full template text in one call. No log line is added
                                // for config files, so a successful write shows up only on disk.
                                lg.Write(NGXSDK);
                                // Close flushes the buffered text to the file and releases it;
                                // without it the file could be left empty or locked.
                                lg.Close();
                            }
                            catch { }
                        }
                        // Second config folder, named like the second DLL copy name. It follows
                        // the same create, re-check, delete and write sequence as the first.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\140_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\140_E658703"); } catch { }
                        }
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\140_E658703"))
                        {
                            // Removes the previous config in this folder before rewriting it;
                            // errors are swallowed.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\140_E658703\\nvngx_package_config.txt"); } catch { }
                            try {
                                // Same overwrite-and-write as the first config file, with
                                // identical NGXSDK content.
                                System.IO.StreamWriter lk = new System.IO.StreamWriter(
                                    MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\140_E658703\\nvngx_package_config.txt"
                                    ); 
                                lk.Write(NGXSDK);
                                lk.Close();
                            }
                            catch { }
                        }
                        // Third config folder, for the 160 name, handled in the same sequence.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\160_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\160_E658703"); } catch { }
                        }
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\160_E658703"))
                        {
                            // Old config file removed first; a failure here does not stop the
                            // write attempt below.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\160_E658703\\nvngx_package_config.txt"); } catch { }
                            try
                            {
                                // The writer truncates and refills the file with the same NGXSDK
                                // text written to the other folders.
                                System.IO.StreamWriter lo = new System.IO.StreamWriter(
                                    MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\160_E658703\\nvngx_package_config.txt"
                                    );
                                lo.Write(NGXSDK);
                                lo.Close();
                            }
                            catch { }
                        }
                        // Fourth config folder, for the 170 name.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\170_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\170_E658703"); } catch { }
                        }
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\170_E658703"))
                        {
                            // Deletes any stale config in the 170 folder; errors are swallowed.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\170_E658703\\nvngx_package_config.txt"); } catch { }
                            try
                            {
                                // Writes NGXSDK into the 170 folder; a failure to open or write is
                                // swallowed by the catch below.
                                System.IO.StreamWriter ls = new System.IO.StreamWriter(
                                   MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\170_E658703\\nvngx_package_config.txt"
                                   );
                                ls.Write(NGXSDK);
                                ls.Close();
                            }
                            catch { }
                        }
                        // Fifth config folder, for the 180 name.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\180_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\180_E658703"); } catch { }
                        };
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\180_E658703"))
                        {
                            // Deletes any stale config in the 180 folder.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\180_E658703\\nvngx_package_config.txt"); } catch { }
                            try
                            {
                                // Writes the same NGXSDK text into the 180 folder.
                                System.IO.StreamWriter lw = new System.IO.StreamWriter(
                                    MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\180_E658703\\nvngx_package_config.txt"
                                    );
                                lw.Write(NGXSDK);
                                lw.Close();
                            }
                            catch { }
                        }
                        // Sixth config folder, for the 1A0 name.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703"); } catch { }
                        }
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703"))
                        {
                            // Deletes any stale config in the 1A0 folder.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703\\nvngx_package_config.txt"); } catch { }
                            try
                            {
                                // Writes NGXSDK into the 1A0 folder.
                                System.IO.StreamWriter ma = new System.IO.StreamWriter(
                                    MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1A0_E658703\\nvngx_package_config.txt"
                                    );
                                ma.Write(NGXSDK);
                                ma.Close();
                            }
                            catch { }
                        }
                        // Seventh and last config folder, for the 1B0 name. Once it is done, each
                        // of the seven subfolders holds the same nvngx_package_config.txt.
                        if (!System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703"))
                        {
                            try { System.IO.Directory.CreateDirectory(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703"); } catch { }
                        }
                        if (System.IO.Directory.Exists(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703"))
                        {
                            // Deletes any stale config in the 1B0 folder.
                            try { System.IO.File.Delete(MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703\\nvngx_package_config.txt"); } catch { }
                            try
                            {
                                // Writes NGXSDK into the 1B0 folder. This is the final file the
                                // method produces.
                                System.IO.StreamWriter me = new System.IO.StreamWriter(
                                    MainCDN + CDNTemporaryPath + "\\models\\sl_sdk_0\\versions\\" + PowerSLVer + "\\files\\1B0_E658703\\nvngx_package_config.txt"
                                    );
                                me.Write(NGXSDK);
                                me.Close();
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        // Reached when sl.dlss.dll exists but NVAppSnipVersion returned an empty
                        // string. Nothing has been copied or written yet at this point.
                        DlssUpdInfo.AppendText(DlssTitleInfo + "sl.dlss.dll file is not valid!" + "\r\n");
                        // Returning here leaves the cache folders, NGXSDK and every *_SDK field as
                        // they were before the call.
                        return;
                    }
                }
                else
                {
                    // sl.dlss.dll is absent, so none of the libraries, folders or config files are
                    // processed. Only this one line is logged.
                    DlssUpdInfo.AppendText(DlssTitleInfo + "sl.dlss.dll file not found!" + "\r\n");
                }
            }
            // Reached on every path except the early return above. The method has no result, so
            // callers see the outcome only through the log text and the fields it set.
            return;
        }
#endregion
    }
}
