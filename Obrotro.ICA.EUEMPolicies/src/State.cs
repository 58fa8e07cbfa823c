namespace Obrotro.ICA.EUEMPolicies
{
    using Obrotro.GroupPolicy.Utilities;

    /// <summary>
    /// State value for policy settings.
    /// </summary>
    [SettingEnumAttribute(IsState = true)]
    public enum State
    {
        /// <summary>
        /// Use the default value.
        /// </summary>
        NotConfigured = 0,
        
        /// <summary>
        /// Enable policy setting.
        /// </summary>
        Enabled = 1,
        
        /// <summary>
        /// Disable policy setting.
        /// </summary>
        Disabled = 2,
        
    }
}
