using System;
using System.Runtime.Serialization;

using Obrotro.GroupPolicy.DataModel.UserPackage;
using Obrotro.GroupPolicy.Commands;
using Obrotro.GroupPolicy.DataModel.Policy;
using Obrotro.GroupPolicy.DataModel.Entity;
using System.Management.Automation;
using System.Management.Automation.Provider;
using Obrotro.GroupPolicy.Commands.Localization;

namespace Obrotro.GroupPolicy.PowerShellProvider
{
    [Serializable]
    internal class UserBreakException : Exception
    {
        /// <summary>
        /// No message is carried.
        /// </summary>
        public UserBreakException() { }

        /// <summary>
        /// Needed for deserialization; without it a serialized instance cannot be rebuilt, since
        /// [Serializable] adds no constructor.
        /// </summary>
        protected UserBreakException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
