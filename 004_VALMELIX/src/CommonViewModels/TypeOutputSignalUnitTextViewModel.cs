namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Выходной сигнал элемента
    /// </summary>
    public class TypeOutputSignalUnitTextViewModel : UnitTextViewModelBase
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="TypeOutputSignalUnitTextViewModel"/>
        /// </summary>
        /// <param name="applicationText">Огбласти текстовых данных</param>
        /// <param name="coefficient">Код выходного сигнала</param>
        public TypeOutputSignalUnitTextViewModel(ApplicationTextViewModel applicationText,
                                                 double coefficient) : base(applicationText, coefficient)
        {
            SetSupportedCulture();
        }
        
        /// <summary>
        /// Устанавливает текст типа выходного сигнала
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = Coefficient == 0 ? mAppText.SourceText :
                         Coefficient == 1 ? mAppText.PulseText  :
                         Coefficient == 2 ? mAppText.RestrainedText : "";
        }
    }
}
