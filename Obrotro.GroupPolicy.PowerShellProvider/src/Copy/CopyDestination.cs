using System.IO;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Represents the target context of a copy destination with an optional new name.
    /// </summary>
    /// <typeparam name="TParent">The generic type of the parent context.</typeparam>
    /// <typeparam name="TChild">The generic type of the child context.</typeparam>
    internal class CopyDestination<TParent, TChild>
        where TParent : class
        where TChild : class
    {
        /// <summary>
        /// Resolves the destination in one of two ways: the path names an existing parent (keep
        /// child names), or its last segment is the new child name under the parent directory.
        /// </summary>
        public CopyDestination(CopyContext context)
        {
            // Check to see if the destination path names an exact match
            // This throws an exception if it doesn't exist
            try
            {
                object dest = context.Provider.GetMatchingObject(context.DestinationPath);

                // Check to see if the destination path names the parent of what we wish to create.
                DestinationParent = dest as TParent;
                if (DestinationParent != null)
                {
                    DestinationParentPath = context.DestinationPath;
                    DestinationFileName = null;
                    // Returning here leaves ExactMatch null, so duplicates are then found by name
                    // under the parent.
                    return;
                }

                // If not, then we found it directly.
                ExactMatch = dest as TChild;
            }
            catch (FileNotFoundException)
            {
                // No exact match
            }

            // Peel off the last name of the destination path to get the naming context
            DestinationParentPath = System.IO.Path.GetDirectoryName(context.DestinationPath);
            DestinationFileName = System.IO.Path.GetFileName(context.DestinationPath);
            // This is null when the parent path does not resolve to TParent, and Copy reports an
            // invalid destination.
            DestinationParent = context.Provider.GetMatchingObject(DestinationParentPath) as TParent;
        }

        public TParent DestinationParent { get; private set; }
        public TChild ExactMatch { get; private set; }
        public string DestinationParentPath { get; private set; }
        public string DestinationFileName { get; private set; }
    }
}
