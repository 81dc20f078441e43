/*
 * Wraps one Param model for binding. Value, limit and length setters write straight through to the
 * wrapped Param and raise a change only when the value differs. Extra state such as validity,
 * enablement, visibility, tooltip, title and an items source stays only in the wrapper. The Add
 * extension stores wrappers in a dictionary keyed by the Param's FieldName, which is how
 * protection view models later find individual parameters by name.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.ViewModels.Other
{
    public class ParamViewModel : ViewModelBase
    {
        /// <summary>
        /// Public field with no change notification; nothing here reads or writes it.
        /// </summary>
        public object ControlObject;

        public Param Param { get; }
        private bool mIsValid = true;
        public bool IsValid
        {
            get { return mIsValid; }
            set { Set(ref mIsValid, value); }
        }

        private bool mIsEnabled = true;
        public bool IsEnabled
        {
            get { return mIsEnabled; }
            set { Set(ref mIsEnabled, value); }
        }

        private bool mIsVisible = true;
        public bool IsVisible
        {
            get { return mIsVisible; }
            set { Set(ref mIsVisible, value); }
        }

        private string mToolTip;
        public string ToolTip
        {
            get { return mToolTip; }
            set { Set(ref mToolTip, value); }
        }

        private string mTitle;
        public string Title
        {
            get { return mTitle; }
            set { Set(ref mTitle, value); }
        }

        public int MaxLength
        {
            // Only valid when Param is a ParamString; any other Param type makes this cast throw
            // InvalidCastException.
            get { return ((ParamString)this.Param).MaxLength; }
            set
            {
                if (!object.Equals(((ParamString)this.Param).MaxLength, value))
                {
                    ((ParamString)this.Param).MaxLength = value;
                    RaisePropertyChanged("MaxLength");
                }
            }
        }

        public object ValueObject
        {
            get { return this.Param.ValueObject; }
            set
            {
                // object.Equals boxes both sides, so equal values raise no notification and are
                // not written back to Param.
                if (!object.Equals(this.Param.ValueObject, value))
                {
                    this.Param.ValueObject = value;
                    RaisePropertyChanged("ValueObject");
                }
            }
        }

        public double ValueMin
        {
            // Requires Param to be a ParamDouble, as does ValueMax; other types throw on the cast.
            get { return ((ParamDouble)this.Param).ValueMin; }
            set
            {
                if (!object.Equals(((ParamDouble)this.Param).ValueMin, value))
                {
                    ((ParamDouble)this.Param).ValueMin = value;
                    RaisePropertyChanged("ValueMin");
                }
            }
        }

        public double ValueMax
        {
            get { return ((ParamDouble)this.Param).ValueMax; }
            set
            {
                if (!object.Equals(((ParamDouble)this.Param).ValueMax, value))
                {
                    ((ParamDouble)this.Param).ValueMax = value;
                    RaisePropertyChanged("ValueMax");
                }
            }
        }

        private double mRealValue;
        public double RealValue
        {
            get { return mRealValue; }
            set { Set(ref mRealValue, value); }
        }

        private IEnumerable mItemsSource;
        public IEnumerable ItemsSource
        {
            get { return mItemsSource; }
            set { Set(ref mItemsSource, value); }
        }

        /// <summary>
        /// Plain fields used for layout or grouping, with no change notification; the protection
        /// view models set Level per level row.
        /// </summary>
        public int Group;
        public int Bus;
        public int Level;
        public int Column;

        public ParamViewModel(Param param)
        {
            this.Param = param;
        }

        public ParamViewModel(Param param, IEnumerable itemsSource) : this(param)
        {
            ItemsSource = itemsSource;
        }

        /// <summary>
        /// Keeps the value consistent with a new list of choices. ItemsSource is cleared first, so
        /// the value is adjusted while no list is bound, and the new list is attached last. If no
        /// key equals the current value, the value becomes the first key. For an empty list, All is
        /// true but Count is 0, so the value stays as it is. If the value is found, only a
        /// ValueObject change is raised so bindings reselect it.
        /// </summary>
        public void UpdateItemsSource<T>(List<T> itemsSource) where T : KeyValueViewModelBase
        {
            ItemsSource = null;
            if (itemsSource.All(g => !g.KeyObject.Equals(ValueObject)))
            {
                if (itemsSource.Count >= 1)
                    ValueObject = itemsSource[0].KeyObject;
            }
            else
            {
                RaiseUpdateValue();
            }
            ItemsSource = itemsSource;
        }

        public void RaiseUpdateValue()
        {
            RaisePropertyChanged("ValueObject");
        }
    }

    public static class ParamViewModelExtensions
    {
        /// <summary>
        /// Uses the indexer instead of Dictionary.Add, so a second wrapper with the same FieldName
        /// replaces the first rather than throwing.
        /// </summary>
        public static void Add(this Dictionary<string,ParamViewModel> parameterDictionary, ParamViewModel paramViewModel)
        {
            parameterDictionary[paramViewModel.Param.FieldName] = paramViewModel;
        }
    }
}
