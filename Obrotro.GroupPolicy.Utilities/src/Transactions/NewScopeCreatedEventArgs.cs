/*
 * Carries the item created for a new scope to handlers of a scope-creation event.
 */
using System;

namespace Obrotro.GroupPolicy.Utilities.Transactions
{
    class NewScopeCreatedEventArgs<T> : System.EventArgs
    {
        internal NewScopeCreatedEventArgs(T newScopeItem)
        {
            NewScopeItem = newScopeItem;
        }

        internal T NewScopeItem { get; private set; }
    }
}
