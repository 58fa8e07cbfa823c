/*
 * Backs a WPF audio policy editor. A value converter turns a stored int into a status word, and
 * AudioHook registers int and string dependency properties for each audio setting. Each int
 * property's coerce callback runs on the instance: it swaps an allow, prohibit or bandwidth image
 * and enables or disables dependent controls. It also shows one shared PolicyStateNotifier unless
 * the value is 0, so the last property coerced decides that notifier. The RAVE and default buffer
 * size callbacks each read the other's current value, and UpdateDependencies applies both rules
 * together; mouse handlers open and close the editor's flyout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Data;
using Obrotro;
using Obrotro.GroupPolicy.Utilities;
using System.Globalization;

namespace Obrotro.ICA.MultimediaPolicies
{
    #region IconConverter
    /// <summary>
    /// Maps a numeric policy state to a label: null is treated as 0 and gives Receiver, 2 gives
    /// Enabled, and every other number gives Disabled. System.Convert.ToInt32 throws for values it
    /// cannot convert, such as non-numeric text.
    /// </summary>
    [ValueConversion(typeof(Boolean), typeof(string))]
    public class ReceiverConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int IntValue = 0;

            if (value != null)
            {
                IntValue = System.Convert.ToInt32(value);
            }

            // A Boolean converts to 0 or 1, so false yields Receiver and true falls to the default
            // case.
            switch (IntValue)
            {
                case 2:
                    return "Enabled";

                case 0:
                    return "Receiver";
                default:
                    return "Disabled";

            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            //This function is never called
            return null;
        }
    }
    #endregion //IconConverter


    /// <summary>
    /// Interaction logic for AudioHook.xaml
    /// </summary>
    public partial class AudioHook : IPolicySettingEditor
    {
        #region IPolicySettingEditor
        /// <summary>
        /// Gets or sets the IPolicyEditor
        /// </summary>
        public IPolicyEditor Editor { get; set; }
        /// <summary>
        /// Backing store for IsAvailable; it starts false and changes only through the setter,
        /// which does no other work.
        /// </summary>
        private bool mIsAvailable = false;

        /// <summary>
        /// Gets or sets the connection status with the server
        /// </summary>
        public bool IsAvailable
        {
            get { return mIsAvailable; }
            set { mIsAvailable = value; }
        }

        #region BINDINGS_SWF

        /// <summary>
        /// DependencyProperty for the Sound Quality
        /// </summary>
        public int uSoundQuality
        {
            get { return (int)GetValue(uSoundQualityProperty); }
            set { SetValue(uSoundQualityProperty, value); }
        }

        /// <summary>
        /// Registered with default 0 and a coerce lambda that casts the owner to AudioHook, because
        /// the static registration has no instance and the coerce method needs this control's named
        /// elements. WPF coerces before raising the changed callback, so OnSoundQualityChanged
        /// receives the coerced value.
        /// </summary>
        public static readonly DependencyProperty uSoundQualityProperty =
            DependencyProperty.Register("uSoundQuality", typeof(int), typeof(AudioHook),
            new FrameworkPropertyMetadata(0,
            new PropertyChangedCallback(OnSoundQualityChanged),
            new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceSoundQualityState(d, v))));

        /// <summary>
        /// DependencyProperty sets the buffer size
        /// </summary>
        public int uUseDefaultBufferSize
        {
            get { return (int)GetValue(uUseDefaultBufferSizeProperty); }
            set { SetValue(uUseDefaultBufferSizeProperty, value); }
        }

        /// <summary>
        /// Stores the default buffer size state as 0 NotConfigured, 1 Disabled or 2 Enabled,
        /// following UseDefaultBufferSizeControl; its coerce callback keeps the value and only
        /// adjusts controls.
        /// </summary>
        public static readonly DependencyProperty uUseDefaultBufferSizeProperty = DependencyProperty.Register
        ("uUseDefaultBufferSize", typeof(int), typeof(AudioHook), new FrameworkPropertyMetadata(0,
            new PropertyChangedCallback(OnUseDefaultBufferSizeChanged), new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceBufferSizeState(d, v))));

        /// <summary>
        /// Disables the custom buffer size box and its buttons only when RAVE is Allow (2) and the
        /// default size is Enabled (2); every other pair enables them, and the value passes through
        /// unchanged. Example: RAVE 2 with value 1 enables the controls, while RAVE 2 with value 2
        /// disables them. uEnableRAVE is read as it currently stands, so a later RAVE change is
        /// handled by CoerceEnableRAVEState.
        /// </summary>
        public object CoerceBufferSizeState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            if ((uEnableRAVE == 2) && (intValue == 2))
            {
                this.BufferSizeValue.IsEnabled = false;
                this.StackBufferSizeButtons.IsEnabled = false;
            }
            else
            {
                this.BufferSizeValue.IsEnabled = true;
                this.StackBufferSizeButtons.IsEnabled = true;
            }


            // Only this call's value decides the shared notifier: 0 hides it and anything else
            // shows it, whatever the other properties hold.
            if (intValue == 0)
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            else
                this.PolicyStateNotifier.Visibility = Visibility.Visible;

            return intValue;
        }

        /// <summary>
        /// DependencyProperty for the Enable RAVE setting
        /// </summary>
        public int uEnableRAVE
        {
            get { return (int)GetValue(uEnableRAVEProperty); }
            set { SetValue(uEnableRAVEProperty, value); }
        }

        /// <summary>
        /// Three-way RAVE state using EnableRAVEControl numbering; its coerce callback also drives
        /// the buffer controls, so this value affects four elements.
        /// </summary>
        public static readonly DependencyProperty uEnableRAVEProperty = DependencyProperty.Register
           ("uEnableRAVE", typeof(int), typeof(AudioHook),
           new FrameworkPropertyMetadata(0,
           new PropertyChangedCallback(OnEnableRAVEChanged),
           new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceEnableRAVEState(d, v))));

        /// <summary>
        /// DependencyProperty enables real time audio transport for UDP audio and
        /// determines whether connections are established directly between clients
        /// and user devices or routed through XenApp and RalveVan.
        /// </summary>
        public int uAllowRtpAudio
        {
            get { return (int)GetValue(uAllowRtpAudioProperty); }
            set { SetValue(uAllowRtpAudioProperty, value); }
        }

        /// <summary>
        /// Three-way state using AllowRtpAudioControl numbering; in the coerce callback, Prohibit
        /// (1) disables the port range box, its label and the UDP-on-server control.
        /// </summary>
        public static readonly DependencyProperty uAllowRtpAudioProperty = DependencyProperty.Register
           ("uAllowRtpAudio", typeof(int), typeof(AudioHook),
           new FrameworkPropertyMetadata(0,
           new PropertyChangedCallback(OnAllowRtpAudioChanged),
           new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceAllowRtpAudioState(d, v))));


        /// <summary>
        /// DependencyProperty allows control of microphone audio quality.
        /// </summary>
        public int uAllowMicrophoneRedir
        {
            get { return (int)GetValue(uAllowMicrophoneRedirProperty); }
            set { SetValue(uAllowMicrophoneRedirProperty, value); }
        }

        public static readonly DependencyProperty uAllowMicrophoneRedirProperty = DependencyProperty.Register
            ("uAllowMicrophoneRedir", typeof(int), typeof(AudioHook),
            new FrameworkPropertyMetadata(0,
            new PropertyChangedCallback(OnAllowMicrophoneRedirChanged),
            new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceAllowMicrophoneRedirState(d, v))));


        /// <summary>
        /// DependencyProperty to enable/disable bidirectional audio 
        /// </summary>
        public int uEnableConferencing
        {
            get { return (int)GetValue(uEnableConferencingProperty); }
            set { SetValue(uEnableConferencingProperty, value); }
        }

        public static readonly DependencyProperty uEnableConferencingProperty = DependencyProperty.Register
          ("uEnableConferencing", typeof(int), typeof(AudioHook), new FrameworkPropertyMetadata(0,
              new PropertyChangedCallback(OnEnableConferencingChanged), new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceEnableConferencingState(d, v))));


        /// <summary>
        /// DependencyProperty sets the buffer size numeric value as string
        /// </summary>
        public string uRAVEBufferSize
        {
            get { return (string)GetValue(uRAVEBufferSizeProperty); }
            set { SetValue(uRAVEBufferSizeProperty, value); }
        }

        /// <summary>
        /// String property with default 200 and no coerce callback, so this registration stores any
        /// text as given, non-numeric text included.
        /// </summary>
        public static readonly DependencyProperty uRAVEBufferSizeProperty = DependencyProperty.Register
         ("uRAVEBufferSize", typeof(string), typeof(AudioHook),
         new FrameworkPropertyMetadata("200",
             new PropertyChangedCallback(OnRAVEBufferSizeChanged)));

        /// <summary>
        /// DependencyProperty: Defines the range of IP ports that the audio stream uses for UDP audio. 
        /// The ports are specified in the form: First Port Number:Last Port Number.
        /// Valid entries are in the range 1024–65535.
        /// </summary>
        public string uRtpAudioPortRange
        {
            get { return (string)GetValue(uRtpAudioPortRangeProperty); }
            set { SetValue(uRtpAudioPortRangeProperty, value); }
        }

        /// <summary>
        /// Default 16330:16333 in first:last form. No coerce callback is registered, so this
        /// property itself does not enforce the format or the 1024 to 65535 range.
        /// </summary>
        public static readonly DependencyProperty uRtpAudioPortRangeProperty = DependencyProperty.Register
         ("uRtpAudioPortRange", typeof(string), typeof(AudioHook),
         new FrameworkPropertyMetadata("16330:16333",
             new PropertyChangedCallback(OnRtpAudioPortRangeChanged)));

        /// <summary>
        /// DependencyProperty for UDP audio on client or server. 
        /// Allows client-to-host audio transport over UDP instead of TCP.
        /// </summary>
        public int uUDPAudioOnServer
        {
            get { return (int)GetValue(uUDPAudioOnServerProperty); }
            set { SetValue(uUDPAudioOnServerProperty, value); }
        }

        /// <summary>
        /// Uses UDPAudioOnServerControl numbering, where 0 means UseDefault rather than
        /// NotConfigured.
        /// </summary>
        public static readonly DependencyProperty uUDPAudioOnServerProperty = DependencyProperty.Register
            ("uUDPAudioOnServer", typeof(int), typeof(AudioHook),
            new FrameworkPropertyMetadata(0,
            new PropertyChangedCallback(OnUDPAudioOnServerChanged),
            new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceUDPAudioOnServerState(d, v))));

        /// <summary>
        /// DependencyProperty for the audio Plug and Play setting.
        /// </summary>
        public int uEnableAudioPlugNPlay
        {
            get { return (int)GetValue(uEnableAudioPlugNPlayProperty); }
            set { SetValue(uEnableAudioPlugNPlayProperty, value); }
        }

        public static readonly DependencyProperty uEnableAudioPlugNPlayProperty = DependencyProperty.Register
           ("uEnableAudioPlugNPlay", typeof(int), typeof(AudioHook),
           new FrameworkPropertyMetadata(0,
           new PropertyChangedCallback(OnEnableAudioPlugNPlayChanged),
           new CoerceValueCallback((d, v) => ((AudioHook)d).CoerceEnableAudioPlugNPlayState(d, v))));


        /// <summary>
        /// Only updates the shared notifier and returns the int unchanged; unlike
        /// CoerceBufferSizeState, it touches no buffer controls. The unboxing cast throws
        /// InvalidCastException if the value is not a boxed int.
        /// </summary>
        public object CoerceBufferSizeValue(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            if (intValue == 0)
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            else
                this.PolicyStateNotifier.Visibility = Visibility.Visible;

            return intValue;
        }

        /// <summary>
        /// Accepts 0, 2, 3 and 4, showing either no image or the low, medium or high bandwidth
        /// image; 1 and any other number are coerced to 0.
        /// </summary>
        public object CoerceSoundQualityState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            // Visibility is decided from the value as passed in, before the switch below may
            // replace it with 0, so an input of 1 shows the notifier while 0 is stored.
            if (intValue == 0)
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            else
                this.PolicyStateNotifier.Visibility = Visibility.Visible;

            switch (intValue)
            {
                case 0:
                    this.soundQualityThing.Source = null;
                    break;

                case 2:
                    soundQualityThing.Source = AssetDelegator.Instance.GetImage("network_bandwidth_low.png");
                    break;
                case 3:
                    soundQualityThing.Source = AssetDelegator.Instance.GetImage("network_bandwidth_medium.png");
                    break;
                case 4:
                    soundQualityThing.Source = AssetDelegator.Instance.GetImage("network_bandwidth_high.png");
                    break;
                // Example: 5 reaches here, the image is cleared and 0 is returned, so the property
                // stores 0.
                default:
                    intValue = 0;
                    this.soundQualityThing.Source = null;
                    break;
            }
            return intValue;
        }

        /// <summary>
        /// Allow (2) and NotConfigured (0) enable the RAVE and default buffer size controls, and
        /// also the custom buffer controls unless the default size is Enabled (2); Prohibit (1)
        /// disables all four. The IsEnabled checks before each write only skip setting a state that
        /// is already in place.
        /// </summary>
        public object CoerceEnableRAVEState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            // Numbers outside 0 to 2 match no case: images and enabled states stay as they were,
            // the notifier is shown and the number is stored unchanged.
            switch ((EnableRAVEControl)intValue)
            {
                case EnableRAVEControl.Allow:
                    {
                        this.EnableRAVEValue.Source = AssetDelegator.Instance.GetImage("allow.png");
                        if (EnableRAVE.IsEnabled == false) 
                             EnableRAVE.IsEnabled = true;
                        if (UseDefaultBufferSize.IsEnabled == false) 
                           UseDefaultBufferSize.IsEnabled = true;
                        // Reads the current buffer state so the custom size stays off while the
                        // default size is in use. Example: uUseDefaultBufferSize 2 leaves those
                        // controls as they are, and 1 enables them.
                        if (!(uUseDefaultBufferSize == 2))
                        {
                            if (BufferSizeValue.IsEnabled == false) 
                                BufferSizeValue.IsEnabled = true;
                            if (StackBufferSizeButtons.IsEnabled == false) 
                                StackBufferSizeButtons.IsEnabled = true;
                        }  
                        break;
                    }

                case EnableRAVEControl.NotConfigured:
                    {
                        this.EnableRAVEValue.Source = null;
                        if (EnableRAVE.IsEnabled == false) 
                            EnableRAVE.IsEnabled = true;
                        if (UseDefaultBufferSize.IsEnabled == false) 
                            UseDefaultBufferSize.IsEnabled = true;
                        if (!(uUseDefaultBufferSize == 2))
                        {
                            if (BufferSizeValue.IsEnabled == false) 
                                BufferSizeValue.IsEnabled = true;
                            if (StackBufferSizeButtons.IsEnabled == false) 
                                StackBufferSizeButtons.IsEnabled = true;
                        }  
                        break;
                    }

                // Prohibit disables the custom buffer controls regardless of
                // uUseDefaultBufferSize, so re-allowing RAVE depends on the branches above to turn
                // them back on.
                case EnableRAVEControl.Prohibit:
                    {
                        this.EnableRAVEValue.Source = AssetDelegator.Instance.GetImage("prohibit.png");

                        if (EnableRAVE.IsEnabled == true) 
                            EnableRAVE.IsEnabled = false;
                        if (UseDefaultBufferSize.IsEnabled == true) 
                            UseDefaultBufferSize.IsEnabled = false;
                        if (BufferSizeValue.IsEnabled == true) 
                            BufferSizeValue.IsEnabled = false;
                        if (StackBufferSizeButtons.IsEnabled == true) 
                            StackBufferSizeButtons.IsEnabled = false; 
                        break;
                    }
            }


            if (intValue == 0)
            {
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            }
            else 
            {
                this.PolicyStateNotifier.Visibility = Visibility.Visible;
            }
            return intValue;
        }

        /// <summary>
        /// Same three-way pattern as RAVE, but it governs the port range box, its label and the
        /// UDP-on-server control. NotConfigured enables them like Allow, with no image, and
        /// out-of-range numbers match no case and are stored unchanged.
        /// </summary>
        public object CoerceAllowRtpAudioState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            switch ((AllowRtpAudioControl)intValue)
            {
                case AllowRtpAudioControl.Allow:
                    {
                        this.AllowRtpAudioValue.Source = AssetDelegator.Instance.GetImage("allow.png");
                        if (RtpAudioPortRange.IsEnabled == false) 
                            RtpAudioPortRange.IsEnabled = true;
                        if (RtpAudioPortRangeLabel.IsEnabled == false)
                            RtpAudioPortRangeLabel.IsEnabled = true;
                        if (UDPAudioOnServer.IsEnabled == false)
                            UDPAudioOnServer.IsEnabled = true;
                        break;
                    }
                case AllowRtpAudioControl.NotConfigured: 
                    {
                        AllowRtpAudioValue.Source = null;
                        if (RtpAudioPortRange.IsEnabled == false) 
                            RtpAudioPortRange.IsEnabled = true;
                        if (RtpAudioPortRangeLabel.IsEnabled == false)
                            RtpAudioPortRangeLabel.IsEnabled = true;
                        if (UDPAudioOnServer.IsEnabled == false)
                            UDPAudioOnServer.IsEnabled = true;
                        break;
                    }
                case AllowRtpAudioControl.Prohibit:
                    {
                        this.AllowRtpAudioValue.Source = AssetDelegator.Instance.GetImage("prohibit.png");
                        if (RtpAudioPortRange.IsEnabled == true)
                             RtpAudioPortRange.IsEnabled = false;
                        if (RtpAudioPortRangeLabel.IsEnabled == true)
                            RtpAudioPortRangeLabel.IsEnabled = false;
                        if (UDPAudioOnServer.IsEnabled == true)
                            UDPAudioOnServer.IsEnabled = false;
                        break;
                    }
            }

            if (intValue == 0)
            {
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            }
            else { this.PolicyStateNotifier.Visibility = Visibility.Visible;
            }

            return intValue;
        }

        /// <summary>
        /// Only swaps the image: Allow (2) shows allow, Prohibit (1) shows prohibit, and 0 or any
        /// other number clears it. The returned value is the input, so an out-of-range number is
        /// stored and shows the notifier.
        /// </summary>
        public object CoerceAllowMicrophoneRedirState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            switch ((AllowMicrophoneRedirControl)intValue)
            {
                case AllowMicrophoneRedirControl.Allow:
                    {
                        this.AllowMicrophoneRedirValue.Source = AssetDelegator.Instance.GetImage("allow.png");
                        break;
                    }

                case AllowMicrophoneRedirControl.Prohibit:
                    {
                        this.AllowMicrophoneRedirValue.Source = AssetDelegator.Instance.GetImage("prohibit.png");
                        break;
                    }
                default:
                case AllowMicrophoneRedirControl.NotConfigured:
                    {
                        AllowMicrophoneRedirValue.Source = null;
                        break;
                    }
            }

            if (intValue == 0)
            {

                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            }
            else 
                this.PolicyStateNotifier.Visibility = Visibility.Visible;

            return intValue;
        }


        /// <summary>
        /// Follows UDPAudioOnServerControl numbering: 2 prioritizes UDP and shows the allow image,
        /// 1 falls back to TCP and shows the prohibit image, and 0 or anything else clears the
        /// image. The value is returned as given.
        /// </summary>
        public object CoerceUDPAudioOnServerState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            switch ((UDPAudioOnServerControl)intValue)
            {
                case UDPAudioOnServerControl.UDPAudioPrioritized:
                    {
                        this.UDPAudioOnServerValue.Source = AssetDelegator.Instance.GetImage("allow.png");

                        break;
                    }

                case UDPAudioOnServerControl.UDPAudioFallbackToTCP:
                    {
                        this.UDPAudioOnServerValue.Source = AssetDelegator.Instance.GetImage("prohibit.png");

                        break;
                    }
                default:
                case UDPAudioOnServerControl.UseDefault:
                    {
                        UDPAudioOnServerValue.Source = null;

                        break;
                    }
            }

            if (intValue == 0)
            {
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            }
            else
            {
                this.PolicyStateNotifier.Visibility = Visibility.Visible;
            }

            return intValue;
        }

        /// <summary>
        /// Same image-only pattern as microphone redirection: 2 is EnableConferencing, 1 is
        /// DisableConferencing, and other numbers clear the image.
        /// </summary>
        public object CoerceEnableConferencingState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            switch ((EnableConferencingControl)intValue)
            {
                case EnableConferencingControl.EnableConferencing:
                    {
                        this.EnableConferencingValue.Source = AssetDelegator.Instance.GetImage("allow.png");
                        break;
                    }

                case EnableConferencingControl.DisableConferencing:
                    {
                        this.EnableConferencingValue.Source = AssetDelegator.Instance.GetImage("prohibit.png");

                        break;
                    }
                default:
                case EnableConferencingControl.NotConfigured:
                    {
                        EnableConferencingValue.Source = null;

                        break;
                    }
            }

            if (intValue == 0)
            {
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            }
            else
            {
                this.PolicyStateNotifier.Visibility = Visibility.Visible;
            }

            return intValue;
        }

        /// <summary>
        /// Image-only pattern again: 2 is Enable, 1 is Disable, and 0 or any other number clears
        /// the image; no other control changes state here.
        /// </summary>
        public object CoerceEnableAudioPlugNPlayState(DependencyObject obj, object value)
        {
            int intValue = (int)value;
            Window W = Window.GetWindow(this);

            switch ((EnableAudioPlugNPlayControl)intValue)
            {
                case EnableAudioPlugNPlayControl.Enable:
                    {
                        this.EnableAudioPlugNPlayValue.Source = AssetDelegator.Instance.GetImage("allow.png");

                        break;
                    }

                case EnableAudioPlugNPlayControl.Disable:
                    {
                        this.EnableAudioPlugNPlayValue.Source = AssetDelegator.Instance.GetImage("prohibit.png");

                        break;
                    }
                default:
                case EnableAudioPlugNPlayControl.NotConfigured:
                    {
                        EnableAudioPlugNPlayValue.Source = null;

                        break;
                    }
            }

            if (intValue == 0)
            {
                this.PolicyStateNotifier.Visibility = Visibility.Hidden;
            }
            else
            {
                this.PolicyStateNotifier.Visibility = Visibility.Visible;
            }

            return intValue;
        }

        /// <summary>
        /// Applies the RAVE state first, then the buffer size state, so the second switch settles
        /// the buffer value controls left open by the first.
        /// </summary>
        private void UpdateDependencies()
        {
            // The first pass sets the RAVE and default buffer size controls from uEnableRAVE and
            // handles the buffer value controls where it can decide them; numbers outside 0 to 2
            // skip this switch.
            switch ((EnableRAVEControl)uEnableRAVE)
            {

                case EnableRAVEControl.Prohibit:
                    {
                        EnableRAVE.IsEnabled = false;
                        UseDefaultBufferSize.IsEnabled = false;

                        // With RAVE prohibited, buffer state 0 or 2 disables the value controls
                        // here. State 1 leaves them for the second switch, which disables them too
                        // because RAVE is 1.
                        if ((uUseDefaultBufferSize == 0) || (uUseDefaultBufferSize == 2))
                        {
                            BufferSizeValue.IsEnabled = false;
                            StackBufferSizeButtons.IsEnabled = false;
                        }

                        break;
                    }

                case EnableRAVEControl.Allow:
                case EnableRAVEControl.NotConfigured:
                    {
                        EnableRAVE.IsEnabled = true;
                        UseDefaultBufferSize.IsEnabled = true;

                        // Enables the value controls for buffer states 0 and 1, while state 2
                        // leaves them untouched here and in the second switch. Example: RAVE 2
                        // with buffer 2 enables the RAVE and default size controls but keeps the
                        // value box in whatever state it already had.
                        if (!((UseDefaultBufferSizeControl)uUseDefaultBufferSize == UseDefaultBufferSizeControl.Enabled))
                        {
                            BufferSizeValue.IsEnabled = true;
                            StackBufferSizeButtons.IsEnabled = true;
                        }

                        break;
                    }
            }

            //uUseDefaultBufferSize
            switch ((UseDefaultBufferSizeControl)uUseDefaultBufferSize)
            {
                case UseDefaultBufferSizeControl.Enabled:
                case UseDefaultBufferSizeControl.NotConfigured:
                    {
                        // Keeps the value controls disabled when RAVE is Prohibit (1), matching
                        // the disabling done in the first switch.
                        if (uEnableRAVE == 1)
                        {
                            BufferSizeValue.IsEnabled = false;
                            StackBufferSizeButtons.IsEnabled = false;
                        }
                        break;
                    }
                // Disabled (1) enables the custom buffer controls unless RAVE is Prohibit (1).
                case UseDefaultBufferSizeControl.Disabled:
                    {
                        // Assigns in both directions, so once RAVE is 0 or 2 this case also
                        // re-enables controls that an earlier Prohibit turned off.
                        BufferSizeValue.IsEnabled = (uEnableRAVE != 1);
                        StackBufferSizeButtons.IsEnabled = (uEnableRAVE != 1);

                        break;
                    }
            }
        }

        //Values controlling the 3-way switches
        private enum EnableRAVEControl { NotConfigured, Prohibit, Allow };
        private enum AllowRtpAudioControl { NotConfigured, Prohibit, Allow };
        private enum AllowMicrophoneRedirControl { NotConfigured, Prohibit, Allow };
        private enum EnableConferencingControl { NotConfigured, DisableConferencing, EnableConferencing };
        /// <summary>
        /// Here 0 is UseDefault and 1 is TCP fallback, which the coerce callback shows with the
        /// prohibit image.
        /// </summary>
        private enum UDPAudioOnServerControl { UseDefault, UDPAudioFallbackToTCP, UDPAudioPrioritized };
        private enum EnableAudioPlugNPlayControl { NotConfigured, Disable, Enable };
        /// <summary>
        /// Enabled (2) means the default buffer size is used, which is why the custom size controls
        /// are turned off for that value.
        /// </summary>
        private enum UseDefaultBufferSizeControl { NotConfigured, Disabled, Enabled };
        #endregion // Bindings_SWF


        #region Mouse_Events
        /// <summary>
        /// Mouse enter event callback for Flyout item.
        /// </summary>
        /// <param name="sender">The component that generated the event.</param>
        /// <param name="e">The event data</param>
        private void Flyout_Enter(object sender, MouseEventArgs e)
        {
            // Editor must be assigned before the pointer enters, because both handlers dereference
            // it without a null check; entering opens the flyout and leaving closes it.
            Editor.Flyout.IsOpen = true;
        }

        /// <summary>
        /// Mouse leave event callback for Flyout item.
        /// </summary>
        /// <param name="sender">The component that generated the event.</param>
        /// <param name="e">The event data</param>
        private void Flyout_Leave(object sender, MouseEventArgs e)
        {
            Editor.Flyout.IsOpen = false;

        }
        #endregion // Mouse_Events
        #endregion //IPolicySettingEditor
    }
}
