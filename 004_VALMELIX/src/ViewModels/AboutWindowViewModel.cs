/*
 * Backs the About window: it shows the application name and version, a build date taken from the
 * executing assembly's file time, and the result of an update check that arrives through the
 * notifier's UpdateStatus event. The event handler sets the status text and stores the new
 * version, installer path and release notes. The install command later passes these to a modal
 * update dialog. When that dialog asks to install, the installer is started through the shell and
 * the application shuts down.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Windows;
using VALMELIX.Helpers;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Deployment.Application;

namespace VALMELIX.ViewModels
{
    public class AboutWindowViewModel : WindowViewModelBase
    {
        /// <summary>
        /// Created inside the constructor's try block after the build date and version are read;
        /// its UpdateStatus event drives every later change of the status text.
        /// </summary>
        private readonly UpdateNotifier mNotifier;
        private readonly UserSettings mSettings;
        /// <summary>
        /// These three are set only by an update-available notification and stay null until one
        /// arrives.
        /// </summary>
        private string mNewVersion;
        private string mInstallerPath;
        private string mMarkdownText;

        #region UpdateStatus : string - Статус оновлення.
        private string mUpdateStatusText;
        public string UpdateStatusText
        {
            get { return mUpdateStatusText; }
            set { Set(ref mUpdateStatusText, value); }
        }
        #endregion

        public string InstallButtonText { get { return mAppText.InstallText; } }
        public string CurrentVersion { get; set; }
        public string BuildDateText { get; set; }
        public string AppNameText { get { return Singleton.Instance.AppName; } }
        public string CompanyText { get { return mAppText.LlcApsText; } }
        public string NotifyUpdatesText { get { return mAppText.NotifyAboutUpdatesText; } }

        #region CheckUpdatesAutomatically : bool
        public bool CheckUpdatesAutomatically
        {
            // The value lives in the settings object, not in this view model, so Set writes
            // straight into that object's field.
            get { return mSettings.CheckAppUpdates; }
            set { Set(ref mSettings.CheckAppUpdates, value); }
        }
        #endregion

        #region InstallButtonVisibility : Visibility - Видимість кнопки "Встановити"
        /// <summary>
        /// A plain auto-property without change notification, so whoever changes it must raise
        /// PropertyChanged by hand, as the update handler does.
        /// </summary>
        public Visibility InstallButtonVisibility { get; set; } = Visibility.Collapsed;
        #endregion

        #region UpdateBlockVisibility : Visibility - Видимість блока з інформацією про версію та оновлення.
        /// <summary>
        /// Get-only, so only the constructor can make it visible, and it does so when the
        /// application version has a revision above zero.
        /// </summary>
        public Visibility UpdateBlockVisibility { get; } = Visibility.Collapsed;
        #endregion

        public AboutWindowViewModel(Window win)
          : base(win)
        {
            SetSupportedCulture();
            mSettings = Singleton.Instance.Settings;

            InstallUpdateCommand = new Command(InstallUpdate);
            OpenLinkCommand = new Command(OpenLink);

            // Stays shown until the notifier reports a result; a result other than available,
            // NoUpdates or Fail leaves this text in place.
            UpdateStatusText = mAppText.CheckingForUpdatesText;


            try
            {
                DateTime date = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
                // Formats the file time as a short date ("d") in the culture named by the window's
                // Language tag, so the same build shows differently for different window
                // languages.
                string buildDate = date.ToString("d", new CultureInfo(win.Language.ToString()));
                BuildDateText = buildDate;
                // Raised by hand because BuildDateText is a plain auto-property without
                // notification.
                RaisePropertyChanged("BuildDateText");
                Version version = Singleton.Instance.AppVersion;
                if (version.Revision > 0)
                    UpdateBlockVisibility = Visibility.Visible;

                mNotifier = new UpdateNotifier(Singleton.Instance.Target, TypeTarget.ValmeLix);
                mNotifier.UpdateStatus += Notifier_UpdateStatus;

                CurrentVersion = "v" + version.ToStringAPS();
                // The check runs only when the global flag allows it; otherwise the status keeps
                // the checking text.
                if (Singleton.Instance.IsCheckUpdate)
                    mNotifier.CheckUpdate(version);

            }
            catch (InvalidDeploymentException)
            {
                // An InvalidDeploymentException from any step above replaces the version text, and
                // the steps after the one that threw are skipped.
                CurrentVersion = "Version: not installed";
            }

            WindowText = mAppText.HelpAboutText;
        }     

        public ICommand InstallUpdateCommand { get; }
        private void InstallUpdate(object o)
        {
            // The dialog is owned by whichever application window is active at that moment; with
            // no active window the owner is null.
            SoftwareUpdateWindow window = new SoftwareUpdateWindow()
            {
                Owner = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive)
            };
            // The version, new version and release notes come from the last update-available
            // notification; before one arrives the stored values are null.
            SoftwareUpdateViewModel vm = new SoftwareUpdateViewModel(window, Singleton.Instance.AppVersion.ToString(), mNewVersion, "VALMELIX", mMarkdownText);
            window.DataContext = vm;
            // The dialog's install action is routed to the parameterless overload below.
            vm.UpdateAction += InstallUpdate;
            window.ShowDialog();
        }
        private void InstallUpdate()
        {
            try
            {
                // Shutdown runs only after Start returns, so if the installer cannot be started
                // the empty catch swallows the error and the application stays open.
                Process.Start(new ProcessStartInfo(mInstallerPath) { UseShellExecute = true });
                System.Windows.Application.Current.Shutdown();
            }
            catch { }
        }

        #region OpenLink : ICommand - Відкриває посилання за замовчуванням.
        public ICommand OpenLinkCommand { get; }
        private void OpenLink(object o)
        {
            // Only string command parameters are acted on; any other value, including null, does
            // nothing.
            if (o is string link)
            {
                // UseShellExecute lets the system open the string with its default handler, such
                // as a browser for a web address.
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
            }
        }
        #endregion

        private void Notifier_UpdateStatus(object sender, EventArgs e)
        {
            // The availability case is tested first and stores everything the install command
            // needs.
            if (e is UpdateAvailableEventArgs args)
            {
                InstallButtonVisibility = Visibility.Visible;
                mNewVersion = args.NewVersion;
                UpdateStatusText = string.Format(mAppText.NewAppVersionIsAvailableText, args.NewVersion);
                mInstallerPath = args.InstallerPath;
                mMarkdownText = args.MarkdownText;
                // Raised by hand because InstallButtonVisibility has no notifying setter, while
                // UpdateStatusText notifies through its own setter.
                RaisePropertyChanged("InstallButtonVisibility");
            }
            else if(e is UpdateNotifierEventArgs sargs)
            {
                if (sargs.Result == CheckUpdateResult.NoUpdates)
                {
                    UpdateStatusText = mAppText.LatestVersionInstalledText;
                }
                else if (sargs.Result == CheckUpdateResult.Fail)
                {
                    UpdateStatusText = mAppText.UpdateCheckFailedText;
                }
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
        }
    }
}
