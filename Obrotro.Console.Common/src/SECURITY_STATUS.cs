/*
 * Holds one named status code, typed uint because its value exceeds the int range.
 */
namespace Obrotro.Console.Common
{
    internal enum SECURITY_STATUS : uint
    {
        SEC_E_NO_CREDENTIALS = 2148074254u
    }
}
