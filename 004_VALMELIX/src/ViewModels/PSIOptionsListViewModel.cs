/*
 * Shows the output options shared with the PSI data service and reports when none is checked. The
 * constructor and each option-toggle notification rerun that check, which rebuilds the message
 * list and sends it to the mediator with this class name as header. Other headers only update
 * control availability, and StartSaving also clears the previous result text.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Misc;
using VALMELIX.ViewModels.PSIEditor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace VALMELIX.ViewModels
{
    public class PSIOptionsListViewModel : PSIEditorViewModelBase, ISubject
    {
        #region Свойства
        /// <summary>
        /// The constructor replaces this with the data service's collection, so the check reads the
        /// same options this list shows.
        /// </summary>
        public ObservableCollection<OptionBase> OptionsList { get; set; } = new ObservableCollection<OptionBase>();

        public string ResultText
        {
            get => mResultText;
            set => Set(ref mResultText, value);
        }
        #endregion

        #region Внутренние переменные
        private string mResultText;
        #endregion

        #region Конструкторы
        public PSIOptionsListViewModel(PSIDataService service, IMediator mediator, ApplicationTextViewModel appText) : base(service, mediator, appText)
        {
            mPSIDataService = service;
            mMediator = mediator;
            OptionsList = mPSIDataService.OptionsList;
            mViewModelsErrors = new Dictionary<string, string>
            {
                { "NoOptionsSelected", "Необходимо выбрать хотя бы одну опцию!\n" }
            };

            // Runs once on construction, so the initial state is sent at once, as an error when no
            // option starts checked.
            CheckOptionsListField();
        }
        #endregion

        #region Методы
        public void NotifyMediator<T>(string header, ISubject sub, T data = default(T))
        {

            switch (header)
            {
                case "OptionIsCheckedArgs":
                    CheckOptionsListField();
                    break;

                case "StartSaving":
                    // Clears the previous result before the base updates control availability.
                    ResultText = null;
                    ChangeControlEnabled(header);
                    break;

                default:
                    ChangeControlEnabled(header);
                    break;
            }
        }

        private void CheckOptionsListField()
        {
            string senderName = nameof(PSIOptionsListViewModel);

            string propertyName = nameof(OptionsList);

            // Zero checked options marks OptionsList; one or more removes the mark.
            if (mPSIDataService.OptionsList.Where(x => x.IsChecked).Count() < 1)
            {
                mPropertiesWithErrors.Add(propertyName);
            }
            else if (mPropertiesWithErrors.Contains(propertyName))
            {
                mPropertiesWithErrors.Remove(propertyName);
            }

            FillErrorsMessagesList();

            mMediator.Notify(senderName, this, mErrorsMessages);
        }

        #region ViewModelBase
        private protected override void FillErrorsMessagesList()
        {
            // Each marked name maps to one message, and OptionsList is the only name with a
            // message.
            mErrorsMessages.Clear();

            foreach (var propertyName in mPropertiesWithErrors)
            {
                if (propertyName.Equals(nameof(OptionsList)))
                {
                    mErrorsMessages.Add(mViewModelsErrors["NoOptionsSelected"]);
                }
            }
        }
        #endregion

        #endregion
    }
}
