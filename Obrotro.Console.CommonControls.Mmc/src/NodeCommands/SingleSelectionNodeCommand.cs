/*
 * Narrows the selection-based command to exactly one item. The list-based hooks are sealed and
 * pass the single item to per-item CanExecute and Execute. Whole-result-set execution is disabled
 * and throws if called.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obrotro.Console.SearchModels;

// ReSharper disable once XmlDocCommentOnBlanklineExpected
/// <summary>
/// Base command that supports single-selection only
/// </summary>
namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    public abstract class SingleSelectionNodeCommand<T> : SelectionNodeCommand<T>
    {
        protected SingleSelectionNodeCommand([Localizable(true)]string displayName, System.Enum imageId)
            : base(displayName, imageId)
        {

        }

        protected sealed override bool CanExecute(IList<T> selectedItems)
        {
            // With 3 items selected this returns false without calling the per-item check. With 1
            // item, the result is that item's CanExecute.
            return (selectedItems.Count == 1) && CanExecute(selectedItems.Single());
        }

        protected sealed override bool CanExecuteOnFullResultSet(SearchRequestModel getSearchModel)
        {
            return false;
        }

        /// <summary>
        /// Unreachable through CanExecute, because CanExecuteOnFullResultSet is sealed to false.
        /// </summary>
        protected sealed override CommandCompletionAction ExecuteOnFullResultSet(SearchRequestModel searchRequestModel)
        {
            throw new System.InvalidOperationException("SingleSelectionNodeCommands do not support executing on full search results");
        }

        protected abstract CommandCompletionAction Execute(T selectedItem);

        protected virtual bool CanExecute(T selectedItem)
        {
            return true;
        }

        /// <summary>
        /// Single() throws unless the list holds exactly one item; the list-based CanExecute guards
        /// that same condition.
        /// </summary>
        protected sealed override CommandCompletionAction Execute(IList<T> selectedItems)
        {
            return Execute(selectedItems.Single());
        }
    }
}
