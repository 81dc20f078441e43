/*
 * Base for components labeled with a prefix plus a number, such as RS and 3 giving RS3, which also
 * serves as their Name. A Number change that Set reports also raises change notices for Designator
 * and Name. Drawing puts the label first, then the base drawing, then the subclass symbol on top.
 */
using SkiaSharp;

namespace VALMELIX.Controls.FbdEditor
{
	public abstract class NumberableComponent : Component
	{
		private int mNumber;

		private readonly SKTypeface mDesignatorTypeface = SKTypeface.FromFamilyName("Segoe UI", SKFontStyleWeight.Medium, SKFontStyleWidth.UltraExpanded, SKFontStyleSlant.Upright);

		private protected string mDesignatorPrefix;

		public string Designator => $"{mDesignatorPrefix}{mNumber}";

		public int Number
		{
			get
			{
				return mNumber;
			}
			set
			{
				if (Set(ref mNumber, value, "Number"))
				{
					RaisePropertyChanged("Designator");
					RaisePropertyChanged("Name");
				}
			}
		}

		public override string Name => Designator;

		private protected override void DrawComponent(SKCanvas canvas)
		{
			using (SKPaint sKPaint = new SKPaint
			{
				Typeface = mDesignatorTypeface,
				TextSize = 2f,
				TextAlign = SKTextAlign.Center,
				Color = SKColors.Black,
				IsAntialias = true,
				Style = SKPaintStyle.Fill
			})
			{
				// Centered on x 3 with its baseline at y -0.5, so the label sits just above the y
				// 0 line.
				canvas.DrawText(Designator, 3f, -0.5f, sKPaint);
			}
			base.DrawComponent(canvas);
			DrawSymbol(canvas);
		}

		private protected abstract void DrawSymbol(SKCanvas canvas);
	}
}
