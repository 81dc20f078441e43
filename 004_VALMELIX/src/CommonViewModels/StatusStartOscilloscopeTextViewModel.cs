namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Статус группы каналов в пуске осциллографа
    /// </summary>
    public class StatusStartOscilloscopeTextViewModel : UnitTextViewModelBase
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="StatusStartOscilloscopeTextViewModel"/>
        /// </summary>
        /// <param name="applicationText">Огбласти текстовых данных</param>
        /// <param name="coefficient">Коэффициент для установки текста</param>
        public StatusStartOscilloscopeTextViewModel(ApplicationTextViewModel applicationText,
                                                    double coefficient) : base(applicationText, coefficient)
        {
        }

        /// <summary>
        /// Устанавливает текст статуса одной из четырех групп каналов в пуске осциллографа
        /// </summary>
        protected override void SetSupportedCulture()
        {
            var chanGroupText = "";
            switch (Coefficient)
            {
                case(1):
                    chanGroupText = mApplicationText.StatusStartOscilloscopeOneText;
                    break;
                case (2):
                    chanGroupText = mApplicationText.StatusStartOscilloscopeTwoText;
                    break;
                case (3):
                    chanGroupText = mApplicationText.StatusStartOscilloscopeThreeText;
                    break;
                case (4):
                    chanGroupText = mApplicationText.StatusStartOscilloscopeFourText;
                    break;
            }
            
            WindowText = chanGroupText;
        }
    }
}
