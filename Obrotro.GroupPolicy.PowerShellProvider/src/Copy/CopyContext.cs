using System.Management.Automation;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Parameters for a copy operation.
    /// </summary>
    internal class CopyContext
    {
        /// <summary>
        /// Backlink to the provider.
        /// </summary>
        public Provider Provider { get; private set; }

        /// <summary>
        /// Visitor context to account for post-copy paths.
        /// </summary>
        public ModelVisitor Visitor { get; private set; }

        /// <summary>
        /// Path to the item to be copied.
        /// </summary>
        public string SourcePath { get; private set; }

        /// <summary>
        /// Path for the destination context.
        /// </summary>
        public string DestinationPath { get; private set; }

        /// <summary>
        /// Pattern match for which items in the source context should be copied.
        /// </summary>
        public WildcardPattern Pattern { get; private set; }

        /// <summary>
        /// True if the source item should be removed after the copy.
        /// </summary>
        public bool Move { get; private set; }

        public CopyContext(Provider provider, ModelVisitor visitor, string source, string dest, bool move)
        {
            Provider = provider;
            Visitor = visitor;
            SourcePath = source;
            DestinationPath = dest;
            Move = move;
            // Only the last segment of the source path becomes the pattern, e.g. "Scope\Filt*"
            // matches children named "Filt*" case-insensitively.
            Pattern = new WildcardPattern(System.IO.Path.GetFileName(source), WildcardOptions.Compiled | WildcardOptions.IgnoreCase);
        }
    }
}
