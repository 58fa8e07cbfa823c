using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obrotro.Console.SearchModels;

// ReSharper disable once XmlDocCommentOnBlanklineExpected
/// <summary>
/// Generic implementation of a command that supports full result sets without explicit knowledge of 
/// how to support executing on full sets and without explicit knowledge of server or delegation information
/// </summary>
namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    /// <summary>
    /// Full-result-set support built on fetching the matching items and running the same per-item
    /// filter used for a selection.
    /// </summary>
    public abstract class PagedSelectionNodeCommand<T> : SelectionNodeCommand<T>
    {
        protected PagedSelectionNodeCommand(string displayName, System.Enum imageId)
            : base(displayName, imageId)
        {
        }

        protected override CommandCompletionAction ExecuteOnFullResultSet(SearchRequestModel searchRequestModel)
        {
            IList<T> items = null;

            // Subclasses may change the request before the items are fetched.
            AdjustSearchModel(searchRequestModel);

            //find out who will complete this command
            this.ShowProgressWindow(() => items = GetItems(searchRequestModel));

            // If no fetched item passes OperationIsApplicable, only a message is shown and no
            // action runs.
            if (!items.Any(OperationIsApplicable))
            {
                //no item matches the predicate - no item can execute the command
                this.ShowMessage(GetNoApplicableItemsMessage(items));
                return CommandCompletionAction.None;
            }

            return Execute(items);
        }

        protected abstract CommandCompletionAction PerformAction(IList<T> filteredItems, IList<T> selectedItems);

        protected abstract void AdjustSearchModel(SearchRequestModel searchRequestModel);

        [Localizable(true)]
        protected abstract string GetNoApplicableItemsMessage(IList<T> items);

        protected sealed override CommandCompletionAction Execute(IList<T> selectedItems)
        {
            // PerformAction gets both the applicable subset and the full list, so it can report
            // skipped items. For example, 5 selected with 3 applicable gives lists of 3 and 5.
            return PerformAction(selectedItems.Where(OperationIsApplicable).ToList(), selectedItems);
        }
        protected sealed override bool CanExecute(IList<T> selectedItems)
        {
            // Enabled when at least one selected item is applicable; an empty selection is
            // disabled.
            return selectedItems.Any(OperationIsApplicable);
        }

        protected abstract IList<T> GetItems(SearchRequestModel searchRequestModel);

        protected abstract bool OperationIsApplicable(T item);
    }
}
