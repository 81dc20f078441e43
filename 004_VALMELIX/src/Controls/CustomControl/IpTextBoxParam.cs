/*
 * Wraps a ParamViewModel in a WPF control whose template binds Value as text that must be an IP
 * address. Setting ParamViewModel subscribes the control to the view model's PropertyChanged,
 * registers it as ControlObject, and validates and raises Value. Each later ValueObject change on
 * the view model comes back through ControlObject to the same refresh. Validation asks
 * ValidationHelper.IsValidIp, stores or clears the invalid-IP message for INotifyDataErrorInfo,
 * rebuilds ToolTipText from the errors plus CustomToolTip and writes the outcome to
 * ParamViewModel.IsValid.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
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
    public class IpTextBoxParam :
        Control, INotifyDataErrorInfo, INotifyPropertyChanged
    {
        #region DependencyProperty
        /// <summary>
        /// Resolved inside the static type initializer, so it is this class. It must come before
        /// the registrations that use it as their owner type, because static initializers run in
        /// textual order.
        /// </summary>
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

        /// <summary>
        /// Unlike ComboBoxParam, a null view model returns before any notification, so bindings are
        /// not told that Value became null.
        /// </summary>
        private static void OnParamViewModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is IpTextBoxParam ipTextBoxParam)
            {
                ipTextBoxParam.ParamViewModel = e.NewValue as ParamViewModel;
                if (ipTextBoxParam.ParamViewModel == null)
                    return;

                ipTextBoxParam.ParamViewModel.PropertyChanged += ParamViewModel_PropertyChanged;

                // see ParamBinding
                ipTextBoxParam.ParamViewModel.ControlObject = ipTextBoxParam;
                ipTextBoxParam.UpdateValueObject();
            }
        }

        /// <summary>
        /// One static handler serves all instances, and the target control is taken from the view
        /// model's ControlObject. Only ValueObject changes are handled, because this control has no
        /// item list.
        /// </summary>
        private static void ParamViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel)
            {
                if (paramViewModel.ControlObject is IpTextBoxParam ipTextBoxParam)
                {
                    if (e.PropertyName == nameof(ParamViewModel.ValueObject))
                    {
                        ipTextBoxParam.UpdateValueObject();
                    }
                }
            }
        }
        #endregion

        #region ToolTip

        /// <summary>
        /// Text placed after the error messages in ToolTipText; changing it rebuilds the tooltip.
        /// </summary>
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
            if (sender is IpTextBoxParam ipTextBoxParam)
            {
                ipTextBoxParam.SetToolTip();
            }
        }
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// The default template is looked up by this class's type key.
        /// </summary>
        static IpTextBoxParam()
        {
            DefaultStyleKeyProperty.OverrideMetadata(mType, new FrameworkPropertyMetadata(mType));
        }

        public IpTextBoxParam()
        { }
        #endregion

        #region Locale Attribute

        /// <summary>
        /// Backing field for the bound tooltip text; it is null when there are no errors and no
        /// custom text.
        /// </summary>
        private string mToolTipText;

        public string ToolTipText
        {
            get { return mToolTipText; }
            set { Set(ref mToolTipText, value); }
        }

        #endregion

        #region Properties DP
        /// <summary>
        /// Свойство привязано к ParamViewModel.ValueObject
        /// </summary>
        public string Value
        {
            // ValueObject must hold a string or null; any other type makes this cast throw
            // InvalidCastException.
            get { return (string)ParamViewModel?.ValueObject; }
            set
            {
                // Compares against the wrapped ParamString's Value rather than ValueObject, and
                // needs ParamViewModel to be set. If the view model raises PropertyChanged for
                // ValueObject, the static handler then revalidates and raises Value.
                if (!Equals(Param.Value, value))
                {
                    ValidateProperty(nameof(Value));
                    ParamViewModel.ValueObject = value;
                }
            }
        }

        /// <summary>
        /// Null when ParamViewModel is null; the cast throws if Param holds any other type.
        /// </summary>
        private ParamString Param { get { return (ParamString)ParamViewModel?.Param; } }
        #endregion
        /// <summary>
        /// Builds the same composition as the other parameter controls: messages not starting with
        /// "_" on separate lines, then CustomToolTip after a blank line. The result is null when
        /// both are absent.
        /// </summary>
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
        /// <summary>
        /// Validation runs first so the error state is settled before bindings reread Value.
        /// </summary>
        private void UpdateValueObject()
        {
            ValidateProperty(nameof(Value));

            RaisePropertyChanged(nameof(Value));
        }
        #endregion

        #region for Controls - INotifyDataErrorInfo

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// A key is present only while it holds at least one message, so HasErrors is true exactly
        /// when a message is stored.
        /// </summary>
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

        /// <summary>
        /// Returns null for a null or empty name and for a name with no errors.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !mErrorsByPropertyName.ContainsKey(propertyName))
                return null;
            return mErrorsByPropertyName[propertyName];
        }

        /// <summary>
        /// Invalid adds the text under Value; valid removes that same text. The tooltip is then
        /// rebuilt and IsValid is set to the inverse of HasErrors, which needs ParamViewModel to be
        /// non-null.
        /// </summary>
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
            // A null value skips the check, leaving any recorded error in place.
            if (Value == null)
                return;

            if (propertyName == nameof(Value))
            {

                // A valid result removes the invalid-IP message; an invalid one adds it only once.
                bool isValid = ValidationHelper.IsValidIp(Value);

                NotifyDataErrorValid(isValid, Singleton.Instance.AppText.InvalidIpText);
            }
        }

        /// <summary>
        /// Ignores a message already stored, so ErrorsChanged is raised only for new ones.
        /// </summary>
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
        /// <summary>
        /// Drops the key once its list is empty, and raises ErrorsChanged only when something was
        /// actually removed.
        /// </summary>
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
