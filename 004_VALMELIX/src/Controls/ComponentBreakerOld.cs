/*
 * Holds a breaker's caption, position, angle, option, binding mode, binding element and
 * opened/closed state strings, and raises change notices through Set. Choosing a binding mode
 * fills in the option and both state strings automatically, unless the mode leaves the option
 * editable. The mModel property builds a new ModelBreaker from the current values on every read.
 * Model, Clone and the constructor's item-source setup all use that snapshot.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Windows;

namespace VALMELIX.Controls
{
    internal class ComponentBreakerOld : ComponentOld
    {
        /// <summary>
        /// Backing field for BindingMode; the mode drives option, state and visibility updates in
        /// the setter.
        /// </summary>
        private BindingModeEnum mBindingMode;
        /// <summary>
        /// These defaults last only until the constructor assigns the model's values.
        /// </summary>
        private string mOpenedState = "C_0";
        private string mClosedState = "C_0";

        public ComponentBreakerOld(ModelBreaker model)
        {
            Caption = model.Caption;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            // BindingMode is assigned before OpenedState and ClosedState because its setter may
            // fill in the states; the later lines then replace them with the model's own values.
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            OpenedState = model.OpenedState;
            ClosedState = model.ClosedState;
            // mModel here is a snapshot of the values just assigned, so the binding-mode list is
            // corrected against this breaker's current state.
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        public override object Clone()
        {
            // Clones by taking a snapshot of the current values and running the full constructor
            // again, so the copy also rebuilds its item sources.
            return new ComponentBreakerOld(mModel);
        }

        private ModelBreaker mModel
        {
            // Rebuilt on each read, so edits made after a read do not reach a model already taken.
            // If X, Y or Angle hold fractions, the int casts drop them, so 12.7 becomes 12.
            get { return new ModelBreaker(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement, OpenedState, ClosedState); }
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
                // The side effects below run only when Set reports that the mode actually changed.
                if (Set(ref mBindingMode, value, "BindingMode"))
                {
                    // Automatic filling happens only for modes other than None and Element. In
                    // those two modes the user edits Option and the states, and they are left
                    // alone.
                    if (!OptionIsEnabled)
                    {
                        // For example, switching to CB_A takes the scheme's option for CB_A,
                        // passes it through the model's correction, then uses the names of the
                        // A-phase opened/closed members of VI as the state strings.
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                        if (BindingMode == BindingModeEnum.CB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_A)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_A.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_A.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_B)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_B.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_B.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_C)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_C.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_C.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_1IFB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_1VV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_1VV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_2IFB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_2VV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_2VV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_3IFB)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_3VV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_3VV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_BC)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_SV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_SV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_1BC)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_1SV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_1SV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_2BC)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_2SV.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_2SV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.CB_BC_BP)
                        {
                            OpenedState = VI.VI_CB_CONTR_OPENED_SV_BP.ToString();
                            ClosedState = VI.VI_CB_CONTR_CLOSED_SV_BP.ToString();
                        }
                        else
                        {
                            // Any other automatically handled mode clears both states to empty.
                            OpenedState = string.Empty;
                            ClosedState = string.Empty;
                        }
                    }
                    // ElementVisibility and OptionIsEnabled are computed from BindingMode and have
                    // no setters, so they are announced here for bound views to refresh.
                    RaisePropertyChanged("ElementVisibility");
                    RaisePropertyChanged("OptionIsEnabled");
                }
            }
        }

        public Visibility ElementVisibility
        {
            get { return BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool OptionIsEnabled
        {
            get { return BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element; }
        }

        public override int Option
        {
            get { return mOption; }
            // Overrides the base Option with its own change notice, using the base class's mOption
            // field.
            set { Set(ref mOption, value, "Option"); }
        }

        public string OpenedState
        {
            get { return mOpenedState; }
            set
            {
                // Validation runs only on a real change. The property name is passed along with
                // the value.
                if (Set(ref mOpenedState, value, "OpenedState"))
                    ValidateElement(value, "OpenedState");
            }
        }

        public string ClosedState
        {
            get { return mClosedState; }
            set
            {
                // Follows the same rule as OpenedState: it validates only when Set reports a
                // change.
                if (Set(ref mClosedState, value, "ClosedState"))
                    ValidateElement(value, "ClosedState");
            }
        }
    }
}
