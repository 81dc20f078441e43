using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.CustomControl
{

    /// <summary>
    /// Идеологически - нельзя привязывать свойство не UserControl
    /// Но DependencyProperty отсутствует свойство PropertyChanged. Также полезное свойство - свойство ошибок IsDataError.
    /// Применяем паттерн декоратор - используем ParamViewModel в виде свойства с DP-свойством
    /// </summary>
    public class TextBoxParam :
        Control, INotifyDataErrorInfo, INotifyPropertyChanged
    {
        #region DependencyProperty
        private static readonly Type mType = MethodInfo.GetCurrentMethod().DeclaringType;
        #region ParamViewModel

        public static readonly DependencyProperty ParamViewModelProperty =
            DependencyProperty.Register(
                "ParamViewModel",
                typeof(ParamViewModel),
                mType,
                new FrameworkPropertyMetadata(null, OnParamViewModelChanged));

        public ParamViewModel ParamViewModel
        {
            get { return (ParamViewModel)GetValue(ParamViewModelProperty); }
            set
            {
                SetValue(ParamViewModelProperty, value);
            }
        }

        private static void OnParamViewModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is TextBoxParam textBoxParam)
            {
                textBoxParam.ParamViewModel = e.NewValue as ParamViewModel;

                if (textBoxParam.ParamViewModel != null)
                {
                    textBoxParam.ParamViewModel.PropertyChanged += ParamViewModel_PropertyChanged;

                    // see ParamBinding
                    textBoxParam.ParamViewModel.ControlObject = textBoxParam;
                }
                textBoxParam.UpdateValueObject();
            }
        }

        private static void ParamViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel)
            {
                if (paramViewModel.ControlObject is TextBoxParam textBoxParam)
                {
                    if (e.PropertyName == nameof(ParamViewModel.ValueObject))
                    {
                        textBoxParam.UpdateValueObject();
                    }
                }
            }
        }
        #endregion

        #region ToolTip

        public static readonly DependencyProperty CustomToolTipProperty =
            DependencyProperty.Register(
                "CustomToolTip",
                typeof(string),
                mType,
                new FrameworkPropertyMetadata(null, OnCustomToolTipChanged));



        public string CustomToolTip
        {
            get { return (string)GetValue(CustomToolTipProperty); }
            set { SetValue(CustomToolTipProperty, value); }
        }

        private static void OnCustomToolTipChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is TextBoxParam textBoxParam)
            {
                textBoxParam.SetToolTip();
            }
        }
        #endregion
        #endregion

        #region Constructors
        static TextBoxParam()
        {
            DefaultStyleKeyProperty.OverrideMetadata(mType, new FrameworkPropertyMetadata(mType));
        }

        public TextBoxParam()
        { }
        #endregion

        #region Locale Attribute

        private string mToolTipText;

        public string ToolTipText
        {
            get { return mToolTipText; }
            set { Set(ref mToolTipText, value); }
        }

        #endregion

        #region Properties DP
        /// <summary>
        /// Свойство привязано к ParamViewModel.ValueObject (текст значения)
        /// </summary>
        public string Value
        {
            get { return mText ?? FormatValue(ParamViewModel?.ValueObject); }
            set
            {
                mText = value;
                mIsTextValid = TryParse(value, out object parsed);
                if (mIsTextValid)
                {
                    mIsSetting = true;
                    ParamViewModel.ValueObject = parsed;
                    mIsSetting = false;
                }
                ValidateProperty(nameof(Value));
            }
        }

        /// <summary>
        /// Текст, введенный пользователем (до смены значения извне)
        /// </summary>
        private string mText;

        /// <summary>
        /// Введенный текст разобран как значение параметра
        /// </summary>
        private bool mIsTextValid = true;

        /// <summary>
        /// Значение параметра меняется из поля ввода
        /// </summary>
        private bool mIsSetting;

        private static string FormatValue(object value)
        {
            return value is uint hex ? "0x" + hex.ToString("X8") : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private bool TryParse(string text, out object value)
        {
            value = null;
            if (text == null || ParamViewModel == null)
            {
                return false;
            }
            string number = text.Trim().Replace(',', '.');
            switch (ParamViewModel.Param)
            {
                case ParamDouble _:
                    if (double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) value = d;
                    break;
                case ParamInt _:
                    if (int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) value = i;
                    break;
                case ParamHex _:
                    string hexText = number.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? number.Substring(2) : number;
                    if (uint.TryParse(hexText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint h)) value = h;
                    break;
                case ParamString _:
                    value = text;
                    break;
            }
            return value != null;
        }
        #endregion
        private void SetToolTip()
        {
            string allErrors = null;
            foreach (var error in mErrorsByPropertyName)
            {
                foreach (var item in error.Value)
                {
                    // костыль! skip error for control internal
                    if (!item.StartsWith("_"))
                    {
                        allErrors += (allErrors == null ? string.Empty : Environment.NewLine) + item;
                    }
                }
            }

            if (!string.IsNullOrEmpty(CustomToolTip))
            {
                allErrors += (allErrors == null ? string.Empty : Environment.NewLine + Environment.NewLine) + CustomToolTip;
            }
            ToolTipText = allErrors;
        }

        #region Update Controls property
        private void UpdateValueObject()
        {
            if (mIsSetting)
            {
                ValidateProperty(nameof(Value));
                return;
            }
            mText = null;
            mIsTextValid = true;
            ValidateProperty(nameof(Value));

            RaisePropertyChanged(nameof(Value));
        }
        #endregion

        #region for Controls - INotifyDataErrorInfo

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        private readonly Dictionary<string, ICollection<string>>
            mErrorsByPropertyName = new Dictionary<string, ICollection<string>>();

        public bool HasErrors
        {
            get { return mErrorsByPropertyName.Count > 0; }
        }

        private void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !mErrorsByPropertyName.ContainsKey(propertyName))
                return null;
            return mErrorsByPropertyName[propertyName];
        }

        public void NotifyDataErrorValid(bool isValid, string text)
        {
            if (!isValid)
            {
                AddError(nameof(Value), text);
            }
            else
            {
                RemoveError(nameof(Value), text);
            }

            SetToolTip();

            // call InverseBooleanConverter
            ParamViewModel.IsValid = !HasErrors;
        }

        /// <summary>
        /// Валидация свойства
        /// </summary>
        /// <param name="propertyName">Наименование свойства</param>
        private void ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Value) && ParamViewModel != null)
            {
                if (mRangeText != null)
                {
                    RemoveError(nameof(Value), mRangeText);
                }
                bool isValid = mIsTextValid;
                switch (ParamViewModel.Param)
                {
                    case ParamDouble p:
                        mRangeText = ValidationHelper.GetValueRange(p.Unit, p.ValueMin, p.ValueMax, p.StepMin, p.StepMax);
                        isValid &= ValidationHelper.IsValidValue(p.Value, p.ValueMin, p.ValueMax, p.StepMin, p.StepMax);
                        break;
                    case ParamInt p:
                        mRangeText = ValidationHelper.GetValueRange(p.Unit, p.ValueMin, p.ValueMax, p.StepMin, p.StepMax);
                        isValid &= ValidationHelper.IsValidValue(p.Value, p.ValueMin, p.ValueMax, p.StepMin, p.StepMax);
                        break;
                    case ParamHex p:
                        mRangeText = ValidationHelper.GetValueRange(p.Unit, p.ValueMin, p.ValueMax, p.StepMin, p.StepMax);
                        isValid &= ValidationHelper.IsValidValue(p.Value, p.ValueMin, p.ValueMax, p.StepMin, p.StepMax);
                        break;
                    default:
                        mRangeText = Singleton.Instance.AppText.InvalidValueText;
                        break;
                }
                NotifyDataErrorValid(isValid, mRangeText);
            }
        }

        /// <summary>
        /// Текст допустимого диапазона последней проверки
        /// </summary>
        private string mRangeText;

        private void AddError(string propertyName, string error)
        {
            if (!mErrorsByPropertyName.ContainsKey(propertyName))
                mErrorsByPropertyName[propertyName] = new List<string>();

            if (!mErrorsByPropertyName[propertyName].Contains(error))
            {
                mErrorsByPropertyName[propertyName].Add(error);
                RaiseErrorsChanged(propertyName);
            }
        }
        private void RemoveError(string propertyName, string error)
        {
            if (mErrorsByPropertyName.ContainsKey(propertyName) &&
                mErrorsByPropertyName[propertyName].Contains(error))
            {
                mErrorsByPropertyName[propertyName].Remove(error);
                if (mErrorsByPropertyName[propertyName].Count == 0)
                    mErrorsByPropertyName.Remove(propertyName);
                RaiseErrorsChanged(propertyName);
            }
        }
        #endregion

        #region for Control - INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
                return true;
            }
            return false;
        }
        #endregion
    }
}
