/*
 * Removes one or more components from a canvas and puts them back on undo at their former places.
 * Each component is keyed by the index it had in the canvas's component list when the command was
 * created. The keys are sorted, so undo reinserts in ascending order, and each insertion restores
 * the positions that the later keys expect.
 */
using System.Collections.Generic;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;

namespace VALMELIX.Controls
{
    public class RemoveComponentCommand : IReversibleCommand
    {
        #region Fields
        private readonly CanvasExt mCanvas;
        private readonly SortedDictionary<int, Component> mComponents = new SortedDictionary<int, Component>();

        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
        #endregion

        #region Public methods
        public RemoveComponentCommand(CanvasExt canvas, Component componentToRemove)
        {
            mCanvas = canvas;
            var index = canvas.Components.IndexOf(componentToRemove);
            mComponents = new SortedDictionary<int, Component> { { index, componentToRemove } };
        }

        public RemoveComponentCommand(CanvasExt canvas, IEnumerable<Component> componentsToRemove)
        {
            mCanvas = canvas;
            foreach (var component in componentsToRemove)
            {
                var index = canvas.Components.IndexOf(component);
                // SortedDictionary.Add throws on a duplicate key, so listing the same component
                // twice fails here.
                mComponents.Add(index, component);
            }
        }

        public void Execute()
        {
            foreach (var component in mComponents.Values)
            {
                mCanvas.RemoveComponent(component);
            }
            mCanvas.InvalidateVisual();
        }

        public void UnExecute()
        {
            foreach (var pair in mComponents)
            {
                var component = pair.Value;
                // Hover and selection flags are cleared so a restored component does not come back
                // highlighted.
                component.IsHover = component.IsSelected = false;
                mCanvas.InsertComponent(pair.Key, component);
            }
            mCanvas.InvalidateVisual();
        }

        public override string ToString()
        {
            if (mComponents.Count == 1)
                return mAppText.ComponentRemovedText;
            else
                return string.Format(mAppText.ComponentsRemovedText, mComponents.Count);
        }
        #endregion
    }
}
