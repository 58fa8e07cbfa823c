/*
 * Three states numbered in order: NotConfigured 0, Allowed 1, Prohibited 2.
 */
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.GraphicsPolicies
{
    [SettingEnum(IsState=true)]
    public enum StateAllowed
    {
        NotConfigured,
        Allowed,
        Prohibited,
    }
}
