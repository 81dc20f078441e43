/*
 * Edits breaker time supervision settings from a TWCB configuration section and shows live breaker
 * times and switching-cycle counts read from a connected terminal. The main view model works on a
 * copy of the section and builds one BreakerViewModel per breaker and one BreakerResourceViewModel
 * per resource column. Each of these holds ParamViewModels tagged with their column, and parameter
 * changes are routed to dependent limits and validity flags. A one-second timer, started by
 * StartUpdate and stopped by StopUpdate, reads a block of float registers over Modbus and hands
 * four values per column to the child view models. Each child formats its reading for display and
 * compares it with the configured limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using ModbusAddressUnloader = VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.ViewModels.Other;
using VALMELIX.Windows;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class BreakerTimeSupervisionViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// Working copy of the TWCB section made in the constructor; every ParamViewModel built
        /// here wraps a parameter of this copy rather than of the file data.
        /// </summary>
        private readonly SectionTwcb mVG;
        /// <summary>
        /// Null when the document has no terminal connection; the timer then skips reading and the
        /// dialogs receive null.
        /// </summary>
        private readonly ModbusClient mModbus;
        private readonly DispatcherTimer mDispatcherTimer;

        private string mBreakersTimeTitle;

        #region Methods

        /// <summary>
        /// Builds the view parameters in a fixed order: the shared relay type first, then each
        /// breaker's seventeen parameters, then each resource column's two, and only then wires
        /// them to the model list through InitParameterDictionary.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.RELAY_TYPE) { ItemsSource = mAppText.CommonData.RelayTypeItemsSource });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // BreakerCount starts at zero and is raised once per pass, so after the loop it equals
            // mVG.BreakerCount; SetSupportedCulture and TitleIsVisible rely on that value.
            for (int i = 0; i < mVG.BreakerCount; i++)
            {
                BreakerList.Add(new BreakerViewModel(i, mVG.Title[i]));
                // Column carries the breaker index so ParameterList_PropertyChanged can find the
                // owning BreakerViewModel by indexing BreakerList with it.
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CLOSE_ENABLE[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.OPEN_ENABLE[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CLOSE[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.OPEN[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CLOSE_ARC[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.OPEN_ARC[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CLOSE_MAX[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.OPEN_MAX[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CLOSE_RELAY[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.OPEN_RELAY[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.COMMUTATION_ENABLE[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.NOMINAL_CURRENT[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.NOMINAL_CYCLE_MAX[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.BLOCK_ENABLE[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.NUMBER_SWITCHES[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.TIME_SWITCHES[i]) { Column = i });
                BreakerList[i].ParameterDictionary.Add(new ParamViewModel(mVG.TIME_BLOCK[i]) { Column = i });

                // The breaker's parameters are also added to the flat view list so the base class
                // tracks them alongside the shared relay type.
                mParameterListView.AddRange(BreakerList[i].ParameterDictionary.Values);
                // One reset entry per breaker, shared with both dialogs opened from this view
                // model.
                ResetChangesList.Add(new ResetChangesViewModel(i, mVG.Title[i]));

                BreakerCount++;
            }

            // Resource columns are counted separately by mVG.BreakerCrashCount and take their
            // titles from the same Title array by index.
            for (int i = 0; i < mVG.BreakerCrashCount; i++)
            {
                BreakerResourceList.Add(new BreakerResourceViewModel(i, mVG.Title[i]));
                BreakerResourceList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CRASH_CURRENT[i]) { Column = i });
                BreakerResourceList[i].ParameterDictionary.Add(new ParamViewModel(mVG.CRASH_CYCLE_MAX[i]) { Column = i });

                mParameterListView.AddRange(BreakerResourceList[i].ParameterDictionary.Values);

                BreakerCrashCount++;
            }

            // Must run after every ParamViewModel has been created, since it attaches
            // ParameterList_PropertyChanged to the collected view list.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Reacts only to ValueObject changes and keeps dependent parameters and validity flags in
        /// step with the edited value; the base handler is called for every event afterwards.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject")
            {
                if (item.Param.FieldName == "RELAY_TYPE")
                {
                    // The relay type decides whether relay time fields are shown, so both
                    // visibility bindings are refreshed.
                    RaisePropertyChanged("RelayTimeIsVisible");
                    RaisePropertyChanged("CalcButtonIsVisible");
                }
                else if (item.Param.FieldName == "COMMUTATION_ENABLE")
                {
                    // A breaker may have no matching resource column, in which case nothing is
                    // toggled; otherwise the column index is used directly as the
                    // BreakerResourceList index.
                    if (BreakerResourceList.Any(g => g.ColumnIndex == item.Column))
                    {
                        // ValueObject is cast to bool here, so COMMUTATION_ENABLE must hold a
                        // boolean.
                        BreakerResourceList[item.Column].ParameterDictionary["CRASH_CURRENT"].IsEnabled = (bool)item.ValueObject;
                        BreakerResourceList[item.Column].ParameterDictionary["CRASH_CYCLE_MAX"].IsEnabled = (bool)item.ValueObject;
                    }
                }
                else if (item.Param.FieldName == "OPEN")
                {
                    // The nominal opening time becomes the lower bound of the allowed opening
                    // time; for example, an OPEN of 0.05 makes any OPEN_MAX below 0.05 fall
                    // outside its range.
                    BreakerList[item.Column].ParameterDictionary["OPEN_MAX"].ValueMin = (double)item.ValueObject;
                }
                else if (item.Param.FieldName == "CLOSE")
                {
                    BreakerList[item.Column].ParameterDictionary["CLOSE_MAX"].ValueMin = (double)item.ValueObject;
                }
                else if (item.Param.FieldName == "OPEN_MAX")
                {
                    // Changing a limit re-evaluates whether the last measured time is still below
                    // it, without waiting for a new reading.
                    BreakerList[item.Column].RaiseRealTimeOpenIsValid();
                }
                else if (item.Param.FieldName == "CLOSE_MAX")
                {
                    BreakerList[item.Column].RaiseRealTimeCloseIsValid();
                }
                else if (item.Param.FieldName == "NOMINAL_CYCLE_MAX")
                {
                    // Re-checks the measured nominal cycle count against 85 percent of the new
                    // maximum.
                    BreakerList[item.Column].RaiseNominalCycleCalcIsValid();
                }
                else if (item.Param.FieldName == "CRASH_CYCLE_MAX")
                {
                    // Re-checks the measured crash cycle count against 15 percent of the new
                    // maximum.
                    BreakerResourceList[item.Column].RaiseCrashCycleCalcIsValid();
                }
            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        #endregion

        #region Interface

        /// <summary>
        /// The title row is shown only when there is more than one breaker.
        /// </summary>
        public bool TitleIsVisible => BreakerCount > 1;

        /// <summary>
        /// Reads the working copy, so it follows unsaved edits to RELAY_TYPE.
        /// </summary>
        public bool RelayTimeIsVisible => mVG.RELAY_TYPE.Value == RelayTypeEnum.Configurable;

        public bool CalcButtonIsVisible => false;

        public int BreakerCount { get; set; }

        public int BreakerCrashCount { get; set; }

        /// <summary>
        /// Returns a warning while the terminal is disconnected and null once connected, so the
        /// tooltip disappears.
        /// </summary>
        public string ConnectToolTip
        {
            get
            {
                if (!mDocument.IsConnect)
                {
                    return AppText.WarningTerminalNotConnectText;
                }

                return null;
            }
        }

        /// <summary>
        /// Reset needs both a live connection and a terminal that supports it.
        /// </summary>
        public bool ResetRealTimeIsEnabled => mDocument.IsConnect && mDocument.ResetRealTimeIsAvailable;

        public string ResetRealTimeToolTipText
        {
            get
            {
                return string.Format(AppText.WarningTerminalVersionText, Constants.ResetRealTimeVersionMin.ToStringAPS());
            }
        }

        /// <summary>
        /// The disconnection message takes priority over the version message; null when reset is
        /// available.
        /// </summary>
        public string ResetRealTimeToolTip
        {
            get
            {
                if (!mDocument.IsConnect)
                {
                    return ConnectToolTip;
                }
                else if (!ResetRealTimeIsEnabled)
                {
                    return ResetRealTimeToolTipText;
                }

                return null;
            }
        }

        public string BreakersTimeTitle
        {
            get => mBreakersTimeTitle;
            set => Set(ref mBreakersTimeTitle, value);
        }

        public List<BreakerViewModel> BreakerList { get; } = new List<BreakerViewModel>();

        public List<BreakerResourceViewModel> BreakerResourceList { get; } = new List<BreakerResourceViewModel>();

        public List<ResetChangesViewModel> ResetChangesList { get; } = new List<ResetChangesViewModel>();

        /// <summary>
        /// Order matters: the section copy must exist before InitObject, and InitObject must fill
        /// BreakerCount before SetSupportedCulture picks singular or plural texts.
        /// </summary>
        public BreakerTimeSupervisionViewModel(Window win, ConfigurationFileViewModel document)
             : base(win, document)
        {
            // The null-conditional operator leaves mModbus null when no terminal connection
            // exists.
            mModbus = document.ConnectionTerminal?.Modbus;

            var mMainCharacteristics = mFileData.TWCB;
            // Edits go to this copy, while the file data section is passed to InitObject as the
            // model list.
            mVG = mMainCharacteristics.CopyTo(new SectionTwcb(mFileData));
            InitObject(mMainCharacteristics.ParameterList, mVG.ParameterList);
            CancelModel();

            mDispatcherTimer = new DispatcherTimer();
            mDispatcherTimer.Tick += TimerHandler;
            // The timer is only configured here and does not run until StartUpdate is called.
            mDispatcherTimer.Interval = new TimeSpan(0, 0, 1);

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();

            // Picks plural window and section texts only for two or more breakers.
            if (BreakerCount > 1)
            {
                WindowText = mAppText.BreakersParametersText;
                BreakersTimeTitle = mAppText.BreakersTimeText;
            }
            else
            {
                WindowText = mAppText.BreakerParametersText;
                BreakersTimeTitle = mAppText.BreakerTimeText;
            }

            // В секции TWCB подписей нет. Выбор: время дуги - AdjustmentTimeText, наибольшее время - AllowedTimeText, учёт ресурса - BreakerResourceText
            ParameterDictionary[nameof(SectionTwcb.RELAY_TYPE)].Title = mAppText.OutputRelayTypeText;
            // Keys are parameter field names; every key in the child ParameterDictionary objects
            // must appear here, or the indexer below throws KeyNotFoundException.
            var breakerTitles = new Dictionary<string, string>
            {
                { nameof(SectionTwcb.CLOSE_ENABLE), mAppText.CloseTimeText },
                { nameof(SectionTwcb.OPEN_ENABLE), mAppText.OpenTimeText },
                { nameof(SectionTwcb.CLOSE), mAppText.CloseTimeText + ", " + mAppText.NominalTimeText },
                { nameof(SectionTwcb.OPEN), mAppText.OpenTimeText + ", " + mAppText.NominalTimeText },
                { nameof(SectionTwcb.CLOSE_ARC), mAppText.CloseTimeText + ", " + mAppText.AdjustmentTimeText },
                { nameof(SectionTwcb.OPEN_ARC), mAppText.OpenTimeText + ", " + mAppText.AdjustmentTimeText },
                { nameof(SectionTwcb.CLOSE_MAX), mAppText.CloseTimeText + ", " + mAppText.AllowedTimeText },
                { nameof(SectionTwcb.OPEN_MAX), mAppText.OpenTimeText + ", " + mAppText.AllowedTimeText },
                { nameof(SectionTwcb.CLOSE_RELAY), mAppText.CloseTimeText + ", " + mAppText.RelayTimeText },
                { nameof(SectionTwcb.OPEN_RELAY), mAppText.OpenTimeText + ", " + mAppText.RelayTimeText },
                { nameof(SectionTwcb.COMMUTATION_ENABLE), mAppText.BreakerResourceText },
                { nameof(SectionTwcb.NOMINAL_CURRENT), mAppText.NominalCurrentText },
                { nameof(SectionTwcb.NOMINAL_CYCLE_MAX), mAppText.NominalCycleMaxText },
                { nameof(SectionTwcb.BLOCK_ENABLE), mAppText.BlockEnableText },
                { nameof(SectionTwcb.NUMBER_SWITCHES), mAppText.NumberSwitchesText },
                { nameof(SectionTwcb.TIME_SWITCHES), mAppText.TimeSwitchesText },
                { nameof(SectionTwcb.TIME_BLOCK), mAppText.TimeBlockText },
                { nameof(SectionTwcb.CRASH_CURRENT), mAppText.CrashCurrentText },
                { nameof(SectionTwcb.CRASH_CYCLE_MAX), mAppText.CrashCycleMaxText }
            };
            // Walks breaker parameters and resource parameters together, so the same titles are
            // applied to every column.
            foreach (var item in BreakerList.SelectMany(g => g.ParameterDictionary).Concat(BreakerResourceList.SelectMany(g => g.ParameterDictionary)))
            {
                item.Value.Title = breakerTitles[item.Key];
            }
        }

        /// <summary>
        /// Runs once per second while updating, and once directly from StartUpdate. The
        /// connection-dependent properties are refreshed on each tick even without a Modbus client.
        /// </summary>
        private void TimerHandler(object sender, EventArgs e)
        {
            RaisePropertyChanged("ConnectToolTip");
            RaisePropertyChanged("ResetRealTimeIsEnabled");
            RaisePropertyChanged("ResetRealTimeToolTip");

            if (mDocument.IsConnect && mModbus != null)
            {
                try
                {
                    // Reads floats starting at register 5130; the length comes from the document
                    // for the Twcb code, so it must cover four values for every breaker and
                    // resource column used below.
                    var deviceData = mModbus.ReadHoldingRegistersExFloat(
                        5130,
                        mDocument.GetMbLength(ModbusAddressUnloader.MbCode.Twcb));

                    if (deviceData != null)
                    {
                        // Each breaker uses a block of four floats: index i*4 is the opening time,
                        // i*4+1 the closing time and i*4+2 the nominal cycle count. For example,
                        // breaker 1 reads indices 4, 5 and 6.
                        for (int i = 0; i < BreakerList.Count; i++)
                        {
                            BreakerList[i].RealTimeOpen = deviceData[i * 4];
                            BreakerList[i].RealTimeClose = deviceData[i * 4 + 1];
                            // The cast truncates toward zero, so a reading of 123.9 is shown as
                            // 123.
                            BreakerList[i].NominalCycleCalc = (int)deviceData[i * 4 + 2];
                        }

                        for (int i = 0; i < BreakerResourceList.Count; i++)
                        {
                            // The fourth float of each four-value block, index i*4+3, is the crash
                            // cycle count for resource column i.
                            BreakerResourceList[i].CrashCycleCalc = deviceData[i * 4 + 3];
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any read failure is only logged, so the timer keeps running and tries again
                    // on the next tick.
                    Utils.WriteErrorToFile(ex);
                }
            }
        }

        public void StartUpdate()
        {
            mDispatcherTimer.Start();
            // Calls the handler at once so values appear without waiting the first one-second
            // interval.
            TimerHandler(this, null);
        }

        public void StopUpdate()
        {
            mDispatcherTimer.Stop();
        }

        /// <summary>
        /// Opens a modal dialog that receives the reset entries, the document and the Modbus
        /// client; the call blocks until the dialog closes.
        /// </summary>
        public void ResetTheRealTime()
        {
            var window = new ResetChangesBTSWindow();
            var viewModel = new ResetChangesBTSWindowViewModel(window, ResetChangesList, mDocument, mModbus);
            window.DataContext = viewModel;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();
        }

        /// <summary>
        /// Same modal pattern as ResetTheRealTime, with the output circuit time calculation dialog.
        /// </summary>
        public void CalculationOutputCircuitsTime()
        {
            var window = new CalcOutputCircuitsTimeWindow();
            var viewModel = new CalcOutputCircuitsTimeWindowViewModel(window, ResetChangesList, mDocument, mModbus);
            window.DataContext = viewModel;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();
        }

        #endregion
    }

    #region BreakerViewModel

    /// <summary>
    /// Holds one breaker's parameters and its live readings, each reading paired with a display
    /// string and a validity flag.
    /// </summary>
    public class BreakerViewModel : LevelActivation
    {
        private float mRealTimeOpen;
        /// <summary>
        /// A dash is shown until the first reading arrives; it does not parse as a number, so the
        /// validity check reports true until then.
        /// </summary>
        private string mRealTimeOpenString = "-";
        private float mRealTimeClose;
        private string mRealTimeCloseString = "-";
        private int mNominalCycleCalc;
        private string mNominalCycleCalcString = "-";

        public int ColumnIndex { get; }

        public float RealTimeOpen
        {
            get => mRealTimeOpen;
            set
            {
                // The string and validity flag are refreshed only when Set reports a changed
                // value.
                if (Set(ref mRealTimeOpen, value))
                {
                    // NaN marks a time that was not measured and is shown as text; other values
                    // use three decimals, for example 0.0456 becomes "0.046".
                    RealTimeOpenString = float.IsNaN(value) ? AppText.NotMeasuredText : value.ToString("F3");
                    RaiseRealTimeOpenIsValid();
                }
            }
        }

        public string RealTimeOpenString
        {
            get => mRealTimeOpenString;
            set => Set(ref mRealTimeOpenString, value);
        }

        public bool RealTimeOpenIsValid
        {
            get
            {
                // True while the display string is not numeric, or when the measured time is
                // strictly below OPEN_MAX; a time equal to the limit counts as invalid. OPEN_MAX
                // must hold a boxed double.
                return !Double.TryParse(RealTimeOpenString, out _) || RealTimeOpen < (double)ParameterDictionary["OPEN_MAX"].ValueObject;
            }
        }

        public float RealTimeClose
        {
            get => mRealTimeClose;
            set
            {
                if (Set(ref mRealTimeClose, value))
                {
                    RealTimeCloseString = float.IsNaN(value) ? AppText.NotMeasuredText : value.ToString("F3");
                    RaiseRealTimeCloseIsValid();
                }
            }
        }

        public string RealTimeCloseString
        {
            get => mRealTimeCloseString;
            set => Set(ref mRealTimeCloseString, value);
        }

        public bool RealTimeCloseIsValid
        {
            get
            {
                return !Double.TryParse(RealTimeCloseString, out _) || RealTimeClose < (double)ParameterDictionary["CLOSE_MAX"].ValueObject;
            }
        }

        public int NominalCycleCalc
        {
            get => mNominalCycleCalc;
            set
            {
                if (Set(ref mNominalCycleCalc, value))
                {
                    // Integer counts are shown without decimals, so the string always parses and
                    // the limit check below always applies.
                    NominalCycleCalcString = value.ToString();
                    RaiseNominalCycleCalcIsValid();
                }
            }
        }

        public string NominalCycleCalcString
        {
            get => mNominalCycleCalcString;
            set => Set(ref mNominalCycleCalcString, value);
        }

        public bool NominalCycleCalcIsValid
        {
            get
            {
                // The count is valid only below 85 percent of NOMINAL_CYCLE_MAX. For example, with
                // a maximum of 10000 the threshold is 8500, so 8400 passes and 8500 does not.
                bool result = !Double.TryParse(NominalCycleCalcString, out _) || NominalCycleCalc < ((double)ParameterDictionary["NOMINAL_CYCLE_MAX"].ValueObject / 100 * 85);
                return result;
            }
        }

        /// <summary>
        /// Public so the parent view model can re-raise validity when a limit changes rather than a
        /// reading.
        /// </summary>
        public void RaiseRealTimeOpenIsValid()
        {
            RaisePropertyChanged("RealTimeOpenIsValid");
        }

        public void RaiseRealTimeCloseIsValid()
        {
            RaisePropertyChanged("RealTimeCloseIsValid");
        }

        public void RaiseNominalCycleCalcIsValid()
        {
            RaisePropertyChanged("NominalCycleCalcIsValid");
        }

        public BreakerViewModel(int columnIndex, string title) : base(title, 0, 0)
        {
            ColumnIndex = columnIndex;
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
        }
    }

    #endregion

    #region BreakerResourceViewModel

    /// <summary>
    /// Holds one resource column's crash parameters and its live crash cycle reading, with a
    /// display string and a validity flag.
    /// </summary>
    public class BreakerResourceViewModel : LevelActivation
    {
        private double mCrashCycleCalc;
        private string mCrashCycleCalcString = "-";

        public int ColumnIndex { get; }

        public double CrashCycleCalc
        {
            get => mCrashCycleCalc;
            set
            {
                if (Set(ref mCrashCycleCalc, value))
                {
                    // Unlike the nominal count, this value is kept as a double and shown with
                    // three decimals, or as the not-measured text for NaN.
                    CrashCycleCalcString = double.IsNaN(value) ? AppText.NotMeasuredText : value.ToString("F3");
                    RaiseCrashCycleCalcIsValid();
                }
            }
        }

        public string CrashCycleCalcString
        {
            get => mCrashCycleCalcString;
            set => Set(ref mCrashCycleCalcString, value);
        }

        public bool CrashCycleCalcIsValid
        {
            get
            {
                // Uses the opposite direction from the nominal check: the value is valid only
                // above 15 percent of CRASH_CYCLE_MAX. For example, with a maximum of 200 the
                // threshold is 30, so 31 passes and 30 does not.
                return !Double.TryParse(CrashCycleCalcString, out _) || CrashCycleCalc > ((double)ParameterDictionary["CRASH_CYCLE_MAX"].ValueObject / 100 * 15);
            }
        }

        public void RaiseCrashCycleCalcIsValid()
        {
            RaisePropertyChanged("CrashCycleCalcIsValid");
        }

        public BreakerResourceViewModel(int columnIndex, string title) : base(title, 0, 0)
        {
            ColumnIndex = columnIndex;
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
        }
    }

    #endregion
}
