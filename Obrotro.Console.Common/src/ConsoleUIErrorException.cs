using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// Exception which is friendly enough to show in UI.
    /// Allows a additional technical details for sharing of error reports.
    /// </summary>
    [Serializable]
    public class ConsoleUIErrorException : Exception, IHideErrorDetails
    {
        /// <summary>
        /// Details are hidden unless a caller sets HideErrorDetails to false.
        /// </summary>
        private bool _hideErrorDetails = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleUIErrorException"/> class.
        /// </summary>
        public ConsoleUIErrorException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleUIErrorException"/> class.
        /// </summary>
        /// <param name="serializationInfo">Serialization details.</param>
        /// <param name="streamingContext">Context of serialization.</param> 
        protected ConsoleUIErrorException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
            Details = serializationInfo.GetString(ReflectionUtilities.GetPropertyName(() => Details));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleUIErrorException"/> class.
        /// </summary>
        /// <param name="message">The message to display with this exception.</param>
        public ConsoleUIErrorException([Localizable(true)] string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleUIErrorException"/> class.
        /// </summary>
        /// <param name="message">The message to display with this exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public ConsoleUIErrorException([Localizable(true)] string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// More technical info about the exception, including URL to support to report this.
        /// </summary>
        public string Details { get; set; }

        /// <summary>
        /// Sets the SerializationInfo with information about the exception.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // First, check for null param. If non-null, add the entity specific data and then delegate to base class.

            if (info == null)
            {
                // This is checked before any value is added to info.
                throw new ArgumentNullException("info");
            }

            // Stored under the property's name, taken from the expression so a rename stays in
            // step.
            info.AddValue(ReflectionUtilities.GetPropertyName(() => Details), Details);

            // Save base class state and let the base class do its serialization
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Generates details of an exception.
        /// </summary>
        /// <param name="exception">Exception to retrieve details for.</param>
        /// <returns>Details for the exception.</returns>
        public static string GenerateDetails(Exception exception)
        {
            // Gives null for null input and for any other exception type, including one that wraps
            // a ConsoleUIErrorException as its inner exception.
            var consoleUIException = exception as ConsoleUIErrorException;
            if (consoleUIException == null)
            {
                return null;
            }

            return consoleUIException.Details;
        }

        public bool HideErrorDetails
        {
            // Not written by GetObjectData, so after deserialization this is true again.
            get { return _hideErrorDetails; }
            set { _hideErrorDetails = value; }
        }
    }
}
