/*
 * Copies filter nodes grouped under a filter type node, where every add or remove goes through the
 * type's ParentCollection. A node is accepted only when its definition name matches the
 * destination type's attribute name, so nodes move only between types of the same kind. Children
 * are the type's Nodes, each named by its filter's name.
 */
using System.Collections.Generic;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Handler for copies from a filter type node, writing an error if the source type differs from the dest type.
    /// </summary>
    class FilterTypeCopy : CopyHandler<FilterType, FilterNode>
    {
        public FilterTypeCopy(CopyContext context) : base(context) { }

        protected override bool ValidateChild(FilterType source, FilterNode child, object newName, FilterType newParent)
        {
            // There are no additional rules other than matching the target type
            if (newParent.Attribute.Name != child.Definition.Name)
            {
                // The error is non-terminating, but returning false makes the base Copy stop,
                // leaving any children created so far in place.
                Context.Provider.WriteError(new ErrorRecord(new System.ArgumentException(Strings.ErrorCopyInvalidFilterType(child.Definition.LocalizedName)), "InvalidFilterType", ErrorCategory.InvalidArgument, child.Filter));
                return false;
            }
            return true;
        }

        protected override IEnumerable<FilterNode> GetChildren(FilterType parent)
        {
            return parent.Nodes;
        }

        protected override string GetChildName(FilterType parent, FilterNode child)
        {
            return child.Filter.Name;
        }

        protected override void Delete(FilterType parent, FilterNode toDelete)
        {
            parent.ParentCollection.Remove(toDelete);
        }

        protected override IEnumerable<FilterNode> Create(FilterNode child, FilterType newParent, object newName)
        {
            FilterNode copy = child.BeginEdit();
            copy.Filter.Name = newName.ToString();
            // The new filter goes into the collection that owns the destination type, the same
            // collection Delete removes from.
            newParent.ParentCollection.Add(copy.Filter);
            yield return copy;
        }

        protected override object ConvertToExternalForm(FilterNode created)
        {
            return created.Filter.ConvertToPSObject();
        }
    }
}
