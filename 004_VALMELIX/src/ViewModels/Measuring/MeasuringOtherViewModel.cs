/*
 * Polls the device once per second over Modbus and turns the raw float blocks into display text
 * for per-bus power and energy columns. The constructor builds one PowerViewModel and one
 * EnergiesViewModel per bus. It hands each energy column UpdateEnergyValues as a callback, so
 * changing a unit or period in that column recomputes its text from the last energy block read.
 * StartUpdate begins polling and StopUpdate ends it. The timer handler stores the latest arrays in
 * shared fields that both update methods read. ResetEnergy sends a single telecommand bit after a
 * login check.
 */
using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace VALMELIX.ViewModels.Measuring
{
    public class MeasuringOtherViewModel : PanelViewModel
    {
        private readonly FileData mFileData;
        /// <summary>
        /// Null when the document has no connection terminal; TimerHandler checks for this before
        /// any read.
        /// </summary>
        private readonly ModbusClient mModbus;
        private readonly DispatcherTimer mDispatcherTimer;

        /// <summary>
        /// Number of columns built in the constructor: 1 when IsRpa3 is set, otherwise the bus
        /// count from the file data.
        /// </summary>
        public int BusCount { get; }

        /// <summary>
        /// Latest block read at register 3632. A null read is stored as null and skips the update,
        /// so the displayed strings keep their previous values.
        /// </summary>
        private float[] mAnalogEq;
        /// <summary>
        /// Latest block read at register 4834, filled only for IsRpa files. While it is null
        /// UpdateEnergyValues does nothing, including the callbacks fired while the energy columns
        /// are being constructed.
        /// </summary>
        private float[] mEnergyZone;

        /// <summary>
        /// Energy columns are hidden for IsFabt files; the value is computed on each get and raises
        /// no change notification.
        /// </summary>
        public Visibility EnergiesListVisibility { get => mFileData.IsFabt ? Visibility.Collapsed : Visibility.Visible; }
        /// <summary>
        /// Filled in the constructor in bus order, so list index i is the bus index passed to GetAE
        /// and used for the energy block offset.
        /// </summary>
        public List<PowerViewModel> PowerList { get; } = new List<PowerViewModel>();
        public List<EnergiesViewModel> EnergiesList { get; } = new List<EnergiesViewModel>();

        public MeasuringOtherViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mFileData = document.FileData;
            mModbus = document.ConnectionTerminal?.Modbus;

            BusCount = mFileData.IsRpa3 ? 1 : mFileData.BusCount;

            for (int i = 0; i < BusCount; i++)
            {
                // A single bus gets a bare header; otherwise the header is the 1-based bus number
                // followed by AppText.IFBText, so the second bus gets "2" plus that text.
                var header = BusCount == 1 ? string.Empty : string.Format("{0}{1}", i + 1, AppText.IFBText);
                PowerList.Add(new PowerViewModel(i, AppText.PowersText + " " + header));
                // The energy column's constructor sets default selections that invoke this
                // callback at once, but mEnergyZone is still null here, so nothing is indexed yet.
                EnergiesList.Add(new EnergiesViewModel(UpdateEnergyValues, i, AppText.EnergiesText + " " + header));
            }

            // DispatcherTimer raises Tick on the dispatcher thread, so the handler can write bound
            // properties directly; the timer only runs after StartUpdate.
            mDispatcherTimer = new DispatcherTimer();
            mDispatcherTimer.Tick += TimerHandler;
            mDispatcherTimer.Interval = new TimeSpan(0, 0, 1);
        }

        /// <summary>
        /// Runs on each tick and once from StartUpdate. It skips everything while disconnected or
        /// without a Modbus client, then reads the power block and, for IsRpa files, the energy
        /// block. Any exception is written to the error file and swallowed, so the next tick simply
        /// tries again.
        /// </summary>
        private void TimerHandler(object sender, EventArgs e)
        {
            if (mDocument.IsConnect && mModbus != null)
            {
                try
                {
                    // The read length comes from the document for MbCode.AnalogEq; the result
                    // replaces the cached block even when it is null.
                    mAnalogEq = mModbus.ReadHoldingRegistersExFloat(3632,
                                                            mDocument.GetMbLength(Helpers.ModbusAddressUnloader.MbCode.AnalogEq));

                    if (mAnalogEq != null)
                    {
                        UpdatePowerValues();
                    }

                    // The energy block is read only for IsRpa files; for any other file
                    // mEnergyZone stays null and the energy columns keep their initial empty text.
                    if (mFileData.IsRpa)
                    {
                        mEnergyZone = mModbus.ReadHoldingRegistersExFloat(4834,
                                                                          mDocument.GetMbLength(Helpers.ModbusAddressUnloader.MbCode.EnergyZone));
                        if (mEnergyZone != null)
                        {
                            UpdateEnergyValues();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteErrorToFile(ex);
                }
            }
        }

        /// <summary>
        /// Fills each power column from the cached block, passing column index i to GetAE to select
        /// that bus. Active, reactive and full power are divided by 1000 before
        /// Utils.GetRoundValue(…, 3), so a raw 12345 enters it as 12.345.
        /// </summary>
        private void UpdatePowerValues()
        {
            if (mAnalogEq != null)
            {
                for (int i = 0; i < PowerList.Count; i++)
                {
                    var power = PowerList[i];

                    power.ActivePower   = Utils.GetRoundValue(mDocument.GetAE(mAnalogEq, AE.AE_PowerP, i, MeasureType.Primary) / 1000.0, 3);
                    power.ReactivePower = Utils.GetRoundValue(mDocument.GetAE(mAnalogEq, AE.AE_PowerQ, i, MeasureType.Primary) / 1000.0, 3);
                    power.FullPower     = Utils.GetRoundValue(mDocument.GetAE(mAnalogEq, AE.AE_PowerS, i, MeasureType.Primary) / 1000.0, 3);

                    // The cosFi entry read as MeasureType.Angle is truncated to int and compared
                    // with the CosFiType values to choose the suffix and tooltip; any other value
                    // clears both.
                    var index = (int)mDocument.GetAE(mAnalogEq, AE.AE_cosFi, i, MeasureType.Angle);

                    if (index == (int)CosFiType.L)
                    {
                        power.CosFiUnit = "(L)";
                        power.CosFiToolTip = AppText.CosFiLToolTip;
                    }
                    else if (index == (int)CosFiType.C)
                    {
                        power.CosFiUnit = "(С)";
                        power.CosFiToolTip = AppText.CosFiCToolTip;
                    }
                    else
                    {
                        power.CosFiUnit = null;
                        power.CosFiToolTip = null;
                    }

                    // cosFi itself is not divided by 1000, unlike the three power values.
                    power.CosFi         = Utils.GetRoundValue(mDocument.GetAE(mAnalogEq, AE.AE_cosFi, i, MeasureType.Primary), 3);
                }
            }
        }

        /// <summary>
        /// Recomputes every energy column from the cached block, using each column's own period and
        /// unit selections. It does nothing until the first energy read returns data. It is called
        /// from the timer and from the columns' selection setters.
        /// </summary>
        private void UpdateEnergyValues()
        {
            if (mEnergyZone != null)
            {
                for (int i = 0; i < EnergiesList.Count; i++)
                {
                    var energy = EnergiesList[i];
                    // The position of the selected period in the shared period list picks which
                    // pair of values is shown.
                    int energyTimeIndex = mAppText.CommonData.PeriodUnitItemsSource.IndexOf(energy.SelectedPeriodUnit);

                    // Each bus owns 20 floats: the first 10 hold active plus/minus pairs per
                    // period and the next 10 hold reactive pairs. For bus i=1 and period index 2,
                    // active plus is at 20+4=24, minus at 25, reactive plus at 34 and minus at 35.
                    // Each value is divided by Key/1000, so a unit with Key 1000 leaves 2500 as
                    // 2500 and Key 1000000 gives 2.5.
                    energy.ActiveEnergyPlus     = Utils.GetRoundValue(mEnergyZone[i * 20 + energyTimeIndex * 2 + 0] / (energy.SelectedActiveEnergyPlusUnit.Key / 1000.0), 3);
                    energy.ActiveEnergyMinus    = Utils.GetRoundValue(mEnergyZone[i * 20 + energyTimeIndex * 2 + 1] / (energy.SelectedActiveEnergyMinusUnit.Key / 1000.0), 3);
                    energy.ReactiveEnergyPlus   = Utils.GetRoundValue(mEnergyZone[i * 20 + 10 + energyTimeIndex * 2 + 0] / (energy.SelectedReactiveEnergyPlusUnit.Key / 1000.0), 3);
                    energy.ReactiveEnergyMinus  = Utils.GetRoundValue(mEnergyZone[i * 20 + 10 + energyTimeIndex * 2 + 1] / (energy.SelectedReactiveEnergyMinusUnit.Key / 1000.0), 3);
                }
            }
        }

        /// <summary>
        /// Runs the handler right after starting the timer so values appear without waiting for the
        /// first one-second tick.
        /// </summary>
        public void StartUpdate()
        {
            mDispatcherTimer.Start();
            TimerHandler(this, null);
        }

        /// <summary>
        /// Stops polling; the cached arrays and displayed strings are left as they were.
        /// </summary>
        public void StopUpdate()
        {
            mDispatcherTimer.Stop();
        }

        /// <summary>
        /// Returns without sending anything if the terminal login fails. Otherwise it builds an int
        /// array half the Telecommand length, sets only the TC_RESET_ENERGY bit and writes the
        /// array at register 84. A message box then reports success, or failure if the write
        /// throws.
        /// </summary>
        public void ResetEnergy()
        {
            if (!mDocument.ConnectionTerminal.TryLogin(true))
                return;

            var data = new int[mDocument.GetMbLength(Helpers.ModbusAddressUnloader.MbCode.Telecommand) / 2];
            Utils.SetBit(ref data, TC.TC_RESET_ENERGY, 1);

            try
            {
                mModbus.WriteMultipleRegisters(84, data);
                MessageBox.Show(AppText.CommandCompleteText, AppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Stop);
            }
        }
    }

    /// <summary>
    /// Display column for one bus's power values. Every value is pre-formatted text set by
    /// MeasuringOtherViewModel.UpdatePowerValues. CosFiUnit and CosFiToolTip are null when neither
    /// cosFi type matches.
    /// </summary>
    public class PowerViewModel : ApplicationViewModelBase
    {
        // Заголовок колонки
        public string Header { get; }

        // Индекс колонки
        public int ColumnIndex { get; }

        #region ActivePower property

        public string mActivePower;

        public string ActivePower
        {
            get { return mActivePower; }
            set { Set(ref mActivePower, value); }
        }
        #endregion

        #region ReactivePower property

        public string mReactivePower;

        public string ReactivePower
        {
            get { return mReactivePower; }
            set { Set(ref mReactivePower, value); }
        }
        #endregion

        #region FullPower property

        public string mFullPower;

        public string FullPower
        {
            get { return mFullPower; }
            set { Set(ref mFullPower, value); }
        }
        #endregion

        #region CosFi property

        public string mCosFi;

        public string CosFi
        {
            get { return mCosFi; }
            set { Set(ref mCosFi, value); }
        }
        #endregion

        #region CosFiUnit/ToolTip property

        public string mCosFiUnit;

        public string CosFiUnit
        {
            get { return mCosFiUnit; }
            set { Set(ref mCosFiUnit, value); }
        }

        public string mCosFiToolTip;

        public string CosFiToolTip
        {
            get { return mCosFiToolTip; }
            set { Set(ref mCosFiToolTip, value); }
        }
        #endregion

        public PowerViewModel(int index, string header) : base()
        {
            ColumnIndex = index;
            Header = header;
        }

        protected override void SetSupportedCulture() { }
    }

    /// <summary>
    /// Display column for one bus's energy counters plus the unit and period selections that
    /// control how they are scaled. Each selection setter calls the owner's callback only when Set
    /// reports a change, so reselecting the same item does not recompute.
    /// </summary>
    public class EnergiesViewModel : ApplicationViewModelBase
    {
        // Заголовок колонки
        public string Header { get; }

        // Индекс колонки
        public int ColumnIndex { get; }

        #region WhHoursUnitItemsSource property

        /// <summary>
        /// These properties hold the same list instances as mAppText.CommonData, so every column
        /// offers identical items.
        /// </summary>
        public List<WattHoursUnitTextViewModel> WattHoursUnitItemsSource { get; }

        #endregion

        #region VarHoursUnitItemsSource property

        public List<VarHoursUnitTextViewModel> VarHoursUnitItemsSource { get; }

        #endregion

        #region PeriodUnitItemsSource property

        public List<PeriodUnitTextViewModel> PeriodUnitItemsSource { get; }
        #endregion

        #region SelectedPeriodUnit property

        private PeriodUnitTextViewModel mSelectedPeriodUnit;

        public PeriodUnitTextViewModel SelectedPeriodUnit
        {
            get { return mSelectedPeriodUnit; }
            set
            {
                if (Set(ref mSelectedPeriodUnit, value))
                {
                    mUpdateEnergyValues?.Invoke();
                }
            }
        }
        #endregion

        #region ActiveEnergyPlus property

        private string mActiveEnergyPlus;

        public string ActiveEnergyPlus
        {
            get { return mActiveEnergyPlus; }
            set { Set(ref mActiveEnergyPlus, value); }
        }
        #endregion

        #region SelectedActiveEnergyPlusUnit property

        private WattHoursUnitTextViewModel mSelectedActiveEnergyPlusUnit;

        public WattHoursUnitTextViewModel SelectedActiveEnergyPlusUnit
        {
            get { return mSelectedActiveEnergyPlusUnit; }
            set
            {
                if (Set(ref mSelectedActiveEnergyPlusUnit, value))
                {
                    mUpdateEnergyValues?.Invoke();
                }
            }
        }
        #endregion

        #region ActiveEnergyMinus property

        private string mActiveEnergyMinus;

        public string ActiveEnergyMinus
        {
            get { return mActiveEnergyMinus; }
            set { Set(ref mActiveEnergyMinus, value); }
        }
        #endregion

        #region SelectedActiveEnergyMinusUnit property

        private WattHoursUnitTextViewModel mSelectedActiveEnergyMinusUnit;

        public WattHoursUnitTextViewModel SelectedActiveEnergyMinusUnit
        {
            get { return mSelectedActiveEnergyMinusUnit; }
            set
            {
                if (Set(ref mSelectedActiveEnergyMinusUnit, value))
                {
                    mUpdateEnergyValues?.Invoke();
                }
            }
        }
        #endregion

        #region ReactiveEnergyPlus property

        private string mReactiveEnergyPlus;

        public string ReactiveEnergyPlus
        {
            get { return mReactiveEnergyPlus; }
            set { Set(ref mReactiveEnergyPlus, value); }
        }
        #endregion

        #region SelectedReactiveEnergyPlusUnit property

        private VarHoursUnitTextViewModel mSelectedReactiveEnergyPlusUnit;

        public VarHoursUnitTextViewModel SelectedReactiveEnergyPlusUnit
        {
            get { return mSelectedReactiveEnergyPlusUnit; }
            set
            {
                if (Set(ref mSelectedReactiveEnergyPlusUnit, value))
                {
                    mUpdateEnergyValues?.Invoke();
                }
            }
        }
        #endregion

        #region ReactiveEnergyMinus property

        private string mReactiveEnergyMinus;

        public string ReactiveEnergyMinus
        {
            get { return mReactiveEnergyMinus; }
            set { Set(ref mReactiveEnergyMinus, value); }
        }
        #endregion

        #region SelectedReactiveEnergyMinusUnit property

        private VarHoursUnitTextViewModel mSelectedReactiveEnergyMinusUnit;

        public VarHoursUnitTextViewModel SelectedReactiveEnergyMinusUnit
        {
            get { return mSelectedReactiveEnergyMinusUnit; }
            set
            {
                if (Set(ref mSelectedReactiveEnergyMinusUnit, value))
                {
                    mUpdateEnergyValues?.Invoke();
                }
            }
        }
        #endregion

        /// <summary>
        /// Supplied by the owning view model; when null, selection changes only update the property
        /// itself.
        /// </summary>
        private readonly Action mUpdateEnergyValues;

        public EnergiesViewModel(Action updateEnergyValues, int index, string header) : base()
        {
            mUpdateEnergyValues = updateEnergyValues;
            ColumnIndex = index;
            Header = header;
            WattHoursUnitItemsSource = mAppText.CommonData.WattHoursUnitItemsSource;
            VarHoursUnitItemsSource = mAppText.CommonData.VarHoursUnitItemsSource;
            PeriodUnitItemsSource = mAppText.CommonData.PeriodUnitItemsSource;

            // Each default picks the first item, so the shared lists must not be empty. Each of
            // these five assignments also invokes the callback during construction.
            SelectedActiveEnergyPlusUnit = mAppText.CommonData.WattHoursUnitItemsSource[0];
            SelectedActiveEnergyMinusUnit = mAppText.CommonData.WattHoursUnitItemsSource[0];
            SelectedReactiveEnergyPlusUnit = mAppText.CommonData.VarHoursUnitItemsSource[0];
            SelectedReactiveEnergyMinusUnit = mAppText.CommonData.VarHoursUnitItemsSource[0];

            SelectedPeriodUnit = mAppText.CommonData.PeriodUnitItemsSource[0];
        }

        protected override void SetSupportedCulture() { }
    }
}
