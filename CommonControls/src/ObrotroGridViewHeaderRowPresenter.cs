using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A subclass of <see cref="GridViewHeaderRowPresenter"/> which tracks the column index of <see cref="GridViewHeaderRowPresenter"/>s
    /// </summary>
    public class ObrotroGridViewHeaderRowPresenter : GridViewHeaderRowPresenter
    {
        /// <summary>
        /// Identifies the ColumnIndex property.
        /// </summary>
        public static readonly DependencyProperty ColumnIndexProperty = DependencyProperty.RegisterAttached("ColumnIndex", typeof(int), typeof(ObrotroGridViewHeaderRowPresenter), new UIPropertyMetadata(0));

        /// <summary>
        /// Called when the collection of child elements of this element is modified.
        /// </summary>
        /// <param name="visualAdded">The child that was added, or null.</param>
        /// <param name="visualRemoved">The child that was removed, or null.</param>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            // Adding or removing one header shifts the positions of those after it, so every
            // header is renumbered on any change. This happens before the base call.
            UpdateAllColumns();
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
        }

        private void UpdateAllColumns()
        {
            // LogicalChildren hands back an enumerator that is walked once, so a fresh one is
            // fetched on each update.
            var logicalChildren = LogicalChildren;
            if (logicalChildren != null)
            {
                while (logicalChildren.MoveNext())
                {
                    object child = logicalChildren.Current;
                    DependencyObject dpChild = child as DependencyObject;
                    if (dpChild != null)
                    {
                        UpdateColumnIndex(dpChild);
                    }
                }
            }
        }

        private void UpdateColumnIndex(DependencyObject visualAdded)
        {
            var header = visualAdded as GridViewColumnHeader;
            // Only Normal headers get an index. Padding and floating headers keep the default of
            // 0.
            if (header != null && header.Role == GridViewColumnHeaderRole.Normal)
            {
                SetColumnIndex(header, GetColumnIndex(header.Column));
            }
        }

        private int GetColumnIndex(GridViewColumn column)
        {
            // IndexOf returns -1 when the header's column is not in Columns, so ColumnIndex can be
            // -1.
            return Columns.IndexOf(column);
        }

        /// <summary>
        /// Gets the column index of an item control.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        public static int GetColumnIndex(DependencyObject obj)
        {
            return (int)obj.GetValue(ColumnIndexProperty);
        }

        /// <summary>
        /// Sets the column index of an item control.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="value">The value.</param>
        public static void SetColumnIndex(DependencyObject obj, int value)
        {
            obj.SetValue(ColumnIndexProperty, value);
        }
    }
}
