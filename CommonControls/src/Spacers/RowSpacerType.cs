using System;
using System.Collections.Generic;

namespace Obrotro.Console.CommonControls.Spacers
{
    /// <summary>
    /// List of options for the RowSpacer control
    /// </summary>
    public enum RowSpacerType
    {
        /// <summary>
        /// A Page Header
        /// </summary>
        Header1,
        /// <summary>
        /// A secondary page header within a single page
        /// </summary>
        Header2,
        /// <summary>
        /// Header1 modified for wizard dialogs that have side images limiting their width
        /// </summary>
        HeaderWizard,
        /// <summary>
        /// A text field. Mainly used in wizard dialogs so fields can fit with a limited width
        /// </summary>
        TextField,
        /// <summary>
        /// A section header that leaves space above controls to clearly mark a section within a dialog.
        /// </summary>
        Section,
    }
}
