using System.Windows;

namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Базовый класс модели окна (панели): окно-владелец и заголовок
    /// </summary>
    public abstract class WindowViewModelBase : ApplicationViewModelBase
    {
        #region Members

        protected readonly Window mWindow;
        #endregion

        #region Properties

        private string mWindowText;
        /// <summary>
        /// Заголовок окна (вкладки)
        /// </summary>
        public string WindowText
        {
            get { return mWindowText; }
            set { Set(ref mWindowText, value); }
        }
        #endregion

        #region Constructors

        public WindowViewModelBase(Window win, ApplicationTextViewModel appText = null) : base(appText)
        {
            mWindow = win;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Обновление текстов: наследники задают свои тексты, у базового класса своих текстов нет
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Закрытие модального окна с результатом
        /// </summary>
        public void CloseWindow(bool dialogResult)
        {
            mWindow.DialogResult = dialogResult;
        }
        #endregion
    }
}
