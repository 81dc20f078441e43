/*
 * Drives the board-test step of the PSI editor. NotifyMediator is the entry point. On
 * "OptionIsCheckedArgs" from the data service it picks the current board option, with analog
 * taking priority over motherboard. It then recomputes which controls are visible and revalidates.
 * CheckFields rebuilds the missing-field errors and merges them with the IDataErrorInfo validation
 * errors in FillErrorsMessagesList. It then sends the message list to the mediator under this
 * class's name. Continue releases the data service's pending wait and disables the button until an
 * "OptionCantContinueEventArgs" notification enables it again.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Misc;
using VALMELIX.ViewModels.PSIEditor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels
{
    public partial class PSIBoardTestViewModel : PSIEditorViewModelBase, ISubject, IDataErrorInfo
    {
        #region Свойства

        public bool BoardNumberIsVisible
        {
            get => mBoardNumberIsVisible;
            set => Set(ref mBoardNumberIsVisible, value);
        }

        public bool BoardTestControlsIsVisible
        {
            get => mBoardTestControlsIsVisible;
            set => Set(ref mBoardTestControlsIsVisible, value);
        }

        public string BoardNumber
        {
            get => mBoardNumber;
            set
            {
                // Runs only when Set reports a change. The field check updates the error set but
                // sends nothing; the error list reaches the mediator only when CheckFields runs,
                // for example from the indexer.
                if (Set(ref mBoardNumber, value))
                {
                    CheckBoardNumbersField();
                    mPSIDataService.BoardNumber = value;                    
                }
            }
        }

        public TestingBoardOptionBase CurrentTestBoardOption
        {
            get => mCurrentTestBoardOption;
            set => Set(ref mCurrentTestBoardOption, value);
        }

        public bool TestSettingsIsVisible
        {
            get => mTestSettingsIsVisible;
            set => Set(ref mTestSettingsIsVisible, value);
        }

        public string InstructionText
        {
            get => mInstructionText;
            set => Set(ref mInstructionText, value);
        }

        public bool ContinueButtonIsEnable
        {
            get => mContinueButtonIsEnable;
            set => Set(ref mContinueButtonIsEnable, value);
        }

        public bool ContinueButtonIsVisible
        {
            get => mContinueButtonIsVisible;
            set => Set(ref mContinueButtonIsVisible, value);
        }

        public bool ControlIsVisible
        {
            get => mControlIsVisible;
            set => Set(ref mControlIsVisible, value);
        }

        #endregion

        #region Внутренние переменные

        /// <summary>
        /// Starts empty, so the required-number check flags it as missing until a number is
        /// entered.
        /// </summary>
        private string mBoardNumber = "";

        private bool mIsAnalogBoardTest;
        private bool mIsMotherBoardTest;
        private bool mBoardNumberIsVisible;
        private bool mBoardTestControlsIsVisible;
        private TestingBoardOptionBase mCurrentTestBoardOption;
        private bool mTestSettingsIsVisible;
        private string mInstructionText;
        private bool mContinueButtonIsEnable;
        private bool mContinueButtonIsVisible;
        private bool mControlIsVisible;

        /// <summary>
        /// Kept apart from the missing-field set because CheckFields clears that set on each run,
        /// while this set changes only when the indexer validates a column.
        /// </summary>
        private readonly HashSet<string> mPropertiesWithValidationErrors = new HashSet<string>();
        #endregion

        #region Конструкторы
        public PSIBoardTestViewModel(PSIDataService service, IMediator mediator, ApplicationTextViewModel appText) : base(service, mediator, appText)
        {
            // FillErrorsMessagesList looks these texts up by key, so renaming a key makes that
            // lookup throw KeyNotFoundException.
            mViewModelsErrors = new Dictionary<string, string>
            {
                { "NoBoardNumberListed", "Необходимо указать номер платы\n" },
                { "BoardNumberValidationError", "Указаны некорректные данные платы!\n" },
                { "NoSettingsIsSelected", "Необходимо выбрать хотя бы один пункт настроек!\n" }
            };
        }
        #endregion

        #region Методы
        public void NotifyMediator<T>(string header, ISubject sub, T data = default(T))
        {
            // Runs for every header and every sender, before any filtering below.
            ChangeControlEnabled(header);

            // "EndSaving" disables Continue whatever the sender is.
            if (header == "EndSaving")
            {
                ContinueButtonIsEnable = false;
            }
            
            if (sub is PSIDataService)
            {
                if (header == "OptionIsCheckedArgs")
                {
                    var analogBoardOption = mPSIDataService.OptionsList.OfType<AnalogBoardsTestOption>().FirstOrDefault();
                    var motherBoardOption = mPSIDataService.OptionsList.OfType<MotherBoardsTestOption>().FirstOrDefault();
                    var calibrationOption = mPSIDataService.OptionsList.OfType<CalibrationOption>().FirstOrDefault();
                    var saveAcceptanceTestOption = mPSIDataService.OptionsList.OfType<SaveAcceptanceTestOption>().FirstOrDefault();

                    // An option missing from the list counts as unchecked.
                    mIsAnalogBoardTest = analogBoardOption?.IsChecked ?? false;
                    mIsMotherBoardTest = motherBoardOption?.IsChecked ?? false;

                    // If both board tests are checked, the analog option becomes current.
                    if (mIsAnalogBoardTest)
                    {
                        CurrentTestBoardOption = analogBoardOption;
                    }
                    else if (mIsMotherBoardTest)
                    {
                        CurrentTestBoardOption = motherBoardOption;
                    }
                    else
                    {
                        CurrentTestBoardOption = null;
                    }

                    ControlIsVisible = (mIsAnalogBoardTest || mIsMotherBoardTest ||
                            calibrationOption?.IsChecked == true ||
                            saveAcceptanceTestOption?.IsChecked == true);

                    // Continue is shown for a motherboard test but not for an analog-only test.
                    // For example, analog plus calibration shows it, while analog alone hides it.
                    ContinueButtonIsVisible = (CurrentTestBoardOption is MotherBoardsTestOption ||
                        calibrationOption?.IsChecked == true ||
                        saveAcceptanceTestOption?.IsChecked == true );

                    BoardNumberIsVisible = mIsAnalogBoardTest || mIsMotherBoardTest;
                    BoardTestControlsIsVisible = mIsAnalogBoardTest || mIsMotherBoardTest;
                    // With no current option the lifted comparison of null with 0 yields false, so
                    // settings are hidden.
                    TestSettingsIsVisible = CurrentTestBoardOption?.TestingOptionList.Count > 0;

                    CheckFields();
                }
                else if (header == "SetInstructionTextEventArgs")
                {
                    // With data left at default, a reference type gives null text.
                    InstructionText = data?.ToString();
                }
                else if (header == "OptionCantContinueEventArgs")
                {
                    ContinueButtonIsEnable = true;
                }              
            }

            // Toggling a sub-option inside a board option only revalidates; visibility is not
            // recomputed.
            if (sub is TestingBoardOptionBase && header == "OptionIsCheckedArgs")
            {
                CheckFields();
            }
        }

        /// <summary>
        /// Requires a current board option; with none, the loop dereferences null and throws.
        /// </summary>
        public void SelectAllTestOption(bool isChecked)
        {
            foreach (var option in CurrentTestBoardOption.TestingOptionList)
            {
                option.IsChecked = isChecked;
            }
        }
        
        /// <summary>
        /// Clearing first drops stale missing-field errors before both checks refill the set, and
        /// only then are the messages built and sent.
        /// </summary>
        private void CheckFields()
        {
            mPropertiesWithErrors.Clear();
            CheckBoardNumbersField();
            CheckTestOptionField();

            FillErrorsMessagesList();
            string senderName = nameof(PSIBoardTestViewModel);
            mMediator.Notify(senderName, this, mErrorsMessages);
        }
        
        /// <summary>
        /// With no board test selected the set is left as it is; CheckFields has already cleared
        /// it.
        /// </summary>
        private void CheckBoardNumbersField()
        {
            if (CurrentTestBoardOption == null)
            {
                return;
            }
                
            string propertyName = nameof(BoardNumber);

            // An empty number counts as an error only while a board test is checked; otherwise
            // control falls through and any earlier entry is removed.
            if (BoardNumber == "")
            {
                if (mIsAnalogBoardTest || mIsMotherBoardTest)
                {
                    mPropertiesWithErrors.Add(propertyName);
                    return;
                }
            }

            if (mPropertiesWithErrors.Contains(propertyName))
            {
                mPropertiesWithErrors.Remove(propertyName);
            }
        }
        
        private void CheckTestOptionField()
        {
            // A board option with no sub-options needs no selection, so it never adds this error.
            if (CurrentTestBoardOption == null || !CurrentTestBoardOption.TestingOptionList.Any())
            {
                return;
            }

            // nameof gives "TestingOptionList", the same key FillErrorsMessagesList matches.
            string propertyName = nameof(CurrentTestBoardOption.TestingOptionList);

            int isCheckedOptionsCount = CurrentTestBoardOption.TestingOptionList.Where(option => option.IsChecked).ToList().Count;

            if (isCheckedOptionsCount == 0)
            {
                mPropertiesWithErrors.Add(propertyName);
                return;
            }

            if (mPropertiesWithErrors.Contains(propertyName))
            {
                mPropertiesWithErrors.Remove(propertyName);
            }
        }

        /// <summary>
        /// Only an int result counts. Codes 0 and 1 accept the number. Code 2 (already used) and
        /// code 3 (does not exist) show an error box and reject it. Any other int, or a non-int
        /// result, is rejected without a message.
        /// </summary>
        public bool CheckBoardNumberInDB(string boardNumber)
        {
            var isOnDbInfo = mPSIDataService.CheckBoardNumberInDB(boardNumber);

            if (isOnDbInfo is int result)
            {                
                switch (result)
                {
                    case 2:
                        MessageBox.Show($"Плата {boardNumber} уже используется!", AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Hand);
                        break;

                    case 3:
                        MessageBox.Show($"Платы {boardNumber} не существует!", AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Hand);
                        break;
                }

                return result == 0 || result == 1;
            }
            return false;
        }


        #region ViewModelBase
        /// <summary>
        /// Missing-field messages come first, in set order, followed by validation messages.
        /// </summary>
        private protected override void FillErrorsMessagesList()
        {
            mErrorsMessages.Clear();

            foreach (var propertyName in mPropertiesWithErrors)
            {
                if (propertyName.Equals(nameof(BoardNumber)))
                {
                    mErrorsMessages.Add(mViewModelsErrors["NoBoardNumberListed"]);
                }

                if (propertyName.Equals(nameof(CurrentTestBoardOption.TestingOptionList)))
                {
                    mErrorsMessages.Add(mViewModelsErrors["NoSettingsIsSelected"]);
                }
            }

            foreach (var propertyName in mPropertiesWithValidationErrors)
            {
                if (propertyName.Equals(nameof(BoardNumber)))
                {
                    mErrorsMessages.Add(mViewModelsErrors["BoardNumberValidationError"]);
                }
            }
        }
        #endregion

        #region IDataErrorInfo
        /// <summary>
        /// Only BoardNumber is validated; any other column yields null and removes its entry. Every
        /// read also runs CheckFields, so each validation query sends a fresh error list to the
        /// mediator.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                string result = null;

                if (columnName == nameof(BoardNumber))
                {
                    result = ValidateAnalogBoardNumbers(BoardNumber);
                }                

                if (result == null)
                {
                    mPropertiesWithValidationErrors.Remove(columnName);
                }
                else
                {
                    mPropertiesWithValidationErrors.Add(columnName);
                }
                
                CheckFields();

                return result;
            }
        }

        /// <summary>
        /// Requires a pending WaitForContinued. After the reference is set to null, a second call
        /// before a new wait is assigned would throw.
        /// </summary>
        public void Continue()
        {
            mPSIDataService.WaitForContinued.Continue();
            mPSIDataService.WaitForContinued = null;
            ContinueButtonIsEnable = false;
        }

        /// <summary>
        /// Getter-only and never assigned here, so it returns null.
        /// </summary>
        public string Error
        {
            get;
        }
        #endregion

        #endregion
    }
}
