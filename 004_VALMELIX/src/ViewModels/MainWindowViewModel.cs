/*
 * Runs the start window. It lists the supported cultures as languages, restores the saved
 * language, and creates the device window, registering it in Singleton. The Language setter
 * applies the culture to the current thread, saves it in settings and derives the logo path.
 * ShowDeviceWindow prepares a new, opened or connected device, then shows the device window as a
 * modal dialog and closes this window after it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LanguageHelper;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Windows;

namespace VALMELIX.ViewModels
{
    public class MainWindowViewModel : WindowViewModelBase
    {
        public List<LanguageInfo> LanguageItemsSource { get; } = new List<LanguageInfo>();
        private readonly DeviceWindowControl mDeviceWindowControl;
        public string mLogoPath;
        private const string mPathToLogo = @"ApplicationResources/Images/";

        public DeviceWindowViewModel DeviceWindow;

        public string LogoPath
        {
            get => mLogoPath;
            // The value given is a short language code, not a path: "ru" becomes
            // ApplicationResources/Images/Logo_ru.png, which is what the getter then returns.
            set => Set(ref mLogoPath, mPathToLogo + "Logo_" + value + ".png");
        }

        public bool FileNewFabtIsEnabled
        {
            // Only the Lite target disables this command, and the tooltip below then shows the
            // pro-version hint instead.
            get { return !(Singleton.Instance.Target == UpdateTarget.VALMELIX_Lite); }
        }

        public string FileNewFabtToolTipText
        {
            get
            {
                if (!FileNewFabtIsEnabled)
                    return AppText.ProVersionToolTip;
                return AppText.FileNewFabtToolTipText;
            }
        }

        private readonly SupportedCultureManager mSupportedCultureManager = new SupportedCultureManager();


        public MainWindowViewModel(Window mainWindow) : base(mainWindow, new ApplicationTextViewModel())
        {

            foreach (var supportedCulture in mSupportedCultureManager.SupportedCultures)
            {
                LanguageItemsSource.Add(new LanguageInfo(supportedCulture));
            }

            // With no supported cultures the constructor stops here, leaving Singleton
            // uninitialised, Language unset and DeviceWindow null.
            if (LanguageItemsSource.Count <= 0)
            {
                return;
            }

            // Init has to run first because the next line reads the saved language from
            // Singleton's settings. If no culture matches it, the first listed one is used.
            Singleton.Instance.Init(mAppText);
            Language = LanguageItemsSource.FirstOrDefault(g => g.SupportedCulture.Culture.Name == Singleton.Instance.Settings.Language)
                       ?? LanguageItemsSource.First();
            mDeviceWindowControl = new DeviceWindowControl();
            DeviceWindow = new DeviceWindowViewModel(mDeviceWindowControl);
            Singleton.Instance.DeviceWindow = DeviceWindow;
            SetSupportedCulture();
        }

        /// <summary>
        /// Cleared on the first FreeResources call, so later calls skip a second Dispose.
        /// </summary>
        private bool mDoDisposeSupportedCultureManager = true;

        public void FreeResources()
        {
            if (mDoDisposeSupportedCultureManager == false)
                return;

            mDoDisposeSupportedCultureManager = false;
            mSupportedCultureManager.Dispose();
        }

        private LanguageInfo mLanguage;

        public LanguageInfo Language
        {
            get => mLanguage;
            set
            {
                if (Set(ref mLanguage, value))
                {
                    var container = mAppText.CurrentSupportedCultureContainer;
                    var supportedCulture = mLanguage.SupportedCulture;
                    container.CurrentSupportedCulture = supportedCulture;

                    System.Threading.Thread.CurrentThread.CurrentCulture = supportedCulture.Culture;
                    System.Threading.Thread.CurrentThread.CurrentUICulture = supportedCulture.Culture;

                    if (container.CurrentSupportedCulture != null)
                    {
                        var settings = Singleton.Instance.Settings;

                        // Without settings the choice is not saved, but the logo is still updated.
                        if (settings != null)
                        {
                            settings.Language = supportedCulture.Culture.Name;
                            settings.Save();
                        }

                        // The short name is the text before the first hyphen, so "ru-RU" gives
                        // "ru". For a culture name without a hyphen, IndexOf returns -1 and
                        // Substring throws.
                        var index = container.CurrentSupportedCulture.Culture.Name.IndexOf("-", StringComparison.Ordinal);
                        var languageShortName = container.CurrentSupportedCulture.Culture.Name.Substring(0, index);
                        LogoPath = languageShortName;
                    }
                }
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            // The title is the application name rather than localized text. The tooltip is raised
            // again because its text depends on the current culture.
            WindowText = Singleton.Instance.AppName;
            RaisePropertyChanged(nameof(FileNewFabtToolTipText));
        }

        public bool ShowDeviceWindow(DoWithFile doWithFile, ApplicationTypeEnum applicationType = ApplicationTypeEnum.Undefined, string fileName = null)
        {
            var resultOfOperation = true;
            if (doWithFile == DoWithFile.New)
                DeviceWindow.NewFile(applicationType);
            else if (doWithFile == DoWithFile.Open)
                resultOfOperation = DeviceWindow.OpenFile(fileName);
            else
                resultOfOperation = DeviceWindow.Connect(mWindow);
            // New always succeeds, while Open and the fallback Connect may fail. On failure
            // nothing is shown and false is returned.
            if (resultOfOperation)
            {
                mDeviceWindowControl.DataContext = DeviceWindow;
                mDeviceWindowControl.Owner = mWindow.IsVisible ? mWindow : null;
                Application.Current.MainWindow = mDeviceWindowControl;
                mWindow.Hide();
                // ShowDialog blocks until the device window is closed, and only then is this
                // hidden window closed.
                mDeviceWindowControl.ShowDialog();
                mWindow.Close();
            }
            return resultOfOperation;
        }
    }
}
