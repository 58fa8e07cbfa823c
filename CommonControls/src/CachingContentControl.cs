using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A ContentControl which caches its children
    /// </summary>
    public class CachingContentControl : ContentControl
    {
        /// <summary>
        /// Holds every Content value ever assigned, so earlier views stay alive. Entries are never
        /// removed here and are exposed only through the read-only Items wrapper.
        /// </summary>
        private readonly ObservableCollection<object> _items;

        private static readonly DependencyPropertyKey ItemsPropertyKey = DependencyProperty.RegisterReadOnly(
            "Items",
            typeof(ReadOnlyObservableCollection<object>),
            typeof(CachingContentControl),
            new UIPropertyMetadata(null));

        /// <summary>
        /// The identifier for the <see cref="Items"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = ItemsPropertyKey.DependencyProperty;

        /// <summary>
        /// Initializes the <see cref="CachingContentControl"/> class.
        /// </summary>
        static CachingContentControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CachingContentControl),
                new FrameworkPropertyMetadata(typeof(CachingContentControl)));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CachingContentControl"/> class.
        /// </summary>
        public CachingContentControl()
        {
            // The host itself never takes keyboard focus; only the content it shows can.
            Focusable = false;

            _items = new ObservableCollection<object>();
            // Items wraps this same list, so later additions appear in Items without the property
            // being set again.
            Items = new ReadOnlyObservableCollection<object>(_items);
        }

        /// <summary>
        /// Gets all children of this control.
        /// </summary>
        /// <value>The items.</value>
        public ReadOnlyObservableCollection<object> Items
        {
            get { return (ReadOnlyObservableCollection<object>)GetValue(ItemsProperty); }
            private set { SetValue(ItemsPropertyKey, value); }
        }

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Controls.ContentControl.Content"/> property changes.
        /// Adds the new content to the cached items if it is not already there.
        /// </summary>
        /// <param name="oldContent">The old value of the content.</param>
        /// <param name="newContent">The new value of the content.</param>
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            // Contains uses equality, so switching back to earlier content keeps a single cached
            // entry. A null Content is cached once like any other value.
            if (!_items.Contains(newContent))
            {
                _items.Add(newContent);
            }

            base.OnContentChanged(oldContent, newContent);
        }
    }
}
