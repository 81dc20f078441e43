/*
 * Shows a measured analog value in the mnemo-scheme editor, bound to an analog input or analog
 * equation signal and drawn as text with that signal's unit. The binding is the model's Value
 * string: its last character is the measure type's number plus one, and the rest names the signal,
 * so ValueType and MeasureType both read and rebuild that one string. Each draw formats a zero
 * value, resizes the bounds and anchor points to fit the text, then passes the text to the base
 * drawing. Setting Value checks the name with the syntax analyzer and raises change notices for
 * both derived properties.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
	public class ComponentMeasure : ComponentTextBase
	{
		public static string TypeName => AppText.ComponentMeasureText;

		public static void DrawThumbnail(SKCanvas canvas)
		{
			canvas.Translate(0, 4);

			using (var paint = new SKPaint())
			{
				paint.Style = SKPaintStyle.Stroke;
				paint.Color = SKColors.Black;
				paint.StrokeWidth = 1.2f;
				paint.IsAntialias = true;
				var rect = new SKRect(-28, -28, 28, 28);
				// A negative sweep draws counterclockwise from 30° through the top to 150°,
				// leaving a 120° gap at the bottom like a gauge dial.
				canvas.DrawArc(rect, 30, -240, false, paint);

				canvas.DrawCircle(0, 0, 4, paint);

				canvas.Save();
				// Each pass turns 30° before drawing, so the nine ticks sit at 150°, 180°, … 390°
				// (30°) and match the arc's ends; the needle drawn on pass 5 points at 300°.
				canvas.RotateDegrees(120);
				for (int i = 0; i < 9; i += 1)
				{
					canvas.RotateDegrees(30);
					canvas.DrawLine(23, 0, 28, 0, paint);
					if (i == 5)
					{
						canvas.DrawLine(4, 0, 18, 0, paint);
					}
				}
				canvas.Restore();
			}
		}

		private ModelMeasure mModel => (ModelMeasure)Model;

		/// <summary>
		/// Drop-point coordinates are truncated to whole units for the model's position.
		/// </summary>
		public ComponentMeasure(FileData fileData, SKPoint dropPoint) : this(fileData, new ModelMeasure(AppText.ComponentMeasureText, (int)dropPoint.X, (int)dropPoint.Y, 0, 1, BindingModeEnum.None, "C_0", "AI_1_3")) { }

		public List<KeyValue<string>> ValueItemsSource { get; } = new List<KeyValue<string>>();

		public List<KeyValue<MeasureType>> MeasureTypeItemsSource { get; } = new List<KeyValue<MeasureType>>();

		public ComponentMeasure(FileData fileData, ModelMeasure model) : base(fileData, model)
		{
			foreach (var kvp in mFileData.AnalogInItemsSource)
			{
				// The last character is cut off so the list key is the signal prefix without the
				// measure-type digit, the same form ValueType returns.
				var elementName = kvp.Value.Element.ToString();
				ValueItemsSource.Add(new KeyValue<string>(elementName.Substring(0, elementName.Length - 1), "AI: " + kvp.Value.Name, AppText.AnalogInSignalsText) { IsUsed = kvp.Value.IsVisible });
			}

			foreach (var kvp in mFileData.AnalogEqItemsSource)
			{
				var elementName = kvp.Value.Element.ToString();
				ValueItemsSource.Add(new KeyValue<string>(elementName.Substring(0, elementName.Length - 1), "AE: " + kvp.Value.Name, AppText.AnalogEqSignalsText) { IsUsed = kvp.Value.IsVisible });
			}

			MeasureTypeItemsSource.Add(new KeyValue<MeasureType>(MeasureType.Primary, AppText.PrimaryValueText));
			MeasureTypeItemsSource.Add(new KeyValue<MeasureType>(MeasureType.Secondary, AppText.SecondaryValueText));
			MeasureTypeItemsSource.Add(new KeyValue<MeasureType>(MeasureType.Angle, AppText.AngleText));

			// Bounds are set here so the component has a size before its first draw.
			var text = GetText(0);
			UpdateBounds(text);
		}

		private string GetText(float value)
		{
			var unit = string.Empty;
			Element element = null;
			if (mSyntaxAnalyzer.GetElementByName(Value, ref element) == SRESULT.SR_OK)
			{
				FileData.AnalogData analogData = null;
				if (element.Code == ElementCodeEnum.ANALOG_IN)
				{
					if (mFileData.AnalogInItemsSource.TryGetValue(element.Number, out FileData.AnalogData ai))
					{
						analogData = ai;
					}
				}
				else if (element.Code == ElementCodeEnum.ANALOG_EQ)
				{
					if (mFileData.AnalogEqItemsSource.TryGetValue(element.Number, out FileData.AnalogData ae))
					{
						analogData = ae;
					}
				}

				if (analogData != null)
				{
					// Angle measures show degrees only when the signal has an angle and no unit
					// otherwise; other types use the first unit string for the signal's own unit.
					unit = element.Type == MeasureType.Angle ? (analogData.HasAngle ? UnitHelper.GetUnit(UnitEnum.Degree)[0] : string.Empty) : UnitHelper.GetUnit(analogData.Unit)[0];

					if (analogData.Unit == UnitEnum.ActiveEnergy || analogData.Unit == UnitEnum.ReactiveEnergy)
					{
						unit = unit.Replace("*", "");
					}
					else if (analogData.Unit == UnitEnum.CosFi)
					{
						// The cos φ unit becomes two spaces, so no unit is shown.
						unit = "  ";
					}
				}
			}

			// Values above 100 get no decimals, values above 10 get one, and the rest get two, so
			// 0 prints as "0.00"; invariant culture always uses a dot.
			var format = "F0";
			if (value <= 100)
			{
				format = "F1";
				if (value <= 10)
				{
					format = "F2";
				}
			}
			return value.ToString(format, CultureInfo.InvariantCulture) + unit;
		}

		private void UpdateBounds(string text)
		{
			// Width follows the text length and height runs from 2 to 21; after a 2-unit inflate,
			// Ceiling rounds the rectangle outward to whole units.
			var rect = new SKRect(-0.5f, 2, GetLength(text, 1), 21);
			rect.Inflate(2, 2);
			var roundRect = SKRectI.Ceiling(rect);

			// Anchors go clockwise from the top-left corner.
			mLocalAnchorPoints[0] = new SKPoint(roundRect.Left, roundRect.Top);
			mLocalAnchorPoints[1] = new SKPoint(roundRect.Right, roundRect.Top);
			mLocalAnchorPoints[2] = new SKPoint(roundRect.Right, roundRect.Bottom);
			mLocalAnchorPoints[3] = new SKPoint(roundRect.Left, roundRect.Bottom);

			Bounds = roundRect;
		}

		public override void DrawImage(SKCanvas canvas)
		{
			var text = GetText(0);
			UpdateBounds(text);
			Draw(canvas, text);
		}

		public string Value
		{
			get => mModel.Value;
			set
			{
				// Validation and notices run only when the stored string actually changed.
				if (SetAndValidateAnalog(ref mModel.Value, value))
				{
					RaisePropertyChanged(nameof(ValueType));
					RaisePropertyChanged(nameof(MeasureType));
				}
			}
		}

		public string ValueType
		{
			get => string.IsNullOrEmpty(Value) ? string.Empty : Value.Substring(0, Value.Length - 1);
			// Keeps the current measure type by appending its number plus one to the new prefix.
			set => Value = value + ((int)MeasureType + 1);
		}

		public MeasureType MeasureType
		{
			// An empty Value or a last character that is not a digit yields the default measure
			// type.
			get => !string.IsNullOrEmpty(Value) && int.TryParse(Value.Substring(Value.Length - 1), out int number) ? (MeasureType)(number - 1) : default(MeasureType);
			set => Value = ValueType + ((int)value + 1);
		}

		private bool SetAndValidateAnalog(ref string field, string value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			if (SetModelProperty(ref field, value, propertyName))
			{
				var isOk = false;
				Element element = null;
				if (mSyntaxAnalyzer.GetElementByName(value, ref element) == SRESULT.SR_OK)
				{
					if (element.Code == ElementCodeEnum.ANALOG_IN || element.Code == ElementCodeEnum.ANALOG_EQ)
					{
						isOk = true;
					}
				}

				// The error is set or cleared on every change, and true is still returned for an
				// invalid name, so the derived properties are refreshed either way.
				NotifyDataErrorValid(isOk, AppText.SR_ELEMENT_ERROR, propertyName);
				return true;
			}
			return false;
		}
	}
}
