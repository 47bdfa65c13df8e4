using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>PCI Enum Settings, opened from the main window's MSI mode item.</summary>
    public class MSIXControlTests : StartedCalveNex
    {
        /// <summary>
        /// Apply with MSI mode checked writes the .reg script that reg.exe imports: the device's
        /// MessageSignaledInterruptProperties key and MSISupported set to 1. The code writes it
        /// as msiCMDtemp.reg in a new msiCMDtemp folder under the temporary folder and deletes
        /// the folder again after the import, so the file is read while it exists.
        /// </summary>
        [Fact]
        public void ApplyWritesARegScriptThatSetsMsiSupportedOnTheDeviceKey()
        {
            using (RegistryKey device = Registry.LocalMachine.CreateSubKey(@"SYSTEM\ControlSet001\Enum\PCI\VEN_1002&DEV_73BF\4&1&0"))
                device.SetValue("Driver", @"{4d36e968-e325-11ce-bfc1-08002be10318}\0000");
            string written = null;
            var reader = new Thread(() =>
            {
                for (int i = 0; i < 1000 && string.IsNullOrEmpty(written); i++, Thread.Sleep(10))
                    foreach (string folder in Directory.GetDirectories(Path.GetTempPath(), "msiCMDtemp*"))
                        try { written = File.ReadAllText(Path.Combine(folder, "msiCMDtemp.reg")); } catch (IOException) { }
            });
            Watch<CalveNex.MSIXControl>(f => true, f =>
            {
                // Picked as a user would (Mono drops the selection when the constructor
                // restores an empty saved one); picking reads the mode back into the box.
                Field<ComboBox>(f, "MSIConfigManager").SelectedIndex = 0;
                f.MSIModeEnabled.Checked = true;
                reader.Start();
                Call(f, "ApplyBtn_Click", null, null);
                f.Close();
            });
            Call(Started(), "MSIModeControl_Click", null, null);
            reader.Join();
            Assert.NotNull(written);

            string[] lines = written.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("Windows Registry Editor Version 5.00", lines[0]);
            Assert.Equal("", lines[1]);
            Assert.StartsWith(@"[HKEY_LOCAL_MACHINE\SYSTEM\ControlSet001\Enum\", lines[2]);
            // Mono gives the listed key names in lower case.
            Assert.EndsWith(@"\PCI\VEN_1002&DEV_73BF\4&1&0\Device Parameters\Interrupt Management\MessageSignaledInterruptProperties]", lines[2], StringComparison.OrdinalIgnoreCase);
            Assert.Equal("\"MSISupported\"=dword:00000001", lines[3]);
        }
    }
}
