/*
 * Forwards user actions in the signals view to the SignalsViewModel cached from DataContext. A
 * double click on a list item, or a repeated click on a content presenter, calls
 * InsertVariableDoubleClick. A tree selection change sets SelectedTreeItem.
 */
using VALMELIX.Helpers;
using VALMELIX.ViewModels.MainCharacteristics;
using VALMELIX.ViewModels.OscillographSettings;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VALMELIX.Controls.OscillographSettings
{
    public partial class SignalsControl : UserControl
    {
        /// <summary>
        /// Null when DataContext is not a SignalsViewModel; the handlers then do nothing.
        /// </summary>
        SignalsViewModel mDataContext;

        public SignalsControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as SignalsViewModel;
        }

        private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            mDataContext?.InsertVariableDoubleClick();
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (mDataContext != null)
            {
                // Set to null when the newly selected tree node is not a SignalTreeModel.
                mDataContext.SelectedTreeItem = e.NewValue as SignalTreeModel;
            }
        }

        private void ContentPresenter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A ClickCount of 2 or more is treated as a double click, so a triple click also
            // inserts.
            if (e.ClickCount > 1)
            {
                mDataContext?.InsertVariableDoubleClick();
            }
        }
    }
}
