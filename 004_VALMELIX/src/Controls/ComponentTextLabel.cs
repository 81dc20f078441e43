/*
 * Provides a mnemo-scheme editor component that draws its caption as text geometry and holds
 * binding and option settings that round-trip through ModelText. The static constructor loads a
 * XAML template named after the class and a bundled monospace typeface, and the instance
 * constructor builds a frozen thumbnail. A PropertyChanged notice for Caption re-runs
 * OnApplyTemplate, which rebuilds the text geometry and announces it. Model and Clone both work
 * from a fresh ModelText snapshot of the current property values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.Controls
{
    class ComponentTextLabel : Component
    {
        private static readonly ResourceDictionary mResources;
        private static readonly Typeface mTypeface;

        public List<KeyValue<BindingModeEnum>> BindingModeItemsSource { get; } = new List<KeyValue<BindingModeEnum>>();

        public List<KeyValue<int>> OptionItemsSource { get; } = new List<KeyValue<int>>();

        private FormattedText mFormattedText;

        /// <summary>
        /// The template key and file name come from the class name, giving
        /// "ComponentTextLabelTemplate" and "ComponentTextLabelTemplate.xaml". That template
        /// becomes the default Template for this type.
        /// </summary>
        static ComponentTextLabel()
        {
            mResources = new ResourceDictionary();
            var type = MethodBase.GetCurrentMethod().DeclaringType;
            string templateName = type.Name + "Template";
            mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + templateName + ".xaml", UriKind.RelativeOrAbsolute);
            ControlTemplate template = mResources[templateName] as ControlTemplate;
            Control.TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
            mTypeface = new Typeface(
                new FontFamily(new Uri("pack://application:,,,/"), 
                "./Resources/#PT Mono Regular"), 
                new FontStyle(), FontWeights.Normal, new FontStretch());
        }

        public ComponentTextLabel()
        {
            // Renders the preview text plus a second line "123", centred on x = 0 in 16 pt Arial,
            // as the thumbnail's visible shape.
            var defaultTextGeometry = new FormattedText(AppText.TextBlockPreviewText + "\n123", CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface("Arial"), 16, Brushes.Black, 0.1) { TextAlignment = TextAlignment.Center }.BuildGeometry(new Point(0, 0));

            // A transparent 64×64 square spanning x from -32 to 32 and y from -10 to 54 fixes the
            // thumbnail bounds around the centred text.
            var areaRectangle = new RectangleGeometry(new Rect(-64 / 2, -10, 64, 64));

            var d1 = new GeometryDrawing(Brushes.Transparent, new Pen(Brushes.Transparent, 1), areaRectangle);

            var d2 = new GeometryDrawing(Brushes.Black, null, defaultTextGeometry);

            var drawingGroup = new DrawingGroup 
            { 
                Children = new DrawingCollection { d1, d2 } 
            };
            var drawingImage = new DrawingImage(drawingGroup);
            // Freezing makes the drawing read-only, so the same image can be shared and used
            // across threads.
            drawingImage.Freeze();
            mThumbnail = drawingImage;


            ComponentName = AppText.TextBlockText;

            // Subscribing here, before the model constructor assigns Caption, lets that first
            // assignment build the text geometry.
            PropertyChanged += Component_PropertyChanged;
        }

        public override void OnApplyTemplate()
        {
            // A null or empty caption becomes a single space, so FormattedText is never given null
            // text.
            string text = string.IsNullOrEmpty(Caption) ? " " : Caption;
            mFormattedText = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, mTypeface, 18, Brushes.Black, 5);

            // The geometry is offset to (-8, -10) relative to the component origin.
            TextGeometry = mFormattedText.BuildGeometry(new Point(-8, -10));
            ValidateLocation();
            RaisePropertyChanged(() => TextGeometry);

            base.OnApplyTemplate();
        }

        void Component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Caption))
                OnApplyTemplate();
        }

        public Geometry TextGeometry { get; private set; }

        /// <summary>
        /// Caption falls back to the ComponentName set by the default constructor. The item sources
        /// are filled from mModel, which snapshots the values assigned just above.
        /// </summary>
        public ComponentTextLabel(ModelText model) : this()
        {
            Caption = model.Caption ?? ComponentName;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            Option = model.Option;
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        public override object Clone()
        {
            return new ComponentTextLabel(mModel);
        }

        /// <summary>
        /// Each read builds a new ModelText and truncates X, Y and Angle to int, so an X of 12.7 is
        /// stored as 12.
        /// </summary>
        private ModelText mModel
        {
            get
            {
                return new ModelText(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
            }
        }

        public override object Model
        {
            get
            {
                return mModel;
            }
        }

        private BindingModeEnum mBindingMode;
        public BindingModeEnum BindingMode
        {
            get
            {
                return mBindingMode;
            }
            set
            {
                if (Set(ref mBindingMode, value))
                {
                    // When the binding mode is anything other than None or Element, Option is not
                    // user-editable and is reset to the scheme's option for that mode.
                    if (!OptionIsEnabled)
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    RaisePropertyChanged(() => ElementVisibility);
                    RaisePropertyChanged(() => OptionIsEnabled);
                }
            }
        }

        public Visibility ElementVisibility => BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;

        private string mBindingElement;
        public string BindingElement
        {
            get
            {
                return mBindingElement;
            }
            set
            {
                // The element name is passed to the syntax analyzer only when Set reports a
                // change. Its result is not used.
                if (Set(ref mBindingElement, value))
                    mSyntaxAnalyzer.VariableIsExist(value);
            }
        }

        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        public System.Windows.Media.Brush Brush { get; set; } = Brushes.Black;

        /// <summary>
        /// Starts at 1, so the initial black Brush matches the Option value.
        /// </summary>
        int mOption = 1;
        public int Option
        {
            get
            {
                return mOption;
            }
            set
            {
                if (Set(ref mOption, value))
                {
                    // An option of 0 paints red and every other value paints black. Brush raises
                    // no notice of its own, so one is raised here.
                    Brush = mOption == 0 ? Brushes.Red : Brushes.Black;
                    RaisePropertyChanged(() => Brush);
                }
            }
        }
    }
}
