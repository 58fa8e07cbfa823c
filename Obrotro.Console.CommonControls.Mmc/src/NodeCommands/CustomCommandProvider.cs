using System.Collections.Generic;
using System.Linq;

namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    /// <summary>
    /// Extra commands for tabs and selections; one per container. It gives none: a host that has
    /// its own registers a derived provider in the container.
    /// </summary>
    public class CustomCommandProvider
    {
        public virtual IEnumerable<TabbedActionNodeCommand> GenerateTabCommands(ResultPaneTabViewModelBase tab)
        {
            return Enumerable.Empty<TabbedActionNodeCommand>();
        }

        public virtual IEnumerable<SelectionNodeCommand<T>> GenerateSelectionCommands<T>()
        {
            return Enumerable.Empty<SelectionNodeCommand<T>>();
        }
    }
}
