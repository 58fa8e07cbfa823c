namespace Obrotro.ICA.GraphicsPolicies.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class Resources {
        
        private static global::System.Resources.ResourceManager _resourceManager;
        
        private static global::System.Globalization.CultureInfo _culture;
        
        static Resources() {
            _resourceManager = new global::System.Resources.ResourceManager("Obrotro.ICA.GraphicsPolicies.Properties.Resources", typeof(Resources).Assembly);
        }
        
        private Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                return _resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return _culture;
            }
            set {
                _culture = value;
            }
        }
        
        public static string AllowImageCaching_Explanation {
            get {
                return Resources.Raw.AllowImageCaching_Explanation;
            }
        }
        
        public static string AllowImageCaching_Name {
            get {
                return Resources.Raw.AllowImageCaching_Name;
            }
        }
        
        public static string AllowQueueandToss_Explanation {
            get {
                return Resources.Raw.AllowQueueandToss_Explanation;
            }
        }
        
        public static string AllowQueueandToss_Name {
            get {
                return Resources.Raw.AllowQueueandToss_Name;
            }
        }
        
        public static string AllowSpeedBrowseCompression_Explanation {
            get {
                return Resources.Raw.AllowSpeedBrowseCompression_Explanation;
            }
        }
        
        public static string AllowSpeedBrowseCompression_Name {
            get {
                return Resources.Raw.AllowSpeedBrowseCompression_Name;
            }
        }
        
        public static string AllowSpeedBrowse_Explanation {
            get {
                return Resources.Raw.AllowSpeedBrowse_Explanation;
            }
        }
        
        public static string AllowSpeedBrowse_Name {
            get {
                return Resources.Raw.AllowSpeedBrowse_Name;
            }
        }
        
        public static string AllowSpeedFlash_Explanation {
            get {
                return Resources.Raw.AllowSpeedFlash_Explanation;
            }
        }
        
        public static string AllowSpeedFlash_Name {
            get {
                return Resources.Raw.AllowSpeedFlash_Name;
            }
        }
        
        public static string Category_ICA {
            get {
                return Resources.Raw.Category_ICA;
            }
        }
        
        public static string Category_Graphics {
            get {
                return Resources.Raw.Category_Graphics;
            }
        }
        
        public static string Category_VisualDisplay {
            get {
                return Resources.Raw.Category_VisualDisplay;
            }
        }
        
        public static string Category_TWAINDevices {
            get {
                return Resources.Raw.Category_TWAINDevices;
            }
        }
        
        public static string Category_BrowserAcceleration {
            get {
                return Resources.Raw.Category_BrowserAcceleration;
            }
        }
        
        public static string Category_AdobeFlashDelivery {
            get {
                return Resources.Raw.Category_AdobeFlashDelivery;
            }
        }
        
        public static string Category_HDXMultimediaForFlash {
            get {
                return Resources.Raw.Category_HDXMultimediaForFlash;
            }
        }
        
        public static string Category_Caching {
            get {
                return Resources.Raw.Category_Caching;
            }
        }
        
        public static string DisplayDegradeNotifyUser_Explanation {
            get {
                return Resources.Raw.DisplayDegradeNotifyUser_Explanation;
            }
        }
        
        public static string DisplayDegradeNotifyUser_Name {
            get {
                return Resources.Raw.DisplayDegradeNotifyUser_Name;
            }
        }
        
        public static string DisplayDegradePolicy_Explanation {
            get {
                return Resources.Raw.DisplayDegradePolicy_Explanation;
            }
        }
        
        public static string DisplayDegradePolicy_Name {
            get {
                return Resources.Raw.DisplayDegradePolicy_Name;
            }
        }
        
        public static string PersistentCache_Name {
            get {
                return Resources.Raw.PersistentCache_Name;
            }
        }
        
        public static string PersistentCache_Explanation {
            get {
                return Resources.Raw.PersistentCache_Explanation;
            }
        }
        
        public static string EnableHeavyweightCompression_Explanation {
            get {
                return Resources.Raw.EnableHeavyweightCompression_Explanation;
            }
        }
        
        public static string EnableHeavyweightCompression_Name {
            get {
                return Resources.Raw.EnableHeavyweightCompression_Name;
            }
        }
        
        public static string EnableLossyCompressionThreshold_Explanation {
            get {
                return Resources.Raw.EnableLossyCompressionThreshold_Explanation;
            }
        }
        
        public static string EnableLossyCompressionThreshold_Name {
            get {
                return Resources.Raw.EnableLossyCompressionThreshold_Name;
            }
        }
        
        public static string EnableLossyCompression_Explanation {
            get {
                return Resources.Raw.EnableLossyCompression_Explanation;
            }
        }
        
        public static string EnableLossyCompression_Name {
            get {
                return Resources.Raw.EnableLossyCompression_Name;
            }
        }
        
        public static string EnableProgressiveCompressionThreshold_Explanation {
            get {
                return Resources.Raw.EnableProgressiveCompressionThreshold_Explanation;
            }
        }
        
        public static string EnableProgressiveCompressionThreshold_Name {
            get {
                return Resources.Raw.EnableProgressiveCompressionThreshold_Name;
            }
        }
        
        public static string EnumDisplayDegrade_DEGRADE_COLOR_DEPTH_FIRST {
            get {
                return Resources.Raw.EnumDisplayDegrade_DEGRADE_COLOR_DEPTH_FIRST;
            }
        }
        
        public static string EnumDisplayDegrade_DEGRADE_RESOLUTION_FIRST {
            get {
                return Resources.Raw.EnumDisplayDegrade_DEGRADE_RESOLUTION_FIRST;
            }
        }
        
        public static string EnumLossy_LOSSY_COMPRESSION_HIGH {
            get {
                return Resources.Raw.EnumLossy_LOSSY_COMPRESSION_HIGH;
            }
        }
        
        public static string EnumLossy_LOSSY_COMPRESSION_LOW {
            get {
                return Resources.Raw.EnumLossy_LOSSY_COMPRESSION_LOW;
            }
        }
        
        public static string EnumLossy_LOSSY_COMPRESSION_MEDIUM {
            get {
                return Resources.Raw.EnumLossy_LOSSY_COMPRESSION_MEDIUM;
            }
        }
        
        public static string EnumLossy_LOSSY_COMPRESSION_NONE {
            get {
                return Resources.Raw.EnumLossy_LOSSY_COMPRESSION_NONE;
            }
        }
        
        public static string EnumProgressiveCompressionLevel_HIGH {
            get {
                return Resources.Raw.EnumProgressiveCompressionLevel_HIGH;
            }
        }
        
        public static string EnumProgressiveCompressionLevel_MEDIUM {
            get {
                return Resources.Raw.EnumProgressiveCompressionLevel_MEDIUM;
            }
        }
        
        public static string EnumProgressiveCompressionLevel_NONE {
            get {
                return Resources.Raw.EnumProgressiveCompressionLevel_NONE;
            }
        }
        
        public static string EnumProgressiveCompressionLevel_ULTRAHIGH {
            get {
                return Resources.Raw.EnumProgressiveCompressionLevel_ULTRAHIGH;
            }
        }
        
        public static string EnumProgressiveCompressionLevel_VERYHIGH {
            get {
                return Resources.Raw.EnumProgressiveCompressionLevel_VERYHIGH;
            }
        }
        
        public static string EnumSpeedBrowseCompressionLevel_AUTO {
            get {
                return Resources.Raw.EnumSpeedBrowseCompressionLevel_AUTO;
            }
        }
        
        public static string EnumSpeedBrowseCompressionLevel_HIGH {
            get {
                return Resources.Raw.EnumSpeedBrowseCompressionLevel_HIGH;
            }
        }
        
        public static string EnumSpeedBrowseCompressionLevel_LOW {
            get {
                return Resources.Raw.EnumSpeedBrowseCompressionLevel_LOW;
            }
        }
        
        public static string EnumSpeedBrowseCompressionLevel_MEDIUM {
            get {
                return Resources.Raw.EnumSpeedBrowseCompressionLevel_MEDIUM;
            }
        }
        
        public static string EnumSpeedFlash_SPEEDFLASH_OFF {
            get {
                return Resources.Raw.EnumSpeedFlash_SPEEDFLASH_OFF;
            }
        }
        
        public static string EnumSpeedFlash_SPEEDFLASH_LOWBW {
            get {
                return Resources.Raw.EnumSpeedFlash_SPEEDFLASH_LOWBW;
            }
        }
        
        public static string EnumSpeedFlash_SPEEDFLASH_ON {
            get {
                return Resources.Raw.EnumSpeedFlash_SPEEDFLASH_ON;
            }
        }
        
        public static string EnumTWAINCompressionLevel_High {
            get {
                return Resources.Raw.EnumTWAINCompressionLevel_High;
            }
        }
        
        public static string EnumTWAINCompressionLevel_LOW {
            get {
                return Resources.Raw.EnumTWAINCompressionLevel_LOW;
            }
        }
        
        public static string EnumTWAINCompressionLevel_MEDIUM {
            get {
                return Resources.Raw.EnumTWAINCompressionLevel_MEDIUM;
            }
        }
        
        public static string EnumTWAINCompressionLevel_NONE {
            get {
                return Resources.Raw.EnumTWAINCompressionLevel_NONE;
            }
        }
        
        public static string EnumSpeedBrowseCompression_NO_COMPRESSION {
            get {
                return Resources.Raw.EnumSpeedBrowseCompression_NO_COMPRESSION;
            }
        }
        
        public static string EnumSpeedBrowseCompression_STATIC_COMPRESSION {
            get {
                return Resources.Raw.EnumSpeedBrowseCompression_STATIC_COMPRESSION;
            }
        }
        
        public static string EnumSpeedBrowseCompression_DYNAMIC_COMPRESSION {
            get {
                return Resources.Raw.EnumSpeedBrowseCompression_DYNAMIC_COMPRESSION;
            }
        }
        
        public static string LossyCompressionLevel_Explanation {
            get {
                return Resources.Raw.LossyCompressionLevel_Explanation;
            }
        }
        
        public static string LossyCompressionLevel_Name {
            get {
                return Resources.Raw.LossyCompressionLevel_Name;
            }
        }
        
        public static string LossyCompressionThreshold_Explanation {
            get {
                return Resources.Raw.LossyCompressionThreshold_Explanation;
            }
        }
        
        public static string LossyCompressionThreshold_Name {
            get {
                return Resources.Raw.LossyCompressionThreshold_Name;
            }
        }
        
        public static string MaxDisplayMemory_Explanation {
            get {
                return Resources.Raw.MaxDisplayMemory_Explanation;
            }
        }
        
        public static string MaxDisplayMemory_Name {
            get {
                return Resources.Raw.MaxDisplayMemory_Name;
            }
        }
        
        public static string OutstandingDataPercent_Explanation {
            get {
                return Resources.Raw.OutstandingDataPercent_Explanation;
            }
        }
        
        public static string OutstandingDataPercent_Name {
            get {
                return Resources.Raw.OutstandingDataPercent_Name;
            }
        }
        
        public static string ProgressiveCompressionLevel_Explanation {
            get {
                return Resources.Raw.ProgressiveCompressionLevel_Explanation;
            }
        }
        
        public static string ProgressiveCompressionLevel_Name {
            get {
                return Resources.Raw.ProgressiveCompressionLevel_Name;
            }
        }
        
        public static string ProgressiveCompressionThreshold_Explanation {
            get {
                return Resources.Raw.ProgressiveCompressionThreshold_Explanation;
            }
        }
        
        public static string ProgressiveCompressionThreshold_Name {
            get {
                return Resources.Raw.ProgressiveCompressionThreshold_Name;
            }
        }
        
        public static string MaxDisplayMemory_ValidationMessage {
            get {
                return Resources.Raw.MaxDisplayMemory_ValidationMessage;
            }
        }
        
        public static string SSRange_ValidationMessage {
            get {
                return Resources.Raw.SSRange_ValidationMessage;
            }
        }
        
        public static string SpeedBrowseChunkSize_Explanation {
            get {
                return Resources.Raw.SpeedBrowseChunkSize_Explanation;
            }
        }
        
        public static string SpeedBrowseChunkSize_Name {
            get {
                return Resources.Raw.SpeedBrowseChunkSize_Name;
            }
        }
        
        public static string SpeedBrowseCompressionLevel_Explanation {
            get {
                return Resources.Raw.SpeedBrowseCompressionLevel_Explanation;
            }
        }
        
        public static string SpeedBrowseCompressionLevel_Name {
            get {
                return Resources.Raw.SpeedBrowseCompressionLevel_Name;
            }
        }
        
        public static string SpeedBrowseCompression_Explanation {
            get {
                return Resources.Raw.SpeedBrowseCompression_Explanation;
            }
        }
        
        public static string SpeedBrowseCompression_Name {
            get {
                return Resources.Raw.SpeedBrowseCompression_Name;
            }
        }
        
        public static string TWAINCompressionLevel_Explanation {
            get {
                return Resources.Raw.TWAINCompressionLevel_Explanation;
            }
        }
        
        public static string TWAINCompressionLevel_Name {
            get {
                return Resources.Raw.TWAINCompressionLevel_Name;
            }
        }
        
        public static string TWAINRedirectionEnable_Explanation {
            get {
                return Resources.Raw.TWAINRedirectionEnable_Explanation;
            }
        }
        
        public static string TWAINRedirectionEnable_Name {
            get {
                return Resources.Raw.TWAINRedirectionEnable_Name;
            }
        }
        
        public static string EnumProgressiveCompressionLevel_LOW {
            get {
                return Resources.Raw.EnumProgressiveCompressionLevel_LOW;
            }
        }
        
        public static string AllowImageCaching_AllowedDescription {
            get {
                return Resources.Raw.AllowImageCaching_AllowedDescription;
            }
        }
        
        public static string AllowImageCaching_ProhibitedDescription {
            get {
                return Resources.Raw.AllowImageCaching_ProhibitedDescription;
            }
        }
        
        public static string DisplayDegradeNotifyUser_AllowedDescription {
            get {
                return Resources.Raw.DisplayDegradeNotifyUser_AllowedDescription;
            }
        }
        
        public static string DisplayDegradeNotifyUser_ProhibitedDescription {
            get {
                return Resources.Raw.DisplayDegradeNotifyUser_ProhibitedDescription;
            }
        }
        
        public static string AllowQueueandToss_AllowedDescription {
            get {
                return Resources.Raw.AllowQueueandToss_AllowedDescription;
            }
        }
        
        public static string AllowQueueandToss_ProhibitedDescription {
            get {
                return Resources.Raw.AllowQueueandToss_ProhibitedDescription;
            }
        }
        
        public static string AllowSpeedBrowse_AllowedDescription {
            get {
                return Resources.Raw.AllowSpeedBrowse_AllowedDescription;
            }
        }
        
        public static string AllowSpeedBrowse_ProhibitedDescription {
            get {
                return Resources.Raw.AllowSpeedBrowse_ProhibitedDescription;
            }
        }
        
        public static string TWAINRedirectionEnable_AllowedDescription {
            get {
                return Resources.Raw.TWAINRedirectionEnable_AllowedDescription;
            }
        }
        
        public static string TWAINRedirectionEnable_ProhibitedDescription {
            get {
                return Resources.Raw.TWAINRedirectionEnable_ProhibitedDescription;
            }
        }
        
        public static string EnableHeavyweightCompression_AllowedDescription {
            get {
                return Resources.Raw.EnableHeavyweightCompression_AllowedDescription;
            }
        }
        
        public static string EnableHeavyweightCompression_ProhibitedDescription {
            get {
                return Resources.Raw.EnableHeavyweightCompression_ProhibitedDescription;
            }
        }
        
        public static string MaxDisplayMemory_Units {
            get {
                return Resources.Raw.MaxDisplayMemory_Units;
            }
        }
        
        public static string LossyCompressionThreshold_Units {
            get {
                return Resources.Raw.LossyCompressionThreshold_Units;
            }
        }
        
        public static string ProgressiveCompressionThreshold_Units {
            get {
                return Resources.Raw.ProgressiveCompressionThreshold_Units;
            }
        }
        
        public static string ExtraColorCompressionThreshold_Explanation {
            get {
                return Resources.Raw.ExtraColorCompressionThreshold_Explanation;
            }
        }
        
        public static string EnableDynamicPreview_Explanation {
            get {
                return Resources.Raw.EnableDynamicPreview_Explanation;
            }
        }
        
        public static string ExtraColorCompressionThreshold_Name {
            get {
                return Resources.Raw.ExtraColorCompressionThreshold_Name;
            }
        }
        
        public static string ExtraColorCompressionThreshold_Units {
            get {
                return Resources.Raw.ExtraColorCompressionThreshold_Units;
            }
        }
        
        public static string ExtraColorCompressionThreshold_ValidationMessage {
            get {
                return Resources.Raw.ExtraColorCompressionThreshold_ValidationMessage;
            }
        }
        
        public static string ExtraColorCompression_AllowedDescription {
            get {
                return Resources.Raw.ExtraColorCompression_AllowedDescription;
            }
        }
        
        public static string ExtraColorCompression_Explanation {
            get {
                return Resources.Raw.ExtraColorCompression_Explanation;
            }
        }
        
        public static string ExtraColorCompression_Name {
            get {
                return Resources.Raw.ExtraColorCompression_Name;
            }
        }
        
        public static string ExtraColorCompression_ProhibitedDescription {
            get {
                return Resources.Raw.ExtraColorCompression_ProhibitedDescription;
            }
        }
        
        public static string FramesPerSecond_Explanation {
            get {
                return Resources.Raw.FramesPerSecond_Explanation;
            }
        }
        
        public static string FramesPerSecond_Name {
            get {
                return Resources.Raw.FramesPerSecond_Name;
            }
        }
        
        public static string FramesPerSecond_Units {
            get {
                return Resources.Raw.FramesPerSecond_Units;
            }
        }
        
        public static string PersistentCache_Units {
            get {
                return Resources.Raw.PersistentCache_Units;
            }
        }
        
        public static string EnableDynamicPreview_Name {
            get {
                return Resources.Raw.EnableDynamicPreview_Name;
            }
        }
        
        public static string EnableDynamicPreview_AllowedDescription {
            get {
                return Resources.Raw.EnableDynamicPreview_AllowedDescription;
            }
        }
        
        public static string EnableDynamicPreview_ProhibitedDescription {
            get {
                return Resources.Raw.EnableDynamicPreview_ProhibitedDescription;
            }
        }
        
        public static string MovingImageCompression_AllowedDescription {
            get {
                return Resources.Raw.MovingImageCompression_AllowedDescription;
            }
        }
        
        public static string MovingImageCompressionConfiguration_Explanation {
            get {
                return Resources.Raw.MovingImageCompressionConfiguration_Explanation;
            }
        }
        
        public static string EnumAdaptiveDisplayJpegQuality_High {
            get {
                return Resources.Raw.EnumAdaptiveDisplayJpegQuality_High;
            }
        }
        
        public static string EnumAdaptiveDisplayJpegQuality_Low {
            get {
                return Resources.Raw.EnumAdaptiveDisplayJpegQuality_Low;
            }
        }
        
        public static string EnumAdaptiveDisplayJpegQuality_Normal {
            get {
                return Resources.Raw.EnumAdaptiveDisplayJpegQuality_Normal;
            }
        }
        
        public static string EnumAdaptiveDisplayJpegQuality_UltraHigh {
            get {
                return Resources.Raw.EnumAdaptiveDisplayJpegQuality_UltraHigh;
            }
        }
        
        public static string EnumAdaptiveDisplayJpegQuality_VeryHigh {
            get {
                return Resources.Raw.EnumAdaptiveDisplayJpegQuality_VeryHigh;
            }
        }
        
        public static string MinimumAdaptiveDisplayJpegQuality_Explanation {
            get {
                return Resources.Raw.MinimumAdaptiveDisplayJpegQuality_Explanation;
            }
        }
        
        public static string MinimumAdaptiveDisplayJpegQuality_Name {
            get {
                return Resources.Raw.MinimumAdaptiveDisplayJpegQuality_Name;
            }
        }
        
        public static string TargetedMinimumFramesPerSecond_Explanation {
            get {
                return Resources.Raw.TargetedMinimumFramesPerSecond_Explanation;
            }
        }
        
        public static string TargetedMinimumFramesPerSecond_Name {
            get {
                return Resources.Raw.TargetedMinimumFramesPerSecond_Name;
            }
        }
        
        public static string AdditionalVideoPlayers_Explanation {
            get {
                return Resources.Raw.AdditionalVideoPlayers_Explanation;
            }
        }
        
        public static string AdditionalVideoPlayers_Name {
            get {
                return Resources.Raw.AdditionalVideoPlayers_Name;
            }
        }
        
        public static string Category_MovingImages {
            get {
                return Resources.Raw.Category_MovingImages;
            }
        }
        
        public static string Category_StillImages {
            get {
                return Resources.Raw.Category_StillImages;
            }
        }
        
        public static string MovingImageCompressionConfiguration_Name {
            get {
                return Resources.Raw.MovingImageCompressionConfiguration_Name;
            }
        }
        
        public static string TargetedMinimumFramesPerSecond_Units {
            get {
                return Resources.Raw.TargetedMinimumFramesPerSecond_Units;
            }
        }
        
        public static string EnumVisualQuality_AlwaysLossless {
            get {
                return Resources.Raw.EnumVisualQuality_AlwaysLossless;
            }
        }
        
        public static string EnumVisualQuality_BuildToLossless {
            get {
                return Resources.Raw.EnumVisualQuality_BuildToLossless;
            }
        }
        
        public static string EnumVisualQuality_High {
            get {
                return Resources.Raw.EnumVisualQuality_High;
            }
        }
        
        public static string EnumVisualQuality_Low {
            get {
                return Resources.Raw.EnumVisualQuality_Low;
            }
        }
        
        public static string EnumVisualQuality_Medium {
            get {
                return Resources.Raw.EnumVisualQuality_Medium;
            }
        }
        
        public static string VisualQuality_Explanation {
            get {
                return Resources.Raw.VisualQuality_Explanation;
            }
        }
        
        public static string VisualQuality_Name {
            get {
                return Resources.Raw.VisualQuality_Name;
            }
        }
        
        public static string LegacyGraphicsMode_Explanation {
            get {
                return Resources.Raw.LegacyGraphicsMode_Explanation;
            }
        }
        
        public static string LegacyGraphicsMode_Name {
            get {
                return Resources.Raw.LegacyGraphicsMode_Name;
            }
        }
        
        public static string FramesPerSecond_ValidationMessage {
            get {
                return Resources.Raw.FramesPerSecond_ValidationMessage;
            }
        }
        
        public static string TargetedMinimumFramesPerSecond_ValidationMessage {
            get {
                return Resources.Raw.TargetedMinimumFramesPerSecond_ValidationMessage;
            }
        }
        
        public static string AllowVisuallyLosslessCompression_Explanation {
            get {
                return Resources.Raw.AllowVisuallyLosslessCompression_Explanation;
            }
        }
        
        public static string AllowVisuallyLosslessCompression_Name {
            get {
                return Resources.Raw.AllowVisuallyLosslessCompression_Name;
            }
        }
        
        public static string Category_Framehawk {
            get {
                return Resources.Raw.Category_Framehawk;
            }
        }
        
        public static string EnableFramehawkDisplayChannel_Explanation {
            get {
                return Resources.Raw.EnableFramehawkDisplayChannel_Explanation;
            }
        }
        
        public static string EnableFramehawkDisplayChannel_Name {
            get {
                return Resources.Raw.EnableFramehawkDisplayChannel_Name;
            }
        }
        
        public static string FramehawkDisplayChannelPortRange_Explanation {
            get {
                return Resources.Raw.FramehawkDisplayChannelPortRange_Explanation;
            }
        }
        
        public static string FramehawkDisplayChannelPortRange_Name {
            get {
                return Resources.Raw.FramehawkDisplayChannelPortRange_Name;
            }
        }
        
        public static string FramehawkDisplayChannelPortRange_ValidationMessage {
            get {
                return Resources.Raw.FramehawkDisplayChannelPortRange_ValidationMessage;
            }
        }
        
        public static string EnumPreferredColorDepth_ColorDepth16Bit {
            get {
                return Resources.Raw.EnumPreferredColorDepth_ColorDepth16Bit;
            }
        }
        
        public static string EnumPreferredColorDepth_ColorDepth24Bit {
            get {
                return Resources.Raw.EnumPreferredColorDepth_ColorDepth24Bit;
            }
        }
        
        public static string EnumVideoCodecUsage_DoNotUseVideoCodec {
            get {
                return Resources.Raw.EnumVideoCodecUsage_DoNotUseVideoCodec;
            }
        }
        
        public static string EnumVideoCodecUsage_UseVideoCodecIfAvailable {
            get {
                return Resources.Raw.EnumVideoCodecUsage_UseVideoCodecIfAvailable;
            }
        }
        
        public static string PreferredColorDepthForSimpleGraphics_Explanation {
            get {
                return Resources.Raw.PreferredColorDepthForSimpleGraphics_Explanation;
            }
        }
        
        public static string PreferredColorDepthForSimpleGraphics_Name {
            get {
                return Resources.Raw.PreferredColorDepthForSimpleGraphics_Name;
            }
        }
        
        public static string UseVideoCodecForCompression_Explanation {
            get {
                return Resources.Raw.UseVideoCodecForCompression_Explanation;
            }
        }
        
        public static string UseVideoCodecForCompression_Name {
            get {
                return Resources.Raw.UseVideoCodecForCompression_Name;
            }
        }
        
        public static string EnumVideoCodecUsage_UseVideoCodecIfPreferred {
            get {
                return Resources.Raw.EnumVideoCodecUsage_UseVideoCodecIfPreferred;
            }
        }
        
        /// <summary>
        ///   Provides access to the raw values of the resources where an entry needs to be referred to directly
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Obrotro.DevTools.ResXFileCodeGenerator.ResXFileCodeGeneratorCore", "3.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Raw {
            
            private Raw() {
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowImageCaching_Explanation".
            /// </summary>
            public static string AllowImageCaching_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowImageCaching_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowImageCaching_Name".
            /// </summary>
            public static string AllowImageCaching_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowImageCaching_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowQueueandToss_Explanation".
            /// </summary>
            public static string AllowQueueandToss_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowQueueandToss_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowQueueandToss_Name".
            /// </summary>
            public static string AllowQueueandToss_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowQueueandToss_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedBrowseCompression_Explanation".
            /// </summary>
            public static string AllowSpeedBrowseCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedBrowseCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedBrowseCompression_Name".
            /// </summary>
            public static string AllowSpeedBrowseCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedBrowseCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedBrowse_Explanation".
            /// </summary>
            public static string AllowSpeedBrowse_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedBrowse_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedBrowse_Name".
            /// </summary>
            public static string AllowSpeedBrowse_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedBrowse_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedFlash_Explanation".
            /// </summary>
            public static string AllowSpeedFlash_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedFlash_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedFlash_Name".
            /// </summary>
            public static string AllowSpeedFlash_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedFlash_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_ICA".
            /// </summary>
            public static string Category_ICA {
                get {
                    return Resources.ResourceManager.GetString("Category_ICA", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_Graphics".
            /// </summary>
            public static string Category_Graphics {
                get {
                    return Resources.ResourceManager.GetString("Category_Graphics", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_VisualDisplay".
            /// </summary>
            public static string Category_VisualDisplay {
                get {
                    return Resources.ResourceManager.GetString("Category_VisualDisplay", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_TWAINDevices".
            /// </summary>
            public static string Category_TWAINDevices {
                get {
                    return Resources.ResourceManager.GetString("Category_TWAINDevices", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_BrowserAcceleration".
            /// </summary>
            public static string Category_BrowserAcceleration {
                get {
                    return Resources.ResourceManager.GetString("Category_BrowserAcceleration", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_AdobeFlashDelivery".
            /// </summary>
            public static string Category_AdobeFlashDelivery {
                get {
                    return Resources.ResourceManager.GetString("Category_AdobeFlashDelivery", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_HDXMultimediaForFlash".
            /// </summary>
            public static string Category_HDXMultimediaForFlash {
                get {
                    return Resources.ResourceManager.GetString("Category_HDXMultimediaForFlash", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_Caching".
            /// </summary>
            public static string Category_Caching {
                get {
                    return Resources.ResourceManager.GetString("Category_Caching", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "DisplayDegradeNotifyUser_Explanation".
            /// </summary>
            public static string DisplayDegradeNotifyUser_Explanation {
                get {
                    return Resources.ResourceManager.GetString("DisplayDegradeNotifyUser_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "DisplayDegradeNotifyUser_Name".
            /// </summary>
            public static string DisplayDegradeNotifyUser_Name {
                get {
                    return Resources.ResourceManager.GetString("DisplayDegradeNotifyUser_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "DisplayDegradePolicy_Explanation".
            /// </summary>
            public static string DisplayDegradePolicy_Explanation {
                get {
                    return Resources.ResourceManager.GetString("DisplayDegradePolicy_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "DisplayDegradePolicy_Name".
            /// </summary>
            public static string DisplayDegradePolicy_Name {
                get {
                    return Resources.ResourceManager.GetString("DisplayDegradePolicy_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "PersistentCache_Name".
            /// </summary>
            public static string PersistentCache_Name {
                get {
                    return Resources.ResourceManager.GetString("PersistentCache_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "PersistentCache_Explanation".
            /// </summary>
            public static string PersistentCache_Explanation {
                get {
                    return Resources.ResourceManager.GetString("PersistentCache_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableHeavyweightCompression_Explanation".
            /// </summary>
            public static string EnableHeavyweightCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("EnableHeavyweightCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableHeavyweightCompression_Name".
            /// </summary>
            public static string EnableHeavyweightCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("EnableHeavyweightCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableLossyCompressionThreshold_Explanation".
            /// </summary>
            public static string EnableLossyCompressionThreshold_Explanation {
                get {
                    return Resources.ResourceManager.GetString("EnableLossyCompressionThreshold_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableLossyCompressionThreshold_Name".
            /// </summary>
            public static string EnableLossyCompressionThreshold_Name {
                get {
                    return Resources.ResourceManager.GetString("EnableLossyCompressionThreshold_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableLossyCompression_Explanation".
            /// </summary>
            public static string EnableLossyCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("EnableLossyCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableLossyCompression_Name".
            /// </summary>
            public static string EnableLossyCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("EnableLossyCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableProgressiveCompressionThreshold_Explanation".
            /// </summary>
            public static string EnableProgressiveCompressionThreshold_Explanation {
                get {
                    return Resources.ResourceManager.GetString("EnableProgressiveCompressionThreshold_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableProgressiveCompressionThreshold_Name".
            /// </summary>
            public static string EnableProgressiveCompressionThreshold_Name {
                get {
                    return Resources.ResourceManager.GetString("EnableProgressiveCompressionThreshold_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumDisplayDegrade_DEGRADE_COLOR_DEPTH_FIRST".
            /// </summary>
            public static string EnumDisplayDegrade_DEGRADE_COLOR_DEPTH_FIRST {
                get {
                    return Resources.ResourceManager.GetString("EnumDisplayDegrade_DEGRADE_COLOR_DEPTH_FIRST", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumDisplayDegrade_DEGRADE_RESOLUTION_FIRST".
            /// </summary>
            public static string EnumDisplayDegrade_DEGRADE_RESOLUTION_FIRST {
                get {
                    return Resources.ResourceManager.GetString("EnumDisplayDegrade_DEGRADE_RESOLUTION_FIRST", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumLossy_LOSSY_COMPRESSION_HIGH".
            /// </summary>
            public static string EnumLossy_LOSSY_COMPRESSION_HIGH {
                get {
                    return Resources.ResourceManager.GetString("EnumLossy_LOSSY_COMPRESSION_HIGH", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumLossy_LOSSY_COMPRESSION_LOW".
            /// </summary>
            public static string EnumLossy_LOSSY_COMPRESSION_LOW {
                get {
                    return Resources.ResourceManager.GetString("EnumLossy_LOSSY_COMPRESSION_LOW", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumLossy_LOSSY_COMPRESSION_MEDIUM".
            /// </summary>
            public static string EnumLossy_LOSSY_COMPRESSION_MEDIUM {
                get {
                    return Resources.ResourceManager.GetString("EnumLossy_LOSSY_COMPRESSION_MEDIUM", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumLossy_LOSSY_COMPRESSION_NONE".
            /// </summary>
            public static string EnumLossy_LOSSY_COMPRESSION_NONE {
                get {
                    return Resources.ResourceManager.GetString("EnumLossy_LOSSY_COMPRESSION_NONE", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumProgressiveCompressionLevel_HIGH".
            /// </summary>
            public static string EnumProgressiveCompressionLevel_HIGH {
                get {
                    return Resources.ResourceManager.GetString("EnumProgressiveCompressionLevel_HIGH", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumProgressiveCompressionLevel_MEDIUM".
            /// </summary>
            public static string EnumProgressiveCompressionLevel_MEDIUM {
                get {
                    return Resources.ResourceManager.GetString("EnumProgressiveCompressionLevel_MEDIUM", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumProgressiveCompressionLevel_NONE".
            /// </summary>
            public static string EnumProgressiveCompressionLevel_NONE {
                get {
                    return Resources.ResourceManager.GetString("EnumProgressiveCompressionLevel_NONE", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumProgressiveCompressionLevel_ULTRAHIGH".
            /// </summary>
            public static string EnumProgressiveCompressionLevel_ULTRAHIGH {
                get {
                    return Resources.ResourceManager.GetString("EnumProgressiveCompressionLevel_ULTRAHIGH", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumProgressiveCompressionLevel_VERYHIGH".
            /// </summary>
            public static string EnumProgressiveCompressionLevel_VERYHIGH {
                get {
                    return Resources.ResourceManager.GetString("EnumProgressiveCompressionLevel_VERYHIGH", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompressionLevel_AUTO".
            /// </summary>
            public static string EnumSpeedBrowseCompressionLevel_AUTO {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompressionLevel_AUTO", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompressionLevel_HIGH".
            /// </summary>
            public static string EnumSpeedBrowseCompressionLevel_HIGH {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompressionLevel_HIGH", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompressionLevel_LOW".
            /// </summary>
            public static string EnumSpeedBrowseCompressionLevel_LOW {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompressionLevel_LOW", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompressionLevel_MEDIUM".
            /// </summary>
            public static string EnumSpeedBrowseCompressionLevel_MEDIUM {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompressionLevel_MEDIUM", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedFlash_SPEEDFLASH_OFF".
            /// </summary>
            public static string EnumSpeedFlash_SPEEDFLASH_OFF {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedFlash_SPEEDFLASH_OFF", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedFlash_SPEEDFLASH_LOWBW".
            /// </summary>
            public static string EnumSpeedFlash_SPEEDFLASH_LOWBW {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedFlash_SPEEDFLASH_LOWBW", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedFlash_SPEEDFLASH_ON".
            /// </summary>
            public static string EnumSpeedFlash_SPEEDFLASH_ON {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedFlash_SPEEDFLASH_ON", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumTWAINCompressionLevel_High".
            /// </summary>
            public static string EnumTWAINCompressionLevel_High {
                get {
                    return Resources.ResourceManager.GetString("EnumTWAINCompressionLevel_High", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumTWAINCompressionLevel_LOW".
            /// </summary>
            public static string EnumTWAINCompressionLevel_LOW {
                get {
                    return Resources.ResourceManager.GetString("EnumTWAINCompressionLevel_LOW", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumTWAINCompressionLevel_MEDIUM".
            /// </summary>
            public static string EnumTWAINCompressionLevel_MEDIUM {
                get {
                    return Resources.ResourceManager.GetString("EnumTWAINCompressionLevel_MEDIUM", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumTWAINCompressionLevel_NONE".
            /// </summary>
            public static string EnumTWAINCompressionLevel_NONE {
                get {
                    return Resources.ResourceManager.GetString("EnumTWAINCompressionLevel_NONE", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompression_NO_COMPRESSION".
            /// </summary>
            public static string EnumSpeedBrowseCompression_NO_COMPRESSION {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompression_NO_COMPRESSION", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompression_STATIC_COMPRESSION".
            /// </summary>
            public static string EnumSpeedBrowseCompression_STATIC_COMPRESSION {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompression_STATIC_COMPRESSION", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumSpeedBrowseCompression_DYNAMIC_COMPRESSION".
            /// </summary>
            public static string EnumSpeedBrowseCompression_DYNAMIC_COMPRESSION {
                get {
                    return Resources.ResourceManager.GetString("EnumSpeedBrowseCompression_DYNAMIC_COMPRESSION", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LossyCompressionLevel_Explanation".
            /// </summary>
            public static string LossyCompressionLevel_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LossyCompressionLevel_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LossyCompressionLevel_Name".
            /// </summary>
            public static string LossyCompressionLevel_Name {
                get {
                    return Resources.ResourceManager.GetString("LossyCompressionLevel_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LossyCompressionThreshold_Explanation".
            /// </summary>
            public static string LossyCompressionThreshold_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LossyCompressionThreshold_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LossyCompressionThreshold_Name".
            /// </summary>
            public static string LossyCompressionThreshold_Name {
                get {
                    return Resources.ResourceManager.GetString("LossyCompressionThreshold_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MaxDisplayMemory_Explanation".
            /// </summary>
            public static string MaxDisplayMemory_Explanation {
                get {
                    return Resources.ResourceManager.GetString("MaxDisplayMemory_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MaxDisplayMemory_Name".
            /// </summary>
            public static string MaxDisplayMemory_Name {
                get {
                    return Resources.ResourceManager.GetString("MaxDisplayMemory_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "OutstandingDataPercent_Explanation".
            /// </summary>
            public static string OutstandingDataPercent_Explanation {
                get {
                    return Resources.ResourceManager.GetString("OutstandingDataPercent_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "OutstandingDataPercent_Name".
            /// </summary>
            public static string OutstandingDataPercent_Name {
                get {
                    return Resources.ResourceManager.GetString("OutstandingDataPercent_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ProgressiveCompressionLevel_Explanation".
            /// </summary>
            public static string ProgressiveCompressionLevel_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ProgressiveCompressionLevel_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ProgressiveCompressionLevel_Name".
            /// </summary>
            public static string ProgressiveCompressionLevel_Name {
                get {
                    return Resources.ResourceManager.GetString("ProgressiveCompressionLevel_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ProgressiveCompressionThreshold_Explanation".
            /// </summary>
            public static string ProgressiveCompressionThreshold_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ProgressiveCompressionThreshold_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ProgressiveCompressionThreshold_Name".
            /// </summary>
            public static string ProgressiveCompressionThreshold_Name {
                get {
                    return Resources.ResourceManager.GetString("ProgressiveCompressionThreshold_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MaxDisplayMemory_ValidationMessage".
            /// </summary>
            public static string MaxDisplayMemory_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("MaxDisplayMemory_ValidationMessage", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SSRange_ValidationMessage".
            /// </summary>
            public static string SSRange_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("SSRange_ValidationMessage", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SpeedBrowseChunkSize_Explanation".
            /// </summary>
            public static string SpeedBrowseChunkSize_Explanation {
                get {
                    return Resources.ResourceManager.GetString("SpeedBrowseChunkSize_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SpeedBrowseChunkSize_Name".
            /// </summary>
            public static string SpeedBrowseChunkSize_Name {
                get {
                    return Resources.ResourceManager.GetString("SpeedBrowseChunkSize_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SpeedBrowseCompressionLevel_Explanation".
            /// </summary>
            public static string SpeedBrowseCompressionLevel_Explanation {
                get {
                    return Resources.ResourceManager.GetString("SpeedBrowseCompressionLevel_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SpeedBrowseCompressionLevel_Name".
            /// </summary>
            public static string SpeedBrowseCompressionLevel_Name {
                get {
                    return Resources.ResourceManager.GetString("SpeedBrowseCompressionLevel_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SpeedBrowseCompression_Explanation".
            /// </summary>
            public static string SpeedBrowseCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("SpeedBrowseCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "SpeedBrowseCompression_Name".
            /// </summary>
            public static string SpeedBrowseCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("SpeedBrowseCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TWAINCompressionLevel_Explanation".
            /// </summary>
            public static string TWAINCompressionLevel_Explanation {
                get {
                    return Resources.ResourceManager.GetString("TWAINCompressionLevel_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TWAINCompressionLevel_Name".
            /// </summary>
            public static string TWAINCompressionLevel_Name {
                get {
                    return Resources.ResourceManager.GetString("TWAINCompressionLevel_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TWAINRedirectionEnable_Explanation".
            /// </summary>
            public static string TWAINRedirectionEnable_Explanation {
                get {
                    return Resources.ResourceManager.GetString("TWAINRedirectionEnable_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TWAINRedirectionEnable_Name".
            /// </summary>
            public static string TWAINRedirectionEnable_Name {
                get {
                    return Resources.ResourceManager.GetString("TWAINRedirectionEnable_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumProgressiveCompressionLevel_LOW".
            /// </summary>
            public static string EnumProgressiveCompressionLevel_LOW {
                get {
                    return Resources.ResourceManager.GetString("EnumProgressiveCompressionLevel_LOW", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowImageCaching_AllowedDescription".
            /// </summary>
            public static string AllowImageCaching_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowImageCaching_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowImageCaching_ProhibitedDescription".
            /// </summary>
            public static string AllowImageCaching_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowImageCaching_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "DisplayDegradeNotifyUser_AllowedDescription".
            /// </summary>
            public static string DisplayDegradeNotifyUser_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("DisplayDegradeNotifyUser_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "DisplayDegradeNotifyUser_ProhibitedDescription".
            /// </summary>
            public static string DisplayDegradeNotifyUser_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("DisplayDegradeNotifyUser_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowQueueandToss_AllowedDescription".
            /// </summary>
            public static string AllowQueueandToss_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowQueueandToss_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowQueueandToss_ProhibitedDescription".
            /// </summary>
            public static string AllowQueueandToss_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowQueueandToss_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedBrowse_AllowedDescription".
            /// </summary>
            public static string AllowSpeedBrowse_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedBrowse_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowSpeedBrowse_ProhibitedDescription".
            /// </summary>
            public static string AllowSpeedBrowse_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("AllowSpeedBrowse_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TWAINRedirectionEnable_AllowedDescription".
            /// </summary>
            public static string TWAINRedirectionEnable_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("TWAINRedirectionEnable_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TWAINRedirectionEnable_ProhibitedDescription".
            /// </summary>
            public static string TWAINRedirectionEnable_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("TWAINRedirectionEnable_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableHeavyweightCompression_AllowedDescription".
            /// </summary>
            public static string EnableHeavyweightCompression_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("EnableHeavyweightCompression_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableHeavyweightCompression_ProhibitedDescription".
            /// </summary>
            public static string EnableHeavyweightCompression_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("EnableHeavyweightCompression_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MaxDisplayMemory_Units".
            /// </summary>
            public static string MaxDisplayMemory_Units {
                get {
                    return Resources.ResourceManager.GetString("MaxDisplayMemory_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LossyCompressionThreshold_Units".
            /// </summary>
            public static string LossyCompressionThreshold_Units {
                get {
                    return Resources.ResourceManager.GetString("LossyCompressionThreshold_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ProgressiveCompressionThreshold_Units".
            /// </summary>
            public static string ProgressiveCompressionThreshold_Units {
                get {
                    return Resources.ResourceManager.GetString("ProgressiveCompressionThreshold_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompressionThreshold_Explanation".
            /// </summary>
            public static string ExtraColorCompressionThreshold_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompressionThreshold_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableDynamicPreview_Explanation".
            /// </summary>
            public static string EnableDynamicPreview_Explanation {
                get {
                    return Resources.ResourceManager.GetString("EnableDynamicPreview_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompressionThreshold_Name".
            /// </summary>
            public static string ExtraColorCompressionThreshold_Name {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompressionThreshold_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompressionThreshold_Units".
            /// </summary>
            public static string ExtraColorCompressionThreshold_Units {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompressionThreshold_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompressionThreshold_ValidationMessage".
            /// </summary>
            public static string ExtraColorCompressionThreshold_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompressionThreshold_ValidationMessage", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompression_AllowedDescription".
            /// </summary>
            public static string ExtraColorCompression_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompression_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompression_Explanation".
            /// </summary>
            public static string ExtraColorCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompression_Name".
            /// </summary>
            public static string ExtraColorCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "ExtraColorCompression_ProhibitedDescription".
            /// </summary>
            public static string ExtraColorCompression_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("ExtraColorCompression_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramesPerSecond_Explanation".
            /// </summary>
            public static string FramesPerSecond_Explanation {
                get {
                    return Resources.ResourceManager.GetString("FramesPerSecond_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramesPerSecond_Name".
            /// </summary>
            public static string FramesPerSecond_Name {
                get {
                    return Resources.ResourceManager.GetString("FramesPerSecond_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramesPerSecond_Units".
            /// </summary>
            public static string FramesPerSecond_Units {
                get {
                    return Resources.ResourceManager.GetString("FramesPerSecond_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "PersistentCache_Units".
            /// </summary>
            public static string PersistentCache_Units {
                get {
                    return Resources.ResourceManager.GetString("PersistentCache_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableDynamicPreview_Name".
            /// </summary>
            public static string EnableDynamicPreview_Name {
                get {
                    return Resources.ResourceManager.GetString("EnableDynamicPreview_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableDynamicPreview_AllowedDescription".
            /// </summary>
            public static string EnableDynamicPreview_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("EnableDynamicPreview_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableDynamicPreview_ProhibitedDescription".
            /// </summary>
            public static string EnableDynamicPreview_ProhibitedDescription {
                get {
                    return Resources.ResourceManager.GetString("EnableDynamicPreview_ProhibitedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MovingImageCompression_AllowedDescription".
            /// </summary>
            public static string MovingImageCompression_AllowedDescription {
                get {
                    return Resources.ResourceManager.GetString("MovingImageCompression_AllowedDescription", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MovingImageCompressionConfiguration_Explanation".
            /// </summary>
            public static string MovingImageCompressionConfiguration_Explanation {
                get {
                    return Resources.ResourceManager.GetString("MovingImageCompressionConfiguration_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumAdaptiveDisplayJpegQuality_High".
            /// </summary>
            public static string EnumAdaptiveDisplayJpegQuality_High {
                get {
                    return Resources.ResourceManager.GetString("EnumAdaptiveDisplayJpegQuality_High", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumAdaptiveDisplayJpegQuality_Low".
            /// </summary>
            public static string EnumAdaptiveDisplayJpegQuality_Low {
                get {
                    return Resources.ResourceManager.GetString("EnumAdaptiveDisplayJpegQuality_Low", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumAdaptiveDisplayJpegQuality_Normal".
            /// </summary>
            public static string EnumAdaptiveDisplayJpegQuality_Normal {
                get {
                    return Resources.ResourceManager.GetString("EnumAdaptiveDisplayJpegQuality_Normal", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumAdaptiveDisplayJpegQuality_UltraHigh".
            /// </summary>
            public static string EnumAdaptiveDisplayJpegQuality_UltraHigh {
                get {
                    return Resources.ResourceManager.GetString("EnumAdaptiveDisplayJpegQuality_UltraHigh", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumAdaptiveDisplayJpegQuality_VeryHigh".
            /// </summary>
            public static string EnumAdaptiveDisplayJpegQuality_VeryHigh {
                get {
                    return Resources.ResourceManager.GetString("EnumAdaptiveDisplayJpegQuality_VeryHigh", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MinimumAdaptiveDisplayJpegQuality_Explanation".
            /// </summary>
            public static string MinimumAdaptiveDisplayJpegQuality_Explanation {
                get {
                    return Resources.ResourceManager.GetString("MinimumAdaptiveDisplayJpegQuality_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MinimumAdaptiveDisplayJpegQuality_Name".
            /// </summary>
            public static string MinimumAdaptiveDisplayJpegQuality_Name {
                get {
                    return Resources.ResourceManager.GetString("MinimumAdaptiveDisplayJpegQuality_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TargetedMinimumFramesPerSecond_Explanation".
            /// </summary>
            public static string TargetedMinimumFramesPerSecond_Explanation {
                get {
                    return Resources.ResourceManager.GetString("TargetedMinimumFramesPerSecond_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TargetedMinimumFramesPerSecond_Name".
            /// </summary>
            public static string TargetedMinimumFramesPerSecond_Name {
                get {
                    return Resources.ResourceManager.GetString("TargetedMinimumFramesPerSecond_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AdditionalVideoPlayers_Explanation".
            /// </summary>
            public static string AdditionalVideoPlayers_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AdditionalVideoPlayers_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AdditionalVideoPlayers_Name".
            /// </summary>
            public static string AdditionalVideoPlayers_Name {
                get {
                    return Resources.ResourceManager.GetString("AdditionalVideoPlayers_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_MovingImages".
            /// </summary>
            public static string Category_MovingImages {
                get {
                    return Resources.ResourceManager.GetString("Category_MovingImages", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_StillImages".
            /// </summary>
            public static string Category_StillImages {
                get {
                    return Resources.ResourceManager.GetString("Category_StillImages", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "MovingImageCompressionConfiguration_Name".
            /// </summary>
            public static string MovingImageCompressionConfiguration_Name {
                get {
                    return Resources.ResourceManager.GetString("MovingImageCompressionConfiguration_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TargetedMinimumFramesPerSecond_Units".
            /// </summary>
            public static string TargetedMinimumFramesPerSecond_Units {
                get {
                    return Resources.ResourceManager.GetString("TargetedMinimumFramesPerSecond_Units", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVisualQuality_AlwaysLossless".
            /// </summary>
            public static string EnumVisualQuality_AlwaysLossless {
                get {
                    return Resources.ResourceManager.GetString("EnumVisualQuality_AlwaysLossless", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVisualQuality_BuildToLossless".
            /// </summary>
            public static string EnumVisualQuality_BuildToLossless {
                get {
                    return Resources.ResourceManager.GetString("EnumVisualQuality_BuildToLossless", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVisualQuality_High".
            /// </summary>
            public static string EnumVisualQuality_High {
                get {
                    return Resources.ResourceManager.GetString("EnumVisualQuality_High", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVisualQuality_Low".
            /// </summary>
            public static string EnumVisualQuality_Low {
                get {
                    return Resources.ResourceManager.GetString("EnumVisualQuality_Low", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVisualQuality_Medium".
            /// </summary>
            public static string EnumVisualQuality_Medium {
                get {
                    return Resources.ResourceManager.GetString("EnumVisualQuality_Medium", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "VisualQuality_Explanation".
            /// </summary>
            public static string VisualQuality_Explanation {
                get {
                    return Resources.ResourceManager.GetString("VisualQuality_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "VisualQuality_Name".
            /// </summary>
            public static string VisualQuality_Name {
                get {
                    return Resources.ResourceManager.GetString("VisualQuality_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LegacyGraphicsMode_Explanation".
            /// </summary>
            public static string LegacyGraphicsMode_Explanation {
                get {
                    return Resources.ResourceManager.GetString("LegacyGraphicsMode_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "LegacyGraphicsMode_Name".
            /// </summary>
            public static string LegacyGraphicsMode_Name {
                get {
                    return Resources.ResourceManager.GetString("LegacyGraphicsMode_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramesPerSecond_ValidationMessage".
            /// </summary>
            public static string FramesPerSecond_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("FramesPerSecond_ValidationMessage", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "TargetedMinimumFramesPerSecond_ValidationMessage".
            /// </summary>
            public static string TargetedMinimumFramesPerSecond_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("TargetedMinimumFramesPerSecond_ValidationMessage", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowVisuallyLosslessCompression_Explanation".
            /// </summary>
            public static string AllowVisuallyLosslessCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("AllowVisuallyLosslessCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "AllowVisuallyLosslessCompression_Name".
            /// </summary>
            public static string AllowVisuallyLosslessCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("AllowVisuallyLosslessCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "Category_Framehawk".
            /// </summary>
            public static string Category_Framehawk {
                get {
                    return Resources.ResourceManager.GetString("Category_Framehawk", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableFramehawkDisplayChannel_Explanation".
            /// </summary>
            public static string EnableFramehawkDisplayChannel_Explanation {
                get {
                    return Resources.ResourceManager.GetString("EnableFramehawkDisplayChannel_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnableFramehawkDisplayChannel_Name".
            /// </summary>
            public static string EnableFramehawkDisplayChannel_Name {
                get {
                    return Resources.ResourceManager.GetString("EnableFramehawkDisplayChannel_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramehawkDisplayChannelPortRange_Explanation".
            /// </summary>
            public static string FramehawkDisplayChannelPortRange_Explanation {
                get {
                    return Resources.ResourceManager.GetString("FramehawkDisplayChannelPortRange_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramehawkDisplayChannelPortRange_Name".
            /// </summary>
            public static string FramehawkDisplayChannelPortRange_Name {
                get {
                    return Resources.ResourceManager.GetString("FramehawkDisplayChannelPortRange_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "FramehawkDisplayChannelPortRange_ValidationMessage".
            /// </summary>
            public static string FramehawkDisplayChannelPortRange_ValidationMessage {
                get {
                    return Resources.ResourceManager.GetString("FramehawkDisplayChannelPortRange_ValidationMessage", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumPreferredColorDepth_ColorDepth16Bit".
            /// </summary>
            public static string EnumPreferredColorDepth_ColorDepth16Bit {
                get {
                    return Resources.ResourceManager.GetString("EnumPreferredColorDepth_ColorDepth16Bit", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumPreferredColorDepth_ColorDepth24Bit".
            /// </summary>
            public static string EnumPreferredColorDepth_ColorDepth24Bit {
                get {
                    return Resources.ResourceManager.GetString("EnumPreferredColorDepth_ColorDepth24Bit", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVideoCodecUsage_DoNotUseVideoCodec".
            /// </summary>
            public static string EnumVideoCodecUsage_DoNotUseVideoCodec {
                get {
                    return Resources.ResourceManager.GetString("EnumVideoCodecUsage_DoNotUseVideoCodec", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVideoCodecUsage_UseVideoCodecIfAvailable".
            /// </summary>
            public static string EnumVideoCodecUsage_UseVideoCodecIfAvailable {
                get {
                    return Resources.ResourceManager.GetString("EnumVideoCodecUsage_UseVideoCodecIfAvailable", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "PreferredColorDepthForSimpleGraphics_Explanation".
            /// </summary>
            public static string PreferredColorDepthForSimpleGraphics_Explanation {
                get {
                    return Resources.ResourceManager.GetString("PreferredColorDepthForSimpleGraphics_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "PreferredColorDepthForSimpleGraphics_Name".
            /// </summary>
            public static string PreferredColorDepthForSimpleGraphics_Name {
                get {
                    return Resources.ResourceManager.GetString("PreferredColorDepthForSimpleGraphics_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "UseVideoCodecForCompression_Explanation".
            /// </summary>
            public static string UseVideoCodecForCompression_Explanation {
                get {
                    return Resources.ResourceManager.GetString("UseVideoCodecForCompression_Explanation", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "UseVideoCodecForCompression_Name".
            /// </summary>
            public static string UseVideoCodecForCompression_Name {
                get {
                    return Resources.ResourceManager.GetString("UseVideoCodecForCompression_Name", Resources.Culture);
                }
            }
            
            /// <summary>
            ///   Returns the raw value of the resource "EnumVideoCodecUsage_UseVideoCodecIfPreferred".
            /// </summary>
            public static string EnumVideoCodecUsage_UseVideoCodecIfPreferred {
                get {
                    return Resources.ResourceManager.GetString("EnumVideoCodecUsage_UseVideoCodecIfPreferred", Resources.Culture);
                }
            }
        }
    }
}
