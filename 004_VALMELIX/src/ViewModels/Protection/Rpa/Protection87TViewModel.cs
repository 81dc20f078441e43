/*
 * Builds the editing view for an R87T protection that has levels but no buses. For each level it
 * fills three LevelActivation lists (LevelList, HighThresholdList and SettingBoxLevelList) with
 * ParamViewModel entries taken from mVG, adds them all to mParameterListView and binds that list
 * to the model. There is no handler override, so edits go only through the base
 * ParameterList_PropertyChanged, and the constructor does not call InitVtsBox. InitObject must run
 * before CancelModel and SetSupportedCulture.
 */
using System.Windows;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Класс Дифференциальная токовая защита МТЗ
    /// </summary>
    public class Protection87TViewModel : ProtectionBaseViewModel
    {
        /// <summary>Дифференциальная токовая защита МТЗ.</summary>
        private readonly R87T mVG;

        /// <summary>
        /// Высокая уставка
        /// </summary>
        public List<LevelActivation> HighThresholdList
        {
            get;
            set;
        }

        protected override void InitObject(List<Helpers.Param> parameterListModel, List<Helpers.Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // All three lists are created fresh and then grow by one LevelActivation per level, so
            // the same index Level matches across them.
            LevelList = new List<LevelActivation>();
            HighThresholdList = new List<LevelActivation>();
            SettingBoxLevelList = new List<LevelActivation>();

            for (int Level = 0; Level < mVG.LevelCount; Level++)
            {
                LevelList.Add(new LevelActivation(Level, mAppText.ProtectionLevelText));

                LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[Level]));
                LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[Level]));

                // V27 is visible when either of the first two logic control V1 values is nonzero;
                // because this reads indexes 0 and 1, LogicControl.V1 needs at least two entries.
                LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[Level])
                {
                    IsVisible = mFileData.LogicControl.V1[0].Value != 0 || mFileData.LogicControl.V1[1].Value != 0
                });
                LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[Level]));
                LevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V13[Level]));
                // mParameterListView receives the entries level by level: activation first, then
                // high threshold, then settings.
                mParameterListView.AddRange(LevelList[Level].ParameterDictionary.Values);

                HighThresholdList.Add(new LevelActivation(Level, mAppText.ProtectionLevelText));

                HighThresholdList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[Level]));
                HighThresholdList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V18[Level]));

                mParameterListView.AddRange(HighThresholdList[Level].ParameterDictionary.Values);

                SettingBoxLevelList.Add(new LevelActivation(Level, mAppText.ProtectionLevelText));

                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[Level]));
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[Level]));
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[Level]));
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V6[Level]));
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[Level]));
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V12[Level]));

                // V14 is the only entry given an items source, BlockingCurrentItemsSource.
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[Level], AppText.CommonData.BlockingCurrentItemsSource));
                SettingBoxLevelList[Level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[Level]));

                mParameterListView.AddRange(SettingBoxLevelList[Level].ParameterDictionary.Values);
            }

            // The malfunction list works on mVG and reports through Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);//ПКДЦ
            // Runs after every level is added, pairing the model list with the full view list and
            // wiring ParameterList_PropertyChanged.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        public Protection87TViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) :
            base(win, document, protectionCode)
        {
            // The file's VR87T supplies the model list, while the view entries wrap mVG, which
            // CopyTo returns for a new R87T.
            R87T fileData = mFileData.Protections.VR87T;
            mVG = fileData.CopyTo(new R87T(mFileData));
            InitObject(fileData.ParameterList, mVG.ParameterList);
            CancelModel();

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption87TText;
        }
    }
}
