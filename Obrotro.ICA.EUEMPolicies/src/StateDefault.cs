namespace Obrotro.ICA.EUEMPolicies
{
    using Obrotro.GroupPolicy.Utilities;

    /// <summary>
    /// State value for policy settings.
    /// </summary>
    [SettingEnumAttribute(IsState = true)]
    public enum StateDefault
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
        /// Use default value.
        /// </summary>
        UseDefault = 2,
        
    }
}
