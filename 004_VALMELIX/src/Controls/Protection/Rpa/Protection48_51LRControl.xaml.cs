/*
 * Ties a Protection48_51LRViewModel's update cycle to this WPF control's lifecycle. Updates start
 * once the control is visible and has a context, and stop on unload or when the context is
 * replaced. A Reset click is forwarded to the view model.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Логика взаимодействия для Protection48_51LRControl.xaml
    /// </summary>
    public partial class Protection48_51LRControl : UserControl
    {
        #region Data
        private Protection48_51LRViewModel mDataContext;
        #endregion

        #region Constructor
        public Protection48_51LRControl()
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
            var uc = sender as UserControl;
            // Stops the old view model before the field is overwritten, because afterwards no
            // reference would remain to stop it.
            this.mDataContext?.StopUpdate();
            this.mDataContext = this.DataContext as Protection48_51LRViewModel;
            // A context assigned while the control is hidden waits for IsVisibleChanged to start
            // it.
            if (uc.IsVisible)
            {
                this.mDataContext?.StartUpdate();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.StopUpdate();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var uc = sender as UserControl;
            if (uc.IsVisible)
            {
                this.mDataContext?.StartUpdate();
            }
        }
        #endregion
        #region Reset
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no matching view model is attached.
            this.mDataContext?.Reset();
        }
        #endregion
        #endregion
    }
}
