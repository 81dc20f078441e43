/*
 * Function-block-diagram gates with a changeable number of inputs derive from this base.
 * InputsCount adds or removes Input pins at the bottom and resizes Bounds. DrawBody draws a box
 * sized from the same count. Equation and OutputString both combine mOperatorString, which derived
 * types fill in, with the input nets, the location and the InvertedOutput flag.
 */
using SkiaSharp;
using System.Linq;

namespace VALMELIX.Controls.FbdEditor
{
	public abstract class ComponentWithConfigurableNumberOfInputs : NumberableComponent, IHasEquation
	{
		/// <summary>
		/// Operator text that separates the input nets in Equation and is the first field of
		/// OutputString.
		/// </summary>
		private protected string mOperatorString;

		private bool mInvertedOutput;

		public bool InvertedOutput
		{
			get
			{
				return mInvertedOutput;
			}
			set
			{
				Set(ref mInvertedOutput, value, "InvertedOutput");
			}
		}

		public int InputsCount
		{
			get
			{
				return Pins.Count((Pin p) => p is Input);
			}
			set
			{
				// Growing needs at least one existing Input, because each new pin goes 3 units
				// below the last one, and Last throws when no Input exists.
				while (value > Pins.Count((Pin p) => p is Input))
				{
					Pin pin = Pins.Last((Pin p) => p is Input);
					Pins.Add(new Input(pin.Offset.X, pin.Offset.Y + 3f, this));
				}
				while (value < Pins.Count((Pin p) => p is Input))
				{
					Pin pin2 = Pins.Last((Pin p) => p is Input);
					Pins.Remove(pin2);
				}
				// The height keeps the 3-unit pin pitch: for 3 inputs the bottom is 2+3*2+2 = 10,
				// the same as num in DrawBody.
				Bounds = new SKRect(-2f, 0f, 8f, 2 + 3 * (value - 1) + 2);
			}
		}

		public virtual string Equation
		{
			get
			{
				string text = string.Join(" " + mOperatorString + " ", Pins.Where((Pin p) => p is Input).Select((Pin n) => n.Net.ToString()));
				if (InvertedOutput)
				{
					return string.Format("{0} = NOT ({1})", this, text);
				}
				return string.Format("{0} = {1}", this, text);
			}
		}

		public override string OutputString => string.Format("{0} {1} {2} {3}", mOperatorString, Location.X, Location.Y, InvertedOutput ? 1 : 0);

		private protected override void DrawBody(SKCanvas canvas)
		{
			int num = 4 + 3 * (InputsCount - 1);
			SKPath sKPath = new SKPath();
			sKPath.MoveTo(6f, InvertedOutput ? 1.5f : 2f);
			sKPath.LineTo(6f, 0f);
			sKPath.RLineTo(-6f, 0f);
			sKPath.RLineTo(0f, num);
			sKPath.RLineTo(6f, 0f);
			sKPath.LineTo(6f, InvertedOutput ? 2.5f : 2f);
			if (InvertedOutput)
			{
				sKPath.AddCircle(6f, 2f, 0.5f, SKPathDirection.Clockwise);
			}
			canvas.DrawPath(sKPath, new SKPaint
			{
				Color = SKColors.Black,
				IsAntialias = true,
				IsStroke = true
			});
			for (int i = 0; i < InputsCount; i++)
			{
				canvas.DrawLine(-2f, 2 + i * 3, 0f, 2 + i * 3, new SKPaint
				{
					Color = SKColors.Black,
					IsStroke = true
				});
			}
			canvas.DrawLine(InvertedOutput ? 6.5f : 6f, 2f, 8f, 2f, new SKPaint
			{
				Color = SKColors.Black,
				IsStroke = true
			});
		}
	}
}
