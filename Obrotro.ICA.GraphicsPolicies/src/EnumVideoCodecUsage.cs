/*
 * Codec usage choices numbered 0 to 2 in declaration order.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum]
    public enum EnumVideoCodecUsage
    {
        UseVideoCodecIfAvailable,
        DoNotUseVideoCodec,
        UseVideoCodecIfPreferred,
    }
}
