/*
 * Contract for objects whose float coordinates X2 and Y2 can be read and reassigned.
 */
using SkiaSharp;

namespace VALMELIX.Controls.FbdEditor
{
    public interface IMovable
    {
        float X2 { get; set; }
        float Y2 { get; set; }
    }
}
