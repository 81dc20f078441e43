/*
 * Measures and draws text one character at a time on a SkiaSharp canvas, using fixed per-character
 * advances instead of measured glyph widths. GetLength and Draw apply the same advance rule, so
 * the width GetLength returns equals the total horizontal advance Draw makes for the same string.
 */
using SkiaSharp;
using System.Collections.Generic;

namespace VALMELIX.Helpers
{
    public static class DrawText
    {
        /// <summary>
        /// Default advance, in canvas units, for any character that the spacing table does not
        /// cover.
        /// </summary>
        private const int mCharacterSpacing = 16;

        /// <summary>
        /// A listed character uses its own width, and a character followed by a listed one takes
        /// that next character's width; any other character advances 16. Example "1.5": 10 + 10 +
        /// 16 = 36, and reserveCharCount adds 16 per reserved slot. Empty text returns only the
        /// reserve.
        /// </summary>
        public static int GetLength(string text, int reserveCharCount = 0)
        {            
            int width = 0;
            for (int i = 0; i < text.Length; ++i)
            {
                if (mSpacingDictionary.ContainsKey(text[i]))
                {
                    width += mSpacingDictionary[text[i]];
                }
                else if (i + 1 < text.Length && mSpacingDictionary.ContainsKey(text[i + 1]))
                {
                    width += mSpacingDictionary[text[i + 1]];
                }
                else
                {
                    width += mCharacterSpacing;
                }
            }
            width += reserveCharCount * mCharacterSpacing;
            return width;
        }

        public static void Draw(SKCanvas canvas, SKPaint paint, string text)
        {
            // The point passed to SkiaSharp's DrawText is the baseline origin, so a y of 20 places
            // the baseline 20 units down.
            SKPoint offset = new SKPoint(-0.5f, 20);
            for (int i = 0; i < text.Length; ++i)
            {
                canvas.DrawText(text[i].ToString(), offset, paint);
                if (mSpacingDictionary.ContainsKey(text[i]))
                {
                    offset.Offset(mSpacingDictionary[text[i]], 0);
                }
                else if (i + 1 < text.Length && mSpacingDictionary.ContainsKey(text[i + 1]))
                {
                    offset.Offset(mSpacingDictionary[text[i + 1]], 0);
                }
                else
                {
                    offset.Offset(mCharacterSpacing, 0);
                }
            }
        }
        /// <summary>
        /// Advances that replace the default; only '.' is listed, with a width of 10.
        /// </summary>
        private static readonly Dictionary<char, int> mSpacingDictionary = new Dictionary<char, int>
        {
            {'.', 10}
        };
    }
}
