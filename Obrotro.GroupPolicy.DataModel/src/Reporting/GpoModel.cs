using System;
using ScriptingLib;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.DataModel.Reporting
{
    /// <summary>
    /// Centralized reference to the models for the current GPO
    /// </summary>
    public static class GpoModel
    {
        public static Scope ComputerModel
        {
            get;
            private set;
        }
        public static Scope UserModel
        {
            get;
            private set;
        }

        /// <summary>
        /// Create the models based on the published GPO states.  Use the returned object to 
        /// release these references when finished.
        /// </summary>
        /// <param name="computer"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        internal static IDisposable CreateModels(IGPFDocument computer, IGPFDocument user)
        {
            // A null document leaves the previous model in place rather than clearing it.
            if (computer != null) ComputerModel = new Scope(new DocumentLocation(computer), Phase.Computer);
            if (user != null) UserModel = new Scope(new DocumentLocation(user), Phase.User);
            return new ModelDisposer();
        }

        class ModelDisposer : IDisposable
        {
            /// <summary>
            /// Disposing clears both shared scopes, even ones this call did not set. Dispose only
            /// when no other user still holds the models.
            /// </summary>
            public void Dispose()
            {
                ComputerModel = null;
                UserModel = null;
                GC.SuppressFinalize(this);
            }
        }
    }
}
