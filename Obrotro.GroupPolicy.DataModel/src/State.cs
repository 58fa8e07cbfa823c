namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// 'enum_State' [att_type Obrotro.GroupPolicy.DataModel.State], <see cref="ICGPSetting.State"/>.
    /// </summary>
    public enum State
    {
        /// <summary>
        /// A Policy state, not configured.
        /// </summary>
        NotConfigured,

        /// <summary>
        /// A Policy state, enabled.
        /// </summary>
        Enabled,

        /// <summary>
        /// A Policy state, disabled.
        /// </summary>
        Disabled,
    }
}
