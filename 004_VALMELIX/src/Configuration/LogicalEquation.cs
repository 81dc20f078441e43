/*
 * Holds the "LogicEq" section as one text block with one equation per line. ReadVariables rebuilds
 * the block from every key value through AddLogicalNameValue, and WriteVariables splits it back
 * into keys numbered from 1. A value with exactly three semicolon-separated fields keeps its
 * second field as the equation and appends a non-empty third field after " //". Any other value
 * keeps only its first field.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    public class LogicalEquation : Section
    {
        public string Equations = "";

        public LogicalEquation(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "LogicEq")
        {
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Cleared first because AddLogicalNameValue appends, so a second read would otherwise
            // add to the earlier text.
            Equations = "";
            foreach (KeyData param in sectionData.Keys)
            {
                AddLogicalNameValue(param.Value);
            }
            // Drops the newline added after the last line, so that WriteVariables' split does not
            // produce an extra empty key at the end.
            Equations = Equations.TrimEnd('\r', '\n');
        }

        public void AddLogicalNameValue(string str)
        {
            string tmp;
            string[] buffer = str.Split(';');
            if (buffer.Length == 3)
            {
                tmp = Utils.Deshielding(buffer[1].Trim());
                string comment = Utils.Deshielding(buffer[2].Trim());
                if (comment != string.Empty)
                {
                    tmp += " //" + comment;
                }
            }
            else
            {
                // Also covers values with no semicolon, or with two or four or more fields; only
                // the text before the first semicolon is kept.
                tmp = Utils.Deshielding(buffer[0].Trim());
            }
            Equations += tmp + Environment.NewLine;
        }

        public override void WriteVariables(SectionData sectionData)
        {
            if (Equations == "")
            {
                return;
            }

            // StringSplitOptions.None keeps blank lines, so "a", "" and "b" become keys "1", "2"
            // and "3", with "2" empty.
            string[] items = Equations.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            for (int i = 0; i < items.Length; i++)
            {
                sectionData.Keys.AddKey((i + 1).ToString(), Utils.Shielding(items[i]));
            }
        }
    }
}
