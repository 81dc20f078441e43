/*
 * Code-behind for a protection control whose constructor only loads the control's XAML-defined
 * content.
 */
using VALMELIX.ViewModels.Protection.Rpa;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection49Control : UserControl
    {
        public Protection49Control()
        {
            InitializeComponent();
        }
    }
}
