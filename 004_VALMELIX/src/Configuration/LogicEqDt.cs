/*
 * Stores the "LogicEqDt" section as a list of name/time pairs of any length rather than as fixed
 * parameters. ReadVariables rebuilds TimeList from the section's keys, and WriteVariables writes
 * it back under numbered keys.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using IniParser.Model;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    public class LogicEqDt : Section
    {
        public class NameValue
        {
            public string Name;
            public double Value;
        }

        public List<NameValue> TimeList = new List<NameValue>();

        public LogicEqDt(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "LogicEqDt")
        {
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Clearing first means a repeated read replaces the list instead of appending to it.
            TimeList.Clear();
            foreach (var line in sectionData.Keys)
            {
                string[] values = line.Value.Split(';');
                string name = Utils.Deshielding(values[0].Trim());
                // If parsing fails, the entry is still added, with a Value of 0.
                double.TryParse(values[1], out double value);
                TimeList.Add(new NameValue { Name = name, Value = value });
            }
        }

        public override void WriteVariables(SectionData sectionData)
        {
            // Keys are rewritten as "1", "2" and so on, since ReadVariables ignores key names.
            // Each value is the shielded name, then "; ", then the number, which ReadVariables
            // splits on ';' again.
            int index = 1;
            string template = "{1}{0}{2}";
            foreach (var element in TimeList)
            {
                sectionData.Keys.AddKey(index.ToString(), string.Format(template, "; ", Utils.Shielding(element.Name), element.Value.ToString()));
                index++;
            }
        }
    }
}
