using System;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// Numeric values differ from display order: Index sets the order, while the stored values run
    /// 3, 4, 1, 0, 2. Reordering members changes neither, but changing a number changes what is
    /// stored.
    /// </summary>
    [SettingEnum(InternalName = "EnumAdaptiveDisplayJpegQuality")]
    public enum AdaptiveDisplayJpegQualityOption
    {
        /// <summary>
        /// Ultra High Quality
        /// </summary>
        [SettingEnumValue(Index = 0)]
        UltraHigh = 3,
        /// <summary>
        /// Very High Quality
        /// </summary>
        [SettingEnumValue(Index = 1)]
        VeryHigh = 4,
        /// <summary>
        /// High Quality
        /// </summary>
        [SettingEnumValue(Index = 2)]
        High = 1,
        /// <summary>
        /// Normal Quality
        /// </summary>
        [SettingEnumValue(Index = 3)]
        Normal = 0,
        /// <summary>
        /// Low Quality
        /// </summary>
        [SettingEnumValue(Index = 4)]
        Low = 2,
    }
}
