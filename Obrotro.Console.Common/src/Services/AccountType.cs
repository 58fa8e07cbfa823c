/*
 * Lists account kinds; None is explicitly zero, so a default AccountType means none.
 */
namespace Obrotro.Console.Common.Services
{
    public enum AccountType
    {
        None = 0,
        Computer,
        User,
        Group,
        UserOrGroup
    }
}
