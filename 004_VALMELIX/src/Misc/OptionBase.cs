using CommonControlsLibrary.Helpers;
using System;
using System.Collections.ObjectModel;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Базовый класс опции редактора ПСИ: имя, отметка, этап выполнения и результат
    /// </summary>
    public abstract class OptionBase : ViewModelBase
    {
        private protected string mInProgressString = "Выполняется";
        private protected string mFailedString = "Ошибка";
        private protected string mWellDoneString = "Выполнено";

        private string mName;
        private string mStage;
        private bool mRunning;
        private bool mIsChecked;
        private bool mIsEnabled = true;

        public EventHandler OptionNotification;

        public string Name
        {
            get => mName;
            set => Set(ref mName, value);
        }

        /// <summary>
        /// Результат выполнения (сообщения об ошибках)
        /// </summary>
        public ObservableCollection<string> Result { get; } = new ObservableCollection<string>();

        public string Stage
        {
            get => mStage;
            set => Set(ref mStage, value);
        }

        public bool Running
        {
            get => mRunning;
            set => Set(ref mRunning, value);
        }

        public bool IsChecked
        {
            get => mIsChecked;
            set
            {
                if (Set(ref mIsChecked, value))
                {
                    OptionNotification?.Invoke(this, new OptionIsCheckedArgs(value));
                }
            }
        }

        public bool IsEnabled
        {
            get => mIsEnabled;
            set => Set(ref mIsEnabled, value);
        }

        public bool CancellationIsRequested { get; set; }

        /// <summary>
        /// true - выполнение отменено; опция останавливается
        /// </summary>
        public bool CheckCancellationRequested()
        {
            if (CancellationIsRequested)
            {
                Running = false;
                Stage = mFailedString;
            }
            return CancellationIsRequested;
        }

        private protected void SetFailed(string message)
        {
            WriteInResult(message);
            Stage = mFailedString;
        }

        private protected void WriteInResult(string message)
        {
            System.Windows.Application.Current?.Dispatcher.Invoke(() => Result.Add(message + Environment.NewLine));
        }

        public abstract void Execute();

        public virtual void Cancel()
        {
            CancellationIsRequested = true;
        }
    }
}
