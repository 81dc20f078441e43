using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Функциональные блоки (секция [FBD]): строки описания схемы.
    /// </summary>
    public class SectionFbd : SectionArray<SectionFbd.FbdItem>
    {
        public SectionFbd(FileData fileData) : base(fileData, "FBD")
        {
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            ItemList.Clear();
            if (sectionData.Keys.Count > Constants.MAX_FBD)
            {
                AddError(errorList, SRESULT.SR_MAX_ARRAY_ERROR);
                return;
            }

            int num = 0;
            foreach (KeyData key in sectionData.Keys)
            {
                num++;
                string value = Utils.Deshielding(key.Value?.Trim()) ?? string.Empty;
                if (value.Length > Constants.FDB_STRING_LENGTH)
                {
                    AddError(errorList, num, SRESULT.SR_PARAM_LENGTH_ERROR);
                    break;
                }
                ItemList.Add(new FbdItem(value));
            }
        }

        public class FbdItem
        {
            public ParamString Text;

            public FbdItem(string line)
            {
                Text = new ParamString(line, Constants.FDB_STRING_LENGTH);
            }

            public override string ToString()
            {
                return Utils.Shielding(Text.Value);
            }
        }
    }
}
