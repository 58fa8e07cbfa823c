/*
 * Keeps a transactional collection of filter nodes consistent with the context the container holds
 * (filter set, phase, version). Both Add overloads refuse changes to a read-only template and
 * reject a second filter of a singleton kind. Nodes are resolved from the same container, so they
 * see the same filter set and sibling collection. CopyFrom turns another collection into
 * serialized filters, optionally dropping those outside the current phase or version. LoadFrom
 * then reconciles by case-insensitive name: it removes unmatched nodes, updates matched ones in
 * place and adds new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;
using Microsoft.Practices.Unity;
using Obrotro.GroupPolicy.DataModel.Resources;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.DataModel.Templates;

namespace Obrotro.GroupPolicy.DataModel
{
    public class FilterCollection : TransactionalCollection<FilterNode>
    {
        private readonly IUnityContainer _container;

        public FilterCollection(IUnityContainer container)
        {
            _container = container;
        }

        public IEnumerable<FilterDefinition> AvailableFilters
        {
            get
            {
                // Phase is combined bitwise, so a definition is offered when it shares any flag
                // with the current phase.
                var phase = _container.Resolve<Phase>();
                return FilterDefinition.FilterDefinitions.Values
                        .Where(f => (f.Phase & phase) != Phase.None);
            }            
        }
        public FilterNode Add(string name, string type, Object value)
        {
            // The read-only check applies only when the resolved filter set is a Template; other
            // FilterSetBase kinds pass through.
            Template template = _container.Resolve<FilterSetBase>() as Template;
            if (template != null && template.ReadOnly)
            {
                throw new InvalidOperationException(Strings.ModifyReadOnlyTemplate(template.Name));
            }

            var filterNode = _container.Resolve<FilterNode>();
            // The filter must be created before the singleton check, because the definition comes
            // from the created filter's runtime type; if the check then throws, the node is never
            // added.
            filterNode.CreateFilter(name, type, value);
            var attr = filterNode.Definition;
            // Singletons are matched by definition name, not filter name, so a second filter of
            // the same kind fails even under a different name.
            if (attr.IsSingletonFilter && this.Any(f => f.Definition.Name == attr.Name))
            {
                throw new InvalidOperationException(Strings.ErrorMultipleSingletonFilters(attr.Name));
            }
            Add(filterNode);
            return filterNode;
        }

        public FilterNode Add(IFilter filter)
        {
            Template template = _container.Resolve<FilterSetBase>() as Template;
            if (template != null && template.ReadOnly)
            {
                throw new InvalidOperationException(Strings.ModifyReadOnlyTemplate(template.Name));
            }

            var attr = filter.FilterType;
            if (attr.IsSingletonFilter && this.Any(f => f.Definition.Name == attr.Name))
            {
                throw new InvalidOperationException(Strings.ErrorMultipleSingletonFilters(attr.Name));
            }

            var filterNode = _container.Resolve<FilterNode>();
            // Assigning Filter runs the name-uniqueness and filter validation before the node
            // joins the collection.
            filterNode.Filter = filter;
            Add(filterNode);
            return filterNode;
        }

        internal void CopyFrom(FilterCollection rhs, bool includeUnavailable)
        {
            IEnumerable<FilterNode> filtersToCopyFrom = rhs;
            if (!includeUnavailable)
            {
                VersionToken sv = _container.Resolve<VersionToken>();
                Phase phase = _container.Resolve<Phase>();
                // A filter is kept only if its phase overlaps the current one and the current
                // version matches its supported versions; with includeUnavailable set, everything
                // is copied.
                filtersToCopyFrom = filtersToCopyFrom.Where(f => (((f.Definition.Phase & phase) != Phase.None) && sv.Match(f.Definition.SupportedVersions)));
            }

            // Going through SerializedFilter means this collection ends up with its own filter
            // instances rebuilt by LoadFrom, never rhs's nodes.
            LoadFrom(filtersToCopyFrom.Select(n => new SerializedFilter(n)));
        }
        
        internal void LoadFrom(IEnumerable<SerializedFilter> data)
        {
            // Each incoming item is paired, in order, with the first existing node of the same
            // upper-cased name, or with null. E.g. incoming "Ip","Time" against existing "IP","Os"
            // gives Ip→IP and Time→null, and Os is removed.
            var pairs = data.GroupJoin(this
                , other => other.Name.ToUpperInvariant()
                , mine => mine.Filter.Name.ToUpperInvariant()
                , (other, joined) => new { other, mine = joined.FirstOrDefault() }).ToArray();
            // The removal set is snapshotted with ToArray so that Remove does not alter a sequence
            // still being enumerated.
            var toRemove = this.Except(pairs.Where(p => p.mine != null).Select(p => p.mine)).ToArray();
            foreach (var node in toRemove)
            {
                Remove(node);
            }
            foreach (var p in pairs)
            {
                // Matched nodes are updated in place so existing references to them stay valid;
                // unmatched entries get a fresh container-resolved node.
                if (p.mine != null)
                {
                    p.mine.LoadFrom(p.other);
                }
                else
                {
                    var node = _container.Resolve<FilterNode>();
                    node.LoadFrom(p.other);
                    Add(node);
                }
            }
        }

        private void FilterCollection_CollectionChanged(object sender, EventArgs e)
        {
            // Names are grouped ordinal ignoring case; only the first duplicate name found is
            // reported.
            var dupes = this.GroupBy(f => f.Filter.Name, StringComparer.OrdinalIgnoreCase)
                .Where(g => g.Count() > 1)
                .Select(g => g.First().Filter.Name)
                .ToList();
            if(dupes.Any())
            {
                throw new InvalidOperationException(Strings.DuplicateName(dupes.First()));
            }
        }
    }
}
