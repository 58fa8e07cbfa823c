using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.ICA.IOPolicies
{
    /// <summary>
    /// Value for IO policies with three states.
    /// </summary>
    [SettingEnum(IsState = true)]
    public enum StateAllowed
    {
        /// <summary>
        /// Not Configured.
        /// </summary>
        NotConfigured = 0,

        /// <summary>
        /// Allowed.
        /// </summary>
        Allowed = 1,

        /// <summary>
        /// Prohibited.
        /// </summary>
        Prohibited = 2
    }
}
