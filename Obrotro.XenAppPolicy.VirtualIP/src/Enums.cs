using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.XenAppPolicy.VirtualIP
{
    /// <summary>
    /// Defines various states of policies.
    /// </summary>
    /// <remarks>
    /// This enum is used to define the different states that a policy can have.
    /// </remarks>
    [SettingEnumAttribute(IsState=true)]    
    public enum State
    {   
        /// <summary>
        /// Represents Not Configured state; policies not defined in Active Directory
        /// </summary>
        NotConfigured = 0,
        
        /// <summary>
        /// Represents the Enabled state
        /// </summary>
        Enabled = 1,
        
        /// <summary>
        /// Represents the Disabled state
        /// </summary>
        Disabled = 2,
    }

    /// <summary>
    /// Defines various string states of policies.
    /// </summary>
    /// <remarks>
    /// This enum is used to define the different states that a SimpleString policy can have.
    /// </remarks>
    [SettingEnumAttribute(IsState=true)]    
    public enum StateDefault
    {   
        /// <summary>
        /// Represents Not Configured state; policies not defined in Active Directory
        /// </summary>
        NotConfigured = 0,
        
        /// <summary>
        /// Represents the Enabled state
        /// </summary>
        Enabled = 1,
        
        /// <summary>
        /// Represents the UseDefault state
        /// </summary>
        UseDefault = 2,
    }
}
