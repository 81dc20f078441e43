/*
 * Code-behind for a WPF user control that displays a Protection32QFViewModel. InitializeComponent
 * builds the XAML content, and the context-change handler refreshes a typed reference to the bound
 * view model.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Fabt;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// Логика взаимодействия для Protection32QFControl.xaml
    /// </summary>
    public partial class Protection32QFControl : UserControl
    {
        #region Data
        private Protection32QFViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection32QFControl()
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
            // The as cast never throws. A null context, or one of another type, stores null
            // instead.
            this.mDataContext = this.DataContext as Protection32QFViewModel;
        }
        #endregion
        #endregion
    }
}
