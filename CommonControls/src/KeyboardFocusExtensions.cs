/*
 * Attached properties that let a style show a focus cue only for keyboard focus. Setting
 * TrackKeyboardFocusState to true on a FrameworkElement subscribes to its keyboard-focus changes.
 * On each change, ShowKeyboardFocus is recomputed: true only when the element is focused and
 * either the keyboard was the most recent input device or system keyboard cues are on.
 */
using System.Windows;
using System.Windows.Input;

namespace Obrotro.Console.CommonControls
{
    public static class KeyboardFocusExtensions
    {
        /// <summary>
        /// The change callback adds or removes the focus handler. WPF calls it only when the value
        /// actually changes, so setting true twice cannot subscribe twice.
        /// </summary>
        public static readonly DependencyProperty TrackKeyboardFocusStateProperty =
            DependencyProperty.RegisterAttached("TrackKeyboardFocusState", typeof (bool),
                                                typeof (KeyboardFocusExtensions),
                                                new UIPropertyMetadata(false, TrackKeyboardFocusStateChanged));

        public static bool GetTrackKeyboardFocusState(DependencyObject obj)
        {
            return (bool) obj.GetValue(TrackKeyboardFocusStateProperty);
        }

        public static void SetTrackKeyboardFocusState(DependencyObject obj, bool value)
        {
            obj.SetValue(TrackKeyboardFocusStateProperty, value);
        }

        /// <summary>
        /// Written by UpdateShowKeyboardFocus. Turning tracking off does not reset it, so it keeps
        /// its last value.
        /// </summary>
        public static readonly DependencyProperty ShowKeyboardFocusProperty =
            DependencyProperty.RegisterAttached("ShowKeyboardFocus",
                                                typeof(bool), typeof(KeyboardFocusExtensions),
                                                new UIPropertyMetadata(false));

        public static bool GetShowKeyboardFocus(DependencyObject obj)
        {
            return (bool)obj.GetValue(ShowKeyboardFocusProperty);
        }

        public static void SetShowKeyboardFocus(DependencyObject obj, bool value)
        {
            obj.SetValue(ShowKeyboardFocusProperty, value);
        }


        private static void TrackKeyboardFocusStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fe = d as FrameworkElement;
            // Elements other than FrameworkElement are ignored, so the flag has no effect on them.
            if (fe == null)
                return;

            if ((bool)e.NewValue)
                fe.IsKeyboardFocusedChanged += UpdateShowKeyboardFocus;
            else
                fe.IsKeyboardFocusedChanged -= UpdateShowKeyboardFocus;
        }

        private static void UpdateShowKeyboardFocus(object sender, DependencyPropertyChangedEventArgs e)
        {
            var fe = (FrameworkElement)sender;
            // Example: focus arriving through Tab gives true, while focus from a mouse click with
            // keyboard cues off gives false. Losing focus always gives false.
            SetShowKeyboardFocus(fe, fe.IsKeyboardFocused && (IsKeyboardMostRecentInputDevice() || SystemParameters.KeyboardCues));
        }

        static bool IsKeyboardMostRecentInputDevice()
        {
            // Checks whether the most recent input came from a keyboard.
            return InputManager.Current.MostRecentInputDevice is KeyboardDevice;
        }
    }
}
