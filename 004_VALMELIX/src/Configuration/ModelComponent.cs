/*
 * Defines the drawable elements of a schematic configuration. An abstract base holds the caption,
 * the display option and the binding fields, one line class holds two endpoints, and the image
 * classes hold a position and an angle. Each concrete constructor runs the base constructor first,
 * which sets default option and binding-mode lists, and then replaces some or all of those lists
 * with its own. So CorrectOption and CorrectBindingItemsSource work on the lists of the most
 * derived class. Is compares fields down the class chain, Clone makes shallow copies, and ToString
 * writes every element as one record of fifteen "; "-separated fields that starts with the numeric
 * Code.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Base for every element. OptionList pairs the allowed Option values with labels, and
    /// BindingModeList holds the binding modes the element accepts. BlockElementBindingModeList is
    /// a further list of modes that a derived class fills with its own modes minus None and
    /// Element, fills with an explicit list, or leaves empty.
    /// </summary>
    public abstract class ModelComponent : ICloneable
    {
        /// <summary>
        /// Instance field initializers run before any constructor body, so derived constructors can
        /// already read these texts when they build OptionList labels. The labels are built once,
        /// at construction.
        /// </summary>
        protected ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
        /// <summary>
        /// Default for BindingElement and the other string references, and the filler written into
        /// text columns of the record that a type does not use.
        /// </summary>
        public const string MISS_ELEMENT = "C_0";
        /// <summary>
        /// Written into numeric columns that a type does not use, so every type keeps the same
        /// column positions in its record.
        /// </summary>
        protected int MISS_INT = 0;

        public string Caption;
        public int Option;
        public BindingModeEnum BindingMode;
        public string BindingElement;

        /// <summary>
        /// Allowed Option values with their display labels; CorrectOption checks incoming values
        /// against these keys.
        /// </summary>
        public List<KeyValue<int>> OptionList;
        /// <summary>
        /// Binding modes this element accepts; CorrectBindingItemsSource keeps only entries whose
        /// key appears here.
        /// </summary>
        public List<BindingModeEnum> BindingModeList;
        public List<BindingModeEnum> BlockElementBindingModeList;

        /// <summary>
        /// Type tag written as the first field of the record. Each concrete class returns its own
        /// constant, from 0 for ModelLine to 14 for ModelLamp.
        /// </summary>
        public abstract int Code { get; }

        /// <summary>
        /// Sets the shared fields and the defaults: options 0 (not visible) and 1, binding modes
        /// None and Element, and an empty block-element list. Derived constructor bodies run after
        /// this one and overwrite whichever lists they need.
        /// </summary>
        public ModelComponent(string caption, int option, BindingModeEnum bindingMode, string bindingElement = MISS_ELEMENT)
        {
            this.Option = option;
            this.Caption = caption;
            this.BindingMode = bindingMode;
            this.BindingElement = bindingElement;
            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, mAppText.OptionText + " 1")
            };

            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None, 
                BindingModeEnum.Element
            };
            BlockElementBindingModeList = new List<BindingModeEnum>();

            this.BindingElement = bindingElement;
        }

        /// <summary>
        /// Compares the four shared fields by value, with string == so case matters. It returns
        /// false for null or for an object that is not a ModelComponent. Each override casts to the
        /// type that declares it and then calls into this chain, so a match needs every level's
        /// fields to agree.
        /// </summary>
        public virtual bool Is(Object obj)
        {
            ModelComponent other = obj as ModelComponent;
            return other != null && (Caption == other.Caption && Option == other.Option && BindingMode == other.BindingMode && BindingElement == other.BindingElement);
        }

        /// <summary>
        /// Корректировка option
        /// </summary>
        public int CorrectOption(int option)
        {
            // -1 means keep the current value, so the stored Option is returned.
            if (option == -1)
            {
                return Option;
            }
            // Any key in this element's OptionList is returned unchanged; the list is the one left
            // by the most derived constructor.
            if (OptionList.Any(g => g.Key == option))
            {
                return option;
            }
            // Other values are clamped: a positive number becomes 1 and a negative one other than
            // -1 becomes 0. For a ModelCT with keys 0 to 2, 5 gives 1, -3 gives 0 and 2 gives 2.
            return option > 0 ? 1 : 0;
        }

        /// <summary>
        /// Корректировка источника выпадающего списка
        /// </summary>
        public List<KeyValue<BindingModeEnum>> CorrectBindingItemsSource(List<KeyValue<BindingModeEnum>> itemsSource)
        {
            // Builds a new list and leaves the input untouched, keeping the input's order and any
            // duplicates. Entries whose key is not in BindingModeList are dropped, and a null
            // itemsSource makes the foreach throw.
            List<KeyValue<BindingModeEnum>> list = new List<KeyValue<BindingModeEnum>>();
            foreach (KeyValue<BindingModeEnum> keyValue in itemsSource)
            {
                if (BindingModeList.Contains(keyValue.Key))
                {
                    list.Add(keyValue);
                }
            }
            return list;
        }

        protected List<BindingModeEnum> GetBindingModeEnumList()
        {
            // Returns every declared BindingModeEnum value in the order Enum.GetValues gives,
            // which is sorted by underlying value. Derived constructors filter this by numeric
            // value, for example keeping only values below 100.
            return ((BindingModeEnum[])Enum.GetValues(typeof(BindingModeEnum))).Cast<BindingModeEnum>().ToList();
        }

        protected List<BindingModeEnum> GetBlockElementBindingModeEnumList(List<BindingModeEnum> list)
        {
            // Works on a copy so the caller's list stays unchanged. List.Remove drops only the
            // first None and the first Element and does nothing if either is absent. For example,
            // None, Element, EM becomes just EM.
            List<BindingModeEnum> res = new List<BindingModeEnum>(list);
            res.Remove(BindingModeEnum.None);
            res.Remove(BindingModeEnum.Element);

            return res;
        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy of the same runtime type. Value fields and
            // string references are copied, but the three list fields point to the same list
            // objects in both copies, so changing one list changes it for both.
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Straight segment between two integer points, with a color and a thickness; Code 0.
    /// </summary>
    public class ModelLine : ModelComponent
    {
        public int X0, Y0, X1, Y1;
        public int Color;
        public int Thickness;

        public override int Code { get => 0; }
        public ModelLine(string caption, SKPoint start, SKPoint end, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT, int thickness = 1, int color = 0)
            : base(caption, option, bindingMode, bindingElement)
        {
            // The float coordinates of SKPoint are cast to int, which truncates toward zero: 12.9
            // becomes 12 and -3.7 becomes -3.
            X0 = (int)start.X;
            Y0 = (int)start.Y;
            X1 = (int)end.X;
            Y1 = (int)end.Y;
            this.Color = color;
            this.Thickness = thickness;

            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, mAppText.LineText)
            };
            // Accepts every binding mode whose numeric value is below 100 and has no block-element
            // modes.
            BindingModeList = GetBindingModeEnumList().Where(g => (int)g < 100).ToList();
            BlockElementBindingModeList = new List<BindingModeEnum>();
        }

        public override bool Is(Object obj)
        {
            ModelLine other = obj as ModelLine;
            return other != null && (
                base.Is(obj) && X0 == other.X0 && Y0 == other.Y0 && X1 == other.X1 && Y1 == other.Y1 &&
                Color == other.Color && Thickness == other.Thickness
                );
        }

        /// <summary>
        /// Compares the shared fields, Color and Thickness but not the endpoints. Two lines in
        /// different places with the same style and binding match here, while Is would reject them.
        /// </summary>
        public bool IsEqualProperties(Object obj)
        {
            ModelLine other = obj as ModelLine;
            return other != null && (
                base.Is(obj) && Color == other.Color && Thickness == other.Thickness
                );
        }

        /// <summary>
        /// Start and End are rebuilt from the stored integers on each read, so they return the
        /// truncated coordinates, not the points passed in.
        /// </summary>
        public SKPoint Start
        {
            get { return new SKPoint(X0, Y0); }
        }
        public SKPoint End
        {
            get { return new SKPoint(X1, Y1); }
        }

        /// <summary>
        /// {0} is the separator, followed by fifteen fields: Code, the caption passed through
        /// Utils.Shielding, X0, Y0, X1, Y1, Option, the numeric binding mode, Color, Thickness,
        /// BindingElement and four MISS_ELEMENT fillers. Image records use the same columns, with
        /// X, Y, Angle and 0 in the endpoint columns.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code,
                Utils.Shielding(Caption), X0, Y0, X1, Y1, Option, (int)BindingMode, Color, Thickness, BindingElement, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }

    /// <summary>
    /// Base for symbols placed at one point with a rotation angle. It adds X, Y and Angle to the
    /// shared fields and to the comparison in Is.
    /// </summary>
    public abstract class ModelImage : ModelComponent
    {
        public int X, Y;
        public int Angle;

        public ModelImage(string caption, int x, int y, int angle, int option, BindingModeEnum bindingMode, string bindingElement)
            : base(caption, option, bindingMode, bindingElement)
        {
            this.X = x;
            this.Y = y;
            this.Angle = angle;
        }

        public override bool Is(Object obj)
        {
            ModelImage other = obj as ModelImage;
            return other != null && (
                base.Is(obj) && X == other.X && Y == other.Y && Angle == other.Angle
                );
        }

        /// <summary>
        /// Same fifteen-column layout as ModelLine. The fourth coordinate column and the Color and
        /// Thickness columns hold MISS_INT, and the four text columns after BindingElement hold
        /// MISS_ELEMENT. Types with extra fields override this to write those fields into the same
        /// columns.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, MISS_INT,
                MISS_INT, BindingElement, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }

    public class ModelVT : ModelImage
    {
        public override int Code { get => 1; }
        /// <summary>
        /// The default option 4 selects the W1/W2/W3 entry of the list below.
        /// </summary>
        public ModelVT(string caption, int x, int y, int angle = 0, int option = 4, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, "W1/W2"), 
                new KeyValue<int>(2, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYText),
                new KeyValue<int>(3, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYnText),
                new KeyValue<int>(4, "W1/W2/W3"),
                new KeyValue<int>(5, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYText + "/" + mAppText.WindingGroupDnText),
                new KeyValue<int>(6, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYnText + "/" + mAppText.WindingGroupDnText),
                new KeyValue<int>(7, mAppText.VoltmeterText??"")
            };

            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None,
                BindingModeEnum.Element,
                BindingModeEnum.BBVT_B1,
                BindingModeEnum.BBVT_B2,
                BindingModeEnum.BBVT_B3,
                BindingModeEnum.CLVT_B1,
                BindingModeEnum.CLVT_B2,
                BindingModeEnum.CLVT_B3
            };
            // The block-element list becomes the six BBVT and CLVT modes, that is, the list above
            // without None and Element.
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }
    }

    public class ModelCT : ModelImage
    {
        public override int Code { get => 2; }
        /// <summary>
        /// Default option 2. Options 1 and 2 put the digits 2 and 3 in front of the CT label.
        /// </summary>
        public ModelCT(string caption, int x, int y, int angle = 0, int option = 2, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, "2" + mAppText.CTText), 
                new KeyValue<int>(2, "3" + mAppText.CTText)
            };
            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None,
                BindingModeEnum.Element,
                BindingModeEnum.CT_B1,
                BindingModeEnum.CT_B2,
                BindingModeEnum.CT_B3
            };
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }
    }

    public class ModelZSCT : ModelImage
    {
        public override int Code { get => 3; }
        public ModelZSCT(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            // Keeps the base OptionList, so only options 0 and 1 exist; the block-element list
            // becomes the three ZSCT modes.
            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None,
                BindingModeEnum.Element,
                BindingModeEnum.ZSCT_B1,
                BindingModeEnum.ZSCT_B2,
                BindingModeEnum.ZSCT_B3
            };
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }
    }

    public class ModelKey : ModelImage
    {
        public string OpenedState;
        public string ClosedState;

        public override int Code { get => 4; }
        /// <summary>
        /// Also stores OpenedState and ClosedState references, which Is compares and ToString
        /// writes into columns 12 and 13.
        /// </summary>
        public ModelKey(string caption, int x, int y, int angle = 0, int option = 1, 
            BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT,
            string openedState = MISS_ELEMENT, string closedState = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            OpenedState = openedState;
            ClosedState = closedState;

            BindingModeList = GetBindingModeEnumList().Where(g => (int)g < 100).ToList();
            // Unlike most image types, the block-element list here is an explicit set of seventeen
            // CB and ES modes and is not derived from BindingModeList. BindingModeList itself
            // accepts every mode below 100.
            BlockElementBindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.CB,
                BindingModeEnum.CB_A,
                BindingModeEnum.CB_B,
                BindingModeEnum.CB_C,
                BindingModeEnum.CB_1IFB,
                BindingModeEnum.CB_2IFB,
                BindingModeEnum.CB_3IFB,
                BindingModeEnum.CB_4IFB,
                BindingModeEnum.CB_5IFB,
                BindingModeEnum.CB_6IFB,
                BindingModeEnum.CB_BC,
                BindingModeEnum.CB_1BC,
                BindingModeEnum.CB_2BC,
                BindingModeEnum.CB_BC_BP,
                BindingModeEnum.ES_B1,
                BindingModeEnum.ES_B2,
                BindingModeEnum.ES_B3
            };
        }

        public override bool Is(Object obj)
        {
            ModelKey other = obj as ModelKey;
            return other != null && (base.Is(obj) && OpenedState == other.OpenedState && ClosedState == other.ClosedState);
        }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, MISS_INT,
                MISS_INT, BindingElement, OpenedState, ClosedState, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }

    public class ModelGnd : ModelImage
    {
        public override int Code { get => 5; }
        public ModelGnd(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            // Keeps the base two options, accepts every binding mode below 100 and has no
            // block-element modes.
            BindingModeList = GetBindingModeEnumList().Where(g => (int)g < 100).ToList();
            BlockElementBindingModeList = new List<BindingModeEnum>();
        }
    }

    public class ModelTrolley : ModelImage
    {
        public string OpenedState;
        public string ClosedState;
        public string TrolleyOperPos;
        public string TrolleyContrPos;

        public override int Code { get => 6; }
        /// <summary>
        /// The trolleyOperState parameter is stored in TrolleyOperPos. The four state references
        /// fill all four text columns after BindingElement, so this record has no MISS_ELEMENT
        /// filler.
        /// </summary>
        public ModelTrolley(string caption, int x, int y, int angle = 0, int option = 1,
            BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT,
            string openedState = MISS_ELEMENT, string closedState = MISS_ELEMENT, string trolleyOperState = MISS_ELEMENT, string trolleyContrPos = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            OpenedState = openedState;
            ClosedState = closedState;
            TrolleyOperPos = trolleyOperState;
            TrolleyContrPos = trolleyContrPos;

            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, mAppText.WithoutTrolleyText), 
                new KeyValue<int>(2, mAppText.WithTrolleyText)
            };

            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None,
                BindingModeEnum.Element,
                BindingModeEnum.CB,
                BindingModeEnum.CB_A,
                BindingModeEnum.CB_B,
                BindingModeEnum.CB_C,
                BindingModeEnum.CB_1IFB,
                BindingModeEnum.CB_2IFB,
                BindingModeEnum.CB_3IFB,
                BindingModeEnum.CB_4IFB,
                BindingModeEnum.CB_5IFB,
                BindingModeEnum.CB_6IFB,
                BindingModeEnum.CB_BC,
                BindingModeEnum.CB_1BC,
                BindingModeEnum.CB_2BC,
                BindingModeEnum.CB_BC_BP
            };
            // The block-element modes are the fourteen CB modes of the list above.
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }

        public override bool Is(Object obj)
        {
            ModelTrolley other = obj as ModelTrolley;
            return other != null && (base.Is(obj) && OpenedState == other.OpenedState && ClosedState == other.ClosedState
                && TrolleyOperPos == other.TrolleyOperPos && TrolleyContrPos == other.TrolleyContrPos);
        }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, MISS_INT,
                MISS_INT, BindingElement, OpenedState, ClosedState, TrolleyOperPos, TrolleyContrPos
            );
        }
    }

    public class ModelBreaker : ModelImage
    {
        public string OpenedState;
        public string ClosedState;

        public override int Code { get => 7; }
        /// <summary>
        /// Uses the same binding list as ModelTrolley but keeps the base options 0 and 1, and
        /// writes MISS_ELEMENT in the last two text columns.
        /// </summary>
        public ModelBreaker(string caption, int x, int y, int angle = 0, int option = 1,
            BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT,
            string openedState = MISS_ELEMENT, string closedState = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            OpenedState = openedState;
            ClosedState = closedState;

            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None,
                BindingModeEnum.Element,
                BindingModeEnum.CB,
                BindingModeEnum.CB_A,
                BindingModeEnum.CB_B,
                BindingModeEnum.CB_C,
                BindingModeEnum.CB_1IFB,
                BindingModeEnum.CB_2IFB,
                BindingModeEnum.CB_3IFB,
                BindingModeEnum.CB_4IFB,
                BindingModeEnum.CB_5IFB,
                BindingModeEnum.CB_6IFB,
                BindingModeEnum.CB_BC,
                BindingModeEnum.CB_1BC,
                BindingModeEnum.CB_2BC,
                BindingModeEnum.CB_BC_BP
            };
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }

        public override bool Is(Object obj)
        {
            ModelBreaker other = obj as ModelBreaker;
            return other != null && (base.Is(obj) && OpenedState == other.OpenedState && ClosedState == other.ClosedState);
        }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, MISS_INT,
                MISS_INT, BindingElement, OpenedState, ClosedState, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }

    public class ModelEM : ModelImage
    {
        public override int Code { get => 8; }
        public ModelEM(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None, 
                BindingModeEnum.Element, 
                BindingModeEnum.EM
            };
            // For ModelEM, ModelPT and ModelLoad, the block-element list holds only the one mode
            // that belongs to the type.
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }
    }

    public class ModelPT : ModelImage
    {
        public override int Code { get => 9; }
        public ModelPT(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            // Options 1 to 9 cover every ordered pair of the Y, Yn and D labels for the two
            // windings; option 0 hides the element.
            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYText),
                new KeyValue<int>(2, mAppText.WindingGroupYnText + "/" + mAppText.WindingGroupYText),
                new KeyValue<int>(3, mAppText.WindingGroupDText + "/" + mAppText.WindingGroupYText),
                new KeyValue<int>(4, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYnText),
                new KeyValue<int>(5, mAppText.WindingGroupYnText + "/" + mAppText.WindingGroupYnText),
                new KeyValue<int>(6, mAppText.WindingGroupDText + "/" + mAppText.WindingGroupYnText),
                new KeyValue<int>(7, mAppText.WindingGroupYText + "/" + mAppText.WindingGroupDText),
                new KeyValue<int>(8, mAppText.WindingGroupYnText + "/" + mAppText.WindingGroupDText),
                new KeyValue<int>(9, mAppText.WindingGroupDText + "/" + mAppText.WindingGroupDText)
            };

            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None, 
                BindingModeEnum.Element, 
                BindingModeEnum.PT
            };
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }
    }

    public class ModelLoad : ModelImage
    {
        public override int Code { get => 10; }
        public ModelLoad(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            OptionList = new List<KeyValue<int>>()
            {
                new KeyValue<int>(0, mAppText.NotVisibleText),
                new KeyValue<int>(1, mAppText.LoadTypeOption0Text), 
                new KeyValue<int>(2, mAppText.LoadTypeOption1Text)
            };

            BindingModeList = new List<BindingModeEnum>()
            {
                BindingModeEnum.None, 
                BindingModeEnum.Element, 
                BindingModeEnum.Load
            };
            BlockElementBindingModeList = GetBlockElementBindingModeEnumList(BindingModeList);
        }
    }

    public class ModelText : ModelImage
    {
        public override int Code { get => 11; }
        public ModelText(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            // Accepts every binding mode, including those of 100 and above that the line, key,
            // junction and lamp types filter out; ModelMeasure does the same.
            BindingModeList = GetBindingModeEnumList();
            BlockElementBindingModeList = new List<BindingModeEnum>();
        }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, MISS_INT,
                MISS_INT, BindingElement, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }

    public class ModelMeasure : ModelImage
    {
        public string Value;

        public override int Code { get => 12; }
        /// <summary>
        /// Value is a further text reference that Is compares and ToString writes into column 12.
        /// </summary>
        public ModelMeasure(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None,
            string bindingElement = MISS_ELEMENT, string value = "AI_1_3")
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            this.Value = value;

            BindingModeList = GetBindingModeEnumList();
            BlockElementBindingModeList = new List<BindingModeEnum>();
        }

        public override bool Is(Object obj)
        {
            ModelMeasure other = obj as ModelMeasure;
            return other != null && (
                base.Is(obj) && Value == other.Value
                );
        }

        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, MISS_INT,
                MISS_INT, BindingElement, Value, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }

    public class ModelJunction : ModelImage
    {
        public override int Code { get => 13; }
        /// <summary>
        /// Keeps the base two options, accepts every mode below 100 and has no block-element modes,
        /// the same as ModelGnd.
        /// </summary>
        public ModelJunction(string caption, int x, int y, int angle = 0, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None, string bindingElement = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            BindingModeList = GetBindingModeEnumList().Where(g => (int)g < 100).ToList();
            BlockElementBindingModeList = new List<BindingModeEnum>();
        }
    }

    public class ModelLamp : ModelImage
    {
        public int Color;
        public string State;

        public override int Code { get => 14; }
        /// <summary>
        /// The parameter order differs from the other image types: color comes before
        /// bindingElement and state, so positional calls must follow this order.
        /// </summary>
        public ModelLamp(string caption, int x, int y, int angle = 0, int option = 1,
            BindingModeEnum bindingMode = BindingModeEnum.None, int color = 65280, string bindingElement = MISS_ELEMENT, string state = MISS_ELEMENT)
            : base(caption, x, y, angle, option, bindingMode, bindingElement)
        {
            this.Color = color;
            this.State = state;

            BindingModeList = GetBindingModeEnumList().Where(g => (int)g < 100).ToList();
            BlockElementBindingModeList = new List<BindingModeEnum>();
        }

        public override bool Is(Object obj)
        {
            ModelLamp other = obj as ModelLamp;
            return other != null && (base.Is(obj) && Color == other.Color && State == other.State);
        }

        /// <summary>
        /// Color goes in column 9, the same column that holds a line's color, and State goes in
        /// column 12.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}{0}{8}{0}{9}{0}{10}{0}{11}{0}{12}{0}{13}{0}{14}{0}{15}", "; ", Code, Utils.Shielding(Caption),
                X, Y, Angle, MISS_INT, Option, (int)BindingMode, Color,
                MISS_INT, BindingElement, State, MISS_ELEMENT, MISS_ELEMENT, MISS_ELEMENT
            );
        }
    }
}
