/*
 * Backs a panel of equation operators. Each Add method raises OperationInsert with one fixed
 * operator string, which a subscriber then inserts. The window caption comes from localized text
 * in SetSupportedCulture, and the constructor calls that method once.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels.OscillographSettings;


namespace VALMELIX.ViewModels.Equation
{
    /// <summary>
    /// Модель представления: панель операторов для расчетных уравнений.
    /// </summary>
    public class EquationOperatorsControlViewModel : WindowViewModelBase
	{
		/// <summary>
		/// Событие вставки выбранного оператора
		/// </summary>
		public event SignalsViewModel.StringEventHandler OperationInsert;

		public EquationOperatorsControlViewModel() : base(null)
		{
            SetSupportedCulture();
        }

		/// <summary>
		/// Вызывается для установки выбранного языка.
		/// </summary>
		protected override void SetSupportedCulture()
        {
            WindowText = mAppText.OperationListText;
        }

		public void AddEqually()
        {
			// Invoke is called directly on the event, so a handler must be subscribed before any
			// Add method runs, or a NullReferenceException is thrown.
			OperationInsert.Invoke("=");
        }

		public void AddAnd()
        {
            OperationInsert.Invoke("AND");
        }

		public void AddOr()
        {
            OperationInsert.Invoke("OR");
        }

		public void AddXor()
        {
            OperationInsert.Invoke("XOR");
        }

		public void AddNot()
        {
            OperationInsert.Invoke("NOT");
        }

		public void AddPeriod()
        {
            OperationInsert.Invoke(",");
        }

		public void AddParentheses()
        {
            // Inserts both parentheses together as a single two-character string.
            OperationInsert.Invoke("()");
        }
	}
}
