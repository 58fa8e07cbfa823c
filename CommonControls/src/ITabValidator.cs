namespace Obrotro.Console.CommonControls
{
    /// <summary>
    /// Decides whether an <see cref="ObrotroTabControl"/> may move from one tab to another.
    /// </summary>
    public interface ITabValidator
    {
        bool ValidateTab(ObrotroTabControl self, TabValidationEventArgs eventArgs);
    }
}
