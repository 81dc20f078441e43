/*
 * Lets a trolley element be edited as a component. The constructor copies a ModelTrolley into
 * properties, and mModel packs the current property values back into a fresh ModelTrolley whenever
 * it is read, as Model and Clone do. Choosing a binding mode other than None or Element makes the
 * BindingMode setter overwrite Option from the scheme. The same setter fills the four state
 * strings with a fixed set of signal names for that mode, leaving empty those the mode has none
 * for. Each state string is passed to ValidateElement when Set reports a change.
 */
using VALMELIX.Configuration;
using VALMELIX.Configuration.ViewModel;
using VALMELIX.Helpers;
using VALMELIX.VisualV2;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    class ComponentTrolleyOld : ComponentOld
    {
        /// <summary>
        /// Backing field for BindingMode; the constructor assigns it from the model, and its setter
        /// drives Option and the four state strings.
        /// </summary>
        private BindingModeEnum mBindingMode;
        /// <summary>
        /// These state defaults last only until the constructor assigns the model's values.
        /// </summary>
        private string mOpenedState = "C_0";
        private string mClosedState = "C_0";
        private string mTrolleyOperPos = "C_0";
        private string mTrolleyContrPos = "C_0";

        /// <summary>
        /// Option is assigned before BindingMode because the BindingMode setter may replace Option
        /// with a scheme value. The four states come after BindingMode so the model's saved values
        /// overwrite whatever the setter filled in for the mode.
        /// </summary>
        public ComponentTrolleyOld(ModelTrolley model)
        {
            Caption = model.Caption;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            OpenedState = model.OpenedState;
            ClosedState = model.ClosedState;
            TrolleyOperPos = model.TrolleyOperPos;
            TrolleyContrPos = model.TrolleyContrPos;

            // mModel here is a snapshot built from the properties assigned above, so the binding
            // list and option list are drawn from this component's own values.
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        /// <summary>
        /// Goes through mModel, so the copy gets the current property values rather than those the
        /// component was created with; for example, after X is moved to 12.7, the copy has X 12.
        /// </summary>
        public override object Clone()
        {
            return new ComponentTrolleyOld(mModel);
        }

        /// <summary>
        /// A new ModelTrolley is built on every read. X, Y and Angle are cast to int, which drops
        /// fractions, so 12.7 becomes 12. Changing the returned object does not reach the
        /// component.
        /// </summary>
        private ModelTrolley mModel
        {
            get { return new ModelTrolley(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement, OpenedState, ClosedState, TrolleyOperPos, TrolleyContrPos); }
        }

        public override object Model
        {
            get { return mModel; }
        }

        public BindingModeEnum BindingMode
        {
            get { return mBindingMode; }
            set
            {
                // Everything below runs only when Set reports that the mode changed.
                if (Set(ref mBindingMode, value))
                {
                    // In None or Element mode, Option and the states are left as they are; every
                    // other mode overwrites them.
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));

                        // CB, CB_1IFB and CB_2IFB set all four strings, while the other listed
                        // modes set only the opened and closed states and empty both truck
                        // positions. For example, switching from CB to CB_A replaces both states
                        // and sets TrolleyOperPos and TrolleyContrPos to empty.
                        if (BindingMode == BindingModeEnum.CB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED.ToString();
                            TrolleyOperPos = RDI.RDI_TRUCK_OPER_POS.ToString();
                            TrolleyContrPos = RDI.RDI_TRUCK_CONTR_POS.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_A)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_A.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_A.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_B)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_B.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_B.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_C)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_C.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_C.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_1IFB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_1VV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_1VV.ToString();
                            TrolleyOperPos = RDI.RDI_TRUCK_OPER_POS_1VV.ToString();
                            TrolleyContrPos = RDI.RDI_TRUCK_CONTR_POS_1VV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_2IFB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_2VV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_2VV.ToString();
                            TrolleyOperPos = RDI.RDI_TRUCK_OPER_POS_2VV.ToString();
                            TrolleyContrPos = RDI.RDI_TRUCK_CONTR_POS_2VV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_3IFB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_3VV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_3VV.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_BC)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_SV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_SV.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_1BC)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_1SV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_1SV.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_2BC)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_2SV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_2SV.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else if (BindingMode == BindingModeEnum.CB_BC_BP)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_SV_BP.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_SV_BP.ToString();
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                        else
                        {
                            // Reached only by modes not named above; None and Element are stopped
                            // by the OptionIsEnabled check, so they never get here.
                            OpenedState = string.Empty;
                            ClosedState = string.Empty;
                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                    }

                    // Both notifications are raised on every mode change, even when Option was not
                    // touched, since both properties depend only on BindingMode.
                    RaisePropertyChanged("ElementVisibility");
                    RaisePropertyChanged("OptionIsEnabled");
                }                
            }
        }

        public Visibility ElementVisibility
        {
            // Visible only in Element mode and collapsed for every other mode.
            get { return BindingMode != BindingModeEnum.Element ? Visibility.Collapsed : Visibility.Visible; }
        }

        public bool OptionIsEnabled
        {
            // True only for None and Element; for these two modes the BindingMode setter leaves
            // Option and the states alone.
            get { return BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element; }
        }

        public override int Option
        {
            get { return mOption; }
            set { Set(ref mOption, value); }
        }

        public string OpenedState
        {
            get { return mOpenedState; }
            // ValidateElement receives the new string only when Set returns true, so validation
            // follows each accepted change, including the empty strings the mode setter assigns.
            set { if (Set(ref mOpenedState, value)) ValidateElement(value); }
        }

        public string ClosedState
        {
            get { return mClosedState; }
            set { if (Set(ref mClosedState, value)) ValidateElement(value); }
        }

        public string TrolleyOperPos
        {
            get { return mTrolleyOperPos; }
            set { if (Set(ref mTrolleyOperPos, value)) ValidateElement(value); }
        }

        public string TrolleyContrPos
        {
            get { return mTrolleyContrPos; }
            set { if (Set(ref mTrolleyContrPos, value)) ValidateElement(value); }
        }
    }
}
