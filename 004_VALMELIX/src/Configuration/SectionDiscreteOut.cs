using System.Collections.Generic;
using System.Linq;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Дискретные выходы (секция [DiscreteOut]) по установленным платам.
    /// </summary>
    public class SectionDiscreteOut : SectionArray<DiscreteOutItem>
    {
        public SectionDiscreteOut(FileData fileData) : base(fileData, "DiscreteOut")
        {
            GenerateItems();
        }

        protected override void SetSupportedCulture()
        {
        }

        private void GenerateItems()
        {
            ItemList.Clear();
            var counters = new Dictionary<SectionConfig.DiscreteOutTypeEnum, int>();
            var config = mFileData.Config;
            foreach (var board in config.DiscreteBoardList)
            {
                string boardName = $"E{config.BoardList.IndexOf(board) + (config.BoardList.IndexOf(board) < 9 ? 1 : 2)}";
                List<SectionConfig.DiscreteOutTypeEnum> types = config.GetDiscreteOutTypeList(board.Value);
                List<string> hallmarks = config.GetDiscreteOutHallmarksList(board.Value);
                for (int j = 0; j < types.Count; j++)
                {
                    var type = types[j];
                    counters[type] = counters.TryGetValue(type, out int n) ? n + 1 : 1;
                    string elementName = type == SectionConfig.DiscreteOutTypeEnum.WD ? "WD" : $"{type}{counters[type]}";
                    string name = type == SectionConfig.DiscreteOutTypeEnum.WD ? mAppText.TerminalReadyText : $"{mAppText.OutputText} {elementName}";
                    string hallmark = j < hallmarks.Count ? hallmarks[j] : string.Empty;
                    ItemList.Add(new DiscreteOutItem(elementName, false, boardName, j + 1, type == SectionConfig.DiscreteOutTypeEnum.WD,
                        false, 250, name, (j + 1).ToString(), hallmark, type));
                }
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
                DiscreteOutItem item = ItemList.FirstOrDefault(g => g.ElementName == Utils.Deshielding(list[0]));
                if (list.Count != 8 || item == null || !int.TryParse(list[3], out int terminal)
                    || !double.TryParse(list[6], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double pulseTime))
                {
                    AddError(errorList, num, SRESULT.SR_PARAM_FORMAT_ERROR);
                    continue;
                }

                item.IsUsed = list[1] == "1";
                item.Board = Utils.Deshielding(list[2]) ?? string.Empty;
                item.Terminal = terminal;
                item.Inversion = list[4] == "1";
                item.Pulse = list[5] == "1";
                item.PulseTime = pulseTime;
                item.Name = Utils.Deshielding(list[7]) ?? string.Empty;
            }
        }
    }
}
