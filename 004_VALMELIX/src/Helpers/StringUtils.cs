/*
 * Splits text into its non-digit and digit characters using regex replacement, e.g. "AB12C" yields
 * "ABC" and "12"; a null text throws ArgumentNullException.
 */
using System.Text.RegularExpressions;

namespace VALMELIX.Helpers
{
    public static class StringUtils
    {
        public static string GetLettersFromText(string text)
        {
            return Regex.Replace(text, "[\\d]", "");
        }

        public static string GetDigitsFromText(string text)
        {
            return Regex.Replace(text, "[^\\d]", "");
        }
    }
}
