/*
 * Copies entries between dictionaries, where each value is a child and its name is the key it is
 * stored under, found by searching for the value. New entries are cloned when the value is
 * ICloneable and added under the destination name. An existing destination key stops the copy with
 * an error unless Force is set. With Force, the base handler deletes that entry before Create adds
 * the new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.PowerShellProvider.PathWalking;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Handler for a copy from dictionary contexts like FilterCollection and SettingsScope.
    /// </summary>
    class DictionaryCopy : CopyHandler<IDictionary, object>
    {
        public DictionaryCopy(CopyContext context) : base(context) { }

        /// <summary>
        /// Returning false here makes the base Copy return at once, so neither this child nor any
        /// later one is created.
        /// </summary>
        protected override bool ValidateChild(IDictionary source, object child, object newName, IDictionary newParent)
        {
            // Ensure this doesn't exist at the destination
            if (newParent.ContainsKey(newName) && !(bool)Context.Provider.Force)
            {
                ErrorItemExists(Context.DestinationPath);
                return false;
            }

            return true;
        }

        protected override object DefaultChildName(IDictionary parent, object child)
        {
            return KeyFor(parent, child);
        }

        protected override IEnumerable<object> GetChildren(IDictionary parent)
        {
            return parent.Values.Cast<object>();
        }

        protected override string GetChildName(IDictionary parent, object child)
        {
            return KeyFor(parent, child).ToString();
        }

        protected override void Delete(IDictionary parent, object toDelete)
        {
            parent.Remove(KeyFor(parent, toDelete));
        }

        protected override IEnumerable<object> Create(object child, IDictionary newParent, object newName)
        {
            var clonable = child as ICloneable;
            if (clonable != null)
                child = clonable.Clone();

            var keyType = newParent.GetType().GetGenericArguments().FirstOrDefault();
            // A non-generic dictionary such as Hashtable has no generic arguments, so the name is
            // used unchanged as the key. For a generic dictionary, the first generic argument is
            // taken as the key type and the name is converted to it.
            object destinationKey = keyType == null ? newName : Utilities.Convert(keyType, newName);

            // Add throws when the key is already present, which is why a duplicate must be deleted
            // beforehand.
            newParent.Add(destinationKey, child);
            yield return child;
        }

        protected override object ConvertToExternalForm(object created)
        {
            return created;
        }

        private static object KeyFor(IDictionary parent, object child)
        {
            // Found by value equality; Single throws if the value is absent or stored under more
            // than one key.
            return parent.Keys.Cast<object>().Single(k => Equals(parent[k], child));
        }
    }
}
