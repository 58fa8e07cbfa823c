/*
 * One sort key: the property name to read, a comparer for that property's type, and a direction,
 * where Descending negates the comparison.
 */
using System.ComponentModel;

namespace Obrotro.Console.CommonControls.ListControls
{
    public class SortDefinition
    {
        public string FieldName { get; set; }
        public object Comparer { get; set; }
        public ListSortDirection Direction { get; set; }
    }
}
