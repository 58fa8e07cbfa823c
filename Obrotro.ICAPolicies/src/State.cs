/*
 * Declares a three-value state enum in which NotConfigured is 0, the C# default for the type.
 */
namespace Obrotro.ICAPolicies
{
    [Obrotro.GroupPolicy.Utilities.SettingEnum(IsState = true)]
    public enum State
    {
        NotConfigured = 0,
        Enabled = 1,
        Disabled = 2,
    }
}
