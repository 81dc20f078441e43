using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace VALMELIX.ViewModels.Equation
{
    /// <summary>
    /// Модель вида: выдержка времени расчетных уравнений (строка таблицы "Выдержки времени")
    /// </summary>
    public class TimeDelayItemViewModel : ViewModelBase, IDataErrorInfo
    {
        #region Constants
        /// <summary>
        /// Ограничения выдержки (как у SectionLogicEqDt.LogicEqDtItem)
        /// </summary>
        private const int NameMaxLength = 32;
        private const double TimeDelayMin = 0;
        private const double TimeDelayMax = 30000000d;
        private const double TimeDelayStep = 1d;
        #endregion

        #region Fields
        private string mName;
        private double mTimeDelayTotal;
        private bool mIsDuplicated;
        private bool mNameIsUsedBySystemVariable;
        private bool mIsValid = true;
        #endregion

        #region Properties
        /// <summary>
        /// Имя выдержки
        /// </summary>
        public string Name
        {
            get { return mName; }
            set
            {
                if (Set(ref mName, value))
                {
                    Validate();
                }
            }
        }

        /// <summary>
        /// Значение выдержки
        /// </summary>
        public double TimeDelayTotal
        {
            get { return mTimeDelayTotal; }
            set
            {
                if (Set(ref mTimeDelayTotal, value))
                {
                    Validate();
                }
            }
        }

        /// <summary>
        /// Имя повторяется в списке выдержек
        /// </summary>
        public bool IsDuplicated
        {
            get { return mIsDuplicated; }
            set
            {
                if (Set(ref mIsDuplicated, value))
                {
                    Validate();
                }
            }
        }

        /// <summary>
        /// Имя занято системной переменной
        /// </summary>
        public bool NameIsUsedBySystemVariable
        {
            get { return mNameIsUsedBySystemVariable; }
            set
            {
                if (Set(ref mNameIsUsedBySystemVariable, value))
                {
                    Validate();
                }
            }
        }

        /// <summary>
        /// Выдержка без ошибок
        /// </summary>
        public bool IsValid
        {
            get { return mIsValid; }
            private set { Set(ref mIsValid, value); }
        }

        /// <summary>
        /// Текст ошибки выдержки (null - ошибок нет)
        /// </summary>
        public string Error => this[nameof(Name)] ?? this[nameof(TimeDelayTotal)];

        public string this[string columnName]
        {
            get
            {
                var appText = Singleton.Instance.AppText;
                switch (columnName)
                {
                    case nameof(Name):
                        if (string.IsNullOrEmpty(Name) || Name.Length > NameMaxLength || !Regex.IsMatch(Name, "^[A-Za-z_][A-Za-z0-9_]*$"))
                        {
                            return appText.TimeDelayNameNotValidText;
                        }
                        if (IsDuplicated)
                        {
                            return appText.NameDuplicateErrorText + " " + Name;
                        }
                        if (NameIsUsedBySystemVariable)
                        {
                            return appText.NameAlreadyUsedBySysVarText;
                        }
                        return null;
                    case nameof(TimeDelayTotal):
                        if (!ValidationHelper.IsValidValue(TimeDelayTotal, TimeDelayMin, TimeDelayMax, TimeDelayStep, 0))
                        {
                            return ValidationHelper.GetValueRange(UnitEnum.Time, TimeDelayMin, TimeDelayMax, TimeDelayStep);
                        }
                        return null;
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="name">Имя выдержки</param>
        /// <param name="totalDelay">Значение выдержки</param>
        public TimeDelayItemViewModel(string name, double totalDelay)
        {
            mName = name;
            mTimeDelayTotal = totalDelay;
            mIsValid = Error == null;
        }

        private void Validate()
        {
            RaisePropertyChanged(nameof(Error));
            IsValid = Error == null;
        }
    }
}
