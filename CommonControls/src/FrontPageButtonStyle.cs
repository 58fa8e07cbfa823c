namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Whether a <see cref="FrontPageButton"/> is one part, or split into a selection part and an
    /// action part.
    /// </summary>
    public enum FrontPageButtonStyle
    {
        Whole,
        Split
    }
}
