/*
 * Pairs a settable selection flag with read-only bounds given as a SkiaSharp SKRect.
 */
using SkiaSharp;

namespace VALMELIX.Controls.FbdEditor
{
    public interface ISelectable
    {
        bool IsSelected {get; set; }
        SKRect GlobalBounds { get;}
    }
}
