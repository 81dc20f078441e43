/*
 * Code-behind for a WPF user control that displays a Protection25AViewModel. The constructor
 * builds the visual tree defined in XAML, and the DataContextChanged handler keeps a typed copy of
 * the context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Fabt;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// Логика взаимодействия для Protection25AControl.xaml
    /// </summary>
    public partial class Protection25AControl : UserControl
    {
        #region Data
        /// <summary>
        /// Holds the typed view model. It is null when the context is unset or is not a
        /// Protection25AViewModel.
        /// </summary>
        private Protection25AViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection25AControl()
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
            this.mDataContext = this.DataContext as Protection25AViewModel;
        }
        #endregion
        #endregion
    }
}
