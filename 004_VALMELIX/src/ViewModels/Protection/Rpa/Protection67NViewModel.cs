/*
 * Builds the editing view for one protection's settings on a working copy of its model. The
 * constructor copies the model, and InitObject wraps each copied parameter in a ParamViewModel
 * inside three layouts: a top-level dictionary, one activation box per bus with per-level entries,
 * and one box per group and bus with per-level entries. Every wrapper is also appended to
 * mParameterListView, which InitParameterDictionary then pairs with the model's list and the
 * change handler. ParameterList_PropertyChanged dispatches edits by field name to recompute
 * limits, enabled states, visibility, scaled values and angle-zone errors across every group
 * before calling the base handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Controls.CustomControl;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection67NViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy created in the constructor by CopyTo; every wrapper binds to its
        /// parameters, while the original model's ParameterList is passed to InitObject separately.
        /// </summary>
        private readonly R67N mVG;

        /// <summary>
        /// Builds the wrappers in a fixed order and calls InitParameterDictionary last, because it
        /// receives mParameterListView and a wrapper added after that call would not be in the list
        /// it was given.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);

            // With a single bus the name is null, so no bus label is shown; with BusCount 3 the
            // names are "B1", "B2" and "B3".
            List<string> busName = new List<string>();
            for (int buss = 0; buss < mVG.BusCount; buss++)
            {
                busName.Add(mVG.BusCount == 1 ? null : $"B{buss + 1}");
            }

            ActivateBoxList = new List<SettingBox>();
            for (int buss = 0; buss < mVG.BusCount; buss++)
            {
                // Each SettingBox gets the bus name, its index and LevelCount entries in
                // LevelList, indexed by level.
                ActivateBoxList.Add(new SettingBox(busName[buss], buss, mVG.LevelCount, mAppText.ProtectionLevelText));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // V1 is enabled per bus through IsEnabledLevel(buss), so every level of a bus
                    // gets the same enabled state.
                    ActivateBoxList[buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[buss][level]) { IsEnabled = mVG.IsEnabledLevel(buss) });
                    ActivateBoxList[buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[buss][level]));
                    // V27 is shown only when the bus's LogicControl V1 value is nonzero.
                    ActivateBoxList[buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[buss][level]) { IsVisible = mFileData.LogicControl.V1[buss].Value != 0 });

                    // V3 and V9 carry Bus and Level so the change handler can find their
                    // activation box; V3 is editable only while the bus's ZSCT_Enable is set.
                    ActivateBoxList[buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[buss][level])
                    {
                        Bus = buss,
                        Level = level,
                        ItemsSource = mAppText.CommonData.Type67NItemsSource,
                        IsEnabled = mFileData.Settings.BusSectionList[buss].ZSCT_Enable.Value
                    });

                    // Initial enabled state for V9: it needs ZSCT_Enable, CT_Scheme equal to _3
                    // and CT_Enable together. A later V3 edit recomputes this state by the rules
                    // in the V3 branch of the handler.
                    ActivateBoxList[buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[buss][level])
                    {
                        Bus = buss,
                        Level = level,
                        ItemsSource = mAppText.CommonData.MeasuringI0ItemsSource,
                        IsEnabled = mFileData.Settings.BusSectionList[buss].ZSCT_Enable.Value && mFileData.Settings.BusSectionList[buss].CT_Scheme.Value == CtSchemeEnum._3 && mFileData.Settings.BusSectionList[buss].CT_Enable.Value
                    });

                    // V14 is editable only when both the BBVT and the CLVT checks pass for the
                    // bus.
                    ActivateBoxList[buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[buss][level])
                    {
                        Bus = buss,
                        Level = level,
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource,
                        IsEnabled = mVG.IsEnabledLevelByBBVT(buss) && mVG.IsEnabledLevelByCLVT(buss)
                    });
                    mParameterListView.AddRange(ActivateBoxList[buss].LevelList[level].ParameterDictionary.Values);
                }
            }

            // Indexed [group][bus], with the level taken from LevelList, while the model arrays
            // used below are indexed [bus][level][group], so the loop order differs from the index
            // order.
            GroupBusList = new List<List<SettingBox>>();
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int buss = 0; buss < mVG.BusCount; buss++)
                {
                    // Uses an empty string where the activation boxes keep null for a single bus.
                    GroupBusList[group].Add(new SettingBox(busName[buss] ?? "", buss, mVG.LevelCount, mAppText.ProtectionLevelText));
                    for (int level = 0; level < mVG.LevelCount; level++)
                    {
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[buss][level][group]) { ItemsSource = mAppText.CommonData.CurveMalfunctionItemsSource });
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[buss][level][group]));
                        // V26, V24 and V25 carry Group, Bus and Level because their handler
                        // branches index GroupBusList by item.Group.
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V26[buss][level][group]) { Group = group, Bus = buss, Level = level });
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[buss][level][group]));
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[buss][level][group]));
                        // GetV12ItemsSource picks a list by file type, and GetV21ItemsSource
                        // builds a new three-entry list on each call, so every wrapper has its own
                        // instance.
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V12[buss][level][group]) { ItemsSource = GetV12ItemsSource() });
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V22[buss][level][group]));
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V18[buss][level][group]));
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V21[buss][level][group]) { ItemsSource = GetV21ItemsSource() });
                        // V24 and V25 share a tooltip that states the minimum angle zone taken
                        // from mVG.AngleZoneMin.
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V24[buss][level][group]) { Group = group, Bus = buss, Level = level, ToolTip = GetToolTipTriggerZone() });
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V25[buss][level][group]) { Group = group, Bus = buss, Level = level, ToolTip = GetToolTipTriggerZone() });
                        GroupBusList[group][buss].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V29[buss][level][group]));
                        mParameterListView.AddRange(GroupBusList[group][buss].LevelList[level].ParameterDictionary.Values);
                    }
                }
            }

            // Matrix_PropertyChanged is passed as the change callback for the malfunction list.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Inserts mVG.AngleZoneMin into the format text, so the tooltip follows the value held by
        /// the working copy.
        /// </summary>
        private string GetToolTipTriggerZone()
        {
            return String.Format(AppText.TriggerZoneText, mVG.AngleZoneMin);
        }

        /// <summary>
        /// Checks run in order: IsRpa1 or IsRpa4 gives type 1, otherwise IsRpa2 gives type 3, and
        /// any other file gets type 4. If several flags are set, the first match wins.
        /// </summary>
        private IEnumerable GetV12ItemsSource()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa4)
            {
                return mAppText.CommonData.DirectionType1ItemsSource;
            }

            if (mFileData.IsRpa2)
            {
                return mAppText.CommonData.DirectionType3ItemsSource;
            }

            return mAppText.CommonData.DirectionType4ItemsSource;
        }

        /// <summary>
        /// Three fixed choices keyed 0, 1 and 2, each labelled with an angle in degrees.
        /// </summary>
        private IEnumerable GetV21ItemsSource()
        {
            return new List<KeyValue<int>>
            {
                new KeyValue<int>(0, "76\u00b0"),
                new KeyValue<int>(1, "83\u00b0"),
                new KeyValue<int>(2, "86\u00b0"),
            };
        }

        /// <summary>
        /// The order matters: copy the model, build the wrappers, then CancelModel, then
        /// SetSupportedCulture, which indexes GroupBusList and so needs InitObject to have run
        /// first.
        /// </summary>
        public Protection67NViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) 
            : base(win, document, protectionCode)
        {
            R67N mG = mFileData.Protections.VR67N;
            mVG = mG.CopyTo(new R67N(mFileData));
            InitObject(mG.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        /// <summary>
        /// Reads the bus and level's V14 voltage source, gets a coefficient from
        /// GetVT_Coefficient_3U0, and sets V26 RealValue to ValueObject × coefficient rounded to 2
        /// decimals in every group. For example, 1.234 × 2 gives 2.468, which becomes 2.47. Only
        /// item.Bus and item.Level are used, so any group's V26 can be passed in.
        /// </summary>
        private void UpdateV26(ParamViewModel item)
        {
            VoltageSourceEnum vtItem = mVG.V14[item.Bus][item.Level].Value;
            double coefficientVT = GetVT_Coefficient_3U0(item.Bus, vtItem);

            for (int d = 0; d < mVG.GroupCount; d++)
            {
                GroupBusList[d][item.Bus].LevelList[item.Level].ParameterDictionary["V26"].RealValue = Math.Round((double)GroupBusList[d][item.Bus].LevelList[item.Level].ParameterDictionary["V26"].ValueObject * coefficientVT, 2);
            }
        }

        /// <summary>
        /// Reacts only to ValueObject changes raised by a ParamViewModel and runs at most one
        /// branch per field name. The base handler is called afterwards in every case, including
        /// other senders and other properties.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject")
            {
                if (item.Param.FieldName == "V9")
                {
                    // A V9 value of 0 selects the bus's CT_Primary and any other value selects
                    // ZSCT_Primary. V5's maximum in every group is then recomputed from that
                    // primary through V5max.
                    double primaryCT = ((int)item.ValueObject == 0) ? mFileData.Settings.BusSectionList[item.Bus].CT_Primary.Value : mFileData.Settings.BusSectionList[item.Bus].ZSCT_Primary.Value;
                    for (int d = 0; d < mVG.GroupCount; d++)
                    {
                        GroupBusList[d][item.Bus].LevelList[item.Level].ParameterDictionary["V5"].ValueMax = mVG.V5max(primaryCT);
                    }

                }
                else if (item.Param.FieldName == "V3")
                {
                    // V4 availability is refreshed first, then V9 is forced and locked from the V3
                    // value k. With ZSCT enabled and k equal to 0 or 2, V9 becomes 1. With ZSCT
                    // enabled, k equal to 1 and not both scheme _3 and CT enabled, V9 also becomes
                    // 1. With scheme _3 and CT enabled but ZSCT off, V9 becomes 0. In any other
                    // case V9 is unlocked and keeps its value.
                    UpdateCurveMalfunction(item.Bus, item.Level);

                    int k = (int)ActivateBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V3"].ValueObject;
                    ParamViewModel V9ItemsSource = ActivateBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V9"];

                    if (mFileData.Settings.BusSectionList[item.Bus].ZSCT_Enable.Value && (k == 0 || k == 2))
                    {
                        V9ItemsSource.ValueObject = 1;
                        V9ItemsSource.IsEnabled = false;
                    }
                    else if (mFileData.Settings.BusSectionList[item.Bus].ZSCT_Enable.Value && !(mFileData.Settings.BusSectionList[item.Bus].CT_Scheme.Value == CtSchemeEnum._3 && mFileData.Settings.BusSectionList[item.Bus].CT_Enable.Value) && k == 1)
                    {
                        V9ItemsSource.ValueObject = 1;
                        V9ItemsSource.IsEnabled = false;
                    }
                    else if (mFileData.Settings.BusSectionList[item.Bus].CT_Scheme.Value == CtSchemeEnum._3 && mFileData.Settings.BusSectionList[item.Bus].CT_Enable.Value && !mFileData.Settings.BusSectionList[item.Bus].ZSCT_Enable.Value)
                    {
                        V9ItemsSource.ValueObject = 0;
                        V9ItemsSource.IsEnabled = false;
                    }
                    else
                    {
                        V9ItemsSource.IsEnabled = true;
                    }

                    // Refreshes visibility for this level on every bus, not only on item.Bus.
                    SetVisibleFields(item.Level);
                }
                else if (item.Param.FieldName == "V14" || item.Param.FieldName == "V26")
                {
                    // Whichever group's V26 is passed, UpdateV26 recalculates V26 in every group
                    // for the same bus and level.
                    UpdateV26(GroupBusList[item.Group][item.Bus].LevelList[item.Level].ParameterDictionary["V26"]);
                }
                else if (item.Param.FieldName == "V29")
                {
                    // V29 takes part in the V4 rule when V3 is 2, so a V29 change can lock or
                    // unlock V4.
                    UpdateCurveMalfunction(item.Bus, item.Level);
                }
                else if (item.Param.FieldName == "V24")
                {
                    // V24 is the lower bound and V25 the upper bound of the zone, so the partner
                    // is taken from the same group, bus and level.
                    IsDifferenceAngle(item, GroupBusList[item.Group][item.Bus].LevelList[item.Level].ParameterDictionary["V25"]);
                }
                else if (item.Param.FieldName == "V25")
                {
                    IsDifferenceAngle(GroupBusList[item.Group][item.Bus].LevelList[item.Level].ParameterDictionary["V24"], item);
                }
            }
            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// In each group, V4 stays editable when V3 is 1, or when V3 is 2 and that group's V29 is
        /// false. Otherwise V4 is reset to 0 and locked. For example, with V3 equal to 2, group A's
        /// V29 true and group B's false, A is locked at 0 while B stays editable.
        /// </summary>
        private void UpdateCurveMalfunction(int bus, int level)
        {
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                if ((int)ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ValueObject == 1 || ((int)ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ValueObject == 2 && !(bool)GroupBusList[group][bus].LevelList[level].ParameterDictionary["V29"].ValueObject))
                {
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V4"].IsEnabled = true;
                }
                else
                {
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V4"].ValueObject = 0;
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V4"].IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// For one level across all buses and groups, V3 equal to 0 shows V18 and V21 and hides V24
        /// and V29. V3 equal to 1 hides all four, and V3 equal to 2 shows V24 and V29 and hides V18
        /// and V21. V11 is hidden only when V3 is 2. The box's SetVisible is then called for each
        /// of the five names.
        /// </summary>
        private void SetVisibleFields(int level)
        {
            for (int buss = 0; buss < mVG.BusCount; buss++)
            {
                for (int d = 0; d < mVG.GroupCount; d++)
                {
                    // The constant patterns match only a boxed int equal to 0, 1 or 2, so any
                    // other value leaves these four flags unchanged.
                    switch (ActivateBoxList[buss].LevelList[level].ParameterDictionary["V3"].ValueObject)
                    {
                        case 0:
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V18"].IsVisible = true;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V21"].IsVisible = true;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V24"].IsVisible = false;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V29"].IsVisible = false;
                            break;
                        case 1:
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V18"].IsVisible = false;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V21"].IsVisible = false;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V24"].IsVisible = false;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V29"].IsVisible = false;
                            break;
                        case 2:
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V18"].IsVisible = false;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V21"].IsVisible = false;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V24"].IsVisible = true;
                            GroupBusList[d][buss].LevelList[level].ParameterDictionary["V29"].IsVisible = true;
                            break;
                    }

                    GroupBusList[d][buss].LevelList[level].ParameterDictionary["V11"].IsVisible = ((int)ActivateBoxList[buss].LevelList[level].ParameterDictionary["V3"].ValueObject != 2);

                    GroupBusList[d][buss].SetVisible("V11");
                    GroupBusList[d][buss].SetVisible("V18");
                    GroupBusList[d][buss].SetVisible("V21");
                    GroupBusList[d][buss].SetVisible("V24");
                    GroupBusList[d][buss].SetVisible("V29");
                }
            }
        }

        /// <summary>
        /// Returns without touching the error state if either angle is NaN, so earlier "_zone"
        /// errors stay in place. Otherwise the pair is valid when V25 − V24 ≥ AngleZoneMin. For
        /// example, with a minimum of 30, V24 −40 and V25 −5 give 35 (valid), while V25 −15 gives
        /// 25 (invalid). Both controls get the same result, and a control that is not a
        /// TextBoxParam is skipped.
        /// </summary>
        private void IsDifferenceAngle(ParamViewModel itemV24, ParamViewModel itemV25)
        {
            double angleV24 = (double)itemV24.ValueObject;
            double angleV25 = (double)itemV25.ValueObject;

            if (double.IsNaN(angleV24) || double.IsNaN(angleV25))
            {
                return;
            }

            bool isDifferenceValid = angleV25 - angleV24 >= mVG.AngleZoneMin;
            (itemV24.ControlObject as TextBoxParam)?.NotifyDataErrorValid(isDifferenceValid, "_zone");
            (itemV25.ControlObject as TextBoxParam)?.NotifyDataErrorValid(isDifferenceValid, "_zone");
        }

        /// <summary>
        /// Group names come from a two-entry array indexed by group. The header sits on the first
        /// bus's first level box, and the active group's name gets the active mark.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption67NText;

            string[] groupName = new string[] { mAppText.GroupAText, mAppText.GroupBText };

            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList[group][0].LevelList[0].GroupText = groupName[group] + ((ActiveSettingsGroup == group) ? " " + mAppText.ActiveMarkText : "");
                // A group is expanded when it is the active one or when ActiveSettingsGroup is
                // above 1; a value of 2, for example, expands both groups.
                GroupBusList[group][0].LevelList[0].IsExpand = (ActiveSettingsGroup == group || ActiveSettingsGroup > 1);
            }
        }
    }
}
