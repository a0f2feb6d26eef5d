/*
 * Backs the settings screen: it builds selectable lists of device modes, languages and eID readers
 * from App.Config, and each selection is written straight back to the config. The initializing
 * flags keep the list-building code from acting like a user choice while a list is filled.
 * Username and password are stored only when the save command runs, and navigation to other
 * screens happens through MessagingCenter messages. A hidden gesture, ten taps on the device id,
 * adds the extra device modes to the list.
 */
using EasyCrypto;
using Plugin.Clipboard;
using NLog;
using JalbeVio.Wrapper.Constants;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.Helpers;
using JalbeVio.Wrapper.Models;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Utils;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ViewModels
{
  public class SettingsViewModel : BaseViewModel
  {
    /// <summary>
    /// True only while InitDeviceModes fills the list; the selection setter ignores values while it
    /// is set.
    /// </summary>
    private bool _initializingDeviceModes = false;
    private bool _initializingLanguages = false;
    /// <summary>
    /// True only while InitIdReaders fills the list; the selection setter ignores values while it
    /// is set.
    /// </summary>
    private bool _initializingEidReaders = false;
    /// <summary>
    /// Set once the extra device modes are in the list, so the tap gesture cannot rebuild the list
    /// a second time.
    /// </summary>
    private bool _addedExtraDeviceModes = false;
    /// <summary>
    /// Counts taps on the device id for the hidden gesture in HandleDeviceIdTapped.
    /// </summary>
    private int _deviceIdTaps = 0;

    public SettingsViewModel() : base(LogManager.GetCurrentClassLogger())
    {
      // If the stored mode is not a regular one, it must be one of the extras, so the extras are
      // listed from the start; otherwise the current mode could not be selected.
      InitDeviceModes(!App.Config.RegularDeviceModes.ContainsValue(App.Config.DeviceMode));
      InitLanguages();
      InitIdReaders();

      UserName = App.Config.Username;

      DeviceIdTappedCommand = new Command(() => HandleDeviceIdTapped());
      ShowEidCommand = new Command(() => ShowEidExecute());
      CopyIdCommand = new Command(() => CopyIdExecute());
      SaveCommand = new Command(() => SaveExecute());
      ToApplicationCommand = new Command(() => ToApplicationExecute());
    }

    #region Callbacks
    /// <summary>
    /// Supplied by the page; the calls below pass a title, a message and a button caption, in that
    /// order.
    /// </summary>
    public Action<string, string, string> ShowAlertAction { get; set; }
    #endregion

    #region Commands
    public Command DeviceIdTappedCommand { get; set; }
    public Command ShowEidCommand { get; set; }
    public Command CopyIdCommand { get; set; }
    public Command SaveCommand { get; set; }
    public Command ToApplicationCommand { get; set; }

    #endregion

    #region Properties

    public ObservableCollection<DeviceModeViewModel> DeviceModes { get => _deviceModes; set => SetProperty(ref _deviceModes, value); }
    private ObservableCollection<DeviceModeViewModel> _deviceModes;
    public DeviceModeViewModel SelectedDeviceMode
    {
      get => _selectedDeviceMode;
      set
      {
        // Returns before SetProperty, so during list building neither the field nor the config
        // changes.
        if (_initializingDeviceModes) return;

        // The config is written only when the selection actually changes.
        if (SetProperty(ref _selectedDeviceMode, value) == true)
        {
          App.Config.DeviceMode = value.Value;
        }
      }
    }
    private DeviceModeViewModel _selectedDeviceMode;

    public ObservableCollection<LanguageViewModel> Languages { get => _languages; set => SetProperty(ref _languages, value); }
    private ObservableCollection<LanguageViewModel> _languages;
    public LanguageViewModel SelectedLanguage
    {
      get => _selectedLanguage;
      set
      {
        // Unlike the other selectors, the field is updated during initialization; only the culture
        // switch is skipped.
        if (SetProperty(ref _selectedLanguage, value) == true && !_initializingLanguages)
        {
          ChangeLanguage();
        }
      }
    }
    private LanguageViewModel _selectedLanguage;

    /// <summary>
    /// On UWP the eID reader list is never built, so EidReaders and SelectedEidReader stay null.
    /// </summary>
    public bool ShowEidReaders { get => Device.RuntimePlatform != Device.UWP; }

    public ObservableCollection<EidReaderPreferenceViewModel> EidReaders { get => _eidReaders; set => SetProperty(ref _eidReaders, value); }
    private ObservableCollection<EidReaderPreferenceViewModel> _eidReaders;
    public EidReaderPreferenceViewModel SelectedEidReader
    {
      get => _selectedEidReader;
      set
      {
        if (_initializingEidReaders) return;

        if (SetProperty(ref _selectedEidReader, value) == true)
        {
          App.Config.EidReaderPreference = value.Value;
        }
      }
    }
    private EidReaderPreferenceViewModel _selectedEidReader;

    /// <summary>
    /// The label text is built from the current culture's resource plus the id each time the
    /// property is read.
    /// </summary>
    public string DeviceId => MobileResources.label_deviceId + " " + App.Config.DeviceId;

    /// <summary>
    /// Plain fields without change notification: the UI can write them, but changes made in code do
    /// not refresh the view.
    /// </summary>
    public string UserName { get => _userName; set => _userName = value; }
    private string _userName;

    public string NewPassword { get => _newPassword; set => _newPassword = value; }
    private string _newPassword;

    public string ConfirmNewPassword { get => _confirmNewPassword; set => _confirmNewPassword = value; }
    private string _confirmNewPassword;
    #endregion

    /// <summary>
    /// Rebuilds the whole list, and with it the ItemsSource, rather than appending, so it can run
    /// again from the tap gesture.
    /// </summary>
    private void InitDeviceModes(bool addExtraDeviceModes)
    {
      _initializingDeviceModes = true;

      DeviceModes = new ObservableCollection<DeviceModeViewModel>();
      foreach (var deviceMode in App.Config.RegularDeviceModes)
      {
        DeviceModes.Add(new DeviceModeViewModel(deviceMode.Key, deviceMode.Value));
      }

      if (addExtraDeviceModes)
      {
        foreach (var deviceMode in App.Config.ExtraDeviceModes)
        {
          DeviceModes.Add(new DeviceModeViewModel(deviceMode.Key, deviceMode.Value));
        }
        _addedExtraDeviceModes = true;
      }

      // The flag is cleared before the selection is made, so the setter does store it and writes
      // the same mode back to App.Config.DeviceMode.
      _initializingDeviceModes = false;

      SelectedDeviceMode = DeviceModes.FirstOrDefault(dm => dm.Value == App.Config.DeviceMode);
    }

    /// <summary>
    /// Fills the language list and selects the entry whose value matches the stored culture.
    /// </summary>
    private void InitLanguages()
    {
      _initializingLanguages = true;

      Languages = new ObservableCollection<LanguageViewModel>();
      foreach (var language in App.Config.PossibleLanguages)
      {
        Languages.Add(new LanguageViewModel(language.Key, language.Value));
      }

      // Assigned while the flag is still set, so the selection is recorded without calling
      // ChangeLanguage.
      this.SelectedLanguage = Languages.FirstOrDefault(l => l.Value == App.Config.Culture);

      _initializingLanguages = false;
    }

    /// <summary>
    /// Builds the eID reader list, except on UWP, and then selects the stored preference.
    /// </summary>
    private void InitIdReaders()
    {
      if (!ShowEidReaders) return;

      _initializingEidReaders = true;

      EidReaders = new ObservableCollection<EidReaderPreferenceViewModel>();
      foreach (var idReader in App.Config.PossibleEidReaderPreferences)
      {
        EidReaders.Add(new EidReaderPreferenceViewModel(idReader.Key, idReader.Value));
      }

      // Cleared before the selection, as in InitDeviceModes, so the setter stores the value.
      _initializingEidReaders = false;

      SelectedEidReader = EidReaders.FirstOrDefault(er => er.Value == App.Config.EidReaderPreference);
    }


    /// <summary>
    /// Saves the chosen culture, applies it to the resources and asks for a settings refresh only
    /// when the culture really changed. For example, choosing the language already in use sends no
    /// message.
    /// </summary>
    private void ChangeLanguage()
    {
      var initialCulture = App.Config.Culture;
      App.Config.Culture = SelectedLanguage.Value;

      Resources.MobileResources.Culture = new System.Globalization.CultureInfo(App.Config.Culture);
      if (initialCulture != App.Config.Culture)
      {
        MessagingCenter.Send(new NavigationMessage(), "refreshSettings");
      }
    }

    private void HandleDeviceIdTapped()
    {
      // The counter keeps growing after the tenth tap, so only that exact tap can trigger the
      // rebuild.
      _deviceIdTaps++;
      // Skipped when the extras were already added in the constructor, so they are never listed
      // twice.
      if (_deviceIdTaps == 10 && !_addedExtraDeviceModes)
      {
        InitDeviceModes(true);
      }
    }

    private void ShowEidExecute()
    {
      // Any language value that contains "fr", in any letter case, opens the Fr page; every other
      // value opens the Nl page.
      if (SelectedLanguage.Value.ToLower().Contains("fr"))
      {
        Launcher.OpenAsync(BookstackUrls.EidConfigurationFr);
      }
      else
      {
        Launcher.OpenAsync(BookstackUrls.EidConfigurationNl);
      }
    }

    private void CopyIdExecute()
    {
      // Copies the raw id, without the label prefix used in the DeviceId property.
      CrossClipboard.Current.SetText(App.Config.DeviceId);
      ShowAlertAction?.Invoke(MobileResources.title_copied, MobileResources.msg_copied_deviceId, MobileResources.btn_ok);
    }

    /// <summary>
    /// A blank new password leaves the stored hash unchanged. A mismatch with the confirmation
    /// shows an alert and returns before the username is saved. A match stores a salted hash and
    /// never the password itself.
    /// </summary>
    private void SaveExecute()
    {
      if (!string.IsNullOrWhiteSpace(NewPassword))
      {
        if (NewPassword == ConfirmNewPassword)
        {
          App.Config.PasswordHash = new PasswordHasher().HashPasswordAndGenerateEmbeddedSaltAsString(NewPassword);
        }
        else
        {
          ShowAlertAction?.Invoke(MobileResources.label_validation_error, MobileResources.msg_password_not_equal_repeat, MobileResources.btn_ok);
          return;
        }
      }

      // Reached only when no new password was given or both entries match.
      App.Config.Username = UserName;

      ShowAlertAction?.Invoke("", MobileResources.msg_settings_saved, MobileResources.btn_ok);
      // Saving also leaves the settings screen.
      MessagingCenter.Send(new NavigationMessage(), "frontOffice");
    }

    private void ToApplicationExecute()
    {
      // Leaves the settings screen without saving the username or password.
      MessagingCenter.Send(new NavigationMessage(), "frontOffice");
    }
  }
}
