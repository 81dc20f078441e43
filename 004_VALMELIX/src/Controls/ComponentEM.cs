/*
 * Provides the schematic-editor control for an electric machine element. A static constructor
 * loads the XAML template once for the type. The constructors build an instance either blank or
 * from a saved ModelEM. Property setters keep binding mode, option and winding colour consistent.
 * A fresh ModelEM is built from the current properties on every read of mModel, so saving, cloning
 * and option correction all see the latest values. Switching BindingMode to a mode that disables
 * the option selector overwrites Option with the scheme's option for that mode.
 */
using VALMELIX.Configuration;
using VALMELIX.Windows;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Распознаватель элемента "Электрическая машина".
    /// </summary>
    class ComponentEM : Component
    {
        /// <summary>
        /// Shared by every ComponentEM instance; the static constructor sets its Source once, so
        /// the template XAML is loaded once per type rather than once per instance.
        /// </summary>
        private static readonly ResourceDictionary mResources = new ResourceDictionary();
        /// <summary>
        /// Режим привязки.
        /// </summary>
        private BindingModeEnum mBindingMode;

        /// <summary>
        /// Статический конструктор.
        /// </summary>
        static ComponentEM()
        {
            // DeclaringType resolves to ComponentEM, so resourceName becomes "ComponentEMTemplate"
            // and the path becomes Controls/MnemoSchemeEditor/Templates/ComponentEMTemplate.xaml;
            // the dictionary must hold a ControlTemplate under that same key.
            Type type = MethodBase.GetCurrentMethod().DeclaringType;
            string resourceName = type.Name + "Template";
            mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + resourceName + ".xaml", UriKind.RelativeOrAbsolute);
            ControlTemplate template = mResources[resourceName] as ControlTemplate;
            // Overriding the Template default for this type gives every instance the loaded
            // template without any style; a missing key makes the `as` cast yield null, and that
            // null becomes the default.
            TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public ComponentEM() : base()
        {
            // Задание цвета отрисовки сигнала для эскиза
            ComponentName = AppText.ElectricMachineText;
            // The thumbnail must be a DrawingImage wrapping a DrawingGroup whose children are all
            // GeometryDrawings with a Pen; each pen is switched to a black brush.
            foreach (Drawing d in (((mThumbnail as DrawingImage).Drawing as DrawingGroup).Children as IEnumerable<Drawing>))
            {
                (d as GeometryDrawing).Pen.Brush = Brushes.Black;
            }
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="model">Модель данного элемента схемы.</param>
        public ComponentEM(ModelEM model) : this()
        {
            // A saved model without a caption falls back to the element's display name.
            Caption = model.Caption ?? ComponentName;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            // Option is assigned before BindingMode. When the loaded mode disables the option
            // selector, the BindingMode setter then replaces this value with the scheme's option
            // for that mode.
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            // Заполнение списка доступных привязок из файла
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            // Заполнение коллекции значений опций
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        /// <summary>
        /// Метод, возвращающий копию этого элемента.
        /// </summary>
        public override object Clone()
        {
            // The clone is built from a freshly created model snapshot, so it is a separate
            // control with the same caption, position, angle, option and binding.
            return new ComponentEM((this.Model as ModelEM));
        }

        /// <summary>
        /// Модель элемента "Электрическая машина".
        /// </summary>
        private ModelEM mModel =>
            new ModelEM(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
        /// <summary>
        /// Получает текущую модель элемента.
        /// </summary>
        public override object Model
        {
            // Each read returns a new ModelEM, so callers never share or mutate the component's
            // state through it; the int casts drop any fractional part, so an X of 12.7 is stored
            // as 12.
            get { return mModel; }
        }
        /// <summary>
        /// Режим привязки.
        /// </summary>
        public BindingModeEnum BindingMode
        {
            get { return mBindingMode; }
            set
            {
                if (Set(ref mBindingMode, value))
                {
                    if (!OptionIsEnabled)
                    {
                        // mModel is built after the new mode has been stored, so CorrectOption
                        // works on a model that already carries the new binding mode.
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    }
                    RaisePropertyChanged(nameof(ElementVisibility));
                    RaisePropertyChanged(nameof(OptionIsEnabled));
                }
            }
        }
        /// <summary>
        /// Видимость регулятора привязанного элемента.
        /// </summary>
        public Visibility ElementVisibility
        {
            get { return (BindingMode == BindingModeEnum.Element) ? Visibility.Visible : Visibility.Collapsed; }
        }
        /// <summary>
        /// Активность интерфейсного регулятора опций элемента.
        /// </summary>
        public bool OptionIsEnabled
        {
            // The option selector is editable only in None or Element mode; every other mode takes
            // its option from the scheme.
            get { return BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element; }
        }
        /// <summary>
        /// Цвет обмоток.
        /// </summary>
        public Color Color
        {
            // Option 0 draws red windings; any other value, for example 1 or -1, draws black.
            get { return (mOption == 0) ? Colors.Red : Colors.Black; }
        }
        /// <summary>
        /// Опция элемента.
        /// </summary>
        public override int Option
        {
            get { return mOption; }
            set
            {
                if (Set(ref mOption, value))
                {
                    // Color is computed from mOption, so bindings to it refresh only through this
                    // explicit notification.
                    RaisePropertyChanged(nameof(Color));
                    UpdateOptionalVisibility();
                }
            }
        }
    }
}
