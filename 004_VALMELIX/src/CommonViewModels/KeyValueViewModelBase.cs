using System;

namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Базовый класс элемента списка выбора: ключ (значение параметра) и его текст
    /// </summary>
    public abstract class KeyValueViewModelBase : ApplicationViewModelBase, ICloneable
    {
        #region Properties

        /// <summary>
        /// Ключ элемента (значение параметра)
        /// </summary>
        public abstract object KeyObject { get; }

        private string mValue;
        /// <summary>
        /// Отображаемый текст элемента
        /// </summary>
        public string Value
        {
            get { return mValue; }
            set { Set(ref mValue, value); }
        }

        private bool mIsEnabled = true;
        /// <summary>
        /// Доступность элемента для выбора
        /// </summary>
        public bool IsEnabled
        {
            get { return mIsEnabled; }
            set { Set(ref mIsEnabled, value); }
        }
        #endregion

        #region Constructors

        protected KeyValueViewModelBase(ApplicationTextViewModel appText) : base(appText)
        {
        }
        #endregion

        #region Methods

        public object Clone()
        {
            return MemberwiseClone();
        }
        #endregion
    }
}
