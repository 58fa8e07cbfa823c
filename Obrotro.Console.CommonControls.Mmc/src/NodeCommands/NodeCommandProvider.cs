using System.Collections.Generic;
using Obrotro.Console.Common;
using Obrotro.Console.CommonControls.Commands;
using Obrotro.Console.CommonControls.Mmc.Bridge;
using Microsoft.Practices.Unity;
#pragma warning disable 1587
// ReSharper disable XmlDocCommentOnBlanklineExpected

/// <summary>
/// Holds an ordered list of commands that belong on an action pane, and creates/caches the models used to provide them to MMC
/// </summary>
// ReSharper restore XmlDocCommentOnBlanklineExpected
#pragma warning restore 1587
namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    /// <summary>
    /// Commands are added in order and wrapped once. After the first GetCommands call the list is
    /// locked, so the list handed to MMC never changes after that.
    /// </summary>
    public class NodeCommandProvider : CommonObject
    {
        private readonly IList<MmcCommandViewModel> _commands;
        private bool _commandListLocked;

        public NodeCommandProvider(IUnityContainer container, IActionsTab tab) : this(container)
        {
            if (tab == null)
            {
                throw new System.ArgumentNullException("tab");
            }

            Tab = tab;
        }

        public IActionsTab Tab { get; private set; }

        public NodeCommandProvider(IUnityContainer container) : base(container, false)
        {
            _commands = new List<MmcCommandViewModel>();
        }

        public IList<MmcCommandViewModel> GetCommands()
        {
            // Locks the list for good: any later AddCommand throws.
            _commandListLocked = true;
            return _commands;
        }

        internal void AddCommand(NodeCommand command)
        {
            if (_commandListLocked)
            {
                throw new System.InvalidOperationException("Cannot add new commands once");
            }

            _commands.Add(CreateCommandViewModel(command));
        }

        /// <summary>
        /// Exceptions from a command's execute or can-execute are shown as an error message and
        /// never reach MMC; a failing can-execute counts as disabled.
        /// </summary>
        private MmcCommandViewModel CreateCommandViewModel(NodeCommand commandModel)
        {

            //This is the actual command that's bound to the MMC UI. It will call our Execute
            // method, but navigates through the decorating NodeCommand object
            var mmcCommand = new DelegateCommand(
                this,
   o =>
   {
       try
       {
           var result = commandModel.ExecuteInternal();

           // A RefreshNode result refreshes the parent only when the provider was built with a tab
           // that has a parent.
           if (result == CommandCompletionAction.RefreshNode && Tab != null && Tab.Parent != null)
           {
               Tab.Parent.PerformRefresh();
           }
       }
       catch (System.Exception ex)
       {
           this.ShowErrorMessage(ex);
       }
   },
   o =>
   {
       try
       {
           return commandModel.CanExecuteInternal();
       }
       catch (System.Exception ex)
       {
           this.ShowErrorMessage(ex);
           return false;
       }
   });

            return new MmcCommandViewModel(mmcCommand) { DisplayName = commandModel.DisplayName, ImageId = commandModel.ImageId };

        }

    }
}
