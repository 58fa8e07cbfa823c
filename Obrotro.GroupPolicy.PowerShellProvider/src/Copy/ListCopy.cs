/*
 * Copies list elements, naming each by the external form of its index and inserting clones at the
 * position given by the destination name. Without an explicit destination name, the target index
 * equals the destination list's count, which is past its last element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Handler for a copy from list contexts.
    /// </summary>
    class ListCopy : CopyHandler<IList, object>
    {
        public ListCopy(CopyContext context) : base(context) { }

        protected override object DefaultChildName(IList parent, object child)
        {
            return ListExtensions.ExternalIndex(parent.Count);
        }

        /// <summary>
        /// Names here are positions, not identities, so a name matching an existing index never
        /// makes the base handler delete that element.
        /// </summary>
        protected override bool CheckForDuplicates { get { return false; } }

        protected override IEnumerable<object> GetChildren(IList parent)
        {
            return parent.Cast<object>();
        }

        protected override string GetChildName(IList parent, object child)
        {
            // IndexOf finds the first equal element, so equal duplicates share a name, and Delete
            // removes the first of them.
            return ListExtensions.ExternalIndex(parent.IndexOf(child));
        }

        protected override void Delete(IList parent, object toDelete)
        {
            parent.Remove(toDelete);
        }

        protected override IEnumerable<object> Create(object child, IList newParent, object newName)
        {
            var clonable = child as ICloneable;
            if (clonable != null)
                child = clonable.Clone();

            ListExtensions.InsertPSObject(newParent, ListExtensions.InternalIndex(newName.ToString()), child);
            yield return child;
        }

        protected override object ConvertToExternalForm(object created)
        {
            return created;
        }
    }
}
