using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CalveNex
{
  public partial class nvidiaDlssGlom : Form
  {
    private void EnableConsoleNGX_CheckedChanged(object sender, EventArgs e)
    {
      if (EnableConsoleNGX.Checked)
      {
        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore")
            .SetValue("EnableConsoleLogging", 1, RegistryValueKind.DWord);
        }
        catch
        {
        }
      }
      else
      {
        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore")
            .DeleteValue("EnableConsoleLogging");
        }
        catch
        {
        }
      }

      DebugModeSettings(false);
    }

    private void EnableConsoleSL_CheckedChanged(object sender, EventArgs e)
    {
      if (EnableConsoleSL.Checked)
      {
        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline")
            .SetValue("EnableConsoleLogging", 1, RegistryValueKind.DWord);
        }
        catch
        {
        }
      }
      else
      {
        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline")
            .DeleteValue("EnableConsoleLogging");
        }
        catch
        {
        }
      }

      DebugModeSettings(false);
    }

    public bool getEnableConsoleLogging(bool NGX)
    {
      var globalKeyName = "Streamline";
      if (NGX)
        globalKeyName = "NGXCore";
      try
      {
        var storedValue = string.Empty;
        var registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\" + globalKeyName);
        if (registryKey == null)
          return false;
        try
        {
          storedValue = Convert.ToString(registryKey.GetValue("EnableConsoleLogging"));
        }
        catch (Exception)
        {
        }

        if (storedValue == string.Empty)
          return false;
        var loggingValue = 0;
        try
        {
          loggingValue = Convert.ToInt32(storedValue);
        }
        catch
        {
        }

        if (loggingValue == 1)
          return true;
      }
      catch (Exception)
      {
      }

      return false;
    }

    public int getLogLevel(bool NGX)
    {
      var globalKeyName = "Streamline";
      if (NGX)
        globalKeyName = "NGXCore";
      try
      {
        var logLevel = 2;
        var registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\" + globalKeyName);
        if (registryKey == null)
          return 2;
        try
        {
          logLevel = Convert.ToInt32(registryKey.GetValue("LogLevel"));
        }
        catch (Exception)
        {
        }

        if (logLevel >= 0 && logLevel <= 2)
          return logLevel;
        return 2;
      }
      catch (Exception)
      {
      }

      return 2;
    }

    public void DebugModeSettings(bool Start)
    {
      if (EnableConsoleNGX.Checked || EnableConsoleSL.Checked)
      {
        if (!Start)
          LLConfigs.SelectedIndexChanged -= LLConfigs_SelectedIndexChanged;
        LLConfigslb.Enabled = LLConfigs.Enabled = true;
        LogFilePathBoxlb.Enabled = LogFilePathBox.Enabled = LogPathSettings.Enabled = true;
        if (EnableConsoleSL.Checked)
        {
          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline").SetValue("LogPath",
              LogFilePathBox.Text.Replace("\\", "\\\\"), RegistryValueKind.String);
          }
          catch
          {
          }

          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline").SetValue("LogName",
              "streamline_logging.log", RegistryValueKind.String);
          }
          catch
          {
          }
        }
        else
        {
          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline")
              .DeleteValue("LogPath");
          }
          catch
          {
          }

          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline")
              .DeleteValue("LogName");
          }
          catch
          {
          }
        }

        if (EnableConsoleNGX.Checked)
        {
          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").SetValue("LogPath",
              LogFilePathBox.Text.Replace("\\", "\\\\"), RegistryValueKind.String);
          }
          catch
          {
          }

          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").SetValue(
              "EnableLogPathOverride", 1, RegistryValueKind.DWord);
          }
          catch
          {
          }
        }
        else
        {
          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").DeleteValue("LogPath");
          }
          catch
          {
          }

          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore")
              .DeleteValue("EnableLogPathOverride");
          }
          catch
          {
          }

        }
        LLConfigs_SelectedIndexChanged(null, null);

        if (!Start)
          LLConfigs.SelectedIndexChanged += LLConfigs_SelectedIndexChanged;
      }
      else
      {
        if (!Start)
          LLConfigs.SelectedIndexChanged -= LLConfigs_SelectedIndexChanged;
        LLConfigs.SelectedIndex = 2;
        LLConfigslb.Enabled = LLConfigs.Enabled = false;
        LogFilePathBoxlb.Enabled = LogFilePathBox.Enabled = LogPathSettings.Enabled = false;
        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline").DeleteValue("LogPath");
        }
        catch
        {
        }

        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline").DeleteValue("LogName");
        }
        catch
        {
        }

        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").DeleteValue("LogPath");
        }
        catch
        {
        }

        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore")
            .DeleteValue("EnableLogPathOverride");
        }
        catch
        {
        }

        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore").DeleteValue("LogLevel");
        }
        catch
        {
        }

        try
        {
          Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\Streamline")
            .DeleteValue("LogLevel");
        }
        catch
        {
        }
      }
    }

    private void LogFilePathBox_TextChanged(object sender, EventArgs e)
    {
      var path = LogsPath.Text;
      if (!Directory.Exists(path))
        return;
      try
      {
        Process.Start("Explorer.exe", "/e, " + path);
      }
      catch
      {
      }
    }

    public void LoadCDNPath()
    {
      if (CDNServerType.Items.Count > 0)
      {
        try
        {
          CDNServerType.SelectedIndex = getCDNServerType();
        }
        catch
        {
        }

        if (CDNServerType.SelectedIndex <= -1)
          CDNServerType.SelectedIndex = 0;
      }

      CDNServerType.SelectedIndexChanged += CDNServerType_SelectedIndexChanged;
    }

    private void CDNServerType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (CDNServerType.Items.Count <= 0 || CDNServerType.SelectedIndex <= -1)
        return;
      switch (CDNServerType.SelectedIndex)
      {
        case 0:
          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore")
              .SetValue("CDNServerType", 0, RegistryValueKind.DWord);
          }
          catch
          {
          }

          break;
        case 1:
          try
          {
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore")
              .SetValue("CDNServerType", 1, RegistryValueKind.DWord);
          }
          catch
          {
          }

          break;
      }
    }

    public int getCDNServerType()
    {
      try
      {
        var serverType = 0;
        var registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore");
        if (registryKey == null)
          return 0;
        try
        {
          serverType = Convert.ToInt32(registryKey.GetValue("CDNServerType"));
        }
        catch (Exception)
        {
        }

        if (serverType >= 0 && serverType <= 1)
          return serverType;
        return 0;
      }
      catch (Exception)
      {
      }

      return 0;
    }

    private void NGXUpdatedBtn_Click(object sender, EventArgs e)
    {
      var ngxUpdateControl = new NGXUpdateControl(this, dlssOverriddenByUser.Checked);
      ngxUpdateControl.ShowDialog();
    }

    public void ResetCDNServerType()
    {
      CDNServerType.SelectedIndex = 0;
      EnableConsoleNGX.Checked = EnableConsoleSL.Checked = false;
    }

    public bool getdlssOverriddenByUser()
    {
      var overriddenByUser = true;
      try
      {
        var storedValue = string.Empty;
        var registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\NVIDIA Corporation\\Global\\NGXCore");
        if (registryKey == null)
        {
          overriddenByUser = true;
        }
        else
        {
          try
          {
            storedValue = Convert.ToString(registryKey.GetValue("dlssOverriddenByUser"));
          }
          catch (Exception)
          {
          }
        }

        if (storedValue == string.Empty)
        {
          overriddenByUser = true;
        }
        else
        {
          var overrideValue = 0;
          try
          {
            overrideValue = Convert.ToInt32(storedValue);
          }
          catch
          {
          }

          if (overrideValue == 2)
            overriddenByUser = false;
          else
            overriddenByUser = true;
        }
      }
      catch
      {
        overriddenByUser = true;
      }

      return overriddenByUser;
    }
  }
}
