/*
 * Holds the PSI document settings (terminal data, the test and production dates, and the employees
 * ticked for an acceptance test or a datasheet) and checks them against the output options chosen
 * in the data service. Option toggles relayed by the mediator, employee check-box changes and
 * IDataErrorInfo queries all end in CheckFields. CheckFields rebuilds the set of failing property
 * names, turns it into messages and sends them to the mediator with this class name as header. The
 * date setters only rerun the date checks and push the new text to the shared service. Format
 * errors from the indexer live in a separate set, so each rebuild keeps them.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Helpers.WordCreation;
using VALMELIX.Misc;
using VALMELIX.ViewModels.PSIEditor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace VALMELIX.ViewModels
{
    public class PSIDocSettingsViewModel : PSIEditorViewModelBase, ISubject, IDataErrorInfo
    {
        #region Свойства
        /// <summary>
        /// Shown only while an acceptance test or a datasheet is selected; CheckFields recomputes
        /// it on every run.
        /// </summary>
        public bool DocSettingsIsVisible
        {
            get => mDocSettingsIsVisible;
            set => Set(ref mDocSettingsIsVisible, value);
        }

        /// <summary>
        /// The constructor swaps this for the data service's own collection, so ticks made here are
        /// seen by the service and by the checks below.
        /// </summary>
        public ObservableCollection<PSIEmployee> EmployeesList { get; set; } = new ObservableCollection<PSIEmployee>();

        public string TerminalNumber
        {
            get => mTerminalNumber;
            set => Set(ref mTerminalNumber, value);
        }

        public string TestDate {
            get => mTestDate;
            set
            {
                // Set reports a change; only then are the date checks rerun and the text pushed to
                // the service. The service therefore holds the last edited string, even one that
                // does not parse.
                if (Set(ref mTestDate, value))
                {
                    CheckDateFields();
                    mPSIDataService.TestDate = value;                    
                }                    
            }
        }

        public string ProductionDate
        {
            get => mProductionDate;
            set
            {
                if (Set(ref mProductionDate, value))
                {                  
                    CheckDateFields();
                    mPSIDataService.ProductionDate = value;
                }
            }
        }

        public string TerminalType
        {
            get => mTerminalType;
            set => Set(ref mTerminalType, value);
        }

        public bool IsDataSheet
        {
            get => mIsDataSheet;
            set
            {
                // A change in either direction unticks every employee's datasheet box, so
                // selections never carry over between toggles.
                if (Set(ref mIsDataSheet, value))
                {
                    ClearEmployeesList(nameof(IsDataSheet));
                }
            }
        }

        public bool IsAcceptanceTest
        {
            get => mIsAcceptanceTest;
            set
            {
                // A change in either direction unticks every employee's acceptance-test box.
                if (Set(ref mIsAcceptanceTest, value))
                {
                    ClearEmployeesList(nameof(IsAcceptanceTest));
                }
            }
        }
        #endregion

        #region Внутренние переменные
        private bool mDocSettingsIsVisible;
        private string mTerminalNumber;
        private string mTestDate;
        private string mProductionDate;
        private string mTerminalType;        
        private bool mIsDataSheet;
        private bool mIsAcceptanceTest;
        /// <summary>
        /// Limits used by CheckListMaxSelected: one employee for a datasheet, three for an
        /// acceptance test.
        /// </summary>
        private const int mEmployeesForDatasheetMaxCount = 1;
        private const int mEmployeesForAcceptanceTestMaxCount = 3;

        /// <summary>
        /// Date properties that failed the format check in the indexer. They are kept apart from
        /// mPropertiesWithErrors because CheckFields clears that set on every run.
        /// </summary>
        private readonly HashSet<string> mPropertiesWithValidationErrors = new HashSet<string>();
        #endregion

        #region Конструкторы
        public PSIDocSettingsViewModel(PSIDataService service, IMediator mediator, ApplicationTextViewModel appText) : base(service, mediator, appText)
        {
            mPSIDataService = service;
            mMediator = mediator;
            AppText = appText;
            // Initial values come from the shared service; these two setters do not write back to
            // it.
            TerminalType = mPSIDataService.TerminalType;
            TerminalNumber = mPSIDataService.TerminalNumber;
            EmployeesList = mPSIDataService.EmployeesList;
            // Subscribes each employee already in the shared list, so ticking either box reruns
            // CheckFields.
            foreach (var employee in EmployeesList)
            {
                employee.PropertyChanged += Employee_PropertyChanged;
            }
            // Assigned through the property, so when the service value differs from the unset
            // field the date checks run here as well.
            TestDate = mPSIDataService.TestDate;
            // Message texts keyed by error kind; FillErrorsMessagesList picks from these.
            mViewModelsErrors = new Dictionary<string, string>
            {
                { "NoEmployeeSelected", "Необходимо выбрать ответственного/ых сотрудника/ов\n" },
                { "IncorrectlyTerminalData", "Неправильно заполнены данные терминала!\n" }
            };
        }
        #endregion

        #region Методы
        public void NotifyMediator<T>(string header, ISubject sub, T data = default(T))
        {
            if (sub is PSIDataService)
            {
                // For this header the first option of each type decides its flag, and a missing
                // option counts as unchecked. Changing a flag also unticks that document's
                // employees before CheckFields runs.
                if (header == "OptionIsCheckedArgs")
                {
                    IsAcceptanceTest = mPSIDataService.OptionsList.OfType<SaveAcceptanceTestOption>().FirstOrDefault()?.IsChecked ?? false;
                    IsDataSheet = mPSIDataService.OptionsList.OfType<SaveDatasheetOption>().FirstOrDefault()?.IsChecked ?? false;
                    CheckFields();
                }                
            }
            // Every header, from any sender, reaches the base to update control availability.
            ChangeControlEnabled(header);
        }

        /// <summary>
        /// Отметка сотрудника - перепроверка формы (число отмеченных, доступность запуска)
        /// </summary>
        private void Employee_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property names are ignored, including the enabled flags that
            // CheckListMaxSelected sets, so those updates do not start another CheckFields.
            if (e.PropertyName == nameof(PSIEmployee.ForAcceptanceTestIsChecked) || e.PropertyName == nameof(PSIEmployee.ForDatasheetIsChecked))
            {
                CheckFields();
            }
        }

        public void CheckFields()
        {
            // Starts from an empty set so errors of a document type that was just deselected
            // disappear; format errors survive in the separate validation set.
            mPropertiesWithErrors.Clear();
            DocSettingsIsVisible = IsAcceptanceTest || IsDataSheet;

            // With neither document selected no field is required, so only format errors can still
            // produce a message.
            if (IsAcceptanceTest || IsDataSheet)
            {
                CheckListMaxSelected();
                CheckEmployeesListField();
                CheckDateFields();
            }
            
            FillErrorsMessagesList();

            // The class name serves as the header and the current message list as the payload.
            string senderName = nameof(PSIDocSettingsViewModel);
            mMediator.Notify(senderName, this, mErrorsMessages);
        }

        private void CheckDateFields()
        {
            // An empty test date is always marked here; an empty production date only during an
            // acceptance test.
            CheckFieldIsEmpty(TestDate, nameof(TestDate));
            if (IsAcceptanceTest)
            {
                CheckFieldIsEmpty(ProductionDate, nameof(ProductionDate));
            }           

            // Ordering is compared only when both strings are present.
            if (string.IsNullOrEmpty(TestDate) || string.IsNullOrEmpty(ProductionDate))
            {
                return;
            }

            DateTime productionDate;
            DateTime testDate;

            // A string that fails to parse leaves DateTime.MinValue (year 1, month 1), and the
            // comparison runs against that; bad formats are reported by the indexer instead.
            DateTime.TryParse(mProductionDate, out productionDate);
            DateTime.TryParse(mTestDate, out testDate);

            // Compares year, then month, ignoring the day. Production in May 2024 against a test
            // on 10 April 2024 is an error; production in April 2024 against the same test passes.
            if (IsAcceptanceTest && (productionDate.Year > testDate.Year || (productionDate.Year == testDate.Year && productionDate.Month > testDate.Month)))
            {
                mPropertiesWithErrors.Add(nameof(ProductionDate));
            }
            else if (mPropertiesWithErrors.Contains(nameof(ProductionDate)))
            {
                mPropertiesWithErrors.Remove(nameof(ProductionDate));
            }
            // Outside an acceptance test the production date is neither required nor ordered, so
            // any earlier mark is dropped.
            if (!IsAcceptanceTest && mPropertiesWithErrors.Contains(nameof(ProductionDate)))
            {
                mPropertiesWithErrors.Remove(nameof(ProductionDate));
            }
        }

        private void CheckFieldIsEmpty(string value, string propertyName)
        { 
            // Marks the property when empty, otherwise removes an earlier mark for it.
            if (string.IsNullOrEmpty(value))
            {
                mPropertiesWithErrors.Add(propertyName);
                return;
            }
            
            if (mPropertiesWithErrors.Contains(propertyName))
            {
                mPropertiesWithErrors.Remove(propertyName);
            }
        }

        public void CheckEmployeesListField()
        {
            int selectedForAcceptanceEmployeesCount = EmployeesList.Where(x => x.ForAcceptanceTestIsChecked).Count();
            int selectedForDatasheetEmployeesCount = EmployeesList.Where(x => x.ForDatasheetIsChecked).Count();

            // A document type that is not selected needs no employees, and a selected one needs at
            // least one ticked. With an acceptance test on and nobody ticked for it, EmployeesList
            // is marked even if the datasheet has its employee.
            bool isOk3 = !IsAcceptanceTest || selectedForAcceptanceEmployeesCount > 0;
            bool isOk2 = !IsDataSheet || selectedForDatasheetEmployeesCount > 0;
            if (!(isOk3 && isOk2))
            {
                mPropertiesWithErrors.Add("EmployeesList");
            }
            else if (mPropertiesWithErrors.Contains("EmployeesList"))
            {
                mPropertiesWithErrors.Remove("EmployeesList");
            }
        }

        public void CheckListMaxSelected()
        {
            int selectedForAcceptanceEmployeesCount = EmployeesList.Where(x => x.ForAcceptanceTestIsChecked).Count();
            int selectedForDatasheetEmployeesCount = EmployeesList.Where(x => x.ForDatasheetIsChecked).Count();

            foreach (var employee in EmployeesList)
            {
                // A box stays enabled while its document is selected and the limit is not reached.
                // At the limit only ticked boxes stay enabled, so they can still be unticked. With
                // five employees and three acceptance boxes ticked, the other two are disabled;
                // one datasheet tick disables every other datasheet box.
                employee.ForAcceptanceTestIsEnabled = IsAcceptanceTest && (selectedForAcceptanceEmployeesCount != mEmployeesForAcceptanceTestMaxCount || employee.ForAcceptanceTestIsChecked);
                employee.ForDatasheetIsEnabled = IsDataSheet && (selectedForDatasheetEmployeesCount != mEmployeesForDatasheetMaxCount || employee.ForDatasheetIsChecked);
            }
        }

        /// <summary>
        /// Unticks only the box of the named document type; any other property name leaves the list
        /// unchanged.
        /// </summary>
        private void ClearEmployeesList(string propertyName)
        {
            foreach (var employee in EmployeesList)
            {
                if (propertyName == nameof(IsAcceptanceTest))
                {
                    employee.ForAcceptanceTestIsChecked = false;
                }
                else if (propertyName == nameof(IsDataSheet))
                {
                    employee.ForDatasheetIsChecked = false;
                }
            }
        }

        #region ViewModelBase
        private protected override void FillErrorsMessagesList()
        {
            // Turns marked names into distinct messages. Missing employees give one message.
            // Either date, whether empty, out of order or badly formatted, adds the shared
            // terminal-data message only once.
            mErrorsMessages.Clear();

            foreach (var propertyName in mPropertiesWithErrors)
            {
                if (propertyName.Equals(nameof(EmployeesList)))
                {
                    if (!mErrorsMessages.Contains(mViewModelsErrors["NoEmployeeSelected"]))
                    {
                        mErrorsMessages.Add(mViewModelsErrors["NoEmployeeSelected"]);
                    }
                }
                else if (propertyName.Equals(nameof(TestDate)) || propertyName.Equals(nameof(ProductionDate)))
                {
                    if (!mErrorsMessages.Contains(mViewModelsErrors["IncorrectlyTerminalData"]))
                    {
                        mErrorsMessages.Add(mViewModelsErrors["IncorrectlyTerminalData"]);
                    }
                }
            }

            // Fill errors from validation
            foreach (var propertyName in mPropertiesWithValidationErrors)
            {
                if (propertyName.Equals(nameof(TestDate)) || propertyName.Equals(nameof(ProductionDate)))
                {
                    if (!mErrorsMessages.Contains(mViewModelsErrors["IncorrectlyTerminalData"]))
                    {
                        mErrorsMessages.Add(mViewModelsErrors["IncorrectlyTerminalData"]);
                    }
                }
            }
        }

        #endregion

        #region IDataErrorInfo
        /// <summary>
        /// Queried per property name through IDataErrorInfo. Only the two dates are checked, and an
        /// empty value passes here because emptiness is handled by CheckFieldIsEmpty.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                switch (columnName)
                {
                    case nameof(TestDate):
                        // The test date must be a full day such as 10.04.2024, read with the
                        // current culture.
                        if (!string.IsNullOrEmpty(TestDate) && !DateTime.TryParseExact(TestDate, "dd.MM.yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out _))
                        {
                            result = AppText.DateValidationErrorText;
                        }
                        break;

                    case nameof(ProductionDate):
                        // The production date is month and year only, such as 04.2024.
                        if (!string.IsNullOrEmpty(ProductionDate) && !DateTime.TryParseExact(ProductionDate, "MM.yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out _))
                        {
                            result = AppText.DateValidationErrorText;
                        }
                        break;
                }

                // Records the result for this column alone; any other column name yields null and
                // is removed from the validation set.
                if (result == null)
                {
                    mPropertiesWithValidationErrors.Remove(columnName);
                }
                else
                {
                    mPropertiesWithValidationErrors.Add(columnName);
                }

                // Every query republishes the whole error list, so a format error reaches the
                // mediator without waiting for another change.
                CheckFields();

                return result;
            }
        }

        /// <summary>
        /// Never assigned, so it stays null and no object-level error is reported.
        /// </summary>
        public string Error { get; }
        #endregion
        #endregion
    }
}
