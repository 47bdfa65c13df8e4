using System;
using System.Linq;
using System.Windows.Forms;


namespace CalveNex
{
    public partial class CFRConvert : Form
    {
        /// <summary>
        /// Owner form; its AMDEasyGoUI_Default is called when this form closes.
        /// </summary>
        private CalveNex wave;
        /// <summary>
        /// Cleared for the duration of Loadviveload_Click so that VRCClosing cancels any close
        /// request made meanwhile.
        /// </summary>
        public bool extRun = true;


        public CFRConvert(CalveNex wave)
        {
            InitializeComponent();
            this.wave = wave;

            FormClosing += new FormClosingEventHandler(this.VRCClosing);

            // The designer adds no items to CFRDeleted or CFRKeySct, so at construction both
            // branches end up disabling them; the checks mirror the reset done after a scan.
            if (CFRDeleted.Items.Count > 0)
            {
                CFRDeleted.SelectedIndex = 0;
                CFRDeleted.Enabled      = true;
            }
            else
            {
                CFRDeleted.Enabled = false;
            }

            if (CFRKeySct.Items.Count > 0)
            {
                CFRKeySct.SelectedIndex = 0;
                CFRKeySct.Enabled       = true;
            }
            else
            {
                CFRKeySct.Enabled = false;
            }

            // Both combo boxes stay hidden; they serve only as key collections for the scan.
            CFRDeleted.Visible = CFRKeySct.Visible = false;

            // HKEYPath must have a selection, because every output line reads
            // HKEYPath.SelectedItem.ToString().
            if (HKEYPath.Items.Count > 0)
            {
                HKEYPath.SelectedIndex = 0;
            }

            // Forces exactly one radio button to be checked and attaches their CheckedChanged
            // handlers, which the designer does not wire.
            RadioButtonEvent();
        }


        private void VRCClosing(object sender, FormClosingEventArgs e)
        {
            if (!extRun)
            {
                e.Cancel = true;
                return;
            }

            wave.AMDEasyGoUI_Default();
        }


        private void ExitBtn_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void Loadviveload_Click(object sender, EventArgs e)
        {
            extRun = false;

            Button ee = Loadviveload;
            bool   h, i;

            ee.Enabled = CFRTab.Enabled = HKEYPath.Enabled = i = false;

            CFRMain.Text = CFRZero.Text = string.Empty;

            CFRKeySct.Items.Clear();
            CFRDeleted.Items.Clear();

            // Input lines must contain this exact SYSTEM prefix (case-sensitive) to count,
            // whichever path HKEYPath selects for output.
            string b = @"[HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Control\FeatureManagement\Overrides\";

            h = false;

            if (FilterCFR.Text != string.Empty)
            {
                for (int x = 0; x < FilterCFR.Lines.Count(); x++)
                {
                    // Removing the prefix leaves the subkey tail, e.g. "[...\Overrides\14\12345]"
                    // gives t = "14\12345]", which splits to ["14", "12345]"], so p becomes
                    // "12345". A tail with no backslash, such as "14]", adds nothing.
                    string t = FilterCFR.Lines[x].ToString().Replace(b, string.Empty), p = string.Empty;

                    if (FilterCFR.Lines[x].ToString().Contains(b))
                    {
                        p = t;

                        if (t.Contains("\\"))
                        {
                            string[] l = null;

                            try { l = t.Split('\\'); } catch {}

                            try
                            {
                                if ((l != null) && (l.Length > 0))
                                {
                                    p = l[1].Replace("]", string.Empty);
                                }
                            }
                            catch {}

                            // Items doubles as a set: each excluded key is stored once.
                            if (!CFRDeleted.Items.Contains(p))
                            {
                                CFRDeleted.Items.Add(p);
                            }
                        }
                    }
                }
            }

            if (ParInput.Text != string.Empty)
            {
                for (int x = 0; x < ParInput.Lines.Count(); x++)
                {
                    // Reset per line so that a key only qualifies on the evidence of its own next
                    // line.
                    h = false;

                    string t = ParInput.Lines[x].ToString().Replace(b, string.Empty), p = string.Empty;

                    if (ParInput.Lines[x].ToString().Contains(b))
                    {
                        p = t;

                        if (t.Contains("\\"))
                        {
                            string[] l = null;

                            try { l = t.Split('\\'); } catch {}

                            try
                            {
                                if ((l != null) && (l.Length > 0))
                                {
                                    p = l[1].Replace("]", string.Empty);

                                    // A key qualifies only if the line right after its header
                                    // holds EnabledState with dword:00000002. When the header is
                                    // the last line, reading x + 1 throws, the empty catch
                                    // swallows it and h stays false, so that key is skipped.
                                    if (ParInput.Lines[x + 1].ToString().Contains("EnabledState") && ParInput.Lines[x + 1].ToString().Contains("dword:00000002"))
                                    {
                                        h = true;
                                    }
                                    else
                                    {
                                        h = false;
                                    }
                                }
                            }
                            catch {}

                            if (h && !CFRKeySct.Items.Contains(p))
                            {
                                CFRKeySct.Items.Add(( p));
                            }
                        }
                    }
                }

                // Output is written only when at least one enabled key was found; otherwise both
                // result boxes stay empty from the clear above.
                if (CFRKeySct.Items.Count > 0)
                {
                    CFRMain.AppendText("Windows Registry Editor Version 5.00" + "\r\n");
                    CFRMain.AppendText("\r\n");
                    CFRMain.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\14]" + "\r\n");
                    CFRMain.AppendText("\r\n");

                    for (int x = 0; x < CFRKeySct.Items.Count; x++)
                    {
                        // Keys listed in CFRDeleted are left out; with no exclusions every
                        // collected key is written, in scan order.
                        if (CFRDeleted.Items.Count > 0)
                        {
                            if (!CFRDeleted.Items.Contains(CFRKeySct.Items[x].ToString()))
                            {
                                CFRMain.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\14\\" + CFRKeySct.Items[x].ToString() + "]" + "\r\n");
                                CFRMain.AppendText(Properties.Resources.OptionDefault + "\r\n");
                                CFRMain.AppendText(Properties.Resources.OptionsOpt + "\r\n");
                                CFRMain.AppendText("\r\n");
                            }
                        }
                        else
                        {
                            CFRMain.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\14\\" + CFRKeySct.Items[x].ToString() + "]" + "\r\n");
                            CFRMain.AppendText(Properties.Resources.OptionDefault + "\r\n");
                            CFRMain.AppendText(Properties.Resources.OptionsOpt + "\r\n");
                            CFRMain.AppendText("\r\n");
                        }
                    }

