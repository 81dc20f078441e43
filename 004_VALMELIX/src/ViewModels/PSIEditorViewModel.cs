using VALMELIX.Helpers;
using VALMELIX.Misc;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Редактор ПСИ: опции, настройки документов и испытание плат; связывает панели через посредника и запускает отмеченные опции
    /// </summary>
    public class PSIEditorViewModel : PanelViewModel, ISubject
    {
        /// <summary>
        /// Каталог с данными ПСИ (Employees.json, VerifiedDevices.json, шаблоны Word) рядом с программой
        /// </summary>
        public static string PathToPSIData => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PSI");

        private readonly PSIEditorMediator mMediator = new PSIEditorMediator();
        private readonly PSIDataService mPSIDataService;
        private readonly Dictionary<string, HashSet<string>> mPanelErrors = new Dictionary<string, HashSet<string>>();
        private string mErrorText;
        private bool mIsRunning;

        public PSIOptionsListViewModel OptionsListViewModel { get; }
        public PSIDocSettingsViewModel DocSettingsViewModel { get; }
        public PSIBoardTestViewModel BoardTestViewModel { get; }

        /// <summary>
        /// Ошибки заполнения панелей; пока они есть, запуск недоступен
        /// </summary>
        public string ErrorText
        {
            get => mErrorText;
            set
            {
                if (Set(ref mErrorText, value))
                {
                    RaisePropertyChanged(nameof(CanStart));
                }
            }
        }

        public bool IsRunning
        {
            get => mIsRunning;
            set
            {
                if (Set(ref mIsRunning, value))
                {
                    RaisePropertyChanged(nameof(CanStart));
                }
            }
        }

        public bool CanStart => !IsRunning && string.IsNullOrEmpty(ErrorText) && mPSIDataService.OptionsList.Any(option => option.IsChecked);

        public PSIEditorViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mMediator.RegisterSubject(nameof(PSIEditorViewModel), this);
            mPSIDataService = new PSIDataService(document, mMediator, mAppText, PathToPSIData);
            OptionsListViewModel = new PSIOptionsListViewModel(mPSIDataService, mMediator, mAppText);
            DocSettingsViewModel = new PSIDocSettingsViewModel(mPSIDataService, mMediator, mAppText);
            BoardTestViewModel = new PSIBoardTestViewModel(mPSIDataService, mMediator, mAppText);
            mMediator.RegisterSubject(nameof(PSIOptionsListViewModel), OptionsListViewModel);
            mMediator.RegisterSubject(nameof(PSIDocSettingsViewModel), DocSettingsViewModel);
            mMediator.RegisterSubject(nameof(PSIBoardTestViewModel), BoardTestViewModel);
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.PSIEditorText;
        }

        public void NotifyMediator<T>(string header, ISubject sub, T data = default(T))
        {
            Application.Current.Dispatcher.Invoke(() => HandleNotification(header, data));
        }

        private void HandleNotification(string header, object data)
        {
            switch (header)
            {
                case nameof(PSIOptionsListViewModel):
                case nameof(PSIDocSettingsViewModel):
                case nameof(PSIBoardTestViewModel):
                    mPanelErrors[header] = data is HashSet<string> errors ? new HashSet<string>(errors) : new HashSet<string>();
                    ErrorText = string.Concat(mPanelErrors.Values.SelectMany(set => set).Distinct());
                    break;

                case nameof(OptionIsCheckedArgs):
                    RaisePropertyChanged(nameof(CanStart));
                    break;

                case nameof(FolderPathRequirementArgs):
                    break;

                case "CheckVerifiedDevices":
                    var (isExpired, list) = ((bool, List<string>))data;
                    MessageBox.Show(string.Join(Environment.NewLine, list), isExpired ? mAppText.CaptionErrorMessageText : mAppText.CaptionWarningMessageText,
                        MessageBoxButton.OK, isExpired ? MessageBoxImage.Error : MessageBoxImage.Warning);
                    break;

                case nameof(TesterConnectionErrorArgs):
                    MessageBox.Show("Не удалось подключиться к испытательной установке", mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                case nameof(CoefficientOutOfRangeArgs):
                    MessageBox.Show("Калибровочные коэффициенты вне допустимого диапазона", mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                case "DocGenErrorArgs":
                case nameof(OptionOtherErrorsArgs):
                    MessageBox.Show(data?.ToString(), mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;
            }
        }

        /// <summary>
        /// Запуск отмеченных опций. Испытание плат - только после входа оператора и проверки номера платы в базе
        /// </summary>
        public async void Start()
        {
            if (!CanStart)
            {
                return;
            }
            if (mPSIDataService.NeedLogin)
            {
                try
                {
                    if (!mPSIDataService.AuthorizationManager.CheckUserIsLogged() ||
                        !BoardTestViewModel.CheckBoardNumberInDB(mPSIDataService.BoardNumber))
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                    //Нет расширения базы данных (Extension1C) на сервере: сообщение, как в PSIDataService
                    Utils.WriteErrorToFile(ex);
                    MessageBox.Show(ex.Message, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            IsRunning = true;
            mMediator.Notify<object>("StartSaving", this);
            bool isDone = false;
            try
            {
                isDone = await Task.Run(() => mPSIDataService.ExecuteOptions());
            }
            catch (Exception ex)
            {
                Utils.WriteErrorToFile(ex);
                MessageBox.Show(ex.Message, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                mMediator.Notify<object>("EndSaving", this);
                IsRunning = false;
            }

            OptionsListViewModel.ResultText = string.Join("", mPSIDataService.OptionsList.Where(option => option.IsChecked).SelectMany(option => option.Result));
            if (isDone && mPSIDataService.NeedOpenDirectory && Directory.Exists(mDocument.PSIEditorSavingPath))
            {
                Process.Start(new ProcessStartInfo(mDocument.PSIEditorSavingPath) { UseShellExecute = true });
            }
        }

        public void Cancel()
        {
            if (IsRunning)
            {
                mPSIDataService.Cancel();
            }
        }

        public void Continue()
        {
            BoardTestViewModel.Continue();
        }

        public override void Unload()
        {
            mPSIDataService.UnsubFromOptions();
            mMediator.DeleteSubject(nameof(PSIOptionsListViewModel));
            mMediator.DeleteSubject(nameof(PSIDocSettingsViewModel));
            mMediator.DeleteSubject(nameof(PSIBoardTestViewModel));
        }
    }
}
