/*
 * Extends GridViewRowPresenter so that each cell element gets per-column settings when it is
 * added. The cell's position among the visual children selects its GridViewColumn. The column
 * supplies the cell margin and text layout. Property forwarders then tie the cell's font and
 * foreground to the presenter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Obrotro.Console.CommonControls.ListControls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A subclass of GridViewRowPresenter which provides some extra functionality,
    /// and fixes some bugs.
    /// </summary>
    public class ObrotroGridViewRowPresenter : GridViewRowPresenter
    {
        /// <summary>
        /// Text properties passed to AddPropertyForwarders for every added cell, so font and
        /// foreground set on the row presenter reach its cells.
        /// </summary>
        private static readonly DependencyProperty[] PropertiesToForward = new[]
        {
            TextElement.ForegroundProperty,
            TextElement.FontFamilyProperty,
            TextElement.FontSizeProperty,
            TextElement.FontStretchProperty,
            TextElement.FontStyleProperty,
            TextElement.FontWeightProperty
        };

        /// <summary>
        /// Called when the collection of child elements of this element is modified.
        /// </summary>
        /// <param name="visualAdded">The child that was added, or null.</param>
        /// <param name="visualRemoved">The child that was removed, or null.</param>
        protected override void OnVisualChildrenChanged(
            DependencyObject visualAdded,
            DependencyObject visualRemoved)
        {
            // Removals arrive with visualAdded null, and children that are not a FrameworkElement
            // are skipped; both go straight to the base call.
            FrameworkElement fwe = visualAdded as FrameworkElement;
            if (fwe != null)
            {
                SetDefaults(fwe);
                fwe.AddPropertyForwarders(this, PropertiesToForward);
            }

            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
        }

        private void SetDefaults(FrameworkElement fwe)
        {
            // The visual child index is taken as the column index. A result of -1 means the
            // element was not found among the children, and then no defaults are applied.
            int index = GetItemIndex(fwe);
            if (index == -1)
            {
                return;
            }

            GridViewColumn gvc = Columns[index];
            Thickness value = gvc.GetCellMargins();
            // NullThickness marks an unset margin. The column's own margin wins, the presenter's
            // is the fallback, and if both are unset the cell keeps its existing margin.
            if (value == GridViewExtensions.NullThickness)
            {
                value = this.GetCellMargins();
            }
            if (value != GridViewExtensions.NullThickness)
            {
                fwe.Margin = value;
            }

            TextBlock block = fwe as TextBlock;
            // Only columns that use DisplayMemberBinding get these text settings, because for them
            // the presenter generates a plain TextBlock cell.
            if (gvc.DisplayMemberBinding != null && block != null)
            {
                block.TextAlignment = gvc.GetTextAlignment();
                block.TextTrimming = gvc.GetTextTrimming();
                block.TextWrapping = gvc.GetTextWrapping();
            }
        }

        private int GetItemIndex(FrameworkElement fwe)
        {
            int childrenCount = VisualTreeHelper.GetChildrenCount(this);
            for (int i = 0; i < childrenCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(this, i);
                if (ReferenceEquals(fwe, child))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
