/*
 * Builds the editing view for the 37F protection from a working copy of its settings. Each
 * parameter of the copy is wrapped in a parameter view model. These are grouped into one top-level
 * entry, one activation entry per level, and for each bus an activation box and a settings box
 * with one entry per level. Every wrapper is also collected into mParameterListView, which is then
 * linked to the stored protection's parameter list.
 */
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    public class Protection37FViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy made in the constructor; every parameter view model below wraps one of its
        /// values rather than the stored protection's.
        /// </summary>
        private readonly R37F mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });

            mParameterListView.AddRange(ParameterDictionary.Values);

            LevelList = new List<LevelActivation>();
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();

            for (int i = 0; i < mVG.LevelCount; i++)
            {
                LevelList.Add(new LevelActivation(i, mAppText.ProtectionLevelText));
                LevelList[i].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i]));

                mParameterListView.AddRange(LevelList[i].ParameterDictionary.Values);
            }

            for (int i = 0; i < mVG.BusCount; i++)
            {
                // With a single bus the activation box gets no caption; with two buses the
                // captions are "B1" and "B2". The settings box receives an empty string instead of
                // null.
                string caption = (mVG.BusCount == 1) ? null : string.Format("B{0}", i + 1);
                bool isEnabled = mVG.IsEnabledBus(i);
                ActivateBoxList.Add(new SettingBox(caption, i, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));
                SettingBoxList.Add(new SettingBox(caption ?? "", i, mVG.LevelCount, mAppText.ProtectionLevelText, isEnabled));

                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    // V2 is indexed by bus and then by level, as are V5, V7 and V16 below.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));

                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);

                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V5[i][j]));
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V7[i][j]));
                    SettingBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V16[i][j]));

                    mParameterListView.AddRange(SettingBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, new PropertyChangedEventHandler(Matrix_PropertyChanged));

            // Runs last, so the list it receives already holds every wrapper added above.
            InitParameterDictionary(parameterListModel, mParameterListView, new PropertyChangedEventHandler(ParameterList_PropertyChanged));
        }

        public Protection37FViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R37F protection = mFileData.Protections.VR37F;
            mVG = protection.CopyTo(new R37F(mFileData));

            // The stored protection's list is passed as the model side and the copy's list as the
            // view side.
            InitObject(protection.ParameterList, mVG.ParameterList);
            CancelModel();

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption37FText;
        }
    }
}
