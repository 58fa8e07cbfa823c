using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Obrotro.Console.CommonControls
{
    public class ObrotroTabPanel : TabPanel
    {
        /// <summary>
        /// Holds a tab's position within its own row, not its position in Children.
        /// </summary>
        public static readonly DependencyProperty TabXIndexProperty = DependencyProperty.RegisterAttached("TabXIndex", typeof(int), typeof(ObrotroTabPanel), new UIPropertyMetadata(0));

        /// <summary>
        /// Only stored and read back through the accessors below; this panel never acts on it.
        /// </summary>
        public static readonly DependencyProperty BorderHiddenProperty = DependencyProperty.RegisterAttached("BorderHidden", typeof(bool), typeof(ObrotroTabPanel), new UIPropertyMetadata(false));

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            // Indexes are assigned after the base arrange, so TranslatePoint reports final
            // positions.
            var result = base.ArrangeOverride(arrangeSize);

            // Tabs are grouped into rows by their top offset and numbered left to right from 0
            // within each row. For example, two rows of three tabs give 0, 1, 2 on each row.
            var groups = from x in Children.OfType<FrameworkElement>()
                         group x by x.TranslatePoint(new Point(), this).Y;

            foreach (var group in groups)
            {
                var children = from x in @group
                               orderby x.TranslatePoint(new Point(), this).X
                               select x;

                int i = 0;
                foreach (var child in children)
                {
                    SetTabXIndex(child, i);
                    i++;
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the X tab index of a visual element.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public static int GetTabXIndex(DependencyObject obj)
        {
            return (int)obj.GetValue(TabXIndexProperty);
        }

        /// <summary>
        /// Sets the X tab index of a visual element.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">The value.</param>
        public static void SetTabXIndex(DependencyObject obj, int value)
        {
            obj.SetValue(TabXIndexProperty, value);
        }

        /// <summary>
        /// Gets a value indicating whether a tab page should completely hide its border
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public static bool GetBorderHidden(DependencyObject obj)
        {
            return (bool)obj.GetValue(BorderHiddenProperty);
        }

        /// <summary>
        /// Sets a value indicating whether a tab page should completely hide its border
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">The value.</param>
        public static void SetBorderHidden(DependencyObject obj, bool value)
        {
            obj.SetValue(BorderHiddenProperty, value);
        }
    }
}
