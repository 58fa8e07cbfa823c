namespace Obrotro.Console.Common
{
    /// <summary>
    /// An object that can be found again among new instances by its identifier.
    /// </summary>
    public interface IUniqueIdentifier
    {
        string GetUniqueIdentifier();
    }
}
