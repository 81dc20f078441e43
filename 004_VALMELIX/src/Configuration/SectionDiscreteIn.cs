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

        /// <summary>
        /// Логические входы по умолчанию по схемам (входы, которых нет на платах, пропускаются).
        /// </summary>
        private static readonly Dictionary<SchemeTypeEnum, string> mDefaultInputs = new Dictionary<SchemeTypeEnum, string>
        {
            { SchemeTypeEnum.Rpa1, "I1 RDI_CB_OPEN, I2 RDI_CB_CLOSED, I3 RDI_TRUCK_OPER_POS, I4 RDI_TRUCK_CONTR_POS, I7 RDI_CB_FAULT, I8 RDI_CB_READY, I9 RDI_RESET" },
            { SchemeTypeEnum.Rpa2, "I1 RDI_RESET, I2 RDI_SHOW_MNEMO, I10 RDI_CB_OPEN_1VV, I11 RDI_CB_CLOSED_1VV, I13 RDI_VT_MCB_CLOSED_1BS, I18 RDI_CB_OPEN_2VV, I19 RDI_CB_CLOSED_2VV, I21 RDI_VT_MCB_CLOSED_2BS" },
            { SchemeTypeEnum.Rpa3, "I1 RDI_CB_OPEN, I2 RDI_CB_CLOSED, I3 RDI_TRUCK_OPER_POS, I4 RDI_TRUCK_CONTR_POS, I7 RDI_CB_FAULT, I8 RDI_CB_READY, I9 RDI_RESET" },
            { SchemeTypeEnum.Rpa4, "I1 RDI_CB_OPEN_A, I2 RDI_CB_CLOSED_A, I3 RDI_CB_OPEN_B, I4 RDI_CB_CLOSED_B, I5 RDI_CB_OPEN_C, I6 RDI_CB_CLOSED_C, I7 RDI_TRUCK_OPER_POS, I8 RDI_TRUCK_CONTR_POS, I9 RDI_RESET, " +
                                   "I11 RDI_CBC_MCB_CLOSED_A, I12 RDI_CBC_MCB_CLOSED_B, I13 RDI_CBC_MCB_CLOSED_C, I14 RDI_SPRING_READY_A, I15 RDI_SPRING_READY_B, I16 RDI_SPRING_READY_C, " +
                                   "I19 RDI_SF6_LOW_A, I20 RDI_SF6_LOW_B, I21 RDI_SF6_LOW_C, I22 RDI_SF6_FAULT_A, I23 RDI_SF6_FAULT_B, I24 RDI_SF6_FAULT_C" },
            { SchemeTypeEnum.Fabt1, "I1 RDI_RESET, I2 RDI_SHOW_MNEMO, I3 RDI_FABT_KEY, I4 RDI_RNM_KEY, I5 RDI_ABT_KEY, I10 RDI_CB_OPEN_1VV, I11 RDI_CB_CLOSED_1VV, I13 RDI_VT_MCB_CLOSED_1BS, " +
                                    "I14 RDI_VT_MCB_CLOSED_1VV, I18 RDI_CB_OPEN_2VV, I19 RDI_CB_CLOSED_2VV, I22 RDI_VT_MCB_CLOSED_2VV" },
            { SchemeTypeEnum.Fabt2, "I1 RDI_RESET, I2 RDI_SHOW_MNEMO, I3 RDI_FABT_KEY, I4 RDI_RNM_KEY, I5 RDI_ABT_KEY, I10 RDI_CB_OPEN_1VV, I11 RDI_CB_CLOSED_1VV, I13 RDI_VT_MCB_CLOSED_1BS, " +
                                    "I18 RDI_CB_OPEN_2VV, I19 RDI_CB_CLOSED_2VV, I21 RDI_VT_MCB_CLOSED_2BS, I26 RDI_CB_OPEN_SV, I27 RDI_CB_CLOSED_SV" },
            { SchemeTypeEnum.Fabt3, "I1 RDI_RESET, I2 RDI_SHOW_MNEMO, I3 RDI_FABT_KEY, I4 RDI_RNM_KEY, I5 RDI_ABT_KEY, I10 RDI_CB_OPEN_1VV, I11 RDI_CB_CLOSED_1VV, I13 RDI_VT_MCB_CLOSED_1BS, " +
                                    "I14 RDI_CB_OPEN_1SV, I15 RDI_CB_CLOSED_1SV, I18 RDI_CB_OPEN_2VV, I19 RDI_CB_CLOSED_2VV, I21 RDI_VT_MCB_CLOSED_2BS, I22 RDI_CB_OPEN_2SV, I23 RDI_CB_CLOSED_2SV, " +
                                    "I26 RDI_CB_OPEN_3VV, I27 RDI_CB_CLOSED_3VV, I29 RDI_VT_MCB_CLOSED_3BS" }
        };

        public override void SetDefault()
        {
            GenerateItems();
            string defaults = mDefaultInputs.TryGetValue(mFileData.Config.SchemeType.Value, out string list) ? list : string.Empty;
            if (mFileData.IsFabt2_Bypass)
            {
                defaults += ", I29 RDI_CB_OPEN_SV_BP, I30 RDI_CB_CLOSED_SV_BP";
            }
            foreach (string pair in defaults.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(' ');
                DiscreteInItem item = ItemList.FirstOrDefault(g => g.ElementName == parts[0]);
                if (item != null)
                {
                    item.LogicInputCode = (RDI)Enum.Parse(typeof(RDI), parts[1]);
                }
            }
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
