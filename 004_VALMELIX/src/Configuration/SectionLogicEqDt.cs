/*
 * Loads the LogicEqDt configuration section into a list of name and time-value pairs, then
 * validates them. ReadVariables empties the list and rejects the whole section if it has too many
 * keys. Otherwise it parses each key's value into two fields, stopping at the first bad entry and
 * reporting that entry's position. ValidateVariables labels each item with the section name and
 * its position before running the item's checks.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class SectionLogicEqDt : SectionArray<SectionLogicEqDt.LogicEqDtItem>
    {
        public SectionLogicEqDt(FileData fileData) : base(fileData, "LogicEqDt")
        {
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            int i = 0;
            var sresult = SRESULT.SR_OK;

            // Clearing first means a rejected or partly read section never keeps items from an
            // earlier read.
            ItemList.Clear();
            if (sectionData.Keys.Count > Constants.MAX_LOGIC_EQ_DT)
            {
                AddError(errorList, SRESULT.SR_LIST_TO_LONG);
                return;
            }

            foreach (var key in sectionData.Keys)
            {
                // The counter starts at 1, so after a break it holds the failing key's position.
                // For example, a blank third key is reported as entry 3, while the two items
                // before it stay in the list.
                i++;

                if (string.IsNullOrWhiteSpace(key.Value))
                {
                    sresult = SRESULT.SR_PARAM_FORMAT_ERROR;
                    break;
                }

                var result = SplitString(key.Value);
                if (result.Count != 2)
                {
                    sresult = SRESULT.SR_PARAM_FORMAT_ERROR;
                    break;
                }

                var name = Utils.Deshielding(result[0].Trim());
                if (name.Length > 32)
                {
                    sresult = SRESULT.SR_PARAM_LENGTH_ERROR;
                    break;
                }

                // The comma is replaced so "1,5" reads as 1.5. An unparsable number becomes 0 with
                // no error reported here.
                double.TryParse(result[1].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value);
                ItemList.Add(new LogicEqDtItem(name, value));
            }

            if (sresult != SRESULT.SR_OK)
                AddError(errorList, i, sresult);
        }

        public override void ValidateVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            foreach (var item in ItemList)
            {
                // The label uses the 1-based position, for example "LogicEqDt.2" for the second
                // item.
                item.Value.FileName = SectionName + $".{ItemList.IndexOf(item) + 1}";
                item.Value.Validate(errorList);
            }
        }

        #region INNER TYPES

        public class LogicEqDtItem
        {
            public ParamString Name;
            public ParamDouble Value;

            public LogicEqDtItem(string name, double value)
            {
                Name = new ParamString(name, 32);
                // Values are limited to the range 0 to 30000000 in time units.
                Value = new ParamDouble(value, 0, 30000000d, UnitEnum.Time, 1d);
            }

            public override string ToString()
            {
                return $"{Utils.Shielding(Name.Value)}{"; "}{Value.Value}";
            }
        }

        #endregion
    }
}
