using System;
using System.Diagnostics.CodeAnalysis;


namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Enum values already compare by their underlying integer, so no custom equality is needed.
    /// Members take implicit values from zero in declared order, so inserting a member shifts every
    /// later value.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "Copied original comment: Only comparing on Type for this class")]
    /// <summary>
    /// All built in icons for <see cref="MessageDialog"/>.
    /// </summary>
    public enum MessageDialogIcon
    {
        /// <summary>
        /// Displays Yellow Triangle with black '!'.
        /// </summary>
        Warning,
        /// <summary>
        /// Displays a red circle with black 'X'.
        /// </summary>
        Error,
        /// <summary>
        /// Displays a Blue Thought Bubble with white 'i'.
        /// </summary>
        Message,
        /// <summary>
        /// Displays a Thought Bubble with black '?'.
        /// </summary>
        Question,
        /// <summary>
        /// Displays a Green Check
        /// </summary>
        Success
    };

}
