namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Представляет строку состояния режимов работы индикаторов
    /// </summary>
    public class StatusLedModeTextViewModel : UnitTextViewModelBase
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="StatusLedModeTextViewModel"/>
        /// </summary>
        /// <param name="applicationText">Огбласти текстовых данных</param>
        /// <param name="coefficient">Код режима работы индикаторов</param>
        public StatusLedModeTextViewModel(ApplicationTextViewModel applicationText,
                                          double coefficient) : base(applicationText, coefficient)
        {
        }
        
        /// <summary>
        /// Устанавливает текст режима работы индикаторов
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = Coefficient == 3 ? mApplicationText.StatusLedMode3Text              :
                         Coefficient == 2 ? mApplicationText.StatusLedMode2Text              :
                         Coefficient == 1 ? mApplicationText.StatusLedMode1Text              : mApplicationText.StatusLedMode0Text;        
        }
    }
}
