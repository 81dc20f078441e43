/*
 * Describes entries of a register map, where each entry's Format decides how many 16-bit registers
 * it takes. BaseData works out Size once, in its constructor, from the format and an item count.
 * InEqData, TWCBData and EnergyZoneData add text labels on top of that size.
 */
using System.Windows;
namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    public class BaseData
    {
        public FormatEnum Format { get; set; }
        public int Size { get; set; }
        /// <summary>
        /// Size is per-item width times count: FLOAT32 with count 3 gives 6, and UINT16 with count
        /// 3 gives 3. Any other format leaves Size at 0.
        /// </summary>
        public BaseData(FormatEnum format, int count = 1)
        {
            Format = format;
            if (Format == FormatEnum.UINT32 || Format == FormatEnum.FLOAT32)
            {
                this.Size = 2 * count;
            }
            else if (Format == FormatEnum.UINT16)
            {
                this.Size = count;
            }
            else if (Format == FormatEnum.CP56Time2a)
            {
                // CP56Time2a takes four registers per item, so count 2 gives Size 8.
                this.Size = 4 * count;
            }
        }
    }
    public class InEqData : BaseData
    {
        public string Variable { get; set; }
        public string Name { get; set; }
        public string Unit1 { get; set; }
        public string Unit2 { get; set; }
        public string Unit3 { get; set; }
        /// <summary>
        /// Takes name before variable, the reverse of TWCBData. It passes no count, so Size is
        /// always one item's width.
        /// </summary>
        public InEqData(string name, string variable, string unit1, string unit2, string unit3, FormatEnum format) : base(format)
        {
            Variable = variable;
            Name = name;
            Unit1 = unit1;
            Unit2 = unit2;
            Unit3 = unit3;
        }
    }
    public class TWCBData : BaseData
    {
        public string Variable { get; set; }
        public string Name { get; set; }
        public TWCBData(string variable, string name, FormatEnum format, int count = 1) : base(format, count)
        {
            Variable = variable;
            Name = name;
        }
    }
    public class EnergyZoneData : BaseData
    {
        public string MeasuringUnit { get; set; }
        /// <summary>
        /// Count is passed through, so a FLOAT32 entry with count 4 reserves 8 registers.
        /// </summary>
        public EnergyZoneData(string measuringUnit, FormatEnum format, int count = 1) : base(format, count)
        {
            MeasuringUnit = measuringUnit;
        }
    }
}
