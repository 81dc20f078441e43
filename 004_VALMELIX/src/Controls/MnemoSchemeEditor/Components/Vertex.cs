/*
 * An integer point whose X and Y raise change notifications, and which converts implicitly to a
 * WPF Point.
 */
using CommonControlsLibrary.Helpers;
using System.Windows;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    public class Vertex : ViewModelBase
    {
        int mX;
        int mY;
        /// <summary>
        /// Returns a new Point on each read, so changing it does not affect the vertex.
        /// </summary>
        public Point Point => new Point(mX, mY);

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
        /// Coordinates are truncated toward zero, so 3.7 becomes 3 and -2.5 becomes -2.
        /// </summary>
        public Vertex(Point point)
        {
            X = (int)point.X;
            Y = (int)point.Y;
        }

        public Vertex(int x, int y)
        {
            X = x;
            Y = y;
        }

        public void MoveTo(Point point)
        {
            X = (int)point.X;
            Y = (int)point.Y;
        }

        public override string ToString()
        {
            return $"{mX}; {mY}";
        }

        /// <summary>
        /// Lets a vertex be passed where a Point is expected; a null vertex throws.
        /// </summary>
        public static implicit operator Point(Vertex vertex)
        {
            return new Point(vertex.mX, vertex.mY);
        }
    }
}
