using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using System;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Модель отображения элемента списка со свойствами (с галочкой отображения)
    /// </summary>
    public class NameValueItemViewModel : ViewModelBase
    {
        #region Header
        private string mHeader;
        /// <summary>
        /// Заголовок в списке
        /// </summary>
        public string Header
        {
            get { return mHeader; }
            set { Set(ref mHeader, value); }
        }
        #endregion

        #region Name
        private string mName;
        /// <summary>
        /// Имя в списке
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { Set(ref mName, value); }
        }
        #endregion

        #region IsChecked
        private bool mIsChecked;
        /// <summary>
        /// Отметка элемента (галочка)
        /// </summary>
        public bool IsChecked
        {
            get { return mIsChecked; }
            set { Set(ref mIsChecked, value); }
        }
        #endregion

        #region ElementCode
        private ElementCodeEnum mElementCode;
        /// <summary>
        /// Код элемента
        /// </summary>
        public ElementCodeEnum ElementCode
        {
            get { return mElementCode; }
            set { Set(ref mElementCode, value); }
        }
        #endregion

        #region IsVisible
        private bool mIsVisible;
        /// <summary>
        /// Видимость элемента
        /// </summary>
        public bool IsVisible
        {
            get { return mIsVisible; }
            set { Set(ref mIsVisible, value); }
        }
        #endregion        

        /// <summary>
        /// Линия
        /// </summary>
        public int Bus;

        /// <summary>
        /// Уровень
        /// </summary>
        public int Level;

        /// <summary>
        /// Функция активности строки
        /// </summary>
        public Func<int, int, bool> IsEnableFunc;

        public NameValueItemViewModel(string element, string header = null, ElementCodeEnum elementCode = ElementCodeEnum.UNDEFINED, bool isVisible = true)
        {
            mName = element;
            mHeader = header ?? mName;
            ElementCode = elementCode;
            IsVisible = isVisible;
        }

        /// <summary>
        /// Создание копии
        /// </summary>
        /// <returns></returns>
        public NameValueItemViewModel Clone() { return (NameValueItemViewModel)MemberwiseClone(); }
    }
}
