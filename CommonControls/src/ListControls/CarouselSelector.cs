/*
 * A horizontally scrolling selector that keeps the selected item centred in its viewport.
 * OnApplyTemplate finds five template parts: the scroll viewer, a padding border, the items
 * presenter and two arrow buttons. UpdatePadding pads the border by half the viewport width on
 * each side, so the first and last items can also reach the middle. A selection change from the
 * arrows, the keys or NotifyItemClicked animates the HorizontalOffset property, and its change
 * callback scrolls the viewer. Most steps first check AllControlsLoaded, and item Loaded events
 * retry the padding and scroll until that check passes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Obrotro.Console.Common;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// WPF Control emulating Silverlight's carousel control
    /// </summary>
    public sealed class CarouselSelector : Selector
    {
        /// <summary>
        /// Set only once OnApplyTemplate has found all five parts; AllControlsLoaded requires it,
        /// so until then every layout and scroll step returns early.
        /// </summary>
        private bool _templateApplied;
        private ScrollViewer _scrollViewer;
        private Border _paddingBorder;
        private ItemsPresenter _itemsPresenter;
        private Button _moveLeft;
        private Button _moveRight;

        /// <summary>
        /// Half the scroll viewer's width, used as the left and right padding; both on-screen index
        /// walks start their running x from it.
        /// </summary>
        private double _paddingBorderPadding;

        #region OOB animation stuff.

        /// <summary>
        /// Built lazily on the first animated selection change and then reused; each later change
        /// only sets new From and To values and restarts it.
        /// </summary>
        private Storyboard _sb;
        private DoubleAnimation _doubleAnimation1;

        /// <summary>
        /// The storyboard animates this property because ScrollViewer.HorizontalOffset is
        /// read-only; OffsetChanged passes each animated value to ScrollToHorizontalOffset.
        /// </summary>
        public static readonly DependencyProperty HorizontalOffsetProperty = DependencyProperty.Register("HorizontalOffset", typeof(double), typeof(CarouselSelector), new FrameworkPropertyMetadata(0.0, OffsetChanged));

        static CarouselSelector()
        {
            // Makes the control look up its default style, and with it the template holding the
            // PART_ names, by its own type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CarouselSelector), new FrameworkPropertyMetadata(typeof(CarouselSelector)));
        }

        public double HorizontalOffset
        {
            get { return (double)GetValue(HorizontalOffsetProperty); }
            set { SetValue(HorizontalOffsetProperty, value); }
        }

        private static void OffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var carouselSelector = (CarouselSelector)d;
            carouselSelector.UpdateScrollPosition((double)e.NewValue);
        }

        private void UpdateScrollPosition(double offset)
        {
            _scrollViewer.ScrollToHorizontalOffset(offset);
        }
        #endregion

        public CarouselSelector()
        {
            SelectionChanged += CaraSelectorSelectionChanged;

            _carouselItems = new Dictionary<object, CarouselItem>();

            // Padding depends on the viewport width, so it is recomputed when the control loads
            // and whenever its size changes.
            Loaded += (s, e) =>
                          {
                              UpdatePadding();
                              UpdateButtonsState();
                          };

            SizeChanged += (s, e) => UpdatePadding();
        }

        /// <summary>
        /// Takes the item's left edge in items presenter coordinates from the translation of its
        /// transform to that ancestor, and throws if that transform is not a matrix transform.
        /// </summary>
        private double GetItemXOffset(CarouselItem carouselItem)
        {
            var transform = carouselItem.TransformToAncestor(_itemsPresenter) as MatrixTransform;
            if (transform == null)
                throw new InvalidOperationException("Item transform must be a matrix transform");
            return transform.Matrix.OffsetX;
        }

        private void UpdatePadding()
        {
            if (!AllControlsLoaded())
                return;

            var halfWidth = this._scrollViewer.ActualWidth / 2;
            _paddingBorderPadding = halfWidth;
            _paddingBorder.Padding = new Thickness(_paddingBorderPadding, 0, _paddingBorderPadding, 0);

            ScrollToDesiredOffset();
        }

        /// <summary>
        /// Walks the items left to right, adding each width to the left padding, and returns the
        /// index after the first item whose right edge passes the scroll offset, or 0 if none does;
        /// e.g. offset 0, padding 300 and widths of 100 give x = 400 on item 0, so it returns 1.
        /// </summary>
        private int IndexOfFirstItemFullyOnScreen()
        {
            var viewport = _scrollViewer.HorizontalOffset;

            var x = _paddingBorderPadding;
            for (int i = 0; i < Items.Count; i++)
            {
                var item = (CarouselItem)ItemContainerGenerator.ContainerFromIndex(i);
                x += item.ActualWidth;
                if (x > viewport)
                    return i + 1;
            }
            return 0;
        }

        /// <summary>
        /// Walks from the last item back, subtracting widths from the content's right end (border
        /// width minus right padding), and returns the index before the first item whose left edge
        /// falls below the viewport's right edge, or Items.Count if none does.
        /// </summary>
        private int IndexOfLastItemFullyOnScreen()
        {
            var viewport = _scrollViewer.HorizontalOffset + _scrollViewer.ActualWidth;

            var maxX = _paddingBorder.ActualWidth - _paddingBorderPadding;
            for (int i = Items.Count - 1; i >= 0; i--)
            {
                var item = (CarouselItem)ItemContainerGenerator.ContainerFromIndex(i);
                maxX -= item.ActualWidth;
                if (maxX < viewport)
                    return i - 1;
            }
            return Items.Count;
        }

        private void MoveRight()
        {
            SelectedIndex += 1;
        }

        private void MoveLeft()
        {
            // Stops at index 0, and does nothing at -1 when nothing is selected.
            if (SelectedIndex <= 0)
                return;
            SelectedIndex -= 1;
        }

        private void MoveToStart()
        {
            SelectedIndex = 0;
        }

        private void MoveToEnd()
        {
            SelectedIndex = Items.Count - 1;
        }

        /// <summary>
        /// Returns whether the key was consumed. For PageUp and PageDown the helpers' +1 and -1 are
        /// cancelled here, so the selection lands on the item whose edge first crossed the viewport
        /// boundary in each walk.
        /// </summary>
        private bool HandleKeyIternal(KeyEventArgs e)
        {
            var handled = true;
            switch (e.Key)
            {
                case Key.Left:
                    MoveLeft();
                    break;
                case Key.Right:
                    MoveRight();
                    break;
                case Key.Home:
                    MoveToStart();
                    break;
                case Key.End:
                    MoveToEnd();
                    break;
                case Key.PageUp:
                    SelectedIndex = IndexOfFirstItemFullyOnScreen() - 1;
                    break;
                case Key.PageDown:
                    SelectedIndex = IndexOfLastItemFullyOnScreen() + 1;
                    break;
                default:
                    handled = false;
                    break;
            }
            return handled;
        }

        /// <summary>
        /// Consumed keys are marked handled and skip the base Selector handling; all other keys go
        /// to the base class.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            var handled = HandleKeyIternal(e);
            if (handled)
            {
                e.Handled = true;
            }
            else
                base.OnKeyDown(e);
        }

        /// <summary>
        /// Returns the scroll offset that centres the selected item, or 0 when the selected item
        /// has no generated container.
        /// </summary>
        private double GetDesiredXOffset()
        {
            var item = (CarouselItem)ItemContainerGenerator.ContainerFromItem(SelectedItem);
            if (item == null)
                return 0.0;

            // E.g. a 600-wide viewport gives padding 300; with items 100 wide, index 2 has its
            // left edge at 200, so this returns 200 + 50 = 250. If the presenter sits inside the
            // left padding, the item's centre is at 300 + 250 = 550, the viewport centre.
            return GetItemXOffset(item) + item.ActualWidth / 2;
        }

        /// <summary>
        /// Raised while ScrollToDesiredOffset assigns SelectedIndex itself, so the handler below
        /// starts no animation and the direct scroll is used instead.
        /// </summary>
        private bool _dontHandleSelectionChange;

        private void CaraSelectorSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!AllControlsLoaded())
                return;

            // The buttons are refreshed before the early return, so they also update when the
            // selection is cleared or suppressed.
            UpdateButtonsState();

            if (SelectedItem == null || _dontHandleSelectionChange)
                return;

            if (_sb == null)
            {
                // Accelerates over the first tenth and decelerates over the last tenth of the
                // 0.2-second slide.
                _sb = new Storyboard { AccelerationRatio = .1, DecelerationRatio = .1 };

                _doubleAnimation1 = new DoubleAnimation
                {
                    Duration = new Duration(TimeSpan.FromSeconds(.2))
                };
                _sb.Children.Add(_doubleAnimation1);

                Storyboard.SetTarget(_doubleAnimation1, this);
                Storyboard.SetTargetProperty(_doubleAnimation1, new PropertyPath("HorizontalOffset"));
            }

            // From is read from the viewer each time, so a new selection during a running slide
            // starts from wherever the scroll has reached.
            _doubleAnimation1.To = GetDesiredXOffset();
            _doubleAnimation1.From = _scrollViewer.HorizontalOffset;

            _sb.Begin();
        }

        /// <summary>
        /// Both buttons are disabled when nothing is selected. Otherwise Left is disabled on the
        /// first item and Right on the last; e.g. with 5 items and index 4 only Left stays enabled.
        /// </summary>
        private void UpdateButtonsState()
        {
            if (!AllControlsLoaded())
                return;

            if (SelectedIndex == -1)
            {
                _moveLeft.IsEnabled = false;
                _moveRight.IsEnabled = false;
                return;
            }
            _moveLeft.IsEnabled = SelectedIndex != 0;
            _moveRight.IsEnabled = SelectedIndex != Items.Count - 1;
        }

        /// <summary>
        /// True only when the control is loaded, the template parts are found and every item has a
        /// loaded container; an empty item list passes once the first two hold.
        /// </summary>
        private bool AllControlsLoaded()
        {
            if (!IsLoaded || !_templateApplied)
                return false;

            foreach (var item in Items)
            {
                var carouselItem = (CarouselItem)ItemContainerGenerator.ContainerFromItem(item);
                if (carouselItem == null || !carouselItem.IsLoaded)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Scrolls without animation. When nothing is selected it first selects item 0, with the
        /// flag raised so the selection handler does not also start the storyboard.
        /// </summary>
        private void ScrollToDesiredOffset()
        {
            if (!AllControlsLoaded())
                return;

            // With no items there is nothing to select, so index 0 is never assigned.
            if (Items.Count == 0)
                return;

            _dontHandleSelectionChange = true;
            if (SelectedIndex == -1)
            {
                SelectedIndex = 0;
            }
            _dontHandleSelectionChange = false;

            _scrollViewer.ScrollToHorizontalOffset(GetDesiredXOffset());
        }

        /// <summary>
        /// Maps each data item to the container whose Loaded event is hooked, so the handler can be
        /// unhooked on removal or reset.
        /// </summary>
        private readonly IDictionary<object, CarouselItem> _carouselItems;
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // A reset carries no old items, so every recorded container is unhooked and forgotten
            // here.
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (CarouselItem item in _carouselItems.Values)
                {
                    item.Loaded -= CarouselItemLoaded;
                }
                _carouselItems.Clear();
            }
            if (e.NewItems != null)
            {
                foreach (var added in e.NewItems)
                {
                    var item = (CarouselItem)ItemContainerGenerator.ContainerFromItem(added);
                    // Items whose container is not generated yet are skipped.
                    if (item == null)
                        continue;
                    _carouselItems[added] = item;
                    item.Loaded += CarouselItemLoaded;
                }
            }
            if (e.OldItems != null)
            {
                foreach (var removed in e.OldItems)
                {
                    // A removed item may never have been recorded if it had no container when added.
                    CarouselItem removedItem;
                    if (!_carouselItems.TryGetValue(removed, out removedItem))
                        continue;
                    removedItem.Loaded -= CarouselItemLoaded;
                    _carouselItems.Remove(removed);
                }
            }
            UpdateButtonsState();
            ScrollToDesiredOffset();
        }

        /// <summary>
        /// Each container that finishes loading retries the padding and scroll; the retry after the
        /// last container loads is the first to pass AllControlsLoaded.
        /// </summary>
        private void CarouselItemLoaded(object sender, RoutedEventArgs e)
        {
            UpdatePadding();
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            ScrollToDesiredOffset();
            UpdateButtonsState();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Wraps each item in a CarouselItem, which the casts throughout this class depend on.
            return new CarouselItem();
        }

        public override void OnApplyTemplate()
        {
            Log.TraceMsg("CarouselSelector OnApplyTemplate");

            base.OnApplyTemplate();

            // Get the ScrollViewer that provides the ScrollBars and ScrollContentPresenter
            _scrollViewer = Template.FindName("PART_ScrollViewer", this) as ScrollViewer;
            _paddingBorder = Template.FindName("PART_PaddingBorder", this) as Border;
            _itemsPresenter = Template.FindName("PART_ItemsPresenter", this) as ItemsPresenter;
            _moveLeft = Template.FindName("PART_MoveLeft", this) as Button;
            _moveRight = Template.FindName("PART_MoveRight", this) as Button;

            // If any part is missing it returns before hooking the buttons, so _templateApplied
            // stays false.
            if (_scrollViewer == null || _paddingBorder == null || _itemsPresenter == null || _moveLeft == null || _moveRight == null)
                return;

            _moveLeft.Click += (s, e) => MoveLeft();
            _moveRight.Click += (s, e) => MoveRight();

            _templateApplied = true;
        }

        /// <summary>
        /// Sends a key event from other code through the same handling as a key pressed on this
        /// control.
        /// </summary>
        public void HandleKey(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        public void NotifyItemClicked(DependencyObject carouselItem, MouseButton mouseButton)
        {
            // Setting the selection here starts the same animated scroll as the keys and buttons.
            SelectedItem = ItemContainerGenerator.ItemFromContainer(carouselItem);
        }
    }
}
