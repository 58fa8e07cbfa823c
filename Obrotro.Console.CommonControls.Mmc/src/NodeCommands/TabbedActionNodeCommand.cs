/*
 * Command enabled only while its actions tab is assigned and selected, plus an optional subclass
 * condition.
 */
using System.ComponentModel;

namespace Obrotro.Console.CommonControls.Mmc.NodeCommands
{
    public abstract class TabbedActionNodeCommand : NodeCommand
    {
        protected TabbedActionNodeCommand([Localizable(true)]string displayName, System.Enum imageId)
            : base(displayName, imageId)
        {
        }

        /// <summary>
        /// Stays null until assigned, which keeps CanExecute false.
        /// </summary>
        internal IActionsTab Tab { get; set; }

        protected sealed override bool CanExecute()
        {
            return Tab != null && Tab.IsTabSelected && CanExecuteTabbedCommand();
        }

        /// <summary>
        /// Checked last, only once the tab is known to be selected.
        /// </summary>
        public virtual bool CanExecuteTabbedCommand()
        {
            return true;
        }
    }
}
