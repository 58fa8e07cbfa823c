namespace Obrotro.Console.Common
{
    /// <summary>
    /// An exception that can keep its technical details from the user.
    /// </summary>
    public interface IHideErrorDetails
    {
        bool HideErrorDetails { get; set; }
    }
}
