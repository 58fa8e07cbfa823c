using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// The stored names come from the SPEEDFLASH internal names, so renaming a member leaves its
    /// stored name unchanged.
    /// </summary>
    [SettingEnum(InternalName = "EnumSpeedFlash")]
    public enum FlashOptimization
    {
        /// <summary>
        /// Adobe Flash graphics are not optimized.
        /// </summary>
        [SettingEnumValue(InternalName = "SPEEDFLASH_OFF")]
        NoOptimization,
        /// <summary>
        /// Optimizes Adobe Flash graphics on all connections
        /// </summary>
        [SettingEnumValue(InternalName = "SPEEDFLASH_ON")]
        AllConnections,
        /// <summary>
        /// Optimizes Adobe Flash graphics only on connections with restricted bandwidth
        /// </summary>
        [SettingEnumValue(InternalName = "SPEEDFLASH_LOWBW")]
        RestrictedBandwidth,
    }
}
