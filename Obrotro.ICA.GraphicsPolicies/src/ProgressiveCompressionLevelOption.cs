/*
 * None is 0 and UltraHigh is 2, so 1 is unused and Low ends at 6.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum(InternalName = "EnumProgressiveCompressionLevel")]
    public enum ProgressiveCompressionLevelOption
    {
        None,
        UltraHigh = 2,
        VeryHigh,
        High,
        Medium,
        Low,
    }
}
