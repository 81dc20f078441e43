/*
 * Exposes an application text view model to the implementing object.
 */
using VALMELIX.CommonViewModels;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    public interface IHaveAppText
    {
        ApplicationTextViewModel AppText { get; }
    }
}
