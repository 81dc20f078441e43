/*
 * Edits one ZSCT element. The constructor copies a ModelZSCT into bindable properties, and Model
 * builds a new ModelZSCT from them on each read, which Clone passes into a new instance. Any
 * BindingMode other than None or Element locks Option to the scheme's value for that mode.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.Controls
{
    class ComponentZSCTOld : ComponentOld
    {
        #region Конструктор
        /// <summary>
        /// Option is set before BindingMode, so a loaded locking mode overrides it unless the mode
        /// equals the field's current value.
        /// </summary>
        public ComponentZSCTOld(ModelZSCT model)
        {
            Caption = model.Caption;

            X = model.X;
            Y = model.Y;
            Angle = model.Angle;
            Option = model.Option;
            BindingMode = model.BindingMode;
            BindingElement = model.BindingElement;

            // This runs after all properties are set, so the snapshot holds the loaded values.
            BindingModeItemsSource.AddRange(mModel
                                        .CorrectBindingItemsSource(mFileData.MnemoScheme.GetBindingItemsSource()));
            OptionItemsSource.AddRange(mModel.OptionList);
        }
        #endregion

        #region Переопределённые методы
        public override object Clone() => new ComponentZSCTOld(mModel);
        #endregion

        #region Переопределённые свойства
        /// <summary>
        /// The casts truncate: an X of 7.9 is stored as 7.
        /// </summary>
        private ModelZSCT mModel => new ModelZSCT(Caption, (int)X, (int)Y, (int)Angle, Option, BindingMode, BindingElement);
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
                    // Option is replaced only while it is locked, so choices made in None or
                    // Element mode are kept.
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
                // Option only stores the value and raises the change.
                Set(ref mOption, value);
            }
        }
        #endregion
    }
}
