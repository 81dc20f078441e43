/*
 * Provides the schematic-editor control for a load element, whose drawing has four variants chosen
 * by Option. The static constructor loads the template dictionary once, registers the template as
 * the type's default, and caches the drawing collections stored under keys Option0 to Option3. The
 * parameterless constructor takes the thumbnail, template parts and bounding rectangle from the
 * same dictionary. The model constructor then restores saved state through the property setters.
 * Setting Option swaps the children of the component drawing group and reapplies the template. A
 * BindingMode change can in turn force Option from the scheme.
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
    /// Распознаватель элемента "Нагрузка".
    /// </summary>
    class ComponentLoad : Component
    {
        /// <summary>
        /// Loaded once by the static constructor and read by every instance for the thumbnail, the
        /// bounds rectangle and the option drawings.
        /// </summary>
        private static readonly ResourceDictionary mResources = new ResourceDictionary();
        /// <summary>
        /// One cached DrawingCollection per option value 0 to 3; the array length also sets the
        /// range of option values that can change the drawing.
        /// </summary>
        private static readonly DrawingCollection[] mDrawingCollection = new DrawingCollection[4];
        /// <summary>
        /// Режим привязки.
        /// </summary>
        private BindingModeEnum mBindingMode;

        /// <summary>
        /// Статический конструктор.
        /// </summary>
        static ComponentLoad()
        {
            // DeclaringType resolves to ComponentLoad, so the key is "ComponentLoadTemplate" and
            // the file is Controls/MnemoSchemeEditor/Templates/ComponentLoadTemplate.xaml.
            Type type = MethodBase.GetCurrentMethod().DeclaringType;
            string resourceName = type.Name + "Template";
            mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + resourceName + ".xaml", UriKind.RelativeOrAbsolute);
            ControlTemplate template = mResources[resourceName] as ControlTemplate;
            TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
            for (int i = 0; i < mDrawingCollection.Length; i++)
            {
                // Keys are built from the index, so the dictionary must define Option0, Option1,
                // Option2 and Option3 as DrawingCollections; a missing key leaves a null slot.
                mDrawingCollection[i] = mResources[$"Option{i}"] as DrawingCollection;
            }
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public ComponentLoad() : base()
        {
            // Задание эскиза
            mThumbnail = (DrawingImage)mResources["thumbnail"];
            // Инициализация размеров
            mDimemsions = GetTemplateChild("PART_Dimensions") as GeometryDrawing;
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;
            // The start and end coordinates are the top-left and bottom-right corners of the
            // resource rectangle; for a Rect at (0,0) with size 40×20 the start is (0,0) and the
            // end is (40,20).
            Bounds = (Rect)mResources["boundsRect"];
            mStartX = Bounds.TopLeft.X;
            mStartY = Bounds.TopLeft.Y;
            mEndX = Bounds.BottomRight.X;
            mEndY = Bounds.BottomRight.Y;
            ComponentName = AppText.ComponentLoadText;
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="model">Модель данного элемента схемы.</param>
        public ComponentLoad(ModelLoad model) : this()
        {
            // Restores state through the property setters, so change notifications and option
            // correction run just as they do for user edits.
            Caption = model.Caption ?? ComponentName;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            // Option is set before BindingMode, so a mode that disables the option selector
            // overwrites the saved option with the scheme's one.
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;
            // Заполнение списка доступных привязок из файла
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            // Заполнение коллекции значений опций
            OptionItemsSource.AddRange(mModel.OptionList);
        }

        /// <summary>
        /// Метод переопределён из Control
        /// Вызывается когда создаётся визуальное дерево контрола.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Re-reads the template parts each time, so references stay current after the drawing
            // group's children are replaced.
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;
            // The selection highlight shows at half opacity while the element is selected and is
            // fully transparent otherwise.
            mSelectionBounds.Brush.Opacity = (IsSelected) ? 0.5 : 0;
        }
        /// <summary>
        /// Метод, возвращающий копию этого элемента.
        /// </summary>
        public override object Clone()
        {
            // Built from a fresh model snapshot, so the copy carries the current caption,
            // position, angle, option and binding but shares no state with this control.
            return new ComponentLoad(mModel);
        }

        /// <summary>
        /// Модель элемента "Нагрузка".
        /// </summary>
        private ModelLoad mModel =>
            new ModelLoad(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
        /// <summary>
        /// Получает текущую модель элемента.
        /// </summary>
        public override object Model
        {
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
                        // mModel is created after the new mode is stored, so CorrectOption sees
                        // the updated binding mode.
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
            // True only for None and Element; in every other mode the option comes from the
            // scheme.
            get { return BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element; }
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
                    // Only values 0 to 3 switch the drawing. An option of 4 or -1 is still stored
                    // in mOption but leaves the current drawing, highlight and optional visibility
                    // unchanged.
                    if (mOption >= 0 && mOption < mDrawingCollection.Length)
                    {
                        (mComponent as DrawingGroup).Children = mDrawingCollection[mOption];
                        // Called after the swap so the part references and the selection highlight
                        // opacity are refreshed for the new children.
                        OnApplyTemplate();
                        UpdateOptionalVisibility();
                    }
                }
            }
        }
    }
}
