/*
 * Builds an editor window for the FABT function settings, working on mVG, a separate SectionFabt
 * filled from the document's Fabt section. It groups general parameters in ParameterDictionary
 * and, for each bus section, five LevelActivation blocks: readiness, launching, tripping, signals
 * to breakers and unsuccessful-work control. The constructor sets BusCount, fills the blocks
 * through InitObject, then calls CancelModel to set titles and enabled states. Later value changes
 * flow through ParameterList_PropertyChanged. There, V6 caps V18 on the same bus, and V15 and V29
 * decide which dead-time and delay fields are shown.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Настройка характеристик функций ФАБТ
    /// </summary>
    public class SettingFabtViewModel : ButtonPanelViewModel
    {
        private readonly SectionFabt mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // General parameters are keyed by field name; the handler and CancelModel look up
            // "V5", "V22", "V29" and "V30".
            ParameterDictionary.Add(new ParamViewModel(mVG.V5) { ToolTip = mAppText.FabtSyncCheckToolTip });
            ParameterDictionary.Add(new ParamViewModel(mVG.V15));
            ParameterDictionary.Add(new ParamViewModel(mVG.V22));
            ParameterDictionary.Add(new ParamViewModel(mVG.V23));
            ParameterDictionary.Add(new ParamViewModel(mVG.V24));
            ParameterDictionary.Add(new ParamViewModel(mVG.V28));
            ParameterDictionary.Add(new ParamViewModel(mVG.V29) { ItemsSource = mAppText.CommonData.CheckDeadTimeItemsSource });
            ParameterDictionary.Add(new ParamViewModel(mVG.V30));
            ParameterDictionary.Add(new ParamViewModel(mVG.V31));
            ParameterDictionary.Add(new ParamViewModel(mVG.V32));

            mParameterListView.AddRange(ParameterDictionary.Values);

            // List index i equals bus index i for every block list, so param.Bus and the fixed
            // index 1 address the matching bus.
            for (int i = 0; i < BusCount; i++)
            {
                string busNumber = $"B{i + 1}";
                ReadinessList.Add(new LevelActivation(busNumber, i, 0));
                ReadinessList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V16[i]));
                mParameterListView.AddRange(ReadinessList[i].ParameterDictionary.Values);

                LaunchingList.Add(new LevelActivation(busNumber, i, 0));
                LaunchingList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i]));
                LaunchingList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V14[i]));
                LaunchingList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V3[i]));
                mParameterListView.AddRange(LaunchingList[i].ParameterDictionary.Values);

                TrippingList.Add(new LevelActivation(busNumber, i, 0));
                // Bus is set only on the tripping parameter, which the handler needs to reach the
                // same bus's V18.
                TrippingList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V6[i]) { Bus = i });
                mParameterListView.AddRange(TrippingList[i].ParameterDictionary.Values);

                SignalsToBreakersList.Add(new LevelActivation(busNumber, i, 0));
                SignalsToBreakersList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V8[i]));
                SignalsToBreakersList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V10[i]));
                SignalsToBreakersList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V12[i]));
                mParameterListView.AddRange(SignalsToBreakersList[i].ParameterDictionary.Values);

                UnsuccessfulWorkList.Add(new LevelActivation(busNumber, i, 0));
                UnsuccessfulWorkList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V18[i]));
                mParameterListView.AddRange(UnsuccessfulWorkList[i].ParameterDictionary.Values);
            }

            // Registration happens after every block is built, so all per-bus parameters raise
            // ParameterList_PropertyChanged.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public override void CancelModel()
        {
            base.CancelModel();
            // UpdateBlocks indexes the block lists and therefore needs InitObject to have run
            // first.
            UpdateBlocks();
            ParameterDictionary["V5"].IsEnabled = mVG.V5IsEnabled();
            ParameterDictionary["V22"].IsEnabled = mVG.V22IsEnabled();
            // IsFabt2_Bypass is computed from mFileData and has no setter, so the view is told to
            // re-read it after a reload.
            RaisePropertyChanged("IsFabt2_Bypass");
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel param && e.PropertyName == "ValueObject")
            {
                if (param.Param.FieldName == "V6")
                {
                    // The (double) cast needs ValueObject to hold a boxed double. Example: V6 =
                    // 0.3 on B1 sets ValueMax of UnsuccessfulWorkList[0] "V18" to 0.3.
                    UnsuccessfulWorkList[param.Bus].ParameterDictionary["V18"].ValueMax = (double)param.ValueObject;
                }
                else if (param.Param.FieldName == "V15")
                {
                    // The handler reads V15 and V29 from mVG instead of from the sender.
                    ParameterDictionary["V29"].IsVisible = !mVG.V15.Value;
                    // V30 is shown only when V15 is off and V29 is MinTime or FixedTime; e.g. V15
                    // false with V29 Missing hides it.
                    ParameterDictionary["V30"].IsVisible = !mVG.V15.Value && (mVG.V29.Value == CheckDeadTimeEnum.MinTime || mVG.V29.Value == CheckDeadTimeEnum.FixedTime);
                    RaisePropertyChanged("TimeDelaysIsVisible");
                    for (int i = 0; i < BusCount; i++)
                    {
                        // The per-bus V10 follows V15 directly, the opposite of V29, which is
                        // shown only when V15 is off.
                        SignalsToBreakersList[i].ParameterDictionary["V10"].IsVisible = mVG.V15.Value;
                    }
                }
                else if (param.Param.FieldName == "V29")
                {
                    // Same rule as in the V15 branch, because V30 depends on both values.
                    ParameterDictionary["V30"].IsVisible = !mVG.V15.Value && (mVG.V29.Value == CheckDeadTimeEnum.MinTime || mVG.V29.Value == CheckDeadTimeEnum.FixedTime);
                    RaisePropertyChanged("TimeDelaysIsVisible");
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Количество отрезков шин
        /// </summary>
        public int BusCount { get; }

        /// <summary>
        /// Ф-1 с обходом ВВ-ШСВ
        /// </summary>
        public bool IsFabt2_Bypass => mFileData.IsFabt2_Bypass;

        /// <summary>
        /// True when V15 is set or V29 is Missing, which is the case where V30 is hidden whenever
        /// V15 is off.
        /// </summary>
        public bool TimeDelaysIsVisible => mVG.V15.Value || mVG.V29.Value == CheckDeadTimeEnum.Missing;

        private void UpdateBlocks()
        {
            for (int i = 0; i < BusCount; i++)
            {
                string breaker = (i + 1) + mAppText.IFBText;
                // Titles follow the same breaker numbering as in the AVT window: the own breaker
                // is i + 1.
                SignalsToBreakersList[i].ParameterDictionary["V8"].Title = string.Format(AppText.TimeDelayOffCBText, breaker);
                if (mFileData.IsFabt1)
                {
                    // FABT-1 names the opposite breaker: bus 0 → 2, other buses → 1.
                    breaker = (i == 0 ? 2 : 1) + mAppText.IFBText;
                }
                else
                {
                    // A cross coupler gives breaker 3 for bus 0 and 4 otherwise; any other coupler
                    // type uses the bus coupler text.
                    breaker = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross ? (i == 0 ? 3 : 4) + mAppText.IFBText : mAppText.BusCouplerText;
                }
                SignalsToBreakersList[i].ParameterDictionary["V10"].Title = string.Format(mAppText.ReturnTimeOnCBText, breaker);
                SignalsToBreakersList[i].ParameterDictionary["V12"].Title = string.Format(mAppText.TimeDelayOnCBText, breaker);
                // V14 is enabled only when the VR37F protection exists and both its V0 and the
                // first element of V1 are true; the null check comes first so the later reads are
                // not made on null.
                LaunchingList[i].ParameterDictionary["V14"].IsEnabled = mFileData.Protections.VR37F != null && mFileData.Protections.VR37F.V0.Value && mFileData.Protections.VR37F.V1[0].Value;
            }
            // Equivalent to !IsFabt1 || (!Rnm.V0 && first bus section's CLVT_Enable). The index 1
            // below needs BusCount of at least 2.
            bool IsBus2Enabled = !mFileData.IsFabt1 || (mFileData.IsFabt1 && !mFileData.Rnm.V0.Value && mFileData.Settings.BusSectionList[0].CLVT_Enable.Value);
            ReadinessList[1].IsEnabled = IsBus2Enabled;
            LaunchingList[1].IsEnabled = IsBus2Enabled;
            TrippingList[1].IsEnabled = IsBus2Enabled;
            SignalsToBreakersList[1].IsEnabled = IsBus2Enabled;
            UnsuccessfulWorkList[1].IsEnabled = IsBus2Enabled;
        }

        /// <summary>
        /// Список УСтавок для параметров готовности ФАТБ
        /// </summary>
        public List<LevelActivation> ReadinessList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров Запуск ФАТБ
        /// </summary>
        public List<LevelActivation> LaunchingList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров времён срабатывания
        /// </summary>
        public List<LevelActivation> TrippingList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров задержка снятия сигнала на выключение
        /// </summary>
        public List<LevelActivation> SignalsToBreakersList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров Контроль неуспешных действий
        /// </summary>
        public List<LevelActivation> UnsuccessfulWorkList { get; } = new List<LevelActivation>();

        public SettingFabtViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionFabt source = mFileData.Fabt;

            mVG = source.CopyTo(new SectionFabt(mFileData));

            // Must precede InitObject, whose loop bound is BusCount.
            BusCount = mVG.BusCount;

            InitObject(source.ParameterList, mVG.ParameterList);
            // Sets titles, enabled states and IsFabt2_Bypass notification after the blocks exist.
            CancelModel();
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.SettingFabtText;
        }
    }
}
