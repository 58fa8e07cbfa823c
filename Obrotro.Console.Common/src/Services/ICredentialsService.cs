/*
 * Starts impersonation from credentials and returns a model that StopImpersonatingUser later takes
 * back.
 */
namespace Obrotro.Console.Common.Services
{
    public interface ICredentialsService
    {
        ImpersonationModel StartImpersonatingUser(UserCredentials credentials);

        void StopImpersonatingUser(ImpersonationModel impersonationModel);
    }
}
