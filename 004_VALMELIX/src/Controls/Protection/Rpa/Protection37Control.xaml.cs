/*
 * Code-behind for a WPF user control that displays a Protection37ViewModel. InitializeComponent
 * builds the layout, and the context-change handler stores the bound object as the typed view
 * model.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Логика взаимодействия для Protection37Control.xaml
    /// </summary>
    public partial class Protection37Control : UserControl
    {
        #region Data
        /// <summary>
        /// Typed view model taken from DataContext. It stays null until a Protection37ViewModel is
        /// assigned, and becomes null again for a null or other context.
        /// </summary>
        private Protection37ViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection37Control()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        #region Additional
        #endregion
        #endregion

        #region Events
        #region Window
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.mDataContext = this.DataContext as Protection37ViewModel;
        }
        #endregion
        #endregion
    }
}
