// Helpers/Settings.cs
using System.Collections.Generic;
using Newtonsoft.Json;
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Helpers
{
  /// <summary>
  /// This is the Settings static class that can be used in your Core solution or in any
  /// of your client applications. All settings are laid out the same exact way with getters
  /// and setters. 
  /// </summary>
  public static class Settings
  {
    /// <summary>
    /// Reads through the platform's shared settings store on every access.
    /// </summary>
    private static ISettings AppSettings => CrossSettings.Current;

    #region Setting Constants

    private const string SettingsKey = "settings_key";
    /// <summary>
    /// An unset key reads back as an empty string, never as null.
    /// </summary>
    private static readonly string SettingsDefault = string.Empty;

    #endregion

    /// <summary>
    /// A single string value held under one fixed key.
    /// </summary>
    public static string GeneralSettings
    {
      get => AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
      set => AppSettings.AddOrUpdateValue(SettingsKey, value);
    }
  }
}
