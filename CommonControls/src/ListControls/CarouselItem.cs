/*
 * Item container for a CarouselSelector. It shares Selector's IsSelected property and
 * Selected/Unselected events, and raises the matching event whenever IsSelected changes. All key
 * presses are marked handled and passed on to the parent selector's HandleKey. Left and right
 * mouse presses that nobody has handled are reported through NotifyItemClicked, after which the
 * item takes focus. The parent is found through ItemsControl.ItemsControlFromItemContainer. When
 * the parent is not a CarouselSelector, keys are still swallowed but nothing is forwarded.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// Makes Selected the event a designer offers first.
    /// </summary>
    [DefaultEvent("Selected")]
    public class CarouselItem : ContentControl
    {
        public static readonly DependencyProperty IsSelectedProperty;
        public static readonly RoutedEvent SelectedEvent;
        public static readonly RoutedEvent UnselectedEvent;

        static CarouselItem()
        {
            // Reusing Selector.IsSelectedProperty lets Selector-based code read and set selection
            // on this item. It binds two-way by default, is journaled, and calls
            // OnIsSelectedChanged on each change.
            IsSelectedProperty =
                Selector.IsSelectedProperty.AddOwner(
                    typeof (CarouselItem),
                    new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, new PropertyChangedCallback(OnIsSelectedChanged)));

            // AddOwner returns the same routed event, so handlers for Selector.SelectedEvent also
            // see these raises.
            SelectedEvent = Selector.SelectedEvent.AddOwner(typeof (CarouselItem));
            // The field holds Selector.UnselectedEvent, the same event OnIsSelectedChanged raises.
            UnselectedEvent = Selector.UnselectedEvent.AddOwner(typeof (ListBoxItem));

            DefaultStyleKeyProperty.OverrideMetadata(typeof (CarouselItem), new FrameworkPropertyMetadata(typeof (CarouselItem)));
            // Arrow-key navigation enters this item only once. Tab navigation cycles inside the
            // item's own content.
            KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof (CarouselItem), new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));
            KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof (CarouselItem), new FrameworkPropertyMetadata(KeyboardNavigationMode.Local));
        }

        #region 2Selected Item Methods, Properties, Events, Setters

        [Category("Appearance"), Bindable(true)]
        public bool IsSelected
        {
            get { return (bool) GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Picks the event from the new value, with this item as the source.
        /// </summary>
        private static void OnIsSelectedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (CarouselItem) d;
            bool isSelected = (bool) e.NewValue;
            if (isSelected)
                item.OnSelected(new RoutedEventArgs(Selector.SelectedEvent, item));
            else
                item.OnUnselected(new RoutedEventArgs(Selector.UnselectedEvent, item));
        }

        public event RoutedEventHandler Selected
        {
            add { AddHandler(SelectedEvent, value); }
            remove { RemoveHandler(SelectedEvent, value); }
        }

        public event RoutedEventHandler Unselected
        {
            add { AddHandler(UnselectedEvent, value); }
            remove { RemoveHandler(UnselectedEvent, value); }
        }

        #endregion

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // we handle everythingm since this FM Item doesn't know of any action with the key event
            // by default, the list control will move the arrow focus when the left/right key is down,
            // Since we are overwriting the default keyboard focus, we need to suppress it
            e.Handled = true;

            // The base handler still runs after the event has been marked handled.
            base.OnKeyDown(e);

            // Runs only inside a CarouselSelector, and the selector receives the event already
            // marked handled.
            CarouselSelector ps = ParentCaraSelector;
            if (ps != null)
                ps.HandleKey(e);
        }

        #region Selected Event Handling

        protected virtual void OnSelected(RoutedEventArgs e)
        {
            HandleIsSelectedChanged(e);
        }

        protected virtual void OnUnselected(RoutedEventArgs e)
        {
            HandleIsSelectedChanged(e);
        }

        /// <summary>
        /// Routes the prepared arguments. Subclasses can override OnSelected or OnUnselected to act
        /// before the event is raised or instead of it.
        /// </summary>
        private void HandleIsSelectedChanged(RoutedEventArgs e)
        {
            RaiseEvent(e);
        }

        #endregion


        #region Mouse Click Event Handling

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Ignores presses already handled elsewhere; otherwise it claims the press before
            // notifying the parent.
            if (!e.Handled)
            {
                e.Handled = true;
                HandleMouseButtonDown(MouseButton.Left);
            }
            base.OnMouseLeftButtonDown(e);
        }

        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            if (!e.Handled)
            {
                e.Handled = true;
                HandleMouseButtonDown(MouseButton.Right);
            }
            base.OnMouseRightButtonDown(e);
        }

        /// <summary>
        /// Without a CarouselSelector parent this does nothing, not even take focus.
        /// </summary>
        private void HandleMouseButtonDown(MouseButton mouseButton)
        {
            CarouselSelector ps = ParentCaraSelector;
            if (ps != null)
            {
                // inform the parent selector that the item was clicked on
                ps.NotifyItemClicked(this, mouseButton);

                // Focus
                // We need to make sure we have maintained focus        
                Focus();
            }
        }

        #endregion Mouse Click Event Handling


        /// <summary>
        /// Null when the parent selector is missing or is not a CarouselSelector.
        /// </summary>
        private CarouselSelector ParentCaraSelector
        {
            get { return ParentSelector as CarouselSelector; }
        }

        internal Selector ParentSelector
        {
            // Null when this item is not a generated container of an ItemsControl, or when that
            // control is not a Selector.
            get { return ItemsControl.ItemsControlFromItemContainer(this) as Selector; }
        }
    }
}
