using System.Collections.Generic;
using System.Linq;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Светодиоды (секция [Led]): L1..L16, строка "цвет; \"надпись\"".
    /// </summary>
    public class SectionLed : SectionArray<SignalLed>
    {
        public SectionLed(FileData fileData) : base(fileData, "Led")
        {
            for (int i = 0; i < Constants.MAX_LED; i++)
            {
                ItemList.Add(new SignalLed($"L{i + 1}", SignalLed.LedCodeEnum.Off));
            }
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Надписи по умолчанию из текстов LedMessage{n}_{схема}Text, не длиннее надписи светодиода.
        /// </summary>
        public override void SetDefault()
        {
            for (int i = 0; i < ItemList.Count; i++)
            {
                var property = mAppText.GetType().GetProperty($"LedMessage{i + 1}_{mFileData.Config.SchemeType.Value}Text");
                string name = property?.GetValue(mAppText) as string;
                ItemList[i].Name = name?.Length > Constants.LED_NAME_LENGTH ? name.Substring(0, Constants.LED_NAME_LENGTH) : name ?? string.Empty;
                ItemList[i].ColorCode = string.IsNullOrEmpty(name) ? SignalLed.LedCodeEnum.Off : SignalLed.LedCodeEnum.Red;
            }
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (sectionData.Keys.Count > Constants.MAX_LED)
            {
                AddError(errorList, SRESULT.SR_MAX_ARRAY_ERROR);
                return;
            }

            int num = 0;
            foreach (KeyData key in sectionData.Keys)
            {
                List<string> list = SplitString(key.Value ?? string.Empty).Select(g => g.Trim()).ToList();
                if (list.Count != 2 || !int.TryParse(list[0], out int code) || code < 0 || code > (int)SignalLed.LedCodeEnum.Red)
                {
                    AddError(errorList, num + 1, SRESULT.SR_PARAM_FORMAT_ERROR);
                    num++;
                    continue;
                }

                string name = Utils.Deshielding(list[1]) ?? string.Empty;
                if (name.Length > Constants.LED_NAME_LENGTH)
                {
                    AddError(errorList, num + 1, SRESULT.SR_PARAM_LENGTH_ERROR);
                }
                ItemList[num].ColorCode = (SignalLed.LedCodeEnum)code;
                ItemList[num].Name = name;
                num++;
            }
        }
    }
}
