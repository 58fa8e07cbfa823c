/*
 * A base window that throws on Loaded unless it was shown through ShowWindow while
 * NeedToUseShowWindow is true. It couples itself to the WindowBaseViewModel set as its
 * DataContext. ShowWindow resolves an IMessageDialog from the view model's container and runs its
 * progress window, and only if that succeeds does it show the window modally through the
 * IDialogHost. The DataContext handler subscribes to the view model's RequestClose, which sets
 * DialogResult, while Loaded and Closed report opening and closing to the view model. Protected
 * helpers compute the monitor's working area in device-independent units and clamp Top or Left
 * into a rectangle.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.DialogHost;
using Obrotro.Console.CommonControls.Services;

namespace Obrotro.Console.CommonControls {
    /// <summary>
    /// Base class for all wizard windows within console
    /// Handles things like:
    ///  * Not using ShowWindow
    ///  * DataContextChanged
    ///  * closing the window (executing close commands, etc)
    /// 
    /// Derived classes are required to used ShowWindow
    /// </summary>
    public class WindowBase : Window {
        /// <summary>
        /// The view model whose RequestClose is currently subscribed; it is replaced or cleared on
        /// every DataContext change.
        /// </summary>
        private WindowBaseViewModel _currentWindowViewModel;
        /// <summary>
        /// Set only by ShowWindow and checked by CheckShowedSafely on Loaded.
        /// </summary>
        private bool _showWizardWindowCalled;
        private bool _needToUseShowWindow = true;

        public WindowBase() {
            DataContextChanged += WindowBaseDataContextChanged;
            Loaded += WindowBaseLoaded;

            ShowInTaskbar = false;
        }

        /// <summary>
        /// Derived classes can set this to false so the window can load without going through
        /// ShowWindow.
        /// </summary>
        protected bool NeedToUseShowWindow {
            get { return _needToUseShowWindow; }
            set { _needToUseShowWindow = value; }
        }

        public bool ShowMinimizeMaximizeButton {
            get; set;
        }

        /// <summary>
        /// CheckShowedSafely runs first, so a window shown the wrong way throws before its view
        /// model receives WindowOpened. Closed is hooked here, so only windows that reached Loaded
        /// report WindowClosed.
        /// </summary>
        private void WindowBaseLoaded(object sender,  RoutedEventArgs e) {
            CheckShowedSafely();
            Closed += WindowBaseClosed;
            if (_currentWindowViewModel != null) {
                _currentWindowViewModel.WindowOpened(this);
            }

            if (!ShowMinimizeMaximizeButton) {
                HideMinimizeAndMaximizeButtons();
            }
        }

        /// <summary>
        /// Detaches both handlers, so the view model's RequestClose event no longer refers to this
        /// window after it closes.
        /// </summary>
        private void WindowBaseClosed(object sender, EventArgs e) {
            Closed -= WindowBaseClosed;
            if (_currentWindowViewModel != null) {
                _currentWindowViewModel.RequestClose -= ViewModelRequestClose;
                _currentWindowViewModel.WindowClosed();
            }
        }

        private void WindowBaseDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            // Unhooks the previous view model first, so a replaced view model can no longer set
            // this window's DialogResult.
            if (!ReferenceEquals(_currentWindowViewModel, null)) {
                _currentWindowViewModel.RequestClose -= ViewModelRequestClose;
                _currentWindowViewModel = null;
            }

            // attached to new view model
            if (!ReferenceEquals(DataContext, null)) {
                var context = DataContext as WindowBaseViewModel;
                // A non-null DataContext of any other type throws. A null DataContext is allowed
                // and leaves the window without a view model.
                if (context == null) {
                    throw new InvalidOperationException("DataContext must be set to an object that inherits from WindowBaseViewModel");
                }
                context.RequestClose += ViewModelRequestClose;
                _currentWindowViewModel = context;
            }
        }

        /// <summary>
        /// Setting DialogResult closes the window, and it is valid only while the window is shown
        /// as a dialog. A cancelled request maps to false and any other request to true.
        /// </summary>
        private void ViewModelRequestClose(object sender, WindowCloseEventArgs e) {
            if (e.Canceled) {
                DialogResult = false;
            }
            else {
                DialogResult = true;
            }
        }

        private void HideMinimizeAndMaximizeButtons() {
            var window = NativeWindow.GetWindowFromWpf(this);
            
            window.MinimizeBox = false;
            window.MaximizeBox = false;
            window.SysMenu = false;
        }

        private void CheckShowedSafely() {
            if (NeedToUseShowWindow) {
                if (!_showWizardWindowCalled) {
                    throw new InvalidOperationException("ShowWindow must be used to show PageContainerWindows");
                }
            }
        }

        protected double GetPositionToStayInScreenVertical(Rect screen) {
            var border = new { Top, Bottom = Top + Height };
            // Example: a screen with Top 0 and Bottom 800, and a window with Top 700 and Height
            // 200, gives a bottom of 900, so the window moves to 700 - 100 = 600. A window taller
            // than the screen is pinned to screen.Top and overhangs the bottom.
            if (Top < screen.Top) {
                // above the screen.
                return screen.Top;
            }

            if (border.Bottom > screen.Bottom) {
                // below the screen; move back as far as we can.
                var position = border.Top - (border.Bottom - screen.Bottom);

                // Move back as far as we can go without disappearing off the top.
                return Math.Max(position, screen.Top);
            }

            return Top; // no problem.
        }

        protected double GetPositionToStayInScreenHorizontal(Rect screen) {
            // Uses Width, not ActualWidth; with a NaN Width the right-edge test is false, so only
            // the left clamp can apply. The vertical helper behaves the same way with Height.
            var border = new { Left, Right = Left + Width };

            if (border.Left < screen.Left) {
                // left of the screen.
                return screen.Left;
            }

            if (border.Right > screen.Right) {
                // right of the screen; move back as far as we can.
                var position = border.Left - (border.Right - screen.Right);

                // Move back as far as we can go without disappearing off the left.
                return Math.Max(position, screen.Left);
            }

            return Left; // no problem.
        }

        protected Rect GetAvailableScreenArea() {
            return GetAvailableScreenArea(0, 0);
        }

        /// <summary>
        /// The borders shrink the size by their full amount but move the origin by only half.
        /// Example: a working area of 0,0 1920x1040 with borders of 20 and 40 gives Rect(-10, -20,
        /// 1900, 1000).
        /// </summary>
        protected Rect GetAvailableScreenArea(double borderWidth, double borderHeight) {
            Rect screenWorkingArea = GetScreenWorkingArea();

            bool areaIsInf = double.IsInfinity(screenWorkingArea.Width) ||
                             double.IsInfinity(screenWorkingArea.Height);
            bool areaIsTooSmall = !areaIsInf && ((screenWorkingArea.Width - borderWidth) < 0 ||
                                                 (screenWorkingArea.Height - borderHeight) < 0);
            // An infinite working area, or borders larger than the screen, returns a rect that
            // starts at negative infinity and has infinite size.
            if (areaIsInf || areaIsTooSmall) {
                return new Rect(double.NegativeInfinity, double.NegativeInfinity, double.PositiveInfinity,
                                double.PositiveInfinity);
            }

            return new Rect(screenWorkingArea.Left - borderWidth / 2, screenWorkingArea.Top - borderHeight / 2,
                screenWorkingArea.Width - borderWidth, screenWorkingArea.Height - borderHeight);
        }

        private Rect GetScreenWorkingArea() {
            // Screen.FromHandle picks the monitor holding the largest part of the window. Its
            // WorkingArea excludes the taskbar and is measured in device pixels.
            IntPtr hWnd = new WindowInteropHelper(this).Handle;
            Screen screen = Screen.FromHandle(hWnd);
            var rect = new Rect(screen.WorkingArea.Left, screen.WorkingArea.Top, screen.WorkingArea.Width,
                                screen.WorkingArea.Height);

            var source = PresentationSource.FromVisual(this);

            if (source == null || source.CompositionTarget == null) {
                return new Rect(double.NegativeInfinity, double.NegativeInfinity, double.PositiveInfinity,
                                double.PositiveInfinity);
            }

            // TransformFromDevice converts pixels to device-independent units. Example: at 150%
            // scaling, a 1920-pixel-wide area becomes 1280 units wide. Transforming the size as a
            // Vector ignores any translation.
            Matrix matrix = source.CompositionTarget.TransformFromDevice;

            return new Rect(matrix.Transform(rect.TopLeft), matrix.Transform(new Vector(rect.Width, rect.Height)));
        }

        public bool ShowWindow(IDialogHost dialogHost) {
            if (dialogHost == null) {
                throw new ArgumentNullException("dialogHost");
            }

            Log.TraceMajorActionBegin("Window: {0} shown", GetType());
            
            var viewModel = DataContext as WindowBaseViewModel;
            if (viewModel == null) {
                throw new InvalidOperationException("WindowBase must have a DataContext which inherits from WindowBaseViewModel");
            }

            // Set before the window is shown, so the Loaded check passes when Loaded fires during
            // dialogHost.ShowDialog.
            _showWizardWindowCalled = true;

            bool dialogResult = false;

            var dialog = viewModel.Container.Resolve<IMessageDialog>();
            // When the progress window returns false, the window is never shown and ShowWindow
            // returns false. InitOnBackgroundThread is passed on unchanged.
            if (dialog.ShowProgressWindow(dialogHost, viewModel.InitOnBackgroundThread)) {
                dialogResult = dialogHost.ShowDialog(this);
            }

            // The end trace is written on both the shown and the skipped path. An exception from
            // Resolve or from showing leaves it unwritten.
            Log.TraceMajorActionEnd("Window: {0} closed with result, {1}", GetType(), dialogResult);
            return dialogResult;
        }
    }
}
