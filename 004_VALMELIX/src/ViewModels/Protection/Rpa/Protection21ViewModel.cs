/*
 * Builds the editing view model for the R21 protection. The constructor passes
 * mFileData.Protections.VR21 through CopyTo into a new R21, then InitObject wraps the fields of
 * that copy in ParamViewModel objects. These objects go into three layers: top-level parameters,
 * one activation SettingBox per bus, and a grid of setting boxes indexed [group][bus], each
 * holding LevelCount levels. When V17, V18 or V19 changes in an activation level,
 * ParameterList_PropertyChanged shows or hides the matching setting fields for that bus and level
 * in every group. SetSupportedCulture labels the groups, so it must run after GroupBusList exists.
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
    public class Protection21ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working R21 returned by CopyTo. Every ParamViewModel here wraps its fields, while
        /// vg.ParameterList is passed to InitObject separately as the model list.
        /// </summary>
        private readonly R21 mVG;

        /// <summary>
        /// Joins the two texts directly, with no separator between them.
        /// </summary>
        public string ThresholdsForAngleMaximumSensitivity { get { return AppText.ThresholdByText + AppText.AngleMaximumSensitivityText; } }

        #region Initialize

        /// <summary>
        /// Adds blocks in a fixed order (top-level, activation, settings), so mParameterListView
        /// lists parameters in that order before InitParameterDictionary receives it together with
        /// the model list.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // V0 takes its enabled state from mVG.IsEnabled() once, at construction.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            ParameterDictionary.Add(new ParamViewModel(mVG.V22) { ItemsSource = mAppText.CommonData.Type21ItemsSource });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // One label per bus: a single bus gets null, so no bus label appears; two buses get
            // "B1" and "B2".
            List<string> suffix = new List<string>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                suffix.Add(mVG.BusCount == 1 ? null : $"B{i + 1}");
            }

            // Activate
            ActivateBoxList = new List<SettingBox>();
            for (int i = 0; i < mVG.BusCount; i++)
            {
                // Activation boxes keep a null suffix as is, while the setting boxes below replace
                // it with "".
                ActivateBoxList.Add(new SettingBox(suffix[i], i, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                for (int j = 0; j < mVG.LevelCount; j++)
                {
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V1[i][j]));
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V2[i][j]));
                    // V27 is shown only when the first LogicControl V1 value, cast to uint, is
                    // nonzero.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V27[i][j]) { IsVisible = (uint)mFileData.LogicControl.V1[0].Value != 0 });
                    // Bus and Level are stored on V17 to V19 so the change handler can find the
                    // same bus and level in every settings group.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V17[i][j]) { Bus = i, Level = j });
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V18[i][j]) { Bus = i, Level = j });
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V19[i][j]) { Bus = i, Level = j });
                    // The enabled test always uses index 0, so V30 gets the same enabled state on
                    // every bus and level.
                    ActivateBoxList[i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V30[i][j]) { ItemsSource = mAppText.CommonData.VoltageSourceItemsSource, IsEnabled = mVG.IsEnabledLevelByBBVT(0) && mVG.IsEnabledLevelByCLVT(0) });
                    mParameterListView.AddRange(ActivateBoxList[i].LevelList[j].ParameterDictionary.Values);
                }
            }

            // Setting
            GroupBusList = new List<List<SettingBox>>();
            // The outer loop runs over groups, but the R21 arrays are indexed [bus][level][group].
            // For example, group 1, bus 0, level 2 reads V3[0][2][1].
            for (int h = 0; h < mVG.GroupCount; h++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int i = 0; i < mVG.BusCount; i++)
                {
                    GroupBusList[h].Add(new SettingBox(suffix[i] ?? "", i, mVG.LevelCount, mAppText.ProtectionLevelText, true)); 
                    for (int j = 0; j < mVG.LevelCount; j++)
                    {
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V3[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V5[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V9[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V7[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V11[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V12[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V13[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V14[i][j][h]));
                        GroupBusList[h][i].LevelList[j].ParameterDictionary.Add(new ParamViewModel(mVG.V20[i][j][h]));
                        mParameterListView.AddRange(GroupBusList[h][i].LevelList[j].ParameterDictionary.Values);
                    }
                }
            }

            // Built after all boxes so the malfunction list sees the completed mVG; matrix changes
            // go to Matrix_PropertyChanged.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            // Registers the handler below for every collected parameter, which is why it runs
            // last.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        #endregion

        /// <summary>
        /// Reacts only to ValueObject changes and casts the value to bool, so V17, V18 and V19 must
        /// hold bool values. Every event, matched or not, is then passed to the base handler.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel && e.PropertyName == nameof(ParamViewModel.ValueObject))
            {
                if (paramViewModel.Param.FieldName == "V17")
                {
                    for (int i = 0; i < mVG.GroupCount; i++)
                    {
                        // The change applies to every group, so a level's setting fields stay in
                        // step across groups A and B.
                        GroupBusList[i][paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V11"].IsVisible = (bool)paramViewModel.ValueObject;
                        GroupBusList[i][paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V12"].IsVisible = (bool)paramViewModel.ValueObject;
                        // SetVisible runs after the per-level flags are set, so the box is updated
                        // from the new values.
                        GroupBusList[i][paramViewModel.Bus].SetVisible("V11");
                        GroupBusList[i][paramViewModel.Bus].SetVisible("V12");
                    }
                }
                else if (paramViewModel.Param.FieldName == "V18")
                {
                    for (int i = 0; i < mVG.GroupCount; i++)
                    {
                        // V18 controls only V13.
                        GroupBusList[i][paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V13"].IsVisible = (bool)paramViewModel.ValueObject;
                        GroupBusList[i][paramViewModel.Bus].SetVisible("V13");
                    }
                }
                else if (paramViewModel.Param.FieldName == "V19")
                {
                    for (int i = 0; i < mVG.GroupCount; i++)
                    {
                        // V19 controls both V14 and V20 at the changed bus and level.
                        GroupBusList[i][paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V14"].IsVisible = (bool)paramViewModel.ValueObject;
                        GroupBusList[i][paramViewModel.Bus].LevelList[paramViewModel.Level].ParameterDictionary["V20"].IsVisible = (bool)paramViewModel.ValueObject;
                        GroupBusList[i][paramViewModel.Bus].SetVisible("V14");
                        GroupBusList[i][paramViewModel.Bus].SetVisible("V20");
                    }
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        #region Constructor

        public Protection21ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            var vg = mFileData.Protections.VR21;
            // Keeps the CopyTo result as mVG; the parameters of vg itself go to InitObject as the
            // model list.
            mVG = vg.CopyTo(new R21(mFileData));

            InitObject(vg.ParameterList, mVG.ParameterList);
            CancelModel();
            InitVtsBox(false, false, null);
            // Unlike the other two constructors in these files, R21 also sets up the CTS box.
            InitCtsBox();

            // Runs last because it reads GroupBusList, which InitObject builds.
            SetSupportedCulture();
        }

        #endregion

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption21Text;
            // Only two group labels exist, so a GroupCount above 2 would index past this array.
            string[] group = [mAppText.GroupAText, mAppText.GroupBText];
            for (int i = 0; i < mVG.GroupCount; i++)
            {
                // Only level 0 of bus 0 in each group carries the group caption. With
                // ActiveSettingsGroup 1, group B reads as the group text plus the active mark, and
                // group A gets no mark.
                GroupBusList[i][0].LevelList[0].GroupText = group[i] + (ActiveSettingsGroup == i ? " " + mAppText.ActiveMarkText : "");
                // The active group expands; any ActiveSettingsGroup above 1 expands both groups.
                GroupBusList[i][0].LevelList[0].IsExpand = (ActiveSettingsGroup == i || ActiveSettingsGroup > 1);
            }
        }
    }
}
