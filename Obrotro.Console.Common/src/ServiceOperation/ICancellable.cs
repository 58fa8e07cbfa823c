/*
 * Declares a single parameterless Cancel member that implementers expose to callers.
 */
namespace Obrotro.Console.Common.ServiceOperation
{
    public interface ICancellable
    {
        void Cancel();
    }
}
