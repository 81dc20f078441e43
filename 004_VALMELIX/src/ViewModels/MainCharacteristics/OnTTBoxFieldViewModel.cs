/*
 * Drives one bus's panel: it builds a two-item radio group whose label lists signal codes picked
 * by the file's device type, and keeps the group's selected index and Block46 in step in both
 * directions. Config-based values are read from the shared FileData on every get. After bus
 * settings change, the owner calls UpdateElements so bindings re-read IsControlTTOnActive.
 */
using CommonControlsLibrary.ViewModels;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class OnTTBoxFieldViewModel : ApplicationViewModelBase
    {
        #region Fields
        private readonly FileData mFileData;
        #endregion

        #region Properties
        public string Title { get; }

        public ApplicationTypeEnum ApplicationType
        {
            get { return mFileData.Config.ApplicationType; }
        }

        public SchemeTypeEnum SchemeType
        {
            get { return mFileData.Config.SchemeType.Value; }
        }

        /// <summary>
        /// The title is hidden for Rpa5 files, and otherwise shown only when there is more than one
        /// bus.
        /// </summary>
        public bool TitleIsVisibility
        {
            get 
            {
                if (mFileData.IsRpa5)
                    return false;
                else
                    return mFileData.CTS.BusCount > 1;
            }
        }

        public RadioButtonBoxControlViewModel Setting46GroupBox { get; }

        public int BusIndex { get; }
        #endregion

        public OnTTBoxFieldViewModel(FileData fileData, int busIndex, string suffix) :
            base(null)
        {
            mFileData = fileData;
            
            // The title is one-based: busIndex 0 with suffix "x" gives "1x".
            Title = $"{busIndex + 1}{suffix}";
            BusIndex = busIndex;

            // Each bus gets its own name, for example "Setting46GroupBox2" for bus 2.
            Setting46GroupBox = new RadioButtonBoxControlViewModel("Setting46GroupBox" + busIndex.ToString());
            Setting46GroupBox.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Setting46GroupBox_PropertyChanged);

            // This runs last because it reads BusIndex and writes ItemsSource[0] and [1], so the
            // group must already hold two items.
            SetSupportedCulture();
        }

        private void Setting46GroupBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Setting46GroupBox.SelectedIndex))
            {
                // Any index above 0 counts as blocking.
                Block46 = Setting46GroupBox.SelectedIndex > 0;
            }
        }

        protected override void SetSupportedCulture()
        {
            // A device type that matches no branch leaves only the caption text in the label.
            string signals = string.Empty;
            if (mFileData.IsFabt)
            {
                signals = "46" ;
            }
            else if (mFileData.IsRpa1 || mFileData.IsRpa4)
            {
                signals = "46/51N/67N";
            }
            else if (mFileData.IsRpa2)
            {
                signals = "46/51N/67N/87T";
            }
            else if (mFileData.IsRpa3)
            {
                // For Rpa3, only bus 0 lists all four codes.
                signals = (BusIndex == 0) ? "46/51N/67N/87M" : "87M";
            }

            Setting46GroupBox.Label = mAppText.BehaviorForCaptionText +
                signals;
            ((RadioButtonItemViewModel)Setting46GroupBox.ItemsSource[0]).Text = mAppText.BehaviorNoActionText;
            ((RadioButtonItemViewModel)Setting46GroupBox.ItemsSource[1]).Text = mAppText.BehaviorBlockText;
        }

        #region PropertyHandlers
        private double mTimeDelay;
        public double TimeDelay
        {
            get { return mTimeDelay; }
            set { Set(ref mTimeDelay, value); }
        }

        /// <summary>
        /// The limits come from the first element of CTS.V1, and without CTS the range falls back
        /// to 0..1.
        /// </summary>
        public double TimeDelayValueMin
        {
            get 
            {
                if (mFileData.CTS == null)
                    return 0;
                else
                    return mFileData.CTS.V1[0][0].ValueMin; 
            }
        }

        public double TimeDelayValueMax
        {
            get
            {
                if (mFileData.CTS == null)
                    return 1;
                else
                    return mFileData.CTS.V1[0][0].ValueMax;
            }
        }

        private bool mBlock46;
        public bool Block46
        {
            get { return mBlock46; }
            set
            {
                // Only a real change is pushed back, with true mapping to index 1 and false to
                // index 0.
                if (Set(ref mBlock46, value))
                    Setting46GroupBox.SelectedIndex = mBlock46 ? 1 : 0;
            }
        }

        public bool IsControlTTOnActive
        {
            // Active when the bus's CT_Scheme enum is above zero, and BusIndex must be a valid
            // index into BusSectionList.
            get { return (int)mFileData.Settings.BusSectionList[BusIndex].CT_Scheme.Value > 0; }
        }

        private bool mIsControlTTOn;
        public bool IsControlTTOn
        {
            get { return mIsControlTTOn; }
            set { Set(ref mIsControlTTOn, value); }
        }
        #endregion

        /// <summary>
        /// This value is computed from settings and raises no notification of its own, so it has to
        /// be raised here.
        /// </summary>
        public void UpdateElements()
        {
            RaisePropertyChanged(nameof(IsControlTTOnActive));
        }
    }
}
