/*
 * Guides the user through a two-step calibration: each step shows three instruction paragraphs,
 * sends the step number to the calibration manager and then waits for it to report completion.
 * mStep holds all the state. Apply moves from step 1 to step 2 and then finishes through the
 * channel-selection view model. Back goes from step 2 to step 1, or from step 1 swaps the document
 * content back to the channel-selection control. Cancel asks for confirmation before aborting.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Controls;
using VALMELIX.Helpers;
using VALMELIX.Misc.MIRDevice;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace VALMELIX.ViewModels.Calibration
{
    public class CalibrationInstructionViewModel : ApplicationViewModelBase
    {
        private readonly ConfigurationFileViewModel mDocument;
        private readonly CalibrationManager mCalibrationManager;
        private CalibrationChannelSelectionViewModel mCalibrationChannelSelection;
        /// <summary>
        /// Current step, either 1 or 2; SetTextList, Back and Apply all branch on it.
        /// </summary>
        private int mStep;
        private string[] mTextList;
        public string[] TextList
        {
            get { return mTextList; }
            set { Set(ref mTextList, value); }
        }

        public CalibrationInstructionViewModel(CalibrationChannelSelectionViewModel calibrationChannelSelection, ConfigurationFileViewModel document,
            CalibrationManager calibrationManager, int step = 1) : base (null)
        {
            mStep = step;
            mCalibrationChannelSelection = calibrationChannelSelection;
            mDocument = document;
            mCalibrationManager = calibrationManager;
            // The text must be built here because no other path fills TextList until the user
            // presses Back or Apply.
            SetTextList();
        }
        protected override void SetSupportedCulture()
        {
        }

        private void SetTextList()
        {
            double openCurrent, closeCurrent;
            int pulse;
            // The step sets the values placed in the text: step 1 uses 1 and 0.2 for the currents
            // and 20 for the pulse, step 2 uses 5, 1 and 100.
            if (mStep == 1)
            {
                openCurrent = 1d;
                closeCurrent = 0.2;
                pulse = 20;
            }
            else if (mStep == 2)
            {
                openCurrent = 5d;
                closeCurrent = 1;
                pulse = 100;
            }
            else
                return;

            // Each paragraph gets a four-space indent so it starts like an indented first line.
            TextList = new string[]
            {
                new string(' ', 4) + string.Format(AppText.CalibrationInstructionParagraph1Text, openCurrent, closeCurrent),
                new string(' ', 4) + string.Format(AppText.CalibrationInstructionParagraph2Text, pulse),
                new string(' ', 4) + AppText.CalibrationInstructionParagraph3Text
            };
        }

        public void Back()
        {
            if (mStep == 2)
            {
                mStep = 1;
                SetTextList();
            }
            else
            {
                // Leaving step 1 rebuilds the selection control but reuses the stored selection
                // view model, so its state carries over.
                var content = new CalibrationChannelSelectionControl();
                content.DataContext = mCalibrationChannelSelection;
                mDocument.ContentViewTemplate = content;
            }
        }

        public void Apply()
        {
            // The step number is sent before polling, and the loop below waits for GetStatus to
            // report that this step is done.
            mCalibrationManager.SetStatus(mStep);

            // Polls every 3 seconds on the calling thread under a wait cursor. The status is
            // checked before the timeout, so a success seen at the 12 s poll still counts. With no
            // success, polls at 3, 6 and 9 s pass, and at 12 s the Seconds component is 12 (>10),
            // so it returns.
            DateTime dataTimeStart = DateTime.Now;
            var cursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
            while (true)
            {
                Thread.Sleep(3000); ;
                TimeSpan timeSpan = DateTime.Now - dataTimeStart;
                if (mCalibrationManager.GetStatus())
                    break;

                if (timeSpan.Seconds > 10)
                {
                    Mouse.OverrideCursor = cursor;
                    // On timeout the step is not advanced, so Apply can be pressed again for the
                    // same step.
                    return;
                }
            }
            Mouse.OverrideCursor = cursor;

            if (mStep == 1)
            {
                mStep = 2;
                SetTextList();
            }
            else
            {
                mCalibrationChannelSelection.ShowCalibration(false);
            }
        }

        public void Cancel()
        {
            // Choosing No leaves the calibration running and the view unchanged.
            if (MessageBox.Show(AppText.WarningCalibrationText, AppText.CaptionWarningMessageText,
                MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                return;

            mCalibrationManager.CancelCalibrate();
            mCalibrationChannelSelection.ShowCalibration(true);
        }
    }
}
