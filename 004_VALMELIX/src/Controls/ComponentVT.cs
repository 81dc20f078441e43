/*
 * A scheme component whose look comes from seven control templates, one for each option, loaded
 * once from a shared XAML dictionary. The parameterless constructor reads the bounds and thumbnail
 * from that dictionary, and the model constructor then copies a saved model on top. Setting Option
 * swaps the template, and changing BindingMode may recompute Option from the scheme. Each read of
 * Model packs the current state into a fresh model, which Clone reuses.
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
    class ComponentVT : Component
    {
        private static readonly ResourceDictionary mResources;
        private static readonly ControlTemplate[] mControlTemplates;
        static ComponentVT()
        {
            mResources = new ResourceDictionary();
            mControlTemplates = new ControlTemplate[7];
            // The dictionary path and key prefix come from the class name, so renaming the class
            // needs the XAML file and its keys renamed to match.
            Type type = MethodBase.GetCurrentMethod().DeclaringType;
            string templateName = type.Name + "Template";
            mResources.Source = new Uri($"Controls/MnemoSchemeEditor/Templates/{templateName}.xaml", UriKind.RelativeOrAbsolute);
            // The template with suffix 6, the last of the seven, is the default for every instance
            // until Option picks another.
            var mDefaultTemplate = mResources[$"{templateName}6"] as ControlTemplate;
            TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(mDefaultTemplate));
            // Keys are the prefix plus an index from 0 to 6; a missing key leaves a null slot.
            for (int i = 0; i < mControlTemplates.Length; ++i)
                mControlTemplates[i] = mResources[string.Format("{0}{1}", templateName, i)] as ControlTemplate;
        }
        public ComponentVT()
        {
            mThumbnail = (DrawingImage)mResources["thumbnail"];
            mDimemsions = GetTemplateChild("PART_Dimensions") as GeometryDrawing;
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;
            Bounds = (Rect)mResources["boundsRect"];
            mStartX = Bounds.TopLeft.X;
            mStartY = Bounds.TopLeft.Y;
            mEndX = Bounds.BottomRight.X;
            mEndY = Bounds.BottomRight.Y;
            ComponentName = AppText.VoltageTransformerText;
        }
        public ComponentVT(ModelVT model) :this()
        {
            // Option is assigned before BindingMode, so for modes where OptionIsEnabled is false,
            // the BindingMode setter replaces the saved option with the scheme's option for that
            // mode.
            Caption = model.Caption ?? ComponentName;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            // mModel is built from the properties assigned just above, so the item lists depend on
            // them.
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }
        public override void OnApplyTemplate()
        {
            //Update the mComponent and mSelecionBounds for the new template
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;
            // Selection bounds are half opaque when selected and invisible otherwise.
            mSelectionBounds.Brush.Opacity = IsSelected ? 0.5 : 0;
        }
        public override object Clone()
        {
            // The copy is built from a snapshot of caption, position, angle, option and binding
            // settings.
            return new ComponentVT(mModel);
        }

        /// <summary>
        /// The model is rebuilt on every access, and X, Y and Angle are cast to int, so 12.8
        /// becomes 12.
        /// </summary>
        ModelVT mModel => new ModelVT(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
        public override object Model => mModel;
        private BindingModeEnum mBindingMode;
        public BindingModeEnum BindingMode
        {
            get => mBindingMode;
            set
            {
                if (Set(ref mBindingMode, value))
                {
                    // Modes other than None and Element fix the option, which the model corrects
                    // before assignment; the assignment also swaps the template.
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    }

                    // Both properties are computed from BindingMode, so their listeners need
                    // explicit notifications.
                    RaisePropertyChanged(nameof(ElementVisibility));
                    RaisePropertyChanged(nameof(OptionIsEnabled));
                }
            }
        }

        public Visibility ElementVisibility => BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;
        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        public override int Option
        {
            get => mOption;
            set
            {
                if (Set(ref mOption, value))
                {
                    // An out-of-range option keeps the current template but still updates the
                    // optional visibility.
                    if(mOption >=0 && mOption < mControlTemplates.Length)
                    {
                        Template = mControlTemplates[mOption];
                    }
                    UpdateOptionalVisibility();
                }
            }
        }
    }
}
