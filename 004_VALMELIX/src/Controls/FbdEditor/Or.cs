/*
 * An OR gate block with two inputs on its left edge and one output on its right. It writes and
 * reads a line of the form "OR x y inv", where inv "1" inverts the output. Its drawing puts the
 * label "1" inside the box.
 */
using CommonControlsLibrary.Helpers;
using LanguageHelper;
using Newtonsoft.Json.Linq;
using SkiaSharp;
namespace VALMELIX.Controls.FbdEditor
{
	public class Or : ComponentWithConfigurableNumberOfInputs
	{
		public static string TypeName => "OR";
		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (SKPaint paint = new SKPaint())
			{
				paint.Style = SKPaintStyle.Stroke;
				paint.Color = SKColors.Black;
				paint.StrokeWidth = 1;
				paint.IsAntialias = true;
				canvas.DrawRect(-20, -30, 40, 60, paint);
				canvas.DrawLine(-20, 15, -30, 15, paint);
				canvas.DrawLine(-20, -15, -30, -15, paint);
				canvas.DrawLine(20, 0, 30, 0, paint);

				using (SKFont font = new SKFont(SKTypeface.FromFamilyName("Calibri"), 25, 1, 0))
				{
					canvas.DrawText("1", -7, -7, font, new SKPaint
					{
						Color = SKColors.Black,
						IsAntialias = true,
						Style = SKPaintStyle.Fill
					});
				}
			}
		}

		public Or()
		{
			mDesignatorPrefix = "DW";
			mOperatorString = "OR";
			Pins.Add(new Input(-2, 2, this));
			// Inputs are spaced 3 units apart, so the second input sits at y 2 + 3 = 5.
			Pins.Add(new Input(-2, 2 + 3 * (2 - 1), this));
			Pins.Add(new Output(8, 2, this));

			// The height follows the pin spacing: the last input's y plus 2 units of margin below
			// it.
			Bounds = new SKRect(-2, 0, 8, 2 + 3 * (InputsCount - 1) + 2);
		}

		private protected override void DrawSymbol(SKCanvas canvas)
		{
			var paint = new SKPaint
			{
				Typeface = SKTypeface.FromFamilyName("Calibri"),
				TextSize = 3.5f,
				TextAlign = SKTextAlign.Center,
				Color = SKColors.Black,
				IsAntialias = true,
				Style = SKPaintStyle.Fill
			};
			
			// x 3 is the midpoint of the bounds' left edge at -2 and right edge at 8.
			canvas.DrawText("1", 3, 3.5f, paint);
		}

		public new static Or Parse(string[] props)
		{
			// Tokens after index 3 are accepted and ignored.
			if (props.Length >= 4)
			{
				if (props[0] == "OR")
				{
					// Any value other than "1" leaves the output not inverted.
					var invertedOutput = props[3] == "1";
					var or = new Or
					{
						Location = Component.ParseLocation(props, 1),
						InvertedOutput = invertedOutput
					};
					return or;
				}
			}
			return null;
		}
	}
}
