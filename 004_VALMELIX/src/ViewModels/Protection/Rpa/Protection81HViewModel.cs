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
    /// Защита повышения частоты в режиме РПА
    /// </summary>
    public class Protection81HViewModel : ProtectionBaseViewModel
    {
        #region Базовые поля ViewModel
        /// <summary>
        /// Ссылка на полный класс защиты повышения частоты
        /// </summary>
        private readonly R81H mVG;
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
            mParameterListView.AddRange(ParameterDictionary.Values);
            //Создаем списки элементов
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                //Определяем имя бокса защиты
                string subName = mVG.BusCount == 1 ? null : string.Format("B{0}", bus + 1);
                ActivateBoxList.Add(new SettingBox(subName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                SettingBoxList.Add(new SettingBox(subName ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                //Добавляем переменные
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level])
                    {
                        IsEnabled = mVG.IsEnabledLevel(bus)
                    });
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level])
                    {
                        IsVisible = (uint)mFileData.LogicControl.V1[bus].Value != 0
                    });
                    // V14 carries Bus and Level so the change handler can find the V3 of the same
                    // bus and level. It is editable only when both VT checks pass for this bus.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V14[bus][level])
                    {
                        Bus = bus,
                        Level = level,
                        IsEnabled = mVG.IsEnabledLevelByBBVT(bus) && mVG.IsEnabledLevelByCLVT(bus),
                        ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
                    });
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    // UpdateV3 reads item.Bus and item.Level to pick the matching V14 value, so
                    // both must be set here.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][level])
                    {
                        Bus = bus,
                        Level = level
                    });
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
        /// Создание экземпляра ViewModel защиты повышения частоты в режиме РПА
        /// </summary>
        /// <param name="win">Окно приложения</param>
        /// <param name="document">Документ - конфигурационный файл</param>
        /// <param name="protectionCode">Код защиты</param>
        public Protection81HViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R81H src = mFileData.Protections.VR81H;
            // mVG is built on a new R81H for mFileData. src supplies the model parameter list and
            // mVG supplies the view list.
            mVG = src.CopyTo<R81H>(new R81H(mFileData));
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
                    // A V14 change recomputes the V3 at V14's own bus and level, because the
                    // coefficient depends on the chosen voltage source.
                    UpdateV3(SettingBoxList[param.Bus].LevelList[param.Level].ParameterDictionary["V3"]);
                }
                else if (param.Param.FieldName == "V3")
                {
                    // A direct V3 edit recomputes only that parameter's real value.
                    UpdateV3(param);
                }
            }
            // The base handler runs for every property change, including ones other than
            // ValueObject, after the recalculation above.
            base.ParameterList_PropertyChanged(sender, e);
        }
        /// <summary>
        /// Пересчёт значения вторичного напряжения в значение первичного
        /// </summary>
        /// <param name="item">Параметр, который участвует в расчете</param>
        private void UpdateV3(ParamViewModel item)
        {
            //Получение коэффициента ТН (фаза или междуфазное)
            VoltageSourceEnum voltageSource = mVG.V14[item.Bus][item.Level].Value;
            // The _Ul scheme selects the interphase coefficient. Every other scheme uses the U1
            // coefficient.
            double k = mFileData.Settings.GetVT_Scheme(item.Bus, voltageSource) == VoltageSchemeEnum._Ul ? GetVT_Coefficient_Interphase(item.Bus, voltageSource) : GetVT_Coefficient_U1(item.Bus, voltageSource);
            // ValueObject must box a double, or the unboxing cast throws InvalidCastException.
            // Example: 1.2 with k = 100 gives 120, and results keep two decimals.
            item.RealValue = System.Math.Round((double)item.ValueObject * k, 2);
        }
        #endregion
        #region Методы локализации
        /// <summary>
        /// Установка текста под локализацию языка
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption81HText;
        }
        #endregion
    }
}
