using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels.OscillographSettings;

namespace VALMELIX.ViewModels.Equation
{
    /// <summary>
    /// Модель представления для операторов.
    /// </summary>
    public class EquationOperatorsViewModel : ApplicationViewModelBase
    {
        #region Public events

        /// <summary>
        /// Событие обращения к методу вставки операторов.
        /// </summary>
        public event SignalsViewModel.StringEventHandler OperationInsert;

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор для разработчика.
        /// </summary>
        public EquationOperatorsViewModel() : base(null)
        {
            SetSupportedCulture();
        }

        #endregion

        #region Overridden methods

        protected override void SetSupportedCulture()
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Добавление оператора "=".
        /// </summary>
        public void AddEqually()
        {
            OperationInsert.Invoke("=");
        }

        /// <summary>
        /// Добавление оператора "AND".
        /// </summary>
        public void AddAnd()
        {
            OperationInsert.Invoke("AND");
        }

        /// <summary>
        /// Добавление оператора "OR".
        /// </summary>
        public void AddOr()
        {
            OperationInsert.Invoke("OR");
        }

        /// <summary>
        /// Добавление оператора "XOR".
        /// </summary>
        public void AddXor()
        {
            OperationInsert.Invoke("XOR");
        }

        /// <summary>
        /// Добавление оператора "NOT".
        /// </summary>
        public void AddNot()
        {
            OperationInsert.Invoke("NOT");
        }

        /// <summary>
        /// Добавление разделителя ",".
        /// </summary>
        public void AddPeriod()
        {
            OperationInsert.Invoke(",");
        }

        /// <summary>
        /// Добавление скобок "()".
        /// </summary>
        public void AddParentheses()
        {
            OperationInsert.Invoke("()");
        }

        #endregion
    }
}
