/*
 * Backs the settings window for the Rnm section by wrapping fields of the SectionRnm returned by
 * CopyTo in ParamViewModel objects. mFileData.Rnm's ParameterList is passed to
 * InitParameterDictionary as the model list. Fifteen section-wide parameters go into
 * ParameterDictionary, and each of five LevelActivation lists gets one entry per bus holding that
 * bus's parameters. Every wrapper is also collected in mParameterListView and wired to
 * ParameterList_PropertyChanged, which keeps dependent fields in step. The constructor must set
 * BusCount before InitObject and build the wrappers before CancelModel, because UpdateBlocks and
 * CancelModel both index into them.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Модель представления "Настройка УППОЧ (УРОВ)"
    /// </summary>
    public class SettingRnmViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// Количество секций шин
        /// </summary>
        public int BusCount { get; }

        /// <summary>
        /// True for every application type except Abt.
        /// </summary>
        public bool IsAbtNotSelected => ApplicationType != ApplicationTypeEnum.Abt;

        /// <summary>
        /// Список готовностей
        /// </summary>
        public List<LevelActivation> ReadinessList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список запретов
        /// </summary>
        public List<LevelActivation> BanList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список отключений
        /// </summary>
        public List<LevelActivation> TrippingList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список не успешных работ
        /// </summary>
        public List<LevelActivation> UnsuccessfulWorkList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Список сигналов на выключатели
        /// </summary>
        public List<LevelActivation> SignalsToBreakersList { get; } = new List<LevelActivation>();

        /// <summary>
        /// Working section that all ParamViewModel wrappers point at; it is the result of CopyTo on
        /// a new SectionRnm built over mFileData.
        /// </summary>
        readonly SectionRnm mVG;

        /// <summary>
        /// Инициализация объекта
        /// </summary>
        /// <param name="win">Родительское окно</param>
        /// <param name="document">Документ конфигурации</param>
        public SettingRnmViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionRnm data_source = mFileData.Rnm;
            mVG = data_source.CopyTo(new SectionRnm(mFileData));
            // BusCount must be set before InitObject, whose per-bus loop runs BusCount times; with
            // zero buses the five lists stay empty.
            BusCount = mVG.BusCount;
            InitObject(data_source.ParameterList, mVG.ParameterList);
            // CancelModel comes after InitObject because it looks up "V6" and the per-bus "V12",
            // "V20" and "V22" entries, which exist only once the wrappers are built.
            CancelModel();
            SetSupportedCulture();
        }

        #region Method

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0));
            ParameterDictionary.Add(new ParamViewModel(mVG.V1));
            ParameterDictionary.Add(new ParamViewModel(mVG.V14));
            ParameterDictionary.Add(new ParamViewModel(mVG.V15));
            ParameterDictionary.Add(new ParamViewModel(mVG.V16));
            ParameterDictionary.Add(new ParamViewModel(mVG.V17));
            ParameterDictionary.Add(new ParamViewModel(mVG.V19));
            ParameterDictionary.Add(new ParamViewModel(mVG.V6));
            ParameterDictionary.Add(new ParamViewModel(mVG.V9));
            ParameterDictionary.Add(new ParamViewModel(mVG.V26));
            ParameterDictionary.Add(new ParamViewModel(mVG.V27));
            ParameterDictionary.Add(new ParamViewModel(mVG.V29));
            ParameterDictionary.Add(new ParamViewModel(mVG.V30));
            ParameterDictionary.Add(new ParamViewModel(mVG.V31));
            ParameterDictionary.Add(new ParamViewModel(mVG.V32));
            // The section-wide wrappers go in first and the per-bus ones are appended below, so
            // mParameterListView holds every wrapper before InitParameterDictionary is called.
            mParameterListView.AddRange(ParameterDictionary.Values);

            for (int i = 0; i < BusCount; i++)
            {
                // The bus label is one-based, so i = 0 gives "B1".
                string levelText = $"B{i + 1}";
                ReadinessList.Add(new LevelActivation(levelText, i, 0));
                ReadinessList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V4[i]));
                mParameterListView.AddRange(ReadinessList[i].ParameterDictionary.Values);

                BanList.Add(new LevelActivation(levelText, i, 0));
                BanList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V10[i]));
                mParameterListView.AddRange(BanList[i].ParameterDictionary.Values);

                TrippingList.Add(new LevelActivation(levelText, i, 0));
                // Only V24 is tagged with its bus index, which the change handler uses to find the
                // V28 of the same bus in UnsuccessfulWorkList.
                TrippingList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V24[i]) { Bus = i });
                mParameterListView.AddRange(TrippingList[i].ParameterDictionary.Values);

                SignalsToBreakersList.Add(new LevelActivation(levelText, i, 0));
                SignalsToBreakersList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V12[i]));
                SignalsToBreakersList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V20[i]));
                SignalsToBreakersList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V22[i]));
                mParameterListView.AddRange(SignalsToBreakersList[i].ParameterDictionary.Values);

                UnsuccessfulWorkList.Add(new LevelActivation(levelText, i, 0));
                UnsuccessfulWorkList[i].ParameterDictionary.Add(
                    new ParamViewModel(mVG.V28[i]));
                mParameterListView.AddRange(UnsuccessfulWorkList[i].ParameterDictionary.Values);
            }

            // Hands the collected wrappers, the source model list and the change handler to the
            // base class.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public override void CancelModel()
        {
            base.CancelModel();
            UpdateBlocks();
            // V6 is enabled only when mVG.V6IsEnabled() holds; its explanatory tooltip is shown
            // only while it is disabled and is set to null otherwise.
            ParameterDictionary["V6"].IsEnabled = mVG.V6IsEnabled();
            ParameterDictionary["V6"].ToolTip = mVG.V6IsEnabled() ? null : mAppText.BanRnmTo3U0ToolTip;
        }

        #endregion

        #region Handlers

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel ppm)
            {
                if (e.PropertyName == "ValueObject")
                {
                    if (ppm.Param.FieldName == "V24")
                    {
                        // A new V24 value becomes the upper limit of V28 on the same bus;
                        // ValueObject must hold a boxed double, or the cast throws.
                        UnsuccessfulWorkList[ppm.Bus].ParameterDictionary["V28"].ValueMax = (double)ppm.ValueObject;
                    }
                    else if (ppm.Param.FieldName == "V9" || ppm.Param.FieldName == "V14" || ppm.Param.FieldName == "V29" || ppm.Param.FieldName == "V32")
                    {
                        // A change to any of these four fields re-evaluates enablement and
                        // tooltips of V9, V14 and V29 together; V32 only gets its tooltip, and its
                        // enabled state is not touched here.
                        ParameterDictionary["V9"].IsEnabled = mVG.V9IsEnabled();
                        ParameterDictionary["V9"].ToolTip = mVG.V9IsEnabled() ? null : mAppText.RnmSyncCheckToolTip;
                        ParameterDictionary["V14"].IsEnabled = mVG.V14IsEnabled();
                        ParameterDictionary["V14"].ToolTip = mVG.V14IsEnabled() ? null : mAppText.RnmAngleOrFrequencyCheckToolTip;
                        ParameterDictionary["V29"].IsEnabled = mVG.V29IsEnabled();
                        ParameterDictionary["V29"].ToolTip = mVG.V29IsEnabled() ? null : mAppText.RnmAngleOrFrequencyCheckToolTip;
                        ParameterDictionary["V32"].ToolTip = mAppText.RnmTimeOfReturnToolTip;
                    }
                }
            }
            // The base handler runs for every change, after the dependent fields have been
            // updated.
            base.ParameterList_PropertyChanged(sender, e);
        }

        private void UpdateBlocks()
        {
            for (int i = 0; i < BusCount; i++)
            {
                string level, breakerName;
                // For IsFabt1, bus 0 uses "2" and every later bus uses "1" before IFBText, and
                // that text is also the breaker name. Otherwise bus 0 uses "3" and later buses
                // "4", and the breaker name is that level only for a Cross bus coupler, else
                // BusCouplerText.
                if (mFileData.IsFabt1)
                {
                    level = ((i == 0 ? 2 : 1).ToString() + mAppText.IFBText);
                    breakerName = level;
                }
                else
                {
                    level = (i == 0 ? 3 : 4).ToString() + mAppText.IFBText;
                    breakerName = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross ? level : mAppText.BusCouplerText;
                }
                SignalsToBreakersList[i].ParameterDictionary["V12"].Title = string.Format(mAppText.TimeDelayOffCBText, breakerName);
                SignalsToBreakersList[i].ParameterDictionary["V20"].Title = string.Format(mAppText.ReturnTimeOffCBText, breakerName);
                // V22 instead names the breaker by the one-based bus number, so bus 0 gives "1"
                // followed by IFBText.
                breakerName = (i + 1).ToString() + mAppText.IFBText;
                SignalsToBreakersList[i].ParameterDictionary["V22"].Title = string.Format(mAppText.TimeDelayOnCBText, breakerName);
            }
        }

        protected override void SetSupportedCulture()
        {
            // Only the window caption is set here; the constructor calls this once, after
            // CancelModel.
            WindowText = AppText.SettingRnmText;
        }

        #endregion
    }
}
