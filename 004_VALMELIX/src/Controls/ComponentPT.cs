/*
 * Draws a power transformer element of a scheme editor whose two windings each show one of three
 * connection schemes, chosen by the option number. A static constructor loads a XAML dictionary
 * holding the control template and the scheme geometries. Each instance then finds the two winding
 * geometry groups in the applied template. A model object supplies the initial state, and Model
 * and Clone both go through a fresh ModelPT snapshot. Changing the binding mode can force the
 * option, and changing the option rebuilds both windings and the colour.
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
    /// Распознаватель элемента "Силовой трансформатор".
    /// </summary>
    class ComponentPT : Component
    {
        /// <summary>
        /// Shared by all instances; holds the template plus the "Y", "Yn" and "D" geometries read
        /// by each instance constructor.
        /// </summary>
        private static readonly ResourceDictionary mResources = new ResourceDictionary();
        private readonly Geometry[] mWindingSchemes = new Geometry[3];
        /// <summary>
        /// Children of the two winding groups in the template; replacing their contents redraws the
        /// windings.
        /// </summary>
        private readonly GeometryCollection[] mWindingGeometry = new GeometryCollection[2];
        /// <summary>
        /// Режим привязки.
        /// </summary>
        private BindingModeEnum mBindingMode;

        /// <summary>
        /// Статический конструктор.
        /// </summary>
        static ComponentPT()
        {
            // The resource file and the key both derive from the class name, e.g.
            // ComponentPTTemplate.
            Type type = MethodBase.GetCurrentMethod().DeclaringType;
            string resourceName = type.Name + "Template";
            mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + resourceName + ".xaml", UriKind.RelativeOrAbsolute);
            ControlTemplate template = mResources[resourceName] as ControlTemplate;
            TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public ComponentPT() : base()
        {
            // Задание цвета отрисовки сигнала для эскиза
            (((mThumbnail as DrawingImage).Drawing as DrawingGroup).Children[0] as GeometryDrawing).Pen.Brush = Brushes.Black;
            ComponentName = AppText.PowerTransformerText;
            mWindingSchemes[0] = mResources["Y"] as Geometry;
            mWindingSchemes[1] = mResources["Yn"] as Geometry;
            mWindingSchemes[2] = mResources["D"] as Geometry;
            // The template must be applied before GetTemplateChild can find the winding parts.
            ApplyTemplate();
            mWindingGeometry[0] = (GetTemplateChild("PART_Winding0") as GeometryGroup).Children;
            mWindingGeometry[1] = (GetTemplateChild("PART_Winding1") as GeometryGroup).Children;
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="model">Модель данного элемента схемы.</param>
        public ComponentPT(ModelPT model) : this()
        {
            Caption = model.Caption ?? ComponentName;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            // Set after Option, so when the mode disables manual options its setter may overwrite
            // the option just copied.
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            // Redrawn here as well because the Option setter skips this work when the value equals
            // the current field.
            mWindingGeometry[0].Clear();
            mWindingGeometry[1].Clear();
            if (mOption > 0)
            {
                // Options 1 to 9 encode both windings: option 6 gives index 5 % 3 = 2 (D) for the
                // first and 5 / 3 = 1 (Yn) for the second; option 0 leaves both empty.
                mWindingGeometry[0].Add(mWindingSchemes[(mOption - 1) % 3]);
                mWindingGeometry[1].Add(mWindingSchemes[(mOption - 1) / 3]);
            }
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
            // Copies by rebuilding from a model snapshot, so the copy also refills its binding and
            // option lists.
            return new ComponentPT((this.Model as ModelPT));
        }

        /// <summary>
        /// Модель элемента "Силовой трансформатор".
        /// </summary>
        private ModelPT mModel =>
            new ModelPT(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
        /// <summary>
        /// Получает текущую модель элемента.
        /// </summary>
        public override object Model
        {
            // Each read builds a new ModelPT from the current properties.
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
                // Reacts only when the mode actually changes.
                if (Set(ref mBindingMode, value))
                {
                    if (!OptionIsEnabled)
                    {
                        // For modes other than None and Element the option follows the scheme's
                        // setting for that mode, adjusted by the model.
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
            get { return BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element; }
        }
        /// <summary>
        /// Цвет обмоток.
        /// </summary>
        public Color Color
        {
            // Option 0 means no scheme is chosen, and the windings are drawn red.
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
                // An unchanged value leaves geometry, colour and visibility untouched.
                if (Set(ref mOption, value))
                {
                    mWindingGeometry[0].Clear();
                    mWindingGeometry[1].Clear();
                    if (mOption > 0)
                    {
                        mWindingGeometry[0].Add(mWindingSchemes[(mOption - 1) % 3]);
                        mWindingGeometry[1].Add(mWindingSchemes[(mOption - 1) / 3]);
                    }
                    RaisePropertyChanged(nameof(Color));
                    UpdateOptionalVisibility();
                }
            }
        }
    }
}
