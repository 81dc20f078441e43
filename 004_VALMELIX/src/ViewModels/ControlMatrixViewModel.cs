/*
 * Backs a window that edits twelve assignment matrices, one for each pairing of four row sources
 * (protection, function, discrete input, logic variable) with three column targets (discrete
 * output, LED, event), and shows one of them at a time. Two radio-button groups pick the column
 * and row kinds, and SetMatrixList maps that pair to a matrix in MatrixSource. Every cell of every
 * matrix reports edits to Cell_PropertyChanged, which checks the intersection rule across all
 * twelve and updates the buttons. Save, cancel and change detection go to MatrixUtils one matrix
 * at a time, and the chosen indices are written back into the document's MatrixSettings.
 */
using CommonControlsLibrary.Helpers;
using CommonControlsLibrary.ViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Window view model whose save, cancel and change checks cover all twelve matrices, not just
    /// the one on screen.
    /// </summary>
    public class ControlMatrixViewModel : ButtonPanelViewModel
    {
        #region Property
        /// <summary>
        /// Taken from the document in the constructor, so the radio selections written here stay on
        /// that document object for the next time the window is built.
        /// </summary>
        private readonly MatrixSettings        mMatrixSettings         ;
        /// <summary>
        /// Builds a fresh helper over mFileData each time it is read, so it holds no state of its
        /// own between calls.
        /// </summary>
        private          MatrixUtils           MatrixUtils => new MatrixUtils(mFileData);
        /// <summary>
        /// The one matrix currently bound to the view; it is always one of the twelve fields below,
        /// chosen by SetMatrixList.
        /// </summary>
        private          MatrixModel           mMatrixSource           ;
        private          MatrixModel           mMatrixProtectionDiscreteOut;
        private          MatrixModel           mMatrixProtectionLed    ;
        private          MatrixModel           mMatrixProtectionEvent  ;
        private          MatrixModel           mMatrixFunctionDiscreteOut;
        private          MatrixModel           mMatrixFunctionLed      ;
        private          MatrixModel           mMatrixFunctionEvent    ;
        private          MatrixModel           mMatrixDiscreteInDiscreteOut;
        private          MatrixModel           mMatrixDiscreteInLed    ;
        private          MatrixModel           mMatrixDiscreteInEvent  ;
        private          MatrixModel           mMatrixLogicVarDiscreteOut;
        private          MatrixModel           mMatrixLogicVarLed      ;
        private          MatrixModel           mMatrixLogicVarEvent    ;
        private          ShowMatrixVertical    mMatrixVertical         ;
        private          ShowMatrixHorizontal  mMatrixHorizontal       ;
        /// <summary>
        /// Column selector with three items, in the same order as ShowMatrixHorizontal, because its
        /// SelectedIndex is cast straight to that enum.
        /// </summary>
        public  RadioButtonBoxControlViewModel HorizontalRadioButtonGroupBox { get; set; }
        /// <summary>
        /// Row selector with four items, in the same order as ShowMatrixVertical, cast the same
        /// way.
        /// </summary>
        public  RadioButtonBoxControlViewModel VerticalRadioButtonGroupBox   { get; set; }
        public  MatrixModel                    MatrixSource { get => mMatrixSource; set => Set(ref mMatrixSource, value); }
        /// <summary>
        /// The setter rebuilds the displayed matrix only when Set reports that the value really
        /// changed.
        /// </summary>
        public  ShowMatrixVertical             MatrixVertical   { get => mMatrixVertical  ; set { if (Set(ref mMatrixVertical  , value)) SetMatrixList(); } }
        public  ShowMatrixHorizontal           MatrixHorizontal { get => mMatrixHorizontal; set { if (Set(ref mMatrixHorizontal, value)) SetMatrixList(); } }


        /// <summary>
        /// True as soon as any one of the twelve matrices reports a change; matrices that are not
        /// on screen count too.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                if (  MatrixUtils.IsChanged(mMatrixProtectionDiscreteOut) ||
                      MatrixUtils.IsChanged(mMatrixProtectionLed        ) ||
                      MatrixUtils.IsChanged(mMatrixProtectionEvent      ) ||
                      MatrixUtils.IsChanged(mMatrixFunctionDiscreteOut  ) ||
                      MatrixUtils.IsChanged(mMatrixFunctionLed          ) ||
                      MatrixUtils.IsChanged(mMatrixFunctionEvent        ) ||
                      MatrixUtils.IsChanged(mMatrixDiscreteInDiscreteOut) ||
                      MatrixUtils.IsChanged(mMatrixDiscreteInLed        ) ||
                      MatrixUtils.IsChanged(mMatrixDiscreteInEvent      ) ||
                      MatrixUtils.IsChanged(mMatrixLogicVarDiscreteOut  ) ||
                      MatrixUtils.IsChanged(mMatrixLogicVarLed          ) ||
                      MatrixUtils.IsChanged(mMatrixLogicVarEvent        ))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Saves all twelve matrices, whichever one is currently shown.
        /// </summary>
        public override void SaveObject()
        {
            MatrixUtils.Save(mMatrixProtectionDiscreteOut);
            MatrixUtils.Save(mMatrixProtectionLed        );
            MatrixUtils.Save(mMatrixProtectionEvent      );
            MatrixUtils.Save(mMatrixFunctionDiscreteOut  );
            MatrixUtils.Save(mMatrixFunctionLed          );
            MatrixUtils.Save(mMatrixFunctionEvent        );
            MatrixUtils.Save(mMatrixDiscreteInDiscreteOut);
            MatrixUtils.Save(mMatrixDiscreteInLed        );
            MatrixUtils.Save(mMatrixDiscreteInEvent      );
            MatrixUtils.Save(mMatrixLogicVarDiscreteOut  );
            MatrixUtils.Save(mMatrixLogicVarLed          );
            MatrixUtils.Save(mMatrixLogicVarEvent        );
        }

        /// <summary>
        /// Reverts all twelve matrices and then raises IsChanged, so bindings on it, such as the
        /// buttons, are read again after the revert.
        /// </summary>
        public override void CancelObject()
        {
            MatrixUtils.Cancel(mMatrixProtectionDiscreteOut);
            MatrixUtils.Cancel(mMatrixProtectionLed        );
            MatrixUtils.Cancel(mMatrixProtectionEvent      );
            MatrixUtils.Cancel(mMatrixFunctionDiscreteOut  );
            MatrixUtils.Cancel(mMatrixFunctionLed          );
            MatrixUtils.Cancel(mMatrixFunctionEvent        );
            MatrixUtils.Cancel(mMatrixDiscreteInDiscreteOut);
            MatrixUtils.Cancel(mMatrixDiscreteInLed        );
            MatrixUtils.Cancel(mMatrixDiscreteInEvent      );
            MatrixUtils.Cancel(mMatrixLogicVarDiscreteOut  );
            MatrixUtils.Cancel(mMatrixLogicVarLed          );
            MatrixUtils.Cancel(mMatrixLogicVarEvent        );
            RaisePropertyChanged(nameof(IsChanged));
        }

        /// <summary>
        /// Visible only when the LED column kind is chosen; the horizontal handler raises this
        /// property after each change of that selection.
        /// </summary>
        public Visibility        LedLegendVisibility => MatrixHorizontal != ShowMatrixHorizontal.Led ? Visibility.Collapsed : Visibility.Visible;
        /// <summary>
        /// Creates a new brush on every read from the shared colour constants.
        /// </summary>
        public SolidColorBrush   ColorUse            => new SolidColorBrush(Constants.ColorUse);
        public SolidColorBrush   ColorNoUse          => new SolidColorBrush(Constants.ColorNoUse);
        public SolidColorBrush   ColorUseDefault     => new SolidColorBrush(Constants.ColorUseDefault);

        #endregion

        #region Initialization

        /// <summary>
        /// Flat list of the rows of all twelve matrices. The intersection check runs over it, and
        /// Unload uses it to reach every cell and detach the handler.
        /// </summary>
        private readonly List<MatrixRowModel> mValidateCellList = new List<MatrixRowModel>();
        /// <summary>
        /// The order of steps matters. The radio groups read the saved indices first. The matrices
        /// must exist before their rows can go into the validation list. SetMatrixList then binds a
        /// real matrix, and the culture step may still change the row selection.
        /// </summary>
        public ControlMatrixViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mMatrixSettings = document.MatrixSettings;
            // Any SetMatrixList started from the handlers here runs while the matrix fields are
            // still unassigned, so the explicit call below is what binds the first real matrix.
            InitialRadioButton();
            InitialItemsSource();
            InitialValidateCellList();
            CancelModel();
            SetMatrixList();
            SetSupportedCulture();
        }

        private void InitialRadioButton()
        {
            // SelectedIndex comes from the stored settings, so the window reopens on the column
            // kind chosen last time.
            HorizontalRadioButtonGroupBox = new RadioButtonBoxControlViewModel("HorizontalRadioButtonGroupBox", 3)
            { Border = 0, SelectedIndex = mMatrixSettings.HorizontalIndex, ControlOrientation = Orientation.Horizontal, ItemMargin = new Thickness(25, 0, 0, 0) };
            HorizontalRadioButtonGroupBox.PropertyChanged += HorizontalRadioButtonGroupBox_PropertyChanged;
            VerticalRadioButtonGroupBox   = new RadioButtonBoxControlViewModel("VerticalRadioButtonGroupBox", 4)
            { Border = 0, SelectedIndex = mMatrixSettings.VerticalIndex, ControlOrientation = Orientation.Vertical, ItemMargin = new Thickness(25, 0, 0, 0) };
            VerticalRadioButtonGroupBox.PropertyChanged += VerticalRadioButtonGroupBox_PropertyChanged;
            // The handlers are called directly with null arguments to copy the starting selections
            // into MatrixHorizontal and MatrixVertical; they never read those arguments.
            HorizontalRadioButtonGroupBox_PropertyChanged(null, null);
            VerticalRadioButtonGroupBox_PropertyChanged(null, null);
        }
        /// <summary>
        /// Builds each of the twelve matrices from the file data and passes Cell_PropertyChanged,
        /// so every cell reports its edits to this view model.
        /// </summary>
        private void InitialItemsSource()
        {
            mMatrixProtectionDiscreteOut = MatrixUtils.GenerateMatrixProtections(ShowMatrixHorizontal.DiscreteOut, Cell_PropertyChanged);
            mMatrixProtectionLed         = MatrixUtils.GenerateMatrixProtections(ShowMatrixHorizontal.Led        , Cell_PropertyChanged);
            mMatrixProtectionEvent       = MatrixUtils.GenerateMatrixProtections(ShowMatrixHorizontal.Event      , Cell_PropertyChanged);

            mMatrixFunctionDiscreteOut   = MatrixUtils.GenerateMatrixFunctions  (ShowMatrixHorizontal.DiscreteOut, Cell_PropertyChanged);
            mMatrixFunctionLed           = MatrixUtils.GenerateMatrixFunctions  (ShowMatrixHorizontal.Led        , Cell_PropertyChanged);
            mMatrixFunctionEvent         = MatrixUtils.GenerateMatrixFunctions  (ShowMatrixHorizontal.Event      , Cell_PropertyChanged);

            mMatrixDiscreteInDiscreteOut = MatrixUtils.GenerateMatrixDiscreteIns(ShowMatrixHorizontal.DiscreteOut, Cell_PropertyChanged);
            mMatrixDiscreteInLed         = MatrixUtils.GenerateMatrixDiscreteIns(ShowMatrixHorizontal.Led        , Cell_PropertyChanged);
            mMatrixDiscreteInEvent       = MatrixUtils.GenerateMatrixDiscreteIns(ShowMatrixHorizontal.Event      , Cell_PropertyChanged);

            mMatrixLogicVarDiscreteOut   = MatrixUtils.GenerateMatrixLogicVars (ShowMatrixHorizontal.DiscreteOut, Cell_PropertyChanged);
            mMatrixLogicVarLed           = MatrixUtils.GenerateMatrixLogicVars (ShowMatrixHorizontal.Led        , Cell_PropertyChanged);
            mMatrixLogicVarEvent         = MatrixUtils.GenerateMatrixLogicVars (ShowMatrixHorizontal.Event      , Cell_PropertyChanged);
        }
        /// <summary>
        /// Runs on any cell change. The intersection rule is checked across every row of all twelve
        /// matrices, and the validity state and buttons are updated.
        /// </summary>
        private void Cell_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skipped while the base view model is still initialising, so building or reverting
            // the matrices does not trigger one check per cell.
            if (mIsInitialization)
                return;

            var ok = MatrixUtils.MatrixIntersectionIsValid(mValidateCellList);
            // Attaches the intersection message to this view model as its valid or invalid state.
            SetValid(ok, this, AppText.NumberOfIntersectionText);
            UpdateButton();
        }
        /// <summary>
        /// Must run after InitialItemsSource, because it reads the RowList of each matrix.
        /// </summary>
        private void InitialValidateCellList()
        {
            mValidateCellList.AddRange(mMatrixProtectionDiscreteOut.RowList);
            mValidateCellList.AddRange(mMatrixProtectionLed        .RowList);
            mValidateCellList.AddRange(mMatrixProtectionEvent      .RowList);

            mValidateCellList.AddRange(mMatrixFunctionDiscreteOut  .RowList);
            mValidateCellList.AddRange(mMatrixFunctionLed          .RowList);
            mValidateCellList.AddRange(mMatrixFunctionEvent        .RowList);

            mValidateCellList.AddRange(mMatrixDiscreteInDiscreteOut.RowList);
            mValidateCellList.AddRange(mMatrixDiscreteInLed        .RowList);
            mValidateCellList.AddRange(mMatrixDiscreteInEvent      .RowList);

            mValidateCellList.AddRange(mMatrixLogicVarDiscreteOut  .RowList);
            mValidateCellList.AddRange(mMatrixLogicVarLed          .RowList);
            mValidateCellList.AddRange(mMatrixLogicVarEvent        .RowList);
        }
        #endregion
        /// <summary>
        /// Localises the window title and the radio items by fixed position: three column items and
        /// four row items.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = AppText.ControlMatrixText;

            ((RadioButtonItemViewModel)HorizontalRadioButtonGroupBox.ItemsSource[0]).Text       = mAppText.ControlMatrixColumnOneText  ;
            ((RadioButtonItemViewModel)HorizontalRadioButtonGroupBox.ItemsSource[1]).Text       = mAppText.ControlMatrixColumnTwoText  ;
            ((RadioButtonItemViewModel)HorizontalRadioButtonGroupBox.ItemsSource[2]).Text       = mAppText.ControlMatrixColumnThreeText;

            // With no analog sources the first row kind is hidden and index 1 is selected instead.
            // The else covers only the next statement, so the texts for rows two to four are set
            // in both cases.
            if (mFileData.Config.AnalogSourceList.Count == 0)
            {
                ((RadioButtonItemViewModel)VerticalRadioButtonGroupBox.ItemsSource[0]).ItemVisibility = Visibility.Collapsed;
                VerticalRadioButtonGroupBox.SelectedIndex = 1;
            }
            else
            ((RadioButtonItemViewModel)VerticalRadioButtonGroupBox.ItemsSource[0]).Text       = mAppText.ControlMatrixRowOneText     ;
            ((RadioButtonItemViewModel)VerticalRadioButtonGroupBox.ItemsSource[1]).Text       = mAppText.ControlMatrixRowTwoText     ;
            ((RadioButtonItemViewModel)VerticalRadioButtonGroupBox.ItemsSource[2]).Text       = mAppText.ControlMatrixRowThreeText   ;
            ((RadioButtonItemViewModel)VerticalRadioButtonGroupBox.ItemsSource[3]).Text       = mAppText.ControlMatrixRowFourText    ;
        }
        /// <summary>
        /// Reacts to any property change on the group, whatever its name, by reading SelectedIndex
        /// again. For example, index 2 becomes ShowMatrixHorizontal value 2, which can change the
        /// displayed matrix through the setter and is stored in the settings.
        /// </summary>
        private void HorizontalRadioButtonGroupBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            MatrixHorizontal = (ShowMatrixHorizontal)HorizontalRadioButtonGroupBox.SelectedIndex;
            mMatrixSettings.HorizontalIndex = HorizontalRadioButtonGroupBox.SelectedIndex;
            // The LED legend depends on the column kind, so it is refreshed here.
            RaisePropertyChanged(nameof(LedLegendVisibility));
        }
        /// <summary>
        /// Works the same way as the horizontal handler for the row kind, but there is no legend to
        /// refresh.
        /// </summary>
        private void VerticalRadioButtonGroupBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            MatrixVertical = (ShowMatrixVertical)VerticalRadioButtonGroupBox.SelectedIndex;
            mMatrixSettings.VerticalIndex = VerticalRadioButtonGroupBox.SelectedIndex;
        }
        /// <summary>
        /// Picks the matrix for the current column and row pair: three column kinds by four row
        /// kinds covers all twelve fields. If a value matches no case, MatrixSource keeps its
        /// previous matrix.
        /// </summary>
        public void SetMatrixList()
        {
            switch (MatrixHorizontal)
            {
                case ShowMatrixHorizontal.DiscreteOut:
                    switch (MatrixVertical)
                    {
                        case ShowMatrixVertical.Protection: MatrixSource = mMatrixProtectionDiscreteOut; break;
                        case ShowMatrixVertical.Function  : MatrixSource = mMatrixFunctionDiscreteOut  ; break;
                        case ShowMatrixVertical.DiscreteIn: MatrixSource = mMatrixDiscreteInDiscreteOut; break;
                        case ShowMatrixVertical.LogicVar  : MatrixSource = mMatrixLogicVarDiscreteOut  ; break;
                    }
                    break;
                case ShowMatrixHorizontal.Led:
                    switch (MatrixVertical)
                    {
                        case ShowMatrixVertical.Protection: MatrixSource = mMatrixProtectionLed        ; break;
                        case ShowMatrixVertical.Function  : MatrixSource = mMatrixFunctionLed          ; break;
                        case ShowMatrixVertical.DiscreteIn: MatrixSource = mMatrixDiscreteInLed        ; break;
                        case ShowMatrixVertical.LogicVar  : MatrixSource = mMatrixLogicVarLed          ; break;
                    }
                    break;
                case ShowMatrixHorizontal.Event:
                    switch (MatrixVertical)
                    {
                        case ShowMatrixVertical.Protection: MatrixSource = mMatrixProtectionEvent      ; break;
                        case ShowMatrixVertical.Function  : MatrixSource = mMatrixFunctionEvent        ; break;
                        case ShowMatrixVertical.DiscreteIn: MatrixSource = mMatrixDiscreteInEvent      ; break;
                        case ShowMatrixVertical.LogicVar  : MatrixSource = mMatrixLogicVarEvent        ; break;
                    }
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Detaches the two group handlers and the handler on every cell reached through
        /// mValidateCellList before the base unload runs.
        /// </summary>
        public override void Unload()
        {
            HorizontalRadioButtonGroupBox.PropertyChanged -= HorizontalRadioButtonGroupBox_PropertyChanged;
            VerticalRadioButtonGroupBox.PropertyChanged   -= VerticalRadioButtonGroupBox_PropertyChanged  ;
            mValidateCellList.ForEach(row => row.CellList.ForEach(cell => cell.PropertyChanged -= Cell_PropertyChanged));
            base.Unload();
        }
    }
    /// <summary>
    /// Plain holder for the last chosen radio indices; both start at 0 when a new instance is
    /// created.
    /// </summary>
    public class MatrixSettings
    {
        public int HorizontalIndex { get; set; }
        public int VerticalIndex   { get; set; }

        public MatrixSettings() { }
    }
}
