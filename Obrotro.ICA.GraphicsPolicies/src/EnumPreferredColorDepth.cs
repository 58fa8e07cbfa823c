/*
 * Two color depth choices: 16-bit is 0, 24-bit is 1.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum]
    public enum EnumPreferredColorDepth
    {
        ColorDepth16Bit,
        ColorDepth24Bit,
    }
}
