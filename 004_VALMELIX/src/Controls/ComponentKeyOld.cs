/*
 * Edits one key element, which carries two state strings besides the shared position, option and
 * binding fields. The constructor copies a ModelKey into these properties, and Model builds a new
 * ModelKey from them on each read, which Clone passes into a new instance. When BindingMode moves
 * to a mode that locks Option, the setter also fills OpenedState and ClosedState with RDI names
 * chosen by the mode and by the file's IsRpa2 flag.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentKeyOld : ComponentOld
    {
        #region Конструктор
        /// <summary>
        /// BindingMode is assigned before the two states, so any states it derives are then
        /// replaced by the ones stored in the model.
        /// </summary>
        public ComponentKeyOld(ModelKey model)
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


            // This runs after every property is set, so the snapshot reflects the loaded element.
            BindingModeItemsSource.AddRange(mModel
                                        .CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }
        #endregion

        #region Переопределённые методы
        public override void OnApplyTemplate()
        {
            // The template must supply PART_Bounds with a brush, or the opacity line below fails
            // on null.
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;

            // The selection frame is half transparent when selected and fully hidden otherwise.
            mSelectionBounds.Brush.Opacity = IsSelected ? 0.5 : 0;
        }
        public override object Clone() => new ComponentKeyOld(mModel);
        #endregion

        #region Переопределённые свойства
        /// <summary>
        /// The position and angle are truncated to int on every read: an Angle of 89.9 becomes 89.
        /// </summary>
        private ModelKey mModel => new ModelKey(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement,
            OpenedState, ClosedState);
        public override object Model => mModel;
        #endregion

        #region Свойства
        /// <summary>Режим заполнения поля привязки к устройству</summary>
        public BindingModeEnum BindingMode
        {
            get => mBindingMode;
            set
            {
                if (Set(ref mBindingMode, value))
                {
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));

                        // Example: with ES_B1 in a file where IsRpa2 is true, the states become
                        // the 1VV off and on names. In other files they become the plain ones.
                        if (BindingMode == BindingModeEnum.ES_B1)
                        {
                            if (mFileData.IsRpa2)
                            {
                                OpenedState = RDI.RDI_ES_OFF_1VV.ToString();
                                ClosedState = RDI.RDI_ES_ON_1VV.ToString();
                            }
                            else
                            {
                                OpenedState = RDI.RDI_ES_OFF.ToString();
                                ClosedState = RDI.RDI_ES_ON.ToString();
                            }
                        }
                        else if (BindingMode == BindingModeEnum.ES_B2)
                        {
                            // ES_B2 and ES_B3 both map to the 2VV pair.
                            OpenedState = RDI.RDI_ES_OFF_2VV.ToString();
                            ClosedState = RDI.RDI_ES_ON_2VV.ToString();
                        }
                        else if (BindingMode == BindingModeEnum.ES_B3)
                        {
                            OpenedState = RDI.RDI_ES_OFF_2VV.ToString();
                            ClosedState = RDI.RDI_ES_ON_2VV.ToString();
                        }
                        else
                        {
                            // Every other locked mode clears both states.
                            OpenedState = string.Empty;
                            ClosedState = string.Empty;
                        }
                    }
                    RaisePropertyChanged("ElementVisibility");
                    RaisePropertyChanged("OptionIsEnabled");
                }
            }
        }
        private BindingModeEnum mBindingMode;
        public Visibility ElementVisibility => BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;
        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        public override int Option
        {
            get => mOption;
            set
            {
                // Changing Option only stores the value and raises the change; nothing else is
                // refreshed.
                Set(ref mOption, value);
            }
        }

        public int State
        {
            get => mState;
            set => Set(ref mState, value);
        }
        private int mState;

        public string OpenedState
        {
            get => mOpenedState;
            set
            {
                // Validation runs only on a real change and receives the property name along with
                // the value.
                if (Set(ref mOpenedState, value))
                {
                    ValidateElement(value, nameof(OpenedState));
                }
            }
        }
        /// <summary>
        /// Both states start as C_0 until the constructor or BindingMode assigns them.
        /// </summary>
        private string mOpenedState = "C_0";

        public string ClosedState
        {
            get => mClosedState;
            set
            {
                if (Set(ref mClosedState, value))
                {
                    ValidateElement(value, nameof(ClosedState));
                }
            }
        }
        private string mClosedState = "C_0";
        #endregion
    }
}
