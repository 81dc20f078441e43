/*
 * Builds the editing model for protection 25 from an R25 instance that the constructor gets from
 * CopyTo. Each parameter is wrapped in a ParamViewModel and placed in one of three groups.
 * ActivateBoxList holds one box per bus with a sync-source selector per level. LevelList holds the
 * per-level action flags. A single SettingBoxList box holds the per-level thresholds. Every
 * wrapper is also appended to mParameterListView, which InitParameterDictionary subscribes to
 * ParameterList_PropertyChanged. That handler recomputes displayed real values, toggles dependent
 * entries and flags duplicate sync sources, and it finds entries through the same lists and keys
 * that InitObject filled.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.CustomControl;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    public class Protection25ViewModel : ProtectionBaseViewModel
    {
        #region Поля
        /// <summary>
        /// Built in the constructor by CopyTo on a new R25. Every ParamViewModel in this class
        /// wraps one of its members, while InitObject gets the stored protection's ParameterList as
        /// the model list.
        /// </summary>
        private readonly R25 mVG;
        #endregion

        #region Методы
        /// <summary>
        /// Each group of wrappers is appended to mParameterListView right after it is built, so the
        /// closing InitParameterDictionary call subscribes the handler to all of them.
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            // Enablement is read from mVG.IsEnabled() when the wrapper is created.
            ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() }); // Ввод в работу
            mParameterListView.AddRange(ParameterDictionary.Values);

            ActivateBoxList = new List<SettingBox>();
            for (int n = 0; n < mVG.BusCount; n += 1)
            {
                // Bus names are one-based, so bus n = 0 gets UsynchText followed by "1".
                string busName = $"{mAppText.UsynchText}{n + 1}";
                bool enabled = mVG.IsEnabledBus(n);
                // The box is appended at position n, so ActivateBoxList[n] below refers to it.
                ActivateBoxList.Add(new SettingBox(busName, n, mVG.LevelCount, mAppText.ProtectionLevelText, enabled));

                // Уставка срабатывания
                for (int lv = 0; lv < mVG.LevelCount; lv++)
                {
                    // Each selector gets a fresh choice list limited to GetAvailableValuesV14.
                    // ValidateDuplicate later reads these entries back by the key "V14".
                    ActivateBoxList[n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V14[n][lv], GetSyncSourceItemsSource()) { Level = lv }); // Источник синхронизации
                    mParameterListView.AddRange(ActivateBoxList[n].LevelList[lv].ParameterDictionary.Values);
                }
            }

            // Ступени
            LevelList = new List<LevelActivation>();
            // Инициализация массива вкладок
            SettingBoxList = new List<SettingBox>();
            // A single untitled box at index 0 holds every level's thresholds; the handler and
            // ValidateDuplicate's callers always address SettingBoxList[0].
            SettingBoxList.Add(new SettingBox("", 0, mVG.LevelCount, mAppText.ProtectionLevelText, true));
            // Ступени
            for (int lv = 0; lv < mVG.LevelCount; lv++)
            {
                LevelList.Add(new LevelActivation(lv, mAppText.ProtectionLevelText));
                // Levels are appended in order, so LevelList[lv] is the entry just added.
                LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V1[lv]) { Level = lv }); // Действие на Q ВЫЗ
                LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V9[lv]) { Level = lv }); // Контроль Q с УХХ
                LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V16[lv]) { Level = lv }); // Совместное действие на РПВ
                mParameterListView.AddRange(LevelList[lv].ParameterDictionary.Values);

                // The handler later looks these entries up by the keys V2, V5, V6, V7, V10 and
                // V11, so those keys must exist for every level.
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V2[lv]) { Level = lv }); // Первичное Umax
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V3[lv]) { Level = lv }); // Вторичное Umax
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V4[lv]) { Level = lv }); // Относительное Umax
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V5[lv]) { Level = lv }); // Первичное Umin
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V6[lv]) { Level = lv }); // Вторичное Umin
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V7[lv]) { Level = lv }); // Относительное Umin
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V8[lv]) { Level = lv }); // Первичное UУХХ
                // Choices come from the shared OperationModeItemsSource list.
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V10[lv]) { Level = lv, ItemsSource = mAppText.CommonData.OperationModeItemsSource }); // Режим действия
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V11[lv]) { Level =lv }); // Время срабатывания
                SettingBoxList[0].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V68[lv]) { Level = lv }); // Действие на остановку логики ПА
                mParameterListView.AddRange(SettingBoxList[0].LevelList[lv].ParameterDictionary.Values);
            }

            // Подписка на событие Changed всех параметров
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        /// <summary>
        /// Reacts only to ValueObject changes raised by ParamViewModel senders; the base handler
        /// runs afterwards for every event, handled here or not.
        /// </summary>
        protected override void ParameterList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Если событие у ViewModel, которое срабатывает при изменении ValueObject
            if (sender is ParamViewModel item)
            {
                if (e.PropertyName == "ValueObject")
                {
                    // These three entries show a real value derived from their own value and their
                    // level's coefficient.
                    if (item.Param.FieldName == "V2" || item.Param.FieldName == "V5" || item.Param.FieldName == "V6")
                    {
                        UpdateDependFields(item);
                    }
                    else if (item.Param.FieldName == "V9") // Контроль Q с УХХ
                    {
                        // The state is read from mVG.V9 for the sender's level rather than from
                        // the sender, and it switches V6, V10 and V11 of that level together.
                        SettingBoxList[0].LevelList[item.Level].ParameterDictionary["V6"].IsEnabled = mVG.V9[item.Level].Value;
                        SettingBoxList[0].LevelList[item.Level].ParameterDictionary["V10"].IsEnabled = mVG.V9[item.Level].Value;
                        SettingBoxList[0].LevelList[item.Level].ParameterDictionary["V11"].IsEnabled = mVG.V9[item.Level].Value;
                    }
                    else if (item.Param.FieldName == "V14") // Источник синхронизации
                    {
                        // A sync-source change on any bus can alter the coefficient of its level.
                        // Every level is recomputed, because GetCoefficient combines all buses'
                        // selections.
                        for (int lv = 0; lv < mVG.LevelCount; lv++)
                        {
                            UpdateDependFields(SettingBoxList[0].LevelList[lv].ParameterDictionary["V2"]);
                            UpdateDependFields(SettingBoxList[0].LevelList[lv].ParameterDictionary["V5"]);
                            UpdateDependFields(SettingBoxList[0].LevelList[lv].ParameterDictionary["V6"]);
                        }

                        // Runs after the recalculation, so every level's selectors are rechecked
                        // after any change.
                        ValidateDuplicate();
                    }
                    else if (item.Param.FieldName == "V16") // Совместное действие на РПВ
                    {
                        // A true V16 at a level hides that level's V7; the box is then passed the
                        // key through SetVisible.
                        SettingBoxList[0].LevelList[item.Level].ParameterDictionary["V7"].IsVisible = !mVG.V16[item.Level].Value;
                        SettingBoxList[0].SetVisible("V7");
                    }
                }
            }

            base.ParameterList_PropertyChanged(sender, e);
        }

        /// <summary>
        /// Both properties are evaluated on each read from mFileData flags; nothing in this class
        /// raises a change notification for them.
        /// </summary>
        public Visibility SyncSourceVisibility => mFileData.IsRpa2 ? Visibility.Visible : Visibility.Collapsed;
        public Visibility SiVisibility => mFileData.IsRpa1 ? Visibility.Visible : Visibility.Collapsed;

        public Protection25ViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) :
            base(win, document, protectionCode)
        {
            var protection = mFileData.Protections.VR25;
            mVG = protection.CopyTo(new R25(mFileData));

            //Отображение параметров
            InitObject(protection.ParameterList, mVG.ParameterList);

            // Выполнить отмену всех внесенных изменений
            CancelModel();

            // Инициализация вкладок выбора измерительных цепей напряжения
            InitVtsBox(false, false, null); // Буфер

            // Установка поддерживаемых культур (языков)
            SetSupportedCulture();
        }

        /// <summary>
        /// Each available enum value is cast to int and used as an index into the shared
        /// SyncSourceItemsSource. The result keeps the order given by GetAvailableValuesV14.
        /// </summary>
        private List<SyncSourceTextViewModel> GetSyncSourceItemsSource()
        {
            List<SyncSourceTextViewModel> items = new List<SyncSourceTextViewModel>();
            foreach (SyncSourceEnum sync in mVG.GetAvailableValuesV14())
            {
                items.Add(AppText.CommonData.SyncSourceItemsSource[(int)sync]);
            }
            return items;
        }

        private void UpdateDependFields(ParamViewModel item)
        {
            // For example, a value of 100 with a coefficient of 0.57735 gives 57.735, which rounds
            // to 57.74. The cast requires ValueObject to hold a boxed double.
            item.RealValue = Math.Round((double)item.ValueObject * GetCoefficient(item.Level), 2);
        }

        private double GetCoefficient(int level)
        {
            // is3Uph stays true only if every bus's selected source at this level maps to the 3Uph
            // scheme. For example, with two buses where one is 3Uph and one is not, the interphase
            // coefficient is used.
            bool is3Uph = true;
            for (int i = 0; i < mVG.BusCount; i += 1)
            {
                is3Uph &= mFileData.Settings.GetVT_Scheme(mVG.GetVoltageSourceBus(mVG.V14[i][level].Value),
                    mVG.GetVoltageSource(mVG.V14[i][level].Value)) == VoltageSchemeEnum._3Uph;
            }

            // Whichever branch is taken, the coefficient is computed for bus 0 and bus 0's
            // selected source.
            VoltageSourceEnum source = mVG.GetVoltageSource(mVG.V14[0][level].Value);
            return is3Uph ? GetVT_Coefficient_Phase(0, source) : GetVT_Coefficient_Interphase(0, source);
        }

        /// <summary>
        /// Проверить повторения уставок "Источник синхронизации" для каждой секции и добавление сообщений
        /// о наличии ошибок в соответствующий источник
        /// </summary>
        private void ValidateDuplicate()
        {
            // Для каждой ступени
            for (int level = 0; level < mVG.LevelCount; level++)
            {
                // Группа по источнику синхронизации
                var group = ActivateBoxList.Select(g => g.LevelList[level].ParameterDictionary["V14"]).GroupBy(x => (SyncSourceEnum)x.ValueObject);

                // Selectors at one level are grouped by their chosen value. Selectors in a group
                // of one are marked valid, and each member of a larger group gets
                // UsynchDifferenceText. For example, with three buses choosing A, A and B, both A
                // selectors are flagged and B is cleared. Entries whose ControlObject is not a
                // ComboBoxParam are skipped.
                foreach (IGrouping<SyncSourceEnum, ParamViewModel> sources in group)
                {
                    foreach (ParamViewModel s in sources)
                    {
                        (s.ControlObject as ComboBoxParam)?.NotifyDataErrorValid(sources.Count() <= 1, AppText.UsynchDifferenceText);
                    }
                }
            }
        }

        /// <summary>
        /// Only the window caption depends on the culture here.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption25Text;
        }
        #endregion
    }
}
