/*
 * Line segment between two vertices, with its length derived from the squared length.
 */
using System;

namespace VALMELIX.Controls.MnemoSchemeEditor.Geometry
{
	public class Segment
	{
		public readonly Vertex Start;
		public readonly Vertex End;

		public Segment(Vertex start, Vertex end)
		{
			Start = start;
			End = end;
		}

		public bool IsNotVertexOwner(Vertex vertex)
		{
			// True when the vertex equals neither endpoint under ==.
			return !(vertex == Start) && !(vertex == End);
		}

		public float Length => (float)Math.Sqrt(SquaredLength);

		/// <summary>
		/// From (0, 0) to (3, 4): 9 + 16 = 25, so Length is 5.
		/// </summary>
		public float SquaredLength => (float)(Math.Pow(End.X - Start.X, 2) + Math.Pow(End.Y - Start.Y, 2));
	}
}
