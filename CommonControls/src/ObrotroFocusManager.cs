/*
 * Provides attached boolean properties that move keyboard focus to an element.
 * ScreenReaderFocusedElement acts only while a screen reader is enabled, FocusedElement only while
 * none is, and CommonFocusedElement always acts; all three go through FollowFocusValue. True
 * focuses the element once it is loaded and again each time it becomes visible, and false removes
 * those handlers. Focus calls are queued on the element's dispatcher rather than made inline.
 * IsFocused works on its own: it tries to focus at once and falls back to a single retry.
 */
namespace Obrotro.Console.CommonControls
{
    using System;
    using System.Windows;
    using System.Windows.Threading;

    public static class ObrotroFocusManager
    {
        /// <summary>
        /// ScreenReader.Enabled is read only when the value changes, so a later change of
        /// screen-reader state does not revisit elements already set. Attaching this to anything
        /// that is not a FrameworkElement throws.
        /// </summary>
        public static readonly DependencyProperty ScreenReaderFocusedElementProperty =
            DependencyProperty.RegisterAttached("ScreenReaderFocusedElement", typeof(bool), typeof(ObrotroFocusManager),
                new FrameworkPropertyMetadata(false, (s, e) =>
                {
                    var fe = s as FrameworkElement;
                    if (fe == null)
                    {
                        throw new InvalidOperationException("This DependencyProperty must be added to a framework element");
                    }

                    if (ScreenReader.Enabled)
                    {
                        FollowFocusValue(fe, (bool)e.NewValue);
                    }
                }));

        /// <summary>
        /// Same handling as the other two, but with no screen-reader condition.
        /// </summary>
        public static readonly DependencyProperty CommonFocusedElementProperty =
            DependencyProperty.RegisterAttached("CommonFocusedElement", typeof(bool), typeof(ObrotroFocusManager),
                new FrameworkPropertyMetadata(false, (s, e) =>
                {
                    var fe = s as FrameworkElement;
                    if (fe == null)
                    {
                        throw new InvalidOperationException("This DependencyProperty must be added to a framework element");
                    }

                    FollowFocusValue(fe, (bool)e.NewValue);
                }));

        /// <summary>
        /// The handlers are attached only when the new value is true, and detached when it is false.
        /// </summary>
        private static void FollowFocusValue(FrameworkElement fe, bool value)
        {
            // Removing handlers that were never added is harmless, so false can be applied to any
            // element.
            if (!value)
            {
                fe.IsVisibleChanged -= SetFocus;
                fe.Loaded -= FrameworkElementLoaded;
                return;
            }
            fe.IsVisibleChanged += SetFocus;
            // An element that is already loaded will not raise Loaded again, so it is focused
            // right away; otherwise focus waits for Loaded. The Loaded handler stays subscribed,
            // so the element is refocused each time it loads again until the value turns false.
            if (fe.IsLoaded)
            {
                Focus(fe);
            }
            else
            {
                fe.Loaded += FrameworkElementLoaded;
            }
        }

        public static bool GetScreenReaderFocusedElement(DependencyObject obj)
        {
            return (bool)obj.GetValue(ScreenReaderFocusedElementProperty);
        }

        public static void SetScreenReaderFocusedElement(DependencyObject obj, bool value)
        {
            obj.SetValue(ScreenReaderFocusedElementProperty, value);
        }

        public static bool GetCommonFocusedElement(DependencyObject obj)
        {
            return (bool)obj.GetValue(CommonFocusedElementProperty);
        }

        public static void SetCommonFocusedElement(DependencyObject obj, bool value)
        {
            obj.SetValue(CommonFocusedElementProperty, value);
        }

        public static readonly DependencyProperty FocusedElementProperty =
            DependencyProperty.RegisterAttached("FocusedElement", typeof(bool), typeof(ObrotroFocusManager),
                new FrameworkPropertyMetadata(false, (s, e) =>
                {
                    var fe = s as FrameworkElement;
                    if (fe == null)
                    {
                        throw new InvalidOperationException("This DependencyProperty must be added to a framework element");
                    }

                    // Mirror of the screen-reader property: this one acts only while no screen
                    // reader is enabled at the moment of the change.
                    if (!ScreenReader.Enabled)
                    {
                        FollowFocusValue(fe, (bool)e.NewValue);
                    }
                }));

        public static bool GetFocusedElement(DependencyObject obj)
        {
            return (bool)obj.GetValue(FocusedElementProperty);
        }

        public static void SetFocusedElement(DependencyObject obj, bool value)
        {
            obj.SetValue(FocusedElementProperty, value);
        }

        private static void SetFocus(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Focuses only when the element becomes visible, not when it hides.
            if ((bool)e.NewValue)
            {
                Focus(sender as UIElement);
            }
        }

        private static void FrameworkElementLoaded(object sender, RoutedEventArgs e)
        {
            // Ignores Loaded notifications whose original source is a different element.
            if (e.OriginalSource != sender)
            {
                return;
            }
            Focus(sender as UIElement);
        }

        /// <summary>
        /// Null is ignored, which covers senders that are not UIElements. Focus is queued at Input
        /// priority, so it runs after pending higher-priority work such as layout and rendering
        /// rather than inside the current call.
        /// </summary>
        public static void Focus(UIElement element)
        {
            if (element == null)
            {
                return;
            }
            element.Dispatcher.BeginInvoke(DispatcherPriority.Input,
                (Action)(() => element.Focus()));
        }

        public static bool GetIsFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusedProperty, value);
        }

        // Using a DependencyProperty as the backing store for IsFocused.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.RegisterAttached("IsFocused", typeof(bool), typeof(ObrotroFocusManager), new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

        /// <summary>
        /// WPF runs this callback only when the value actually changes, so focusing the element
        /// again needs the value to go false and back to true. Only true on a FrameworkElement has
        /// an effect. An immediate Focus is tried first; if it fails, the element retries once on
        /// Loaded or, when already loaded, once through the dispatcher at normal priority.
        /// </summary>
        private static void OnIsFocusedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var newValue = (bool)e.NewValue;
            if (newValue)
            {
                var fwe = d as FrameworkElement;
                if (fwe != null)
                {
                    if (fwe.Focus())
                    {
                        return;
                    }

                    if (!fwe.IsLoaded)
                    {
                        fwe.Loaded += FocusOnLoad;
                    }
                    else
                    {
                        d.Dispatcher.BeginInvoke((Action)(() => { fwe.Focus(); }));
                    }
                }
            }
        }

        private static void FocusOnLoad(object sender, RoutedEventArgs e)
        {
            var fwe = (FrameworkElement) sender;
            // Unsubscribes before queuing focus, so the handler serves only the first Loaded after
            // the request.
            fwe.Loaded -= FocusOnLoad;
            fwe.Dispatcher.BeginInvoke((Action)(() => { fwe.Focus(); }));
        }
    }
}
