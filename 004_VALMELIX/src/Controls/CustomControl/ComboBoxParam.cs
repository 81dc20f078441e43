/*
 * Wraps a ParamViewModel in a WPF control so a combo box template can bind to a value, its list of
 * choices and a validation tooltip. Setting ParamViewModel subscribes the control to the view
 * model's PropertyChanged, registers it as the view model's ControlObject and raises ItemsSource
 * and SelectedValue. Later ItemsSource or ValueObject changes on the view model reach the same
 * refresh methods through ControlObject. Each refresh checks that the value appears among the
 * items through SelectedValuePath, records or clears an error for INotifyDataErrorInfo, rebuilds
 * ToolTipText and writes the outcome to ParamViewModel.IsValid.
 */
using CommonControlsLibrary.Helpers;
using CommonControlsLibrary.ViewModels;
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
    public class ComboBoxParam :
        Control, INotifyDataErrorInfo, INotifyPropertyChanged
    {
        #region DependencyProperty
        /// <summary>
        /// Evaluated inside the static type initializer, so the declaring type is this class. It is
        /// the owner type for every registration below, and C# runs static field initializers in
        /// textual order, so it is set before they read it.
        /// </summary>
        private static readonly Type mType = MethodInfo.GetCurrentMethod().DeclaringType;
        #region ParamViewModel

        /// <summary>
        /// The change callback is the only place a new view model is wired to this control;
        /// ItemsSource and SelectedValue are plain CLR properties that read through to it.
        /// </summary>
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
        /// Names the property read by reflection from each item during validation. The default is
        /// "Key", and every item must expose a public property of that name.
        /// </summary>
        public static readonly DependencyProperty SelectedValuePathProperty =
            DependencyProperty.Register(
                "SelectedValuePath",
                typeof(string),
                mType,
                new FrameworkPropertyMetadata("Key")
            );

        public string SelectedValuePath
        {
            get { return (string)GetValue(SelectedValuePathProperty); }
            set { SetValue(SelectedValuePathProperty, value); }
        }

        /// <summary>
        /// Runs on every change, including a change to null. In that case nothing is subscribed,
        /// but ItemsSource and SelectedValue are still raised so bindings reread null.
        /// </summary>
        private static void OnParamViewModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is ComboBoxParam comboBoxParam)
            {
                comboBoxParam.ParamViewModel = e.NewValue as ParamViewModel;

                if (comboBoxParam.ParamViewModel != null)
                {
                    comboBoxParam.ParamViewModel.PropertyChanged += ParamViewModel_PropertyChanged;

                    // see ParamBinding
                    comboBoxParam.ParamViewModel.ControlObject = comboBoxParam;
                }

                comboBoxParam.UpdateItemsSource();
                comboBoxParam.UpdateValueObject();
            }
        }

        /// <summary>
        /// One static handler serves every instance. The control to refresh is taken from the
        /// sender's ControlObject rather than a captured reference, so a view model notifies
        /// whichever control registered itself last.
        /// </summary>
        private static void ParamViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ParamViewModel paramViewModel)
            {
                if (paramViewModel.ControlObject is ComboBoxParam comboBoxParam)
                {
                    // A new item list can turn the current value valid or invalid, so the value is
                    // revalidated after the list is raised.
                    if (e.PropertyName == nameof(ParamViewModel.ItemsSource))
                    {
                        comboBoxParam.UpdateItemsSource();
                        comboBoxParam.UpdateValueObject();
                    }
                    else if (e.PropertyName == nameof(ParamViewModel.ValueObject))
                    {
                        comboBoxParam.UpdateValueObject();
                    }
                }
            }
        }
        #endregion

        #region ToolTip

        /// <summary>
        /// Extra text placed after the error messages in ToolTipText; a change rebuilds the tooltip
        /// at once.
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
            if (sender is ComboBoxParam comboBoxParam)
            {
                comboBoxParam.SetToolTip();
            }
        }
        #endregion
        #endregion

        #region Conctructors
        /// <summary>
        /// Makes the control look up its default template by its own type key rather than by
        /// Control's.
        /// </summary>
        static ComboBoxParam()
        {
            DefaultStyleKeyProperty.OverrideMetadata(mType, new FrameworkPropertyMetadata(mType));
        }

        public ComboBoxParam()
        { }
        #endregion

        #region Locale Attribute

        /// <summary>
        /// Backing field for the text bound as the tooltip; it is null when there are neither
        /// errors nor custom text.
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
        /// Связываем с ParamViewModel.ItemsSource
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return ParamViewModel?.ItemsSource; }
        }

        /// <summary>
        /// Reads and writes ParamViewModel.ValueObject directly. Null assignments are ignored, so
        /// this setter cannot clear the selection. Equal values are ignored too, so a value echoed
        /// back by the template does not loop. Writing requires ParamViewModel to be set.
        /// </summary>
        public object SelectedValue
        {
            get { return ParamViewModel?.ValueObject; }
            set
            {
                if (value != null)
                {
                    if (!Equals(SelectedValue, value))
                    {
                        ParamViewModel.ValueObject = value;
                        // Validates and raises SelectedValue right away, whether or not the view
                        // model raises its own PropertyChanged for ValueObject.
                        UpdateValueObject();
                    }
                }
            }
        }

        #endregion

        #region Update Controls property
        private void UpdateItemsSource()
        {
            RaisePropertyChanged(nameof(ItemsSource));
        }
        /// <summary>
        /// Validation runs before the notification so the error state and tooltip are current when
        /// bindings reread SelectedValue.
        /// </summary>
        private void UpdateValueObject()
        {
            ValidateProperty(nameof(SelectedValue));

            RaisePropertyChanged(nameof(SelectedValue));
        }
        #endregion

        /// <summary>
        /// Joins every stored message that does not start with "_" using single line breaks, then
        /// adds CustomToolTip after a blank line. For errors "A" and "B" with custom text "C", the
        /// lines are "A", "B", an empty line and "C". With no errors the result is just "C", and
        /// with neither it is null.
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

        #region for Controls - INotifyPropertyChanged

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

        #region for Controls - INotifyDataErrorInfo

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Messages keyed by property name. RemoveError drops a key once its list is empty, so a
        /// key exists only while it holds a message and HasErrors is true exactly when some message
        /// is stored.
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
        /// Returns null, not an empty sequence, for a null or empty name or for a name with no
        /// errors.
        /// </summary>
        public IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !mErrorsByPropertyName.ContainsKey(propertyName))
                return null;
            return mErrorsByPropertyName[propertyName];
        }

        /// <summary>
        /// When invalid, adds the text under SelectedValue; when valid, removes that same text, so
        /// other messages stay in place. The view model's IsValid then mirrors HasErrors, which
        /// needs ParamViewModel to be non-null.
        /// </summary>
        public void NotifyDataErrorValid(bool isValid, string text)
        {
            if (!isValid)
            {
                AddError(nameof(SelectedValue), text);
            }
            else
            {
                RemoveError(nameof(SelectedValue), text);
            }

            SetToolTip();

            // call InverseBooleanConverter
            ParamViewModel.IsValid = !HasErrors;
        }

        /// <summary>
        /// Валидация свойства
        /// 
        /// Требует выбора только из ItemsSource.
        /// </summary>
        /// <param name="propertyName">Наименование свойства</param>
        private void ValidateProperty(string propertyName)
        {
            // A null value skips validation entirely, so any earlier error stays recorded.
            if (SelectedValue == null)
                return;

            if (propertyName == nameof(SelectedValue))
            {
                // Without a list nothing is checked and existing errors are kept.
                if (ItemsSource != null)
                {
                    bool isValid = false;
                    foreach (var o in ItemsSource)
                    {
                        // Values are compared as strings. A SelectedValue of 3 matches an item
                        // whose Key is "3", since both produce "3" from ToString. Each item must
                        // return a non-null value for this property.
                        string item = o.GetType().GetProperty(SelectedValuePath).GetValue(o).ToString();
                        if (SelectedValue.ToString() == item)
                        {
                            isValid = true;
                        }
                    }
                    NotifyDataErrorValid(isValid, Singleton.Instance.AppText.NoValidValueText);
                }
            }
        }

        /// <summary>
        /// A message already stored is not added again and raises no ErrorsChanged.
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
        /// Removing a message that is not stored does nothing and raises no event.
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
    }
}
