using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.Gui
{
    /// <summary>
    /// What a view needs to know about the scope it shows: its phase, whether it may be changed,
    /// how the host runs it and which product versions are visible.
    /// </summary>
    public interface IScopeContext
    {
        Phase Phase { get; }

        bool IsWritable { get; }

        bool IsRunningInGPEdit { get; }

        bool IsSummaryView { get; }

        bool ShowTemplateFunctionality { get; }

        string VisibleVersions { get; }
    }
}
