using SkiaSharp;

namespace VALMELIX.Controls.FbdEditor
{
	/// <summary>
	/// Таймер задержки включения: выход включается, когда вход держится не меньше DelayTime.
	/// </summary>
	public class Ton : NumberableComponent, IHasEquation
	{
		public static string TypeName => "TON";

		private int mDelayTime;

		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (SKPaint sKPaint = new SKPaint())
			{
				sKPaint.Style = SKPaintStyle.Stroke;
				sKPaint.Color = SKColors.Black;
				sKPaint.StrokeWidth = 1f;
				sKPaint.IsAntialias = true;
				sKPaint.Typeface = SKTypeface.FromFamilyName("Calibri");
				sKPaint.TextSize = 18f;
				canvas.DrawRect(-20f, -30f, 40f, 60f, sKPaint);
				canvas.DrawLine(-20f, 0f, -30f, 0f, sKPaint);
				canvas.DrawLine(20f, 0f, 30f, 0f, sKPaint);
				sKPaint.Style = SKPaintStyle.Fill;
				canvas.DrawText("TON", -16f, 6f, sKPaint);
			}
		}

		public Ton()
		{
			mDesignatorPrefix = "TON";
			Pins.Add(new Input(-2f, 2f, this));
			Pins.Add(new Output(8f, 2f, this));
			Bounds = new SKRect(-2f, 0f, 8f, 4f);
		}

		public int DelayTime
		{
			get
			{
				return mDelayTime;
			}
			set
			{
				Set(ref mDelayTime, value, "DelayTime");
			}
		}

		public string Equation => $"{this} = {mDesignatorPrefix}({Pins[0].Net}, {mDelayTime})";

		public override string OutputString => $"TON {Location.X} {Location.Y} {mDelayTime}";

		private protected override void DrawBody(SKCanvas canvas)
		{
			using (SKPaint paint = new SKPaint
			{
				Color = SKColors.Black,
				IsStroke = true,
				IsAntialias = true
			})
			{
				canvas.DrawRect(new SKRect(0f, 0f, 6f, 4f), paint);
				canvas.DrawLine(-2f, 2f, 0f, 2f, paint);
				canvas.DrawLine(6f, 2f, 8f, 2f, paint);
			}
		}

		private protected override void DrawSymbol(SKCanvas canvas)
		{
			using (SKPaint paint = new SKPaint
			{
				Typeface = SKTypeface.FromFamilyName("Calibri"),
				TextSize = 1.8f,
				TextAlign = SKTextAlign.Center,
				Color = SKColors.Black,
				IsAntialias = true,
				Style = SKPaintStyle.Fill
			})
			{
				canvas.DrawText("TON", 3f, 2.6f, paint);
			}
		}

		public static Ton Parse(string[] props)
		{
			if (props.Length == 4 && props[0] == "TON")
			{
				return new Ton
				{
					Location = Component.ParseLocation(props, 1),
					DelayTime = int.Parse(props[3])
				};
			}
			return null;
		}
	}
}
