using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Дискретные входы (секция [DiscreteIn]): I1..In по установленным платам.
    /// </summary>
    public class SectionDiscreteIn : SectionArray<DiscreteInItem>
    {
        public Dictionary<RDI, ElementLib> LogicInputItemsSource => mFileData.LogicInputItemsSource;

        public SectionDiscreteIn(FileData fileData) : base(fileData, "DiscreteIn")
        {
            GenerateItems();
        }

        protected override void SetSupportedCulture()
        {
        }

        private void GenerateItems()
        {
            ItemList.Clear();
            int count = mFileData.Config.GetDiscreteInCount();
            for (int i = 0; i < count; i++)
            {
                ItemList.Add(new DiscreteInItem($"I{i + 1}"));
            }
        }

        public override void SetDefault()
        {
            GenerateItems();
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            int num = 0;
            foreach (KeyData key in sectionData.Keys)
            {
                num++;
                List<string> list = SplitString(key.Value ?? string.Empty).Select(g => g.Trim()).ToList();
                DiscreteInItem item = ItemList.FirstOrDefault(g => g.ElementName == Utils.Deshielding(list[0]));
                if (list.Count != 7 || item == null
                    || !int.TryParse(list[1], out int code) || !Enum.IsDefined(typeof(RDI), code)
                    || !double.TryParse(list[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double trigger)
                    || !double.TryParse(list[4], NumberStyles.Float, CultureInfo.InvariantCulture, out double release))
                {
                    AddError(errorList, num, SRESULT.SR_PARAM_FORMAT_ERROR);
                    continue;
                }

                item.LogicInputCode = (RDI)code;
                item.Inversion = list[2] == "1";
                item.TriggerDi = trigger;
                item.ReturnDi = release;
                item.CustomNameChecked = list[5] == "1";
                item.LogicInput = Utils.Deshielding(list[6]) ?? string.Empty;
            }
        }

        /// <summary>
        /// Логический вход "Автомат ТН отключен" для блока и ступени (0 - ТН шин, 1 - ТН линии).
        /// </summary>
        public RDI Get_RDI_VT_MCB_OPEN_XX(int bus, int level) => GetRdi("RDI_VT_MCB_OPEN", bus, level);

        public RDI Get_RDI_VT_MCB_CLOSED_XX(int bus, int level) => GetRdi("RDI_VT_MCB_CLOSED", bus, level);

        public RDI Get_RDI_FUSE_FAIL_XX(int bus, int level) => GetRdi("RDI_FUSE_FAIL", bus, level);

        private RDI GetRdi(string prefix, int bus, int level)
        {
            string suffix = level == 0 ? "BS" : "VV";
            bool withoutBus = mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5;
            return (RDI)Enum.Parse(typeof(RDI), withoutBus ? $"{prefix}_{suffix}" : $"{prefix}_{bus + 1}{suffix}");
        }
    }
}
