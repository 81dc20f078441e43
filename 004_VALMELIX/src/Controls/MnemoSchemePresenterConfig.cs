/*
 * Same presenter, but scaled to the screen's pixel density and drawn at half scale instead of 0.7.
 */
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor.Components;

namespace VALMELIX.Controls
{
    public class MnemoSchemePresenterConfig : MnemoSchemePresenter
    {
        public MnemoSchemePresenterConfig() : base()
        {
            IgnorePixelScaling = false;
            Focusable = true;

            Scale = 0.5f;
        }
    }
}
