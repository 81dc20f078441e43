/*
 * Integer point that raises change notifications for its coordinates and carries an error flag and
 * message. It converts to WPF and SkiaSharp points.
 */
using CommonControlsLibrary.Helpers;
using SkiaSharp;
using System.Windows;

namespace VALMELIX.Controls.MnemoSchemeEditor.Geometry
{
	public class Vertex : ViewModelBase
	{
		private string mErrorMessage;
		private bool mIsInvalid;
		private int mX;
		private int mY;

		public string ErrorMessage
		{
			get => mErrorMessage;
			set => Set(ref mErrorMessage, value);
		}

		public bool IsInvalid
		{
			get => mIsInvalid;
			set => Set(ref mIsInvalid, value);
		}

		public int X
		{
			get => mX;
			set => Set(ref mX, value);
		}

		public int Y
		{
			get => mY;
			set => Set(ref mY, value);
		}

		/// <summary>
		/// Coordinates are truncated toward zero.
		/// </summary>
		public Vertex(SKPoint point) : this((int)point.X, (int)point.Y) { }

		public Vertex(int x, int y)
		{
			X = x;
			Y = y;
		}

		public void MoveTo(SKPoint point)
		{
			// X and Y are set one at a time, each with its own notification.
			X = (int)point.X;
			Y = (int)point.Y;
		}

		public override string ToString()
		{
			// Prints as "3; 4".
			return string.Format("{0}; {1}", mX, mY);
		}

		public static implicit operator Point(Vertex vertex)
		{
			// Reads the fields directly, the same values the X and Y getters return.
			return new Point(vertex.mX, vertex.mY);
		}

		public static implicit operator SKPoint(Vertex vertex)
		{
			return new SKPoint(vertex.mX, vertex.mY);
		}
	}
}
