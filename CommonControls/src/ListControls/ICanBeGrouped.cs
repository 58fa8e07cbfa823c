using System;
using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// A list item that belongs to a group for each property the list can be grouped by.
    /// </summary>
    public interface ICanBeGrouped
    {
        IGroupHeader GetGroupHeader(string propertyName);

        IEnumerable<IGroupHeader> AllGroupHeaders { get; }

        event EventHandler<GroupChangedEventArgs> GroupChanged;
    }

    public class GroupChangedEventArgs : EventArgs
    {
        public GroupChangedEventArgs(IGroupHeader newHeader)
        {
            NewHeader = newHeader;
        }

        public IGroupHeader NewHeader { get; private set; }
    }
}
