/*
 * Builds the editing view model for the 59NA protection on a working copy of the VR59NA record. It
 * follows the same layout as the other protection views: top-level V0, per-level V1, and per-bus,
 * per-level activation and setting cells, all collected in mParameterListView. The displayed value
 * of each V5 is derived from its raw value and a coefficient chosen by bus and by the V14 voltage
 * source of the same cell. The change handler therefore recomputes V5 whenever that V5 or its V14
 * changes.
 */
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    public class Protection59NAViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy of VR59NA. The wrappers edit it, and UpdateV5 reads its V14 values.
        /// </summary>
        private readonly R59NA mVG;

        protected override void InitObject(System.Collections.Generic.List<Param> parameterListModel, System.Collections.Generic.List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = new System.Collections.Generic.List<LevelActivation>();
            ActivateBoxList = new System.Collections.Generic.List<SettingBox>();
            SettingBoxList = new System.Collections.Generic.List<SettingBox>();
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                LevelList.Add(new LevelActivation(level, mAppText.ProtectionLevelText));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[level]));
                mParameterListView.AddRange(LevelList[level].ParameterDictionary.Values);
            }
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // With one bus the name is null, and the settings box gets an empty string
                // instead. With three buses the names are B1, B2 and B3.
                string busName = (mVG.BusCount == 1) ? null : $"B{bus + 1}";
                bool isBusVisible = mVG.IsEnabledBus(bus);
                ActivateBoxList.Add(new SettingBox(busName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusVisible));
                SettingBoxList.Add(new SettingBox(busName ?? string.Empty, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusVisible));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    // V14 needs Bus and Level so that a source change can reach the V5 of the same
                    // cell. Its enabled state depends only on the bus, so every level of one bus
                    // matches.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level]) { Bus = bus, Level = level, IsEnabled = mVG.IsEnabledLevelByBBVT(bus) && mVG.IsEnabledLevelByCLVT(bus), ItemsSource = mAppText.CommonData.VoltageSourceItemsSource });
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    // V5 carries Bus and Level because UpdateV5 indexes mVG.V14 with them.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]) { Bus = bus, Level = level });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            // Called after all AddRange calls, so the handler covers every wrapper built above.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection59NAViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R59NA data = mFileData.Protections.VR59NA;
            // The copy must exist before InitObject, which builds everything from mVG.
            mVG = data.CopyTo(new R59NA(mFileData));

            InitObject(data.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false);
            SetSupportedCulture();
        }

        private void UpdateV5(ParamViewModel item)
        {
            VoltageSourceEnum voltageSource = mVG.V14[item.Bus][item.Level].Value;
            double coefficient = GetVT_Coefficient_3U0(item.Bus, voltageSource);
            // The coefficient depends on the bus and the cell's V14 source. For example, a raw
            // value of 4 with a coefficient of 1.25 displays as 5. ValueObject must hold a boxed
            // double for the cast.
            item.RealValue = Math.Round((double)item.ValueObject * coefficient, 2);
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item)
            {
                if (e.PropertyName == "ValueObject")
                {
                    // Changing the source changes the coefficient, so the sibling V5 is looked up
                    // by bus and level and recomputed. Changing V5 itself recomputes it in place.
                    if (item.Param.FieldName == "V14")
                    {
                        UpdateV5(SettingBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V5"]);
                    }
                    else if (item.Param.FieldName == "V5")
                    {
                        UpdateV5(item);
                    }
                }
            }
            // The base handler still sees every event once the local recomputation is done.
            base.ParameterList_PropertyChanged(sender, e);
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption59NAText;
        }
    }
}
