/*
 * Base for text components that draw text one character at a time with a fixed advance. GetLength
 * adds up the same advances that Draw steps by, so it gives the width a string takes on screen.
 * When DrawMonospaced is off, the whole string is drawn at once in Segoe UI instead. Each instance
 * owns three paints that Dispose frees once.
 */
using VALMELIX.Properties;
using SkiaSharp;
using System.Collections.Generic;
using System.IO;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
	public abstract class ComponentTextBase : ComponentImage
	{
		/// <summary>
		/// Characters with a narrower advance than mCharacterSpacing; a character directly before
		/// one of them takes that advance too.
		/// </summary>
		private static readonly Dictionary<char, int> mSpacingDictionary = new Dictionary<char, int>() { { '.', 10 } };
		/// <summary>
		/// The key is drawn as the value character in the Symbol font.
		/// </summary>
		private static readonly Dictionary<char, char> mSymbolSubstitutions = new Dictionary<char, char>() { { 'δ', 'd' } };

		private bool mDisposed;
		private readonly SKPaint mSegoeUIPaint = new SKPaint() { TextSize = 14, Typeface = SKTypeface.FromFamilyName("Segoe UI"), Style = SKPaintStyle.Fill, Color = SKColors.Black, IsAntialias = true };
		private readonly SKPaint mFontPaint = new SKPaint() { TextSize = 23, Typeface = SKTypeface.FromStream(new MemoryStream(Resources.PT_Mono_Regular)), Style = SKPaintStyle.Fill, Color = SKColors.Black, IsAntialias = true };
		private readonly SKPaint mFontPaintSymbol = new SKPaint() { TextSize = 23, Typeface = SKTypeface.FromFamilyName("Symbol"), Style = SKPaintStyle.Fill, Color = SKColors.Black, IsAntialias = true };

		private protected const int mCharacterSpacing = 16;
		public bool DrawMonospaced = true;

		/// <summary>
		/// Four points, each (0, 0) as created; the array is not filled in this class.
		/// </summary>
		private protected override SKPoint[] mLocalAnchorPoints { get; } = new SKPoint[4];
		private protected override SKRect Bounds { get; set; }

		public ComponentTextBase(Configuration.FileData fileData, Configuration.ModelImage model) : base(fileData, model) { }

		/// <summary>
		/// For "1.5": '1' precedes '.', giving 10, '.' gives 10 and '5' gives 16, 36 in all;
		/// reserveCharCount 2 adds 32 for 68. An empty string yields only the reserve.
		/// </summary>
		private protected int GetLength(string text, int reserveCharCount = 0)
		{
			int length = 0;
			for (int i = 0; i < text.Length; i += 1)
			{
				if (mSpacingDictionary.ContainsKey(text[i]))
				{
					length += mSpacingDictionary[text[i]];
				}
				else if (i + 1 < text.Length && mSpacingDictionary.ContainsKey(text[i + 1]))
				{
					length += mSpacingDictionary[text[i + 1]];
				}
				else
				{
					length += mCharacterSpacing;
				}
			}
			length += reserveCharCount * mCharacterSpacing;

			return length;
		}

		private protected void Draw(SKCanvas canvas, string text)
		{
			// Baseline at y 20, so the glyphs sit below the component's origin.
			var point = new SKPoint(-0.5f, 20);
			if (DrawMonospaced)
			{
				// Both paints take the colour, so substituted symbols match the rest.
				var color = Option == 0 ? SKColors.Red : SKColors.Black;
				mFontPaint.Color = color;
				mFontPaintSymbol.Color = color;

				for (int i = 0; i < text.Length; i += 1)
				{
					if (mSymbolSubstitutions.ContainsKey(text[i]))
					{
						var symbol = mSymbolSubstitutions[text[i]].ToString();
						canvas.DrawText(symbol, point, mFontPaintSymbol);
					}
					else
					{
						canvas.DrawText(text[i].ToString(), point, mFontPaint);
					}

					// Same advance rule as GetLength, so drawn width and computed length agree.
					if (mSpacingDictionary.ContainsKey(text[i]))
					{
						point.Offset(mSpacingDictionary[text[i]], 0);
					}
					else if (i + 1 < text.Length && mSpacingDictionary.ContainsKey(text[i + 1]))
					{
						point.Offset(mSpacingDictionary[text[i + 1]], 0);
					}
					else
					{
						point.Offset(mCharacterSpacing, 0);
					}
				}
			}
			else
			{
				// This path keeps its black colour and ignores Option.
				canvas.DrawText(text, point, mSegoeUIPaint);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls free the paints and call the base only once.
			if (!mDisposed)
			{
				mFontPaint.Dispose();
				mFontPaintSymbol.Dispose();
				mSegoeUIPaint.Dispose();

				base.Dispose(disposing);
				mDisposed = true;
			}
		}
	}
}
