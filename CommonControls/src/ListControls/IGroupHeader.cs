using System;

namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// A header row that groups the list items sharing a value of one property.
    /// </summary>
    public interface IGroupHeader : IComparable
    {
        string DisplayName { get; }

        string PropertyName { get; }

        bool IsExpanded { get; set; }

        event EventHandler ExpandedChanged;
    }
}
