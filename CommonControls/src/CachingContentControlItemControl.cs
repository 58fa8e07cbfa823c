using System;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// An item that displays the content of the <see cref="ContentControl"/>.
    /// </summary>
    public class CachingContentControlItemControl : ContentControl
    {
        /// <summary>
        /// Identifies the <see cref="SelectedContent"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedContentProperty = DependencyProperty.Register(
            "SelectedContent",
            typeof(object),
            typeof(CachingContentControlItemControl),
            new UIPropertyMetadata(null, UpdateVisibility));

        /// <summary>
        /// Initialize a new instance of the <see cref="CachingContentControlItemControl"/> class.
        /// </summary>
        public CachingContentControlItemControl()
        {
            // When SelectedContent is not an element, DataContext is what gets compared. A new
            // data context can therefore change whether this item is shown.
            DataContextChanged += (s, e) => UpdateVisibility();
        }

        /// <summary>
        /// Initializes the <see cref="CachingContentControlItemControl"/> class.
        /// </summary>
        static CachingContentControlItemControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CachingContentControlItemControl),
                new FrameworkPropertyMetadata(typeof(CachingContentControlItemControl)));
        }

        /// <summary>
        /// Gets or sets the selected content.
        /// </summary>
        /// <value>The selected content.</value>
        public object SelectedContent
        {
            get { return GetValue(SelectedContentProperty); }
            set { SetValue(SelectedContentProperty, value); }
        }

        private static void UpdateVisibility(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((CachingContentControlItemControl)d).UpdateVisibility();
        }

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Controls.ContentControl.Content"/> property changes.
        /// Updates the visibility of this item.
        /// </summary>
        /// <param name="oldContent">The old value of the content.</param>
        /// <param name="newContent">The new value of the content.</param>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            // Runs after the base call so Content already holds the new value when visibility is
            // decided.
            UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            // Element content is matched by reference against Content. Any other value, including
            // null, is matched against DataContext. With SelectedContent null, only items whose
            // DataContext is null stay visible.
            if (SelectedContent is FrameworkElement)
            {
                Visibility = ReferenceEquals(Content, SelectedContent) ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                Visibility = ReferenceEquals(DataContext, SelectedContent) ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
