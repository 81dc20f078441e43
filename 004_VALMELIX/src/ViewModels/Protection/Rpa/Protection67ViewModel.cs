/*
 * Builds the editing view model for the R67 protection settings from a working copy of the file's
 * VR67. InitObject wraps the working copy's parameters in ParamViewModel entries, grouped into a
 * shared dictionary, per-bus activation boxes with one set per level, and per-group, per-bus
 * setting boxes. Each wrapper is also appended to mParameterListView for InitParameterDictionary.
 * CancelModel then refreshes which V28 entries are enabled and which V3 options can be chosen,
 * both derived from the file data, and SetSupportedCulture labels the group boxes. The V12 options
 * offered depend on which IsRpa flag the file data sets.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Представляет модель представления направленной защиты от повышения тока нулевой последовательности (ВР67), 
    /// работающей на отключение (рис. 10.6).
    /// </summary>
    public class Protection67ViewModel : ProtectionBaseViewModel
    {
        /// <summary>
        /// Working R67 returned by CopyTo on the file's VR67 with a fresh R67. Its counts size
        /// every loop, and its parameters back every view model here.
        /// </summary>
        private readonly R67 mVG;

        /// <summary>
        /// Инициализирует свойства объекта данными из конфигурации.
        /// </summary>
        /// <param name="parameterListModel">Список моделей параметров из конфигурации.</param>
        /// <param name="parameterListView">Пустой список моделей представлений параметров.</param>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Общие настройки
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() });

            // V0 is the only entry so far, so it comes first in mParameterListView.
            mParameterListView.AddRange(ParameterDictionary.Values);

            List<string> busTextList = new List<string>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // A single bus gets a null label; otherwise buses are tagged "B1", "B2" and so on.
                busTextList.Add(mVG.BusCount == 1 ? null : string.Format("B{0}", bus + 1));
            }



            ActivateBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                // Activation boxes may receive a null label; the group boxes below substitute an
                // empty string.
                ActivateBoxList.Add(new SettingBox(busTextList[bus], bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // Включить ступень
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level]) { IsEnabled = mVG.IsEnabledLevel(bus) });
                    // Ток срабатывания защиты ступени
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    // Разрешить действие защиты по ненаправленному сигналу третьей гармоники
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V9[bus][level]));
                    // Блокировка при АЧР или ЧАПВ
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level]) { IsVisible = mFileData.LogicControl.V1[bus].Value != 0 });
                    // Для действия ступени напряжение
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V30[bus][level]) { ItemsSource = mAppText.CommonData.VoltageSourceItemsSource, IsEnabled = mVG.IsEnabledLevelByBBVT(bus) && mVG.IsEnabledLevelByCLVT(bus) });
                    // Блокировка при пуске двигателей
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V28[bus][level]) { IsVisible = mFileData.IsRpa1 || mFileData.IsRpa3 });
                    // Неисправность в схеме токов
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][level]) { ItemsSource = mAppText.CommonData.ConfirmationOptionItemsSource.Select(g => (ConfirmationOptionTextViewModel)g.Clone()).ToList() });
                    // Пуск ЛЗШ
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V31[bus][level]));
                    // Пуск УРОВ
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V32[bus][level]));
                    // Each level's V3 holds a list of its own, built from Clone results of the
                    // shared confirmation options, which UpdateConfirmationOptionItemsSource later
                    // adjusts per bus and level. The level's entries are appended only after all
                    // of them exist.
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
                // Runs once per bus after every level has its V28 entry, passing V28's name; V28
                // is visible only when IsRpa1 or IsRpa3 is set.
                ActivateBoxList[bus].SetVisible(nameof(R67.V28));
            }

            // Настройки групп уставок
            GroupBusList = new List<List<SettingBox>>();
            // Boxes are indexed GroupBusList[group][bus], whereas the model arrays run
            // [bus][level][group].
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                GroupBusList.Add(new List<SettingBox>());
                for (int bus = 0; bus < mVG.BusCount; bus++)
                {
                    // Null labels from a single-bus setup become an empty string here.
                    GroupBusList[group].Add(new SettingBox(busTextList[bus] ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText));
                    for (int level = 0; level < mVG.LevelCount; level++)
                    {
                        // Конфигурация контролируемых фаз
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V4[bus][level][group]) { ItemsSource = mAppText.CommonData.CurveMalfunctionItemsSource });
                        // Ток срабатывания ступени защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level][group]));
                        // Угол максимальной чувствительности ступени защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level][group]));
                        // Фиксированное действие по направлению
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V11[bus][level][group]));
                        // Направление срабатывания дистанционной защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V12[bus][level][group]) { ItemsSource = GetV12ItemsSource() });
                        // Логика отключения
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V13[bus][level][group]) { ItemsSource = mAppText.CommonData.TripLogicItemsSource });
                        // Время срабатывания независимой выдержки
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level][group]));
                        // Время возврата ступени защиты
                        GroupBusList[group][bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][level][group]));
                        // Group entries follow all activation entries in mParameterListView, in
                        // group, bus and level order.
                        mParameterListView.AddRange(GroupBusList[group][bus].LevelList[level].ParameterDictionary.Values);
                    }
                }
            }

            // Created after all boxes, with the working model and Matrix_PropertyChanged as its
            // change callback.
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

            // Both refreshes index ActivateBoxList, so they depend on InitObject having run, and
            // they come after base.CancelModel restores values.
            UpdateBlockingWhileStartingEngineIsEnabled();
            UpdateConfirmationOptionItemsSource();
        }

        /// <summary>
        /// InitObject must run before CancelModel and SetSupportedCulture, which index the boxes it
        /// creates.
        /// </summary>
        public Protection67ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document, protectionCode)
        {
            R67 protection = mFileData.Protections.VR67;
            mVG = protection.CopyTo(new R67(mFileData));

            // Инициализация свойств данными из конфигурации
            InitObject(protection.ParameterList, mVG.ParameterList);

            CancelModel();

            SetSupportedCulture();
        }

        /// <summary>
        /// Обновляет состояние параметра блокировки при пуске двигателя.
        /// </summary>
        public void UpdateBlockingWhileStartingEngineIsEnabled()
        {
            // Uses the same condition that makes V28 visible; for other files, V28 keeps the
            // enabled state it got in InitObject.
            if (mFileData.IsRpa1 || mFileData.IsRpa3)
            {
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // Only bus 0's levels are updated, and each gets the same
                    // IsEnabledBlockingWhileStartingEngine result; V28 entries of other buses are
                    // left as they were.
                    ActivateBoxList[0].LevelList[level].ParameterDictionary["V28"].IsEnabled = mVG.IsEnabledBlockingWhileStartingEngine();
                }
            }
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
                    // Reads V3's items as KeyValueViewModelBase; at least four are needed because
                    // indexes 1 to 3 are set, and item 0 is never changed.
                    List<KeyValueViewModelBase> ItemsSource = (from e in ActivateBoxList[bus].LevelList[level].ParameterDictionary["V3"].ItemsSource.Cast<KeyValueViewModelBase>() select e).ToList();

                    // Option 1 follows VR27 and option 2 follows VR47. Each needs that protection
                    // to exist, its V0 to be on, and V1[bus][0] to be on; the null check comes
                    // first.
                    ItemsSource[1].IsEnabled = mFileData.Protections.VR27 != null && mFileData.Protections.VR27.V0.Value && mFileData.Protections.VR27.V1[bus][0].Value;
                    ItemsSource[2].IsEnabled = mFileData.Protections.VR47 != null && mFileData.Protections.VR47.V0.Value && mFileData.Protections.VR47.V1[bus][0].Value;
                    // Option 3 is enabled when either condition holds, e.g. VR27 on for this bus
                    // with VR47 null enables options 1 and 3 and disables 2.
                    ItemsSource[3].IsEnabled = (mFileData.Protections.VR27 != null && mFileData.Protections.VR27.V0.Value && mFileData.Protections.VR27.V1[bus][0].Value) ||
                                               (mFileData.Protections.VR47 != null && mFileData.Protections.VR47.V0.Value && mFileData.Protections.VR47.V1[bus][0].Value);
                }
            }
        }

        /// <summary>
        /// Возвращает список источников для элемента управления направления срабатывания дистанционной защиты.
        /// </summary>
        IEnumerable GetV12ItemsSource()
        {
            // The checks run in order, so a file flagged both IsRpa1 and IsRpa2 gets
            // DirectionType1.
            if (mFileData.IsRpa1 || mFileData.IsRpa4)
            {
                return mAppText.CommonData.DirectionType1ItemsSource;
            }
            if (mFileData.IsRpa2)
            {
                return mAppText.CommonData.DirectionType3ItemsSource;
            }
            // Any file with none of IsRpa1, IsRpa2 or IsRpa4 set gets DirectionType4.
            return mAppText.CommonData.DirectionType4ItemsSource;
        }

        /// <summary>
        /// Устанавливает тексты элементов управления.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption67Text;

            // Only two labels exist, so GroupCount must not exceed 2.
            string[] GroupText = new[] { mAppText.GroupAText, mAppText.GroupBText };
            for (int group = 0; group < mVG.GroupCount; group++)
            {
                // Only the first bus's first-level box in each group carries the label; e.g.
                // ActiveSettingsGroup 0 appends ActiveMarkText to the first group's label alone.
                GroupBusList[group][0].LevelList[0].GroupText = GroupText[group] + (ActiveSettingsGroup == group ? " " + mAppText.ActiveMarkText : "");
                // The active group is expanded; an ActiveSettingsGroup above 1 expands all groups
                // and marks none.
                GroupBusList[group][0].LevelList[0].IsExpand = ActiveSettingsGroup == group || ActiveSettingsGroup > 1;
            }
        }
    }
}
