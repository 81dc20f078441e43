/*
 * Builds the editing screen for the 50V protection on a copy of the stored settings. InitObject
 * first adds the start switch and one V1 switch per level. It then makes a single pass over the
 * buses, creating for each bus an activation box holding V2 and a setting box holding V4, V5, V7,
 * V14 and V16 for every level; both boxes are enabled according to mVG.IsEnabledBus. Every wrapper
 * is also appended to mParameterListView, which InitParameterDictionary then binds to
 * ParameterList_PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Модель макета п. 7 - Защиты минимального напряжения обратной последовательности и токовый контроль
    /// </summary>
    public class Protection50VViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Copy of mFileData.Protections.VR50V made by CopyTo in the constructor; every wrapper
        /// below holds one of its parameters.
        /// </summary>
        readonly R50V mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            #region 0. Пуск
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);
            #endregion

            #region 1. Вкл/Выкл ступеней
            // All three lists are created before the loops because the bus loop below fills both
            // box lists side by side.
            LevelList = new List<LevelActivation>();
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int lev = 0; lev < mVG.LevelCount; lev++)
            {
                LevelList.Add(new LevelActivation(lev, mAppText.ProtectionLevelText));
                LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V1[lev]));
                mParameterListView.AddRange(LevelList[lev].ParameterDictionary.Values);
            }
            #endregion

            #region 2. Вкл/Выкл защиты, Параметры ступеней
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // Null for a single bus, otherwise "B1", "B2" and so on; the setting box gets ""
                // instead of null.
                var busText = mVG.BusCount == 1 ? null : $"B{bus + 1}";
                // Evaluated once per bus while the screen is built and used for both of that bus's
                // boxes.
                var isBusEnabled = mVG.IsEnabledBus(bus);
                ActivateBoxList.Add(new SettingBox(busText, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusEnabled));
                SettingBoxList.Add(new SettingBox(busText ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusEnabled));
                for (int lev = 0; lev < mVG.LevelCount; lev++)
                {
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][lev]));
                    // V2 is appended before the settings of the same level, so mParameterListView
                    // interleaves activation and setting wrappers level by level.
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Values);
  
                    // Only the first two entries of CurveMalfunctionItemsSource are offered;
                    // Take(2) followed by ToList builds a separate list for each bus and level.
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][lev])
                    {
                        ItemsSource = AppText.CommonData.CurveMalfunctionItemsSource.Cast<CurveMalfunctionTextViewModel>().Take(2).ToList()
                    });

                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][lev]));
                    SettingBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][lev]));

                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[lev].ParameterDictionary.Values);
                }
            }
            #endregion

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            // Runs after both loops, so InitParameterDictionary receives every wrapper together
            // with the stored model's parameter list.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection50VViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            var modelProtection = mFileData.Protections.VR50V;
            mVG = modelProtection.CopyTo(new R50V(mFileData));

            InitObject(modelProtection.ParameterList, mVG.ParameterList);
            // Called only once the wrappers exist; unlike the 32QF screen, no VTS or CTS boxes are
            // set up here.
            CancelModel();

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption50VText;
        }
    }
}
