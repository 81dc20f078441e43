/*
 * Lamp component drawn as a filled circle with a black or red outline around its position. The
 * colour lives in the model as an int and is exposed as a WPF Color; every change that
 * SetModelProperty reports is copied into PreviewColor, which DrawImage paints. Option 0 turns the
 * fill and the contour colour red.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using SkiaSharp;
using SkiaSharp.Views.WPF;
using WMedia = System.Windows.Media;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
	public class ComponentLamp : ComponentImage, ICanChangeColor
	{
		/// <summary>
		/// Static and shared; DrawImage overwrites its colour on every draw.
		/// </summary>
		private protected static readonly SKPaint mLampBrush = new SKPaint() { Style = SKPaintStyle.Fill, Color = new SKColor(0, 0xFF, 0), IsAntialias = true };

		private WMedia.Color mPreviewColor;

		public static string TypeName => AppText.ComponentLampText;

		/// <summary>
		/// Draws the static palette icon centred on the origin with a larger radius and thicker
		/// outline than the placed lamp.
		/// </summary>
		public static void DrawThumbnail(SKCanvas canvas)
		{
			using (var brush = new SKPaint())
			{
				brush.Style = SKPaintStyle.Fill;
				brush.Color = new SKColor(0x00, 0xFF, 0x00);
				brush.IsAntialias = true;
				canvas.DrawCircle(0, 0, 9.5f, brush);
			}

			using (var paint = new SKPaint())
			{
				paint.Style = SKPaintStyle.Stroke;
				paint.Color = SKColors.Black;
				paint.StrokeWidth = 1.5f;
				paint.IsAntialias = true;
				canvas.DrawCircle(0, 0, 9.5f, paint);
			}
		}

		private ModelLamp mModel => (ModelLamp)Model;

		/// <summary>
		/// New lamp at the drop point, truncated to integers, with default values and a green
		/// colour of 0x00FF00.
		/// </summary>
		public ComponentLamp(FileData fileData, SKPoint dropPoint) : this(fileData, new ModelLamp(AppText.ComponentLampText, (int)dropPoint.X, (int)dropPoint.Y, 0, 1, BindingModeEnum.None, 0x00FF00, "C_0", "C_0"))
		{
			PreviewColor = SelectedColor;
		}

		/// <summary>
		/// One anchor at the centre, and a 24 by 24 box around it.
		/// </summary>
		private protected override SKPoint[] mLocalAnchorPoints { get; } = new SKPoint[] { new SKPoint(0, 0) };
		private protected override SKRect Bounds { get; set; } = new SKRect(-12, -12, 12, 12);

		public ComponentLamp(FileData fileData, ModelLamp model) : base(fileData, model)
		{
			PreviewColor = SelectedColor;
		}

		public string State
		{
			get => mModel.State;
			set => SetAndValidateElement(ref mModel.State, value);
		}

		public WMedia.Color SelectedColor
		{
			get => mModel.Color.ToColor();
			set
			{
				if (SetModelProperty(ref mModel.Color, value.ToInt()))
				{
					// Preview follows the model only when the stored int actually changed.
					PreviewColor = SelectedColor;
				}
			}
		}

		public WMedia.Color PreviewColor
		{
			get => mPreviewColor;
			set => Set(ref mPreviewColor, value);
		}

		public WMedia.Color ContourColor
		{
			get
			{
				if(Option == 0)
				{
					return WMedia.Colors.Red;
				}
				return WMedia.Colors.Black;
			}
		}

		public override void DrawImage(SKCanvas canvas)
		{
			// Option 0 overrides the chosen colour with red.
			mLampBrush.Color = Option == 0 ? new SKColor(0xFF, 0, 0) : PreviewColor.ToSKColor();
			canvas.DrawCircle(0, 0, 7.5f, mLampBrush);
			canvas.DrawCircle(0, 0, 7.5f, mPaint);
		}
	}
}
