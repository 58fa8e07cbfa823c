/*
 * An attached bool property that, when true on a TreeViewItem, scrolls that item into view each
 * time it is selected. The change callback adds or removes the Selected handler as the value turns
 * true or false, and does nothing on other element types.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    public static class TreeViewItemBehavior
    {
        public static readonly DependencyProperty IsShownWhenSelectedProperty =
            DependencyProperty.RegisterAttached("IsShownWhenSelected", typeof(bool), typeof(TreeViewItemBehavior),
                                                new UIPropertyMetadata(false, OnIsShownWhenSelected));

        public static bool GetIsShownWhenSelected(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsShownWhenSelectedProperty);
        }

        public static void SetIsShownWhenSelected(DependencyObject obj, bool value)
        {
            obj.SetValue(IsShownWhenSelectedProperty, value);
        }

        private static void OnIsShownWhenSelected(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var treeViewItem = d as TreeViewItem;
            if (treeViewItem == null)
                return;

            if (!(e.NewValue is bool)) 
                return;
            
            // The callback runs only when the value actually changes, so setting true twice does
            // not attach the handler twice.
            if ((bool)e.NewValue)
            {
                treeViewItem.Selected += OnTreeViewItemSelected;
                return;
            }
            
            treeViewItem.Selected -= OnTreeViewItemSelected;
        }

        private static void OnTreeViewItemSelected(object sender, RoutedEventArgs e)
        {
            // Selected bubbles, so an ancestor item with this property also receives a
            // descendant's selection; this check limits scrolling to the item that was itself
            // selected.
            if (sender != e.OriginalSource)
                return;

            var item = e.OriginalSource as TreeViewItem;
            if (item != null)
                item.BringIntoView();
        }
    }
}
