using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.ViewModels.Other;
using VALMELIX.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.CustomControl;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Контроль синхронизма 25F ФАБТ.
    /// </summary>
    public class Protection25FViewModel : ProtectionBaseViewModel
    {
        private readonly R25F mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                string busText = mAppText.UsynchText + (bus + 1).ToString();
                bool isEnabledBox = mVG.IsEnabledBus(bus);
                ActivateBoxList.Add(new SettingBox(busText, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabledBox));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level], GetSyncSourceItemsSource()) { Level = level });
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }

            LevelList = new List<LevelActivation>();
            SettingBoxList = new List<SettingBox>();
            SettingBoxList.Add(new SettingBox(string.Empty, 0, mVG.LevelCount, mAppText.ProtectionLevelText, true));
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                LevelList.Add(new LevelActivation(level, mAppText.ProtectionLevelText));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[level]) { Level = level });
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[level]) { Level = level });
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[level]) { Level = level });
                mParameterListView.AddRange(LevelList[level].ParameterDictionary.Values);
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V6[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V8[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V10[level]) { Level = level, ItemsSource = mAppText.CommonData.OperationModeItemsSource });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[level]) { Level = level });
                SettingBoxList[0].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V68[level]) { Level = level });
                mParameterListView.AddRange(SettingBoxList[0].LevelList[level].ParameterDictionary.Values);
            }
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel pvm)
            {
                if (e.PropertyName == "ValueObject")
                {
                    if (pvm.Param.FieldName == "V2" || pvm.Param.FieldName == "V5" || pvm.Param.FieldName == "V6")
                    {
                        UpdateDependFields(pvm);
                    }
                    else if (pvm.Param.FieldName == "V9")
                    {
                        SettingBoxList[0].LevelList[pvm.Level].ParameterDictionary["V6"].IsEnabled = mVG.V9[pvm.Level].Value;
                        SettingBoxList[0].LevelList[pvm.Level].ParameterDictionary["V10"].IsEnabled = mVG.V9[pvm.Level].Value;
                        SettingBoxList[0].LevelList[pvm.Level].ParameterDictionary["V11"].IsEnabled = mVG.V9[pvm.Level].Value;
                    }
                    else if (pvm.Param.FieldName == "V14")
                    {
                        for (int level = 0; level < mVG.LevelCount; level++)
                        {
                            UpdateDependFields(SettingBoxList[0].LevelList[level].ParameterDictionary["V2"]);
                            UpdateDependFields(SettingBoxList[0].LevelList[level].ParameterDictionary["V5"]);
                            UpdateDependFields(SettingBoxList[0].LevelList[level].ParameterDictionary["V6"]);
                        }
                        ValidateDuplicate();
                    }
                    else if (pvm.Param.FieldName == "V16")
                    {
                        SettingBoxList[0].LevelList[pvm.Level].ParameterDictionary["V7"].IsVisible = !mVG.V16[pvm.Level].Value;
                        SettingBoxList[0].SetVisible("V7");
                    }
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        public Protection25FViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            var protectionFileData = mFileData.Protections.VR25F;
            mVG = protectionFileData.CopyTo(new R25F(mFileData));
            InitObject(protectionFileData.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox();
            SetSupportedCulture();
        }

        private List<SyncSourceTextViewModel> GetSyncSourceItemsSource()
        {
            var result = new List<SyncSourceTextViewModel>();
            foreach (SyncSourceEnum item in mVG.GetAvailableValuesV14())
            {
                result.Add(AppText.CommonData.SyncSourceItemsSource[(int)item]);
            }
            return result;
        }

        private void UpdateDependFields(ParamViewModel item)
        {
            item.RealValue = System.Math.Round((double)item.ValueObject * GetCoefficient(item.Level), 2);
        }

        /// <summary>
        /// Получение коэффициента для задания в первичных величинах.
        /// </summary>
        private double GetCoefficient(int level)
        {
            bool isPhase = true;
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                isPhase &= mFileData.Settings.GetVT_Scheme(mVG.GetVoltageSourceBus(mVG.V14[bus][level].Value), mVG.GetVoltageSource(mVG.V14[bus][level].Value)) == VoltageSchemeEnum._3Uph;
            }
            var source = mVG.GetVoltageSource(mVG.V14[0][level].Value);
            if (isPhase) return GetVT_Coefficient_Phase(source: source);
            return GetVT_Coefficient_Interphase(source: source);
        }

        /// <summary>
        /// Проверка на одинаковые источники синхронизма на объектах.
        /// </summary>
        private void ValidateDuplicate()
        {
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                foreach (var item in ActivateBoxList.Select(g => g.LevelList[level].ParameterDictionary["V14"]).GroupBy(x => (SyncSourceEnum)x.ValueObject))
                {
                    foreach (var item2 in item)
                    {
                        (item2.ControlObject as ComboBoxParam)?.NotifyDataErrorValid(item.Count() <= 1, AppText.UsynchDifferenceText);
                    }
                }
            }
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption25FText;
        }
    }
}
