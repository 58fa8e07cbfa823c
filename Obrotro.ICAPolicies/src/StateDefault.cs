/*
 * Declares a state enum in which NotConfigured is 0, the default, followed by Enabled and
 * UseDefault.
 */
namespace Obrotro.ICAPolicies
{
    [Obrotro.GroupPolicy.Utilities.SettingEnum(IsState = true)]
    public enum StateDefault
    {
        NotConfigured = 0,
        Enabled = 1,
        UseDefault = 2,
    }
}
