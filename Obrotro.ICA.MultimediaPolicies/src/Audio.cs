/*
 * Holds audio policy values. Each setting is a public field paired with an underscore-prefixed
 * property whose setter stores the value and then raises that setting's own defined flag. Writing
 * a field directly skips the flag, so only writes through the property mark a setting as
 * configured.
 */
using System;

namespace Obrotro.ICA.MultimediaPolicies
{
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    class Audio
    {
        /// <summary>
        /// Each defined flag has a public setter and can be reset to false that way; the paired
        /// property only ever sets it to true.
        /// </summary>
        public Boolean IsDefined { get; set; }
        /// <summary>
        /// Sound quality uses the general IsDefined as its flag rather than a named one, so
        /// assigning soundQuality directly leaves IsDefined unchanged.
        /// </summary>
        public AudioQuality _soundQuality
        {
            get { return soundQuality; }
            set { soundQuality = value; IsDefined = true; }
        }
        public AudioQuality soundQuality;

        public Boolean IsAudioRedirDefined { get; set; }
        public Boolean _allowMicrophoneRedirection
        {
            get { return allowMicrophoneRedirection; }
            set { allowMicrophoneRedirection = value; IsAudioRedirDefined = true; }
        }
        public Boolean allowMicrophoneRedirection;

        public Boolean IsRAVEDefined { get; set; }
        public Boolean _enableRAVE
        {
            get { return enableRAVE; }
            set { enableRAVE = value; IsRAVEDefined = true; }
        }
        public Boolean enableRAVE;

        public Boolean IsBuffSizeDefined { get; set; }
        public Boolean _useDefaultBufferSize
        {
            get { return useDefaultBufferSize; }
            set { useDefaultBufferSize = value; IsBuffSizeDefined = true; }
        }
        public Boolean useDefaultBufferSize;

        /// <summary>
        /// Plain field with no property or flag, so setting it marks nothing as defined.
        /// </summary>
        public UInt16 RAVEBuffSize;

        public Boolean Is_AllowRtpAudio_Defined { get; set; }
        public Boolean _allowRtpAudio
        {
            get { return allowRtpAudio; }
            set { allowRtpAudio = value; Is_AllowRtpAudio_Defined = true; }
        }
        public Boolean allowRtpAudio;

        
        public Boolean Is_RtpAudioPortRange_Defined { get; set; }
        /// <summary>
        /// Stores the port range text exactly as given, null included; nothing in this class checks
        /// its format.
        /// </summary>
        public String _rtpAudioPortRange
        {
            get { return rtpAudioPortRange; }
            set { rtpAudioPortRange = value; Is_RtpAudioPortRange_Defined = true; }
        }
        public String rtpAudioPortRange;

        public Boolean IsAudioPlugNPlayDefined { get; set; }
        public Boolean _enableAudioPlugNPlay
        {
            get { return enableAudioPlugNPlay; }
            set { enableAudioPlugNPlay = value; IsAudioPlugNPlayDefined = true; }
        }
        public Boolean enableAudioPlugNPlay;

        
        public Boolean IsUDPAudioOnServerDefined { get; set; }
        public Boolean _UDPAudioOnServer
        {
            get { return UDPAudioOnServer; }
            set { UDPAudioOnServer = value; IsUDPAudioOnServerDefined = true; }
        }
        public Boolean UDPAudioOnServer;

    }
}
