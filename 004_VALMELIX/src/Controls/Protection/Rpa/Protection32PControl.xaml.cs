/*
 * Code-behind for a WPF user control that displays a Protection32PViewModel. The constructor
 * builds the XAML content, and the DataContextChanged handler keeps a typed reference to whatever
 * context arrives.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Логика взаимодействия для Protection32PControl.xaml
    /// </summary>
    public partial class Protection32PControl : UserControl
    {
        #region Data
        private Protection32PViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection32PControl()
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
            // With the as cast, a null or unrelated context leaves the field null instead of
            // raising an exception.
            this.mDataContext = this.DataContext as Protection32PViewModel;
        }
        #endregion
        #endregion
    }
}
