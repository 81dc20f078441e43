/*
 * Defines a trolley element for the mnemo-scheme editor that draws one of four drawing variants
 * from a XAML template and keeps signal names for its states. The static constructor loads the
 * template and variant drawings once for all instances. A ModelTrolley builds an instance through
 * the model constructor, and the mModel property rebuilds a fresh model from the current values
 * whenever one is needed. Setting BindingMode to a mode other than None or Element fills in the
 * option and the four state strings from the scheme. Setting each state string runs
 * ValidateElement on the new value.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentTrolley : Component
    {
        private static readonly ResourceDictionary mResources;
        private static readonly DrawingCollection[] mDrawingCollection;
        /// <summary>
        /// Runs once per type. It loads the shared resources, makes the loaded ControlTemplate the
        /// default Template for every instance, and caches the variant drawings that the Option
        /// setter swaps in.
        /// </summary>
        static ComponentTrolley()
        {
            mResources = new ResourceDictionary();
            mDrawingCollection = new DrawingCollection[4];
            // The type comes from reflection, so templateName becomes "ComponentTrolleyTemplate"
            // and the source is
            // "Controls/MnemoSchemeEditor/Templates/ComponentTrolleyTemplate.xaml".
            Type type = MethodBase.GetCurrentMethod().DeclaringType;
            string templateName = type.Name + "Template";
            mResources.Source = new Uri($"Controls/MnemoSchemeEditor/Templates/{templateName}.xaml", UriKind.RelativeOrAbsolute);
            var mDefaultTemplate = mResources[templateName] as ControlTemplate;
            TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(mDefaultTemplate));
            // Reads keys "Option0" to "Option3", one for each array slot. The 'as' cast leaves a
            // slot null if the resource is not a DrawingCollection.
            for (int i = 0; i < mDrawingCollection.Length; ++i)
                mDrawingCollection[i] = mResources[string.Format("Option{0}", i)] as DrawingCollection;
        }
        public ComponentTrolley()
        {
            ComponentName = AppText.TrolleyText;
        }
        /// <summary>
        /// The order of assignments matters. Option is set before BindingMode, so a changed binding
        /// mode other than None or Element replaces Option with the scheme's corrected value. The
        /// four state strings are set after BindingMode, so the model's strings win over the ones
        /// the setter fills in.
        /// </summary>
        public ComponentTrolley(ModelTrolley model) : this()
        {
            // A null caption in the model falls back to the localized component name set by the
            // parameterless constructor.
            Caption = model.Caption ?? ComponentName;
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
            // mModel is rebuilt from the values just copied, so the binding-mode list is corrected
            // against this instance's current state.
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }
        /// <summary>
        /// Copies the current state through a model snapshot, so the clone runs the same
        /// constructor logic, including the item-source setup.
        /// </summary>
        public override object Clone()
        {
            return new ComponentTrolley(mModel);
        }

        /// <summary>
        /// Builds a new ModelTrolley on each access. The casts truncate X, Y and Angle, so an X of
        /// 12.7 is stored as 12.
        /// </summary>
        ModelTrolley mModel => new ModelTrolley(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement, OpenedState, ClosedState, TrolleyOperPos, TrolleyContrPos);
        public override object Model => mModel;
        private BindingModeEnum mBindingMode;
        public BindingModeEnum BindingMode
        {
            get => mBindingMode;
            set
            {
                // Set returns false when the value is unchanged, so reassigning the same mode
                // neither refills the states nor raises notifications.
                if (Set(ref mBindingMode, value))
                {                    
                    // Auto-fill applies only to modes other than None and Element. In those two
                    // modes the user picks the option and the state strings are left as they were.
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));

                        // Only CB, CB_1IFB and CB_2IFB fill both truck-position strings. The other
                        // listed modes set the opened and closed signals and empty the truck
                        // positions.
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
                            // Any mode not listed above clears all four strings.
                            OpenedState = string.Empty;
                            ClosedState = string.Empty;

                            TrolleyOperPos = string.Empty;
                            TrolleyContrPos = string.Empty;
                        }
                    }

                    // Both properties are computed from BindingMode and have no setters, so they
                    // have to be announced here to refresh bound views.
                    RaisePropertyChanged(nameof(ElementVisibility));
                    RaisePropertyChanged(nameof(OptionIsEnabled));
                }
            }
        }

        /// <summary>
        /// The element selector is shown only in Element mode.
        /// </summary>
        public Visibility ElementVisibility => BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// Reads the new mode, because Set has already stored it by the time the setter raises
        /// notifications.
        /// </summary>
        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        public override int Option
        {
            get => mOption;
            set
            {
                // Set stores the value before the range check. An index outside 0 to 3 is
                // therefore kept in mOption, but the current drawing stays in place.
                if (Set(ref mOption, value) && mOption >= 0 && mOption < mDrawingCollection.Length)
                {
                    (mComponent as DrawingGroup).Children = mDrawingCollection[mOption];

                    // Re-applies the template after the drawing children are replaced, then
                    // updates the visibility of optional parts for the new variant.
                    OnApplyTemplate();
                    UpdateOptionalVisibility();
                }
            }
        }
        /// <summary>
        /// Defaults to "C_0" until the model or a binding-mode change replaces it. The same default
        /// applies to the other three state strings.
        /// </summary>
        private string mOpenedState = "C_0";
        public string OpenedState
        {
            get => mOpenedState;
            set
            {
                if (Set(ref mOpenedState, value))
                {
                    // Runs only when the value actually changes, so assigning an equal string does
                    // not revalidate it.
                    ValidateElement(value);
                }
            }
        }
        private string mClosedState = "C_0";
        public string ClosedState
        {
            get => mClosedState;
            set
            {
                if (Set(ref mClosedState, value))
                {
                    // Runs only when the value actually changes, so assigning an equal string does
                    // not revalidate it.
                    ValidateElement(value);
                }
            }
        }
        private string mTrolleyOperPos = "C_0";
        public string TrolleyOperPos
        {
            get => mTrolleyOperPos;
            set
            {
                if (Set(ref mTrolleyOperPos, value))
                {
                    // Runs only when the value actually changes, so assigning an equal string does
                    // not revalidate it.
                    ValidateElement(value);
                }
            }
        }
        private string mTrolleyContrPos = "C_0";
        public string TrolleyContrPos
        {
            get => mTrolleyContrPos;
            set
            {
                if (Set(ref mTrolleyContrPos, value))
                {
                    // Runs only when the value actually changes, so assigning an equal string does
                    // not revalidate it.
                    ValidateElement(value);
                }
            }
        }
    }
}
