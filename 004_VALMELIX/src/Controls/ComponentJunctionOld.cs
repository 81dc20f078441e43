/*
 * Turns a ModelJunction into a bindable editor component and back. The model constructor copies
 * values into properties, and Model builds a new ModelJunction from them, which Clone relies on.
 * BindingMode and Option are linked, because any mode other than None or Element makes the setter
 * replace Option with a value from the mnemo scheme.
 */
using VALMELIX.Configuration;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentJunctionOld : ComponentOld
    {
        public ComponentJunctionOld()
        {
            var ellipseGeometry = new EllipseGeometry(new Point(0, 0), 3, 3);
            var ellipse = new GeometryDrawing(Brushes.Black, new Pen(Brushes.Black, 1), ellipseGeometry);
            var rectangleGeometry = new RectangleGeometry(new Rect(-20, -20, 40, 40));
            var background = new GeometryDrawing(Brushes.Transparent, new Pen(Brushes.Transparent, 1), rectangleGeometry);
            var final = new DrawingGroup();
            final.Children.Add(ellipse);
            final.Children.Add(background);
        }

        private BindingModeEnum mBindingMode;
        /// <summary>
        /// Order matters here. Option is assigned before BindingMode, so a mode that disables the
        /// option overwrites the model's Option with the scheme's corrected value.
        /// </summary>
        public ComponentJunctionOld(ModelJunction model) : this()
        {
            Caption = model.Caption;
            X = model.X;
            Y = model.Y;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;

            // This runs after the property copies because mModel is a snapshot of the current
            // properties, so the correction sees this junction's own values.
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        public override object Clone()
        {
            // The copy goes through a model snapshot, so X, Y and Angle arrive truncated to int;
            // for example, an X of 12.7 becomes 12.
            return new ComponentJunctionOld((ModelJunction)Model);
        }

        private ModelJunction mModel
        {
            get
            {
                return new ModelJunction(
                    Caption,
                    (int)X,
                    (int)Y,
                    (int)Angle,
                    Option,
                    BindingMode,
                    BindingElement);
            }
        }

        public override object Model { get { return mModel; } }

        public BindingModeEnum BindingMode
        {
            get => mBindingMode;
            set
            {
                // Dependent updates run only when Set returns true. ElementVisibility and
                // OptionIsEnabled are computed from BindingMode, so they need explicit
                // notification.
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

        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        /// <summary>
        /// Option 0 draws the junction red and any other value draws it black, which is why the
        /// Option setter re-announces Color.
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
