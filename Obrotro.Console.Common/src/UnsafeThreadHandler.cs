/*
 * Declares a callback delegate that receives a stack trace as a string.
 */
namespace Obrotro.Console.Common
{
    public delegate void UnsafeThreadHandler(string stackTrace);
}
