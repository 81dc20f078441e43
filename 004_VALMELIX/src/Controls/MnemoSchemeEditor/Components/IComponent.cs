/*
 * Contract for a scheme editor component: a thumbnail and text, change and error notification,
 * hover and selection state, bounds, moving by an offset, an option, and cloning.
 */
using VALMELIX.CommonViewModels;
using System.ComponentModel;
using System.Windows;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    public interface IComponent : IHaveThumbnail, IHaveAppText, INotifyPropertyChanged, INotifyDataErrorInfo
    {
        bool IsHover { get; }
        bool CanSelect { get; }
        bool IsSelected { get; set; }
        Rect Bounds { get; }
        void Move(int xOffset, int yOffset);
        int Option { get; }

        bool IsValid { get; }
        void UpdateOptionalVisibility();
        object Clone();
    }
}
