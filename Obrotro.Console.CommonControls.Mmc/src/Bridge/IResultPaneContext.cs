using System;
using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Mmc.Bridge
{
    /// <summary>
    /// What a result pane view model sees of the MMC view that shows it; registered in the view's
    /// own child container.
    /// </summary>
    public interface IResultPaneContext
    {
        NodeViewModelBase NodeViewModel { get; }

        void UpdateCommands(IEnumerable<MmcCommandViewModel> getActionCommands, IEnumerable<ResultPaneSelectionCommandGroup> generateSelectionCommandGroups);

        bool IsShown { get; }

        bool IsShuttingDown { get; }

        void SelectScopeNode(NodeViewModelBase nodeViewModel);

        IntPtr ParentWindow { get; }

        void ShowContextMenu(double xCoordinate, double yCoordinate, bool onResultItem);

        void ExpandScopeNode(NodeViewModelBase node);

        event EventHandler<AsyncActionEventArgs> Initialized;

        event EventHandler<SyncActionEventArgs> Shutdown;

        event EventHandler Shown;

        event EventHandler Hidden;

        Guid ViewId { get; }
    }
}
