using System;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Determines which buttons shows in a <see cref="MessageDialog"/>.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Justification = "Matches WPF styling; Consistent with WinForms MessageBoxButton type.")]
    public enum MessageDialogButton
    {
        /// <summary>
        /// Displays an OK button.
        /// </summary>
        Ok,
        /// <summary>
        /// Displays a Cancel button.
        /// </summary>
        Cancel,
        /// <summary>
        /// Displays a Close button.
        /// </summary>
        Close,
        /// <summary>
        /// Displays Yes button.
        /// </summary>
        Yes,
        /// <summary>
        /// Displays No button.
        /// </summary>
        No,
        /// <summary>
        /// Displays a Retry button.
        /// </summary>
        Retry,
        /// <summary>
        /// Displays custom buttons. Used when MessageDialogButtonCollection.SetButton() is used.
        /// </summary>
        Custom
    }
}
