using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Защита от отказа выключателя в режиме РПА
    /// </summary>
    public class Protection50BFViewModel : ProtectionBaseViewModel
    {
        #region Базовые поля ViewModel
        /// <summary>
        /// Ссылка на полный класс защиты от отказа выключателя
        /// </summary>
        private readonly R50BF mVG;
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
            ParameterDictionary.Add(new ParamViewModel(mVG.V57)
            {
                IsEnabled = mVG.IsEnabledKey(),
                ToolTip = mVG.IsEnabledKey() ? null : mAppText.CheckKey50BFToolTipText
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
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]));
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
        /// Создание экземпляра ViewModel защиты от отказа выключателя
        /// </summary>
        /// <param name="win">Окно приложения</param>
        /// <param name="document">Документ - конфигурационный файл</param>
        /// <param name="protectionCode">Код защиты</param>
        public Protection50BFViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            R50BF src = mFileData.Protections.VR50BF;
            mVG = src.CopyTo<R50BF>(new R50BF(mFileData));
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
            WindowText = mAppText.ProtectionCaption50BFText;
        }
        #endregion
    }
}
