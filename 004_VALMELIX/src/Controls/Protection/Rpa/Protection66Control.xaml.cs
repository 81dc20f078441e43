/*
 * Code-behind for a protection control that only loads its XAML-defined content.
 */
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection66Control : UserControl
    {
        public Protection66Control()
        {
            InitializeComponent();
        }
    }
}
