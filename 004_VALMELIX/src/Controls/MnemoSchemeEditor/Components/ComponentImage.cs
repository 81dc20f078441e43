/*
 * Base for components placed at an integer position with a rotation angle, drawn with SkiaSharp.
 * X, Y and Angle read and write the shared ModelImage, while ManualX and ManualY hold the values
 * typed by the user and are kept equal to the model through each other's setters. Anchor points
 * and bounds are declared by subclasses in unrotated local space, then rotated by -Angle and
 * offset by the position. Draw moves the canvas to the position, paints selection and hover boxes,
 * rotates and hands off to the subclass's DrawImage.
 */
using VALMELIX.Configuration;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WPoint = System.Windows.Point;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
	public abstract class ComponentImage : Component
	{
		private protected static readonly SKPaint mHoverPaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = new SKColor(0xCC, 0xCC, 0xCC, 0xFF), StrokeWidth = 1, IsAntialias = true };
		private protected static readonly SKPaint mSelectedPaint = new SKPaint() { Style = SKPaintStyle.Fill, Color = new SKColor(0xCC, 0xCC, 0xCC, 0x7F), StrokeWidth = 1, IsAntialias = true };
		private protected static readonly SKPaint mPaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = SKColors.Black, StrokeWidth = 1, IsAntialias = true };
		private protected static readonly SKColor mFailureColor = SKColors.OrangeRed;

		public SKPoint ClickOffset;

		/// <summary>
		/// Manual coordinates mirror X and Y; they can differ from the model only while a setter is
		/// running.
		/// </summary>
		private int mManualX;
		private int mManualY;
		/// <summary>
		/// Points relative to (X, Y) before rotation.
		/// </summary>
		private protected abstract SKPoint[] mLocalAnchorPoints { get; }

		public abstract void DrawImage(SKCanvas canvas);

		private ModelImage mModel => (ModelImage)Model;

		public IEnumerable<SKPoint> RotatedAnchorPoint
		{
			get
			{
				foreach (var point in mLocalAnchorPoints)
				{
					// Rotation by -Angle degrees; for Angle 90 the point (10, 0) gives radAngle
					// -π/2 and maps to (0, -10).
					var radAngle = -Angle * Math.PI / 180;
					var localX = point.X * Math.Cos(radAngle) - point.Y * Math.Sin(radAngle);
					var localY = point.X * Math.Sin(radAngle) + point.Y * Math.Cos(radAngle);

					yield return new SKPoint((float)localX, (float)localY);
				}
			}
		}

		public IEnumerable<SKPoint> AnchorPoints
		{
			get
			{
				foreach (var point in RotatedAnchorPoint)
				{
					// Rotated points become canvas positions by adding the component's position.
					yield return new SKPoint(point.X + X, point.Y + Y);
				}
			}
		}

		public SKPoint Location
		{
			get => new SKPoint(X, Y);
			// Values are truncated toward zero (12.7 gives 12, -3.5 gives -3) and assigned through
			// X and Y, so the manual values and notifications follow.
			set
			{
				X = (int)value.X;
				Y = (int)value.Y;
			}
		}

		public ComponentImage(FileData fileData, ModelImage model) : base(fileData, model)
		{
			mManualX = model.X;
			mManualY = model.Y;
			// The manual fields are written directly here, so change notifications are raised by
			// hand.
			RaisePropertyChanged(nameof(ManualX));
			RaisePropertyChanged(nameof(ManualY));
		}

		public int X
		{
			get => mModel.X;
			set
			{
				// The mirror and the validation run only when SetModelProperty reports a change.
				if (SetModelProperty(ref mModel.X, value, nameof(X)))
				{
					mManualX = value;
					RaisePropertyChanged(nameof(ManualX));

					NotifyDataErrorValid(mModel.X == mManualX, AppText.InvalidCoordinateValueText, nameof(ManualX));
				}
			}
		}

		public int ManualX
		{
			get => mManualX;
			set
			{
				if (Set(ref mManualX, value))
				{
					// The notification gets the old X, because X is assigned only on the next
					// line.
					RaiseComponentPropertyChanged(X, value);
					// Goes through the X setter, which writes the same value back into mManualX
					// and notifies again.
					X = ManualX;

					NotifyDataErrorValid(X == mManualX, AppText.InvalidCoordinateValueText, nameof(ManualX));
				}
			}
		}

		public int Y
		{
			get => mModel.Y;
			set
			{
				if (SetModelProperty(ref mModel.Y, value, nameof(Y)))
				{
					mManualY = value;
					RaisePropertyChanged(nameof(ManualY));

					NotifyDataErrorValid(mModel.Y == mManualY, AppText.InvalidCoordinateValueText, nameof(ManualY));
				}
			}
		}

		public int ManualY
		{
			get => mManualY;
			set
			{
				if (Set(ref mManualY, value))
				{
					RaiseComponentPropertyChanged(Y, value);
					Y = ManualY;

					NotifyDataErrorValid(Y == mManualY, AppText.InvalidCoordinateValueText, nameof(ManualY));
				}
			}
		}

		public SKRect LocalBounds
		{
			get
			{
				// Each corner of Bounds is turned into a length and an angle from the x axis in
				// degrees, rotated by -Angle, and the axis-aligned box around the four results is
				// returned; Bounds (-12, -12, 12, 12) at Angle 45 gives about (-16.97, -16.97,
				// 16.97, 16.97).
				var rect = Bounds;
				var axisVector = new Vector(1, 0);
				var rotatedVertices = new WPoint[4];
				var vertices = new[]
				{
					new Vector(rect.Left, rect.Top),
					new Vector(rect.Left, rect.Bottom),
					new Vector(rect.Right, rect.Bottom),
					new Vector(rect.Right, rect.Top)
				};

				for (int i = 0; i < rotatedVertices.Length; i += 1)
				{
					var angleBetweenTwoVectors = Vector.AngleBetween(axisVector, vertices[i]);
					rotatedVertices[i].X = vertices[i].Length * Math.Cos((-Angle + angleBetweenTwoVectors) * Math.PI / 180);
					rotatedVertices[i].Y = vertices[i].Length * Math.Sin((-Angle + angleBetweenTwoVectors) * Math.PI / 180);
				}

				var left = (float)rotatedVertices.Min(v => v.X);
				var right = (float)rotatedVertices.Max(v => v.X);
				var top = (float)rotatedVertices.Min(v => v.Y);
				var bottom = (float)rotatedVertices.Max(v => v.Y);

				rect = new SKRect(left, top, right, bottom);
				return rect;
			}
		}

		public override SKRect GlobalBounds
		{
			get
			{
				SKRect rect = LocalBounds;
				// Shifts the rotated local box to canvas position.
				rect.Offset(X, Y);
				return rect;
			}
		}

		public override void RelativeOffset(int x, int y)
		{
			// Goes through the setters so ManualX and ManualY follow the move.
			X += x;
			Y += y;
		}


		public int Angle
		{
			get => mModel.Angle;
			set => SetModelProperty(ref mModel.Angle, value);
		}

		public override void Draw(SKCanvas canvas)
		{
			canvas.Save();
			// mPaint is static, so this colour is shared by every component drawn afterwards;
			// subclasses outline with it in DrawImage.
			mPaint.Color = Option == 0 ? SKColors.Red : SKColors.Black;
			canvas.Translate(X, Y);

			if (IsSelected)
			{
				// Drawn after the translation but before the rotation, matching LocalBounds, which
				// is already axis-aligned after rotation.
				canvas.DrawRect(LocalBounds, mSelectedPaint);
			}

			if (IsHover)
			{
				canvas.DrawRect(LocalBounds, mHoverPaint);
			}

			// DrawImage works in unrotated local coordinates; Restore removes both the rotation
			// and the translation.
			canvas.RotateDegrees(-Angle);
			DrawImage(canvas);
			canvas.Restore();
		}
	}
}
