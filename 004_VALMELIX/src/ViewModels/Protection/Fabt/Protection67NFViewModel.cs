/*
 * Builds the editing screen for the protection held in mFileData.Protections.VR67NF. The
 * constructor copies that protection into a working R67NF. InitObject wraps each of its parameters
 * in a ParamViewModel and places it in one of three layouts: the top-level ParameterDictionary,
 * the per-bus ActivateBoxList, and GroupBusList, which is indexed by group and then bus and holds
 * one box per level. Every wrapper is also collected into mParameterListView, which
 * InitParameterDictionary links to the source list and to ParameterList_PropertyChanged. That
 * handler reacts to value changes of V3, V9, V14, V24, V25, V26 and V29. It locks, resets,
 * rescales, validates or hides sibling parameters, finding them through the Bus, Level and Group
 * tags set during construction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Controls.CustomControl;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Модель представления направленной токовой защиты нулевой последовательности
    /// </summary>
    public class Protection67NFViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy made by CopyTo in the constructor. All ParamViewModel instances wrap its
        /// parameters, and its BusCount, LevelCount and GroupCount size every loop in this class.
        /// </summary>
        private readonly R67NF mVG;
        #region ProtectionBaseViewModel Overrides

        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // V0 sits in the top-level dictionary, outside any bus or level box. Its enabled state
            // comes from mVG.IsEnabled() once, at construction.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });
            mParameterListView.AddRange(ParameterDictionary.Values);
            //Массив имён шин
            var busName = new List<string>();
            // With a single bus the name is null, so the activation box has no bus label. With two
            // buses the names are "B1" and "B2".
            for (int bus = 0; bus < mVG.BusCount; bus++)
                busName.Add(mVG.BusCount == 1 ? null : $"B{bus + 1}");

            //------------ Вкладка "Параметры срабатывания" ------------------
            ActivateBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // One activation box per bus, each with LevelCount level entries. These parameters
                // have no group dimension, so they are indexed [bus][level] only.
                ActivateBoxList.Add(new(busName[bus], bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level]) { IsEnabled = mVG.IsEnabledLevel(bus) });
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    // V3 is tagged with Bus and Level because ParameterList_PropertyChanged uses
                    // those tags to find the V9, V4, V29 and visibility fields of the same bus and
                    // level. It is editable only when ZSCT_Enable is set for that bus.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][level])
                    {
                        Bus = bus,
                        Level = level,
                        ItemsSource = mAppText.CommonData.Type67NItemsSource,
                        IsEnabled = mFileData.Settings.BusSectionList[bus].ZSCT_Enable.Value
                    });
                    // V9 starts enabled only when all three bus settings hold: ZSCT_Enable is on,
                    // CT_Scheme is _3 and CT_Enable is on. A later change of V3 can override this
                    // state.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[bus][level])
                    {
                        Bus = bus,
                        Level = level,
                        ItemsSource = mAppText.CommonData.MeasuringI0ItemsSource,
                        IsEnabled = mFileData.Settings.BusSectionList[bus].ZSCT_Enable.Value &&
                                    mFileData.Settings.BusSectionList[bus].CT_Scheme.Value == CtSchemeEnum._3 &&
                                    mFileData.Settings.BusSectionList[bus].CT_Enable.Value
                    });
                    // V14 is tagged so that UpdateV26 can read the voltage source of the same bus
                    // and level. It is enabled only when both IsEnabledLevelByBBVT and
                    // IsEnabledLevelByCLVT are true for the bus.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level])
                    {
                        Bus = bus,
                        Level = level,
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource,
                        IsEnabled = mVG.IsEnabledLevelByBBVT(bus) && mVG.IsEnabledLevelByCLVT(bus)
                    });
                    // Each level's parameters are appended to the flat view list, which
                    // InitParameterDictionary later pairs with the model list.
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }
            //------------ Вкладка "Параметры срабатывания" ------------------

            //--------------- Группы вкладок "Уставки" ------------------
            GroupBusList = new List<List<SettingBox>>();
            // GroupBusList[group][bus].LevelList[level] is the addressing scheme used by every
            // handler below. Each setting exists once per group, taken from the third index of
            // mVG's arrays.
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int bus = 0; bus < mVG.BusCount; bus++)
                {
                    // The ?? turns the null single-bus name into an empty string for the settings
                    // boxes.
                    GroupBusList[group].Add(new(busName[bus] ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                    //Перебираем количество ступеней
                    for (int level = 0; level < mVG.LevelCount; level++)
                    {
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][level][group]) { ItemsSource = mAppText.CommonData.CurveMalfunctionItemsSource });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level][group]));
                        // V26 carries a Group tag in addition to Bus and Level, so the change
                        // handler can fetch the V26 of the same group.
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V26[bus][level][group])
                        {
                            Group = group,
                            Bus = bus,
                            Level = level
                        });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level][group]));
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[bus][level][group]));
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V12[bus][level][group]) { ItemsSource = mAppText.CommonData.DirectionType1ItemsSource });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V22[bus][level][group]));
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V18[bus][level][group]));
                        // V21 gets a fresh list from GetV21ItemsSource for every group, bus and
                        // level.
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V21[bus][level][group]) { ItemsSource = GetV21ItemsSource() });
                        // V24 and V25 are tagged with Group, Bus and Level so that a change to
                        // either one can locate its partner in the same box. Both show the minimum
                        // angle zone in their tooltip.
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V24[bus][level][group])
                        {
                            Group = group,
                            Bus = bus,
                            Level = level,
                            ToolTip = GetToolTipTriggerZone()
                        });
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V25[bus][level][group])
                        {
                            Group = group,
                            Bus = bus,
                            Level = level,
                            ToolTip = GetToolTipTriggerZone()
                        });

                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V29[bus][level][group]));


                        // Unlike the activation parameters, these are collected once per group, so
                        // mParameterListView holds GroupCount copies of each setting per bus and
                        // level.
                        mParameterListView.AddRange(GroupBusList[group][bus].LevelList[level].ParameterDictionary.Values);
                    }
                }
            }
            //--------------- Группы вкладок "Уставки" ------------------

            //--------------- Вкладка "Матрица неисправностей" ----------
            MalfunctionList = new(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            //--------------- Вкладка "Матрица неисправностей" ----------

            //Добавляем коллбэк ко всем параметрам для корректной подсветки
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Inserts mVG.AngleZoneMin into the TriggerZoneText format, so the tooltip shows the same
        /// minimum that IsDifferenceAngle enforces.
        /// </summary>
        private string GetToolTipTriggerZone() => string.Format(AppText.TriggerZoneText, mVG.AngleZoneMin);

        /// <summary>
        /// Returns a new list on each call, with keys 0 to 2 mapped to the three angle labels
        /// shown.
        /// </summary>
        private IEnumerable GetV21ItemsSource() => new List<KeyValue<int>>
        {
            new(0, "76°"),
            new(1, "83°"),
            new(2, "86°")
        };

        #endregion ProtectionBaseViewModel Overrides

        #region ProtectionPDSFViewModel Constructors methods

        /// <summary>
        /// The order of steps is required. InitObject must build GroupBusList before
        /// SetSupportedCulture, which indexes GroupBusList[group][0].LevelList[0] and therefore
        /// needs at least one bus and one level. InitObject receives the source's ParameterList as
        /// the model list.
        /// </summary>
        public Protection67NFViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            R67NF? srcData = mFileData.Protections.VR67NF;
            mVG = srcData.CopyTo(new R67NF(mFileData));
            InitObject(srcData.ParameterList, mVG.ParameterList);
            CancelModel();
            SetSupportedCulture();
        }

        #endregion ProtectionPDSFViewModel Constructors methods		

        #region ProtectionPDSFViewModel Other methods

        /// <summary>
        /// Recomputes RealValue of V26 in every group for the given bus and level as ValueObject ×
        /// coefficient, rounded to two decimals. The coefficient comes from GetVT_Coefficient_3U0
        /// for the bus and the level's V14 source. For example, a value of 12 with a coefficient of
        /// 0.5 gives 6.
        /// </summary>
        private void UpdateV26(ParamViewModel item)
        {
            VoltageSourceEnum vtSource = mVG.V14[item.Bus][item.Level].Value;
            double coeff = GetVT_Coefficient_3U0(item.Bus, vtSource);
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                ParamViewModel groupItem = GroupBusList[group][item.Bus].LevelList[item.Level].ParameterDictionary["V26"];
                groupItem.RealValue = Math.Round((double)groupItem.ValueObject * coeff, 2);
            }
        }

        /// <summary>
        /// Handles only ValueObject changes of ParamViewModel senders. Every event, handled or not,
        /// still reaches the base handler at the end.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel item && e.PropertyName == "ValueObject")
            {
                // V9 selects which primary current bounds V5. A value of 0 picks CT_Primary; any
                // other value picks ZSCT_Primary. mVG.V5max of that value becomes the V5 maximum
                // in every group for the same bus and level.
                if (item.Param.FieldName == "V9")
                {
                    //Диапазон измерения 3I0 будет зависить от значения на экране вторички ТТ. Проверяем, какая вторичка выбрана и в зависимости этого выбираем диапазон измерения 
                    double ctValue;
                    if ((int)item.ValueObject == 0)
                        ctValue = mFileData.Settings.BusSectionList[item.Bus].CT_Primary.Value; //ТТ
                    else
                        ctValue = mFileData.Settings.BusSectionList[item.Bus].ZSCT_Primary.Value;  //ТТНП

                    for (int group = 0; group < mVG.GroupCount; group++)
                        GroupBusList[group][item.Bus].LevelList[item.Level].ParameterDictionary["V5"].ValueMax = mVG.V5max(ctValue);
                }

                //Изменение режима работы ступеней
                if (item.Param.FieldName == "V3")
                {
                    // Curve availability depends on V3, so it is refreshed first for all groups.
                    UpdateCurveMalfunction(item.Bus, item.Level);

                    //Получаем режим работы защиты
                    int mode = (int)ActivateBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V3"].ValueObject;

                    ParamViewModel currentItem = ActivateBoxList[item.Bus].LevelList[item.Level].ParameterDictionary["V9"];

                    // && binds tighter than ||. V9 is forced to 1 and locked in two cases: when
                    // ZSCT is enabled and the mode is 0 or 2, or when ZSCT is enabled and the mode
                    // is 1 but the bus is not wired as CT scheme _3 with CT enabled. Example: with
                    // ZSCT enabled, mode 1, scheme _3 and CT enabled, neither this branch nor the
                    // next one applies, so V9 becomes editable.
                    if (mFileData.Settings.BusSectionList[item.Bus].ZSCT_Enable.Value && mode is 0 or 2
                    || mFileData.Settings.BusSectionList[item.Bus].ZSCT_Enable.Value
                        && !(mFileData.Settings.BusSectionList[item.Bus].CT_Scheme.Value == CtSchemeEnum._3
                        && mFileData.Settings.BusSectionList[item.Bus].CT_Enable.Value)
                        && mode == 1)
                    {
                        currentItem.ValueObject = 1;
                        currentItem.IsEnabled = false;
                    }
                    //3xI0 && CT_conn == 0
                    else if (mFileData.Settings.BusSectionList[item.Bus].CT_Scheme.Value == CtSchemeEnum._3
                          && mFileData.Settings.BusSectionList[item.Bus].CT_Enable.Value
                          && !mFileData.Settings.BusSectionList[item.Bus].ZSCT_Enable.Value)
                    {
                        currentItem.ValueObject = 0;
                        currentItem.IsEnabled = false;
                    }
                    else
                    {
                        currentItem.IsEnabled = true;
                    }

                    // Visibility is recomputed for this level across all buses and groups.
                    SetVisibleFields(item.Level);
                }
                else if (item.Param.FieldName == "V14" || item.Param.FieldName == "V26")
                {
                    // The V26 is looked up through item.Group, so a change on V14 and a change on
                    // V26 go through the same path to UpdateV26.
                    UpdateV26(GroupBusList[item.Group][item.Bus].LevelList[item.Level].ParameterDictionary["V26"]);
                }
                else if (item.Param.FieldName == "V29")
                {
                    // V29 takes part in the V4 condition, so toggling it re-evaluates curve
                    // availability.
                    UpdateCurveMalfunction(item.Bus, item.Level);
                }
                else if (item.Param.FieldName == "V24")
                {
                    // The pair is always passed as (V24, V25), whichever of the two changed.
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
        /// For each group, V4 stays editable when the level's V3 is 1, or when V3 is 2 and that
        /// group's V29 is false. Otherwise V4 is reset to 0 and locked. Because V29 is per group,
        /// the result can differ between groups.
        /// </summary>
        private void UpdateCurveMalfunction(int bus, int level)
        {
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                //Если выбрано ступенчатое исполнение ступени || выбрана кривая с пуском и НЕ выбран линейный характер срабатывания, то доступна настройка кривых
                if (
                    (int)ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ValueObject is 1 ||
                   ((int)ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ValueObject is 2 &&
                   !(bool)GroupBusList[group][bus].LevelList[level].ParameterDictionary["V29"].ValueObject))
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V4"].IsEnabled = true;
                else
                {
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V4"].ValueObject = 0;
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V4"].IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Установка видимости элементов в зависимости от режима работы ступени
        /// </summary>
        private void SetVisibleFields(int level)
        {
            //V3 - Режим работы:_Ступень Ввкл Мгн+ВН_Ступень ввкл мгн+Лин УРОВ
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                for (int group = 0; group < mVG.GroupCount; group++)
                {
                    // Mode 0 shows V18 and V21. Mode 1 hides all four fields. Mode 2 shows V24 and
                    // V29. Any other value matches no case, so these four keep their previous
                    // visibility.
                    switch (ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ValueObject)
                    {
                        case 0:
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V18"].IsVisible = true;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V21"].IsVisible = true;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V24"].IsVisible = false;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V29"].IsVisible = false;
                            break;
                        case 1:
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V18"].IsVisible = false;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V21"].IsVisible = false;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V24"].IsVisible = false;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V29"].IsVisible = false;
                            break;
                        case 2:
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V18"].IsVisible = false;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V21"].IsVisible = false;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V24"].IsVisible = true;
                            GroupBusList[group][bus].LevelList[level].ParameterDictionary["V29"].IsVisible = true;
                            break;
                    }

                    // V11 is hidden only in mode 2, regardless of the switch above.
                    GroupBusList[group][bus].LevelList[level].ParameterDictionary["V11"].IsVisible =
                        (int)ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ValueObject != 2;
                    // After the flags are set, each of the five field names is passed to the bus
                    // box's SetVisible.
                    GroupBusList[group][bus].SetVisible("V11");
                    GroupBusList[group][bus].SetVisible("V18");
                    GroupBusList[group][bus].SetVisible("V21");
                    GroupBusList[group][bus].SetVisible("V24");
                    GroupBusList[group][bus].SetVisible("V29");
                }
            }
        }

        /// <summary>
        /// The pair is valid when V25 − V24 ≥ AngleZoneMin. For example, V24 = −40 and V25 = 50
        /// differ by 90, which passes for any minimum up to 90. Both controls get the same result
        /// under the "_zone" key.
        /// </summary>
        private void IsDifferenceAngle(ParamViewModel itemV24, ParamViewModel itemV25)
        {
            double? v24 = (double)itemV24.ValueObject;
            double? v25 = (double)itemV25.ValueObject;

            // If either angle is NaN, the method returns early and the previous "_zone" state on
            // both controls is left as it was.
            if (double.IsNaN(v24.Value) || double.IsNaN(v25.Value)) return;

            bool isValid = v25 - v24 >= mVG.AngleZoneMin;

            (itemV24.ControlObject as TextBoxParam)?.NotifyDataErrorValid(isValid, "_zone");
            (itemV25.ControlObject as TextBoxParam)?.NotifyDataErrorValid(isValid, "_zone");
        }

        /// <summary>
        /// Only the first level of the first bus in each group carries the group caption and the
        /// expansion flag. The active group gets ActiveMarkText appended. A group expands when it
        /// is the active one or when ActiveSettingsGroup exceeds 1. For example, with
        /// ActiveSettingsGroup = 1, group 0 is collapsed and group 1 is expanded and marked.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption67NFText;
            string[] groupName = [mAppText.GroupAText, mAppText.GroupBText];

            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList[group][0].LevelList[0].GroupText = groupName[group] + (ActiveSettingsGroup == group ? " " + mAppText.ActiveMarkText : "");
                GroupBusList[group][0].LevelList[0].IsExpand = ActiveSettingsGroup == group || ActiveSettingsGroup > 1; //Разворачиваем группу если она активна или если групп 4
            }
        }

        #endregion ProtectionPDSFViewModel Other methods
    }
}
