using System;
using System.Diagnostics.CodeAnalysis;

namespace Obrotro.Console.CommonControls.Text
{
    /// <summary>
    /// List of base predefined color values for Obrotro Console text styles.
    /// Should not be used in production code. Use ObrotroTextStyle.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "does not need a custom equality operator, code would just compare the enum types")]
    public enum ObrotroTextColor
    {
        /// <summary>
        /// Main text color and "golden" text color of all the colors in the palette
        /// </summary>
        Base,
        /// <summary>
        /// "Greyish" color palette color
        /// </summary>
        Medium,
        /// <summary>
        /// Very light color palette color
        /// </summary>
        Light,
        /// <summary>
        /// Dark title text color
        /// </summary>
        Title,

        /// <summary>
        /// White, always white, color.
        /// </summary>
        White
    }
}
