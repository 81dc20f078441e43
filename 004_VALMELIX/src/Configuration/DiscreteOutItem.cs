/*
 * Holds the settings of one discrete output. The constructor copies every argument into a public
 * field, and `ToString` turns part of them into one semicolon-separated text record.
 */
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration
{
    public class DiscreteOutItem
    {
        public string ElementName;

        public bool IsUsed;

        public string Board;

        public int    Terminal;

        public bool   Inversion;

        public bool   Pulse;

        public double PulseTime;

        public string Name;

        public string NumberHallmarks;

        public string Hallmarks;

        public SectionConfig.DiscreteOutTypeEnum OutType;

        /// <summary>
        /// `pulseTime` arrives as an int and is widened into the double field `PulseTime`, so
        /// callers can only pass whole values through this constructor.
        /// </summary>
        public DiscreteOutItem(string elementName, bool isUsed, string board, int terminal, bool inversion, bool pulse, int pulseTime, string name, string numberHallmarks, string hallmarks, SectionConfig.DiscreteOutTypeEnum outType)
        {
            ElementName     = elementName;
            IsUsed          = isUsed;
            Board           = board;
            Terminal        = terminal;
            Inversion       = inversion;
            Pulse           = pulse;
            PulseTime       = pulseTime;
            Name            = name;
            NumberHallmarks = numberHallmarks;
            Hallmarks       = hallmarks;
            OutType         = outType;
        }

        public override string ToString()
        {
            // Writes eight fields in a fixed order, with booleans as 1 or 0 and `PulseTime` in
            // invariant culture, so 2.5 is always written "2.5" and never "2,5".
            // `NumberHallmarks`, `Hallmarks` and `OutType` are not written.
            return $"{Utils.Shielding(ElementName)}{"; "}{(IsUsed ? 1 : 0)}{"; "}{Utils.Shielding(Board)}{"; "}{Terminal}{"; "}{(Inversion ? 1 : 0)}{"; "}{(Pulse ? 1 : 0)}{"; "}{PulseTime.ToString(System.Globalization.CultureInfo.InvariantCulture)}{"; "}{Utils.Shielding(Name)}";
        }
    }
}
