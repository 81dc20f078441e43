/*
 * Wraps a named setting as an untyped Value and a typed ValueField, and keeps the two in step in
 * both directions. Setting Value calls the subclass's SetValueField, which converts Value into
 * ValueField. Setting ValueField writes it back into Value. The back-and-forth stops because the
 * ValueField setter returns early when the incoming value equals the stored one. The int and
 * double variants both expose a double ValueField.
 */
namespace VALMELIX.Helpers
{
    public abstract class FieldSetting : CommonControlsLibrary.Helpers.ViewModelBase
    {
        string mName;
        public string Name
        {
            get
            { 
                return mName;
            }
            set
            {
                Set(ref mName, value);
            }
        }

        object mValue;
        public object Value
        {
            get
            {
                return mValue;
            }
            set
            {
                // Value is typed object, so this compares references: an equal number in a
                // different box still counts as a change.
                if (mValue == value)
                    return;
                mValue = value;
                // Runs before the Value notification, so ValueField already matches when listeners
                // react to Value.
                SetValueField();
                RaisePropertyChanged(nameof(Value)); 
            }
        }

        public abstract void SetValueField();
    }

    public class FieldSettingInt : FieldSetting
    {
        
        /// <summary>
        /// Held as a double even though this variant converts int values.
        /// </summary>
        double mValueField;
        public double ValueField
        {
            get
            {
                return mValueField;
            }
            set
            {
                if (mValueField == value)
                    return;
                mValueField = value;
                // Stores a boxed double in Value. The SetValueField call that follows finds
                // ValueField unchanged and stops. After an edit here, Value holds a double rather
                // than an int.
                Value = mValueField;
                RaisePropertyChanged(nameof(ValueField));
            }
        }

        public FieldSettingInt(string name)
        {
            Name = name;
        }

        public override void SetValueField()
        {
            // Only an int is converted. Any other type, such as the double stored after ValueField
            // was edited, leaves ValueField as it is.
            if (Value.GetType() == typeof(int))
            {
                ValueField = (int)Value;
            }
            RaisePropertyChanged(nameof(ValueField));
        }
    }

    public class FieldSettingDouble : FieldSetting
    {
        
        double mValueField;
        public double ValueField
        {
            get
            { 
                return mValueField;
            }
            set
            {
                if (mValueField == value)
                    return;
                mValueField = value;
                Value = mValueField;
                RaisePropertyChanged(nameof(ValueField));
            }
        }

        public FieldSettingDouble(string name)
        {
            Name = name;
        }

        public override void SetValueField()
        {
            // Accepts either int or double, so Value = 3 gives ValueField 3.0. Other types leave
            // ValueField unchanged.
            if (Value.GetType() == typeof(int))
            {
                ValueField = (int)Value;
            }
            else if (Value.GetType() == typeof(double))
            {
                ValueField = (double)Value;
            }
            RaisePropertyChanged(nameof(ValueField));
        }

    }

    public class FieldSettingBool : FieldSetting
    {
        
        bool mValueField;
        public bool ValueField
        {
            get
            { 
                return mValueField;
            }
            set
            {
                if (mValueField == value)
                    return;
                mValueField = value;
                Value = mValueField;
                RaisePropertyChanged(nameof(ValueField));
            }
        }

        public FieldSettingBool(string name)
        {
            Name = name;
        }

        public override void SetValueField()
        {
            // Unboxes directly, so Value must hold a bool.
            ValueField = (bool)Value;
        }
    }
}
