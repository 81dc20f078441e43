using System.ComponentModel;
using LanguageHelper;

namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Базовый класс моделей текстов: хранит выбранную культуру и по её смене загружает тексты
    /// </summary>
    public abstract class TextViewModelBase : INotifyPropertyChanged
    {
        #region Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Контейнер текущей культуры (поле, а не свойство: тексты загружаются по всем открытым свойствам наследника)
        /// </summary>
        public readonly SupportedCultureContainer CurrentSupportedCultureContainer = new SupportedCultureContainer();
        #endregion

        #region Constructors

        public TextViewModelBase()
        {
            CurrentSupportedCultureContainer.SupportedCultureChanged += CurrentSupportedCultureContainer_SupportedCultureChanged;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Задание культуры: наследники загружают свои тексты, у базового класса своих текстов нет
        /// </summary>
        protected virtual void SetSupportedCulture(SupportedCultureInfo culture = null)
        {
        }

        private void CurrentSupportedCultureContainer_SupportedCultureChanged(object sender, SupportedCultureContainer.SupportedCultureChangedEventArgs e)
        {
            SetSupportedCulture(e.NewSupportedCulture);
            //Все тексты сменились: привязки к ним перечитывают значения
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }
        #endregion
    }
}
