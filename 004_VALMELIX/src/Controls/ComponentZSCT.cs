/*
 * Provides the schematic-editor control for a thyristor-excitation equivalent-circuit link, whose
 * drawing has two variants chosen by Option. The static constructor loads the type's template
 * dictionary once, sets the template as the type's default, and caches the drawing collections
 * stored under keys Option0 and Option1. The model constructor restores saved state through the
 * property setters. A BindingMode change may force Option from the scheme, and an in-range Option
 * change replaces the children of the component drawing group. mModel builds a new ModelZSCT from
 * the current properties on each read, for saving and cloning.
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
    /// Распознаватель элемента "Звено схем замещения тиристорного блока автоматического регулирования возбуждения".
    /// </summary>
    class ComponentZSCT : Component
    {
        /// <summary>
        /// Shared across all instances and filled once by the static constructor.
        /// </summary>
        private static readonly ResourceDictionary mResources = new ResourceDictionary();
        /// <summary>
        /// Two slots, so only option values 0 and 1 have a drawing.
        /// </summary>
        private static readonly DrawingCollection[] mDrawingCollection = new DrawingCollection[2];
        /// <summary>
        /// Режим привязки.
        /// </summary>
        private BindingModeEnum mBindingMode;

        /// <summary>
        /// Статический конструктор.
        /// </summary>
        static ComponentZSCT()
        {
            // DeclaringType resolves to ComponentZSCT, so the key is "ComponentZSCTTemplate" and
            // the file is Controls/MnemoSchemeEditor/Templates/ComponentZSCTTemplate.xaml.
            Type type = MethodBase.GetCurrentMethod().DeclaringType;
            string resourceName = type.Name + "Template";
            mResources.Source = new Uri("Controls/MnemoSchemeEditor/Templates/" + resourceName + ".xaml", UriKind.RelativeOrAbsolute);
            ControlTemplate template = mResources[resourceName] as ControlTemplate;
            TemplateProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(template));
            for (int i = 0; i < mDrawingCollection.Length; i++)
            {
                // Fills slot 0 from key Option0 and slot 1 from key Option1; a key that is missing
                // or not a DrawingCollection leaves that slot null.
                mDrawingCollection[i] = mResources[$"Option{i}"] as DrawingCollection;
            }
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        public ComponentZSCT() : base()
        {
            // This name is also the caption fallback when a loaded model has no caption.
            ComponentName = AppText.ZSCTText;
        }
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="model">Модель данного элемента схемы.</param>
        public ComponentZSCT(ModelZSCT model) : this()
        {
            Caption = model.Caption ?? ComponentName;
            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            // Assigned before BindingMode, so a mode that disables the option selector replaces
            // the saved option with the scheme's one.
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
            // A new control is built from a snapshot of the current state, so the copy and the
            // original change independently.
            return new ComponentZSCT(this.mModel);
        }

        /// <summary>
        /// Модель элемента "Звено схем замещения тиристорного блока автоматического регулирования возбуждения".
        /// </summary>
        private ModelZSCT mModel =>
            new ModelZSCT(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
        /// <summary>
        /// Получает текущую модель элемента.
        /// </summary>
        public override object Model
        {
            // The int casts in mModel truncate position and angle; for example, an Angle of 90.6
            // is stored as 90.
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
                        // mModel is read after the new mode is stored, so CorrectOption receives a
                        // model with the updated binding mode.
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
            // Only None and Element leave the option user-editable.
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
                    // Values outside 0 to 1, such as 2, are kept in mOption but change neither the
                    // drawing nor the optional visibility.
                    if (mOption >= 0 && mOption < mDrawingCollection.Length)
                    {
                        (mComponent as DrawingGroup).Children = mDrawingCollection[mOption];
                        // Runs after the children are replaced so the template-dependent state
                        // follows the new drawing.
                        OnApplyTemplate();
                        UpdateOptionalVisibility();
                    }
                }
            }
        }
    }
}
