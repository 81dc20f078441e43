using CommonControlsLibrary.ViewModels;
using VALMELIX.Adorners;
using VALMELIX.ConfigReader;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.CustomRibbon;
using VALMELIX.Helpers;
using VALMELIX.Language;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    public delegate void SelectedItemChangedDelegate(IComponent component);
}
