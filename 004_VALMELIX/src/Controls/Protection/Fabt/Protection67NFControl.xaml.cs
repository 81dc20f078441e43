/*
 * Code-behind for a WPF user control that displays a Protection67NFViewModel. The constructor
 * loads the XAML, and the DataContextChanged handler keeps a strongly typed reference to the
 * current context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Fabt;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// Логика взаимодействия для Protection67NFControl.xaml
    /// </summary>
    public partial class Protection67NFControl : UserControl
    {
        #region Data
        private Protection67NFViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection67NFControl()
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
            // Re-reads DataContext rather than using the event arguments. A null or foreign-typed
            // context yields a null field through the as cast.
            this.mDataContext = this.DataContext as Protection67NFViewModel;
        }
        #endregion
        #endregion
    }
}
