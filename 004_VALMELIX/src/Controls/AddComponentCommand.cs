/*
 * Wraps adding one or more components to a CanvasExt as an undoable step. Execute puts each
 * component on the canvas and redraws. UnExecute takes them off again, clears their selection and
 * tells the canvas its selected item changed. ToString gives the caption shown for the step.
 */
using System.Collections.Generic;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;

namespace VALMELIX.Controls
{
    public class AddComponentCommand : IReversibleCommand
    {
        private readonly CanvasExt mCanvas;
        private readonly List<Component> mComponents;

        public AddComponentCommand(CanvasExt canvas, Component componentToAdd)
        {
            mCanvas = canvas;
            mComponents = new List<Component>() { componentToAdd };
        }

        /// <summary>
        /// Keeps the caller's list itself, not a copy, so that list should not change while the
        /// command can still be undone or redone.
        /// </summary>
        public AddComponentCommand(CanvasExt canvas, List<Component> componentsToAdd)
        {
            mCanvas = canvas;
            mComponents = componentsToAdd;
        }

        public void Execute()
        {
            foreach (var component in mComponents)
            {
                mCanvas.AddComponent(component);
            }
            mCanvas.InvalidateVisual();
        }

        public void UnExecute()
        {
            foreach (var component in mComponents)
            {
                mCanvas.RemoveComponent(component);
                component.IsSelected = false;
            }
            // Called after every removed component has been deselected, so listeners see the
            // selection as it stands after removal.
            mCanvas.NotifySelectedItemChanged();
            mCanvas.InvalidateVisual();
        }

        public override string ToString()
        {
            if (mComponents.Count == 1)
            {
                return mAppText.ComponentAddedText;
            }
            else
            {
                return string.Format(mAppText.ComponentsAddedText, mComponents.Count);
            }
        }
        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;
    }
}
