/*
 * Code-behind for a WPF user control that displays a ProtectionPDRSFViewModel. InitializeComponent
 * creates the XAML-defined elements, and the context-change handler caches the bound view model in
 * typed form.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Fabt;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// Логика взаимодействия для ProtectionPDRSFControl.xaml
    /// </summary>
    public partial class ProtectionPDRSFControl : UserControl
    {
        #region Data
        /// <summary>
        /// Cached ProtectionPDRSFViewModel taken from DataContext. It is null whenever the context
        /// is absent or of a different type.
        /// </summary>
        private ProtectionPDRSFViewModel mDataContext;
        #endregion

        #region Constructor
        public ProtectionPDRSFControl()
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
            this.mDataContext = this.DataContext as ProtectionPDRSFViewModel;
        }
        #endregion
        #endregion
    }
}
