/*
 * Builds the editing view for the R50F protection settings from a working copy of the file's R50F
 * data, so edits are made on that copy. The constructor makes the copy and then calls InitObject.
 * InitObject wraps each parameter in a ParamViewModel and places it in one of three groups: the
 * main dictionary, one entry per level, or one entry per bus and level. It also adds every wrapper
 * to mParameterListView, in that same order. That list then goes to InitParameterDictionary
 * together with ParameterList_PropertyChanged.
 */
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    public class Protection50FViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy made by the constructor; each ParamViewModel built below wraps one of its
        /// parameters.
        /// </summary>
        private readonly R50F mVG;

        protected override void InitObject(System.Collections.Generic.List<Param> parameterListModel, System.Collections.Generic.List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = new System.Collections.Generic.List<LevelActivation>();
            ActivateBoxList = new System.Collections.Generic.List<SettingBox>();
            SettingBoxList = new System.Collections.Generic.List<SettingBox>();
            // Level-only parameter (V1[level]); V1 needs at least LevelCount entries.
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                LevelList.Add(new LevelActivation(level, mAppText.ProtectionLevelText));
                LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[level]));
                mParameterListView.AddRange(LevelList[level].ParameterDictionary.Values);
            }
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // With one bus no label is shown; otherwise buses are numbered from 1, so BusCount
                // 3 gives "B1", "B2", "B3".
                string busName = (mVG.BusCount == 1) ? null : $"B{bus + 1}";
                bool isBusVisible = mVG.IsEnabledBus(bus);
                ActivateBoxList.Add(new SettingBox(busName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusVisible));
                // The settings box gets an empty string where the activation box gets null, so the
                // two constructors get different values for the same single-bus case.
                SettingBoxList.Add(new SettingBox(busName ?? string.Empty, bus, mVG.LevelCount, mAppText.ProtectionLevelText, isBusVisible));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // V2, V4, V5, V7, V14 and V16 are indexed [bus][level], so each must hold
                    // BusCount arrays of LevelCount items.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    // Only the first two entries of the shared curve list are offered for V4.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][level]) { ItemsSource = AppText.CommonData.CurveMalfunctionItemsSource.Take(2).ToList() });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][level]));
                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            // The model list is the file's own data, while the view list holds the wrappers built
            // above.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection50FViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R50F data = mFileData.Protections.VR50F;
            // The file data stays untouched while the copy is edited.
            mVG = data.CopyTo(new R50F(mFileData));

            // Must run after mVG is assigned, since InitObject reads every parameter from it.
            InitObject(data.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption50FText;
        }
    }
}
