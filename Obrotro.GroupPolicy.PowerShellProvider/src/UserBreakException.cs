/*
 * Declares an exception type that carries no message or data of its own and can be serialized
 * through the standard serialization constructor.
 */
using System;
using System.Runtime.Serialization;

using System.Management.Automation;
using System.Management.Automation.Provider;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    [Serializable]
    internal class UserBreakException : Exception
    {
        public UserBreakException() { }

        /// <summary>
        /// Restores the exception from serialized data; the base constructor reads every stored
        /// field.
        /// </summary>
        protected UserBreakException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
