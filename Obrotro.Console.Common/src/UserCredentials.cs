namespace Obrotro.Console.Common
{
    /// <summary>
    /// Credentials handed to ICredentialsService to act as another user.
    /// </summary>
    public class UserCredentials
    {
    }
}
