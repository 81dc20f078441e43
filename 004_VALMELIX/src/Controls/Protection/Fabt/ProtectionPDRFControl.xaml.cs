/*
 * Code-behind for a WPF user control: the constructor builds its XAML layout, and the change
 * handler caches the DataContext as a typed view model.
 */
using VALMELIX.ViewModels.Protection.Fabt;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Protection.Fabt
{
	/// <summary>
	/// ProtectionPDRFControl.xaml 的互動邏輯
	/// </summary>
	public partial class ProtectionPDRFControl : UserControl
	{
		private ProtectionPDRFViewModel mDataContext;

		public ProtectionPDRFControl()
		{
			InitializeComponent();
		}

		private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The as cast yields null rather than throwing when the new DataContext is null or of
			// another type.
			mDataContext = DataContext as ProtectionPDRFViewModel;
		}
	}
}
