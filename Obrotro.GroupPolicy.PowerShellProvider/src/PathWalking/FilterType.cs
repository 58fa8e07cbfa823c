/*
 * Stands for the folder of one filter definition under a policy's Filters folder. The folder holds
 * no filters of its own; it reads them from the parent collection by definition name. ResolvePath
 * reports the folder, then reports each selected filter as a leaf with its PSObject form.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Filters;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    /// <summary>
    /// The folder below "Filters" that holds the filters of one filter definition (its "attribute").
    /// </summary>
    internal sealed class FilterType
    {
        public FilterType(FilterDefinition attribute, FilterCollection parentCollection)
        {
            Attribute = attribute;
            ParentCollection = parentCollection;
        }

        public FilterDefinition Attribute { get; private set; }

        public FilterCollection ParentCollection { get; private set; }

        public IEnumerable<FilterNode> Nodes
        {
            // Reevaluated on every enumeration, so it follows adds to and removals from
            // ParentCollection. Matching is by exact, case-sensitive definition name.
            get { return ParentCollection.Where(n => n.Definition.Name == Attribute.Name); }
        }

        public void ResolvePath(string parentPath, Queue<string> path, ModelVisitor visitor)
        {
            var name = Attribute.Name;
            var typePath = Path.Combine(parentPath, name);

            if (path.Count == 0)
            {
                Utilities.Process<FilterType, string>(parentPath, name, visitor, this, name);

                if (!visitor.Recurse)
                    return;

                path.Enqueue("*");
            }

            // The next segment selects filters by name from this type only.
            var nodes = path.Filter(from n in Nodes select new KeyValuePair<string, FilterNode>(n.Filter.Name, n));

            // A filter is a leaf: nothing lies below it.
            if (path.Count > 0)
                throw new FileNotFoundException();

            foreach (var node in nodes)
            {
                var filter = node.Filter;
                // The filter is captured per iteration, so each lambda converts its own filter.
                Utilities.Process<FilterNode, PSObject>(typePath, filter.Name, visitor, node, () => filter.ConvertToPSObject());
            }
        }
    }
}
