/*
 * Represents a measuring-block element of the mnemonic scheme editor whose template draws a sample
 * reading as vector text. The static constructor attaches the type's XAML template and loads a
 * monospace typeface from the application's resources. The model constructor restores saved
 * values, and Clone and Model go through a ModelMeasure snapshot with truncated coordinates.
 * BindingMode may force Option, and Option selects the red or black Color.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;

namespace VALMELIX.Controls {
  internal class ComponentMeasure : Component {
    private static readonly ResourceDictionary mResources;
    private static readonly Typeface mTypeface;
    private string mState = "C_0";
    private FormattedText mFormattedText;
    private BindingModeEnum mBindingMode;

    static ComponentMeasure() {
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

    public ComponentMeasure() {
      // The thumbnail comes from the template's resource dictionary under the key thumbnail, and
      // the cast throws if that entry is not a DrawingImage.
      mThumbnail = (DrawingImage) mResources["thumbnail"];
      ComponentName = AppText.MeasuringBlockText;
    }

    /// <summary>
    /// Builds the preview text from a fixed sample reading and chooses the decimals by magnitude:
    /// above 100 uses F0, up to 100 uses F1 and up to 10 uses F2, so 0.053 becomes "0.05 mV". The
    /// number is formatted with the invariant culture, so its decimal separator is always a dot.
    /// </summary>
    public override void OnApplyTemplate() {
      var unit = "mV";
      float value = 0.053f;
      string format = "F0";
      if (value <= 100) format = "F1";
      if (value <= 10) format = "F2";
      string valueString = value.ToString(format, CultureInfo.InvariantCulture);
      mFormattedText = new FormattedText(valueString + ' ' + unit, System.Globalization.CultureInfo.CurrentCulture,
        FlowDirection.LeftToRight, mTypeface, 18, Brushes.Black, 5);
      ValidateLocation();
      // Notifying TextGeometry makes the template read the geometry again now that the formatted
      // text exists. Before this point TextGeometry is null.
      RaisePropertyChanged("TextGeometry");
      base.OnApplyTemplate();
    }

    public Geometry TextGeometry => mFormattedText?.BuildGeometry(new Point(-2, -4));

    public ComponentMeasure(ModelMeasure model) : this() {
      Caption = model.Caption ?? ComponentName;
      X = model.X;
      Y = model.Y;
      Angle = model.Angle;
      Option = model.Option;
      BindingMode = model.BindingMode;
      BindingElement = model.BindingElement;
      State = model.State;
      BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
      OptionItemsSource.AddRange(mModel.OptionList);
    }

    public override object Clone() {
      return new ComponentMeasure(mModel);
    }

    private ModelMeasure mModel =>
      new ModelMeasure(Caption, (int) X, (int) Y, (int) Angle, Option, BindingMode, BindingElement, State);

    public override object Model => mModel;

    public BindingModeEnum BindingMode {
      get => mBindingMode;
      set {
        if (Set(ref mBindingMode, value)) {
          // Modes other than None and Element disable manual choice. Option is then replaced by
          // the scheme's option for that mode, after the model corrects it.
          if (!OptionIsEnabled) Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
          RaisePropertyChanged("ElementVisibility");
          RaisePropertyChanged("OptionIsEnabled");
        }
      }
    }

    public Visibility ElementVisibility =>
      BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;

    public string State {
      get => mState;
      set {
        if (Set(ref mState, value)) ValidateElement(value);
      }
    }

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
