using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Obrotro.GroupPolicy.DataModel;
using Obrotro.GroupPolicy.PowerShellProvider.Resources;

namespace Obrotro.GroupPolicy.PowerShellProvider.Copy
{
    /// <summary>
    /// Base class for handling copying from one location to another.
    /// </summary>
    /// <typeparam name="TParent">The generic type of the parent context.</typeparam>
    /// <typeparam name="TChild">The generic type of the child context.</typeparam>
    abstract class CopyHandler<TParent, TChild>
        where TParent : class
        where TChild : class
    {
        /// <summary>
        /// Get the child item from the parent.
        /// </summary>
        protected abstract IEnumerable<TChild> GetChildren(TParent parent);

        /// <summary>
        /// Get the default child name from the parent.
        /// </summary>
        protected abstract string GetChildName(TParent parent, TChild child);

        /// <summary>
        /// Delete a child from its parent.
        /// </summary>
        protected abstract void Delete(TParent parent, TChild toDelete);

        /// <summary>
        /// Create a specified child onto its new parent, specifying a new name.
        /// </summary>
        protected abstract IEnumerable<TChild> Create(TChild child, TParent newParent, object newName);

        /// <summary>
        /// Convert an object that has been created into a PowerShell object.
        /// </summary>
        protected abstract object ConvertToExternalForm(TChild created);

        /// <summary>
        /// Construct a CopyHandler with a given context.
        /// </summary>
        public CopyHandler(CopyContext context)
        {
            Context = context;
        }

        /// <summary>
        /// Copy a given parent context to a destination.
        /// </summary>
        /// <param name="parent">The parent context to copy from.</param>
        /// <param name="parentPath">The path of the parent to copy from.</param>
        /// <returns>True if the copy succeeded, false if it did not.</returns>
        public bool Copy(TParent parent, string parentPath)
        {
            // Resolved once per call, so every matching child goes to the same parent and, if a
            // name was given, the same name.
            CopyDestination<TParent, TChild> dest = new CopyDestination<TParent, TChild>(this.Context);

            // The destination must be a parent object of the desired copy
            if (dest.DestinationParent == null)
            {
                ErrorInvalidDestination(parentPath, Context.DestinationPath, Context.SourcePath);
                return false;
            }

            // Check if the destination is valid for the source type (eg can't copy a scope to a filter list)
            if (!ValidateDestination(parent, dest.DestinationParent))
                return false;

            // Materialised before the loop because Create, Delete and a move modify the
            // collections being enumerated.
            TChild[] children = (from child in GetChildren(parent)
                                       let childName = GetChildName(parent, child)
                                       where Context.Pattern.IsMatch(childName)
                                       where Context.Visitor.AcceptItem(parentPath, childName)
                                       select child).ToArray();

            bool success = false;

            foreach (TChild child in children)
            {
                // With an explicit destination name and several matched children, all of them are
                // given that one name.
                object destName = dest.DestinationFileName ?? DefaultChildName(dest.DestinationParent, child);

                // Check that the child is valid for the target.
                if (!ValidateChild(parent, child, destName, dest.DestinationParent))
                    return false;

                // If we requested for the source and destination to be identical, pop off the identical destination
                // If we requested that the destination not be modified, we've already aborted at this point
                if (CheckForDuplicates)
                {
                    // SingleOrDefault throws if more than one destination child has the same name
                    // ignoring case.
                    TChild identical = dest.ExactMatch ?? GetChildren(dest.DestinationParent).SingleOrDefault(c => GetChildName(dest.DestinationParent, c).Equals(destName.ToString(), System.StringComparison.OrdinalIgnoreCase));
                    if (identical != null)
                    {
                        // Without Force an existing item is left and the new child is still
                        // created beside it; the dictionary handler rejects this earlier in
                        // ValidateChild.
                        if ((bool)Context.Provider.Force)
                        {
                            Delete(dest.DestinationParent, identical);
                        }
                    }
                }

                // Create the child
                var created = Create(child, dest.DestinationParent, destName);
                success = true;

                // If we are doing a move, delete the child from its source
                if (Context.Move)
                    Delete(parent, child);

                // Output the created children
                foreach (TChild c in created)
                {
                    string childPath = Path.Combine(dest.DestinationParentPath, GetChildName(dest.DestinationParent, c));
                    // Create is lazy in the filter, list and dictionary handlers, so their
                    // insertion happens only when this loop enumerates it.
                    Context.Provider.WriteItemObject(ConvertToExternalForm(c), childPath, Provider.IsContainer(childPath));
                }
            }

            // If we are a copy, invalidate the source because it still exists
            // If we are a move, leave it because it's actually valid at that point
            if (!Context.Move)
                Context.Visitor.VisitedScopes.Remove(parentPath);

            // If we did anything, make sure to update the scope for the destination
            if (success)
            {
                var newScope = Context.Provider.ScopeOf(dest.DestinationParentPath);
                // Records the destination's new scope so later visits see the items just added.
                Context.Visitor.VisitedScopes[dest.DestinationParentPath] = newScope;
            }

            return success;
        }

        /// <summary>
        /// Ensure a given destination/child pair can be copied together.
        /// </summary>
        protected virtual bool ValidateDestination(TParent source, TParent dest) { return true; }

        /// <summary>
        /// Ensure a given child can be copied to a given destination.
        /// </summary>
        protected virtual bool ValidateChild(TParent source, TChild child, object newName, TParent newParent) { return true; }

        /// <summary>
        /// Get the default name of a child when it does not exist at the destination.
        /// </summary>
        protected virtual object DefaultChildName(TParent parent, TChild child)
        {
            return GetChildName(parent, child);
        }

        /// <summary>
        /// Flag on whether to check for duplicates of the child name or not.
        /// </summary>
        protected virtual bool CheckForDuplicates { get { return true; } }

        /// <summary>
        /// The context for the copy operaiton.
        /// </summary>
        protected CopyContext Context { get; private set; }

        /// <summary>
        /// Terminate the pipeline execution with an invliad destination exception.
        /// </summary>
        protected void ErrorInvalidDestination(string sourcePath, string destinationPath, string inputPath)
        {
            // Terminating error: this ends the pipeline instead of returning to the caller.
            Context.Provider.ThrowTerminatingError(new ErrorRecord(new ArgumentException(Strings.ErrorCopyInvalidDestination(Path.Combine(sourcePath, Path.GetFileName(inputPath)), destinationPath)), "ErrorInvalidDestination", ErrorCategory.InvalidArgument, destinationPath));
        }

        /// <summary>
        /// Write an error for an item already existing.
        /// </summary>
        protected void ErrorItemExists(string destinationPath)
        {
            // Non-terminating: the pipeline continues after this error is written.
            Context.Provider.WriteError(new ErrorRecord(new ArgumentException(Strings.ErrorCopyDestinationExists(destinationPath)), "ErrorItemExists", ErrorCategory.InvalidArgument, destinationPath));
        }
    }
}
