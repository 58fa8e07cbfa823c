namespace Obrotro.Console.CommonControls.ListControls
{
    /// <summary>
    /// How a list groups its items: not at all, or by a fixed property.
    /// </summary>
    public enum ListGroupingMode
    {
        None,
        Fixed
    }

    /// <summary>
    /// The order of the group headers in a list.
    /// </summary>
    public enum GroupSortDirection
    {
        Ascending,
        Descending
    }
}
