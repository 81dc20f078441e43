/*
 * Holds typed settings that are saved to and loaded from IniParser INI sections. Each subclass
 * keeps a Value of one type, writes it as text through FileValue under its key, and parses it back
 * in ReadVariable. When text can't be parsed, ReadVariable adds a (label, message) pair to the
 * caller's error list. Range, step and membership checks are separate: GetErrorValidation inspects
 * the current Value, so callers read first and validate afterwards. ResetVariable either assigns a
 * default and records it in a reset list or, when resetting is disabled, records an error instead.
 * Error labels come from ToString, which joins the key with the title.
 */
using IniParser.Model;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Base for one setting: the key it is stored under in an INI section, a display title, and
    /// whether it is written at all. Subclasses supply the value, its text form and its parsing.
    /// </summary>
    public abstract class ValueParams
    {
        public string FieldName;
        /// <summary>
        /// Key used in the INI section; the optional fileName arguments of the methods below
        /// override it for one call without changing it.
        /// </summary>
        public string FileName = string.Empty;
        public string Title = string.Empty;
        /// <summary>
        /// When false, WriteVariable skips this setting; reading is unaffected.
        /// </summary>
        public bool IsPrint = true;

        /// <summary>
        /// Adds FileValue under the given key or, when that is null, under FileName.
        /// </summary>
        public void WriteVariable(SectionData sectionData, string fileName = null)
        {
            if (IsPrint)
            {
                sectionData.Keys.AddKey(fileName ?? FileName, FileValue);
            }
        }

        /// <summary>
        /// Text written to the INI file; each subclass's ReadVariable parses this same format back.
        /// </summary>
        public abstract string FileValue { get; }

        /// <summary>
        /// Boxed access to Value for code that doesn't know the concrete type.
        /// </summary>
        public abstract object ValueObject { get; set; }

        /// <summary>
        /// In each subclass shown, a missing key leaves Value unchanged, returns false and adds no
        /// error; true comes only from a present key whose text was accepted.
        /// </summary>
        public abstract bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null);

        /// <summary>
        /// Reports nothing by default; the numeric and enum subclasses override it to check the
        /// current Value, whether it came from ReadVariable or was set directly.
        /// </summary>
        public virtual void GetErrorValidation(List<KeyValuePair<string, string>> errorList)
        {
        }

        /// <summary>
        /// Assigns FileName only while it is still empty, so a name given to a constructor is kept
        /// and only the first call with a non-empty name has an effect.
        /// </summary>
        public void SetFileName(string fileName)
        {
            if (FileName == string.Empty)
            {
                FileName = fileName;
            }
        }

        /// <summary>
        /// Builds the label used as the key of error entries. Example: FileName "Gain" and Title
        /// "Input" + NewLine + "level" give "Gain (Input level)"; an empty or null title gives just
        /// "Gain".
        /// </summary>
        public string ToString(string fileName = null, string name = null)
        {
            name = name ?? Title;
            fileName = fileName ?? FileName;
            return fileName + (string.IsNullOrEmpty(name) ? "" : " (" + name.Replace(System.Environment.NewLine, " ") + ")");
        }

        /// <summary>
        /// Each subclass returns a MemberwiseClone, a shallow copy with its own Value field.
        /// </summary>
        public abstract ValueParams Clone();
    }

    /// <summary>
    /// Stored in the file as 1 or 0.
    /// </summary>
    public class ValueParamsBool : ValueParams
    {
        public bool Value;

        public override string FileValue => (Value ? 1 : 0).ToString();

        public override object ValueObject
        {
            get => Value;
            set => Value = (bool)value;
        }

        public ValueParamsBool(bool value, string fileName = "")
        {
            Value = value;
            FileName = fileName;
        }

        public override bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;
            fileName = fileName ?? this.FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // Only integer text equal to 0 or 1 is accepted; "true", "2" or "" add an error
                // built from the app's allowed-values text and leave Value unchanged.
                if (!int.TryParse(sectionData.Keys[fileName], out int valueInt) || (valueInt != 0 && valueInt != 1))
                {
                    string fileMessage = Singleton.Instance.AppText.AllowableValuesText + "0, 1";
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), fileMessage));
                }
                else
                {
                    result = true;
                    Value = valueInt > 0;
                }
            }
            return result;
        }

        /// <summary>
        /// If resetting is allowed, assigns the default and records (key, title) in resetList when
        /// that list isn't null; otherwise Value is left as is and an entry goes to errorList,
        /// which must then be non-null. name and fileName override Title and FileName for this call
        /// only.
        /// </summary>
        public void ResetVariable(bool value, bool isResetEnable, List<KeyValuePair<string, string>> errorList,
            List<KeyValuePair<string, string>> resetList, string name = null, string fileName = null)
        {
            if (isResetEnable)
            {
                resetList?.Add(new KeyValuePair<string, string>(fileName ?? FileName, name ?? Title));
                Value = value;
            }
            else
            {
                errorList.Add(new KeyValuePair<string, string>(ToString(fileName, name), 72.ToString()));
            }
        }
        public override ValueParams Clone()
        {
            return (ValueParams)MemberwiseClone();
        }
    }

    /// <summary>
    /// Integer setting whose range and step limits are checked only by GetErrorValidation, not
    /// while reading.
    /// </summary>
    public class ValueParamsInt : ValueParams
    {
        public int Value;
        public int ValueMin;
        public int ValueMax;
        public UnitEnum Unit;
        public int StepMin;
        public int StepMax;

        public override string FileValue => Value.ToString();

        public override object ValueObject
        {
            get => Value;
            // Assigning null keeps the current Value; anything else must be a boxed int.
            set => Value = (int)(value ?? Value);
        }

        public ValueParamsInt(int value, int valueMin, int valueMax, UnitEnum unit = UnitEnum.None, int stepMin = 1, int stepMax = 0, string fileName = "")
        {
            Value = value;
            ValueMin = valueMin;
            ValueMax = valueMax;
            Unit = unit;
            StepMin = stepMin;
            StepMax = stepMax;
            FileName = fileName;
        }

        public override bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;
            fileName = fileName ?? this.FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {

                // Any text int.TryParse accepts is stored even outside ValueMin..ValueMax; e.g.
                // "500" with a maximum of 100 reads successfully and is reported later by
                // GetErrorValidation.
                if (!int.TryParse(sectionData.Keys[fileName], out int valueInt))
                {
                    string fileMessage = Singleton.Instance.AppText.AllowableValuesText + string.Format("[{0}, {1}]", int.MinValue, int.MaxValue);
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), fileMessage));
                }
                else
                {
                    result = true;
                    Value = valueInt;
                }
            }
            return result;
        }

        public override void GetErrorValidation(List<KeyValuePair<string, string>> errorList)
        {
            // Range and step rules are left to ValidationHelper; the range text it returns is put
            // on one line by turning line breaks into ", ".
            if (!ValidationHelper.IsValidValue(Value, ValueMin, ValueMax, StepMin, StepMax))
            {
                string fileMessage = ValidationHelper.GetValueRange(Unit, ValueMin, ValueMax, StepMin, StepMax);
                fileMessage = fileMessage.Replace(System.Environment.NewLine, ", ");
                errorList.Add(new KeyValuePair<string, string>(ToString(), fileMessage));
            }
        }

        /// <summary>
        /// Same reset rules as the bool version.
        /// </summary>
        public void ResetVariable(int value, bool isResetEnable, List<KeyValuePair<string, string>> errorList,
            List<KeyValuePair<string, string>> resetList, string name = null, string fileName = null)
        {
            if (isResetEnable)
            {
                resetList?.Add(new KeyValuePair<string, string>(fileName ?? FileName, name ?? Title));
                Value = value;
            }
            else
            {
                errorList.Add(new KeyValuePair<string, string>(ToString(fileName, name), 72.ToString()));
            }
        }
        public override ValueParams Clone()
        {
            return (ValueParams)MemberwiseClone();
        }
    }

    /// <summary>
    /// Enum setting stored in the file as its numeric value.
    /// </summary>
    public class ValueParamsEnum<T> : ValueParams where T : System.Enum
    {
        public T Value;

        /// <summary>
        /// Goes through the boxed Value to an int, so a member whose value is 3 is written as "3".
        /// </summary>
        public override string FileValue => ((int)ValueObject).ToString();

        public override object ValueObject
        {
            get => Value;
            // Null keeps the current Value; a boxed int is unboxed as T, which is how ReadVariable
            // assigns it.
            set => Value = (T)(value ?? Value);
        }

        public ValueParamsEnum(T value, string fileName = "")
        {
            Value = value;
            FileName = fileName;
        }

        public override bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;
            fileName = fileName ?? this.FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // Only non-negative integer text parses here; whether the number names a member of
                // T is left to GetErrorValidation.
                if (!uint.TryParse(sectionData.Keys[fileName], out uint valueInt))
                {
                    string fileMessage = Singleton.Instance.AppText.AllowableValuesText + string.Format("[0, {0}]", uint.MaxValue);
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), fileMessage));
                }
                else
                {
                    result = true;
                    ValueObject = (int)valueInt;
                }
            }
            return result;
        }

        public override void GetErrorValidation(List<KeyValuePair<string, string>> errorList)
        {
            // Enum.IsDefined rejects numbers from the file that match no declared member of T,
            // including combinations of members that are not themselves declared.
            if (!System.Enum.IsDefined(typeof(T), Value))
            {
                string fileMessage = Singleton.Instance.AppText.InvalidValueText;
                errorList.Add(new KeyValuePair<string, string>(ToString(), fileMessage));
            }
        }

        public void ResetVariable(T value, bool isResetEnable, List<KeyValuePair<string, string>> errorList,
            List<KeyValuePair<string, string>> resetList, string name = null, string fileName = null)
        {
            if (isResetEnable)
            {
                resetList?.Add(new KeyValuePair<string, string>(fileName ?? FileName, name ?? Title));
                ValueObject = value;
            }
            else
            {
                errorList.Add(new KeyValuePair<string, string>(ToString(fileName, name), 72.ToString()));
            }
        }
        public override ValueParams Clone()
        {
            return (ValueParams)MemberwiseClone();
        }
    }

    /// <summary>
    /// Unsigned setting written and read as hexadecimal with a 0x prefix.
    /// </summary>
    public class ValueParamsHex : ValueParams
    {
        public uint Value;
        public uint ValueMin;
        public uint ValueMax;
        public UnitEnum Unit;
        public uint StepMin;
        public uint StepMax;

        /// <summary>
        /// X8 pads to eight upper-case digits: 255 is written as "0x000000FF".
        /// </summary>
        public override string FileValue => "0x" + Value.ToString("X8");

        public override object ValueObject
        {
            get => Value;
            set => Value = (uint)value;
        }

        /// <summary>
        /// Lets callers pass stepMin and fileName without stepMax, which becomes 0.
        /// </summary>
        public ValueParamsHex(uint value, uint valueMin, uint valueMax, UnitEnum unit, uint stepMin, string fileName)
            : this(value, valueMin, valueMax, unit, stepMin, 0, fileName)
        { }

        public ValueParamsHex(uint value, uint valueMin, uint valueMax, UnitEnum unit = UnitEnum.None, uint stepMin = 1, uint stepMax = 0, string fileName = "")
        {
            Value = value;
            ValueMin = valueMin;
            ValueMax = valueMax;
            Unit = unit;
            StepMin = stepMin;
            StepMax = stepMax;
            FileName = fileName;
        }

        public override bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;
            fileName = fileName ?? this.FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                string valueString = sectionData.Keys[fileName];
                // Text that is blank or lacks the lower-case "0x" prefix, such as "255" or "0XFF",
                // returns false without adding an error and leaves Value unchanged.
                if (!string.IsNullOrWhiteSpace(valueString) && valueString.StartsWith("0x"))
                {
                    // The prefix is removed and the rest parsed as hex with invariant culture:
                    // "0x1A" gives 26, while a value above 0xFFFFFFFF or a non-hex digit fails.
                    if (!uint.TryParse(valueString.Remove(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint valueInt))
                    {
                        string fileMessage = Singleton.Instance.AppText.AllowableValuesText + "[0x00000000, 0xFFFFFFFF]";
                        errorList.Add(new KeyValuePair<string, string>(ToString(fileName), fileMessage));
                    }
                    else
                    {
                        result = true;
                        Value = valueInt;
                    }
                }
            }
            return result;
        }

        public override void GetErrorValidation(List<KeyValuePair<string, string>> errorList)
        {
            if (!ValidationHelper.IsValidValue(Value, ValueMin, ValueMax, StepMin, StepMax))
            {
                string fileMessage = ValidationHelper.GetValueRange(Unit, ValueMin, ValueMax, StepMin, StepMax);
                fileMessage = fileMessage.Replace(System.Environment.NewLine, ", ");
                errorList.Add(new KeyValuePair<string, string>(ToString(), fileMessage));
            }
        }

        public void ResetVariable(uint value, bool isResetEnable, List<KeyValuePair<string, string>> errorList,
            List<KeyValuePair<string, string>> resetList, string name = null, string fileName = null)
        {
            if (isResetEnable)
            {
                resetList?.Add(new KeyValuePair<string, string>(fileName ?? FileName, name ?? Title));
                Value = value;
            }
            else
            {
                errorList.Add(new KeyValuePair<string, string>(ToString(fileName, name), 72.ToString()));
            }
        }
        public override ValueParams Clone()
        {
            return (ValueParams)MemberwiseClone();
        }
    }

    /// <summary>
    /// Floating-point setting written with invariant culture, so the file uses a dot as the decimal
    /// separator.
    /// </summary>
    public class ValueParamsDouble : ValueParams
    {
        public double Value;
        public double ValueMin;
        public double ValueMax;
        public UnitEnum Unit;
        public double StepMin;
        public double StepMax;

        public override string FileValue => Value.ToString(CultureInfo.InvariantCulture);

        public override object ValueObject
        {
            get => Value;
            set => Value = (double)value;
        }

        /// <summary>
        /// Lets callers pass stepMin and fileName without stepMax, which becomes 0.
        /// </summary>
        public ValueParamsDouble(double value, double valueMin, double valueMax, UnitEnum unit, double stepMin, string fileName)
            : this(value, valueMin, valueMax, unit, stepMin, 0, fileName)
        { }

        public ValueParamsDouble(double value, double valueMin, double valueMax, UnitEnum unit = UnitEnum.None, double stepMin = 1, double stepMax = 0, string fileName = "")
        {
            Value = value;
            ValueMin = valueMin;
            ValueMax = valueMax;
            Unit = unit;
            StepMin = stepMin;
            StepMax = stepMax;
            FileName = fileName;
        }

        public override bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;
            fileName = fileName ?? this.FileName;
            if (sectionData.Keys.ContainsKey(fileName))

            {
                // Commas become dots before an invariant-culture parse, so "1,5" and "1.5" both
                // read as 1.5, while "1,000.5" becomes "1.000.5" and fails.
                if (!double.TryParse(sectionData.Keys[fileName].Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double valueDouble))
                {
                    string fileMessage = Singleton.Instance.AppText.AllowableValuesText + "[1,7E-308, 1,7E308]";
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), fileMessage));
                }
                else
                {
                    result = true;
                    Value = valueDouble;
                }
            }
            return result;
        }

        public override void GetErrorValidation(List<KeyValuePair<string, string>> errorList)
        {
            // Same ValidationHelper check as the int version, with double bounds and steps.
            if (!ValidationHelper.IsValidValue(Value, ValueMin, ValueMax, StepMin, StepMax))
            {
                string fileMessage = ValidationHelper.GetValueRange(Unit, ValueMin, ValueMax, StepMin, StepMax);
                fileMessage = fileMessage.Replace(System.Environment.NewLine, ", ");
                errorList.Add(new KeyValuePair<string, string>(ToString(), fileMessage));
            }
        }

        public void ResetVariable(double value, bool isResetEnable, List<KeyValuePair<string, string>> errorList,
            List<KeyValuePair<string, string>> resetList, string name = null, string fileName = null)
        {
            if (isResetEnable)
            {
                resetList?.Add(new KeyValuePair<string, string>(fileName ?? FileName, name ?? Title));
                Value = value;
            }
            else
            {
                errorList.Add(new KeyValuePair<string, string>(ToString(fileName, name), 72.ToString()));
            }
        }
        public override ValueParams Clone()
        {
            return (ValueParams)MemberwiseClone();
        }
    }

    /// <summary>
    /// Text setting escaped on write by Utils.Shielding and unescaped on read by Utils.Deshielding,
    /// limited to MaxLength characters.
    /// </summary>
    public class ValueParamsString : ValueParams
    {
        public string Value;
        public int MaxLength;

        public override string FileValue => Utils.Shielding(Value);

        public override object ValueObject
        {
            get => Value;
            set => Value = (string)value;
        }

        public ValueParamsString(string value, int maxLength, string fileName = "")
        {
            Value = value;
            MaxLength = maxLength;
            FileName = fileName;
        }

        public override bool ReadVariable(SectionData sectionData, List<KeyValuePair<string, string>> errorList, string fileName = null)
        {
            bool result = false;
            fileName = fileName ?? this.FileName;
            if (sectionData.Keys.ContainsKey(fileName))
            {
                // Value is assigned before the length check, so an over-long string is kept while
                // the call still returns false and adds an error.
                Value = Utils.Deshielding(sectionData.Keys[fileName]);
                // The limit is applied to the unescaped text.
                if (Value.Length > MaxLength)
                {
                    string fileMessage = Singleton.Instance.AppText.SR_PARAM_LENGTH_ERROR;
                    errorList.Add(new KeyValuePair<string, string>(ToString(fileName), fileMessage));

                }
                else
                {
                    result = true;
                }
            }
            return result;
        }
        public override ValueParams Clone()
        {
            return (ValueParams)MemberwiseClone();
        }
    }
}
