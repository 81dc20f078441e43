/*
 * Builds the editing screen for the 50NF protection on a copy of the stored settings and keeps
 * dependent controls in step as values change. InitObject wraps the copy's parameters into the
 * start switch, per-bus activation boxes and per-group, per-bus setting boxes. Every wrapper also
 * goes into mParameterListView, which InitParameterDictionary binds to
 * ParameterList_PropertyChanged. That handler reacts to a change of V3 by locking or unlocking V9
 * and by resetting the V5 upper bound in every group. CancelModel re-evaluates which V34 options
 * can be chosen; it must run after InitObject because it reads ActivateBoxList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Модель макета п. 6 Защиты минимального напряжения нулевой последовательности.
    /// </summary>
    public class Protection50NFViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Copy of mFileData.Protections.VR50NF made by CopyTo in the constructor; all wrappers
        /// below hold its parameters.
        /// </summary>
        readonly R50NF mVG;

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            #region 0. Пуск
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);
            #endregion

            #region 1. Вкл/Выкл ступени
            List<string> busText = new List<String>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // Null for a single bus, otherwise "B1", "B2" and so on; the setting boxes later
                // turn null into "".
                busText.Add(mVG.BusCount == 1 ? null : $"B{bus + 1}");
            }

            ActivateBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                ActivateBoxList.Add(new SettingBox(busText[bus], bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                for (int lev = 0; lev < mVG.LevelCount; lev++)
                {
                    // Editability comes from mVG.IsEnabledLevel(bus), which takes only the bus
                    // index, so all levels of one bus share the same state.
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][lev])
                    {
                        IsEnabled = mVG.IsEnabledLevel(bus)
                    });
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][lev]));
                    // V3 is editable only when the bus section has ZSCT_Enable and CT_Enable set
                    // and CT_Scheme equal to _3. Bus and Level are stored so that
                    // ParameterList_PropertyChanged can find this level's V9 and V5 when V3
                    // changes.
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][lev])
                    {
                        IsEnabled = mFileData.Settings.BusSectionList[bus].ZSCT_Enable.Value && (mFileData.Settings.BusSectionList[bus].CT_Scheme.Value == CtSchemeEnum._3) && mFileData.Settings.BusSectionList[bus].CT_Enable.Value,
                        ItemsSource = mAppText.CommonData.MeasuringI0ItemsSource,
                        Bus = bus,
                        Level = lev
                    });

                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V9[bus][lev])
                    {
                        ItemsSource = mAppText.CommonData.TypeSignalHarmonicItemsSource
                    });
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V13[bus][lev]));

                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V11[bus][lev]));
                    // Bus and Level are set as for V3; UpdateConfirmationOptionItemsSource later
                    // enables or disables the second entry of this choice list.
                    ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V34[bus][lev])
                    {
                        ItemsSource = mAppText.CommonData.ConfirmationOption3ItemsSource,
                        Bus = bus,
                        Level = lev
                    });

                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[lev].ParameterDictionary.Values);
                }
            }
            #endregion

            #region 2. Параметры групп уставок
            // GroupBusList is indexed [group][bus], while the model arrays are indexed
            // [bus][level][group]. For example, group 1, bus 0, level 2 wraps V5[0][2][1], so each
            // group holds its own set of V4 to V16.
            GroupBusList = new List<List<SettingBox>>();
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int bus = 0; bus < mVG.BusCount; bus++)
                {
                    GroupBusList[group].Add(new SettingBox(busText[bus] ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                    for (int lev = 0; lev < mVG.LevelCount; lev++)
                    {
                        GroupBusList[group][bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][lev][group])
                        {
                            ItemsSource = mAppText.CommonData.CurveMalfunctionItemsSource
                        });
                        GroupBusList[group][bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][lev][group]));
                        GroupBusList[group][bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][lev][group]));
                        GroupBusList[group][bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][lev][group]));
                        GroupBusList[group][bus].LevelList[lev].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][lev][group]));

                        mParameterListView.AddRange(GroupBusList[group][bus].LevelList[lev].ParameterDictionary.Values);
                    }
                }
            }
            #endregion

            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }
        /// <summary>
        /// The base reset runs first, and then the second V34 option is recomputed from the current
        /// VR59NF state, so it is correct after every reset.
        /// </summary>
        public override void CancelModel()
        {
            base.CancelModel();
            UpdateConfirmationOptionItemsSource();
        }

        public Protection50NFViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            var modelProtection = mFileData.Protections.VR50NF;
            mVG = modelProtection.CopyTo(new R50NF(mFileData));

            InitObject(modelProtection.ParameterList, mVG.ParameterList);
            // Must follow InitObject, because the CancelModel override walks ActivateBoxList.
            CancelModel();

            SetSupportedCulture();
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var pvm = sender as ParamViewModel;
            // Only a ValueObject change on V3 enters this branch; all other changes go straight to
            // the base handler below.
            if (pvm != null && e.PropertyName == nameof(ParamViewModel.ValueObject) && pvm.Param.FieldName == "V3")
            {
                // V9 of the same bus and level is found through the Bus and Level stored on the V3
                // wrapper in InitObject.
                var ParamPvmV9 = ActivateBoxList[pvm.Bus].LevelList[pvm.Level].ParameterDictionary["V9"];
                double baseValue;
                // A V3 value of 0 selects the bus section's CT_Primary as the base, then locks V9
                // and resets it to 0. Any other value selects ZSCT_Primary and unlocks V9 without
                // changing its value.
                if ((int)pvm.ValueObject == 0)
                {
                    baseValue = mFileData.Settings.BusSectionList[pvm.Bus].CT_Primary.Value;
                    ParamPvmV9.IsEnabled = false;
                    ParamPvmV9.ValueObject = 0;
                }
                else
                {
                    baseValue = mFileData.Settings.BusSectionList[pvm.Bus].ZSCT_Primary.Value;
                    ParamPvmV9.IsEnabled = true;
                }

                // V3 sits outside the groups, so the new limit applies to V5 in every group. With
                // two groups, both V5 wrappers for this bus and level get ValueMax =
                // mVG.V5max(baseValue).
                for (int group = 0; group < mVG.GroupCount; group++)
                {
                    GroupBusList[group][pvm.Bus].LevelList[pvm.Level].ParameterDictionary["V5"].ValueMax = mVG.V5max(baseValue);
                }
            }
            // The base handler runs for every change, including V3 after the adjustments above.
            base.ParameterList_PropertyChanged(sender, e);
        }
        /// <summary>
        /// For each bus and level, makes the second V34 choice selectable only when VR59NF exists,
        /// its V0 is true and its first V1 entry is true; otherwise that choice is disabled. The
        /// choice list must have at least two entries.
        /// </summary>
        public void UpdateConfirmationOptionItemsSource()
        {
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                for (int lev = 0; lev < mVG.LevelCount; lev++)
                {
                    var ParamPvmV34 = ActivateBoxList[bus].LevelList[lev].ParameterDictionary["V34"];
                    var Option = ParamPvmV34.ItemsSource.Cast<KeyValueViewModelBase>().ToList();
                    // The null test comes first, so V0 and V1 are read only when VR59NF exists.
                    Option[1].IsEnabled = mFileData.Protections.VR59NF != null && mFileData.Protections.VR59NF.V0.Value && mFileData.Protections.VR59NF.V1[0].Value;
                }
            }
        }

        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption50NFText;

            // Group captions are taken from this two-entry array by group index.
            var group = new string[] { mAppText.GroupAText, mAppText.GroupBText };

            for (int i = 0; i < mVG.GroupCount; i++)
            {
                // Caption and expansion are set only on the first level of the first bus box in
                // each group, and the active group's caption gets the active mark appended.
                GroupBusList[i][0].LevelList[0].GroupText = group[i] + (ActiveSettingsGroup == i ? $" {mAppText.ActiveMarkText}" : "");
                // With ActiveSettingsGroup = 0, only group A is expanded and marked. With 2, both
                // groups are expanded and neither is marked.
                GroupBusList[i][0].LevelList[0].IsExpand = ActiveSettingsGroup == i || ActiveSettingsGroup > 1;
            }
        }
    }
}
