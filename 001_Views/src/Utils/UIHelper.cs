/*
 * Finds the nearest visual-tree ancestor of a requested type, skipping the starting element
 * itself, and returns null once the tree root is passed without a match.
 */
using System.Windows;
using System.Windows.Media;

namespace Views.Utils
{
    public static class UIHelper
    {
        public static T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(child);
            if (parent == null)
            {
                return null;
            }

            var typedParent = parent as T;
            if (typedParent != null)
            {
                return typedParent;
            }
            else
            {
                return FindVisualParent<T>(parent);
            }
        }
    }
}
