using ScriptingLib;
using Microsoft.Practices.Unity;

using Obrotro.GroupPolicy.DataModel.ContainerData;
using Obrotro.GroupPolicy.Utilities;
using Obrotro.GroupPolicy.Utilities.Transactions;

namespace Obrotro.GroupPolicy.DataModel
{
    /// <summary>
    /// The interface all data scope classes implement.
    /// </summary>
    public interface IScope
    {
        /// <summary>
        /// Saves all changes to WMI.
        /// </summary>
        void Save();

        /// <summary>
        /// Clears any locally cached data, forcing a refresh from the backend.
        /// </summary>
        void Refresh(bool force);

        /// <summary>
        /// Retrieve the versions that this scope supports.
        /// </summary>
        VersionToken SupportedVersions { get; }
    }
}
