using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalveNex
{
    /// <summary>
    /// Brings the AMD installer's window (ATISetup, AMDSoftwareInstaller or RadeonInstaller) to the
    /// front, centred over the SetupControl window that started it. SetupControl hands over its
    /// size (wCount, hCount) and its title (WinMode), which finds its window, before ControlMain.
    /// </summary>
    public class AppUIControl
    {
        public int wCount;
        public int hCount;
        public string WinMode = string.Empty;

        private string[] InstallerApps = { "ATISetup", "AMDSoftwareInstaller", "RadeonInstaller" };

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private const int SW_RESTORE = 9;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_SHOWWINDOW = 0x0040;

        /// <summary>
        /// Only installer processes that already show a main window are moved. Without the
        /// SetupControl window (no window with the title WinMode) the installer is centred on the
        /// primary screen. Any failure leaves the installer's window where it is.
        /// </summary>
        public void ControlMain()
        {
            for (int i = 0; i < InstallerApps.Length; i++)
            {
                try
                {
                    foreach (Process pro in Process.GetProcessesByName(InstallerApps[i]))
                    {
                        try
                        {
                            IntPtr Installer = pro.MainWindowHandle;
                            if (Installer != IntPtr.Zero)
                            {
                                Rectangle Area = Screen.PrimaryScreen.WorkingArea;
                                int CenterX = Area.Left + Area.Width / 2;
                                int CenterY = Area.Top + Area.Height / 2;

                                IntPtr MainWindow = FindWindow(null, WinMode);
                                RECT MainRect;
                                if (MainWindow != IntPtr.Zero && GetWindowRect(MainWindow, out MainRect))
                                {
                                    CenterX = MainRect.Left + wCount / 2;
                                    CenterY = MainRect.Top + hCount / 2;
                                }

                                RECT InstallerRect;
                                if (GetWindowRect(Installer, out InstallerRect))
                                {
                                    int InstallerW = InstallerRect.Right - InstallerRect.Left;
                                    int InstallerH = InstallerRect.Bottom - InstallerRect.Top;
                                    ShowWindow(Installer, SW_RESTORE);
                                    SetWindowPos(Installer, IntPtr.Zero, CenterX - InstallerW / 2, CenterY - InstallerH / 2, 0, 0, SWP_NOSIZE | SWP_SHOWWINDOW);
                                    SetForegroundWindow(Installer);
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }
    }
}
