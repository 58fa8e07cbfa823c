using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Gui
{
    /// <summary>
    /// The context of one phase of the studio scope, filled from the host's studio context.
    /// </summary>
    public class ScopeContext : IScopeContext
    {
        public Phase Phase { get; set; }

        public bool IsWritable { get; set; }

        public bool IsRunningInGPEdit { get; set; }

        public bool IsSummaryView { get; set; }

        public bool ShowTemplateFunctionality { get; set; }

        public string VisibleVersions { get; set; }
    }
}
