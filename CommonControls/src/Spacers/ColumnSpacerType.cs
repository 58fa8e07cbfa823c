using System;
using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Spacers
{
    /// <summary>
    /// List of enumerations of the ColumnSpacer control
    /// </summary>
    public enum ColumnSpacerType
    {
        /// <summary>
        /// An indent amount for a controls below this column
        /// </summary>
        IndentStandard,
        /// <summary>
        /// An indent amount for a controls below a RadioControl starting at this column
        /// </summary>
        IndentRadioButtonChild,
        /// <summary>
        /// First level indent in a spacer block
        /// </summary>
        IndentHeader1,
        /// <summary>
        /// Second level indent in a spacer block
        /// </summary>
        IndentHeader2,
        /// <summary>
        /// Third level indent used with a spacer block
        /// </summary>
        IndentHeader3,

        /// <summary>
        /// Standard Button Spacer with a minimum width
        /// </summary>
        ButtonStandard,
        /// <summary>
        /// Expanding spacer buttons have no minimum width and always expand to fill 100% width for narrow dialogs
        /// </summary>
        ButtonExpanding,
        /// <summary>
        /// Button bar spacers have a minimum width and always fill at least 100% width, but can expand on wide dialogs.
        /// This is useful for expanding buttons in an "action bar" or "tool bar" set next to a drop down menu
        /// </summary>
        ButtonToolBar,
        /// <summary>
        /// Separate function spacers cannot expand their button without pushing other buttons off the right side of the dialog
        /// These buttons will wrap to the next line of buttons when needed unlike the other spacer types that resize automatically
        /// </summary>
        ButtonSeparateFunction,
        /// <summary>
        /// A min width/max width column for the width of a field label header. This ensures all labels align
        /// </summary>
        SeparatorLabelData
    }
}
