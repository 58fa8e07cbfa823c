using System;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Flags: Both equals Computer | User, so callers can test each bit with HasFlag.
    /// </summary>
    [Flags]
    public enum Phase
    {
        /// <summary>
        /// None is zero, so HasFlag(None) is true for every value and tells nothing.
        /// </summary>
        None = 0,
        Computer = 1,
        User = 2,
        Both = 3
    }

    /// <summary>
    /// Contents of an AdmObject, Collection or Category that can change dynamically.
    /// </summary>
    [Flags]
    public enum LiveMode
    {
        /// <summary>
        /// None means nothing in the object can change after it is built.
        /// </summary>
        None = 0,

        /// <summary>
        /// e.g. Item.{Name, IsEnabled, VisibleOptions, TypeAndProperties}, Collection.{Name, IsEnabled, Operator},
        /// Category.{Name, IsEnabled, Operator}
        /// </summary>
        ItemContents = 1,

        /// <summary>The set of AdmComponentInstances, Item, Collection etc in a
        /// Collection, Category etc.</summary>
        CollectionContents = 2,

        /// <summary>The set of AdmComponentInstances, Item, Collection etc in a
        /// Collection, Category etc and the Category/Collection/Item's attributes.</summary>
        Full = ItemContents | CollectionContents
    }

    /// <summary>
    /// Not a flags enum; Both is its own value and is not MultiSession combined with SingleSession.
    /// </summary>
    public enum WindowsEditionType
    {
        MultiSession,
        SingleSession,
        Both
    }

}
