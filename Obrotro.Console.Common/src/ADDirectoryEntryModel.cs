namespace Obrotro.Console.Common
{
    /// <summary>
    /// A container in Active Directory (domain, organizational unit, container); Tag holds its
    /// DirectoryEntry.
    /// </summary>
    public class ADDirectoryEntryModel
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public bool CanContainComputer { get; set; }

        /// <summary>
        /// True when a container below this one can hold computers.
        /// </summary>
        public bool CanIndirectlyContainComputer { get; set; }

        public object Tag { get; set; }
    }
}
