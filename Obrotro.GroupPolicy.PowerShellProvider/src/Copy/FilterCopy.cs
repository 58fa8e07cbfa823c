/*
 * Copies filter nodes within or between filter collections, naming each node by its filter's name.
 * A node is accepted only when the destination collection lists the node's filter definition among
 * its available filters. Otherwise an error is written and the copy stops. Creation takes an edit
 * copy of the node, renames its filter to the destination name and adds that filter to the new
 * collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.Filters;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Handler for copying from a filter collection. This writes an error if it can't copy to a destination filter collection (different order/filter definition set)
    /// </summary>
    class FilterCopy : CopyHandler<FilterCollection, FilterNode>
    {
        public FilterCopy(CopyContext context) : base(context) { }

        protected override bool ValidateChild(FilterCollection source, FilterNode child, object newName, FilterCollection newParent)
        {
            if (!newParent.AvailableFilters.Select(a => a.Name).Contains(child.Definition.Name))
            {
                // WriteError is non-terminating, so the pipeline goes on, but the false result
                // ends this copy at this child and keeps earlier children already created.
                Context.Provider.WriteError(new ErrorRecord(new System.ArgumentException(Strings.ErrorCopyInvalidFilterType(child.Definition.LocalizedName)), "InvalidFilterType", ErrorCategory.InvalidArgument, child.Filter));
                return false;
            }
            return true;
        }

        protected override IEnumerable<FilterNode> GetChildren(FilterCollection parent)
        {
            return parent;
        }

        protected override string GetChildName(FilterCollection parent, FilterNode child)
        {
            return child.Filter.Name;
        }

        protected override void Delete(FilterCollection parent, FilterNode toDelete)
        {
            parent.Remove(toDelete);
        }

        protected override IEnumerable<FilterNode> Create(FilterNode child, FilterCollection newParent, object newName)
        {
            // Because this is an iterator, it runs only when the base handler enumerates the
            // result. The rename applies to the node returned by BeginEdit, and that node's filter
            // is what gets added.
            FilterNode copy = child.BeginEdit();
            copy.Filter.Name = newName.ToString();
            newParent.Add(copy.Filter);
            yield return copy;
        }

        protected override object ConvertToExternalForm(FilterNode created)
        {
            return created.Filter.ConvertToPSObject();
        }
    }
}
