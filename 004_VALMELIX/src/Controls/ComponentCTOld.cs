/*
 * Edits one CT element of the scheme. The constructor copies a ModelCT into bindable properties,
 * and Model builds a new ModelCT from the current values on each read, which Clone passes into a
 * new instance. Switching BindingMode to any mode other than None or Element locks Option to the
 * scheme's value for that mode.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    class ComponentCTOld : ComponentOld
    {
        #region Конструктор
        /// <summary>
        /// Option is assigned before BindingMode. If the loaded mode locks Option, the stored value
        /// is replaced. If the mode equals the field's current value, Set reports no change and the
        /// stored Option is kept.
        /// </summary>
        public ComponentCTOld(ModelCT model)
        {
            Caption = model.Caption;

            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;

            // The lists are filled only after every property is assigned, so the snapshot used
            // here carries the loaded values.
            BindingModeItemsSource.AddRange(mModel
                                        .CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }
        #endregion

        #region Переопределённые методы
        public override object Clone() => new ComponentCTOld(mModel);
        #endregion

        #region Переопределённые свойства
        /// <summary>
        /// X, Y and Angle are cast to int, which truncates them: an X of 12.7 is stored as 12.
        /// </summary>
        private ModelCT mModel => new ModelCT(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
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
                    // Option is overwritten only while it is locked, so a choice made in None or
                    // Element mode is kept.
                    if (!OptionIsEnabled)
                    {
                        Option = mModel.CorrectOption(mFileData.MnemoScheme.GetOptionByBindingMode(BindingMode));
                    }
                    // Both derived properties depend only on BindingMode and have no setters, so
                    // their change is raised here.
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
                // The visibility refresh runs only when the value actually changes.
                if (Set(ref mOption, value))
                {
                    SetOption();                    
                    UpdateOptionalVisibility();
                }
            }
        }
        #endregion

        #region Методы
        private void SetOption()
        {
            DrawingGroup component = mComponent as DrawingGroup;
        }
        #endregion
    }
}
