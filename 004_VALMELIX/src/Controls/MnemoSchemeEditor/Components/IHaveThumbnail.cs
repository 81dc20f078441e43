/*
 * Gives a component a preview image and a display name.
 */
using System.Windows.Media;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    public interface IHaveThumbnail
    {
        ImageSource Thumbnail { get; }
        string ComponentName { get; }
    }
}
