/*
 * Represents a free-text element of the mnemonic scheme editor whose caption is drawn as vector
 * geometry. The static constructor attaches the type's XAML template and loads a monospace
 * typeface from the application's resources. The constructor builds a frozen thumbnail and hooks
 * the component's own PropertyChanged, so a Caption change rebuilds the text through
 * OnApplyTemplate. Unlike the lamp and the measure, its ModelText snapshot carries no State.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;

namespace VALMELIX.Controls {
  internal class ComponentText : Component {
    private static readonly ResourceDictionary mResources;
    private static readonly Typeface mTypeface;
    private FormattedText mFormattedText;
    private BindingModeEnum mBindingMode;

    static ComponentText() {
      mResources = new ResourceDictionary();
      var type = MethodBase.GetCurrentMethod().DeclaringType;
      var resourceName = type.Name + "Template";
      mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + resourceName + ".xaml",
        UriKind.RelativeOrAbsolute);
      var template = mResources[resourceName] as ControlTemplate;
      Control.TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
      mTypeface = new Typeface(new FontFamily(new Uri("pack://application:,,,/"), "./Resources/#PT Mono Regular"),
        FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
    }

    public ComponentText() {
      // The thumbnail is the preview caption plus a second line, 123, centred in Arial 16 and
      // turned into a black-filled geometry. The transparent rectangle sets the icon bounds.
      var formattedText = new FormattedText(AppText.TextBlockPreviewText + "\n123", CultureInfo.CurrentCulture,
          FlowDirection.LeftToRight, new Typeface("Arial"), 16, Brushes.Black, 0.1)
        {TextAlignment = TextAlignment.Center};
      var textGeometry = formattedText.BuildGeometry(new Point(0, 0));
      var rectangleGeometry = new RectangleGeometry(new Rect(-32, -10, 64, 64));
      var backgroundGeometryDrawing = new GeometryDrawing(Brushes.Transparent, new Pen(Brushes.Transparent, 1),
        rectangleGeometry);
      var foregroundGeometryDrawing = new GeometryDrawing(Brushes.Black, null, textGeometry);
      var thumbnail = new DrawingGroup() {
        Children = new DrawingCollection() {
          backgroundGeometryDrawing, foregroundGeometryDrawing
        }
      };
      var drawingImage = new DrawingImage(thumbnail);
      // Freezing makes the drawing immutable, which lets WPF share it without tracking changes.
      drawingImage.Freeze();
      mThumbnail = drawingImage;
      ComponentName = AppText.TextBlockText;
      PropertyChanged += Component_PropertyChanged;
    }

    /// <summary>
    /// Called both by WPF when the template is applied and by the Caption handler, so each caption
    /// change also runs ValidateLocation and base.OnApplyTemplate again. A null or empty caption is
    /// replaced by a single space before the text is built.
    /// </summary>
    public override void OnApplyTemplate() {
      var source = string.IsNullOrEmpty(Caption) ? " " : Caption;
      mFormattedText = new FormattedText(source, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, mTypeface, 18,
        Brushes.Black, 5);
      ValidateLocation();
      RaisePropertyChanged("TextGeometry");
      base.OnApplyTemplate();
    }

    private void Component_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      // Only a Caption change triggers a rebuild, and other property changes leave the existing
      // text geometry in place.
      if (e.PropertyName == "Caption") OnApplyTemplate();
    }

    /// <summary>
    /// Null until OnApplyTemplate has run. The offset (-2, -4) shifts the text relative to the
    /// component origin.
    /// </summary>
    public Geometry TextGeometry => mFormattedText?.BuildGeometry(new Point(-2, -4));

    public ComponentText(ModelText model) : this() {
      Caption = model.Caption ?? ComponentName;
      X = model.X;
      Y = model.Y;
      Angle = model.Angle;
      Option = model.Option;
      BindingMode = model.BindingMode;
      BindingElement = model.BindingElement;
      BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
      OptionItemsSource.AddRange(mModel.OptionList);
    }

    public override object Clone() {
      return new ComponentText(mModel);
    }

    /// <summary>
    /// Created anew on each read. The casts truncate the coordinates and the angle, so an Angle of
    /// 45.9 is saved as 45, and Clone, which builds from this snapshot, can move a copy slightly.
    /// </summary>
    private ModelText mModel =>
      new ModelText(Caption, (int) X, (int) Y, (int) Angle, Option, BindingMode, BindingElement);

    public override object Model => mModel;

    public BindingModeEnum BindingMode {
      get => mBindingMode;
      set {
        if (Set(ref mBindingMode, value)) {
          if (!OptionIsEnabled) Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
          RaisePropertyChanged("ElementVisibility");
          RaisePropertyChanged("OptionIsEnabled");
        }
      }
    }

    public Visibility ElementVisibility =>
      BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;

    public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;
    public System.Windows.Media.Color Color => mOption == 0 ? Colors.Red : Colors.Black;

    public override int Option {
      get => mOption;
      set {
        if (Set(ref mOption, value)) {
          RaisePropertyChanged("Color");
          UpdateOptionalVisibility();
        }
      }
    }
  }
}
