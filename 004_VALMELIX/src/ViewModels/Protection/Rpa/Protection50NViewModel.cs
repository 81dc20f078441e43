/*
 * Builds the editing screen for the R50N protection. The constructor copies the stored R50N into a
 * working copy. InitObject then lays its parameters out as a common setting, as per-bus activation
 * boxes with one entry per level, and as per-group, per-bus boxes for the group settings. Every
 * parameter view model also goes into one flat list wired to ParameterList_PropertyChanged, where
 * a V3 change toggles V9 and resets the V5 maximum in every group. Both construction and
 * CancelModel re-evaluate which V34 confirmation options can be chosen, based on the VR59N
 * protection.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Представляет модель представления защиты от замыканий на землю (ВР50N).
    /// </summary>
    public class Protection50NViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working copy edited by the view models, indexed as [bus][level] for activation
        /// parameters and as [bus][level][group] for group parameters.
        /// </summary>
        private readonly R50N mVG;

        /// <summary>
        /// Инициализирует свойства объекта данными из конфигурации.
        /// </summary>
        /// <param name="parameterListModel">Список моделей параметров из конфигурации.</param>
        /// <param name="parameterListView">Пустой список моделей представлений параметров.</param>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Общие настройки
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });

            // The flat list receives the common setting first, then the activation parameters,
            // then the group parameters, in the order they are built below.
            mParameterListView.AddRange(ParameterDictionary.Values);

            // With one bus the label is null; otherwise buses are labelled from one, so BusCount 2
            // gives "B1" and "B2".
            List<string> busTextList = new List<string>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                busTextList.Add(mVG.BusCount == 1 ? null : string.Format("B{0}", bus + 1));
            }

            // Each bus box holds LevelCount levels, and each level gets its own dictionary of
            // activation parameters.
            ActivateBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                ActivateBoxList.Add(new SettingBox(busTextList[bus], bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                // V27 is shown only when the bus's LogicControl.V1 is nonzero. V3 is enabled only
                // when ZSCT_Enable, CT_Enable and CT_Scheme _3 all hold for that bus. V3 and V34
                // carry Bus and Level so the handlers can find their sibling parameters. V34 gets
                // cloned items for each level, so enabling an item on one bus does not touch
                // another.
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // Включить ступень
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level]) { IsEnabled = mVG.IsEnabledLevel(bus) });
                    // Ток срабатывания мгновенной ступени
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    // Блокировка при АЧР или ЧАПВ
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level]) { IsVisible = mFileData.LogicControl.V1[bus].Value != 0 });
                    // Контроль исправности цепей измерительного выхода фильтра нулевой последовательности (I0)
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][level]) { IsEnabled = mFileData.Settings.BusSectionList[bus].ZSCT_Enable.Value && mFileData.Settings.BusSectionList[bus].CT_Scheme.Value == CtSchemeEnum._3 && mFileData.Settings.BusSectionList[bus].CT_Enable.Value, ItemsSource = mAppText.CommonData.MeasuringI0ItemsSource, Bus = bus, Level = level });
                    // Тип сигнала от пускового органа
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[bus][level]) { ItemsSource = mAppText.CommonData.TypeSignalHarmonicItemsSource });
                    // Разрешить действие защиты по ненаправленному сигналу третьей гармоники
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V13[bus][level]));
                    // Разрешить ускорение ступени при предшествии сигналу сброса фиксации (возврата) пускового органа в шинном разъединителе
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[bus][level]));
                    // Подтверждение срабатывания
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V34[bus][level]) { ItemsSource = mAppText.CommonData.ConfirmationOption2ItemsSource.Select(g => (Type50NTextViewModel)g.Clone()).ToList(), Bus = bus, Level = level });
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
                // Called once per bus, after every level of that bus has been filled.
                ActivateBoxList[bus].SetVisible(nameof(R50N.V27));
            }

            // Настройки групп уставок
            GroupBusList = new List<List<SettingBox>>();
            // Group boxes are addressed as GroupBusList[group][bus], each with LevelCount levels.
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int bus = 0; bus < mVG.BusCount; bus++)
                {
                    // Here a null single-bus label becomes an empty string.
                    GroupBusList[group].Add(new SettingBox(busTextList[bus] ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                    for (int level = 0; level < mVG.LevelCount; level++)
                    {
                        // Конфигурация контролируемых фаз
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][level][group]) { ItemsSource = mAppText.CommonData.CurveMalfunctionItemsSource });
                        // Ток срабатывания ступени защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level][group]));
                        // Угол максимальной чувствительности ступени защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level][group]));
                        // Время срабатывания независимой выдержки
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level][group]));
                        // Время возврата ступени защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][level][group]));
                        mParameterListView.AddRange(GroupBusList[group][bus].LevelList[level].ParameterDictionary.Values);
                    }
                }
            }

            // Built after all parameter lists exist, with Matrix_PropertyChanged as its change
            // handler.
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

            // Определение делегата
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Присваивает значения моделей представления молекли данных.
        /// </summary>
        public override void CancelModel()
        {
            base.CancelModel();

            // After the base restores values, the V34 option states are recomputed, because they
            // depend on VR59N rather than on this protection's own values.
            UpdateConfirmationOptionItemsSource();
        }

        public Protection50NViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            // The stored protection supplies the model parameter list, while the copy supplies the
            // view list that the screen edits.
            R50N protection = mFileData.Protections.VR50N;
            mVG = protection.CopyTo(new R50N(mFileData));
            
            // Инициализация свойств данными из конфигурации
            InitObject(protection.ParameterList, mVG.ParameterList);

            // Must follow InitObject, because it reads ActivateBoxList to update the V34 options.
            CancelModel();

            // Needs GroupBusList to be built already.
            SetSupportedCulture();
        }

        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to a V3 value is handled here; every event still reaches the base
            // handler at the end.
            if ((sender is ParamViewModel param) && (e.PropertyName == nameof(ParamViewModel.ValueObject)) && param.Param.FieldName == "V3")
            {
                double primary;
                ParamViewModel V9 = ActivateBoxList[param.Bus].LevelList[param.Level].ParameterDictionary["V9"];
                // A value of 0 selects the CT primary current, disables V9 and resets it to 0. Any
                // other value selects the ZSCT primary current and re-enables V9.
                if ((int)param.ValueObject == 0)
                {
                    primary = mFileData.Settings.BusSectionList[param.Bus].CT_Primary.Value;
                    V9.IsEnabled = false;
                    V9.ValueObject = 0;
                }
                else
                {
                    primary = mFileData.Settings.BusSectionList[param.Bus].ZSCT_Primary.Value;
                    V9.IsEnabled = true;
                }

                // V3 has no group index, so the V5 maximum for the same bus and level is reset in
                // every group. For example, V3 = 0 on bus 0, level 0 sets V5max(CT_Primary) in
                // both group A and group B.
                for (int group = 0; group < mVG.GroupCount; group++)
                {
                    GroupBusList[group][param.Bus].LevelList[param.Level].ParameterDictionary["V5"].ValueMax = mVG.V5max(primary);
                }
            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Обновляет список источников (элементов) для подтверждения появления сигналов о неисправности в схеме токов.
        /// </summary>
        public void UpdateConfirmationOptionItemsSource()
        {
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // The query builds a new list but holds the same item objects, so setting
                    // IsEnabled changes the items shown by this level's V34.
                    List<KeyValueViewModelBase> ItemsSource = (from e in ActivateBoxList[bus].LevelList[level].ParameterDictionary["V34"].ItemsSource.Cast<KeyValueViewModelBase>() select e).ToList();

                    // The second option can be chosen only when VR59N exists, its V0 is set and
                    // its V1 for this bus at level 0 is set. The list must hold at least two
                    // items.
                    ItemsSource[1].IsEnabled = mFileData.Protections.VR59N != null && mFileData.Protections.VR59N.V0.Value && mFileData.Protections.VR59N.V1[bus][0].Value;
                }
            }
        }

        /// <summary>
        /// Устанавливает тексты элементов управления.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption50NText;

            // Only two captions exist, so GroupCount above two would index past this array.
            string[] GroupText = new[] { mAppText.GroupAText, mAppText.GroupBText };
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                // The caption sits on the first level of the first bus. With ActiveSettingsGroup
                // 1, group B gets the active mark and group A does not.
                GroupBusList[group][0].LevelList[0].GroupText = GroupText[group] + (ActiveSettingsGroup == group ? " " + mAppText.ActiveMarkText : "");
                // The active group is expanded, and an ActiveSettingsGroup above 1 expands every
                // group.
                GroupBusList[group][0].LevelList[0].IsExpand = ActiveSettingsGroup == group || ActiveSettingsGroup > 1;
            }
        }
    }
}
