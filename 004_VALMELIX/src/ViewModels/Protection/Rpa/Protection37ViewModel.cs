using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Защита минимального тока в режиме РПА
    /// </summary>
    public class Protection37ViewModel : ProtectionBaseViewModel
    {
        #region Базовые поля ViewModel
        /// <summary>
        /// Ссылка на полный класс защиты минимального тока
        /// </summary>
        private readonly R37 mVG;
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
                    // Level activation is editable only when IsEnabledLevel allows it for this
                    // bus.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level])
                    {
                        IsEnabled = mVG.IsEnabledLevel(bus)
                    });
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    // V27 is shown only when the bus's LogicControl V1 is non-zero and IsRpa5 is
                    // false.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level])
                    {
                        IsVisible = mFileData.LogicControl.V1[bus].Value != 0 && !mFileData.IsRpa5
                    });
                    // Activation parameters of each level enter the view list before that level's
                    // settings parameters.
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    // No Bus or Level is set on these settings parameters. Nothing in this class
                    // looks them up by position.
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V16[bus][level]));
                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
                // This runs once per bus, after every level's V27 has been added, so it acts on
                // the complete box.
                ActivateBoxList[bus].SetVisible("V27");
            }
            //Создание списка параметров осциллограмм с аварии
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            //Создание базовых параметров
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }
        #endregion

        #region Свойства видимости для РПА – 4
        /// <summary>
        /// Видимость доп. вкладки для РПА-4
        /// </summary>
        public Visibility IsAdditionalVisibility => mFileData.IsRpa5 ? Visibility.Collapsed : Visibility.Visible;
        #endregion

        #region Конструкторы
        /// <summary>
        /// Создание экземпляра ViewModel защиты минимального тока
        /// </summary>
        /// <param name="win">Окно приложения</param>
        /// <param name="document">Документ - конфигурационный файл</param>
        /// <param name="protectionCode">Код защиты</param>
        public Protection37ViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R37 src = mFileData.Protections.VR37;
            // mVG is built on a new R37 for mFileData. src supplies the model parameter list and
            // mVG supplies the view list.
            mVG = src.CopyTo<R37>(new R37(mFileData));
            //Инициализация защиты
            InitObject(src.ParameterList, mVG.ParameterList);
            //Чтобы добавились зависимости в расчете необходимо нажать кнопку Default
            CancelModel();
            //Установка текста под локализацию
            SetSupportedCulture();
        }
        #endregion

        #region Методы локализации
        /// <summary>
        /// Установка текста под локализацию языка
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption37Text;
        }
        #endregion
    }
}
