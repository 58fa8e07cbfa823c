/*
 * Checks SelectionManager keeping a list control's selection and its typed SelectedItems in step
 * both ways, skipping entries that are not Server rows. It also checks the command group built
 * from the added commands that fit the current selection: RestartCommand needs every server online
 * or a full search result, and PropertiesCommand takes a single item. The second test covers a
 * bulk add that the list reports as one Reset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Mmc.NodeCommands;
using Obrotro.Console.SearchModels;
using Xunit;

namespace Obrotro.Console.CommonControls.Mmc.Tests
{
    public class SelectionTests
    {
        /// <summary>
        /// Online alone decides whether Restart fits a selection.
        /// </summary>
        private class Server
        {
            public Server(string name, bool online)
            {
                Name = name;
                Online = online;
            }

            public string Name { get; private set; }
            public bool Online { get; private set; }
        }

        /// <summary>
        /// Always selected and without a parent, which is all the manager's constructor is given
        /// here.
        /// </summary>
        private class Tab : IActionsTab
        {
            public bool IsTabSelected { get { return true; } }
            public TabbedResultPaneViewModelBase Parent { get { return null; } }
        }

        private class ServerSelection : SelectionManager<Server>
        {
            public ServerSelection(IUnityContainer container)
                : base(container, new Tab())
            {
            }

            public override string SelectionDisplayName
            {
                // Built from the count alone, so one item reads "1 servers".
                get { return SelectedItems.Count + " servers"; }
            }
        }

        /// <summary>Runs for online servers only, or for the whole search result.</summary>
        private class RestartCommand : SelectionNodeCommand<Server>
        {
            public RestartCommand()
                : base("Restart", null)
            {
            }

            public SearchRequestModel SearchedFor { get; private set; }

            protected override CommandCompletionAction Execute(IList<Server> selectedItems)
            {
                return CommandCompletionAction.None;
            }

            protected override bool CanExecute(IList<Server> selectedItems)
            {
                // Once the offline db is selected this fails, and with Properties also out,
                // GetCommandGroup returns null.
                return selectedItems.All(s => s.Online);
            }

            protected override bool CanExecuteOnFullResultSet(SearchRequestModel searchModel)
            {
                // Keeps the model so the test can check which search was handed in; a null model
                // refuses the command.
                SearchedFor = searchModel;
                return searchModel != null;
            }
        }

        private class PropertiesCommand : SingleSelectionNodeCommand<Server>
        {
            public PropertiesCommand()
                : base("Properties", null)
            {
            }

            protected override CommandCompletionAction Execute(Server selectedItem)
            {
                return CommandCompletionAction.None;
            }
        }

        [Fact]
        public void ListSelection_IsMirroredBothWaysAndOffersTheCommandsThatFit()
        {
            var web1 = new Server("web1", true);
            var web2 = new Server("web2", true);
            var db = new Server("db", false);
            // The string stands for a group header row; it is no Server, so it never reaches
            // SelectedItems.
            var listSelection = new ObservableCollection<object> { web1, "group header" };
            var selection = new ServerSelection(TestContainer.Create());
            var restart = new RestartCommand();
            selection.AddCommand(restart);
            selection.AddCommand(new PropertiesCommand());

            selection.SetSelectionList(listSelection);
            Assert.Equal(new[] { web1 }, selection.SelectedItems);
            var group = selection.GetCommandGroup();
            Assert.Equal("1 servers", group.DisplayName);
            // One online server fits both commands, listed in the order they were added.
            Assert.Equal(new[] { "Restart", "Properties" }, group.Commands.Select(c => c.DisplayName));

            listSelection.Add(web2);
            // With two servers selected, the single-selection Properties drops out.
            Assert.Equal(new[] { "Restart" }, selection.GetCommandGroup().Commands.Select(c => c.DisplayName));

            selection.SelectedItems.Add(db);
            // Adding to SelectedItems is written back into the list control's selection.
            Assert.Contains(db, listSelection);
            Assert.Null(selection.GetCommandGroup());

            selection.SelectedItems.Remove(web1);
            // Removing web1 is mirrored too; the header stays, and db sits at the end where it was
            // added.
            Assert.Equal(new object[] { "group header", web2, db }, listSelection);

            // "Select all" of a paged search: the commands get the search, not the loaded rows.
            var search = new SearchRequestModel();
            selection.SetSearchModelGetter(() => search);
            // With all items chosen, fitting is decided by CanExecuteOnFullResultSet, so Restart
            // is offered although db is offline.
            selection.SetPerformActionOnAllItems(true);
            Assert.Equal(new[] { "Restart" }, selection.GetCommandGroup().Commands.Select(c => c.DisplayName));
            Assert.Same(search, restart.SearchedFor);
        }

        [Fact]
        public void ListSelection_AddedInBulk_IsMirroredIntoTheSelectedSet()
        {
            var web1 = new Server("web1", true);
            var web2 = new Server("web2", true);
            // ObrotroObservableCollection is used for its AddRange.
            var listSelection = new ObrotroObservableCollection<object> { web1 };
            var selection = new ServerSelection(TestContainer.Create());
            selection.SetSelectionList(listSelection);

            // AddRange reports one Reset while the list still holds items.
            listSelection.AddRange(new object[] { web2, "group header" });

            // After the Reset the whole list is read again: both servers in list order, the header
            // skipped.
            Assert.Equal(new[] { web1, web2 }, selection.SelectedItems);
        }
    }
}
