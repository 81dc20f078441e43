/*
 * Typed settings that are loaded from and saved to sections of an INI file parsed by IniParser.
 * Each object holds a key name, a display title and a value. Read parses the key's text into Value
 * and reports unparsable text into an error list. Validate checks the held value against range,
 * step or enum rules, and Write puts the text form back unless IsPrint is false. Errors are pairs
 * of a label from ToString, like "Key (Title)", and a message. Range checks happen only in
 * Validate, so a Read that returns true can still hold an out-of-range value.
 */
using IniParser.Model;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VALMELIX.Helpers
{
    #region Param<T> ---------------------------------------------------------

#pragma warning disable CS1591

    public abstract class Param
    {
        public string FieldName;
        /// <summary>
        /// The INI key used when Read, Write or ToString get no fileName override.
        /// </summary>
        public string FileName = string.Empty;
        public string Title = string.Empty;
        /// <summary>
        /// When false, Write emits nothing for this parameter.
        /// </summary>
        public bool IsPrint = true;

        public abstract string FileValue { get; }
        /// <summary>
        /// Untyped access to Value, used by Reset and ParamEnum so values can pass through object.
        /// </summary>
        public abstract object ValueObject { get; set; }

        /// <summary>
        /// Returns true only when the key exists and its text is accepted; a missing key returns
        /// false without adding an error and leaves Value unchanged, as in each subclass below.
        /// </summary>
        public abstract bool Read(
            SectionData sectionData,
            List<KeyValuePair<string, string>> errorList,
            string fileName = null);

        public void Write(
            SectionData sectionData,
            string fileName = null)
        {
            if (IsPrint)
            {
                // A fileName, when given, replaces FileName as the key written.
                sectionData.Keys.AddKey(fileName ?? FileName, FileValue);
            }
        }

        /// <summary>
        /// Does nothing by default, so ParamBool and ParamString, which do not override it, never
        /// add validation errors.
        /// </summary>
        public virtual void Validate(List<KeyValuePair<string, string>> errorList)
        {

        }

        /// <summary>
        /// Builds the error label: FileName "Speed" with Title "Max" newline "rpm" gives "Speed
        /// (Max rpm)", and an empty or null title gives just "Speed".
        /// </summary>
        public string ToString(string fileName = null, string name = null)
        {
            name = name ?? Title;
            fileName = fileName ?? FileName;
            return $"{fileName}" + (string.IsNullOrEmpty(name) ? "" : $" ({name.Replace(Environment.NewLine, " ")})");
        }
    }

    public abstract class ParamGeneric<T> : Param
    {

        /// <summary>
        /// A public field, so direct writes here bypass the ValueObject setter and its null
        /// handling.
        /// </summary>
        public T Value;

        public override object ValueObject
        {
            get => Value;
            // A null assignment keeps the current Value instead of storing null; any other object
            // must unbox to T, or the cast throws InvalidCastException.
            set => Value = (T)(value ?? Value);
        }

        /// <summary>
        /// Applies a default when allowed: with isResetEnable, the key and title go to resetList,
        /// which may be null, and value is stored; otherwise the label and the numeric
        /// ErrorEnum.Condition code go to errorList, which must then be non-null.
        /// </summary>
        public void Reset(
            T value, 
            bool isResetEnable, 
            List<KeyValuePair<string, string>> errorList,
            List<KeyValuePair<string, string>> resetList,
            string name = null, 
            string fileName = null)
        {
            if (isResetEnable)
            {
                resetList?.Add(new KeyValuePair<string, string>(fileName ?? FileName, name ?? Title));
                ValueObject = value;
            }
            else
            {
                errorList.Add(new KeyValuePair<string, string>(ToString(fileName, name), ((int)ErrorEnum.Condition).ToString()));
            }
        }
    }

    #endregion

    #region ParamBool --------------------------------------------------------

    public class ParamBool : ParamGeneric<bool>
    {

        /// <summary>
        /// Writes "1" or "0", the only two texts Read accepts.
        /// </summary>
        public override string FileValue => (Value ? 1 : 0).ToString();

        public ParamBool(bool value, string fileName = "")
        {
            this.Value = value;
            this.FileName = fileName;
        }

        public override bool Read(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;

            fileName = fileName ?? FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // Any other int, such as "2", or non-numeric text is rejected with the
                // allowed-values message.
                if (!int.TryParse(sectionData.Keys[fileName],
                    out int value) || (value != 0 && value != 1))
                {
                    string text = $"{Singleton.Instance.AppText.AllowableValuesText}{"0, 1"}";
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), text));
                }
                else
                {
                    result = true;
                    Value = value > 0;
                }
            }
            return result;
        }
    }

    #endregion

    #region ParamInt ---------------------------------------------------------

    public class ParamInt : ParamGeneric<int>
    {
        public int ValueMin;
        public int ValueMax;
        /// <summary>
        /// Unit, StepMin and StepMax are only passed to ValidationHelper, for the check and for its
        /// range message.
        /// </summary>
        public UnitEnum Unit;
        public int StepMin;
        public int StepMax;

        public override string FileValue => Value.ToString();

        /// <summary>
        /// stepMin defaults to 1 and stepMax to 0; what they mean is decided in ValidationHelper.
        /// </summary>
        public ParamInt(int value, int valueMin, int valueMax, UnitEnum unit = UnitEnum.None, int stepMin = 1, int stepMax = 0, string fileName = "")
        {
            this.Value = value;
            this.ValueMin = valueMin;
            this.ValueMax = valueMax;
            this.Unit = unit;
            this.StepMin = stepMin;
            this.StepMax = stepMax;
            this.FileName = fileName;
        }

        public override bool Read(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;

            fileName = fileName ?? FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // Any int is accepted here; ValueMin, ValueMax and the steps are enforced later in
                // Validate.
                if (!int.TryParse(sectionData.Keys[fileName],
                    out int value))
                {
                    string text = $"{Singleton.Instance.AppText.AllowableValuesText}{$"[{int.MinValue}, {int.MaxValue}]"}";
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), text));
                }
                else
                {
                    result = true;
                    Value = value;
                }
            }
            return result;
        }
        public override void Validate(List<KeyValuePair<string, string>> errorList)
        {
            if (!ValidationHelper.IsValidValue(Value, ValueMin, ValueMax, StepMin, StepMax))
            {
                string valueRange = ValidationHelper.GetValueRange(Unit, ValueMin, ValueMax, StepMin, StepMax);
                // The range text may span several lines; it is flattened into one comma-separated
                // line, so "a" newline "b" becomes "a, b".
                valueRange = valueRange.Replace(Environment.NewLine, ", ");
                errorList.Add(new KeyValuePair<string, string>(ToString(null), valueRange));
            }
        }
    }

    #endregion

    #region ParamEnum<T> -----------------------------------------------------

    public class ParamEnum<T> : ParamGeneric<T>
    {
        /// <summary>
        /// ValueObject is a boxed T; unboxing it to int relies on T being an enum whose underlying
        /// type is int.
        /// </summary>
        public override string FileValue => ((int)ValueObject).ToString();

        public ParamEnum(T value, string fileName = "")
        {
            this.Value = value;
            this.FileName = fileName;
        }

        public override bool Read(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;

            fileName = fileName ?? FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                if (!int.TryParse(sectionData.Keys[fileName],
                    out int value))
                {
                    string text = $"{Singleton.Instance.AppText.AllowableValuesText}{$"[{int.MinValue}, {int.MaxValue}]"}";
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), text));
                }
                else
                {
                    result = true;
                    // Assigned through ValueObject so the boxed int is unboxed to T; numbers that
                    // match no member are still stored and are caught by Validate.
                    ValueObject = value;
                }
            }
            return result;
        }
        public override void Validate(List<KeyValuePair<string, string>> errorList)
        {
            // Rejects numbers that name no member, for example 7 when the enum defines only 0 to
            // 2; a combination of flags that is not itself declared is rejected too.
            if (!Enum.IsDefined(typeof(T), Value))
            {
                string text = $"{Singleton.Instance.AppText.InvalidValueText}";
                errorList.Add(new KeyValuePair<string, string>(ToString(null), text));
            }
        }
    }

    #endregion

    #region ParamHex ---------------------------------------------------------

    public class ParamHex : ParamGeneric<uint>
    {
        public uint ValueMin;
        public uint ValueMax;
        public UnitEnum Unit;
        public uint StepMin;
        public uint StepMax;

        /// <summary>
        /// Always eight upper-case hex digits after 0x, e.g. 255 is written as 0x000000FF, matching
        /// the prefix that Read expects.
        /// </summary>
        public override string FileValue => "0x" + Value.ToString("X8");

        /// <summary>
        /// This overload fixes stepMax at 0, so fileName can follow stepMin without passing
        /// stepMax.
        /// </summary>
        public ParamHex(uint value, uint valueMin, uint valueMax, UnitEnum unit, uint stepMin, string fileName)
            : this(value, valueMin, valueMax, unit, stepMin, 0, fileName)
        {
        }

        public ParamHex(uint value, uint valueMin, uint valueMax, UnitEnum unit = UnitEnum.None, uint stepMin = 1, uint stepMax = 0, string fileName = "")
        {
            this.Value = value;
            this.ValueMin = valueMin;
            this.ValueMax = valueMax;
            this.Unit = unit;
            this.StepMin = stepMin;
            this.StepMax = stepMax;
            this.FileName = fileName;
        }

        public override bool Read(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;

            fileName = fileName ?? FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                string tmp = sectionData.Keys[fileName];
                // The prefix must be lower-case "0x"; text without it, such as "FF" or "0XFF",
                // returns false and adds no error.
                if (!string.IsNullOrWhiteSpace(tmp)
                    && tmp.StartsWith("0x"))
                {
                    // Strips the two prefix characters and parses the rest as hex, so "0x0000FF10"
                    // yields 65296.
                    if (!uint.TryParse(tmp.Remove(0, 2),
                        NumberStyles.HexNumber,
                        CultureInfo.InvariantCulture,
                        out uint value))
                    {
                        string text = $"{Singleton.Instance.AppText.AllowableValuesText}{$"[0x{uint.MinValue:X8}, 0x{uint.MaxValue:X8}]"}";
                        errorList.Add(new KeyValuePair<string, string>(ToString(fileName), text));
                    }
                    else
                    {
                        result = true;
                        Value = value;
                    }
                }
            }
            return result;
        }
        public override void Validate(List<KeyValuePair<string, string>> errorList)
        {
            if(!ValidationHelper.IsValidValue(Value, ValueMin, ValueMax, StepMin, StepMax))
            {
                string valueRange = ValidationHelper.GetValueRange(Unit, ValueMin, ValueMax, StepMin, StepMax);
                valueRange = valueRange.Replace(Environment.NewLine, ", ");
                errorList.Add(new KeyValuePair<string, string>(ToString(null), valueRange));
            }
        }
    }

    #endregion

    #region ParamDouble ------------------------------------------------------

    public class ParamDouble : ParamGeneric<double>
    {
        public double ValueMin;
        public double ValueMax;
        public UnitEnum Unit;
        public double StepMin;
        public double StepMax;

        /// <summary>
        /// Invariant culture keeps '.' as the decimal separator whatever the machine culture.
        /// </summary>
        public override string FileValue => Value.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Same shape as the ParamHex overload: stepMax is fixed at 0.
        /// </summary>
        public ParamDouble(double value, double valueMin, double valueMax, UnitEnum unit, double stepMin, string fileName)
            : this(value, valueMin, valueMax, unit, stepMin, 0, fileName)
        {
        }

        public ParamDouble(double value, double valueMin, double valueMax, UnitEnum unit = UnitEnum.None, double stepMin = 1, double stepMax = 0, string fileName = "")
        {
            this.Value = value;
            this.ValueMin = valueMin;
            this.ValueMax = valueMax;
            this.Unit = unit;
            this.StepMin = stepMin;
            this.StepMax = stepMax;
            this.FileName = fileName;
        }

        public override bool Read(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;

            fileName = fileName ?? FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // Commas become dots before parsing, so "2,5" reads as 2.5; NumberStyles.Float
                // allows a sign, an exponent and surrounding spaces, but no thousands separators.
                if (!double.TryParse(sectionData.Keys[fileName].Replace(',', '.'),
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture,
                    out double value))
                {
                    string text = $"{Singleton.Instance.AppText.AllowableValuesText}{"[1,7E-308, 1,7E308]"}";
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), text));
                }
                else
                {
                    result = true;
                    Value = value;
                }
            }
            return result;
        }

        public override void Validate(List<KeyValuePair<string, string>> errorList)
        {
            if (!ValidationHelper.IsValidValue(Value, ValueMin, ValueMax, StepMin, StepMax))
            {
                string valueRange = ValidationHelper.GetValueRange(Unit, ValueMin, ValueMax, StepMin, StepMax);
                valueRange = valueRange.Replace(Environment.NewLine, ", ");
                errorList.Add(new KeyValuePair<string, string>(ToString(null), valueRange));
            }
        }
    }

    #endregion

    #region ParamString ------------------------------------------------------

    public class ParamString : ParamGeneric<string>
    {
        /// <summary>
        /// Upper bound on Value's length after Read decodes it.
        /// </summary>
        public int MaxLength;

        /// <summary>
        /// The file text comes from Utils.Shielding, and Read passes it through Utils.Deshielding.
        /// </summary>
        public override string FileValue => Utils.Shielding(Value);

        public ParamString(string value, int maxLength, string fileName = "")
        {
            this.Value = value;
            this.MaxLength = maxLength;
            this.FileName = fileName;
        }

        public override bool Read(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;

            fileName = fileName ?? FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // A null result becomes empty; Value is set before the length test, so overlong
                // text stays stored even though an error is added and false is returned.
                Value = Utils.Deshielding(sectionData.Keys[fileName]) ?? string.Empty;
                
                if (Value.Length > MaxLength)
                {
                    string text = Singleton.Instance.AppText.SR_PARAM_LENGTH_ERROR;
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), text));
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }
    }

#pragma warning restore CS1591

    #endregion
}
