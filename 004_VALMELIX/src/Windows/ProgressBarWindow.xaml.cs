/*
 * A bindable progress window in which callers push Value and Stage, and both notify the view.
 * MaxValue, the window text and the cancel text are fixed up front. Closing the window by any
 * means runs ActionCancel, which lets the caller stop its work.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Interaction logic for ProgressBarWindow.xaml
    /// </summary>
    public partial class ProgressBarWindow : INotifyPropertyChanged
    {
        private readonly ApplicationTextViewModel mAppText;
        /// <summary>
        /// Assigned by the caller; if left null, closing does nothing extra.
        /// </summary>
        public Action ActionCancel;
        private int mValue;
        private string mStage;

        public string WindowText { get; }

        public string CancelText { get; }

        public int Value
        {
            set => Set(ref mValue, value);
            get => mValue;
        }

        public string Stage
        {
            set => Set(ref mStage, value);
            get => mStage;
        }

        /// <summary>
        /// MaxValue and FileUploadingText raise no change notification, so the view only sees the
        /// values they hold when the bindings read them.
        /// </summary>
        public int MaxValue { get; set; }

        public string FileUploadingText { get; set; }

        public ProgressBarWindow(int maxValue, string windowText)
        {
            mAppText = Singleton.Instance.AppText;
            WindowText = windowText;
            CancelText = mAppText.CancelButtonText;
            MaxValue = maxValue;
            // DataContext is set before InitializeComponent, so bindings resolve against this
            // window as soon as they are created.
            DataContext = this;
            InitializeComponent();
        }

        public void UpdateProgress(int percentage)
        {
            // No clamping happens here, and Value takes the number as given.
            Value = percentage;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Repeating the same value raises no event.
            if (!Equals(field, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
                return true;
            }

            return false;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close, including after normal completion, not only on a user cancel.
            ActionCancel?.Invoke();
        }
    }
}
