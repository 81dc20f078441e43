/*
 * Reads, checks and converts the equation lines of the LogicEq section. ReadVariables turns each
 * key's value into a LogicEqItem in the inherited ItemList. ValidateVariables then passes that
 * list, together with the items of mFileData.LogicEqDt, to the file's syntax analyzer. The two
 * extension classes convert between an item list and a single string with one item per line, split
 * and joined on Environment.NewLine.
 */
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;
using LanguageHelper;
using System;
using System.Windows;
using System.Linq;

namespace VALMELIX.Configuration
{
    public class SectionLogicEq : SectionArray<SectionLogicEq.LogicEqItem>
    {
        public SectionLogicEq(FileData fileData) : base(fileData, "LogicEq")
        {
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            var sresult = SRESULT.SR_OK;

            var counter = 0;

            // The list is cleared first so that a re-read never keeps items from an earlier read;
            // when the key-count limit below is hit, the list stays empty.
            ItemList.Clear();

            if (sectionData.Keys.Count > Constants.MAX_LOGIC_EQ)
            {
                AddError(errorList, SRESULT.SR_MAX_ARRAY_ERROR);
                return;
            }

            foreach (var data in sectionData.Keys)
            {
                // This is the one-based position of the key being read, so after a break it names
                // the failing key, for example 2 when the second value is blank.
                counter++;

                if (string.IsNullOrWhiteSpace(data.Value))
                {
                    sresult = SRESULT.SR_PARAM_FORMAT_ERROR;
                    break;
                }

                var items = Section.SplitString(data.Value);

                // Two shapes are accepted: one field holding the equation, or three fields where
                // the second is the equation and the third is an optional comment.
                if (items.Count != 3 && items.Count != 1)
                {
                    sresult = SRESULT.SR_PARAM_FORMAT_ERROR;
                    break;
                }

                string value;

                if (items.Count == 3)
                {
                    value = Utils.Deshielding(items[1].Trim());
                    var comment = Utils.Deshielding(items[2].Trim());

                    if (comment != string.Empty)
                    {
                        // For a split of [x, A>B, note], the stored text becomes "A>B // note".
                        value = value + " // " + comment;
                    }
                }
                else
                {
                    value = Utils.Deshielding(items[0].Trim());
                }

                // The 192 limit matches the one given to ParamString in LogicEqItem, and it is
                // checked after any comment has been joined on.
                if (value.Length > 192)
                {
                    sresult = SRESULT.SR_PARAM_LENGTH_ERROR;
                    break;
                }

                // Items read before a failing key stay in ItemList.
                ItemList.Add(new LogicEqItem(value));
            }

            if (sresult != SRESULT.SR_OK)
            {
                AddError(errorList, counter, sresult);
            }
        }

        public override void ValidateVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Only analyzer entries of type Error are reported, each tagged with the line number
            // the analyzer gives.
            var logs = mFileData.SyntaxAnalyzer.Analyze(ItemList, mFileData.LogicEqDt.ItemList);

            foreach (var log in logs)
            {
                switch (log.Type)
                {
                    case LogTypeEnum.Error:
                        {
                            AddError(errorList, log.Line, log.Message);
                            break;
                        }
                }
            }
        }

        public class LogicEqItem
        {
            public ParamString Text;

            public LogicEqItem(string text)
            {
                Text = new ParamString(text, 192);
            }

            public override string ToString()
            {
                return Utils.Shielding(Text.Value);
            }
        }
    }


    public static class EqValueExtensions
    {
        public static string GetString(this List<SectionLogicEq.LogicEqItem> list)
        {
            var value = string.Empty;

            foreach (var item in list)
            {
                // No separator follows the item equal to list.Last(), so the items [a, b] give a,
                // a newline, then b.
                value = value + item.Text.Value + ((list.Last() == item) ? string.Empty : Environment.NewLine);
            }

            return value;
        }
    }

    public static class StringLogicEqExtensions
    {
        public static List<SectionLogicEq.LogicEqItem> GetLogicEqItemList(this string equation)
        {
            var list = new List<SectionLogicEq.LogicEqItem>();

            // Null or empty text gives an empty list rather than a list with one empty item.
            if (!string.IsNullOrEmpty(equation))
            {
                // StringSplitOptions.None keeps empty lines, so a trailing newline adds a final
                // item whose text is empty.
                var splitted = equation.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (var text in splitted)
                {
                    list.Add(new SectionLogicEq.LogicEqItem(text));
                }
            }

            return list;
        }
    }
}
