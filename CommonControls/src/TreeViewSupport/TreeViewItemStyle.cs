using System;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    /// <summary>
    /// The style of TreeViewItem this item should be represented as.
    /// </summary>
    public enum TreeViewItemStyle
    {
        /// <summary>
        /// A normal expandable tree view item
        /// </summary>
        Normal,
        /// <summary>
        /// A tree view item that is always fully expanded. Used for tree view items that cannot collapse.
        /// </summary>
        NonCollapsible,
        /// <summary>
        /// Removes the padding around the tree view and instead makes sure the styling matches a header tree item
        /// </summary>
        Header
    }
}
