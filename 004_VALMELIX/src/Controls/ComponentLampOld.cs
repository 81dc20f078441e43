/*
 * Turns a ModelLamp into a bindable editor component and back. The model constructor copies values
 * into properties, and Model builds a new ModelLamp from them, which Clone relies on. The lamp
 * colour is held as a WPF Color but exchanged with the model as an int through helper conversions,
 * and Option 0 overrides both fill and contour with red. Any binding mode other than None or
 * Element makes the BindingMode setter replace Option from the mnemo scheme.
 */
using System.Windows;
using System.Windows.Media;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Controls.MnemoSchemeEditor.Components;

namespace VALMELIX.Controls
{
    class ComponentLampOld : ComponentOld, ICanChangeColor
    {
        public ComponentLampOld()
        {
            var ellipseGeometry = new EllipseGeometry(new Point(0, 0), 7.5, 7.5);
            var rectangleGeometry = new RectangleGeometry(new Rect(-32, -32, 64, 64));
            var background = new GeometryDrawing(Brushes.Transparent, new Pen(Brushes.Transparent, 1), rectangleGeometry);
            var lampElements = new GeometryDrawing(new SolidColorBrush(System.Windows.Media.Color.FromArgb(255,0,255,0)), new Pen(Brushes.Black, 1), ellipseGeometry);
        }

        private BindingModeEnum mBindingMode;
        /// <summary>
        /// Option is copied before BindingMode, so a mode that disables the option overwrites it.
        /// Both item sources are filled last because mModel is a snapshot of the properties just
        /// set.
        /// </summary>
        public ComponentLampOld(ModelLamp model) : this()
        {
            Caption = model.Caption;
            X = model.X;
            Y = model.Y;
            Color = model.Color;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            State = model.State;

            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        public override object Clone()
        {
            // The round trip through Model truncates X, Y and Angle to int, so a copy of a lamp at
            // X 40.6 lands at 40.
            return new ComponentLampOld((ModelLamp)Model);
        }

        private ModelLamp mModel
        {
            get { return new ModelLamp(
                Caption,
                (int)X,
                (int)Y,
                (int)Angle,
                Option,
                BindingMode,
                Color,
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
                    // This runs only when Set returns true. Modes outside None and Element force
                    // Option to the scheme's corrected value, and then the two properties derived
                    // from BindingMode are re-announced.
                    if (!OptionIsEnabled) Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    RaisePropertyChanged(nameof(ElementVisibility));
                    RaisePropertyChanged(nameof(OptionIsEnabled));
                }
            }
        }

        public Visibility ElementVisibility =>
            BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>
        /// This is the initial state until a model or binding assigns one. Each changed value is
        /// passed to ValidateElement under the State property name.
        /// </summary>
        private string mState = "C_0";
        public string State
        {
            get => mState;
            set
            {
                if (Set(ref mState, value, nameof(State)))
                {
                    ValidateElement(value, nameof(State));
                }
            }
        }

        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        /// <summary>
        /// This is the int form of SelectedColor that ModelLamp stores. Setting it goes through
        /// SelectedColor, so that property's change notifications still fire.
        /// </summary>
        public int Color
        {
            get => SelectedColor.ToInt();
            set => SelectedColor = value.ToColor();
        }

        private System.Windows.Media.Color mSelectedColor = System.Windows.Media.Colors.Red;
        public System.Windows.Media.Color SelectedColor
        {
            get => mSelectedColor;
            set
            {
                if (Set(ref mSelectedColor, value, nameof(SelectedColor)))
                {
                    RaisePropertyChanged(nameof(ActiveColor));
                }
            }
        }
        /// <summary>
        /// Option 0 shows red whatever colour is selected, which is why changes to both
        /// SelectedColor and Option re-announce ActiveColor.
        /// </summary>
        public System.Windows.Media.Color ActiveColor =>
            mOption == 0 ? System.Windows.Media.Colors.Red : SelectedColor;

        public System.Windows.Media.Color ContourColor =>
            mOption == 0 ? System.Windows.Media.Colors.Red : System.Windows.Media.Colors.Black;

        public override int Option
        {
            get => mOption;
            set
            {
                if (Set(ref mOption, value, nameof(Option)))
                {
                    RaisePropertyChanged(nameof(ContourColor));
                    RaisePropertyChanged(nameof(ActiveColor));
                    UpdateOptionalVisibility();
                }
            }
        }
    }
}
