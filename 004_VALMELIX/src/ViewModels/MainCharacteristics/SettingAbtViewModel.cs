/*
 * Builds an editor window for the AVT settings. It works on mVG, a separate SectionAbt filled from
 * the document's Abt section, and wraps its parameters in ParamViewModel objects. There is one set
 * of general parameters and, for each bus section, four LevelActivation blocks: readiness,
 * tripping, signals to breakers and unsuccessful-work control. The constructor sets BusCount, then
 * builds the lists with InitObject, then calls CancelModel, which refreshes titles and enabled
 * states. A change to a bus's tripping time sets the upper limit of that bus's unsuccessful-work
 * setting.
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
    /// Настройка характеристик АВТ
    /// </summary>
    public class SettingAbtViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// Section the window edits; every ParamViewModel here wraps one of its parameters, while
        /// the document's own section is only passed to InitObject as the model list.
        /// </summary>
        private readonly SectionAbt mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Parameters outside the per-bus blocks are keyed by field name, and later code looks
            // them up as "V3" and "V7".
            ParameterDictionary.Add(new ParamViewModel(mVG.V0));
            ParameterDictionary.Add(new ParamViewModel(mVG.V3));
            ParameterDictionary.Add(new ParamViewModel(mVG.V4));
            ParameterDictionary.Add(new ParamViewModel(mVG.V5));
            ParameterDictionary.Add(new ParamViewModel(mVG.V7) { ToolTip = mAppText.AbtSyncCheckToolTip });
            ParameterDictionary.Add(new ParamViewModel(mVG.V12));
            ParameterDictionary.Add(new ParamViewModel(mVG.V21));

            // mParameterListView receives the general parameters first and then each bus's blocks
            // in turn, and that whole list goes to InitParameterDictionary.
            mParameterListView.AddRange(ParameterDictionary.Values);

            // Index i of every block list is bus i, labelled "B1", "B2" and so on, which is why
            // the lists can be indexed by param.Bus and by 1 for the second bus.
            for (int i = 0; i < BusCount; i++)
            {
                string busNumber = $"B{i + 1}";
                ReadinessList.Add(new LevelActivation(busNumber, i, 0));
                ReadinessList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i]));
                mParameterListView.AddRange(ReadinessList[i].ParameterDictionary.Values);

                TrippingList.Add(new LevelActivation(busNumber, i, 0));
                // Bus is set only on this parameter so that ParameterList_PropertyChanged can find
                // the matching unsuccessful-work block.
                TrippingList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V17[i]) { Bus = i });
                mParameterListView.AddRange(TrippingList[i].ParameterDictionary.Values);

                SignalsToBreakersList.Add(new LevelActivation(busNumber, i, 0));
                SignalsToBreakersList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V8[i]));
                SignalsToBreakersList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V10[i]));
                SignalsToBreakersList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V13[i]));
                mParameterListView.AddRange(SignalsToBreakersList[i].ParameterDictionary.Values);

                UnsuccessfulWorkList.Add(new LevelActivation(busNumber, i, 0));
                UnsuccessfulWorkList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V22[i]));
                mParameterListView.AddRange(UnsuccessfulWorkList[i].ParameterDictionary.Values);
            }

            // Runs after all blocks exist so that every view parameter, including the per-bus
            // ones, is registered with ParameterList_PropertyChanged.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public override void CancelModel()
        {
            base.CancelModel();
            // UpdateBlocks indexes the block lists, so CancelModel must only run after InitObject
            // has filled them.
            UpdateBlocks();
            ParameterDictionary["V3"].IsEnabled = mVG.V3IsEnabled();
            ParameterDictionary["V7"].IsEnabled = mVG.V7IsEnabled();
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The (double) cast below needs a boxed double in ValueObject for V17.
            if (sender is ParamViewModel param && e.PropertyName == "ValueObject")
            {
                if (param.Param.FieldName == "V17")
                {
                    // Caps unsuccessful-work control at the tripping time of the same bus, e.g.
                    // V17 = 0.5 on B2 sets ValueMax of UnsuccessfulWorkList[1] "V22" to 0.5.
                    UnsuccessfulWorkList[param.Bus].ParameterDictionary["V22"].ValueMax = (double)param.ValueObject;
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Количество отрезков шин
        /// </summary>
        public int BusCount { get; }

        /// <summary>
        /// Флаг выбора АВТ для условий видимости поля уставок
        /// </summary>
        public bool IsAbtNotSelected => ApplicationType != ApplicationTypeEnum.Abt;

        void UpdateBlocks()
        {
            for (int i = 0; i < BusCount; i++)
            {
                // The switch-off delay title names the bus's own breaker, e.g. i = 0 gives "1" +
                // IFBText.
                string breaker = (i + 1) + mAppText.IFBText;
                SignalsToBreakersList[i].ParameterDictionary["V8"].Title = string.Format(AppText.TimeDelayOffCBText, breaker);
                if (mFileData.IsFabt1)
                {
                    // With FABT-1 the opposite breaker is named: bus 0 → 2, every other bus → 1.
                    breaker = (i == 0 ? 2 : 1) + mAppText.IFBText;
                }
                else
                {
                    // With a cross bus coupler, bus 0 names breaker 3 and other buses breaker 4;
                    // otherwise the bus coupler text is used.
                    breaker = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross ? (i == 0 ? 3 : 4) + mAppText.IFBText : mAppText.BusCouplerText;
                }
                SignalsToBreakersList[i].ParameterDictionary["V13"].Title = string.Format(mAppText.ReturnTimeOnCBText, breaker);
                SignalsToBreakersList[i].ParameterDictionary["V10"].Title = string.Format(mAppText.TimeDelayOnCBText, breaker);
            }
            // Reduces to: true unless IsFabt1, and with IsFabt1 true only when Rnm.V0 is false and
            // the first bus section has CLVT_Enable set. Index 1 requires at least two buses.
            bool IsBus2Enabled = !mFileData.IsFabt1 || (mFileData.IsFabt1 && !mFileData.Rnm.V0.Value && mFileData.Settings.BusSectionList[0].CLVT_Enable.Value);
            ReadinessList[1].IsEnabled = IsBus2Enabled;
            TrippingList[1].IsEnabled = IsBus2Enabled;
            SignalsToBreakersList[1].IsEnabled = IsBus2Enabled;
            UnsuccessfulWorkList[1].IsEnabled = IsBus2Enabled;
        }

        /// <summary>
        /// Список уставок для параметров готовности защит по отрезкам шин
        /// </summary>
        public List<LevelActivation> ReadinessList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров времён отключения для отрезков шин
        /// </summary>
        public List<LevelActivation> TrippingList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров Задержки сигнала на выключение
        /// </summary>
        public List<LevelActivation> SignalsToBreakersList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список УСтавок для параметров Контроль неуспешных действий
        /// </summary>
        public List<LevelActivation> UnsuccessfulWorkList { get; } = new List<LevelActivation>();

        public SettingAbtViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionAbt source = mFileData.Abt;

            mVG = source.CopyTo(new SectionAbt(mFileData));

            // Set before InitObject, whose loop runs BusCount times.
            BusCount = mVG.BusCount;

            InitObject(source.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.SettingAbtText;
        }
    }
}
