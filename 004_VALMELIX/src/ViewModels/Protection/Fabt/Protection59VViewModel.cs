using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// 59V - Максимальное напряжение РНМ (ТН линии)
    /// </summary>
    public class Protection59VViewModel : ProtectionBaseViewModel
    {
        private readonly R59V mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = new List<LevelActivation>();
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                LevelList.Add(new LevelActivation(level, mAppText.ProtectionLevelText));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[level]));
                mParameterListView.AddRange(LevelList[level].ParameterDictionary.Values);
            }
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                string busName = (mVG.BusCount == 1) ? null : $"B{bus + 1}";
                bool isBusVisible = mVG.IsEnabledBus(bus);
                ActivateBoxList.Add(new SettingBox(busName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusVisible));
                SettingBoxList.Add(new SettingBox(busName ?? string.Empty, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusVisible));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    var itemV4 = new ParamViewModel(mVG.V4[bus][level]) { Bus = bus, Level = level };
                    SetVoltageModeItemsSource(mVG, itemV4, VoltageSourceEnum.CLVT);
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(itemV4);
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]) { Bus = bus, Level = level });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection59VViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R59V data = mFileData.Protections.VR59V;
            mVG = data.CopyTo(new R59V(mFileData));

            InitObject(data.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(true, false);
            SetSupportedCulture();
        }

        private void UpdateV5(ParamViewModel item)
        {
            VoltageModeEnum voltageMode = mVG.V4[item.Bus][item.Level].Value;
            double coefficient = GetSettingVoltageCoefficient(item.Bus, VoltageSourceEnum.CLVT, voltageMode);
            item.RealValue = Math.Round((double)item.ValueObject * coefficient, 2);
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject")
            {
                if (item.Param.FieldName == "V4")
                {
                    UpdateV5(SettingBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V5"]);
                }
                else if (item.Param.FieldName == "V5")
                {
                    UpdateV5(item);
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption59VText;
        }
    }
}
