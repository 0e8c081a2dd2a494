using System.Windows;
using System.Windows.Media;

namespace Telririx.RcpControls
{
    public static class Util
    {
        /// <summary>
        /// Returns the first element of type T among the visual children of parent, depth first;
        /// with recursive false only the direct children are looked at. Null when there is none,
        /// for example before the control's template has been applied.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, bool recursive) where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    return (T)child;
                }
                if (recursive)
                {
                    T found = FindChild<T>(child, true);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
