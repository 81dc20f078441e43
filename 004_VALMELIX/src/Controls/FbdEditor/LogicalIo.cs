/*
 * Defines two single-pin blocks that tie a wire to a variable name. The output block has one input
 * pin at its origin and draws its shape to the right of it. The input block has one output pin at
 * its origin and draws the same shape mirrored to the left. Each writes itself as a four-token
 * line: keyword, X, Y, variable name. Parse reads that line back and returns null for any other
 * token count or keyword.
 */
using CommonControlsLibrary.Helpers;
using LanguageHelper;
using Newtonsoft.Json.Linq;
using SkiaSharp;
namespace VALMELIX.Controls.FbdEditor
{
	class LogicalOutput : VariableBoundComponent
	{
		public static string TypeName => AppText.LogicalOutputText;

		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (SKPaint paint = new SKPaint())
			{
				paint.Style = SKPaintStyle.Stroke;
				paint.Color = SKColors.Black;
				paint.StrokeWidth = 1;
				paint.IsAntialias = true;
				// Thumbnail scale: a closed outline from x 35 back to -5, to a tip at (-21,0) and
				// back, plus a lead from the tip out to x -31.
				canvas.DrawPath(SKPath.ParseSvgPathData("M 35 -8 h -40 l -16 8 l 16 8 h 40z M -21 0 h -10"), paint);
			}
		}

		public override string Name => $"{AppText.LogicalOutputText}: {VariableName}";

		public LogicalOutput()
		{
			Pins.Add(new Input(0, 0, this));
			// The body spans x 0 to 9 and y -1 to 1, so these bounds leave half a unit of margin
			// around it.
			Bounds = new SKRect(-0.5f, -1.5f, 9.5f, 1.5f);
			// Object initializers run after this constructor, so this validates the default name,
			// not one set by Parse.
			ValidateElement(VariableName, "VariableName");
		}

		public override string OutputString => $"LOGICAL_OUTPUT {Location.X} {Location.Y} {VariableName}";

		private protected override void DrawBody(SKCanvas canvas)
		{
			// Relative segments draw a 2-unit lead from the pin, then a pentagon that points at x
			// 2, with its box running from x 4 to 9 and y -1 to 1.
			canvas.DrawPath(SKPath.ParseSvgPathData("h 2 l 2 -1 h 5 v 2 h -5 l -2 -1"), new SKPaint { Color = SKColors.Black, IsStroke = true, IsAntialias = true });
			canvas.DrawText(VariableName, 4.5f, 2.7f, new SKPaint { Color = SKColors.LimeGreen, IsAntialias = true, TextAlign = SKTextAlign.Center, TextSize = 1.5f, Style = SKPaintStyle.Fill });
		}

		public override string ToString() => VariableName;

		/// <summary>
		/// Given "LOGICAL_OUTPUT 3 4 Speed", the location comes from the tokens starting at index 1
		/// and VariableName becomes "Speed". A five-token line gives null.
		/// </summary>
		public new static LogicalOutput Parse(string[] props)
		{
			if (props.Length == 4)
			{
				if (props[0] == "LOGICAL_OUTPUT")
				{
					var output = new LogicalOutput
					{
						Location = Component.ParseLocation(props, 1),
						VariableName = props[3]
					};
					return output;
				}
			}
			return null;
		}
	}

	class LogicalInput : VariableBoundComponent
	{
		public static string TypeName => AppText.LogicalInputText;

		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (SKPaint paint = new SKPaint())
			{
				paint.Style = SKPaintStyle.Stroke;
				paint.Color = SKColors.Black;
				paint.StrokeWidth = 1;
				paint.IsAntialias = true;
				canvas.DrawPath(SKPath.ParseSvgPathData("M -35 -8 h 40 l 16 8 l -16 8 h -40z M 21 0 h 10"), paint);
			}
		}

		public override string Name => $"{AppText.LogicalInputText}: {VariableName}";

		public LogicalInput()
		{
			Pins.Add(new Output(0, 0, this));
			// This mirrors LogicalOutput's bounds about the pin, spanning x -9.5 to 0.5.
			Bounds = new SKRect(-9.5f, -1.5f, 0.5f, 1.5f);
			ValidateElement(VariableName, "VariableName");
		}

		public override string OutputString => $"LOGICAL_INPUT {Location.X} {Location.Y} {VariableName}";

		private protected override void DrawBody(SKCanvas canvas)
		{
			// This mirrors LogicalOutput's body: a 2-unit lead to the left, then a pentagon out to
			// x -9.
			canvas.DrawPath(SKPath.ParseSvgPathData("h -2 l -2 -1 h -5 v 2 h 5 l 2 -1"), new SKPaint { Color = SKColors.Black, IsStroke = true, IsAntialias = true });
			canvas.DrawText(VariableName, -4.5f, 2.7f, new SKPaint { Color = SKColors.OrangeRed, IsAntialias = true, TextAlign = SKTextAlign.Center, TextSize = 1.5f, Style = SKPaintStyle.Fill });
		}

		public new static LogicalInput Parse(string[] props)
		{
			if (props.Length == 4)
			{
				if (props[0] == "LOGICAL_INPUT")
				{
					var input = new LogicalInput
					{
						Location = Component.ParseLocation(props, 1),
						VariableName = props[3]
					};
					return input;
				}
			}
			return null;
		}
	}
}
