/*
 * Carries one message for a log list, with one-based line and column numbers and a severity that
 * selects an icon path.
 */
using System;

namespace VALMELIX.Helpers
{
    public class LogEntry
    {
        public int Line { get; set; }
        public int Position { get; set; }
        public string Message { get; set; }
        public LogTypeEnum Type { get; set; }
        /// <summary>
        /// Relative path to a 16-pixel icon for errors and warnings; any other type yields null, so
        /// no image is shown.
        /// </summary>
        public string ImageTypePath
        {
            get
            {
                if (Type == LogTypeEnum.Error)
                    return @"../../ApplicationResources/Images/Error.16.png";
                else if (Type == LogTypeEnum.Warning)
                    return @"../../ApplicationResources/Images/Warning.16.png";

                return null;
            }
        }

        public LogEntry(int lineIndex, int charIndex, string message, LogTypeEnum type = LogTypeEnum.Error)
        {
            Line = lineIndex + 1;
            Position = charIndex + 1;
            Message = message;
            Type = type;
        }

        /// <summary>
        /// Returning the message lets lists and plain text output show the message without a
        /// template.
        /// </summary>
        public override string ToString()
        {
            return Message;
        }
    }
}
