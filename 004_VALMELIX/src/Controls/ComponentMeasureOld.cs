/*
 * Presents a ModelMeasure as a bindable editor component that draws a sample measurement as text
 * geometry once its template is applied. The constructor copies model values, including Angle,
 * into properties, and Model builds a new ModelMeasure from them for Clone. Any binding mode
 * outside None or Element forces Option from the mnemo scheme, and State changes are passed to
 * ValidateElement.
 */
using VALMELIX.Configuration;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentMeasureOld : ComponentOld
    {
        private FormattedText mFormattedText;
        public override void OnApplyTemplate()
        {
            // Decimals shrink as the sample value grows: values above 100 use F0, values up to 100
            // use F1, and values up to 10 use F2. So 0.053 takes F2 and renders as "0.05 mV", with
            // InvariantCulture keeping the dot separator.
            var unitsOfMeasurement = "mV";
            var value = 0.053f;
            var fmt = "F0";
            if (value <= 100) fmt = "F1";
            if (value <= 10) fmt = "F2";
            var str = ((float)value).ToString(fmt, CultureInfo.InvariantCulture);
            // The text is set at size 18 with a pixels-per-dip of 5. TextGeometry is re-announced
            // afterwards so bindings pick up the new geometry before the base template logic runs.
            mFormattedText =  new FormattedText($"{str} {unitsOfMeasurement}", CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal), 18, Brushes.Black, 5);
            ValidateLocation();
            RaisePropertyChanged(nameof(TextGeometry));
            base.OnApplyTemplate();
        }

        /// <summary>
        /// This stays null until OnApplyTemplate has built the text. The geometry is built with its
        /// origin at (-2, -4).
        /// </summary>
        public Geometry TextGeometry => mFormattedText?.BuildGeometry(new Point(-2, -4));

        private BindingModeEnum mBindingMode;
        public ComponentMeasureOld(ModelMeasure model)
        {
            Caption = model.Caption;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            // Option precedes BindingMode, so a mode that disables the option can overwrite the
            // model's value.
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            State = model.State;

            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        public override object Clone()
        {
            // The snapshot truncates X, Y and Angle to int, so an Angle of 45.9 is copied as 45.
            return new ComponentMeasureOld(mModel);
        }

        private ModelMeasure mModel
        {
            get
            {
                return new ModelMeasure(
                    Caption,
                    (int)X,
                    (int)Y,
                    (int)Angle,
                    Option,
                    BindingMode,
                    BindingElement,
                    State);
            }
        }

        public override object Model { get { return mModel; } }
        public BindingModeEnum BindingMode
        {
            get => mBindingMode;
            set
            {
                if (Set(ref mBindingMode, value, nameof(BindingMode)))
                {
                    if (!OptionIsEnabled) Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    RaisePropertyChanged(nameof(ElementVisibility));
                    RaisePropertyChanged(nameof(OptionIsEnabled));
                }
            }
        }

        public Visibility ElementVisibility =>
            BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;

        private string mState = "C_0";
        public string State
        {
            get => mState;
            set
            {
                // ValidateElement runs only when Set returns true.
                if (Set(ref mState, value, nameof(State)))
                {
                    ValidateElement(value, nameof(State));
                }
            }
        }

        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        /// <summary>
        /// Option 0 paints the text red and other values paint it black; the Option setter
        /// re-announces it.
        /// </summary>
        public System.Windows.Media.Color Color => mOption == 0 ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Black;

        public override int Option
        {
            get => mOption;
            set
            {
                if (Set(ref mOption, value, nameof(Option)))
                {
                    RaisePropertyChanged(nameof(Color));
                    UpdateOptionalVisibility();
                }
            }
        }
    }
}
