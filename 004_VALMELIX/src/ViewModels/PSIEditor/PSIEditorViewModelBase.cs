/*
 * Shared base for the editor view models. It holds the data service, mediator and text resources
 * handed in by the constructor. It also holds error bookkeeping collections for derived classes.
 * Saving notifications arrive as header strings through ChangeControlEnabled, which turns
 * ControlIsEnable off while a save is in progress and back on when it ends.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Misc;
using System.Collections.Generic;

namespace VALMELIX.ViewModels.PSIEditor
{
    public class PSIEditorViewModelBase : ViewModelBase
    {
        private protected PSIDataService mPSIDataService;
        private protected IMediator mMediator;

        public ApplicationTextViewModel AppText { get; set; }

        private bool mControlIsEnable = true;
        public bool ControlIsEnable
        {
            get { return mControlIsEnable; }
            set { Set(ref mControlIsEnable, value); }
        }

        /// <summary>
        /// Error message container for all elements inside window
        /// </summary>
        private protected Dictionary<string, string> mViewModelsErrors;
        /// <summary>
        /// Both sets start empty here, while mViewModelsErrors is not assigned in this class.
        /// </summary>
        private protected HashSet<string> mPropertiesWithErrors = new HashSet<string>();
        private protected HashSet<string> mErrorsMessages = new HashSet<string>();
        public PSIEditorViewModelBase(PSIDataService dataService, IMediator mediator, ApplicationTextViewModel appText)
        {
            mPSIDataService = dataService;
            mMediator = mediator;
            AppText = appText;
        }

        /// <summary>
        /// No-op hook that derived classes override to fill the error message collections.
        /// </summary>
        private protected virtual void FillErrorsMessagesList() { }

        private protected void ChangeControlEnabled(string header)
        {
            // Header strings other than "StartSaving" and "EndSaving" are ignored, so
            // ControlIsEnable keeps its current value.
            switch (header)
            {
                case "StartSaving":
                    ControlIsEnable = false;
                    break;
                case "EndSaving":
                    ControlIsEnable = true;
                    break;
            }
        }
    }
}
