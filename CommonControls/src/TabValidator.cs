using System;
using Obrotro.Console.CommonControls;

namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// A simple class used to wrap the delegate so that this is easily injected
    /// without the use of switch cases.
    /// </summary>
    public class TabValidator : ITabValidator
    {
        private readonly EventHandler<TabValidationEventArgs> _validationHandler;

        /// <summary>
        ///  Creates a new instance of <see cref="TabValidator"/> class.
        /// </summary>
        public TabValidator(EventHandler<TabValidationEventArgs> validationHandler) {
            _validationHandler = validationHandler;
        } // constructor


        /// <summary>
        /// Validates the user-defined method and assigns the Tab to the new selected index if valid
        /// </summary>
        /// <param name="self">The current <see cref="ObrotroTabControl"/> object to affect</param>
        /// <param name="eventArgs">The event argument</param>
        /// <returns>Returns true if the manner in which the events were processed in the user defined eventArgs determined that the tab selection processing was successful; otherwise, false.</returns>
        public bool ValidateTab(ObrotroTabControl self, TabValidationEventArgs eventArgs) {
            // The handler reports its result by setting Success on the same args object. That
            // value is read only after the handler returns.
            _validationHandler(self, eventArgs);
            return eventArgs.Success;
        } // ValidateTab
    } // TabValidator class
} // namespace
