using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.IOPolicies
{
    /// <summary>
    /// Value for IO policies with three states.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum State
    {
        /// <summary>
        /// Not Configured.
        /// </summary>
        NotConfigured = 0,

        /// <summary>
        /// Enabled.
        /// </summary>
        Enabled = 1,

        /// <summary>
        /// Disabled.
        /// </summary>
        Disabled = 2
    }
}
