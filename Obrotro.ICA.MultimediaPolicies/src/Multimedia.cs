using System;

namespace Obrotro.ICA.MultimediaPolicies
{
    /// <summary>
    /// Most properties here share the single IsDefined flag, so setting any one of them marks the
    /// whole group defined and it cannot tell which was set.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    class Multimedia
    {
        public Boolean IsDefined { get; set; }
        public Boolean _AudioUnderCF
        {
            get { return AudioUnderCF; }
            set { AudioUnderCF = value; IsDefined = true; }
        }
        public Boolean AudioUnderCF;

        public Boolean _AudioOverCF
        {
            get { return AudioOverCF; }
            set { AudioOverCF = value; IsDefined = true; }
        }
        public Boolean AudioOverCF;

        /// <summary>
        /// Here the underscore name is the field and the plain name is the property, the reverse of
        /// the pattern above; only the property sets IsDefined.
        /// </summary>
        public Boolean _AudioOverCFQu;
        public Boolean AudioOverCFQu
        {
            get { return _AudioOverCFQu; }
            set { _AudioOverCFQu = value; IsDefined = true; }
        }
       
        /// <summary>
        /// These four integers have no property wrapper and never touch any defined flag.
        /// </summary>
        public int VQM;
        public int VQB;
        public int VQMF;
        public int VQH;


         /// <summary>
        /// Redirects webcam or microphone devices connected to the user device to the same device
        /// on the server so that applications running in the session can interact with the device.
        ///
        /// Webcam and microphone redirection are enabled only when this policy AND the ICA\File access\Client
        /// device mapping policy are enabled. When Allow Receiver to configure webcam and microphone redirection?
        /// is selected, webcam and microphone redirection can be controlled using the user-configurable
        /// settings of Receiver. The default installation of Receiver for Windows has webcam and microphone
        /// redirection turned on.
        ///
        /// The enable video compressionl policy must also be enabled.
        /// </summary>
        [LocalizableDescriptionAttribute(Title = "Allow_Obrotro_Receiver_to_configure_webcam_and_microphone_redirection", Help = "Enable_webcam_or_microphone_redirection.htm")]
        public Boolean IsWebcamDefined { get; set; }
        /// <summary>
        /// Microphone redirection shares IsWebcamDefined with EnableConfigurableWebcamCompression,
        /// not IsAudioRedirDefined.
        /// </summary>
        public Boolean _AllowMicrophoneRedir
        {
            get { return AllowMicrophoneRedir; }
            set { AllowMicrophoneRedir = value; IsWebcamDefined = true; }
        }
        public Boolean AllowMicrophoneRedir;
        public Boolean _RealTimeAudioTransport
        {
            get { return RealTimeAudioTransport; }
            set { RealTimeAudioTransport = value; IsDefined = true; }
        }
        public Boolean RealTimeAudioTransport;

        public string _VideoQuality
        {
            get { return VideoQuality; }
            set { VideoQuality = value; IsDefined = true; }
        }
        public string VideoQuality;

        public string _VideoLoadManagement
        {
            get { return VideoLoadManagement; }
            set { VideoLoadManagement = value; IsDefined = true; }
        }
        public string VideoLoadManagement;


        
        /// <summary>
        /// Enables RAVE for local virtual desktop users. Must be enabled to use other multimedia policy settings.
        /// </summary>
        public Boolean IsVideoDefined { get; set; }
        public Boolean _EnableRAVE
        {
            get { return EnableRAVE; }
            set { EnableRAVE = value; IsVideoDefined = true; }
        }
        public Boolean EnableRAVE;


        /// <summary>
        /// Redirects webcam or microphone devices connected to the user device to the same device
        /// on the server so that applications running in the session can interact with the device.
        /// </summary>
        public Boolean IsAudioRedirDefined { get; set; }
        /// <summary>
        /// Despite its name this setter raises IsAudioRedirDefined, which is separate from the
        /// webcam flag used by _AllowMicrophoneRedir.
        /// </summary>
        public Boolean _EnableHDMicrophone
        {
            get { return EnableHDMicrophone ; }
            set {EnableHDMicrophone = value; IsAudioRedirDefined = true; }
        }
        public Boolean EnableHDMicrophone;
          

        public Boolean IsBuffSizeDefined { get; set; }
        public Boolean _UseDefaultBufferSize
        {
            get { return UseDefaultBufferSize; }
            set { UseDefaultBufferSize = value; IsBuffSizeDefined = true; }
        }
        public Boolean UseDefaultBufferSize;

        /// <summary>
        /// Written directly as a field, so it never raises IsBuffSizeDefined on its own.
        /// </summary>
        public UInt16 RAVEBuffSize;

        public Boolean _AllowPlateau;
        public Boolean AllowPlateau
        {
            get { return _AllowPlateau; }
            set { _AllowPlateau = value; IsDefined = true; }
        }
        public Boolean _EnableConfigurableWebcamCompression;
        public Boolean EnableConfigurableWebcamCompression
        {
            get { return _EnableConfigurableWebcamCompression; }
            set { _EnableConfigurableWebcamCompression = value; IsWebcamDefined = true; }
        }
         
        /// <summary>
        /// The CPU monitoring and decoder settings below all report through IsRDMDefined rather
        /// than IsDefined.
        /// </summary>
        public Boolean IsRDMDefined { get; set; }
        
            
        public Boolean _CPUMonitoring;
        public Boolean CPUMonitoring
        {
            get { return _CPUMonitoring; }
            set { _CPUMonitoring = value; IsRDMDefined = true; }
        }

        /// <summary>
        /// No range check ties the maximum to the minimum; either can be set in any order.
        /// </summary>
        public int _CPUMonitoringMAX;
        public int CPUMonitoringMAX
        {
            get { return _CPUMonitoringMAX; }
            set { _CPUMonitoringMAX = value; IsRDMDefined = true; }
        }

        public int _CPUMonitoringMIN;
        public int CPUMonitoringMIN
        {
            get { return _CPUMonitoringMIN; }
            set { _CPUMonitoringMIN = value; IsRDMDefined = true; }
        }

        public Boolean _DecoderACT;
        public Boolean DecoderACT
        {
            get { return _DecoderACT; }
            set { _DecoderACT = value; IsRDMDefined = true; }
        }

        public int _DecoderACTG;
        public int DecoderACTG
        {
            get { return _DecoderACTG; }
            set { _DecoderACTG = value; IsRDMDefined = true; }
        }

        public Boolean _AllowVideoFrameRate;
        public Boolean AllowVideoFrameRate
        {
            get { return _AllowVideoFrameRate; }
            set { _AllowVideoFrameRate = value; IsDefined = true; }
        }

        public Boolean _UsePrimaryGPU;
        public Boolean UsePrimaryGPU
        {
            get { return _UsePrimaryGPU; }
            set { _UsePrimaryGPU = value; IsDefined = true; }
        }
        public Boolean _IgnoreHookApps;
        public Boolean IgnoreHookApps
        {
            get { return _IgnoreHookApps; }
            set { _IgnoreHookApps = value; IsDefined = true; }
        }
        public Boolean _DwmOptimizationFallBack;
        public Boolean DwmOptimizationFallBack
        {
            get { return _DwmOptimizationFallBack; }
            set { _DwmOptimizationFallBack = value; IsDefined = true; }
        }
        public Boolean _RandomTCNGlobals2;
        public Boolean RandomTCNGlobals2
        {
            get { return _RandomTCNGlobals2; }
            set { _RandomTCNGlobals2 = value; IsDefined = true; }
        }
        public Boolean _RandomVCNGlobals2;
        public Boolean RandomVCNGlobals2
        {
            get { return _RandomVCNGlobals2; }
            set { _RandomVCNGlobals2 = value; IsDefined = true; }
        }

        public Boolean _AudioTypeVirtualAdapter;
        public Boolean AudioTypeVirtualAdapter
        {
            get { return _AudioTypeVirtualAdapter; }
            set { _AudioTypeVirtualAdapter = value; IsDefined = true; }
        }

        /// <summary>
        /// Only _VC_AVIO feeds IsVirtualChannelDefined.
        /// </summary>
        public Boolean IsVirtualChannelDefined { get; set; }
        public Boolean _VC_AVIO
        {
            get { return VC_AVIO; }
            set { VC_AVIO = value; IsVirtualChannelDefined = true; }
        }
        public Boolean VC_AVIO;

        public Boolean _SeamlessFlash;
        public Boolean SeamlessFlash
        {
            get { return _SeamlessFlash; }
            set { _SeamlessFlash = value; IsDefined = true; }
        }
        public Boolean _PriorityRule;
        public Boolean PriorityRule
        {
            get { return _PriorityRule; }
            set { _PriorityRule = value; IsDefined = true; }
        }

        /// <summary>
        /// Specifies video
        /// player application names and specify whether RAVE supports them in the form of an
        /// application list and a corresponding support request list separated by the delimiter (,).
        /// </summary>
        public string _RenderingRule;
        /// <summary>
        /// A null or empty list still marks IsDefined.
        /// </summary>
        public string RenderingRule
        {
            get { return _RenderingRule; }
            set { _RenderingRule = value; IsDefined = true; }
        }

           
        public Boolean _ClientAudio;
        public Boolean ClientAudio
        {
            get { return _ClientAudio; }
            set { _ClientAudio = value; IsDefined = true; }
        }

        public Boolean _DesktopWall;
        public Boolean DesktopWall
        {
            get { return _DesktopWall; }
            set { _DesktopWall = value; IsDefined = true; }
        }
    }
}
