using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Searches up and down the visual tree, and forwards property values between elements.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The nearest ancestor of type T, starting with the element itself; null if there is none.
        /// </summary>
        public static T FindVisualParent<T>(this DependencyObject element) where T : DependencyObject
        {
            var current = element;
            while (current != null)
            {
                var found = current as T;
                if (found != null)
                {
                    return found;
                }

                current = current is Visual || current is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(current)
                    : LogicalTreeHelper.GetParent(current);
            }

            return null;
        }

        /// <summary>
        /// The first descendant of type T, searched depth first; null if there is none.
        /// </summary>
        public static T FindVisualChild<T>(this DependencyObject element) where T : DependencyObject
        {
            return element.FindVisualChild(o => o is T) as T;
        }

        /// <summary>
        /// The first descendant that matches, searched depth first; null if there is none.
        /// </summary>
        public static DependencyObject FindVisualChild(this DependencyObject element, Func<DependencyObject, bool> predicate)
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (predicate(child))
                {
                    return child;
                }

                var found = child.FindVisualChild(predicate);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Binds each property of the element one way to the same property of the source.
        /// </summary>
        public static void AddPropertyForwarders(this FrameworkElement element, DependencyObject source, params DependencyProperty[] properties)
        {
            foreach (var property in properties)
            {
                element.SetBinding(property, new Binding { Source = source, Path = new PropertyPath(property), Mode = BindingMode.OneWay });
            }
        }
    }
}
