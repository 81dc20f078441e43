/*
 * Edits one load element. The constructor copies a ModelLoad into position, option and binding
 * properties, and Model builds a new ModelLoad from them on each read; Clone and the binding list
 * use that snapshot. A BindingMode other than None or Element locks Option to the scheme's value
 * for that mode. OnApplyTemplate links the drawing parts and sets the selection frame's opacity.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentLoadOld : ComponentOld
    {
        #region Конструктор
        /// <summary>
        /// Option is set before BindingMode, so a loaded locking mode replaces the stored Option
        /// unless Set sees no change in the mode.
        /// </summary>
        public ComponentLoadOld(ModelLoad model)
        {
            Caption = model.Caption;

            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;

            // This is filled last so that the snapshot carries the loaded values.
            BindingModeItemsSource.AddRange(mModel.CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }
        #endregion

        #region Переопределённые методы
        public override void OnApplyTemplate()
        {
            mComponent = GetTemplateChild("PART_Component") as Drawing;
            mSelectionBounds = GetTemplateChild("PART_Bounds") as GeometryDrawing;

            // Opacity is 0.5 when selected and 0 otherwise. PART_Bounds and its brush must exist,
            // or this line fails on null.
            mSelectionBounds.Brush.Opacity = IsSelected ? 0.5 : 0;
        }
        public override object Clone() => new ComponentLoadOld(mModel);
        #endregion

        #region Переопределённые свойства
        /// <summary>
        /// X, Y and Angle are truncated to int, so a Y of 40.6 becomes 40.
        /// </summary>
        private ModelLoad mModel => new ModelLoad(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
        public override object Model => mModel;
        #endregion

        #region Свойства
        /// <summary>Режим заполнения поля привязки к устройству</summary>
        public BindingModeEnum BindingMode
        {
            get => mBindingMode;
            set
            {
                if (Set(ref mBindingMode, value))
                {
                    // Option is corrected only while the mode locks it.
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    }
                    RaisePropertyChanged("ElementVisibility");
                    RaisePropertyChanged("OptionIsEnabled");
                }
            }
        }
        private BindingModeEnum mBindingMode;
        public Visibility ElementVisibility => BindingMode == BindingModeEnum.Element ? Visibility.Visible : Visibility.Collapsed;
        public bool OptionIsEnabled => BindingMode == BindingModeEnum.None || BindingMode == BindingModeEnum.Element;

        public override int Option
        {
            get => mOption;
            set
            {
                // Set stores the value and raises the change; no further work follows.
                Set(ref mOption, value);
            }
        }
        #endregion
    }
}
