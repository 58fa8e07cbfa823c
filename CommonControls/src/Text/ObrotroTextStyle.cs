using System;
using System.Diagnostics.CodeAnalysis;


namespace Obrotro.Console.CommonControls.Text
{
    /// <summary>
    /// List of predefined Obrotro Console text styles that turn into TextPresenter objects
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "does not need a custom equality operator, code would just compare the enum types")]
    public enum ObrotroTextStyle
    {
        /// <summary>
        /// Base text style. This is the default text style used in the UI.
        /// No style of text except the window title bar should reference this.
        /// If an exceptional type of text is created, use that instead.
        /// </summary>
        Base,

        /// <summary>
        /// An extremely rare title text style. Used in wizard pages with images to
        /// position the title over the image and show a compelling "marketing" image
        /// </summary>
        Title,

        /// <summary>
        /// The standard Obrotro Header 1 Text
        /// </summary>
        Header1,
        /// <summary>
        /// The standard Obrotro Header 2 Text, used in dialogs for a general header
        /// </summary>
        Header2,
        /// <summary>
        /// The standard Obrotro Header 3 Text, used in pages for a general header
        /// </summary>
        Header3,
        /// <summary>
        /// Normal info text
        /// </summary>
        InfoText,
        /// <summary>
        /// Smaller info text for situations where the minimum width of text is a problem
        /// </summary>
        EmbeddedInfoText,
        /// <summary>
        /// Label for fields in the UI
        /// </summary>
        FieldLabel,
        /// <summary>
        /// Data text in the UI
        /// </summary>
        DataText,
        /// <summary>
        /// Small Subtext
        /// </summary>
        Subtext,
        /// <summary>
        /// Text used for header texts that contribute to larger atomic controls. An example is the header
        /// for the Persona stack model of an application penetration. This demands a larger 2 line title
        /// and a second stand out title. This text was moved to an enum to encapsulate the rule that if
        /// the title goes onto 2 lines for the main header, to prevent a third line for this control,
        /// the Subtitle should be used instead.
        /// </summary>
        Subtitle,
        /// <summary>
        /// Body of a splash screen.
        /// </summary>
        SplashBody,
        /// <summary>
        /// Title of a splash screen.
        /// </summary>
        SplashTitle
    }
}
