using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Вкладка "Уставки": общие уставки терминала и подключённые ТТ/ТН по присоединениям
    /// </summary>
    public class SettingsControlViewModel : ButtonPanelViewModel
    {
        private bool mIsUpdate;

        /// <summary>
        /// Поля ТТ/ТН по присоединениям
        /// </summary>
        public List<SettingBoxFieldViewModel> BusList { get; } = new List<SettingBoxFieldViewModel>();

        private readonly SectionSettings mVG;

        public SettingsControlViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionSettings settings = mFileData.Settings;
            mVG = settings.CopyTo(new SectionSettings(mFileData));
            InitObject(settings.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.Frequency, mAppText.CommonData.FrequencyItemsSource) { IsVisible = mVG.Frequency.IsPrint });
            ParameterDictionary.Add(new ParamViewModel(mVG.ActiveSettingsGroup, mAppText.CommonData.ActiveSettingsGroupItemsSource) { IsVisible = mVG.ActiveSettingsGroup.IsPrint });
            foreach (Param param in new List<Param> { mVG.Telecontrol, mVG.ControlViaHMI, mVG.OperVoltage, mVG.PT_NominalPower, mVG.PT_GroupNumber,
                                                      mVG.EM_NominalPower, mVG.EM_PowerRatio, mVG.EM_NominalVoltage })
            {
                ParameterDictionary.Add(new ParamViewModel(param) { IsVisible = param.IsPrint });
            }
            mParameterListView.AddRange(ParameterDictionary.Values);

            for (int i = 0; i < mVG.BusSectionList.Count; i++)
            {
                var box = new SettingBoxFieldViewModel(mFileData, i);
                box.ParameterDictionary.Add(new ParamViewModel(mVG.PT_WindingGroup[i]) { IsVisible = mVG.PT_WindingGroup[i].IsPrint });
                box.ParameterDictionary.Add(new ParamViewModel(mVG.PT_NominalVoltage[i]) { IsVisible = mVG.PT_NominalVoltage[i].IsPrint });
                foreach (Param param in mVG.BusSectionList[i].ParameterList)
                {
                    box.ParameterDictionary.Add(new ParamViewModel(param, GetItemsSource(param)) { Bus = i });
                }
                mParameterListView.AddRange(box.ParameterDictionary.Values);
                BusList.Add(box);
            }

            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        // Списки выбора для перечислений ТТ/ТН
        private IEnumerable GetItemsSource(Param param)
        {
            switch (param.ValueObject)
            {
                case CtTypeEnum _: return mAppText.CommonData.CtTypeItemsSource;
                case VtTypeEnum _: return mAppText.CommonData.VtTypeItemsSource;
                case VoltageSchemeEnum _: return mAppText.CommonData.VoltageSchemeItemsSource;
                case VoltageV0Enum _: return mAppText.CommonData.VoltageV0ItemsSource;
                case WindingGroupEnum _: return mAppText.CommonData.WindingGroupItemsSource;
                default: return null;
            }
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (mIsUpdate && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                UpdateVisibility();
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Начало слежения за типами ТТ/ТН на экране (видимость вторичных величин и коэффициентов)
        /// </summary>
        public void StartUpdate()
        {
            mIsUpdate = true;
            UpdateVisibility();
        }

        public void StopUpdate()
        {
            mIsUpdate = false;
        }

        private void UpdateVisibility()
        {
            bool ctSecondary = false, ctFactor = false, zsctSecondary = false, zsctFactor = false;
            bool bbvtSecondary = false, bbvtFactor = false, clvtSecondary = false, clvtFactor = false;
            foreach (var box in BusList)
            {
                var ctType = (CtTypeEnum)box.ParameterDictionary[nameof(ConfigBus.CT_Type)].ValueObject;
                var zsctType = (CtTypeEnum)box.ParameterDictionary[nameof(ConfigBus.ZSCT_Type)].ValueObject;
                var bbvtType = (VtTypeEnum)box.ParameterDictionary[nameof(ConfigBus.BBVT_Type)].ValueObject;
                var clvtType = (VtTypeEnum)box.ParameterDictionary[nameof(ConfigBus.CLVT_Type)].ValueObject;

                box.CT_SecondaryValueVisibility = ctType == CtTypeEnum.CT ? Visibility.Visible : Visibility.Hidden;
                box.CT_FactorValueVisibility = ConfigBus.IsHaveFactor(ctType) ? Visibility.Visible : Visibility.Hidden;
                box.ZSCT_SecondaryValueVisibility = zsctType == CtTypeEnum.CT ? Visibility.Visible : Visibility.Hidden;
                box.ZSCT_FactorValueVisibility = ConfigBus.IsHaveFactor(zsctType) ? Visibility.Visible : Visibility.Hidden;
                box.BBVT_SecondaryValueVisibility = bbvtType == VtTypeEnum.VT ? Visibility.Visible : Visibility.Hidden;
                box.BBVT_FactorValueVisibility = ConfigBus.IsHaveFactor(bbvtType) ? Visibility.Visible : Visibility.Hidden;
                box.CLVT_SecondaryValueVisibility = clvtType == VtTypeEnum.VT ? Visibility.Visible : Visibility.Hidden;
                box.CLVT_FactorValueVisibility = ConfigBus.IsHaveFactor(clvtType) ? Visibility.Visible : Visibility.Hidden;

                ctSecondary |= box.CT_SecondaryValueVisibility == Visibility.Visible;
                ctFactor |= box.CT_FactorValueVisibility == Visibility.Visible;
                zsctSecondary |= box.ZSCT_SecondaryValueVisibility == Visibility.Visible;
                zsctFactor |= box.ZSCT_FactorValueVisibility == Visibility.Visible;
                bbvtSecondary |= box.BBVT_SecondaryValueVisibility == Visibility.Visible;
                bbvtFactor |= box.BBVT_FactorValueVisibility == Visibility.Visible;
                clvtSecondary |= box.CLVT_SecondaryValueVisibility == Visibility.Visible;
                clvtFactor |= box.CLVT_FactorValueVisibility == Visibility.Visible;
            }
            foreach (var box in BusList)
            {
                box.CT_SecondaryVisibility = ctSecondary ? Visibility.Visible : Visibility.Collapsed;
                box.CT_FactorVisibility = ctFactor ? Visibility.Visible : Visibility.Collapsed;
                box.ZSCT_SecondaryVisibility = zsctSecondary ? Visibility.Visible : Visibility.Collapsed;
                box.ZSCT_FactorVisibility = zsctFactor ? Visibility.Visible : Visibility.Collapsed;
                box.BBVT_SecondaryVisibility = bbvtSecondary ? Visibility.Visible : Visibility.Collapsed;
                box.BBVT_FactorVisibility = bbvtFactor ? Visibility.Visible : Visibility.Collapsed;
                box.CLVT_SecondaryVisibility = clvtSecondary ? Visibility.Visible : Visibility.Collapsed;
                box.CLVT_FactorVisibility = clvtFactor ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SettingsText;
            ParameterDictionary[nameof(SectionSettings.Frequency)].Title = mAppText.FrequencyText;
            ParameterDictionary[nameof(SectionSettings.Telecontrol)].Title = mAppText.Telecontrol;
            ParameterDictionary[nameof(SectionSettings.ControlViaHMI)].Title = mAppText.ControlViaHMI;
            ParameterDictionary[nameof(SectionSettings.PT_GroupNumber)].Title = mAppText.GroupNumberText;
            ParameterDictionary[nameof(SectionSettings.EM_PowerRatio)].Title = mAppText.PowerRatioText;
            ParameterDictionary[nameof(SectionSettings.EM_NominalVoltage)].Title = mAppText.NominalVoltageText;
            ParameterDictionary[nameof(SectionSettings.ActiveSettingsGroup)].Title = mAppText.ActiveSettingGroup;
            ParameterDictionary[nameof(SectionSettings.OperVoltage)].Title = mAppText.NominalOperationalU;
            ParameterDictionary[nameof(SectionSettings.PT_NominalPower)].Title = mAppText.NominalFullPowerText;
            ParameterDictionary[nameof(SectionSettings.EM_NominalPower)].Title = mAppText.NominalActivePowerText;

            // Подписи полей ТТ/ТН - только в первом присоединении, как CT_Title и др. (SettingBoxFieldViewModel.IsVisibleLabel)
            var busTitles = new Dictionary<string, string>
            {
                { nameof(SectionSettings.PT_WindingGroup), mAppText.WindingText },
                { nameof(SectionSettings.PT_NominalVoltage), mAppText.NominalVoltageText },
                { nameof(ConfigBus.CT_Enable), mAppText.IsUsedText },
                { nameof(ConfigBus.CT_Type), mAppText.SensorTypeText },
                { nameof(ConfigBus.CT_Primary), mAppText.CurrentPrimaryText },
                { nameof(ConfigBus.CT_Secondary), mAppText.CT_SecondaryText },
                { nameof(ConfigBus.CT_Scheme), mAppText.CT_SchemeText },
                { nameof(ConfigBus.CT_Factor), mAppText.CoefficientText },
                { nameof(ConfigBus.ZSCT_Enable), mAppText.IsUsedText },
                { nameof(ConfigBus.ZSCT_Type), mAppText.SensorTypeText },
                { nameof(ConfigBus.ZSCT_Primary), mAppText.CurrentPrimaryText },
                { nameof(ConfigBus.ZSCT_Secondary), mAppText.CT_SecondaryText },
                { nameof(ConfigBus.ZSCT_Factor), mAppText.CoefficientText },
                { nameof(ConfigBus.BBVT_Enable), mAppText.IsUsedText },
                { nameof(ConfigBus.BBVT_Type), mAppText.SensorTypeText },
                { nameof(ConfigBus.BBVT_Primary), mAppText.VoltagePrimaryText },
                { nameof(ConfigBus.BBVT_Secondary), mAppText.VoltageSecondaryText },
                { nameof(ConfigBus.BBVT_Scheme), mAppText.VT_SchemeText },
                { nameof(ConfigBus.BBVT_V0Measurement), mAppText.VoltageMeasureV0Text },
                { nameof(ConfigBus.BBVT_WindingGroup), mAppText.WindingGroupVTText },
                { nameof(ConfigBus.BBVT_CoordinatedAngle), mAppText.CoordinatedAngleText },
                { nameof(ConfigBus.BBVT_Factor), mAppText.CoefficientText },
                { nameof(ConfigBus.CLVT_Enable), mAppText.IsUsedText },
                { nameof(ConfigBus.CLVT_Type), mAppText.SensorTypeText },
                { nameof(ConfigBus.CLVT_Primary), mAppText.VoltagePrimaryText },
                { nameof(ConfigBus.CLVT_Secondary), mAppText.VoltageSecondaryText },
                { nameof(ConfigBus.CLVT_Scheme), mAppText.VT_SchemeText },
                { nameof(ConfigBus.CLVT_V0Measurement), mAppText.VoltageMeasureV0Text },
                { nameof(ConfigBus.CLVT_WindingGroup), mAppText.WindingGroupVTText },
                { nameof(ConfigBus.CLVT_CoordinatedAngle), mAppText.CoordinatedAngleText },
                { nameof(ConfigBus.CLVT_Factor), mAppText.CoefficientText }
            };
            foreach (var box in BusList)
            {
                foreach (var item in box.ParameterDictionary)
                {
                    item.Value.Title = box.IsVisibleLabel && busTitles.TryGetValue(item.Key, out string title) ? title : null;
                }
            }
        }
    }
}
