/*
 * Edits the R50 protection's settings on a working copy of the model's VR50 and lays them out as
 * parameter view models. The layout has an enable parameter, one activation box per bus with
 * per-level parameters, and a row of per-bus boxes for each settings group. Every view model also
 * goes into mParameterListView, which InitParameterDictionary links to the model's list. The
 * constructor must run InitObject before CancelModel and SetSupportedCulture, since both read the
 * box lists it builds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection50ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy made by CopyTo; every parameter view model in this class is built from it.
        /// </summary>
        private readonly R50 mVG;

        /// <summary>
        /// Collapsed for RPA5 files and visible otherwise; the same IsRpa5 flag also hides V9 and
        /// V27 on every level.
        /// </summary>
        public Visibility IsAdditionalVisibility => mFileData.IsRpa5 ? Visibility.Collapsed : Visibility.Visible;

        #region Конструкторы и init

        //
        //Конструктор
        //
        public Protection50ViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            // VG is the model's own object; its ParameterList and the copy's are handed to
            // InitObject, which links them at the end.
            var VG = mFileData.Protections.VR50;
            mVG = VG.CopyTo(new R50(mFileData));
            InitObject(VG.ParameterList, mVG.ParameterList);
            // Must follow InitObject, because both update methods it calls index the
            // ActivateBoxList that InitObject builds; SetSupportedCulture likewise reads
            // GroupBusList.
            CancelModel();
            SetSupportedCulture();

        }

        /// <summary>
        /// Fills mParameterListView in display order: the enable parameter, then every activation
        /// level, then every group, bus and level setting.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) 
            {
                IsEnabled = mVG.IsEnabled() 

            });

            mParameterListView.AddRange(ParameterDictionary.Values);

            // Bus captions are computed once and shared by both box kinds: null when there is a
            // single bus, otherwise B1, B2 and so on, so BusCount 2 gives B1 and B2.
            List<string> busText = new List<string>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                busText.Add(mVG.BusCount == 1 ? null : $"B{bus + 1}");
            }

            ActivateBoxList = new List<SettingBox>();

            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                ActivateBoxList.Add(new SettingBox(busText[bus], bus, mVG.LevelCount, mAppText.ProtectionLevelText));

                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level])
                    {
                        IsEnabled = mVG.IsEnabledLevel(bus)

                    });
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[bus][level])
                    {
                        IsVisible = !mFileData.IsRpa5

                    });
                    // V27 shows only when this bus's LogicControl V1 value is nonzero and the file
                    // is not RPA5.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level])
                    {
                        IsVisible = mFileData.LogicControl.V1[bus].Value != 0 && !mFileData.IsRpa5

                    });
                    // V28 shows only for RPA1 and RPA3 files; its IsEnabled is set later by
                    // UpdateBlockingWhileStartingEngineIsEnabled.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V28[bus][level])
                    {
                        IsVisible = mFileData.IsRpa1 || mFileData.IsRpa3

                    });
                    // Each V3 gets its own list built from Clone() of every shared option, since
                    // UpdateConfirmationOptionItemsSource sets IsEnabled on these items per bus
                    // and level.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][level])
                    {
                        ItemsSource = mAppText.CommonData.ConfirmationOptionItemsSource.Select(g => (ConfirmationOptionTextViewModel)g.Clone()).ToList()

                    });
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V13[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[bus][level]));

                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }

                // Runs once per bus after all its levels are filled, naming the three parameters
                // whose IsVisible was set per level above.
                ActivateBoxList[bus].SetVisible(nameof(R50.V9));
                ActivateBoxList[bus].SetVisible(nameof(R50.V27));
                ActivateBoxList[bus].SetVisible(nameof(R50.V28));
            }

            // Group boxes are indexed [group][bus], while the model's V4, V5, V7, V14 and V16 are
            // indexed [bus][level][group]; a single bus gets an empty caption here instead of
            // null.
            GroupBusList = new List<List<SettingBox>>();

            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());

                for (int bus = 0; bus < mVG.BusCount; bus++)
                {
                    GroupBusList[group].Add(new SettingBox(busText[bus] ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText));

                    for (int level = 0; level < mVG.LevelCount; level++)
                    {
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][level][group])
                        {
                            ItemsSource = mAppText.CommonData.CurveMalfunctionItemsSource
                        });

                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level][group]));
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level][group]));
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level][group]));
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][level][group]));

                        mParameterListView.AddRange(GroupBusList[group][bus].LevelList[level].ParameterDictionary.Values);
                    }
                }
            }

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Comes last so that every view model created above is linked and subscribed to
            // ParameterList_PropertyChanged.
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);

        }

        #endregion

        #region Отмена изменений

        /// <summary>
        /// After the base cancel step, recomputes V28's enable flag and the V3 option availability,
        /// both of which depend on other values.
        /// </summary>
        public override void CancelModel()
        {
            base.CancelModel();

            UpdateBlockingWhileStartingEngineIsEnabled();
            UpdateConfirmationOptionItemsSource();
        }

        #endregion

        #region Доступная разрядность и значения
        /// <summary>
        /// Applies only to RPA1 and RPA3 files, where V28 is visible, and sets it on each level of
        /// ActivateBoxList[0] only.
        /// </summary>
        public void UpdateBlockingWhileStartingEngineIsEnabled()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3)
            {
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[0].LevelList[level].ParameterDictionary[nameof(R50.V28)].IsEnabled = mVG.IsEnabledBlockingWhileStartingEngine();
                }
            }
        }

        
        public void UpdateConfirmationOptionItemsSource()
        {
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // The V3 items source must hold at least four options; option 0 is never
                    // changed here.
                    var list = ActivateBoxList[bus].LevelList[level].ParameterDictionary[nameof(R50.V3)].ItemsSource.Cast<KeyValueViewModelBase>().ToList();

                    // Option 1 needs VR27 present, its V0 on and its V1 for this bus at index 0
                    // on; option 2 needs the same of VR47; option 3 needs either. For example,
                    // VR27 on for bus 0 with VR47 absent enables options 1 and 3 but not 2 on
                    // every level of bus 0.
                    list[1].IsEnabled = mFileData.Protections.VR27 != null && mFileData.Protections.VR27.V0.Value && mFileData.Protections.VR27.V1[bus][0].Value;
                    list[2].IsEnabled = mFileData.Protections.VR47 != null && mFileData.Protections.VR47.V0.Value && mFileData.Protections.VR47.V1[bus][0].Value;
                    list[3].IsEnabled = (mFileData.Protections.VR27 != null && mFileData.Protections.VR27.V0.Value && mFileData.Protections.VR27.V1[bus][0].Value) || (mFileData.Protections.VR47 != null && mFileData.Protections.VR47.V0.Value && mFileData.Protections.VR47.V1[bus][0].Value);

                }
            }
        }

        #endregion

        #region Язык
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption50Text;

            // Captions for groups 0 and 1, indexed by group number.
            string[] temp = { mAppText.GroupAText, mAppText.GroupBText };

            for (int group = 0; group < mVG.GroupCount; group++)
            {
                // Only the first level of the first bus in each group carries the group caption,
                // with the active mark appended for the active group.
                GroupBusList[group][0].LevelList[0].GroupText = temp[group] + (ActiveSettingsGroup == group ? " " + mAppText.ActiveMarkText : "");
                // ActiveSettingsGroup 0 expands and marks group A and collapses B; a value above 1
                // expands both groups and marks neither.
                GroupBusList[group][0].LevelList[0].IsExpand = (ActiveSettingsGroup == group) || ActiveSettingsGroup > 1;
            }
        }

        #endregion
    }
}
