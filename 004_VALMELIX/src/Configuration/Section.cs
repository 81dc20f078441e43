/*
 * Models LEDs and settings sections. SignalLed is a bindable LED state that cycles Off, Green and
 * Red, maps that state to a WPF brush and a Skia color, and prints it as semicolon-separated text.
 * Section is the base for settings sections. InitVariables uses reflection to find its public
 * Param fields, including Param lists nested up to two levels, and registers them in ParameterList
 * with file names built from the field name and 1-based indexes. Write, Read and Validate then
 * walk ParameterList against an IniParser SectionData, and errors collect as key/value pairs keyed
 * by section and variable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using IniParser.Model;
using System.Windows.Media;
using SkiaSharp;
using SkiaSharp.Views.WPF;
using System.Linq;
using System.Text;
using static VALMELIX.Configuration.SignalLed;
using static VALMELIX.Helpers.Utils;

namespace VALMELIX.Configuration
{ 
    public class SignalLed : CommonControlsLibrary.Helpers.ViewModelBase
    {
        public enum LedCodeEnum
        {
            Off, Green, Red
        };
        /// <summary>
        /// These brushes are shared statics, so every SignalLed with the same code returns the same
        /// brush object.
        /// </summary>
        public static SolidColorBrush ColorRed = new SolidColorBrush(System.Windows.Media.Color.FromRgb(239, 83, 80));
        public static SolidColorBrush ColorGreen = new SolidColorBrush(System.Windows.Media.Color.FromRgb(76, 175, 80));
        public static SolidColorBrush ColorGray = new SolidColorBrush(System.Windows.Media.Colors.DarkGray);
        private string mTitle;
        private LedCodeEnum mColorCode;
        private string mName;

        bool mIsEnabledRow = true;
        public bool IsEnabledRow
        {
            get { return mIsEnabledRow; }
            set { Set(ref mIsEnabledRow, value); }
        }

        public string Title
        {
            get { return mTitle; }
            set { Set(ref mTitle, value); }
        }

        public LedCodeEnum ColorCode
        {
            get { return mColorCode; }
            set
            {
                // BackgroundColor is computed from ColorCode, so its change notification is raised
                // here whenever Set reports a change.
                if (Set(ref mColorCode, value))
                {
                    RaisePropertyChanged("BackgroundColor");
                }
            }
        }

        public SolidColorBrush BackgroundColor
        {
            get { return GetSolidColorBrush(ColorCode); }
        }

        public SKColor Color
        {
            get { return GetColor(ColorCode); }
        }

        public string Name
        {
            get { return mName; }
            set { Set(ref mName, value); }
        }

        public SignalLed(string title, LedCodeEnum colorCode, string name = "")
        {
            Title = title;
            ColorCode = colorCode;
            Name = name;
        }

        /// <summary>
        /// The text is the numeric code, then the name passed through Shielding. For example, Green
        /// with name "A" gives "1; " followed by Shielding("A").
        /// </summary>
        public override string ToString()
        {
            return $"{(int)ColorCode}; {Shielding(Name)}";
        }

        public void ChangeColor()
        {
            // Cycles Off to Green to Red and back to Off. Red is handled separately because
            // ColorCode + 1 would go past the last enum member.
            ColorCode = ColorCode == LedCodeEnum.Red ? LedCodeEnum.Off : ColorCode + 1;
        }

        public SolidColorBrush GetSolidColorBrush(LedCodeEnum code)
        {
            switch (code)
            {
                case LedCodeEnum.Off: return ColorGray;
                case LedCodeEnum.Green: return ColorGreen;
                case LedCodeEnum.Red: return ColorRed;
                // An undefined code falls back to gray here, while GetColor returns
                // Constants.ColorNoUse for the same case.
                default: return ColorGray;
            }
        }

        public SKColor GetColor(LedCodeEnum code)
        {
            switch (code)
            {
                case LedCodeEnum.Off: return ColorGray.Color.ToSKColor();
                case LedCodeEnum.Green: return ColorGreen.Color.ToSKColor();
                case LedCodeEnum.Red: return ColorRed.Color.ToSKColor();
                default: return Constants.ColorNoUse.ToSKColor();
            }
        }
    }


    public abstract class Section
    {
        protected readonly ApplicationTextViewModel mAppText;
        protected readonly FileData mFileData;
        /// <summary>
        /// This is read from the file's configuration on every access, so it always reflects the
        /// current terminal type.
        /// </summary>
        protected TerminalTypeEnum TerminalType => mFileData.Config.TerminalType.Value;

        public string SectionName;
        public string Caption;
        public bool IsPrint = true;
        public bool IsAvailable = true;
        /// <summary>
        /// This starts empty and is filled only through InitVariable, so Write, Read and Validate
        /// do nothing until InitVariables (or a subclass) has registered parameters.
        /// </summary>
        public List<Param> ParameterList = new List<Param>();

        protected abstract void SetSupportedCulture();

        protected Section(FileData fileData, string sectionName)
        {
            // The shared application text is captured once at construction and later supplies the
            // error messages in AddError.
            mAppText = Singleton.Instance.AppText;
            mFileData = fileData;
            SectionName = sectionName;
            Caption = sectionName;
        }

        public bool IsList(object value)
        {
            return value is IList || IsGenericList(value);
        }

        public bool IsGenericList(object value)
        {
            // The value must not be null, because GetType is called on it directly.
            Type valueType = value.GetType();
            return valueType.IsGenericType && (valueType.GetGenericTypeDefinition() == typeof(List<>));
        }

        /// <summary>
        /// Counts nesting depth by following the first element at each level. A
        /// List&lt;List&lt;Param&gt;&gt; whose first inner list is non-empty gives 2. An empty list
        /// adds nothing, so an empty field stays at 0.
        /// </summary>
        public void GetListLayerCount(object value, ref int layer)
        {
            if(IsList(value) && ((IList)value).Count > 0)
            {
                layer++;
                var obj0 = ((IList)value)[0];
                GetListLayerCount(obj0, ref layer);
            }
        }

        /// <summary>
        /// Rebuilds typed Param lists from the untyped value so the overloads of InitVariable can
        /// be chosen by type. Layer 1 casts each element to Param. Layers 2 and 3 recurse one level
        /// down, and any deeper layer throws.
        /// </summary>
        public object CastToBaseParam(object obj, int layer)
        {
            if(layer == 0)
            {
                return obj;
            }
            else if (layer == 1)
            {                
                return (obj as IList).Cast<Param>().ToList();
            }
            else if (layer == 2)
            {
                var l = new List<List<Param>>();
                // Lowering the layer before the loop makes each recursive call convert one level
                // less.
                layer--;
                foreach (var item in (obj as IList))
                {
                    l.Add((List<Param>)CastToBaseParam(item, layer));
                }
                return l;
            }
            else if (layer == 3)
            {
                var l = new List<List<List<Param>>>();
                layer--;
                foreach (var item in (obj as IList))
                {
                    l.Add((List<List<Param>>)CastToBaseParam(item, layer));
                }
                return l;
            }
            else
            {
                throw new Exception("Overflow list layer!");
            }
        }

        public virtual void InitVariables()
        {
            // ParameterList is excluded because its own type name contains "Param" and it would
            // otherwise be registered as a field.
            var fieldInfos = GetType().GetFields().Where(g => g.Name != "ParameterList");
            foreach (var item in fieldInfos)
            {
                // Generic full names include their type arguments, so List<Param> and
                // List<List<Param>> pass this test as well as Param itself.
                if (item.FieldType.FullName.Contains("Param"))
                {
                    int layer = 0;
                    var paramObj = item.GetValue(this);
                    GetListLayerCount(paramObj, ref layer);
                    var param = CastToBaseParam(paramObj, layer);

                    // A depth-3 result matches none of these branches, and an empty list stays an
                    // IList, so neither is registered.
                    if(param is Param pm)
                    {
                        InitVariable(pm, item.Name);
                    }
                    else if (param is List<Param> pl)
                    {
                        InitVariable(pl, item.Name);
                    }
                    else if (param is List<List<Param>> plp)
                    {
                        InitVariable(plp, item.Name);
                    }
                }
            }
        }

        protected virtual void InitVariable(Param obj, string fieldName, string fileName)
        {
            // The Contains check keeps a repeated InitVariables call from registering the same
            // parameter twice.
            if (!ParameterList.Contains(obj)) ParameterList.Add(obj);
            
            // Names already set on the parameter are kept, and only missing ones are filled from
            // the field.
            if (string.IsNullOrEmpty(obj.FileName)) obj.FileName = fileName;           

            if (obj.FieldName == null) obj.FieldName = fieldName;
        }

        protected virtual void InitVariable(Param obj, string fieldName)
        {
            InitVariable(obj, fieldName, FieldNameToFileName(fieldName));
        }

        protected virtual void InitVariable<T>(List<T> list, string fieldName) where T : Param
        {
            // Each element gets a 1-based suffix from its list position. For example, field
            // "Level" yields "Level_1", "Level_2", and so on.
            list.ForEach(l => InitVariable(l, fieldName,
                FieldNameToFileName(fieldName, list.IndexOf(l))));
        }

        protected virtual void InitVariable<T>(List<List<T>> list, string fieldName) where T : Param
        {
            // Nested elements get both positions. The third item of the second inner list of
            // "Gain" becomes "Gain_2_3".
            list.ForEach(i => i.ForEach(l => InitVariable(l, fieldName,
                FieldNameToFileName(fieldName, list.IndexOf(i), i.IndexOf(l)))));
        }

        /// <summary>
        /// Subclasses can override these three mappings to change how field names and indexes turn
        /// into stored key names.
        /// </summary>
        public virtual string FieldNameToFileName(string fieldName)
        {
            return fieldName;
        }

        public virtual string FieldNameToFileName(string fieldName, int l1)
        {            
            return $"{fieldName}_{l1 + 1}";
        }

        public virtual string FieldNameToFileName(string fieldName, int l1, int l2)
        {
            return $"{fieldName}_{l1 + 1}_{l2 + 1}";
        }

        public virtual void UpdateMinMaxValues() { }

        public virtual void WriteVariables(SectionData sectionData)
        {
            foreach (var par in ParameterList)
            {
                par.Write(sectionData, null);
            }
        }

        public virtual void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            foreach (var par in ParameterList)
            {
                par.Read(sectionData, errorList, null);
            }
        }

        public virtual void ValidateVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            foreach (var par in ParameterList)
            {
                // Parameters with IsPrint false are skipped, so hidden values are never checked.
                if (par.IsPrint)
                {
                    par.Validate(errorList);
                }
            }
        }

        public virtual void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList) { }

        /// <summary>
        /// Per-parameter checks run first, and the cross-parameter checks run after them on the
        /// same error and reset lists.
        /// </summary>
        public void ValidateAllVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            ValidateVariables(isResetEnable, errorList, resetList);
            ValidateDependentVariables(isResetEnable, errorList, resetList);
        }

        public virtual void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList) { }

        public virtual void SetDefault() { }
               
        protected void AddError<T>(List<KeyValuePair<string, string>> errorList, T variableName, SRESULT status)
        {
            // The key joins section and variable, and the value is the numeric status plus its
            // text. For example, section "Net", variable "Port" and status 5 give key "Net.Port"
            // and value "5: " followed by that status's message.
            AddError(errorList, $"{SectionName}.{variableName}", $"{(ushort)status}: {mAppText.CommonData.ErrorMessages[status]}");
        }

        protected void AddError<T>(List<KeyValuePair<string, string>> errorList, T variableName, string text)
        {
            AddError(errorList, $"{SectionName}.{variableName}", text);
        }
        
        protected void AddError(List<KeyValuePair<string, string>> errorList, SRESULT status)
        {
            AddError(errorList, SectionName, $"{(ushort)status}: {mAppText.CommonData.ErrorMessages[status]}");
        }

        protected void AddError(List<KeyValuePair<string, string>> errorList, string text)
        {
            AddError(errorList, SectionName, text);
        }

        protected void AddError(List<KeyValuePair<string, string>> errorList, string key, string value)
        {
            errorList.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// Values are matched by FileName, and only the first match in the destination is used.
        /// Source parameters with no match are ignored. The destination is returned so the call can
        /// be chained.
        /// </summary>
        public T CopyTo<T>(T dst) where T : Section
        {
            foreach (var src in ParameterList)
            {
                var ps = dst.ParameterList.FirstOrDefault(g => g.FileName == src.FileName);
                if (ps != null)
                {
                    ps.ValueObject = src.ValueObject;
                }
            }
            return dst;
        }

        /// <summary>
        /// Splits on semicolons outside double quotes and keeps the quotes in the tokens. For
        /// example, a;"b;c";d gives a, "b;c" and d. Empty input gives one empty token, and a
        /// trailing semicolon adds an empty last token.
        /// </summary>
        public static List<String> SplitString(string input)
        {
            var result = new List<String>();
            var currentToken = new StringBuilder();
            var insideQuotes = false;
            var previousChar = ' ';

            foreach (var c in input)
            {
                if (c == ';' && !insideQuotes)
                {
                    result.Add(currentToken.ToString());
                    currentToken.Clear();
                }
                else if (c == '"' && previousChar != '\\')
                {
                    insideQuotes = !insideQuotes;
                    currentToken.Append(c);
                }
                else
                {
                    currentToken.Append(c);
                }

                // Only the immediately preceding character is tracked, which is all the escape
                // check needs.
                previousChar = c;
            }

            // The final token is added after the loop because no semicolon follows it.
            result.Add(currentToken.ToString());

            return result;
        }
    }
}
