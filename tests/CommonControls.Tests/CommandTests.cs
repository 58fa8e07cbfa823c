/*
 * Checks commands made through ViewModelBase's NewSimpleCommand and NewDelegateCommand: each runs
 * its action, SimpleCommand reports its CanExecute flag and raises CanExecuteChanged only when the
 * value changes, and DelegateCommand asks its predicate.
 */
using Obrotro.Console.CommonControls.Commands;
using Xunit;

namespace Obrotro.Console.CommonControls.Tests
{
    public class CommandTests
    {
        /// <summary>A view model that makes its commands the way the MMC panes do.</summary>
        private class PaneViewModel : ViewModelBase
        {
            public PaneViewModel(IUnityContainer container)
                : base(container)
            {
                RefreshCommand = NewSimpleCommand(() => Refreshes++);
                // The predicate accepts only strings, which guards the cast in the action.
                OpenCommand = NewDelegateCommand(o => Opened = (string)o, o => o is string);
            }

            public SimpleCommand RefreshCommand { get; private set; }
            public DelegateCommand OpenCommand { get; private set; }
            public int Refreshes { get; private set; }
            public string Opened { get; private set; }
        }

        [Fact]
        public void ViewModelCommands_RunTheirActionsAndReportWhenTheyCanRun()
        {
            var pane = new PaneViewModel(TestContainer.Create());
            System.Windows.Input.ICommand refresh = pane.RefreshCommand;
            int canExecuteChanges = 0;
            refresh.CanExecuteChanged += (s, e) => canExecuteChanges++;

            refresh.Execute(null);
            pane.RefreshCommand.CanExecute = false;
            // Setting the same value again raises no second CanExecuteChanged, so the count stays
            // 1.
            pane.RefreshCommand.CanExecute = false;

            Assert.Equal(1, pane.Refreshes);
            Assert.False(refresh.CanExecute(null));
            Assert.Equal(1, canExecuteChanges);

            // 42 is an int, not a string, so the predicate refuses it.
            Assert.False(pane.OpenCommand.CanExecute(42));
            Assert.True(pane.OpenCommand.CanExecute("item"));
            pane.OpenCommand.Execute("item");
            Assert.Equal("item", pane.Opened);
        }
    }
}
