namespace Obrotro.Console.Common
{
    /// <summary>
    /// Receives the errors and warnings of a task; see TaskLoggerExtensions.
    /// </summary>
    public interface ITaskLogger
    {
        void ReportError(string message, string details, bool throwTaskException);

        void ReportWarning(string message, string details, bool throwTaskException);
    }
}
