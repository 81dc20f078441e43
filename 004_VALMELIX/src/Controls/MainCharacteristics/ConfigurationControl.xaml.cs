/*
 * Code-behind for the configuration view. Its only logic caches the data context as a
 * ConfigurationViewModel on each context change, and the field is left null for any other type.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// ConfigurationControl.xaml 的交互逻辑
    /// </summary>
    public partial class ConfigurationControl : UserControl
    {
        private ConfigurationViewModel mDataContext;

        public ConfigurationControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as ConfigurationViewModel;
        }
    }
}
