/*
 * TWAIN compression levels from None (0) to High (3), in declaration order.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum(InternalName = "EnumTWAINCompressionLevel")]
    public enum TwainCompressionLevelOption
    {
        None,
        Low,
        Medium,
        High,
    }
}
