/*
 * Holds the options for the vector chart and a string-keyed set of signals. ClearSettings resets
 * the count, unit, label flag and signals. It leaves DirectionOnly, ChartReference, SchemeType and
 * TerminalType as they were.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

using System.Collections.Generic;

namespace VALMELIX.ViewModels.VectorDiagram
{
	public class VectorSettings
	{
		public bool DirectionOnly;
		public int ChartCount = 1;
		public int MeasuringUnit = 1;
		public Dictionary<string, VectorSignal> VectorSignalDictionary = new Dictionary<string, VectorSignal>();
		public bool VectorLabelsVisible;
		public VectorSignal ChartReference;
		public SchemeTypeEnum SchemeType;
		public TerminalTypeEnum TerminalType;

		public void ClearSettings()
		{
			ChartCount = 1;
			MeasuringUnit = 1;
			// A new object starts with this flag false, but a reset turns labels on.
			VectorLabelsVisible = true;
			VectorSignalDictionary.Clear();
		}
	}
}
