using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Displays a sequence of items and makes sure only a single item is visible at a
    /// time.
    /// </summary>
    public class CachingContentControlItemsControl : ItemsControl
    {
        /// <summary>
        /// Initializes the <see cref="CachingContentControlItemsControl"/> class.
        /// </summary>
        static CachingContentControlItemsControl()
        {
            // Points the default style key at this type, so a theme style for it applies instead
            // of the plain ItemsControl one.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CachingContentControlItemsControl),
                new FrameworkPropertyMetadata(typeof(CachingContentControlItemsControl)));
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="CachingContentControlItemsControl"/> class.
        /// </summary>
        public CachingContentControlItemsControl()
        {
        }

        /// <summary>
        /// Creates or identifies the element that is used to display the given item.
        /// </summary>
        /// <returns>The element that is used to display the given item.</returns>
        protected override DependencyObject GetContainerForItemOverride()
        {
            // Each item gets a CachingContentControlItemControl, which collapses itself unless it
            // matches SelectedContent. Showing one item at a time rests on that per-container
            // comparison, not on this control.
            return new CachingContentControlItemControl();
        }

        /// <summary>
        /// Called when the value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource"/> property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource"/> property.</param>
        /// <param name="newValue">New value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource"/> property.</param>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
        }
    }

}
