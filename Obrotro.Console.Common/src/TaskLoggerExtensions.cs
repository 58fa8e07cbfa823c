using System;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Practices.Unity;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Every overload builds its details with GetDetailsText and passes the same false third
    /// argument, so all reports share one format.
    /// </summary>
    public static class TaskLoggerExtensions
    {
        /// <summary>
        /// This is a convenience version of the ReportError() function provided by ITaskLogger.
        /// To be used only if you want to provide your own error message. Mainly intended to
        /// throw <see cref="TaskException" /> on failure.
        /// </summary>
        /// <param name="taskLogger">The task logger.</param>
        /// <param name="container">The unity container to use for securely logging the exception.</param>
        /// <param name="message">The error message.</param>
        /// <param name="exception">The exception that is being reported.</param>
        public static void ReportError(this ITaskLogger taskLogger, IUnityContainer container, [Localizable(true)] string message,
            Exception exception)
        {
            // The caller's message is used as is; only the details text comes from the exception.
            taskLogger.ReportError(message, GetDetailsText(container, exception), false);
        }

        /// <summary>
        /// This is a convenience version of the ReportError() function provided by ITaskLogger.
        /// To be used mainly to throw <see cref="TaskException" /> on failure.
        /// </summary>
        /// <param name="taskLogger">The task logger.</param>
        /// <param name="container">The unity container to use for securely logging the exception.</param>
        /// <param name="exception">The exception that is being reported.</param>
        public static void ReportError(this ITaskLogger taskLogger, IUnityContainer container, Exception exception)
        {
            // The message comes from GetFriendlyExceptionMessage, so wrappers are unwrapped and
            // registered message generators apply.
            taskLogger.ReportError(ExceptionHelper.GetFriendlyExceptionMessage(exception), GetDetailsText(container, exception), false);
        }

        /// <summary>
        /// This is a convenience version of the ReportWarning() function provided by ITaskLogger.
        /// To be used only if you want to provide your own warning message. Mainly intended to
        /// throw <see cref="TaskException" /> on failure.
        /// </summary>
        /// <param name="taskLogger">The task logger.</param>
        /// <param name="container">The unity container to use for securely logging the exception.</param>
        /// <param name="message">The warning message.</param>
        /// <param name="exception">The exception that is being reported.</param>
        public static void ReportWarning(this ITaskLogger taskLogger, IUnityContainer container, [Localizable(true)] string message,
            Exception exception)
        {
            taskLogger.ReportWarning(message, GetDetailsText(container, exception), false);
        }

        /// <summary>
        /// This is a convenience version of the ReportWarning() function provided by ITaskLogger.
        /// To be used mainly to throw <see cref="TaskException" /> on failure.
        /// </summary>
        /// <param name="taskLogger">The task logger.</param>
        /// <param name="container">The unity container to use for securely logging the exception.</param>
        /// <param name="exception">The exception that is being reported.</param>
        public static void ReportWarning(this ITaskLogger taskLogger, IUnityContainer container, Exception exception)
        {
            taskLogger.ReportWarning(ExceptionHelper.GetFriendlyExceptionMessage(exception), GetDetailsText(container, exception), false);
        }

        /// <summary>
        /// Comerts an exception to its Error ID and error details.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="exception">The exception to convert.</param>
        /// <returns>A string containing the Error ID and details of the exception.</returns>
        private static string GetDetailsText(IUnityContainer container ,Exception exception)
        {
            // Result example: "Error Id: <id>", a blank line, then the full exception chain. If
            // GetExceptionDetails returns null, the part after the blank line is empty.
            string errorid = ErrorIdHelper.ExceptionToErrorId(container, exception);
            // The two '\n' are literal line feeds, while the details lines end in
            // Environment.NewLine.
            return string.Format(CultureInfo.InvariantCulture, "Error Id: {0}\n\n{1}", errorid, ExceptionHelper.GetExceptionDetails(exception));
        }
    }
}
