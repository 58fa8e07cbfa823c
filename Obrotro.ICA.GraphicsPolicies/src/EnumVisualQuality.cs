using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    /// <summary>
    /// Implicit values run from 0 for AlwaysLossless to 4 for Low; inserting a member renumbers
    /// those after it.
    /// </summary>
    [SettingEnum]
    public enum EnumVisualQuality
    {
        /// <summary>
        /// Use lossless compression for all images
        /// </summary>
        AlwaysLossless,
        /// <summary>
        /// Build images using lossy compression until they reach lossless quality
        /// </summary>
        BuildToLossless,
        /// <summary>
        /// High-quality images
        /// </summary>
        High,
        /// <summary>
        /// Medium-quality images
        /// </summary>
        Medium,
        /// <summary>
        /// Low-quality images
        /// </summary>
        Low,
    }
}
