/*
 * Draws a mnemonic-scheme symbol whose variant is chosen by Option. Every variant has a vertical
 * lead at the top. Option 7 adds a circle with a V mark that turns with Angle. Other values add a
 * rectangle over two stacked circles when below 4, or over three circles otherwise. Options 2 and
 * 3 add winding marks to both stacked circles, and 5 and 6 add them to all three, each through
 * DrawWindings so the mark turns with Angle about its own circle centre. The static members give
 * the palette thumbnail, the type name and the shared paths, and the drop-point constructor builds
 * a default ModelVT at the dropped location.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
	public class ComponentVT : ComponentImage, IRotatable
	{
		private protected static readonly SKPaint mLetterVPaint = new SKPaint
		{
			Style = SKPaintStyle.Stroke,
			Color = SKColors.Black,
			StrokeWidth = 2f,
			StrokeJoin = SKStrokeJoin.Round,
			IsAntialias = true
		};

		private readonly static SKPath mLetterVPath = SKPath.ParseSvgPathData("M -6 70 L 0 90 L 6 70");

		private readonly static SKPath mYWindingsPath = SKPath.ParseSvgPathData("M 0 8 V 0 M -6 -6 L 0 0 L 6 -6");

		private readonly static SKPath mYnWindingsPath = SKPath.ParseSvgPathData("M 0 8 V 0 H 6 M -6 -6 L 0 0 L 6 -6");

		private readonly static SKPath mDnWindingsPath = SKPath.ParseSvgPathData("M -3 -6 L -8 8 H 8 L 3 -6");

		public static string TypeName => Component.AppText.ComponentVTText;

		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (SKPaint sKPaint = new SKPaint())
			{
				sKPaint.Style = SKPaintStyle.Stroke;
				sKPaint.StrokeWidth = 1.5f;
				sKPaint.Color = SKColors.Black;
				sKPaint.IsAntialias = true;
				// The translation and scale are not undone here, so they stay on the canvas after
				// the method returns.
				canvas.Translate(0f, -38f);
				canvas.Scale(0.75f);
				canvas.DrawLine(0f, 0f, 0f, 43f, sKPaint);
				canvas.DrawRect(-5f, 10f, 10f, 28f, sKPaint);
				canvas.DrawCircle(0f, 59f, 16f, sKPaint);
				canvas.DrawCircle(-13.6f, 82.555f, 16f, sKPaint);
				canvas.DrawCircle(13.6f, 82.555f, 16f, sKPaint);
			}
		}

		private ModelVT mModel => (ModelVT)Model;

		public ComponentVT(FileData fileData, SKPoint dropPoint)
			: this(fileData, new ModelVT(Component.AppText.ComponentVTText, (int)dropPoint.X, (int)dropPoint.Y, 0, 4, BindingModeEnum.None, "C_0"))
		{
		}

		private protected override SKPoint[] mLocalAnchorPoints { get; } = new SKPoint[] { new SKPoint(0f, 0f) };

		private protected override SKRect Bounds { get; set; } = new SKRect(-39f, -4f, 39f, 134f);

		public ComponentVT(FileData fileData, ModelVT model)
			: base(fileData, model)
		{
		}

		public override void DrawImage(SKCanvas canvas)
		{
			canvas.DrawLine(0f, 0f, 0f, 60f, mPaint);
			if (Option == 7)
			{
				// Rotating by Angle about the circle centre and then by -Angle about the same
				// point leaves the canvas unrotated again, so later drawing is unaffected.
				canvas.RotateDegrees(Angle, 0f, 80f);
				canvas.DrawCircle(0f, 80f, 20f, mPaint);
				canvas.DrawPath(mLetterVPath, mLetterVPaint);
				canvas.RotateDegrees(-Angle, 0f, 80f);
			}
			else
			{
				canvas.DrawRect(-8f, 10f, 16f, 40f, mPaint);
				if (Option < 4)
				{
					canvas.DrawCircle(0f, 80f, 20f, mPaint);
					canvas.DrawCircle(0f, 109f, 20f, mPaint);
					if (Option >= 2)
					{
						DrawWindings(0, 80, canvas, mYWindingsPath);
						if (Option == 2)
						{
							DrawWindings(0, 109, canvas, mYWindingsPath);
						}
						if (this.Option == 3)
						{
							this.DrawWindings(0, 109, canvas, mYnWindingsPath);
						}
					}
				}
				else
				{
					canvas.DrawCircle(0f, 80f, 20f, mPaint);
					canvas.DrawCircle(-16f, 109f, 20f, mPaint);
					canvas.DrawCircle(16f, 109f, 20f, mPaint);
					if (Option >= 5)
					{
						DrawWindings(0, 80, canvas, mYWindingsPath);
						// The lower right circle gets the triangular mark for both Option 5 and
						// Option 6; only the mark on the left circle differs between them.
						DrawWindings(16, 109, canvas, mDnWindingsPath);
						if (Option == 5)
						{
							DrawWindings(-16, 109, canvas, mYWindingsPath);
						}
						if (this.Option == 6)
						{
							this.DrawWindings(-16, 109, canvas, mYnWindingsPath);
						}
					}
				}
			}
		}

		private void DrawWindings(int x, int y, SKCanvas canvas, SKPath symbolPath)
		{
			// Save and Restore keep the translate and rotate local, so each call starts from the
			// unrotated component frame.
			canvas.Save();
			canvas.Translate(x, y);
			canvas.RotateDegrees(Angle);
			canvas.DrawPath(symbolPath, mPaint);
			canvas.Restore();
		}
	}
}
