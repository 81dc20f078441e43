using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Защита минимального напряжения в режиме РПА
    /// </summary>
    public class Protection27RViewModel : ProtectionBaseViewModel
    {
        #region Базовые поля ViewModel
        /// <summary>
        /// Ссылка на полный класс защиты минимального напряжения РПА
        /// </summary>
        private readonly R27R mVG;
        #endregion

        #region Методы ViewModel
        /// <summary>
        /// Инициализация переменных всеми полями из полного класса
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            //Добавляем переменные
            ParameterDictionary.Add(new ParamViewModel(mVG.V0)
            {
                IsEnabled = mVG.IsEnabled()
            });
            // V0 is the only top-level parameter. It enters the view list before the per-bus
            // parameters below, and only parameters in this list reach InitParameterDictionary
            // together with the change handler.
            mParameterListView.AddRange(ParameterDictionary.Values);
            //Создаем списки элементов
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                //Определяем имя бокса защиты
                string subName = mVG.BusCount == 1 ? null : string.Format("B{0}", bus + 1);
                // With one bus subName stays null, so no bus label is shown. With several buses,
                // zero-based bus 0 is labelled "B1". The settings box gets an empty string instead
                // of null.
                ActivateBoxList.Add(new SettingBox(subName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                SettingBoxList.Add(new SettingBox(subName ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                //Добавляем переменные
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    // V14 carries Bus and Level so the change handler can find the V5 of the same
                    // bus and level. It is editable only when both VT checks pass for this bus.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level])
                    {
                        Bus = bus,
                        Level = level,
                        IsEnabled = mVG.IsEnabledLevelByBBVT(bus) && mVG.IsEnabledLevelByCLVT(bus),
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
                    });
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    // UpdateV5 reads item.Bus and item.Level to pick the matching V14 value, so
                    // both must be set here.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level])
                    {
                        Bus = bus,
                        Level = level
                    });
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }
            //Создание списка параметров осциллограмм с аварии
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            //Создание базовых параметров
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }
        #endregion

        #region Конструкторы
        /// <summary>
        /// Создание экземпляра ViewModel защиты минимального напряжения в режиме РПА
        /// </summary>
        /// <param name="win">Окно приложения</param>
        /// <param name="document">Документ - конфигурационный файл</param>
        /// <param name="protectionCode">Код защиты</param>
        public Protection27RViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R27R src = mFileData.Protections.VR27R;
            // mVG is built on a new R27R for mFileData. src supplies the model parameter list and
            // mVG supplies the view list.
            mVG = src.CopyTo<R27R>(new R27R(mFileData));
            //Инициализация защиты
            InitObject(src.ParameterList, mVG.ParameterList);
            //Чтобы добавились зависимости в расчете необходимо нажать кнопку Default
            CancelModel();
            InitVtsBox(false, false, null);
            //Установка текста под локализацию
            SetSupportedCulture();
        }
        #endregion

        #region Обработчик событий
        /// <summary>
        /// Расчет реального значения уставки напряжения
        /// </summary>
        /// <param name="item">Параметр, который участвует в расчете</param>
        private void UpdateV5(ParamViewModel item)
        {
            //Получение коэффициента ТН (фаза или междуфазное)
            VoltageSourceEnum voltageSource = mVG.V14[item.Bus][item.Level].Value;
            // A scheme equal to 0 selects the phase coefficient. Any other scheme selects the
            // interphase one.
            double k = mFileData.Settings.GetVT_Scheme(item.Bus, voltageSource) == 0 ? GetVT_Coefficient_Phase(item.Bus, voltageSource) : GetVT_Coefficient_Interphase(item.Bus, voltageSource);
            // ValueObject must box a double, or the unboxing cast throws InvalidCastException.
            // Example: 0.5 with k = 110 gives 55, and results keep two decimals.
            item.RealValue = System.Math.Round((double)item.ValueObject * k, 2);
        }
        /// <summary>
        /// Обработчик изменения значения отдельного параметра
        /// </summary>
        /// <param name="sender">Объект вызвавший событие</param>
        /// <param name="e">Аргумент события</param>
        protected override void ParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Обновление пересчётного поля значения напряжения уставки
            if (sender is ParamViewModel param && e.PropertyName == "ValueObject")
            {
                if (param.Param.FieldName == "V14")
                {
                    // A V14 change recomputes the V5 in the settings box at V14's own bus and
                    // level, because the displayed value depends on the chosen voltage source.
                    UpdateV5(SettingBoxList[param.Bus].LevelList[param.Level].ParameterDictionary["V5"]);
                }
                else if (param.Param.FieldName == "V5")
                {
                    UpdateV5(param);
                }
            }
            // The base handler runs for every property change, including ones other than
            // ValueObject, after the recalculation above.
            base.ParameterList_PropertyChanged(sender, e);
        }
        #endregion

        #region Методы локализации
        /// <summary>
        /// Установка текста под локализацию языка
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption27RText;
        }
        #endregion
    }
}
