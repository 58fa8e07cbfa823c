using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// The enum and its members are published under their InternalName strings, so renaming the C#
    /// identifiers does not change the stored names.
    /// </summary>
    [SettingEnum(InternalName = "EnumDisplayDegrade")]
    public enum DisplayDegradePreferenceOption
    {
        /// <summary>
        /// Preferentially degrade the color depth to maintain the resolution and framerate.
        /// </summary>
        [SettingEnumValue(InternalName = "DEGRADE_COLOR_DEPTH_FIRST")]
        ColorDepth,
        /// <summary>
        /// Preferentially degrade the resolution to maintain the color and framerate.
        /// </summary>
        [SettingEnumValue(InternalName = "DEGRADE_RESOLUTION_FIRST")]
        Resolution,
    }
}
