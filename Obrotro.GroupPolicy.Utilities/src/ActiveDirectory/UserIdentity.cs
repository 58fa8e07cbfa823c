namespace Obrotro.GroupPolicy.Utilities.ActiveDirectory
{
    /// <summary>
    /// A user picked from the directory: account name and display name.
    /// </summary>
    public class UserIdentity
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
    }
}
