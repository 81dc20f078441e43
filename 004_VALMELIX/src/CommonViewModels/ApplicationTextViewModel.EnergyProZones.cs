/*
 * Exposes the energy-zone element library, keyed by string, on the nested common data container
 * for binding or lookup.
 */
using System.Collections.Generic;
using EnergyPro.ViewHelpers;
using CommonControlsLibrary;
using VALMELIX.ViewModels;
using CommonControlsLibrary.CommonUserControls;
using EnergyPro.ViewModels;
using CommonControlsLibrary.Commands;
using System.Windows;
using EnergyPro.ViewViewModels;
using VALMELIX.Helpers;
using System.Windows.Controls;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            /// <summary>
            /// Expression-bodied, so every read calls LibraryLoader.GetElementsLibrary again; this
            /// property keeps no cached copy.
            /// </summary>
            public Dictionary<string, ElementLib> EnergyZoneItemsSource => LibraryLoader.GetElementsLibrary(ElementLibType.EnergyZone);
        }
    }
}
