/*
 * Finds the point on a straight segment nearest to a given point by projecting it onto the
 * segment's direction. The Edge overload passes the edge's first two nodes as SKPoint values to
 * the core method, and the Segment overload passes its start and end.
 */
using VALMELIX.Controls.FbdEditor;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using VALMELIX.Helpers;


using SkiaSharp;

namespace VALMELIX.Controls.FbdEditor
{
    internal static class Geometry
    {
        internal static SKPoint FindClosestSegmentPoint(SKPoint p0, SKPoint p1, SKPoint point)
        {
            var v = p1 - p0;
            var z = point - p0;

            // d is the projection scaled to the segment, 0 at p0 and 1 at p1. For example,
            // p0=(0,0), p1=(10,0) and point=(4,3) give 40/100=0.4, so the result is (4,0).
            var d = (z.X * v.X + z.Y * v.Y) / v.LengthSquared;
            d.Clamp(0, 1);
            return new SKPoint(p0.X + d * v.X, p0.Y + d * v.Y);
        }

        internal static SKPoint FindClosestSegmentPoint(Edge edge, SKPoint point)
        {
            return FindClosestSegmentPoint((SKPoint)edge.Nodes[0], (SKPoint)edge.Nodes[1], point);
        }

        internal static SKPoint FindClosestSegmentPoint(Segment segment, SKPoint point)
        {
            return FindClosestSegmentPoint((SKPoint)segment.Start, (SKPoint)segment.End, point);
        }
    }
}
