/*
 * Declares event-argument types for option notifications and a base for options that test a board.
 * OptionIsCheckedArgs carries a checked flag and OptionOtherErrorsArgs carries an error message;
 * the other argument types carry no data. TestingBoardOptionBase holds the document, file data,
 * data service and currently running sub-option; its constructor, InitOptionList and Execute are
 * empty here.
 */
using VALMELIX.ViewModels;
using VALMELIX.Configuration;
using System;
using System.Collections.ObjectModel;

namespace VALMELIX.Misc
{
    public class CoefficientOutOfRangeArgs : EventArgs
    {
        public CoefficientOutOfRangeArgs() { }
    }

    public class TesterConnectionErrorArgs : EventArgs
    {
        public TesterConnectionErrorArgs() { }
    }

    public class OscNotDownloadErrorArgs : EventArgs
    {
        public OscNotDownloadErrorArgs() { }
    }

    public class FolderPathRequirementArgs : EventArgs
    {
        public FolderPathRequirementArgs() { }
    }

    public class OptionIsCheckedArgs : EventArgs
    {
        public bool IsChecked;

        public OptionIsCheckedArgs(bool isChecked)
        {
            IsChecked = isChecked;
        }
    }

    public class ProductionDateRequirementArgs : EventArgs
    {
        public ProductionDateRequirementArgs() { }
    }
    
    public class OptionOtherErrorsArgs : EventArgs
    {
        public string ErrorMessage { get; set; }

        public OptionOtherErrorsArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }
    }

    public class TestDateRequestEventArgs : EventArgs
    {
        public TestDateRequestEventArgs() { }
    }

    public class TestingBoardOptionBase : OptionBase
    {
        private protected ConfigurationFileViewModel mDocument;
        private protected FileData mFileData;
        /// <summary>
        /// Sub-option currently being run; Cancel forwards cancellation to it.
        /// </summary>
        private protected OptionBase mCurrentOption;
        private protected PSIDataService mPSIDataService;

        public string BoardNumber { get; set; }
        public ObservableCollection<OptionBase> TestingOptionList { get; set; }

        public TestingBoardOptionBase(ConfigurationFileViewModel document)
        {
        }

        private protected virtual void InitOptionList()
        {
        }

        public override void Execute()
        {
        }

        public override void Cancel()
        {
            base.Cancel();
            // Base cancellation runs first; the null-conditional call skips forwarding when no
            // sub-option is set.
            mCurrentOption?.Cancel();
        }

    }
}
