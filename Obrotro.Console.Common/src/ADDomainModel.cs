namespace Obrotro.Console.Common
{
    /// <summary>
    /// An Active Directory domain; Tag holds the directory object it was read from.
    /// </summary>
    public class ADDomainModel
    {
        public string Name { get; set; }

        public string ForestName { get; set; }

        /// <summary>
        /// The domain's root entry.
        /// </summary>
        public ADDirectoryEntryModel DirectoryEntry { get; set; }

        public object Tag { get; set; }
    }
}
