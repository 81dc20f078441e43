/*
 * Backs an editor for a grid of cell rows, where a row category picked in one radio box is shown
 * against a column set picked in another. There are four row categories: protection, function,
 * discrete input and logical. Each has a private list filled from the file's matrix data and a
 * public list the grid binds to, and the Utils helpers compare, save or cancel each pair. Choosing
 * a radio item sets MatrixHorizontal or MatrixVertical, whose setters call SetMatrixList to swap
 * the bound columns and rows. An edit of a watched cell property checks intersection validity over
 * the rows that were visible at construction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonControlsLibrary.ViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Inherits window text, validity and button handling, and the initialization flag, from
    /// ButtonPanelViewModel.
    /// </summary>
    public class ControlMatrixControlViewModel : ButtonPanelViewModel
    {
        /// <summary>
        /// Gives access to the matrix row data and to the output and LED lists that GridUtils
        /// builds columns from.
        /// </summary>
        private readonly FileData mFileData;
        /// <summary>
        /// Stays null until the view calls SetListView, so the selection handlers skip scrolling
        /// before that.
        /// </summary>
        private ListView mMainListView;
        public RadioButtonBoxControlViewModel HorizontalRadioButtonGroupBox { get; }
        public RadioButtonBoxControlViewModel VerticalRadioButtonGroupBox { get; }
        /// <summary>
        /// Keeps the last selected radio indexes, so the constructor can restore them and the
        /// handlers can write them back.
        /// </summary>
        private readonly MatrixSettings mMatrixSettings;

        /// <summary>
        /// Always refers to one of the six prebuilt layouts below; SetMatrixList only reassigns the
        /// reference.
        /// </summary>
        private FixedGridView mGridViewColumn;
        public FixedGridView GridViewColumn
        {
            get => mGridViewColumn;
            set => Set(ref mGridViewColumn, value);
        }

        /// <summary>
        /// For function rows this is a new filtered list built on each SetMatrixList call; for the
        /// other categories it is the public list itself.
        /// </summary>
        private List<RowMatrixModel> mItemsSourceList;
        public List<RowMatrixModel> ItemsSourceList
        {
            get => mItemsSourceList;
            set => Set(ref mItemsSourceList, value);
        }

        private ShowMatrixVertical mMatrixVertical;
        public ShowMatrixVertical MatrixVertical
        {
            get => mMatrixVertical;
            set
            {
                // Set returns false when the value is unchanged, so choosing the same mode again
                // does not rebuild the rows.
                if (Set(ref mMatrixVertical, value))
                {
                    SetMatrixList();
                }
            }
        }
        private ShowMatrixHorizontal mMatrixHorizontal;
        public ShowMatrixHorizontal MatrixHorizontal
        {
            get => mMatrixHorizontal;
            set
            {
                if (Set(ref mMatrixHorizontal, value))
                {
                    SetMatrixList();
                }
            }
        }
        /// <summary>
        /// Only the four editable pairs are compared. mValidateRowList is left out because it holds
        /// the same public rows and is never saved.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (Utils.IsChangedCellList(ProtectionRowList, mProtectionRowList) ||
                    Utils.IsChangedCellList(FunctionRowList, mFunctionRowList) ||
                    Utils.IsChangedCellList(DiscreteInRowList, mDiscreteInRowList) ||
                    Utils.IsChangedCellList(LogicalRowList, mLogicalRowList))
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Each pair is passed as (public, private), the same order IsChanged and CancelObject use.
        /// </summary>
        public override void SaveObject()
        {
            Utils.SaveCellList(ProtectionRowList, mProtectionRowList);
            Utils.SaveCellList(FunctionRowList, mFunctionRowList);
            Utils.SaveCellList(DiscreteInRowList, mDiscreteInRowList);
            Utils.SaveCellList(LogicalRowList, mLogicalRowList);
        }
        public override void CancelObject()
        {
            Utils.CancelCellList(ProtectionRowList, mProtectionRowList);
            Utils.CancelCellList(FunctionRowList, mFunctionRowList);
            Utils.CancelCellList(DiscreteInRowList, mDiscreteInRowList);
            Utils.CancelCellList(LogicalRowList, mLogicalRowList);
        }
        /// <summary>
        /// Depends on MatrixHorizontal, so the horizontal handler raises its change notice by hand.
        /// </summary>
        public Visibility LedLegendVisibility => MatrixHorizontal == ShowMatrixHorizontal.Led ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// These pass the shared brushes from CellModel through, so the view's legend can bind to
        /// them from this view model.
        /// </summary>
        public SolidColorBrush ColorUse => CellModel.ColorUse;
        public SolidColorBrush ColorNoUse => CellModel.ColorNoUse;
        public SolidColorBrush ColorUseDefault => CellModel.ColorUseDefault;

        /// <summary>
        /// Non-input layouts. Their title columns come from GenerateGridColumnsTitle with a second
        /// argument of false.
        /// </summary>
        public FixedGridView GridViewColumnOutput { get; } = new FixedGridView();
        public FixedGridView GridViewColumnLed { get; } = new FixedGridView();
        public FixedGridView GridViewColumnEvent { get; } = new FixedGridView();

        /// <summary>
        /// Layouts for discrete input rows. Their title columns are built with a second argument of
        /// true; the target columns match the layouts above.
        /// </summary>
        public FixedGridView GridViewColumnInputOutput { get; } = new FixedGridView();
        public FixedGridView GridViewColumnInputLed { get; } = new FixedGridView();
        public FixedGridView GridViewColumnInputEvent { get; } = new FixedGridView();

        /// <summary>
        /// Each category pairs a private list, filled from mFileData.Matrix, with a public list
        /// handed to Utils.CloneCellList. The public lists are plain fields, so swapping one out
        /// gives the grid no change notice.
        /// </summary>
        private readonly List<RowMatrixModel> mProtectionRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> ProtectionRowList = new List<RowMatrixModel>();
        private readonly List<RowMatrixModel> mFunctionRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> FunctionRowList = new List<RowMatrixModel>();
        private readonly List<RowMatrixModel> mDiscreteInRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> DiscreteInRowList = new List<RowMatrixModel>();
        private readonly List<RowMatrixModel> mLogicalRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> LogicalRowList = new List<RowMatrixModel>();
        /// <summary>
        /// Collects the rows whose IsVisible was true when GenerateValidateRowList ran. A row that
        /// turns visible later is not added.
        /// </summary>
        private readonly List<RowMatrixModel> mValidateRowList = new List<RowMatrixModel>();

        /// <summary>
        /// The order matters. The radio boxes and their handlers come first, then the rows, the
        /// validation set and the columns, then a final SetMatrixList, and culture texts last.
        /// </summary>
        public ControlMatrixControlViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mFileData = document.FileData;
            mMatrixSettings = document.MatrixSettings;

            // The counts 3 and 4 size the item lists that SetSupportedCulture indexes, at 0..2 and
            // 0..3.
            HorizontalRadioButtonGroupBox = new RadioButtonBoxControlViewModel("HorizontalRadioButtonGroupBox", 3);
            HorizontalRadioButtonGroupBox.Border = 0;
            // Restores the saved selection before the handler is attached, so this assignment does
            // not run the handler.
            HorizontalRadioButtonGroupBox.SelectedIndex = mMatrixSettings.HorizontalIndex;
            HorizontalRadioButtonGroupBox.ControlOrientation = System.Windows.Controls.Orientation.Horizontal;
            HorizontalRadioButtonGroupBox.ItemMargin = new System.Windows.Thickness(25, 0, 0, 0);
            HorizontalRadioButtonGroupBox.PropertyChanged += HorizontalRadioButtonGroupBox_PropertyChanged;

            VerticalRadioButtonGroupBox = new RadioButtonBoxControlViewModel("VerticalRadioButtonGroupBox", 4);
            VerticalRadioButtonGroupBox.Border = 0;
            VerticalRadioButtonGroupBox.SelectedIndex = mMatrixSettings.VerticalIndex;
            VerticalRadioButtonGroupBox.ControlOrientation = System.Windows.Controls.Orientation.Vertical;
            VerticalRadioButtonGroupBox.ItemMargin = new System.Windows.Thickness(25, 0, 0, 0);
            VerticalRadioButtonGroupBox.PropertyChanged += VerticalRadioButtonGroupBox_PropertyChanged;

            // Running the handlers once by hand sets the modes from the restored indexes. Neither
            // handler reads sender or e, so null is fine. At this point the row lists and layouts
            // are still empty.
            HorizontalRadioButtonGroupBox_PropertyChanged(null, null);
            VerticalRadioButtonGroupBox_PropertyChanged(null, null);

            WindowText = ApplicationText.ControlMatrixText;
            GridViewColumn = new FixedGridView();
            GenerateProtection();
            GenerateFunction();
            GenerateInput();
            GenerateLogical();
            // Must follow the four Generate calls, because it reads the public lists they fill.
            GenerateValidateRowList();
            GenerateColumns();           
            // Needed even though the mode setters already ran. The function row snapshot was taken
            // while its list was empty, and if a restored index matches the enum's default value
            // its setter never called SetMatrixList.
            SetMatrixList();
            CancelModel();
            SetSupportedCulture();
        }

        /// <summary>
        /// Gathers the visible rows of every category, so one intersection check covers the whole
        /// matrix and not just the category on screen.
        /// </summary>
        private void GenerateValidateRowList()
        {
            mValidateRowList.AddRange(ProtectionRowList.Where(g => g.IsVisible));
            mValidateRowList.AddRange(FunctionRowList.Where(g => g.IsVisible));
            mValidateRowList.AddRange(DiscreteInRowList.Where(g => g.IsVisible));
            mValidateRowList.AddRange(LogicalRowList.Where(g => g.IsVisible));
        }

        /// <summary>
        /// Called by the view once its ListView exists; the handlers use it to scroll back to the
        /// first row.
        /// </summary>
        public void SetListView(ListView mainListView)
        {
            mMainListView = mainListView;
        }

        /// <summary>
        /// Casts each radio box's ItemsSource to List&lt;object&gt; and sets item text by index, so
        /// it assumes the items keep that type and order.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)HorizontalRadioButtonGroupBox.ItemsSource)[0]).Text = mApplicationText.ControlMatrixColumnOneText;
            ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)HorizontalRadioButtonGroupBox.ItemsSource)[1]).Text = mApplicationText.ControlMatrixColumnTwoText;
            ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)HorizontalRadioButtonGroupBox.ItemsSource)[2]).Text = mApplicationText.ControlMatrixColumnThreeText;
            // In this configuration the first vertical choice is hidden and the selection moved to
            // index 1. The first item gets no text in that case.
            if (ApplicationType == ApplicationTypeEnum.Rpa && SchemeType == SchemeTypeEnum.Option5 && mFileData.Config.E1.Value != BoardTypeEnum.AB_Type_1)
            {
                ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)VerticalRadioButtonGroupBox.ItemsSource)[0]).ItemVisibility = Visibility.Collapsed;
                // Overrides the restored or saved vertical index of 0, so the box cannot stay on
                // the hidden item.
                VerticalRadioButtonGroupBox.SelectedIndex = 1;
            }
            else
                ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)VerticalRadioButtonGroupBox.ItemsSource)[0]).Text = mApplicationText.ControlMatrixRowOneText;
            ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)VerticalRadioButtonGroupBox.ItemsSource)[1]).Text = mApplicationText.ControlMatrixRowTwoText;
            ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)VerticalRadioButtonGroupBox.ItemsSource)[2]).Text = mApplicationText.ControlMatrixRowThreeText;
            ((RadioButtonBoxControlViewModel.RadioButtonItemViewModel)((List<object>)VerticalRadioButtonGroupBox.ItemsSource)[3]).Text = mApplicationText.ControlMatrixRowFourText;
        }

        /// <summary>
        /// Runs on any property change of the box, not just the selection. A repeat of the same
        /// mode does no rebuild, but the index is still saved, the list scrolls to the top and the
        /// legend notice is raised.
        /// </summary>
        private void HorizontalRadioButtonGroupBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // An index outside 0..2 leaves MatrixHorizontal unchanged, but that index is still
            // stored below.
            switch (HorizontalRadioButtonGroupBox.SelectedIndex)
            {
                case 0:
                    MatrixHorizontal = ShowMatrixHorizontal.Output;
                    break;
                case 1:
                    MatrixHorizontal = ShowMatrixHorizontal.Led;
                    break;
                case 2:
                    MatrixHorizontal = ShowMatrixHorizontal.Event;
                    break;
            }
            mMatrixSettings.HorizontalIndex = HorizontalRadioButtonGroupBox.SelectedIndex;
            // Moves the view back to the first row after the row or column set may have changed.
            mMainListView?.ScrollIntoView(mMainListView.Items[0]);
            RaisePropertyChanged("LedLegendVisibility");
        }
        /// <summary>
        /// Same pattern as the horizontal handler, for the four row categories, with indexes 0..3.
        /// It raises no legend notice, since the legend depends only on the column choice.
        /// </summary>
        private void VerticalRadioButtonGroupBox_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (VerticalRadioButtonGroupBox.SelectedIndex)
            {
                case 0:
                    MatrixVertical = ShowMatrixVertical.Protection;                    
                    break;
                case 1:
                    MatrixVertical = ShowMatrixVertical.ControlFunctions;                   
                    break;
                case 2:
                    MatrixVertical = ShowMatrixVertical.Inputs;                    
                    break;
                case 3:
                    MatrixVertical = ShowMatrixVertical.LogicVariables;                    
                    break;
            }
            mMatrixSettings.VerticalIndex = VerticalRadioButtonGroupBox.SelectedIndex;
            mMainListView?.ScrollIntoView(mMainListView.Items[0]);
        }

        /// <summary>
        /// Builds all six layouts once. Each gets its own freshly generated title columns, then the
        /// columns for one target kind: one per discrete output, one per LED, or the event columns.
        /// </summary>
        private void GenerateColumns()
        {
            GridUtils gridUtils = new GridUtils(mWindow);

            // Each call returns a new list, so appending target columns to it does not affect the
            // other layouts.
            var gridColumnList = gridUtils.GenerateGridColumnsTitle(false, false);
            gridColumnList.AddRange(gridUtils.GenerateGridColumnsOutput(mFileData.DiscreteOut.DiscreteOutList));
            GridViewColumnOutput.Columns.AddRange(gridColumnList);

            gridColumnList = gridUtils.GenerateGridColumnsTitle(false, true);
            gridColumnList.AddRange(gridUtils.GenerateGridColumnsOutput(mFileData.DiscreteOut.DiscreteOutList));
            GridViewColumnInputOutput.Columns.AddRange(gridColumnList);

            gridColumnList = gridUtils.GenerateGridColumnsTitle(false, false);
            gridColumnList.AddRange(gridUtils.GenerateGridColumnsLed(mFileData.Led.LedList));
            GridViewColumnLed.Columns.AddRange(gridColumnList);

            gridColumnList = gridUtils.GenerateGridColumnsTitle(false, true);
            gridColumnList.AddRange(gridUtils.GenerateGridColumnsLed(mFileData.Led.LedList));
            GridViewColumnInputLed.Columns.AddRange(gridColumnList);

            gridColumnList = gridUtils.GenerateGridColumnsTitle(false, false);
            gridColumnList.AddRange(gridUtils.GenerateGridColumnsEvent());
            GridViewColumnEvent.Columns.AddRange(gridColumnList);

            gridColumnList = gridUtils.GenerateGridColumnsTitle(false, true);
            gridColumnList.AddRange(gridUtils.GenerateGridColumnsEvent());
            GridViewColumnInputEvent.Columns.AddRange(gridColumnList);
        }

        /// <summary>
        /// Picks the layout from the column mode, then the rows from the row mode. For example, a
        /// horizontal index of 1 and a vertical index of 2 give Led and Inputs, which selects
        /// GridViewColumnInputLed with DiscreteInRowList. A mode pair matching no branch leaves
        /// both properties as they were.
        /// </summary>
        public void SetMatrixList()
        {
            switch (mMatrixHorizontal)
            {
                case ShowMatrixHorizontal.Output:
                    if (mMatrixVertical == ShowMatrixVertical.Protection)
                    {
                        GridViewColumn = GridViewColumnOutput;
                        ItemsSourceList = ProtectionRowList;
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.ControlFunctions)
                    {
                        GridViewColumn = GridViewColumnOutput;
                        // Only the function rows are filtered by IsVisible here. Because the
                        // filter runs again on each call, it picks up any visibility change made
                        // since the last call.
                        ItemsSourceList = FunctionRowList.Where(g => g.IsVisible).ToList();
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.Inputs)
                    {
                        // Discrete input rows are the only category shown with the Input layouts.
                        GridViewColumn = GridViewColumnInputOutput;
                        ItemsSourceList = DiscreteInRowList;
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.LogicVariables)
                    {
                        GridViewColumn = GridViewColumnOutput;
                        ItemsSourceList = LogicalRowList;
                    }
                    break;
                case ShowMatrixHorizontal.Led:
                    if (mMatrixVertical == ShowMatrixVertical.Protection)
                    {
                        GridViewColumn = GridViewColumnLed;
                        ItemsSourceList = ProtectionRowList;
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.ControlFunctions)
                    {
                        GridViewColumn = GridViewColumnLed;
                        ItemsSourceList = FunctionRowList.Where(g => g.IsVisible).ToList();
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.Inputs)
                    {
                        GridViewColumn = GridViewColumnInputLed;
                        ItemsSourceList = DiscreteInRowList;
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.LogicVariables)
                    {
                        GridViewColumn = GridViewColumnLed;
                        ItemsSourceList = LogicalRowList;
                    }
                    break;
                case ShowMatrixHorizontal.Event:
                    if (mMatrixVertical == ShowMatrixVertical.Protection)
                    {
                        GridViewColumn = GridViewColumnEvent;
                        ItemsSourceList = ProtectionRowList;
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.ControlFunctions)
                    {
                        GridViewColumn = GridViewColumnEvent;
                        ItemsSourceList = FunctionRowList.Where(g => g.IsVisible).ToList();
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.Inputs)
                    {
                        GridViewColumn = GridViewColumnInputEvent;
                        ItemsSourceList = DiscreteInRowList;
                    }
                    else if (mMatrixVertical == ShowMatrixVertical.LogicVariables)
                    {
                        GridViewColumn = GridViewColumnEvent;
                        ItemsSourceList = LogicalRowList;
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the private list from the file's rows, then hands both lists and the change
        /// handler to Utils.CloneCellList. The three methods below follow the same pattern for the
        /// other categories.
        /// </summary>
        private void GenerateProtection()
        {
            mProtectionRowList.AddRange(mFileData.Matrix.ProtectionRowList);
            Utils.CloneCellList(Matrix_PropertyChanged, mProtectionRowList, ProtectionRowList);
        }

        private void GenerateInput()
        {
            mDiscreteInRowList.AddRange(mFileData.Matrix.DiscreteInRowList);
            Utils.CloneCellList(Matrix_PropertyChanged, mDiscreteInRowList, DiscreteInRowList);
        }

        private void GenerateFunction()
        {
            mFunctionRowList.AddRange(mFileData.Matrix.FunctionRowList);
            Utils.CloneCellList(Matrix_PropertyChanged, mFunctionRowList, FunctionRowList);
        }

        private void GenerateLogical()
        {
            mLogicalRowList.AddRange(mFileData.Matrix.LogicalRowList);
            Utils.CloneCellList(Matrix_PropertyChanged, mLogicalRowList, LogicalRowList);
        }

        /// <summary>
        /// Attached to the rows through CloneCellList. On a relevant cell edit it re-runs the
        /// matrix-wide intersection check and refreshes the buttons.
        /// </summary>
        private void Matrix_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Ignores notices raised while the base class marks initialization in progress.
            if (mIsInitialization)
                return;
            // Only these four property names trigger validation; any other notice from a row is
            // ignored.
            if (e.PropertyName == "IsChecked" || e.PropertyName == "LedMode" || e.PropertyName == "WindowText" || e.PropertyName == "OscMode")
            {
                // Checks the construction-time set of visible rows across all categories, so an
                // edit in one category can make the matrix invalid.
                var valid = mFileData.Matrix.MatrixIntersectionIsValid(mValidateRowList);
                SetValid(valid, this, ApplicationText.NumberOfIntersectionText);
                UpdateButton();
            }
        }
    }
}
