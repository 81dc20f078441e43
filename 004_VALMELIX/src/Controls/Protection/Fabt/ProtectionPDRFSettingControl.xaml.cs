/*
 * Code-behind for a WPF user control that passes validity changes from its validating text boxes
 * to a ProtectionPDRFSettingViewModel, caching that model whenever the data context changes.
 */
using VALMELIX.ViewModels;
using VALMELIX.ViewModels.Protection.Fabt;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Protection.Fabt
{
    /// <summary>
    /// ProtectionPDRFSettingControl.xaml 的交互逻辑
    /// </summary>
    public partial class ProtectionPDRFSettingControl : UserControl
    {
        ProtectionPDRFSettingViewModel mDataContext;
        public ProtectionPDRFSettingControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Becomes null when the new data context is another type, so later validity reports
            // are ignored.
            mDataContext = this.DataContext as ProtectionPDRFSettingViewModel;
        }
        private void TextBoxValidation_ValidChanged(object sender, RoutedEventArgs e)
        {
            var validation = sender as CustomControl.TextBoxValidation;
            // Reports are dropped while the control is hidden, so only a visible control changes
            // the model's validity.
            if (this.IsVisible)
            {
                mDataContext?.SetValid(validation.IsValid, validation);
            }
            
        }
    }
}
