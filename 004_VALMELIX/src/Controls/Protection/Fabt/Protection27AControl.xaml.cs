/*
 * Code-behind for a WPF user control that displays a Protection27AViewModel. The constructor loads
 * the XAML layout, and whenever the data context changes, the handler stores it again as the typed
 * view model.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Fabt;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// Логика взаимодействия для Protection27AControl.xaml
    /// </summary>
    public partial class Protection27AControl : UserControl
    {
        #region Data
        /// <summary>
        /// Typed copy of DataContext, replaced on each context change. The as cast leaves it null
        /// for a missing or mismatched context.
        /// </summary>
        private Protection27AViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection27AControl()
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
            this.mDataContext = this.DataContext as Protection27AViewModel;
        }
        #endregion
        #endregion
    }
}
