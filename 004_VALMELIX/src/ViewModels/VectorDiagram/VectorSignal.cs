/*
 * Describes one signal for the vector chart: its magnitude, angle, line style and colours, unit,
 * and its Index, Type and Bus numbers. Only VectorType, Unit and DisplayOnVectorChart are written
 * through ViewModelBase.Set. The AI and AE constructors pass the enum's integer as Index and fix
 * Type at 0 or 1, then hand everything else to the general constructor.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using OxyPlot;

using System;

namespace VALMELIX.ViewModels.VectorDiagram
{
	public class VectorSignal : ViewModelBase
	{
		public VectorType mVectorType;
		public string Name { get; set; }

		public VectorType VectorType
		{
			get => mVectorType;
			set => Set(ref mVectorType, value);
		}

		private OxyColor mLineColorDefault;
		/// <summary>
		/// A new default also overwrites LineColor. Assigning the same default again returns early,
		/// so a LineColor changed since then stays as it is.
		/// </summary>
		public OxyColor LineColorDefault
		{
			get => mLineColorDefault;
			set
			{
				if (mLineColorDefault == value) return;
				mLineColorDefault = value;
				LineColor = mLineColorDefault;
			}
		}
		public LineStyle TypeLine { get; set; }
		public OxyColor LineColor { get; set; }

		public double Value { get; set; }
		public double Angle { get; set; }

		public bool IsVisible { get; set; }
		public int Index { get; set; }

		public int Type { get; set; }
		public int Bus { get; set; }

		private string mUnit;
		public string Unit
		{
			get => mUnit;
			set => Set(ref mUnit, value);
		}

		private bool mDisplayOnVectorChart;
		public bool DisplayOnVectorChart
		{
			get => mDisplayOnVectorChart;
			set => Set(ref mDisplayOnVectorChart, value);
		}

		#region Конструктор
		public VectorSignal(string name, int index, int type, int bus, LineStyle lineStyle, OxyColor lineColor, VectorType vectorType, string unit)
		{
			Name = name;
			Index = index;
			Type = type;
			Bus = bus;
			TypeLine = lineStyle;
			// Goes through the LineColorDefault setter, so LineColor starts equal to lineColor.
			LineColorDefault = lineColor;
			VectorType = vectorType;
			Unit = unit;

			IsVisible = true; // Поумолчанию сигнал отображаемый = 1
		} 



		public VectorSignal(
			string name, 
			AI index,
			int bus, 
			LineStyle lineStyle, 
			OxyColor lineColor,
			VectorType vectorType,
			string unit) : this(name, (int)index, 0, //type вычисления AI
					bus, lineStyle, lineColor, vectorType, unit)
		{ }

		public VectorSignal(
			string name, 
			AE index, 
			int bus, 
			LineStyle lineStyle, 
			OxyColor lineColor,
			VectorType vectorType,
			string unit) : this(name, (int)index, 1, //type вычисления вызывается для AE
					bus, lineStyle, lineColor, vectorType, unit)
		{ }
		#endregion
	}
}
