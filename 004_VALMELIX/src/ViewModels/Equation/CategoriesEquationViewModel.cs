using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.OscillographSettings;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALMELIX.ViewModels.Equation
{
    /// <summary>
    /// Модель представления для категорий уравнения.
    /// </summary>
    public class CategoriesEquationViewModel : ApplicationViewModelBase
    {
        #region Private fields

        /// <summary>
        /// Выбор всех сигналов в категории.
        /// </summary>
        private bool mIsShowAll;

        /// <summary>
        /// Название выбранного входного сигнала.
        /// </summary>
        private string mInputName;

        #endregion

        #region Public events

        /// <summary>
        /// Событие обращения к методу вставки переменной.
        /// </summary>
        public event SignalsViewModel.StringEventHandler InsertVariable
        {
            add
            {
                foreach (SignalsViewModel item in SignalsList)
                {
                    item.InsertVariable += value;
                }
            }
            remove
            {
                foreach (SignalsViewModel item in SignalsList)
                {
                    item.InsertVariable -= value;
                }
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Выбор защит РПА.
        /// </summary>
        public SignalsViewModel ProtectionsRpa { get; }

        /// <summary>
        /// Выбор защит ФАБТ.
        /// </summary>
        public SignalsViewModel ProtectionsFabt { get; }

        /// <summary>
        /// Выбор защит РНМ.
        /// </summary>
        public SignalsViewModel ProtectionsRnm { get; }

        /// <summary>
        /// Выбор защит АБТ.
        /// </summary>
        public SignalsViewModel ProtectionsAbt { get; }

        /// <summary>
        /// Выбор логических входов.
        /// </summary>
        public SignalsViewModel LogicalInput { get; }

        /// <summary>
        /// Выбор РДИ.
        /// </summary>
        public SignalsViewModel RDI { get; }

        /// <summary>
        /// Выбор НДИ.
        /// </summary>
        public SignalsViewModel NDI { get; }

        /// <summary>
        /// Выбор ВМИ.
        /// </summary>
        public SignalsViewModel HMI { get; }

        /// <summary>
        /// Выбор переменных.
        /// </summary>
        public SignalsViewModel Variables { get; }

        /// <summary>
        /// Выбор специальных функций.
        /// </summary>
        public SignalsViewModel SpecialFunctions { get; }

        /// <summary>
        /// Список категорий с вложенными сигналами.
        /// </summary>
        public List<SignalsViewModel> SignalsList { get; }

        /// <summary>
        /// Тип текущей конфигурации.
        /// </summary>
        public ApplicationTypeEnum ApplicationType { get; }

        /// <summary>
        /// Логическое выражение, показывающее, выбрана ли вкладка "Защиты ФАБТ".
        /// </summary>
        public bool IsTabFabtSelected => ApplicationType == ApplicationTypeEnum.Fabt;

        /// <summary>
        /// Логическое выражение, показывающее, выбрана ли вкладка "Защиты АБТ".
        /// </summary>
        public bool IsTabAbtSelected => ApplicationType == ApplicationTypeEnum.Abt;

        /// <summary>
        /// Выбор всех сигналов.
        /// </summary>
        public bool IsShowAll
        {
            get => mIsShowAll;
            set
            {
                if (Set(ref mIsShowAll, value))
                {
                    foreach (SignalsViewModel item in SignalsList)
                    {
                        item.IsShowAll = value;
                    }
                }
            }
        }

        /// <summary>
        /// Название выбранного входного сигнала.
        /// </summary>
        public string InputName
        {
            get => mInputName;
            set => Set(ref mInputName, value);
        }

        /// <summary>
        /// Видимость специальных функций.
        /// </summary>
        public bool IsVisibleSpecialFunctions { get; }

        /// <summary>
        /// Видимость НДИ.
        /// </summary>
        public bool IsVisibleNDI { get; }
        
        /// <summary>
        /// Видимость защит РНМ.
        /// </summary>
        public bool IsVisibleRnm { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Конструктор для разработчика.
        /// </summary>
        public CategoriesEquationViewModel(SignalTreeList signalTreeList, ApplicationTypeEnum applicationType, bool isVisibleSpecialFunctions,
            bool isVisibleRnm, bool checkedIsVisible = false) : base(null)
        {
            IsVisibleSpecialFunctions = isVisibleSpecialFunctions;
            IsVisibleNDI = isVisibleSpecialFunctions;
            IsVisibleRnm = isVisibleRnm;
            ApplicationType = applicationType;
            SignalsList = new List<SignalsViewModel>();

            if (ApplicationType == ApplicationTypeEnum.Rpa)
            {
                SignalsList.Add(ProtectionsRpa = new SignalsViewModel(signalTreeList.ProtectionsRpaList, true, checkedIsVisible));
            }
            else
            {
                SignalsList.Add(ProtectionsFabt = new SignalsViewModel(signalTreeList.ProtectionsFabtList, true, checkedIsVisible));
                SignalsList.Add(ProtectionsRnm = new SignalsViewModel(signalTreeList.ProtectionsRnmList, true, checkedIsVisible));
                SignalsList.Add(ProtectionsAbt = new SignalsViewModel(signalTreeList.ProtectionsAbtList, true, checkedIsVisible));
            }

            SignalsList.Add(LogicalInput = new SignalsViewModel(signalTreeList.LogicalInputList, checkedIsVisible));
            SignalsList.Add(RDI = new SignalsViewModel(signalTreeList.RDIList, checkedIsVisible));
            SignalsList.Add(NDI = new SignalsViewModel(signalTreeList.NDIList, checkedIsVisible));
            SignalsList.Add(HMI = new SignalsViewModel(signalTreeList.HMIList, checkedIsVisible));
            SignalsList.Add(Variables = new SignalsViewModel(signalTreeList.VariablesList, true, checkedIsVisible));
            SignalsList.Add(SpecialFunctions = new SignalsViewModel(signalTreeList.FunctionOperationList, checkedIsVisible));

            foreach (SignalsViewModel item in SignalsList)
            {
                item.PropertyChanged += Signals_PropertyChanged;
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Обработчик события изменения свойства в модели сигналов.
        /// </summary>
        private void Signals_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(InputName)))
            {
                if (sender is SignalsViewModel signals)
                {
                    InputName = signals.InputName;
                }
            }
        }

        #endregion

        #region Overridden methods

        protected override void SetSupportedCulture()
        {
        }

        #endregion
    }
}
