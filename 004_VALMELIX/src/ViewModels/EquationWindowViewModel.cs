/*
 * Backs a window for picking a signal variable to insert into an equation. The constructor loads a
 * signal tree from the file data, hands it to a categories model, and mirrors that model's
 * InputName into its own. Insert requests reach subscribers three ways. InsertVariableClick raises
 * the button event with the current InputName. The double-click and operation events pass their
 * subscriptions straight to the categories model and the operators model.
 */
using System.ComponentModel;
using System.Windows;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Equation;
using VALMELIX.ViewModels.OscillographSettings;

namespace VALMELIX.ViewModels
{
    public class EquationWindowViewModel : WindowViewModelBase
    {
        private bool mIsShowAll;
        private string mInputName;

        public event SignalsViewModel.StringEventHandler InsertVariableButtonClick;

        /// <summary>
        /// Handlers are attached to the CategoriesEquationModel instance present at subscription
        /// time, so an instance assigned later through its setter does not carry them.
        /// </summary>
        public event SignalsViewModel.StringEventHandler InsertVariableDoubleClick
        {
            add => CategoriesEquationModel.InsertVariable += value;
            remove => CategoriesEquationModel.InsertVariable -= value;
        }

        public event SignalsViewModel.StringEventHandler InsertVariableOperationClick
        {
            add => EquationOperatorsModel.OperationInsert += value;
            remove => EquationOperatorsModel.OperationInsert -= value;
        }

        public CategoriesEquationViewModel CategoriesEquationModel { get; set; }

        private SignalTreeList SignalTreeListField { get; }
        public EquationOperatorsViewModel EquationOperatorsModel { get; }

        public bool IsShowAll
        {
            get => mIsShowAll;
            set
            {
                if (Set(ref mIsShowAll, value))
                {
                    CategoriesEquationModel.IsShowAll = value;
                }
            }
        }

        public string InputName
        {
            get => mInputName;
            set => Set(ref mInputName, value);
        }

        public bool IsVisibleOperators { get; }

        public EquationWindowViewModel(Window win, FileData fileData, bool isVisibleOperators = true) : base(win, null)
        {
            SignalTreeListField = new SignalTreeList();
            SignalTreeListField.Initialize(fileData);
            SignalTreeListField.SetVisibleProtection();
            // Derivative entries are shown only when the configuration does not have ManyIFB set.
            var isVisibleDerivate = !fileData.Config.ManyIFB;
            CategoriesEquationModel = new CategoriesEquationViewModel(SignalTreeListField,
                fileData.Config.ApplicationType, isVisibleOperators, isVisibleDerivate);
            CategoriesEquationModel.PropertyChanged += CategoriesEquationModel_PropertyChanged;
            EquationOperatorsModel = new EquationOperatorsViewModel();
            IsVisibleOperators = isVisibleOperators;
            // Visible operators also start the list in show-all mode. This runs after the
            // categories model is created because the IsShowAll setter forwards a changed value to
            // it.
            IsShowAll = isVisibleOperators;
            SetSupportedCulture();
        }

        private void CategoriesEquationModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("InputName"))
            {
                var categoriesEquationModel = sender as CategoriesEquationViewModel;
                InputName = categoriesEquationModel.InputName;
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.LoadVariablesText;
        }
        
        public void InsertVariableClick()
        {
            // Sends the name last mirrored from the categories model, which stays null until that
            // model reports one.
            InsertVariableButtonClick?.Invoke(InputName);
        }        
    }
}