                    // Same key list as above, written a second time under the 0 subkey instead of
                    // 14.
                    CFRZero.AppendText("Windows Registry Editor Version 5.00" + "\r\n");
                    CFRZero.AppendText("\r\n");
                    CFRZero.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\0]" + "\r\n");
                    CFRZero.AppendText("\r\n");

                    for (int x = 0; x < CFRKeySct.Items.Count; x++)
                    {
                        if (CFRDeleted.Items.Count > 0)
                        {
                            if (!CFRDeleted.Items.Contains(CFRKeySct.Items[x].ToString()))
                            {
                                CFRZero.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\0\\" + CFRKeySct.Items[x].ToString() + "]" + "\r\n");
                                CFRZero.AppendText(Properties.Resources.OptionDefault + "\r\n");
                                CFRZero.AppendText(Properties.Resources.OptionsOpt + "\r\n");
                                CFRZero.AppendText("\r\n");
                            }
                        }
                        else
                        {
                            CFRZero.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\0\\" + CFRKeySct.Items[x].ToString() + "]" + "\r\n");
                            CFRZero.AppendText(Properties.Resources.OptionDefault + "\r\n");
                            CFRZero.AppendText(Properties.Resources.OptionsOpt + "\r\n");
                            CFRZero.AppendText("\r\n");
                        }
                    }
                }
            }

            // After the scan, the combo boxes are enabled and pointed at their first item only if
            // the scan filled them.
            if (CFRDeleted.Items.Count > 0)
            {
                CFRDeleted.SelectedIndex = 0;
                CFRDeleted.Enabled       = true;
            }
            else
            {
                CFRDeleted.Enabled = false;
            }

            if (CFRKeySct.Items.Count > 0)
            {
                CFRKeySct.SelectedIndex = 0;
                CFRKeySct.Enabled       = true;
            }
            else
            {
                CFRKeySct.Enabled = false;
            }

            Button gz = Loadviveload;

            CFRTab.Enabled = HKEYPath.Enabled = gz.Enabled = i = true;

            // Jumps to the "Overrides 14" tab only when both outputs were produced.
            if ((CFRMain.Text != string.Empty) && (CFRZero.Text != string.Empty))
            {
                CFRTab.SelectedIndex = 2;
            }

            extRun = true;
        }


        private void ViveLib_TextChanged(object sender, EventArgs e) {}


        /// <summary>
        /// The radio buttons choose the direction; RadioButtonEvent keeps exactly one of them
        /// checked.
        /// </summary>
        private void MakeVVID_Click(object sender, EventArgs e)
        {
            if (ViVeRadion.Checked)
            {
                bool h = false;

                try
                {
                    // Convert.ToUInt32 throws on empty, non-numeric, negative or over-range text;
                    // the catch then sets h false, so GenCFRKey writes nothing and the previous
                    // output remains.
                    uint id = Convert.ToUInt32(InputViveID.Text);

                    InputRGKey.Text = ObfuscateFeatureId(id).ToString();

                    h = true;
                }
                catch
                {
                    h = false;
                }

                GenCFRKey(h);
            }
            else if (CFRRadion.Checked)
            {
                // In this direction no .reg text is built, and any parse failure leaves
                // InputViveID unchanged.
                try
                {
                    uint id = Convert.ToUInt32(InputRGKey.Text);

                    InputViveID.Text = DeobfuscateFeatureId(id).ToString();
                }
                catch {}
            }
        }


        /// <summary>
        /// Replaces both result boxes with .reg text for the single key in InputRGKey, under the 14
        /// and 0 subkeys, but only when isConvert reports a successful conversion and the key text
        /// is not empty.
        /// </summary>
        public void GenCFRKey(bool isConvert)
        {
            if ((InputRGKey.Text != string.Empty) & isConvert)
            {
                CFRMain.Text = CFRZero.Text = string.Empty;

                CFRMain.AppendText("Windows Registry Editor Version 5.00" + "\r\n");
                CFRMain.AppendText("\r\n");
                CFRMain.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\14]" + "\r\n");
                CFRMain.AppendText("\r\n");
                CFRMain.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\14\\" + InputRGKey.Text.ToString() + "]" + "\r\n");
                CFRMain.AppendText(Properties.Resources.OptionDefault + "\r\n");
                CFRMain.AppendText(Properties.Resources.OptionsOpt + "\r\n");
                CFRMain.AppendText("\r\n");

                CFRZero.AppendText("Windows Registry Editor Version 5.00" + "\r\n");
                CFRZero.AppendText("\r\n");
                CFRZero.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\0]" + "\r\n");
                CFRZero.AppendText("\r\n");
                CFRZero.AppendText("[" + HKEYPath.SelectedItem.ToString() + "\\0\\" + InputRGKey.Text.ToString() + "]" + "\r\n");
                CFRZero.AppendText(Properties.Resources.OptionDefault + "\r\n");
                CFRZero.AppendText(Properties.Resources.OptionsOpt + "\r\n");
                CFRZero.AppendText("\r\n");

                CFRTab.SelectedIndex = 2;
            }
        }


        /// <summary>
        /// Reverses the byte order: swapping the 16-bit halves of 0x11223344 gives 0x33441122, and
        /// swapping the bytes inside each half then gives 0x44332211. Applying it twice restores
        /// the input.
        /// </summary>
        private static uint SwapBytes(uint x)
        {
            x = ( (x >> 16) | (x << 16));
            return ( ( ( x & 0xFF00FF00) >> 8) | ( ( x & 0x00FF00FF) << 8));
        }


        /// <summary>
        /// C# masks a uint shift count to its low five bits, so a shift of -1 acts as a shift right
        /// by 31 combined with a shift left by 1, that is, a rotate left by one bit.
        /// </summary>
        private static uint RotateRight32(uint value, int shift)
        {
            return ( (value >> shift) | (value << (32 - shift)));
        }


        /// <summary>
        /// XORs with a constant, reverses the bytes, XORs with a second constant, rotates left by
        /// one bit (the -1 shift) and XORs with a third constant.
        /// </summary>
        public static uint ObfuscateFeatureId(uint featureId)
        {
            uint v2 = SwapBytes(featureId ^ 0x74161A4E) ^ 0x8FB23D4F;
            return (RotateRight32(v2, -1) ^ 0x833EA8FF);
        }


        public static uint DeobfuscateFeatureId(uint featureId)
        {
            uint v2 = RotateRight32(featureId ^ 0x833EA8FF, 1) ^ 0x8FB23D4F;
            return (SwapBytes(v2) ^ 0x74161A4E);
        }


        private void ViVeRadion_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonEvent();
        }


        private void CFRRadion_CheckedChanged(object sender, EventArgs e)
        {
            RadioButtonEvent();
        }


        /// <summary>
        /// Handlers are detached while Checked is set, because each assignment would otherwise
        /// raise CheckedChanged and re-enter this method.
        /// </summary>
        public void RadioButtonEvent()
        {
            ViVeRadion.CheckedChanged -= new EventHandler(this.ViVeRadion_CheckedChanged);
            CFRRadion.CheckedChanged  -= new EventHandler(this.CFRRadion_CheckedChanged);

            // With neither button checked, the Vivetool-to-registry direction becomes the default.
            if ((!ViVeRadion.Checked) && (!CFRRadion.Checked))
            {
                ViVeRadion.Checked = true;
                CFRRadion.Checked  = false;
            }
            else
            {
                // Otherwise CFRRadion's state wins: ViVeRadion takes its opposite, and the second
                // assignment writes back the value CFRRadion already had.
                ViVeRadion.Checked = !CFRRadion.Checked;
                CFRRadion.Checked  = !ViVeRadion.Checked;
            }

            ViVeRadion.CheckedChanged += new EventHandler(this.ViVeRadion_CheckedChanged);
            CFRRadion.CheckedChanged  += new EventHandler(this.CFRRadion_CheckedChanged);
        }
    }
}
