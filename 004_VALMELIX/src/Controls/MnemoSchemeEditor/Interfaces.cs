/*
 * Contracts for scheme-editor components: each one has a thumbnail and a name, hover and selection
 * state, bounds, moving by offsets, cloning and change notification.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Controls.MnemoSchemeEditor
{
	public interface IComponent : IHaveThumbnail, INotifyPropertyChanged
	{
		bool IsHover { get; }
		bool IsSelected { get; set; }
		Rect Bounds { get; }
		void Move(int xOffset, int yOffset);
		object Clone();
	}

	public interface IHaveThumbnail
	{
		ImageSource Thumbnail { get; }
		string ComponentName { get; }
	}
}
