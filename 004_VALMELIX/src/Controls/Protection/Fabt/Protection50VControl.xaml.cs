/*
 * Code-behind for a WPF user control that displays a Protection50VViewModel. It builds its XAML
 * layout in the constructor and caches the data context as the typed view model each time the
 * context changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Fabt;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// Логика взаимодействия для Protection50VControl.xaml
    /// </summary>
    public partial class Protection50VControl : UserControl
    {
        #region Data
        /// <summary>
        /// Typed view of DataContext. It is null until a Protection50VViewModel is assigned, and
        /// again if the context becomes null or another type.
        /// </summary>
        private Protection50VViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection50VControl()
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
            this.mDataContext = this.DataContext as Protection50VViewModel;
        }
        #endregion
        #endregion
    }
}
