/*
 * Code-behind for a WPF user control that displays a Protection50BFViewModel. The constructor
 * loads the XAML layout, and the DataContextChanged handler caches the context in typed form.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Логика взаимодействия для Protection50BFControl.xaml
    /// </summary>
    public partial class Protection50BFControl : UserControl
    {
        #region Data
        /// <summary>
        /// Typed copy of DataContext. It is null when the context is unset or is not a
        /// Protection50BFViewModel, since the as cast never throws.
        /// </summary>
        private Protection50BFViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection50BFControl()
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
            this.mDataContext = this.DataContext as Protection50BFViewModel;
        }
        #endregion
        #endregion
    }
}
