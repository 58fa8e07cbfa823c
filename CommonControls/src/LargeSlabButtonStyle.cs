namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// The look of a <see cref="LargeSlabButton"/>.
    /// </summary>
    public enum LargeSlabButtonStyle
    {
        PrimaryComponent
    }
}
