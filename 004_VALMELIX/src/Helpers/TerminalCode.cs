/*
 * Turns a terminal code string into a terminal type and a board setting for each slot. The
 * constructor picks one of three regex patterns by which digits the code contains, and every
 * pattern yields 13 groups. Empty groups stand in for slots the smaller variants lack, so each
 * group index maps to the same slot in every variant. Each group then goes through GetBoardType,
 * where an empty or "N" value means no board is installed.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using VALMELIX.Configuration;
using static VALMELIX.Configuration.SectionConfig;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Mutable pair of a key and a value, both settable after construction.
    /// </summary>
    public class KeyValueGeneric<TKey, TValue>
    {
        public TKey Key { get; set; }
        public TValue Value { get; set; }

        public KeyValueGeneric(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }
    }

    public class TerminalCode 
    {
        public TerminalTypeEnum TerminalType;
        public BoardSettings BoardSettings;


        public TerminalCode(string code)
        {
            Match match;
  

            if (code.Contains("300"))
            {
                // совместимость с разработкой МИС
                match = Regex.Match(code, @"^МИР-(\d+)-(A\d|N)-(A\d|N)-(\w\d|N)-(D\d|N)-(D\d|N)-(D\d|N)-(D\d|N)-(D\d|N)-(D\d|N)-(P\d)-(I\d)-(M\d)$");
            }
            else if (code.Contains("200"))
            {
                // The empty () groups keep the 13-group layout, e.g.
                // "МИР-200-A1-N-D2-N-D3-P1-I2-M1" gives empty strings for group 4 and groups 8–10.
                match = Regex.Match(code, @"^МИР-(\d+)-(A\d|N)-(A\d|N)()-(D\d|N)-(D\d|N)-(D\d|N)()()()-(P\d)-(I\d)-(M\d)$");
            }
            else if ((code.Contains("100") || code.Contains("50")))
            {
                match = Regex.Match(code, @"^МИР-(\d+)-(A\d|N)()()-(D\d|N)-(D\d|N)()()()()-(P\d)-(I\d)-(M\d)$");
            }
            else
            {
                throw new Exception("Not emplemented exception!");
            }

            // The digits of group 1 become the enum member name, e.g. "200" gives Type200;
            // Enum.Parse throws when no such member exists.
            TerminalType = (TerminalTypeEnum)Enum.Parse(typeof(TerminalTypeEnum), $"Type{match.Groups[1].Value}");

            BoardSettings = new BoardSettings();
            BoardSettings.E1 = GetBoardType(match.Groups[2].Value);
            BoardSettings.E2 = GetBoardType(match.Groups[3].Value);
            BoardSettings.E3 = GetBoardType(match.Groups[4].Value);
            BoardSettings.E4 = GetBoardType(match.Groups[5].Value);
            BoardSettings.E5 = GetBoardType(match.Groups[6].Value);
            BoardSettings.E6 = GetBoardType(match.Groups[7].Value);
            BoardSettings.E7 = GetBoardType(match.Groups[8].Value);
            BoardSettings.E8 = GetBoardType(match.Groups[9].Value);
            BoardSettings.E9 = GetBoardType(match.Groups[10].Value);
            BoardSettings.E11 = GetBoardType(match.Groups[11].Value);
            BoardSettings.E12 = GetBoardType(match.Groups[12].Value);
            BoardSettings.E13 = GetBoardType(match.Groups[13].Value);
        }

        private BoardTypeEnum GetBoardType(string code)
        {
            // Only the first two characters are used, which the patterns guarantee as a letter
            // plus one digit, e.g. "D2" becomes "DB_Type_2".
            if (code == string.Empty || code == "N")
                return BoardTypeEnum.NotInstalled;
            else
                return (BoardTypeEnum)Enum.Parse(typeof(BoardTypeEnum), $"{code[0]}B_Type_{code[1]}"); ;
        }
    }
}
