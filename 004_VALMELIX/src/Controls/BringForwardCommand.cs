/*
 * Moves the component that was selected when the command was built one place later in the canvas's
 * Components collection, and moves it back one place on undo; the history text names it by its
 * caption.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;

namespace VALMELIX.Controls
{
    internal class BringForwardCommand : IReversibleCommand
    {
        private readonly CanvasExt mCanvas;
        private readonly Component mComponent;

        public BringForwardCommand(CanvasExt canvas)
        {
            mCanvas = canvas;
            // The selection is read once here, so redo and undo act on this component even if the
            // selection changes later.
            mComponent = mCanvas.SelectedItem;
        }

        public void Execute()
        {
            int fromIndex = mCanvas.Components.IndexOf(mComponent);
            int toIndex = fromIndex + 1;
            mCanvas.Components.Move(fromIndex, toIndex);
        }

        public void UnExecute()
        {
            int fromIndex = mCanvas.Components.IndexOf(mComponent);
            int toIndex = fromIndex - 1;
            mCanvas.Components.Move(fromIndex, toIndex);
        }

        public override string ToString()
        {
            return string.Format(mAppText.ComponentBroughtForwardText, mComponent.Caption);
        }
        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
    }
}
