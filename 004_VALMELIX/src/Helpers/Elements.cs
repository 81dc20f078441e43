/*
 * Models configuration items as Element objects, each with a category Code, a Number and the
 * integer fields R and W. Most constructors fix R and W to 0 or 1 for their category. Subclasses
 * decide IsUsed from the data they were built with: a list entry, a dictionary entry keyed by an
 * enum, or a protection item. ElementGeneric stores its enum key in Number and casts it back for
 * lookups and display, so the enum-backed subclasses only set Code, R and W. ToString gives each
 * element a display name, either from a fixed pattern or from its source data.
 */
using System.Collections.Generic;
using VALMELIX.Configuration;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Fields are public and keep their defaults unless a subclass constructor sets them, so Bus
    /// and Step stay 0 and Protection stays at its default for every kind except ElementTIS.
    /// </summary>
    public abstract class Element
    {
        public ElementCodeEnum Code;
        public int Number;
        public VariableGroup Protection;
        public int Bus;
        public int Step;
        public MeasureType Type;
        public int R;
        public int W;

        /// <summary>
        /// Defaults to true; subclasses override it to check their source data.
        /// </summary>
        public virtual bool IsUsed => true;

        /// <summary>
        /// Joins all eight fields with underscores; every subclass here replaces this, directly or
        /// through ElementGeneric.
        /// </summary>
        public override string ToString()
        {
            return $"{Code}_{Number}_{Protection}_{Bus}_{Step}_{Type}_{R}_{W}";
        }
    }

    public abstract class ElementGeneric<T> : Element
    {
        /// <summary>
        /// Maps each key to its library entry; that entry's visibility decides IsUsed.
        /// </summary>
        private readonly Dictionary<T, ElementLib> mItemsSource;

        public ElementGeneric(T index, Dictionary<T, ElementLib> itemsSource)
        {
            // The cast through object unboxes, so it only succeeds when T is int or an enum whose
            // underlying type is int; any other T throws InvalidCastException here.
            Number = (int)(object)index;
            mItemsSource = itemsSource;
        }

        /// <summary>
        /// Reverses the constructor's cast, e.g. an enum member with value 5 is stored as 5 and
        /// read back as that member.
        /// </summary>
        public T Index => (T)(object)Number;

        /// <summary>
        /// Throws KeyNotFoundException if the dictionary holds no entry for this key.
        /// </summary>
        public override bool IsUsed => mItemsSource[Index].IsVisible;

        public override string ToString()
        {
            // Shows the enum member's name, or the bare number if the value has no named member.
            return Index.ToString();
        }
    }

    public class ElementDiscreteIn : Element
    {
        public List<DiscreteInItem> ItemsSource;

        public ElementDiscreteIn(int index, List<DiscreteInItem> itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_IN;
            Number = index;
            R = 1;
            W = 0;
            ItemsSource = itemsSource;
        }
        /// <summary>
        /// Unused when the list entry at Number has LogicInputCode 0; Number must be a valid index
        /// into ItemsSource or this throws ArgumentOutOfRangeException.
        /// </summary>
        public override bool IsUsed => ItemsSource[Number].LogicInputCode != 0;

        public override string ToString()
        {
            // One-based label: Number 0 shows as I1.
            return $"I{Number + 1}";
        }
    }

    public class ElementDiscreteOut : Element
    {
        public List<DiscreteOutItem> ItemsSource;

        public ElementDiscreteOut(int index, List<DiscreteOutItem> itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_OUT;
            Number = index;
            R = 0;
            W = 1;
            ItemsSource = itemsSource;
        }

        /// <summary>
        /// Defers to the output item at the same index.
        /// </summary>
        public override bool IsUsed => ItemsSource[Number].IsUsed;

        public override string ToString()
        {
            // The label is read from the source item on each call, so renaming that item changes
            // it.
            return ItemsSource[Number].ElementName;

        }
    }

    public class ElementVL : ElementGeneric<VL>
    {
        public ElementVL(VL index, Dictionary<VL, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_VL;
            R = 1;
            W = 1;
        }
    }

    public class ElementVE : ElementGeneric<VE>
    {
        public ElementVE(VE index, Dictionary<VE, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_VE;
            R = 1;
            W = 1;
        }
    }

    public class ElementVI : ElementGeneric<VI>
    {
        public ElementVI(VI index, Dictionary<VI, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_VI;
            R = 1;
            W = 0;
        }
    }

    public class ElementV : ElementGeneric<V>
    {
        public ElementV(V index, Dictionary<V, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_V;
            R = 1;
            // The base constructor has already set Number here; W is 1 only below 304, so Number
            // 303 gives 1 and 304 gives 0.
            W = Number < 304 ? 1 : 0;
        }
    }

    public class ElementTIS : Element
    {
        private readonly ProtectionTis mItem;

        public ElementTIS(VariableGroup protection, int bus, int step, int number, ProtectionTis item)
        {
            Code = ElementCodeEnum.DISCRETE_TIS;
            Protection = protection;
            Bus = bus;
            Step = step;
            Number = number;
            R = 1;
            // W is 1 only when Number exceeds 99: 99 gives 0, 100 gives 1.
            W = Number > 99 ? 1 : 0;
            mItem = item;
        }
        /// <summary>
        /// A null item counts as unused instead of throwing.
        /// </summary>
        public override bool IsUsed => mItem != null && mItem.IsVisible;

        public override string ToString()
        {
            // The name is built by the protection group from this element's bus, step and number.
            return Protection.GetTisName(Bus, Step, Number);
        }
    }

    public class ElementSTATUS : ElementGeneric<STATUS>
    {
        public ElementSTATUS(STATUS index, Dictionary<STATUS, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_STATUS;
            R = 1;
            W = 0;
        }
    }

    public class ElementTC : ElementGeneric<TC>
    {
        public ElementTC(TC index, Dictionary<TC, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_TC;
            R = 1;
            W = 0;
        }
    }

    public class ElementHMI : ElementGeneric<HMI>
    {
        public ElementHMI(HMI index, Dictionary<HMI, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_HMI;
            R = 1;
            W = 0;
        }
    }

    /// <summary>
    /// Has no source data, so IsUsed keeps the base value true; ToString shows the raw zero-based
    /// Number, e.g. C_0.
    /// </summary>
    public class ElementC : Element
    {
        public ElementC(int index)
        {
            Code = ElementCodeEnum.DISCRETE_C;
            Number = index;
            R = 1;
            W = 0;
        }
        public override string ToString()
        {
            return $"C_{Number}";
        }
    }

    public class ElementRDI : ElementGeneric<RDI>
    {
        public ElementRDI(RDI index, Dictionary<RDI, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_RDI;
            R = 1;
            W = 0;
        }
    }

    public class ElementNDI : ElementGeneric<NDI>
    {
        public ElementNDI(NDI index, Dictionary<NDI, ElementLib> itemsSource)
            : base(index, itemsSource)
        {
            Code = ElementCodeEnum.DISCRETE_NDI;
            R = 1;
            W = 0;
        }
    }

    public class ElementAnalogIn : Element
    {
        /// <summary>
        /// R and W stay 0, and Type falls back to MeasureType.Primary.
        /// </summary>
        public ElementAnalogIn(AI index, MeasureType type = MeasureType.Primary)
        {
            Code = ElementCodeEnum.ANALOG_IN;
            Number = (int)index;
            Type = type;
        }

        public override bool IsUsed => true;

        public override string ToString()
        {
            // Both parts are one-based: Number 2 with a Type whose value is 1 gives AI_3_2.
            return $"AI_{Number + 1}_{(int)Type + 1}";
        }
    }

    public class ElementAnalogEq : Element
    {
        public ElementAnalogEq(AE index, MeasureType type = MeasureType.Primary)
        {
            Code = ElementCodeEnum.ANALOG_EQ;
            Number = (int)index;
            Type = type;
        }

        public override bool IsUsed => true;

        public override string ToString()
        {
            // Same one-based pattern with an AE prefix, e.g. Number 0 and a Type value of 0 give
            // AE_1_1.
            return $"AE_{Number + 1}_{(int)Type + 1}";
        }
    }
}
