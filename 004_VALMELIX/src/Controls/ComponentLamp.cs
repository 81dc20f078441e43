/*
 * Represents a lamp element of the mnemonic scheme editor as a templated control whose properties
 * round-trip through a ModelLamp snapshot. The static constructor attaches the XAML template once
 * per type, the parameterless constructor builds the toolbox thumbnail, and the model constructor
 * copies saved values before it fills the binding and option lists. Changing BindingMode can force
 * Option, and Option together with SelectedColor drives the ActiveColor and ContourColor that the
 * template shows.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;

namespace VALMELIX.Controls {
  internal class ComponentLamp : Component, ICanChangeColor, IHaveAppText {
    private static readonly ResourceDictionary mResources;
    private string mState = "C_0";
    private System.Windows.Media.Color mSelectedColor = Colors.Red;
    private BindingModeEnum mBindingMode;

    /// <summary>
    /// Runs once per type. The resource name comes from the type, so ComponentLamp gives the key
    /// ComponentLampTemplate, loaded from
    /// Controls/MnemoSchemeEditor/Templates/ComponentLampTemplate.xaml. Overriding the
    /// TemplateProperty metadata makes that template the default for every ComponentLamp, and if
    /// the key is absent the as-cast yields a null default template.
    /// </summary>
    static ComponentLamp() {
      mResources = new ResourceDictionary();
      var type = MethodBase.GetCurrentMethod().DeclaringType;
      var resourceName = type.Name + "Template";
      mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + resourceName + ".xaml",
        UriKind.RelativeOrAbsolute);
      var template = mResources[resourceName] as ControlTemplate;
      Control.TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
    }

    public ComponentLamp() {
      var ellipseGeometry = new EllipseGeometry(new Point(0, 0), 7.5, 7.5);
      // The transparent 64 by 64 square centred on the origin fixes the thumbnail bounds around
      // the circle of radius 7.5, so the lamp icon keeps a padded size.
      var rectangleGeometry = new RectangleGeometry(new Rect(-32, -32, 64, 64));
      var backgroundGeometryDrawing = new GeometryDrawing(Brushes.Transparent, new Pen(Brushes.Transparent, 1),
        rectangleGeometry);
      var foregroundGeometryDrawing = new GeometryDrawing(new SolidColorBrush(System.Windows.Media.Color.FromRgb(0, 255, 0)),
        new Pen(Brushes.Black, 1), ellipseGeometry);
      var thumbnail = new DrawingGroup() {
        Children = new DrawingCollection() {
          backgroundGeometryDrawing, foregroundGeometryDrawing
        }
      };
      mThumbnail = new DrawingImage(thumbnail);
      ComponentName = AppText.LampText;
    }

    /// <summary>
    /// Option is assigned before BindingMode, so a mode that disables options overwrites the saved
    /// option. The item sources are filled last because mModel reads the properties set above.
    /// </summary>
    public ComponentLamp(ModelLamp model) : this() {
      Caption = model.Caption ?? ComponentName;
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

    public override object Clone() {
      return new ComponentLamp(mModel);
    }

    /// <summary>
    /// Built fresh on every read, so it reflects the current values. X, Y and Angle are truncated
    /// by the casts, so an X of 12.7 is stored as 12.
    /// </summary>
    private ModelLamp mModel =>
      new ModelLamp(Caption, (int) X, (int) Y, (int) Angle, Option, BindingMode, Color, BindingElement, State);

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

    public string State {
      get => mState;
      set {
        if (Set(ref mState, value)) ValidateElement(value);
      }
    }

    public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

    public int Color {
      get => SelectedColor.ToInt();
      set { SelectedColor = value.ToColor(); }
    }

    public System.Windows.Media.Color SelectedColor {
      get => mSelectedColor;
      set {
        if (Set(ref mSelectedColor, value)) {
          RaisePropertyChanged("ActiveColor");
        }
      }
    }

    /// <summary>
    /// Option 0 overrides the chosen colour, and both the fill and the contour become red.
    /// </summary>
    public System.Windows.Media.Color ActiveColor => mOption == 0 ? Colors.Red : SelectedColor;
    public System.Windows.Media.Color ContourColor => mOption == 0 ? Colors.Red : Colors.Black;

    public override int Option {
      get => mOption;
      set {
        if (Set(ref mOption, value)) {
          RaisePropertyChanged("ContourColor");
          RaisePropertyChanged("ActiveColor");
          UpdateOptionalVisibility();
        }
      }
    }
  }
}
