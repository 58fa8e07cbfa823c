using System.Globalization;
using System.Resources;

namespace Obrotro.ICA.MultimediaPolicies.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal sealed class ResourcesInstance
    {
        private static ResourceManager _resourceManager;
        private CultureInfo _culture;
        private RawInstance _raw;

        static ResourcesInstance()
        {
            _resourceManager = Resources.ResourceManager;
        }

        public ResourcesInstance()
        {
            _raw = new RawInstance(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RawInstance Raw
        {
            get { return _raw; }
        }

        public string AllowMicrophoneRedir_Explanation { get { return Raw.AllowMicrophoneRedir_Explanation; } }
        public string AllowMicrophoneRedir_Name { get { return Raw.AllowMicrophoneRedir_Name; } }
        public string EnableConferencing_Explanation { get { return Raw.EnableConferencing_Explanation; } }
        public string EnableConferencing_Name { get { return Raw.EnableConferencing_Name; } }
        public string EnableRAVE_Explanation { get { return Raw.EnableRAVE_Explanation; } }
        public string EnableRAVE_Name { get { return Raw.EnableRAVE_Name; } }
        public string EnumSoundQuality_High { get { return Raw.EnumSoundQuality_High; } }
        public string EnumSoundQuality_Low { get { return Raw.EnumSoundQuality_Low; } }
        public string EnumSoundQuality_Medium { get { return Raw.EnumSoundQuality_Medium; } }
        public string EnumTranscodingVideoQuality_Unconfigured { get { return Raw.EnumTranscodingVideoQuality_Unconfigured; } }
        public string EnumTranscodingVideoQuality_P1080 { get { return Raw.EnumTranscodingVideoQuality_P1080; } }
        public string EnumTranscodingVideoQuality_P720 { get { return Raw.EnumTranscodingVideoQuality_P720; } }
        public string EnumTranscodingVideoQuality_P480 { get { return Raw.EnumTranscodingVideoQuality_P480; } }
        public string EnumTranscodingVideoQuality_P380 { get { return Raw.EnumTranscodingVideoQuality_P380; } }
        public string EnumTranscodingVideoQuality_P240 { get { return Raw.EnumTranscodingVideoQuality_P240; } }
        public string EnumVideoLoadManagement_Unconfigured { get { return Raw.EnumVideoLoadManagement_Unconfigured; } }
        public string EnumVideoLoadManagement_SFSR { get { return Raw.EnumVideoLoadManagement_SFSR; } }
        public string EnumVideoLoadManagement_SFCR { get { return Raw.EnumVideoLoadManagement_SFCR; } }
        public string EnumVideoLoadManagement_CFCR { get { return Raw.EnumVideoLoadManagement_CFCR; } }
        public string EnumHDXFlashLoadManagement_Unconfigured { get { return Raw.EnumHDXFlashLoadManagement_Unconfigured; } }
        public string EnumHDXFlashLoadManagement_SmallContent { get { return Raw.EnumHDXFlashLoadManagement_SmallContent; } }
        public string EnumHDXFlashLoadManagement_SmallContentWRedirection { get { return Raw.EnumHDXFlashLoadManagement_SmallContentWRedirection; } }
        public string EnumHDXFlashLoadManagement_NoServerSide { get { return Raw.EnumHDXFlashLoadManagement_NoServerSide; } }
        public string HDXFlashLoadManagement_Explanation { get { return Raw.HDXFlashLoadManagement_Explanation; } }
        public string HDXFlashLoadManagement_Name { get { return Raw.HDXFlashLoadManagement_Name; } }
        public string HDXFlashLoadManagementErrorSwf_Explanation { get { return Raw.HDXFlashLoadManagementErrorSwf_Explanation; } }
        public string HDXFlashLoadManagementErrorSwf_Name { get { return Raw.HDXFlashLoadManagementErrorSwf_Name; } }
        public string HDXFlashLoadManagementErrorSwf_ValidationMessage { get { return Raw.HDXFlashLoadManagementErrorSwf_ValidationMessage; } }
        public string HDXFlashEnable_Name { get { return Raw.HDXFlashEnable_Name; } }
        public string HDXFlashEnable_Explanation { get { return Raw.HDXFlashEnable_Explanation; } }
        public string HDXFlashEnableLogging_Name { get { return Raw.HDXFlashEnableLogging_Name; } }
        public string HDXFlashEnableLogging_Explanation { get { return Raw.HDXFlashEnableLogging_Explanation; } }
        public string HDXFlashLatencyThreshold_Name { get { return Raw.HDXFlashLatencyThreshold_Name; } }
        public string HDXFlashLatencyThreshold_Explanation { get { return Raw.HDXFlashLatencyThreshold_Explanation; } }
        public string HDXFlashLatencyThreshold_Units { get { return Raw.HDXFlashLatencyThreshold_Units; } }
        public string HDXFlashUrlCompatibilityList_Name { get { return Raw.HDXFlashUrlCompatibilityList_Name; } }
        public string HDXFlashUrlCompatibilityList_Explanation { get { return Raw.HDXFlashUrlCompatibilityList_Explanation; } }
        public string HDXFlashServerSideContentFetchingWhitelist_Name { get { return Raw.HDXFlashServerSideContentFetchingWhitelist_Name; } }
        public string HDXFlashServerSideContentFetchingWhitelist_Explanation { get { return Raw.HDXFlashServerSideContentFetchingWhitelist_Explanation; } }
        public string RAVEBufferSize_Explanation { get { return Raw.RAVEBufferSize_Explanation; } }
        public string RAVEBufferSize_Name { get { return Raw.RAVEBufferSize_Name; } }
        public string RAVEBufferSize_Units { get { return Raw.RAVEBufferSize_Units; } }
        public string VideoQuality_Explanation { get { return Raw.VideoQuality_Explanation; } }
        public string VideoQuality_Name { get { return Raw.VideoQuality_Name; } }
        public string VideoLoadManagement_Explanation { get { return Raw.VideoLoadManagement_Explanation; } }
        public string VideoLoadManagement_Name { get { return Raw.VideoLoadManagement_Name; } }
        public string SoundQuality_Explanation { get { return Raw.SoundQuality_Explanation; } }
        public string SoundQuality_Name { get { return Raw.SoundQuality_Name; } }
        public string UseDefaultBufferSize_Explanation { get { return Raw.UseDefaultBufferSize_Explanation; } }
        public string UseDefaultBufferSize_Name { get { return Raw.UseDefaultBufferSize_Name; } }
        public string HDXFlashLatencyThreshold_ValidationMessage { get { return Raw.HDXFlashLatencyThreshold_ValidationMessage; } }
        public string RAVEBufferSize_ValidationMessage { get { return Raw.RAVEBufferSize_ValidationMessage; } }
        public string Category_Audio { get { return Raw.Category_Audio; } }
        public string Category_HDXMediaStreamForFlash { get { return Raw.Category_HDXMediaStreamForFlash; } }
        public string Category_ICA { get { return Raw.Category_ICA; } }
        public string Category_Multimedia { get { return Raw.Category_Multimedia; } }
        public string Category_MSI { get { return Raw.Category_MSI; } }
        public string AllowMicrophoneRedir_AllowedDescription { get { return Raw.AllowMicrophoneRedir_AllowedDescription; } }
        public string AllowMicrophoneRedir_ProhibitedDescription { get { return Raw.AllowMicrophoneRedir_ProhibitedDescription; } }
        public string EnableRAVE_AllowedDescription { get { return Raw.EnableRAVE_AllowedDescription; } }
        public string EnableRAVE_ProhibitedDescription { get { return Raw.EnableRAVE_ProhibitedDescription; } }
        public string UseDefaultBufferSize_AllowedDescription { get { return Raw.UseDefaultBufferSize_AllowedDescription; } }
        public string UseDefaultBufferSize_ProhibitedDescription { get { return Raw.UseDefaultBufferSize_ProhibitedDescription; } }
        public string EnableConferencing_AllowedDescription { get { return Raw.EnableConferencing_AllowedDescription; } }
        public string EnableConferencing_ProhibitedDescription { get { return Raw.EnableConferencing_ProhibitedDescription; } }
        public string HDXFlashEnable_AllowedDescription { get { return Raw.HDXFlashEnable_AllowedDescription; } }
        public string HDXFlashEnable_ProhibitedDescription { get { return Raw.HDXFlashEnable_ProhibitedDescription; } }
        public string HDXFlashEnableLogging_AllowedDescription { get { return Raw.HDXFlashEnableLogging_AllowedDescription; } }
        public string HDXFlashEnableLogging_ProhibitedDescription { get { return Raw.HDXFlashEnableLogging_ProhibitedDescription; } }
        public string EnumFlashBehavior_Block { get { return Raw.EnumFlashBehavior_Block; } }
        public string EnumFlashBehavior_Disable { get { return Raw.EnumFlashBehavior_Disable; } }
        public string EnumFlashBehavior_Enable { get { return Raw.EnumFlashBehavior_Enable; } }
        public string HDXFlashDefaultBehavior_Explanation { get { return Raw.HDXFlashDefaultBehavior_Explanation; } }
        public string HDXFlashDefaultBehavior_Name { get { return Raw.HDXFlashDefaultBehavior_Name; } }
        public string HDXFlashBackwardsCompatibility_Explanation { get { return Raw.HDXFlashBackwardsCompatibility_Explanation; } }
        public string HDXFlashBackwardsCompatibility_Name { get { return Raw.HDXFlashBackwardsCompatibility_Name; } }
        public string HDXFlashUrlColorList_Explanation { get { return Raw.HDXFlashUrlColorList_Explanation; } }
        public string HDXFlashUrlColorList_Name { get { return Raw.HDXFlashUrlColorList_Name; } }
        public string HDXFlashUrlColorList_ValidationMessage { get { return Raw.HDXFlashUrlColorList_ValidationMessage; } }
        public string HDXFlashUrlCompatibilityList_ValidationMessage { get { return Raw.HDXFlashUrlCompatibilityList_ValidationMessage; } }
        public string HDXFlashIntelligentFallback_Explanation { get { return Raw.HDXFlashIntelligentFallback_Explanation; } }
        public string HDXFlashIntelligentFallback_Name { get { return Raw.HDXFlashIntelligentFallback_Name; } }
        public string ActionRenderBlocked { get { return Raw.ActionRenderBlocked; } }
        public string RenderActionLabel { get { return Raw.RenderActionLabel; } }
        public string ActionRenderClient { get { return Raw.ActionRenderClient; } }
        public string ActionRenderServer { get { return Raw.ActionRenderServer; } }
        public string RenderActionTitle { get { return Raw.RenderActionTitle; } }
        public string AddButtonLabel { get { return Raw.AddButtonLabel; } }
        public string AnyInstance { get { return Raw.AnyInstance; } }
        public string EditButtonLabel { get { return Raw.EditButtonLabel; } }
        public string FlashInstanceLabel { get { return Raw.FlashInstanceLabel; } }
        public string MoveDownButtonLabel { get { return Raw.MoveDownButtonLabel; } }
        public string MoveUpButtonLabel { get { return Raw.MoveUpButtonLabel; } }
        public string RemoveButtonLabel { get { return Raw.RemoveButtonLabel; } }
        public string SpecificInstance { get { return Raw.SpecificInstance; } }
        public string UrlPatternLabel { get { return Raw.UrlPatternLabel; } }
        public string UrlPatternTitle { get { return Raw.UrlPatternTitle; } }
        public string AddHdxFlashUrlCaption { get { return Raw.AddHdxFlashUrlCaption; } }
        public string EditHdxFlashUrlCaption { get { return Raw.EditHdxFlashUrlCaption; } }
        public string Value_Label { get { return Raw.Value_Label; } }
        public string CancelButtonLabel { get { return Raw.CancelButtonLabel; } }
        public string AcceptButtonLabel { get { return Raw.AcceptButtonLabel; } }
        public string FlashInstanceTitle { get { return Raw.FlashInstanceTitle; } }
        public string AllowRtpAudio_AllowedDescription { get { return Raw.AllowRtpAudio_AllowedDescription; } }
        public string AllowRtpAudio_Explanation { get { return Raw.AllowRtpAudio_Explanation; } }
        public string AllowRtpAudio_Name { get { return Raw.AllowRtpAudio_Name; } }
        public string AllowRtpAudio_ProhibitedDescription { get { return Raw.AllowRtpAudio_ProhibitedDescription; } }
        public string AllowMultimediaOptimization_AllowedDescription { get { return Raw.AllowMultimediaOptimization_AllowedDescription; } }
        public string AllowMultimediaOptimization_Explanation { get { return Raw.AllowMultimediaOptimization_Explanation; } }
        public string AllowMultimediaOptimization_Name { get { return Raw.AllowMultimediaOptimization_Name; } }
        public string AllowMultimediaOptimization_ProhibitedDescription { get { return Raw.AllowMultimediaOptimization_ProhibitedDescription; } }
        public string UseGPUForMultimediaOptimization_AllowedDescription { get { return Raw.UseGPUForMultimediaOptimization_AllowedDescription; } }
        public string UseGPUForMultimediaOptimization_Explanation { get { return Raw.UseGPUForMultimediaOptimization_Explanation; } }
        public string UseGPUForMultimediaOptimization_Name { get { return Raw.UseGPUForMultimediaOptimization_Name; } }
        public string UseGPUForMultimediaOptimization_ProhibitedDescription { get { return Raw.UseGPUForMultimediaOptimization_ProhibitedDescription; } }
        public string RtpAudioPortRange_Explanation { get { return Raw.RtpAudioPortRange_Explanation; } }
        public string RtpAudioPortRange_Name { get { return Raw.RtpAudioPortRange_Name; } }
        public string RtpAudioPortRange_Units { get { return Raw.RtpAudioPortRange_Units; } }
        public string UDPAudioOnServer_Explanation { get { return Raw.UDPAudioOnServer_Explanation; } }
        public string UDPAudioOnServer_Name { get { return Raw.UDPAudioOnServer_Name; } }
        public string UDPAudioOnServer_AllowedDescription { get { return Raw.UDPAudioOnServer_AllowedDescription; } }
        public string UDPAudioOnServer_ProhibitedDescription { get { return Raw.UDPAudioOnServer_ProhibitedDescription; } }
        public string EnableAudioPlugNPlay_AllowedDescription { get { return Raw.EnableAudioPlugNPlay_AllowedDescription; } }
        public string EnableAudioPlugNPlay_Explanation { get { return Raw.EnableAudioPlugNPlay_Explanation; } }
        public string EnableAudioPlugNPlay_Name { get { return Raw.EnableAudioPlugNPlay_Name; } }
        public string EnableAudioPlugNPlay_ProhibitedDescription { get { return Raw.EnableAudioPlugNPlay_ProhibitedDescription; } }
        public string RtpAudioPortRange_ValidationMessage { get { return Raw.RtpAudioPortRange_ValidationMessage; } }
        public string Category_AdobeFlashDelivery { get { return Raw.Category_AdobeFlashDelivery; } }
        public string HDXFlashDefaultBehavior_AllowedDescription { get { return Raw.HDXFlashDefaultBehavior_AllowedDescription; } }
        public string HDXFlashDefaultBehavior_ProhibitedDescription { get { return Raw.HDXFlashDefaultBehavior_ProhibitedDescription; } }
        public string EnableCSF_Name { get { return Raw.EnableCSF_Name; } }
        public string EnableCSF_ProhibitedDescription { get { return Raw.EnableCSF_ProhibitedDescription; } }
        public string EnableCSF_AllowedDescription { get { return Raw.EnableCSF_AllowedDescription; } }
        public string EnableCSF_Explanation { get { return Raw.EnableCSF_Explanation; } }
        public string BadUrlFormat { get { return Raw.BadUrlFormat; } }
        public string EditButtonTooltip { get { return Raw.EditButtonTooltip; } }
        public string MoveDownButtonTooltip { get { return Raw.MoveDownButtonTooltip; } }
        public string MoveUpButtonTooltip { get { return Raw.MoveUpButtonTooltip; } }
        public string RemoveButtonTooltip { get { return Raw.RemoveButtonTooltip; } }
        public string WhitespaceNotAllowed { get { return Raw.WhitespaceNotAllowed; } }

        [System.CodeDom.Compiler.GeneratedCode("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public sealed class RawInstance
        {
            private ResourcesInstance _parent;

            public RawInstance(ResourcesInstance parent)
            {
                _parent = parent;
            }

            private string Lookup(string key)
            {
                return ResourcesInstance.ResourceManager.GetString(key, _parent.Culture);
            }

            public string AllowMicrophoneRedir_Explanation { get { return Lookup("AllowMicrophoneRedir_Explanation"); } }
            public string AllowMicrophoneRedir_Name { get { return Lookup("AllowMicrophoneRedir_Name"); } }
            public string EnableConferencing_Explanation { get { return Lookup("EnableConferencing_Explanation"); } }
            public string EnableConferencing_Name { get { return Lookup("EnableConferencing_Name"); } }
            public string EnableRAVE_Explanation { get { return Lookup("EnableRAVE_Explanation"); } }
            public string EnableRAVE_Name { get { return Lookup("EnableRAVE_Name"); } }
            public string EnumSoundQuality_High { get { return Lookup("EnumSoundQuality_High"); } }
            public string EnumSoundQuality_Low { get { return Lookup("EnumSoundQuality_Low"); } }
            public string EnumSoundQuality_Medium { get { return Lookup("EnumSoundQuality_Medium"); } }
            public string EnumTranscodingVideoQuality_Unconfigured { get { return Lookup("EnumTranscodingVideoQuality_Unconfigured"); } }
            public string EnumTranscodingVideoQuality_P1080 { get { return Lookup("EnumTranscodingVideoQuality_P1080"); } }
            public string EnumTranscodingVideoQuality_P720 { get { return Lookup("EnumTranscodingVideoQuality_P720"); } }
            public string EnumTranscodingVideoQuality_P480 { get { return Lookup("EnumTranscodingVideoQuality_P480"); } }
            public string EnumTranscodingVideoQuality_P380 { get { return Lookup("EnumTranscodingVideoQuality_P380"); } }
            public string EnumTranscodingVideoQuality_P240 { get { return Lookup("EnumTranscodingVideoQuality_P240"); } }
            public string EnumVideoLoadManagement_Unconfigured { get { return Lookup("EnumVideoLoadManagement_Unconfigured"); } }
            public string EnumVideoLoadManagement_SFSR { get { return Lookup("EnumVideoLoadManagement_SFSR"); } }
            public string EnumVideoLoadManagement_SFCR { get { return Lookup("EnumVideoLoadManagement_SFCR"); } }
            public string EnumVideoLoadManagement_CFCR { get { return Lookup("EnumVideoLoadManagement_CFCR"); } }
            public string EnumHDXFlashLoadManagement_Unconfigured { get { return Lookup("EnumHDXFlashLoadManagement_Unconfigured"); } }
            public string EnumHDXFlashLoadManagement_SmallContent { get { return Lookup("EnumHDXFlashLoadManagement_SmallContent"); } }
            public string EnumHDXFlashLoadManagement_SmallContentWRedirection { get { return Lookup("EnumHDXFlashLoadManagement_SmallContentWRedirection"); } }
            public string EnumHDXFlashLoadManagement_NoServerSide { get { return Lookup("EnumHDXFlashLoadManagement_NoServerSide"); } }
            public string HDXFlashLoadManagement_Explanation { get { return Lookup("HDXFlashLoadManagement_Explanation"); } }
            public string HDXFlashLoadManagement_Name { get { return Lookup("HDXFlashLoadManagement_Name"); } }
            public string HDXFlashLoadManagementErrorSwf_Explanation { get { return Lookup("HDXFlashLoadManagementErrorSwf_Explanation"); } }
            public string HDXFlashLoadManagementErrorSwf_Name { get { return Lookup("HDXFlashLoadManagementErrorSwf_Name"); } }
            public string HDXFlashLoadManagementErrorSwf_ValidationMessage { get { return Lookup("HDXFlashLoadManagementErrorSwf_ValidationMessage"); } }
            public string HDXFlashEnable_Name { get { return Lookup("HDXFlashEnable_Name"); } }
            public string HDXFlashEnable_Explanation { get { return Lookup("HDXFlashEnable_Explanation"); } }
            public string HDXFlashEnableLogging_Name { get { return Lookup("HDXFlashEnableLogging_Name"); } }
            public string HDXFlashEnableLogging_Explanation { get { return Lookup("HDXFlashEnableLogging_Explanation"); } }
            public string HDXFlashLatencyThreshold_Name { get { return Lookup("HDXFlashLatencyThreshold_Name"); } }
            public string HDXFlashLatencyThreshold_Explanation { get { return Lookup("HDXFlashLatencyThreshold_Explanation"); } }
            public string HDXFlashLatencyThreshold_Units { get { return Lookup("HDXFlashLatencyThreshold_Units"); } }
            public string HDXFlashUrlCompatibilityList_Name { get { return Lookup("HDXFlashUrlCompatibilityList_Name"); } }
            public string HDXFlashUrlCompatibilityList_Explanation { get { return Lookup("HDXFlashUrlCompatibilityList_Explanation"); } }
            public string HDXFlashServerSideContentFetchingWhitelist_Name { get { return Lookup("HDXFlashServerSideContentFetchingWhitelist_Name"); } }
            public string HDXFlashServerSideContentFetchingWhitelist_Explanation { get { return Lookup("HDXFlashServerSideContentFetchingWhitelist_Explanation"); } }
            public string RAVEBufferSize_Explanation { get { return Lookup("RAVEBufferSize_Explanation"); } }
            public string RAVEBufferSize_Name { get { return Lookup("RAVEBufferSize_Name"); } }
            public string RAVEBufferSize_Units { get { return Lookup("RAVEBufferSize_Units"); } }
            public string VideoQuality_Explanation { get { return Lookup("VideoQuality_Explanation"); } }
            public string VideoQuality_Name { get { return Lookup("VideoQuality_Name"); } }
            public string VideoLoadManagement_Explanation { get { return Lookup("VideoLoadManagement_Explanation"); } }
            public string VideoLoadManagement_Name { get { return Lookup("VideoLoadManagement_Name"); } }
            public string SoundQuality_Explanation { get { return Lookup("SoundQuality_Explanation"); } }
            public string SoundQuality_Name { get { return Lookup("SoundQuality_Name"); } }
            public string UseDefaultBufferSize_Explanation { get { return Lookup("UseDefaultBufferSize_Explanation"); } }
            public string UseDefaultBufferSize_Name { get { return Lookup("UseDefaultBufferSize_Name"); } }
            public string HDXFlashLatencyThreshold_ValidationMessage { get { return Lookup("HDXFlashLatencyThreshold_ValidationMessage"); } }
            public string RAVEBufferSize_ValidationMessage { get { return Lookup("RAVEBufferSize_ValidationMessage"); } }
            public string Category_Audio { get { return Lookup("Category_Audio"); } }
            public string Category_HDXMediaStreamForFlash { get { return Lookup("Category_HDXMediaStreamForFlash"); } }
            public string Category_ICA { get { return Lookup("Category_ICA"); } }
            public string Category_Multimedia { get { return Lookup("Category_Multimedia"); } }
            public string Category_MSI { get { return Lookup("Category_MSI"); } }
            public string AllowMicrophoneRedir_AllowedDescription { get { return Lookup("AllowMicrophoneRedir_AllowedDescription"); } }
            public string AllowMicrophoneRedir_ProhibitedDescription { get { return Lookup("AllowMicrophoneRedir_ProhibitedDescription"); } }
            public string EnableRAVE_AllowedDescription { get { return Lookup("EnableRAVE_AllowedDescription"); } }
            public string EnableRAVE_ProhibitedDescription { get { return Lookup("EnableRAVE_ProhibitedDescription"); } }
            public string UseDefaultBufferSize_AllowedDescription { get { return Lookup("UseDefaultBufferSize_AllowedDescription"); } }
            public string UseDefaultBufferSize_ProhibitedDescription { get { return Lookup("UseDefaultBufferSize_ProhibitedDescription"); } }
            public string EnableConferencing_AllowedDescription { get { return Lookup("EnableConferencing_AllowedDescription"); } }
            public string EnableConferencing_ProhibitedDescription { get { return Lookup("EnableConferencing_ProhibitedDescription"); } }
            public string HDXFlashEnable_AllowedDescription { get { return Lookup("HDXFlashEnable_AllowedDescription"); } }
            public string HDXFlashEnable_ProhibitedDescription { get { return Lookup("HDXFlashEnable_ProhibitedDescription"); } }
            public string HDXFlashEnableLogging_AllowedDescription { get { return Lookup("HDXFlashEnableLogging_AllowedDescription"); } }
            public string HDXFlashEnableLogging_ProhibitedDescription { get { return Lookup("HDXFlashEnableLogging_ProhibitedDescription"); } }
            public string EnumFlashBehavior_Block { get { return Lookup("EnumFlashBehavior_Block"); } }
            public string EnumFlashBehavior_Disable { get { return Lookup("EnumFlashBehavior_Disable"); } }
            public string EnumFlashBehavior_Enable { get { return Lookup("EnumFlashBehavior_Enable"); } }
            public string HDXFlashDefaultBehavior_Explanation { get { return Lookup("HDXFlashDefaultBehavior_Explanation"); } }
            public string HDXFlashDefaultBehavior_Name { get { return Lookup("HDXFlashDefaultBehavior_Name"); } }
            public string HDXFlashBackwardsCompatibility_Explanation { get { return Lookup("HDXFlashBackwardsCompatibility_Explanation"); } }
            public string HDXFlashBackwardsCompatibility_Name { get { return Lookup("HDXFlashBackwardsCompatibility_Name"); } }
            public string HDXFlashUrlColorList_Explanation { get { return Lookup("HDXFlashUrlColorList_Explanation"); } }
            public string HDXFlashUrlColorList_Name { get { return Lookup("HDXFlashUrlColorList_Name"); } }
            public string HDXFlashUrlColorList_ValidationMessage { get { return Lookup("HDXFlashUrlColorList_ValidationMessage"); } }
            public string HDXFlashUrlCompatibilityList_ValidationMessage { get { return Lookup("HDXFlashUrlCompatibilityList_ValidationMessage"); } }
            public string HDXFlashIntelligentFallback_Explanation { get { return Lookup("HDXFlashIntelligentFallback_Explanation"); } }
            public string HDXFlashIntelligentFallback_Name { get { return Lookup("HDXFlashIntelligentFallback_Name"); } }
            public string ActionRenderBlocked { get { return Lookup("ActionRenderBlocked"); } }
            public string RenderActionLabel { get { return Lookup("RenderActionLabel"); } }
            public string ActionRenderClient { get { return Lookup("ActionRenderClient"); } }
            public string ActionRenderServer { get { return Lookup("ActionRenderServer"); } }
            public string RenderActionTitle { get { return Lookup("RenderActionTitle"); } }
            public string AddButtonLabel { get { return Lookup("AddButtonLabel"); } }
            public string AnyInstance { get { return Lookup("AnyInstance"); } }
            public string EditButtonLabel { get { return Lookup("EditButtonLabel"); } }
            public string FlashInstanceLabel { get { return Lookup("FlashInstanceLabel"); } }
            public string MoveDownButtonLabel { get { return Lookup("MoveDownButtonLabel"); } }
            public string MoveUpButtonLabel { get { return Lookup("MoveUpButtonLabel"); } }
            public string RemoveButtonLabel { get { return Lookup("RemoveButtonLabel"); } }
            public string SpecificInstance { get { return Lookup("SpecificInstance"); } }
            public string UrlPatternLabel { get { return Lookup("UrlPatternLabel"); } }
            public string UrlPatternTitle { get { return Lookup("UrlPatternTitle"); } }
            public string AddHdxFlashUrlCaption { get { return Lookup("AddHdxFlashUrlCaption"); } }
            public string EditHdxFlashUrlCaption { get { return Lookup("EditHdxFlashUrlCaption"); } }
            public string Value_Label { get { return Lookup("Value_Label"); } }
            public string CancelButtonLabel { get { return Lookup("CancelButtonLabel"); } }
            public string AcceptButtonLabel { get { return Lookup("AcceptButtonLabel"); } }
            public string FlashInstanceTitle { get { return Lookup("FlashInstanceTitle"); } }
            public string AllowRtpAudio_AllowedDescription { get { return Lookup("AllowRtpAudio_AllowedDescription"); } }
            public string AllowRtpAudio_Explanation { get { return Lookup("AllowRtpAudio_Explanation"); } }
            public string AllowRtpAudio_Name { get { return Lookup("AllowRtpAudio_Name"); } }
            public string AllowRtpAudio_ProhibitedDescription { get { return Lookup("AllowRtpAudio_ProhibitedDescription"); } }
            public string AllowMultimediaOptimization_AllowedDescription { get { return Lookup("AllowMultimediaOptimization_AllowedDescription"); } }
            public string AllowMultimediaOptimization_Explanation { get { return Lookup("AllowMultimediaOptimization_Explanation"); } }
            public string AllowMultimediaOptimization_Name { get { return Lookup("AllowMultimediaOptimization_Name"); } }
            public string AllowMultimediaOptimization_ProhibitedDescription { get { return Lookup("AllowMultimediaOptimization_ProhibitedDescription"); } }
            public string UseGPUForMultimediaOptimization_AllowedDescription { get { return Lookup("UseGPUForMultimediaOptimization_AllowedDescription"); } }
            public string UseGPUForMultimediaOptimization_Explanation { get { return Lookup("UseGPUForMultimediaOptimization_Explanation"); } }
            public string UseGPUForMultimediaOptimization_Name { get { return Lookup("UseGPUForMultimediaOptimization_Name"); } }
            public string UseGPUForMultimediaOptimization_ProhibitedDescription { get { return Lookup("UseGPUForMultimediaOptimization_ProhibitedDescription"); } }
            public string RtpAudioPortRange_Explanation { get { return Lookup("RtpAudioPortRange_Explanation"); } }
            public string RtpAudioPortRange_Name { get { return Lookup("RtpAudioPortRange_Name"); } }
            public string RtpAudioPortRange_Units { get { return Lookup("RtpAudioPortRange_Units"); } }
            public string UDPAudioOnServer_Explanation { get { return Lookup("UDPAudioOnServer_Explanation"); } }
            public string UDPAudioOnServer_Name { get { return Lookup("UDPAudioOnServer_Name"); } }
            public string UDPAudioOnServer_AllowedDescription { get { return Lookup("UDPAudioOnServer_AllowedDescription"); } }
            public string UDPAudioOnServer_ProhibitedDescription { get { return Lookup("UDPAudioOnServer_ProhibitedDescription"); } }
            public string EnableAudioPlugNPlay_AllowedDescription { get { return Lookup("EnableAudioPlugNPlay_AllowedDescription"); } }
            public string EnableAudioPlugNPlay_Explanation { get { return Lookup("EnableAudioPlugNPlay_Explanation"); } }
            public string EnableAudioPlugNPlay_Name { get { return Lookup("EnableAudioPlugNPlay_Name"); } }
            public string EnableAudioPlugNPlay_ProhibitedDescription { get { return Lookup("EnableAudioPlugNPlay_ProhibitedDescription"); } }
            public string RtpAudioPortRange_ValidationMessage { get { return Lookup("RtpAudioPortRange_ValidationMessage"); } }
            public string Category_AdobeFlashDelivery { get { return Lookup("Category_AdobeFlashDelivery"); } }
            public string HDXFlashDefaultBehavior_AllowedDescription { get { return Lookup("HDXFlashDefaultBehavior_AllowedDescription"); } }
            public string HDXFlashDefaultBehavior_ProhibitedDescription { get { return Lookup("HDXFlashDefaultBehavior_ProhibitedDescription"); } }
            public string EnableCSF_Name { get { return Lookup("EnableCSF_Name"); } }
            public string EnableCSF_ProhibitedDescription { get { return Lookup("EnableCSF_ProhibitedDescription"); } }
            public string EnableCSF_AllowedDescription { get { return Lookup("EnableCSF_AllowedDescription"); } }
            public string EnableCSF_Explanation { get { return Lookup("EnableCSF_Explanation"); } }
            public string BadUrlFormat { get { return Lookup("BadUrlFormat"); } }
            public string EditButtonTooltip { get { return Lookup("EditButtonTooltip"); } }
            public string MoveDownButtonTooltip { get { return Lookup("MoveDownButtonTooltip"); } }
            public string MoveUpButtonTooltip { get { return Lookup("MoveUpButtonTooltip"); } }
            public string RemoveButtonTooltip { get { return Lookup("RemoveButtonTooltip"); } }
            public string WhitespaceNotAllowed { get { return Lookup("WhitespaceNotAllowed"); } }
        }
    }
}
