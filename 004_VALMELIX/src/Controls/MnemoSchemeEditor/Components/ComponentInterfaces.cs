/*
 * Two capabilities a component can take on: a selected and a preview WPF color, or an integer
 * rotation angle.
 */
using System.Windows.Media;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using OxyPlot.Annotations;
using System.Windows;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    public interface ICanChangeColor
    {
        Color SelectedColor { get; set; }
        Color PreviewColor { get; set; }

    }
    /// <summary>
    /// Internal, so only code in the same assembly can implement or use it.
    /// </summary>
    internal interface IRotatable
    {
        int Angle { get; set; }
    }
}
