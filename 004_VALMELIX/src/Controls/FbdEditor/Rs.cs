/*
 * Two-input, one-output RS block for the diagram editor. Equation depends on the order in which
 * the constructor adds pins, and OutputString writes the same three-token line that Parse reads
 * back. DrawThumbnail is static and draws in its own larger coordinates centered on the origin.
 */
using SkiaSharp;

namespace VALMELIX.Controls.FbdEditor
{
	public class Rs : NumberableComponent, IHasEquation
	{
		public static string TypeName => "RS";

		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (SKPaint sKPaint = new SKPaint())
			{
				sKPaint.Style = SKPaintStyle.Stroke;
				sKPaint.Color = SKColors.Black;
				sKPaint.StrokeWidth = 1f;
				sKPaint.IsAntialias = true;
				sKPaint.Typeface = SKTypeface.FromFamilyName("Calibri");
				sKPaint.TextSize = 22f;
				// DrawRect takes left, top, width and height, so the box spans -20 to 20 by -30 to
				// 30, with leads reaching 10 units beyond it.
				canvas.DrawRect(-20f, -30f, 40f, 60f, sKPaint);
				canvas.DrawLine(-20f, 15f, -30f, 15f, sKPaint);
				canvas.DrawLine(-20f, -15f, -30f, -15f, sKPaint);
				canvas.DrawLine(20f, 0f, 30f, 0f, sKPaint);
				sKPaint.Style = SKPaintStyle.Fill;
				canvas.DrawText("R", -15f, -9f, sKPaint);
				canvas.DrawText("S", -15f, 20f, sKPaint);
			}
		}

		public Rs()
		{
			mDesignatorPrefix = "RS";
			// Pins[0] is the R row at y 2 and Pins[1] the S row at y 5, and Equation reads them by
			// index. The positions match the lead ends drawn in DrawBody.
			Pins.Add(new Input(-2f, 2f, this));
			Pins.Add(new Input(-2f, 5f, this));
			Pins.Add(new Output(8f, 2f, this));
		}

		public string Equation => $"{this} = {mDesignatorPrefix}({Pins[0].Net}, {Pins[1].Net})";

		public override string OutputString => $"RS {Location.X} {Location.Y}";

		private protected override void DrawBody(SKCanvas canvas)
		{
			// Bounds is reset on every draw and spans the leads, x -2 to 8, not just the 6-wide
			// box.
			Bounds = new SKRect(-2f, 0f, 8f, 7f);
			canvas.DrawRect(new SKRect(0f, 0f, 6f, 7f), new SKPaint
			{
				Color = SKColors.Black,
				IsStroke = true
			});
			SKPaint paint = new SKPaint
			{
				Typeface = SKTypeface.FromFamilyName("Calibri"),
				TextSize = 2.5f,
				TextAlign = SKTextAlign.Left,
				Color = SKColors.Black,
				IsAntialias = true,
				Style = SKPaintStyle.Fill
			};
			canvas.DrawText("R", 1f, 2.9f, paint);
			canvas.DrawText("S", 1f, 5.9f, paint);
			canvas.DrawLine(-2f, 2f, 0f, 2f, new SKPaint
			{
				Color = SKColors.Black,
				IsStroke = true
			});
			canvas.DrawLine(-2f, 5f, 0f, 5f, new SKPaint
			{
				Color = SKColors.Black,
				IsStroke = true
			});
			canvas.DrawLine(6f, 2f, 8f, 2f, new SKPaint
			{
				Color = SKColors.Black,
				IsStroke = true
			});
		}

		private protected override void DrawSymbol(SKCanvas canvas)
		{
			SKPaint paint = new SKPaint
			{
				Typeface = SKTypeface.FromFamilyName("Calibri"),
				TextSize = 2.5f,
				TextAlign = SKTextAlign.Left,
				Color = SKColors.Black,
				IsAntialias = true,
				Style = SKPaintStyle.Fill
			};
			canvas.DrawText("R", 1f, 2.9f, paint);
			canvas.DrawText("S", 1f, 5.9f, paint);
		}

		public static Rs Parse(string[] props)
		{
			// Any other token count or first word gives null. Tokens 1 and 2 go to ParseLocation,
			// reversing OutputString.
			if (props.Length == 3 && props[0] == "RS")
			{
				Rs obj = new Rs();
				obj.Location = Component.ParseLocation(props, 1);
				return obj;
			}
			return null;
		}
	}
}
