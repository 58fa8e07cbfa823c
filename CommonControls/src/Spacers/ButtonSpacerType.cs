using System;
using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Spacers
{
    /// <summary>
    /// Element List of different button spacer types for the <see cref="ButtonSpacer"/> collections.
    /// </summary>
    public enum ButtonSpacerType
    {
        /// <summary>
        /// Standard Button Spacer with a minimum width
        /// </summary>
        Standard,
        /// <summary>
        /// Expanding spacer buttons have no minimum width and always expand to fill 100% width for narrow dialogs
        /// </summary>
        Expanding,
        /// <summary>
        /// Button bar spacers have a minimum width and always fill at least 100% width, but can expand on wide dialogs.
        /// This is useful for expanding buttons in an "action bar" or "tool bar" set next to a drop down menu
        /// </summary>
        ButtonBar,
        /// <summary>
        /// Separate function spacers cannot expand their button without pushing other buttons off the right side of the dialog
        /// These buttons will wrap to the next line of buttons when needed unlike the other spacer types that resize automatically
        /// </summary>
        SeparateFunction
    }
}
