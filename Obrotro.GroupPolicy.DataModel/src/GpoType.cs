namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// GPO type. This is a bitfield value.
    /// </summary>
    public enum GpoType
    {
        /// <summary>
        /// Domain GPO that is created by DomainAdmins within Active Directory.
        /// </summary>
        DomainGpo = 0x10,

        /// <summary>
        /// File based GPO that resides on a specified location in the local machine.
        /// </summary>
        File = 0x20,

        /// <summary>
        /// Computer specific GPO that is being applied to this machine or user on this machine.
        /// </summary>
        LocalGpo = 0x30,

        /// <summary>
        /// GPO passed as stream.
        /// </summary>
        Stream = 0x60,

        /// <summary>
        /// WMI filter based GPO that filters GPO according to user e.g. all users from HR will extract that GPO data.
        /// </summary>
        Wmi = 0x50,

    }
}
