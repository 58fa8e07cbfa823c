namespace Obrotro.Console.CommonControls.Services
{
    /// <summary>
    /// Credential prompts. Registered at start-up; it has no members yet.
    /// </summary>
    public interface ICredentialsUIService
    {
    }

    internal class CredentialsUIService : ICredentialsUIService
    {
    }
}
