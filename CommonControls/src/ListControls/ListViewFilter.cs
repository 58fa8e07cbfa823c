/*
 * Filter predicate for a grouped list. A header passes when no property is set or when its
 * PropertyName matches that property. A grouped item passes when it has no header for the property
 * or when that header is expanded. Anything else passes.
 */
namespace Obrotro.Console.CommonControls.ListControls
{
    public class ListViewFilter
    {
        private readonly string _property;

        public ListViewFilter(string property)
        {
            _property = property;
        }

        public bool FilterFunction(object listItem)
        {
            var header = listItem as IGroupHeader;
            if (header != null)
            {
                if (_property == null)
                    return true;

                return string.Equals(header.PropertyName, _property);
            }

            var item = listItem as ICanBeGrouped;
            if (item == null)
                return true;

            var group = item.GetGroupHeader(_property);
            return @group == null || @group.IsExpanded;
        }
    }
}
