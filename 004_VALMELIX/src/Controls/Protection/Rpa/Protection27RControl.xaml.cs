/*
 * Code-behind for a WPF user control in the Rpa group that displays a Protection27RViewModel. It
 * loads its XAML in the constructor and stores the data context as the typed view model on each
 * change.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Логика взаимодействия для Protection27RControl.xaml
    /// </summary>
    public partial class Protection27RControl : UserControl
    {
        #region Data
        /// <summary>
        /// Typed copy of DataContext, rewritten on every context change. It is null if the new
        /// context is null or not a Protection27RViewModel.
        /// </summary>
        private Protection27RViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection27RControl()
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
            this.mDataContext = this.DataContext as Protection27RViewModel;
        }
        #endregion
        #endregion
    }
}
