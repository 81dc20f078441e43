using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.ViewModels.OscillographSettings
{
    /// <summary>
    /// Модель представления: категории сигналов, которые может регистрировать осциллограф
    /// (ТИС защит, дискретные входы, переменные)
    /// </summary>
    public class CategoriesSignalsViewModel : ApplicationViewModelBase
    {
        #region Private fields

        private bool mIsShowAll;

        #endregion

        #region Public properties

        /// <summary>
        /// Защиты РПА
        /// </summary>
        public SignalsViewModel ProtectionsRpa { get; }

        /// <summary>
        /// Защиты ФАБТ
        /// </summary>
        public SignalsViewModel ProtectionsFabt { get; }

        /// <summary>
        /// Защиты РНМ
        /// </summary>
        public SignalsViewModel ProtectionsRnm { get; }

        /// <summary>
        /// Защиты АБТ
        /// </summary>
        public SignalsViewModel ProtectionsAbt { get; }

        /// <summary>
        /// Логические входы
        /// </summary>
        public SignalsViewModel LogicalInput { get; }

        /// <summary>
        /// Переменные
        /// </summary>
        public SignalsViewModel Variables { get; }

        /// <summary>
        /// Список категорий
        /// </summary>
        public List<SignalsViewModel> SignalsList { get; } = new List<SignalsViewModel>();

        /// <summary>
        /// Тип текущей конфигурации
        /// </summary>
        public ApplicationTypeEnum ApplicationType { get; }

        /// <summary>
        /// Видимость защит РНМ
        /// </summary>
        public bool IsVisibleRnm { get; }

        /// <summary>
        /// Показать все сигналы, в том числе неиспользуемые
        /// </summary>
        public bool IsShowAll
        {
            get => mIsShowAll;
            set
            {
                if (Set(ref mIsShowAll, value))
                {
                    SignalsList.ForEach(g => g.IsShowAll = value);
                }
            }
        }

        /// <summary>
        /// Все сигналы всех категорий
        /// </summary>
        public IEnumerable<NameValueItemViewModel> AllItems => SignalsList.SelectMany(g => g.AllItems);

        #endregion

        #region Constructor

        public CategoriesSignalsViewModel(SignalTreeList signalTreeList, ApplicationTypeEnum applicationType, bool isVisibleRnm) : base(null)
        {
            ApplicationType = applicationType;
            IsVisibleRnm = isVisibleRnm;

            if (ApplicationType == ApplicationTypeEnum.Rpa)
            {
                SignalsList.Add(ProtectionsRpa = new SignalsViewModel(signalTreeList.ProtectionsRpaList, true, true));
            }
            else
            {
                SignalsList.Add(ProtectionsFabt = new SignalsViewModel(signalTreeList.ProtectionsFabtList, true, true));
                if (IsVisibleRnm)
                {
                    SignalsList.Add(ProtectionsRnm = new SignalsViewModel(signalTreeList.ProtectionsRnmList, true, true));
                }
                SignalsList.Add(ProtectionsAbt = new SignalsViewModel(signalTreeList.ProtectionsAbtList, true, true));
            }

            SignalsList.Add(LogicalInput = new SignalsViewModel(signalTreeList.LogicalInputList, true));
            SignalsList.Add(Variables = new SignalsViewModel(signalTreeList.VariablesList, true, true));
        }

        #endregion

        #region Overridden methods

        protected override void SetSupportedCulture()
        {
        }

        #endregion
    }
}
