/*
 * A content presenter that tracks the visual child its content generates, stores it in
 * GeneratedChild and tells listeners through a bubbling GeneratedChildChanged event after each
 * template application. Whenever a visual child is added, the text foreground and font properties
 * are forwarded from this presenter to that child, so the generated content follows the
 * presenter's text settings.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;

namespace Obrotro.Console.CommonControls.InternalControls
{
    internal class ObrotroContentPresenter : ContentPresenter
    {
        /// <summary>
        /// Text properties passed on to each FrameworkElement child in OnVisualChildrenChanged.
        /// </summary>
        private static readonly DependencyProperty[] PropertiesToForward =
            new DependencyProperty[]
            {
                TextElement.ForegroundProperty,
                TextElement.FontFamilyProperty,
                TextElement.FontSizeProperty,
                TextElement.FontStretchProperty,
                TextElement.FontStyleProperty,
                TextElement.FontWeightProperty
            };

        /// <summary>
        /// Has no change callback. It is written by OnApplyTemplate and OnVisualChildrenChanged.
        /// </summary>
        public static readonly DependencyProperty GeneratedChildProperty =
            DependencyProperty.Register("GeneratedChild", typeof (DependencyObject),
                                        typeof (ObrotroContentPresenter),
                                        new FrameworkPropertyMetadata((PropertyChangedCallback) null));

        public static readonly RoutedEvent GeneratedChildChangedEvent =
            EventManager.RegisterRoutedEvent("GeneratedChildChanged", RoutingStrategy.Bubble,
                                             typeof (RoutedEventHandler), typeof (ObrotroContentPresenter));

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Takes the first visual child as the generated content.
            GeneratedChild = VisualTreeHelper.GetChild(this, 0);

            // Raised after GeneratedChild is set, so handlers read the new value. It fires on
            // every template application, even if the child is the same object.
            RaiseEvent(new RoutedEventArgs(GeneratedChildChangedEvent));
        }

        public DependencyObject GeneratedChild
        {
            get { return (DependencyObject) GetValue(GeneratedChildProperty); }
            set { SetValue(GeneratedChildProperty, value); }
        }

        public event RoutedEventHandler GeneratedChildChanged
        {
            add { AddHandler(GeneratedChildChangedEvent, value); }
            remove { RemoveHandler(GeneratedChildChangedEvent, value); }
        }

        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            // When a child is only removed, visualAdded is null, so GeneratedChild becomes null
            // too.
            GeneratedChild = visualAdded;

            var fe = visualAdded as FrameworkElement;
            if (fe != null)
            {
                // Only FrameworkElement children receive forwarded properties; other visuals just
                // get recorded.
                fe.AddPropertyForwarders(this, PropertiesToForward);
            }
        }
    }
}
