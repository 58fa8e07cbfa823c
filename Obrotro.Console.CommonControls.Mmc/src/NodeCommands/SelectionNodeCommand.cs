/*
 * Base for commands whose targets come from an IItemsSource. CanExecute and Execute check
 * PerformActionOnAllItems to choose between the full search model and the current selection as a
 * list. Subclasses override only the list-based and full-result-set hooks below.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Obrotro.Console.SearchModels;

// ReSharper disable once XmlDocCommentOnBlanklineExpected
/// <summary>
/// Base for all commands that are to be added on the action pane
/// </summary>
namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    public abstract class SelectionNodeCommand<T> : NodeCommand
    {
        protected SelectionNodeCommand([Localizable(true)]string displayName, System.Enum imageId)
            : base(displayName, imageId)
        {

        }

        /// <summary>
        /// Must be assigned before use; CanExecute returns false while it is null.
        /// </summary>
        internal IItemsSource<T> ItemsSource { get; set; }

        protected sealed override bool CanExecute()
        {
            if (ItemsSource == null)
            {
                return false;
            }

            if (ItemsSource.PerformActionOnAllItems)
            {
                return CanExecuteOnFullResultSet(ItemsSource.GetSearchModel());
            }

            // An empty selection disables the command without asking the subclass's list-based
            // CanExecute.
            return ItemsSource.SelectedItems.Count > 0 && CanExecute(ItemsSource.GetSelectedItemsAsList());

        }

        protected sealed override CommandCompletionAction Execute()
        {
            if (ItemsSource.PerformActionOnAllItems)
            {
                return ExecuteOnFullResultSet(ItemsSource.GetSearchModel());
            }

            return Execute(ItemsSource.GetSelectedItemsAsList());
        }

        protected abstract CommandCompletionAction Execute(IList<T> selectedItems);

        /// <summary>
        /// Default allows any non-empty selection.
        /// </summary>
        protected virtual bool CanExecute(IList<T> selectedItems)
        {
            return true;
        }

        /// <summary>
        /// Default turns off acting on the whole result set, so the full-set branch of CanExecute
        /// returns false.
        /// </summary>
        protected virtual bool CanExecuteOnFullResultSet(SearchRequestModel getSearchModel)
        {
            return false;
        }

        /// <summary>
        /// Default throws; a subclass that returns true from CanExecuteOnFullResultSet must also
        /// override this.
        /// </summary>
        protected virtual CommandCompletionAction ExecuteOnFullResultSet(SearchRequestModel searchRequestModel)
        {
            throw new System.InvalidOperationException("This command does not support executing on full search results");
        }
    }
}
