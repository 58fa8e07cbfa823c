using System.Collections.Generic;
using Obrotro.GroupPolicy.Utilities;

namespace Obrotro.GroupPolicy.DataModel.ContainerData
{
    /// <summary>
    /// The policy schemas embedded in the extension assemblies.
    /// </summary>
    internal interface IExtensionSchemas : IEnumerable<ComStream>
    {
    }
}
