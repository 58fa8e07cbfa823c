/*
 * Holds the empty dependency-property change handlers of AudioHook, and the icon handlers that
 * open the editor's flyout when the pointer enters an icon and close it when the pointer leaves.
 * AudioHookIcon and FlashHookIcon handle the pointer in the same way.
 */
using System.Windows;
using System.Windows.Input;

namespace Obrotro.ICA.MultimediaPolicies
{
    /// <summary>
    /// The dependency-property change callbacks of AudioHook; the coerce callbacks already update
    /// the controls, so nothing is left to do on change.
    /// </summary>
    public partial class AudioHook
    {
        /// <summary>
        /// Each handler gets the AudioHook as d and the old and new values in e. Leaving a handler
        /// empty accepts the change with no further work.
        /// </summary>
        private static void OnSoundQualityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnUseDefaultBufferSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnEnableRAVEChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnAllowRtpAudioChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnAllowMicrophoneRedirChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnEnableConferencingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnRAVEBufferSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnRtpAudioPortRangeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnUDPAudioOnServerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
        private static void OnEnableAudioPlugNPlayChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
    }

    /// <summary>
    /// Hovering the icon opens its editor's flyout, as hovering the hook itself does.
    /// </summary>
    public partial class AudioHookIcon
    {
        private bool mIsAvailable;

        private void Icon_MouseEnter(object sender, MouseEventArgs e)
        {
            // Editor is read without a check, so it must be assigned before the pointer can reach
            // the icon.
            Editor.Flyout.IsOpen = true;
        }

        private void Icon_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the icon always closes the flyout, whatever opened it.
            Editor.Flyout.IsOpen = false;
        }
    }

    public partial class FlashHookIcon
    {
        private bool mIsAvailable;

        private void Icon_MouseEnter(object sender, MouseEventArgs e)
        {
            // Does the same as AudioHookIcon, through this icon's own Editor.
            Editor.Flyout.IsOpen = true;
        }

        private void Icon_MouseLeave(object sender, MouseEventArgs e)
        {
            Editor.Flyout.IsOpen = false;
        }
    }
}
