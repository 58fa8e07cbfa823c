namespace Obrotro.Console.Chrome
{
    /// <summary>
    /// The colour family of a control's chrome.
    /// </summary>
    public enum VisualStyle
    {
        Blue
    }

    /// <summary>
    /// The colour scheme the controls are drawn in.
    /// </summary>
    public enum ColorScheme
    {
        Standard
    }

    /// <summary>
    /// A button's place in a row of joined buttons.
    /// </summary>
    public enum SplitButtonType
    {
        Single,
        Left,
        Center,
        Right,
        Both
    }
}
