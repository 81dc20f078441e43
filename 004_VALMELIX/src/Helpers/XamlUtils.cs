/*
 * Searches the WPF visual tree depth-first for the first descendant of a given type, or returns
 * null if there is none.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace VALMELIX.Helpers
{
    public class XamlUtils
    {
        public static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child != null && child is T)
                    return (T)child;
                // The search goes into each child's subtree before that child's next sibling, so a
                // deeper match under an earlier child wins.
                T childItem = FindVisualChild<T>(child);
                if (childItem != null)
                    return childItem;
            }
            return null;
        }
    }
}
