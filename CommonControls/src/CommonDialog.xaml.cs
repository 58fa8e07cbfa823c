/*
 * Hosts a view-model-driven view inside a WindowBase dialog. The constructor looks up the view
 * type registered for the view model's runtime type through AutoDataTemplateResourceDictionary,
 * creates an instance of it, and makes the view model the data context of both the view and the
 * window. After the window loads, a deferred dispatcher callback stops sizing to content, turns
 * the content's size limits into window size limits, and moves the content's input bindings up to
 * the window. The WindowResizeMode attached property, read from the content, picks the window's
 * resize mode. A private attached flag on the content keeps the binding move from running twice.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using Obrotro.Console.CommonControls;

namespace Obrotro.Console.CommonControls {
    /// <summary>
    /// Interaction logic for CommonDialog.xaml.
    /// </summary>
    public partial class CommonDialog : WindowBase {
        /// <summary>
        /// viewModel must be non-null, since its properties are read straight away. Construction
        /// throws InvalidOperationException when no view is registered for the view model's exact
        /// runtime type.
        /// </summary>
        internal CommonDialog(WindowBaseViewModel viewModel) {
            InitializeComponent();

            Loaded += HandleLoaded;

            ShowInTaskbar = viewModel.ShowInTaskBar;
            // Only taskbar-visible dialogs are centered on the screen; the others keep the
            // window's default startup location.
            if (ShowInTaskbar) {
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            ShowMinimizeMaximizeButton = viewModel.ShowMinimizeMaximizeButton;

            Type viewType;
            if (!AutoDataTemplateResourceDictionary.TryGetViewForViewModel(viewModel.GetType(), out viewType)) {
                throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "No view defined for viewmodel {0}", viewModel.GetType()));
            }

            // The registered view type must derive from FrameworkElement and have a public
            // parameterless constructor, or this cast or Activator.CreateInstance throws.
            var view = ((FrameworkElement)Activator.CreateInstance(viewType));
            view.DataContext = viewModel;
            view.HorizontalAlignment = HorizontalAlignment.Stretch;
            view.VerticalAlignment = VerticalAlignment.Stretch;
            WindowContent = view;
            // Setting the window's DataContext raises WindowBase's DataContextChanged handler,
            // which hooks the view model's RequestClose; ShowWindow later reads this same
            // DataContext.
            DataContext = viewModel;
        }

        void HandleLoaded(object sender, RoutedEventArgs e) {
            // Deferred through BeginInvoke so it runs after the Loaded layout pass, when
            // ActualWidth and ActualHeight of both the window and the content hold their laid-out
            // sizes.
            this.Dispatcher.BeginInvoke((System.Action)(() => {
                SizeToContent = SizeToContent.Manual;
                ResizeMode = GetWindowResizeMode(WindowContent);
                // Each window limit is the content limit plus the window's chrome. Example: window
                // ActualWidth 500, content ActualWidth 480 and content MinWidth 300 give MinWidth
                // 500 - (480 - 300) = 320.
                if (IsNormalValue(WindowContent.MinWidth))  MinWidth  = ActualWidth  - (WindowContent.ActualWidth  - WindowContent.MinWidth);
                if (IsNormalValue(WindowContent.MinHeight)) MinHeight = ActualHeight - (WindowContent.ActualHeight - WindowContent.MinHeight);
                if (IsNormalValue(WindowContent.MaxWidth))  MaxWidth  = ActualWidth  - (WindowContent.ActualWidth  - WindowContent.MaxWidth);
                if (IsNormalValue(WindowContent.MaxHeight)) MaxHeight = ActualHeight - (WindowContent.ActualHeight - WindowContent.MaxHeight);
                // Clearing the content's explicit size and pinning the window to its current
                // actual size lets the content stretch with the window when it is resized.
                WindowContent.Width = double.NaN;
                WindowContent.Height = double.NaN;
                Width = ActualWidth;
                Height = ActualHeight;
                
                // Because window container no longer actually contains the window (to work around win2003 selection bugs), 
                // we're going to transplant any input bindings we find up to the window
                TransplantInputBindings();
            }));
        }

        /// <summary>
        /// Rejects NaN and both infinities, so content limits left at an infinite MaxWidth or
        /// MaxHeight leave the window's limits untouched.
        /// </summary>
        static bool IsNormalValue(double value) {
            return !double.IsNaN(value) && !double.IsNegativeInfinity(value) && !double.IsPositiveInfinity(value);
        }

        /// <summary>
        /// Replaces the window's own input bindings with the content's and then empties the
        /// content's collection. The flag is stored on the content, so a second Loaded with the
        /// same content returns here without touching either collection.
        /// </summary>
        void TransplantInputBindings() {
            // Don't do this transplanting thing more than once, or we'll lose bindings and crash.
            if (GetInputBindingsTransplanted(WindowContent)) return;

            InputBindings.Clear();
            foreach (InputBinding binding in WindowContent.InputBindings) {
                InputBindings.Add(binding);
            }
            WindowContent.InputBindings.Clear();
            SetInputBindingsTransplanted(WindowContent, true);
        }

        public static readonly DependencyProperty WindowContentProperty =
            DependencyProperty.Register(
                "WindowContent",
                typeof(FrameworkElement),
                typeof(CommonDialog),
                new UIPropertyMetadata(null));
        
        public FrameworkElement WindowContent {
            get { return (FrameworkElement)GetValue(WindowContentProperty); }
            set { SetValue(WindowContentProperty, value); }
        }

        /// <summary>
        /// Set on the content element, not on the window; HandleLoaded reads it from WindowContent
        /// and falls back to CanResize when it is unset.
        /// </summary>
        public static readonly DependencyProperty WindowResizeModeProperty =
            DependencyProperty.RegisterAttached(
                "WindowResizeMode",
                typeof(ResizeMode),
                typeof(CommonDialog),
                new UIPropertyMetadata(ResizeMode.CanResize));

        public static ResizeMode GetWindowResizeMode(DependencyObject obj) {
            return (ResizeMode)obj.GetValue(WindowResizeModeProperty);
        }

        public static void SetWindowResizeMode(DependencyObject obj, ResizeMode value) {
            obj.SetValue(WindowResizeModeProperty, value);
        }

        /// <summary>
        /// Private per-element marker, set once the element's input bindings have been moved to the
        /// window.
        /// </summary>
        private static readonly DependencyProperty InputBindingsTransplantedProperty =
            DependencyProperty.RegisterAttached(
                "InputBindingsTransplanted",
                typeof(bool),
                typeof(CommonDialog),
                new UIPropertyMetadata(false));
        
        static bool GetInputBindingsTransplanted(DependencyObject obj) {
            return (bool)obj.GetValue(InputBindingsTransplantedProperty);
        }
        
        static void SetInputBindingsTransplanted(DependencyObject obj, bool value) {
            obj.SetValue(InputBindingsTransplantedProperty, value);
        }
    }
}
