/*
 * Declares a delegate type for handlers that receive the newly selected IComponent.
 */
using CommonControlsLibrary.ViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    public delegate void SelectedItemChangedDelegate(IComponent component);
}
