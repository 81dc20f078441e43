/*
 * Builds the editing view model for the R49 protection. It uses the same pattern as R21: CopyTo
 * produces a working R49, and its fields are wrapped in ParamViewModel objects for top-level
 * parameters, per-bus activation boxes and [group][bus] setting boxes. It has no custom change
 * handler, so every edit goes to the base ParameterList_PropertyChanged. Its constructor skips the
 * CTS box and ends with SetSupportedCulture, which labels the groups built by InitObject.
 */
using System.Collections.Generic;
using System.Windows;
using VALMELIX.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.ViewModels.Other;

#nullable disable
namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection49ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working R49 from CopyTo. The R66 view model separately reads the live Protections.VR49,
        /// not this copy.
        /// </summary>
        private readonly R49 mVG;

        #region Initialize

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            // V60 is visible only when mFileData.IsRpa1 is true, and this is fixed at
            // construction.
            ParameterDictionary.Add(new ParamViewModel(mVG.V60) { IsVisible = mFileData.IsRpa1 });
            ParameterDictionary.Add(new ParamViewModel(mVG.V61));
            ParameterDictionary.Add(new ParamViewModel(mVG.V62));
            ParameterDictionary.Add(new ParamViewModel(mVG.V64));
            mParameterListView.AddRange(ParameterDictionary.Values);

            List<string> suffix = new List<string>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                // A single bus gets a null suffix and no label; several buses get "B1", "B2", and
                // so on.
                suffix.Add(mVG.BusCount == 1 ? null : $"B{i + 1}");
            }

            // Activate
            ActivateBoxList = new List<SettingBox>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                ActivateBoxList.Add(new SettingBox(suffix[i], i, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i][j]));
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));
                    // V27 is shown only when the first LogicControl V1 value, cast to uint, is
                    // nonzero.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V27[i][j]) { IsVisible = (uint)mFileData.LogicControl.V1[0].Value != 0 });
                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
                // Applied once per bus after all of that bus's levels hold V27.
                ActivateBoxList[i].SetVisible("V27");
            }

            // Setting
            GroupBusList = new List<List<SettingBox>>();
            // i is the group, j the bus and k the level, but the arrays are indexed
            // [bus][level][group]. For example, group 1, bus 0, level 0 reads V5[0][0][1].
            for (int i = 0; i < mVG.GroupCount; i++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int j = 0; j < mVG.BusCount; j++)
                {
                    // A null suffix becomes "" for setting boxes only.
                    GroupBusList[i].Add(new SettingBox(suffix[j] ?? "", j, mVG.LevelCount, mAppText.ProtectionLevelText, true)); 
                    for (int k = 0; k < mVG.LevelCount; k++)
                    {
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V5[j][k][i]));
                        GroupBusList[i][j].LevelList[k].ParameterDictionary.Add(new ParamViewModel(mVG.V7[j][k][i]));
                        mParameterListView.AddRange(GroupBusList[i][j].LevelList[k].ParameterDictionary.Values);
                    }
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            // Registers ParameterList_PropertyChanged, which this class does not override, for all
            // collected parameters.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #endregion

        #region Constructor

        public Protection49ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            var vg = mFileData.Protections.VR49;
            mVG = vg.CopyTo(new R49(mFileData));

            InitObject(vg.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false, null);

            SetSupportedCulture();
        }

        #endregion

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption49Text;
            // Two labels, so GroupCount must not exceed 2.
            string[] group = [mAppText.GroupAText, mAppText.GroupBText];
            for (int i = 0; i < mVG.GroupCount; i++)
            {
                GroupBusList[i][0].LevelList[0].GroupText = group[i] + (ActiveSettingsGroup == i ? " " + mAppText.ActiveMarkText : "");
                // Expands the active group, or both groups when ActiveSettingsGroup is above 1.
                GroupBusList[i][0].LevelList[0].IsExpand = (ActiveSettingsGroup == i || ActiveSettingsGroup > 1);
            }
        }
    }
}
