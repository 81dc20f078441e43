/*
 * Lets a VT element be edited as a component. The constructor copies a ModelVT into properties,
 * and mModel packs them back into a fresh ModelVT for Model and Clone. OnApplyTemplate fetches the
 * drawing parts of the control template. A binding mode other than None or Element makes the
 * BindingMode setter take Option from the scheme.
 */
using VALMELIX.Configuration;
using VALMELIX.Configuration.ViewModel;
using VALMELIX.Helpers;
using VALMELIX.VisualV2;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentVTOld : ComponentOld
    {
        private BindingModeEnum mBindingMode;

        /// <summary>
        /// Option is assigned before BindingMode so the mode setter can replace it with a scheme
        /// value for modes other than None and Element.
        /// </summary>
        public ComponentVTOld(ModelVT model)
        {
            Caption = model.Caption;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        public override void OnApplyTemplate()
        {
            // The template parts are fetched by name. The selection bounds brush is set to opacity
            // 0.5 when selected and 0 otherwise, so the highlight matches IsSelected when the
            // template is applied.
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;
            mSelectionBounds.Brush.Opacity = IsSelected ? 0.5 : 0;
        }

        public override object Clone()
        {
            return new ComponentVTOld(mModel);
        }

        /// <summary>
        /// A new ModelVT is built on every read, with X, Y and Angle truncated to int, so 12.7
        /// becomes 12.
        /// </summary>
        private ModelVT mModel
        {
            get { return new ModelVT(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement); }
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
                if (Set(ref mBindingMode, value))
                {
                    // Option is replaced from the scheme only for modes other than None and
                    // Element.
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    }

                    RaisePropertyChanged("ElementVisibility");
                    RaisePropertyChanged("OptionIsEnabled");
                }
            }
        }

        public Visibility ElementVisibility
        {
            get { return BindingMode != BindingModeEnum.Element ? Visibility.Collapsed : Visibility.Visible; }
        }

        public bool OptionIsEnabled
        {
            get { return BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element; }
        }

        public override int Option
        {
            get { return mOption; }
            set { Set(ref mOption, value); }
        }
    }
}
