using System;

namespace Obrotro.Console.CommonControls.TreeViewSupport
{
    /// <summary>
    /// Type of behavior for the CheckedTreeView to display
    /// </summary>
    public enum CheckBehaviorType
    {
        /// <summary>
        /// Standard check box behavior. Items can be multiple selected, check, and uncheck at any time.
        /// Selection is not required, but multiple selection is possible.
        /// </summary>
        CheckBox,
        /// <summary>
        /// Standard radio button behavior. Items can only single selected, check, and uncheck when another item is checked.
        /// One item must always be selected.
        /// </summary>
        RadioButton
    }
}
